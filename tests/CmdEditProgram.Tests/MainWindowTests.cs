using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using CmdEditProgram.Properties;
using CmdEditProgram.Stubs;
using Xunit;

namespace CmdEditProgram.Tests
{
    /// <summary>Windows and their modal dialogs run alone, not beside the forms of other test classes.</summary>
    [CollectionDefinition(nameof(MainWindowTests), DisableParallelization = true)]
    public sealed class MainWindowTestsCollection { }

    /// <summary>
    /// The main window, created through its own constructor and driven through its menu, combo and tree.
    /// Each test points the user settings at a settings file in its own temp folder and puts the user
    /// settings back when it ends, so Main.Save() touches neither the real settings file nor other tests.
    /// </summary>
    [Collection(nameof(MainWindowTests))]
    public sealed class MainWindowTests : IDisposable
    {
        /// <summary>
        /// A random folder name keeps runs apart. It is created in the constructor and deleted in
        /// Dispose.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Field initializers run before the constructor body, so these two settings are captured
        /// before it overwrites them, and Dispose writes them back.
        /// </summary>
        private readonly string savedProductType = Settings.Default.ProductType;
        private readonly string savedConfigurationFileName = Settings.Default.ConfigurationFileName;
        private readonly TcpListener listener = UnitCommunicationTests.FreeUnitPort();
        private readonly Unit unit;

        public MainWindowTests()
        {
            // The port the listener actually took; the configuration below points the program at
            // it.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            unit = new Unit("MSD-702", port);
            // A background thread does not keep the test process alive if ServeLan is still
            // blocked when the tests end.
            new Thread(() => Program.ServeLan(listener, unit)) { IsBackground = true }.Start();
            Directory.CreateDirectory(dir);
            string configFileName = Path.Combine(dir, "CmdEditConfig.txt");
            // Connection type LAN with this address and port lets the read menu reach the
            // simulated unit. SettingFileName names the same file.
            new ConfigFile(new FileWriter(), new FileReader()).Write(new ApplicationConfiguration
            {
                ConnectFlag = ConnectionType.LAN,
                ComPort = 1,
                BaudRate = BaudRate.Bps_9600,
                DataBit = DataBit.Bit_8,
                ParityCheck = ParityCheck.None,
                StopBit = StopBit.Bit_1,
                IPAddress = new[] { 127, 0, 0, 1 },
                PortNumber = port,
                SettingFileName = configFileName,
                CommandFileName = "",
                ListFileName = "",
                BackupFileName = "",
            }, configFileName);
            // The windows the tests create start from these two settings, so every window opens on
            // MSD-5404.
            Settings.Default.ConfigurationFileName = configFileName;
            Settings.Default.ProductType = "MSD-5404";
        }

        public void Dispose()
        {
            listener.Stop();
            Settings.Default.ProductType = savedProductType;
            Settings.Default.ConfigurationFileName = savedConfigurationFileName;
            // Saving persists the restored values, so the user settings end as they were before
            // the test.
            Settings.Default.Save();
            Directory.Delete(dir, true);
        }

        /// <summary>A unit's LAN functions take the ports 23, 80, 1100 and 5000 to 6999: a free one of the last.</summary>
        private static T Find<T>(Form window, string name) where T : Control
        {
            // Passing true searches nested containers too, and Single demands exactly one control
            // with the name.
            return (T)window.Controls.Find(name, true).Single();
        }

        private static void Click(Form window, string menuItemName)
        {
            ((MenuStrip)window.MainMenuStrip).Items.Cast<ToolStripMenuItem>()
                .SelectMany(x => x.DropDownItems.Cast<ToolStripItem>()).Single(x => x.Name == menuItemName).PerformClick();
        }

        /// <summary>Answers the file dialog that opens: types the path into its file-name box and clicks its button.</summary>
        private static Ui AnswerFileDialog(string path, string button)
        {
            // Returns false for a window without an editable plain combo box, which is how a
            // window other than a file dialog is told apart.
            return new Ui(form =>
            {
                // The exact type check skips classes derived from ComboBox. The editable drop-down
                // is taken as the file-name box.
                var fileName = Ui.Find<ComboBox>(form).FirstOrDefault(x => x.GetType() == typeof(ComboBox) && x.DropDownStyle == ComboBoxStyle.DropDown);
                if (fileName == null) return false;
                fileName.Text = path;
                return Ui.ClickButton(form, button);
            });
        }

