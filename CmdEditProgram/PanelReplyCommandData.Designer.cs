namespace CmdEditProgram
{
    internal partial class PanelReplyCommandData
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelReplyCommandData));
            this.grpData = new System.Windows.Forms.GroupBox();
            this.txAscii30 = new System.Windows.Forms.TextBox();
            this.txAscii29 = new System.Windows.Forms.TextBox();
            this.txAscii28 = new System.Windows.Forms.TextBox();
            this.txAscii27 = new System.Windows.Forms.TextBox();
            this.txAscii26 = new System.Windows.Forms.TextBox();
            this.txAscii25 = new System.Windows.Forms.TextBox();
            this.txAscii24 = new System.Windows.Forms.TextBox();
            this.txAscii23 = new System.Windows.Forms.TextBox();
            this.txAscii22 = new System.Windows.Forms.TextBox();
            this.txHex30 = new System.Windows.Forms.TextBox();
            this.txHex29 = new System.Windows.Forms.TextBox();
            this.txHex28 = new System.Windows.Forms.TextBox();
            this.txHex27 = new System.Windows.Forms.TextBox();
            this.txHex26 = new System.Windows.Forms.TextBox();
            this.txHex25 = new System.Windows.Forms.TextBox();
            this.txHex24 = new System.Windows.Forms.TextBox();
            this.txHex23 = new System.Windows.Forms.TextBox();
            this.txHex22 = new System.Windows.Forms.TextBox();
            this.txAscii21 = new System.Windows.Forms.TextBox();
            this.txHex21 = new System.Windows.Forms.TextBox();
            this.txAscii20 = new System.Windows.Forms.TextBox();
            this.txHex20 = new System.Windows.Forms.TextBox();
            this.txAscii19 = new System.Windows.Forms.TextBox();
            this.txHex19 = new System.Windows.Forms.TextBox();
            this.txAscii18 = new System.Windows.Forms.TextBox();
            this.txHex18 = new System.Windows.Forms.TextBox();
            this.txAscii17 = new System.Windows.Forms.TextBox();
            this.txHex17 = new System.Windows.Forms.TextBox();
            this.txAscii16 = new System.Windows.Forms.TextBox();
            this.txHex16 = new System.Windows.Forms.TextBox();
            this.txAscii15 = new System.Windows.Forms.TextBox();
            this.txAscii14 = new System.Windows.Forms.TextBox();
            this.txAscii13 = new System.Windows.Forms.TextBox();
            this.txAscii12 = new System.Windows.Forms.TextBox();
            this.txAscii11 = new System.Windows.Forms.TextBox();
            this.txAscii10 = new System.Windows.Forms.TextBox();
            this.txAscii9 = new System.Windows.Forms.TextBox();
            this.txAscii8 = new System.Windows.Forms.TextBox();
            this.txAscii7 = new System.Windows.Forms.TextBox();
            this.txHex15 = new System.Windows.Forms.TextBox();
            this.txHex14 = new System.Windows.Forms.TextBox();
            this.txHex13 = new System.Windows.Forms.TextBox();
            this.txHex12 = new System.Windows.Forms.TextBox();
            this.txHex11 = new System.Windows.Forms.TextBox();
            this.txHex10 = new System.Windows.Forms.TextBox();
            this.txHex9 = new System.Windows.Forms.TextBox();
            this.txHex8 = new System.Windows.Forms.TextBox();
            this.txHex7 = new System.Windows.Forms.TextBox();
            this.txAscii6 = new System.Windows.Forms.TextBox();
            this.txHex6 = new System.Windows.Forms.TextBox();
            this.txAscii5 = new System.Windows.Forms.TextBox();
            this.txHex5 = new System.Windows.Forms.TextBox();
            this.txAscii4 = new System.Windows.Forms.TextBox();
            this.txHex4 = new System.Windows.Forms.TextBox();
            this.txAscii3 = new System.Windows.Forms.TextBox();
            this.txHex3 = new System.Windows.Forms.TextBox();
            this.txAscii2 = new System.Windows.Forms.TextBox();
            this.txHex2 = new System.Windows.Forms.TextBox();
            this.txAscii1 = new System.Windows.Forms.TextBox();
            this.txHex1 = new System.Windows.Forms.TextBox();
            this.cmbSize = new System.Windows.Forms.TextBox();
            this.Label40 = new System.Windows.Forms.Label();
            this.Label39 = new System.Windows.Forms.Label();
            this.lbl30 = new System.Windows.Forms.Label();
            this.lbl29 = new System.Windows.Forms.Label();
            this.lbl28 = new System.Windows.Forms.Label();
            this.lbl27 = new System.Windows.Forms.Label();
            this.lbl26 = new System.Windows.Forms.Label();
            this.lbl25 = new System.Windows.Forms.Label();
            this.lbl24 = new System.Windows.Forms.Label();
            this.lbl23 = new System.Windows.Forms.Label();
            this.lbl22 = new System.Windows.Forms.Label();
            this.lbl21 = new System.Windows.Forms.Label();
            this.lbl20 = new System.Windows.Forms.Label();
            this.lbl19 = new System.Windows.Forms.Label();
            this.lbl18 = new System.Windows.Forms.Label();
            this.lbl17 = new System.Windows.Forms.Label();
            this.lbl16 = new System.Windows.Forms.Label();
            this.lbl15 = new System.Windows.Forms.Label();
            this.lbl14 = new System.Windows.Forms.Label();
            this.lbl13 = new System.Windows.Forms.Label();
            this.lbl12 = new System.Windows.Forms.Label();
            this.lbl11 = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.lbl9 = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.btnClearData = new System.Windows.Forms.Button();
            this.lblsize = new System.Windows.Forms.Label();
            this.grpData.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpData
            // 
            this.grpData.Controls.Add(this.txAscii30);
            this.grpData.Controls.Add(this.txAscii29);
            this.grpData.Controls.Add(this.txAscii28);
            this.grpData.Controls.Add(this.txAscii27);
            this.grpData.Controls.Add(this.txAscii26);
            this.grpData.Controls.Add(this.txAscii25);
            this.grpData.Controls.Add(this.txAscii24);
            this.grpData.Controls.Add(this.txAscii23);
            this.grpData.Controls.Add(this.txAscii22);
            this.grpData.Controls.Add(this.txHex30);
            this.grpData.Controls.Add(this.txHex29);
            this.grpData.Controls.Add(this.txHex28);
            this.grpData.Controls.Add(this.txHex27);
            this.grpData.Controls.Add(this.txHex26);
            this.grpData.Controls.Add(this.txHex25);
            this.grpData.Controls.Add(this.txHex24);
            this.grpData.Controls.Add(this.txHex23);
            this.grpData.Controls.Add(this.txHex22);
            this.grpData.Controls.Add(this.txAscii21);
            this.grpData.Controls.Add(this.txHex21);
            this.grpData.Controls.Add(this.txAscii20);
            this.grpData.Controls.Add(this.txHex20);
            this.grpData.Controls.Add(this.txAscii19);
            this.grpData.Controls.Add(this.txHex19);
            this.grpData.Controls.Add(this.txAscii18);
            this.grpData.Controls.Add(this.txHex18);
            this.grpData.Controls.Add(this.txAscii17);
            this.grpData.Controls.Add(this.txHex17);
            this.grpData.Controls.Add(this.txAscii16);
            this.grpData.Controls.Add(this.txHex16);
            this.grpData.Controls.Add(this.txAscii15);
            this.grpData.Controls.Add(this.txAscii14);
            this.grpData.Controls.Add(this.txAscii13);
            this.grpData.Controls.Add(this.txAscii12);
            this.grpData.Controls.Add(this.txAscii11);
            this.grpData.Controls.Add(this.txAscii10);
            this.grpData.Controls.Add(this.txAscii9);
            this.grpData.Controls.Add(this.txAscii8);
            this.grpData.Controls.Add(this.txAscii7);
            this.grpData.Controls.Add(this.txHex15);
            this.grpData.Controls.Add(this.txHex14);
            this.grpData.Controls.Add(this.txHex13);
            this.grpData.Controls.Add(this.txHex12);
            this.grpData.Controls.Add(this.txHex11);
            this.grpData.Controls.Add(this.txHex10);
            this.grpData.Controls.Add(this.txHex9);
            this.grpData.Controls.Add(this.txHex8);
            this.grpData.Controls.Add(this.txHex7);
            this.grpData.Controls.Add(this.txAscii6);
            this.grpData.Controls.Add(this.txHex6);
            this.grpData.Controls.Add(this.txAscii5);
            this.grpData.Controls.Add(this.txHex5);
            this.grpData.Controls.Add(this.txAscii4);
            this.grpData.Controls.Add(this.txHex4);
            this.grpData.Controls.Add(this.txAscii3);
            this.grpData.Controls.Add(this.txHex3);
            this.grpData.Controls.Add(this.txAscii2);
            this.grpData.Controls.Add(this.txHex2);
            this.grpData.Controls.Add(this.txAscii1);
            this.grpData.Controls.Add(this.txHex1);
            this.grpData.Controls.Add(this.cmbSize);
            this.grpData.Controls.Add(this.Label40);
            this.grpData.Controls.Add(this.Label39);
            this.grpData.Controls.Add(this.lbl30);
            this.grpData.Controls.Add(this.lbl29);
            this.grpData.Controls.Add(this.lbl28);
            this.grpData.Controls.Add(this.lbl27);
            this.grpData.Controls.Add(this.lbl26);
            this.grpData.Controls.Add(this.lbl25);
            this.grpData.Controls.Add(this.lbl24);
            this.grpData.Controls.Add(this.lbl23);
            this.grpData.Controls.Add(this.lbl22);
            this.grpData.Controls.Add(this.lbl21);
            this.grpData.Controls.Add(this.lbl20);
            this.grpData.Controls.Add(this.lbl19);
            this.grpData.Controls.Add(this.lbl18);
            this.grpData.Controls.Add(this.lbl17);
            this.grpData.Controls.Add(this.lbl16);
            this.grpData.Controls.Add(this.lbl15);
            this.grpData.Controls.Add(this.lbl14);
            this.grpData.Controls.Add(this.lbl13);
            this.grpData.Controls.Add(this.lbl12);
            this.grpData.Controls.Add(this.lbl11);
            this.grpData.Controls.Add(this.lbl10);
            this.grpData.Controls.Add(this.lbl9);
            this.grpData.Controls.Add(this.lbl8);
            this.grpData.Controls.Add(this.lbl7);
            this.grpData.Controls.Add(this.lbl6);
            this.grpData.Controls.Add(this.lbl5);
            this.grpData.Controls.Add(this.lbl4);
            this.grpData.Controls.Add(this.lbl3);
            this.grpData.Controls.Add(this.lbl2);
            this.grpData.Controls.Add(this.lbl1);
            this.grpData.Controls.Add(this.btnClearData);
            this.grpData.Controls.Add(this.lblsize);
            resources.ApplyResources(this.grpData, "grpData");
            this.grpData.Name = "grpData";
            this.grpData.TabStop = false;
            // 
            // txAscii30
            // 
            resources.ApplyResources(this.txAscii30, "txAscii30");
            this.txAscii30.Name = "txAscii30";
            this.txAscii30.Tag = "30";
            // 
            // txAscii29
            // 
            resources.ApplyResources(this.txAscii29, "txAscii29");
            this.txAscii29.Name = "txAscii29";
            this.txAscii29.Tag = "30";
            // 
            // txAscii28
            // 
            resources.ApplyResources(this.txAscii28, "txAscii28");
            this.txAscii28.Name = "txAscii28";
            this.txAscii28.Tag = "30";
            // 
            // txAscii27
            // 
            resources.ApplyResources(this.txAscii27, "txAscii27");
            this.txAscii27.Name = "txAscii27";
            this.txAscii27.Tag = "30";
            // 
            // txAscii26
            // 
            resources.ApplyResources(this.txAscii26, "txAscii26");
            this.txAscii26.Name = "txAscii26";
            this.txAscii26.Tag = "30";
            // 
            // txAscii25
            // 
            resources.ApplyResources(this.txAscii25, "txAscii25");
            this.txAscii25.Name = "txAscii25";
            this.txAscii25.Tag = "30";
            // 
            // txAscii24
            // 
            resources.ApplyResources(this.txAscii24, "txAscii24");
            this.txAscii24.Name = "txAscii24";
            this.txAscii24.Tag = "30";
            // 
            // txAscii23
            // 
            resources.ApplyResources(this.txAscii23, "txAscii23");
            this.txAscii23.Name = "txAscii23";
            this.txAscii23.Tag = "30";
            // 
            // txAscii22
            // 
            resources.ApplyResources(this.txAscii22, "txAscii22");
            this.txAscii22.Name = "txAscii22";
            this.txAscii22.Tag = "30";
            // 
            // txHex30
            // 
            resources.ApplyResources(this.txHex30, "txHex30");
            this.txHex30.Name = "txHex30";
            this.txHex30.Tag = "30";
            // 
            // txHex29
            // 
            resources.ApplyResources(this.txHex29, "txHex29");
            this.txHex29.Name = "txHex29";
            this.txHex29.Tag = "30";
            // 
            // txHex28
            // 
            resources.ApplyResources(this.txHex28, "txHex28");
            this.txHex28.Name = "txHex28";
            this.txHex28.Tag = "30";
            // 
            // txHex27
            // 
            resources.ApplyResources(this.txHex27, "txHex27");
            this.txHex27.Name = "txHex27";
            this.txHex27.Tag = "30";
            // 
            // txHex26
            // 
            resources.ApplyResources(this.txHex26, "txHex26");
            this.txHex26.Name = "txHex26";
            this.txHex26.Tag = "30";
            // 
            // txHex25
            // 
            resources.ApplyResources(this.txHex25, "txHex25");
            this.txHex25.Name = "txHex25";
            this.txHex25.Tag = "30";
            // 
            // txHex24
            // 
            resources.ApplyResources(this.txHex24, "txHex24");
            this.txHex24.Name = "txHex24";
            this.txHex24.Tag = "30";
            // 
            // txHex23
            // 
            resources.ApplyResources(this.txHex23, "txHex23");
            this.txHex23.Name = "txHex23";
            this.txHex23.Tag = "30";
            // 
            // txHex22
            // 
            resources.ApplyResources(this.txHex22, "txHex22");
            this.txHex22.Name = "txHex22";
            this.txHex22.Tag = "30";
            // 
            // txAscii21
            // 
            resources.ApplyResources(this.txAscii21, "txAscii21");
            this.txAscii21.Name = "txAscii21";
            this.txAscii21.Tag = "30";
            // 
            // txHex21
            // 
            resources.ApplyResources(this.txHex21, "txHex21");
            this.txHex21.Name = "txHex21";
            this.txHex21.Tag = "30";
            // 
            // txAscii20
            // 
            resources.ApplyResources(this.txAscii20, "txAscii20");
            this.txAscii20.Name = "txAscii20";
            this.txAscii20.Tag = "30";
            // 
            // txHex20
            // 
            resources.ApplyResources(this.txHex20, "txHex20");
            this.txHex20.Name = "txHex20";
            this.txHex20.Tag = "30";
            // 
            // txAscii19
            // 
            resources.ApplyResources(this.txAscii19, "txAscii19");
            this.txAscii19.Name = "txAscii19";
            this.txAscii19.Tag = "30";
            // 
            // txHex19
            // 
            resources.ApplyResources(this.txHex19, "txHex19");
            this.txHex19.Name = "txHex19";
            this.txHex19.Tag = "30";
            // 
            // txAscii18
            // 
            resources.ApplyResources(this.txAscii18, "txAscii18");
            this.txAscii18.Name = "txAscii18";
            this.txAscii18.Tag = "30";
            // 
            // txHex18
            // 
            resources.ApplyResources(this.txHex18, "txHex18");
            this.txHex18.Name = "txHex18";
            this.txHex18.Tag = "30";
            // 
            // txAscii17
            // 
            resources.ApplyResources(this.txAscii17, "txAscii17");
            this.txAscii17.Name = "txAscii17";
            this.txAscii17.Tag = "30";
            // 
            // txHex17
            // 
            resources.ApplyResources(this.txHex17, "txHex17");
            this.txHex17.Name = "txHex17";
            this.txHex17.Tag = "30";
            // 
            // txAscii16
            // 
            resources.ApplyResources(this.txAscii16, "txAscii16");
            this.txAscii16.Name = "txAscii16";
            this.txAscii16.Tag = "30";
            // 
            // txHex16
            // 
            resources.ApplyResources(this.txHex16, "txHex16");
            this.txHex16.Name = "txHex16";
            this.txHex16.Tag = "30";
            // 
            // txAscii15
            // 
            resources.ApplyResources(this.txAscii15, "txAscii15");
            this.txAscii15.Name = "txAscii15";
            this.txAscii15.Tag = "30";
            // 
            // txAscii14
            // 
            resources.ApplyResources(this.txAscii14, "txAscii14");
            this.txAscii14.Name = "txAscii14";
            this.txAscii14.Tag = "30";
            // 
            // txAscii13
            // 
            resources.ApplyResources(this.txAscii13, "txAscii13");
            this.txAscii13.Name = "txAscii13";
            this.txAscii13.Tag = "30";
            // 
            // txAscii12
            // 
            resources.ApplyResources(this.txAscii12, "txAscii12");
            this.txAscii12.Name = "txAscii12";
            this.txAscii12.Tag = "30";
            // 
            // txAscii11
            // 
            resources.ApplyResources(this.txAscii11, "txAscii11");
            this.txAscii11.Name = "txAscii11";
            this.txAscii11.Tag = "30";
            // 
            // txAscii10
            // 
            resources.ApplyResources(this.txAscii10, "txAscii10");
            this.txAscii10.Name = "txAscii10";
            this.txAscii10.Tag = "30";
            // 
            // txAscii9
            // 
            resources.ApplyResources(this.txAscii9, "txAscii9");
            this.txAscii9.Name = "txAscii9";
            this.txAscii9.Tag = "30";
            // 
            // txAscii8
            // 
            resources.ApplyResources(this.txAscii8, "txAscii8");
            this.txAscii8.Name = "txAscii8";
            this.txAscii8.Tag = "30";
            // 
            // txAscii7
            // 
            resources.ApplyResources(this.txAscii7, "txAscii7");
            this.txAscii7.Name = "txAscii7";
            this.txAscii7.Tag = "30";
            // 
            // txHex15
            // 
            resources.ApplyResources(this.txHex15, "txHex15");
            this.txHex15.Name = "txHex15";
            this.txHex15.Tag = "30";
            // 
            // txHex14
            // 
            resources.ApplyResources(this.txHex14, "txHex14");
            this.txHex14.Name = "txHex14";
            this.txHex14.Tag = "30";
            // 
            // txHex13
            // 
            resources.ApplyResources(this.txHex13, "txHex13");
            this.txHex13.Name = "txHex13";
            this.txHex13.Tag = "30";
            // 
            // txHex12
            // 
            resources.ApplyResources(this.txHex12, "txHex12");
            this.txHex12.Name = "txHex12";
            this.txHex12.Tag = "30";
            // 
            // txHex11
            // 
            resources.ApplyResources(this.txHex11, "txHex11");
            this.txHex11.Name = "txHex11";
            this.txHex11.Tag = "30";
            // 
            // txHex10
            // 
            resources.ApplyResources(this.txHex10, "txHex10");
            this.txHex10.Name = "txHex10";
            this.txHex10.Tag = "30";
            // 
            // txHex9
            // 
            resources.ApplyResources(this.txHex9, "txHex9");
            this.txHex9.Name = "txHex9";
            this.txHex9.Tag = "30";
            // 
            // txHex8
            // 
            resources.ApplyResources(this.txHex8, "txHex8");
            this.txHex8.Name = "txHex8";
            this.txHex8.Tag = "30";
            // 
            // txHex7
            // 
            resources.ApplyResources(this.txHex7, "txHex7");
            this.txHex7.Name = "txHex7";
            this.txHex7.Tag = "30";
            // 
            // txAscii6
            // 
            resources.ApplyResources(this.txAscii6, "txAscii6");
            this.txAscii6.Name = "txAscii6";
            this.txAscii6.Tag = "30";
            // 
            // txHex6
            // 
            resources.ApplyResources(this.txHex6, "txHex6");
            this.txHex6.Name = "txHex6";
            this.txHex6.Tag = "30";
            // 
            // txAscii5
            // 
            resources.ApplyResources(this.txAscii5, "txAscii5");
            this.txAscii5.Name = "txAscii5";
            this.txAscii5.Tag = "30";
            // 
            // txHex5
            // 
            resources.ApplyResources(this.txHex5, "txHex5");
            this.txHex5.Name = "txHex5";
            this.txHex5.Tag = "30";
            // 
            // txAscii4
            // 
            resources.ApplyResources(this.txAscii4, "txAscii4");
            this.txAscii4.Name = "txAscii4";
            this.txAscii4.Tag = "30";
            // 
            // txHex4
            // 
            resources.ApplyResources(this.txHex4, "txHex4");
            this.txHex4.Name = "txHex4";
            this.txHex4.Tag = "30";
            // 
            // txAscii3
            // 
            resources.ApplyResources(this.txAscii3, "txAscii3");
            this.txAscii3.Name = "txAscii3";
            this.txAscii3.Tag = "30";
            // 
            // txHex3
            // 
            resources.ApplyResources(this.txHex3, "txHex3");
            this.txHex3.Name = "txHex3";
            this.txHex3.Tag = "30";
            // 
            // txAscii2
            // 
            resources.ApplyResources(this.txAscii2, "txAscii2");
            this.txAscii2.Name = "txAscii2";
            this.txAscii2.Tag = "30";
            // 
            // txHex2
            // 
            resources.ApplyResources(this.txHex2, "txHex2");
            this.txHex2.Name = "txHex2";
            this.txHex2.Tag = "30";
            // 
            // txAscii1
            // 
            resources.ApplyResources(this.txAscii1, "txAscii1");
            this.txAscii1.Name = "txAscii1";
            this.txAscii1.Tag = "30";
            // 
            // txHex1
            // 
            resources.ApplyResources(this.txHex1, "txHex1");
            this.txHex1.Name = "txHex1";
            this.txHex1.Tag = "30";
            // 
            // cmbSize
            // 
            resources.ApplyResources(this.cmbSize, "cmbSize");
            this.cmbSize.Name = "cmbSize";
            // 
            // Label40
            // 
            this.Label40.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label40, "Label40");
            this.Label40.Name = "Label40";
            // 
            // Label39
            // 
            this.Label39.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label39, "Label39");
            this.Label39.Name = "Label39";
            // 
            // lbl30
            // 
            this.lbl30.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl30, "lbl30");
            this.lbl30.Name = "lbl30";
            // 
            // lbl29
            // 
            this.lbl29.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl29, "lbl29");
            this.lbl29.Name = "lbl29";
            // 
            // lbl28
            // 
            this.lbl28.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl28, "lbl28");
            this.lbl28.Name = "lbl28";
            // 
            // lbl27
            // 
            this.lbl27.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl27, "lbl27");
            this.lbl27.Name = "lbl27";
            // 
            // lbl26
            // 
            this.lbl26.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl26, "lbl26");
            this.lbl26.Name = "lbl26";
            // 
            // lbl25
            // 
            this.lbl25.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl25, "lbl25");
            this.lbl25.Name = "lbl25";
            // 
            // lbl24
            // 
            this.lbl24.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl24, "lbl24");
            this.lbl24.Name = "lbl24";
            // 
            // lbl23
            // 
            this.lbl23.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl23, "lbl23");
            this.lbl23.Name = "lbl23";
            // 
            // lbl22
            // 
            this.lbl22.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl22, "lbl22");
            this.lbl22.Name = "lbl22";
            // 
            // lbl21
            // 
            this.lbl21.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl21, "lbl21");
            this.lbl21.Name = "lbl21";
            // 
            // lbl20
            // 
            this.lbl20.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl20, "lbl20");
            this.lbl20.Name = "lbl20";
            // 
            // lbl19
            // 
            this.lbl19.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl19, "lbl19");
            this.lbl19.Name = "lbl19";
            // 
            // lbl18
            // 
            this.lbl18.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl18, "lbl18");
            this.lbl18.Name = "lbl18";
            // 
            // lbl17
            // 
            this.lbl17.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl17, "lbl17");
            this.lbl17.Name = "lbl17";
            // 
            // lbl16
            // 
            this.lbl16.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl16, "lbl16");
            this.lbl16.Name = "lbl16";
            // 
            // lbl15
            // 
            this.lbl15.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl15, "lbl15");
            this.lbl15.Name = "lbl15";
            // 
            // lbl14
            // 
            this.lbl14.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl14, "lbl14");
            this.lbl14.Name = "lbl14";
            // 
            // lbl13
            // 
            this.lbl13.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl13, "lbl13");
            this.lbl13.Name = "lbl13";
            // 
            // lbl12
            // 
            this.lbl12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl12, "lbl12");
            this.lbl12.Name = "lbl12";
            // 
            // lbl11
            // 
            this.lbl11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl11, "lbl11");
            this.lbl11.Name = "lbl11";
            // 
            // lbl10
            // 
            this.lbl10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl10, "lbl10");
            this.lbl10.Name = "lbl10";
            // 
            // lbl9
            // 
            this.lbl9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl9, "lbl9");
            this.lbl9.Name = "lbl9";
            // 
            // lbl8
            // 
            this.lbl8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl8, "lbl8");
            this.lbl8.Name = "lbl8";
            // 
            // lbl7
            // 
            this.lbl7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl7, "lbl7");
            this.lbl7.Name = "lbl7";
            // 
            // lbl6
            // 
            this.lbl6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl6, "lbl6");
            this.lbl6.Name = "lbl6";
            // 
            // lbl5
            // 
            this.lbl5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl5, "lbl5");
            this.lbl5.Name = "lbl5";
            // 
            // lbl4
            // 
            this.lbl4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl4, "lbl4");
            this.lbl4.Name = "lbl4";
            // 
            // lbl3
            // 
            this.lbl3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl3, "lbl3");
            this.lbl3.Name = "lbl3";
            // 
            // lbl2
            // 
            this.lbl2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl2, "lbl2");
            this.lbl2.Name = "lbl2";
            // 
            // lbl1
            // 
            this.lbl1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbl1, "lbl1");
            this.lbl1.Name = "lbl1";
            // 
            // btnClearData
            // 
            resources.ApplyResources(this.btnClearData, "btnClearData");
            this.btnClearData.Name = "btnClearData";
            this.btnClearData.UseVisualStyleBackColor = true;
            this.btnClearData.Click += new System.EventHandler(this.btnClearData_Click);
            // 
            // lblsize
            // 
            resources.ApplyResources(this.lblsize, "lblsize");
            this.lblsize.Name = "lblsize";
            // 
            // PanelReplyCommandData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpData);
            this.Name = "PanelReplyCommandData";
            this.grpData.ResumeLayout(false);
            this.grpData.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.GroupBox grpData;
        internal System.Windows.Forms.TextBox cmbSize;
        internal System.Windows.Forms.Label Label40;
        internal System.Windows.Forms.Label Label39;
        internal System.Windows.Forms.Label lbl30;
        internal System.Windows.Forms.Label lbl29;
        internal System.Windows.Forms.Label lbl28;
        internal System.Windows.Forms.Label lbl27;
        internal System.Windows.Forms.Label lbl26;
        internal System.Windows.Forms.Label lbl25;
        internal System.Windows.Forms.Label lbl24;
        internal System.Windows.Forms.Label lbl23;
        internal System.Windows.Forms.Label lbl22;
        internal System.Windows.Forms.Label lbl21;
        internal System.Windows.Forms.Label lbl20;
        internal System.Windows.Forms.Label lbl19;
        internal System.Windows.Forms.Label lbl18;
        internal System.Windows.Forms.Label lbl17;
        internal System.Windows.Forms.Label lbl16;
        internal System.Windows.Forms.Label lbl15;
        internal System.Windows.Forms.Label lbl14;
        internal System.Windows.Forms.Label lbl13;
        internal System.Windows.Forms.Label lbl12;
        internal System.Windows.Forms.Label lbl11;
        internal System.Windows.Forms.Label lbl10;
        internal System.Windows.Forms.Label lbl9;
        internal System.Windows.Forms.Label lbl8;
        internal System.Windows.Forms.Label lbl7;
        internal System.Windows.Forms.Label lbl6;
        internal System.Windows.Forms.Label lbl5;
        internal System.Windows.Forms.Label lbl4;
        internal System.Windows.Forms.Label lbl3;
        internal System.Windows.Forms.Label lbl2;
        internal System.Windows.Forms.Label lbl1;
        internal System.Windows.Forms.Button btnClearData;
        internal System.Windows.Forms.Label lblsize;
        internal System.Windows.Forms.TextBox txAscii30;
        internal System.Windows.Forms.TextBox txAscii29;
        internal System.Windows.Forms.TextBox txAscii28;
        internal System.Windows.Forms.TextBox txAscii27;
        internal System.Windows.Forms.TextBox txAscii26;
        internal System.Windows.Forms.TextBox txAscii25;
        internal System.Windows.Forms.TextBox txAscii24;
        internal System.Windows.Forms.TextBox txAscii23;
        internal System.Windows.Forms.TextBox txAscii22;
        internal System.Windows.Forms.TextBox txHex30;
        internal System.Windows.Forms.TextBox txHex29;
        internal System.Windows.Forms.TextBox txHex28;
        internal System.Windows.Forms.TextBox txHex27;
        internal System.Windows.Forms.TextBox txHex26;
        internal System.Windows.Forms.TextBox txHex25;
        internal System.Windows.Forms.TextBox txHex24;
        internal System.Windows.Forms.TextBox txHex23;
        internal System.Windows.Forms.TextBox txHex22;
        internal System.Windows.Forms.TextBox txAscii21;
        internal System.Windows.Forms.TextBox txHex21;
        internal System.Windows.Forms.TextBox txAscii20;
        internal System.Windows.Forms.TextBox txHex20;
        internal System.Windows.Forms.TextBox txAscii19;
        internal System.Windows.Forms.TextBox txHex19;
        internal System.Windows.Forms.TextBox txAscii18;
        internal System.Windows.Forms.TextBox txHex18;
        internal System.Windows.Forms.TextBox txAscii17;
        internal System.Windows.Forms.TextBox txHex17;
        internal System.Windows.Forms.TextBox txAscii16;
        internal System.Windows.Forms.TextBox txHex16;
        internal System.Windows.Forms.TextBox txAscii15;
        internal System.Windows.Forms.TextBox txAscii14;
        internal System.Windows.Forms.TextBox txAscii13;
        internal System.Windows.Forms.TextBox txAscii12;
        internal System.Windows.Forms.TextBox txAscii11;
        internal System.Windows.Forms.TextBox txAscii10;
        internal System.Windows.Forms.TextBox txAscii9;
        internal System.Windows.Forms.TextBox txAscii8;
        internal System.Windows.Forms.TextBox txAscii7;
        internal System.Windows.Forms.TextBox txHex15;
        internal System.Windows.Forms.TextBox txHex14;
        internal System.Windows.Forms.TextBox txHex13;
        internal System.Windows.Forms.TextBox txHex12;
        internal System.Windows.Forms.TextBox txHex11;
        internal System.Windows.Forms.TextBox txHex10;
        internal System.Windows.Forms.TextBox txHex9;
        internal System.Windows.Forms.TextBox txHex8;
        internal System.Windows.Forms.TextBox txHex7;
        internal System.Windows.Forms.TextBox txAscii6;
        internal System.Windows.Forms.TextBox txHex6;
        internal System.Windows.Forms.TextBox txAscii5;
        internal System.Windows.Forms.TextBox txHex5;
        internal System.Windows.Forms.TextBox txAscii4;
        internal System.Windows.Forms.TextBox txHex4;
        internal System.Windows.Forms.TextBox txAscii3;
        internal System.Windows.Forms.TextBox txHex3;
        internal System.Windows.Forms.TextBox txAscii2;
        internal System.Windows.Forms.TextBox txHex2;
        internal System.Windows.Forms.TextBox txAscii1;
        internal System.Windows.Forms.TextBox txHex1;
    }
}
