using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace CmdEditProgram.Tests
{
    /// <summary>Open of a command file of the old (line) format: CommandFile.Read falls back to OldCommandFileFormat when the file is not XML.</summary>
    public class OldCommandFileFormatTests : TempFolderTests
    {
        private string WriteLines(string[] lines)
        {
            string file = Path.Combine(folder, Path.GetRandomFileName() + ".txt");
            File.WriteAllLines(file, lines, Encoding.GetEncoding(932));
            return file;
        }

        private static string Repeat(string value, int count)
        {
            return string.Join(",", Enumerable.Repeat(value, count));
        }

        [Fact]
        public void OldFormatFileIsReadIntoTheProductItNames()
        {
            var lines = Enumerable.Repeat(string.Empty, 89).ToArray();
            lines[0] = "#CMD,KEY,3";                                   // header: product number 3 = MSD-5404
            lines[1] = "10,1,2,3,255,255,0,0,10,0,0,1";                 // LAN1: ip, mask, gateway
            lines[3] = "1,71,0";                                        // RS1: mode, format (115200 7E2), SCI
            lines[4] = "0,12,0";                                        // RS2
            lines[9] = "5000,10,1,2,4,2000,1,abc123";                   // LAN1 function: port, access point, TCP, PJLink, password
            for (int i = 10; i <= 16; i++) lines[i] = "1100,192,168,1,198,1100,0,";
            lines[24] = string.Join(",",                                // send command 1
                "0,1,0,0,0,0,1," + Repeat("0", 12),                     // ports: RS2 and LAN1 of RS1..RS6, LAN1..LAN12, LoopBack
                "0,0",                                                  // not tally, not CEC
                "20,100,3,500,1",                                       // delay, timeout, retry, interval, retry over
                "PWRON,5",                                              // memo, size
                "50,57,52,4F,4E," + Repeat("20", 25),                   // command bytes (hex)
                Repeat("3", 9), Repeat("0", 9),                         // tally pin control, pulse width
                "1," + Repeat("0", 31),                                 // reply commands to wait for
                Repeat("0", 8), "0",                                    // CEC commands, no-reply handling
                "13,1");                                                // delimiter, display flag (hex)
            lines[56] = "ACK,3,1,4F,4B,0D," + Repeat("20", 27) + "," + Repeat("FF", 30);   // reply command 1
            lines[88] = "LINKA,1,1,0,2,1,2";                            // link 1: name, number, toggle, start-up, count, links

            var read = CommandFileTests.NewCommandFile().Read(WriteLines(lines));

            Assert.Equal("MSD-5404", read.UnitProduct.ProductName);
            Assert.Equal("10,1,2,3", read.UnitLANCommunication[0].IpAddress.ToString());
            Assert.Equal("255,255,0,0", read.UnitLANCommunication[0].SubnetMask.ToString());
            Assert.Equal(1, read.UnitRSCommunication[0].Mode.Value);
            Assert.Equal("Bps_115200,Bit_7,Even,Bit_2", read.UnitRSCommunication[0].Format.ToString());
            var lan1 = read.UnitLANOperation[0];
            Assert.Equal(new[] { 5000, 2000, 1 }, new[] { lan1.Port.Value, lan1.Tcp.Value, lan1.PjLink.Value });
            Assert.Equal("10,1,2,4", lan1.AccessPoint.ToString());
            Assert.Equal("abc123", lan1.Password.Value);

            var send = read.UnitExternalCommand[0];
            Assert.Equal(PortMode.Normal, send.PortMode);
            Assert.Equal((1 << 1) | (1 << 2), send.PortNumber);       // RS2, LAN1
            Assert.Equal("PWRON", send.Memo.Value);
            var com = send.ControlCommunicationCommand;
            Assert.Equal(new[] { 20, 100, 3, 500, 1, 5, 13, 1 },
                new[] { send.Delay.Value, com.Timeout.Value, com.Retry.Value, com.Interval.Value, com.Retryover.Value, com.CommandSize.Value, com.Delimiter.Value, com.DisplayFlag.Value });
            Assert.Equal("PWRON", new string(com.Command.Take(5).Select(s => (char)s.Value).ToArray()));
            Assert.Equal(1, com.ReceiveCommand[0].Value);

            var reply = read.UnitReplyCommand[0];
            Assert.Equal("ACK", reply.Memo.Value);
            Assert.Equal(new[] { 3, 1, 0x4F, 0xFF }, new[] { reply.CommandSize.Value, reply.Judge.Value, reply.Command[0].Value, reply.MaskData[0].Value });

            var link = read.UnitCommandLink[0];
            Assert.Equal(1, link.Toggle);
            Assert.Equal(new[] { 1, 2 }, link.LinkData);
            Assert.Equal(new UnitData(new Product_MSD_5404()).UnitCommandLink[0].Visible, link.Visible);
        }

        [Fact]
        public void ProductNumbersOfTheMsd7200SeriesNameTheirProducts()
        {
            var read = CommandFileTests.NewCommandFile().Read(WriteLines(new[] { "#CMD,KEY,11" }));

            Assert.Equal("MSD-7201UHD/TB", read.UnitProduct.ProductName);
        }
    }
}
