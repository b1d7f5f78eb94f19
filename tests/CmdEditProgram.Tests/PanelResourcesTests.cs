/*
 * Builds each user control from its own resources, hosts it on a shown form, and checks its
 * layout, its captions and the values it saves back into freshly built UnitData. Host comes first
 * in every test, and its form is disposed last; disposing a form also disposes the control it
 * holds. AssertLaidOut and RowOf then work on the hosted control, finding children by visible
 * caption where the test cares about what a user sees.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CmdEditProgram.Tests
{
    /// <summary>The user controls built from their own .resx: layout, captions and drop-down items the code reads back.</summary>
    public class PanelResourcesTests
    {
        /// <summary>Shows the control on a plain form, so that its Load handler runs as in its host dialog.</summary>
        private static Form Host(Control control)
        {
            // The form is 20 pixels larger each way and the control sits at (10, 10), so it has a
            // 10-pixel margin on every side; a 300 by 200 control gets a 320 by 220 client area.
            var form = new Form { ClientSize = new Size(control.Width + 20, control.Height + 20) };
            control.Location = new Point(10, 10);
            form.Controls.Add(control);
            // Show followed by DoEvents lets the pending messages run, so the control's Load
            // handler has filled its combo boxes and captions before the caller reads them.
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Every shown child lies inside its container, and no two shown siblings overlap.</summary>
        private static void AssertLaidOut(Control container)
        {
            // Only visible children are compared, so controls a panel has hidden may share space
            // with shown ones without failing.
            var shown = container.Controls.Cast<Control>().Where(c => c.Visible).ToList();
            foreach (var c in shown)
            {
                Assert.True(container.ClientRectangle.Contains(c.Bounds), $"{c.Name} {c.Bounds} lies outside {container.Name}");
                // The message is built even when the check passes, which is why the name is read
                // through the null-conditional.
                var hit = shown.FirstOrDefault(d => d != c && d.Bounds.IntersectsWith(c.Bounds));
                Assert.True(hit == null, $"{c.Name} overlaps {hit?.Name} in {container.Name}");
                // The check recurses into group boxes, panels and tab controls, so nested rows are
                // held to the same rule against their own client area.
                if (c is GroupBox || c is Panel || c is TabControl) AssertLaidOut(c);
            }
        }

        /// <summary>The controls of type T on the row of the label captioned <paramref name="caption"/>, left to right.</summary>
        private static List<T> RowOf<T>(Control panel, string caption) where T : Control
        {
            // Single throws unless exactly one label anywhere in the panel has this caption, so a
            // renamed or duplicated caption fails here.
            var label = Ui.Find<Label>(panel).Single(l => l.Text == caption);
            // A row means the label's own parent and an exact Top match; a control one pixel
            // higher or lower is not counted.
            return label.Parent.Controls.OfType<T>().Where(c => c.Top == label.Top).OrderBy(c => c.Left).ToList();
        }

        [Fact]
        public void EachPanelShowsItsControlsApartAndInsideIt()
        {
            Control[] panels = { new PanelPort(), new PanelLANCommunication(), new PanelRSCommunication(), new TabRSCommunication(),
                                 new OptionConnectorPanel(), new PanelCECOutput(), new PanelReplyCommandData(), new PanelReplyMaskData() };
            foreach (var panel in panels)
            {
                using (Host(panel))
                {
                    AssertLaidOut(panel);
                }
            }
        }

        [Fact]
        public void PortPanelGrowsToHoldTheExtraOutputPorts()
        {
            // MSD-6208 has OUT5B..OUT8B beyond the designer's check boxes; PanelPort adds them in a row under OUT1B..OUT4B LAN.
            var unit = new UnitData(new ProductMSD6208());
            var panel = new PanelPort();
            using (Host(panel))
            {
                // The height is read after hosting but before SetData, so the assertion below
                // measures only what SetData added.
                int height = panel.Height;
                panel.SetData(unit.UnitExternalCommand[0].ControlCommunicationCommand.BitPort, unit.UnitRSCommunication, unit.UnitLANOperation);

                Assert.True(panel.Height > height);
                Assert.Contains(panel.grpPort.Controls.OfType<CheckBox>(), c => c.Visible && c.Text == "OUT8B");
                AssertLaidOut(panel);
            }
        }

        [Fact]
        public void SerialPanelListsReadAndSaveThePackedFormat()
        {
            var unit = new UnitData(new Product_MSD_5404());
            RSCommunication rs = unit.UnitRSCommunication[0];
            // The packed value goes through LinkedData into the four combo boxes, and the first
            // assertion reads it back as their text.
            rs.Format.Parameter = 2 * 12 + 1 * 6 + 2 * 2 + 1;  // 19200 bps, 7 data bits, even parity, 2 stop bits
            var panel = new PanelRSCommunication();
            using (Host(panel))
            {
                panel.LinkedData(rs, unit.UnitProduct.ProductName);
                Assert.Equal(new[] { "19200", "7", "Even", "2" },
                             new[] { panel.cmbBps.Text, panel.cmbDataBit.Text, panel.cmbParity.Text, panel.cmbStopBit.Text });

                // Only baud rate and parity change, so after Save the data bits and stop bits must
                // still hold the values unpacked from the parameter.
                panel.cmbBps.SelectedItem = "38400";
                panel.cmbParity.SelectedItem = "None";
                panel.Save();

                Assert.Equal(BaudRate.Bps_38400, rs.Format.BaudRate);
                Assert.Equal(DataBit.Bit_7, rs.Format.DataBits);
                Assert.Equal(ParityCheck.None, rs.Format.Parity);
                Assert.Equal(StopBit.Bit_2, rs.Format.StopBits);
            }
        }

        [Fact]
        public void SerialTabsKeepOnePageCaptionedForEachPortOfTheUnit()
        {
            var unit = new UnitData(new ProductMSD6208());
            var tabs = new TabRSCommunication();
            using (Host(tabs))
            {
                tabs.LinkedData(unit.UnitRSCommunication, unit.UnitProduct.ProductName);
                // Page captions are compared with spaces turned into underscores; each must equal
                // the PortType name in the same position, and the page count must equal the port
                // count.
                Assert.Equal(unit.UnitRSCommunication.Select(r => r.PortType.ToString()),
                             tabs.TabRS.TabPages.Cast<TabPage>().Select(p => p.Text.Replace(' ', '_')));
            }
        }
    
        [Fact]
        public void LanPanelSavesTheGatewayTypedInTheGatewayRow()
        {
            var unit = new UnitData(new Product_MSD_5404());
            LANCommunication lan = unit.UnitLANCommunication[0];
            var panel = new PanelLANCommunication();
            using (Host(panel))
            {
                panel.LinkedData(lan);
                // The gateway row holds one text box per octet; the last one by Left is the
                // fourth, which Save stores as DotAddress4.
                RowOf<TextBox>(panel, "Gateway").Last().Text = "254";
                Assert.True(panel.Save());
                Assert.Equal(254, lan.GatewayAddress.DotAddress4);
            }
        }

        [Fact]
        public void CecPanelSavesTheNoReplyChoiceCaptionedStop()
        {
            var unit = new UnitData(new Product_MSD_5404());
            ControlCEC cec = unit.UnitExternalCommand.First(c => c.ControlCEC != null).ControlCEC;
            // The value starts at Stay, so reading Stop after Save shows that the radio button
            // choice was written.
            cec.ProcessingNoReply.TrySetValue((int)DisplayProccessingNoReply.Stay);
            var panel = new PanelCECOutput();
            using (Host(panel))
            {
                panel.LinkData(cec);
                Ui.Find<RadioButton>(panel).Single(r => r.Text == "Stop").Checked = true;
                Assert.True(panel.Save());
                Assert.Equal((int)DisplayProccessingNoReply.Stop, cec.ProcessingNoReply.Value);
            }
        }

        [Fact]
        public void OptionConnectorChosenBesideItsCaptionIsStoredInTheProduct()
        {
            var unit = new UnitData(new ProductMSDV61U());
            var panel = new OptionConnectorPanel();
            using (Host(panel))
            {
                panel.Subscribe(unit);
                // No Save is called, so choosing the item alone must write into the product's
                // connector list, at index 0 for Connector 1.
                RowOf<ComboBox>(panel, "Connector 1").Single().SelectedItem = OptionOutputConnectorType.SDVoE;
                Assert.Equal(OptionOutputConnectorType.SDVoE, ((IOptionConnector)unit.UnitProduct).OptionOutputConnectorTypes[0]);
            }
        }

        [Fact]
        public void ClearButtonsOfTheReplyDialogEmptyDataAndMask()
        {
            // Linked as frmCmdRecvBRIVIRIOCmdEdit links them: the reply command bytes with their size, and the mask bytes.
            ReplyCommand reply = new UnitData(new Product_MSD_5404()).UnitReplyCommand[0];
            var data = new PanelReplyCommandData();
            var mask = new PanelReplyMaskData();
            // Both panels share one container sized to their summed heights; the mask panel starts
            // where the data panel ends, so the two do not overlap.
            var both = new Panel { Size = new Size(data.Width, data.Height + mask.Height) };
            mask.Top = data.Bottom;
            both.Controls.Add(data);
            both.Controls.Add(mask);
            using (Host(both))
            {
                data.ToLinkExternalCommand(reply.Command, reply.CommandSize);
                mask.Subscribe(reply.MaskData);
                data.InputData(new[] { 0x41, 0x0D }, 2);
                mask.InputData(new[] { 0x0F }, 1);

                // Ui.Click answers any modal dialog the Clear buttons open with its OK button, and
                // its timer stops when this block ends.
                using (Ui.Click("OK"))
                {
                    Ui.Find<Button>(data).Single(b => b.Text == "Clear").PerformClick();
                    Ui.Find<Button>(mask).Single(b => b.Text == "Clear").PerformClick();
                }

                // After clearing, the size reads 0 and the first hex box of each panel is empty.
                Assert.Equal("0", data.cmbSize.Text);
                Assert.Equal("", data.txHex1.Text);
                Assert.Equal("", mask.txHex1.Text);
            }
        }
    }
}
