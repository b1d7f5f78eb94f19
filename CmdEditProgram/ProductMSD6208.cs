/*
 * Supplies the fixed configuration of an eight-input, eight-output unit as overrides of Product:
 * hardware, command-editing, port, tally and CEC specifications, plus the initial RS communication
 * entries, command-link list, menu command table and web port names. Most methods build their
 * result from literals. Two methods depend on others: GetControlCEC reads OutputMax from
 * UnitSpecifications.HardwareSpec, so that specification must already exist when it runs, and the
 * tally and CEC results carry the port numbers returned by GetPortNumberInTallyOutput and
 * GetPortNumberInCEC. In GetProductInitializeCommandLinkList, one IDPublisher is shared across
 * every link-building call, so the order of those calls matters.
 */
using System.Collections.Generic;
using System.Linq;

using CmdEditProgram.Properties;

namespace CmdEditProgram
{
    /// <summary>
    /// 製品 MSD-6208クラス
    /// </summary>
    internal class ProductMSD6208 : Product
    {
        /// <summary>
        /// 製品名の取得と設定
        /// </summary>
        public override string ProductName { get; protected set; } = "MSD-6208";
        /// <summary>
        /// ハードウェア情報を取得する
        /// </summary>
        /// <returns>指定されたハードウェア情報</returns>
        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            // Eight inputs and eight outputs. The command-link loops below repeat these counts as
            // the literal bound 8, so changing the values here does not change that list.
            int input = 8;
            int output = 8;
            int power_pin = 9;
            return new HardwareSpecifications(input, output, power_pin);
        }
        /// <summary>
        /// コマンド編集の情報を取得する
        /// </summary>
        /// <returns>指定されたコマンド編集の情報</returns>
        protected override CommandEditSpecifications GetCommandEditSpecifications()
        {
            // Limits are passed positionally in the order command, command name, execution
            // condition, link destination, VLAN, so the argument order must match the constructor.
            int command = 32;
            int command_name = 30;
            int execution_condition = 32;
            int link_destination = 180;
            int vlan = 9;
            return new CommandEditSpecifications(command, command_name, execution_condition, link_destination, vlan);
        }
        /// <summary>
        /// ポート情報を取得する
        /// </summary>
        /// <returns>指定された設定情報</returns>
        protected override PortSpecifications GetPortSpecifications()
        {
            // Eleven RS ports, matching the eleven entries built in
            // GetProductInitializeRSCommunication, whose loop bound is a separate literal.
            int rs = 11;
            int lan = 8;
            return new PortSpecifications(rs, lan);
        }
        /// <summary>
        /// 初期化で必要なRS232C情報を取得する
        /// </summary>
        /// <returns>指定されたRS232C情報</returns>
        public override List<RSCommunication> GetProductInitializeRSCommunication()
        {
            List<RSCommunication> rsCommunications = new List<RSCommunication>();
            int rs_number = 11;
            // One parameter object is prepared with Parameter set to 12, and each RS entry is
            // given the result of its Clone() call rather than this object itself.
            SerialCommunicationParameters serial_communication = new SerialCommunicationParameters();
            serial_communication.Parameter = 12;
            // List order decides which port each loop pass receives: pass 0 gets RS1 and pass 10
            // gets OUT8. The list must hold at least rs_number entries, or ports[index] throws
            // ArgumentOutOfRangeException.
            List<PortType> ports = new List<PortType>
            {
                PortType.RS1,
                PortType.OUT1B_RS,
                PortType.OUT2B_RS,
                PortType.OUT1B_LAN,
                PortType.OUT2B_LAN,
                PortType.OUT3B_LAN,
                PortType.OUT4B_LAN,
                PortType.OUT5,
                PortType.OUT6,
                PortType.OUT7,
                PortType.OUT8,
            };
            int index = 0;
            // index starts at 0 and is incremented once per pass, so it always equals i inside the
            // loop.
            for (int i = 0; i <= rs_number - 1; i++)
            {
                // A new two-choice data-flow item, Receive (0) or Transmitter (1) with 0 as the
                // second ValueMap argument, is built on every pass, and only its Clone() is
                // stored.
                SettingItems dataFlow = new SettingItems(
                    new ValueMap(new[]
                    {
                        new Parameter(0, "Receive"),
                        new Parameter(1, "Transmitter"),
                    }, 0));
                PortType port = ports[index];
                rsCommunications.Add(new RSCommunication(port, dataFlow.Clone(), serial_communication.Clone()));
                index++;
            }
            return rsCommunications;
        }
        /// <summary>
        /// 初期化で必要なコマンドリンク情報を取得する
        /// </summary>
        /// <returns>指定されたコマンドリンク情報</returns>
        public override List<CommandLink> GetProductInitializeCommandLinkList()
        {
            List<CommandLink> commandLinks = new List<CommandLink>();
            // One publisher, started at 0, is passed to every MakeCommandLinkToggleOrSingle call
            // below. The calls share its state, so reordering the groups changes what each call
            // works with.
            IDPublisher id = new IDPublisher(0);
            // Splits the string into nine one-letter names, A through I, giving labels COMMAND A
            // to COMMAND I.
            var commandName = "ABCDEFGHI".ToCharArray().Select(x => x.ToString()).ToArray();
            for (int i = 0; i <= commandName.Length - 1; i++)
            {
                string str = "COMMAND " + commandName[i];
                // Only these command links pass true as the last argument; every later group
                // passes false.
                commandLinks.AddRange(MakeCommandLinkToggleOrSingle(str, ExecutionConditionInfoFactory.GetTypeCommand(commandName[i]), id, true));
            }
            // Power On and Standby get one call each, using the PowerOn and PowerOff link types.
            commandLinks.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_POWER + " " + Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), id, false));
            commandLinks.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_STANDBY, new ExecutionConditionInfo(LinkType.PowerOff), id, false));
            // Each display from 1 to 8 gets an On call (GetTypeDisplay first argument 1) followed
            // by an Off call (first argument 0); for example, disp 3 builds labels from
            // STR_DISPLAY, 3 and the power on/off texts.
            for (int disp = 1; disp <= 8; disp++)
            {
                commandLinks.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + (disp) + " " + Resources.STR_POWER + " " + Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, disp), id, false));
                commandLinks.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + (disp) + " " + Resources.STR_POWER + " " + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(0, disp), id, false));
            }
            // For each of the 8 outputs this adds eight video routes (inputs 1 to 8), a video Off
            // route passing input 0, and then the same for audio: 18 calls per output and 144 in
            // all. Together with 9 command, 2 power and 16 display calls, that makes 171 calls.
            for (int output = 1; output <= 8; output++)
            {
                for (int input = 1; input <= 8; input++)
                {
                    commandLinks.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + (output) + "-" + Resources.STR_IN + (input), ExecutionConditionInfoFactory.GetTypeVideoChannel(output, input), id, false));
                }
                commandLinks.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + (output) + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeVideoChannel(output, 0), id, false));
                for (int input = 1; input <= 8; input++)
                {
                    commandLinks.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + (output) + "-" + Resources.STR_IN + (input), ExecutionConditionInfoFactory.GetTypeAudioChannel(output, input), id, false));
                }
                commandLinks.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + (output) + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeAudioChannel(output, 0), id, false));
            }
            return commandLinks;
        }
        /// <summary>
        /// ユニットメニューコマンドテーブルの設定
        /// </summary>
        protected override void SetUnitMenuCommandTable()
        {
            // Calling the base first lets the two assignments below replace whatever it stored
            // under the same keys.
            base.SetUnitMenuCommandTable();
            // Both the set and get RS communication commands use their default send and process
            // patterns with ValueMap(1, 3).
            UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_SETTING] = CommandTableCollection.TableSetRSCommunicationSetting.GetClientAppSideCommandInfo(
                    PatternSetRSCommunicationSetting.SEND_DEFAULT, PatternSetRSCommunicationSetting.PROCESS_DEFAULT,
                    new ValueMap(1, 3));
            UnitMenuCommandTable[ProductCommand.GET_RS_COMMUNITION_SETTING] = CommandTableCollection.TableGetRSCommunicationSetting.GetClientAppSideCommandInfo(
                    PatternGetRSCommunicationSetting.SEND_DEFAULT, PatternGetRSCommunicationSetting.PROCESS_DEFAULT,
                    new ValueMap(1, 3));
        }
        /// <summary>
        /// TALLY出力の値を制御する機能の情報取得
        /// </summary>
        /// <returns>TALLY出力を制御する機能の値</returns>
        protected override ControlTallyOutput GetControlTallyOutput()
        {
            // Three pin numbers per channel, so three channels give 3 × 3 = 9 tally pins.
            var pinNoList = new List<int> { 1, 2, 3 };
            // Four pin-control choices numbered 0 to 3, with 3 passed as the second ValueMap
            // argument.
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter(0, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1));
            parameters.Add(new Parameter(1, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2));
            parameters.Add(new Parameter(2, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3));
            parameters.Add(new Parameter(3, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4));
            List<SettingItems> pinControl = new List<SettingItems>();
            pinControl.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(parameters.ToArray(), 3)), pinNoList.Count * 3));

            // Accepts 0, or any multiple of 10 from 100 through 9990. For example, 0, 150 and 9990
            // pass, while 50, 105 and 10000 fail.
            bool palseWidthCheck(int val)
            {
                if (val == 0) { return true; }

                if ((100 <= val && val <= 9990) && (val % 10 == 0)) { return true; }

                return false;
            }

            List<SettingItems> palseWidth = new List<SettingItems>();
            // Each pulse-width item pairs the ValueMap(0, 9990) with palseWidthCheck as its
            // validator.
            palseWidth.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(0, 9990), palseWidthCheck), pinNoList.Count * 3));
           
            List<TallyPin> tallyPins = new List<TallyPin>();
                  // Pins are produced channel by channel, for channels 1 to 3 and pins 1 to 3, in
                  // the order (1,1), (1,2), (1,3), (2,1) and so on.
                  tallyPins.AddRange(Enumerable.Range(1, 3).
                         SelectMany(channel =>
                                  pinNoList.Select(pinNo =>
                                              new ContactClosurePin(channel, pinNo, pinControl[channel], palseWidth[channel]))));
            // The result carries the tally port number from GetPortNumberInTallyOutput alongside
            // the pins.
            return new ControlTallyOutput(GetPortNumberInTallyOutput(), tallyPins);
        }
        /// <summary>
        /// CECコマンド送出機能の値を取得
        /// </summary>
        /// <returns>CECコマンド送出機能の値</returns>
        protected override ControlCEC GetControlCEC()
        {
            // Two retry-over choices, 0 and 1, with 0 passed as the second ValueMap argument.
            var retryOver = new SettingItems(new ValueMap(new[]
            {
                new Parameter(0, Resources.STR_EXTERNAL_COMMAND_RETRY_OVER1),
                new Parameter(1, Resources.STR_EXTERNAL_COMMAND_RETRY_OVER2),
            }, 0));
            // The channel count comes from UnitSpecifications.HardwareSpec.OutputMax, so the
            // hardware specification must be set before this runs. There is one HDMI channel per
            // output, numbered from 1.
            int channel = UnitSpecifications.HardwareSpec.OutputMax;
            int number = channel;
            var HDMIChannelList = Enumerable.Range(1, channel).ToList();

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter(0, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND1));
            parameters.Add(new Parameter(1, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND2));
            parameters.Add(new Parameter(2, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND3));
            List<SettingItems> controlCommand = new List<SettingItems>();
            // One control-command item is made per channel, each with three choices numbered 0 to
            // 2.
            controlCommand.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(parameters.ToArray(), 0)), number));

            var cecOutput = new List<CECOutput>();
            // Channel list entry index is paired with controlCommand[index], so HDMI channel 1
            // gets controlCommand[0]; both lists have OutputMax entries.
            cecOutput.AddRange(Enumerable.Range(0, HDMIChannelList.Count).Select(index =>
                        new CECOutput(
                            HDMIChannelList[index], ChannelType.HDMI, controlCommand[index])));

            return new ControlCEC(GetPortNumberInCEC(), retryOver, cecOutput);
        }
        /// <summary>
        /// TALLY出力をビット演算で使用するポート番号を取得
        /// </summary>
        /// <returns>ポート番号</returns>
        protected override int GetPortNumberInTallyOutput()
        {
            // 2048 is 2 to the power 11, a single set bit, which fits its use in bitwise
            // operations.
            return 2048;
        }
        /// <summary>
        /// CECをビット演算で使用するポート番号を取得
        /// </summary>
        /// <returns>ポート番号</returns>
        protected override int GetPortNumberInCEC()
        {
            // 4096 is 2 to the power 12, one bit above the tally value, so the two do not overlap.
            return 4096;
        }
        /// <summary>
        /// Web表示するポート名リストの取得
        /// </summary>
        /// <returns>Web表示するポート名リスト</returns>
        protected override Dictionary<PortType, BitData> GetPortName()
        {
            // Keys must be unique, because a duplicate key in a Dictionary collection initializer
            // throws ArgumentException at run time. The text is the web display name, and the
            // numbers differ for every port, skipping 1, 11, 12 and 15.
            return new Dictionary<PortType, BitData>{
                 { PortType.RS1, new BitData("RS1", 0) },
                 { PortType.LAN1, new BitData("LAN1", 2) },
                 { PortType.LAN2, new BitData("LAN2", 3) },
                 { PortType.LAN3, new BitData("LAN3", 4) },
                 { PortType.LAN4, new BitData("LAN4", 5) },
                 { PortType.LAN5, new BitData("LAN5", 6) },
                 { PortType.LAN6, new BitData("LAN6", 7) },
                 { PortType.LAN7, new BitData("LAN7", 8) },
                 { PortType.LAN8, new BitData("LAN8", 9) },
                 { PortType.LoopBack, new BitData("Loop Back", 10) },
                 { PortType.OUT1B_RS, new BitData("IN5 RS", 13) },
                 { PortType.OUT2B_RS, new BitData("IN6 RS", 14) },
                 { PortType.OUT1B_LAN, new BitData("OUT1B", 16) },
                 { PortType.OUT2B_LAN, new BitData("OUT2B", 17) },
                 { PortType.OUT3B_LAN, new BitData("OUT3B", 18) },
                 { PortType.OUT4B_LAN, new BitData("OUT4B", 19) },
                 { PortType.OUT5, new BitData("OUT5B", 20) },
                 { PortType.OUT6, new BitData("OUT6B", 21) },
                 { PortType.OUT7, new BitData("OUT7B", 22) },
                 { PortType.OUT8, new BitData("OUT8B", 23) }
             };
        }
    }
}
