/*
 * Tests ListControler.Save, which writes a UnitData as a text list containing only the menu
 * sections passed to it. It returns whether the file was written. Each test works in the temp
 * folder of TempFolderTests and reads the file back in code page 932, the encoding the list is
 * written in.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace CmdEditProgram.Tests
{
    /// <summary>The settings list (ListControler.Save, the engine of the list-output dialog).</summary>
    public class ListControlerTests : TempFolderTests
    {
        [Fact]
        public void ListFileHasTheProductAndTheChosenSections()
        {
            var data = new UnitData(new Product_MSD_5404());
            // TrySetValue reports whether the memo was accepted. Asserting it guarantees the list
            // has a memo to show.
            Assert.True(data.UnitExternalCommand[0].Memo.TrySetValue("PWR ON"));
            Assert.True(data.UnitReplyCommand[0].Memo.TrySetValue("ACK"));
            data.UnitCommandLink[0].LinkData.Add(1);
            string file = Path.Combine(folder, "list.txt");

            // The four sections appear in the file as [PRESET COMMAND], [RECV COMMAND], [COMMAND
            // LINK] and [COMPORT], as the loop below checks.
            bool saved = new ListControler(data, new FileInfoBRIVIRIOCmdEdit()).Save(file,
                ProductMenu.EXTERNAL_COMMAND, ProductMenu.REPLY_COMMAND, ProductMenu.COMMAND_LINK, ProductMenu.RS_COMMUNITION);

            Assert.True(saved);
            var lines = File.ReadAllLines(file, Encoding.GetEncoding(932));
            Assert.StartsWith("[PRODUCT NAME] MSD-5404 PROGRAM VER.1.80", lines.First());
            foreach (var section in new[] { "[PRESET COMMAND]", "[RECV COMMAND]", "[COMMAND LINK]", "[COMPORT]" })
            {
                Assert.Contains(section, lines);
            }
            // The [LAN] lines carry more than the tag, so they are matched by prefix.
            Assert.Contains(lines, s => s.StartsWith("[LAN]"));
            // Send command 1 and reply command 1 both start with [CMD1]. Only the memo tells the
            // two lines apart.
            Assert.Contains(lines, s => s.StartsWith("[CMD1]") && s.Contains("MEMO:PWR ON"));
            Assert.Contains(lines, s => s.StartsWith("[CMD1]") && s.Contains("MEMO:ACK"));
            Assert.Equal("[PRODUCT END]", lines.Last());
        }

        [Fact]
        public void ListOnlyHoldsTheSectionsAskedFor()
        {
            string file = Path.Combine(folder, "list.txt");

            // Only the reply section is asked for, so none of the other three headers may appear.
            new ListControler(new UnitData(new Product_MSD_5404()), new FileInfoBRIVIRIOCmdEdit()).Save(file, ProductMenu.REPLY_COMMAND);

            var lines = File.ReadAllLines(file, Encoding.GetEncoding(932));
            Assert.Contains("[RECV COMMAND]", lines);
            Assert.DoesNotContain("[PRESET COMMAND]", lines);
            Assert.DoesNotContain("[COMMAND LINK]", lines);
            Assert.DoesNotContain("[COMPORT]", lines);
        }

        [Fact]
        public void ListThatCannotBeWrittenIsReportedAsNotSaved()
        {
            // The subfolder is never created, so the write fails and Save returns false rather
            // than throwing.
            string file = Path.Combine(folder, "no-such-folder", "list.txt");

            Assert.False(new ListControler(new UnitData(new Product_MSD_5404()), new FileInfoBRIVIRIOCmdEdit()).Save(file, ProductMenu.REPLY_COMMAND));
        }
    }
}
