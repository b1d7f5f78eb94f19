namespace CmdEditProgram
{
    partial class TabLANFunction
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
            this.TabLAN = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // TabLAN
            // 
            this.TabLAN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabLAN.Location = new System.Drawing.Point(0, 0);
            this.TabLAN.Name = "TabLAN";
            this.TabLAN.SelectedIndex = 0;
            this.TabLAN.Size = new System.Drawing.Size(420, 200);
            this.TabLAN.TabIndex = 0;
            // 
            // TabLANFunction
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabLAN);
            this.Name = "TabLANFunction";
            this.Size = new System.Drawing.Size(420, 200);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.TabControl TabLAN;
    }
}
