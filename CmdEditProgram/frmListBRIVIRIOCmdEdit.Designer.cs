namespace CmdEditProgram
{
    partial class frmListBRIVIRIOCmdEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grpMenu = new System.Windows.Forms.GroupBox();
            this.chkExternalCommand = new System.Windows.Forms.CheckBox();
            this.chkReplyCommand = new System.Windows.Forms.CheckBox();
            this.chkCommandLink = new System.Windows.Forms.CheckBox();
            this.chkLanCom = new System.Windows.Forms.CheckBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.txFileName = new System.Windows.Forms.TextBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMenu
            // 
            this.grpMenu.Controls.Add(this.chkExternalCommand);
            this.grpMenu.Controls.Add(this.chkReplyCommand);
            this.grpMenu.Controls.Add(this.chkCommandLink);
            this.grpMenu.Controls.Add(this.chkLanCom);
            this.grpMenu.Location = new System.Drawing.Point(12, 12);
            this.grpMenu.Name = "grpMenu";
            this.grpMenu.Size = new System.Drawing.Size(400, 72);
            this.grpMenu.TabIndex = 0;
            this.grpMenu.TabStop = false;
            this.grpMenu.Text = "Output";
            // 
            // chkExternalCommand
            // 
            this.chkExternalCommand.Checked = true;
            this.chkExternalCommand.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExternalCommand.Location = new System.Drawing.Point(12, 20);
            this.chkExternalCommand.Name = "chkExternalCommand";
            this.chkExternalCommand.Size = new System.Drawing.Size(180, 20);
            this.chkExternalCommand.TabIndex = 0;
            this.chkExternalCommand.Text = "Preset commands";
            this.chkExternalCommand.UseVisualStyleBackColor = true;
            // 
            // chkReplyCommand
            // 
            this.chkReplyCommand.Checked = true;
            this.chkReplyCommand.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReplyCommand.Location = new System.Drawing.Point(200, 20);
            this.chkReplyCommand.Name = "chkReplyCommand";
            this.chkReplyCommand.Size = new System.Drawing.Size(180, 20);
            this.chkReplyCommand.TabIndex = 1;
            this.chkReplyCommand.Text = "Reply commands";
            this.chkReplyCommand.UseVisualStyleBackColor = true;
            // 
            // chkCommandLink
            // 
            this.chkCommandLink.Checked = true;
            this.chkCommandLink.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCommandLink.Location = new System.Drawing.Point(12, 44);
            this.chkCommandLink.Name = "chkCommandLink";
            this.chkCommandLink.Size = new System.Drawing.Size(180, 20);
            this.chkCommandLink.TabIndex = 2;
            this.chkCommandLink.Text = "Command links";
            this.chkCommandLink.UseVisualStyleBackColor = true;
            // 
            // chkLanCom
            // 
            this.chkLanCom.Checked = true;
            this.chkLanCom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLanCom.Location = new System.Drawing.Point(200, 44);
            this.chkLanCom.Name = "chkLanCom";
            this.chkLanCom.Size = new System.Drawing.Size(180, 20);
            this.chkLanCom.TabIndex = 3;
            this.chkLanCom.Text = "LAN / COM settings";
            this.chkLanCom.UseVisualStyleBackColor = true;
            // 
            // lblFileName
            // 
            this.lblFileName.Location = new System.Drawing.Point(12, 96);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(60, 16);
            this.lblFileName.TabIndex = 1;
            this.lblFileName.Text = "File";
            // 
            // txFileName
            // 
            this.txFileName.Location = new System.Drawing.Point(72, 93);
            this.txFileName.Name = "txFileName";
            this.txFileName.Size = new System.Drawing.Size(280, 20);
            this.txFileName.TabIndex = 2;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(356, 91);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(56, 23);
            this.btnOpen.TabIndex = 3;
            this.btnOpen.Text = "...";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(256, 126);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmListBRIVIRIOCmdEdit
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 161);
            this.Controls.Add(this.grpMenu);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.txFileName);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmListBRIVIRIOCmdEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "List output";
            this.grpMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.GroupBox grpMenu;
        internal System.Windows.Forms.CheckBox chkExternalCommand;
        internal System.Windows.Forms.CheckBox chkReplyCommand;
        internal System.Windows.Forms.CheckBox chkCommandLink;
        internal System.Windows.Forms.CheckBox chkLanCom;
        internal System.Windows.Forms.Label lblFileName;
        internal System.Windows.Forms.TextBox txFileName;
        internal System.Windows.Forms.Button btnOpen;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnCancel;
    }
}
