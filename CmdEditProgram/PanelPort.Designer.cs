namespace CmdEditProgram
{
    partial class PanelPort
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelPort));
            this.grpPort = new System.Windows.Forms.GroupBox();
            this.chkPort18 = new System.Windows.Forms.CheckBox();
            this.chkPort17 = new System.Windows.Forms.CheckBox();
            this.chkPort16 = new System.Windows.Forms.CheckBox();
            this.chkPort15 = new System.Windows.Forms.CheckBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.chkPort14 = new System.Windows.Forms.CheckBox();
            this.chkPort13 = new System.Windows.Forms.CheckBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.chkPort12 = new System.Windows.Forms.CheckBox();
            this.chkPort11 = new System.Windows.Forms.CheckBox();
            this.chkPort6 = new System.Windows.Forms.CheckBox();
            this.chkPort19 = new System.Windows.Forms.CheckBox();
            this.chkPort5 = new System.Windows.Forms.CheckBox();
            this.chkPort10 = new System.Windows.Forms.CheckBox();
            this.chkPort4 = new System.Windows.Forms.CheckBox();
            this.chkPort9 = new System.Windows.Forms.CheckBox();
            this.chkPort3 = new System.Windows.Forms.CheckBox();
            this.chkPort8 = new System.Windows.Forms.CheckBox();
            this.chkPort7 = new System.Windows.Forms.CheckBox();
            this.chkPort2 = new System.Windows.Forms.CheckBox();
            this.chkPort1 = new System.Windows.Forms.CheckBox();
            this.grpPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPort
            // 
            resources.ApplyResources(this.grpPort, "grpPort");
            this.grpPort.Controls.Add(this.chkPort18);
            this.grpPort.Controls.Add(this.chkPort17);
            this.grpPort.Controls.Add(this.chkPort16);
            this.grpPort.Controls.Add(this.chkPort15);
            this.grpPort.Controls.Add(this.Label4);
            this.grpPort.Controls.Add(this.chkPort14);
            this.grpPort.Controls.Add(this.chkPort13);
            this.grpPort.Controls.Add(this.Label3);
            this.grpPort.Controls.Add(this.chkPort12);
            this.grpPort.Controls.Add(this.chkPort11);
            this.grpPort.Controls.Add(this.chkPort6);
            this.grpPort.Controls.Add(this.chkPort19);
            this.grpPort.Controls.Add(this.chkPort5);
            this.grpPort.Controls.Add(this.chkPort10);
            this.grpPort.Controls.Add(this.chkPort4);
            this.grpPort.Controls.Add(this.chkPort9);
            this.grpPort.Controls.Add(this.chkPort3);
            this.grpPort.Controls.Add(this.chkPort8);
            this.grpPort.Controls.Add(this.chkPort7);
            this.grpPort.Controls.Add(this.chkPort2);
            this.grpPort.Controls.Add(this.chkPort1);
            this.grpPort.Name = "grpPort";
            this.grpPort.TabStop = false;
            this.grpPort.Enter += new System.EventHandler(this.grpPort_Enter);
            // 
            // chkPort18
            // 
            resources.ApplyResources(this.chkPort18, "chkPort18");
            this.chkPort18.ForeColor = System.Drawing.Color.Green;
            this.chkPort18.Name = "chkPort18";
            this.chkPort18.UseVisualStyleBackColor = true;
            // 
            // chkPort17
            // 
            resources.ApplyResources(this.chkPort17, "chkPort17");
            this.chkPort17.ForeColor = System.Drawing.Color.Green;
            this.chkPort17.Name = "chkPort17";
            this.chkPort17.UseVisualStyleBackColor = true;
            // 
            // chkPort16
            // 
            resources.ApplyResources(this.chkPort16, "chkPort16");
            this.chkPort16.ForeColor = System.Drawing.Color.Green;
            this.chkPort16.Name = "chkPort16";
            this.chkPort16.UseVisualStyleBackColor = true;
            // 
            // chkPort15
            // 
            resources.ApplyResources(this.chkPort15, "chkPort15");
            this.chkPort15.ForeColor = System.Drawing.Color.Green;
            this.chkPort15.Name = "chkPort15";
            this.chkPort15.UseVisualStyleBackColor = true;
            // 
            // Label4
            // 
            this.Label4.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.Name = "Label4";
            // 
            // chkPort14
            // 
            resources.ApplyResources(this.chkPort14, "chkPort14");
            this.chkPort14.Name = "chkPort14";
            this.chkPort14.UseVisualStyleBackColor = true;
            // 
            // chkPort13
            // 
            resources.ApplyResources(this.chkPort13, "chkPort13");
            this.chkPort13.Name = "chkPort13";
            this.chkPort13.UseVisualStyleBackColor = true;
            // 
            // Label3
            // 
            this.Label3.ForeColor = System.Drawing.Color.Green;
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            // 
            // chkPort12
            // 
            resources.ApplyResources(this.chkPort12, "chkPort12");
            this.chkPort12.Name = "chkPort12";
            this.chkPort12.UseVisualStyleBackColor = true;
            // 
            // chkPort11
            // 
            resources.ApplyResources(this.chkPort11, "chkPort11");
            this.chkPort11.Name = "chkPort11";
            this.chkPort11.UseVisualStyleBackColor = true;
            // 
            // chkPort6
            // 
            resources.ApplyResources(this.chkPort6, "chkPort6");
            this.chkPort6.ForeColor = System.Drawing.Color.Green;
            this.chkPort6.Name = "chkPort6";
            this.chkPort6.UseVisualStyleBackColor = true;
            // 
            // chkPort19
            // 
            resources.ApplyResources(this.chkPort19, "chkPort19");
            this.chkPort19.Name = "chkPort19";
            this.chkPort19.UseVisualStyleBackColor = true;
            // 
            // chkPort5
            // 
            resources.ApplyResources(this.chkPort5, "chkPort5");
            this.chkPort5.ForeColor = System.Drawing.Color.Green;
            this.chkPort5.Name = "chkPort5";
            this.chkPort5.UseVisualStyleBackColor = true;
            // 
            // chkPort10
            // 
            resources.ApplyResources(this.chkPort10, "chkPort10");
            this.chkPort10.Name = "chkPort10";
            this.chkPort10.UseVisualStyleBackColor = true;
            // 
            // chkPort4
            // 
            resources.ApplyResources(this.chkPort4, "chkPort4");
            this.chkPort4.ForeColor = System.Drawing.Color.Green;
            this.chkPort4.Name = "chkPort4";
            this.chkPort4.UseVisualStyleBackColor = true;
            // 
            // chkPort9
            // 
            resources.ApplyResources(this.chkPort9, "chkPort9");
            this.chkPort9.Name = "chkPort9";
            this.chkPort9.UseVisualStyleBackColor = true;
            // 
            // chkPort3
            // 
            resources.ApplyResources(this.chkPort3, "chkPort3");
            this.chkPort3.ForeColor = System.Drawing.Color.Green;
            this.chkPort3.Name = "chkPort3";
            this.chkPort3.UseVisualStyleBackColor = true;
            // 
            // chkPort8
            // 
            resources.ApplyResources(this.chkPort8, "chkPort8");
            this.chkPort8.Name = "chkPort8";
            this.chkPort8.UseVisualStyleBackColor = true;
            // 
            // chkPort7
            // 
            resources.ApplyResources(this.chkPort7, "chkPort7");
            this.chkPort7.Name = "chkPort7";
            this.chkPort7.UseVisualStyleBackColor = true;
            // 
            // chkPort2
            // 
            resources.ApplyResources(this.chkPort2, "chkPort2");
            this.chkPort2.Name = "chkPort2";
            this.chkPort2.UseVisualStyleBackColor = true;
            // 
            // chkPort1
            // 
            resources.ApplyResources(this.chkPort1, "chkPort1");
            this.chkPort1.Name = "chkPort1";
            this.chkPort1.UseVisualStyleBackColor = true;
            // 
            // PanelPort
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpPort);
            this.Name = "PanelPort";
            this.Load += new System.EventHandler(this.PanelPort_Load);
            this.grpPort.ResumeLayout(false);
            this.grpPort.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.GroupBox grpPort;
        internal System.Windows.Forms.CheckBox chkPort18;
        internal System.Windows.Forms.CheckBox chkPort17;
        internal System.Windows.Forms.CheckBox chkPort16;
        internal System.Windows.Forms.CheckBox chkPort15;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.CheckBox chkPort14;
        internal System.Windows.Forms.CheckBox chkPort13;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.CheckBox chkPort12;
        internal System.Windows.Forms.CheckBox chkPort11;
        internal System.Windows.Forms.CheckBox chkPort6;
        internal System.Windows.Forms.CheckBox chkPort19;
        internal System.Windows.Forms.CheckBox chkPort5;
        internal System.Windows.Forms.CheckBox chkPort10;
        internal System.Windows.Forms.CheckBox chkPort4;
        internal System.Windows.Forms.CheckBox chkPort9;
        internal System.Windows.Forms.CheckBox chkPort3;
        internal System.Windows.Forms.CheckBox chkPort8;
        internal System.Windows.Forms.CheckBox chkPort7;
        internal System.Windows.Forms.CheckBox chkPort2;
        internal System.Windows.Forms.CheckBox chkPort1;
    }
}
