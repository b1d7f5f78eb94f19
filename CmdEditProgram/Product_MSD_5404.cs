/*
 * Defines the MSD-5404 model for the Product base through its hardware counts, a port name table
 * and the default command-link list. Command-edit, port and tally settings are not overridden
 * here, so the base class versions apply. The link list follows the same build pattern as the
 * ICP-9401. It differs in using four numbered displays and full video and audio routing for four
 * outputs.
 */
using System.Collections.Generic;
using System.Linq;


/// ********************************
// MSD-5404
/// ********************************
namespace CmdEditProgram
{
    class Product_MSD_5404 : Product
    {
        public override string ProductName { get; protected set; } = "MSD-5404";

        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            // dpOutput is 6 while output is 4; the link list below loops over four outputs only.
            int input = 9;
            int output = 4;
            int dpOutput = 6;
            return new HardwareSpecifications(input, output, dpOutput);
        }

        public override List<CommandLink> GetProductInitializeCommandLinkList()
        {
            List<CommandLink> initPresetGroupConditions = new List<CommandLink>();
            // A fresh publisher starting at 0 is shared by every call that fills this list.
            IDPublisher idPublish = new IDPublisher(0);
            string[] commandNames = "ABCDEFGHI".ToCharArray().Select(n => n.ToString()).ToArray();

            for (int i = 0; i <= commandNames.Length - 1; i++)
            {
                string title = "COMMAND " + commandNames[i];
                initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(title, ExecutionConditionInfoFactory.GetTypeCommand(commandNames[i]), idPublish, true));
            }
            initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), idPublish, false));

            // Each display 1–4 gets an ON entry (first argument 1) followed by an OFF entry (first
            // argument 0), giving eight display entries in alternating order.
            for (int i = 1; i <= 4; i++)
            {
                initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_DISPLAY + i.ToString() + " " + Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, i), idPublish, false));
                initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_DISPLAY + i.ToString() + " " + Properties.Resources.STR_POWER + " " + Properties.Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(0, i), idPublish, false));
            }

            // Each output 1–4 gets video IN1..IN9, video OFF (channel 0), audio IN1..IN9 and audio
            // OFF. That is 20 calls per output and 80 in all. The input range 1–9 is a literal
            // that matches input = 9 above only by value.
            for (int i = 1; i <= 4; i++)
            {
                for (int j = 1; j <= 9; j++)
                {
                    initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_VIDEO + ":" + Properties.Resources.STR_OUT + i.ToString() + "-" + Properties.Resources.STR_IN + j.ToString(), ExecutionConditionInfoFactory.GetTypeVideoChannel(i, j), idPublish, false));
                }
                initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_VIDEO + ":" + Properties.Resources.STR_OUT + i.ToString() + "-" + Properties.Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeVideoChannel(i, 0), idPublish, false));

                for (int j = 1; j <= 9; j++)
                {
                    initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_AUDIO + ":" + Properties.Resources.STR_OUT + i.ToString() + "-" + Properties.Resources.STR_IN + j.ToString(), ExecutionConditionInfoFactory.GetTypeAudioChannel(i, j), idPublish, false));
                }
                initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_AUDIO + ":" + Properties.Resources.STR_OUT + i.ToString() + "-" + Properties.Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeAudioChannel(i, 0), idPublish, false));
            }

            return initPresetGroupConditions;
        }

        protected override Dictionary<PortType, BitData> GetPortName()
        {
            // Port numbers run from 0 to 10 in listing order, the same table the ICP-9401 uses.
            return new Dictionary<PortType, BitData>()
            {
                [PortType.RS1] = new BitData("RS1", 0),
                [PortType.RS2] = new BitData("RS2", 1),
                [PortType.LAN1] = new BitData("LAN1", 2),
                [PortType.LAN2] = new BitData("LAN2", 3),
                [PortType.LAN3] = new BitData("LAN3", 4),
                [PortType.LAN4] = new BitData("LAN4", 5),
                [PortType.LAN5] = new BitData("LAN5", 6),
                [PortType.LAN6] = new BitData("LAN6", 7),
                [PortType.LAN7] = new BitData("LAN7", 8),
                [PortType.LAN8] = new BitData("LAN8", 9),
                [PortType.LoopBack] = new BitData("Loop Back", 10),
            };
        }
    }
}
