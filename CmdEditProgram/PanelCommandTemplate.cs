/*
 * The template picker of the command dialogs. DisplayTemplate shows one of three pages:
 * Ascii, an on-screen keyboard of every byte 0x00-0x7F (control characters by their names), whose
 * keys are handed on through ReceiveKeyInputValue; PJLink, the patterns of the PJLink template
 * file given to LoadPJLinkTemplateFile; Maker, the patterns of MakerCommand.xml beside the program,
 * chosen by maker. Inserting a pattern (Insert button or double click) hands on its memo and bytes
 * through ReceiveCommandPattern. The two hand-offs are delegate properties, so the dialogs'
 * designer code can reset them to null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CmdEditProgram
{
    internal partial class PanelCommandTemplate : UserControl
    {
        /// <summary>
        /// Eleven keys of 36 pixels fit the template area of both dialogs (420 pixels and more).
        /// </summary>
        private const int KeysPerRow = 11;

        private CommandTemplateType displayTemplate = CommandTemplateType.Ascii;

        public EventHandler<KeyEventArgs> ReceiveKeyInputValue { get; set; }

        public EventHandler<InsertCommandPatternEventArgs> ReceiveCommandPattern { get; set; }

        public CommandTemplateType DisplayTemplate
        {
            get { return this.displayTemplate; }
            set
            {
                this.displayTemplate = value;
                if (value == CommandTemplateType.Maker && this.MakerCommandPatterns == null)
                {
                    this.LoadMakerTemplateFile(Path.Combine(Application.StartupPath, "MakerCommand.xml"));
                }
                this.pnlAscii.Visible = value == CommandTemplateType.Ascii;
                this.pnlPJLink.Visible = value == CommandTemplateType.PJLink;
                this.pnlMaker.Visible = value == CommandTemplateType.Maker;
            }
        }

        private List<PJLinkCommandPattern> PJLinkCommandPatterns { get; set; } = new List<PJLinkCommandPattern>();

        private List<MakerCommandPattern> MakerCommandPatterns { get; set; }

        public PanelCommandTemplate()
        {
            this.InitializeComponent();
            this.InitializeKeyboard();
        }

        /// <summary>
        /// A missing file leaves the PJLink list empty.
        /// </summary>
        public void LoadPJLinkTemplateFile(string fileName)
        {
            var patterns = new InitializePJLinkCommand(ToLocalPath(fileName)).GetPJLinkCommandPattern();
            this.PJLinkCommandPatterns = patterns == null ? new List<PJLinkCommandPattern>() : patterns.Where(s => s != null).ToList();
            this.lstPJLink.Items.Clear();
            foreach (var pattern in this.PJLinkCommandPatterns)
            {
                this.lstPJLink.Items.Add(pattern.Memo);
            }
        }

        public void LoadMakerTemplateFile(string fileName)
        {
            var patterns = new InitializeMakerCommand(ToLocalPath(fileName)).GetMakerCommandPattern();
            this.MakerCommandPatterns = patterns == null ? new List<MakerCommandPattern>() : patterns.Where(s => s != null && s.MakerID != null).ToList();
            this.cmbMaker.Items.Clear();
            foreach (var maker in this.MakerCommandPatterns.Select(s => s.MakerID).Distinct().OrderBy(s => s.No))
            {
                this.cmbMaker.Items.Add(maker.Name);
            }
            if (this.cmbMaker.Items.Count > 0)
            {
                this.cmbMaker.SelectedIndex = 0;
            }
            this.ShowMakerPatterns();
        }

        /// <summary>
        /// The dialogs name their files with Windows separators.
        /// </summary>
        private static string ToLocalPath(string fileName)
        {
            return fileName.Replace('\\', Path.DirectorySeparatorChar);
        }

        private void InitializeKeyboard()
        {
            var asciiFormat = new AsciiFormat();
            this.pnlAscii.SuspendLayout();
            for (int code = 0; code <= 0x7F; code++)
            {
                var key = new Button();
                key.Name = "btnKey" + code.ToString("X2");
                key.Text = asciiFormat.GetAsciiString(code);
                key.UseMnemonic = false;
                key.Tag = code;
                key.Size = new Size(34, 22);
                key.Location = new Point((code % KeysPerRow) * 36, (code / KeysPerRow) * 24);
                key.Font = new Font(this.Font.FontFamily, 7.5f);
                key.TabStop = false;
                key.Click += this.KeyClick;
                this.pnlAscii.Controls.Add(key);
            }
            this.pnlAscii.ResumeLayout();
        }

        private void KeyClick(object sender, EventArgs e)
        {
            int code = (int)((Button)sender).Tag;
            this.ReceiveKeyInputValue?.Invoke(this, new KeyEventArgs(code));
        }

        private void cmbMaker_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ShowMakerPatterns();
        }

        private List<MakerCommandPattern> SelectedMakerPatterns
        {
            get
            {
                if (this.MakerCommandPatterns == null || this.cmbMaker.SelectedIndex < 0)
                {
                    return new List<MakerCommandPattern>();
                }
                string maker = this.cmbMaker.SelectedItem.ToString();
                return this.MakerCommandPatterns.Where(s => s.MakerID.Name == maker).ToList();
            }
        }

        private void ShowMakerPatterns()
        {
            this.lstMaker.Items.Clear();
            foreach (var pattern in this.SelectedMakerPatterns)
            {
                this.lstMaker.Items.Add(pattern.Memo);
            }
        }

        private void InsertPJLink(object sender, EventArgs e)
        {
            int index = this.lstPJLink.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            var pattern = this.PJLinkCommandPatterns[index];
            this.InsertPattern(pattern.Memo, pattern.CommandData, pattern.DataSize);
        }

        private void InsertMaker(object sender, EventArgs e)
        {
            int index = this.lstMaker.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            var pattern = this.SelectedMakerPatterns[index];
            this.InsertPattern(pattern.Memo, pattern.CommandData, pattern.DataSize);
        }

        /// <summary>
        /// A size of -1 marks a pattern of variable length: it takes all its bytes.
        /// </summary>
        private void InsertPattern(string memo, int[] commandData, int dataSize)
        {
            if (commandData == null)
            {
                return;
            }
            int size = dataSize < 0 ? commandData.Length : dataSize;
            this.ReceiveCommandPattern?.Invoke(this, new InsertCommandPatternEventArgs(memo, commandData, size));
        }
    }
}
