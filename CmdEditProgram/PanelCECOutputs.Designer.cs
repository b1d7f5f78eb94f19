namespace CmdEditProgram
{
    partial class PanelCECOutputs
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
            this.lblOutput = new System.Windows.Forms.Label();
            this.cmbControlCommand = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblOutput
            // 
            this.lblOutput.Location = new System.Drawing.Point(0, 4);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(58, 16);
            this.lblOutput.TabIndex = 0;
            this.lblOutput.Text = "OUT 1";
            // 
            // cmbControlCommand
            // 
            this.cmbControlCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbControlCommand.FormattingEnabled = true;
            this.cmbControlCommand.Location = new System.Drawing.Point(60, 1);
            this.cmbControlCommand.Name = "cmbControlCommand";
            this.cmbControlCommand.Size = new System.Drawing.Size(124, 21);
            this.cmbControlCommand.TabIndex = 1;
            // 
            // PanelCECOutputs
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblOutput);
            this.Controls.Add(this.cmbControlCommand);
            this.Name = "PanelCECOutputs";
            this.Size = new System.Drawing.Size(188, 26);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Label lblOutput;
        internal System.Windows.Forms.ComboBox cmbControlCommand;
    }
}