        private static string[] Rows(Form window, ProductMenu section)
        {
            // Top-level nodes are the sections, tagged with their ProductMenu. A section's rows
            // are the texts of its child nodes.
            TreeNode root = Find<TreeView>(window, "treeCommand").Nodes.Cast<TreeNode>().Single(x => (ProductMenu)x.Tag == section);
            return root.Nodes.Cast<TreeNode>().Select(x => x.Text).ToArray();
        }

        [Fact]
        public void ProductChangeCarriesTheDataOverAndShowsTheNewModel()
        {
            using (var window = new frmMainPanelBRIVIRIOCmdEdit())
            {
                window.Show();
                Assert.Equal("MSD-5404", Find<ComboBox>(window, "cmbProduct").Text);
                Assert.True(window.Main.UnitData.UnitExternalCommand[0].Memo.TrySetValue("PWR ON"));

                // Setting SelectedItem switches the product. The asserts show that the model
                // changes while the memo is carried over.
                Find<ComboBox>(window, "cmbProduct").SelectedItem = "MSD-5403";

                Assert.Equal("MSD-5403", window.Main.UnitData.UnitProduct.ProductName);
                Assert.Equal("PWR ON", window.Main.UnitData.UnitExternalCommand[0].Memo.Value);
                // A row reads "CMD", the number, a space and the memo.
                Assert.Equal("CMD1 PWR ON", Rows(window, ProductMenu.EXTERNAL_COMMAND)[0]);
                Assert.Equal(window.Main.UnitData.UnitExternalCommand.Length, Rows(window, ProductMenu.EXTERNAL_COMMAND).Length);
                Assert.Equal(window.Main.GetNumberOfCommandLinkNode(), Rows(window, ProductMenu.COMMAND_LINK).Length);
            }
        }

        [Fact]
        public void ReadFromTheUnitShowsItsModelAndDataWithProgressOnTheStatusLine()
        {
            // Set before the window opens. The read below lists PLAY as row CMD3 from it.
            unit.Answer("@SEC,3,100,4,PLAY,3,0D0A41,1000,2,100,0,0,1,4");
            using (var window = new frmMainPanelBRIVIRIOCmdEdit())
            {
                window.Show();
                var status = (StatusStrip)Find<Control>(window, "statusStrip");
                string statusAtTheEnd = null;

                using (new Ui(form =>
                {
                    // Taken while the message box at the end of the read is open. The label still
                    // shows the reading text then and is empty once OK is pressed.
                    statusAtTheEnd = status.Items["lblStatus"].Text;
                    return Ui.ClickButton(form, "OK");
                }))
                {
                    // The whole read runs inside this click, and the Ui above answers its closing
                    // message box.
                    Click(window, "mnuRead");
                }

                Assert.Contains(Resources.STR_READING, statusAtTheEnd);
                Assert.Equal("", status.Items["lblStatus"].Text);
                // The read replaces MSD-5404 from the settings with the model the unit reports.
                Assert.Equal("MSD-702", window.Main.UnitData.UnitProduct.ProductName);
                Assert.Equal("MSD-702", Find<ComboBox>(window, "cmbProduct").Text);
                Assert.Equal("CMD3 PLAY", Rows(window, ProductMenu.EXTERNAL_COMMAND)[2]);
                Assert.Equal(window.Main.GetNumberOfCommandLinkNode(), Rows(window, ProductMenu.COMMAND_LINK).Length);
            }
        }

        /// <summary>Double-clicks a row of the tree, as a user does.</summary>
        private static void DoubleClick(Form window, ProductMenu section, int row)
        {
            var tree = Find<TreeView>(window, "treeCommand");
            TreeNode node = tree.Nodes.Cast<TreeNode>().Single(x => (ProductMenu)x.Tag == section).Nodes[row];
            // OnNodeMouseDoubleClick is protected, so reflection raises the tree's double-click as
            // the control itself would: left button, two clicks.
            typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
        }

