using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
namespace CmdEditProgram {
    class PanelReplyMaskData : System.Windows.Forms.UserControl {
        private System.ComponentModel.IContainer components;
        #region OwnDeclare
        internal System.Windows.Forms.GroupBox grpMask;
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
        internal System.Windows.Forms.Button btnClearMask;
        public event EventHandler RequestUpDateData;
        public event EventHandler SelectedInnerInputBox;


        #endregion

        #region Component Designer generated code
        internal System.Windows.Forms.Label Label135;
        internal System.Windows.Forms.Label Label134;
        internal System.Windows.Forms.Label Label133;
        internal System.Windows.Forms.Label Label132;
        internal System.Windows.Forms.Label Label131;
        internal System.Windows.Forms.Label Label130;
        internal System.Windows.Forms.Label Label129;
        internal System.Windows.Forms.Label Label128;
        internal System.Windows.Forms.Label Label127;
        internal System.Windows.Forms.Label Label126;
        internal System.Windows.Forms.Label Label125;
        internal System.Windows.Forms.Label Label124;
        internal System.Windows.Forms.Label Label123;
        internal System.Windows.Forms.Label Label121;
        internal System.Windows.Forms.Label Label104;
        internal System.Windows.Forms.Label Label103;
        internal System.Windows.Forms.Label Label80;
        internal System.Windows.Forms.Label Label95;
        internal System.Windows.Forms.Label Label81;
        internal System.Windows.Forms.Label Label82;
        internal System.Windows.Forms.Label Label94;
        internal System.Windows.Forms.Label Label83;
        internal System.Windows.Forms.Label Label93;
        internal System.Windows.Forms.Label Label84;
        internal System.Windows.Forms.Label Label92;
        internal System.Windows.Forms.Label Label85;
        internal System.Windows.Forms.Label Label91;
        internal System.Windows.Forms.Label Label86;
        internal System.Windows.Forms.Label Label90;
        internal System.Windows.Forms.Label Label87;
        internal System.Windows.Forms.Label Label89;
        internal System.Windows.Forms.Label Label88;
        #endregion
        #region OwnProperty

        /// <summary>
        /// [マスク]
        /// </summary>
        public List<SettingItems> MaskData { get; private set; }

        /// <summary>
        /// テキストボックスのコレクション
        /// </summary>
        private ReplyCommandDataTextBoxCollection ReplyCommandDataTextBoxes { get; set; }
        #endregion


        public PanelReplyMaskData() {
            //この呼び出しはデザイナーで必要です。
            InitializeComponent();
        }

        #region PublicMethod

        public bool Save() {

            if (this.MaskData == null) return false;
            var resultCheck = this.CheckParameter();
            if (resultCheck == false) return false;

            this.ReplyCommandDataTextBoxes.Save();
            return true;
        }

        public bool CheckParameter() {
            if (this.MaskData == null) return false;
            if (this.ReplyCommandDataTextBoxes.CanSave() == false) return false;

            return true;

        }

        /// <summary>
        /// 各クラスに認識したい固定長ヘッダの設定情報を設定
        /// </summary>
        /// <param name="command"></param>
        public void Subscribe(IEnumerable<SettingItems> command) {
            MaskData = command.ToList();
            InitCommandDataDisplayTextBoxes();

            SetEventHandler();
            UpdateDisplay();

        }


