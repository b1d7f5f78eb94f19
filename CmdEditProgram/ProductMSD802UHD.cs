/*
 * Supplies the MSD-802UHD defaults to the Product base class by overriding its factory methods.
 * These cover fixed hardware, editing and port limits, and the starting serial settings for four
 * RS ports. They also build the ordered list of command links, three contact-closure pins, the CEC
 * component, the SCI choices and the port-name bit map. The RS and CEC builders read their counts
 * back through UnitSpecifications rather than from the local values in the specification methods.
 * The command-link builder passes one IDPublisher to every MakeCommandLinkToggleOrSingle call, so
 * the order of those calls fixes the order of the result.
 */
using CmdEditProgram.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    class ProductMSD802UHD : Product
    {
        /// <summary>
        /// ハードウェア固有の情報を返します。
        /// </summary>
        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            var inputMax = 8;
            var outputMax = 2;
            var commandMax = 9;
            return new HardwareSpecifications(inputMax, outputMax, commandMax);
        }

        /// <summary>
        /// コマンド編集固有の情報を返します。
        /// </summary>
        protected override CommandEditSpecifications GetCommandEditSpecifications()
        {
            var commandNameMaxLength = 32;
            var commandNameMinLength = 30;
            var linkNameMaxLength = 32;
            var connectProtocolTextBoxMaxLength = 59;
            var connectProtocolTextBoxMaxRow = 9;

            // All five arguments are int and are matched by position, so swapping two of them
            // would still compile while silently exchanging limits such as 59 and 9.
            return new CommandEditSpecifications(commandNameMaxLength,
                                                                    commandNameMinLength,
                                                                    linkNameMaxLength,
                                                                    connectProtocolTextBoxMaxLength,
                                                                    connectProtocolTextBoxMaxRow);
        }

        /// <summary>
        /// ポート固有の情報を返します。
        /// </summary>
        protected override PortSpecifications GetPortSpecifications()
        {
            // Four RS ports is the count GetProductInitializeRSCommunication reads back through
            // UnitSpecifications.PortSpec; it must not exceed the four entries of that method's
            // connect list.
            var numberOfPortRS = 4;
            var numberOfPortLAN = 8;
            return new PortSpecifications(numberOfPortRS, numberOfPortLAN);
        }

        /// <summary>
        /// 製品RS通信コンポーネントのデフォルト設定を作成して返します。
        /// </summary>
        public override List<RSCommunication> GetProductInitializeRSCommunication()
        {
            List<RSCommunication> result = new List<RSCommunication>();

            // With four RS ports the loop runs i = 0..3 and pairs them with RS1, OUT1B_RS,
            // OUT2B_RS and IN8_RS in turn. A count above four would index past connectPortTypeList
            // and throw ArgumentOutOfRangeException.
            var portNum = UnitSpecifications.PortSpec.NumberOfPortRS;
            // One set of serial parameters (9600 bps, 8 data bits, no parity, 1 stop bit) is built
            // once and passed to every port through Clone.
            SerialCommunicationParameters serialCommunicationParameters = new SerialCommunicationParameters();
            serialCommunicationParameters.BaudRate = BaudRate.Bps_9600;
            serialCommunicationParameters.DataBits = DataBit.Bit_8;
            serialCommunicationParameters.Parity = ParityCheck.None;
            serialCommunicationParameters.StopBits = StopBit.Bit_1;
            var connectPortTypeList = new List<PortType>() { PortType.RS1, PortType.OUT1B_RS, PortType.OUT2B_RS, PortType.IN8_RS };
            var connectIndex = 0;
            for (var i = 0; i <= portNum - 1; i++)
            {
                // A new Receive/Transmitter choice is built for each port, and every port here
                // gets 0, the Receive key, as the second ValueMap argument.
                var port = new SettingItems(new ValueMap(
                new List<Parameter>()
                {
                        new Parameter(0, "Receive"),
                        new Parameter(1, "Transmitter"),
                },
                0));
                // connectIndex rises in step with i, so port i always takes entry i of
                // connectPortTypeList.
                var connectPort = connectPortTypeList[connectIndex];
                result.Add(new RSCommunication(connectPort, port.Clone(), serialCommunicationParameters.Clone()));
                connectIndex++;
            }
            return result;
        }

        /// <summary>
        /// 製品コマンドIDリストのデフォルト設定を作成して返します。
        /// </summary>
        public override List<CommandLink> GetProductInitializeCommandLinkList()
        {
            var result = new List<CommandLink>();
            // One IDPublisher starting from 0 is shared by every call below, so adding, removing
            // or reordering calls changes the order of the links and whatever point hands to each
            // of them.
            var point = new IDPublisher(0);

            //コマンドA～I：一致⇒実行/不一致⇒解除
            var commandList = "ABCDEFGHI".ToCharArray().Select(x => x.ToString()).ToArray();
            // Nine passes build COMMAND A to COMMAND I. Each pass gives GetTypeCommand its letter
            // and passes true as the last argument, while every later call in this method passes
            // false.
            for (var index = 0; index <= commandList.Length - 1; index++)
            {
                var name = "COMMAND " + commandList[index];
                result.AddRange(MakeCommandLinkToggleOrSingle(name, ExecutionConditionInfoFactory.GetTypeCommand(commandList[index]), point, true));
            }
            //POWER ON
            result.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_POWER + " " + Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), point, false));
            //DISPLAY1 POWER ON
            result.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + "1 " + Resources.STR_POWER + " " + Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, 1), point, false));
            //DISPLAY1 POWER OFF
            result.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + "1 " + Resources.STR_POWER + " " + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(0, 1), point, false));
            //DISPLAY2 POWER ON
            result.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + "2 " + Resources.STR_POWER + " " + Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, 2), point, false));
            //DISPLAY2 POWER OFF
            result.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + "2 " + Resources.STR_POWER + " " + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(0, 2), point, false));

            //OUT1B/2B：映像入力1～8⇒一致⇒実行/不一致⇒解除
            //OUT1B/2B：IN8⇒一致⇒実行/不一致⇒解除
            for (var output = 1; output <= 2; output++)
            {
                // For each output the order is video IN1–IN8, video OFF, audio IN1–IN8 and audio
                // OFF, with OFF passed as input 0. Two outputs give 2 × 18 = 36 calls, which with
                // 9 commands and 5 power/display entries makes 50 calls in all.
                for (var input = 1; input <= 8; input++)
                {
                    // Output 2 and input 5 give the label STR_VIDEO + ":" + STR_OUT + "2-" +
                    // STR_IN + "5".
                    result.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + output.ToString() + "-" + Resources.STR_IN + input.ToString(), ExecutionConditionInfoFactory.GetTypeVideoChannel(output, input), point, false));
                }
                result.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + output.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeVideoChannel(output, 0), point, false));
                for (var input = 1; input <= 8; input++)
                {
                    result.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + output.ToString() + "-" + Resources.STR_IN + input.ToString(), ExecutionConditionInfoFactory.GetTypeAudioChannel(output, input), point, false));
                }
                result.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + output.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeAudioChannel(output, 0), point, false));
            }

            return result;
        }

        /// <summary>
        /// 製品コンタクトクロージャコンポーネントのデフォルト設定を作成して返します。
        /// </summary>
        protected override ControlTallyOutput GetControlTallyOutput()
        {
            // Three pins numbered 1–3. The pinControl and palseWidth lists below are each sized
            // pinNoList.Count * 3 = 9.
            var pinNoList = new List<int>() { 1, 2, 3 };

            var parameterList = new List<Parameter>();
            parameterList.Add(new Parameter(0, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1));
            parameterList.Add(new Parameter(1, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2));
            parameterList.Add(new Parameter(2, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3));
            parameterList.Add(new Parameter(3, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4));

            var pinControl = new List<SettingItems>();
            // Enumerable.Repeat yields the same SettingItems reference nine times, so every entry
            // is one shared object built from the four CONTROL parameters, with 3 (the CONTROL4
            // key) as the second argument.
            pinControl.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(parameterList.ToArray(), 3)), pinNoList.Count * 3));

            // f1 accepts 0, or a multiple of 10 from 100 through 9990. For example, 0 and 150
            // pass, while 50 (below 100) and 155 (not a multiple of 10) fail.
            Func<int, bool> f1 = (x) => x == 0 || (100 <= x && x <= 9990 && x % 10 == 0) ? true : false;
            var palseWidth = new List<SettingItems>();
            // This is likewise one shared SettingItems reference repeated nine times, built over
            // 0–9990 with f1 as its check.
            palseWidth.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(0, 9990, 0), f1), pinNoList.Count * 3));

            var settingInfoList = new List<TallyPin>();
            // Enumerable.Range(1, 1) yields only i = 1, which produces pins (1,1), (1,2) and
            // (1,3). Each pin takes element 1 of pinControl and palseWidth, which is the shared
            // instance in both lists.
            settingInfoList.AddRange(Enumerable.Range(1, 1).SelectMany(i => Enumerable.Select(pinNoList, j => new ContactClosurePin(i, j, pinControl[i], palseWidth[i]))));

            // The port number passed in is 0x2000, taken from GetPortNumberInTallyOutput.
            return new ControlTallyOutput(GetPortNumberInTallyOutput(), settingInfoList);
        }

        /// <summary>
        /// 製品CECコンポーネントのデフォルト設定を作成して返します。
        /// </summary>
        protected override ControlCEC GetControlCEC()
        {
            // OutputMax is read through UnitSpecifications, not by calling
            // GetHardwareSpecifications, and is handed to the factory together with port 0x4000.
            var maxOutB = UnitSpecifications.HardwareSpec.OutputMax;
            return ControlCECFactory.CreateInstanceInHasOutB(GetPortNumberInCEC(), maxOutB);
        }

        /// <summary>
        /// 製品TALLY/OUTコンポーネントに対応するポート番号（Unsigned Integer型）を返します
        /// </summary>
        protected override int GetPortNumberInTallyOutput()
        {
            return 0x2000;
        }

        /// <summary>
        /// 製品CECコンポーネントに対応するポート番号（Unsigned Integer型）を返します
        /// </summary>
        protected override int GetPortNumberInCEC()
        {
            return 0x4000;
        }

        /// <summary>
        /// 製品毎のメニュー通信コマンドと紐づいている通信コマンド情報を設定する。
        /// </summary>
        protected override void SetUnitMenuCommandTable()
        {
            //デフォルトのメニュー通信コマンドと紐づいている通信コマンド情報を設定
            base.SetUnitMenuCommandTable();

            //機能毎のメニューに対して上書き設定可能
            UnitMenuCommandTable[ProductCommand.GET_SCI_CONNECT] = CommandTableCollection.TableGetSCIConnect.GetClientAppSideCommandInfoDefault();
            // Like the GET_SCI_CONNECT line above, this follows base.SetUnitMenuCommandTable, so
            // it replaces whatever the base stored under this key.
            UnitMenuCommandTable[ProductCommand.SET_SCI_CONNECT] = CommandTableCollection.TableSetSCIConnect.GetClientAppSideCommandInfoDefault();
        }
        /// <summary>
        /// 初期SCI情報
        /// </summary>
        /// <returns></returns>
        public override SettingItems GetProductInitializeSCIConnect()
        {
            // Four SCI choices keyed 0–3 (OFF, OUT1B, OUT2B, IN8), with 0 (OFF) as the second
            // argument. The non-OFF labels name the same ports as OUT1B_RS, OUT2B_RS and IN8_RS in
            // the RS connect list.
            var mp = new ValueMap(new List<Parameter>()
            {
                new Parameter(0, Resources.STR_OFF),
                new Parameter(1, Resources.STR_OUT + "1B"),
                new Parameter(2, Resources.STR_OUT + "2B"),
                new Parameter(3, Resources.STR_IN + "8")}.ToArray(), 0);

            var item = new SettingItems(mp);

            return item;
        }
        /// <summary>
        /// 製品ポート名のデフォルト値（UIに表示するポート名。ビット位置はポート番号で、結果のアクセスにも使用。
        /// 特定のビットを参照する場合は、このメソッドを上書きしてください。）
        /// </summary>
        protected override Dictionary<PortType, BitData> GetPortName()
        {
            // Bits 0–12 are used without gaps: the four RS types take bits 0–3 in the same order
            // as the RS connect list, LAN1–LAN8 take bits 4–11, and Loop Back takes bit 12.
            return new Dictionary<PortType, BitData>()
            {
                {PortType.RS1, new BitData("RS1", 0)},
                {PortType.OUT1B_RS, new BitData("OUT1B RS", 1)},
                {PortType.OUT2B_RS, new BitData("OUT2B RS", 2)},
                {PortType.IN8_RS, new BitData("IN8 RS", 3)},
                {PortType.LAN1, new BitData("LAN1", 4)},
                {PortType.LAN2, new BitData("LAN2", 5)},
                {PortType.LAN3, new BitData("LAN3", 6)},
                {PortType.LAN4, new BitData("LAN4", 7)},
                {PortType.LAN5, new BitData("LAN5", 8)},
                {PortType.LAN6, new BitData("LAN6", 9)},
                {PortType.LAN7, new BitData("LAN7", 10)},
                {PortType.LAN8, new BitData("LAN8", 11)},
                {PortType.LoopBack, new BitData("Loop Back", 12)}
            };
        }

        /// <summary>
        /// この製品のProductName。
        /// 製品に応じてoverrideしてください。
        /// </summary>
        public override string ProductName
        {
            // The auto-property starts as "MSD-802UHD"; the protected setter lets a subclass
            // assign another name.
            get;
            protected set;
        } = "MSD-802UHD";
    }
}
