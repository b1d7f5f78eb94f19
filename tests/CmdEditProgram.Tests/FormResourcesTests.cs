/*
 * Opens each dialog through its own entry point with a model holding known values, reads the
 * captions its combo boxes and controls show, and in some cases picks a different list item before
 * pressing the button. The tests then check that stored numbers map to the expected captions and
 * that a chosen caption maps back to the stored number. Run installs one Ui hook that handles the
 * target dialog once, answers other forms such as message boxes with OK, and cancels the target
 * dialog if it appears again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CmdEditProgram.Tests
{
    /// <summary>
    /// Each dialog opened through its own code: the lists and captions its form resources give must
    /// show the stored values, and a choice made in a list must come back as the value saved.
    /// </summary>
    public class FormResourcesTests
    {
        /// <summary>
        /// Runs <paramref name="show"/>; once the dialog T is up, hands it to <paramref name="onDialog"/> and clicks
        /// <paramref name="button"/>. Message boxes are answered with OK; a dialog still open afterwards is cancelled.
        /// </summary>
        private static void Run<T>(Action show, Action<T> onDialog, string button) where T : Form
        {
            // Records whether the dialog appeared; a second appearance is cancelled, so a dialog
            // left open after the click does not block the test.
            bool seen = false;
            using (new Ui(form =>
            {
                if (form is T dialog)
                {
                    if (seen) return Ui.ClickButton(dialog, "Cancel");
                    seen = true;
                    onDialog(dialog);
                    // Clicked after this tick, so the timer is free to answer the message boxes the click opens.
                    dialog.BeginInvoke((Action)(() => Ui.ClickButton(dialog, button)));
                    return true;
                }
                // Any other form, such as a message box, is answered with OK.
                return Ui.ClickButton(form, "OK");
            }))
            {
                show();
            }
            // Fails the test if the dialog never came up.
            Assert.True(seen);
        }

        private static CommandClient LoopbackClient()
        {
            var config = new ApplicationConfiguration { IPAddress = new[] { 127, 0, 0, 1 }, PortNumber = 1, ComPort = 1 };
            // The client is built from the settings of a configuration on the loopback address and
            // set to LAN.
            return new CommandClient(config.RSSetting, config.LANSetting) { ConnectionType = ConnectionType.LAN };
        }

        [Fact]
        public void SettingsDialogShowsTheSavedSerialSettingsAndSavesTheChosenBaudRate()
        {
            var config = new ApplicationConfiguration
            {
                ConnectFlag = ConnectionType.RS232C, ComPort = 5, BaudRate = BaudRate.Bps_38400, DataBit = DataBit.Bit_7,
                ParityCheck = ParityCheck.Even, StopBit = StopBit.Bit_2, IPAddress = new[] { 127, 0, 0, 1 }, PortNumber = 1234,
                SettingFileName = Path.Combine(Path.GetTempPath(), "CmdEditConfig.txt"),
            };
            string[] shown = null;

            Run<frmSetBRIVIRIOCmdEdit>(() => { using (var f = new frmSetBRIVIRIOCmdEdit(config)) f.ShowDialog(); }, f =>
            {
                // Captured before the change: COM port 5 shows as "COM5", and the enums show as
                // "38400", "7", "Even" and "2".
                shown = new[] { f.cmbCom.Text, f.cmbBps.Text, f.cmbDataBit.Text, f.cmbParity.Text, f.cmbStopBit.Text };
                // The item is chosen by its text; OK writes Bps_115200 back into the same config,
                // and the COM port stays 5.
                f.cmbBps.SelectedItem = "115200";
            }, "OK");

            Assert.Equal(new[] { "COM5", "38400", "7", "Even", "2" }, shown);
            Assert.Equal(BaudRate.Bps_115200, config.BaudRate);
            Assert.Equal(5, config.ComPort);
        }

        [Fact]
        public void ReplyDialogShowsTheJudgementAndSavesTheChosenOne()
        {
            ReplyCommand reply = new UnitData(new ProductMSDV41U()).UnitReplyCommand[0];
            reply.Memo.TrySetValue("ACK");
            // Judge 2 is expected to show "RETRY", and choosing "EXEC" is expected to save 1.
            reply.Judge.TrySetValue(2);
            reply.CommandSize.TrySetValue(1);
            reply.Command[0].TrySetValue(0x41);
            string shown = null;
            bool updated = false;

            Run<frmCmdRecvBRIVIRIOCmdEdit>(() => updated = frmCmdRecvBRIVIRIOCmdEdit.ShowDialogResult(1, reply), f =>
            {
                shown = f.cmbJudeg.Text;
                f.cmbJudeg.SelectedItem = "EXEC";
            }, "OK");

            Assert.Equal("RETRY", shown);
            Assert.True(updated);
            Assert.Equal(1, reply.Judge.Value);
        }

        [Fact]
        public void SendDialogShowsTheReplyHandlingAndTheStepAfterRetries()
        {
            var data = new UnitData(new ProductMSDV41U());
            ExternalCommand command = data.UnitExternalCommand[0];
            // DisplayFlag 2 is expected to show "HEX" and Retryover 1 "EXEC", with the delimiter
            // list enabled; Cancel leaves the command unchanged.
            command.ControlCommunicationCommand.DisplayFlag.TrySetValue(2);
            command.ControlCommunicationCommand.Retryover.TrySetValue(1);
            string[] shown = null;

            Run<frmCmdBRIVIRIOCmdEdit>(() => frmCmdBRIVIRIOCmdEdit.ShowDialogResult(1, command, data.UnitReplyCommand,
                data.UnitRSCommunication, data.UnitLANOperation, data.UnitProduct),
                f => shown = new[] { f.cmbDisplay.Text, f.cmbNext.Text, f.cmbDelimiter.Enabled.ToString() }, "Cancel");

            Assert.Equal(new[] { "HEX", "EXEC", "True" }, shown);
        }

        [Fact]
        public void CommandLinkDialogShowsTheStartupPlaneAndSavesTheChosenOne()
        {
            var data = new UnitData(new Product_MSD_5404());
            CommandLink planeA = data.UnitCommandLink[0], planeB = data.UnitCommandLink[1];
            planeA.Toggle = 1;
            // With Toggle on, StartupStatus 2 shows "PLANE B", and choosing "AUTO" saves 0.
            planeA.StartupStatus = 2;
            string shown = null;

            Run<frmCmdLinkBRIVIRIOCmdEdit>(() => frmCmdLinkBRIVIRIOCmdEdit.ShowDialogResult(data.UnitProduct, planeA, planeB, data.UnitExternalCommand), f =>
            {
                shown = f.cmbStatus.Text;
                f.cmbStatus.SelectedItem = "AUTO";
            }, "OK");

            Assert.Equal("PLANE B", shown);
            Assert.Equal(0, planeA.StartupStatus);
        }

        [Fact]
        public void BackupDialogOffersNoChoiceForAVSeriesModelAndKeepsTheFileNameOnCancel()
        {
            bool groupEnabled = true, noteShown = false;
            string result = null;

            // For this model the choice group is disabled and the note label is shown; Cancel
            // returns the file name that was passed in, unchanged.
            Run<frmDataBackupBRIVIRIOCmdEdit>(() => result = frmDataBackupBRIVIRIOCmdEdit.ShowDialogResult(LoopbackClient(), new ProductMSDV41U(), "backup.txt"), f =>
            {
                groupEnabled = f.GroupBox1.Enabled;
                noteShown = f.label2.Visible;
            }, "Cancel");

            Assert.False(groupEnabled);
            Assert.True(noteShown);
            Assert.Equal("backup.txt", result);
        }

        [Fact]
        public void RestoreDialogShowsTheFullRestoreNoteInsteadOfTheIPAddressChoiceForAFullBackup()
        {
            // A folder with a unique name holds the backup file, and the whole folder is removed
            // in the finally block.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "backup.txt");
            // The file holds only a header line naming the unit; the dialog is expected to hide
            // the IP address checkbox and show the full-restore note.
            File.WriteAllText(path, "BACKUP,MSD-V41U\r\n");
            bool[] shown = null;
            try
            {
                Run<frmDataRestoreBRIVIRIOCmdEdit>(() => { using (var f = new frmDataRestoreBRIVIRIOCmdEdit(LoopbackClient(), path)) f.ShowDialog(); },
                    f => shown = new[] { f.txFileName.Text == path, f.chkIP.Visible, f.lblAllRestoreOnly.Visible }, "Cancel");
            }
            finally
            {
                Directory.Delete(dir, true);
            }

            Assert.Equal(new[] { true, false, true }, shown);
        }

        [Fact]
        public void UnitLanDialogShowsOneLanPageWithoutOptionBoardAndTheStoredControlPort()
        {
            var data = new UnitData(new ProductMSD801UHD());
            // The control port value 3 is stored before the dialog opens, so the selected index
            // shows how that value is displayed.
            data.SCIConnect.TrySetValue(3);
            int[] shown = null;

            Run<frmIPIDKCmdEdit>(() => { using (var f = new frmIPIDKCmdEdit(data)) f.ShowDialog(); },
                f => shown = new[] { f.TabNet.TabPages.Count, f.cmbOutBSCIConnect.Visible ? 1 : 0, f.cmbOutBSCIConnect.SelectedIndex }, "Cancel");

            // MSD-801UHD lists three choices for four values: stored 3 is the third item.
            Assert.Equal(new[] { 1, 1, 2 }, shown);
        }
    }
}
