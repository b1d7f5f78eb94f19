/*
 * Drives the reply-command dialog through its keyboard, template list, memo and mask boxes, then
 * checks what reached the ReplyCommand. Edit opens the dialog with ShowDialogResult and hands Run
 * the steps for the dialogs that follow, returning whether the dialog reported an update.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CmdEditProgram.Tests.DialogSteps;

namespace CmdEditProgram.Tests
{
    /// <summary>The reply-command dialog frmCmdRecvBRIVIRIOCmdEdit, driven through its own controls and buttons.</summary>
    public class ReplyCommandDialogTests
    {
        private static bool Edit(ReplyCommand reply, params System.Func<Form, bool>[] steps)
        {
            bool updated = false;
            // The dialog call runs inside Run, with the steps listed in the order their dialogs
            // are meant to open; updated keeps the result for the caller.
            Run(() => updated = frmCmdRecvBRIVIRIOCmdEdit.ShowDialogResult(1, reply), steps);
            return updated;
        }

        [Fact]
        public void ReplyBytesFromTheKeyboardAndTypedMaskAreSavedOnOK()
        {
            ReplyCommand reply = new UnitData(new ProductMSDV41U()).UnitReplyCommand[0];

            bool updated = Edit(reply, On<frmCmdRecvBRIVIRIOCmdEdit>(f =>
            {
                f.txMemo.Text = "OK REPLY";
                var keys = Ui.Find<Button>(Find<PanelCommandTemplate>(f));
                // Keys are found by name, with the code written as two upper-case hex digits: 'O'
                // becomes btnKey4F and 0x0D becomes btnKey0D.
                foreach (int code in new[] { 'O', 'K', 0x0D }) keys.Single(b => b.Name == "btnKey" + code.ToString("X2")).PerformClick();
                PanelReplyMaskData mask = Find<PanelReplyMaskData>(f);
                mask.txHex1.Text = "FF";
                // The lower-case df still saves as 0xDF, as the last assertion checks.
                mask.txHex2.Text = "df";
            }, "OK"), Message("OK"), Message("OK"));

            Assert.True(updated);
            Assert.Equal("OK REPLY", reply.Memo.Value);
            Assert.Equal(3, reply.CommandSize.Value);
            Assert.Equal(new[] { 'O', 'K', 0x0D }, reply.Command.Take(3).Select(c => c.Value));
            Assert.Equal(new[] { 0xFF, 0xDF }, reply.MaskData.Take(2).Select(c => c.Value));
        }

        [Fact]
        public void PJLinkReplyPatternIsSavedOnApply()
        {
            ReplyCommand reply = new UnitData(new Product_MSD_5404()).UnitReplyCommand[3];

            Edit(reply, On<frmCmdRecvBRIVIRIOCmdEdit>(f =>
            {
                f.cmbCommandTemplate.SelectedItem = "PJLink";
                var template = Find<PanelCommandTemplate>(f);
                template.LoadPJLinkTemplateFile(BesideProgram("PJLinkReceiveCommand.xml"));
                template.lstPJLink.SelectedItem = "POWER OK";
                template.btnInsertPJLink.PerformClick();
            }, "Apply"), On<frmCmdRecvBRIVIRIOCmdEdit>(f => { }, "Cancel"));

            Assert.Equal("POWER OK", reply.Memo.Value);
            // The pattern %1POWR=OK followed by a carriage return is ten characters, hence the
            // size of 10.
            Assert.Equal(10, reply.CommandSize.Value);
            Assert.Equal("%1POWR=OK\r", new string(reply.Command.Take(10).Select(c => (char)c.Value).ToArray()));
        }

        [Fact]
        public void BadHexMaskByteIsRefusedWithAMessageAndTheReplyStays()
        {
            ReplyCommand reply = new UnitData(new ProductMSDV41U()).UnitReplyCommand[0];
            reply.Memo.TrySetValue("OLD");
            // The first mask byte is kept so that the assertion can show the refused edit left it
            // unchanged.
            int mask = reply.MaskData[0].Value;

            bool updated = Edit(reply,
                On<frmCmdRecvBRIVIRIOCmdEdit>(f =>
                {
                    f.txMemo.Text = "NEW";
                    Find<PanelReplyCommandData>(f).cmbSize.Text = "1";
                    // X1 is not hex, so after OK the steps expect a message and then the dialog
                    // still open for the final Cancel.
                    Find<PanelReplyMaskData>(f).txHex1.Text = "X1";
                }, "OK"), Message("OK"),
                On<frmCmdRecvBRIVIRIOCmdEdit>(f => { }, "Cancel"));

            Assert.False(updated);
            Assert.Equal("OLD", reply.Memo.Value);
            Assert.Equal(mask, reply.MaskData[0].Value);
        }
    }
}
