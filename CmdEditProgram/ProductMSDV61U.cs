/*
 * Defines one product model for the command editor. It reports fixed hardware, command-edit and
 * port limits, and builds the default settings lists: RS ports, LAN ports, command links and
 * contact-closure tally pins. It also maps each port type to a display label and a bit number, and
 * adjusts the inherited menu command table. Most methods override hooks of Product. The LAN
 * builder reads its port count back through UnitSpecifications, while the command-link builder
 * calls GetHardwareSpecifications directly for the input count. This model has one output, three
 * RS ports and twelve LAN ports.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Text.RegularExpressions;

namespace CmdEditProgram
{
    /// <summary>
    /// Implements IOptionConnector with a single option output connector, and fills Product's hooks
    /// with this model's limits and defaults.
    /// </summary>
    class ProductMSDV61U : Product, IOptionConnector
    {
        #region プロパティを実装

        public override string ProductName { get; protected set; } = "MSD-V61U";

        /// <summary>
        /// Starts as a one-element array whose entry holds the enum's default value until a caller
        /// assigns it. The public setter can replace the array with one of any length.
        /// </summary>
        private OptionOutputConnectorType[] _OptionOutputConnectorTypes { get; set; } = new OptionOutputConnectorType[1];

        /// <summary>
        /// オプション出力コネクタのタイプ
        /// </summary>
        public OptionOutputConnectorType[] OptionOutputConnectorTypes
        {
            get { return this._OptionOutputConnectorTypes; }
            set { this._OptionOutputConnectorTypes = value; }
        }

        /// <summary>
        /// オプション出力コネクタ数のプロパティ
        /// </summary>
        public int OptionOutputConnectorCount
        {
            get
            {
                return 1;
            }
        }

        #endregion

        /// <summary>
        /// Defaults to true. Nothing in this class reads it.
        /// </summary>
        public bool IsInputOption { get; set; } = true;

        #region オーバーライド

        /// <summary>
        /// Six inputs, one output and six contacts. InputMax drives the IN1 to IN6 video and audio
        /// command links built in GetProductInitializeCommandLinkList.
        /// </summary>
        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            int input_Max = 6;
            int output_Max = 1;
            int contact_Max = 6;

            return new HardwareSpecifications(input_Max, output_Max, contact_Max);
        }

        /// <summary>
        /// Allows 64 external commands of up to 30 data bytes each, 32 reply commands, 36 command
        /// links and 9 execution conditions.
        /// </summary>
        protected override CommandEditSpecifications GetCommandEditSpecifications()
        {
            int numberOf_Command_External = 64;
            int commandData_Size_Max = 30;
            int numberOf_Command_Reply = 32;

            int numberOf_CommandLink = 36;
            int numberOf_CommandExecuteCondition = 9;

            return new CommandEditSpecifications(numberOf_Command_External, commandData_Size_Max, numberOf_Command_Reply, numberOf_CommandLink, numberOf_CommandExecuteCondition);
        }

        /// <summary>
        /// Three RS ports, matching the three entries in GetProductInitializeRSCommunication.
        /// Twelve LAN ports, matching the twelve port types in GetProductInitializeLANOperation.
        /// </summary>
        protected override PortSpecifications GetPortSpecifications()
        {
            int numberOfPort_RS = 3;
            int numberOfPort_LAN = 12;

            return new PortSpecifications(numberOfPort_RS, numberOfPort_LAN);
        }

        /// <summary>
        /// Builds one RSCommunication per listed port, in list order. Each port has 9600 baud, 8
        /// data bits, no parity and 1 stop bit, plus a Receive/Transmitter operation choice.
        /// </summary>
        public override List<RSCommunication> GetProductInitializeRSCommunication()
        {
            List<RSCommunication> RSCommunicationList = new List<RSCommunication>();

            // One parameter object is built and passed through Clone for each port, so every port
            // starts from the same serial settings.
            SerialCommunicationParameters BaudRateParam = new SerialCommunicationParameters();

            BaudRateParam.BaudRate = BaudRate.Bps_9600;
            BaudRateParam.DataBits = DataBit.Bit_8;
            BaudRateParam.Parity = ParityCheck.None;
            BaudRateParam.StopBits = StopBit.Bit_1;

            List<PortType> portTypeList = new List<PortType>()
            {
                PortType.RS1,
                PortType.OUT1B_RS,
                PortType.IN6_RS
            };

            int portTypeCount = portTypeList.Count;

            int pCnt = 0;

            // pCnt always equals i here, so each pass takes the port at the same position in
            // portTypeList.
            for (int i = 0; i <= portTypeCount - 1; i += 1)
            {
                List<Parameter> parameterList_Operation = new List<Parameter>();

                parameterList_Operation.Add(new Parameter(0, "Receive"));
                parameterList_Operation.Add(new Parameter(1, "Transmitter"));

                // Only index 1, OUT1B_RS, starts as Transmitter (value 1). RS1 and IN6_RS start as
                // Receive (value 0).
                bool operation_Transmitter = (i == 1);
                SettingItems operation = new SettingItems(new ValueMap(parameterList_Operation, operation_Transmitter ? 1 : 0));
                PortType portType = portTypeList[pCnt];

                RSCommunicationList.Add(new RSCommunication(portType, operation.Clone(), BaudRateParam.Clone()));
                
                pCnt += 1;
            }

            return RSCommunicationList;
        }

        /// <summary>
        /// Builds one LANOperation per LAN port. Each has a fixed Transmitter operation, a
        /// listening port with a position-dependent default, and shared function, server address,
        /// server port and login password templates.
        /// </summary>
        public override List<LANOperation> GetProductInitializeLANOperation()
        {
            List<LANOperation> LANOperationList = new List<LANOperation>();

            // This count indexes portTypeList, so it must not exceed the twelve types listed
            // below, or portTypeList[pCnt] goes out of range.
            int numbOfPortLAN = this.UnitSpecifications.PortSpec.NumberOfPortLAN;

            List<PortType> portTypeList = new List<PortType>()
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
                PortType.OUT4B_LAN,
            };

            // Accepts only 23, 80, 1100 or a value from 5000 to 6999. For example, 1100 and 5500
            // pass, while 4000 and 7000 fail.
            Func<int, bool> portValidation = (s) =>
            {
                switch (s) //ポート番号では、Defaultのみで対応
                {
                    case 23:
                    case 80:
                    case 1100:
                        break;

                    default:
                        if (!(5000 <= s && s <= 6999))
                        {
                            return false;
                        }
                        break;
                }

                return true;
            };

            Func<string, bool> loginPasswordValidation;
            // Accepts an empty password. Anything else must consist only of ASCII letters and
            // digits, so "abc123" passes and "abc-1" fails.
            loginPasswordValidation = (s) =>
            {
                // 空欄の場合はOKにする。 
                if (s.Length == 0)
                {
                    return true;
                }

                return IsHalfWidthAlphanumeric(s);
            };

            // These four templates are built once and passed through Clone for each port. The
            // server port range is 1–65535 with default 1100, and the server address defaults to
            // 192.168.1.198.
            SettingItems portNumber_S = new SettingItems(new ValueMap(1, 65535, 1100));
            SettingItems function_S = new SettingItems(new ValueMap(0, 1, 0));
            AddressSetting serverAddress_S = new AddressSetting(new List<int>() { 192, 168, 1, 198 });
            // The StringMap bounds the password length from 0 to 32, and loginPasswordValidation
            // checks the characters.
            SettingItemsString loginPassWord_S = new SettingItemsString(new StringMap(0, 32), loginPasswordValidation);


            int pCnt = 0;

            for (int i = 0; i <= numbOfPortLAN - 1; i += 1)
            {
                // The operation offers only the Transmitter parameter, so every LAN port is fixed
                // at value 1.
                SettingItems operation_S = new SettingItems(new ValueMap(new List<Parameter>() { new Parameter(1, "Transmitter") }, 1));
                PortType portType = portTypeList[pCnt];
                // This first item is replaced by one of the branches below for positions 1 to 12,
                // which covers every index the list allows.
                SettingItems portNumber = new SettingItems(new ValueMap(23, 6999, 1100), portValidation);

                int temp_I01 = i + 1;

                // temp_I01 is the 1-based port position. For example, i = 8 gives 9, which is
                // OUT1B_LAN, with default port 80. LAN1–LAN8 default to 1100.
                if (1 <= temp_I01 && temp_I01 <= 8)
                {
                    portNumber = new SettingItems(new ValueMap(23, 6999, 1100), portValidation);
                }
                else if (9 <= temp_I01 && temp_I01 <= 12)
                {
                    portNumber = new SettingItems(new ValueMap(23, 6999, 80), portValidation);
                }

                // portNumber is built fresh on each pass, so it is passed without Clone.
                LANOperationList.Add(new LANOperation(portType, operation_S.Clone(), portNumber, function_S.Clone(), serverAddress_S.Clone(), portNumber_S.Clone(), loginPassWord_S.Clone()));

                pCnt += 1;
            }

            return LANOperationList;
        }

        /// <summary>
        /// Returns false for an empty string. Otherwise it returns true only when every character
        /// is an ASCII letter or digit, because the pattern is anchored at both ends.
        /// </summary>
        public static bool IsHalfWidthAlphanumeric(string target)
        {
            if (target.Length <= 0)
            {
                return false;
            }

            var regex = new Regex(@"^[a-zA-Z0-9]+$");

            return regex.IsMatch(target);
        }

        /// <summary>
        /// Builds the default command links in a fixed id layout. Nine "F" command links and one
        /// "FN" link come first, then power on and standby at 29, then video links from 39 and
        /// audio links from 49. One IDPublisher is shared by every call, so ids continue between
        /// calls except where SetCount moves them.
        /// </summary>
        public override List<CommandLink> GetProductInitializeCommandLinkList()
        {
            List<CommandLink> List_CommandLink = new List<CommandLink>();

            var idPublisher = new IDPublisher(0);

            // Eleven one-letter strings, "A" to "K". F1–F9 use indexes 0–8, and FN1 uses index 9.
            string[] toggleList = "ABCDEFGHIJK".ToCharArray().Select(s => s.ToString()).ToArray();

            int commandMax = 9;

            for (int i = 1; i <= commandMax; i += 1)
            {
                string cmdStr = "COMMAND" + " F" + i.ToString();

                int n = i - 1;

                List<CommandLink> temp_CL = this.MakeCommandLinkToggleOrSingle(cmdStr, ExecutionConditionInfoFactory.GetTypeCommand(toggleList[n]), idPublisher, true);

                foreach (CommandLink temp_CL_X in temp_CL)
                {                
                    // Only the F1–F9 links get Toggle set to 1. The FN link keeps the value
                    // MakeCommandLinkToggleOrSingle gave it.
                    temp_CL_X.Toggle = 1;
                }

                List_CommandLink.AddRange(temp_CL);
            }

            int commandMax_N = 1;

            for (int i = 1; i <= commandMax_N; i += 1)
            {
                string cmdStrN = "COMMAND" + " FN" + i.ToString();

                // The FN indexes follow straight after the F indexes. For i = 1, n = 9 + 1 - 1 =
                // 9, which selects "J".
                int n = commandMax + i - 1;

                List<CommandLink> temp_CL = this.MakeCommandLinkToggleOrSingle(cmdStrN, ExecutionConditionInfoFactory.GetTypeCommand(toggleList[n]), idPublisher, true);

                List_CommandLink.AddRange(temp_CL);
            }

            // 29
            idPublisher.SetCount(29);

            List_CommandLink.AddRange(this.MakeCommandLinkToggleOrSingle(Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), idPublisher, false)); //29
            List_CommandLink.AddRange(this.MakeCommandLinkToggleOrSingle(Properties.Resources.STR_STANDBY, new ExecutionConditionInfo(LinkType.PowerOff), idPublisher, false)); //30

            // 39
            idPublisher.SetCount(39);

            List_CommandLink.AddRange(this.MakeCommandLinkToggleOrSingle(Properties.Resources.STR_VIDEO + ":" + Properties.Resources.STR_MAIN + 1.ToString() + "-" + Properties.Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeVideoChannel(1, 0), idPublisher, false)); //39

            // InputMax is 6 here, so this loop adds IN1 to IN6 links after the OFF link.
            int inputMax = this.GetHardwareSpecifications().InputMax;

            for (int i = 1; i <= inputMax; i += 1)
            {
                List_CommandLink.AddRange(this.MakeCommandLinkToggleOrSingle(Properties.Resources.STR_VIDEO + ":" + Properties.Resources.STR_MAIN + 1.ToString() + "-" + Properties.Resources.STR_IN + i.ToString(), ExecutionConditionInfoFactory.GetTypeVideoChannel(1, i), idPublisher, false));
            }

            // 49
            idPublisher.SetCount(49);

            List_CommandLink.AddRange(this.MakeCommandLinkToggleOrSingle(Properties.Resources.STR_AUDIO + ":" + Properties.Resources.STR_MAIN + 1.ToString() + "-" + Properties.Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeAudioChannel(1, 0), idPublisher, false)); //49

            for (int i = 1; i <= inputMax; i += 1)
            {
                List_CommandLink.AddRange(this.MakeCommandLinkToggleOrSingle(Properties.Resources.STR_AUDIO + ":" + Properties.Resources.STR_MAIN + 1.ToString() + "-" + Properties.Resources.STR_IN + i.ToString(), ExecutionConditionInfoFactory.GetTypeAudioChannel(1, i), idPublisher, false));
            }

            return List_CommandLink;
        }

        /// <summary>
        /// Builds the contact-closure tally output as two groups of three pins, six pins in all.
        /// Each pin gets a control mode and a pulse width setting.
        /// </summary>
        protected override ControlTallyOutput GetControlTallyOutput()
        {
            List<int> List_PinNo = new List<int>() { 1, 2, 3 };


            List<Parameter> controlModeList = new List<Parameter>();
            controlModeList.Add(new Parameter(0, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1));
            controlModeList.Add(new Parameter(1, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2));
            controlModeList.Add(new Parameter(2, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3));
            controlModeList.Add(new Parameter(3, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4));

            List<SettingItems> ctrlModeList = new List<SettingItems>();
            // Creates 3 × 3 = 9 control-mode items, each defaulting to value 3, the fourth listed
            // mode.
            ctrlModeList.AddRange(Enumerable.Range(0, (List_PinNo.Count * 3)).Select(_ => new SettingItems(new ValueMap(controlModeList.ToArray(), 3))));

            // Accepts 0, or a multiple of 10 from 100 to 9990. For example, 150 passes, while 155
            // and 50 fail.
            Func<int, bool> validationPulseWidth = (s) =>
            {
                if (s == 0) return true;
                if (100 <= s && s <= 9990 && s % 10 == 0) return true;

                return false;
            };

            List<SettingItems> pulseWidthList = new List<SettingItems>();
            // Creates nine pulse-width items in the range 0–9990, each defaulting to 0 and checked
            // by validationPulseWidth.
            pulseWidthList.AddRange(Enumerable.Range(0, (List_PinNo.Count * 3)).Select(_ => new SettingItems(new ValueMap(0, 9990, 0), validationPulseWidth)));

            List<TallyPin> List_TallyPin = new List<TallyPin>();

            // Groups s = 1 and 2 each take pins 1–3. The flat index is (s-1)*3 + (t-1), so group
            // 2, pin 3 uses index 5, and only indexes 0–5 of the nine items are taken.
            List_TallyPin.AddRange(Enumerable.Range(1, 2).SelectMany((s) =>
            {
                return List_PinNo.Select((t) =>
                {
                    return new ContactClosurePin(s, t, ctrlModeList[(s - 1) * List_PinNo.Count + (t - 1)], pulseWidthList[(s - 1) * List_PinNo.Count + (t - 1)]);
                });
            }));

            ControlTallyOutput temp_C_TallyOutput = new ControlTallyOutput(this.GetPortNumberInTallyOutput(),List_TallyPin);

            return temp_C_TallyOutput;
        }

        /// <summary>
        /// Builds the CEC control from the output count stored in UnitSpecifications and the fixed
        /// port number returned by GetPortNumberInCEC.
        /// </summary>
        protected override ControlCEC GetControlCEC()
        {
            int output_Max = this.UnitSpecifications.HardwareSpec.OutputMax;

            return ControlCECFactory.CreateInstanceInHasOutB(this.GetPortNumberInCEC(), output_Max);
        }

        /// <summary>
        /// Returns a fixed value that GetControlTallyOutput passes into ControlTallyOutput as its
        /// port number.
        /// </summary>
        protected override int GetPortNumberInTallyOutput()
        {
            int portNumberInTallyOutput = 16777216;

            return portNumberInTallyOutput;
        }

        protected override int GetPortNumberInCEC()
        {
            int portNumberInCEC = 33554432;

            return portNumberInCEC;
        }

        /// <summary>
        /// Runs after the base call, so these keys end with the values set here. Six LAN-port and
        /// command-link-toggle/start-up entries are cleared to null, and the LAN operation mode
        /// get/set entries use the TableGetLANFunction2 and TableSetLANFunction2 defaults.
        /// </summary>
        protected override void SetUnitMenuCommandTable()
        {
            base.SetUnitMenuCommandTable();

            this.UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_PORT] = null;
            this.UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_PORT] = null;
            this.UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_TOGGLE] = null;
            this.UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_START_UP] = null;
            this.UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_TOGGLE] = null;
            this.UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_START_UP] = null;


            this.UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_MODE] = CommandTableCollection.TableGetLANFunction2.GetClientAppSideCommandInfoDefault();
            this.UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_MODE] = CommandTableCollection.TableSetLANFunction2.GetClientAppSideCommandInfoDefault();
        }

        /// <summary>
        /// Maps each port type to a display label and a bit number. OUT1B_LAN to OUT4B_LAN are
        /// shown as LAN9 to LAN12 and use bits 20–23.
        /// </summary>
        protected override Dictionary<PortType, BitData> GetPortName()
        {
            var retDictionary
                = new Dictionary<PortType, BitData>()
                {
                    { PortType.LoopBack, new BitData("Loop Back", 0) },
                    { PortType.RS1, new BitData("RS1", 1) },
                    { PortType.OUT1B_RS, new BitData("OUT1B RS", 4) },
                    { PortType.IN6_RS, new BitData("IN6B RS", 8) },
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
                    { PortType.OUT4B_LAN, new BitData("LAN12", 23) }
                };

            return retDictionary;
        }

        #endregion オーバーライド


    }
}
