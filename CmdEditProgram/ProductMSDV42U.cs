/*
 * Supplies the fixed product profile for a model with one RS port and twelve LAN ports as
 * overrides of Product: hardware and edit limits, default RS and LAN port settings, default
 * command links, tally and CEC controls, the menu command table and the port name map. The LAN
 * defaults take their count from UnitSpecifications.PortSpec, while the RS defaults use a local
 * count of 1 with a one-entry port list, so each count has to stay in step with its list. Video
 * and audio links for two main channels share one IDPublisher that is moved by SetCount and
 * AddCount, so the order of calls sets each group's position. Every port type in the RS and LAN
 * lists is also a key in GetPortName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CmdEditProgram.Properties;

namespace CmdEditProgram
{
    /// <summary>
    /// 製品情報クラス
    /// </summary>
    class ProductMSDV42U : Product
    {
        ///<inheritdoc/>
        public override string ProductName { get; protected set; } = "MSD-V42U";

        /// <summary>
        /// 自身のインスタンスを初期化する。
        /// </summary>
        public ProductMSDV42U()
        {
        }

        ///<inheritdoc/>
        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            // 4 inputs, 2 reference inputs and 6 outputs, passed in constructor order.
            int inputMax = 4;
            int inputRefMax = 2;
            int outputMax = 6;

            var hardwareSpec = new HardwareSpecifications(inputMax, inputRefMax, outputMax);

            return hardwareSpec;
        }

        ///<inheritdoc/>
        protected override CommandEditSpecifications GetCommandEditSpecifications()
        {
            // General command text limit, then the OSD, HID, fast-switch (40 here) and virtual CEC
            // table limits, in constructor order.
            int charMax = 64;

            int cecOSDTableCharMax = 30;
            int cecHIDTableCharMax = 32;
            int cecFastSWTableCharMax = 40;
            int cecVirtualTableCharMax = 9;

            var cmdSpec = new CommandEditSpecifications(charMax, cecOSDTableCharMax, cecHIDTableCharMax, cecFastSWTableCharMax, cecVirtualTableCharMax);

            return cmdSpec;
        }

        ///<inheritdoc/>
        protected override PortSpecifications GetPortSpecifications()
        {
            // One RS port and twelve LAN ports; GetPortName accordingly lists RS1 as its only
            // serial port.
            int numberOfPortRS = 1;
            int numberOfPortLAN = 12;

            var portSpec = new PortSpecifications(numberOfPortRS, numberOfPortLAN);

            return portSpec;
        }

        ///<inheritdoc/>
        public override List<RSCommunication> GetProductInitializeRSCommunication()
        {
            var rsCommunicationValues = new List<RSCommunication>();
            // This local count drives the loop and must not exceed the single entry of
            // portTypeList, or the lookup throws ArgumentOutOfRangeException.
            int numberOfPortRS = 1;
            var serialCommunicationParameters = new SerialCommunicationParameters();
            serialCommunicationParameters.BaudRate = BaudRate.Bps_9600;
            serialCommunicationParameters.DataBits = DataBit.Bit_8;
            serialCommunicationParameters.Parity = ParityCheck.None;
            serialCommunicationParameters.StopBits = StopBit.Bit_1;

            var portTypeList = new List<PortType>()
            {
                PortType.RS1,
            };
            int index = 0;
            for (int i = 0; i <= numberOfPortRS - 1; i++)
            {
                var parameterList = new List<Parameter>();
                parameterList.Add(new Parameter((int)RSCommunicationComboBox.Receiver, "Receive"));
                parameterList.Add(new Parameter((int)RSCommunicationComboBox.Transmitter, "Transmitter"));
                // With only i = 0, the test 1 > i holds, so RS1 starts as Receiver; both choices
                // stay selectable.
                var mode = 1 > i ? RSCommunicationComboBox.Receiver : RSCommunicationComboBox.Transmitter;
                SettingItems filteringObject = new SettingItems(new ValueMap(parameterList, (int)mode));
                PortType portType = portTypeList[index];

                // The port gets Clone() results of the filter and of the 9600 bps, 8-bit, no
                // parity, 1 stop bit serial template.
                rsCommunicationValues.Add(new RSCommunication(portType, filteringObject.Clone(), serialCommunicationParameters.Clone()));
                index++;
            }

            return rsCommunicationValues;
        }

        ///<inheritdoc/>
        public override List<LANOperation> GetProductInitializeLANOperation()
        {
            var lanOperationValues = new List<LANOperation>();
            
            // Loop count read from UnitSpecifications; portTypeList has twelve entries, so a count
            // above 12 throws on portTypeList[index].
            int numberOfPortLAN = UnitSpecifications.PortSpec.NumberOfPortLAN;

            List<PortType> portTypeList = new List<PortType>()
            {
                PortType.LAN1, PortType.LAN2, PortType.LAN3, PortType.LAN4, PortType.LAN5, PortType.LAN6, PortType.LAN7, PortType.LAN8,
                PortType.OUT1B_LAN, PortType.OUT2B_LAN, PortType.OUT3B_LAN, PortType.OUT4B_LAN
            };
            // Allowed port numbers are 23, 80, the LanPort.Manual value, or 5000..6999; 6000
            // passes, while 100 fails. It narrows the 23..6999 range of each per-port ValueMap.
            Func<int, bool> checkValueMethod =  s =>
            { 
                switch(s)
                {
                    case 23:
                    case 80:
                    case (int)LanPort.Manual:
                        return true;
                }

                if (5000 <= s && s <= 6999)//本世代から拡張しても、値を変更しなくていい（メーカーからの情報）
                {
                    return true;
                }

                return false;
            };

            // Empty text passes here, since IsHalfWidthAlphanumeric returns false for empty; any
            // other text must consist of ASCII letters and digits only.
            Func<string, bool> checkValueMethodIpAddressText = s => s.Length == 0 ? true : IsHalfWidthAlphanumeric(s);

            // Templates passed to each port through Clone(): port number 1..65535 defaulting to
            // the LanPort.Manual value, mode Receiver..Transmitter defaulting to Receiver, and an
            // address setting with a fixed four-part default.
            SettingItems portNumberFilter = new SettingItems(new ValueMap(1, 65535, (int)LanPort.Manual));
            SettingItems modeFilter = new SettingItems(new ValueMap((int)LanMode.Receiver, (int)LanMode.Transmitter, (int)LanMode.Receiver));

            AddressSetting ipAddressFilter = new AddressSetting(new[] { 192, 168, 1, 198 });

            // Text filter built from StringMap(0, 32), with the rule above as its extra check.
            SettingItemsString portTextFilter = new SettingItemsString(new StringMap(0, 32), checkValueMethodIpAddressText);

            int index = 0;
            for (int i = 0; i <= numberOfPortLAN - 1; i++)
            {
                //一世代前は配列にトランスミッタしかなかったので、モード切替の設定に送信しか表示されていなかった。
                //世代を上がった機器ではコンボボックスに入力は不要だが、送受信を用意されている。
                //その分を考えて送信しか入力できない用に変更した。
                var readOnlyFilter = new SettingItems(new ValueMap(new List<Parameter> { new Parameter(1, "Transmitter") }, 1));
                PortType portType = portTypeList[index];
                // This default is kept only if num falls outside 1..12; with twelve ports every
                // pass replaces it below.
                SettingItems portNumber = new SettingItems(
                    new ValueMap(23, 6999, (int)LanPort.Manual)        
                    , checkValueMethod);

                //本世代で追加された機能　のためにポート番号がたされるようになっている。
                var num = i + 1;
                // LAN1..LAN8 (num 1..8) default to the LanPort.Manual value, so the user picks the
                // number.
                if (1 <= num && num <= 8) //1～8はポート番号をユーザーが指定することが出来る
                {
                    portNumber = new SettingItems(new ValueMap(23, 6999, (int)LanPort.Manual), checkValueMethod);
                }
                else if (9 <= num && num <= 12)//9～12はポート番号が固定値で決定 telnetならば23 http80で通信する
                {
                    // OUT1B_LAN..OUT4B_LAN (num 9..12) default to port 80, within the same allowed
                    // set.
                    portNumber = new SettingItems(new ValueMap(23, 6999, 80), checkValueMethod);
                }

                // portNumber is created fresh each pass and passed directly; readOnlyFilter, which
                // offers only Transmitter with value 1, and the shared templates go through
                // Clone().
                lanOperationValues.Add(new LANOperation(portType, readOnlyFilter.Clone(), portNumber, modeFilter.Clone(), ipAddressFilter.Clone(),portNumberFilter.Clone(),portTextFilter.Clone()));

                index++;
            }

            return lanOperationValues;
        }

        /// <summary>
        /// 半角英数字のみの文字列であるかを返します。
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static bool IsHalfWidthAlphanumeric(string target)
        {
            // Returns false for empty, and a null target throws on Length. Every character must
            // match [a-zA-Z0-9], so ABC9 passes and AB C fails.
            if (target.Length <= 0) return false;
            var r = new System.Text.RegularExpressions.Regex("^[a-zA-Z0-9]+$");
            return r.IsMatch(target);
        }

        ///<inheritdoc/>
        public override List<CommandLink> GetProductInitializeCommandLinkList()
        {
            var commandLinkValues = new List<CommandLink>();

            // One IDPublisher object is passed to every MakeCommandLinkToggleOrSingle call and
            // moved with SetCount and AddCount between groups, so adding or reordering calls
            // shifts what later calls receive.
            IDPublisher baseID = new IDPublisher(0);

            //コマンドリンクF1～F9
            var commandKindList = "ABCDEFGHIJK".ToCharArray().Select(s => s.ToString()).ToArray();
     
            const int COMMANDLINK_F_MAX = 9;
            // Uses the first nine of the letters A..K, F1 mapping to A through F9 to I, and
            // requests toggle links (true) for each.
            for (int i = 1; i <= COMMANDLINK_F_MAX; i++)
            {
                string titleName = "COMMAND F" + i;
                var index = i - 1;
                var table = ExecutionConditionInfoFactory.GetTypeCommand(commandKindList[index]);
                commandLinkValues.AddRange(MakeCommandLinkToggleOrSingle(titleName, table, baseID, true));
            }
            // Power on and standby links start from a fixed count of 29.
            baseID.SetCount(29);
            commandLinkValues.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_POWER + " " +Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), baseID,false));
            commandLinkValues.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_STANDBY, new ExecutionConditionInfo(LinkType.PowerOff), baseID, false));

            //IDをVideo Switch用に進める
            baseID.SetCount(39);
            // For main channels 1 and 2 in turn: video OFF and inputs 1..4, AddCount(5), then
            // audio OFF and inputs 1..4, AddCount(5). Only the first video group starts from the
            // fixed count 39; every later group's position follows from the calls before it and
            // the AddCount steps.
            for (int i = 1; i <= 2; i++)//videoメインは１チャンネルから
            {
                commandLinkValues.AddRange(MakeCommandLinkToggleOrSingle($"{Resources.STR_VIDEO}:{Resources.STR_MAIN}{i.ToString()}-{Resources.STR_OFF}", ExecutionConditionInfoFactory.GetTypeVideoChannel(i, VideoChannel.OutputOff), baseID, false));
                for (int j = 1; j <= 4; j++)
                {
                    commandLinkValues.AddRange(MakeCommandLinkToggleOrSingle($"{Resources.STR_VIDEO}:{Resources.STR_MAIN}{i.ToString()}-{Resources.STR_IN}{j}", ExecutionConditionInfoFactory.GetTypeVideoChannel(i, j), baseID, false));
                }
                // Advances the publisher by 5 between the video and the audio group of the same
                // main channel.
                baseID.AddCount(5);

                commandLinkValues.AddRange(MakeCommandLinkToggleOrSingle($"{Resources.STR_AUDIO}:{Resources.STR_MAIN}{i.ToString()}-{Resources.STR_OFF}", ExecutionConditionInfoFactory.GetTypeAudioChannel(i, AudioChannel.OutputOff), baseID, false));
                for (int j = 1; j <= 4; j++)
                {
                    commandLinkValues.AddRange(MakeCommandLinkToggleOrSingle($"{Resources.STR_AUDIO}:{Resources.STR_MAIN}{i.ToString()}-{Resources.STR_IN}{j}", ExecutionConditionInfoFactory.GetTypeAudioChannel(i, j), baseID, false));
                }
                // Advances by 5 again before the next main channel's video group.
                baseID.AddCount(5);

            }

            return commandLinkValues;
        }

        ///<inheritdoc/>
        protected override ControlTallyOutput GetControlTallyOutput()
        {
            //ピン番号のリスト。1～3がつく。
            List<int> pinNoList = new List<int>{1, 2, 3};

            //pinControlのリスト。
            List<Parameter> paramList = new List<Parameter> 
            {
                new Parameter((int) ContactPinControl.Control1,
                    Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1),
                new Parameter((int) ContactPinControl.Control2,
                    Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2),
                new Parameter((int) ContactPinControl.Control3,
                    Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3),
                new Parameter((int) ContactPinControl.Control4,
                    Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4)
            };

            List<SettingItems> pinControl = new List<SettingItems>();
            // Nine distinct SettingItems (pinNoList.Count * 3), one per slot, each offering
            // Control1..Control4 with Control4 as default.
            pinControl.AddRange(Enumerable.Range(0, pinNoList.Count*3).Select(_ => new SettingItems(new ValueMap(paramList.ToArray(), (int)ContactPinControl.Control4))));


            // Pulse width is valid at 0 or at a multiple of 10 in 100..9990: 9990 passes, while
            // 9995 and 90 fail.
            Func<int, bool> checkValueMethodPulseWidth = s =>
            {
                if (s == 0)
                {
                    return true;
                }

                if (100<= s && s <= 9990 && s % 10 == 0)
                {
                    return true;
                }

                return false;
            };

            List<SettingItems> palseWidth = new List<SettingItems>();
            // Nine distinct pulse width settings, range 0..9990, default 0.
            palseWidth.AddRange(Enumerable.Range(0, pinNoList.Count*3).Select(_ => new SettingItems(new ValueMap(0, 9990, 0), checkValueMethodPulseWidth)));
            List<TallyPin> tallyOutputPinItemValueList = new List<TallyPin>();
            // Enumerable.Range(1, 1) yields only s = 1, so pins (1,1), (1,2) and (1,3) are built.
            // The slot index is (s - 1) * 3 + (t - 1): for s = 1, t = 3 that is 0 + 2 = 2. The
            // settings are passed without Clone(), so each pin holds the list's instance for its
            // slot.
            tallyOutputPinItemValueList.AddRange(Enumerable.Range(1, 1).SelectMany(s => pinNoList.Select(t => new ContactClosurePin(s, t, pinControl[(s - 1) * pinNoList.Count + (t - 1)], palseWidth[(s - 1) * pinNoList.Count + (t - 1)]))));


            return new ControlTallyOutput(this.GetPortNumberInTallyOutput(), tallyOutputPinItemValueList);
        }

        ///<inheritdoc/>
        protected override ControlCEC GetControlCEC()
        { 
            // Output count from the unit specifications, passed with the CEC port number to
            // ControlCECFactory.CreateInstanceInOnlyOutA.
            var ouputMax = UnitSpecifications.HardwareSpec.OutputMax;

            return ControlCECFactory.CreateInstanceInOnlyOutA(GetPortNumberInCEC(), ouputMax);
        }

        ///<inheritdoc/>
        protected override int GetPortNumberInTallyOutput() => 0x01000000;

        ///<inheritdoc/>
        protected override int GetPortNumberInCEC() => 0x02000000;

        ///<inheritdoc/>
        protected override void SetUnitMenuCommandTable()
        {
            // The entries below overwrite the base table after it is filled, so they must stay
            // after this call.
            base.SetUnitMenuCommandTable();

            // Nulls get and set for the LAN operation port, the command link toggle and the
            // command link start-up.
            UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_PORT] = null;
            UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_PORT] = null;
            UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_TOGGLE] = null;
            UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_START_UP] = null;
            UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_TOGGLE] = null;
            UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_START_UP] = null;
            // LAN operation mode get and set take the defaults of TableGetLANFunction2 and
            // TableSetLANFunction2.
            UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_MODE] = CommandTableCollection.TableGetLANFunction2.GetClientAppSideCommandInfoDefault();
            UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_MODE] = CommandTableCollection.TableSetLANFunction2.GetClientAppSideCommandInfoDefault();
        }

        ///<inheritdoc/>
        protected override Dictionary<PortType, BitData> GetPortName()
        {
            // Display name and number per port type; RS1 is the only serial port, and the
            // OUT1B..OUT4B LAN ports show as LAN9..LAN12 with numbers 20..23.
            return new Dictionary<PortType, BitData>()
            {
                {PortType.LoopBack, new BitData("Loop Back",0) },
                {PortType.RS1, new BitData("RS1",1) },
                {PortType.LAN1, new BitData("LAN1",12) },
                {PortType.LAN2, new BitData("LAN2",13) },
                {PortType.LAN3, new BitData("LAN3",14) },
                {PortType.LAN4, new BitData("LAN4",15) },
                {PortType.LAN5, new BitData("LAN5",16) },
                {PortType.LAN6, new BitData("LAN6",17) },
                {PortType.LAN7, new BitData("LAN7",18) },
                {PortType.LAN8, new BitData("LAN8",19) },
                {PortType.OUT1B_LAN, new BitData("LAN9",20) },
                {PortType.OUT2B_LAN, new BitData("LAN10",21) },
                {PortType.OUT3B_LAN, new BitData("LAN11",22) },
                {PortType.OUT4B_LAN, new BitData("LAN12",23) }
            };
        }
    }
}
