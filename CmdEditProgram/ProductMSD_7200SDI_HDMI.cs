/*
 * Describes three switcher models as Product subclasses that differ in output count (one, two,
 * three) and in the values that follow from it. Each class overrides the same six builders with
 * fixed data. GetHardwareSpecifications, GetCommandEditSpecifications and GetPortSpecifications
 * return constant counts, and GetPortName maps eleven port types to labels and bit positions 0 to
 * 10. GetProductInitializeCommandLinkList builds the default command links in a fixed order. One
 * IDPublisher starting at 0 is passed to every MakeCommandLinkToggleOrSingle call and is also
 * advanced directly. GetControlTallyOutput builds nine contact closure pins that share one
 * pin-control setting and one pulse-width setting, the latter checked by a local validator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CmdEditProgram.Properties;

namespace CmdEditProgram
{
    /// <summary>
    /// MSD-7201UHD/TB
    /// </summary>
    class ProductMSD_7201UHD : Product
    {
        /// <summary>
        /// a string of Product Name
        /// </summary>
        public override string ProductName { get; protected set; } = "MSD-7201UHD/TB";

        /// <summary>
        /// Get the hardware spec of Product
        /// </summary>
        /// <returns></returns>
        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            // One output, with nine inputs and nine for power; the other two classes change only
            // the output count.
            int numOfInput = 9;
            int numOfOutput = 1;
            int numOfPower = 9;
            return new HardwareSpecifications(numOfInput, numOfOutput, numOfPower);
        }

        /// <summary>
        /// Get the spec of command edit
        /// </summary>
        /// <returns></returns>
        protected override CommandEditSpecifications GetCommandEditSpecifications()
        {
            // The command link limit of 42 is nine more than the 33 MakeCommandLinkToggleOrSingle
            // calls made below: 9 commands + 2 power + 2 display + 20 routing.
            int numOfInput = 32;
            int maxInput = 30;
            int numOfCommand = 32;
            int numOfCommandLink = 42;
            int numOfExternalInput = 9;
            return new CommandEditSpecifications(numOfInput, maxInput, numOfCommand, numOfCommandLink, numOfExternalInput);
        }

        /// <summary>
        /// Get the port data
        /// </summary>
        /// <returns></returns>
        protected override PortSpecifications GetPortSpecifications()
        {
            // Two physical and eight IP addresses, the same counts as the RS1-RS2 and LAN1-LAN8
            // entries in GetPortName.
            int numberOfPhysAdress = 2;
            int numberOfIpAdress = 8;
            return new PortSpecifications(numberOfPhysAdress, numberOfIpAdress);
        }

        /// <summary>
        /// Get the product init command list.
        /// </summary>
        /// <returns></returns>
        public override List<CommandLink> GetProductInitializeCommandLinkList()
        {
            var data = new List<CommandLink>();
            // One publisher starting at 0 is shared by every builder call and advanced in skipped
            // display slots, so an entry's ID follows from its place in this sequence; reordering
            // the AddRange calls changes the IDs of everything after the moved call.
            var id = new IDPublisher(0);
            // Splits "ABCDEFGHI" into nine one-letter strings, A through I, giving one command
            // entry per letter.
            var commandCodes = "ABCDEFGHI".ToCharArray().Select(s => s.ToString()).ToArray();
            for (var i = 0; i <= commandCodes.Length - 1; i++)
            {
                var name = "COMMAND " + commandCodes[i];
                // Command entries are the only ones built with the last argument true; power,
                // display and routing entries below all pass false.
                data.AddRange(MakeCommandLinkToggleOrSingle(name, ExecutionConditionInfoFactory.GetTypeCommand(commandCodes[i]), id, true));
            }
            // Power On and Power Off are built from plain ExecutionConditionInfo objects, while
            // the other entry types come from ExecutionConditionInfoFactory helpers.
            data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_POWER + " " + Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), id, false));
            data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_POWER + " " + Resources.STR_OFF, new ExecutionConditionInfo(LinkType.PowerOff), id, false));
            // Walks four display slots on every model; on this one-output model only slot 1 is
            // present.
            for (var i = 1; i <= 4; i++)
            {
                // The bound 1 matches numOfOutput; the two- and three-output models use 2 and 3
                // here.
                if (i <= 1)
                {
                    data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + i.ToString() + " " + Resources.STR_POWER + " " + Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, EditEnable.ON), id, false));
                    data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + i.ToString() + " " + Resources.STR_POWER + " " + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(1, EditEnable.OFF), id, false));
                }
                else
                {
                    // An absent slot adds no entries but still advances the publisher twice, once
                    // in place of each of the On and Off entries a present slot adds.
                    id.Publish();
                    id.Publish();
                }
            }
            // The single output is fixed at 1, where the larger models loop over chOut.
            var chOut = 1;
            // Nine video routes into output 1, one per input 1 to 9, each labelled from STR_VIDEO,
            // STR_OUT, the output number, STR_IN and the input number.
            for (var chIn = 1; chIn <= 9; chIn++)
            {
                data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + chOut.ToString() + "-" + Resources.STR_IN + chIn, ExecutionConditionInfoFactory.GetTypeVideoChannel(chOut, chIn), id, false));
            }
            // Input 0 is passed for the Off route, giving 9 + 1 = 10 video entries for this
            // output.
            data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + chOut.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeVideoChannel(chOut, 0), id, false));
            // Audio repeats the video pattern, nine inputs plus Off, which brings routing to 20
            // entries.
            for (var chIn = 1; chIn <= 9; chIn++)
            {
                data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + chOut.ToString() + "-" + Resources.STR_IN + chIn, ExecutionConditionInfoFactory.GetTypeAudioChannel(chOut, chIn), id, false));
            }
            data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + chOut.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeAudioChannel(chOut, 0), id, false));
            // Entries come out in the order commands, power, displays, video routing, then audio
            // routing.
            return data;
        }

        /// <summary>
        /// Get controll tally output spec
        /// </summary>
        /// <returns></returns>
        protected override ControlTallyOutput GetControlTallyOutput()
        {
            // Three pin numbers per group; with the three groups built below this gives 3 x 3 = 9
            // pins, matching the 9 entries made for pinControl and palseWidth.
            var pinNoList = new List<int> { 1, 2, 3 };
            var pinOutput = new List<Parameter>();
            // Four pin control choices with values 0 to 3, offered to every pin.
            pinOutput.Add(new Parameter(0, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1));
            pinOutput.Add(new Parameter(1, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2));
            pinOutput.Add(new Parameter(2, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3));
            pinOutput.Add(new Parameter(3, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4));
            var pinControl = new List<SettingItems>();
            // Enumerable.Repeat yields one SettingItems object nine times, so every index of
            // pinControl refers to the same instance.
            pinControl.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(pinOutput.ToArray(), 3)), pinNoList.Count * 3));
            // Accepts 0, or a multiple of 10 from 100 to 9990: 0, 100 and 9990 pass, while 50, 105
            // and 10000 fail.
            Func<int, bool> PulseWidthCheck = s =>
            {
                if (s == 0)
                {
                    return true;
                }
                // The non-short-circuit & evaluates all three tests, but the result is the same as
                // with &&.
                if ((100 <= s & s <= 9990 & s % 10 == 0))
                {
                    return true;
                }
                return false;
            };
            var palseWidth = new List<SettingItems>();
            // As with pinControl, all nine entries are one SettingItems instance built from
            // ValueMap(0, 9990, 0) and the validator.
            palseWidth.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(0, 9990, 0), PulseWidthCheck), pinNoList.Count * 3));
            var tallyPin = new List<TallyPin>();
            // Builds pins in group-major order (1,1), (1,2), (1,3), (2,1) ... (3,3); groups here
            // run 1 to 3 and index pinControl and palseWidth at 1 to 3, while the other two models
            // use 0 to 2; both stay within the nine entries.
            tallyPin.AddRange(Enumerable.Range(1, 3).SelectMany(s => pinNoList.Select(t => new ContactClosurePin(s, t, pinControl[s], palseWidth[s]))));
            var data = new ControlTallyOutput(2048, tallyPin);
            return data;
        }

        /// <summary>
        /// Get port param.
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<PortType, BitData> GetPortName()
        {
            // Eleven ports with bit positions 0 to 10 in declaration order; the collection
            // initializer throws on a repeated key, so each PortType can appear only once.
            var data = new Dictionary<PortType, BitData>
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
            // A new dictionary is built on each call, so a caller that changes it does not affect
            // later calls.
            return data;
        }
    }

    /// <summary>
    /// MSD-7202UHD/TB
    /// </summary>
    class ProductMSD_7202UHD : Product
    {
        /// <summary>
        /// a string of Product Name
        /// </summary>
        public override string ProductName { get; protected set; } = "MSD-7202UHD/TB";

        /// <summary>
        /// Get the hardware spec of Product
        /// </summary>
        /// <returns></returns>
        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            // Two outputs; inputs and power stay at nine.
            int numOfInput = 9;
            int numOfOutput = 2;
            int numOfPower = 9;
            return new HardwareSpecifications(numOfInput, numOfOutput, numOfPower);
        }

        /// <summary>
        /// Get the spec of command edit
        /// </summary>
        /// <returns></returns>
        protected override CommandEditSpecifications GetCommandEditSpecifications()
        {
            int numOfInput = 32;
            int maxInput = 30;
            int numOfCommand = 32;
            // Limit 64 is nine above the 55 builder calls made below: 9 commands + 2 power + 4
            // display + 2 x 20 routing.
            int numOfCommandLink = 64;
            int numOfExternalInput = 9;
            return new CommandEditSpecifications(numOfInput, maxInput, numOfCommand, numOfCommandLink, numOfExternalInput);
        }

        /// <summary>
        /// Get the port data
        /// </summary>
        /// <returns></returns>
        protected override PortSpecifications GetPortSpecifications()
        {
            // Same port counts as the one-output model, matching the RS and LAN entries in
            // GetPortName.
            int numberOfPhysAdress = 2;
            int numberOfIpAdress = 8;
            return new PortSpecifications(numberOfPhysAdress, numberOfIpAdress);
        }

        /// <summary>
        /// Get the product init command list.
        /// </summary>
        /// <returns></returns>
        public override List<CommandLink> GetProductInitializeCommandLinkList()
        {
            var data = new List<CommandLink>();
            // The shared publisher fixes each entry's ID by position, as in the one-output model.
            var id = new IDPublisher(0);
            var commandCodes = "ABCDEFGHI".ToCharArray().Select(s => s.ToString()).ToArray();
            for (var i = 0; i <= commandCodes.Length - 1; i++)
            {
                var name = "COMMAND " + commandCodes[i];
                data.AddRange(MakeCommandLinkToggleOrSingle(name, ExecutionConditionInfoFactory.GetTypeCommand(commandCodes[i]), id, true));
            }
            data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_POWER + " " + Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), id, false));
            data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_POWER + " " + Resources.STR_OFF, new ExecutionConditionInfo(LinkType.PowerOff), id, false));
            for (var i = 1; i <= 4; i++)
            {
                // Slots 1 and 2 get On and Off entries; slots 3 and 4 only advance the publisher
                // twice each.
                if (i <= 2)
                {
                    data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + i.ToString() + " " + Resources.STR_POWER + " " + Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, EditEnable.ON), id, false));
                    data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + i.ToString() + " " + Resources.STR_POWER + " " + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(1, EditEnable.OFF), id, false));
                }
                else
                {
                    id.Publish();
                    id.Publish();
                }
            }
            // Each output adds its 10 video entries and then its 10 audio entries before the next
            // output starts, giving Out1 video, Out1 audio, Out2 video, Out2 audio.
            for (var chOut = 1; chOut <= 2; chOut++)
            {
                for (var chIn = 1; chIn <= 9; chIn++)
                {
                    data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + chOut.ToString() + "-" + Resources.STR_IN + chIn, ExecutionConditionInfoFactory.GetTypeVideoChannel(chOut, chIn), id, false));
                }
                // Input 0 is passed for this output's Off route.
                data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + chOut.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeVideoChannel(chOut, 0), id, false));
                for (var chIn = 1; chIn <= 9; chIn++)
                {
                    data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + chOut.ToString() + "-" + Resources.STR_IN + chIn, ExecutionConditionInfoFactory.GetTypeAudioChannel(chOut, chIn), id, false));
                }
                data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + chOut.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeAudioChannel(chOut, 0), id, false));
            }
            // Totals 9 + 2 + 4 + 40 = 55 builder calls for this model.
            return data;
        }


        /// <summary>
        /// Get controll tally output spec
        /// </summary>
        /// <returns></returns>
        protected override ControlTallyOutput GetControlTallyOutput()
        {
            var pinNoList = new List<int> { 1, 2, 3 };
            var pinOutput = new List<Parameter>();
            pinOutput.Add(new Parameter(0, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1));
            pinOutput.Add(new Parameter(1, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2));
            pinOutput.Add(new Parameter(2, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3));
            pinOutput.Add(new Parameter(3, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4));
            var pinControl = new List<SettingItems>();
            // Nine references to one shared SettingItems object, as in the one-output model.
            pinControl.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(pinOutput.ToArray(), 3)), pinNoList.Count * 3));
            // Same rule as the other models: 0, or 100 to 9990 in steps of 10, so 990 passes and
            // 995 fails.
            Func<int, bool> PulseWidthCheck = s =>
            {
                if (s == 0)
                {
                    return true;
                }
                if ((100 <= s & s <= 9990 & s % 10 == 0))
                {
                    return true;
                }
                return false;
            };
            var palseWidth = new List<SettingItems>();
            // All nine pulse-width entries are the same instance, carrying the validator above.
            palseWidth.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(0, 9990, 0), PulseWidthCheck), pinNoList.Count * 3));
            var tallyPin = new List<TallyPin>();
            // Groups here run 0 to 2, so pins go from (0,1) to (2,3) and read list indices 0 to 2.
            tallyPin.AddRange(Enumerable.Range(0, 3).SelectMany(s => pinNoList.Select(t => new ContactClosurePin(s, t, pinControl[s], palseWidth[s]))));
            var data = new ControlTallyOutput(2048, tallyPin);
            return data;
        }

        /// <summary>
        /// Get port param.
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<PortType, BitData> GetPortName()
        {
            // The same map as the one-output model: RS ports on bits 0 and 1, LAN1 to LAN8 on bits
            // 2 to 9, Loop Back on bit 10.
            var data = new Dictionary<PortType, BitData>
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
            return data;
        }
    }

    /// <summary>
    /// MSD-7203UHD/TB
    /// </summary>
    class ProductMSD_7203UHD : Product
    {
        /// <summary>
        /// a string of Product Name
        /// </summary>
        public override string ProductName { get; protected set; } = "MSD-7203UHD/TB";

        /// <summary>
        /// Get the hardware spec of Product
        /// </summary>
        /// <returns></returns>
        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            int numOfInput = 9;
            // Three outputs, the most of the three models.
            int numOfOutput = 3;
            int numOfPower = 9;
            return new HardwareSpecifications(numOfInput, numOfOutput, numOfPower);
        }

        /// <summary>
        /// Get the spec of command edit
        /// </summary>
        /// <returns></returns>
        protected override CommandEditSpecifications GetCommandEditSpecifications()
        {
            int numOfInput = 32;
            int maxInput = 30;
            int numOfCommand = 32;
            // Limit 86 is nine above the 77 builder calls made below: 9 commands + 2 power + 6
            // display + 3 x 20 routing.
            int numOfCommandLink = 86;
            int numOfExternalInput = 9;
            return new CommandEditSpecifications(numOfInput, maxInput, numOfCommand, numOfCommandLink, numOfExternalInput);
        }

        /// <summary>
        /// Get the port data
        /// </summary>
        /// <returns></returns>
        protected override PortSpecifications GetPortSpecifications()
        {
            // Same two physical and eight IP addresses as the other models.
            int numberOfPhysAdress = 2;
            int numberOfIpAdress = 8;
            return new PortSpecifications(numberOfPhysAdress, numberOfIpAdress);
        }

        /// <summary>
        /// Get the product init command list.
        /// </summary>
        /// <returns></returns>
        public override List<CommandLink> GetProductInitializeCommandLinkList()
        {
            var data = new List<CommandLink>();
            // IDs follow position in the same shared sequence as in the other two classes.
            var id = new IDPublisher(0);
            var commandCodes = "ABCDEFGHI".ToCharArray().Select(s => s.ToString()).ToArray();
            for (var i = 0; i <= commandCodes.Length - 1; i++)
            {
                var name = "COMMAND " + commandCodes[i];
                data.AddRange(MakeCommandLinkToggleOrSingle(name, ExecutionConditionInfoFactory.GetTypeCommand(commandCodes[i]), id, true));
            }
            data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_POWER + " " + Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), id, false));
            data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_POWER + " " + Resources.STR_OFF, new ExecutionConditionInfo(LinkType.PowerOff), id, false));
            for (var i = 1; i <= 4; i++)
            {
                // Slots 1 to 3 are filled; only slot 4 advances the publisher, twice.
                if (i <= 3)
                {
                    data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + i.ToString() + " " + Resources.STR_POWER + " " + Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, EditEnable.ON), id, false));
                    data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + i.ToString() + " " + Resources.STR_POWER + " " + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(1, EditEnable.OFF), id, false));
                }
                else
                {
                    id.Publish();
                    id.Publish();
                }
            }
            // Three outputs x 20 routing entries = 60, in the same per-output order of video and
            // then audio.
            for (var chOut = 1; chOut <= 3; chOut++)
            {
                for (var chIn = 1; chIn <= 9; chIn++)
                {
                    data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + chOut.ToString() + "-" + Resources.STR_IN + chIn, ExecutionConditionInfoFactory.GetTypeVideoChannel(chOut, chIn), id, false));
                }
                // Input 0 is passed for this output's video Off route.
                data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + chOut.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeVideoChannel(chOut, 0), id, false));
                for (var chIn = 1; chIn <= 9; chIn++)
                {
                    data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + chOut.ToString() + "-" + Resources.STR_IN + chIn, ExecutionConditionInfoFactory.GetTypeAudioChannel(chOut, chIn), id, false));
                }
                // Input 0 is passed for this output's audio Off route.
                data.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + chOut.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeAudioChannel(chOut, 0), id, false));
            }
            // For this model the list runs 9 commands, 2 power, 6 display, then 60 routing
            // entries.
            return data;
        }

        /// <summary>
        /// Get controll tally output spec
        /// </summary>
        /// <returns></returns>
        protected override ControlTallyOutput GetControlTallyOutput()
        {
            var pinNoList = new List<int> { 1, 2, 3 };
            var pinOutput = new List<Parameter>();
            pinOutput.Add(new Parameter(0, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1));
            pinOutput.Add(new Parameter(1, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2));
            pinOutput.Add(new Parameter(2, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3));
            pinOutput.Add(new Parameter(3, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4));
            var pinControl = new List<SettingItems>();
            // One SettingItems object repeated nine times, shared by every pin.
            pinControl.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(pinOutput.ToArray(), 3)), pinNoList.Count * 3));
            Func<int, bool> PulseWidthCheck = s =>
            {
                if (s == 0)
                {
                    return true;
                }
                // The range test alone allows 100 to 9990; s % 10 == 0 narrows it to whole tens.
                if ((100 <= s & s <= 9990 & s % 10 == 0))
                {
                    return true;
                }
                return false;
            };
            var palseWidth = new List<SettingItems>();
            palseWidth.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(0, 9990, 0), PulseWidthCheck), pinNoList.Count * 3));
            var tallyPin = new List<TallyPin>();
            // Same 0-based grouping as the two-output model: nine pins, groups 0 to 2 by pin
            // numbers 1 to 3.
            tallyPin.AddRange(Enumerable.Range(0, 3).SelectMany(s => pinNoList.Select(t => new ContactClosurePin(s, t, pinControl[s], palseWidth[s]))));
            var data = new ControlTallyOutput(2048, tallyPin);
            return data;
        }

        /// <summary>
        /// Get port param.
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<PortType, BitData> GetPortName()
        {
            // The same eleven-entry port map as the other two models, with one unique bit per
            // port.
            var data = new Dictionary<PortType, BitData>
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
            return data;
        }
    }
}
