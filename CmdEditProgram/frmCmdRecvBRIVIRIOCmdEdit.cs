/*
 * Edits one reply command in a modal dialog. ShowDialogResult builds the form, and Load calls
 * Display to copy the memo, judge index, reply bytes and mask into the controls. SetEventHandler
 * then wires change events, so any later edit sets RequestUpdate and enables Apply. Keys and
 * patterns from the template panel go into whichever data panel last reported focus, held in
 * TargetInputControl. OK and Apply both call DataApply, which runs CheckParameter and writes back
 * to the ReplyCommand only if every check passes; IsUpdated records any successful write and is
 * returned to the caller.
 */
namespace CmdEditProgram
{
    using System;
    using System.Windows.Forms;

    internal class frmCmdRecvBRIVIRIOCmdEdit : Form
    {
        #region フィールド

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region コンストラクタ、デストラクタ

        /// <summary>
        /// Used only by the public constructor, which chains to it so the controls exist before
        /// Number and ReplyCommand are stored.
        /// </summary>
        private frmCmdRecvBRIVIRIOCmdEdit()
        {
            InitializeComponent();
        }

        public frmCmdRecvBRIVIRIOCmdEdit(int number, ReplyCommand replyCommand): this()
        {
            Number         = number;
            ReplyCommand = replyCommand;
        }

        /// <summary>
        /// Returns true if Apply or OK stored data at least once, even when the user later closes
        /// with Cancel.
        /// </summary>
        public static bool ShowDialogResult(int number, ReplyCommand replyCommand)
        {
            frmCmdRecvBRIVIRIOCmdEdit self = new frmCmdRecvBRIVIRIOCmdEdit(number, replyCommand);
            self.ShowDialog();
            // IsUpdated is read before Dispose so the result survives the form being torn down.
            bool isUpdated = self.IsUpdated;
            self.Dispose();
            return isUpdated;
        }

        #endregion

        #region プライベートメソッド

        //------------------------------------------------------------
        private void frmCmdRecvBRIVIRIOCmdEdit_Load(object sender, EventArgs e)
        {
            Initialize();
            // Apply starts disabled because nothing has been edited yet.
            btnApply.Enabled = false;
        }

        private void Initialize()
        {
            // Display runs before the handlers are wired, so filling the controls does not raise
            // RequestUpdateEvent and mark the dialog as changed.
            Display();
            SetEventHandler();
        }

        /// <summary>
        /// Nothing is written unless every check passes, so a rejected edit leaves the ReplyCommand
        /// unchanged.
        /// </summary>
        private bool Save()
        {
            if (!CheckParameter())
            {
                return false;
            }

            // The TrySetValue results are not checked here because CheckParameter has just tested
            // the same values with CanSetValue.
            ReplyCommand.Memo.TrySetValue(txMemo.Text);
            ReplyCommand.Judge.TrySetValue(cmbJudeg.SelectedIndex);

            PanelReplyCommandData.Save();
            PanelReplyMaskData.Save();

            return true;
        }

