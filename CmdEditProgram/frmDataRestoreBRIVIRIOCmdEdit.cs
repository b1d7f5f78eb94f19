/*
 * Shows a dialog that loads a backup file and restores its settings to the connected device.
 * RestoreController2 decides whether the chosen file is an all-backup-only file. That answer
 * controls which controls are shown and which controller performs the restore. The check runs on
 * load, after each use of the file chooser, and again on OK, so the layout and the restore path
 * both follow the current path box. Only the other controller receives the chkIP setting.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using GeneralPurpose;
using CmdEditProgram.Properties;
using System.Windows.Media;

namespace CmdEditProgram
{
    partial class frmDataRestoreBRIVIRIOCmdEdit : Form
    {
        /// <summary>
        /// Handles files that fail the all-backup-only check, and also receives the chkIP choice.
        /// </summary>
        private RestoreController RestoreController { get; set; }
        /// <summary>
        /// Handles files that pass ValidateAllBackupOnly. It also performs that check, both for the
        /// layout and for the branch in OK.
        /// </summary>
        private RestoreController2 RestoreController2 { get; set; }

        private string BackupFileName { get; set; }

        #region コンストラクタ
        public frmDataRestoreBRIVIRIOCmdEdit()
        {
            //この呼び出しはデザイナーで必要です。
            InitializeComponent();
        }
        /// <summary>
        /// Each controller gets its own reader built on a new FileReader. RestoreController2 also
        /// gets a validator, which is what the all-backup-only check runs through.
        /// </summary>
        public frmDataRestoreBRIVIRIOCmdEdit(CommandClient commandClient, string fileName) : this()
        {
            this.RestoreController = new RestoreController(commandClient, new BackupFileReader(new FileReader()));
            this.RestoreController2 = new RestoreController2(commandClient, new BackupFileReader2(new FileReader()), new BackupFileValidater(new FileReader()));
            this.BackupFileName = fileName;
        }
        #endregion

        #region フォーム/コントロール関連イベントハンドラ
        /// <summary>
        /// フォームが開いた時のイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void frmDataRestoreBRIVIRIOCmdEdit_Load(object sender, EventArgs e)
        {
            txFileName.Text = BackupFileName;
            // Sets the layout for the initial file. If the check throws FileFormatException, the
            // designer layout stays in place.
            ChangeVisibleCheckbox();
        }


        #region Openファイルボタンクリック時のイベント
        /// <summary>
        /// Openファイルボタンをクリックしたときのイベントです。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void btnOpen_Click(System.Object sender, System.EventArgs e)
        {
            string KeepPath = "";

            using (var frm = new OpenFileDialog())
            {
                frm.Filter = "All files (*.*)|*.*|txt files (*.txt)|*.txt";
                frm.FilterIndex = 2;
                frm.RestoreDirectory = true;
                if (txFileName.Text != string.Empty)
                {
                    KeepPath = txFileName.Text;
                }
                else
                {
                    // The trailing backslash makes GetDirectoryName return the Documents folder itself
                    // and GetFileName return an empty string. The chooser therefore opens in Documents
                    // with no name suggested.
                    KeepPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\";
                }

                frm.InitialDirectory = System.IO.Path.GetDirectoryName(KeepPath);
                frm.FileName = System.IO.Path.GetFileName(KeepPath);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    txFileName.Text = frm.FileName;
                }
            }

            // Runs even when the chooser is cancelled, so the layout is re-checked against
            // whatever path the box now holds.
            ChangeVisibleCheckbox();
        }
        #endregion

        #region OK_ボタン・クリック時のイベント
        /// <summary>
        /// OKボタンをクリックしたときのイベントです。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OK_Button_Click(System.Object sender, System.EventArgs e)
        {
            // Checks that the file exists before asking for confirmation, so a missing file never
            // reaches the controllers.
            if (System.IO.File.Exists(txFileName.Text) == false)
            {
                //「指定したバックアップファイルが存在しません。」
                MessageBox.Show(Resources.STR030, Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            //「リストア操作を行います。よろしいですか？」
            if (MessageBox.Show(Resources.STR107, Resources.STR_SYSTEM_NAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }

            // The finally block re-enables the form and hides the panel on success, on failure and
            // on the FileFormatException return.
            try
            {
                this.Enabled = false;
                pnl.Visible = true;
                lblInfo.Text = Resources.STR001;

                bool success = false;
                // The check runs again here rather than reusing the layout result, so the branch
                // always matches the file as it is now. An all-backup-only file goes to
                // RestoreController2. Any other file goes to RestoreController along with
                // chkIP.Checked.
                if (this.RestoreController2.ValidateAllBackupOnly(txFileName.Text))
                {
                    //リストア:ALL BKUPのみ
                    success = this.RestoreController2.Restore(txFileName.Text);
                }
                else
                {
                    //リストア:拡張リストア
                    success = this.RestoreController.Restore(txFileName.Text, chkIP.Checked);
                }

                // A false result from either controller produces the failure message, not an
                // exception.
                if (success == true)
                {
                    //「リストアが正常に終了しました。」
                    MessageBox.Show(Resources.STR108, Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    //「リストアを正常に終了できませんでした。」
                    MessageBox.Show(Resources.STR003, Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (FileFormatException)
            {

                //「バックアップファイルの内容が不正です。」
                MessageBox.Show(Resources.STR040, Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Only FileFormatException is caught, and it may come from the check or from
                // either restore. Other exceptions pass to the caller after the finally block
                // runs.
                return;
            }
            finally
            {
                this.Enabled = true;
                pnl.Visible = false;
            }

            return;
        }
        #endregion
        #endregion

        /// <summary>
        /// Switches the layout between the two file kinds. For an all-backup-only file, chkIP and
        /// Label3 are hidden and lblAllRestoreOnly is shown. For other files the reverse applies.
        /// </summary>
        private void ChangeVisibleCheckbox()
        {
            bool isAllBkup = false;
            try 
            {
                isAllBkup = this.RestoreController2.ValidateAllBackupOnly(txFileName.Text);
            }
            catch(FileFormatException)
            {
                // A file the validator rejects leaves the controls as they were, so the layout
                // reflects the last file that could be checked.
                return;
            }

            // Hiding chkIP means nothing about IP can be chosen for the RestoreController2 path,
            // which never reads the checkbox.
            chkIP.Visible = !isAllBkup;
            Label3.Visible = !isAllBkup;
            lblAllRestoreOnly.Visible = isAllBkup;
        }


        internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
        internal System.Windows.Forms.Panel pnl;
        internal System.Windows.Forms.PictureBox PictureBox2;
        internal System.Windows.Forms.Label lblInfo;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        internal System.Windows.Forms.Button OK_Button;
        internal System.Windows.Forms.Button Cancel_Button;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Button btnOpen;
        internal System.Windows.Forms.TextBox txFileName;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.CheckBox chkIP;
        internal System.Windows.Forms.Timer Timer1;
        internal System.Windows.Forms.Label lblAllRestoreOnly;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Visual Basic Windows フォーム デザイナのサポートに必要です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataRestoreBRIVIRIOCmdEdit));
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnl = new System.Windows.Forms.Panel();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.OK_Button = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.Label4 = new System.Windows.Forms.Label();
            this.btnOpen = new System.Windows.Forms.Button();
            this.txFileName = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.chkIP = new System.Windows.Forms.CheckBox();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblAllRestoreOnly = new System.Windows.Forms.Label();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
            this.TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.FileName = "OpenFileDialog1";
            resources.ApplyResources(this.OpenFileDialog1, "OpenFileDialog1");
            // 
            // pnl
            // 
            resources.ApplyResources(this.pnl, "pnl");
            this.pnl.Controls.Add(this.PictureBox2);
            this.pnl.Controls.Add(this.lblInfo);
            this.pnl.Name = "pnl";
            // 
            // PictureBox2
            // 
            resources.ApplyResources(this.PictureBox2, "PictureBox2");
            this.PictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.TabStop = false;
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.ForeColor = System.Drawing.Color.Black;
            this.lblInfo.Name = "lblInfo";
            // 
            // TableLayoutPanel1
            // 
            resources.ApplyResources(this.TableLayoutPanel1, "TableLayoutPanel1");
            this.TableLayoutPanel1.Controls.Add(this.OK_Button, 0, 0);
            this.TableLayoutPanel1.Controls.Add(this.Cancel_Button, 1, 0);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            // 
            // OK_Button
            // 
            resources.ApplyResources(this.OK_Button, "OK_Button");
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // Cancel_Button
            // 
            resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Name = "Cancel_Button";
            // 
            // Label4
            // 
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Name = "Label4";
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // txFileName
            // 
            resources.ApplyResources(this.txFileName, "txFileName");
            this.txFileName.Name = "txFileName";
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Name = "Label1";
            // 
            // Label3
            // 
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Label3.Name = "Label3";
            // 
            // chkIP
            // 
            resources.ApplyResources(this.chkIP, "chkIP");
            this.chkIP.Checked = true;
            this.chkIP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIP.Name = "chkIP";
            this.chkIP.UseVisualStyleBackColor = true;
            // 
            // Timer1
            // 
            this.Timer1.Enabled = true;
            this.Timer1.Interval = 1000;
            // 
            // lblAllRestoreOnly
            // 
            resources.ApplyResources(this.lblAllRestoreOnly, "lblAllRestoreOnly");
            this.lblAllRestoreOnly.ForeColor = System.Drawing.Color.Black;
            this.lblAllRestoreOnly.Name = "lblAllRestoreOnly";
            // 
            // frmDataRestoreBRIVIRIOCmdEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblAllRestoreOnly);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.TableLayoutPanel1);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.txFileName);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.chkIP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmDataRestoreBRIVIRIOCmdEdit";
            this.Load += new System.EventHandler(this.frmDataRestoreBRIVIRIOCmdEdit_Load);
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
            this.TableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
