/*
 * Defines one product model by overriding Product. It supplies fixed hardware, command-editing and
 * port sizes, and builds the default serial settings, command links, tally pins, CEC control and
 * port-to-bit names. All command links are built from one IDPublisher, so the order of the blocks
 * in GetProductInitializeCommandLinkList decides which publisher state each link is built from.
 * Serial ports take their types from a three-entry list by index, and the loops for outputs and
 * inputs use literal bounds. Any change to the hardware or port sizes therefore has to be repeated
 * in those lists and loops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CmdEditProgram.Properties;

namespace CmdEditProgram
{
    internal class ProductMSDS72 : Product
    {
        public override string ProductName { get; protected set; } = "MSD-S72";
        /// <summary>
        /// The command-link loops run to the literals 2 (outputs) and 7 (inputs) instead of reading
        /// these values.
        /// </summary>
        protected override HardwareSpecifications GetHardwareSpecifications() =>
            new HardwareSpecifications(7, 2, 6);
        protected override CommandEditSpecifications GetCommandEditSpecifications() =>
            new CommandEditSpecifications(32, 30, 32, 56, 11);
        protected override PortSpecifications GetPortSpecifications() =>
            new PortSpecifications(3, 8);
        

        /// <summary>
        /// Builds three RS ports at 9600 baud, 8 data bits, no parity and 1 stop bit. RS1 defaults
        /// to Receive, and OUT1B_RS and OUT2B_RS default to Transmitter.
        /// </summary>
        public override List<RSCommunication> GetProductInitializeRSCommunication()
        {
            // Must not exceed the three entries of portTypelist, or portTypelist[j] throws; zero
            // returns an empty list.
            var serialPortMax = UnitSpecifications.PortSpec.NumberOfPortRS;
            var serialCommParam = new SerialCommunicationParameters();
            serialCommParam.BaudRate = BaudRate.Bps_9600;
            serialCommParam.DataBits = DataBit.Bit_8;
            serialCommParam.Parity = ParityCheck.None;
            serialCommParam.StopBits = StopBit.Bit_1;
            var portTypelist = new List<PortType>() {PortType.RS1,PortType.OUT1B_RS,PortType.OUT2B_RS};
            
            var list = new List<RSCommunication>();
            for (int j = 0, i = 0; i <= serialPortMax - 1; ++i, ++j)
            {
                var parameterList = new List<Parameter>() {
                    new Parameter(0, "Receive"),
                    new Parameter(1, "Transmitter")
                };
                // Only j = 0 yields 0 (Receive); j = 1 and j = 2 yield 1 (Transmitter).
                int defaultValue = 1 > j ? 0 : 1;
                var opeIntegTypeSetting = new SettingItems(new ValueMap(parameterList, defaultValue));
                var portType = portTypelist[j];


                // Clone() results go in, not serialCommParam itself, which every pass of the loop
                // shares.
                list.Add(new RSCommunication(portType, (SettingItems)opeIntegTypeSetting.Clone(), (SerialCommunicationParameters)serialCommParam.Clone()));
            }
            return list;
        }

        /// <summary>
        /// Order of links: F1 to F9, FN1 and FN2, power on, standby, then for output 1 and then
        /// output 2, video inputs 1 to 7 and video off, followed by audio inputs 1 to 7 and audio
        /// off.
        /// </summary>
        public override List<CommandLink> GetProductInitializeCommandLinkList()
        {
            var list = new List<CommandLink>();

            var publisher = new IDPublisher(0);
            // All eleven keys are read here: F1 to F9 take A to I, and FN1 and FN2 take J and K.
            var commandList = "ABCDEFGHIJK".ToCharArray().Select((s) => s.ToString()).ToArray();

            const int COMMAND_F_START = 1;
            const int COMMAND_FN_START = 1;
            const int COMMAND_F_END = 9;
            const int COMMAND_FN_END = 2;

            
            for (int i = COMMAND_F_START; i <= COMMAND_F_END; i++)
            {
                var linkName = "COMMAND F" + i.ToString();
                var num = i - 1;
                list.AddRange(MakeCommandLinkToggleOrSingle(linkName, ExecutionConditionInfoFactory.GetTypeCommand(commandList[num]), publisher, true));
            }

            for (int i = COMMAND_FN_START; i <= COMMAND_FN_END; i++)
            {
                var linkName = "COMMAND FN" + i.ToString();
                // Equals 9 + (i - 1): FN1 maps to 9 (J) and FN2 to 10 (K). Raising COMMAND_FN_END
                // to 3 would reach index 11 and throw, since the array ends at K.
                var num = (COMMAND_F_END - COMMAND_F_START) + COMMAND_F_START + (i - 1);
                list.AddRange(MakeCommandLinkToggleOrSingle(linkName, ExecutionConditionInfoFactory.GetTypeCommand(commandList[num]), publisher, true));
            }


            // Nothing is drawn from the publisher between FN2 and the power links, so they follow
            // the command keys directly.
            list.AddRange(MakeCommandLinkToggleOrSingle($"{Resources.STR_POWER} {Resources.STR_ON}", new ExecutionConditionInfo(LinkType.PowerOn), publisher, false));
            list.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_STANDBY, new ExecutionConditionInfo(LinkType.PowerOff), publisher, false));

            // Two outputs with 16 calls each: seven input routes and an off route (input 0) for
            // video, then the same for audio.
            for (int out_ = 1; out_ <= 2; ++out_)
            {
                for (int in_ = 1; in_ <= 7; ++in_)
                {
                    list.AddRange(MakeCommandLinkToggleOrSingle($"{Resources.STR_VIDEO}:{Resources.STR_OUT}{out_.ToString()}-{Resources.STR_IN}{in_.ToString()}", ExecutionConditionInfoFactory.GetTypeVideoChannel(out_, in_), publisher, false));
                }
                list.AddRange(MakeCommandLinkToggleOrSingle($"{Resources.STR_VIDEO}:{Resources.STR_OUT}{out_.ToString()}-{Resources.STR_OFF}", ExecutionConditionInfoFactory.GetTypeVideoChannel(out_, 0), publisher, false));
                for (int in_ = 1; in_ <= 7; ++in_)
                {
                    list.AddRange(MakeCommandLinkToggleOrSingle($"{Resources.STR_AUDIO}:{Resources.STR_OUT}{out_.ToString()}-{Resources.STR_IN}{in_.ToString()}", ExecutionConditionInfoFactory.GetTypeAudioChannel(out_, in_), publisher, false));
                }
                list.AddRange(MakeCommandLinkToggleOrSingle($"{Resources.STR_AUDIO}:{Resources.STR_OUT}{out_.ToString()}-{Resources.STR_OFF}", ExecutionConditionInfoFactory.GetTypeAudioChannel(out_, 0), publisher, false));
            }
            return list;
        }

        protected override ControlTallyOutput GetControlTallyOutput()
        {
            var pinNoList = new List<int>() { 1, 2, 3 };
            var controlParameterList = new List<Parameter>() {
                new Parameter(0, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1),
                new Parameter(1, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2),
                new Parameter(2, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3),
                new Parameter(3, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4)
            };
            var pinControl = new List<SettingItems>();
            // Enumerable.Repeat repeats a single SettingItems object, so all nine pinControl
            // entries are one instance, and so are all of palseWidth's.
            pinControl.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap((IEnumerable<Parameter>)controlParameterList.ToArray(), 3)), pinNoList.Count * 3));
            // Valid widths are 0 or a multiple of 10 from 100 to 9990: 9990 passes, 9995 and 90
            // fail.
            Func<int, bool> isValidPulseWidth = (s) => { if (s == 0) return true; if (100 <= s && s <= 9990 && s % 10 == 0) return true; return false; };
            var palseWidth = new List<SettingItems>();
            palseWidth.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(0, 9990, 0), isValidPulseWidth), pinNoList.Count * 3));
            var pinList = new List<TallyPin>();
            // The range holds only 1, so exactly three pins are made, (1,1), (1,2) and (1,3), all
            // sharing pinControl[1] and palseWidth[1].
            pinList.AddRange(Enumerable.Range(1, 1).SelectMany(portTypeNo => pinNoList.Select(pinNo =>
                new ContactClosurePin(portTypeNo, pinNo, pinControl[portTypeNo], palseWidth[portTypeNo]))));
            return new ControlTallyOutput(GetPortNumberInTallyOutput(), pinList);
        }
        
        /// <summary>
        /// Passes the CEC port number and the unit's output maximum to the factory.
        /// </summary>
        protected override ControlCEC GetControlCEC() =>
        ControlCECFactory.CreateInstanceInHasOutB(GetPortNumberInCEC(), UnitSpecifications.HardwareSpec.OutputMax);
                                                                                

        protected override int GetPortNumberInTallyOutput() => 4096;
        protected override int GetPortNumberInCEC() => 8192;
        /// <summary>
        /// Keeps the base command table as is.
        /// </summary>
        protected override void SetUnitMenuCommandTable() {
            base.SetUnitMenuCommandTable();
        }


        /// <summary>
        /// Bit numbers run from 0 to 11 without a gap, with OUT2B_RS at 2, so each trailing comment
        /// equals its entry's bit number.
        /// </summary>
        protected override Dictionary<PortType, BitData> GetPortName()
        {
            var name =
            new Dictionary<PortType, BitData>() {
                { PortType.RS1, new BitData("RS1", 0)},//0
                { PortType.OUT1B_RS, new BitData("OUT 1B", 1)},//1
                { PortType.OUT2B_RS, new BitData("OUT 2B", 2)},//2
                { PortType.LAN1, new BitData("LAN1", 3)},//3
                { PortType.LAN2, new BitData("LAN2", 4)},//4
                { PortType.LAN3, new BitData("LAN3", 5)},//5
                { PortType.LAN4, new BitData("LAN4", 6)},//6
                { PortType.LAN5, new BitData("LAN5", 7)},//7
                { PortType.LAN6, new BitData("LAN6", 8)},//8
                { PortType.LAN7, new BitData("LAN7", 9)},//9
                { PortType.LAN8, new BitData("LAN8", 10)},//10
                { PortType.LoopBack, new BitData("Loop Back", 11)}//11
            };
            return name;
        }
    }



}
