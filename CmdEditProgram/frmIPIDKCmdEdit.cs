/*
 * A settings dialog that shows one unit's LAN, serial, LAN-operation and output control-port
 * settings and writes edits back into them. On Load, SetControl binds the child panels to the
 * unit's data and adjusts tabs, page titles, serial-port sharing and the control-port list for the
 * product model. SetEventHandler then wires every child's change event to RequestUpdateEvent,
 * which marks the dialog dirty and enables Apply. OK and Apply both go through DataApply, which
 * calls Save. Save validates with CheckParameter, has each child panel save its data, and then
 * maps the combo selection back to a stored control-port value. IsUpdated tells the caller that at
 * least one apply succeeded.
 */
using CmdEditProgram.GeneralPurposeClass;
using System;
using System.Windows.Forms;

namespace CmdEditProgram {
    internal partial class frmIPIDKCmdEdit : Form {

        #region 自動プロパティー

        /// <summary>
        /// LAN通信設定を取得
        /// </summary>
        private LANCommunication[] UnitLANCommunication { get; set; }

        /// <summary>
        /// シリアル通信設定を取得
        /// </summary>
        private RSCommunication[] UnitRSCommunication { get; set; }

        /// <summary>
        /// OutBSCIConnect設定を取得
        /// </summary>
        private SettingItems SCIConnect { get; set; }

        /// <summary>
        /// LAN動作設定を取得
        /// </summary>
        private LANOperation[] UnitLANOperation { get; set; }

        /// <summary>
        /// 製品情報を取得
        /// </summary>
        private Product UnitProduct { get; set; }

        /// <summary>
        /// ファイルが更新された情報を取得
        /// </summary>
        public bool IsUpdated { get; private set; }

        /// <summary>
        /// Save要求があったかどうか
        /// </summary>
        private bool RequestUpdate { get; set; }

        #endregion 自動プロパティー

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private frmIPIDKCmdEdit() {
            // Only the public constructor can reach this one, so a form always gets its controls
            // built before the unit data is stored.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmIPIDKCmdEdit(UnitData unitData) : this() {
            // This only stores references from unitData. Nothing is pushed into controls until the
            // Load event runs SetControl.
            this.UnitLANCommunication = unitData.UnitLANCommunication;
            this.UnitRSCommunication = unitData.UnitRSCommunication;
            this.UnitLANOperation = unitData.UnitLANOperation;
            this.SCIConnect = unitData.SCIConnect;
            this.UnitProduct = unitData.UnitProduct;
        }

        #endregion コンストラクタ

        #region フォームイベントハンドラ

        /// <summary>
        /// フォームロードのイベントハンドラ
        /// </summary>
        private void frmIPIDKCmdEdit_Load(object sender, EventArgs e) {
            // SetControl must run before SetEventHandler. Otherwise setting the combo's first
            // selection and linking data would fire RequestUpdateEvent and enable Apply before the
            // user has changed anything.
            this.SetControl();
            this.SetEventHandler();
        }

        #endregion フォームイベントハンドラ

        #region プライベートメソッド

        /// <summary>
        /// 保存処理
        /// </summary>
        private bool Save() {

            //パラメータの確認をして、おかしければ処理しない
            if (!this.CheckParameter()) {
                // Validation runs before any panel writes, so input that fails a check is never
                // partly saved.
                return false;
            }
            //タブの更新処理
            foreach (Control tab in this.TabNet.GetInnerControlAll()) {
                // Only LAN panels are saved in this loop. The first panel that refuses stops Save,
                // and the serial, LAN function and control-port settings after it are then not
                // written.
                if(tab is PanelLANCommunication) {
                    if(! ((PanelLANCommunication)tab).Save()) {
                        return false;
                    }
                }
            }
            // The serial, LAN function and control-port settings are saved in this order, after
            // all LAN panels have succeeded.
            this.tabRSCommunication1.Save();
            this.tabLANFunction1.Save();

            //OutBSCIConnectを保存
            this.SaveSCIConnect();
            return true;
        }

