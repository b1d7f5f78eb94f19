/*
 * Lets the user edit which stored external commands, and in what order, a command link runs, then
 * writes the result back into the CommandLink objects. A static ShowDialogResult builds the form
 * for either one link (single grid in Panel1) or two links (grdLinkA and grdLinkB on tabs, plus a
 * toggle checkbox and startup-state combo). Display fills the command pool grid grdCmd and the
 * link grids; then Add, Delete, Up and Down edit only the grid rows. Nothing reaches the
 * CommandLink objects until Apply or OK calls DataApply, which runs Save to rebuild each LinkData
 * list from the grid rows. UpDateRequestFlag marks pending edits that OK must confirm, and
 * IsUpdated reports to the caller that a save happened.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CmdEditProgram
{
    internal partial class frmCmdLinkBRIVIRIOCmdEdit : System.Windows.Forms.Form
    {
        #region " プロパティ"

        /// <summary>
        /// Queried only for its product name and, through reflection, its port-name table.
        /// </summary>
        private Product Product { get; set; }
        /// <summary>
        /// In two-list mode this link also carries the Toggle and StartupStatus values for both
        /// planes.
        /// </summary>
        private CommandLink CommandLinkPlaneA { get; set; }
        private CommandLink CommandLinkPlaneB { get; set; }
        /// <summary>
        /// The pool of commands shown in grdCmd; link entries are 1-based positions into this
        /// array.
        /// </summary>
        private ExternalCommand[] ExternalCommand { get; set; }
        /// <summary>
        /// Chooses between the tabbed two-grid layout and the single grid in Panel1, and which grid
        /// the edit buttons act on.
        /// </summary>
        private bool HasToggle { get; set; }
        /// <summary>
        /// Read by ShowDialogResult after the dialog closes and before the form is disposed.
        /// </summary>
        public bool IsUpdated { get; private set; }
        /// <summary>
        /// Set by add, delete, toggle and status changes, and cleared by DataApply; while set, OK
        /// asks for confirmation before saving.
        /// </summary>
        private bool UpDateRequestFlag { get; set; }

        #endregion

        #region " Form 生成・破棄メソッド"

        private frmCmdLinkBRIVIRIOCmdEdit()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Single-list form: CommandLinkPlaneB stays null, which is safe only because every use of
        /// plane B is guarded by HasToggle.
        /// </summary>
        private frmCmdLinkBRIVIRIOCmdEdit(Product product, CommandLink commandLink, ExternalCommand[] unitExternalCommand)
            : this()
        {
            this.Product = product;
            CommandLinkPlaneA = commandLink;
            this.ExternalCommand = unitExternalCommand;
            HasToggle = false;
        }

        /// <summary>
        /// Two-list form with toggle controls; both links are edited in place.
        /// </summary>
        private frmCmdLinkBRIVIRIOCmdEdit(Product product, CommandLink commandLinkPlaneA, CommandLink commandLinkPlaneB, ExternalCommand[] unitExternalCommand)
            : this()
        {
            this.Product = product;
            CommandLinkPlaneA = commandLinkPlaneA;
            CommandLinkPlaneB = commandLinkPlaneB;
            this.ExternalCommand = unitExternalCommand;
            HasToggle = true;
        }

        /// <summary>
        /// Opens the two-list dialog modally and returns whether any save happened while it was
        /// open.
        /// </summary>
        public static bool ShowDialogResult(Product product, CommandLink commandLinkPlaneA, CommandLink commandLinkPlaneB, ExternalCommand[] unitExternalCommand)
        {
            frmCmdLinkBRIVIRIOCmdEdit frm = new frmCmdLinkBRIVIRIOCmdEdit(product, commandLinkPlaneA, commandLinkPlaneB, unitExternalCommand);
            frm.ShowDialog();

            // IsUpdated must be read before Dispose, because the form is not used after that.
            bool isUpdated = frm.IsUpdated;
            frm.Dispose();

            return isUpdated;
        }

        /// <summary>
        /// Opens the single-list dialog modally; the form is disposed before returning.
        /// </summary>
        public static bool ShowDialogResult(Product product, CommandLink commandLinkPlaneA, ExternalCommand[] unitExternalCommand)
        {
            frmCmdLinkBRIVIRIOCmdEdit frm = new frmCmdLinkBRIVIRIOCmdEdit(product, commandLinkPlaneA, unitExternalCommand);
            frm.ShowDialog();

            bool isUpdated = frm.IsUpdated;
            frm.Dispose();

            return isUpdated;
        }

        /// <summary>
        /// The order matters: the controls are filled first, then the extra change handlers are
        /// attached, so loading values does not enable Apply.
        /// </summary>
        private void frmCmdLinkBRIVIRIOCmdEdit_Load(object sender, EventArgs e)
        {
            Display();
            // Moves the single-list panel onto the tab control's position, so the two layouts
            // share one place and only one is shown at a time.
            Panel1.Location = TabLinkedCommand.Location;
            SetEventHandler();
            this.btnApply.Enabled = false;
        }
        #endregion

        #region " Private メソッド"

        #region "データ保存"
        /// <summary>
        /// Copies the edited grids into the link objects. In two-list mode, the toggle flag and
        /// startup state are stored only on plane A. It currently always returns true.
        /// </summary>
        private bool Save()
        {
            if (HasToggle)
            {
                UpdateData(grdLinkA, CommandLinkPlaneA);
                UpdateData(grdLinkB, CommandLinkPlaneB);
                // Stored as 1 or 0, matching the Toggle == 1 test in ModeHasToggle.
                CommandLinkPlaneA.Toggle = chkToggle.Checked ? 1 : 0;
                CommandLinkPlaneA.StartupStatus = cmbStatus.SelectedIndex;
            }
            else
            {
                UpdateData(grdLink, CommandLinkPlaneA);
            }

            IsUpdated = true;
            return true;
        }

        /// <summary>
        /// Rebuilds LinkData in row order from the first cell of each row. Blank padding rows have
        /// a null value and are skipped, so the list holds only real entries. Cell values may be
        /// ints (from Display) or strings (after add or move), which is why ToString then TryParse
        /// is used.
        /// </summary>
        private bool UpdateData(DataGridView dataGridView, CommandLink commandLink)
        {
            List<int> linkData = new List<int>();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int n;

                // For example, rows holding 3, "5" and a blank produce LinkData [3, 5].
                if (row.Cells[0].Value != null && int.TryParse(row.Cells[0].Value.ToString(), out n))
                {
                    int num = n;
                    linkData.Add(num);
                }
            }
            commandLink.LinkData = linkData;
            return true;
        }
        #endregion

        #region "データ表示"

        /// <summary>
        /// If plane A is null, it returns before filling anything, leaving every grid empty.
        /// </summary>
        private void Display()
        {
            if (CommandLinkPlaneA == null)
            {
                return;
            }

            this.lblMemo.Text = CommandLinkPlaneA.Name;

            DisplayCommandDataPoolDataGridView();

            if (HasToggle)
            {
                ModeHasToggle();
            }
            else
            {
                ModeHasNotToggle();
            }

            // Runs after the mode setup, so for the listed products it hides pnlToggle even in
            // two-list mode.
            ChangeVisibleToToggle();
            ChangeVisibleToLabel();
        }

        /// <summary>
        /// Shows the tabs and toggle panel and loads both links. Changing the checkbox and combo
        /// here fires their designer-wired handlers.
        /// </summary>
        private void ModeHasToggle()
        {
            TabLinkedCommand.Visible = true;
            pnlToggle.Visible = true;

            if (CommandLinkPlaneA.Toggle == 1)
            {
                this.chkToggle.Checked = true;
            }
            else
            {
                this.chkToggle.Checked = false;
            }

            // The startup-state combo is only usable while toggling is on;
            // chkToggle_CheckedChanged keeps this in step later.
            this.cmbStatus.Enabled = this.chkToggle.Checked;
            // The combo has three items, so StartupStatus must be -1 to 2, or the SelectedIndex
            // setter throws.
            this.cmbStatus.SelectedIndex = CommandLinkPlaneA.StartupStatus;

            Panel1.Visible = false;

            DisplayLinkedCommandDataGridView(grdLinkA, CommandLinkPlaneA);
            DisplayLinkedCommandDataGridView(grdLinkB, CommandLinkPlaneB);
        }

        /// <summary>
        /// Hides the tabs and toggle controls and shows only the single grid for plane A.
        /// </summary>
        private void ModeHasNotToggle()
        {
            TabLinkedCommand.Visible = false;
            pnlToggle.Visible = false;
            Panel1.Visible = true;
            DisplayLinkedCommandDataGridView(grdLink, CommandLinkPlaneA);
        }

        /// <summary>
        /// One handler pair serves all three grids; which grid it acts on is decided at click time
        /// from HasToggle and the selected tab.
        /// </summary>
        private void SetEventHandler()
        {
            // Both handlers run on each change: one enables Apply and the other enables or
            // disables the startup combo.
            chkToggle.CheckedChanged += UpDateRequest;

            chkToggle.CheckedChanged += chkToggle_CheckedChanged;

            cmbStatus.SelectedIndexChanged += UpDateRequest;
            // Each Up and Down button gets the move handler, which marks a pending edit after a
            // swap, and also UpDateRequest, so any click enables Apply.
            btnUp.Click += UpLinkedDataColumn;
            btnUpA.Click += UpLinkedDataColumn;
            btnUpB.Click += UpLinkedDataColumn;
            btnDown.Click += DownLinkedDataColumn;
            btnDownA.Click += DownLinkedDataColumn;
            btnDownB.Click += DownLinkedDataColumn;
            btnUp.Click += UpDateRequest;
            btnUpA.Click += UpDateRequest;
            btnUpB.Click += UpDateRequest;
            btnDown.Click += UpDateRequest;
            btnDownA.Click += UpDateRequest;
            btnDownB.Click += UpDateRequest;
            btnAdd.Click += UpDateRequest;
            btnDel.Click += UpDateRequest;
        }

        /// <summary>
        /// Only enables Apply; the handlers that change the grids set UpDateRequestFlag through
        /// RequestUpdateEvent.
        /// </summary>
        private void UpDateRequest(object sender, EventArgs e)
        {
            this.btnApply.Enabled = true;
        }

        /// <summary>
        /// Lists every pool command with its 1-based number, memo, used ports and delay. The number
        /// shown here is the same value later stored in LinkData.
        /// </summary>
        private void DisplayCommandDataPoolDataGridView()
        {
            this.grdCmd.Rows.Clear();

            for (int i = 0; i <= ExternalCommand.Length - 1; i++)
            {
                int NO = i + 1;

                string PortColumnString = GetPortColumnString(ExternalCommand[i]);
                // A delay of 0 shows as an empty cell rather than "0".
                string Delay = ExternalCommand[i].Delay.Value != 0 ? ExternalCommand[i].Delay.Value.ToString() : string.Empty;

                this.grdCmd.Rows.Add(new object[] { NO, ExternalCommand[i].Memo.Value, PortColumnString, Delay });
            }
        }

        /// <summary>
        /// Always aims for a fixed 10-row grid: filled rows for the existing entries, then blank
        /// rows, so the add and delete code can keep the row count constant.
        /// </summary>
        private void DisplayLinkedCommandDataGridView(DataGridView dataGridView, CommandLink commandLink)
        {
            dataGridView.Rows.Clear();

            int UBound = 10;

            List<int> LinkData = commandLink.LinkData;

            for (int i = 0; i <= UBound - 1; i++)
            {
                if (i <= LinkData.Count - 1)
                {
                    // Entries are 1-based, so for example entry 4 shows ExternalCommand[3].
                    int ExtCmdNo = LinkData[i];

                    // An entry of 0 or below ends the loop, and no later rows are added.
                    int dataNo = ExtCmdNo - 1;
                    if (dataNo < 0)
                    {
                        break;
                    }
                    dataGridView.Rows.Add(new object[] { ExtCmdNo, ExternalCommand[dataNo].Memo.Value });
                }
                else
                {
                    // A blank row has two null cells, which UpdateData skips and the move handlers
                    // refuse to swap.
                    dataGridView.Rows.Add(new object[2]);
                }
            }
        }

        #endregion

        private void btnApply_Click(object sender, EventArgs e)
        {
            DataApply();
        }

        /// <summary>
        /// With pending edits, it asks for confirmation, saves, reports success and closes;
        /// choosing Cancel keeps the dialog open. With no pending edits, it closes without saving.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (UpDateRequestFlag)
            {
                if (MessageBox.Show(global::CmdEditProgram.Properties.Resources.STR013, global::CmdEditProgram.Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                if (DataApply())
                {
                    MessageBox.Show(global::CmdEditProgram.Properties.Resources.STR002, global::CmdEditProgram.Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    IsUpdated = true;
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// The type check protects the cast, because this handler reads Checked from the sender.
        /// </summary>
        private void chkToggle_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender is System.Windows.Forms.CheckBox))
            {
                return;
            }
            this.cmbStatus.Enabled = ((System.Windows.Forms.CheckBox)sender).Checked;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds the port column text by walking PortType in enum order and joining the used ports
        /// with commas. After the first LAN or RS port, later ones lose that prefix from their
        /// display name. For example, used ports named LAN1 and LAN2 give "LAN1,2".
        /// </summary>
        private string GetPortColumnString(ExternalCommand externalCommand)
        {
            string cmd = string.Empty;

            BitPort PortBit = externalCommand.ControlCommunicationCommand.BitPort;
            bool CommaRS = false;
            bool CommaLAN = false;

            foreach (PortType port in Enum.GetValues(typeof(PortType)))
            {
                string comma = string.Empty;

                if (PortBit.GetUsed(port))
                {
                    string PortName = GetPortName(port);

                    // The group is chosen by the enum member's name, but the prefix is stripped
                    // from the display name that GetPortName returns.
                    if (0 <= Enum.GetName(typeof(PortType), port).IndexOf("LAN"))
                    {
                        if (CommaLAN)
                        {
                            comma = PortName.Replace("LAN", "");
                        }
                        else
                        {
                            comma = PortName;
                        }
                        CommaLAN = true;
                    }
                    else if (0 <= Enum.GetName(typeof(PortType), port).IndexOf("RS"))
                    {
                        if (CommaRS)
                        {
                            comma = PortName.Replace("RS", "");
                        }
                        else
                        {
                            comma = PortName;
                        }
                        CommaRS = true;
                    }
                    else
                    {
                        comma = PortName;
                    }

                    // A comma is added before every part except the first one.
                    if (!(cmd == string.Empty))
                    {
                        comma = "," + comma;
                    }
                    cmd += comma;
                }
            }
            return cmd;
        }

        /// <summary>
        /// Calls Product's non-public instance method GetPortName through reflection and takes the
        /// Name stored for this port in the returned dictionary. The call is repeated for every
        /// used port.
        /// </summary>
        private string GetPortName(PortType port)
        {
            return ((Dictionary<PortType, BitData>)Product.GetType().InvokeMember("GetPortName", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, Product, null))[port].Name;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            InsertLinkData();
        }

        /// <summary>
        /// Copies the selected pool command's cell texts into the active link grid, inserting at
        /// the selected row. It then drops the last row so the grid keeps its fixed length.
        /// </summary>
        private void InsertLinkData()
        {
            // MultiSelect is off, so at most one row is selected; with none selected the index
            // stays 0.
            int RowNo = 0;
            foreach (DataGridViewRow row in this.grdCmd.SelectedRows)
            {
                RowNo = row.Index;
            }

            List<string> Data = new List<string>();
            // The texts come from grdCmd's display cells, so the number cell is the 1-based pool
            // number that UpdateData later parses.
            foreach (DataGridViewCell cell in this.grdCmd.Rows[RowNo].Cells)
            {
                string celldata = cell.Value.ToString();
                Data.Add(celldata);
            }

            DataGridView celldatagdrLink = null;

            if (HasToggle)
            {
                if (TabLinkedCommand.SelectedIndex == 0)
                {
                    celldatagdrLink = grdLinkA;
                }
                else
                {
                    celldatagdrLink = grdLinkB;
                }
            }
            else
            {
                celldatagdrLink = grdLink;
            }

            int RowNogrdLink = 0;
            foreach (DataGridViewRow row in celldatagdrLink.SelectedRows)
            {
                RowNogrdLink = row.Index;
            }

            // The new entry goes above the selected row, pushing that row and the ones below it
            // down by one.
            celldatagdrLink.Rows.Insert(RowNogrdLink, Data.ToArray());
            // If all ten rows already hold entries, this removes the last real entry, not a blank
            // one.
            celldatagdrLink.Rows.RemoveAt(celldatagdrLink.Rows.Count - 1);

            RequestUpdateEvent();
        }

        /// <summary>
        /// Removes the selected row from the active grid and appends a blank row to keep the
        /// length. It then selects the row above, when there is one.
        /// </summary>
        private void DeleteLinkData()
        {
            DataGridView celldatagdrLink = null;

            if (HasToggle)
            {
                if (TabLinkedCommand.SelectedIndex == 0)
                {
                    celldatagdrLink = grdLinkA;
                }
                else
                {
                    celldatagdrLink = grdLinkB;
                }
            }
            else
            {
                celldatagdrLink = grdLink;
            }

            int RowNogrdLink = 0;
            foreach (DataGridViewRow row in celldatagdrLink.SelectedRows)
            {
                RowNogrdLink = row.Index;
            }

            celldatagdrLink.Rows.RemoveAt(RowNogrdLink);
            celldatagdrLink.Rows.Add();

            if (0 < RowNogrdLink)
            {
                // Moving the current cell selects that row alone; setting Selected only added it to
                // the row that slid up, and the next Delete took whichever came last.
                celldatagdrLink.CurrentCell = celldatagdrLink.Rows[RowNogrdLink - 1].Cells[0];
            }

            RequestUpdateEvent();
        }

        /// <summary>
        /// Swaps the selected entry with the one above it and moves the selection along with it.
        /// </summary>
        private void UpLinkedDataColumn(object sender, EventArgs e)
        {
            DataGridView celldatagdrLink = null;

            if (HasToggle)
            {
                if (TabLinkedCommand.SelectedIndex == 0)
                {
                    celldatagdrLink = grdLinkA;
                }
                else
                {
                    celldatagdrLink = grdLinkB;
                }
            }
            else
            {
                celldatagdrLink = grdLink;
            }

            int RowNogrdLink = 0;
            foreach (DataGridViewRow row in celldatagdrLink.SelectedRows)
            {
                RowNogrdLink = row.Index;
            }

            // Row 0 cannot move up.
            if (RowNogrdLink <= 0)
            {
                return;
            }

            List<string> Data = new List<string>();
            foreach (DataGridViewCell cell in celldatagdrLink.Rows[RowNogrdLink].Cells)
            {
                if (cell.Value != null)
                {
                    string celldata = cell.Value.ToString();
                    Data.Add(celldata);
                }
            }

            // A row counts as filled only when both cells are non-null, so blank rows are never
            // swapped into place.
            if (Data.Count < 2)
            {
                return;
            }

            List<string> Data2 = new List<string>();
            foreach (DataGridViewCell cell in celldatagdrLink.Rows[RowNogrdLink - 1].Cells)
            {
                if (cell.Value != null)
                {
                    string celldata = cell.Value.ToString();
                    Data2.Add(celldata);
                }
            }

            if (Data2.Count < 2)
            {
                return;
            }

            // The values above were saved in Data2 first, so overwriting that row here loses
            // nothing.
            celldatagdrLink.Rows[RowNogrdLink - 1].Cells[0].Value = celldatagdrLink.Rows[RowNogrdLink].Cells[0].Value;
            celldatagdrLink.Rows[RowNogrdLink - 1].Cells[1].Value = celldatagdrLink.Rows[RowNogrdLink].Cells[1].Value;

            celldatagdrLink.Rows[RowNogrdLink].Cells[0].Value = Data2[0];
            celldatagdrLink.Rows[RowNogrdLink].Cells[1].Value = Data2[1];

            // After a swap both rows are filled, so the selection normally follows the moved entry
            // to the row above. Moving the current cell selects that row alone, as Delete does.
            if (celldatagdrLink.Rows[RowNogrdLink - 1].Cells[0].Value != null)
            {
                celldatagdrLink.CurrentCell = celldatagdrLink.Rows[RowNogrdLink - 1].Cells[0];
            }
            else
            {
                celldatagdrLink.CurrentCell = celldatagdrLink.Rows[RowNogrdLink].Cells[0];
            }

            RequestUpdateEvent();
        }

        /// <summary>
        /// Mirror of UpLinkedDataColumn: swaps the selected entry with the one below it.
        /// </summary>
        private void DownLinkedDataColumn(object sender, EventArgs e)
        {
            DataGridView celldatagdrLink = null;

            if (HasToggle)
            {
                if (TabLinkedCommand.SelectedIndex == 0)
                {
                    celldatagdrLink = grdLinkA;
                }
                else
                {
                    celldatagdrLink = grdLinkB;
                }
            }
            else
            {
                celldatagdrLink = grdLink;
            }

            int RowNogrdLink = 0;
            foreach (DataGridViewRow row in celldatagdrLink.SelectedRows)
            {
                RowNogrdLink = row.Index;
            }

            // The last row has no row below it to swap with.
            if (celldatagdrLink.Rows.Count - 1 <= RowNogrdLink)
            {
                return;
            }

            List<string> Data = new List<string>();
            foreach (DataGridViewCell cell in celldatagdrLink.Rows[RowNogrdLink].Cells)
            {
                if (cell.Value != null)
                {
                    string celldata = cell.Value.ToString();
                    Data.Add(celldata);
                }
            }

            if (Data.Count < 2)
            {
                return;
            }

            List<string> Data2 = new List<string>();
            foreach (DataGridViewCell cell in celldatagdrLink.Rows[RowNogrdLink + 1].Cells)
            {
                if (cell.Value != null)
                {
                    string celldata = cell.Value.ToString();
                    Data2.Add(celldata);
                }
            }

            if (Data2.Count < 2)
            {
                return;
            }

            // The values below were saved in Data2 first, so overwriting that row is safe.
            celldatagdrLink.Rows[RowNogrdLink + 1].Cells[0].Value = celldatagdrLink.Rows[RowNogrdLink].Cells[0].Value;
            celldatagdrLink.Rows[RowNogrdLink + 1].Cells[1].Value = celldatagdrLink.Rows[RowNogrdLink].Cells[1].Value;

            celldatagdrLink.Rows[RowNogrdLink].Cells[0].Value = Data2[0];
            celldatagdrLink.Rows[RowNogrdLink].Cells[1].Value = Data2[1];

            if (celldatagdrLink.Rows[RowNogrdLink + 1].Cells[0].Value != null)
            {
                celldatagdrLink.CurrentCell = celldatagdrLink.Rows[RowNogrdLink + 1].Cells[0];
            }
            else
            {
                celldatagdrLink.CurrentCell = celldatagdrLink.Rows[RowNogrdLink].Cells[0];
            }

            RequestUpdateEvent();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            DeleteLinkData();
        }

        /// <summary>
        /// Marks unsaved edits, so OK will confirm and save them.
        /// </summary>
        private void RequestUpdateEvent()
        {
            UpDateRequestFlag = true;
        }

        /// <summary>
        /// On success, it clears the pending-edit state and disables Apply until the next change.
        /// </summary>
        private bool DataApply()
        {
            // Save returns true in every shown path, so this branch always runs.
            bool enable = Save();

            if (enable)
            {
                IsUpdated = true;
                UpDateRequestFlag = false;
                btnApply.Enabled = false;
            }

            return enable;
        }

        /// <summary>
        /// Wired in the designer, so it also fires when Display sets the checkbox during load.
        /// </summary>
        private void chkToggle_CheckedChanged_1(object sender, EventArgs e)
        {
            RequestUpdateEvent();
        }

        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            RequestUpdateEvent();
        }

        /// <summary>
        /// Hides the toggle and startup controls for a fixed set of product names, checked by exact
        /// string match.
        /// </summary>
        private void ChangeVisibleToToggle()
        {
            if (Product.ProductName == "MSD-V41U" || Product.ProductName == "MSD-V42U" || Product.ProductName == "MSD-V41UC" || Product.ProductName == "MSD-V42UC" || Product.ProductName == "MSD-V41UT" || Product.ProductName == "MSD-V42UT" || Product.ProductName == "MSD-V61U" || Product.ProductName == "MSD-V62U" || Product.ProductName == "ICP-V41U")
            {
                this.pnlToggle.Visible = false;
            }
        }

        /// <summary>
        /// Shows lblMSDV for the same product names that ChangeVisibleToToggle checks; it is called
        /// right after it in Display.
        /// </summary>
        private void ChangeVisibleToLabel()
        {
            if (Product.ProductName == "MSD-V41U" || Product.ProductName == "MSD-V42U" || Product.ProductName == "MSD-V41UC" || Product.ProductName == "MSD-V42UC" || Product.ProductName == "MSD-V41UT" || Product.ProductName == "MSD-V42UT" || Product.ProductName == "MSD-V61U" || Product.ProductName == "MSD-V62U" || Product.ProductName == "ICP-V41U")
            {
                this.lblMSDV.Visible = true;
            }
        }
        #endregion
    }
}