        /// <summary>
        /// 表示用テキストボックスの初期化
        /// </summary>
        private void InitCommandDataDisplayTextBoxes() {
            var textBoxItems = new List<MaskDataTextBox>();
            textBoxItems.Add(new MaskDataTextBox(1, txAscii1, txHex1, MaskData[1 - 1]));
            textBoxItems.Add(new MaskDataTextBox(2, txAscii2, txHex2, MaskData[2 - 1]));
            textBoxItems.Add(new MaskDataTextBox(3, txAscii3, txHex3, MaskData[3 - 1]));
            textBoxItems.Add(new MaskDataTextBox(4, txAscii4, txHex4, MaskData[4 - 1]));
            textBoxItems.Add(new MaskDataTextBox(5, txAscii5, txHex5, MaskData[5 - 1]));
            textBoxItems.Add(new MaskDataTextBox(6, txAscii6, txHex6, MaskData[6 - 1]));
            textBoxItems.Add(new MaskDataTextBox(7, txAscii7, txHex7, MaskData[7 - 1]));
            textBoxItems.Add(new MaskDataTextBox(8, txAscii8, txHex8, MaskData[8 - 1]));
            textBoxItems.Add(new MaskDataTextBox(9, txAscii9, txHex9, MaskData[9 - 1]));
            textBoxItems.Add(new MaskDataTextBox(10, txAscii10, txHex10, MaskData[10 - 1]));
            textBoxItems.Add(new MaskDataTextBox(11, txAscii11, txHex11, MaskData[11 - 1]));
            textBoxItems.Add(new MaskDataTextBox(12, txAscii12, txHex12, MaskData[12 - 1]));
            textBoxItems.Add(new MaskDataTextBox(13, txAscii13, txHex13, MaskData[13 - 1]));
            textBoxItems.Add(new MaskDataTextBox(14, txAscii14, txHex14, MaskData[14 - 1]));
            textBoxItems.Add(new MaskDataTextBox(15, txAscii15, txHex15, MaskData[15 - 1]));
            textBoxItems.Add(new MaskDataTextBox(16, txAscii16, txHex16, MaskData[16 - 1]));
            textBoxItems.Add(new MaskDataTextBox(17, txAscii17, txHex17, MaskData[17 - 1]));
            textBoxItems.Add(new MaskDataTextBox(18, txAscii18, txHex18, MaskData[18 - 1]));
            textBoxItems.Add(new MaskDataTextBox(19, txAscii19, txHex19, MaskData[19 - 1]));
            textBoxItems.Add(new MaskDataTextBox(20, txAscii20, txHex20, MaskData[20 - 1]));
            textBoxItems.Add(new MaskDataTextBox(21, txAscii21, txHex21, MaskData[21 - 1]));
            textBoxItems.Add(new MaskDataTextBox(22, txAscii22, txHex22, MaskData[22 - 1]));
            textBoxItems.Add(new MaskDataTextBox(23, txAscii23, txHex23, MaskData[23 - 1]));
            textBoxItems.Add(new MaskDataTextBox(24, txAscii24, txHex24, MaskData[24 - 1]));
            textBoxItems.Add(new MaskDataTextBox(25, txAscii25, txHex25, MaskData[25 - 1]));
            textBoxItems.Add(new MaskDataTextBox(26, txAscii26, txHex26, MaskData[26 - 1]));
            textBoxItems.Add(new MaskDataTextBox(27, txAscii27, txHex27, MaskData[27 - 1]));
            textBoxItems.Add(new MaskDataTextBox(28, txAscii28, txHex28, MaskData[28 - 1]));
            textBoxItems.Add(new MaskDataTextBox(29, txAscii29, txHex29, MaskData[29 - 1]));
            textBoxItems.Add(new MaskDataTextBox(30, txAscii30, txHex30, MaskData[30 - 1]));

            ReplyCommandDataTextBoxes = new ReplyCommandDataTextBoxCollection(textBoxItems);
        }

        public void InputKey(int data) {
            ReplyCommandDataTextBoxes.InputKey(data);
        }

        public void InputData(int[] commandData, int dataSize) {
            ReplyCommandDataTextBoxes.InputData(commandData, dataSize);
        }

        #endregion

        #region PrivateMethod


        /// <summary>
        /// 表示の更新
        /// </summary>
        private void UpdateDisplay() {
            if (MaskData == null) return;
            ReplyCommandDataTextBoxes.UpdateDisplay();
        }

        private void SetEventHandler() {
            ReplyCommandDataTextBoxes.CollectionUpDated += RequestUpdateEvent;
            ReplyCommandDataTextBoxes.SelectChanged += SelectedInnerInputTextBox;
        }


        private void Clear() {
            System.Windows.Forms.DialogResult result =
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.STR014,
                   Properties.Resources.STR_SYSTEM_NAME,
                   System.Windows.Forms.MessageBoxButtons.OKCancel,
                   System.Windows.Forms.MessageBoxIcon.Question);

            if (result == System.Windows.Forms.DialogResult.Cancel) return;

