/*
 * Holds every editable setting of one unit, with each section array built from the current
 * Product's initialize lists. Changing the product, or an option-board change on
 * Product_MSD_804FD, follows one pattern: clone the current state, rebuild the arrays for the
 * product, then TakeOver the clone. Values come back only where sizes, keys and ranges still fit.
 * Clone builds a new product of the same runtime type and copies its version and option state.
 * Setting UnitProduct raises ProductChanged but does not rebuild any data by itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram {

    //モデルの情報
    internal class UnitData : ITakeOverable<UnitData> {

        //モデルの情報
        public string Name { get; private set; }

        /// <summary>
        /// This is the backing store for UnitProduct; the public setter raises ProductChanged on
        /// top of it.
        /// </summary>
        private Product _UnitProduct { get; set; }

        //モデルの情報のデフォルトコンストラクター
        //インスタンスを生成するときはこのクラスのコンストラクターを使用する。
        public UnitData(Product unitProduct) {
            // UnitProduct must be set before Initialize, which reads it. No handler can be
            // attached yet, so the event raised here reaches nobody.
            this.UnitProduct = unitProduct;
            this.Initialize();
        }

        //各種設定情報
        //コマンドのデータ
        public ExternalCommand[] UnitExternalCommand { get; set; }
        //リプライのデータ
        public ReplyCommand[] UnitReplyCommand { get; set; }
        //コマンドのリンクテーブルのデータ
        public CommandLink[] UnitCommandLink { get; set; }
        //LANの情報
        public LANCommunication[] UnitLANCommunication { get; set; }
        //LANのオペレーション情報
        public LANOperation[] UnitLANOperation { get; set; }

        public RSCommunication[] UnitRSCommunication { get; set; }

        // SCIConnect
        public SettingItems SCIConnect { get; private set; }

        /// <summary>
        /// Handlers run right after the product is replaced. Inside ChangeProduct this happens
        /// before the arrays are rebuilt, so a handler still sees the old product's data.
        /// </summary>
        public Product UnitProduct {
            get => this._UnitProduct;
            set {
                this._UnitProduct = value;
                ProductChanged?.Invoke(this, new EventArgs());
            }
        }

        public event EventHandler ProductChanged;

        //複製を作成する
        public UnitData Clone() {

            // 新しい機種インスタンスには、機種が持つ状態（バージョン、オプションボード数、オプションコネクタ）も写す
            var product = (Product)System.Activator.CreateInstance(UnitProduct.GetType());
            product.ProductVersion = UnitProduct.ProductVersion;
            if (product is IOptionBoard optionBoard) { optionBoard.OptionBoad = ((IOptionBoard)UnitProduct).OptionBoad; }
            if (product is IOptionConnector connector) {
                // The connector-type array is cloned so that editing the copy's connectors leaves
                // this product's array unchanged.
                connector.OptionOutputConnectorTypes = (OptionOutputConnectorType[])((IOptionConnector)UnitProduct).OptionOutputConnectorTypes.Clone();
                connector.IsInputOption = ((IOptionConnector)UnitProduct).IsInputOption;
            }
            var temp = new UnitData(product);

            // Each section copies up to the shorter array. If the new product has 16 external
            // commands and this one has 8, entries 0 to 7 are cloned and 8 to 15 keep the
            // product's initial values.
            for (int i = 0; i <= temp.UnitExternalCommand.Length - 1; i++) {
                if (this.UnitExternalCommand.Length - 1 < i) {
                    break;
                }
                temp.UnitExternalCommand[i] = this.UnitExternalCommand[i].IfCanClone();
            }

            for (int i = 0; i <= temp.UnitReplyCommand.Length - 1; i++) {
                if (this.UnitReplyCommand.Length - 1 < i) {
                    break;
                }
                temp.UnitReplyCommand[i] = this.UnitReplyCommand[i].IfCanClone();
            }

            for (int i = 0; i <= temp.UnitCommandLink.Length - 1; i++) {
                if (this.UnitCommandLink.Length - 1 < i) {
                    break;
                }
                temp.UnitCommandLink[i] = this.UnitCommandLink[i].IfCanClone();
            }

            for (int i = 0; i <= temp.UnitLANCommunication.Length - 1; i++) {
                if (this.UnitLANCommunication.Length - 1 < i) {
                    break;
                }
                temp.UnitLANCommunication[i] = this.UnitLANCommunication[i].Clone();
            }


            for (int i = 0; i <= temp.UnitLANOperation.Length - 1; i++) {
                if (this.UnitLANOperation.Length - 1 < i) {
                    break;
                }
                temp.UnitLANOperation[i] = this.UnitLANOperation[i].Clone();
            }

            for (int i = 0; i <= temp.UnitRSCommunication.Length - 1; i++) {
                if (this.UnitRSCommunication.Length - 1 < i) {
                    break;
                }
                temp.UnitRSCommunication[i] = this.UnitRSCommunication[i].Clone();
            }

            temp.SCIConnect = this.SCIConnect.IfCanClone();

            return temp;
        }

        //初期値にもどす
        public void Clear() {
            // Clear builds fresh arrays through Initialize rather than clearing items, so arrays
            // obtained before the call are no longer part of this instance.
            this.Initialize();
        }

        /// <summary>
        /// Sections are merged in order: external commands by index, replies by index, command
        /// links by execution condition, LAN and operation by index, RS by port type, then
        /// SCIConnect. The method always returns true.
        /// </summary>
        public bool TakeOver(UnitData source) {

            //初期化で設定されている外部コマンドとソースの外部コマンドの要素数でデータの受け取りルーチンを回す。
            int linkCommandMax = source.UnitExternalCommand.Length; //実際のリンクコマンド数は外部コマンドの最大数です。( TD-95も同じです。)
            foreach (var i in Enumerable.Range(0, this.UnitExternalCommand.Length)) {
                //超えたら終了
                if (linkCommandMax - 1 < i) {
                    break;
                }
                this.UnitExternalCommand[i].IfCanTakeOver(source.UnitExternalCommand[i]);
            }

            // The loop runs over this instance's reply count and indexes the source directly, so
            // it expects the source to have at least as many replies.
            foreach (var i in Enumerable.Range(0, this.UnitReplyCommand.Length)) {
                this.UnitReplyCommand[i].IfCanTakeOver(source.UnitReplyCommand[i]);
            }


            //ソースのオブジェクト（コマンドリンク情報）を格納するリストを作成。
            var wk = new Dictionary<ExecutionConditionInfo, CommandLink>();

            //ソースからコマンドリンク情報を取得しWKリストに登録
            foreach (var i in Enumerable.Range(0, source.UnitCommandLink.Length)) {

                var key = source.UnitCommandLink[i].ExecutionConditionInfo;
                // Links are keyed by execution condition rather than position. If two source links
                // share a key, the later one wins.
                wk[key] = source.UnitCommandLink[i];
            }

            //元からあるコマンドリンク情報を処理をする。
            foreach (var i in Enumerable.Range(0, this.UnitCommandLink.Length)) {

                // linkMax is this product's external command count, the largest link value
                // accepted.
                int linkMax = UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfExternalCommand;
                var key = UnitCommandLink[i].ExecutionConditionInfo;

                //WKにKeyが存在した場合、ソースのコマンドリンク情報を取得し適応させる。
                if (wk.TryGetValue(key, out CommandLink cLinkSource)) {

                    //最大最小から外れるデータがあったら処理自体を終了する
                    if (cLinkSource.LinkData.Any(s => linkMax < s)) {
                        // break ends the whole loop, not just this link. With linkMax 16, a source
                        // link holding 20 stops the merge, and that link and all later ones keep
                        // their initialized values.
                        break;
                    }

                    UnitCommandLink[i].IfCanTakeOver(cLinkSource);
                }
            }

            //LANの情報
            for (int i = 0; i <= source.UnitLANCommunication.Length - 1; i++) {
                if (this.UnitLANCommunication.Length - 1 < i) {
                    break;
                }
                this.UnitLANCommunication[i].IfCanTakeOver(source.UnitLANCommunication[i]);
            }


            //LANのオペレーション情報
            for (int i = 0; i <= source.UnitLANOperation.Length - 1; i++) {
                if (this.UnitLANOperation.Length - 1 < i) {
                    break;
                }
                this.UnitLANOperation[i].IfCanTakeOver(source.UnitLANOperation[i]);
            }

            //RSの情報
            for (int i = 0; i <= source.UnitRSCommunication.Length - 1; i++) {

                // Each source port goes to the first target with the same PortType. If several
                // source entries share a type, each overwrites that same target and the last one
                // wins.
                var rs = source.UnitRSCommunication[i];

                //ターゲットにポートタイプが存在した場合
                if (this.UnitRSCommunication.Any(s => s.PortType == rs.PortType)) {

                    // RS422(A-2/A-3)で設定を行う
                    var target = this.UnitRSCommunication.First(s => s.PortType == rs.PortType);
                    target.IfCanTakeOver(rs);

                    // MSD701/AMP7系の場合はボーレートを38400に変更
                    if (RSCommunicatiionPattern.IsAfterMSD701AMPPattern(this.UnitProduct.ProductName)) {

                        // For products matching the pattern, only 14400 bps is raised to 38400;
                        // every other rate is kept.
                        switch (target.Format.BaudRate) {
                            case BaudRate.Bps_14400:
                                {
                                    // 上記の場合は変更
                                    target.Format.BaudRate = BaudRate.Bps_38400;
                                    break;
                                }

                            default:
                                break;
                        }

                    }
                }


            }

            //SCIConnect情報
            this.SCIConnect.IfCanTakeOver(source.SCIConnect);

            return true;
        }

        //モデルの変更を行う。
        //引数に新たにセットするモデルの情報のインスタンスを渡してください。
        public void ChangeProduct(Product product) {

            //変更前のクローンを作成し、保存しておく。
            var sourceClone = this.Clone();

            //モデルの変更。
            this.UnitProduct = product;
            //このインスタンスを初期化。
            this.Initialize();
            //変更する前のクローンをこのインスタンスにセット(上書き)します。
            this.TakeOver(sourceClone);
        }



        /// <summary>
        /// Every call replaces all section arrays and SCIConnect with new ones from the current
        /// product, discarding edited values. Callers that need them back run TakeOver afterwards.
        /// </summary>
        private void Initialize() {
            //モデルの名前
            Name = UnitProduct.ProductName;
            //各種設定情報のインスタンスの作成
            UnitExternalCommand = UnitProduct.GetProductInitializeExternalCommandList().ToArray();
            UnitReplyCommand = UnitProduct.GetProductInitializeReplyCommandList().ToArray();
            UnitCommandLink = UnitProduct.GetProductInitializeCommandLinkList().ToArray();
            UnitLANCommunication = UnitProduct.GetProductInitializeLANCommunication().ToArray();
            UnitLANOperation = UnitProduct.GetProductInitializeLANOperation().ToArray();
            UnitRSCommunication = UnitProduct.GetProductInitializeRSCommunication().ToArray();
            SCIConnect = UnitProduct.GetProductInitializeSCIConnect();

            this.SetNotification();
        }

        //特殊通知を設定します。
        //モデルによって特定コマンドを変更する場合に使用。
        private void SetNotification() {

            // The callback is assigned, not added, so any earlier handler on that product is
            // replaced.
            if (this.UnitProduct is Product_MSD_804FD productMSD804FD) {
                productMSD804FD.OptionBoardChanged = this.ResizeDataArea;
            }
        }

        //編集領域の大きさを変更します。
        private void ResizeDataArea() {
            // This uses the same clone, initialize and take-over steps as ChangeProduct but keeps
            // the product. The arrays are resized to match the product's current option board.
            var sourceClone = this.Clone();
            this.Initialize();
            this.TakeOver(sourceClone);
        }
    }
}