        /// <summary>
        /// OutBSCIConnectを保存
        /// </summary>
        private bool SaveSCIConnect() {
            // The unit has no control-port setting, so the combo was hidden at load. There is
            // nothing to write and this counts as success.
            if (this.SCIConnect == null) {
                return true;
            }

            //OutBSCIConnect選択状態を取得する
            int value = cmbOutBSCIConnect.SelectedIndex; //規定では、選択状態そのものが値となる
            
            //製品別に特別対応をするもの
            switch (this.UnitProduct.ProductName) {
                // Combo index 2 becomes stored value 3, so stored value 2 is never written.
                // SetcmbOutBSCIConnect maps 3 back to 2, so the two switches must change together.
                case "MSD-801UHD": //選択肢が3つだが、実際の値は4つ（間が抜けている）
                    //条件分岐
                    switch (cmbOutBSCIConnect.SelectedIndex) {
                        case 0:
                        case 1:
                            value = cmbOutBSCIConnect.SelectedIndex;
                            break;
                        case 2:
                            value = 3;
                            break;
                    }
                    break;
                   
                // For these models the index is written unchanged, the same as for any product not
                // listed.
                case "MSD-802UHD": case "MSD-702UHD": case "MSD-701UHD": //選択肢が4つだが、実際の値は5つ（末尾）
                    value = cmbOutBSCIConnect.SelectedIndex;
                    break;

            }

            //結果
            this.SCIConnect.TrySetValue(value);
            return true;

        }

        /// <summary>
        /// コントロールを設定する
        /// </summary>
        private void SetControl() {

            //NET設定したいパネル設定
            this.SetTabNet();

            //RS設定ページを制御する
            this.SetTabRS();
            
            //ComboBoxの制御
            //制御に伴う設定
            this.SetLANFunctionTab();
            //初期化
            this.SetcmbOutBSCIConnect();

            //コントロールを接続する
            this.tabLANFunction1.LinkedData(this.UnitLANOperation);

            //RequestUpdateをFalseに設定する
            this.RequestUpdate = false;

            //適用ボタンを使用不可にする
            this.btnApply.Enabled = false;
        }

        /// <summary>
        /// EventHandlerを設定
        /// </summary>
        private void SetEventHandler() {

            //リクエストアップデートをイベントを登録する
            foreach (Control tab in this.TabNet.GetInnerControlAll()) {
                // Any change in either LAN panel sets RequestUpdate through the shared handler.
                if (tab is PanelLANCommunication) {
                    ((PanelLANCommunication)tab).RequestUpdate += new EventHandler(this.RequestUpdateEvent);
                }
            }
            this.tabRSCommunication1.RequestUpdate += new EventHandler(this.RequestUpdateEvent);
            //RequestUpdate登録
            if (this.SCIConnect != null) {
                // The handler is attached after SetcmbOutBSCIConnect has chosen the first
                // selection, so loading never marks the dialog dirty. When there is no setting the
                // hidden combo gets no handler.
                cmbOutBSCIConnect.SelectedIndexChanged += new EventHandler(this.RequestUpdateEvent);
            }
            this.tabLANFunction1.RequestUpdate += new EventHandler(this.RequestUpdateEvent);
        }

        /// <summary>
        /// タブを設定
        /// </summary>
        private void SetTabNet() {
            //初期化
            this.panelLANCommunication1.LinkedData(this.UnitLANCommunication[0]);

            //オプションボードが無ければ削除する
            if (this.GetNumberOfOptionBoard() == 0) {
                //Net2のページを削除
                this.TabNet.TabPages.RemoveAt(1);
            }
            else {
                // With at least one option board, the settings at index 1 are bound to the Net2
                // page. With none, that page is removed instead, so index 1 of
                // UnitLANCommunication is read only here.
                this.panelLANCommunication2.LinkedData(this.UnitLANCommunication[1]);

            }
        }

        /// <summary>
        /// シリアルポートのタブを設定
        /// </summary>
        private void SetTabRS() {
            //初期化
            this.tabRSCommunication1.LinkedData(this.UnitRSCommunication, this.UnitProduct.ProductName);

            //製品に応じてタブにタイトルを設定
            this.SetNameTotabRSPage();

            //共有している項目を設定する
            this.ShareRSCommunicationSetting();
        }
        
        /// <summary>
        /// シリアルポートを共有しているに設定を制御する
        /// </summary>
        private void ShareRSCommunicationSetting() {
            //シリアルの共有化
            switch (this.UnitProduct.ProductName) {
                // Only these four models share serial settings. For every other product each
                // serial page stays independent.
                case "MSD-6203": case "MSD-6204": case "MSD-6206": case "MSD-6208":
                    //共有化を設定する
                    this.ShareRSCommunicationSettingInMSD6208Series();
                    break;
            }

        }

