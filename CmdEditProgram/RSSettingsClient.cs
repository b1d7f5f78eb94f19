/*
 * Writes RS settings from UnitData to a device in order: the SCI connect setting, the
 * communication parameters of each connector, then the mode of each connector. ConnectiongNumber,
 * fixed at construction, is the RS terminal the application itself is using. 0 means none, which
 * makes ConnectiongIndex -1 and IsConnecting false. When connected, the local serial port and
 * AppConfig switch to new parameters right after the terminal in use receives them, and that
 * terminal's mode is sent last. Connectors that UnUseInputOptionConnectorPattern reports as unused
 * are skipped in every loop.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace CmdEditProgram
{
    /// <summary>
    /// RS設定のクライアント
    /// </summary>
    internal class RSSettingsClient
    {
        /// <summary>
        /// 商品情報
        /// </summary>
        private UnitData UnitData { get; set; }

        /// <summary>
        /// 装置へのコマンド送信機能
        /// </summary>
        private UnitDataClient Client { get; set; }

        /// <summary>
        /// アプリケーション構成
        /// </summary>
        private ApplicationConfiguration AppConfig { get; set; }

        /// <summary>
        /// 商品のメニューとコマンドの対応表
        /// </summary>
        private Dictionary<ProductCommand, ClientAppSideCommandInfo> UnitMenuCommandTable { get; set; }

        /// <summary>
        /// 接続している番号。
        /// 端子に接続していないなら0
        /// 0, 1.., n RS
        /// </summary>
        private int ConnectiongNumber { get; set; }

        /// <summary>
        /// 添え字として使用する
        /// </summary>
        private int ConnectiongIndex { get { return this.ConnectiongNumber - 1; } }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="unitData"></param>
        /// <param name="client"></param>
        /// <param name="appConfig"></param>
        /// <param name="connectingNumber">接続している番号</param>
        public RSSettingsClient(UnitData unitData, CommandClient client, ApplicationConfiguration appConfig, int connectingNumber)
        {
            // ConnectingNumber is kept as given; the index and connection state are derived from
            // it on each access.
            this.UnitData = unitData;
            this.UnitMenuCommandTable = unitData.UnitProduct.UnitMenuCommandTable;
            this.Client = new UnitDataClient(unitData, client);
            this.AppConfig = appConfig;
            this.ConnectiongNumber = connectingNumber;
        }

        /// <summary>
        /// 書き込み
        /// </summary>
        /// <returns>tureなら処理が成功</returns>
        public bool Write()
        {
            // If the RS terminal in use cannot be controlled, the user may still continue with OK;
            // Cancel ends the write and returns true.
            if (!ValidateCanControlRS())      // RSが制御可能か
            {
                var result = MessageBox.Show(Properties.Resources.CanNotConnect, Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OKCancel);
                if (result != DialogResult.OK)
                {
                    return true;
                }
            }

            // The results of the SCI and parameter steps are not checked; only the mode step's
            // result is returned.
            SendSetSCICommandToUnit();
            SendSetSerialPortParametersCommandToUnit();
            return SendSetSerialPortModeCommandToUnit();     // 接続モードの切り替え
        }

        /// <summary>
        /// SCIの接続をON/OFF
        /// </summary>
        private void SendSetSCICommandToUnit()
        {
            // Products without an SCI set command skip this step instead of throwing.
            if (!UnitMenuCommandTable.ContainsKey(ProductCommand.SET_SCI_CONNECT))
            {
                return;
            }

            this.Client.SendSetCommand(SCIConnectCommand.CreateSetCommand(this.UnitData));
        }

        /// <summary>
        /// 通信パラメータの設定
        /// </summary>
        private void SendSetSerialPortParametersCommandToUnit()
        {
            // The dictionary indexer throws KeyNotFoundException if the product has no
            // communication-setting entry; the loop runs over the inclusive index range.
            ValueMap range = this.UnitData.UnitProduct.UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_SETTING].IndexRange;
            int startIndex = range.Start;
            int lastIndex = range.Last;
            for (int i = startIndex; i <= lastIndex; ++i)
            {
                // The loop index is mapped to a connector number for this product name before the
                // unused check and the command.
                int port = RSCommunicatiionPattern.ConvertToPort(this.UnitData.UnitProduct.ProductName, i);      // コネクタ番号
                if (UnUseInputOptionConnectorPattern.ValidateUnUse(this.UnitData, port))
                {
                    continue;
                }

                this.Client.SendSetCommand(SerialPortParametersCommand.CreateSetCommand(this.UnitData, port));
                // Compares the loop index, not the connector number, with ConnectiongNumber, and
                // switches the local port only after the new parameters were sent.
                if (ValidateNeedUpdateRSConnection(i))
                {
                    UpdateRSConnection();
                }
            }
        }

        /// <summary>
        /// 接続モードの切り替え
        /// </summary>
        private bool SendSetSerialPortModeCommandToUnit()
        {
            if (IsConnecting)
            {
                return this.SendSetSerialPortModeCommandToUnitConnecting();
            }
            else
            {
                return this.SendSetSerialPortModeCommandToUnitNotConnecting();
            }
        }

        /// <summary>
        /// 接続モードの切り替え (端子に接続している場合)
        /// 1. 接続してない端子のモードの切り替え
        /// 2. 再起動
        /// 3. 再接続
        /// 4. 接続端子のポートの切り替え
        /// </summary>
        /// <returns></returns>
        private bool SendSetSerialPortModeCommandToUnitConnecting()
        {
            ValueMap range = this.UnitData.UnitProduct.UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_MODE].IndexRange;
            int startIndex = range.Start;
            int lastIndex = range.Last;
            for (int i = startIndex; i <= lastIndex; ++i)
            {
                // The terminal in use is skipped here and handled after the loop, so its mode
                // changes last.
                if (i == this.ConnectiongNumber)
                {
                    continue;
                }

                int port = RSCommunicatiionPattern.ConvertToPort(this.UnitData.UnitProduct.ProductName, i);      // コネクタ番号
                if (UnUseInputOptionConnectorPattern.ValidateUnUse(this.UnitData, port))
                {
                    continue;
                }
                if (!Client.SendSetCommandAfterReconnect(SerialPortModeCommand.CreateSetCommand(this.UnitData, port)))
                {
                    return false;
                }
            }

            // Sent even when the unused check would skip this connector, since the check is
            // applied only inside the loop.
            int connectingPort = RSCommunicatiionPattern.ConvertToPort(this.UnitData.UnitProduct.ProductName, this.ConnectiongNumber);

            if (!Client.SendSetCommandAfterReconnect(SerialPortModeCommand.CreateSetCommand(this.UnitData, connectingPort)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 接続モードの切り替え (端子に接続していない場合)
        /// </summary>
        /// <returns></returns>
        private bool SendSetSerialPortModeCommandToUnitNotConnecting()
        {

            // Without an RS link, every connector in the range is set in order, and the first
            // failure stops the rest.
            ValueMap range = this.UnitData.UnitProduct.UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_MODE].IndexRange;
            int startIndex = range.Start;
            int lastIndex = range.Last;
            for (int i = startIndex; i <= lastIndex; ++i)
            {
                int port = RSCommunicatiionPattern.ConvertToPort(this.UnitData.UnitProduct.ProductName, i);      // コネクタ番号
                if (UnUseInputOptionConnectorPattern.ValidateUnUse(this.UnitData, port))
                {
                    continue;
                }
                if (!Client.SendSetCommandAfterReconnect(SerialPortModeCommand.CreateSetCommand(this.UnitData, port)))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 通信パラメータが同じかどうか
        /// 同じ場合は再接続が不要なため
        /// 異なった場合は再接続が必要なため
        /// </summary>
        /// <returns>同じ場合はtrue</returns>
        private bool EqualsParameters()
        {
            // Compares the stored format of the terminal in use with AppConfig; any of the four
            // fields differing returns false.
            SerialCommunicationParameters format = this.UnitData.UnitRSCommunication[this.ConnectiongIndex].Format;

            if (format.BaudRate != this.AppConfig.BaudRate)
            {
                return false;
            }
            if (format.DataBits != this.AppConfig.DataBit)
            {
                return false;
            }
            if (format.Parity != this.AppConfig.ParityCheck)
            {
                return false;
            }
            if (format.StopBits != this.AppConfig.StopBit)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// RSポート情報を更新
        /// </summary>
        private void UpdateRSConnection()
        {
            // Only an open RS link to the device needs reconfiguring.
            if (!IsConnecting)
            {
                return;
            }

            SerialCommunicationParameters Format = UnitData.UnitRSCommunication[ConnectiongIndex].Format;
            // Converts the stored format to serial port values, reopens the COM port with them,
            // then records the same format in AppConfig so later comparisons match.
            int BaudRate = BaudRateExtension.ToInt(Format.BaudRate);
            int DataBit = DataBitExtension.ToInt(Format.DataBits);
            Parity ParityCheck = ParityCheckExtension.ToParity(Format.Parity);
            StopBits StopBit = StopBitExtension.ToStopBits(Format.StopBits);
            Client.ChangeRSSetting(AppConfig.ComPort, BaudRate, DataBit, ParityCheck, StopBit);
            AppConfig.BaudRate = Format.BaudRate;
            AppConfig.DataBit = Format.DataBits;
            AppConfig.ParityCheck = Format.Parity;
            AppConfig.StopBit = Format.StopBits;
        }

        /// <summary>
        /// RSポートの再更新が必要かどうか
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private bool ValidateNeedUpdateRSConnection(int number)
        {
            // Example: ConnectiongNumber 2, index 2, and a different baud rate give true; index 1
            // never does.
            return number == ConnectiongNumber && !EqualsParameters();
        }

        /// <summary>
        /// RSを制御できるかどうか
        /// </summary>
        /// <returns>満たすならtrue</returns>
        private bool ValidateCanControlRS()
        {
            if (!IsConnecting)
            {
                return true;
            }
            // Only a terminal in CURRENT mode allows control.
            return UnitData.UnitRSCommunication[ConnectiongIndex].Mode.Value == SerialPortModeDictionaryItem.CURRENT;
        }

        /// <summary>
        /// 端子に接続しているかどうか
        /// </summary>
        private bool IsConnecting
        {
            // ConnectiongNumber 0 gives index -1, which is false; 1 gives index 0, which is true.
            get { return 0 <= this.ConnectiongIndex; }
        }
    }
}