        [Fact]
        public void ReplyCommandEditedFromItsRowShowsTheNewMemoThere()
        {
            using (var window = new frmMainPanelBRIVIRIOCmdEdit())
            {
                window.Show();
                // Counts OK presses. After three, Cancel is pressed, so a dialog that keeps
                // refusing OK cannot hold the test.
                int tries = 0;
                // The dialog's OK opens message boxes from inside the click, so a second answerer takes those.
                using (new Ui(form =>
                {
                    var memo = Ui.Find<TextBox>(form).FirstOrDefault(x => x.Name == "txMemo");
                    if (memo == null) return false;
                    memo.Text = "ACK";
                    // Found as a plain Control and set through Text.
                    Ui.Find<Control>(form).Single(x => x.Name == "cmbSize").Text = "1";
                    return Ui.ClickButton(form, ++tries > 3 ? "Cancel" : "OK");
                }))
                using (new Ui(form => !Ui.Find<TextBox>(form).Any(x => x.Name == "txMemo") && Ui.ClickButton(form, "OK")))
                {
                    DoubleClick(window, ProductMenu.REPLY_COMMAND, 1);
                }

                Assert.Equal("ACK", window.Main.UnitData.UnitReplyCommand[1].Memo.Value);
                Assert.Equal("CMD2 ACK", Rows(window, ProductMenu.REPLY_COMMAND)[1]);
            }
        }

        [Fact]
        public void SavedCommandFileOpensAgainWithItsModelAndData()
        {
            string file = Path.Combine(dir, "ControlCommand.txt");
            using (var window = new frmMainPanelBRIVIRIOCmdEdit())
            {
                window.Show();
                Assert.True(window.Main.UnitData.UnitExternalCommand[1].Memo.TrySetValue("INPUT 2"));
                Assert.True(window.Main.UnitData.UnitReplyCommand[0].Memo.TrySetValue("ACK"));

                // The label shows only the file name, not the folder.
                using (AnswerFileDialog(file, "Save")) { Click(window, "mnuSave"); }
                Assert.True(File.Exists(file));
                Assert.Equal("ControlCommand.txt", Find<Label>(window, "lblFileName").Text);

                Find<ComboBox>(window, "cmbProduct").SelectedItem = "MSD-5403";
                // After switching to MSD-5403, New clears the data, so row CMD2 has an empty memo
                // before the file is opened.
                Click(window, "mnuNew");
                Assert.Equal("CMD2 ", Rows(window, ProductMenu.EXTERNAL_COMMAND)[1]);

                using (AnswerFileDialog(file, "Open")) { Click(window, "mnuOpen"); }

                // Opening the file restores the model saved in it, even though the combo showed
                // MSD-5403.
                Assert.Equal("MSD-5404", window.Main.UnitData.UnitProduct.ProductName);
                Assert.Equal("MSD-5404", Find<ComboBox>(window, "cmbProduct").Text);
                Assert.Equal("CMD2 INPUT 2", Rows(window, ProductMenu.EXTERNAL_COMMAND)[1]);
                Assert.Equal("CMD1 ACK", Rows(window, ProductMenu.REPLY_COMMAND)[0]);
            }
        }

        [Fact]
        public void UnreadableCommandFileIsReportedAndTheDataStays()
        {
            string file = Path.Combine(dir, "broken.txt");
            File.WriteAllText(file, "not a command file");
            using (var window = new frmMainPanelBRIVIRIOCmdEdit())
            {
                window.Show();
                Assert.True(window.Main.UnitData.UnitExternalCommand[0].Memo.TrySetValue("KEEP"));
                bool reported = false;

                using (AnswerFileDialog(file, "Open"))
                using (new Ui(form =>
                {
                    // The error box is recognised by its caption. Other windows, such as the file
                    // dialog, are left to the first answerer.
                    if (form.Text != Resources.STR_SYSTEM_NAME) return false;
                    // The assignment records that the error box was answered.
                    return reported = Ui.ClickButton(form, "OK");
                }))
                {
                    Click(window, "mnuOpen");
                }

                Assert.True(reported);
                // A refused open keeps the memo set before it.
                Assert.Equal("CMD1 KEEP", Rows(window, ProductMenu.EXTERNAL_COMMAND)[0]);
            }
        }

