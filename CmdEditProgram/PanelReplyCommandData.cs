/*
 * Binds a caller's list of setting items and a data-size item to thirty paired ASCII and hex text
 * boxes, which are managed through one collection object. ToLinkExternalCommand must run first,
 * because it builds that collection and wires the events; until then the collection is null and
 * InputKey, InputData and Save would fail on it. When the collection reports an edit, this panel
 * raises RequestUpDateData and grows the size field to the number of the selected slot. Save
 * validates through CheckParameter, then writes the size into DataSize and asks the collection to
 * save the slots. Clear asks for confirmation, empties the slots and resets the size field to 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CmdEditProgram.Properties;

namespace CmdEditProgram
{
    internal partial class PanelReplyCommandData : UserControl
    {
        #region property

        /// <summary>
        /// A list built from the sequence given to ToLinkExternalCommand; index n-1 feeds slot n,
        /// so it must hold at least thirty items.
        /// </summary>
        public List<SettingItems> Command { get; private set; }

        /// <summary>
        /// Receives the parsed size field on Save; its Value fills the size field in UpdateDisplay.
        /// </summary>
        public SettingItems DataSize { get; private set; }

        /// <summary>
        /// Raised on every size-text change and on every collection update, passing the original
        /// sender through.
        /// </summary>
        public event EventHandler RequestUpDateData;
        /// <summary>
        /// Raised with this panel as the sender whenever the collection reports a selection change.
        /// </summary>
        public event EventHandler SelectedInnerInputBox;

        /// <summary>
        /// Names the size field in the CheckParameter error message, and gives an empty string
        /// while the label does not exist.
        /// </summary>
        public string SizeLabelText
        {
            get
            {
                if (lblsize == null)
                    return string.Empty;
                return this.lblsize.Text;
            }
        }

        /// <summary>
        /// Null until InitCommandDataDisplayTextBoxes runs inside ToLinkExternalCommand.
        /// </summary>
        private ReplyCommandDataTextBoxCollection ReplyCommandDataTextBoxes { get; set; }
        
        #endregion

        #region constructor

        public PanelReplyCommandData()
        {
            this.InitializeComponent();
        }

        #endregion

        #region public method

        /// <summary>
        /// Writes nothing unless every check passes, and sets DataSize before the slots are saved.
        /// </summary>
        public bool Save()
        {
            if (this.Command == null)
                return false;

            if (this.DataSize == null)
                return false;
            
            if (!this.CheckParameter())
                return false;
            
            int value;
            // Parsed again because CheckParameter does not hand back the value it parsed.
            if (!int.TryParse(this.cmbSize.Text, out value))
                return false;

            this.DataSize.TrySetValue(value);

            this.ReplyCommandDataTextBoxes.Save();
            
            return true;
        }

        /// <summary>
        /// The size text must parse to a nonzero value that DataSize.CanSetValue accepts; otherwise
        /// a message is shown and focus moves to the field. For example, "0" after Clear or an
        /// empty field fails here, while a slot failure returns false with no message from this
        /// method.
        /// </summary>
        public bool CheckParameter()
        {
            if (this.Command == null)
                return false;

            if (this.DataSize == null)
                return false;

            int value;

            if (!int.TryParse(this.cmbSize.Text, out value) || value == 0 || !DataSize.CanSetValue(value))
            {
                MessageBox.Show(
                    Resources.STR004 + "(" + this.SizeLabelText + ")", Resources.STR_SYSTEM_NAME,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                cmbSize.Select();
                return false;
            }

            if (!this.ReplyCommandDataTextBoxes.CanSave())
                return false;
            
            return true;
        }

        public void ToLinkExternalCommand(IEnumerable<SettingItems> command, SettingItems commandSize)
        {
            // ToList takes its own list of the items, but the SettingItems objects themselves are
            // shared with the caller.
            this.Command = command.ToList();
            this.DataSize = commandSize;
            // The collection must exist before SetEventHandler subscribes to it and UpdateDisplay
            // refreshes it, so these calls must stay in this order.
            this.InitCommandDataDisplayTextBoxes();
            SetEventHandler();

            //表示を更新
            UpdateDisplay();
        }

        #region rightfulness check

        #region Command Data

        // ReSharper disable once FunctionComplexityOverflow
        private void InitCommandDataDisplayTextBoxes()
        {
            // Slot numbers run 1 to 30 and pair txAsciiN and txHexN with Command[N-1]; a Command
            // with fewer than thirty items throws here.
            var innerTextBox = new List<ReplyCommandDataTextBox>();

            innerTextBox.Add(new ReplyCommandDataTextBox(1, txAscii1, txHex1, Command[0]));
            innerTextBox.Add(new ReplyCommandDataTextBox(2, txAscii2, txHex2, Command[1]));
            innerTextBox.Add(new ReplyCommandDataTextBox(3, txAscii3, txHex3, Command[2]));
            innerTextBox.Add(new ReplyCommandDataTextBox(4, txAscii4, txHex4, Command[3]));
            innerTextBox.Add(new ReplyCommandDataTextBox(5, txAscii5, txHex5, Command[4]));
            innerTextBox.Add(new ReplyCommandDataTextBox(6, txAscii6, txHex6, Command[5]));
            innerTextBox.Add(new ReplyCommandDataTextBox(7, txAscii7, txHex7, Command[6]));
            innerTextBox.Add(new ReplyCommandDataTextBox(8, txAscii8, txHex8, Command[7]));
            innerTextBox.Add(new ReplyCommandDataTextBox(9, txAscii9, txHex9, Command[8]));
            innerTextBox.Add(new ReplyCommandDataTextBox(10, txAscii10, txHex10, Command[9]));

            innerTextBox.Add(new ReplyCommandDataTextBox(11, txAscii11, txHex11, Command[10]));
            innerTextBox.Add(new ReplyCommandDataTextBox(12, txAscii12, txHex12, Command[11]));
            innerTextBox.Add(new ReplyCommandDataTextBox(13, txAscii13, txHex13, Command[12]));
            innerTextBox.Add(new ReplyCommandDataTextBox(14, txAscii14, txHex14, Command[13]));
            innerTextBox.Add(new ReplyCommandDataTextBox(15, txAscii15, txHex15, Command[14]));
            innerTextBox.Add(new ReplyCommandDataTextBox(16, txAscii16, txHex16, Command[15]));
            innerTextBox.Add(new ReplyCommandDataTextBox(17, txAscii17, txHex17, Command[16]));
            innerTextBox.Add(new ReplyCommandDataTextBox(18, txAscii18, txHex18, Command[17]));
            innerTextBox.Add(new ReplyCommandDataTextBox(19, txAscii19, txHex19, Command[18]));
            innerTextBox.Add(new ReplyCommandDataTextBox(20, txAscii20, txHex20, Command[19]));

            innerTextBox.Add(new ReplyCommandDataTextBox(21, txAscii21, txHex21, Command[20]));
            innerTextBox.Add(new ReplyCommandDataTextBox(22, txAscii22, txHex22, Command[21]));
            innerTextBox.Add(new ReplyCommandDataTextBox(23, txAscii23, txHex23, Command[22]));
            innerTextBox.Add(new ReplyCommandDataTextBox(24, txAscii24, txHex24, Command[23]));
            innerTextBox.Add(new ReplyCommandDataTextBox(25, txAscii25, txHex25, Command[24]));
            innerTextBox.Add(new ReplyCommandDataTextBox(26, txAscii26, txHex26, Command[25]));
            innerTextBox.Add(new ReplyCommandDataTextBox(27, txAscii27, txHex27, Command[26]));
            innerTextBox.Add(new ReplyCommandDataTextBox(28, txAscii28, txHex28, Command[27]));
            innerTextBox.Add(new ReplyCommandDataTextBox(29, txAscii29, txHex29, Command[28]));
            innerTextBox.Add(new ReplyCommandDataTextBox(30, txAscii30, txHex30, Command[29]));

            this.ReplyCommandDataTextBoxes = new ReplyCommandDataTextBoxCollection(innerTextBox);
        }
        #endregion

        #region Input and Display method

        /// <summary>
        /// The key value is handled entirely by the collection.
        /// </summary>
        public void InputKey(int data)
        {
            this.ReplyCommandDataTextBoxes.InputKey(data);
        }

        /// <summary>
        /// Setting the size text first raises TextChanged, so RequestUpDateData fires before the
        /// slots are filled.
        /// </summary>
        public void InputData(int[] commandData, int dataSize)
        {
            //データサイズ
            cmbSize.Text = dataSize.ToString();

            // ReSharper disable once PossibleNullReferenceException
            this.ReplyCommandDataTextBoxes.InputData(commandData, dataSize);
        }

        #endregion
        #endregion
        #endregion

        #region event handler

        private void PanelCommandData_Load(object sender, EventArgs e)
        {
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        #endregion

        #region private method

        #region 表示を更新
        /// <summary>
        /// 表示を更新
        /// </summary>
        private void UpdateDisplay()
        {
            // Guards against a panel that has not been linked yet.
            if (this.Command == null)
                return;

            if (this.DataSize == null)
                return;

            // SetEventHandler has already run at this point, so this assignment also raises
            // RequestUpDateData during the initial link.
            cmbSize.Text = this.DataSize.Value.ToString();
            this.ReplyCommandDataTextBoxes.UpdateDisplay();
        }
        #endregion

        private void SetEventHandler()
        {
            // The size field and the collection updates share RequestUpdateEvent, so listeners see
            // both kinds of change.
            cmbSize.TextChanged += RequestUpdateEvent;
            cmbSize.KeyPress += RepelInputExceptNumericValue;
            // RequestUpdateEvent is subscribed before ApplyDataSizeEvent, so listeners are
            // notified before the size grows; any growth then notifies them again through
            // TextChanged.
            this.ReplyCommandDataTextBoxes.CollectionUpDated += RequestUpdateEvent;
            this.ReplyCommandDataTextBoxes.CollectionUpDated += ApplyDataSizeEvent;
            this.ReplyCommandDataTextBoxes.SelectChanged += SelectedInnerInputTextBox;
        }
        #region データをクリア
        private void Clear()
        {
            // Only the OK result proceeds; Cancel leaves both the slots and the size untouched.
            if (MessageBox.Show(Resources.STR014, Resources.STR_SYSTEM_NAME,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            
            // The slots are cleared before the size is reset to "0", and a size of 0 fails
            // CheckParameter until a new size is set.
            this.ReplyCommandDataTextBoxes.Clear();

            //データサイズ
            cmbSize.Text = "0";
        }
        #endregion

        #region event method
        private void RequestUpdateEvent(object sender, EventArgs e)
        {
            this.RequestUpDateData?.Invoke(sender, e);
        }

        private void ApplyDataSizeEvent(object sender, EventArgs e)
        {
            this.ApplyDataSize();
        }

        #endregion
        #region データサイズを入力データ量に合わせる
        /// <summary>
        /// Only grows the size field and never shrinks it. If the field reads "3" and slot 7 is
        /// edited, it becomes "7"; if it reads "10", it stays "10". Unparseable or empty text
        /// counts as 0, so any slot number replaces it.
        /// </summary>
        private void ApplyDataSize()
        {

            // Without a selected slot there is no number to compare against.
            if (this.ReplyCommandDataTextBoxes.SelectedTextBox == null)
                return;

            var count = this.ReplyCommandDataTextBoxes.SelectedTextBox.Number;

            int current;
            int.TryParse(this.cmbSize.Text, out current);
            this.cmbSize.Text = current < count ? count.ToString() : this.cmbSize.Text;
        }
        #endregion
        private void SelectedInnerInputTextBox(object sender, EventArgs e)
        {
            // Re-raised with the panel, not the inner box, as the sender.
            this.SelectedInnerInputBox?.Invoke(this, e);
        }

        /// <summary>
        /// Accepts only the characters '0' to '9' and backspace (0x8); text pasted through the
        /// context menu skips KeyPress, so the parses in CheckParameter and Save still matter.
        /// </summary>
        private void RepelInputExceptNumericValue(object sender, KeyPressEventArgs e)
        {
            //0～9·Backspace以外反発させる
            if ((e.KeyChar < 0x30 | e.KeyChar > 0x39) & e.KeyChar != 0x8)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Wired to the clear button in the designer; the confirmation happens inside Clear.
        /// </summary>
        private void btnClearData_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        #endregion
    }
}
