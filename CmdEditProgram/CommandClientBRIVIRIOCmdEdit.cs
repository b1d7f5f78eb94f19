/*
 * Reads and writes a device's command settings (command links, preset commands, reply commands and
 * connection settings) over a CommandClient, using the command table of the detected product.
 * DataWrite and DataRead are the public entry points: each loads the table through Initialize,
 * opens the client, runs Write or Read, reports the outcome in a dialog and always clears the
 * status line and closes the client. Every device exchange goes through SendMessageSequence, which
 * opens and closes the client around its delegate, so one operation opens and closes the
 * connection several times. GetProduct runs first inside both Write and Read to ask the device
 * which product it is.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CmdEditProgram
{
    internal class CommandClientBRIVIRIOCmdEdit
    {
        /// <summary>
        /// 端末表示データ
        /// </summary>
        private UnitData UnitData { get; set; } = null;

        /// <summary>
        /// 制御端末
        /// </summary>
        private CommandClient CommandClient { get; set; }

        /// <summary>
        /// アプリケーション情報
        /// </summary>
        private ApplicationConfiguration AppConfig { get; set; }

        /// <summary>
        /// Maps each ProductCommand to the info that builds its outgoing text and parses its reply;
        /// Initialize fills it from the current product and Read replaces it with the detected
        /// product's table.
        /// </summary>
        private Dictionary<ProductCommand, ClientAppSideCommandInfo> UnitMenuCommandTable { get; set; }

        /// <summary>
        /// メッセージ表示用の処理
        /// </summary>
        public Action<Color, string, int> DisplayMessage { get; private set; }

        /// <summary>
        /// Option board count taken from the product during ReadConnection; it is reset to 0 on
        /// each call.
        /// </summary>
        private int NumberOfOptionBoard { get; set; }

        #region アクセッサー

        /// <summary>
        /// 機種を取得します。
        /// </summary>
        public Product Product { get { return UnitData == null ? null : this.UnitData.UnitProduct; } }

        /// <summary>
        /// 商品仕様を取得します。
        /// </summary>
        public ProductSpecifications ProductSpecifications { get { return Product == null ? null : this.Product.UnitSpecifications; } }

        #endregion 

        #region コンストラクタ

        /// <summary>
        /// 制御器端末と応答メニューの通信の初期化
        /// </summary>
        /// <param name="client">制御端末</param>
        /// <param name="appConfig">アプリケーション情報</param>
        /// <param name="displayMessage">メッセージ表示用の処理</param>
        public CommandClientBRIVIRIOCmdEdit(CommandClient client, ApplicationConfiguration appConfig, Action<Color, string, int> displayMessage)
        {
            // Only stores the dependencies; no connection is opened until DataWrite or DataRead
            // runs.
            CommandClient = client;
            this.AppConfig = appConfig;
            DisplayMessage = displayMessage;
        }

        #endregion

        #region データ書き込み

        /// <summary>
        /// データ送信の準備
        /// </summary>
        /// <param name="unitData"></param>
        public void DataWrite(UnitData unitData)
        {
            //  変数を初期化
            UnitData = unitData;
            // The table must be loaded before CanWriteData and Write, because the Write* methods
            // index it directly.
            Initialize();

            try
            {                              
                //  予約コマンドのチェック
                if (CanWriteData() == false)
                {
                    // A preset command that has a memo but port number 0 stops the write before
                    // any connection is made.
                    return;
                }

                //  接続
                if (CommandClient.Open() == false)
                {
                    MessageBoxPatterns.ShoeErrorMessageCommunicationError();
                    return;
                }

                //  書き込み実行
                if (Write() == false)
                {
                    //  エラー表示
                    MessageBoxPatterns.ShoeErrorMessageCommunicationError();
                    return;
                }

                //書き込みに成功
                MessageBox.Show(Properties.Resources.STR204, Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                //メッセージ表示
                DisplayMessage(Color.Blue, "", 0);

                // Runs on every path, including the early returns, so the status line is cleared
                // and the client closed even when the write fails.
                CommandClient.Close();
            }
        }

        #endregion

        #region データ受信

        /// <summary>
        /// データ受信の準備
        /// </summary>
        /// <param name="unitData"></param>
        public void DataRead(UnitData unitData)
        {
            // Read changes the product of this same UnitData and clears it, so this clone is the
            // only copy of the user's data if the read fails.
            UnitData oldUnitData = unitData.Clone();
            //  変数を初期化
            this.UnitData = unitData;
            Initialize();

            try
            {
                //  接続
                if (CommandClient.Open() == false)
                {
                    MessageBoxPatterns.ShoeErrorMessageCommunicationError();
                    return;
                }

                bool isSuccess = Read();

                //  読み込み実行
                if (isSuccess == false)
                {
                    //  エラー表示
                    MessageBoxPatterns.ShoeErrorMessageCommunicationError();
                    // Restores the product that was selected before the read, then carries over
                    // whatever old values the restored product can accept.
                    this.UnitData.ChangeProduct(oldUnitData.UnitProduct);
                    this.UnitData.IfCanTakeOver(oldUnitData);
                    return;
                }

                //読み込みに成功
                MessageBox.Show(Properties.Resources.STR203, Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                //  制御端末切断
                DisplayMessage(Color.Blue, "", 0);

                // Runs on every path, so the client is closed even after a failed read.
                CommandClient.Close();
            }
        }

        #endregion

        #region 送信機械へのメッセージ送受信

        /// <summary>
        /// 端末への送信
        /// </summary>
        /// <returns></returns>
        private bool Write()
        {
            // The device is queried first; a null result means the model query failed.
            Product product = GetProduct();
            if (product == null)
                return false;
            // The write is refused when the device reports a different product name than the one
            // being edited, so a command table is never sent to another model.
            if ((this.UnitData.UnitProduct.ProductName != product.ProductName))
                return false;

            // Connection settings go last, after command links, preset commands and reply
            // commands; the first failing step ends the sequence with false.
            return SendMessageSequence(() =>
            {
                if (WriteCommandLink() == false)
                    return false;

                if (WriteExternalCommand() == false)
                    return false;

                if (WriteReplyCommmand() == false)
                    return false;
                if (WriteConnection() == false)
                    return false;

                return true;
            });
        }

        /// <summary>
        /// 端末からの取得
        /// </summary>
        /// <returns></returns>
        private bool Read()
        {
            //  使用する機種クラスを取得する
            Product product = GetProduct();

            if (product == null)
                return false;

            //  メニューデータテーブルを取得する      
            UnitMenuCommandTable = product.UnitMenuCommandTable;

            // Switches the editing data to the detected product and clears it before any values
            // are read in, so values from the previous model do not remain.
            UnitData.ChangeProduct(product);
            UnitData.Clear();

            return SendMessageSequence(() =>
            {
                //  オプションボード枚数取得
                if (product is IOptionBoard)
                {
                    // Its result does not stop the sequence; it runs before ReadConnection, which
                    // takes the board count from the product.
                    this.ReadOptionBoard();
                }

                //  LAN/RS-232
                if (ReadConnection() == false)
                    return false;

                //  コマンドリンク
                if (ReadCommandLink() == false)
                    return false;

                //  プリセットコマンド
                if (ReadExternalCommand() == false)
                    return false;

                //  応答コマンド
                if (ReadReplyCommmand() == false)
                    return false;

                return true;
            });
        }



        /// <summary>
        /// Returns the product the device reports, or null when the model query fails or returns an
        /// error.
        /// </summary>
        public Product GetProduct()
        {
            // Stays null unless the reply is parsed, so a failed exchange shows up as a null
            // return, while the bool from SendMessageSequence is ignored.
            Product targetProduct = null;

            // 機種の取得情報を取得
            var GetProductCommandInfo = CommandTableCollection.TableGetVersion.GetClientAppSideCommandInfoDefault(null);

            SendMessageSequence(() =>
            {
                string sendCommand = GetProductCommandInfo.ToSendCommandFromMenuData(null, this.UnitData);

                // 機種情報のGET値を取得する
                MessageLog message = CommandClient.SendCommand(sendCommand);
                if (message.Message == null || message.ErrorCode != ErrorCode.NORMAL)
                    return false;

                // 取得した機種情報を機種のインスタンスに格納
                var data = new UnitData(new Product_MSD_5404());
                GetProductCommandInfo.ToMenuDataFromReceiveCommand(message.Message, data);
                targetProduct = data.UnitProduct;

                // For products with option connectors, the connector types and input connectors
                // are queried within the same open sequence and stored on the product instance.
                if (targetProduct is IOptionConnector)
                {
                    var outputConnector = new OptionOutputConnectorsClient(CommandClient);
                    outputConnector.GetConnectorTypes((IOptionConnector)targetProduct);

                    var unUseInputoptionConnector = new OptionInputConnectorsClient(CommandClient);
                    unUseInputoptionConnector.GetHasInputConnector((IOptionConnector)targetProduct);
                }

                return true;
            });

            return targetProduct;
        }

        #endregion

        #region 送信コマンド実行
        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            // Loads the command table of the product currently held in UnitData.
            UnitMenuCommandTable = this.UnitData.UnitProduct.UnitMenuCommandTable;
        }

        /// <summary>
        /// 送信前の予約コマンドの事前チェック
        /// </summary>
        private bool CanWriteData()
        {
            //  ポート番号が未設定のプリセットコマンドがあれば送信しない
            for (int index = 0; index <= this.UnitData.UnitExternalCommand.Length - 1; index++)
            {
                // Presets are checked by zero-based index, but the error shows a 1-based number,
                // e.g. the entry at index 2 is reported as preset 3.
                var data = this.UnitData.UnitExternalCommand[index];
                if (data.Memo.Value != string.Empty & data.PortNumber == 0)
                {
                    var number = index + 1;
                    MessageBox.Show(Properties.Resources.STR213 + Properties.Resources.STR_PRESET_CMD + " " + number.ToString(), Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 接続方式設定
        /// </summary>
        /// <returns></returns>
        private bool WriteConnection()
        {
            // Connection settings are written by a separate client that shares this connection,
            // application settings and status callback.
            var client = new CommunicationSettingsClient(this.UnitData, this.CommandClient, this.AppConfig);
            client.RegisterCallback(DisplayMessage);
            return client.Write();
        }

        #region 送信コマンド定義

        /// <summary>
        /// コマンドリンクを設定します。
        /// </summary>
        private bool WriteCommandLink()
        {
            if (SendSetCommand(ProductCommand.SET_COMMAND_LINK_TOGGLE, null) == false)
                return false;

            if (SendSetCommand(ProductCommand.SET_COMMAND_LINK_START_UP, null) == false)
                return false;

            // Link entries are sent one by one for every index in the range the command table
            // gives for this product.
            var range = UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_DATA].IndexRange;
            for (int index = range.Start; index <= range.Last; index++)
            {
                DisplayMessage(Color.Blue, "COMMAND LINK  " + index.ToString() + " " + Properties.Resources.STR_WRITEING, 0);

                if (SendSetCommand(ProductCommand.SET_COMMAND_LINK_DATA, index) == false)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 応答コマンドを設定します。
        /// </summary>
        private bool WriteReplyCommmand()
        {
            var range = UnitMenuCommandTable[ProductCommand.SET_REPLY_COMMAND].IndexRange;
            for (int index = range.Start; index <= range.Last; index++)
            {
                // The table range is 1-based while UnitReplyCommand is zero-based, so index 1 maps
                // to element 0 and an index of 0 or less is skipped.
                var nonzeroBase = index - 1;
                if (nonzeroBase < 0)
                    continue;

                var data = this.UnitData.UnitReplyCommand[nonzeroBase];

                DisplayMessage(Color.Blue, "RECV COMMAND " + index.ToString() + " " + Properties.Resources.STR_WRITEING, 0);

                // A reply command with a memo is written; an empty one is deleted on the device so
                // no stale entry remains there.
                if (string.IsNullOrEmpty(data.Memo.Value) == false)
                {
                    //  コマンドを置換
                    if (SendSetCommand(ProductCommand.SET_REPLY_COMMAND, index) == false)
                        return false;
                }
                else
                {
                    //  コマンドの削除
                    var deleteIndex = index + 100;
                    // Reply-command deletion adds 100 to the index, e.g. reply command 3 is
                    // deleted with 103, while preset command 3 is deleted with 3.
                    if (SendSetCommand(ProductCommand.DELETE_COMMAND, deleteIndex) == false)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// プリセットコマンドを設定します。
        /// </summary>
        private bool WriteExternalCommand()
        {
            var unitRange = UnitMenuCommandTable[ProductCommand.SET_EXTERNAL_COMMAND].IndexRange;
            for (int index = unitRange.Start; index <= unitRange.Last; index++)
            {
                // Same 1-based to zero-based mapping as for reply commands: index 1 reads element
                // 0.
                var commanRange = index - 1;
                if (commanRange < 0)
                    continue;

                var data = this.UnitData.UnitExternalCommand[commanRange];

                DisplayMessage(Color.Blue, "PRESET COMMAND " + index.ToString() + " " + Properties.Resources.STR_WRITEING, 0);

                //  コマンドが有効な値かどうか
                if (data.IsInUse)
                {
                    //  コマンド置換
                    if (SendSetCommand(ProductCommand.SET_EXTERNAL_COMMAND, index) == false)
                        return false;
                }
                else
                {
                    //  コマンドの削除
                    if (SendSetCommand(ProductCommand.DELETE_COMMAND, index) == false)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 送信コマンドを実行します。
        /// </summary>
        private bool SendSetCommand(ProductCommand key, object parameter)
        {
            // A command missing from this product's table, or mapped to null, is treated as not
            // supported and skipped with success.
            if (UnitMenuCommandTable.ContainsKey(key) == false)
                return true;

            if (UnitMenuCommandTable[key] == null)
                return true;

            string sendCommand = UnitMenuCommandTable[key].ToSendCommandFromMenuData(parameter, this.UnitData);
            // A command that cannot be built from the current data counts as a failure.
            if (string.IsNullOrEmpty(sendCommand))
                return false;

            MessageLog message = CommandClient.SendCommand(sendCommand);
            // An empty reply or a non-NORMAL error code counts as a failure, which ends the whole
            // write sequence.
            if (string.IsNullOrEmpty(message.Message) || message.ErrorCode != ErrorCode.NORMAL)
                return false;

            return true;
        }

        /// <summary>
        /// 接続を開き直してから送信コマンドを実行します。
        /// </summary>
        private bool SendSetCommandAfterReconnect(ProductCommand key, object parameter)
        {
            // 接続を開く
            this.CommandClient.Open();

            // もう一度送信する
            this.SendSetCommand(key, parameter);
            return true;
        }

        #endregion

        #region 受信コマンド実行

        /// <summary>
        /// 送信機械オプション情報を取得する
        /// </summary>
        private bool ReadOptionBoard()
        {
            // Stores the board count reported by the device into UnitData through the table's
            // parser.
            return SendGetCommand(ProductCommand.GET_OPTION_BOARD, null);
        }

        /// <summary>
        /// 接続方式を読み込みます。
        /// </summary>
        private bool ReadConnection()
        {
            // Reads the main LAN address settings first; each failed GET stops the read with
            // false.
            DisplayMessage(Color.Blue, "LAN/COM " + Properties.Resources.STR_READING, 0);

            //  IPアドレス
            if (SendGetCommand(ProductCommand.GET_LAN_COMMUNICATION_IP_ADDRESS, null) == false)
                return false;

            //  サブネットマスク
            if (SendGetCommand(ProductCommand.GET_LAN_COMMUNICATION_SUBNET_MASK, null) == false)
                return false;

            //  ゲートウェイアドレス
            if (SendGetCommand(ProductCommand.GET_LAN_COMMUNICATION_GATEWAY_ADDRESS, null) == false)
                return false;

            //  オプションボードのアドレスを読み込みます。
            this.NumberOfOptionBoard = 0;
            if (this.UnitData.UnitProduct is IOptionBoard)
            {
                var board = (IOptionBoard)this.UnitData.UnitProduct;
                this.NumberOfOptionBoard = board.OptionBoad;
                // The option board address block is read only when the product reports more than
                // two boards, e.g. with 3 boards the option IP, subnet mask and gateway are
                // queried.
                if (2 < this.NumberOfOptionBoard)
                {
                    //  IPアドレス
                    if (this.SendGetCommand(ProductCommand.GET_OPTION_IP_ADDRESS, null) == false)
                        return false;

                    //  サブネットマスク
                    if (this.SendGetCommand(ProductCommand.GET_OPTION_SUBNET_MASK, null) == false)
                        return false;

                    //  ゲートウェイアドレス
                    if (this.SendGetCommand(ProductCommand.GET_OPTION_GATEWAY_ADDRESS, null) == false)
                        return false;
                }
            }

            //  LANポート
            int max = this.UnitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortLAN;
            // LAN ports are queried with 1-based numbers, e.g. a product with 2 LAN ports sends 1
            // and then 2.
            for (int index = 0; index <= max - 1; index++)
            {
                var en = index + 1;

                if (SendGetCommand(ProductCommand.GET_LAN_OPERATION_MODE, en) == false)
                    return false;
            }

            //  ポート番号
            if (SendGetCommand(ProductCommand.GET_LAN_OPERATION_PORT, null) == false)
                return false;

            // Products matching this pattern are read per RS-232 port, with each port number
            // converted for the product and ports judged unused by the input-connector check
            // skipped; other products use one GET with no port.
            if (RSCommunicatiionPattern.IsAfterMSD701AMPPattern(this.Product.ProductName))
            {
                //  RS-232ポート               
                var spec = this.ProductSpecifications.PortSpec;
                for (int index = 1; index <= spec.NumberOfPortRS; index++)
                {
                    var port = RSCommunicatiionPattern.ConvertToPort(this.Product.ProductName, index);

                    if (UnUseInputOptionConnectorPattern.ValidateUnUse(this.UnitData, port))
                        continue;

                    if (SendGetCommand(ProductCommand.GET_RS_COMMUNITION_SETTING, port) == false)
                        return false;
                }
            }
            else
            {
                //  RS-232ポート
                if (SendGetCommand(ProductCommand.GET_RS_COMMUNITION_SETTING, null) == false)
                    return false;
            }

            //  RS-232　Communicatio Mode
            if (SendGetCommand(ProductCommand.GET_RS_COMMUNITION_MODE, null) == false)
                return false;

            //  SCIコネクト
            if (UnitMenuCommandTable.ContainsKey(ProductCommand.GET_SCI_CONNECT) == true)
            {
                if (SendGetCommand(ProductCommand.GET_SCI_CONNECT, null) == false)
                    return false;
            }

            return true;
        }
        /// <summary>
        /// コマンドリンク読み込みます
        /// </summary>
        private bool ReadCommandLink()
        {
            if (SendGetCommand(ProductCommand.GET_COMMAND_LINK_TOGGLE, null) == false)
                return false;
            if (SendGetCommand(ProductCommand.GET_COMMAND_LINK_START_UP, null) == false)
                return false;
            // The GET range comes from the table entry for link data, so the entries read match
            // what the product defines.
            var range = UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_DATA].IndexRange;
            for (int index = range.Start; index <= range.Last; index++)
            {
                DisplayMessage(Color.Blue, "COMMAND LINK  " + index.ToString() + " " + Properties.Resources.STR_READING, 0);

                if (SendGetCommand(ProductCommand.GET_COMMAND_LINK_DATA, index) == false)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 応答コマンドを読み込みます。
        /// </summary>
        private bool ReadReplyCommmand()
        {
            // Reply commands are read for every index in the table range, and the parser stores
            // each one into UnitData.
            var range = UnitMenuCommandTable[ProductCommand.GET_REPLY_COMMAND].IndexRange;
            for (int index = range.Start; index <= range.Last; index++)
            {
                DisplayMessage(Color.Blue, "RECV COMMAND " + index.ToString() + " " + Properties.Resources.STR_READING, 0);

                if (SendGetCommand(ProductCommand.GET_REPLY_COMMAND, index) == false)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// プリセットコマンドを読み込みます。
        /// </summary>
        private bool ReadExternalCommand()
        {
            // Preset commands are read for every index in the table range and stored through the
            // table's parser.
            var range = UnitMenuCommandTable[ProductCommand.GET_EXTERNAL_COMMAND].IndexRange;
            for (int index = range.Start; index <= range.Last; index++)
            {
                DisplayMessage(Color.Blue, "PRESET COMMAND " + index.ToString() + " " + Properties.Resources.STR_READING, 0);

                if (SendGetCommand(ProductCommand.GET_EXTERNAL_COMMAND, index) == false)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 受信コマンドを実行します。
        /// </summary>
        private bool SendGetCommand(ProductCommand key, object parameter)
        {
            // As in SendSetCommand, an unsupported or null-mapped command is skipped with success,
            // so a product without that setting does not fail the read.
            if (UnitMenuCommandTable.ContainsKey(key) == false)
                return true;

            if (UnitMenuCommandTable[key] == null)
                return true;

            string sendCommand = UnitMenuCommandTable[key].ToSendCommandFromMenuData(parameter, this.UnitData);

            if (string.IsNullOrEmpty(sendCommand))
                return false;

            //  受信機械に対して、取得コマンドを実行する
            MessageLog message = CommandClient.SendCommand(sendCommand);

            //  受信した値が空だとエラーとする
            if (string.IsNullOrEmpty(message.Message) || message.ErrorCode != ErrorCode.NORMAL)
                return false;

            //  取得できた値を、端末の表示用のインスタンスに格納します。
            UnitMenuCommandTable[key].ToMenuDataFromReceiveCommand(message.Message, this.UnitData);

            return true;
        }

        #endregion

        /// <summary>
        /// 送受信コマンド実行
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        private bool SendMessageSequence(Func<bool> action)
        {
            // Opens the client for this sequence and closes it in finally even when the delegate
            // throws, so every sequence starts and ends with the client closed.
            CommandClient.Open();

            try
            {
                return action();
            }
            finally
            {
                CommandClient.Close();
            }
        }

        #endregion
    }
}