        /// <summary>
        /// Starts the program as its own process does: Program.Main in an AppDomain of its own, where the program is the
        /// entry assembly, so that its own configuration and user settings are read and saved. Once the main window
        /// shows, notes the model and connection it started with, sets the given ones and closes the window.
        /// </summary>
        public sealed class ProgramStart : MarshalByRefObject
        {
            public string Run(string model, int port, string settingFileName)
            {
                string started = null;
                // A Windows Forms timer ticks only while a message loop runs. Its first ticks fall
                // inside the program's own loop, and it polls every 50 ms until the main window
                // exists.
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var window = Application.OpenForms.OfType<frmMainPanelBRIVIRIOCmdEdit>().FirstOrDefault();
                    if (window == null) return;
                    timer.Stop();
                    ApplicationConfiguration config = window.Main.AppConfig;
                    // Records the model, connection type and port the program started with, before
                    // anything is changed.
                    started = window.Main.UnitData.UnitProduct.ProductName + " " + config.ConnectFlag + " " + config.PortNumber;
                    // LAN, the port and the settings file are changed before the close so the
                    // closing program can save them.
                    config.ConnectFlag = ConnectionType.LAN;
                    config.PortNumber = port;
                    config.SettingFileName = settingFileName;
                    Find<ComboBox>(window, "cmbProduct").SelectedItem = model;
                    window.Close();
                };
                timer.Start();
                // Blocks until Program.Main returns, which happens after the window closes, so
                // started is set by then.
                AppDomain.CurrentDomain.ExecuteAssemblyByName(typeof(frmMainPanelBRIVIRIOCmdEdit).Assembly.FullName);
                return started;
            }
        }

        private static string StartProgram(string name, string model, int port, string settingFileName)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Uses the test folder as the application base and the program's own config file, so
            // the program reads its own configuration.
            AppDomain process = AppDomain.CreateDomain(name, null, new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = Path.Combine(folder, "CmdEditProgram.exe.config") });
            try
            {
                // ProgramStart derives from MarshalByRefObject, so the returned proxy runs Run
                // inside the new domain.
                var start = (ProgramStart)process.CreateInstanceAndUnwrap(typeof(ProgramStart).Assembly.FullName, typeof(ProgramStart).FullName);
                return start.Run(model, port, settingFileName);
            }
            finally
            {
                // Unloads the domain even when Run throws.
                AppDomain.Unload(process);
            }
        }

        /// <summary>
        /// Two starts of the program under one name share its user settings. (A first start writes its default settings
        /// file in the temp folder, so the one a user has there is put back.)
        /// </summary>
        [Fact]
        public void ClosingRemembersTheModelAndTheConnectionForTheNextStart()
        {
            // The domain name is unique to this test's folder. Both starts share one set of user
            // settings, and the cleanup below finds its folders by this name.
            string name = "CmdEditProgram-" + Path.GetFileName(dir);
            string defaultFile = Path.Combine(Path.GetTempPath(), "CmdEditConfig.txt");
            // Saved before the first start, which writes its default file in the temp folder.
            byte[] usersDefaultFile = File.Exists(defaultFile) ? File.ReadAllBytes(defaultFile) : null;
            string settingFileName = Path.Combine(dir, "remembered.txt");
            try
            {
                // The first start shows the program's defaults: MSD-5404 over RS232C with port
                // 1100.
                Assert.Equal("MSD-5404 RS232C 1100", StartProgram(name, "MSD-702", 5999, settingFileName));

                // The second start sees the model, LAN connection and port set before the first
                // start closed.
                Assert.Equal("MSD-702 LAN 5999", StartProgram(name, "MSD-702", 5999, settingFileName));
            }
            finally
            {
                if (usersDefaultFile != null) File.WriteAllBytes(defaultFile, usersDefaultFile);
                string userSettings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CmdEditProgram");
                // Deletes the user settings folders created under this domain name.
                foreach (string folder in Directory.GetDirectories(userSettings, name + "_*")) Directory.Delete(folder, true);
            }
        }
    }
}
