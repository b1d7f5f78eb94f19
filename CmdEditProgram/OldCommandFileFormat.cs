/*
 * Reads a legacy column-based command file into a UnitData object. Read has the injected
 * FileReader fill an array of column strings. ReadFile then takes a product number from the
 * control column, resolves the matching Product and creates a UnitData in the UnitData property.
 * Section helpers then write one column each into that shared object: LAN addresses, COM and LAN
 * port settings, external commands, reply commands and command buttons. A failed header step
 * returns null, while a bad field inside a section usually ends only that column's helper, leaving
 * the entry's later settings unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    /// <summary>
    /// 旧形式コマンドファイル読込情報
    /// </summary>
    partial class OldCommandFileFormat
    {
        /// <summary>
        /// 1ファイルの最大列数
        /// </summary>
        public const int COLUMN_OF_FILE = 250;


        /// <summary>
        /// 読込先ユニットパラメータ
        /// </summary>
        private UnitData UnitData { get; set; }


        /// <summary>
        /// テキスト読込
        /// </summary>
        private FileReader ThisFileReader { get; set; }


        /// <summary>
        /// 初期化
        /// </summary>
        public OldCommandFileFormat(FileReader reader) 
        {
            this.ThisFileReader = reader;
        }


        /// <summary>
        /// ファイル読込み
        /// </summary>
        /// <param name="filename">ファイル名</param>
        /// <returns>ユニット情報</returns>
        public UnitData Read(string filename)
        {
            // The array is allocated at COLUMN_OF_FILE entries and passed by ref, so the reader
            // may fill or replace it; ReadFile's loops stop at whatever length comes back.
            string[] ReadColumn = new string[COLUMN_OF_FILE];

            // A failed read returns null before any UnitData is built, so the UnitData property
            // keeps whatever an earlier call left in it.
            if (!this.ThisFileReader.ReadFile(ref ReadColumn,filename)) { return null; }

            return ReadFile(ReadColumn);
        }


        /// <summary>
        /// ファイル読込み
        /// </summary>
        /// <param name="ReadColumn">読込列データ</param>
        /// <returns>ユニット情報</returns>
        private UnitData ReadFile(string[] ReadColumn)
        {
            // The control column is split into ParameterOfFile.SIZE fields, and its INDEX field
            // identifies the product.
            string[] keyString = new string[(int)ParameterOfFile.SIZE];
            GeneralPurpose.StringFormat.mGetParamString(ReadColumn[(int)ControlOfFile.COL_CONTROL], ref keyString, true);

            //ファイルヘッダ
            string checkKey = keyString[(int)ParameterOfFile.KEY_STRING];
            // The INDEX field must parse as an integer; it is used as a position in GetProduct's
            // name list.
            int productNo = 0;
            
            //ファイルヘッダ数値変換
            if (!int.TryParse(keyString[(int)ParameterOfFile.INDEX], out productNo)) { return null; }

            //製品クラス取得
            Product product = GetProduct(productNo);
            // A number past the end of the list, or a name with no matching Product instance, ends
            // the read with null. The UnitData is created only after this check, and every section
            // helper below writes into that shared property, so it must exist before they run.
            if (product == null) { return null; }

            //各行の文字抽出
            this.UnitData = new UnitData(product);

            //読み込みデータ文字抽出・代入と通信パラメータ・エラー番号生成
            int sumIndex;
            //１～２列（LAN1・LAN2）
            for (int cntDisplay = 0; cntDisplay <= 1; cntDisplay++)
            {
                // The guard tests the second LAN column, not the current one, so both LAN columns
                // are read or neither is.
                if (ReadColumn.Length - 1 < (int)ControlOfFile.COL_LAN1 + 1) { break; }

                // Display index 0 fills UnitLANCommunication[0] and index 1 fills [1]; the helper
                // skips an index the product has no entry for.
                GetLANCommunicationFromString(ReadColumn[(int)ControlOfFile.COL_LAN1 + cntDisplay], cntDisplay);
            }
            //３～２２列（Com1～OUT4B）
            for (int cntDisplay = 0; cntDisplay <= 20; cntDisplay++)
            {
                // Twenty-one port columns, indexes 0 to 20, are offered; GetPortConfigFromString
                // decides from the index whether each is a COM port, a LAN port or ignored.
                if (ReadColumn.Length - 1 < (int)ControlOfFile.COL_PORT1 + cntDisplay) { break; }

                GetPortConfigFromString(ReadColumn[(int)ControlOfFile.COL_PORT1 + cntDisplay], cntDisplay);
            }
            //２４～５５列（コマンドデータ１～３２）
            for (int cntCommand = 0; cntCommand <= 31; cntCommand++)
            { 
                // Up to 32 external command columns are read, each filling UnitExternalCommand at
                // the same index.
                if (ReadColumn.Length - 1 < (int)ControlOfFile.COL_COMMAND1 + cntCommand) { break; }

                GetExternalCommandFromString(ReadColumn[(int)ControlOfFile.COL_COMMAND1 + cntCommand], cntCommand);
            }
            //５６～８７列（エラー番号１～３２）
            for (int cntError = 0; cntError <= 31; cntError++)
            {
                // Up to 32 reply command columns are read, one per UnitReplyCommand entry.
                if (ReadColumn.Length - 1 < (int)ControlOfFile.COL_ERROR1 + cntError) { break; }

                GetReplyCommandFromString(ReadColumn[(int)ControlOfFile.COL_ERROR1 + cntError], cntError);
            }
            //８８～２５５列（コマンドボタン１～１６８）
            sumIndex = this.UnitData.UnitCommandLink.Length;
            // The number of button columns comes from the product's UnitCommandLink length, so it
            // varies by model; each column must still lie inside the array.
            for (int cntCommandLink = 0; cntCommandLink <= sumIndex - 1; cntCommandLink++)
            {
                if (ReadColumn.Length - 1 < (int)ControlOfFile.COL_COMMANDLINK1 + cntCommandLink) { break; }

                getCommandLinkFromString(ReadColumn[(int)ControlOfFile.COL_COMMANDLINK1 + cntCommandLink], cntCommandLink);
            }

            


            // Returns the object held in the UnitData property; a later Read replaces the property
            // but not this returned reference.
            return this.UnitData;
        }


        /// <summary>
        /// 製品クラス取得
        /// </summary>
        /// <param name="number">製品識別数値</param>
        /// <returns>製品クラス</returns>
        private Product GetProduct(int number)
        {
            Product getProduct = null;
            // Position in this list is the file's product number: 0 selects the first name, 15 the
            // last. The names are compared with ProductName, so their spelling must equal the
            // values the Product classes report.
            List<string> productNames = new List<string>
            {
                    { "MSD-5401/SL" },
                    { "MSD-5402/SL" },
                    { "MSD-5403" },
                    { "MSD-5404" },
                    { "MSD-804FD" },
                    { "MSD-501" },
                    { "MSD-502" },
                    { "MSD-701" },
                    { "MSD-702" },
                    { "ICP-9401" },
                    { "MSD-EX32" },
                    { "MSD-7201UHD/TB" },
                    { "MSD-7202UHD/TB" },
                    { "MSD-7203UHD/TB" },
                    { "MSD-7204UHD/TB" },
                    { "SWC-2000" }
            };

            // With 16 names, any number above 15 returns null here without scanning the classes.
            if (productNames.Count - 1 < number) { return null; }

            //全ユニットクラス情報を取得（非アクティブクラス含）
            List<Product> classData = new List<Product>(
                GeneralPurposeClass.InstanceFactory.GetSubClassInstanceList(typeof(Product)).Where(x => x is Product).Select(x => (Product)x)
                );

            //クラス名と番号からクラス名検索
            foreach (Product item in classData)
            {
                // The first Product instance whose ProductName equals the chosen name is taken;
                // any later instance with the same name is not considered.
                if (item.ProductName == productNames[number])
                {
                    getProduct = item;
                    break;
                }
            }

            // Null when no instance carries the name.
            return getProduct;
        }


        /// <summary>
        /// LANパラメータ取得
        /// </summary>
        /// <param name="column">読込文字列</param>
        /// <param name="index">LANパラメータ番号</param>
        private void GetLANCommunicationFromString(string column, int index)
        {
            // A product with fewer LAN entries than the index leaves that column unread.
            if (this.UnitData.UnitLANCommunication.Length - 1 < index) { return; }

            LANCommunication lanCommu = this.UnitData.UnitLANCommunication[index];

            // The column is split into COL_LAN_SIZE fields, of which twelve are used: four octets
            // each for address, subnet mask and gateway.
            string[] keyStrings = new string[(int)ControlOfFile.COL_LAN_SIZE];
            int[] ipAddress = new int[4];
            int[] subnetMask = new int[4];
            int[] gatewayAddress = new int[4];

            GeneralPurpose.StringFormat.mGetParamString(column, ref keyStrings, false);
            // Convert.ToInt32 throws on non-numeric text and nothing here catches it, so such a
            // field ends the whole read with an exception; a null field converts to 0.
            ipAddress[(int)IPAddressIndex.FIRST_ADDRESS] = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_IPADDRESS_1ST]);
            ipAddress[(int)IPAddressIndex.SECOND_ADDRESS] = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_IPADDRESS_2ND]);
            ipAddress[(int)IPAddressIndex.THIRD_ADDRESS] = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_IPADDRESS_3RD]);
            ipAddress[(int)IPAddressIndex.FORTH_ADDRESS] = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_IPADDRESS_4TH]);
            subnetMask[(int)IPAddressIndex.FIRST_ADDRESS] = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_SUBNET_1ST]);
            subnetMask[(int)IPAddressIndex.SECOND_ADDRESS] = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_SUBNET_2ND]);
            subnetMask[(int)IPAddressIndex.THIRD_ADDRESS] = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_SUBNET_3RD]);
            subnetMask[(int)IPAddressIndex.FORTH_ADDRESS] = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_SUBNET_4TH]);
            gatewayAddress[(int)IPAddressIndex.FIRST_ADDRESS] = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_GATEWAY_1ST]);
            gatewayAddress[(int)IPAddressIndex.SECOND_ADDRESS] = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_GATEWAY_2ND]);
            gatewayAddress[(int)IPAddressIndex.THIRD_ADDRESS] = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_GATEWAY_3RD]);
            gatewayAddress[(int)IPAddressIndex.FORTH_ADDRESS] = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_GATEWAY_4TH]);

            //各設定を代入
            lanCommu.IpAddress.TrySetValue(ipAddress);
            // Each octet array is handed whole to TrySetValue. Nothing here checks what it
            // reports, and the next setting is applied regardless.
            lanCommu.SubnetMask.TrySetValue(subnetMask);
            lanCommu.GatewayAddress.TrySetValue(gatewayAddress);
        }


        /// <summary>
        /// 通信ポートパラメータ
        /// </summary>
        /// <param name="column">読込文字列</param>
        /// <param name="index">ポート番号</param>
        private void GetPortConfigFromString(string column, int index)
        {
            // All port kinds share one split size, COL_PORT_SIZE; which fields are read depends on
            // the branch below.
            string[] keyStrings = new string[(int)ControlOfFile.COL_PORT_SIZE];
            GeneralPurpose.StringFormat.mGetParamString(column, ref keyStrings, false);

            // Indexes below LAN1 are COM ports, and those from LAN1 up to but excluding OUT1B are
            // LAN ports. Any index from OUT1B on matches neither branch and changes nothing.
            if (index < (int)OldCommunicationIndex.LAN1)
            {
                //COMポート
                if (this.UnitData.UnitRSCommunication.Length - 1 < index) { return; }

                // All three fields are converted before anything is stored, so a non-numeric one
                // throws before this port's settings change.
                int mode = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.COM_MODE]);
                int format = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.COM_FORMAT1]);
                int scion = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.COM_SCION]);

                RSCommunication numCom = this.UnitData.UnitRSCommunication[index];
                numCom.Mode.TrySetValue(mode);
                // Format is assigned as a raw number rather than through TrySetValue.
                numCom.Format.Parameter = format;
                // The SCI setting is read only from the RS1 column, and stored only when the
                // UnitData has a SCIConnect item; for other ports the field is ignored.
                if ((OldCommunicationIndex)index == OldCommunicationIndex.RS1)
                {
                    if (this.UnitData.SCIConnect != null) { this.UnitData.SCIConnect.TrySetValue(scion); }
                }
                return;
            }
            else if((int)OldCommunicationIndex.LAN1 <= index & index < (int)OldCommunicationIndex.OUT1B)
            {
                //LANポート
                int tmpIndex = index - (int)OldCommunicationIndex.LAN1;

                // The LAN index is rebased to zero at LAN1, so the column at LAN1 + 2 fills
                // UnitLANOperation[2]; an index beyond the product's LAN entries is skipped.
                if (this.UnitData.UnitLANOperation.Length - 1 < tmpIndex) { return; }

                //各設定を代入
                LANOperation lanCommu = this.UnitData.UnitLANOperation[tmpIndex];
                lanCommu.Port.TrySetValue(Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_PORT]));
                // The four access point parts are assigned directly, while port, TCP and PJLink go
                // through TrySetValue.
                lanCommu.AccessPoint.DotAddress1 = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_ACCESS_DOT1]);
                lanCommu.AccessPoint.DotAddress2 = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_ACCESS_DOT2]);
                lanCommu.AccessPoint.DotAddress3 = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_ACCESS_DOT3]);
                lanCommu.AccessPoint.DotAddress4 = Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_ACCESS_DOT4]);
                lanCommu.Tcp.TrySetValue(Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_TCP]));
                lanCommu.PjLink.TrySetValue(Convert.ToInt32(keyStrings[(int)ColumnOfConfigCommand.LAN_PJLINK]));
                // The password field is stored as its raw string, without conversion.
                lanCommu.Password.TrySetValue(keyStrings[(int)ColumnOfConfigCommand.LAN_PWD]);
            }
        }


        /// <summary>
        /// コマンドデータ取得
        /// </summary>
        private void GetExternalCommandFromString(string column, int index)
        {
            string[] ComDataBlock = new string[(int)ControlOfFile.COL_COMMAND_SIZE];
            // The value returned by splitting the column is compared with COL_COMMAND_ON; when it
            // is below that, this command keeps all its current settings.
            if (GeneralPurpose.StringFormat.mGetParamString(column, ref ComDataBlock,false) < (int)ControlOfFile.COL_COMMAND_ON) { return; }

            ExternalCommand command = this.UnitData.UnitExternalCommand[index];

            //送信ポート選択
            BitPort bitPort = command.ControlCommunicationCommand.BitPort;
            // The order of this list defines the old file's send-port flags: flag i sets the port
            // at position i, so the first flag is RS1 and the nineteenth is LoopBack.
            List<PortType> ports = new List<PortType>
            { PortType.RS1,
                PortType.RS2,
                PortType.OUT1B_RS,
                PortType.OUT2B_RS,
                PortType.OUT3B_RS,
                PortType.OUT4B_RS,
                PortType.LAN1,
                PortType.LAN2,
                PortType.LAN3,
                PortType.LAN4,
                PortType.LAN5,
                PortType.LAN6,
                PortType.LAN7,
                PortType.LAN8,
                PortType.OUT1B_LAN,
                PortType.OUT2B_LAN,
                PortType.OUT3B_LAN,
                PortType.OUT4B_LAN,
                PortType.LoopBack
            };
            for (int i = 0; i <= (int)OldSendingPort.SIZE - 1; i++)
            {
                int io;

                // A non-numeric flag returns at once, leaving every later setting of this command
                // unchanged, including mode, delay and command bytes.
                if (!int.TryParse(ComDataBlock[(int)ColumnOfExternalCommand.PORT_SELECT + i], out io)) { return; }
                // Any non-zero value, not only 1, marks the port as used.
                bool isSendOn = io == 0 ? false : true;

                // Flags beyond the 19 listed ports are still parsed, so a bad one can end the
                // method, but they are otherwise dropped.
                if(ports.Count - 1 < i) { break; }
                bitPort.SetUsed(ports[i], isSendOn);
            }

            //タリー制御ポート選択
            int isTallyOut;
            if (!int.TryParse(ComDataBlock[(int)ColumnOfExternalCommand.PORT_TALLY], out isTallyOut)) { return; }
            // Only the value 1 sets Tally; any other value leaves PortMode as it was rather than
            // clearing it.
            if (isTallyOut == 1) { command.PortMode = PortMode.Tally; }

            //CEC制御ポート選択
            int isCecOut;
            if (!int.TryParse(ComDataBlock[(int)ColumnOfExternalCommand.PORT_CEC], out isCecOut)) { return; }
            // The CEC flag is applied after the Tally flag, so when both are 1 the mode ends as
            // CEC.
            if (isCecOut == 1) { command.PortMode = PortMode.CEC; }

            //遅延時間
            int delay = 0;
            // TryParse only validates the field here; the stored value is converted again on the
            // next line.
            if (!int.TryParse(ComDataBlock[(int)ColumnOfExternalCommand.DELAY_TIME ], out delay)) { return; }
            command.Delay.TrySetValue(Convert.ToInt32(ComDataBlock[(int)ColumnOfExternalCommand.DELAY_TIME]));

            //送受信リトライ設定
            ControlCommunicationCommand comCommand = command.ControlCommunicationCommand;
            int timeOut = 0;
            if(!int.TryParse(ComDataBlock[(int)ColumnOfExternalCommand.ACK_TIMEOUT],out timeOut)) { return; }
            // Timeout, retry, interval and retry-over are each parsed and stored in turn, so a bad
            // later field still leaves the earlier ones set.
            comCommand.Timeout.TrySetValue(timeOut);

            int retry = 0;
            if (!int.TryParse(ComDataBlock[(int)ColumnOfExternalCommand.ACK_RETRY],out retry)) { return; }
            comCommand.Retry.TrySetValue(retry);

            int interval = 0;
            if (!int.TryParse(ComDataBlock[(int)ColumnOfExternalCommand.ACK_INTERVAL],out interval)) { return; }
            comCommand.Interval.TrySetValue(interval);

            int retryOver = 0;
            if (!int.TryParse(ComDataBlock[(int)ColumnOfExternalCommand.ACK_RETRY_OVER],out retryOver)) { return; }
            comCommand.Retryover.TrySetValue(retryOver);

            // The memo is taken as text without a check, so it is stored even when a later field
            // stops the method.
            command.Memo.TrySetValue(ComDataBlock[(int)ColumnOfExternalCommand.COMMAND_MEMO]);

            //送信コマンド文字サイズ
            comCommand.CommandSize.TrySetValue(Convert.ToInt32(ComDataBlock[(int)ColumnOfExternalCommand.SEND_COMMAND_SIZE]));

            List<SettingItems> sendCommand = comCommand.Command;
            // Each send byte is a hexadecimal field, so "1F" becomes 31. The check comes first, so
            // the first non-hex field ends the method with the earlier bytes already stored.
            for (int i = 0; i <= (int)Command.SIZE - 1; i++)
            {
                //送信コマンド文字列データ0~29
                if (!GeneralPurpose.StringFormat.IsHexString(ComDataBlock[(int)ColumnOfExternalCommand.SEND_COMMAND + i])) { return; }
                int sendCommandStr = Convert.ToInt32(ComDataBlock[(int)ColumnOfExternalCommand.SEND_COMMAND + i], 16);
                
                // A field past the end of the Command list is still validated and converted before
                // the loop breaks.
                if(sendCommand.Count - 1 < i) { break; }
                sendCommand[i].TrySetValue(sendCommandStr);
            }

            //タリー出力制御 ２次コマンド
            ControlTallyOutput tallyOut = command.ControlTallyOutput;
            // Tally pin data is read only when the command has a ControlTallyOutput; otherwise
            // these columns are skipped and reading goes on with the receive data.
            if (tallyOut != null)
            {
                //ピン制御
                for (int i = 0; i <= (int)TallyData.SIZE - 1; i++)
                {
                    //ピン出力方向
                    if (tallyOut.TallyPins.Count - 1 < i) { break; }

                    int pinDirect;
                    // Directions for every pin are stored before any pulse width is read, so a bad
                    // pulse field still leaves all directions set.
                    if (!int.TryParse(ComDataBlock[(int)ColumnOfExternalCommand.PIN_CONTROL  + i], out pinDirect)) { return; }
                    tallyOut.TallyPins[i].PinControl.TrySetValue(pinDirect);
                }
                for (int i = 0; i <= (int)TallyData.SIZE - 1; i++)
                {
                    //ピン出力パルス幅
                    if (tallyOut.TallyPins.Count - 1 < i) { break; }

                    int pinPls;
                    if (!int.TryParse(ComDataBlock[(int)ColumnOfExternalCommand.PIN_PULSE + i], out pinPls)) { return; }
                    tallyOut.TallyPins[i].PalseWidth.TrySetValue(pinPls);
                }
            }

            //送受信リトライ設定 ３次コマンド（受信確認）
            for (int i = 0; i <= 31; i++)
            {
                int receiveCommand;
                // Thirty-two receive values are read as decimal integers, unlike the hexadecimal
                // send bytes.
                if (!int.TryParse(ComDataBlock[(int)ColumnOfExternalCommand.RECEIVE_COMMAND  + i], out receiveCommand)) { return; }
                command.ControlCommunicationCommand.ReceiveCommand[i].TrySetValue(receiveCommand);
            }

            //システムCEC制御 ４次コマンド
            ControlCEC cec = command.ControlCEC;
            // CEC data is read only when the command has a ControlCEC; its no-reply setting uses
            // Convert.ToInt32, which throws on non-numeric text.
            if(cec != null)
            {
                //実行コマンド
                for (int i = 0; i <= (int)CecOutput.SIZE - 1; i++)
                {
                    if (cec.CECOutputs.Count - 1 < i) { break; }

                    int execute;
                    if (!int.TryParse(ComDataBlock[(int)ColumnOfExternalCommand.EXE_COMMAND + i], out execute)) { return; }
                    cec.CECOutputs[i].ControlCommand.TrySetValue(execute);
                }
                //無応答時制御
                cec.ProcessingNoReply.TrySetValue(Convert.ToInt32(ComDataBlock[(int)ColumnOfExternalCommand.CEC_NORESPONSE]));
            }
            

            //送受信リトライ設定 ５次コマンド（送信分割数）
            comCommand.Delimiter.TrySetValue(Convert.ToInt32(ComDataBlock[(int)ColumnOfExternalCommand.COMMAND_DELIMITER]));

            //送受信リトライ設定 ６次コマンド（非主制御表示制御）
            if (!GeneralPurpose.StringFormat.IsHexString(ComDataBlock[(int)ColumnOfExternalCommand.DISPLAY_FLAG])) { return; }
            // The display flag is hexadecimal like the send bytes. The delimiter set just before
            // it is converted as decimal, and it stays stored even if this field fails the hex
            // check.
            comCommand.DisplayFlag.TrySetValue(Convert.ToInt32(ComDataBlock[(int)ColumnOfExternalCommand.DISPLAY_FLAG], 16));
        }


        /// <summary>
        /// エラー番号
        /// </summary>
        private void GetReplyCommandFromString(string column, int index)
        {
            string[] ErrDataBlock = new string[(int)ControlOfFile.COL_ERROR_SIZE];
            GeneralPurpose.StringFormat.mGetParamString(column, ref ErrDataBlock, false);

            //各エラー番号設定
            ReplyCommand reply = this.UnitData.UnitReplyCommand[index];
            // The memo is stored first and unconditionally, before any numeric field is checked.
            reply.Memo.TrySetValue(ErrDataBlock[(int)ColumnOfReplyCommand.REPLY_MEMO]);

            int commandSize;
            if (!int.TryParse(ErrDataBlock[(int)ColumnOfReplyCommand.COMMAND_SIZE], out commandSize)) { return; }
            int judge;
            // Size and judge are both parsed before either is stored, so a failure in either
            // leaves both unchanged.
            if (!int.TryParse(ErrDataBlock[(int)ColumnOfReplyCommand.JUDGE_NUM],out judge)) { return; }

            reply.CommandSize.TrySetValue(commandSize);
            reply.Judge.TrySetValue(judge);

            //データ文字素子配列
            List<SettingItems> commandArray = reply.Command;

            //データ文字代入
            for (int i = 0; i <= (int)ReplyData.SIZE - 1; i++)
            {
                if (!GeneralPurpose.StringFormat.IsHexString(ErrDataBlock[(int)ColumnOfReplyCommand.REPLY_COMMAND + i])) { return; }
                // Reply bytes are hexadecimal, so "FF" becomes 255. The first non-hex field stops
                // the method, so the mask loop is reached only when every reply field passes.
                int replyCommand = Convert.ToInt32(ErrDataBlock[(int)ColumnOfReplyCommand.REPLY_COMMAND + i], 16);

                if(commandArray.Count - 1 < i) { break; }
                commandArray[i].TrySetValue(replyCommand);
            }

            //マスクデータ文字素子配列
            List<SettingItems> maskArray = reply.MaskData;

            //マスクデータ文字代入
            for (int i = 0; i <= (int)ReplyData.SIZE - 1; i++)
            {
                if (!GeneralPurpose.StringFormat.IsHexString(ErrDataBlock[(int)ColumnOfReplyCommand.MASK_DATA + i])) { return; }
                // Mask bytes follow the same hex rule; a bad one leaves the earlier mask bytes
                // stored and the rest untouched.
                int maskData = Convert.ToInt32(ErrDataBlock[(int)ColumnOfReplyCommand.MASK_DATA + i], 16);

                if (maskArray.Count - 1 < i) { break; }
                maskArray[i].TrySetValue(maskData);
            }
        }


        /// <summary>
        /// コマンドボタン
        /// </summary>
        private void getCommandLinkFromString(string column, int index)
        {
            string[] keyStrings = new string[(int)ControlOfFile.COL_COMMANDLINK_SIZE];
            GeneralPurpose.StringFormat.mGetParamString(column, ref keyStrings, false);

            string headString = keyStrings[0];

            int headValue;
            // The second field must parse as an integer, or the button is left as it was.
            if (!int.TryParse(keyStrings[1], out headValue)) { return; }

            //リンク数
            int resultLinkSize;
            // The link count only has to be numeric; the loop below runs over Commandlink.SIZE
            // slots.
            if (!int.TryParse(keyStrings[(int)ColumnOfCommandLink.CONTROL_COMMAND_SIZE], out resultLinkSize)) { return; }

            CommandLink commandLink = this.UnitData.UnitCommandLink[index];

            // The button is cleared only after both header checks pass. A bad header keeps the old
            // button, while a bad link number later leaves a cleared, partly filled one. Toggle
            // and status use Convert.ToInt32 and throw on non-numeric text.
            commandLink.Clear();

            //トグル設定
            commandLink.Toggle = Convert.ToInt32(keyStrings[(int)ColumnOfCommandLink.TOGGLE]);
            //起動ステータス設定
            commandLink.StartupStatus = Convert.ToInt32(keyStrings[(int)ColumnOfCommandLink.STATUS]);
            
            // Every slot is parsed, but only numbers from 1 to the count of external commands are
            // kept. With 32 commands, 0 and 40 are skipped, so LinkData holds valid command
            // numbers in file order.
            for (int i = 0; i <= (int)Commandlink.SIZE - 1; i++)
            {
                int linkNumber;
                if (!int.TryParse(keyStrings[(int)ColumnOfCommandLink.CONTROL_COMMAND + i], out linkNumber)) { return; }

                //① コマンド実行していなければ 0
                //② コマンド実行していれば　１ ～ 168 （機種により異なる）
                if ((1 <= linkNumber) && this.UnitData.UnitExternalCommand.Length >= linkNumber)
                {
                    commandLink.LinkData.Add(linkNumber);
                }
            }
        }

    }
}
