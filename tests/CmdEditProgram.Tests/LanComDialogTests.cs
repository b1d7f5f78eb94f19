/*
 * Drives the LAN functions tab of the unit LAN/RS-232C dialog and checks what reaches the unit
 * data. Each test builds a UnitData for one product and opens frmIPIDKCmdEdit modally through
 * DialogSteps.Run. The steps act in order on each window that opens, pressing a button to move on:
 * the dialog itself first, then the message boxes it raises. Page picks a connection tab by its
 * caption, In finds a named control on that tab, and Address fills the four address boxes. The
 * LANOperation objects are fetched before the dialog runs and read afterwards.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CmdEditProgram.Tests.DialogSteps;

namespace CmdEditProgram.Tests
{
    /// <summary>The LAN functions tab of the unit LAN/RS-232C dialog frmIPIDKCmdEdit.</summary>
    public class LanComDialogTests
    {
        private static TabPage Page(Form form, string caption)
        {
            TabControl tabs = Find<TabLANFunction>(form).TabLAN;
            // Single throws when no tab, or more than one, has the caption, so a wrong caption
            // fails the test instead of editing another connection.
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == caption);
            return tabs.SelectedTab;
        }

        private static T In<T>(TabPage page, string name) where T : Control
        {
            // Exactly one control on the page may carry the name, or Single throws.
            return Ui.Find<T>(page).Single(c => c.Name == name);
        }

        private static void Address(TabPage page, params int[] address)
        {
            // Writes the first four values into txIP1 to txIP4, so Address(page, 127, 0, 0, 5)
            // sets "127", "0", "0" and "5". Fewer than four values throw an index error, and extra
            // values are ignored.
            for (int i = 0; i < 4; i++) In<TextBox>(page, "txIP" + (i + 1)).Text = address[i].ToString();
        }

        [Fact]
        public void TcpServiceConnectionWithPJLinkIsSavedOnOK()
        {
            var data = new UnitData(new ProductMSDV41U());
            LANOperation first = data.UnitLANOperation[0];
            string[] pages = null;
            bool modeLocked = false;

            Run(() => { using (var f = new frmIPIDKCmdEdit(data)) f.ShowDialog(); },
                On<frmIPIDKCmdEdit>(f =>
                {
                    pages = Find<TabLANFunction>(f).TabLAN.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
                    TabPage page = Page(f, "CONNECTION1");
                    // Read before any edit: the mode combo of this product's first connection is
                    // disabled.
                    modeLocked = !In<ComboBox>(page, "cmbMode").Enabled;
                    In<TextBox>(page, "txPort").Text = "5000";
                    Address(page, 127, 0, 0, 5);
                    In<CheckBox>(page, "chkPjLink").Checked = true;
                    In<TextBox>(page, "txPassword").Text = "abc123";
                }, "OK"), Message("OK"), Message("OK"));

            Assert.Equal(data.UnitLANOperation.Length, pages.Length);
            // A caption is "CONNECTION" plus the port type's number less 6, so a PortType of value
            // 8 would give "CONNECTION2".
            Assert.Equal("CONNECTION" + ((int)data.UnitLANOperation.Last().PortType - 6), pages.Last());
            Assert.True(modeLocked);
            Assert.Equal(5000, first.Port.Value);
            // The four octets are joined with dots so a single comparison checks the whole
            // address.
            Assert.Equal("127.0.0.5", string.Join(".", first.AccessPoint.DotAddress1, first.AccessPoint.DotAddress2, first.AccessPoint.DotAddress3, first.AccessPoint.DotAddress4));
            // A checked PJLink box is stored as 1.
            Assert.Equal(1, first.PjLink.Value);
            Assert.Equal("abc123", first.Password.Value);
        }

        [Fact]
        public void ReceiverTurnedTransmitterGetsItsTcpPortOnApply()
        {
            var data = new UnitData(new Product_MSD_5404());
            LANOperation second = data.UnitLANOperation[1];
            bool tcpShownForReceiver = true;

            // Apply stores the edits without closing the dialog, so the second step finds it still
            // open and only cancels. The asserts then show that the applied values outlast the
            // Cancel.
            Run(() => { using (var f = new frmIPIDKCmdEdit(data)) f.ShowDialog(); },
                On<frmIPIDKCmdEdit>(f =>
                {
                    TabPage page = Page(f, "CONNECTION2");
                    // Read while the connection is still a receiver, because for a receiver the
                    // TCP box is hidden.
                    tcpShownForReceiver = In<TextBox>(page, "txTcp").Visible;
                    // Choosing Transmitter shows the TCP box at once, before any button is
                    // pressed.
                    In<ComboBox>(page, "cmbMode").SelectedItem = "Transmitter";
                    Assert.True(In<TextBox>(page, "txTcp").Visible);
                    In<TextBox>(page, "txTcp").Text = "4001";
                }, "Apply"),
                On<frmIPIDKCmdEdit>(f => { }, "Cancel"));

            Assert.False(tcpShownForReceiver);
            // Transmitter is stored as mode 1, and PJLink stays 0.
            Assert.Equal(1, second.Mode.Value);
            Assert.Equal(0, second.PjLink.Value);
            Assert.Equal(4001, second.Tcp.Value);
        }

        [Fact]
        public void PortNumberTheUnitRefusesShowsAMessageAndKeepsTheSetting()
        {
            var data = new UnitData(new Product_MSD_5404());
            LANOperation first = data.UnitLANOperation[0];
            int port = first.Port.Value;

            // Port 4000 is refused. OK raises a message and leaves the dialog open, and the last
            // step closes it with Cancel.
            Run(() => { using (var f = new frmIPIDKCmdEdit(data)) f.ShowDialog(); },
                On<frmIPIDKCmdEdit>(f => In<TextBox>(Page(f, "CONNECTION1"), "txPort").Text = "4000", "OK"), Message("OK"),
                On<frmIPIDKCmdEdit>(f => { }, "Cancel"));

            Assert.Equal(port, first.Port.Value);
        }
    }
}
