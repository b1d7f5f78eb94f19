namespace CmdEditProgram
{
    partial class CommandDataDisplayTextBox1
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
            this.txAscii = new System.Windows.Forms.TextBox();
            this.txHex = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txAscii
            // 
            this.txAscii.Location = new System.Drawing.Point(0, 0);
            this.txAscii.MaxLength = 3;
            this.txAscii.Name = "txAscii";
            this.txAscii.Size = new System.Drawing.Size(34, 20);
            this.txAscii.TabIndex = 0;
            this.txAscii.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txHex
            // 
            this.txHex.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txHex.Location = new System.Drawing.Point(36, 0);
            this.txHex.MaxLength = 2;
            this.txHex.Name = "txHex";
            this.txHex.Size = new System.Drawing.Size(34, 20);
            this.txHex.TabIndex = 1;
            this.txHex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CommandDataDisplayTextBox1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txAscii);
            this.Controls.Add(this.txHex);
            this.Name = "CommandDataDisplayTextBox1";
            this.Size = new System.Drawing.Size(70, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.TextBox txAscii;
        internal System.Windows.Forms.TextBox txHex;
    }
}
