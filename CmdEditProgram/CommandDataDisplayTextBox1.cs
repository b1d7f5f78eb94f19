/*
 * One byte shown as ASCII and HEX side by side: the delimiter box of the send-command dialog.
 * SetData shows a value, GetData reads the HEX box (-1 when it holds no byte). A HEX change raises
 * RequestUpdate; the focus entering either box raises SelectedEvent with this control as sender,
 * so the dialog sends template keys here.
 */
using System;
using System.Windows.Forms;

namespace CmdEditProgram
{
    internal partial class CommandDataDisplayTextBox1 : UserControl
    {
        /// <summary>
        /// Position of the byte in its command; the delimiter is the only one, so it is 0.
        /// </summary>
        public int Index { get; set; }

        public event EventHandler RequestUpdate;

        public event EventHandler SelectedEvent;

        private CommandDataDisplayController Controller { get; set; }

        public CommandDataDisplayTextBox1()
        {
            this.InitializeComponent();
            this.Controller = new CommandDataDisplayController(this.txAscii, this.txHex);
            this.txHex.TextChanged += this.HexTextChanged;
            this.txAscii.LostFocus += this.AsciiLostFocus;
            this.txAscii.Enter += this.TextBoxEnter;
            this.txHex.Enter += this.TextBoxEnter;
        }

        public int GetData()
        {
            int value;
            return this.Controller.TryGetValue(out value) ? value : -1;
        }

        public void SetData(int data)
        {
            this.Controller.Display(data);
        }

        private void HexTextChanged(object sender, EventArgs e)
        {
            this.Controller.HexToAscii();
            this.RequestUpdate?.Invoke(this, e);
        }

        private void AsciiLostFocus(object sender, EventArgs e)
        {
            this.Controller.AsciiToHex();
        }

        private void TextBoxEnter(object sender, EventArgs e)
        {
            this.SelectedEvent?.Invoke(this, e);
        }
    }
}