        /// <summary>
        ///  "MSD-6203", "MSD-6204", "MSD-6206", "MSD-6208"系シリーズのシリアルの共有化を設定する
        /// </summary>
        private void ShareRSCommunicationSettingInMSD6208Series() {

            //IN1/IN2を共有化する
            this.tabRSCommunication1.ShardFunction(1, 2, 2);

            //OUT1/OUT2を共有化する
            int OutMax = this.UnitProduct.UnitSpecifications.HardwareSpec.OutputMax;
            // The first pair is called with 2 and the second pair with 4 + OutputMax - 2. For
            // example, OutputMax 8 gives 10 and OutputMax 2 gives 4.
            this.tabRSCommunication1.ShardFunction(3, 4, 4 + OutMax - 2);
        }

        /// <summary>
        /// シリアルポートのタブページに名称を付与する
        /// </summary>
        private void SetNameTotabRSPage() {
            // Products not listed keep the serial page names set by LinkedData.
            switch (this.UnitProduct.ProductName) {
                case "MSD-6203": case "MSD-6204": case "MSD-6206": case "MSD-6208":
                    //各ページにタイトルを付与
                    this.SetNameTotabRSPageInmSD6208Series();
                    break;
                case "MSD-701AMP":
                    //各ページにタイトルを付与
                    this.SetNameTotabRSPageInMSD701AMPSeries();
                    break;

            }
        }

        /// <summary>
        /// 6200シリーズのMSD-6208シリーズ系列のメニューページの名称を設定
        /// </summary>
        private void SetNameTotabRSPageInmSD6208Series() {
            //fix page
            this.tabRSCommunication1.SetName(1, "IN5");
            this.tabRSCommunication1.SetName(2, "IN6");
        }

        /// <summary>
        /// MSD-701AMPシリーズ系列のメニューページの名称を設定
        /// </summary>
        private void SetNameTotabRSPageInMSD701AMPSeries() {
            //fix page
            this.tabRSCommunication1.SetName(2, "HDBT OUT");
            this.tabRSCommunication1.SetName(3, "IN5");
        }
        
        /// <summary>
        /// ConboBoxを初期化する
        /// </summary>
        private void SetcmbOutBSCIConnect() {
            
            //outBSCIConnectが存在しないことを考慮
            if (this.SCIConnect == null) {
                //表示しない
                this.lblOutBSCIConnect.Visible = false;
                // The label and combo are hidden together and no items are added. Save,
                // CheckParameter and SetEventHandler all skip the combo while SCIConnect is null.
                this.cmbOutBSCIConnect.Visible = false;
                //初期化処理は終了（値も存在しない）
                return;
            }

            //選択肢を設定する
            this.InitializecmbOutBSCIConnect();

            //製品依存で初期化設定を行っているもの
            switch (this.UnitProduct.ProductName) {
                // Stored values 0 and 1 select the same index, and value 3 selects index 2. Any
                // other stored value matches no case and leaves nothing selected.
                case "MSD-801UHD": //選択肢が3つだが、実際の値は4つ（間が抜けている）
                    //条件分岐
                    switch (this.SCIConnect.Value) {
                        case 0:
                        case 1:
                            this.cmbOutBSCIConnect.SelectedIndex = this.SCIConnect.Value;
                            break;
                        case 3:
                            this.cmbOutBSCIConnect.SelectedIndex = 2;
                            break;
                    }
                    break;
                case "MSD-802UHD": case "MSD-702UHD": case "MSD-701UHD": //選択肢が4つだが、実際の値は5つ（末尾）
                    // The index equals the stored value here and in the default case. Here a value
                    // at or beyond the item count leaves nothing selected.
                    if (this.SCIConnect.Value < this.cmbOutBSCIConnect.Items.Count) {
                        this.cmbOutBSCIConnect.SelectedIndex = this.SCIConnect.Value;
                    }
                    break;

                default:
                    this.cmbOutBSCIConnect.SelectedIndex = this.SCIConnect.Value;
                    break;
            }

        }
        
        /// <summary>
        /// LANFunctionタブを初期化する
        /// </summary>
        private void SetLANFunctionTab() {

            switch(this.UnitProduct.ProductName) {
                // The flag is set before SetControl calls tabLANFunction1.LinkedData, so the tab
                // already knows the pattern when it receives its data. Other products keep the
                // tab's default.
                case "MSD-V41U": case "MSD-V42U": case "MSD-V41UC":
                case "MSD-V42UC": case "MSD-V41UT": case "MSD-V42UT":
                case "MSD-V61U" : case "MSD-V62U": 
                case "ICP-V41U":
                    //1.Service（TCP Server LAN Command Function）をサポートする。
                    this.tabLANFunction1.IsTCPServicePattern = true;
                    break;
            }
        }
        
