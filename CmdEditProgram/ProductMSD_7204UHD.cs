/*
 * Supplies the MSD-7204UHD/TB settings that the Product base class asks for: hardware,
 * command-edit and port limits, the default command link list, the tally pins and the port name
 * table. Each getter returns newly built objects, and the class keeps no state besides
 * ProductName. The command link list passes one IDPublisher through every
 * MakeCommandLinkToggleOrSingle call in a fixed order. The tally builder gives every pin its own
 * control and pulse-width setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    class ProductMSD_7204UHD : Product
    {
        public override string ProductName { get; protected set; } = "MSD-7204UHD/TB";
        /// <summary>
        /// Nine inputs and four outputs; the command link loops below repeat these as the literals
        /// 9 and 4 instead of reading them.
        /// </summary>
        protected override HardwareSpecifications GetHardwareSpecifications() {
            int inMax = 9;//IN端子の個数
            int outMax = 4;//OUT端子の個数
            int loopBack = 9;//LoopBackポートの値
            return new HardwareSpecifications(inMax, outMax, loopBack);
        }
        /// <summary>
        /// conditionMax and actionMax exclude the end entry, so a link holds up to 32 conditions
        /// and 108 actions besides its end.
        /// </summary>
        protected override CommandEditSpecifications GetCommandEditSpecifications() {
            int linkMax = 32;//リンクの個数
            int maxLinkMove = 30;//リンクを移動できる数
            int conditionMax = 32;//endを含まないリンク内の最大リンク数
            int actionMax = 108; //endを含まないリンク内の最大アクション数
            int tailPortNumber = 9;//ポートの最大数
            return new CommandEditSpecifications(linkMax, maxLinkMove, conditionMax, actionMax, tailPortNumber);
        }
        protected override PortSpecifications GetPortSpecifications() {
            int defaultStandbyOutputs = 2;//Standby時のデフォルトの使用可能ポート
            int portMax = 8;//拡張ポートの最大値
            return new PortSpecifications(defaultStandbyOutputs, portMax);
        }
        /// <summary>
        /// Builds links in a fixed order: COMMAND A to I, power on, power off, on and off for
        /// displays 1 to 4, then routes per output, for 9 + 2 + 8 + 80 = 99 calls. Here id is used
        /// only through MakeCommandLinkToggleOrSingle and never published directly.
        /// </summary>
        public override List<CommandLink> GetProductInitializeCommandLinkList() {
            var commandLink = new List<CommandLink>();
            var id = new IDPublisher(0);

            // Nine one-letter strings, A to I; only these calls pass true as the fourth argument.
            var commandNum = "ABCDEFGHI".ToCharArray().Select(s => s.ToString()).ToArray();

            for (int i = 0; i <= commandNum.Length - 1; i++) {
                var commandNum1 = "COMMAND " + commandNum[i];
                commandLink.AddRange(MakeCommandLinkToggleOrSingle(commandNum1, ExecutionConditionInfoFactory.GetTypeCommand(commandNum[i]), id, true));
            }
            commandLink.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), id));
            commandLink.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_POWER + " " + Properties.Resources.STR_OFF, new ExecutionConditionInfo(LinkType.PowerOff), id));

            // Every display from 1 to 4 gets a pair, with GetTypeDisplay taking 1 for power on and
            // 0 for off.
            for (int i = 1; i <= 4; i++) {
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

            // For each output 1 to 4: video from inputs 1 to 9, video off on channel 0, audio from
            // inputs 1 to 9, audio off, making 20 calls per output and 80 in all.
            for (int i = 1; i <= 4; i++) {
                for (int j = 1; j <= 9; j++) {
                    commandLink.AddRange(MakeCommandLinkToggleOrSingle(
                        Properties.Resources.STR_VIDEO + ":" + Properties.Resources.STR_OUT + i.ToString() + "-" + Properties.Resources.STR_IN + j.ToString(),
                        ExecutionConditionInfoFactory.GetTypeVideoChannel(i, j),
                        id
                    ));
                }
                commandLink.AddRange(MakeCommandLinkToggleOrSingle(
                    Properties.Resources.STR_VIDEO + ":" + Properties.Resources.STR_OUT + i.ToString() + "-" + Properties.Resources.STR_OFF,
                    ExecutionConditionInfoFactory.GetTypeVideoChannel(i, 0),
                    id
                ));
                for (int j = 1; j <= 9; j++) {
                    commandLink.AddRange(MakeCommandLinkToggleOrSingle(
                        Properties.Resources.STR_AUDIO + ":" + Properties.Resources.STR_OUT + i.ToString() + "-" + Properties.Resources.STR_IN + j.ToString(),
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
        /// Builds nine contact-closure pins in three groups s, counted from 0, each holding pins 1
        /// to 3.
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
            // The Select lambda runs once per slot, so each of the 9 slots gets a new SettingItems
            // and its own array of the four choices, with 3 passed as the map's second argument.
            pinControl.AddRange(Enumerable.Range(0, pinNoList.Count * 3).Select(_ => new SettingItems(new ValueMap(parameterList.ToArray(), 3))));

            // Accepts 0, or a multiple of 10 from 100 to 9990: 250 passes, while 90 and 255 fail.
            Func<int, bool> checkValid = (s) => {
                if(s == 0) return true;
                if (100 <= s && s <= 9990 && s % 10 == 0) return true;
                return false;
            };
            var palseWidth = new List<SettingItems>();
            palseWidth.AddRange(Enumerable.Range(0, pinNoList.Count * 3).Select(_ => new SettingItems(new ValueMap(0, 9990, 0), checkValid)));

            var pin = new List<TallyPin>();
            // Slot index is s * 3 + pinNoList.IndexOf(t): s = 1, t = 2 gives 4, and s = 2, t = 3
            // gives 8, the last slot. ContactClosurePin receives the zero-based s.
            pin.AddRange(Enumerable.Range(0, 3).SelectMany(s => pinNoList.Select(t => new ContactClosurePin(s, t, pinControl[s * pinNoList.Count + pinNoList.IndexOf(t)], palseWidth[s * pinNoList.Count + pinNoList.IndexOf(t)]))));
            // 2048 is passed directly as the tally port number.
            return new ControlTallyOutput(2048, pin);
        }

        /// <summary>
        /// Names eleven ports, RS1, RS2, LAN1 to LAN8 and Loop Back, numbered 0 to 10 with no gaps.
        /// </summary>
        protected override Dictionary<PortType, BitData> GetPortName()
        {
            return new Dictionary<PortType, BitData>()
            {
                { PortType.RS1, new BitData("RS1", 0) },
                { PortType.RS2, new BitData("RS2", 1) },
                { PortType.LAN1, new BitData("LAN1", 2) },
                { PortType.LAN2, new BitData("LAN2", 3) },
                { PortType.LAN3, new BitData("LAN3", 4) },
                { PortType.LAN4, new BitData("LAN4", 5) },
                { PortType.LAN5, new BitData("LAN5", 6) },
                { PortType.LAN6, new BitData("LAN6", 7) },
                { PortType.LAN7, new BitData("LAN7", 8) },
                { PortType.LAN8, new BitData("LAN8", 9) },
                { PortType.LoopBack, new BitData("Loop Back", 10) }
            };
        }
    }
}
