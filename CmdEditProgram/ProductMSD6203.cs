/*
 * Supplies the MSD-6203 settings that the Product base class asks for through its overridable
 * getters. These cover hardware, command-edit and port limits, starting serial settings, default
 * command links, tally pins, CEC outputs and port names. Each getter builds new objects on every
 * call, and the class keeps no state besides ProductName. The command link builder passes one
 * IDPublisher to every MakeCommandLinkToggleOrSingle call and also calls Publish on it directly in
 * between, so the order of those calls matters. The tally and CEC builders take their port numbers
 * from the two small getters near the end, and the CEC builder sizes its outputs from
 * UnitSpecifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    class ProductMSD6203 : Product
    {
        public override string ProductName { get; protected set; } = "MSD-6203";
        /// <summary>
        /// The counts go to HardwareSpecifications in the order inputs, outputs, loop-back value;
        /// the routing loops in the command link list repeat 3 outputs and 8 inputs as literals
        /// rather than reading these.
        /// </summary>
        protected override HardwareSpecifications GetHardwareSpecifications() {
            int inMax = 8;//IN端子の個数
            int outMax = 3;//OUT端子の個数
            int loopBack = 9;//LoopBackポートの値
            return new HardwareSpecifications(inMax, outMax, loopBack);
        }
        /// <summary>
        /// Both conditionMax and actionMax leave out the end entry, so with these numbers a link
        /// holds up to 32 conditions and 80 actions besides its end.
        /// </summary>
        protected override CommandEditSpecifications GetCommandEditSpecifications() {
            int linkMax = 32;//リンクの個数
            int maxLinkMove = 30;//リンクを移動できる数
            int conditionMax = 32;//endを含まないリンク内の最大リンク数
            int actionMax = 80; //endを含まないリンク内の最大アクション数
            int tailPortNumber = 9;//ポートの最大数
            return new CommandEditSpecifications(linkMax, maxLinkMove, conditionMax, actionMax, tailPortNumber);
        }
        protected override PortSpecifications GetPortSpecifications()
        {
            int defaultStandbyOutputs = 6;//Standby時のデフォルトの使用可能ポート
            int portMax = 8;//拡張ポートの最大値
            return new PortSpecifications(defaultStandbyOutputs, portMax);
        }

        /// <summary>
        /// Builds one RSCommunication per pass, taking ports from the front of the list in order;
        /// with count at 6 the result covers RS1, OUT1B_RS, OUT2B_RS, OUT1B_LAN, OUT2B_LAN and
        /// OUT3B_LAN.
        /// </summary>
        public override List<RSCommunication> GetProductInitializeRSCommunication()
        {
            var list = new List<RSCommunication>();

            // count must not exceed the 11 entries in parameter, or parameter[parameterIndex]
            // throws ArgumentOutOfRangeException.
            int count = 6;
            var baudRate = new SerialCommunicationParameters();
            // One baud-rate object set to 12 serves every pass, and each entry receives it through
            // Clone().
            baudRate.Parameter = 12;
            var parameter = new List<PortType>() {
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
            int parameterIndex = 0;
            for (int i = 0; i <= count - 1; i++)
            {
                // The flow choice list is rebuilt on each pass, with 0 meaning Receive and 1
                // Transmitter.
                var serialFlow = new SettingItems(new ValueMap(
                    new List<Parameter>()
                    {
                        new Parameter(0, "Receive"),
                        new Parameter(1, "Transmitter"),
                    },
                    0
                    ));
                var portType = parameter[parameterIndex];
                list.Add(new RSCommunication(portType, serialFlow.Clone(), baudRate.Clone()));
                parameterIndex++;
            }
            return list;
        }

        /// <summary>
        /// Builds the default links in a fixed order: COMMAND A to I, power on, standby, display
        /// power pairs, then video and audio routes per output, for 9 + 2 + 6 + 54 = 71
        /// MakeCommandLinkToggleOrSingle calls.
        /// </summary>
        public override List<CommandLink> GetProductInitializeCommandLinkList() {
            var commandLink = new List<CommandLink>();
            var id = new IDPublisher(0);

            // Splits the string into nine one-letter strings, A to I; each is used in the label
            // and passed to GetTypeCommand, and only these calls pass true as the fourth argument.
            var commandNum = "ABCDEFGHI".ToCharArray().Select(s => s.ToString()).ToArray();

            for (int i = 0; i <= commandNum.Length - 1; i++) {
                var commandNum1 = "COMMAND " + commandNum[i];
                commandLink.AddRange(MakeCommandLinkToggleOrSingle(commandNum1, ExecutionConditionInfoFactory.GetTypeCommand(commandNum[i]), id, true));
            }
            commandLink.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), id));
            commandLink.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_STANDBY, new ExecutionConditionInfo(LinkType.PowerOff), id));

            // Counts displays 1 to 8 although only displays 1 to 3 get links; GetTypeDisplay takes
            // 1 for power on and 0 for off, then the display number.
            for (int i = 1; i <= 8; i++) {
                if(i <= 3) {
                    commandLink.AddRange(MakeCommandLinkToggleOrSingle(
                        Properties.Resources.STR_DISPLAY + i.ToString() + " " + Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON, 
                        ExecutionConditionInfoFactory.GetTypeDisplay(1, i), 
                        id
                    ));
                    commandLink.AddRange(MakeCommandLinkToggleOrSingle(
                        Properties.Resources.STR_DISPLAY + i.ToString() + " " + Properties.Resources.STR_POWER + " " + Properties.Resources.STR_OFF, 
                        ExecutionConditionInfoFactory.GetTypeDisplay(0, i), 
                        id
                    ));
                }
                else {
                    // Displays 4 to 8 get no links, but Publish is still called twice per display,
                    // as many times as the on and off links built above, so these five passes make
                    // ten Publish calls before the routing links are built.
                    id.Publish();
                    id.Publish();
                }
            }

            // For each output 1 to 3 the order is video from inputs 1 to 8, video off, audio from
            // inputs 1 to 8, audio off: 18 calls per output, 54 in all. For output 2 and input 5
            // the label is STR_VIDEO, ":", STR_OUT, "2-", STR_IN, "5".
            for (int i = 1; i <= 3; i++) {
                for (int j = 1; j <= 8; j++) {
                    commandLink.AddRange(MakeCommandLinkToggleOrSingle(
                        Properties.Resources.STR_VIDEO + ":" + Properties.Resources.STR_OUT + i.ToString() + "-" + Properties.Resources.STR_IN + j.ToString(),
                        ExecutionConditionInfoFactory.GetTypeVideoChannel(i, j),
                        id
                    ));
                }
                // Channel 0 is used for the off route, matching the STR_OFF label.
                commandLink.AddRange(MakeCommandLinkToggleOrSingle(
                    Properties.Resources.STR_VIDEO + ":" + Properties.Resources.STR_OUT + i.ToString() + "-" + Properties.Resources.STR_OFF,
                    ExecutionConditionInfoFactory.GetTypeVideoChannel(i, 0),
                    id
                    ));
                for (int j = 1; j <= 8; j++) {
                    commandLink.AddRange(MakeCommandLinkToggleOrSingle(
                        Properties.Resources.STR_AUDIO + ":"  + Properties.Resources.STR_OUT + i.ToString() + "-" + Properties.Resources.STR_IN + j.ToString(),
                        ExecutionConditionInfoFactory.GetTypeAudioChannel(i, j),
                        id
                    ));
                }
                commandLink.AddRange(MakeCommandLinkToggleOrSingle(
                    Properties.Resources.STR_AUDIO + ":" + Properties.Resources.STR_OUT + i.ToString() + "-" + Properties.Resources.STR_OFF,
                    ExecutionConditionInfoFactory.GetTypeAudioChannel(i, 0),
                    id
                    ));
            }
            return commandLink;
        }
        /// <summary>
        /// Builds nine contact-closure pins, three groups s of pins t from 1 to 3, each pin taking
        /// the control slot and pulse-width slot at the same index.
        /// </summary>
        protected override ControlTallyOutput GetControlTallyOutput()
        {
            var pinNoList = new List<int>() { 1, 2, 3 };

            var parameterList = new List<Parameter>();
            parameterList.Add(new Parameter(0, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1));
            parameterList.Add(new Parameter(1, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2));
            parameterList.Add(new Parameter(2, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3));
            parameterList.Add(new Parameter(3, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4));

            var pinControl = new List<SettingItems>();
            // pinNoList.Count * 3 gives 9 slots, one per group and pin; the control value offers
            // choices 0 to 3.
            pinControl.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(parameterList.ToArray(), 3)),
                pinNoList.Count * 3));

        // Pulse width passes only at 0 or at a multiple of 10 from 100 to 9990: 0, 100 and 2500
        // pass, while 50, 105 and 10000 fail.
        Func<int, bool> checkValid = (s) => {
                if (s == 0) return true;
                if (100 <= s && s <= 9990 && s % 10 == 0) return true;
                return false;
            };
            var palseWidth = new List<SettingItems>();
            palseWidth.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(0, 9990, 0), checkValid),
                pinNoList.Count * 3));

            var pin = new List<TallyPin>();
            // Index (s - 1) * 3 + (t - 1) lays slots out group by group: s = 2, t = 3 gives 5, and
            // s = 3, t = 3 gives 8, the last slot. The t - 1 step holds only while pinNoList stays
            // 1 to n.
            pin.AddRange(Enumerable.Range(1, 3).SelectMany(s => pinNoList.Select(t => new ContactClosurePin(s, t, pinControl[(s - 1) * pinNoList.Count + (t - 1)], palseWidth[(s - 1) * pinNoList.Count + (t - 1)]))));
            // The port number comes from GetPortNumberInTallyOutput, which returns 2048.
            return new ControlTallyOutput(GetPortNumberInTallyOutput(), pin);
        }
        protected override void SetUnitMenuCommandTable() {
            // The base setup runs first, so the two assignments below replace anything it stored
            // under the set and get RS communication keys; both use the default send and process
            // patterns with ValueMap(1, 3).
            base.SetUnitMenuCommandTable();
            UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_SETTING] = 
                CommandTableCollection.TableSetRSCommunicationSetting.GetClientAppSideCommandInfo(
                    PatternSetRSCommunicationSetting.SEND_DEFAULT, 
                    PatternSetRSCommunicationSetting.PROCESS_DEFAULT, 
                    new ValueMap(1, 3));

            UnitMenuCommandTable[ProductCommand.GET_RS_COMMUNITION_SETTING] = 
                CommandTableCollection.TableGetRSCommunicationSetting.GetClientAppSideCommandInfo(
                    PatternGetRSCommunicationSetting.SEND_DEFAULT, 
                    PatternGetRSCommunicationSetting.PROCESS_DEFAULT,
                    new ValueMap(1, 3));
        }

        /// <summary>
        /// Builds one HDMI CEC output per output channel, plus a two-choice retry-over setting held
        /// once for the whole ControlCEC.
        /// </summary>
        protected override ControlCEC GetControlCEC()
        {
            var retryOver = new SettingItems(
                new ValueMap(
                    new List<Parameter>() {
                        new Parameter(0, Properties.Resources.STR_EXTERNAL_COMMAND_RETRY_OVER1),
                        new Parameter(1, Properties.Resources.STR_EXTERNAL_COMMAND_RETRY_OVER2)
                    }.ToArray(),
                    0
                )
            );

            var outChannles = UnitSpecifications.HardwareSpec.OutputMax; // HDMIの場合チャンネル番号=OUTの値としているため、IOインタフェース数と同数です。
            var channelNum = outChannles;
            // Channels run from 1 to OutputMax, so with 3 outputs the list is 1, 2, 3; with 0 the
            // channel list, command slots and outputs are all empty.
            var HDMIChannelList = Enumerable.Range(1, outChannles).ToList();

            var parameterController = new List<Parameter>();
            parameterController.Add(new Parameter(0, Properties.Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND1));
            parameterController.Add(new Parameter(1, Properties.Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND2));
            parameterController.Add(new Parameter(2, Properties.Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND3));

            var controlCommand = new List<SettingItems>();
            controlCommand.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(parameterController.ToArray(), 0)),
            channelNum));

            var CECOut = new List<CECOutput>();
            // Index s pairs HDMIChannelList[s], which equals s + 1, with controlCommand[s]; both
            // lists hold outChannles entries, so s stays in range.
            CECOut.AddRange(Enumerable.Range(0, HDMIChannelList.Count)
                .Select(s => new CECOutput(HDMIChannelList[s], ChannelType.HDMI, controlCommand[s])));

            return new ControlCEC(GetPortNumberInCEC(), retryOver, CECOut);

        }


        /// <summary>
        /// These two values are the port numbers handed to ControlTallyOutput and ControlCEC above.
        /// </summary>
        protected override int GetPortNumberInTallyOutput() {
            return 2048;
        }
        protected override int GetPortNumberInCEC() {
            return 4096;
        }
        /// <summary>
        /// Maps each named PortType to a display label and a number; the numbers are all distinct
        /// but have gaps, and types left out, such as RS2 or OUT4B_LAN, get no entry. All six ports
        /// that get serial settings above appear here.
        /// </summary>
        protected override Dictionary<PortType, BitData> GetPortName()
        {
            return new Dictionary<PortType, BitData>()
            {
                {PortType.RS1, new BitData("RS1", 0)},
                {PortType.LAN1, new BitData("LAN1", 2)},
                {PortType.LAN2, new BitData("LAN2", 3)},
                {PortType.LAN3, new BitData("LAN3", 4)},
                {PortType.LAN4, new BitData("LAN4", 5)},
                {PortType.LAN5, new BitData("LAN5", 6)},
                {PortType.LAN6, new BitData("LAN6", 7)},
                {PortType.LAN7, new BitData("LAN7", 8)},
                {PortType.LAN8, new BitData("LAN8", 9)},
                {PortType.LoopBack, new BitData("Loop Back", 10)},
                {PortType.OUT1B_RS, new BitData("IN5 RS", 13)},
                {PortType.OUT2B_RS, new BitData("IN6 RS", 14)},
                {PortType.OUT1B_LAN, new BitData("OUT1B", 16)},
                {PortType.OUT2B_LAN, new BitData("OUT2B", 17)},
                {PortType.OUT3B_LAN, new BitData("OUT3B", 18)},
            };
        }

    }


}
