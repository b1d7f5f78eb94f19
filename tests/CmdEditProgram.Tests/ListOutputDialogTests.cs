/*
 * Drives the list-output dialog frmListBRIVIRIOCmdEdit through its public file-name box, section
 * check boxes and buttons. Show opens the dialog modally and hands the steps on to
 * DialogSteps.Run. The first test checks that OK writes the chosen sections and stores the path in
 * the configuration. The second checks that a path that cannot be written leaves the stored name
 * as it was.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using static CmdEditProgram.Tests.DialogSteps;

namespace CmdEditProgram.Tests
{
    /// <summary>The list-output dialog frmListBRIVIRIOCmdEdit, driven through its own controls and buttons.</summary>
    public class ListOutputDialogTests
    {
        private static void Show(UnitData data, ApplicationConfiguration config, params System.Func<Form, bool>[] steps)
        {
            // The using block disposes the form once ShowDialog returns.
            Run(() => { using (var f = new frmListBRIVIRIOCmdEdit(data, config, new FileInfoBRIVIRIOCmdEdit())) f.ShowDialog(); }, steps);
        }

        [Fact]
        public void ChosenSectionsAreListedInTheChosenFileWhichIsRemembered()
        {
            // A random folder of its own, removed in the finally block even when an assert fails.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var file = Path.Combine(dir, "list.txt");
            var data = new UnitData(new ProductMSD6208());
            data.UnitExternalCommand[0].Memo.TrySetValue("LIST CMD");
            var config = new ApplicationConfiguration { ListFileName = "old.txt" };
            string shownName = null;
            try
            {
                Show(data, config, On<frmListBRIVIRIOCmdEdit>(f =>
                {
                    // Captured on opening: the box starts with the name remembered in the
                    // configuration.
                    shownName = f.txFileName.Text;
                    f.txFileName.Text = file;
                    // Only these two boxes are cleared. The preset-command and port sections are
                    // left as the dialog opens them, and both are expected in the file.
                    f.chkReplyCommand.Checked = false;
                    f.chkCommandLink.Checked = false;
                }, "OK"));

                var text = File.ReadAllText(file);
                Assert.Equal("old.txt", shownName);
                Assert.Contains("[PRESET COMMAND]", text);
                Assert.Contains("LIST CMD", text);
                Assert.Contains("[COMPORT]", text);
                Assert.DoesNotContain("[RECV COMMAND]", text);
                Assert.DoesNotContain("[COMMAND LINK]", text);
                // A successful OK stores the path it wrote to.
                Assert.Equal(file, config.ListFileName);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void FileThatCannotBeWrittenIsRefusedWithAMessageAndTheNameStays()
        {
            // The random folder is never created, so the file cannot be written.
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "list.txt");
            var config = new ApplicationConfiguration { ListFileName = "old.txt" };

            // OK raises a message and the dialog stays open, so a last step closes it with Cancel.
            Show(new UnitData(new ProductMSDV41U()), config,
                On<frmListBRIVIRIOCmdEdit>(f => f.txFileName.Text = file, "OK"), Message("OK"),
                On<frmListBRIVIRIOCmdEdit>(f => { }, "Cancel"));

            // Neither the refused OK nor the Cancel changes the remembered name.
            Assert.Equal("old.txt", config.ListFileName);
            Assert.False(File.Exists(file));
        }
    }
}
