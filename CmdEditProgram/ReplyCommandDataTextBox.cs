/*
 * One command byte slot: an ASCII box and a HEX box bound to one SettingItems. The HEX box holds
 * the value; typing in it updates the ASCII box, and the ASCII box is converted to HEX when it
 * loses focus. An empty slot saves as the item's initial value. Updated is raised on every HEX
 * change and Selected when either box gets the focus. SetEventhandler may be called again (the
 * mask slot calls it from its own constructor): it removes its handlers before adding them.
 */
using System;
using System.Windows.Forms;
using CmdEditProgram.Properties;

namespace CmdEditProgram
{
    public class ReplyCommandDataTextBox
    {
        /// <summary>
        /// Slot number, 1 to 30.
        /// </summary>
        public int Number { get; protected set; }

        public TextBox AsciiTextBox { get; protected set; }

        public TextBox HexTextBox { get; protected set; }

        public SettingItems Command { get; protected set; }

        public CommandDataDisplayController Controller { get; protected set; }

        public event EventHandler Updated;

        public event EventHandler Selected;

        public ReplyCommandDataTextBox(int number, TextBox asciiTextBox, TextBox hexTextBox, SettingItems command)
        {
            this.Number = number;
            this.AsciiTextBox = asciiTextBox;
            this.HexTextBox = hexTextBox;
            this.Command = command;
            this.Controller = new CommandDataDisplayController(asciiTextBox, hexTextBox);

            this.SetEventhandler();
        }

        public void SetEventhandler()
        {
            this.HexTextBox.TextChanged -= this.HexTextChanged;
            this.HexTextBox.TextChanged += this.HexTextChanged;
            this.AsciiTextBox.LostFocus -= this.AsciiLostFocus;
            this.AsciiTextBox.LostFocus += this.AsciiLostFocus;
            this.AsciiTextBox.Enter -= this.TextBoxEnter;
            this.AsciiTextBox.Enter += this.TextBoxEnter;
            this.HexTextBox.Enter -= this.TextBoxEnter;
            this.HexTextBox.Enter += this.TextBoxEnter;
        }

        public void UpdateDisplay()
        {
            this.Controller.Display(this.Command.Value);
        }

        public void Clear()
        {
            this.Controller.Clear();
        }

        /// <summary>
        /// One key of the template keyboard replaces the byte of this slot.
        /// </summary>
        public void Input(int value)
        {
            this.Controller.Display(value);
        }

        /// <summary>
        /// A slot whose HEX text is no byte the item accepts shows STR004 with its number and
        /// takes the focus.
        /// </summary>
        public bool CanSave()
        {
            if (this.Controller.IsEmpty)
            {
                return true;
            }
            int value;
            if (this.Controller.TryGetValue(out value) && this.Command.CanSetValue(value))
            {
                return true;
            }
            MessageBox.Show(Resources.STR004 + "(HEX " + this.Number + ")", Resources.STR_SYSTEM_NAME,
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            this.HexTextBox.Select();
            return false;
        }

        public void Save()
        {
            int value;
            if (this.Controller.IsEmpty)
            {
                this.Command.Clear();
            }
            else if (this.Controller.TryGetValue(out value))
            {
                this.Command.TrySetValue(value);
            }
        }

        protected virtual void AsciiLostFocus(object sender, EventArgs e)
        {
            this.Controller.AsciiToHex();
        }

        private void HexTextChanged(object sender, EventArgs e)
        {
            this.Controller.HexToAscii();
            this.Updated?.Invoke(this, e);
        }

        private void TextBoxEnter(object sender, EventArgs e)
        {
            this.Selected?.Invoke(this, e);
        }
    }
}
