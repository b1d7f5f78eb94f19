/*
 * Shows a modal dialog that saves the connected device's settings to a text file the user picks,
 * with checkboxes choosing which kinds of data to include. ShowDialogResult builds the form around
 * one product and two backup controllers, shows it, and returns the path last written. On load the
 * form fills the path box, sets up the data-type group for the model, and enables each checkbox
 * from the product's BackupInfo. Each OK click confirms, checks the path, deletes any existing
 * file and passes the work to one of the two controllers, chosen by product name. The dialog stays
 * open until Cancel.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using GeneralPurpose;
using CmdEditProgram.Properties;
using static System.Net.Mime.MediaTypeNames;

namespace CmdEditProgram
{
    partial class frmDataBackupBRIVIRIOCmdEdit : Form
    {

        /// <summary>
        /// Holds the path handed back to the caller. It starts as the name passed to the
        /// constructor and is replaced only after a successful backup. With "a.txt" passed in and
        /// every backup cancelled or failed, the caller gets "a.txt" back.
        /// </summary>
        public string BackupFileName { get; private set; } = string.Empty;

        /// <summary>
        /// File name placed in the user's Documents folder when the path box is empty and the file
        /// chooser opens.
        /// </summary>
        readonly string FN_BACKUP = "EditBkup.txt";    //デフォルトのファイル名

        #region コンストラクタ
        public frmDataBackupBRIVIRIOCmdEdit()
        {
            //この呼び出しはデザイナーで必要です。
            InitializeComponent();
        }

        private BackupController BackupController { get; set; }
        private BackupController2 BackupController2 { get; set; }
        private Product Product { get; set; }
        private BackupInfo BackupInfo { get; set; }

        /// <summary>
        /// Only ShowDialogResult uses this constructor, so the product, BackupInfo and both
        /// controllers are set before Load runs. SetControl, GetBackupInfo and
        /// ChangeEnabledToGroupBox all depend on them.
        /// </summary>
        private frmDataBackupBRIVIRIOCmdEdit(CommandClient commandClient, Product product, string fileName) : this()
        {
            this.BackupController = new BackupController(commandClient, product);
            this.BackupController2 = new BackupController2(commandClient, product);
            this.Product = product;
            // The checkboxes share this one BackupInfo instance. SetControl reads which data kinds
            // it allows, and GetBackupInfo writes the user's choices back into it.
            this.BackupInfo = this.Product.GetBackupInfo();

            this.BackupFileName = fileName;
        }


        /// <summary>
        /// Blocks until the dialog closes, then returns BackupFileName. That value is either the
        /// path from the last successful backup or the fileName passed in.
        /// </summary>
        public static String ShowDialogResult(CommandClient commandClient, Product product, string fileName)
        {
            var frm = new frmDataBackupBRIVIRIOCmdEdit(commandClient, product, fileName);
            frm.ShowDialog();
            frm.Dispose();

            // Reads an auto-property after Dispose. Disposing releases the form's controls, but
            // this string value stays readable.
            return frm.BackupFileName;
        }
        #endregion




        #region フォーム/コントロール関連イベントハンドラ
        /// <summary>
        /// フォームが開いた時のイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks></remarks>
        private void frmDataBackup_Load(object sender, EventArgs e)
        {
            // Shows the caller's path first. ChangeEnabledToGroupBox then decides per model
            // whether the group is usable, and SetControl sets the individual checkbox states from
            // BackupInfo.
            txFileName.Text = BackupFileName;
            ChangeEnabledToGroupBox();
            SetControl();
        }
        #endregion

        /// <summary>
        /// 指定したファイルにバックアップを行います。
        /// </summary>
        /// <returns>バックアップを正常に行った場合はTrueを返します。</returns>
        private bool Backup()
        {

            // The selection is read before the confirmation prompt. It is null when Product or
            // BackupInfo is null, and only the BackupController branch uses it.
            var bkInfo = GetBackupInfo();

            //「バックアップします。よろしいですか？」
            if (MessageBox.Show(Resources.STR105, Resources.STR_SYSTEM_NAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                // Cancelling here leaves the file and BackupFileName untouched.
                return false;
            }

            //バックアップファイル指定が無いか、指定のファイルにアクセスできない
            if (txFileName.Text == "" || !FileControl.CanWriteFilePath(txFileName.Text))
            {
                //「バックアップファイルパスが正しくはありません。」
                MessageBox.Show(Resources.STR004, Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Rejects an empty path or one that FileControl.CanWriteFilePath refuses, before
                // anything on disk changes.
                return false;
            }

            //存在すれば削除
            string bkupTemp = null;
            bool success = false;
            if (System.IO.File.Exists(txFileName.Text) == true)
            {
                // Any file already at this path is removed before the controller writes, so the
                // result never mixes old and new content. A copy is kept until the backup succeeds.
                bkupTemp = System.IO.Path.GetTempFileName();
                System.IO.File.Copy(txFileName.Text, bkupTemp, true);
                System.IO.File.Delete(txFileName.Text);
            }

            // The finally block re-enables the form and hides the progress panel whether the
            // controller returns or throws. Without it the dialog would stay locked.
            try
            {
                //状態フォームの表示
                pnl.Visible = true;
                // Refresh paints the panel and label at once. The backup call that follows runs on
                // the UI thread, so the window would not otherwise repaint until it finishes.
                pnl.Refresh();
                lblInfo.Text = Resources.STR078;
                lblInfo.Refresh();

                this.Enabled = false;

                // These model names go to BackupController2, which takes only the path and ignores
                // the checkboxes. ChangeEnabledToGroupBox disables the group for the same list, so
                // the two lists must be kept identical.
                if ((Product.ProductName == "MSD-V41U") || (Product.ProductName == "MSD-V42U") ||
                    (Product.ProductName == "MSD-V41UC") || (Product.ProductName == "MSD-V42UC") ||
                    (Product.ProductName == "MSD-V41UT") || (Product.ProductName == "MSD-V42UT") ||
                    (Product.ProductName == "MSD-V61U") || (Product.ProductName == "MSD-V62U") ||
                    (Product.ProductName == "ICP-V41U"))
                {
                    success = this.BackupController2.Backup(txFileName.Text);
                }
                else
                {
                    success = this.BackupController.Backup(bkInfo, txFileName.Text);
                }

                // Only success shows a message and updates BackupFileName. A false result returns
                // silently and keeps the previous path.
                if (success == true)
                {
                    //「バックアップを正常に終了しました。」
                    MessageBox.Show(Resources.STR106, Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    //呼び出し元にバックアップファイルフルパスを返す
                    BackupFileName = txFileName.Text;
                }

                return success;
            }
            finally
            {
                this.Enabled = true;
                pnl.Visible = false;

                if (bkupTemp != null)
                {
                    if (success == false)
                    {
                        System.IO.File.Copy(bkupTemp, txFileName.Text, true);
                    }
                    System.IO.File.Delete(bkupTemp);
                }
            }
        }

        #region 入力/設定処理

        /// <summary>
        /// ダイアログから取得した設定値からBackupInfoクラスを作成します。
        /// </summary>
        /// <returns>設定内容を設定した、BackupInfoクラス</returns>
        private BackupInfo GetBackupInfo()
        {
            string[] backupInfo = new string[16];
            backupInfo = Enumerable.Repeat<string>("1", 16).ToArray();


            if (this.Product == null)
            {
                return null;
            }
            if (this.BackupInfo == null)
            {
                return null;
            }

            // Only visible checkboxes update the flags, and hidden ones keep whatever BackupInfo
            // already held. SetControl changes Enabled rather than Visible, so a disabled but
            // visible box still writes its checked state.
            if (chkIP.Visible == true)
            {
                this.BackupInfo.SetUsed(BackupDataType.IP, chkIP.Checked);
            }


            if (chkPresetMemory.Visible == true)
            {
                this.BackupInfo.SetUsed(BackupDataType.PresetMemory, chkPresetMemory.Checked);
            }

            if (chkUnitData.Visible == true)
            {
                this.BackupInfo.SetUsed(BackupDataType.UnitData, chkUnitData.Checked);
            }

            if (chkInputVideo.Visible == true)
            {
                this.BackupInfo.SetUsed(BackupDataType.InputVideo, chkInputVideo.Checked);
            }

            if (chkCrossPoint.Visible == true)
            {
                this.BackupInfo.SetUsed(BackupDataType.CrossPoint, chkCrossPoint.Checked);
            }

            if (chkEDID.Visible == true)
            {
                this.BackupInfo.SetUsed(BackupDataType.EDID, chkEDID.Checked);
            }

            if (chkPresetCommand.Visible == true)
            {
                this.BackupInfo.SetUsed(BackupDataType.PresetCommand, chkPresetCommand.Checked);
            }

            if (chkReplyCommand.Visible == true)
            {
                this.BackupInfo.SetUsed(BackupDataType.ReplyCommand, chkReplyCommand.Checked);
            }

            if (chkCommandLink.Visible == true)
            {
                this.BackupInfo.SetUsed(BackupDataType.CommandLink, chkCommandLink.Checked);
            }

            if (chkWebBrowserName.Visible == true)
            {
                this.BackupInfo.SetUsed(BackupDataType.WebBrowserName, chkWebBrowserName.Checked);
            }


            // ChkBox内容テスト
            int a = Convert.ToInt32(String.Join("", backupInfo.Where((s, index) => 0 <= index && index <= 7).Reverse()), 2);
            int b = Convert.ToInt32(String.Join("", backupInfo.Where((s, index) => 8 <= index && index <= 15).Reverse()), 2);

            // Returns the same field instance rather than a copy, so flags set on one OK click
            // carry over to the next.
            return this.BackupInfo;
        }
        #endregion

        #region ボタンイベント

        /// <summary>
        /// ファイル選択ボタンを押した際、バックアップファイル名の保存のダイアログ表示
        /// </summary>
        ///  <returns>なし</returns>
        private void btnOpen_Click(object sender, System.EventArgs e)
        {
            string FPath;

            var frm = new SaveFileDialog();

            if (txFileName.Text != string.Empty)
            {
                FPath = txFileName.Text;
            }
            else
            {
                // Example: with an empty box, the result is the Documents folder plus
                // "\EditBkup.txt". GetDirectoryName and GetFileName below then split it into the
                // starting folder and the suggested name.
                FPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + FN_BACKUP;
            }

            frm.Filter = "All files (*.*)|*.*|txt files (*.txt)|*.txt";
            // FilterIndex is 1-based, so 2 selects the "*.txt" entry.
            frm.FilterIndex = 2;
            frm.RestoreDirectory = true;

            frm.InitialDirectory = System.IO.Path.GetDirectoryName(FPath);
            frm.FileName = System.IO.Path.GetFileName(FPath);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Only the path box changes here. Nothing is written until OK is clicked.
                txFileName.Text = frm.FileName;
            }
        }
        #endregion

        #region OKボタンクリック時のイベント
        /// <summary>
        /// OKボタンをクリックしたときのイベントです。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OK_Button_Click(System.Object sender, System.EventArgs e)
        {
            //フォームを閉じずに処理終了
            Backup();
        }
        #endregion

        /// <summary>
        /// Enables each data-kind checkbox according to BackupInfo.CanBackup. When BackupInfo is
        /// null it returns at once, leaving the designer state in which every box is enabled and
        /// checked.
        /// </summary>
        private void SetControl()
        {
            if (this.BackupInfo == null)
            {
                return;
            }

            //IP
            chkIP.Enabled = this.BackupInfo.CanBackup(BackupDataType.IP);

            //プリセットメモリ
            chkPresetMemory.Enabled = this.BackupInfo.CanBackup(BackupDataType.PresetMemory);

            //ユニットデータ
            chkUnitData.Enabled = this.BackupInfo.CanBackup(BackupDataType.UnitData);

            //インプットビデオ
            chkInputVideo.Enabled = this.BackupInfo.CanBackup(BackupDataType.InputVideo);

            //クロスポイント
            chkCrossPoint.Enabled = this.BackupInfo.CanBackup(BackupDataType.CrossPoint);

            //EDID
            chkEDID.Enabled = this.BackupInfo.CanBackup(BackupDataType.EDID);

            //プリセットコマンド
            chkPresetCommand.Enabled = this.BackupInfo.CanBackup(BackupDataType.PresetCommand);

            //リプライコマンド
            chkReplyCommand.Enabled = this.BackupInfo.CanBackup(BackupDataType.ReplyCommand);

            //コマンド リンク
            chkCommandLink.Enabled = this.BackupInfo.CanBackup(BackupDataType.CommandLink);

            //コマンドリンク名称
            chkWebBrowserName.Enabled = this.BackupInfo.CanBackup(BackupDataType.WebBrowserName);
        }

        /// <summary>
        /// For models routed to BackupController2, the whole checkbox group is disabled and label2
        /// stays visible. For all other models the group stays usable and label2 is hidden.
        /// </summary>
        private void ChangeEnabledToGroupBox()
        {

            if ((Product.ProductName == "MSD-V41U") || (Product.ProductName == "MSD-V42U") ||
                (Product.ProductName == "MSD-V41UC") || (Product.ProductName == "MSD-V42UC") ||
                (Product.ProductName == "MSD-V41UT") || (Product.ProductName == "MSD-V42UT") ||
                (Product.ProductName == "MSD-V61U") || (Product.ProductName == "MSD-V62U") ||
                (Product.ProductName == "ICP-V41U"))
            {
                GroupBox1.Enabled = false;
                return;
            }

            label2.Visible = false;
        }
    }
}
