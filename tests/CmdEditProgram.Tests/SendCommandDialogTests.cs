/*
 * Drives the send-command dialog for communication, PJLink, maker, contact-closure and CEC
 * commands, and checks what each writes into the ExternalCommand. Edit opens the dialog for one
 * command of a UnitData, together with the unit's replies, serial settings, LAN operations and
 * product, and returns the dialog's update result. Key presses one key of the command template
 * keyboard by its name. The steps end in one of three ways: OK followed by its messages, Apply
 * then Cancel, or Cancel after refused input.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CmdEditProgram.Tests.DialogSteps;

namespace CmdEditProgram.Tests
{
    /// <summary>The send-command dialog frmCmdBRIVIRIOCmdEdit, driven through its own controls and buttons.</summary>
    public class SendCommandDialogTests
    {
        private static bool Edit(UnitData data, int index, params Func<Form, bool>[] steps)
        {
            bool updated = false;
            // index + 1 turns the zero-based list position into the number passed first, so index
            // 2 opens as command 3.
            Run(() => updated = frmCmdBRIVIRIOCmdEdit.ShowDialogResult(index + 1, data.UnitExternalCommand[index], data.UnitReplyCommand,
                data.UnitRSCommunication, data.UnitLANOperation, data.UnitProduct), steps);
            return updated;
        }

        private static void Key(Form form, int code)
        {
            // A key's name is btnKey followed by its code in two upper-case hex digits: 'P' is
            // btnKey50 and 0x0D is btnKey0D. Single fails if the keyboard has no such key.
            Ui.Find<Button>(Find<PanelCommandTemplate>(form)).Single(b => b.Name == "btnKey" + code.ToString("X2")).PerformClick();
        }

        [Fact]
        public void CommunicationCommandTypedOnTheKeyboardIsSavedOnOK()
        {
            var data = new UnitData(new ProductMSDV41U());
            ExternalCommand command = data.UnitExternalCommand[0];
            PortType port = default(PortType);

            bool updated = Edit(data, 0, On<frmCmdBRIVIRIOCmdEdit>(f =>
            {
                f.txMemo.Text = "POWER";
                f.txDelay.Text = "250";
                // Taking the first box that is both visible and enabled means a hidden or disabled
                // port box is never picked.
                CheckBox portBox = Ui.Find<CheckBox>(Find<PanelPort>(f)).First(c => c.Visible && c.Enabled);
                portBox.Checked = true;
                // The enum value is found by matching each PortType's name from BitPort.GetName to
                // the box caption, so the saved bit can be checked below.
                port = Enum.GetValues(typeof(PortType)).Cast<PortType>().First(p => command.ControlCommunicationCommand.BitPort.GetName(p) == portBox.Text);
                f.txTimeout.Text = "3000";
                f.cmbRetrycount.Text = "2";
                f.txInterval.Text = "500";
                // Four presses give P, W, R and a carriage return, matching the CommandSize of 4
                // asserted below.
                foreach (int code in new[] { 'P', 'W', 'R', 0x0D }) Key(f, code);
                f.cmbNext.SelectedItem = "EXEC";
                f.cmbDisplay.SelectedItem = "ASCII";
                f.cmbDelimiter.SelectedItem = "Set";
                // The delimiter is typed as hex 0A and is expected back as the value 0x0A.
                Find<CommandDataDisplayTextBox1>(f).txHex.Text = "0A";
            }, "OK"), Message("OK"), Message("OK"));

            var communication = command.ControlCommunicationCommand;
            Assert.True(updated);
            Assert.Equal(PortMode.Normal, command.PortMode);
            Assert.Equal("POWER", command.Memo.Value);
            Assert.Equal(250, command.Delay.Value);
            Assert.True(communication.BitPort.GetUsed(port));
            Assert.Equal(new[] { 3000, 2, 500 }, new[] { communication.Timeout.Value, communication.Retry.Value, communication.Interval.Value });
            Assert.Equal(4, communication.CommandSize.Value);
            Assert.Equal(new[] { 'P', 'W', 'R', 0x0D }, communication.Command.Take(4).Select(c => c.Value));
            // Retryover 1 and DisplayFlag 1 are the values the EXEC and ASCII choices above are
            // expected to save.
            Assert.Equal(1, communication.Retryover.Value);
            Assert.Equal(1, communication.DisplayFlag.Value);
            Assert.Equal(0x0A, communication.Delimiter.Value);
        }

        [Fact]
        public void PJLinkPatternAndTheRepliesThatCountAreSavedOnApply()
        {
            var data = new UnitData(new ProductMSDV41U());
            data.UnitReplyCommand[1].Memo.TrySetValue("PJ OK");
            ExternalCommand command = data.UnitExternalCommand[2];
            string replyCaption = null;

            bool updated = Edit(data, 2, On<frmCmdBRIVIRIOCmdEdit>(f =>
            {
                f.cmbCommandTemplate.SelectedItem = "PJLink";
                var template = Find<PanelCommandTemplate>(f);
                template.LoadPJLinkTemplateFile(BesideProgram("PJLinkCommand.xml"));
                template.lstPJLink.SelectedItem = "POWER OFF";
                template.btnInsertPJLink.PerformClick();
                f.cmbDisplay.SelectedItem = "Check reply";
                // ElementAt(1) takes the second reply box, the one for reply index 1 whose memo
                // was set to PJ OK, so its caption reads CMD2 PJ OK.
                var reply = Ui.Find<CheckBox>(Find<PanelCheckReplyCommand>(f)).ElementAt(1);
                replyCaption = reply.Text;
                reply.Checked = true;
                Ui.Find<CheckBox>(Find<PanelPort>(f)).First(c => c.Visible && c.Enabled).Checked = true;
            }, "Apply"), On<frmCmdBRIVIRIOCmdEdit>(f => { }, "Cancel"));

            var communication = command.ControlCommunicationCommand;
            Assert.True(updated);
            Assert.Equal("CMD2 PJ OK", replyCaption);
            Assert.Equal("POWER OFF", command.Memo.Value);
            Assert.Equal(9, communication.CommandSize.Value);
            // %1POWR 0 followed by a carriage return is nine characters, matching the size of 9.
            Assert.Equal("%1POWR 0\r", new string(communication.Command.Take(9).Select(c => (char)c.Value).ToArray()));
            // Choosing Check reply leaves DisplayFlag at 0, and only the second ReceiveCommand
            // entry is 1, for the one reply box checked.
            Assert.Equal(0, communication.DisplayFlag.Value);
            Assert.Equal(new[] { 0, 1, 0 }, communication.ReceiveCommand.Take(3).Select(c => c.Value));
        }

        [Fact]
        public void MakerPatternFromTheShippedFileIsInserted()
        {
            var data = new UnitData(new ProductMSDV41U());
            ExternalCommand command = data.UnitExternalCommand[0];

            Edit(data, 0, On<frmCmdBRIVIRIOCmdEdit>(f =>
            {
                f.cmbCommandTemplate.SelectedItem = "Maker";
                var template = Find<PanelCommandTemplate>(f);
                template.LoadMakerTemplateFile(BesideProgram("MakerCommand.xml"));
                template.cmbMaker.SelectedItem = "Example";
                template.lstMaker.SelectedItem = "POWER ON";
                template.btnInsertMaker.PerformClick();
                Ui.Find<CheckBox>(Find<PanelPort>(f)).First(c => c.Visible && c.Enabled).Checked = true;
            }, "Apply"), On<frmCmdBRIVIRIOCmdEdit>(f => { }, "Cancel"));

            Assert.Equal("POWER ON", command.Memo.Value);
            Assert.Equal(9, command.ControlCommunicationCommand.CommandSize.Value);
            // POWER ON followed by a carriage return is nine characters, taken from the Example
            // entry of MakerCommand.xml.
            Assert.Equal("POWER ON\r", new string(command.ControlCommunicationCommand.Command.Take(9).Select(c => (char)c.Value).ToArray()));
        }

        [Fact]
        public void ContactClosurePinsAreSavedWithTheirPulseWidth()
        {
            var data = new UnitData(new ProductMSD6208());
            ExternalCommand command = data.UnitExternalCommand[0];
            string[] names = null;

            Edit(data, 0, On<frmCmdBRIVIRIOCmdEdit>(f =>
            {
                f.cmbPort.SelectedItem = "CONTACT CLOSURE";
                f.txMemo.Text = "RELAY";
                var tally = Find<PanelTallyOutput>(f);
                // Pin captions starting with CC are collected so that their count and form can be
                // compared with the saved TallyPins.
                names = Ui.Find<Label>(tally).Select(l => l.Text).Where(t => t.StartsWith("CC")).ToArray();
                var combos = Ui.Find<ComboBox>(tally).ToList();
                var widths = Ui.Find<TextBox>(tally).ToList();
                combos[0].SelectedItem = "ON";
                widths[0].Text = "500";
                combos[1].SelectedItem = "TGL";
                // Choosing TGL for the second pin disables its pulse-width box, while ON leaves
                // the first box open for the width of 500.
                Assert.False(widths[1].Enabled);
            }, "OK"), Message("OK"), Message("OK"));

            var pins = command.ControlTallyOutput.TallyPins;
            Assert.Equal(PortMode.Tally, command.PortMode);
            Assert.Equal("RELAY", command.Memo.Value);
            Assert.Equal(pins.Count, names.Length);
            // Each caption is CC, the pin's channel, a dash and its pin number, in the same order
            // as TallyPins.
            Assert.Equal("CC" + ((ContactClosurePin)pins[0]).Channel + "-" + pins[0].PinNo, names[0]);
            // ON saves as PinControl 1 with the typed width of 500, and TGL saves as 2.
            Assert.Equal(new[] { 1, 500 }, new[] { pins[0].PinControl.Value, pins[0].PalseWidth.Value });
            Assert.Equal(2, pins[1].PinControl.Value);
        }

        [Fact]
        public void CecPowerControlAndNoReplyActionAreSaved()
        {
            var data = new UnitData(new ProductMSD6208());
            ExternalCommand command = data.UnitExternalCommand[1];
            string label = null;

            Edit(data, 1, On<frmCmdBRIVIRIOCmdEdit>(f =>
            {
                f.cmbPort.SelectedItem = "CEC";
                f.txMemo.Text = "DISPLAY ON";
                // The first CEC output panel is picked by its name, and its label is kept so the
                // test can check that it names an OUT connector.
                var first = Ui.Find<PanelCECOutputs>(f).Single(p => p.Name == "panelCECOutputs1");
                label = first.LabelText;
                first.cmbControlCommand.SelectedItem = "POWER ON";
                Ui.Find<RadioButton>(f).Single(r => r.Text == "Stop").Checked = true;
            }, "Apply"), On<frmCmdBRIVIRIOCmdEdit>(f => { }, "Cancel"));

            Assert.Equal(PortMode.CEC, command.PortMode);
            Assert.Equal("DISPLAY ON", command.Memo.Value);
            SettingItems firstHdmi = command.ControlCEC.CECOutputs.First(o => o.ChannelType == ChannelType.HDMI).ControlCommand;
            Assert.StartsWith("OUT", label);
            // The saved control command is turned back into its name by finding the map entry
            // whose value matches it.
            Assert.Equal("POWER ON", firstHdmi.Range.Map.Single(p => p.Value == firstHdmi.Value).Name);
            Assert.Equal((int)DisplayProccessingNoReply.Stop, command.ControlCEC.ProcessingNoReply.Value);
        }

        [Fact]
        public void EmptyMemoOrBadHexByteIsRefusedWithAMessageAndTheCommandStays()
        {
            var data = new UnitData(new ProductMSDV41U());
            ExternalCommand command = data.UnitExternalCommand[0];
            command.Memo.TrySetValue("OLD");
            int firstByte = command.ControlCommunicationCommand.Command[0].Value;

            // Two refusals happen in turn, each answered with OK: first the empty memo, then the
            // non-hex G1 in the first byte. The final Cancel closes the dialog.
            bool updated = Edit(data, 0,
                On<frmCmdBRIVIRIOCmdEdit>(f => f.txMemo.Text = "", "OK"), Message("OK"),
                On<frmCmdBRIVIRIOCmdEdit>(f =>
                {
                    f.txMemo.Text = "NEW";
                    Find<PanelCommandData>(f).cmbSize.Text = "1";
                    Find<PanelCommandData>(f).txHex1.Text = "G1";
                }, "OK"), Message("OK"),
                On<frmCmdBRIVIRIOCmdEdit>(f => { }, "Cancel"));

            Assert.False(updated);
            Assert.Equal("OLD", command.Memo.Value);
            // The first command byte is compared with its value from before the dialog, so a byte
            // saved by either refused round would fail here.
            Assert.Equal(firstByte, command.ControlCommunicationCommand.Command[0].Value);
        }
    }
}
