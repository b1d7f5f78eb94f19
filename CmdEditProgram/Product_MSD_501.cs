/*
 * Describes a one-output, five-input model to the command editor by overriding the Product hooks.
 * It supplies fixed hardware and command-edit limits, the default command links, two serial ports,
 * the SCI connect choice, CEC outputs, the unit-menu command table and the port label table.
 * GetProductInitializeCommandLinkList draws every link id from one IDPublisher, so the order of
 * its calls decides which ids each link gets. GetControlCEC reads the output count back through
 * UnitSpecifications.HardwareSpec instead of using a literal. GetProductInitializeRSCommunication
 * pairs each entry of its port list with a setting by a running index.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    class Product_MSD_501 : Product
    {
        override public string ProductName { get; protected set; } = "MSD-501";

        /// <summary>
        /// Arguments go in the order inputs, outputs, HDMI outputs: five, one and zero here. The
        /// five and the one are hard-coded again as inputMax and outputMax in
        /// GetProductInitializeCommandLinkList, so a change here must be repeated there.
        /// </summary>
        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            int numberOfInput = 5;
            int numberOfOutput = 1;
            int numberOfHDMIOut = 0;
            return new HardwareSpecifications(numberOfInput, numberOfOutput, numberOfHDMIOut);
        }

        /// <summary>
        /// The values are passed in constructor order. Only numberOfStartUp differs between the
        /// four product classes (15 here, then 29, 40 and 63); the group, id, toggle and publish
        /// values are the same in each.
        /// </summary>
        protected override CommandEditSpecifications GetCommandEditSpecifications()
        {
            int numberOfCommandsGroup = 32;
            int idMax_command = 30;
            int numberOfToggleMembers = 32;
            int numberOfStartUp = 15;
            int numberOfPublishTimes = 9;
            return new CommandEditSpecifications(numberOfCommandsGroup, idMax_command, numberOfToggleMembers, numberOfStartUp, numberOfPublishTimes);
        }

        public override System.Collections.Generic.List<CommandLink> GetProductInitializeCommandLinkList()
        {
            List<CommandLink> result = new List<CommandLink>();

            // One publisher, started at 0, is passed to every MakeCommandLinkToggleOrSingle call
            // below, so ids follow the order of the calls. Inserting or moving a call shifts the
            // ids of every later link.
            IDPublisher commandLinkIdPublisher = new IDPublisher(0);


            // The power-on link comes first. The trailing false is passed by every call in this
            // method.
            result.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), commandLinkIdPublisher, false));

            // GetTypeDisplay takes the state first (1 for on, 0 for off) and the display number
            // second; only display 1 exists here.
            result.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_DISPLAY + "1 " + Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, 1), commandLinkIdPublisher, false));
            result.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_DISPLAY + "1 " + Properties.Resources.STR_POWER + " " + Properties.Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(0, 1), commandLinkIdPublisher, false));

            // These two Publish calls discard their results and advance the shared publisher
            // without adding a link. At this same point the two-output class makes its display 2
            // on and off calls instead.
            commandLinkIdPublisher.Publish();
            commandLinkIdPublisher.Publish();


            // These are hard-coded copies of the hardware counts. numberOfSourceInEachOutput
            // becomes {5}, one entry per output holding its source count, and is read at
            // [numberOfOutput - 1] because outputs are numbered from 1.
            int outputMax = 1;
            int inputMax = 5;
            var numberOfSourceInEachOutput = Enumerable.Repeat(inputMax, outputMax).ToArray();
            for (int numberOfOutput = 1; numberOfOutput <= outputMax; numberOfOutput++)
            {
                // For output 1 this adds sources 1 to 5, each labelled from the resource strings
                // as video, ':', out, '1-', in and the source number. GetTypeVideoChannel gets the
                // output first, then the source.
                for (int videoSourceNumber = 1; videoSourceNumber <= numberOfSourceInEachOutput[numberOfOutput - 1]; videoSourceNumber++)
                {
                    result.AddRange(MakeCommandLinkToggleOrSingle(
                        Properties.Resources.STR_VIDEO + ":" +
                        Properties.Resources.STR_OUT + numberOfOutput.ToString() + "-" +
                        Properties.Resources.STR_IN + videoSourceNumber.ToString(),
                        ExecutionConditionInfoFactory.GetTypeVideoChannel(numberOfOutput, videoSourceNumber),
                        commandLinkIdPublisher, false));
                }
                // Source number 0 is the off entry for this output and is added after its numbered
                // sources.
                result.AddRange(MakeCommandLinkToggleOrSingle(
                    Properties.Resources.STR_VIDEO + ":" +
                    Properties.Resources.STR_OUT + numberOfOutput.ToString() + "-" +
                    Properties.Resources.STR_OFF,
                    ExecutionConditionInfoFactory.GetTypeVideoChannel(numberOfOutput, 0),
                    commandLinkIdPublisher, false));

                // Audio repeats the video pattern for the same output with GetTypeAudioChannel:
                // sources 1 to 5, then 0 for off.
                for (int audioSourceNumber = 1; audioSourceNumber <= numberOfSourceInEachOutput[numberOfOutput - 1]; audioSourceNumber++)
                {
                    result.AddRange(MakeCommandLinkToggleOrSingle(
                        Properties.Resources.STR_AUDIO + ":" +
                        Properties.Resources.STR_OUT + numberOfOutput.ToString() + "-" +
                        Properties.Resources.STR_IN + audioSourceNumber.ToString(),
                        ExecutionConditionInfoFactory.GetTypeAudioChannel(numberOfOutput, audioSourceNumber),
                        commandLinkIdPublisher, false));
                }
                result.AddRange(MakeCommandLinkToggleOrSingle(
                    Properties.Resources.STR_AUDIO + ":" +
                    Properties.Resources.STR_OUT + numberOfOutput.ToString() + "-" +
                    Properties.Resources.STR_OFF,
                    ExecutionConditionInfoFactory.GetTypeAudioChannel(numberOfOutput, 0),
                    commandLinkIdPublisher, false));
            }
            // The links come from the calls in this order: power on, display 1 on, display 1 off,
            // video 1-5, video off, audio 1-5, audio off.
            return result;
        }

        public override System.Collections.Generic.List<RSCommunication> GetProductInitializeRSCommunication()
        {
            var result = new System.Collections.Generic.List<RSCommunication>();

            // One parameter object is set up here. Each RSCommunication below receives the result
            // of Clone rather than serialCommParameter itself.
            var serialCommParameter = new SerialCommunicationParameters();
            serialCommParameter.Parameter = 12;


            // tmpOutNumber indexes this list: entry 0 (RS1) gets the receive/transmit choice and
            // entry 1 (OUT1B_RS) the transmit-only one. The list order must match the order of the
            // Add calls below.
            var portTypeList = new System.Collections.Generic.List<PortType>() { PortType.RS1, PortType.OUT1B_RS };
            int tmpOutNumber = 0;

            // There are two choices, Receive as 0 and Transmitter as 1; the trailing 0 matches
            // Receive.
            var receiveV = new ValueMap(
            (new List<Parameter>()
            { new Parameter(0, "Receive"), new Parameter(1, "Transmitter") }).ToArray(), 0);
            var rs232_1 = new SettingItems(receiveV);
            result.Add(new RSCommunication(portTypeList[tmpOutNumber], rs232_1.Clone() as SettingItems, serialCommParameter.Clone() as SerialCommunicationParameters));
            tmpOutNumber++;

            // Only Transmitter is offered, and the trailing 1 matches its value, so this port gets
            // no receive choice.
            var transmitterV = new ValueMap(
            (new List<Parameter>()
            { new Parameter(1, "Transmitter")}).ToArray(), 1);
            var rs232_T = new SettingItems(transmitterV);


            result.Add(new RSCommunication(portTypeList[tmpOutNumber], rs232_T.Clone() as SettingItems, serialCommParameter.Clone() as SerialCommunicationParameters));
            tmpOutNumber++;
            // The list holds two entries, RS1 then OUT1B_RS.
            return result;
        }

        /// <summary>SCIコネクト機能の初期値設定</summary>
        public override SettingItems GetProductInitializeSCIConnect()
        {
            // The choices are Off (0) and OUT1B (1); the trailing 0 matches Off.
            var valueMap = new ValueMap(
            (new List<Parameter>()
            { new Parameter(0, Properties.Resources.STR_OFF), new Parameter(1, Properties.Resources.STR_OUT + "1B") }).ToArray(), 0);
            var result = new SettingItems(valueMap);
            return result;
        }

        protected override ControlTallyOutput GetControlTallyOutput()
        {
            // Returns null in place of a ControlTallyOutput for this model.
            return null;
        }

        protected override ControlCEC GetControlCEC()
        {
            // This is the error-handling choice between the two retry-over strings; the trailing 0
            // matches the first one.
            var settingError = new SettingItems(
                new ValueMap((new List<Parameter>()
                {
                    new Parameter(0, Properties.Resources.STR_EXTERNAL_COMMAND_RETRY_OVER1),
                    new Parameter(1, Properties.Resources.STR_EXTERNAL_COMMAND_RETRY_OVER2)
                }).ToArray(), 0));
            // forInOut is twice the output count: one control-command setting for each HDMI output
            // and one for each HDBaseT output.
            var numberOfOutput = UnitSpecifications.HardwareSpec.OutputMax;
            var forInOut = numberOfOutput * 2;

            var HDMIChannelList = Enumerable.Range(1, numberOfOutput).ToList();

            var paramsValue = new List<Parameter>();
            paramsValue.Add(new Parameter(0, Properties.Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND1));
            paramsValue.Add(new Parameter(1, Properties.Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND2));
            paramsValue.Add(new Parameter(2, Properties.Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND3));

            var controlCommand = new List<SettingItems>();
            // Each of the forInOut entries gets its own SettingItems and ValueMap, built from a
            // new array of the same three Parameter objects. The trailing 0 matches the first
            // command.
            controlCommand.AddRange(Enumerable.Range(0, forInOut).Select(_ =>
                new SettingItems(new ValueMap(paramsValue.ToArray(), 0))));

            var cecOuts = new List<CECOutput>();
            // The HDMI outputs take controlCommand[0] to [numberOfOutput - 1].
            cecOuts.AddRange(Enumerable.Range(0, HDMIChannelList.Count).Select(s => new CECOutput(HDMIChannelList[s], ChannelType.HDMI, controlCommand[s])));

            // Range(start, count) starts at numberOfOutput. With one output, HDMIChannelList is
            // {1} and HDBaseTChannelList is also {1}; with two outputs they would be {1, 2} and
            // {2, 3}. These outputs take controlCommand[numberOfOutput + s], the second half of
            // the list, so no setting object is shared with an HDMI output.
            var HDBaseTChannelList = Enumerable.Range(numberOfOutput, forInOut - numberOfOutput).ToList();
            cecOuts.AddRange(Enumerable.Range(0, HDBaseTChannelList.Count).Select(s => new CECOutput(HDBaseTChannelList[s], ChannelType.HDBaseT, controlCommand[numberOfOutput + s])));

            // Builds the CEC control from the fixed 4096, the error setting and the output list,
            // with HDMI outputs first and HDBaseT outputs after them.
            var result = new ControlCEC(4096, settingError, cecOuts);
            return result;
        }

        /// <summary>ユニットメニューの「3.オプション操作」の各項目に対する受け取ったコマンドに対する動作指示テーブル</summary>
        protected override void SetUnitMenuCommandTable()
        {
            // The base table is filled first, and the lines below then replace what it stored for
            // their keys.
            base.SetUnitMenuCommandTable();
            // The four command-link toggle and start-up get/set entries are set to null for this
            // model rather than removed.
            UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_TOGGLE] = null;
            UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_START_UP] = null;
            UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_TOGGLE] = null;
            UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_START_UP] = null;

            // RS communication mode uses SEND_DONT_SPECIFY_NUMBER, PROCESS_DEFAULT and ValueMap(0,
            // 0). SCI connect get and set use their tables' default command info.
            UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_MODE] = CommandTableCollection.TableSetRSCommunicationMode.GetClientAppSideCommandInfo(PatternSetRSCommunicationMode.SEND_DONT_SPECIFY_NUMBER, PatternSetRSCommunicationMode.PROCESS_DEFAULT, new ValueMap(0, 0));
            UnitMenuCommandTable[ProductCommand.GET_SCI_CONNECT] = CommandTableCollection.TableGetSCIConnect.GetClientAppSideCommandInfoDefault();
            UnitMenuCommandTable[ProductCommand.SET_SCI_CONNECT] = CommandTableCollection.TableSetSCIConnect.GetClientAppSideCommandInfoDefault();

        }

        /// <summary>ポートID</summary>
        protected override Dictionary<PortType, BitData> GetPortName()
        {
            // Each port maps to a label and a number. The number 2 is not used here, while the
            // two-output class gives it to OUT2B_RS; RS1, OUT1B_RS, the LAN ports and Loop Back
            // carry the same numbers in both classes.
            return new Dictionary<PortType, BitData>()
            {
                { PortType.RS1, new BitData("RS1", 0)},
                { PortType.OUT1B_RS, new BitData("OUT1B RS", 1)},
                { PortType.LAN1, new BitData("LAN1", 3)},
                { PortType.LAN2, new BitData("LAN2", 4)},
                { PortType.LAN3, new BitData("LAN3", 5)},
                { PortType.LAN4, new BitData("LAN4", 6)},
                { PortType.LAN5, new BitData("LAN5", 7)},
                { PortType.LAN6, new BitData("LAN6", 8)},
                { PortType.LAN7, new BitData("LAN7", 9)},
                { PortType.LAN8, new BitData("LAN8", 10)},
                { PortType.LoopBack, new BitData("Loop Back", 11)}
            };
        }



    }
}
