/*
 * Checks the program's settings file and some pure helpers. ConfigFile is tested with a full round
 * trip of ApplicationConfiguration and with files it must refuse, where Read gives null rather
 * than throwing. Each test makes its own file in the system temp folder and deletes it in a
 * finally block. The helper tests call NetworkAdapterSettingsHelper and FileHelper directly with
 * fixed strings.
 */
using System.IO;
using BRIVIRIO.IO;
using Xunit;

namespace CmdEditProgram.Tests
{
    public class ConfigFileTests
    {
        private static string TempFile()
        {
            // A random name in the system temp folder; callers delete the file themselves.
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
        }

        [Fact]
        public void SettingsFileWrittenThenReadGivesBackTheSettings()
        {
            var file = TempFile();
            var configFile = new ConfigFile(new FileWriter(), new FileReader());
            // SettingFileName is the file being written, so the stored path is compared too.
            var config = new ApplicationConfiguration
            {
                ConnectFlag = ConnectionType.LAN,
                ComPort = 3,
                BaudRate = BaudRate.Bps_38400,
                DataBit = DataBit.Bit_7,
                ParityCheck = ParityCheck.Even,
                StopBit = StopBit.Bit_2,
                IPAddress = new[] { 127, 0, 0, 1 },
                PortNumber = 1100,
                SettingFileName = file,
                CommandFileName = "cmd.txt",
                ListFileName = "list.txt",
                BackupFileName = "backup.txt",
            };
            // The file is deleted even when an assertion fails.
            try
            {
                configFile.Write(config, file);
                var read = configFile.Read(file);

                Assert.NotNull(read);
                Assert.Equal(ConnectionType.LAN, read.ConnectFlag);
                Assert.Equal(3, read.ComPort);
                Assert.Equal(BaudRate.Bps_38400, read.BaudRate);
                Assert.Equal(DataBit.Bit_7, read.DataBit);
                Assert.Equal(ParityCheck.Even, read.ParityCheck);
                Assert.Equal(StopBit.Bit_2, read.StopBit);
                Assert.Equal(new[] { 127, 0, 0, 1 }, read.IPAddress);
                Assert.Equal(1100, read.PortNumber);
                Assert.Equal(file, read.SettingFileName);
                Assert.Equal("cmd.txt", read.CommandFileName);
                Assert.Equal("list.txt", read.ListFileName);
                Assert.Equal("backup.txt", read.BackupFileName);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SettingsFileOfAnotherProgramOrWithoutConnectionFlagIsRefused()
        {
            var file = TempFile();
            var configFile = new ConfigFile(new FileWriter(), new FileReader());
            try
            {
                // The first line carries a program name and a version, and the second line a flag;
                // a different name gives null.
                File.WriteAllLines(file, new[] { "SOME OTHER PROGRAM,1.00," , "1" });
                Assert.Null(configFile.Read(file));

                // The right program name with "LAN" on the second line is also refused with null.
                File.WriteAllLines(file, new[] { ApplicationConfiguration.SOFT_NAME + ",1.02,", "LAN" });
                Assert.Null(configFile.Read(file));

                // A file that does not exist gives null as well, not an exception.
                Assert.Null(configFile.Read(file + ".missing"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }

    public class NetworkAdapterSettingsHelperTests
    {
        [Theory]
        [InlineData("127.0.0.1", true)]
        [InlineData("1.2.3", false)]
        [InlineData("1.2.3.256", false)]
        [InlineData("1.2.x.4", false)]
        public void IsIPv4ChecksFourOctetsInRange(string hostName, bool expected)
        {
            // Only four dot-separated numeric parts, each from 0 to 255, pass: "1.2.3" has three
            // parts, 256 is out of range and "x" is not a number.
            Assert.Equal(expected, NetworkAdapterSettingsHelper.IsIPv4(hostName));
        }

        [Theory]
        [InlineData("255.255.255.0", true)]
        [InlineData("255.255.240.0", true)]
        [InlineData("255.0.255.0", false)]
        [InlineData("255.255.255.1", false)]
        public void IsSubnetMaskWantsContiguousOnes(string mask, bool expected)
        {
            Assert.Equal(expected, NetworkAdapterSettingsHelper.IsSubnetMask(mask));
        }

        [Fact]
        public void IsSameSegmentComparesTheFirstThreeOctetsAndRefusesNonIPv4()
        {
            // Only the first three octets are compared, so .1 and .200 match while 0.1 and 1.1
            // differ.
            Assert.True(NetworkAdapterSettingsHelper.IsSameSegment("127.0.0.1", "127.0.0.200"));
            Assert.False(NetworkAdapterSettingsHelper.IsSameSegment("127.0.0.1", "127.0.1.1"));
            // Input that is not IPv4 throws ArgumentException instead of giving false.
            Assert.Throws<System.ArgumentException>(() => NetworkAdapterSettingsHelper.IsSameSegment("127.0.0", "127.0.0.1"));
        }

        [Fact]
        public void GetHostNamesListsTheRangeAcrossAnOctetBoundary()
        {
            Assert.Equal(new[] { "127.0.0.254", "127.0.0.255", "127.0.1.0", "127.0.1.1" },
                NetworkAdapterSettingsHelper.GetHostNames("127.0.0.254", "127.0.1.1"));
        }
    }

    public class FileHelperTests
    {
        [Fact]
        public void FileAndFolderNamesWithIllegalCharactersAreRefused()
        {
            Assert.True(FileHelper.IsValidFileName("backup.txt"));
            Assert.True(FileHelper.IsValidFolderName("backups"));
            // A NUL character makes a file name invalid, and an empty string makes a folder name
            // invalid.
            Assert.False(FileHelper.IsValidFileName("bad\0name.txt"));
            Assert.False(FileHelper.IsValidFolderName(""));
        }
    }
}
