/*
 * Each test starts a served MSD-5404 on a free loopback port. It then reads, writes, backs up or
 * restores that unit through the client classes built from config. Job wraps each job in a Ui that
 * answers message boxes with OK and records their captions in boxes. Read starts from an MSD-702
 * product, and Edited changes the fields Shown reports. A write followed by a read can therefore
 * be compared as two string arrays. Some tests instead point config at a second unit of another
 * model, or at a serial link over a pseudo-terminal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CmdEditProgram.Properties;
using CmdEditProgram.Stubs;
using Xunit;

namespace CmdEditProgram.Tests
{
    /// <summary>The program builds its products (over shared static command tables) on one thread: these tests, which
    /// build them on the test thread while a job runs, run apart from the others.</summary>
    [CollectionDefinition(nameof(UnitCommunicationTests), DisableParallelization = true)]
    public sealed class UnitCommunicationCollection { }

    /// <summary>Reads, writes, backs up and restores a unit (the stand-in, on a free loopback port) over LAN,
    /// through the classes MainBRIVIRIOCmdEdit joins for those jobs.</summary>
    [Collection(nameof(UnitCommunicationTests))]
    public sealed class UnitCommunicationTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder, listener
        /// and served unit; the GUID keeps the folder names unique.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "unitcomm-" + Guid.NewGuid().ToString("N"));
        private readonly TcpListener listener = FreeUnitPort();
        private readonly ApplicationConfiguration config = new ApplicationConfiguration { ConnectFlag = ConnectionType.LAN, IPAddress = new[] { 127, 0, 0, 1 } };
        private readonly List<string> boxes = new List<string>();

        public UnitCommunicationTests()
        {
            Directory.CreateDirectory(dir);
            var unit = new Unit("MSD-5404", Port(listener));
            new Thread(() => Program.ServeLan(listener, unit)) { IsBackground = true }.Start();
            config.PortNumber = Port(listener);
        }

        public void Dispose()
        {
            listener.Stop();
            Directory.Delete(dir, true);
        }

        private static int Port(TcpListener l) => ((IPEndPoint)l.LocalEndpoint).Port;

        /// <summary>A unit's LAN functions take the ports 23, 80, 1100 and 5000 to 6999: a free one of the last.</summary>
        /// <summary>A listener on a free port of this machine in the unit's own port range (5000-6999).</summary>
        internal static TcpListener FreeUnitPort()
        {
            var random = new Random();
            while (true)
            {
                // Random.Next excludes its upper bound, so ports run from 5000 to 6999; a port
                // already in use throws SocketException on Start, and another is drawn.
                var l = new TcpListener(IPAddress.Loopback, random.Next(5000, 7000));
                try { l.Start(); return l; }
                catch (SocketException) { }
            }
        }

        /// <summary>The client as MainBRIVIRIOCmdEdit builds it from the connection settings.</summary>
        private CommandClient Client() => new CommandClient(config.RSSetting, config.LANSetting) { ConnectionType = config.ConnectFlag };

        /// <summary>Runs a job, answering its message boxes with OK and noting each one's caption.</summary>
        private void Job(Action job)
        {
            using (new Ui(form =>
            {
                // Returning false for a form with no visible OK button lets Ui offer the next open
                // modal form; only boxes actually clicked are recorded.
                if (!Ui.ClickButton(form, "OK")) return false;
                boxes.Add(form.Text);
                return true;
            }))
            {
                job();
            }
        }

        private UnitData Read()
        {
            // The data starts as an MSD-702. A successful read brings in the unit's own model,
            // while a failed one leaves MSD-702 in place, as the last test checks.
            var data = new UnitData(new Product_MSD_702());
            // The reader's three-argument callback is left empty; Job returns only after DataRead
            // does, with its message boxes already answered.
            Job(() => new CommandClientBRIVIRIOCmdEdit(Client(), config, (c, s, i) => { }).DataRead(data));
            return data;
        }

        /// <summary>
        /// Each value is turned into text, the command bytes as two-digit hex and the link list
        /// comma-joined, so two UnitData compare as plain string arrays.
        /// </summary>
        private static string[] Shown(UnitData data) => new[]
        {
            data.UnitProduct.ProductName,
            data.UnitLANCommunication[0].IpAddress.ToString(),
            data.UnitLANCommunication[0].GatewayAddress.ToString(),
            data.UnitExternalCommand[2].Memo.Value,
            data.UnitExternalCommand[2].Delay.Value.ToString(),
            string.Concat(data.UnitExternalCommand[2].ControlCommunicationCommand.Command.Take(3).Select(c => c.Value.ToString("X2"))),
            data.UnitReplyCommand[1].Memo.Value,
            string.Join(",", data.UnitCommandLink[0].LinkData),
            data.UnitCommandLink[0].Toggle.ToString(),
            data.UnitLANOperation[1].Port.Value.ToString(),
            data.UnitLANOperation[2].Password.Value,
        };

        /// <summary>Edits what Shown reports, on data of the unit's model whose LAN function 1 receives on the unit's port.</summary>
        private UnitData Edited()
        {
            UnitData data = Read();
            data.UnitLANCommunication[0].GatewayAddress.TrySetValue(new[] { 127, 0, 0, 254 });
            ExternalCommand preset = data.UnitExternalCommand[2];
            preset.Memo.TrySetValue("PLAY");
            preset.Delay.TrySetValue(100);
            preset.PortNumber = 4;
            preset.ControlCommunicationCommand.CommandSize.TrySetValue(3);
            // Select is lazy, so ToList is what makes the three TrySetValue calls run; they write
            // 0D, 0A and 41 into bytes 0 to 2, matching CommandSize 3.
            new[] { 0x0D, 0x0A, 0x41 }.Select((b, i) => preset.ControlCommunicationCommand.Command[i].TrySetValue(b)).ToList();
            ReplyCommand reply = data.UnitReplyCommand[1];
            reply.Memo.TrySetValue("REPLY2");
            reply.CommandSize.TrySetValue(2);
            reply.Command[0].TrySetValue(0x41);
            reply.Command[1].TrySetValue(0x42);
            data.UnitCommandLink[0].LinkData = new List<int> { 3, 5 };
            data.UnitCommandLink[0].Toggle = 1;
            data.UnitLANOperation[1].Port.TrySetValue(5999);
            LANOperation transmitter = data.UnitLANOperation[2];
            // LAN function 2 is made a transmitter with an access point and PJLink on, so the
            // password Shown reports is written with these settings beside it.
            transmitter.Mode.TrySetValue((int)LanMode.Transmitter);
            transmitter.AccessPoint.TrySetValue(new[] { 127, 0, 0, 9 });
            transmitter.PjLink.TrySetValue(1);
            transmitter.Password.TrySetValue("PJPASS");
            // Clearing here drops the caption noted by the Read above, so a test sees only the
            // boxes from its own later jobs.
            boxes.Clear();
            return data;
        }

        [Fact]
        public void ReadIdentifiesTheModelAndTakesItsSettings()
        {
            UnitData data = Read();

            // A good read shows exactly one message box, captioned with Resources.STR_SYSTEM_NAME.
            Assert.Equal(new[] { Resources.STR_SYSTEM_NAME }, boxes);
            Assert.Equal("MSD-5404", data.UnitProduct.ProductName);
            // The address converts to text with commas between its octets: 127,0,0,1 is the
            // loopback address config connects to.
            Assert.Equal("127,0,0,1", data.UnitLANCommunication[0].IpAddress.ToString());
            Assert.Equal(Port(listener), data.UnitLANOperation[0].Port.Value);
        }

        [Fact]
        public void WrittenSettingsReadBackUnchanged()
        {
            UnitData edited = Edited();

            Job(() => new DeviceUpdater(Client(), config, (c, s, i) => { }).DataWrite(edited));
            UnitData read = Read();

            Assert.Equal(Shown(edited), Shown(read));
        }

        [Fact]
        public void BackupThenRestoreBringsTheSettingsBack()
        {
            UnitData edited = Edited();
            Job(() => new DeviceUpdater(Client(), config, (c, s, i) => { }).DataWrite(edited));
            string file = Path.Combine(dir, "unit.bkp");
            Product product = new Product_MSD_5404();
            BackupInfo info = product.GetBackupInfo();
            // Every backup data type is switched on, so the file holds everything this product can
            // back up.
            foreach (BackupDataType type in Enum.GetValues(typeof(BackupDataType))) info.SetUsed(type, true);

            Assert.True(new BackupController(Client(), product).Backup(info, file));
            CommandClient client = Client();
            client.Open();
            // Between backup and restore, the unit is changed directly over its own commands. The
            // check below confirms that reply 1's memo reads OTHER before the restore runs.
            client.SendCommand("@SRC,2,0,1,58,FF,OTHER");
            client.SendCommand("@SCC,1,7");
            client.Close();
            Assert.Equal("OTHER", Read().UnitReplyCommand[1].Memo.Value);
            // The restore reads the file back through BackupFileReader, after which every field
            // Shown reports must match the edited data again.
            Assert.True(new RestoreController(Client(), new BackupFileReader(new FileReader())).Restore(file, true));

            Assert.Equal(Shown(edited), Shown(Read()));
        }

        private static string Serial(UnitData data, int port)
        {
            SerialCommunicationParameters f = data.UnitRSCommunication[port].Format;
            return string.Join(",", f.BaudRate, f.DataBits, f.Parity, f.StopBits);
        }

        /// <summary>The MSD-701AMP serial family gets and sets each port apart (@GCT,port / @SCT,port,baud,data,parity,stop).</summary>
        [Theory]
        [InlineData("MSD-701AMP")]
        [InlineData("MSD-V61U")]
        public void SerialSettingsOfEachPortAreReadAndWrittenBackInTheMSD701AMPFamily(string model)
        {
            // A second unit of the model under test gets its own free port, and config now points
            // at it; the constructor's unit stays up but unused.
            TcpListener other = FreeUnitPort();
            var unit = new Unit(model, Port(other));
            new Thread(() => Program.ServeLan(other, unit)) { IsBackground = true }.Start();
            config.PortNumber = Port(other);
            try
            {
                // One command sets the unit's serial settings directly before the read, and the
                // read must report them as setting 1.
                Assert.StartsWith("@SCT", unit.Answer("@SCT,2,3,0,2,1"));
                UnitData data = Read();
                Assert.Equal(new[] { model, "Bps_19200,Bit_7,Even,Bit_2" }, new[] { data.UnitProduct.ProductName, Serial(data, 1) });

                // Port 0 gets only baud rate and data bits changed, so its expected None and Bit_1
                // are values the write left alone.
                data.UnitRSCommunication[0].Format.BaudRate = BaudRate.Bps_4800;
                data.UnitRSCommunication[0].Format.DataBits = DataBit.Bit_7;
                data.UnitRSCommunication[1].Format.BaudRate = BaudRate.Bps_38400;
                data.UnitRSCommunication[1].Format.DataBits = DataBit.Bit_8;
                data.UnitRSCommunication[1].Format.Parity = ParityCheck.Odd;
                Job(() => new DeviceUpdater(Client(), config, (c, s, i) => { }).DataWrite(data));
                UnitData read = Read();

                Assert.Equal(new[] { "Bps_4800,Bit_7,None,Bit_1", "Bps_38400,Bit_8,Odd,Bit_2" }, new[] { Serial(read, 0), Serial(read, 1) });
            }
            finally
            {
                other.Stop();
            }
        }

        /// <summary>Each serial form the models send: un-numbered (@SCF,mode / @SCT,format), the MSD-801UHD's third port
        /// numbered 4, and the MSD-6203 to 6208 packed @GCT read into the settings 0, 1 and 3.</summary>
        [Theory]
        [InlineData("MSD-501", 0, 1)]
        [InlineData("MSD-EX32", 0)]
        [InlineData("MSD-801UHD", 0, 1, 2)]
        [InlineData("MSD-6208", 0, 1, 3)]
        public void CommandsAndSerialSettingsAreWrittenAndReadBackInEachSerialForm(string model, params int[] ports)
        {
            TcpListener other = FreeUnitPort();
            var unit = new Unit(model, Port(other));
            new Thread(() => Program.ServeLan(other, unit)) { IsBackground = true }.Start();
            config.PortNumber = Port(other);
            try
            {
                UnitData data = Read();
                data.UnitLANCommunication[0].GatewayAddress.TrySetValue(new[] { 127, 0, 0, 254 });
                ExternalCommand preset = data.UnitExternalCommand[2];
                preset.Memo.TrySetValue("PLAY");
                preset.PortNumber = 1;
                preset.ControlCommunicationCommand.CommandSize.TrySetValue(1);
                preset.ControlCommunicationCommand.Command[0].TrySetValue(0x41);
                data.UnitReplyCommand[1].Memo.TrySetValue("REPLY2");
                data.UnitReplyCommand[1].CommandSize.TrySetValue(1);
                data.UnitReplyCommand[1].Command[0].TrySetValue(0x42);
                foreach (int port in ports)
                {
                    // Each port gets its own packed value, 5 plus its index, so ports 0, 1 and 3
                    // get 5, 6 and 8. A setting read into the wrong port then fails the
                    // comparison.
                    data.UnitRSCommunication[port].Format.Parameter = 5 + port;
                    // The mode is set through IfCanTrySetValue, and the comparison uses whatever
                    // value Mode holds afterwards, on both sides.
                    data.UnitRSCommunication[port].Mode.IfCanTrySetValue(1);
                }
                // The compared string joins the gateway, the preset's memo, its first command
                // byte, the reply memo, and a parameter/mode pair for each listed port.
                Func<UnitData, string> shown = d => string.Join("|", d.UnitLANCommunication[0].GatewayAddress, d.UnitExternalCommand[2].Memo.Value,
                    d.UnitExternalCommand[2].ControlCommunicationCommand.Command[0].Value, d.UnitReplyCommand[1].Memo.Value,
                    string.Join(",", ports.Select(p => d.UnitRSCommunication[p].Format.Parameter + "/" + d.UnitRSCommunication[p].Mode.Value)));
                Job(() => new DeviceUpdater(Client(), config, (c, s, i) => { }).DataWrite(data));

                Assert.Equal(shown(data), shown(Read()));
            }
            finally
            {
                other.Stop();
            }
        }

        /// <summary>RSConnection opens "COM" + n in the working folder: socat links a pseudo-terminal there, and the
        /// test host runs with stubs/ptyioctl preloaded (the run settings the test project writes) so that Mono's SerialPort can open it.</summary>
        [Fact]
        public void ReadOverRS232CIdentifiesTheModelAndTakesItsSettings()
        {
            // Range(100, 900) gives 100 to 999; the first number with no COM file in the working
            // folder is taken, so an existing link is never reused.
            int number = Enumerable.Range(100, 900).First(n => !File.Exists("COM" + n));
            Process socat = Program.StartCom(Environment.CurrentDirectory, number, new Unit("MSD-5404", 0));
            config.ConnectFlag = ConnectionType.RS232C;
            config.ComPort = number;
            config.BaudRate = BaudRate.Bps_9600;
            config.DataBit = DataBit.Bit_8;
            config.ParityCheck = ParityCheck.None;
            config.StopBit = StopBit.Bit_1;
            try
            {
                UnitData data = Read();

                Assert.Equal("MSD-5404", data.UnitProduct.ProductName);
                Assert.Equal("127,0,0,1", data.UnitLANCommunication[0].IpAddress.ToString());
            }
            finally
            {
                socat.Kill();
                socat.WaitForExit();
                File.Delete("COM" + number);
            }
        }

        [Fact]
        public void AUnitThatDoesNotAnswerEndsTheReadWithTheCommunicationErrorAndKeepsTheData()
        {
            // Port 0 lets the system pick a free port; this listener accepts connections but never
            // answers on them.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            // Accepted clients are held open in a concurrent bag, written by the accept thread and
            // read in finally. The loop ends when Stop makes AcceptTcpClient throw.
            var held = new System.Collections.Concurrent.ConcurrentBag<TcpClient>();
            new Thread(() => { try { while (true) held.Add(silent.AcceptTcpClient()); } catch (Exception) { } }) { IsBackground = true }.Start();
            config.PortNumber = Port(silent);
            try
            {
                UnitData data = Read();

                // The failed read still shows exactly one system-name box, and the product stays
                // the MSD-702 that Read started with.
                Assert.Equal(new[] { Resources.STR_SYSTEM_NAME }, boxes);
                Assert.Equal("MSD-702", data.UnitProduct.ProductName);
            }
            finally
            {
                silent.Stop();
                foreach (TcpClient c in held) c.Close();
            }
        }
    }
}
