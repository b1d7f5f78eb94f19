/*
 * Supplies the fixed configuration of a seven-input, one-output unit as overrides of Product:
 * hardware, command-editing, port, tally and CEC specifications, plus the initial RS, command-link
 * and SCI connect settings, the menu command table and the web port names. Most methods build
 * their result from literals. GetControlCEC reads OutputMax from UnitSpecifications.HardwareSpec,
 * so that specification must already exist when it runs. In GetProductInitializeCommandLinkList,
 * one IDPublisher is shared by every link-building call and by extra Publish calls placed between
 * groups, so their order matters.
 */
using System.Collections.Generic;
using System.Linq;

using CmdEditProgram.Properties;

namespace CmdEditProgram
{
    /// <summary>
    /// 製品 MSD-701UHDクラス
    /// </summary>
    internal class ProductMSD701UHD : Product
    {
        /// <summary>
        /// 製品名の取得と設定
        /// </summary>
        public override string ProductName { get; protected set; } = "MSD-701UHD";
        /// <summary>
        /// ハードウェア情報を取得する
        /// </summary>
        /// <returns>指定されたハードウェア情報</returns>
        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            // Seven inputs and one output. The command-link loops repeat these counts as the
            // literals 7 and 1, while GetControlCEC reads the output count from the hardware
            // specification.
            int input = 7;
            int output = 1;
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
            // condition, link destination (37), VLAN.
            int command = 32;
            int command_name = 30;
            int execution_condition = 32;
            int link_destination = 37;
            int vlan = 9;
            return new CommandEditSpecifications(command, command_name, execution_condition, link_destination, vlan);
        }
        /// <summary>
        /// ポート情報を取得する
        /// </summary>
        /// <returns>指定された設定情報</returns>
        protected override PortSpecifications GetPortSpecifications()
        {
            // Two RS ports, matching the two entries built in GetProductInitializeRSCommunication.
            int rs = 2;
            int lan = 8;
            return new PortSpecifications(rs, lan);
        }
        /// <summary>
        /// 初期化で必要なRS232C情報を取得する
        /// </summary>
        /// <returns>指定されたRS232C情報</returns>
        public override List<RSCommunication> GetProductInitializeRSCommunication()
        {
            List<RSCommunication> rs232cList = new List<RSCommunication>();
            int rsNumber = 2;
            SerialCommunicationParameters serialCommunication = new SerialCommunicationParameters();
            serialCommunication.Parameter = 12;
            // RS1 goes to the first pass and OUT1B_RS to the second. rsNumber must not exceed this
            // list's length, or ports[index] throws ArgumentOutOfRangeException.
            List<PortType> ports = new List<PortType>
            {
                PortType.RS1,
                PortType.OUT1B_RS,
            };
            int index = 0;
            for (int i = 0; i <= rsNumber - 1; i++)
            {
                // A new Receive (0) / Transmitter (1) item is built on each pass, and its Clone()
                // is what gets stored, together with a Clone() of the shared serial parameters.
                SettingItems dataFlow = new SettingItems(new ValueMap(new[]
                {
                        new Parameter(0, "Receive"),
                        new Parameter(1, "Transmitter"),
                    }, 0));
                PortType port = ports[index];
                rs232cList.Add(new RSCommunication(port, dataFlow.Clone(), serialCommunication.Clone()));
                index++;
            }
            return rs232cList;
        }
        /// <summary>
        /// 初期化で必要なコマンドリンク情報を取得する
        /// </summary>
        /// <returns>指定されたコマンドリンク情報</returns>
        public override List<CommandLink> GetProductInitializeCommandLinkList()
        {
            List<CommandLink> commandLinks = new List<CommandLink>();
            // One publisher, started at 0, is shared by every link-building call and by the bare
            // Publish calls below, so moving any of those calls changes what later calls work
            // with.
            IDPublisher id = new IDPublisher(0);

            // Nine one-letter names, A to I, each producing a command link with true as the last
            // argument.
            var commandName = "ABCDEFGHI".ToCharArray().Select(val => val.ToString()).ToArray();
            for (int i = 0; i <= commandName.Length - 1; i++)
            {
                string str = "COMMAND " + commandName[i];
                commandLinks.AddRange(MakeCommandLinkToggleOrSingle(str, ExecutionConditionInfoFactory.GetTypeCommand(commandName[i]), id, true));
            }

            // Only Power On is added; no Standby link is built here.
            commandLinks.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_POWER + " " + Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), id, false));

            // A single display, number 1, gets an On call (first argument 1) and an Off call
            // (first argument 0).
            int disp = 1;
            commandLinks.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + (disp) + " " + Resources.STR_POWER + " " + Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, disp), id, false));
            commandLinks.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + (disp) + " " + Resources.STR_POWER + " " + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(0, disp), id, false));
            // Publish is called twice with its results discarded, acting only on the shared
            // publisher between the display group and the routing group.
            id.Publish();
            id.Publish();

            // Runs once, for output 1. Inputs 1 to 7 each get a video route and an audio route,
            // and each kind ends with an Off route passing input 0.
            for (int output = 1; output <= 1; output++)
            {
                for (int input = 1; input <= 7; input++)
                {
                    commandLinks.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + (output) + "-" + Resources.STR_IN + (input), ExecutionConditionInfoFactory.GetTypeVideoChannel(output, input), id, false));
                }
                // A further discarded Publish call sits between the last video input route and the
                // video Off route. Another sits in the same place for audio, so the method makes
                // 28 link calls and 4 bare Publish calls in all.
                id.Publish();
                commandLinks.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + (output) + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeVideoChannel(output, 0), id, false));
                for (int input = 1; input <= 7; input++)
                {
                    commandLinks.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + (output) + "-" + Resources.STR_IN + (input), ExecutionConditionInfoFactory.GetTypeAudioChannel(output, input), id, false));
                }
                id.Publish();
                commandLinks.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + (output) + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeAudioChannel(output, 0), id, false));
            }
            return commandLinks;
        }
        /// <summary>
        /// TALLY出力の値を制御する機能の情報取得
        /// </summary>
        /// <returns>TALLY出力を制御する機能の値</returns>
        protected override ControlTallyOutput GetControlTallyOutput()
        {
            // Three pin numbers per channel. Nine items are sized below (3 × 3), but only one
            // channel is built.
            var pinNoList = new List<int> { 1, 2, 3 };
            List<Parameter> listParameter = new List<Parameter>();
            listParameter.Add(new Parameter(0, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1));
            listParameter.Add(new Parameter(1, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2));
            listParameter.Add(new Parameter(2, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3));
            listParameter.Add(new Parameter(3, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4));
            List<SettingItems> pinControl = new List<SettingItems>();
            // Select runs new SettingItems for every element, so each of the nine entries is its
            // own object, with four choices 0 to 3 and 3 as the second ValueMap argument.
            pinControl.AddRange(Enumerable.Range(0, pinNoList.Count * 3).Select(_ => new SettingItems(new ValueMap(listParameter.ToArray(), 3))));

            // Accepts 0, or any multiple of 10 from 100 through 9990. For example, 100 and 5000
            // pass, while 99, 2005 and 9995 fail.
            bool palseWidthCheck(int val)
            {
                if (val == 0) { return true; }

                if ((100 <= val && val <= 9990) && (val % 10 == 0)) { return true; }

                return false;
            }

            List<SettingItems> palseWidth = new List<SettingItems>();
            // Each pulse-width item pairs ValueMap(0, 9990) with palseWidthCheck as its validator,
            // and each is built separately.
            palseWidth.AddRange(Enumerable.Range(0, pinNoList.Count * 3).Select(_ => new SettingItems(new ValueMap(0, 9990), palseWidthCheck)));
            List<TallyPin> tallyPins = new List<TallyPin>();
            // Only channel 1 is built, giving three pins. A pin's items sit at index (channel - 1)
            // × 3 + pinNo - 1, so channel 1, pin 3 uses index 2.
            tallyPins.AddRange(Enumerable.Range(1, 1).
                                SelectMany(channel =>
                                            pinNoList.Select(pinNo =>
                                                        new ContactClosurePin(channel, pinNo, pinControl[(channel - 1) * pinNoList.Count + pinNo - 1], palseWidth[(channel - 1) * pinNoList.Count + pinNo - 1]))));

            return new ControlTallyOutput(GetPortNumberInTallyOutput(), tallyPins);
        }
        /// <summary>
        /// CECコマンド送出機能の値を取得
        /// </summary>
        /// <returns>CECコマンド送出機能の値</returns>
        protected override ControlCEC GetControlCEC()
        {
            var retryOver = new SettingItems(new ValueMap(new[]
            {
                new Parameter(0, Resources.STR_EXTERNAL_COMMAND_RETRY_OVER1),
                new Parameter(1, Resources.STR_EXTERNAL_COMMAND_RETRY_OVER2),
            }, 0));
            // number is twice the output count, so controlCommand holds one item per HDMI channel
            // followed by one per HDBaseT channel.
            int numberOfOutput = UnitSpecifications.HardwareSpec.OutputMax;
            int number = numberOfOutput * 2;
            var HDMIChannelList = Enumerable.Range(1, numberOfOutput).ToList();

            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter(0, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND1));
            parameters.Add(new Parameter(1, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND2));
            parameters.Add(new Parameter(2, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND3));
            List<SettingItems> controlCommand = new List<SettingItems>();
            controlCommand.AddRange(Enumerable.Range(0, number).Select(_ => new SettingItems(new ValueMap(parameters.ToArray(), 0))));
            var cecOutput = new List<CECOutput>();
            // HDMI channels 1 to numberOfOutput use controlCommand[0] to
            // controlCommand[numberOfOutput - 1].
            cecOutput.AddRange(Enumerable.Range(0, HDMIChannelList.Count).Select(index =>
                        new CECOutput(
                            HDMIChannelList[index], ChannelType.HDMI, controlCommand[index])));
            // HDBaseT channel numbers start at numberOfOutput and take controlCommand from index
            // numberOfOutput onward. With OutputMax 1, HDMI channel 1 gets controlCommand[0] and
            // HDBaseT channel 1 gets controlCommand[1].
            var HDBaseTChannelList = Enumerable.Range(numberOfOutput, number - numberOfOutput).ToList();
            cecOutput.AddRange(Enumerable.Range(0, HDBaseTChannelList.Count).Select(index =>
                        new CECOutput(
                            HDBaseTChannelList[index], ChannelType.HDBaseT, controlCommand[numberOfOutput + index])));
            return new ControlCEC(GetPortNumberInCEC(), retryOver, cecOutput);
        }
        /// <summary>
        /// 初期化に必要なSCIのコネクト情報を取得する
        /// </summary>
        /// <returns>初期化に必要なSCIのコネクト情報</returns>
        public override SettingItems GetProductInitializeSCIConnect()
        {
            // Two SCI connect choices: STR_OFF as 0, and STR_OUT followed by 1B as 1, with 0
            // passed as the second ValueMap argument.
            List<Parameter> listParameter = new List<Parameter>();
            listParameter.Add(new Parameter(0, Resources.STR_OFF));
            listParameter.Add(new Parameter(1, Resources.STR_OUT + "1B"));
            return new SettingItems(new ValueMap(listParameter.ToArray(), 0));
        }
        /// <summary>
        /// TALLY出力をビット演算で使用するポート番号を取得
        /// </summary>
        /// <returns>ポート番号</returns>
        protected override int GetPortNumberInTallyOutput()
        {
            // 8192 is 2 to the power 13, a single set bit for bitwise use.
            return 8192;
        }
        /// <summary>
        /// CECをビット演算で使用するポート番号を取得
        /// </summary>
        /// <returns>ポート番号</returns>
        protected override int GetPortNumberInCEC()
        {
            // 16384 is 2 to the power 14, one bit above the tally value.
            return 16384;
        }
        /// <summary>
        /// ユニットメニューコマンドテーブルの設定
        /// </summary>
        protected override void SetUnitMenuCommandTable()
        {
            // Base entries are set first; the SCI connect get and set commands are then added
            // using their default client-side info, with null passed.
            base.SetUnitMenuCommandTable();

            UnitMenuCommandTable[ProductCommand.GET_SCI_CONNECT] = CommandTableCollection.TableGetSCIConnect.GetClientAppSideCommandInfoDefault(null);

            UnitMenuCommandTable[ProductCommand.SET_SCI_CONNECT] = CommandTableCollection.TableSetSCIConnect.GetClientAppSideCommandInfoDefault(null);
        }
        /// <summary>
        /// Web表示するポート名リストの取得
        /// </summary>
        /// <returns>Web表示するポート名リスト</returns>
        protected override Dictionary<PortType, BitData> GetPortName()
        {
            // Keys must be unique, or the collection initializer throws ArgumentException. The
            // numbers differ for every port: 0 and 1 for the RS ports, then 4 to 12.
            return new Dictionary<PortType, BitData>{
                 { PortType.RS1, new BitData("RS1", 0) },
                 { PortType.OUT1B_RS, new BitData("OUT1B RS", 1) },
                 { PortType.LAN1, new BitData("LAN1", 4) },
                 { PortType.LAN2, new BitData("LAN2", 5) },
                 { PortType.LAN3, new BitData("LAN3", 6) },
                 { PortType.LAN4, new BitData("LAN4", 7) },
                 { PortType.LAN5, new BitData("LAN5", 8) },
                 { PortType.LAN6, new BitData("LAN6", 9) },
                 { PortType.LAN7, new BitData("LAN7", 10) },
                 { PortType.LAN8, new BitData("LAN8", 11) },
                 { PortType.LoopBack, new BitData("Loop Back", 12) }
             };
        }

    }
}
