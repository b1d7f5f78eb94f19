/*
 * Defines one product model by overriding Product. It supplies its sizes and builds default serial
 * and LAN settings, command links, tally pins, CEC control, the command table and port names. LAN
 * defaults are checked by two validators built in GetProductInitializeLANOperation: a port-number
 * rule, and a user-ID rule that relies on IsHalfWidthAlphanumeric. Command links are built from
 * one IDPublisher that SetCount and AddCount move between blocks, so reordering the calls or
 * changing those jumps changes the publisher state each link is built from.
 * SetUnitMenuCommandTable starts from the base table, then clears or replaces LAN and command-link
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    /// <summary>
    /// MSD-V42UC クラス
    /// </summary>

    internal class ProductMSDV42UC : Product
    {
        public override string ProductName { get; protected set; } = "MSD-V42UC";

        /// <summary>
        /// ハードウェア仕様クラス実配列を取得する
        /// </summary>
        /// <returns>ハードウェア仕様クラス実配列</returns>
        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            // The routing loops in GetProductInitializeCommandLinkList use the literals 4 and 2
            // instead of reading these values, so changes must be made in both places.
            int inputMax = 4; // 入力最大数
            int outputMax = 2; // 出力最大数
            int outputMaxL = 6; // Loop出力最大数
            return new HardwareSpecifications(inputMax, outputMax, outputMaxL);
        }

        /// <summary>
        /// コマンド編集に関する仕様クラスのインスタンスを返す
        /// </summary>
        /// <returns>コマンド編集に関する仕様クラスのインスタンス</returns>
        protected override CommandEditSpecifications GetCommandEditSpecifications()
        {
            int charNumMax = 64; // コマンド編集 最大文字数
            int maxCharNumPerRow = 30; // コマンド編集 1コマンド編集に対する最大文字数
            int linkName = 32; // コマンド編集 1コマンド編集に対する最大文字数
            int startUpName = 40; // 起動時 1コマンド編集に対する最大文字数
            int maxRowNum = 9; // コマンド編集 最大行数

            return new CommandEditSpecifications(charNumMax, maxCharNumPerRow, linkName, startUpName, maxRowNum);
        }

        /// <summary>
        /// ポート関係仕様クラスのインスタンスを返す
        /// </summary>
        /// <returns>ポート関係仕様クラスのインスタンス</returns>
        protected override PortSpecifications GetPortSpecifications()
        {
            // GetProductInitializeRSCommunication uses its own literal 3 rather than this value.
            // GetProductInitializeLANOperation reads NumberOfPortLAN from UnitSpecifications, and
            // that count must fit its twelve port types.
            int rs = 3;
            int lan = 12;

            return new PortSpecifications(rs, lan);
        }

        /// <summary>
        /// RS232C通信初期化クラスのインスタンスを返すメソッド
        /// </summary>
        /// <returns>RS232C通信初期化クラスのインスタンス</returns>
        public override List<RSCommunication> GetProductInitializeRSCommunication()
        {
            List<RSCommunication> instances = new List<RSCommunication>();

            // Matches the three entries of portList; a larger value would make portList[addPortID]
            // throw.
            int numberOfPortRS = 3;
            SerialCommunicationParameters rs232Parameters = new SerialCommunicationParameters() { BaudRate = BaudRate.Bps_9600, DataBits = DataBit.Bit_8, Parity = ParityCheck.None, StopBits = StopBit.Bit_1 };
            List<PortType> portList = new List<PortType>()
            {
                PortType.RS1,
                PortType.OUT1B_RS,
                PortType.OUT2B_RS
            };

            // addPortID rises with i, so the two are always equal inside the loop.
            int addPortID = 0;
            for (int i = 0; i <= numberOfPortRS - 1; i++)
            {

                var listparam = new List<Parameter>()
                {
                    new Parameter (0, "Receive"),
                    new Parameter (1, "Transmitter"),
                };
                // i = 0 gives 0 (Receive) for RS1; OUT1B_RS and OUT2B_RS get 1 (Transmitter).
                var value = i <= 0 ? 0 : 1;
                SettingItems receiveTransmitter = new SettingItems(new ValueMap(listparam, value));
                PortType portType = portList[addPortID];

                // Each entry is given Clone() results, not rs232Parameters itself, which every
                // iteration shares.
                instances.Add(
                    new RSCommunication(portType, receiveTransmitter.Clone(), rs232Parameters.Clone()));
                addPortID++;
            }

            return instances;
        }

        /// <summary>
        /// LAN接続情報初期化クラスのインスタンスを返すメソッド
        /// </summary>
        /// <returns>LAN接続情報初期化クラスのインスタンス</returns>
        public override List<LANOperation> GetProductInitializeLANOperation()
        {
            // One LANOperation is made per LAN port, taking port types from portList in order.
            // NumberOfPortLAN above 12 makes portList[portId] throw, and zero yields an empty
            // list.
            var instances = new List<LANOperation>();

            // LAN設定の個数
            int numberOfPortLAN = UnitSpecifications.PortSpec.NumberOfPortLAN;
            // LAN設定のポートタイプ
            List<PortType> portList = new List<PortType>()
            {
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
                PortType.OUT4B_LAN
            };

            // ポート番号　範囲チェック
            Func<int, bool> intRangeMap =
                v =>
                {
                    // Accepts only 23, 80, 1100 and 5000 to 6999: 80 and 6999 pass, 81 and 7000
                    // fail. judge starts false, so |= leaves it equal to the test on the right.
                    var judge = false;
                    // ユーザーポート、システム(範囲:5000 ～ 6999)
                    judge |= (v == 23)
                        || (v == 80)
                        || (v == 1100)
                        || (5000 <= v & v <= 6999);

                    return judge;
                };

            // ユーザーID　範囲チェック
            Func<string, bool> stringRangeMap =
                v =>
                {
                    // 空ユーザーID・半角英数は受理する
                    var judge = v.Length == 0 ? true : IsHalfWidthAlphanumeric(v);
                                        
                    // The empty case is handled here because IsHalfWidthAlphanumeric returns false
                    // for an empty string. A null string throws on v.Length before either check.
                    return judge;
                };
            
            // Unlike the receive port, this 1 to 65535 setting has no validator. This setting and
            // the three below are templates that each port receives through Clone().
            SettingItems entryPort = new SettingItems(new ValueMap(1, 65535, 1100));
            // Port Use
            SettingItems usePort = new SettingItems(new ValueMap(0, 1, 0));
            // IPアドレス
            AddressSetting ipAddress = new AddressSetting(new List<int>() { 192, 168, 1, 198 });
            // Userアドレス
            SettingItemsString userAddress = new SettingItemsString(new StringMap(0, 32), stringRangeMap);

            // portId, i and n - 1 stay equal throughout the loop.
            var portId = 0;
            for (int i = 0; i <= numberOfPortLAN - 1; i++)
            {
                var n = i + 1;
                // 受信クライアント設定
                SettingItems mode = new SettingItems(
                                        new ValueMap(
                                            new List<Parameter> { new Parameter(1, "Transmitter") },
                                            1));
                // LAN設定のポートタイプ取得
                PortType portType = portList[portId];

                // Every n from 1 to 12 takes one of the branches below, which rebuild this setting
                // with defaults of 1100 or 80. For example, i = 8 gives n = 9 and portList[8] =
                // OUT1B_LAN, whose port defaults to 80.
                SettingItems port = new SettingItems(new ValueMap(23, 6999, 1100), intRangeMap);
                // OUTBか否か
                if (1 <= n & n <= 8) // LAN1 ～ LAN8
                {
                    // 受信port
                    port = new SettingItems(new ValueMap(23, 6999, 1100), intRangeMap);
                }
                else if (9 <= n & n <= 12) // OUT1B_LAN ～ LAN12
                {
                    // 受信port
                    port = new SettingItems(new ValueMap(23, 6999, 80), intRangeMap);
                }

                // LAN操作情報インスタンス生成
                instances.Add(
                    new LANOperation(portType,
                    mode.Clone()/*Mode[送受信種別]*/,
                    port/*Port[23 ～ 6999]*/,
                    usePort.Clone()/*Port使用設定[使用しない/使用する]*/,
                    ipAddress.Clone()/*IPアドレス:XXX.XXX.XXX.XXX ※X=0～9*/,
                    entryPort.Clone()/*入力ポートNo[1～65535]*/,
                    userAddress.Clone()/*ユーザーID[半角英数 0～32文字]*/));
                // The port setting is passed as built, without Clone(), because a new one is made
                // on every pass.
                portId++;
            }

            return instances;

        }

        /// <summary>
        /// 文字列から半形英数のみならばTrue、そうでなければFalse
        /// </summary>
        /// <param name="target">確認する文字列</param>
        /// <returns>TrueもしくはFalse</returns>
        static public bool IsHalfWidthAlphanumeric(string target)
        {
            // An empty string returns false before the regex runs, so a caller that accepts empty
            // input must test for it first, as stringRangeMap does.
            if (target.Length <= 0)
            {
                return false;
            }

            // Matches one or more ASCII letters or digits only. A space, a symbol or a full-width
            // character makes IsMatch false, so "Ab12" passes and "Ab-12" fails. A new Regex is
            // built on every call.
            var r = new System.Text.RegularExpressions.Regex("^[a-zA-Z0-9]+$");
            return r.IsMatch(target);
        }

        /// <summary>
        /// コマンドリンク計処理一覧を初期化するメソッド
        /// </summary>
        /// <returns>コマンドリンク計処理</returns>

        public override List<CommandLink> GetProductInitializeCommandLinkList()
        {
            // Order of links: command keys F1 to F9, a jump to 29, power on and standby, a jump to
            // 39, then video and audio routing for the two mains, with a five-count jump after
            // each routing block.
            List<CommandLink> returnList = new List<CommandLink>();

            // ID番号を発行する
            IDPublisher idPublisher = new IDPublisher(0);

            string[] keys = "ABCDEFGHIJK".ToCharArray().Select(n => n.ToString()).ToArray();

            int loopCount = 9;   // コマンドリンクの1ページ毎のコマンド数
            for (int num = 1; num <= loopCount; num++)
            {
                string keyName = "COMMAND F" + num;
                // num 1 maps to key A and num 9 to key I.
                int keyindex = num-1;

                returnList.AddRange(MakeCommandLinkToggleOrSingle(
                                                keyName,
                                                ExecutionConditionInfoFactory.GetTypeCommand(keys[keyindex]),
                                                idPublisher,
                                                true));
            }

            // SetCount gives an absolute position, so the power links start from the same count
            // however far the command-key loop moved the publisher. AddCount below moves relative
            // to the current count instead.
            idPublisher.SetCount(29);

            returnList.AddRange(MakeCommandLinkToggleOrSingle(
                Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON,
                new ExecutionConditionInfo(LinkType.PowerOn),
                idPublisher,
                false));

            returnList.AddRange(MakeCommandLinkToggleOrSingle(
                Properties.Resources.STR_STANDBY,
                new ExecutionConditionInfo(LinkType.PowerOff),
                idPublisher,
                false));

            // 不要なカウントを飛ばす
            idPublisher.SetCount(39);

            // For each main, off (channel 0) comes before inputs 1 to 4, for video and then for
            // audio. Each five-link block is followed by AddCount(5).
            for (int mainIndex = 1; mainIndex <= 2; mainIndex++)
            {
                returnList.AddRange(MakeCommandLinkToggleOrSingle(
                                                Properties.Resources.STR_VIDEO + ":" + Properties.Resources.STR_MAIN + mainIndex + "-" + Properties.Resources.STR_OFF,
                                                ExecutionConditionInfoFactory.GetTypeVideoChannel(mainIndex, 0),
                                                idPublisher,
                                                false
                                                ));

                for (int portIndex = 1; portIndex <= 4; portIndex++)
                {
                    returnList.AddRange(
                        MakeCommandLinkToggleOrSingle(
                            Properties.Resources.STR_VIDEO + ":" + Properties.Resources.STR_MAIN + mainIndex + "-" + Properties.Resources.STR_IN + portIndex,
                            ExecutionConditionInfoFactory.GetTypeVideoChannel(mainIndex, portIndex),
                            idPublisher,
                            false
                            ));
                }

                // 不要なカウントを飛ばす
                idPublisher.AddCount(5);

                // The AddCount(5) before this moves the publisher forward after each five-link
                // block, so the audio block and the next main start further along than their call
                // count alone gives.
                returnList.AddRange(MakeCommandLinkToggleOrSingle(
                                                Properties.Resources.STR_AUDIO + ":" + Properties.Resources.STR_MAIN + mainIndex + "-" + Properties.Resources.STR_OFF,
                                                ExecutionConditionInfoFactory.GetTypeAudioChannel(mainIndex, 0),
                                                idPublisher,
                                                false
                                                ));

                for (int portIndex = 1; portIndex <= 4; portIndex++)
                {
                    returnList.AddRange(
                        MakeCommandLinkToggleOrSingle(
                            Properties.Resources.STR_AUDIO + ":" + Properties.Resources.STR_MAIN + mainIndex + "-" + Properties.Resources.STR_IN + portIndex,
                            ExecutionConditionInfoFactory.GetTypeAudioChannel(mainIndex, portIndex),
                            idPublisher,
                            false
                            ));
                }

                // 不要なカウントを飛ばす
                idPublisher.AddCount(5);

            }

            return returnList;
        }

        /// <summary>
        /// Tally/制御の設定を取得する
        /// </summary>
        /// <returns>Tally/制御の設定</returns>
        protected override ControlTallyOutput GetControlTallyOutput()
        {
            List<int> pinNoList = new List<int> { 1, 2, 3 };
            List<Parameter> listControlItem = new List<Parameter>();

            // 外部コマンド ピン制御
            listControlItem.Add(new Parameter(0, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1));
            listControlItem.Add(new Parameter(1, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2));
            listControlItem.Add(new Parameter(2, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3));
            listControlItem.Add(new Parameter(3, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4));

            List<SettingItems> pinControl = new List<SettingItems>();

            // Enumerable.Repeat gives the same SettingItems object for all nine entries;
            // palseWidth below is built the same way.
            pinControl.AddRange(Enumerable.Repeat(
                new SettingItems(new ValueMap(listControlItem.ToArray(), 3))
                , pinNoList.Count * 3));

            // パルス出力幅0, 100～9990 刻み 10ms
            Func<int, bool> intRangeMap =
                v =>
                {
                    // 0 is accepted alone; otherwise the width must be a multiple of 10 from 100
                    // to 9990. For example, 100 passes but 95 and 10000 fail.
                    if (v == 0)
                    {
                        return true;
                    }
                    // & on two bools evaluates both sides but gives the same result as &&.
                    if ((100 <= v & v <= 9990)
                        & (v % 10 == 0))
                    {
                        return true;
                    }

                    return false;
                };


            List<SettingItems> palseWidth = new List<SettingItems>();

            palseWidth.AddRange(Enumerable.Repeat(
                new SettingItems(new ValueMap(0,
                9990,
                0), intRangeMap)
                , pinNoList.Count * 3));

            // ピンごとにリスト作成
            List<TallyPin> tallyPin = new List<TallyPin>();
            // Enumerable.Range(1, 1) yields only n = 1, so three pins are made, all reading
            // pinControl[1] and palseWidth[1].
            tallyPin.AddRange(Enumerable.Range(1, 1).SelectMany(
                                                    n =>
                                                        pinNoList
                                                        .Select(t => new ContactClosurePin(n, t, pinControl[n], palseWidth[n])))
                );

            return new ControlTallyOutput(GetPortNumberInTallyOutput(), tallyPin);
        }

        /// <summary>
        /// CECの設定を取得する
        /// </summary>
        /// <returns>CECの設定</returns>
        protected override ControlCEC GetControlCEC()
        {
            int numOutMax = UnitSpecifications.HardwareSpec.OutputMax;
            // Passes the CEC port number and the unit's output maximum to the factory.
            return ControlCECFactory.CreateInstanceInOnlyOutA(GetPortNumberInCEC(), numOutMax);
        }

        /// <summary>
        /// タリー出力の取得IDを返す
        /// </summary>
        /// <returns>タリー出力の取得ID</returns>
        protected override int GetPortNumberInTallyOutput()
        {
            // GetControlTallyOutput passes this number into the ControlTallyOutput it builds.
            return 0x01000000;
        }

        /// <summary>
        /// CEC変換出力の取得IDを返す
        /// </summary>
        /// <returns>CEC変換出力の取得ID</returns>
        protected override int GetPortNumberInCEC()
        {
            // GetControlCEC passes this number to ControlCECFactory.
            return 0x02000000;
        }

        protected override void SetUnitMenuCommandTable()
        {
            // The base runs first, so the assignments below are the final values for these keys.
            base.SetUnitMenuCommandTable();

            UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_PORT] = null; // ポートとしても管理されている
            UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_PORT] = null; // ポートとしても管理されている

            // The get and set entries for command-link toggle and start-up are set to null after
            // the base fill.
            UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_TOGGLE] = null;
            UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_START_UP] = null;
            UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_TOGGLE] = null;
            UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_START_UP] = null;
            // LAN operation mode get and set take the default client-side command info of
            // TableGetLANFunction2 and TableSetLANFunction2.
            UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_MODE] = CommandTableCollection.TableGetLANFunction2.GetClientAppSideCommandInfoDefault();
            UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_MODE] = CommandTableCollection.TableSetLANFunction2.GetClientAppSideCommandInfoDefault();
        }

        protected override Dictionary<PortType, BitData> GetPortName()
        {
            // Bit numbers are not contiguous: LoopBack is 0, RS1 is 1, the two OUT-B serial ports
            // are 4 and 5, LAN1 to LAN8 are 12 to 19, and the four OUT-B LAN types are 20 to 23,
            // shown as LAN9 to LAN12. Bits 2, 3 and 6 to 11 are unassigned.
            return new Dictionary<PortType, BitData>
            {
                { PortType.LoopBack, new BitData("Loop Back", 0) },
                { PortType.RS1, new BitData("RS1", 1) },
                { PortType.OUT1B_RS, new BitData("OUT1B RS", 4) },
                { PortType.OUT2B_RS, new BitData("OUT2B RS", 5) },
                { PortType.LAN1, new BitData("LAN1", 12) },
                { PortType.LAN2, new BitData("LAN2", 13) },
                { PortType.LAN3, new BitData("LAN3", 14) },
                { PortType.LAN4, new BitData("LAN4", 15) },
                { PortType.LAN5, new BitData("LAN5", 16) },
                { PortType.LAN6, new BitData("LAN6", 17) },
                { PortType.LAN7, new BitData("LAN7", 18) },
                { PortType.LAN8, new BitData("LAN8", 19) },
                { PortType.OUT1B_LAN, new BitData("LAN9", 20) },
                { PortType.OUT2B_LAN, new BitData("LAN10", 21) },
                { PortType.OUT3B_LAN, new BitData("LAN11", 22) },
                { PortType.OUT4B_LAN, new BitData("LAN12", 23) },
            };
        }

    }

}
