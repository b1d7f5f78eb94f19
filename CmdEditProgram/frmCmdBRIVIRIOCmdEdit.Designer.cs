using CmdEditProgram.GeneralPurposeClass;

namespace CmdEditProgram
{
    partial class frmCmdBRIVIRIOCmdEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCmdBRIVIRIOCmdEdit));
            this.lblDelay = new System.Windows.Forms.Label();
            this.TableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblDaryComment = new System.Windows.Forms.Label();
            this.lblNo = new System.Windows.Forms.Label();
            this.txDelay = new System.Windows.Forms.TextBox();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.Label46 = new System.Windows.Forms.Label();
            this.Label67 = new System.Windows.Forms.Label();
            this.Label68 = new System.Windows.Forms.Label();
            this.cmbDisplay = new System.Windows.Forms.ComboBox();
            this.Label66 = new System.Windows.Forms.Label();
            this.lblTimeOutMS = new System.Windows.Forms.Label();
            this.cmbNext = new System.Windows.Forms.ComboBox();
            this.lblNext = new System.Windows.Forms.Label();
            this.lblRetryCount = new System.Windows.Forms.Label();
            this.cmbCommandTemplate = new System.Windows.Forms.ComboBox();
            this.pnlCommand = new System.Windows.Forms.Panel();
            this.txtDelimiter = new CommandDataDisplayTextBox1();
            this.PanelCommandData = new PanelCommandData();
            this.txInterval = new System.Windows.Forms.TextBox();
            this.cmbRetrycount = new System.Windows.Forms.TextBox();
            this.txTimeout = new System.Windows.Forms.TextBox();
            this.Label54 = new System.Windows.Forms.Label();
            this.Label69 = new System.Windows.Forms.Label();
            this.lblIntervalMS = new System.Windows.Forms.Label();
            this.lblInterval = new System.Windows.Forms.Label();
            this.cmbDelimiter = new System.Windows.Forms.ComboBox();
            this.Label71 = new System.Windows.Forms.Label();
            this.pnlPJLink = new System.Windows.Forms.Panel();
            this.Label121 = new System.Windows.Forms.Label();
            this.lblTimeOut = new System.Windows.Forms.Label();
            this.lblMemo = new System.Windows.Forms.Label();
            this.lblMemoComment = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.txMemo = new System.Windows.Forms.TextBox();
            this.panelTallyOutput1 = new PanelTallyOutput();
            this.panelCECOutput1 = new PanelCECOutput();
            this.PanelCommandTemplate = new PanelCommandTemplate();
            this.PanelCheckReplyCommand = new PanelCheckReplyCommand();
            this.PanelPort = new PanelPort();
            this.TableLayoutPanel2.SuspendLayout();
            this.pnlCommand.SuspendLayout();
            this.pnlPJLink.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDelay
            // 
            resources.ApplyResources(this.lblDelay, "lblDelay");
            this.lblDelay.Name = "lblDelay";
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
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // lblDaryComment
            // 
            resources.ApplyResources(this.lblDaryComment, "lblDaryComment");
            this.lblDaryComment.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblDaryComment.Name = "lblDaryComment";
            // 
            // lblNo
            // 
            resources.ApplyResources(this.lblNo, "lblNo");
            this.lblNo.Name = "lblNo";
            // 
            // txDelay
            // 
            resources.ApplyResources(this.txDelay, "txDelay");
            this.txDelay.Name = "txDelay";
            // 
            // cmbPort
            // 
            this.cmbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPort.FormattingEnabled = true;
            this.cmbPort.Items.AddRange(new object[] {
            resources.GetString("cmbPort.Items"),
            resources.GetString("cmbPort.Items1"),
            resources.GetString("cmbPort.Items2")});
            resources.ApplyResources(this.cmbPort, "cmbPort");
            this.cmbPort.Name = "cmbPort";
            // 
            // Label46
            // 
            resources.ApplyResources(this.Label46, "Label46");
            this.Label46.ForeColor = System.Drawing.Color.Black;
            this.Label46.Name = "Label46";
            // 
            // Label67
            // 
            this.Label67.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label67, "Label67");
            this.Label67.Name = "Label67";
            // 
            // Label68
            // 
            resources.ApplyResources(this.Label68, "Label68");
            this.Label68.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label68.Name = "Label68";
            // 
            // cmbDisplay
            // 
            this.cmbDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplay.FormattingEnabled = true;
            this.cmbDisplay.Items.AddRange(new object[] {
            resources.GetString("cmbDisplay.Items"),
            resources.GetString("cmbDisplay.Items1"),
            resources.GetString("cmbDisplay.Items2")});
            resources.ApplyResources(this.cmbDisplay, "cmbDisplay");
            this.cmbDisplay.Name = "cmbDisplay";
            this.cmbDisplay.SelectedIndexChanged += new System.EventHandler(this.cmbDisplay_SelectedIndexChanged);
            // 
            // Label66
            // 
            resources.ApplyResources(this.Label66, "Label66");
            this.Label66.Name = "Label66";
            // 
            // lblTimeOutMS
            // 
            resources.ApplyResources(this.lblTimeOutMS, "lblTimeOutMS");
            this.lblTimeOutMS.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTimeOutMS.Name = "lblTimeOutMS";
            // 
            // cmbNext
            // 
            this.cmbNext.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNext.FormattingEnabled = true;
            this.cmbNext.Items.AddRange(new object[] {
            resources.GetString("cmbNext.Items"),
            resources.GetString("cmbNext.Items1")});
            resources.ApplyResources(this.cmbNext, "cmbNext");
            this.cmbNext.Name = "cmbNext";
            // 
            // lblNext
            // 
            resources.ApplyResources(this.lblNext, "lblNext");
            this.lblNext.Name = "lblNext";
            // 
            // lblRetryCount
            // 
            resources.ApplyResources(this.lblRetryCount, "lblRetryCount");
            this.lblRetryCount.Name = "lblRetryCount";
            // 
            // cmbCommandTemplate
            // 
            this.cmbCommandTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommandTemplate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbCommandTemplate.FormattingEnabled = true;
            this.cmbCommandTemplate.Items.AddRange(new object[] {
            resources.GetString("cmbCommandTemplate.Items"),
            resources.GetString("cmbCommandTemplate.Items1"),
            resources.GetString("cmbCommandTemplate.Items2")});
            resources.ApplyResources(this.cmbCommandTemplate, "cmbCommandTemplate");
            this.cmbCommandTemplate.Name = "cmbCommandTemplate";
            this.cmbCommandTemplate.TabStop = false;
            // 
            // pnlCommand
            // 
            this.pnlCommand.Controls.Add(this.txtDelimiter);
            this.pnlCommand.Controls.Add(this.PanelCommandData);
            this.pnlCommand.Controls.Add(this.txInterval);
            this.pnlCommand.Controls.Add(this.cmbRetrycount);
            this.pnlCommand.Controls.Add(this.txTimeout);
            this.pnlCommand.Controls.Add(this.Label54);
            this.pnlCommand.Controls.Add(this.Label69);
            this.pnlCommand.Controls.Add(this.lblIntervalMS);
            this.pnlCommand.Controls.Add(this.lblInterval);
            this.pnlCommand.Controls.Add(this.cmbDelimiter);
            this.pnlCommand.Controls.Add(this.Label71);
            this.pnlCommand.Controls.Add(this.pnlPJLink);
            this.pnlCommand.Controls.Add(this.Label67);
            this.pnlCommand.Controls.Add(this.Label68);
            this.pnlCommand.Controls.Add(this.cmbDisplay);
            this.pnlCommand.Controls.Add(this.Label66);
            this.pnlCommand.Controls.Add(this.lblTimeOutMS);
            this.pnlCommand.Controls.Add(this.cmbNext);
            this.pnlCommand.Controls.Add(this.lblNext);
            this.pnlCommand.Controls.Add(this.lblRetryCount);
            this.pnlCommand.Controls.Add(this.lblTimeOut);
            resources.ApplyResources(this.pnlCommand, "pnlCommand");
            this.pnlCommand.Name = "pnlCommand";
            this.pnlCommand.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCommand_Paint);
            // 
            // txtDelimiter
            // 
            this.txtDelimiter.Index = 0;
            resources.ApplyResources(this.txtDelimiter, "txtDelimiter");
            this.txtDelimiter.Name = "txtDelimiter";
            // 
            // PanelCommandData
            // 
            resources.ApplyResources(this.PanelCommandData, "PanelCommandData");
            this.PanelCommandData.Name = "PanelCommandData";
            // 
            // txInterval
            // 
            resources.ApplyResources(this.txInterval, "txInterval");
            this.txInterval.Name = "txInterval";
            // 
            // cmbRetrycount
            // 
            resources.ApplyResources(this.cmbRetrycount, "cmbRetrycount");
            this.cmbRetrycount.Name = "cmbRetrycount";
            // 
            // txTimeout
            // 
            resources.ApplyResources(this.txTimeout, "txTimeout");
            this.txTimeout.Name = "txTimeout";
            // 
            // Label54
            // 
            resources.ApplyResources(this.Label54, "Label54");
            this.Label54.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Label54.Name = "Label54";
            // 
            // Label69
            // 
            resources.ApplyResources(this.Label69, "Label69");
            this.Label69.Name = "Label69";
            // 
            // lblIntervalMS
            // 
            resources.ApplyResources(this.lblIntervalMS, "lblIntervalMS");
            this.lblIntervalMS.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblIntervalMS.Name = "lblIntervalMS";
            // 
            // lblInterval
            // 
            resources.ApplyResources(this.lblInterval, "lblInterval");
            this.lblInterval.Name = "lblInterval";
            // 
            // cmbDelimiter
            // 
            this.cmbDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelimiter.FormattingEnabled = true;
            this.cmbDelimiter.Items.AddRange(new object[] {
            resources.GetString("cmbDelimiter.Items"),
            resources.GetString("cmbDelimiter.Items1")});
            resources.ApplyResources(this.cmbDelimiter, "cmbDelimiter");
            this.cmbDelimiter.Name = "cmbDelimiter";
            // 
            // Label71
            // 
            resources.ApplyResources(this.Label71, "Label71");
            this.Label71.Name = "Label71";
            // 
            // pnlPJLink
            // 
            this.pnlPJLink.Controls.Add(this.cmbCommandTemplate);
            this.pnlPJLink.Controls.Add(this.Label121);
            resources.ApplyResources(this.pnlPJLink, "pnlPJLink");
            this.pnlPJLink.Name = "pnlPJLink";
            // 
            // Label121
            // 
            this.Label121.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.Label121, "Label121");
            this.Label121.Name = "Label121";
            // 
            // lblTimeOut
            // 
            resources.ApplyResources(this.lblTimeOut, "lblTimeOut");
            this.lblTimeOut.Name = "lblTimeOut";
            // 
            // lblMemo
            // 
            resources.ApplyResources(this.lblMemo, "lblMemo");
            this.lblMemo.ForeColor = System.Drawing.Color.Black;
            this.lblMemo.Name = "lblMemo";
            // 
            // lblMemoComment
            // 
            resources.ApplyResources(this.lblMemoComment, "lblMemoComment");
            this.lblMemoComment.ForeColor = System.Drawing.Color.Black;
            this.lblMemoComment.Name = "lblMemoComment";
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
            // panelTallyOutput1
            // 
            resources.ApplyResources(this.panelTallyOutput1, "panelTallyOutput1");
            this.panelTallyOutput1.Name = "panelTallyOutput1";
            // 
            // panelCECOutput1
            // 
            resources.ApplyResources(this.panelCECOutput1, "panelCECOutput1");
            this.panelCECOutput1.Name = "panelCECOutput1";
            // 
            // PanelCommandTemplate
            // 
            this.PanelCommandTemplate.DisplayTemplate = CommandTemplateType.Ascii;
            resources.ApplyResources(this.PanelCommandTemplate, "PanelCommandTemplate");
            this.PanelCommandTemplate.Name = "PanelCommandTemplate";
            this.PanelCommandTemplate.ReceiveCommandPattern = null;
            this.PanelCommandTemplate.ReceiveKeyInputValue = null;
            // 
            // PanelCheckReplyCommand
            // 
            resources.ApplyResources(this.PanelCheckReplyCommand, "PanelCheckReplyCommand");
            this.PanelCheckReplyCommand.Name = "PanelCheckReplyCommand";
            // 
            // PanelPort
            // 
            resources.ApplyResources(this.PanelPort, "PanelPort");
            this.PanelPort.Name = "PanelPort";
            // 
            // frmCmdBRIVIRIOCmdEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanelPort);
            this.Controls.Add(this.panelTallyOutput1);
            this.Controls.Add(this.panelCECOutput1);
            this.Controls.Add(this.PanelCommandTemplate);
            this.Controls.Add(this.PanelCheckReplyCommand);
            this.Controls.Add(this.lblDelay);
            this.Controls.Add(this.TableLayoutPanel2);
            this.Controls.Add(this.lblDaryComment);
            this.Controls.Add(this.lblNo);
            this.Controls.Add(this.txDelay);
            this.Controls.Add(this.cmbPort);
            this.Controls.Add(this.Label46);
            this.Controls.Add(this.pnlCommand);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.lblMemoComment);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.txMemo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmCmdBRIVIRIOCmdEdit";
            this.Load += new System.EventHandler(this.frmCmdBRIVIRIOCmdEdit_Load);
            this.TableLayoutPanel2.ResumeLayout(false);
            this.pnlCommand.ResumeLayout(false);
            this.pnlCommand.PerformLayout();
            this.pnlPJLink.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Label lblDelay;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel2;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnApply;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Label lblDaryComment;
        internal System.Windows.Forms.Label lblNo;
        internal System.Windows.Forms.TextBox txDelay;
        internal System.Windows.Forms.ComboBox cmbPort;
        internal System.Windows.Forms.Label Label46;
        internal System.Windows.Forms.Label Label67;
        internal System.Windows.Forms.Label Label68;
        internal System.Windows.Forms.ComboBox cmbDisplay;
        internal System.Windows.Forms.Label Label66;
        internal System.Windows.Forms.Label lblTimeOutMS;
        internal System.Windows.Forms.ComboBox cmbNext;
        internal System.Windows.Forms.Label lblNext;
        internal System.Windows.Forms.Label lblRetryCount;
        internal System.Windows.Forms.ComboBox cmbCommandTemplate;
        internal System.Windows.Forms.Panel pnlCommand;
        internal System.Windows.Forms.TextBox txInterval;
        internal System.Windows.Forms.TextBox cmbRetrycount;
        internal System.Windows.Forms.TextBox txTimeout;
        internal System.Windows.Forms.Label Label54;
        internal System.Windows.Forms.Label Label69;
        internal System.Windows.Forms.Label lblIntervalMS;
        internal System.Windows.Forms.Label lblInterval;
        internal System.Windows.Forms.ComboBox cmbDelimiter;
        internal System.Windows.Forms.Label Label71;
        internal System.Windows.Forms.Panel pnlPJLink;
        internal System.Windows.Forms.Label Label121;
        internal System.Windows.Forms.Label lblTimeOut;
        internal System.Windows.Forms.Label lblMemo;
        internal System.Windows.Forms.Label lblMemoComment;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox txMemo;
        private PanelPort PanelPort;
        private PanelCheckReplyCommand PanelCheckReplyCommand;
        private PanelCommandData PanelCommandData;
        private PanelCommandTemplate PanelCommandTemplate;
        private CommandDataDisplayTextBox1 txtDelimiter;
        private PanelCECOutput panelCECOutput1;
        private PanelTallyOutput panelTallyOutput1;
    }
}
