/*
 * The LAN counterpart of TabRSCommunication: one tab page per LANOperation of the unit, built in
 * LinkedData. A page edits the function (Mode.Range.Map; fixed modes are shown but locked), the
 * port number, the destination IP address, PJLink on/off, the TCP port (PJLink off) and the
 * password (PJLink on); a receiver shows only function, port and IP, as the list output prints it.
 * Pages are named [CONNECTIONn] for LAN1-8 and OUTnB for the option-board ports, or CONNECTION9-12
 * for those in the TCP-service pattern (IsTCPServicePattern, set before LinkedData). CheckParameter
 * shows STR004 naming the page and field of the first value an item refuses; Save writes every
 * page. Any change raises RequestUpdate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CmdEditProgram.Properties;

namespace CmdEditProgram
{
    internal partial class TabLANFunction : UserControl
    {
        /// <summary>
        /// GetPageName is the only reader. Changing the flag after pages exist leaves their names
        /// as they are until LinkedData runs again.
        /// </summary>
        public bool IsTCPServicePattern { get; set; }

        /// <summary>
        /// One entry per tab, in the same order as TabLAN's pages. CheckParameter and Save walk it
        /// in that order.
        /// </summary>
        private List<LANFunctionPage> Pages { get; set; } = new List<LANFunctionPage>();

        public event EventHandler RequestUpdate;

        public TabLANFunction()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each call clears the tabs and replaces the list, so the new pages alone are checked and
        /// saved. An empty array leaves no tabs, and CheckParameter and Save then return true
        /// without writing anything.
        /// </summary>
        public void LinkedData(LANOperation[] lanOperations)
        {
            this.TabLAN.TabPages.Clear();
            this.Pages = new List<LANFunctionPage>();
            foreach (var lanOperation in lanOperations)
            {
                var page = new LANFunctionPage(lanOperation, this.GetPageName(lanOperation.PortType));
                page.Changed += this.RequestUpdateEvent;
                this.Pages.Add(page);
                this.TabLAN.TabPages.Add(page.TabPage);
            }
        }

        public bool CheckParameter()
        {
            foreach (var page in this.Pages)
            {
                // The check stops at the first page with a refused value and brings that tab to
                // the front. Example message text: STR004 followed by "(CONNECTION2 Port number)".
                // Later pages are not examined.
                string field = page.GetRefusedField();
                if (field != null)
                {
                    this.TabLAN.SelectedTab = page.TabPage;
                    MessageBox.Show(Resources.STR004 + "(" + page.TabPage.Text + " " + field + ")", Resources.STR_SYSTEM_NAME,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Every page is checked before any is written, so one bad page blocks writing for all of
        /// them.
        /// </summary>
        public bool Save()
        {
            if (!this.CheckParameter())
            {
                return false;
            }
            // Page.Save parses with int.Parse and does not look at TrySetValue results. It relies
            // on the check that has just passed.
            foreach (var page in this.Pages)
            {
                page.Save();
            }
            return true;
        }

        private string GetPageName(PortType portType)
        {
            // Example: LAN3 becomes CONNECTION3; Replace strips every "LAN" in the name. In the
            // TCP-service pattern, other ports are named by their enum number minus six. Otherwise
            // every "_LAN" is removed from the member name.
            string name = Enum.GetName(typeof(PortType), portType);
            if (name.StartsWith("LAN"))
            {
                return "CONNECTION" + name.Replace("LAN", "");
            }
            if (this.IsTCPServicePattern)
            {
                return "CONNECTION" + ((int)portType - 6);
            }
            return name.Replace("_LAN", "");
        }

        private void RequestUpdateEvent(object sender, EventArgs e)
        {
            // The page control that changed is passed on as sender, not this control.
            this.RequestUpdate?.Invoke(sender, e);
        }

        /// <summary>
        /// The controls of one LANOperation.
        /// </summary>
        private class LANFunctionPage
        {
            public TabPage TabPage { get; private set; }
            private LANOperation LANOperation { get; set; }
            /// <summary>
            /// Parallel to cmbMode's items: combo index i stands for Map[i].Value, and ModeValue
            /// maps the selection back through this list.
            /// </summary>
            private List<int> ModeValues;
            private ComboBox cmbMode;
            private TextBox txPort;
            private TextBox[] txIP;
            private CheckBox chkPjLink;
            private Label lblTcp;
            private TextBox txTcp;
            private Label lblPassword;
            private TextBox txPassword;

            public event EventHandler Changed;

            public LANFunctionPage(LANOperation lanOperation, string name)
            {
                this.LANOperation = lanOperation;
                this.TabPage = new TabPage(name) { Name = "tab" + name, UseVisualStyleBackColor = true };
                this.ModeValues = lanOperation.Mode.Range.Map.Select(s => s.Value).ToList();

                this.cmbMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cmbMode", Size = new Size(130, 21) };
                foreach (Parameter parameter in lanOperation.Mode.Range.Map)
                {
                    this.cmbMode.Items.Add(parameter.Name);
                }
                // If the stored mode is not in Map, IndexOf yields -1, the combo shows no
                // selection and ModeValue reports -1.
                this.cmbMode.SelectedIndex = this.ModeValues.IndexOf(lanOperation.Mode.Value);
                this.cmbMode.Enabled = !lanOperation.Mode.Range.IsFixedValue();
                this.txPort = NewTextBox("txPort", 60, lanOperation.Port.Value.ToString());
                this.txIP = new[]
                {
                    NewTextBox("txIP1", 36, lanOperation.AccessPoint.DotAddress1.ToString()),
                    NewTextBox("txIP2", 36, lanOperation.AccessPoint.DotAddress2.ToString()),
                    NewTextBox("txIP3", 36, lanOperation.AccessPoint.DotAddress3.ToString()),
                    NewTextBox("txIP4", 36, lanOperation.AccessPoint.DotAddress4.ToString())
                };
                // Only a stored value of 1 ticks the box; Save writes back 1 or 0.
                this.chkPjLink = new CheckBox { Name = "chkPjLink", Text = "PJLink", Checked = lanOperation.PjLink.Value == 1, Size = new Size(130, 20) };
                this.txTcp = NewTextBox("txTcp", 60, lanOperation.Tcp.Value.ToString());
                this.txPassword = new TextBox { Name = "txPassword", Size = new Size(160, 20), Text = lanOperation.Password.Value };

                // Rows start at y = 10 and are 26 pixels apart: Function 10, Port 36, IP 62,
                // PJLink 88, TCP 114.
                int y = 10;
                this.AddRow("Function", ref y, this.cmbMode);
                this.AddRow("Port number", ref y, this.txPort);
                this.AddRow("IP address", ref y, this.txIP);
                this.AddRow(string.Empty, ref y, this.chkPjLink);
                this.lblTcp = this.AddRow("TCP port", ref y, this.txTcp);
                // Stepping back 26 puts Password at y = 114, on top of the TCP row. ShowRows never
                // shows both at once.
                y -= 26;
                this.lblPassword = this.AddRow("Password", ref y, this.txPassword);

                this.ShowRows();

                // Handlers are attached after the controls are filled, so building a page raises
                // no Changed.
                this.cmbMode.SelectedIndexChanged += (s, e) => { this.ShowRows(); this.OnChanged(s, e); };
                this.chkPjLink.CheckedChanged += (s, e) => { this.ShowRows(); this.OnChanged(s, e); };
                this.txPort.TextChanged += this.OnChanged;
                foreach (var box in this.txIP)
                {
                    box.TextChanged += this.OnChanged;
                }
                this.txTcp.TextChanged += this.OnChanged;
                this.txPassword.TextChanged += this.OnChanged;
            }

            private static TextBox NewTextBox(string name, int width, string text)
            {
                var box = new TextBox { Name = name, Size = new Size(width, 20), Text = text, TextAlign = HorizontalAlignment.Right };
                // Only digits and backspace get through typing. Text set by other means is not
                // filtered here; GetRefusedField and TryGetAddress parse it with int.TryParse.
                box.KeyPress += (s, e) => { if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b') e.Handled = true; };
                return box;
            }

            /// <summary>
            /// The label goes at x = 10, and the controls start at x = 115, each placed its width
            /// plus 4 to the right of the previous one. The four 36-wide IP boxes land at 115, 155,
            /// 195 and 235. The label is returned so rows can be hidden later.
            /// </summary>
            private Label AddRow(string caption, ref int y, params Control[] controls)
            {
                var label = new Label { Text = caption, Location = new Point(10, y + 3), Size = new Size(100, 16) };
                this.TabPage.Controls.Add(label);
                int x = 115;
                foreach (var control in controls)
                {
                    control.Location = new Point(x, y);
                    this.TabPage.Controls.Add(control);
                    x += control.Width + 4;
                }
                y += 26;
                return label;
            }

            private int ModeValue
            {
                // -1 with no selection; GetRefusedField then hands -1 to Mode.CanSetValue.
                get { return this.cmbMode.SelectedIndex < 0 ? -1 : this.ModeValues[this.cmbMode.SelectedIndex]; }
            }

            private bool IsTransmitter
            {
                // Only a mode value of 1 counts as transmitter; every other value, including -1,
                // gets the receiver layout.
                get { return this.ModeValue == 1; }
            }

            /// <summary>
            /// A receiver shows no PJLink, TCP port or password; a transmitter shows the TCP port
            /// with PJLink off and the password with PJLink on.
            /// </summary>
            private void ShowRows()
            {
                this.chkPjLink.Visible = this.IsTransmitter;
                // These visibility rules match the branches in GetRefusedField and Save, so a
                // hidden field is neither checked nor written.
                this.lblTcp.Visible = this.txTcp.Visible = this.IsTransmitter && !this.chkPjLink.Checked;
                this.lblPassword.Visible = this.txPassword.Visible = this.IsTransmitter && this.chkPjLink.Checked;
            }

            private void OnChanged(object sender, EventArgs e)
            {
                this.Changed?.Invoke(sender, e);
            }

            private bool TryGetAddress(out int[] address)
            {
                // The out array is created before parsing, so it is always set. An empty or
                // unparsable box returns false at once, leaving the later entries 0.
                address = new int[4];
                for (int i = 0; i < 4; i++)
                {
                    if (!int.TryParse(this.txIP[i].Text, out address[i]))
                    {
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Null when every shown value is accepted, else the caption of the first refused one.
            /// </summary>
            public string GetRefusedField()
            {
                // Checks follow the on-screen order and the first failure names the field.
                // Example: a blank port box returns "Port number" even if the IP boxes are also
                // blank.
                if (!this.LANOperation.Mode.CanSetValue(this.ModeValue))
                {
                    return "Function";
                }
                int port;
                if (!int.TryParse(this.txPort.Text, out port) || !this.LANOperation.Port.CanSetValue(port))
                {
                    return "Port number";
                }
                int[] address;
                if (!this.TryGetAddress(out address) || !this.LANOperation.AccessPoint.CanSetValue(address))
                {
                    return "IP address";
                }
                // A receiver is accepted once function, port and IP pass. Its PJLink, TCP and
                // password values are not checked.
                if (!this.IsTransmitter)
                {
                    return null;
                }
                if (!this.LANOperation.PjLink.CanSetValue(this.chkPjLink.Checked ? 1 : 0))
                {
                    return "PJLink";
                }
                int tcp;
                // The TCP port is parsed only with PJLink off and the password only with it on,
                // mirroring ShowRows.
                if (!this.chkPjLink.Checked && (!int.TryParse(this.txTcp.Text, out tcp) || !this.LANOperation.Tcp.CanSetValue(tcp)))
                {
                    return "TCP port";
                }
                if (this.chkPjLink.Checked && !this.LANOperation.Password.CanSetValue(this.txPassword.Text))
                {
                    return "Password";
                }
                return null;
            }

            /// <summary>
            /// Must follow a GetRefusedField that returned null: int.Parse throws on a blank or
            /// non-numeric port box.
            /// </summary>
            public void Save()
            {
                this.LANOperation.Mode.TrySetValue(this.ModeValue);
                this.LANOperation.Port.TrySetValue(int.Parse(this.txPort.Text));
                int[] address;
                if (this.TryGetAddress(out address))
                {
                    this.LANOperation.AccessPoint.TrySetValue(address);
                }
                // For a receiver, the stored PJLink, TCP and password values are left as they
                // were.
                if (!this.IsTransmitter)
                {
                    return;
                }
                this.LANOperation.PjLink.TrySetValue(this.chkPjLink.Checked ? 1 : 0);
                int tcp;
                if (!this.chkPjLink.Checked && int.TryParse(this.txTcp.Text, out tcp))
                {
                    this.LANOperation.Tcp.TrySetValue(tcp);
                }
                if (this.chkPjLink.Checked)
                {
                    this.LANOperation.Password.TrySetValue(this.txPassword.Text);
                }
            }
        }
    }
}
