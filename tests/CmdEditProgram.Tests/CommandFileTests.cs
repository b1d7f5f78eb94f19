/*
 * Checks that a UnitData built for a product keeps its values after a save and an open through
 * CommandFile. Most tests fill in a UnitData, call Write and then Read on the same CommandFile
 * with one path in the base class's folder, and compare the returned UnitData field by field. The
 * other tests write command-file text by hand to check how Read handles an out-of-range section
 * index, an unknown product name and text that is not a command file. Real FileWriter and
 * FileReader objects are used, so every case reads and writes actual files.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// Products fill the shared static command tables (CommandTableCollection) as they are built; the program builds
// them on one thread only, so the tests do not run in parallel either.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CmdEditProgram.Tests
{
    /// <summary>Save and open of the command file (CommandFile.Write → xmlFileWriter, CommandFile.Read → xmlFileReader).</summary>
    public class CommandFileTests : TempFolderTests
    {
        /// <summary>
        /// Builds a CommandFile over the real file writer and reader, so the tests exercise disk
        /// I/O as well as the formatting.
        /// </summary>
        internal static CommandFile NewCommandFile()
        {
            return new CommandFile(new FileWriter(), new FileReader());
        }

        /// <summary>
        /// Writes data and reads it back into the UnitData that Read returns, so each later
        /// assertion checks what travelled through the file rather than the object the test filled
        /// in.
        /// </summary>
        private UnitData SaveThenOpen(UnitData data)
        {
            // The name is fixed, so a second call in the same test would overwrite the first file.
            string file = Path.Combine(folder, "ControlCommand.txt");
            var commandFile = NewCommandFile();
            commandFile.Write(data, file);
            return commandFile.Read(file);
        }

        private string WriteText(string text)
        {
            // A random name lets one test write several texts, as the refusal test does, without
            // one file replacing another.
            string file = Path.Combine(folder, Path.GetRandomFileName() + ".txt");
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void SavedFileOpensWithTheSameCommandsLinksAndPortSettings()
        {
            var data = new UnitData(new Product_MSD_5404());

            // send command 1: RS2 + LAN1, every field of the communication command
            var send = data.UnitExternalCommand[0];
            // Port bits 1 and 2 give 2 + 4 = 6, the number asserted after reading.
            send.PortNumber = (1 << 1) | (1 << 2);
            Assert.True(send.Memo.TrySetValue("PWR ON"));
            Assert.True(send.Delay.TrySetValue(20));
            var com = send.ControlCommunicationCommand;
            Assert.True(com.Timeout.TrySetValue(100));
            Assert.True(com.Retry.TrySetValue(3));
            Assert.True(com.Interval.TrySetValue(500));
            Assert.True(com.Retryover.TrySetValue(1));
            Assert.True(com.CommandSize.TrySetValue(6));
            // Each character of "PWR ON" is stored as its character code in its own Command slot,
            // matching CommandSize 6; the read side casts the values back to char.
            for (int i = 0; i < 6; i++) Assert.True(com.Command[i].TrySetValue("PWR ON"[i]));
            Assert.True(com.Delimiter.TrySetValue(13));
            Assert.True(com.DisplayFlag.TrySetValue(1));
            Assert.True(com.ReceiveCommand[0].TrySetValue(1));

            // send command 2: tally output, send command 3: CEC
            var tally = data.UnitExternalCommand[1];
            // Setting the port number to the tally section's specified port is what this test
            // relies on to get PortMode.Tally back after reading, since PortMode itself is never
            // set.
            tally.PortNumber = tally.ControlTallyOutput.SpecifiedPortNumber;
            Assert.True(tally.ControlTallyOutput.TallyPins[0].PinControl.TrySetValue(1));
            Assert.True(tally.ControlTallyOutput.TallyPins[0].PalseWidth.TrySetValue(500));
            var cec = data.UnitExternalCommand[2];
            cec.PortNumber = cec.ControlCEC.SpecifiedPortNumber;
            // Only output 1 is set, so after reading the four outputs are expected as 0, 2, 0, 0.
            Assert.True(cec.ControlCEC.CECOutputs[1].ControlCommand.TrySetValue(2));
            Assert.True(cec.ControlCEC.ProcessingNoReply.TrySetValue(1));

            // the last reply command
            var reply = data.UnitReplyCommand.Last();
            Assert.True(reply.Memo.TrySetValue("ACK"));
            Assert.True(reply.CommandSize.TrySetValue(3));
            Assert.True(reply.Judge.TrySetValue(1));
            Assert.True(reply.Command[0].TrySetValue('O'));
            Assert.True(reply.MaskData[0].TrySetValue(0x0F));

            // links: the first (toggle on) and the last one of the product
            data.UnitCommandLink[0].Toggle = 1;
            // Toggle and the step list go on the first link; StartupStatus and other steps go on
            // the last, so both ends of the link table are checked.
            data.UnitCommandLink[0].LinkData.AddRange(new[] { 1, 2 });
            var lastLink = data.UnitCommandLink.Last();
            lastLink.StartupStatus = 1;
            lastLink.LinkData.AddRange(new[] { 3, 32 });

            // RS2 at 115200 7E2, LAN settings
            var rs = data.UnitRSCommunication[1];
            Assert.True(rs.Mode.TrySetValue(1));
            rs.Format.BaudRate = BaudRate.Bps_115200;
            rs.Format.DataBits = DataBit.Bit_7;
            rs.Format.Parity = ParityCheck.Even;
            rs.Format.StopBits = StopBit.Bit_2;
            // Addresses are given as four ints; after reading, their ToString joins them with
            // commas, as the assertions below expect.
            var lan = data.UnitLANCommunication[0];
            Assert.True(lan.IpAddress.TrySetValue(new[] { 10, 1, 2, 3 }));
            Assert.True(lan.SubnetMask.TrySetValue(new[] { 255, 0, 0, 0 }));
            Assert.True(lan.GatewayAddress.TrySetValue(new[] { 10, 0, 0, 1 }));
            var op = data.UnitLANOperation[0];
            Assert.True(op.Mode.TrySetValue(1));
            Assert.True(op.Port.TrySetValue(5000));
            Assert.True(op.AccessPoint.TrySetValue(new[] { 10, 1, 2, 4 }));
            Assert.True(op.Tcp.TrySetValue(2000));
            Assert.True(op.PjLink.TrySetValue(1));
            Assert.True(op.Password.TrySetValue("abc123"));

            // One save and one open; everything below compares the returned copy against the
            // values set above.
            var read = SaveThenOpen(data);

            // The product comes back by its name, which is how Read picks the product type; the
            // refusal test shows that an unknown name is rejected.
            Assert.Equal("MSD-5404", read.UnitProduct.ProductName);
            var readSend = read.UnitExternalCommand[0];
            // PortMode is derived rather than stored in the test: a bitmask port number is
            // expected to read back as Normal.
            Assert.Equal(PortMode.Normal, readSend.PortMode);
            Assert.Equal(6, readSend.PortNumber);
            Assert.Equal("PWR ON", readSend.Memo.Value);
            Assert.Equal(20, readSend.Delay.Value);
            var readCom = readSend.ControlCommunicationCommand;
            // The seven values are compared by position, in the same order in which they were set.
            Assert.Equal(new[] { 100, 3, 500, 1, 6, 13, 1 },
                new[] { readCom.Timeout.Value, readCom.Retry.Value, readCom.Interval.Value, readCom.Retryover.Value, readCom.CommandSize.Value, readCom.Delimiter.Value, readCom.DisplayFlag.Value });
            Assert.Equal("PWR ON", new string(readCom.Command.Take(6).Select(s => (char)s.Value).ToArray()));
            Assert.Equal(1, readCom.ReceiveCommand[0].Value);

            Assert.Equal(PortMode.Tally, read.UnitExternalCommand[1].PortMode);
            Assert.Equal(1, read.UnitExternalCommand[1].ControlTallyOutput.TallyPins[0].PinControl.Value);
            Assert.Equal(500, read.UnitExternalCommand[1].ControlTallyOutput.TallyPins[0].PalseWidth.Value);
            Assert.Equal(PortMode.CEC, read.UnitExternalCommand[2].PortMode);
            Assert.Equal(new[] { 0, 2, 0, 0 }, read.UnitExternalCommand[2].ControlCEC.CECOutputs.Select(s => s.ControlCommand.Value));
            Assert.Equal(1, read.UnitExternalCommand[2].ControlCEC.ProcessingNoReply.Value);

            var readReply = read.UnitReplyCommand.Last();
            Assert.Equal("ACK", readReply.Memo.Value);
            Assert.Equal(new[] { 3, 1, 'O', 0x0F }, new[] { readReply.CommandSize.Value, readReply.Judge.Value, readReply.Command[0].Value, readReply.MaskData[0].Value });

            Assert.Equal(1, read.UnitCommandLink[0].Toggle);
            Assert.Equal(new[] { 1, 2 }, read.UnitCommandLink[0].LinkData);
            Assert.Equal(1, read.UnitCommandLink.Last().StartupStatus);
            Assert.Equal(new[] { 3, 32 }, read.UnitCommandLink.Last().LinkData);

            var readRs = read.UnitRSCommunication[1];
            Assert.Equal(1, readRs.Mode.Value);
            Assert.Equal("Bps_115200,Bit_7,Even,Bit_2", readRs.Format.ToString());
            // The sum is 60 + 6 + 4 + 1 = 71, the packed Parameter expected for 115200, 7 bits,
            // even parity and 2 stop bits.
            Assert.Equal(5 * 12 + 1 * 6 + 2 * 2 + 1, readRs.Format.Parameter);   // the packed format code: 115200 is slot 5
            Assert.Equal("10,1,2,3", read.UnitLANCommunication[0].IpAddress.ToString());
            Assert.Equal("255,0,0,0", read.UnitLANCommunication[0].SubnetMask.ToString());
            Assert.Equal("10,0,0,1", read.UnitLANCommunication[0].GatewayAddress.ToString());
            var readOp = read.UnitLANOperation[0];
            Assert.Equal(new[] { 1, 5000, 2000, 1 }, new[] { readOp.Mode.Value, readOp.Port.Value, readOp.Tcp.Value, readOp.PjLink.Value });
            Assert.Equal("10,1,2,4", readOp.AccessPoint.ToString());
            Assert.Equal("abc123", readOp.Password.Value);
        }

        [Fact]
        public void OptionBoardAndItsPortsAndCecOutputsAreSavedForMsd804FD()
        {
            var product = new Product_MSD_804FD();
            var data = new UnitData(product);
            // The option board is set after UnitData is built, yet the next line expects four
            // serial ports, so UnitData follows the product's OptionBoad value as it changes.
            product.OptionBoad = 2;
            Assert.Equal(4, data.UnitRSCommunication.Length);
            // Index 3 exists only while the option board is set, so its baud rate coming back
            // shows that the extra port was saved.
            data.UnitRSCommunication[3].Format.BaudRate = BaudRate.Bps_38400;
            var cec = data.UnitExternalCommand[0];
            cec.PortNumber = cec.ControlCEC.SpecifiedPortNumber;
            Assert.True(cec.ControlCEC.CECOutputs.Last().ControlCommand.TrySetValue(2));

            var read = SaveThenOpen(data);

            // OptionBoad lives on IOptionBoard, so the product returned by Read is cast to that
            // interface.
            Assert.Equal(2, ((IOptionBoard)read.UnitProduct).OptionBoad);
            Assert.Equal(4, read.UnitRSCommunication.Length);
            Assert.Equal(BaudRate.Bps_38400, read.UnitRSCommunication[3].Format.BaudRate);
            Assert.Equal(2, read.UnitExternalCommand[0].ControlCEC.CECOutputs.Last().ControlCommand.Value);
        }

        [Fact]
        public void OptionConnectorTypesAreSavedForMsdV61U()
        {
            var data = new UnitData(new ProductMSDV61U());
            ((IOptionConnector)data.UnitProduct).OptionOutputConnectorTypes = new[] { OptionOutputConnectorType.SDVoE };

            var read = SaveThenOpen(data);

            // The connector type array is compared element by element after the round trip.
            Assert.Equal(new[] { OptionOutputConnectorType.SDVoE }, ((IOptionConnector)read.UnitProduct).OptionOutputConnectorTypes);
        }

        [Fact]
        public void BaudRateTheFormatCodeCannotHoldIsKeptForProductsWithSeparateSerialFields()
        {
            var data = new UnitData(new ProductMSD802UHD());
            // Only the baud rate is changed; the test expects Bps_14400 to survive the save for
            // this product class.
            data.UnitRSCommunication[0].Format.BaudRate = BaudRate.Bps_14400;

            var read = SaveThenOpen(data);

            Assert.Equal(BaudRate.Bps_14400, read.UnitRSCommunication[0].Format.BaudRate);
        }

        [Fact]
        public void SectionWhoseIndexIsOnePastTheLastIsIgnored()
        {
            // The link count is one past the last valid index, so the hand-written CommandLink
            // section names a link that does not exist.
            int links = new UnitData(new Product_MSD_5404()).UnitCommandLink.Length;
            // A minimal file: fields that are not listed keep the defaults of a new UnitData.
            string file = WriteText(
                "<SettingFile><ProductInfo><ProductName>MSD-5404</ProductName></ProductInfo>" +
                "<CommandLink><Index>" + links + "</Index><Toggle>1</Toggle><Data>1</Data></CommandLink>" +
                "<ReplyCommand><Index>0</Index><Memo>OK</Memo></ReplyCommand></SettingFile>");

            var read = NewCommandFile().Read(file);

            // The reply section that follows the bad link section still loads, so reading goes on
            // past the ignored section.
            Assert.Equal("OK", read.UnitReplyCommand[0].Memo.Value);
            // Every link is empty, so the out-of-range index was neither wrapped nor clamped onto
            // an existing link.
            Assert.All(read.UnitCommandLink, s => Assert.Empty(s.LinkData));
        }

        [Fact]
        public void FileOfAnUnknownProductOrNeitherXmlNorOldFormatIsRefused()
        {
            string unknownProduct = WriteText("<SettingFile><ProductInfo><ProductName>NO-SUCH-UNIT</ProductName></ProductInfo></SettingFile>");
            string notACommandFile = WriteText("hello world\r\n");

            // Both an unknown product name and plain text that is neither form are refused with
            // IOException, not with a null result.
            Assert.Throws<IOException>(() => NewCommandFile().Read(unknownProduct));
            Assert.Throws<IOException>(() => NewCommandFile().Read(notACommandFile));
        }
    }
}
