/*
 * Sends an edited UnitData to a connected unit and reports progress through a color/text callback.
 * DataWrite validates the preset commands and opens the client. Write then reads the unit's actual
 * product, asks before switching the local data to it when it differs, and copies option connector
 * details from it. After that it sends command links, preset (external) commands, reply commands
 * and finally the connection settings, in that order. Every send goes through SendSetCommand,
 * which builds the text from the product's command table and accepts only a non-empty NORMAL
 * reply. SendMessageSequence opens the client around each sequence and closes it afterwards, and
 * the first failure ends the sequence.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CmdEditProgram
{
    /// <summary>
    ///     書き込み処理
    /// </summary>
    class DeviceUpdater
    {
        #region Variable

        /// <summary>
        ///     ユニットデータ
        /// </summary>
        private UnitData UnitData { get; set; }

        /// <summary>
        ///     通信クライアント
        /// </summary>
        private CommandClient CommandClient { get; set; }

        /// <summary>
        ///     アプリケーションの起動設定
        /// </summary>
        private ApplicationConfiguration AppConfig { get; set; }

        /// <summary>
        ///     通信処理結果を表示
        /// </summary>
        public Action<Color, string, int> DisplayMessage { get; private set; }

        /// <summary>
        ///     オプション数を記録
        /// </summary>
        private int NumberOfOptionBoard { get; set; }

        /// <summary>
        ///     取得した機種
        /// </summary>
        public Product Product
        {
            get
            {
                // Product and ProductSpecifications return null while no UnitData has been set,
                // that is, before DataWrite runs.
                if (UnitData == null)
                {
                    return null;
                }

                return UnitData.UnitProduct;
            }
        }

        /// <summary>
        ///     取得した機種の仕様データ
        /// </summary>
        public ProductSpecifications ProductSpecifications
        {
            get
            {
                if (Product == null)
                {
                    return null;
                }

                return Product.UnitSpecifications;
            }
        }

        /// <summary>
        ///     命令辞書
        /// </summary>
        private Dictionary<ProductCommand, ClientAppSideCommandInfo> UnitMenuCommandTable
        {
            get
            {
                // Unlike Product, this getter has no null check, so it must only be used once
                // DataWrite has set UnitData.
                return UnitData.UnitProduct.UnitMenuCommandTable;
            }
        }

        #endregion
        /// <summary>
        ///     新たに書き込み可能かを判断し初期化する
        /// </summary>
        /// <param name="client">命令クライアント</param>
        /// <param name="appConfig">アプリケーションの起動設定</param>
        public DeviceUpdater(CommandClient client, ApplicationConfiguration appConfig, Action<Color, string, int> displayMessage)
        {
            // The constructor neither opens the client nor reads anything; all communication
            // happens in DataWrite.
            CommandClient = client;
            AppConfig = appConfig;
            DisplayMessage = displayMessage;
        }

        /// <summary>
        ///     データを書き込みする
        /// </summary>
        /// <param name="unitData">ユニットデータ</param>
        public void DataWrite(UnitData unitData)
        {
            // All later changes, such as ChangeProduct and the option connector copy, apply to the
            // object returned by Clone rather than to the argument.
            UnitData = unitData.Clone();

            try
            {

                // Validation happens before the port is opened, so a bad preset shows only its own
                // error dialog.
                if (!CanWriteData())
                {
                    return;
                }

                // OpenがFalseの場合は通信ポートを開けられなかったので通信処理を中止
                if (!CommandClient.Open())
                {
                    MessageBoxPatterns.ShoeErrorMessageCommunicationError();
                    return;
                }

                // Any false from Write, whether a send failed, the product could not be read or
                // the user declined the product change, leads to the same communication error
                // dialog.
                if (!Write())
                {
                    MessageBoxPatterns.ShoeErrorMessageCommunicationError();
                    return;
                }

                MessageBox.Show(Properties.Resources.STR204, Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // The finally block runs on every exit, including early returns and exceptions: it
                // clears the status text with an empty message and closes the client.
                DisplayMessage(Color.Blue, "", 0);

                CommandClient.Close();
            }
        }

        /// <summary>
        ///     書き込みする
        /// </summary>
        private bool Write()
        {

            // GetProduct runs its own open/close sequence, so the unit is queried before anything
            // is written.
            Product changedProduct = GetProduct();


            if (changedProduct == null)
            {
                return false;
            }

            // 機種が変わっていないか確認
            if (!UnitData.UnitProduct.Equals(changedProduct))
            {
                // When the unit reports a different product than the edited data, writing
                // continues only after the user confirms; the local data is then converted with
                // ChangeProduct.
                if (MessageBoxPatterns.ShowMessageConfirmChangingProductToSendData() != DialogResult.OK)
                {
                    return false;
                }

                UnitData.ChangeProduct(changedProduct);
            }

            // This copy runs even when the products are equal, so the writes use the input option
            // flag and output connector types read from the unit rather than those stored in the
            // edited data.
            if (changedProduct is IOptionConnector)
            {
                ((IOptionConnector)UnitData.UnitProduct).IsInputOption = ((IOptionConnector)changedProduct).IsInputOption;
                ((IOptionConnector)UnitData.UnitProduct).OptionOutputConnectorTypes = ((IOptionConnector)changedProduct).OptionOutputConnectorTypes;
            }

            // The four write steps run in a fixed order inside one open/close sequence, and the
            // first step that returns false skips the rest. For example, a failed preset command
            // means no reply commands or connection settings are sent.
            return SendMessageSequence(() =>
            {
                if (!WriteCommandLink())
                {
                    return false;
                }
                if (!WriteExternalCommand())
                {
                    return false;
                }
                if (!WriteReplyCommmand())
                {
                    return false;
                }
                if (!WriteConnection())
                {
                    return false;
                }

                return true;
            });
        }

        /// <summary>
        /// 機種を取得する
        /// </summary>
        public Product GetProduct()
        {

            // The version query template comes from a shared table rather than the unit's own
            // command table, so it can be built before the product is known.
            var GetProductCommandInfo = CommandTableCollection.TableGetVersion.GetClientAppSideCommandInfoDefault();  //バージョン情報を取得する命令の雛形

            Product targetProduct = null;

            // The sequence's return value is ignored; failure shows only as targetProduct staying
            // null.
            SendMessageSequence(() =>
            {
                string commandMessage = GetProductCommandInfo.ToSendCommandFromMenuData(null, UnitData); //バージョン取得命令の構文を組み立てる

                MessageLog messageLog = CommandClient.SendCommand(commandMessage);
                // A null message or any error code other than NORMAL ends the query without
                // setting targetProduct.
                if (messageLog.Message == null || messageLog.ErrorCode != ErrorCode.NORMAL)
                {
                    return false;
                }

                // The reply is parsed into a fresh UnitData seeded with a fixed product type, and
                // whatever product the parse leaves in UnitProduct is taken as the unit's product.
                UnitData recieveData = new UnitData(new Product_MSD_5404());
                GetProductCommandInfo.ToMenuDataFromReceiveCommand(messageLog.Message, recieveData);  //バージョン情報取得をメニューデータ型に読み込む
                targetProduct = recieveData.UnitProduct;
                // Only products implementing IOptionConnector get two extra queries on the same
                // open client: one fills in their output connector types, the other whether an
                // input connector is present.
                if (targetProduct is IOptionConnector)
                {
                    //接続機器取得
                    OptionOutputConnectorsClient connectorsClient = new OptionOutputConnectorsClient(CommandClient);
                    connectorsClient.GetConnectorTypes((IOptionConnector)targetProduct);

                    //外部入力接続機器情報有無判定設定
                    OptionInputConnectorsClient inputConnectorsClient = new OptionInputConnectorsClient(CommandClient);
                    inputConnectorsClient.GetHasInputConnector((IOptionConnector)targetProduct);
                }

                return true;
            });

            return targetProduct;
        }

        /// <summary>
        ///     プリセットコマンドに入力されていないコマンドがあるかを判断する
        /// </summary>
        /// <returns>true:予定されたコマンドが正しく入力されている false:コマンド入力の有無が正しくない</returns>
        private bool CanWriteData()
        {
            int commmandIndex;
            // Preset (external) commands are checked in array order, and the first one with memo
            // text but port number 0 stops the write.
            for (int i = 0; i <= UnitData.UnitExternalCommand.Length - 1; i++)
            {
                if (UnitData.UnitExternalCommand[i].Memo.Value != String.Empty
                && UnitData.UnitExternalCommand[i].PortNumber == 0)
                {
                    // The message shows a 1-based number: the element at array index 2 is reported
                    // as preset command 3.
                    commmandIndex = i + 1;
                    MessageBox.Show(Properties.Resources.STR213 + Properties.Resources.STR_PRESET_CMD + " "
                        + commmandIndex.ToString(), Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///     接続条件書き込み
        /// </summary>
        /// <returns>true:コマンド送信、受信で処理を続ける false:どちらかの処理が失敗する</returns>
        private bool WriteConnection()
        {
            // The same cloned UnitData and client are passed on, so the connection settings are
            // built from the data as updated by Write.
            var commuClient = new CommunicationSettingsClient(UnitData, CommandClient, AppConfig);

            // Registration must come before Write, because CommunicationSettingsClient.Write calls
            // the callback first.
            commuClient.RegisterCallback(DisplayMessage);

            return commuClient.Write();
        }

        /// <summary>
        ///     コマンドリンク書き込み
        /// </summary>
        /// <returns>true:コマンド送信、受信で処理を続ける false:どちらかの処理が失敗する</returns>
        private bool WriteCommandLink()
        {
            // The toggle and start-up commands take no parameter and are sent before any link
            // data.
            if (!SendSetCommand(ProductCommand.SET_COMMAND_LINK_TOGGLE, null))
            {
                return false;
            }
            if (!SendSetCommand(ProductCommand.SET_COMMAND_LINK_START_UP, null))
            {
                return false;
            }

            // The range comes from the product's command table and both ends are inclusive: Start
            // 1 and Last 3 send three SET_COMMAND_LINK_DATA commands, with indexes 1, 2 and 3.
            var range = UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_DATA].IndexRange;
            for (int countCommand = range.Start; countCommand <= range.Last; countCommand++)
            {
                int index = countCommand;
                DisplayMessage(Color.Blue, "COMMAND LINK  " + index.ToString() + " " + Properties.Resources.STR_WRITEING, 0);
                if (!SendSetCommand(ProductCommand.SET_COMMAND_LINK_DATA, index))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        ///     通信命令書き込み
        /// </summary>
        /// <returns>true:コマンド送信、受信で処理を続ける false:どちらかの処理が失敗する</returns>
        private bool WriteReplyCommmand()
        {
            // Range indexes are 1-based against UnitReplyCommand; an index of 0 or below gives i <
            // 0 and is skipped without a message.
            var range = UnitMenuCommandTable[ProductCommand.SET_REPLY_COMMAND].IndexRange;
            for (int countCommand = range.Start; countCommand <= range.Last; countCommand++)
            {
                int index = countCommand;
                int i = countCommand - 1;
                if (i >= 0)
                {
                    ReplyCommand replyCommand = UnitData.UnitReplyCommand[i];
                    DisplayMessage(Color.Blue, "RECV COMMAND " + index.ToString() + " " + Properties.Resources.STR_WRITEING, 0);

                    // A reply command with memo text is written; one without memo text is removed
                    // from the unit.
                    if (!String.IsNullOrEmpty(replyCommand.Memo.Value))
                    {
                        if (!SendSetCommand(ProductCommand.SET_REPLY_COMMAND, index))
                        {
                            return false;
                        }
                    }
                    //通信命令：メモが無い場合、通信命令を削除する
                    else
                    {
                        // Deletion passes the index plus 100 as the DELETE_COMMAND parameter, so
                        // reply command 3 is deleted as 103, whereas preset commands are deleted
                        // with their own index.
                        var deleteIndex = index + 100;
                        if (!SendSetCommand(ProductCommand.DELETE_COMMAND, deleteIndex))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        ///     外部命令書き込み
        /// </summary>
        /// <returns>true:コマンド送信、受信で処理を続ける false:どちらかの処理が失敗する</returns>
        private bool WriteExternalCommand()
        {
            var range = UnitMenuCommandTable[ProductCommand.SET_EXTERNAL_COMMAND].IndexRange;
            for (int countCommand = range.Start; countCommand <= range.Last; countCommand++)
            {
                int index = countCommand;
                int i = countCommand - 1;
                if (i >= 0)
                {
                    ExternalCommand externalCommand = UnitData.UnitExternalCommand[i];
                    DisplayMessage(Color.Blue, "PRESET COMMAND " + index.ToString() + " " + Properties.Resources.STR_WRITEING, 0);

                    // IsInUse decides between writing and deleting each preset, and every index in
                    // the range gets one or the other, so unused presets are cleared on the unit.
                    if (externalCommand.IsInUse)
                    {
                        if (!SendSetCommand(ProductCommand.SET_EXTERNAL_COMMAND, index))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!SendSetCommand(ProductCommand.DELETE_COMMAND, index))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        #region 便利メソッド

        /// <summary>
        ///     SET命令を送り、結果を検証する
        /// </summary>
        /// <param name="key">ProductCommand 列挙型</param>
        /// <param name="parameter">ToSendCommandFromMenuDataに渡すパラメータ</param>
        /// <returns>正しく処理ができたか</returns>
        private bool SendSetCommand(ProductCommand key, object parameter)
        {
            // A command missing from the product's table, or mapped to null, is skipped and
            // counted as success, so products without a feature still pass through the write
            // steps.
            if (!UnitMenuCommandTable.ContainsKey(key))
            {
                return true;
            }

            if (UnitMenuCommandTable[key] == null)
            {
                return true;
            }

            string commandMessage = UnitMenuCommandTable[key].ToSendCommandFromMenuData(parameter, UnitData);
            // An empty command string counts as failure before anything is sent.
            if (String.IsNullOrEmpty(commandMessage))
            {
                return false;
            }

            MessageLog messageLog = CommandClient.SendCommand(commandMessage);
            // The reply must be non-empty and carry ErrorCode.NORMAL; failing either check stops
            // the caller's sequence.
            if (String.IsNullOrEmpty(messageLog.Message)
                || messageLog.ErrorCode != ErrorCode.NORMAL)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///     処理前に通信を開いておき、処理後に閉じる or 処理の途中で失敗したら閉じるラッパー関数
        /// </summary>
        /// <param name="action">処理</param>
        /// <returns>結果</returns>
        private bool SendMessageSequence(Func<bool> action)
        {
            // The result of Open is not checked here. The finally block closes the client even if
            // the action throws, so each sequence leaves the client closed.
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