        /// <summary>
        /// ConboBoxを初期化する
        /// </summary>
        private void InitializecmbOutBSCIConnect() {
            //SCIConnectからRangeを参照して、チェック候補を設定する
            foreach(Parameter name in this.SCIConnect.Range.Map) {
                // Items are added in Range.Map order, so item i is the i-th map entry. The
                // index-as-value mapping in SetcmbOutBSCIConnect and SaveSCIConnect depends on
                // this order.
                this.cmbOutBSCIConnect.Items.Add(name.Name);
            }
        }

        /// <summary>
        /// パラメータのチェックを実施する
        /// </summary>
        /// <returns></returns>
        private bool CheckParameter() {
            //ネット設定のチェック
            foreach(Control tab in this.TabNet.GetInnerControlAll()) {
                if(tab is PanelLANCommunication) {
                    //チェックNOKなら終了
                    if (!((PanelLANCommunication)tab).CheckParameter()) {
                        return false;
                    }
                }
            }
            //Net1
            if (! this.panelLANCommunication1.CheckParameter()) {
                return false;
            }
            //RS

            if (!this.tabRSCommunication1.CheckParameter()) {
                // Checks stop at the first failure, so a serial error means the LAN function tab
                // is not checked.
                return false;
            }
            //SCIConnect
            if(this.SCIConnect != null) {
                int value = this.cmbOutBSCIConnect.SelectedIndex;
                this.SCIConnect.CanSetValue(value);
            }
            
            //LANOperation
            if (!this.tabLANFunction1.CheckParameter()) {
                return false;
            }

            //すべてOkなら
            return true;
        }

        /// <summary>
        /// オプションボードの数を取得
        /// </summary>
        private int GetNumberOfOptionBoard() {
            // A product that does not implement IOptionBoard counts as having zero boards, which
            // makes SetTabNet remove the Net2 page.
            Product DestProduct = this.UnitProduct;
            if (!(this.UnitProduct is IOptionBoard)) {
                return 0;
            }

            return ((IOptionBoard)DestProduct).OptionBoad;
        }

        private void panelLANCommunication1_Load(object sender, EventArgs e) {

        }

        #endregion プライベートメソッド

        #region イベントハンドラ

        /// <summary>
        /// RequestUpdateイベントハンドラ
        /// </summary>
        private void RequestUpdateEvent(object sender, EventArgs e) {
            // Changes from either LAN panel, the serial tab, the LAN function tab or the combo all
            // end here. RequestUpdate then decides whether OK saves or only closes.
            this.RequestUpdate = true;
            this.btnApply.Enabled = true;
        }

        /// <summary>
        /// OKボタンのイベントハンドラ
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e) {

            //RequestUpdateで処理を分岐させる
            if (this.RequestUpdate) {
                //チェック異常なら終了する
                if (!this.CheckParameter()) {
                    // After a failed check the dialog stays open so the user can correct the
                    // input.
                    return;
                }

                //更新してよいか確認する
                if(MessageBox.Show(Properties.Resources.STR013, Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) {
                    // Cancelling the confirmation keeps the dialog open with the edits intact. If
                    // DataApply below returns false, the dialog also stays open.
                    return;
                }

                //更新処理の実施
                if (this.DataApply()) {
                    //更新終了を通知する
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.STR002 
                        , Properties.Resources.STR_SYSTEM_NAME
                        , System.Windows.Forms.MessageBoxButtons.OK
                        , System.Windows.Forms.MessageBoxIcon.Information);
                    //編集フラグをたてる（Saveが不要になる）
                    this.IsUpdated = true;
                    //処理終了
                    this.Close();
                }
            }
            else {
                //処理終了
                this.Close();
            }
        }

        /// <summary>
        /// 適用ボタンのイベントハンドラ
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e) {

            //保存が成功した時に、フラグのリセットを行う
            this.DataApply();
        }

        /// <summary>
        /// 適用を実施する
        /// </summary>
        /// <returns></returns>
        private bool DataApply() {

            // OK and Apply share this method. On success it clears the dirty state and disables
            // Apply until the next change. IsUpdated stays true even if the dialog is later closed
            // with Cancel, which only sets DialogResult, so changes already applied remain in the
            // unit data.
            bool result = this.Save();
            if (result) {
                this.IsUpdated = true;
                this.RequestUpdate = false;
                this.btnApply.Enabled = false;
            }
            return result;
        }

        #endregion イベントハンドラ

    }

}
