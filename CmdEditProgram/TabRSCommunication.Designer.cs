namespace CmdEditProgram
{
    partial class TabRSCommunication
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabRSCommunication));
            this.TabRS = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.panelRSCommunication1 = new CmdEditProgram.PanelRSCommunication();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.panelRSCommunication2 = new CmdEditProgram.PanelRSCommunication();
            this.TabPage3 = new System.Windows.Forms.TabPage();
            this.panelRSCommunication3 = new CmdEditProgram.PanelRSCommunication();
            this.TabPage4 = new System.Windows.Forms.TabPage();
            this.panelRSCommunication4 = new CmdEditProgram.PanelRSCommunication();
            this.TabPage5 = new System.Windows.Forms.TabPage();
            this.panelRSCommunication5 = new CmdEditProgram.PanelRSCommunication();
            this.TabPage6 = new System.Windows.Forms.TabPage();
            this.panelRSCommunication6 = new CmdEditProgram.PanelRSCommunication();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.panelRSCommunication7 = new CmdEditProgram.PanelRSCommunication();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.panelRSCommunication8 = new CmdEditProgram.PanelRSCommunication();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.panelRSCommunication9 = new CmdEditProgram.PanelRSCommunication();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.panelRSCommunication10 = new CmdEditProgram.PanelRSCommunication();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.panelRSCommunication11 = new CmdEditProgram.PanelRSCommunication();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.panelRSCommunication12 = new CmdEditProgram.PanelRSCommunication();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.panelRSCommunication13 = new CmdEditProgram.PanelRSCommunication();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.panelRSCommunication14 = new CmdEditProgram.PanelRSCommunication();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.panelRSCommunication15 = new CmdEditProgram.PanelRSCommunication();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.panelRSCommunication16 = new CmdEditProgram.PanelRSCommunication();
            this.TabRS.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.TabPage2.SuspendLayout();
            this.TabPage3.SuspendLayout();
            this.TabPage4.SuspendLayout();
            this.TabPage5.SuspendLayout();
            this.TabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.tabPage16.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabRS
            // 
            this.TabRS.Controls.Add(this.TabPage1);
            this.TabRS.Controls.Add(this.TabPage2);
            this.TabRS.Controls.Add(this.TabPage3);
            this.TabRS.Controls.Add(this.TabPage4);
            this.TabRS.Controls.Add(this.TabPage5);
            this.TabRS.Controls.Add(this.TabPage6);
            this.TabRS.Controls.Add(this.tabPage7);
            this.TabRS.Controls.Add(this.tabPage8);
            this.TabRS.Controls.Add(this.tabPage9);
            this.TabRS.Controls.Add(this.tabPage10);
            this.TabRS.Controls.Add(this.tabPage11);
            this.TabRS.Controls.Add(this.tabPage12);
            this.TabRS.Controls.Add(this.tabPage13);
            this.TabRS.Controls.Add(this.tabPage14);
            this.TabRS.Controls.Add(this.tabPage15);
            this.TabRS.Controls.Add(this.tabPage16);
            resources.ApplyResources(this.TabRS, "TabRS");
            this.TabRS.Name = "TabRS";
            this.TabRS.SelectedIndex = 0;
            this.TabRS.SelectedIndexChanged += new System.EventHandler(this.TabRS_SelectedIndexChanged);
            // 
            // TabPage1
            // 
            this.TabPage1.Controls.Add(this.panelRSCommunication1);
            resources.ApplyResources(this.TabPage1, "TabPage1");
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.UseVisualStyleBackColor = true;
            // 
            // panelRSCommunication1
            // 
            this.panelRSCommunication1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelRSCommunication1.Index = 0;
            resources.ApplyResources(this.panelRSCommunication1, "panelRSCommunication1");
            this.panelRSCommunication1.Name = "panelRSCommunication1";
            // 
            // TabPage2
            // 
            this.TabPage2.Controls.Add(this.panelRSCommunication2);
            resources.ApplyResources(this.TabPage2, "TabPage2");
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.UseVisualStyleBackColor = true;
            // 
            // panelRSCommunication2
            // 
            this.panelRSCommunication2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelRSCommunication2.Index = 0;
            resources.ApplyResources(this.panelRSCommunication2, "panelRSCommunication2");
            this.panelRSCommunication2.Name = "panelRSCommunication2";
            // 
            // TabPage3
            // 
            this.TabPage3.Controls.Add(this.panelRSCommunication3);
            resources.ApplyResources(this.TabPage3, "TabPage3");
            this.TabPage3.Name = "TabPage3";
            this.TabPage3.UseVisualStyleBackColor = true;
            // 
            // panelRSCommunication3
            // 
            this.panelRSCommunication3.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelRSCommunication3.Index = 0;
            resources.ApplyResources(this.panelRSCommunication3, "panelRSCommunication3");
            this.panelRSCommunication3.Name = "panelRSCommunication3";
            // 
            // TabPage4
            // 
            this.TabPage4.Controls.Add(this.panelRSCommunication4);
            resources.ApplyResources(this.TabPage4, "TabPage4");
            this.TabPage4.Name = "TabPage4";
            this.TabPage4.UseVisualStyleBackColor = true;
            // 
            // panelRSCommunication4
            // 
            this.panelRSCommunication4.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelRSCommunication4.Index = 0;
            resources.ApplyResources(this.panelRSCommunication4, "panelRSCommunication4");
            this.panelRSCommunication4.Name = "panelRSCommunication4";
            // 
            // TabPage5
            // 
            this.TabPage5.Controls.Add(this.panelRSCommunication5);
            resources.ApplyResources(this.TabPage5, "TabPage5");
            this.TabPage5.Name = "TabPage5";
            this.TabPage5.UseVisualStyleBackColor = true;
            // 
            // panelRSCommunication5
            // 
            this.panelRSCommunication5.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelRSCommunication5.Index = 0;
            resources.ApplyResources(this.panelRSCommunication5, "panelRSCommunication5");
            this.panelRSCommunication5.Name = "panelRSCommunication5";
            // 
            // TabPage6
            // 
            this.TabPage6.Controls.Add(this.panelRSCommunication6);
            resources.ApplyResources(this.TabPage6, "TabPage6");
            this.TabPage6.Name = "TabPage6";
            this.TabPage6.UseVisualStyleBackColor = true;
            // 
            // panelRSCommunication6
            // 
            this.panelRSCommunication6.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelRSCommunication6.Index = 0;
            resources.ApplyResources(this.panelRSCommunication6, "panelRSCommunication6");
            this.panelRSCommunication6.Name = "panelRSCommunication6";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.panelRSCommunication7);
            resources.ApplyResources(this.tabPage7, "tabPage7");
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // panelRSCommunication7
            // 
            this.panelRSCommunication7.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelRSCommunication7.Index = 0;
            resources.ApplyResources(this.panelRSCommunication7, "panelRSCommunication7");
            this.panelRSCommunication7.Name = "panelRSCommunication7";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.panelRSCommunication8);
            resources.ApplyResources(this.tabPage8, "tabPage8");
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // panelRSCommunication8
            // 
            this.panelRSCommunication8.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelRSCommunication8.Index = 0;
            resources.ApplyResources(this.panelRSCommunication8, "panelRSCommunication8");
            this.panelRSCommunication8.Name = "panelRSCommunication8";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.panelRSCommunication9);
            resources.ApplyResources(this.tabPage9, "tabPage9");
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // panelRSCommunication9
            // 
            this.panelRSCommunication9.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelRSCommunication9.Index = 0;
            resources.ApplyResources(this.panelRSCommunication9, "panelRSCommunication9");
            this.panelRSCommunication9.Name = "panelRSCommunication9";
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.panelRSCommunication10);
            resources.ApplyResources(this.tabPage10, "tabPage10");
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // panelRSCommunication10
            // 
            this.panelRSCommunication10.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelRSCommunication10.Index = 0;
            resources.ApplyResources(this.panelRSCommunication10, "panelRSCommunication10");
            this.panelRSCommunication10.Name = "panelRSCommunication10";
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.panelRSCommunication11);
            resources.ApplyResources(this.tabPage11, "tabPage11");
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // panelRSCommunication11
            // 
            this.panelRSCommunication11.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelRSCommunication11.Index = 0;
            resources.ApplyResources(this.panelRSCommunication11, "panelRSCommunication11");
            this.panelRSCommunication11.Name = "panelRSCommunication11";
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.panelRSCommunication12);
            resources.ApplyResources(this.tabPage12, "tabPage12");
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // panelRSCommunication12
            // 
            this.panelRSCommunication12.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelRSCommunication12.Index = 0;
            resources.ApplyResources(this.panelRSCommunication12, "panelRSCommunication12");
            this.panelRSCommunication12.Name = "panelRSCommunication12";
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.panelRSCommunication13);
            resources.ApplyResources(this.tabPage13, "tabPage13");
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // panelRSCommunication13
            // 
            this.panelRSCommunication13.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelRSCommunication13.Index = 0;
            resources.ApplyResources(this.panelRSCommunication13, "panelRSCommunication13");
            this.panelRSCommunication13.Name = "panelRSCommunication13";
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.panelRSCommunication14);
            resources.ApplyResources(this.tabPage14, "tabPage14");
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // panelRSCommunication14
            // 
            this.panelRSCommunication14.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelRSCommunication14.Index = 0;
            resources.ApplyResources(this.panelRSCommunication14, "panelRSCommunication14");
            this.panelRSCommunication14.Name = "panelRSCommunication14";
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.panelRSCommunication15);
            resources.ApplyResources(this.tabPage15, "tabPage15");
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // panelRSCommunication15
            // 
            this.panelRSCommunication15.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelRSCommunication15.Index = 0;
            resources.ApplyResources(this.panelRSCommunication15, "panelRSCommunication15");
            this.panelRSCommunication15.Name = "panelRSCommunication15";
            // 
            // tabPage16
            // 
            this.tabPage16.Controls.Add(this.panelRSCommunication16);
            resources.ApplyResources(this.tabPage16, "tabPage16");
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.UseVisualStyleBackColor = true;
            // 
            // panelRSCommunication16
            // 
            this.panelRSCommunication16.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelRSCommunication16.Index = 0;
            resources.ApplyResources(this.panelRSCommunication16, "panelRSCommunication16");
            this.panelRSCommunication16.Name = "panelRSCommunication16";
            // 
            // TabRSCommunication
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabRS);
            this.Name = "TabRSCommunication";
            this.Load += new System.EventHandler(this.TabRSCommunication_Load);
            this.TabRS.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.TabPage2.ResumeLayout(false);
            this.TabPage3.ResumeLayout(false);
            this.TabPage4.ResumeLayout(false);
            this.TabPage5.ResumeLayout(false);
            this.TabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.tabPage13.ResumeLayout(false);
            this.tabPage14.ResumeLayout(false);
            this.tabPage15.ResumeLayout(false);
            this.tabPage16.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.TabControl TabRS;
        internal System.Windows.Forms.TabPage TabPage1;
        private PanelRSCommunication panelRSCommunication1;
        internal System.Windows.Forms.TabPage TabPage2;
        private PanelRSCommunication panelRSCommunication2;
        internal System.Windows.Forms.TabPage TabPage3;
        private PanelRSCommunication panelRSCommunication3;
        internal System.Windows.Forms.TabPage TabPage4;
        private PanelRSCommunication panelRSCommunication4;
        internal System.Windows.Forms.TabPage TabPage5;
        private PanelRSCommunication panelRSCommunication5;
        internal System.Windows.Forms.TabPage TabPage6;
        private PanelRSCommunication panelRSCommunication6;
        private System.Windows.Forms.TabPage tabPage7;
        private PanelRSCommunication panelRSCommunication7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage11;
        private PanelRSCommunication panelRSCommunication8;
        private PanelRSCommunication panelRSCommunication9;
        private PanelRSCommunication panelRSCommunication10;
        private PanelRSCommunication panelRSCommunication11;
        private System.Windows.Forms.TabPage tabPage12;
        private PanelRSCommunication panelRSCommunication12;
        private System.Windows.Forms.TabPage tabPage13;
        private PanelRSCommunication panelRSCommunication13;
        private System.Windows.Forms.TabPage tabPage14;
        private PanelRSCommunication panelRSCommunication14;
        private System.Windows.Forms.TabPage tabPage15;
        private PanelRSCommunication panelRSCommunication15;
        private System.Windows.Forms.TabPage tabPage16;
        private PanelRSCommunication panelRSCommunication16;
    }
}
