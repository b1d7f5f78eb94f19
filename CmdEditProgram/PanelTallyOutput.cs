/*
 * The contact-closure / tally pins of a send command, one row per TallyPin of the linked
 * ControlTallyOutput (the pin count depends on the product, so rows are built in LinkData). A row
 * is the pin's name ("TALLY" + pin, or "CC" + channel + "-" + pin for a contact-closure pin), a
 * combo of PinControl.Range.Map and the pulse width in ms, which only the pulse modes (values 0
 * and 1) use. CheckParameter asks each item whether it accepts the entered value, Save writes
 * them; any change raises RequestUpDateData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CmdEditProgram
{
    internal partial class PanelTallyOutput : UserControl
    {
        /// <summary>
        /// Size of one pin row. LinkData also uses these values, with a 6-pixel gap, to work out
        /// how many rows fit across the flow panel.
        /// </summary>
        private const int RowWidth = 205;
        private const int RowHeight = 27;

        private ControlTallyOutput ControlTallyOutput { get; set; }

        /// <summary>
        /// One entry per TallyPin, in TallyPins order, rebuilt on each LinkData.
        /// </summary>
        private List<TallyPinRow> Rows { get; set; } = new List<TallyPinRow>();

        public event EventHandler RequestUpDateData;

        public PanelTallyOutput()
        {
            this.InitializeComponent();
        }

        public void LinkData(ControlTallyOutput controlTallyOutput)
        {
            this.ControlTallyOutput = controlTallyOutput;
            this.pnlPins.SuspendLayout();
            this.pnlPins.Controls.Clear();
            this.Rows = new List<TallyPinRow>();
            foreach (TallyPin tallyPin in controlTallyOutput.TallyPins)
            {
                var row = new TallyPinRow(tallyPin);
                row.Changed += this.RequestUpdateEvent;
                this.Rows.Add(row);
                this.pnlPins.Controls.Add(row.Panel);
            }
            this.pnlPins.ResumeLayout();

            // Resizes the panel to fit the rows: columns = client width / 211, at least 1, and
            // lines = rows / columns rounded up. For example, six pins in a 424-pixel client width
            // give 2 columns and 3 lines, so the height is 3 × 33 + 30 = 129.
            int columns = Math.Max(1, (this.pnlPins.ClientSize.Width) / (RowWidth + 6));
            int lines = (this.Rows.Count + columns - 1) / columns;
            this.Height = lines * (RowHeight + 6) + 30;
        }

        public bool CheckParameter()
        {
            if (this.ControlTallyOutput == null)
            {
                return false;
            }
            // All stops at the first row that fails, so only that row's control takes the focus.
            return this.Rows.All(s => s.CanSave());
        }

        public bool Save()
        {
            if (!this.CheckParameter())
            {
                return false;
            }
            // Reached only when every row passed CheckParameter, so a later bad row cannot leave
            // earlier pins written.
            foreach (var row in this.Rows)
            {
                row.Save();
            }
            return true;
        }

        private void RequestUpdateEvent(object sender, EventArgs e)
        {
            // The sender is the row's combo or text box, as passed on by TallyPinRow.Changed.
            this.RequestUpDateData?.Invoke(sender, e);
        }

        /// <summary>
        /// The controls of one pin.
        /// </summary>
        private class TallyPinRow
        {
            public Panel Panel { get; private set; }
            private TallyPin TallyPin { get; set; }
            private ComboBox cmbPinControl;
            private TextBox txPalseWidth;
            /// <summary>
            /// The value of each Map entry, at the same position as its name in the combo, so a
            /// combo index maps straight to a pin control value.
            /// </summary>
            private List<int> Values;

            public event EventHandler Changed;

            public TallyPinRow(TallyPin tallyPin)
            {
                this.TallyPin = tallyPin;
                this.Values = tallyPin.PinControl.Range.Map.Select(s => s.Value).ToList();

                // A contact-closure pin 3 of channel 2 becomes "CC2-3", and any other pin 22
                // becomes "TALLY22". The name also prefixes the child controls' Names.
                string name = tallyPin is ContactClosurePin
                    ? "CC" + ((ContactClosurePin)tallyPin).Channel + "-" + tallyPin.PinNo
                    : "TALLY" + tallyPin.PinNo;

                this.Panel = new Panel { Size = new Size(RowWidth, RowHeight), Name = "pnl" + name };
                var label = new Label { Text = name, Location = new Point(0, 5), Size = new Size(62, 16) };
                this.cmbPinControl = new ComboBox
                {
                    DropDownStyle = ComboBoxStyle.DropDownList,
                    Location = new Point(62, 2),
                    Size = new Size(64, 21),
                    Name = "cmb" + name
                };
                foreach (Parameter parameter in tallyPin.PinControl.Range.Map)
                {
                    this.cmbPinControl.Items.Add(parameter.Name);
                }
                this.txPalseWidth = new TextBox
                {
                    Location = new Point(130, 2),
                    Size = new Size(46, 20),
                    TextAlign = HorizontalAlignment.Right,
                    MaxLength = 4,
                    Name = "tx" + name
                };
                var unit = new Label { Text = "ms", Location = new Point(178, 5), Size = new Size(26, 16) };
                this.Panel.Controls.AddRange(new Control[] { label, this.cmbPinControl, this.txPalseWidth, unit });

                // Set before the handlers below are attached, so filling the row raises no
                // Changed. A stored value that is not in the map leaves no selection.
                this.cmbPinControl.SelectedIndex = this.Values.IndexOf(tallyPin.PinControl.Value);
                this.txPalseWidth.Text = tallyPin.PalseWidth.Value.ToString();
                // Needed here because the selection above happens before the handler that normally
                // keeps the box's Enabled state in step.
                this.EnablePalseWidth();

                this.cmbPinControl.SelectedIndexChanged += (s, e) => { this.EnablePalseWidth(); this.Changed?.Invoke(this.cmbPinControl, e); };
                this.txPalseWidth.TextChanged += (s, e) => this.Changed?.Invoke(this.txPalseWidth, e);
                // Only digits and backspace are accepted as typed keys; CanSave still parses the
                // text and lets the PalseWidth item judge it.
                this.txPalseWidth.KeyPress += (s, e) => { if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b') e.Handled = true; };
            }

            private int PinControlValue
            {
                // -1 when nothing is selected; CanSave passes that -1 to PinControl.CanSetValue.
                get { return this.cmbPinControl.SelectedIndex < 0 ? -1 : this.Values[this.cmbPinControl.SelectedIndex]; }
            }

            /// <summary>
            /// Only the OFF and ON pulses (0, 1) have a width.
            /// </summary>
            private bool IsPulse
            {
                get { return this.PinControlValue == 0 || this.PinControlValue == 1; }
            }

            private void EnablePalseWidth()
            {
                this.txPalseWidth.Enabled = this.IsPulse;
            }

            /// <summary>
            /// The pin control is checked first, and the width only for pulse modes. A non-pulse
            /// pin passes whatever its disabled box holds, and Save skips that width.
            /// </summary>
            public bool CanSave()
            {
                if (!this.TallyPin.PinControl.CanSetValue(this.PinControlValue))
                {
                    this.cmbPinControl.Select();
                    return false;
                }
                if (!this.IsPulse)
                {
                    return true;
                }
                int width;
                // An empty or non-numeric box fails TryParse. A number goes to
                // PalseWidth.CanSetValue: with the check Product sets up, 150 passes and 155
                // fails.
                if (!int.TryParse(this.txPalseWidth.Text, out width) || !this.TallyPin.PalseWidth.CanSetValue(width))
                {
                    this.txPalseWidth.Select();
                    return false;
                }
                return true;
            }

            public void Save()
            {
                // Called through PanelTallyOutput.Save only after CanSave accepted this value.
                this.TallyPin.PinControl.TrySetValue(this.PinControlValue);
                int width;
                // The width is written only in pulse modes, so a pin switched to a non-pulse mode
                // keeps its earlier width.
                if (this.IsPulse && int.TryParse(this.txPalseWidth.Text, out width))
                {
                    this.TallyPin.PalseWidth.TrySetValue(width);
                }
            }
        }
    }
}