        private bool CheckParameter()
        {
            // An empty memo is rejected even if CanSetValue would accept it. The error names the
            // memo label and puts focus back in the text box.
            if(txMemo.Text == "" || !ReplyCommand.Memo.CanSetValue(txMemo.Text))
            {
                MessageBox.Show(Properties.Resources.STR004 + "(" + lblmemo.Text + ")", Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txMemo.Select();
                return false;
            }

            // This check fails without showing a message from this form.
            if(!ReplyCommand.Judge.CanSetValue(cmbJudeg.SelectedIndex))
            {
                return false;
            }

            if(!PanelReplyCommandData.CheckParameter())
            {
                return false;
            }

            if(!PanelReplyMaskData.CheckParameter())
            {
                return false;
            }

            return true;
        }

        private void Display()
        {
            // For example, Number 3 is shown as "CMD3".
            lblRecvNo.Text = "CMD" + Number.ToString();

            txMemo.Text                       = ReplyCommand.Memo.Value;
            int judgeIndex = ReplyCommand.Judge.Value;
            // The judge combo has three items, so the stored value must be -1, 0, 1 or 2, or
            // setting SelectedIndex throws.
            cmbJudeg.SelectedIndex            = judgeIndex;

            PanelReplyCommandData.ToLinkExternalCommand(ReplyCommand.Command, ReplyCommand.CommandSize);
            PanelReplyMaskData.Subscribe(ReplyCommand.MaskData);

            // The selection is set before ChangeCommandTemplate is wired, and index 0 matches the
            // designer's Ascii default.
            cmbCommandTemplate.SelectedIndex = 0;
            // The projector template file is read from the application's startup folder.
            PanelCommandTemplate.LoadPJLinkTemplateFile(Application.StartupPath + @"\PJLinkReceiveCommand.xml");

            // Key input goes to the reply data panel until a panel raises SelectedInnerInputBox.
            TargetInputControl = PanelReplyCommandData;
        }

        private void SetEventHandler()
        {
            txMemo.TextChanged           += RequestUpdateEvent;
            cmbJudeg.SelectedIndexChanged += RequestUpdateEvent;

            PanelReplyCommandData.RequestUpDateData    += RequestUpdateEvent;
            PanelReplyCommandData.SelectedInnerInputBox += SetTargetInputControl;

            PanelReplyMaskData.RequestUpDateData    += RequestUpdateEvent;
            PanelReplyMaskData.SelectedInnerInputBox += SetTargetInputControl;

            cmbCommandTemplate.SelectedIndexChanged += ChangeCommandTemplate;
            PanelCommandTemplate.ReceiveKeyInputValue += InputCommandData;
            PanelCommandTemplate.ReceiveCommandPattern += InsertCommandPattern;
        }

        private void RequestUpdateEvent(object sender, EventArgs e)
        {
            // Any edit marks a pending change, so OK will validate and confirm instead of just
            // closing.
            RequestUpdate    = true;
            btnApply.Enabled = true;
        }
        /// <summary>
        /// Converts the typed character to upper case.
        /// </summary>
        private void TextToUpper(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        private void GetFocusInputDataTextBox(object sender, EventArgs e)
        {
            if(!(sender is TextBox))
            {
                return;
            }

            // ReSharper disable once PossibleInvalidCastException
            TextBox textBox = (TextBox)sender;
            SelectedInputDataTextBox = textBox;
        }

        private void SetTargetInputControl(object sender, EventArgs e)
        {
            // ReSharper disable once PossibleInvalidCastException
            Control control = (Control)sender;
            TargetInputControl = control;
        }

        private void InsertCommandPattern(object sender, InsertCommandPatternEventArgs e)
        {
            // Applying a pattern replaces both the memo and the reply data. Changing txMemo.Text
            // raises TextChanged, which marks the dialog as edited.
            txMemo.Text = e.Memo;
            PanelReplyCommandData.InputData(e.CommandData, e.DataSize);
        }

        private void InputCommandData(object sender, KeyEventArgs e)
        {
            // If the target is neither data panel, the key is ignored.
            if(TargetInputControl is PanelReplyCommandData)
            {
                PanelReplyCommandData.InputKey(e.KeyValue);
            }
            else if(TargetInputControl is PanelReplyMaskData)
            {
                PanelReplyMaskData.InputKey(e.KeyValue);
            }
        }

        private void ChangeCommandTemplate(object sender, EventArgs e)
        {
            // Any index other than 0 or 1 leaves the displayed template unchanged.
            switch(cmbCommandTemplate.SelectedIndex)
            {
                case 0:
                    PanelCommandTemplate.DisplayTemplate = CommandTemplateType.Ascii;
                    break;
                case 1:
                    PanelCommandTemplate.DisplayTemplate = CommandTemplateType.PJLink;
                    break;
            }
        }
        #endregion
        
        #region プロパティ
        
        private int Number
        {
            get; set;
        }
        private ReplyCommand ReplyCommand
        {
            get;
            set;
        }
        private TextBox SelectedInputDataTextBox
        {
            get;
            set;
        }
        private Control TargetInputControl
        {
            get;
            set;
        }

        /// <summary>
        /// Once set, this stays true for the life of the form.
        /// </summary>
        public bool IsUpdated
        {
            get;
            private set;
        }
        /// <summary>
        /// Cleared after a successful apply, so a later OK with no further edits closes without
        /// asking again.
        /// </summary>
        private bool RequestUpdate
        {
            get;
            set;
        }
        #endregion

        #region イベントハンドラー
        private void btnOK_Click(object sender, EventArgs e)
        {
            if(RequestUpdate)
            {
                // An invalid value stops OK before the confirmation prompt appears.
                if(!CheckParameter())
                {
                    return;
                }

                if(MessageBox.Show(Properties.Resources.STR013, Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }

                // If applying fails, the dialog stays open so the user can correct the values.
                if(DataApply())
                {
                    MessageBox.Show(Properties.Resources.STR002, Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    IsUpdated = true;
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The result is ignored here. On failure, Apply stays enabled and the edits remain
            // pending.
            DataApply();
        }

        private bool DataApply()
        {
            // Save runs CheckParameter again, so a value that changed after the OK check is still
            // validated.
            bool validated = Save();
            if(validated)
            {
                IsUpdated        = true;
                RequestUpdate    = false;
                btnApply.Enabled = false;
            }
            return validated;
        }
        #endregion
        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container, which the designer code holds for non-control
            // components.
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCmdRecvBRIVIRIOCmdEdit));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.TableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblRecvNo = new System.Windows.Forms.Label();
            this.cmbMask = new System.Windows.Forms.ComboBox();
            this.Label47 = new System.Windows.Forms.Label();
            this.Label38 = new System.Windows.Forms.Label();
            this.Label46 = new System.Windows.Forms.Label();
            this.cmbCommandTemplate = new System.Windows.Forms.ComboBox();
            this.pnlPJLink = new System.Windows.Forms.Panel();
            this.Label3 = new System.Windows.Forms.Label();
            this.cmbJudeg = new System.Windows.Forms.ComboBox();
            this.lblmemo = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.txMemo = new System.Windows.Forms.TextBox();
            this.PanelCommandTemplate = new PanelCommandTemplate();
            this.PanelReplyMaskData = new PanelReplyMaskData();
            this.PanelReplyCommandData = new PanelReplyCommandData();
            this.TableLayoutPanel2.SuspendLayout();
            this.pnlPJLink.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // TableLayoutPanel2
            // 
            resources.ApplyResources(this.TableLayoutPanel2, "TableLayoutPanel2");
            this.TableLayoutPanel2.Controls.Add(this.btnOK, 0, 0);
            this.TableLayoutPanel2.Controls.Add(this.btnApply, 2, 0);
            this.TableLayoutPanel2.Controls.Add(this.btnCancel, 1, 0);
            this.TableLayoutPanel2.Name = "TableLayoutPanel2";
            this.TableLayoutPanel2.TabStop = true;
            // 
            // lblRecvNo
            // 
            resources.ApplyResources(this.lblRecvNo, "lblRecvNo");
            this.lblRecvNo.Name = "lblRecvNo";
            // 
            // cmbMask
            // 
            resources.ApplyResources(this.cmbMask, "cmbMask");
            this.cmbMask.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMask.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbMask.FormattingEnabled = true;
            this.cmbMask.Items.AddRange(new object[] {
            resources.GetString("cmbMask.Items"),
            resources.GetString("cmbMask.Items1")});
            this.cmbMask.Name = "cmbMask";
            this.cmbMask.TabStop = false;
            // 
            // Label47
            // 
            resources.ApplyResources(this.Label47, "Label47");
            this.Label47.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Label47.Name = "Label47";
            // 
            // Label38
            // 
            resources.ApplyResources(this.Label38, "Label38");
            this.Label38.ForeColor = System.Drawing.Color.Black;
            this.Label38.Name = "Label38";
            // 
            // Label46
            // 
            resources.ApplyResources(this.Label46, "Label46");
            this.Label46.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Label46.Name = "Label46";
            // 
            // cmbCommandTemplate
            // 
            resources.ApplyResources(this.cmbCommandTemplate, "cmbCommandTemplate");
            this.cmbCommandTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommandTemplate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbCommandTemplate.FormattingEnabled = true;
            this.cmbCommandTemplate.Items.AddRange(new object[] {
            resources.GetString("cmbCommandTemplate.Items"),
            resources.GetString("cmbCommandTemplate.Items1")});
            this.cmbCommandTemplate.Name = "cmbCommandTemplate";
            this.cmbCommandTemplate.TabStop = false;
            // 
            // pnlPJLink
            // 
            resources.ApplyResources(this.pnlPJLink, "pnlPJLink");
            this.pnlPJLink.Controls.Add(this.cmbCommandTemplate);
            this.pnlPJLink.Controls.Add(this.Label46);
            this.pnlPJLink.Name = "pnlPJLink";
            // 
            // Label3
            // 
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            // 
            // cmbJudeg
            // 
            resources.ApplyResources(this.cmbJudeg, "cmbJudeg");
            this.cmbJudeg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJudeg.FormattingEnabled = true;
            this.cmbJudeg.Items.AddRange(new object[] {
            resources.GetString("cmbJudeg.Items"),
            resources.GetString("cmbJudeg.Items1"),
            resources.GetString("cmbJudeg.Items2")});
            this.cmbJudeg.Name = "cmbJudeg";
            // 
            // lblmemo
            // 
            resources.ApplyResources(this.lblmemo, "lblmemo");
            this.lblmemo.Name = "lblmemo";
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";
            // 
            // txMemo
            // 
            resources.ApplyResources(this.txMemo, "txMemo");
            this.txMemo.Name = "txMemo";
            // 
            // PanelCommandTemplate
            // 
            resources.ApplyResources(this.PanelCommandTemplate, "PanelCommandTemplate");
            this.PanelCommandTemplate.DisplayTemplate = CommandTemplateType.Ascii;
            this.PanelCommandTemplate.Name = "PanelCommandTemplate";
            this.PanelCommandTemplate.ReceiveCommandPattern = null;
            this.PanelCommandTemplate.ReceiveKeyInputValue = null;
            // 
            // PanelReplyMaskData
            // 
            resources.ApplyResources(this.PanelReplyMaskData, "PanelReplyMaskData");
            this.PanelReplyMaskData.Name = "PanelReplyMaskData";
            // 
            // PanelReplyCommandData
            // 
            resources.ApplyResources(this.PanelReplyCommandData, "PanelReplyCommandData");
            this.PanelReplyCommandData.Name = "PanelReplyCommandData";
            // 
            // frmCmdRecvBRIVIRIOCmdEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanelCommandTemplate);
            this.Controls.Add(this.PanelReplyMaskData);
            this.Controls.Add(this.PanelReplyCommandData);
            this.Controls.Add(this.TableLayoutPanel2);
            this.Controls.Add(this.lblRecvNo);
            this.Controls.Add(this.cmbMask);
            this.Controls.Add(this.Label47);
            this.Controls.Add(this.Label38);
            this.Controls.Add(this.pnlPJLink);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.cmbJudeg);
            this.Controls.Add(this.lblmemo);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.txMemo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmCmdRecvBRIVIRIOCmdEdit";
            this.Load += new System.EventHandler(this.frmCmdRecvBRIVIRIOCmdEdit_Load);
            this.TableLayoutPanel2.ResumeLayout(false);
            this.pnlPJLink.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        #region デザイナコントロール
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnApply;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel2;
        internal System.Windows.Forms.Label lblRecvNo;
        internal System.Windows.Forms.ComboBox cmbMask;
        internal System.Windows.Forms.Label Label47;
        internal System.Windows.Forms.Label Label38;
        internal System.Windows.Forms.Label Label46;
        internal System.Windows.Forms.ComboBox cmbCommandTemplate;
        internal System.Windows.Forms.Panel pnlPJLink;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.ComboBox cmbJudeg;
        internal System.Windows.Forms.Label lblmemo;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox txMemo;
        /// <summary>
        /// These panels hold the reply bytes, the mask and the templates. The form drives them
        /// through Save, CheckParameter, InputKey and their events.
        /// </summary>
        private PanelReplyCommandData PanelReplyCommandData;
        private PanelReplyMaskData PanelReplyMaskData;
        private PanelCommandTemplate PanelCommandTemplate;
        #endregion
    }
}
