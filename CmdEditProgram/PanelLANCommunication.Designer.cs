using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace CmdEditProgram
{
    internal partial class PanelLANCommunication: UserControl
    {
        //UserControl はコンポーネントの一覧に後始末を実行する dispose をオーバーライドします。
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private IContainer components;

        //メモ : 以下のプロシージャは Windows Form デザイナで必要です。
        //Windows Form デザイナを使用して変更できます。  
        //コード エディタを使って変更しないでください。
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelLANCommunication));
            this.txGwa4 = new System.Windows.Forms.TextBox();
            this.txGwa3 = new System.Windows.Forms.TextBox();
            this.txGwa2 = new System.Windows.Forms.TextBox();
            this.txGwa1 = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.txSub4 = new System.Windows.Forms.TextBox();
            this.txSub3 = new System.Windows.Forms.TextBox();
            this.txSub2 = new System.Windows.Forms.TextBox();
            this.txSub1 = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.txIP4 = new System.Windows.Forms.TextBox();
            this.txIP3 = new System.Windows.Forms.TextBox();
            this.txIP2 = new System.Windows.Forms.TextBox();
            this.txIP1 = new System.Windows.Forms.TextBox();
            this.Label51 = new System.Windows.Forms.Label();
            this.Label59 = new System.Windows.Forms.Label();
            this.Label60 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.Label13 = new System.Windows.Forms.Label();
            this.SuspendLayout();

            resources.ApplyResources(this.txGwa4, "txGwa4");
            this.txGwa4.Name = "txGwa4";
            resources.ApplyResources(this.txGwa3, "txGwa3");
            this.txGwa3.Name = "txGwa3";
            resources.ApplyResources(this.txGwa2, "txGwa2");
            this.txGwa2.Name = "txGwa2";
            resources.ApplyResources(this.txGwa1, "txGwa1");
            this.txGwa1.Name = "txGwa1";
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";
            resources.ApplyResources(this.Label2, "Label2");
            this.Label2.Name = "Label2";
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            resources.ApplyResources(this.txSub4, "txSub4");
            this.txSub4.Name = "txSub4";
            resources.ApplyResources(this.txSub3, "txSub3");
            this.txSub3.Name = "txSub3";
            resources.ApplyResources(this.txSub2, "txSub2");
            this.txSub2.Name = "txSub2";
            resources.ApplyResources(this.txSub1, "txSub1");
            this.txSub1.Name = "txSub1";
            resources.ApplyResources(this.Label9, "Label9");
            this.Label9.Name = "Label9";
            resources.ApplyResources(this.Label10, "Label10");
            this.Label10.Name = "Label10";
            resources.ApplyResources(this.Label11, "Label11");
            this.Label11.Name = "Label11";
            resources.ApplyResources(this.txIP4, "txIP4");
            this.txIP4.Name = "txIP4";
            resources.ApplyResources(this.txIP3, "txIP3");
            this.txIP3.Name = "txIP3";
            resources.ApplyResources(this.txIP2, "txIP2");
            this.txIP2.Name = "txIP2";
            resources.ApplyResources(this.txIP1, "txIP1");
            this.txIP1.Name = "txIP1";
            resources.ApplyResources(this.Label51, "Label51");
            this.Label51.Name = "Label51";
            resources.ApplyResources(this.Label59, "Label59");
            this.Label59.Name = "Label59";
            resources.ApplyResources(this.Label60, "Label60");
            this.Label60.Name = "Label60";
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.Name = "Label4";
            resources.ApplyResources(this.Label12, "Label12");
            this.Label12.Name = "Label12";
            this.Label12.Click += new System.EventHandler(Label12_Click);
            resources.ApplyResources(this.Label13, "Label13");
            this.Label13.Name = "Label13";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Controls.Add(this.txGwa4);
            this.Controls.Add(this.txGwa3);
            this.Controls.Add(this.txGwa2);
            this.Controls.Add(this.txGwa1);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.txSub4);
            this.Controls.Add(this.txSub3);
            this.Controls.Add(this.txSub2);
            this.Controls.Add(this.txSub1);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.Label11);
            this.Controls.Add(this.txIP4);
            this.Controls.Add(this.txIP3);
            this.Controls.Add(this.txIP2);
            this.Controls.Add(this.txIP1);
            this.Controls.Add(this.Label51);
            this.Controls.Add(this.Label59);
            this.Controls.Add(this.Label60);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Label12);
            this.Controls.Add(this.Label13);
            this.Name = "PanelLANCommunication";
            this.Load += new System.EventHandler(this.PanelLANCommunication_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal TextBox txGwa4;
        internal TextBox txGwa3;
        internal TextBox txGwa2;
        internal TextBox txGwa1;
        internal Label Label1;
        internal Label Label2;
        internal Label Label3;
        internal TextBox txSub4;
        internal TextBox txSub3;
        internal TextBox txSub2;
        internal TextBox txSub1;
        internal Label Label9;
        internal Label Label10;
        internal Label Label11;
        internal TextBox txIP4;
        internal TextBox txIP3;
        internal TextBox txIP2;
        internal TextBox txIP1;
        internal Label Label51;
        internal Label Label59;
        internal Label Label60;
        internal Label Label4;
        internal Label Label12;
        internal Label Label13;

    }
}
