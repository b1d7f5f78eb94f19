/*
 * Describes a one-output, nine-input model with six HDMI outputs to the command editor: its
 * hardware and command-edit limits, its default command links and its port label table. The link
 * list puts nine lettered command links ahead of the power, display and routing links. All of them
 * are numbered by one shared IDPublisher, so the order of the calls fixes the ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    class Product_MSD_5401 : Product
    {
        /// <summary>製品名</summary>
        override public string ProductName { get; protected set; } = "MSD-5401/SL";

        /// <summary>
        /// Nine inputs, one output and six HDMI outputs. The input and output counts are repeated
        /// as literals in GetProductInitializeCommandLinkList.
        /// </summary>
        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            int numberOfInput = 9;
            int numberOfOutput = 1;
            int numberOfHDMIOut = 6;
            return new HardwareSpecifications(numberOfInput, numberOfOutput, numberOfHDMIOut);
        }

        /// <summary>
        /// numberOfStartUp is 40 for this model; the other limits match the other product classes.
        /// </summary>
        protected override CommandEditSpecifications GetCommandEditSpecifications()
        {
            int numberOfCommandsGroup = 32;
            int idMax_command = 30;
            int numberOfToggleMembers = 32;
            int numberOfStartUp = 40;
            int numberOfPublishTimes = 9;
            return new CommandEditSpecifications(numberOfCommandsGroup, idMax_command, numberOfToggleMembers, numberOfStartUp, numberOfPublishTimes);
        }

        public override System.Collections.Generic.List<CommandLink> GetProductInitializeCommandLinkList()
        {
            List<CommandLink> result = new List<CommandLink>();

            // Every link below draws its ids from this publisher in call order.
            IDPublisher commandLinkIdPublisher = new IDPublisher(0);
            // Splits the letters into the one-character strings A to I, giving nine links named
            // COMMAND A to COMMAND I. Each of these calls passes true as the last argument, unlike
            // every other call in this method.
            var command = "ABCDEFGHI".ToCharArray().Select(s => s.ToString()).ToArray();
            for (int i = 0; i <= (command.Length - 1); i++)
            {
                var commandName = "COMMAND " + command[i];
                result.AddRange(MakeCommandLinkToggleOrSingle(commandName, ExecutionConditionInfoFactory.GetTypeCommand(command[i]), commandLinkIdPublisher, true));
            }

            // Power on follows the lettered command links.
            result.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), commandLinkIdPublisher, false));

            // GetTypeDisplay gets the state (1 for on, 0 for off) and then the display number;
            // only display 1 is used here.
            result.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_DISPLAY + "1 " + Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, 1), commandLinkIdPublisher, false));
            result.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_DISPLAY + "1 " + Properties.Resources.STR_POWER + " " + Properties.Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(0, 1), commandLinkIdPublisher, false));

            // Six Publish calls advance the shared publisher without adding links. Together with
            // the two display calls, this makes eight calls between power on and the routing
            // links, the same as the four display calls plus four Publish calls in the two-output
            // class.
            Enumerable.Range(1, 6).ToList().ForEach(s => { commandLinkIdPublisher.Publish(); });


            int outputMax = 1;
            int inputMax = 9;
            // numberOfSourceInEachOutput becomes {9} and is read at numberOfOutput - 1.
            var numberOfSourceInEachOutput = Enumerable.Repeat(inputMax, outputMax).ToArray();
            for (int numberOfOutput = 1; numberOfOutput <= outputMax; numberOfOutput++)
            {
                // Video sources 1 to 9 come first, then 0 for off; audio repeats the same pattern.
                for (int videoSourceNumber = 1; videoSourceNumber <= numberOfSourceInEachOutput[numberOfOutput - 1]; videoSourceNumber++)
                {
                    result.AddRange(MakeCommandLinkToggleOrSingle(
                        Properties.Resources.STR_VIDEO + ":" +
                        Properties.Resources.STR_OUT + numberOfOutput.ToString() + "-" +
                        Properties.Resources.STR_IN + videoSourceNumber.ToString(),
                        ExecutionConditionInfoFactory.GetTypeVideoChannel(numberOfOutput, videoSourceNumber),
                        commandLinkIdPublisher, false));
                }
                result.AddRange(MakeCommandLinkToggleOrSingle(
                    Properties.Resources.STR_VIDEO + ":" +
                    Properties.Resources.STR_OUT + numberOfOutput.ToString() + "-" +
                    Properties.Resources.STR_OFF,
                    ExecutionConditionInfoFactory.GetTypeVideoChannel(numberOfOutput, 0),
                    commandLinkIdPublisher, false));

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
            // The links come in this order: COMMAND A to I, power on, display 1 on and off, video
            // 1-9, video off, audio 1-9, audio off.
            return result;
        }

        /// <summary>ポートID</summary>
        protected override Dictionary<PortType, BitData> GetPortName()
        {
            // RS1 and RS2 take 0 and 1, LAN1 to LAN8 take 2 to 9, and Loop Back takes 10. In the
            // classes with OUTB serial ports, LAN1 starts at 3 instead.
            return new Dictionary<PortType, BitData>()
            {
                { PortType.RS1, new BitData("RS1", 0)},
                { PortType.RS2, new BitData("RS2", 1)},
                { PortType.LAN1, new BitData("LAN1", 2)},
                { PortType.LAN2, new BitData("LAN2", 3)},
                { PortType.LAN3, new BitData("LAN3", 4)},
                { PortType.LAN4, new BitData("LAN4", 5)},
                { PortType.LAN5, new BitData("LAN5", 6)},
                { PortType.LAN6, new BitData("LAN6", 7)},
                { PortType.LAN7, new BitData("LAN7", 8)},
                { PortType.LAN8, new BitData("LAN8", 9)},
                { PortType.LoopBack, new BitData("Loop Back", 10)}
            };
        }


    }

}
