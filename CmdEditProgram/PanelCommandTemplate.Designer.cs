namespace CmdEditProgram
{
    partial class PanelCommandTemplate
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
            this.pnlAscii = new System.Windows.Forms.Panel();
            this.pnlPJLink = new System.Windows.Forms.Panel();
            this.lstPJLink = new System.Windows.Forms.ListBox();
            this.btnInsertPJLink = new System.Windows.Forms.Button();
            this.pnlMaker = new System.Windows.Forms.Panel();
            this.lblMaker = new System.Windows.Forms.Label();
            this.cmbMaker = new System.Windows.Forms.ComboBox();
            this.lstMaker = new System.Windows.Forms.ListBox();
            this.btnInsertMaker = new System.Windows.Forms.Button();
            this.pnlPJLink.SuspendLayout();
            this.pnlMaker.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAscii
            // 
            this.pnlAscii.AutoScroll = true;
            this.pnlAscii.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAscii.Location = new System.Drawing.Point(0, 0);
            this.pnlAscii.Name = "pnlAscii";
            this.pnlAscii.Size = new System.Drawing.Size(580, 200);
            this.pnlAscii.TabIndex = 0;
            // 
            // pnlPJLink
            // 
            this.pnlPJLink.Controls.Add(this.lstPJLink);
            this.pnlPJLink.Controls.Add(this.btnInsertPJLink);
            this.pnlPJLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPJLink.Location = new System.Drawing.Point(0, 0);
            this.pnlPJLink.Name = "pnlPJLink";
            this.pnlPJLink.Size = new System.Drawing.Size(580, 200);
            this.pnlPJLink.TabIndex = 1;
            this.pnlPJLink.Visible = false;
            // 
            // lstPJLink
            // 
            this.lstPJLink.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPJLink.FormattingEnabled = true;
            this.lstPJLink.IntegralHeight = false;
            this.lstPJLink.Location = new System.Drawing.Point(3, 3);
            this.lstPJLink.Name = "lstPJLink";
            this.lstPJLink.Size = new System.Drawing.Size(488, 194);
            this.lstPJLink.TabIndex = 0;
            this.lstPJLink.DoubleClick += new System.EventHandler(this.InsertPJLink);
            // 
            // btnInsertPJLink
            // 
            this.btnInsertPJLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInsertPJLink.Location = new System.Drawing.Point(497, 3);
            this.btnInsertPJLink.Name = "btnInsertPJLink";
            this.btnInsertPJLink.Size = new System.Drawing.Size(80, 23);
            this.btnInsertPJLink.TabIndex = 1;
            this.btnInsertPJLink.Text = "Insert";
            this.btnInsertPJLink.UseVisualStyleBackColor = true;
            this.btnInsertPJLink.Click += new System.EventHandler(this.InsertPJLink);
            // 
            // pnlMaker
            // 
            this.pnlMaker.Controls.Add(this.lblMaker);
            this.pnlMaker.Controls.Add(this.cmbMaker);
            this.pnlMaker.Controls.Add(this.lstMaker);
            this.pnlMaker.Controls.Add(this.btnInsertMaker);
            this.pnlMaker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMaker.Location = new System.Drawing.Point(0, 0);
            this.pnlMaker.Name = "pnlMaker";
            this.pnlMaker.Size = new System.Drawing.Size(580, 200);
            this.pnlMaker.TabIndex = 2;
            this.pnlMaker.Visible = false;
            // 
            // lblMaker
            // 
            this.lblMaker.Location = new System.Drawing.Point(3, 6);
            this.lblMaker.Name = "lblMaker";
            this.lblMaker.Size = new System.Drawing.Size(50, 16);
            this.lblMaker.TabIndex = 0;
            this.lblMaker.Text = "Maker";
            // 
            // cmbMaker
            // 
            this.cmbMaker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaker.FormattingEnabled = true;
            this.cmbMaker.Location = new System.Drawing.Point(56, 3);
            this.cmbMaker.Name = "cmbMaker";
            this.cmbMaker.Size = new System.Drawing.Size(200, 21);
            this.cmbMaker.TabIndex = 1;
            this.cmbMaker.SelectedIndexChanged += new System.EventHandler(this.cmbMaker_SelectedIndexChanged);
            // 
            // lstMaker
            // 
            this.lstMaker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMaker.FormattingEnabled = true;
            this.lstMaker.IntegralHeight = false;
            this.lstMaker.Location = new System.Drawing.Point(3, 29);
            this.lstMaker.Name = "lstMaker";
            this.lstMaker.Size = new System.Drawing.Size(488, 168);
            this.lstMaker.TabIndex = 2;
            this.lstMaker.DoubleClick += new System.EventHandler(this.InsertMaker);
            // 
            // btnInsertMaker
            // 
            this.btnInsertMaker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInsertMaker.Location = new System.Drawing.Point(497, 29);
            this.btnInsertMaker.Name = "btnInsertMaker";
            this.btnInsertMaker.Size = new System.Drawing.Size(80, 23);
            this.btnInsertMaker.TabIndex = 3;
            this.btnInsertMaker.Text = "Insert";
            this.btnInsertMaker.UseVisualStyleBackColor = true;
            this.btnInsertMaker.Click += new System.EventHandler(this.InsertMaker);
            // 
            // PanelCommandTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlAscii);
            this.Controls.Add(this.pnlPJLink);
            this.Controls.Add(this.pnlMaker);
            this.Name = "PanelCommandTemplate";
            this.Size = new System.Drawing.Size(580, 200);
            this.pnlPJLink.ResumeLayout(false);
            this.pnlMaker.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Panel pnlAscii;
        internal System.Windows.Forms.Panel pnlPJLink;
        internal System.Windows.Forms.ListBox lstPJLink;
        internal System.Windows.Forms.Button btnInsertPJLink;
        internal System.Windows.Forms.Panel pnlMaker;
        internal System.Windows.Forms.Label lblMaker;
        internal System.Windows.Forms.ComboBox cmbMaker;
        internal System.Windows.Forms.ListBox lstMaker;
        internal System.Windows.Forms.Button btnInsertMaker;
    }
}