            ReplyCommandDataTextBoxes.Clear();
        }

        private void RequestUpdateEvent(object sender, EventArgs e) {
            if (RequestUpDateData == null) return;
            RequestUpDateData(sender, e);
        }

        private void SelectedInnerInputTextBox(object sender, EventArgs e) {
            if (SelectedInnerInputBox == null) return;
            SelectedInnerInputBox(this, e);
        }



        #endregion

        private void RepelInputExceptNumericValue(object sender, System.Windows.Forms.KeyPressEventArgs e) {

            if (e.KeyChar >= '0' && e.KeyChar <= '9') { }
            else if (e.KeyChar == '\b') {
            }
            else {
                e.Handled = true;
            }
        }

        private void btnClearMask_Click(object sender, EventArgs e) {
            Clear();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelReplyMaskData));
            this.grpMask = new System.Windows.Forms.GroupBox();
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
            this.btnClearMask = new System.Windows.Forms.Button();
            this.Label135 = new System.Windows.Forms.Label();
            this.Label134 = new System.Windows.Forms.Label();
            this.Label133 = new System.Windows.Forms.Label();
            this.Label132 = new System.Windows.Forms.Label();
            this.Label131 = new System.Windows.Forms.Label();
            this.Label130 = new System.Windows.Forms.Label();
            this.Label129 = new System.Windows.Forms.Label();
            this.Label128 = new System.Windows.Forms.Label();
            this.Label127 = new System.Windows.Forms.Label();
            this.Label126 = new System.Windows.Forms.Label();
            this.Label125 = new System.Windows.Forms.Label();
            this.Label124 = new System.Windows.Forms.Label();
            this.Label123 = new System.Windows.Forms.Label();
            this.Label121 = new System.Windows.Forms.Label();
            this.Label104 = new System.Windows.Forms.Label();
            this.Label103 = new System.Windows.Forms.Label();
            this.Label80 = new System.Windows.Forms.Label();
            this.Label95 = new System.Windows.Forms.Label();
            this.Label81 = new System.Windows.Forms.Label();
            this.Label82 = new System.Windows.Forms.Label();
            this.Label94 = new System.Windows.Forms.Label();
            this.Label83 = new System.Windows.Forms.Label();
            this.Label93 = new System.Windows.Forms.Label();
            this.Label84 = new System.Windows.Forms.Label();
            this.Label92 = new System.Windows.Forms.Label();
            this.Label85 = new System.Windows.Forms.Label();
            this.Label91 = new System.Windows.Forms.Label();
            this.Label86 = new System.Windows.Forms.Label();
            this.Label90 = new System.Windows.Forms.Label();
            this.Label87 = new System.Windows.Forms.Label();
            this.Label89 = new System.Windows.Forms.Label();
            this.Label88 = new System.Windows.Forms.Label();
            this.grpMask.SuspendLayout();
            this.SuspendLayout();
            //
            // grpMask
            //
            this.grpMask.Controls.Add(this.txAscii30);
            this.grpMask.Controls.Add(this.txAscii29);
            this.grpMask.Controls.Add(this.txAscii28);
            this.grpMask.Controls.Add(this.txAscii27);
            this.grpMask.Controls.Add(this.txAscii26);
            this.grpMask.Controls.Add(this.txAscii25);
            this.grpMask.Controls.Add(this.txAscii24);
            this.grpMask.Controls.Add(this.txAscii23);
            this.grpMask.Controls.Add(this.txAscii22);
            this.grpMask.Controls.Add(this.txHex30);
            this.grpMask.Controls.Add(this.txHex29);
            this.grpMask.Controls.Add(this.txHex28);
            this.grpMask.Controls.Add(this.txHex27);
            this.grpMask.Controls.Add(this.txHex26);
            this.grpMask.Controls.Add(this.txHex25);
            this.grpMask.Controls.Add(this.txHex24);
            this.grpMask.Controls.Add(this.txHex23);
            this.grpMask.Controls.Add(this.txHex22);
            this.grpMask.Controls.Add(this.txAscii21);
            this.grpMask.Controls.Add(this.txHex21);
            this.grpMask.Controls.Add(this.txAscii20);
            this.grpMask.Controls.Add(this.txHex20);
            this.grpMask.Controls.Add(this.txAscii19);
            this.grpMask.Controls.Add(this.txHex19);
            this.grpMask.Controls.Add(this.txAscii18);
            this.grpMask.Controls.Add(this.txHex18);
            this.grpMask.Controls.Add(this.txAscii17);
            this.grpMask.Controls.Add(this.txHex17);
            this.grpMask.Controls.Add(this.txAscii16);
            this.grpMask.Controls.Add(this.txHex16);
            this.grpMask.Controls.Add(this.txAscii15);
            this.grpMask.Controls.Add(this.txAscii14);
            this.grpMask.Controls.Add(this.txAscii13);
            this.grpMask.Controls.Add(this.txAscii12);
            this.grpMask.Controls.Add(this.txAscii11);
            this.grpMask.Controls.Add(this.txAscii10);
            this.grpMask.Controls.Add(this.txAscii9);
            this.grpMask.Controls.Add(this.txAscii8);
            this.grpMask.Controls.Add(this.txAscii7);
            this.grpMask.Controls.Add(this.txHex15);
            this.grpMask.Controls.Add(this.txHex14);
            this.grpMask.Controls.Add(this.txHex13);
            this.grpMask.Controls.Add(this.txHex12);
            this.grpMask.Controls.Add(this.txHex11);
            this.grpMask.Controls.Add(this.txHex10);
            this.grpMask.Controls.Add(this.txHex9);
            this.grpMask.Controls.Add(this.txHex8);
            this.grpMask.Controls.Add(this.txHex7);
            this.grpMask.Controls.Add(this.txAscii6);
            this.grpMask.Controls.Add(this.txHex6);
            this.grpMask.Controls.Add(this.txAscii5);
            this.grpMask.Controls.Add(this.txHex5);
            this.grpMask.Controls.Add(this.txAscii4);
            this.grpMask.Controls.Add(this.txHex4);
            this.grpMask.Controls.Add(this.txAscii3);
            this.grpMask.Controls.Add(this.txHex3);
            this.grpMask.Controls.Add(this.txAscii2);
            this.grpMask.Controls.Add(this.txHex2);
            this.grpMask.Controls.Add(this.txAscii1);
            this.grpMask.Controls.Add(this.txHex1);
            this.grpMask.Controls.Add(this.btnClearMask);
            this.grpMask.Controls.Add(this.Label135);
            this.grpMask.Controls.Add(this.Label134);
            this.grpMask.Controls.Add(this.Label133);
            this.grpMask.Controls.Add(this.Label132);
            this.grpMask.Controls.Add(this.Label131);
            this.grpMask.Controls.Add(this.Label130);
            this.grpMask.Controls.Add(this.Label129);
            this.grpMask.Controls.Add(this.Label128);
            this.grpMask.Controls.Add(this.Label127);
            this.grpMask.Controls.Add(this.Label126);
            this.grpMask.Controls.Add(this.Label125);
            this.grpMask.Controls.Add(this.Label124);
            this.grpMask.Controls.Add(this.Label123);
            this.grpMask.Controls.Add(this.Label121);
            this.grpMask.Controls.Add(this.Label104);
            this.grpMask.Controls.Add(this.Label103);
            this.grpMask.Controls.Add(this.Label80);
            this.grpMask.Controls.Add(this.Label95);
            this.grpMask.Controls.Add(this.Label81);
            this.grpMask.Controls.Add(this.Label82);
            this.grpMask.Controls.Add(this.Label94);
            this.grpMask.Controls.Add(this.Label83);
            this.grpMask.Controls.Add(this.Label93);
            this.grpMask.Controls.Add(this.Label84);
            this.grpMask.Controls.Add(this.Label92);
            this.grpMask.Controls.Add(this.Label85);
            this.grpMask.Controls.Add(this.Label91);
            this.grpMask.Controls.Add(this.Label86);
            this.grpMask.Controls.Add(this.Label90);
            this.grpMask.Controls.Add(this.Label87);
            this.grpMask.Controls.Add(this.Label89);
            this.grpMask.Controls.Add(this.Label88);
            resources.ApplyResources(this.grpMask, "grpMask");
            this.grpMask.Name = "grpMask";
            this.grpMask.TabStop = false;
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
            // btnClearMask
            //
            resources.ApplyResources(this.btnClearMask, "btnClearMask");
            this.btnClearMask.Name = "btnClearMask";
            this.btnClearMask.UseVisualStyleBackColor = true;
            this.btnClearMask.Click += new System.EventHandler(this.btnClearMask_Click);
            //
            // Label135
            //
            this.Label135.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label135, "Label135");
            this.Label135.Name = "Label135";
            //
            // Label134
            //
            this.Label134.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label134, "Label134");
            this.Label134.Name = "Label134";
            //
            // Label133
            //
            this.Label133.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label133, "Label133");
            this.Label133.Name = "Label133";
            //
            // Label132
            //
            this.Label132.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label132, "Label132");
            this.Label132.Name = "Label132";
            //
            // Label131
            //
            this.Label131.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label131, "Label131");
            this.Label131.Name = "Label131";
            //
            // Label130
            //
            this.Label130.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label130, "Label130");
            this.Label130.Name = "Label130";
            //
            // Label129
            //
            this.Label129.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label129, "Label129");
            this.Label129.Name = "Label129";
            //
            // Label128
            //
            this.Label128.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label128, "Label128");
            this.Label128.Name = "Label128";
            //
            // Label127
            //
            this.Label127.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label127, "Label127");
            this.Label127.Name = "Label127";
            //
            // Label126
            //
            this.Label126.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label126, "Label126");
            this.Label126.Name = "Label126";
            //
            // Label125
            //
            this.Label125.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label125, "Label125");
            this.Label125.Name = "Label125";
            //
            // Label124
            //
            this.Label124.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label124, "Label124");
            this.Label124.Name = "Label124";
            //
            // Label123
            //
            this.Label123.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label123, "Label123");
            this.Label123.Name = "Label123";
            //
            // Label121
            //
            this.Label121.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label121, "Label121");
            this.Label121.Name = "Label121";
            //
            // Label104
            //
            this.Label104.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label104, "Label104");
            this.Label104.Name = "Label104";
            //
            // Label103
            //
            this.Label103.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label103, "Label103");
            this.Label103.Name = "Label103";
            //
            // Label80
            //
            this.Label80.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label80, "Label80");
            this.Label80.Name = "Label80";
            //
            // Label95
            //
            this.Label95.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label95, "Label95");
            this.Label95.Name = "Label95";
            //
            // Label81
            //
            this.Label81.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label81, "Label81");
            this.Label81.Name = "Label81";
            //
            // Label82
            //
            this.Label82.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label82, "Label82");
            this.Label82.Name = "Label82";
            //
            // Label94
            //
            this.Label94.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label94, "Label94");
            this.Label94.Name = "Label94";
            //
            // Label83
            //
            this.Label83.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label83, "Label83");
            this.Label83.Name = "Label83";
            //
            // Label93
            //
            this.Label93.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label93, "Label93");
            this.Label93.Name = "Label93";
            //
            // Label84
            //
            this.Label84.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label84, "Label84");
            this.Label84.Name = "Label84";
            //
            // Label92
            //
            this.Label92.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label92, "Label92");
            this.Label92.Name = "Label92";
            //
            // Label85
            //
            this.Label85.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label85, "Label85");
            this.Label85.Name = "Label85";
            //
            // Label91
            //
            this.Label91.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label91, "Label91");
            this.Label91.Name = "Label91";
            //
            // Label86
            //
            this.Label86.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label86, "Label86");
            this.Label86.Name = "Label86";
            //
            // Label90
            //
            this.Label90.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label90, "Label90");
            this.Label90.Name = "Label90";
            //
            // Label87
            //
            this.Label87.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label87, "Label87");
            this.Label87.Name = "Label87";
            //
            // Label89
            //
            this.Label89.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label89, "Label89");
            this.Label89.Name = "Label89";
            //
            // Label88
            //
            this.Label88.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label88, "Label88");
            this.Label88.Name = "Label88";
            //
            // PanelReplyMaskData
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpMask);
            this.Name = "PanelReplyMaskData";
            this.grpMask.ResumeLayout(false);
            this.grpMask.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
