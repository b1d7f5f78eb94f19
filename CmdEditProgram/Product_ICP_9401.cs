/*
 * Defines the ICP-9401 model for the shared Product base. It supplies fixed hardware, command-edit
 * and port counts, a port name table, and the default command-link list. Each Get override builds
 * and returns a new object from literal values on every call. GetProductInitializeCommandLinkList
 * is the only member with logic: it builds every entry in a fixed order, and all of them draw on
 * one IDPublisher.
 */
using System.Collections.Generic;
using System.Linq;


/// ********************************
// ICP-9401
/// ********************************
namespace CmdEditProgram
{
    class Product_ICP_9401 : Product
    {
        public override string ProductName { get; protected set; } = "ICP-9401";

        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            int input = 9;
            int output = 1;
            int dpOutput = 0;
            return new HardwareSpecifications(input, output, dpOutput);
        }

        protected override CommandEditSpecifications GetCommandEditSpecifications()
        {
            int bytePerID = 32;
            int byteRule = 30;
            int byteName = 32;
            int preset = 91;
            int macro = 9;
            return new CommandEditSpecifications(bytePerID, byteRule, byteName, preset, macro);
        }

        protected override PortSpecifications GetPortSpecifications()
        {
            int numberOfRS = 2;
            int numberOfLAN = 8;
            return new PortSpecifications(numberOfRS, numberOfLAN);
        }

        /// <summary>
        /// Builds the entries in this order: COMMAND A–I, power on, display on and off, then video
        /// routes for windows 1–4, then audio routes for window 1 only, then window patterns 1–20.
        /// That comes to 82 calls to MakeCommandLinkToggleOrSingle.
        /// </summary>
        public override List<CommandLink> GetProductInitializeCommandLinkList()
        {
            List<CommandLink> initPresetGroupConditions = new List<CommandLink>();
            // One publisher, started at 0, is handed to every MakeCommandLinkToggleOrSingle call
            // below, so every entry of this list uses it. Each call of this method starts a new
            // publisher.
            IDPublisher idPublish = new IDPublisher(0);
            // Splits the literal into the nine one-letter names A to I. Each name becomes a
            // COMMAND title and the key passed to GetTypeCommand.
            string[] commandNames = "ABCDEFGHI".ToCharArray().Select(n => n.ToString()).ToArray();

            for (int i = 0; i <= commandNames.Length - 1; i++)
            {
                string title = "COMMAND " + commandNames[i];
                // Only these COMMAND entries pass true as the last argument; every later call
                // passes false.
                initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(title, ExecutionConditionInfoFactory.GetTypeCommand(commandNames[i]), idPublish, true));
            }
            initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), idPublish, false));

            // The first GetTypeDisplay argument is 1 for the ON title and 0 for the OFF title. The
            // second argument is display 1 in both calls on this model.
            initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_DISPLAY + " " + Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, 1), idPublish, false));
            initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_DISPLAY + " " + Properties.Resources.STR_POWER + " " + Properties.Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(0, 1), idPublish, false));

            // Four windows and inputs 1 to 9 are written as literals here. They match input = 9 in
            // GetHardwareSpecifications only by value, so changing one means changing the other by
            // hand.
            for (int i = 1; i <= 4; i++)
            {
                for (int j = 1; j <= 9; j++)
                {
                    initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_VIDEO + ":" + Properties.Resources.STR_WINDOW + i.ToString() + "-" + Properties.Resources.STR_IN + j.ToString(), ExecutionConditionInfoFactory.GetTypeVideoChannel(i, j), idPublish, false));
                }
                // Channel 0 is the input value paired with the OFF title, closing each window's
                // ten video entries.
                initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_VIDEO + ":" + Properties.Resources.STR_WINDOW + i.ToString() + "-" + Properties.Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeVideoChannel(i, 0), idPublish, false));
                // Only window 1 gets audio entries. Its order is video IN1..IN9, video OFF, audio
                // IN1..IN9, audio OFF, while windows 2–4 get the ten video entries alone.
                if (i == 1)
                {
                    for (int j = 1; j <= 9; j++)
                    {
                        initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_AUDIO + ":" + Properties.Resources.STR_WINDOW + i.ToString() + "-" + Properties.Resources.STR_IN + j.ToString(), ExecutionConditionInfoFactory.GetTypeAudioChannel(i, j), idPublish, false));
                    }
                    initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_AUDIO + ":" + Properties.Resources.STR_WINDOW + i.ToString() + "-" + Properties.Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeAudioChannel(i, 0), idPublish, false));
                }
            }

            // Twenty window-pattern entries, numbered 1 to 20, close the list.
            for (int i = 1; i <= 20; i++)
            {
                initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle("WINDOW PATTERN " + i.ToString(), ExecutionConditionInfoFactory.GetTypeWindowPattern(i), idPublish, false));
            }

            return initPresetGroupConditions;
        }

        protected override ControlTallyOutput GetControlTallyOutput()
        {
            return null;
        }

        protected override Dictionary<PortType, BitData> GetPortName()
        {
            // Port numbers run from 0 to 10 in listing order, with Loop Back last at 10.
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
