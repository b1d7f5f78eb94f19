/*
 * Keeps the ASCII box and the HEX box of one command byte in step: a byte value is shown as two
 * upper-case hex digits and as its ASCII text (control characters by name, e.g. "CR"); the HEX
 * text is the value that counts, the ASCII text follows it, and typed ASCII is turned into HEX.
 */
using System.Globalization;
using System.Windows.Forms;

namespace CmdEditProgram
{
    public class CommandDataDisplayController
    {
        public TextBox AsciiTextBox { get; private set; }

        public TextBox HexTextBox { get; private set; }

        private AsciiFormat AsciiFormat { get; set; } = new AsciiFormat();

        public CommandDataDisplayController(TextBox asciiTextBox, TextBox hexTextBox)
        {
            this.AsciiTextBox = asciiTextBox;
            this.HexTextBox = hexTextBox;
        }

        /// <summary>
        /// Shows a value; the ASCII box follows through HexToAscii when the HEX text changes.
        /// </summary>
        public void Display(int value)
        {
            this.HexTextBox.Text = value.ToString("X2");
            this.AsciiTextBox.Text = this.AsciiFormat.GetAsciiString(value);
        }

        /// <summary>
        /// Empty boxes mean "no byte".
        /// </summary>
        public void Clear()
        {
            this.HexTextBox.Text = string.Empty;
            this.AsciiTextBox.Text = string.Empty;
        }

        public bool IsEmpty
        {
            get { return this.HexTextBox.Text.Trim() == string.Empty; }
        }

        /// <summary>
        /// Reads the HEX box: one or two hex digits.
        /// </summary>
        public bool TryGetValue(out int value)
        {
            string text = this.HexTextBox.Text.Trim();
            value = 0;
            if (text.Length == 0 || 2 < text.Length)
            {
                return false;
            }
            return int.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value);
        }

        public void HexToAscii()
        {
            int value;
            this.AsciiTextBox.Text = this.TryGetValue(out value) ? this.AsciiFormat.GetAsciiString(value) : string.Empty;
        }

        /// <summary>
        /// An ASCII text that names no byte leaves the HEX box as it was.
        /// </summary>
        public void AsciiToHex()
        {
            if (this.AsciiTextBox.Text == string.Empty)
            {
                return;
            }
            string hex = this.AsciiFormat.GetHexString(this.AsciiTextBox.Text);
            if (hex.Length > 0)
            {
                this.HexTextBox.Text = hex;
            }
        }
    }
}
