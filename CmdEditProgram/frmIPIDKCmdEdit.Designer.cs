namespace CmdEditProgram {
    partial class frmIPIDKCmdEdit {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIPIDKCmdEdit));
            this.TabNet1 = new System.Windows.Forms.TabPage();
            this.panelLANCommunication1 = new CmdEditProgram.PanelLANCommunication();
            this.TabNet2 = new System.Windows.Forms.TabPage();
            this.panelLANCommunication2 = new CmdEditProgram.PanelLANCommunication();
            this.TabNet = new System.Windows.Forms.TabControl();
            this.OK_Button = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnApply = new System.Windows.Forms.Button();
            this.cmbOutBSCIConnect = new System.Windows.Forms.ComboBox();
            this.lblOutBSCIConnect = new System.Windows.Forms.Label();
            this.grpRS = new System.Windows.Forms.GroupBox();
            this.tabRSCommunication1 = new CmdEditProgram.TabRSCommunication();
            this.tabLANFunction1 = new CmdEditProgram.TabLANFunction();
            this.TabNet1.SuspendLayout();
            this.TabNet2.SuspendLayout();
            this.TabNet.SuspendLayout();
            this.TableLayoutPanel1.SuspendLayout();
            this.grpRS.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabNet1
            // 
            resources.ApplyResources(this.TabNet1, "TabNet1");
            this.TabNet1.Controls.Add(this.panelLANCommunication1);
            this.TabNet1.Name = "TabNet1";
            this.TabNet1.UseVisualStyleBackColor = true;
            // 
            // panelLANCommunication1
            // 
            resources.ApplyResources(this.panelLANCommunication1, "panelLANCommunication1");
            this.panelLANCommunication1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelLANCommunication1.Index = 0;
            this.panelLANCommunication1.Name = "panelLANCommunication1";
            this.panelLANCommunication1.Load += new System.EventHandler(this.panelLANCommunication1_Load);
            // 
            // TabNet2
            // 
            resources.ApplyResources(this.TabNet2, "TabNet2");
            this.TabNet2.Controls.Add(this.panelLANCommunication2);
            this.TabNet2.Name = "TabNet2";
            this.TabNet2.UseVisualStyleBackColor = true;
            // 
            // panelLANCommunication2
            // 
            resources.ApplyResources(this.panelLANCommunication2, "panelLANCommunication2");
            this.panelLANCommunication2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelLANCommunication2.Index = 0;
            this.panelLANCommunication2.Name = "panelLANCommunication2";
            // 
            // TabNet
            // 
            resources.ApplyResources(this.TabNet, "TabNet");
            this.TabNet.Controls.Add(this.TabNet1);
            this.TabNet.Controls.Add(this.TabNet2);
            this.TabNet.Name = "TabNet";
            this.TabNet.SelectedIndex = 0;
            // 
            // OK_Button
            // 
            resources.ApplyResources(this.OK_Button, "OK_Button");
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // Cancel_Button
            // 
            resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Name = "Cancel_Button";
            // 
            // TableLayoutPanel1
            // 
            resources.ApplyResources(this.TableLayoutPanel1, "TableLayoutPanel1");
            this.TableLayoutPanel1.Controls.Add(this.OK_Button, 0, 0);
            this.TableLayoutPanel1.Controls.Add(this.btnApply, 2, 0);
            this.TableLayoutPanel1.Controls.Add(this.Cancel_Button, 1, 0);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // cmbOutBSCIConnect
            // 
            resources.ApplyResources(this.cmbOutBSCIConnect, "cmbOutBSCIConnect");
            this.cmbOutBSCIConnect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutBSCIConnect.FormattingEnabled = true;
            this.cmbOutBSCIConnect.Name = "cmbOutBSCIConnect";
            // 
            // lblOutBSCIConnect
            // 
            resources.ApplyResources(this.lblOutBSCIConnect, "lblOutBSCIConnect");
            this.lblOutBSCIConnect.Name = "lblOutBSCIConnect";
            // 
            // grpRS
            // 
            resources.ApplyResources(this.grpRS, "grpRS");
            this.grpRS.Controls.Add(this.tabRSCommunication1);
            this.grpRS.Controls.Add(this.cmbOutBSCIConnect);
            this.grpRS.Controls.Add(this.lblOutBSCIConnect);
            this.grpRS.Name = "grpRS";
            this.grpRS.TabStop = false;
            // 
            // tabRSCommunication1
            // 
            resources.ApplyResources(this.tabRSCommunication1, "tabRSCommunication1");
            this.tabRSCommunication1.Name = "tabRSCommunication1";
            // 
            // tabLANFunction1
            // 
            resources.ApplyResources(this.tabLANFunction1, "tabLANFunction1");
            this.tabLANFunction1.Name = "tabLANFunction1";
            // 
            // frmIPIDKCmdEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabLANFunction1);
            this.Controls.Add(this.TabNet);
            this.Controls.Add(this.TableLayoutPanel1);
            this.Controls.Add(this.grpRS);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmIPIDKCmdEdit";
            this.Load += new System.EventHandler(this.frmIPIDKCmdEdit_Load);
            this.TabNet1.ResumeLayout(false);
            this.TabNet2.ResumeLayout(false);
            this.TabNet.ResumeLayout(false);
            this.TableLayoutPanel1.ResumeLayout(false);
            this.grpRS.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.TabPage TabNet1;
        internal System.Windows.Forms.TabPage TabNet2;
        internal System.Windows.Forms.TabControl TabNet;
        internal System.Windows.Forms.Button OK_Button;
        internal System.Windows.Forms.Button Cancel_Button;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        internal System.Windows.Forms.Button btnApply;
        internal System.Windows.Forms.ComboBox cmbOutBSCIConnect;
        internal System.Windows.Forms.Label lblOutBSCIConnect;
        internal System.Windows.Forms.GroupBox grpRS;
        private PanelLANCommunication panelLANCommunication1;
        private PanelLANCommunication panelLANCommunication2;
        private TabRSCommunication tabRSCommunication1;
        private TabLANFunction tabLANFunction1;

    }

}
