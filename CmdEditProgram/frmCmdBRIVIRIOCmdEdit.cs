/*
 * Edits one numbered external command in a modal dialog: controls are filled from the
 * ExternalCommand, change events mark the form as edited, and OK or Apply validates the input and
 * then writes it back into that same object. The port combo picks one of three modes
 * (communication, contact output, CEC); each mode shows its own panels, resizes the form from a
 * size table built at load, and has its own check and save path. Load order matters: controls are
 * filled before handlers are attached, so filling does not count as an edit, and the size table is
 * captured after the port panel has grown. TargetInputControl is shared state that decides whether
 * template key presses go to the command data panel or to the delimiter box.
 */
using System;
using System.Windows.Forms;
using CmdEditProgram.GeneralPurposeClass;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    partial class frmCmdBRIVIRIOCmdEdit : Form
    {
        /// <summary>
        /// Keys for FormSizeTable; the mode switches read only the HEX, CONTACT and CEC entries,
        /// and CONTACT's width is derived from NONE.
        /// </summary>
        enum FormSizePattern { SIZE_NONE = 0, SIZE_HEX, SIZE_PJLINK, SIZE_CONTACT, SIZE_CEC, SIZE_KEYBOAD };

        /// <summary>
        /// Only builds the designer controls; every real use goes through the public constructor,
        /// which chains here before storing its arguments.
        /// </summary>
        private frmCmdBRIVIRIOCmdEdit()
        {
            InitializeComponent();
        }

        public frmCmdBRIVIRIOCmdEdit(int number, ExternalCommand externalCommand, IEnumerable<ReplyCommand> unitReplyCommand, IEnumerable<RSCommunication> unitRSCommunication, IEnumerable<LANOperation> unitLANOperation, Product product) : this()
        {
            Number = number;
            ExternalCommand = externalCommand;
            Product = product;
            UnitReplyCommand = unitReplyCommand;
            UnitRSCommunication = unitRSCommunication;
            UnitLANOperation = unitLANOperation;
        }

        #region PublicMethod

        /// <summary>
        /// Shows the dialog modally and returns IsUpdated. It is true if any Apply or OK save
        /// succeeded, even if the user later closed the dialog with Cancel, because nothing resets
        /// it.
        /// </summary>
        public static bool ShowDialogResult(int number, ExternalCommand externalCommand, IEnumerable<ReplyCommand> unitReplyCommand, IEnumerable<RSCommunication> unitRSCommunication, IEnumerable<LANOperation> unitLANOperation, Product product)
        {
            frmCmdBRIVIRIOCmdEdit f = new frmCmdBRIVIRIOCmdEdit(number, externalCommand, unitReplyCommand, unitRSCommunication, unitLANOperation, product);
            // Blocks until the form closes; IsUpdated is read before Dispose because the form is
            // unusable afterwards.
            f.ShowDialog();
            bool isUpdated = f.IsUpdated;
            f.Dispose();
            return isUpdated;
        }

        #endregion PublicMethod

        #region PrivateField

        /// <summary>
        /// Used only to build the "CMD" + number label.
        /// </summary>
        private int Number { get; set; }

        private Product Product { get; set; }

        private ExternalCommand ExternalCommand { get; set; }

        /// <summary>
        /// Built once in SetSize; ModePort, ModeTally and ModeCEC index it directly, so it must
        /// exist before the first port change event.
        /// </summary>
        private Dictionary<FormSizePattern, System.Drawing.Size> FormSizeTable { get; set; }

        /// <summary>
        /// The control that receives key values from the template keyboard: PanelCommandData by
        /// default (set in SetControlPort), or whichever inner box last raised a selection event.
        /// </summary>
        private Control TargetInputControl { get; set; }

        public bool IsUpdated { get; private set; }

        /// <summary>
        /// Dirty flag: set by any change event, cleared after a successful save; OK skips
        /// validation and saving when it is false.
        /// </summary>
        private bool RequestUpdate { get; set; }

        /// <summary>
        /// Reply command, RS and LAN lists of the unit; they are only handed to the reply check and
        /// port panels as choices, never edited here.
        /// </summary>
        private IEnumerable<ReplyCommand> UnitReplyCommand { get; set; }

        private IEnumerable<RSCommunication> UnitRSCommunication { get; set; }

        private IEnumerable<LANOperation> UnitLANOperation { get; set; }
        #endregion PrivateField

        #region PrivateMethod
        private void frmCmdBRIVIRIOCmdEdit_Load(object sender, EventArgs e)
        {
            // Fills every control from ExternalCommand before SetEventHandler, so these
            // assignments do not trip RequestUpdateEvent.
            SetControl();
            Display();

            SetEventHandler();
            // Runs after SetControl because InitPanelPort has already grown the form height; the
            // HEX size captured here therefore includes the larger port panel.
            SetSize();

            // Selecting the stored mode fires ChangePort, which shows the matching panels and
            // sizes the form. The same selection also fires RequestUpdateEvent, so Apply and the
            // dirty flag are reset on the next two lines.
            var index = cmbPort.FindStringExact(GetPortModeString(ExternalCommand.PortMode));
            cmbPort.SelectedIndex = index;
            btnApply.Enabled = false;
            RequestUpdate = false;
        }

        private void Display()
        {
            // Loads the PJLink templates from an XML file in the application's startup folder.
            PanelCommandTemplate.LoadPJLinkTemplateFile(Application.StartupPath + "\\PJLinkCommand.xml");
        }

        /// <summary>
        /// Writes the dialog values into ExternalCommand; returns false without partial rollback,
        /// so fields saved before a failing step stay changed.
        /// </summary>
        private bool Save()
        {
            // CheckParameter shows a message for the first invalid field; the parse checks below
            // then fail silently because the same values were already validated.
            if (!CheckParameter()) return false;

            ExternalCommand.Memo.TrySetValue(txMemo.Text);
            int delay;
            if (!int.TryParse(txDelay.Text, out delay)) return false;
            if (!ExternalCommand.Delay.TrySetValue(delay)) return false;

            // Maps the selected combo text back to a PortMode; if the text matches none of the
            // three, the stored mode stays as it was.
            var item = cmbPort.SelectedItem.ToString();
            if (item == Properties.Resources.STR_CMD_COM) {
                ExternalCommand.PortMode = PortMode.Normal;
            }
            else if (item == Properties.Resources.STR_CC) {
                ExternalCommand.PortMode = PortMode.Tally;
            }
            else if (item == "CEC") {
                ExternalCommand.PortMode = PortMode.CEC;
            }

            // Only the sub-object for the chosen mode is saved; the data of the other modes is
            // left untouched.
            switch (ExternalCommand.PortMode) {
                case PortMode.Normal:
                    if (!SavePort()) return false;
                    break;
                case PortMode.Tally:
                    if (!SaveTallyOutput()) return false;
                    break;
                case PortMode.CEC:
                    if (!SaveCECOutput()) return false;
                    break;
                
            }
            


            return true;
        }

        /// <summary>
        /// The HEX, PJLINK and keyboard sizes all take the current form size. NONE is measured from
        /// the controls, e.g. lblMemoComment at Left 100 and Width 300 gives width 415, and txDelay
        /// at Top 60 and Height 20 gives height 95.
        /// </summary>
        private void SetSize()
        {
            FormSizeTable = new Dictionary<FormSizePattern, System.Drawing.Size>();

            FormSizeTable.Add(FormSizePattern.SIZE_HEX, Size);
            FormSizeTable.Add(FormSizePattern.SIZE_PJLINK, Size);

            FormSizeTable.Add(FormSizePattern.SIZE_KEYBOAD, Size);

            var noneSize = new System.Drawing.Size();
            noneSize.Width = lblMemoComment.Left + lblMemoComment.Width + 15;
            noneSize.Height = txDelay.Top +  txDelay.Height + 15;
            FormSizeTable.Add(FormSizePattern.SIZE_NONE, noneSize);

            // The contact and CEC panels are moved onto the spot pnlCommand takes, since those
            // modes hide pnlCommand.
            panelTallyOutput1.Top = pnlCommand.Top;
            panelTallyOutput1.Left = lblDelay.Left;
            System.Drawing.Size contactSize = new System.Drawing.Size();
            contactSize.Width = FormSizeTable[FormSizePattern.SIZE_NONE].Width + 10;
            // The button row's height is added so the buttons below the contact panel stay
            // visible, plus an 80 pixel margin; the CEC height below adds only the margin.
            contactSize.Height = panelTallyOutput1.Bottom + TableLayoutPanel2.Height + 80;
            FormSizeTable.Add(FormSizePattern.SIZE_CONTACT, contactSize);

            panelCECOutput1.Top = pnlCommand.Top;
            panelCECOutput1.Left = lblDelay.Left;
            System.Drawing.Size cecSize = new System.Drawing.Size();
            cecSize.Width = lblMemoComment.Left + lblMemoComment.Width + 15;
            cecSize.Height = panelCECOutput1.Top + panelCECOutput1.Height + 80;
            FormSizeTable.Add(FormSizePattern.SIZE_CEC, cecSize);

        }

        /// <summary>
        /// Saves the communication settings in order: port selection, timeout, retry, interval,
        /// command bytes, the retry-over action and the display flag. Then it saves either the
        /// delimiter (display index not 0) or the reply checks (display index 0), never both.
        /// </summary>
        private bool SavePort()
        {
            // If the port panel rejects its data, nothing else in the communication command is
            // written.
            if(!PanelPort.Save()) return false;

                var externalCommand = ExternalCommand.ControlCommunicationCommand;
                int timeout;
                if (!int.TryParse(txTimeout.Text, out timeout)) return false;
                if (!externalCommand.Timeout.TrySetValue(timeout)) return false;
                int retry;
                if (!int.TryParse(cmbRetrycount.Text, out retry)) return false;
                if (!externalCommand.Retry.TrySetValue(retry)) return false;
                int interval;
                if (!int.TryParse(txInterval.Text, out interval)) return false;
                if (!externalCommand.Interval.TrySetValue(interval)) return false;
                PanelCommandData.Save();
                // cmbNext and cmbDisplay store their selected index directly as the value, so the
                // item order in the designer must match the value meaning.
                int next = cmbNext.SelectedIndex;
                if (!externalCommand.Retryover.TrySetValue(next)) return false;
            
                int display = cmbDisplay.SelectedIndex;
            if (!externalCommand.DisplayFlag.TrySetValue(display)) return false;
                if ((cmbDisplay.SelectedIndex != 0)) {
                int delimiter;
                // The first delimiter option is stored as 0x100. SetControlPort reads 0x100 back
                // as that option, so the two must stay in step.
                if (cmbDelimiter.SelectedIndex == 0) {
                    delimiter = 0x100;
                }
                else {
                    delimiter = txtDelimiter.GetData();
                }
                if (!externalCommand.Delimiter.TrySetValue(delimiter)) return false;
                }
                else {
                    PanelCheckReplyCommand.Save();
                }
            

            return true;
        }

        /// <summary>
        /// A null contact output means the product has no such output; SetcmbPort then never lists
        /// it, so this is reached only if the mode was set some other way.
        /// </summary>
        private bool SaveTallyOutput()
        {
            if(ExternalCommand.ControlTallyOutput == null) return false;
            return panelTallyOutput1.Save();
        }

        private bool SaveCECOutput()
        {
            if (ExternalCommand.ControlCEC == null) return false;
            return panelCECOutput1.Save();
        }

        /// <summary>
        /// Validates in screen order and stops at the first failure, showing which field is wrong
        /// and focusing it where possible. An empty memo is rejected even if Memo would accept it.
        /// </summary>
        private bool CheckParameter()
        {
            if (txMemo.Text == "" || !ExternalCommand.Memo.CanSetValue(txMemo.Text))
            {
                MessageBox.Show(Properties.Resources.STR004 + "(" + lblMemo.Text + ")", Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txMemo.Select();
                return false;
            }

            int delay;
            if (!int.TryParse(txDelay.Text, out delay) || !ExternalCommand.Delay.CanSetValue(delay))
            {
                MessageBox.Show(Properties.Resources.STR004 + "(" + lblDelay.Text + ")", Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txDelay.Select();
                return false;
            }

            // Only the fields of the selected mode are checked, so invalid values in hidden panels
            // do not block saving.
            if (cmbPort.SelectedItem.ToString() == Properties.Resources.STR_CMD_COM) {
                if(!CheckParameterPort()) return false;
            }
            else if (cmbPort.SelectedItem.ToString() == Properties.Resources.STR_CC) {
                if(!CheckParameterTallyOutput()) return false;
            }
            else if (cmbPort.SelectedItem.ToString() == "CEC") {
                if(!CheckParameterCECOutput()) return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the port panel, then timeout, retry and interval against the limits of the
        /// ControlCommunicationCommand fields, then the command data.
        /// </summary>
        private bool CheckParameterPort()
        {
            var externalCommand = ExternalCommand.ControlCommunicationCommand;
            if (!PanelPort.CheckParameter())
            {
                MessageBox.Show(Properties.Resources.STR004 + "(" + PanelPort.PanelName + ")", Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            int timeout;
            if (!int.TryParse(txTimeout.Text, out timeout) || !externalCommand.Timeout.CanSetValue(timeout))
            {
                MessageBox.Show(Properties.Resources.STR004 + "(" + lblTimeOut.Text + ")", Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txTimeout.Select();
                return false;
            }

            int retry;
            if (!int.TryParse(cmbRetrycount.Text, out retry) || !externalCommand.Retry.CanSetValue(retry))
            {
                MessageBox.Show(Properties.Resources.STR004 + "(" + lblRetryCount.Text + ")", Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            int interval;
            if (!int.TryParse(txInterval.Text, out interval) || !externalCommand.Interval.CanSetValue(interval))
            {
                MessageBox.Show(Properties.Resources.STR004 + "(" + lblInterval.Text + ")", Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txInterval.Select();
                return false;
            }

            // PanelCommandData reports its own failure; no message is shown from this form.
            if(!PanelCommandData.CheckParameter()) return false;
        
            return true;
        }

        private bool CheckParameterTallyOutput()
        {
            if (!panelTallyOutput1.CheckParameter()) {
                MessageBox.Show(Properties.Resources.STR004, Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private bool CheckParameterCECOutput() {
            if (!panelCECOutput1.CheckParameter()) {
                MessageBox.Show(Properties.Resources.STR004, Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// SetcmbPort must run before the port mode is selected in the Load handler, because it
        /// builds the list that FindStringExact searches.
        /// </summary>
        private void SetControl()
        {
            lblNo.Text = "CMD" + Number;
            SetcmbPort();
            txMemo.Text = ExternalCommand.Memo.Value;
            txDelay.Text = ExternalCommand.Delay.Value.ToString();
            SetControlPort();
            SetControlTallyOutput();
            SetControlCECOutput();
        }

        private void SetEventHandler()
        {
            // Cancels the mouse wheel on every combo box in the form, including nested ones, so
            // that scrolling over a combo cannot change a value by accident.
            foreach (Control c in FormExtension.GetInnerControlAll(this))
            {
                if (c is ComboBox)
                {
                    ((ComboBox)c).MouseWheel += new MouseEventHandler(MouseWheelCancel);
                }
            }

            txMemo.TextChanged += RequestUpdateEvent;
            txDelay.TextChanged += RequestUpdateEvent;
            txDelay.KeyPress += new KeyPressEventHandler(RepelInputExceptNumericValue);

            // ChangePort is added before RequestUpdateEvent, so the layout switches before the
            // form is marked as edited.
            cmbPort.SelectedIndexChanged += ChangePort;
            cmbPort.SelectedIndexChanged += RequestUpdateEvent;


            cmbRetrycount.TextChanged += RequestUpdateEvent;
            cmbRetrycount.KeyPress += new KeyPressEventHandler(RepelInputExceptNumericValue);

            txInterval.TextChanged += RequestUpdateEvent;
            txInterval.KeyPress += new KeyPressEventHandler(RepelInputExceptNumericValue);

            txTimeout.TextChanged += RequestUpdateEvent;
            txTimeout.KeyPress += new KeyPressEventHandler(RepelInputExceptNumericValue);

            // Not a change event: picking a template kind only changes which template is shown and
            // does not make the form dirty.
            cmbCommandTemplate.SelectedIndexChanged += ChangeCommandTemplate;

            PanelPort.RequestUpdate += RequestUpdateEvent;

            PanelCommandData.RequestUpDateData += RequestUpdateEvent;

            // Template key presses and whole patterns are routed through InputCommandData and
            // InsertCommandPattern; the data panel and delimiter box report selection so that
            // InputCommandData knows the target.
            PanelCommandTemplate.ReceiveKeyInputValue += InputCommandData;
            PanelCommandTemplate.ReceiveCommandPattern += InsertCommandPattern;

            PanelCommandData.SelectedInnerInputBox += SetTargetInputControl;

            cmbNext.SelectedIndexChanged += RequestUpdateEvent;

            cmbDisplay.SelectedIndexChanged += RequestUpdateEvent;

            cmbDelimiter.SelectedIndexChanged += RequestUpdateEvent;
            txtDelimiter.RequestUpdate += RequestUpdateEvent;
            txtDelimiter.SelectedEvent += SetTargetInputControl;

            PanelCheckReplyCommand.RequestUpDate += RequestUpdateEvent;


            panelCECOutput1.RequestUpDateData += RequestUpdateEvent;

            panelTallyOutput1.RequestUpDateData += RequestUpdateEvent;
        }

        /// <summary>
        /// Fills the communication controls. InitPanelPort first grows the port panel and shifts
        /// the controls below, then the values are loaded and the reply check panel is linked to
        /// the unit's reply commands.
        /// </summary>
        private void SetControlPort()
        {
            ControlCommunicationCommand externalCommand = ExternalCommand.ControlCommunicationCommand;

            InitPanelPort();

            string tmStr = externalCommand.Timeout.Value.ToString();
            txTimeout.Text = tmStr;
            string retryStr = externalCommand.Retry.Value.ToString();
            cmbRetrycount.Text = retryStr;
            string interval = externalCommand.Interval.Value.ToString();
            txInterval.Text = interval;
            int next = externalCommand.Retryover.Value;

            // Retryover is used directly as the cmbNext index; a value outside the item count
            // would throw here.
            cmbNext.SelectedIndex = next;

            SetpnlCommand(); 

            int display = externalCommand.DisplayFlag.Value;
            // Setting this index also runs ModeDisplayReceiveData through the designer-wired
            // handler, which enables or disables the delimiter and reply check controls.
            cmbDisplay.SelectedIndex = display;

            // With display index 0 the delimiter is shown as the first option with data 0,
            // whatever is stored; otherwise 0x100 means the first option and any other value is
            // shown in the delimiter box, e.g. 13 gives option index 1 with 13.
            if (display == 0) {
                cmbDelimiter.SelectedIndex = 0;
                txtDelimiter.SetData(0);
            }else {
                int delimiter = externalCommand.Delimiter.Value;
                if (delimiter == 0x100) {
                    cmbDelimiter.SelectedIndex = 0;
                    txtDelimiter.SetData(0);
                }
                else {
                    cmbDelimiter.SelectedIndex = 1;
                    txtDelimiter.SetData(delimiter);
                }
            }

            
            List<SettingItems> receiveCommand = externalCommand.ReceiveCommand;
            PanelCheckReplyCommand.SetData(receiveCommand, UnitReplyCommand);

            // The default target for template key input, until the delimiter box raises its
            // selection event.
            TargetInputControl = PanelCommandData;
        }
            
        private void SetControlTallyOutput()
        {
            if (ExternalCommand.ControlTallyOutput == null) return;
            panelTallyOutput1.LinkData(ExternalCommand.ControlTallyOutput);
        }

        private void SetControlCECOutput()
        {
            if (ExternalCommand.ControlCEC == null)  return;
            // Only products that implement IOptionConnector supply option output connector types
            // to the CEC panel.
            if (Product is IOptionConnector) {
                panelCECOutput1.OptionOutputConnectors = ((IOptionConnector)Product).OptionOutputConnectorTypes;
            }
            panelCECOutput1.LinkData(ExternalCommand.ControlCEC);

        }


        private void UpdateControlCommunicationCommand()
        {
            ControlCommunicationCommand command = ExternalCommand.ControlCommunicationCommand.Clone();

            int next = cmbDelimiter.SelectedIndex;

            var interval = command.Interval.Value;
            txInterval.Text = interval.ToString();

            var timeout = command.Timeout.Value;
            txTimeout.Text = timeout.ToString();

            command.Delimiter.CanSetValue(next);
            command.Interval.CanSetValue(interval);
            command.Timeout.CanSetValue(timeout);

            ExternalCommand.ControlCommunicationCommand.TakeOver(command);
        }

        /// <summary>
        /// Replaces the designer items. The communication entry is always present; the contact and
        /// CEC entries appear only when the command has those sub-objects. With just one entry
        /// there is nothing to choose, so the combo is disabled.
        /// </summary>
        private void SetcmbPort()
        {
            cmbPort.Items.Clear();
            cmbPort.Items.Add(Properties.Resources.STR_CMD_COM);

            if (ExternalCommand.ControlTallyOutput != null) {
                cmbPort.Items.Add(Properties.Resources.STR_CC);
            }

            if(ExternalCommand.ControlCEC != null) {
                cmbPort.Items.Add("CEC");
            }

            if (cmbPort.Items.Count < 2) {
                cmbPort.Enabled = false;
            }
        }

        private void SetgrpPort()
        {
            var bitPort = ExternalCommand.ControlCommunicationCommand.BitPort;
            PanelPort.SetData(bitPort, UnitRSCommunication, UnitLANOperation);
        }


        /// <summary>
        /// Called on each port selection change, including the one made at load.
        /// </summary>
        private void ChangePort(object sender, EventArgs e)
        {
            string item = cmbPort.SelectedItem.ToString();
            if (item == Properties.Resources.STR_CMD_COM) {
                ModePort();
            }
            else if (item == Properties.Resources.STR_CC) {
                ModeTally();
            }
            else if (item == "CEC") {
                ModeCEC();
            }
        }

        /// <summary>
        /// Returns an empty string for any other mode, so FindStringExact then yields -1.
        /// </summary>
        private string GetPortModeString(PortMode mode)
        {
            var output = string.Empty;
            switch (mode) {
                case PortMode.Normal:
                    output = Properties.Resources.STR_CMD_COM;
                    break;
                case PortMode.Tally:
                    output = Properties.Resources.STR_CC;
                    break;
                case PortMode.CEC:
                    output = "CEC";
                    break;
            }
            return output;
        }

        /// <summary>
        /// Shows the communication panels and hides the contact and CEC panels; the three mode
        /// methods must together cover every panel so that only one set is visible.
        /// </summary>
        private void ModePort()
        {
            PanelPort.Visible = true;
            pnlCommand.Visible = true;
            PanelCheckReplyCommand.Visible = true;
            PanelCommandTemplate.Visible = true;

            panelTallyOutput1.Visible = false;

            panelCECOutput1.Visible = false;

            Size = FormSizeTable[FormSizePattern.SIZE_HEX];
        }

        private void ModeTally()
        {
            PanelPort.Visible = false;
            pnlCommand.Visible = false;
            PanelCheckReplyCommand.Visible = false;
            PanelCommandTemplate.Visible = false;

            panelTallyOutput1.Visible = true;

            
            panelCECOutput1.Visible = false;

            Size = FormSizeTable[FormSizePattern.SIZE_CONTACT];
            Console.WriteLine(TableLayoutPanel2.Location.Y);
        }

        private void ModeCEC()
        {
            PanelPort.Visible = false;
            pnlCommand.Visible = false;
            PanelCheckReplyCommand.Visible = false;
            PanelCommandTemplate.Visible = false;

            panelTallyOutput1.Visible = false;

            panelCECOutput1.Visible = true;

            Size = FormSizeTable[FormSizePattern.SIZE_CEC];

        }

        /// <summary>
        /// Display index 0 enables reply checking and forces the delimiter to the first option with
        /// data 0. Any other index enables the delimiter and disables reply checking, matching what
        /// SavePort saves.
        /// </summary>
        private void ModeDisplayReceiveData()
        {
            if(cmbDisplay.SelectedIndex == 0) {
                cmbDelimiter.Enabled = false;
                cmbDelimiter.SelectedIndex = 0;
                txtDelimiter.SetData(0);
                PanelCheckReplyCommand.Enabled = true;
                txtDelimiter.Enabled = false;

            }else {
                cmbDelimiter.Enabled = true;
                txtDelimiter.Enabled = true;
                PanelCheckReplyCommand.Enabled = false;
            }
        }

        /// <summary>
        /// Links the command data panel to the command bytes and their size. Index 0 (ASCII) is set
        /// while the template handler is not yet attached, so only the designer default decides the
        /// shown template.
        /// </summary>
        private void SetpnlCommand()
        {
            var externalCommand = ExternalCommand.ControlCommunicationCommand;

            PanelCommandData.ToLinkExternalCommand(externalCommand.Command, externalCommand.CommandSize);
            cmbCommandTemplate.SelectedIndex = 0;

        }

        private void ChangeCommandTemplate(object sender, EventArgs e)
        {
            // Indices outside 0 to 2 leave the shown template unchanged.
            switch (cmbCommandTemplate.SelectedIndex) {
                case 0:
                    PanelCommandTemplate.DisplayTemplate = CommandTemplateType.Ascii;
                    break;
                case 1:
                    PanelCommandTemplate.DisplayTemplate = CommandTemplateType.PJLink;
                    break;
                case 2:
                    PanelCommandTemplate.DisplayTemplate = CommandTemplateType.Maker;
                    break;

            }
        }

        private void InsertCommandPattern(object sender, InsertCommandPatternEventArgs e)
        {
            // A template pattern replaces both the memo text and the command data, and both
            // changes mark the form as edited through their own events.
            txMemo.Text = e.Memo;

            PanelCommandData.InputData(e.CommandData, e.DataSize);
        }

        private void InputCommandData(object sender, KeyEventArgs e)
        {
            // The type of the last selected control picks the destination; with a delimiter box as
            // target, the key value replaces its whole data instead of being inserted.
            if (TargetInputControl is PanelCommandData)
            {
                PanelCommandData.InputKey(e.KeyValue);
            }else if (TargetInputControl is CommandDataDisplayTextBox1) {
                txtDelimiter.SetData(e.KeyValue);
            }

            
        }

        private void SetTargetInputControl(object sender, EventArgs e)
        {
            // The sender must be a Control, otherwise the cast throws.
            Control c = (Control)sender;
            TargetInputControl = c;
        }

        private void MouseWheelCancel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        private void pnlAscii_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by every change event in the form: marks the form as edited and enables Apply.
        /// </summary>
        private void RequestUpdateEvent(object sender, EventArgs e)
        {
            RequestUpdate = true;
            btnApply.Enabled = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no pending edits, OK just closes; IsUpdated keeps any value set by an earlier
            // Apply.
            if (RequestUpdate) {
                if(!CheckParameter()) return;
                // Cancel in the confirmation keeps the dialog open with the edits still pending.
                if (MessageBox.Show(Properties.Resources.STR013, Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;

                // If the save fails, the dialog stays open so the user can correct the input.
                if (DataApply()) {
                    MessageBox.Show(Properties.Resources.STR002, Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    IsUpdated = true;
                    Close();
                }
            }
            else {
                Close();
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Apply does not confirm and skips CheckParameter; Save still runs it, so the same
            // error messages appear.
            DataApply();
        }

        /// <summary>
        /// Only a successful save clears the dirty flag and disables Apply; on failure both stay as
        /// they were, so the user can retry.
        /// </summary>
        private bool DataApply()
        {
            bool success = Save();
            if (success) {
                IsUpdated = true;
                RequestUpdate = false;
                btnApply.Enabled = false;
            }
            return success;
        }


        private void cmbDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModeDisplayReceiveData();
        }

        private void RepelInputExceptNumericValue(object sender, KeyPressEventArgs e)
        {
            // Lets through only the digits 0 to 9 and backspace, so a minus sign or decimal point
            // cannot be typed.
            if (e.KeyChar < '0' || '9' < e.KeyChar) {
                if (e.KeyChar != '\b') {
                    e.Handled = true;
                }
            }
        }

        private void pnlCommand_Paint(object sender, PaintEventArgs e)
        {
        }


        /// <summary>
        /// The port panel height is taken before SetData and compared after it, e.g. 120 growing to
        /// 180 adds 60 to the form height and moves the panels below down by 60.
        /// </summary>
        private void InitPanelPort()
        {
            OverwriteChangerablePort();
            int tmp = PanelPort.Height;
            SetgrpPort();
            Height += PanelPort.Height - tmp;

            // These three are the controls placed under the port panel; any new control below it
            // must be shifted here too.
            LocateControlsWithExpandPanelPort(tmp);
        }

        private void LocateControlsWithExpandPanelPort(int baseHeight)
        {
            pnlCommand.Top += PanelPort.Height - baseHeight;
            PanelCommandTemplate.Top += PanelPort.Height - baseHeight;
            PanelCheckReplyCommand.Top += PanelPort.Height - baseHeight;
        }

        private void OverwriteChangerablePort()
        {
            // Only the listed product names change which ports can be switched; other products
            // keep the panel defaults and the method returns without any change.
            string name = Product.ProductName;

            switch (name)
            {
                case "MSD-6203":
                case "MSD-6204":
                case "MSD-6206":
                case "MSD-6208":
                    OverwriteChangerablePortInMSD6208();
                    return;

                case "MSD-701AMP":
                    OverwriteChangerablePortInMSD701AMP();
                    return;
            }
        }


        /// <summary>
        /// Marks output ports 1B to 4B (RS and LAN) and outputs 5 to 8 as changeable in the port
        /// panel.
        /// </summary>
        private void OverwriteChangerablePortInMSD6208()
        {
            PanelPort.ChangerablePort(PortType.OUT1B_RS);
            PanelPort.ChangerablePort(PortType.OUT2B_RS);
            PanelPort.ChangerablePort(PortType.OUT1B_LAN);
            PanelPort.ChangerablePort(PortType.OUT2B_LAN);
            PanelPort.ChangerablePort(PortType.OUT3B_LAN);
            PanelPort.ChangerablePort(PortType.OUT4B_LAN);
            PanelPort.ChangerablePort(PortType.OUT5);
            PanelPort.ChangerablePort(PortType.OUT6);
            PanelPort.ChangerablePort(PortType.OUT7);
            PanelPort.ChangerablePort(PortType.OUT8);
        }

        /// <summary>
        /// Marks only the two RS ports as changeable.
        /// </summary>
        private void OverwriteChangerablePortInMSD701AMP()
        {
            PanelPort.ChangerablePort(PortType.OUT1B_RS);
            PanelPort.ChangerablePort(PortType.OUT2B_RS);
        }

        #endregion PrivateMethod
    }
}
