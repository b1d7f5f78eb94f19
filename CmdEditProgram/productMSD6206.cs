/*
 * Describes the MSD-6206 unit to the command editor through the Product overrides. The overrides
 * return fixed hardware, command-edit and port limits, the default RS communication list, the
 * default command link list, tally-output and CEC settings, and each port's bit position. Command
 * links share one IDPublisher started at 0, so group order fixes every link's ID. GetControlCEC
 * sizes its output list from UnitSpecifications.HardwareSpec.OutputMax, so that must be populated
 * first. The tally and CEC builders create a separate settings object for every pin and output
 * through Select.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    /// <summary>
    /// Product subclass for the MSD-6206; like the other product classes it keeps no state beyond
    /// ProductName, and each override returns newly built objects.
    /// </summary>
    class productMSD6206 : Product
    {
        public override string ProductName { get; protected set; } = "MSD-6206";

        /// <summary>
        /// Reports 8 video inputs, 6 video outputs and 9 extension plugins. The six-output figure
        /// is repeated as literals in the display and routing loops of
        /// GetProductInitializeCommandLinkList, so those must change with it.
        /// </summary>
        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            int videoInput = 8;
            int videoOutput = 6;
            int extentionPlugin = 9;

            return new HardwareSpecifications(videoInput, videoOutput, extentionPlugin);
        }

        /// <summary>
        /// Editing limits in constructor order: 32 commands per group, 30 command groups, 32
        /// command-set groups, 140 extension command groups and 9 external command groups.
        /// </summary>
        protected override CommandEditSpecifications GetCommandEditSpecifications()
        {
            int commandNumberMaxInGroup = 32;
            int commandGroupNumberMax = 30;
            int commandSetGroupNumberMax = 32;
            int extensionCommandGroupNumberMax = 140;
            int externalCommandGroupNumberMax = 9;

            return new CommandEditSpecifications(
                commandNumberMaxInGroup,
                commandGroupNumberMax,
                commandSetGroupNumberMax,
                extensionCommandGroupNumberMax,
                externalCommandGroupNumberMax
                );
        }

        /// <summary>
        /// Nine TCP receive slots, which is also the RS port count used in
        /// GetProductInitializeRSCommunication, and eight transmit slots.
        /// </summary>
        protected override PortSpecifications GetPortSpecifications()
        {
            int tcp_receiveMax = 9;
            int tcp_transmiterMax = 8;  //OUT1B～OUT8の最大値、8
            return new PortSpecifications(tcp_receiveMax, tcp_transmiterMax);
        }

        /// <summary>
        /// Creates one RSCommunication per RS port. RS_PORT_NUMBER is 9, so the loop uses the first
        /// nine portTypes: RS1, OUT1B_RS, OUT2B_RS, OUT1B_LAN–OUT4B_LAN, OUT5 and OUT6. OUT7 and
        /// OUT8 stay unused. Going above 11 would read past the list and throw.
        /// </summary>
        public override List<RSCommunication> GetProductInitializeRSCommunication()
        {
            List<RSCommunication> rsCommunications = new List<RSCommunication>();

            const int RS_PORT_NUMBER = 9;
            SerialCommunicationParameters baudrate = new SerialCommunicationParameters();
            // A single baudrate object is built once, and each port receives baudrate.Clone()
            // rather than the object itself.
            baudrate.Parameter = 12;
            List<PortType> portTypes = new List<PortType>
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
                PortType.OUT8
            };

            int count = 0;

            for (int t = 0; t <= RS_PORT_NUMBER - 1; t++) //RSポート数
            {
                // Direction choice of Receive (0) or Transmitter (1), with 0 as the ValueMap's
                // second argument; a new one is built every iteration and then cloned.
                var transmissionDirection = new SettingItems(
                    new ValueMap(
                        new Parameter[]
                        {
                            new Parameter(0,"Receive"),
                            new Parameter(1,"Transmitter")
                        },
                        0
                        )
                    );

                // count always equals t here, so port t takes portTypes[t].
                var portType = portTypes[count];

                rsCommunications.Add(new RSCommunication(portType, transmissionDirection.Clone(), baudrate.Clone()));
                count += 1;
            }
            return rsCommunications;
        }
        
        /// <summary>
        /// Builds the default command links: nine lettered toggle commands, power on, standby,
        /// display on/off for displays 1–6, then per output the video routes and off, and the audio
        /// routes and off. IDs come from one IdPublisher in call order, so moving or adding a group
        /// renumbers everything after it.
        /// </summary>
        public override List<CommandLink> GetProductInitializeCommandLinkList()
        {
            var ret = new List<CommandLink>();
            IDPublisher IdPublisher = new IDPublisher(0);

            // "ABCDEFGHI" becomes nine one-letter strings, A–I. Each one yields a toggle link such
            // as "COMMAND C", with the matching GetTypeCommand condition.
            string[] commandNameGroupA2J = "ABCDEFGHI".ToCharArray().Select(s => s.ToString()).ToArray();

            for (int i = 0; i <= commandNameGroupA2J.Length - 1; i++)
            {
                string commandString = "COMMAND " + commandNameGroupA2J[i];

                ret.AddRange(MakeCommandLinkToggleOrSingle(commandString,ExecutionConditionInfoFactory.GetTypeCommand(commandNameGroupA2J[i]),
                    IdPublisher,
                    toggle: true));
            }

            // Power on
            ret.AddRange(
                 MakeCommandLinkToggleOrSingle(Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON
                   , new ExecutionConditionInfo(LinkType.PowerOn)
                   , IdPublisher
                   , toggle: false)
                );
            // Power off
            ret.AddRange(
                 MakeCommandLinkToggleOrSingle(Properties.Resources.STR_STANDBY
                  , new ExecutionConditionInfo(LinkType.PowerOff)
                  , IdPublisher
                  , toggle: false)
               );

            // Eight display slots are walked; slots 1–6 add an on and an off link, and slots 7–8
            // only advance the publisher.
            for (int o = 1; o <= 8; o++)
            {
                if (o<= 6)
                {
                    // Display on
                    ret.AddRange(
                        MakeCommandLinkToggleOrSingle(
                            Properties.Resources.STR_DISPLAY + o + " " + Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON
                          , ExecutionConditionInfoFactory.GetTypeDisplay(1, o)
                          , IdPublisher
                          , toggle: false
                        )
                    );

                    // Display off
                    ret.AddRange(
                        MakeCommandLinkToggleOrSingle(
                            Properties.Resources.STR_DISPLAY + o + " " + Properties.Resources.STR_POWER + " " + Properties.Resources.STR_OFF
                          , ExecutionConditionInfoFactory.GetTypeDisplay(0, o)
                          , IdPublisher
                          , toggle: false
                        )
                    );
                }else
                {
                    // Two Publish calls take the place of the on/off pair, keeping the routing IDs
                    // below at the position an eight-slot layout would give them.
                    IdPublisher.Publish();
                    IdPublisher.Publish();
                }
            }

            // Six outputs, each with eight input routes and an off entry (input 0) for video, then
            // the same for audio. Output 6, for example, ends with the audio OUT6-OFF link.
            for (int o = 1; o <= 6; o++)
            {
                for (int i = 1; i <= 8; i++)
                {
                    // Out/In
                    ret.AddRange(
                        MakeCommandLinkToggleOrSingle(
                            Properties.Resources.STR_VIDEO + ":" + Properties.Resources.STR_OUT + o.ToString() + "-" + Properties.Resources.STR_IN + i.ToString()
                            , ExecutionConditionInfoFactory.GetTypeVideoChannel(o, i)
                            , IdPublisher
                            , toggle: false
                            )
                        );
                }

                // Video Out off
                ret.AddRange(
                        MakeCommandLinkToggleOrSingle(
                            Properties.Resources.STR_VIDEO + ":" + Properties.Resources.STR_OUT + o.ToString() + "-" + Properties.Resources.STR_OFF
                            , ExecutionConditionInfoFactory.GetTypeVideoChannel(o, 0)
                            , IdPublisher
                            , toggle: false
                            )
                );


                for (int i = 1; i <= 8; i++)
                {
                    // Out/In
                    ret.AddRange(
                        MakeCommandLinkToggleOrSingle(
                            Properties.Resources.STR_AUDIO + ":" + Properties.Resources.STR_OUT + o.ToString() + "-" + Properties.Resources.STR_IN + i.ToString()
                            , ExecutionConditionInfoFactory.GetTypeAudioChannel(o, i)
                            , IdPublisher
                            , toggle: false
                            )
                        );
                }

                // Audio Out off
                ret.AddRange(
                        MakeCommandLinkToggleOrSingle(
                            Properties.Resources.STR_AUDIO + ":" + Properties.Resources.STR_OUT + o.ToString() + "-" + Properties.Resources.STR_OFF
                            , ExecutionConditionInfoFactory.GetTypeAudioChannel(o, 0)
                            , IdPublisher
                            , toggle: false)
                );
            }
            return ret;
        }

        /// <summary>
        /// base.SetUnitMenuCommandTable() must run first; the two RS communication setting entries
        /// are then overwritten with default send/process patterns and ValueMap(1, 3), replacing
        /// anything the base stored under those keys.
        /// </summary>
        protected override void SetUnitMenuCommandTable()
        {
            base.SetUnitMenuCommandTable();
            UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_SETTING]
                = CommandTableCollection.TableSetRSCommunicationSetting.GetClientAppSideCommandInfo(
                    PatternSetRSCommunicationSetting.SEND_DEFAULT,
                    PatternSetRSCommunicationSetting.PROCESS_DEFAULT,
                    new ValueMap(1, 3)
                    );

            UnitMenuCommandTable[ProductCommand.GET_RS_COMMUNITION_SETTING]
                = CommandTableCollection.TableGetRSCommunicationSetting.GetClientAppSideCommandInfo(
                    PatternGetRSCommunicationSetting.SEND_DEFAULT,
                    PatternGetRSCommunicationSetting.PROCESS_DEFAULT,
                    new ValueMap(1, 3)
                    );
        }
        /// <summary>
        /// Builds nine contact-closure tally pins from s = 1..3 and pin numbers 1..3. Each pin gets
        /// its own pin-control choice (four options) and pulse-width setting, tied to the port bit
        /// from GetPortNumberInTallyOutput.
        /// </summary>
        protected override ControlTallyOutput GetControlTallyOutput()
        {
            //Tally出力設定
            var pinNoList = new List<int>() { 1,2,3 };

            List<Parameter> TallyOutputParameter = new List<Parameter>();
            TallyOutputParameter.Add(new Parameter(0, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1));
            TallyOutputParameter.Add(new Parameter(1, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2));
            TallyOutputParameter.Add(new Parameter(2, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3));
            TallyOutputParameter.Add(new Parameter(3, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4));

            // Select runs new SettingItems once per slot, so each of the nine entries is a
            // distinct object and editing one pin's control does not affect another.
            var pinControl = new List<SettingItems>();
            pinControl.AddRange(
                Enumerable.Range(0, pinNoList.Count * 3).Select(_ =>
                     new SettingItems(new ValueMap(TallyOutputParameter.ToArray(), 3))
                     ));

            //ピンコントロール後のパラメーター取得のためのもの
            Func<int, bool> checkPalseWidthValue = (s =>
            {
                // Valid pulse widths are 0 or multiples of 10 from 100 to 9990. For example, 200
                // passes, while 90 (below 100) and 205 (not a multiple of 10) fail.
                if (s == 0)
                {
                    return true;
                }
                else if ((100 <= s) & (s <= 9990) & s % 10 ==0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            });

            // Nine separate pulse-width settings, each given 0, 9990, 0 and the validator above.
            var palseWidth = new List<SettingItems>();
            palseWidth.AddRange(
                Enumerable.Range(0, pinNoList.Count * 3).Select(_ =>
                    new SettingItems(
                        new ValueMap(0, 9990, 0), checkPalseWidthValue)
                    )
                );

            List<TallyPin> pinssetting = new List<TallyPin>();
            
            // Each (s, t) pair reads slot (s - 1) * pinNoList.Count + (t - 1). For example, s = 2
            // and t = 3 gives 1 * 3 + 2 = 5, so the nine pins map one-to-one onto slots 0–8.
            // Adding pin numbers requires the lists above to grow with pinNoList.Count.
            pinssetting.AddRange(
                Enumerable.Range(1, 3).SelectMany(s =>
                    pinNoList.Select(t =>
                       new ContactClosurePin(s, t, pinControl[(s - 1) * pinNoList.Count + (t - 1)], palseWidth[(s - 1) * pinNoList.Count + (t - 1)])
                       )
                       )
                   );

            //Parameter->List<Pin>
            return new ControlTallyOutput(
                GetPortNumberInTallyOutput(),
                pinssetting
                );
        }
        /// <summary>
        /// Sets up CEC: a two-choice retry-over setting with 0 as the second argument, plus one
        /// HDMI CECOutput per video output, numbered from 1, each with its own three-choice control
        /// command.
        /// </summary>
        protected override ControlCEC GetControlCEC()
        {
            // CEC再試行オーバー時のスロット送信先設定
            var cecRetryOverSetting = new SettingItems
            (
                new ValueMap(new List<Parameter> { new Parameter(0, Properties.Resources.STR_EXTERNAL_COMMAND_RETRY_OVER1),
                    new Parameter(1, Properties.Resources.STR_EXTERNAL_COMMAND_RETRY_OVER2) }.ToArray()
                , 0)
            );
            
            // The output count comes from UnitSpecifications; 0 gives empty lists, and a negative
            // value makes Enumerable.Range throw.
            int HDMIOutputCount = UnitSpecifications.HardwareSpec.OutputMax;

            // 0始まりではなく1始まり
            var HDMIChannelList = Enumerable.Range(1, HDMIOutputCount).ToList();

            // CEC機器制御設定
            var controlCommand = new List<SettingItems>();

            // One new control-command setting per output, so outputs do not share a settings
            // object.
            controlCommand.AddRange(
                Enumerable.Range(0, HDMIOutputCount).Select(_ =>
                     new SettingItems(new ValueMap(new List<Parameter> { new Parameter(0, Properties.Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND1),
                    new Parameter(1, Properties.Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND2),
                new Parameter(2, Properties.Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND3) }.ToArray(), 0))
                     )
                );

            // Element s pairs HDMI channel s + 1 with controlCommand[s]; for six outputs that is
            // channels 1–6 with indices 0–5.
            var cecOutputList = new List<CECOutput>();
            cecOutputList.AddRange(
                Enumerable.Range(0, HDMIChannelList.Count).Select(s =>
                       new CECOutput(HDMIChannelList[s], ChannelType.HDMI, controlCommand[s])
                       )
                   );
            return new ControlCEC(
                GetPortNumberInCEC(),
                cecRetryOverSetting,
                cecOutputList);
        }

        /// <summary>
        /// 1 &lt;&lt; 11 = 2048, bit 11, a bit GetPortName does not assign.
        /// </summary>
        protected override int GetPortNumberInTallyOutput()
        {
            return 1 << 11;
        }
        /// <summary>
        /// 1 &lt;&lt; 12 = 4096, bit 12, likewise unassigned in GetPortName.
        /// </summary>
        protected override int GetPortNumberInCEC()
        {
            return 1 << 12;
        }

        /// <summary>
        /// Port labels and bit positions: RS1 bit 0, LAN1–LAN8 bits 2–9, loop back 10, the "IN5
        /// RS"/"IN6 RS" entries 13–14, OUT1B–OUT4B 16–19, and OUT5/OUT6 (labelled OUT5B/OUT6B)
        /// 20–21. Bits 11 and 12 are taken by the tally and CEC port numbers above; OUT7 and OUT8
        /// have no entry.
        /// </summary>
        protected override Dictionary<PortType, BitData> GetPortName()
        {
            return new Dictionary<PortType, BitData>
            {
                { PortType.RS1,     new BitData("RS1", 0)},

                { PortType.LAN1,     new BitData("LAN1", 2 ) },
                { PortType.LAN2,     new BitData("LAN2", 3 ) },
                { PortType.LAN3,     new BitData("LAN3", 4 ) },
                { PortType.LAN4,     new BitData("LAN4", 5 ) },
                { PortType.LAN5,     new BitData("LAN5", 6 ) },
                { PortType.LAN6,     new BitData("LAN6", 7 ) },
                { PortType.LAN7,     new BitData("LAN7", 8) },
                { PortType.LAN8,     new BitData("LAN8", 9) },

                { PortType.LoopBack,     new BitData("Loop Back", 10 ) },
                
                { PortType.OUT1B_RS,     new BitData("IN5 RS", 13 ) },
                { PortType.OUT2B_RS,     new BitData("IN6 RS", 14 ) },

                { PortType.OUT1B_LAN,     new BitData("OUT1B", 16 ) },
                { PortType.OUT2B_LAN,     new BitData("OUT2B", 17 ) },
                { PortType.OUT3B_LAN,     new BitData("OUT3B", 18 ) },
                { PortType.OUT4B_LAN,     new BitData("OUT4B", 19 ) },

                { PortType.OUT5,     new BitData("OUT5B", 20 ) },
                { PortType.OUT6,     new BitData("OUT6B", 21 ) }
            };
        }
    }
}
