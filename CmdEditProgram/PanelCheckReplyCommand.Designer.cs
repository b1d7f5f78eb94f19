namespace CmdEditProgram
{
    partial class PanelCheckReplyCommand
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.grpReplyCommand = new System.Windows.Forms.GroupBox();
            this.pnlReplyCommand = new System.Windows.Forms.FlowLayoutPanel();
            this.grpReplyCommand.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpReplyCommand
            // 
            this.grpReplyCommand.Controls.Add(this.pnlReplyCommand);
            this.grpReplyCommand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpReplyCommand.Location = new System.Drawing.Point(0, 0);
            this.grpReplyCommand.Name = "grpReplyCommand";
            this.grpReplyCommand.Size = new System.Drawing.Size(410, 150);
            this.grpReplyCommand.TabIndex = 0;
            this.grpReplyCommand.TabStop = false;
            this.grpReplyCommand.Text = "Reply commands accepted";
            // 
            // pnlReplyCommand
            // 
            this.pnlReplyCommand.AutoScroll = true;
            this.pnlReplyCommand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReplyCommand.Location = new System.Drawing.Point(3, 16);
            this.pnlReplyCommand.Name = "pnlReplyCommand";
            this.pnlReplyCommand.Size = new System.Drawing.Size(404, 131);
            this.pnlReplyCommand.TabIndex = 0;
            // 
            // PanelCheckReplyCommand
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpReplyCommand);
            this.Name = "PanelCheckReplyCommand";
            this.Size = new System.Drawing.Size(410, 150);
            this.grpReplyCommand.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.GroupBox grpReplyCommand;
        internal System.Windows.Forms.FlowLayoutPanel pnlReplyCommand;
    }
}
