namespace CmdEditProgram
{
    partial class PanelTallyOutput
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
            this.grpTally = new System.Windows.Forms.GroupBox();
            this.pnlPins = new System.Windows.Forms.FlowLayoutPanel();
            this.grpTally.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTally
            // 
            this.grpTally.Controls.Add(this.pnlPins);
            this.grpTally.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTally.Location = new System.Drawing.Point(0, 0);
            this.grpTally.Name = "grpTally";
            this.grpTally.Size = new System.Drawing.Size(430, 120);
            this.grpTally.TabIndex = 0;
            this.grpTally.TabStop = false;
            this.grpTally.Text = "Contact output";
            // 
            // pnlPins
            // 
            this.pnlPins.AutoScroll = true;
            this.pnlPins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPins.Location = new System.Drawing.Point(3, 16);
            this.pnlPins.Name = "pnlPins";
            this.pnlPins.Size = new System.Drawing.Size(424, 101);
            this.pnlPins.TabIndex = 0;
            // 
            // PanelTallyOutput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpTally);
            this.Name = "PanelTallyOutput";
            this.Size = new System.Drawing.Size(430, 120);
            this.grpTally.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.GroupBox grpTally;
        internal System.Windows.Forms.FlowLayoutPanel pnlPins;
    }
}
