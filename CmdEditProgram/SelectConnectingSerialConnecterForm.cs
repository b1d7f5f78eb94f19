/*
 * Asked while the settings are written to the unit over RS-232C: which of the unit's serial ports
 * the PC's cable is plugged into. ShowDialogResult returns the 1-based number of that port in
 * UnitData.UnitRSCommunication, or 0 when the PC is on none of them (the designer's first item) or
 * the question is cancelled.
 */
using System;
using System.Windows.Forms;

namespace CmdEditProgram
{
    internal partial class SelectConnectingSerialConnecterForm : Form
    {
        public int ConnectingNumber { get; private set; }

        private SelectConnectingSerialConnecterForm()
        {
            this.InitializeComponent();
        }

        public SelectConnectingSerialConnecterForm(UnitData unitData) : this()
        {
            foreach (RSCommunication rsCommunication in unitData.UnitRSCommunication)
            {
                this.cmbPort.Items.Add(Enum.GetName(typeof(PortType), rsCommunication.PortType).Replace("_", " "));
            }
            this.cmbPort.SelectedIndex = this.cmbPort.Items.Count > 1 ? 1 : 0;
        }

        public static int ShowDialogResult(UnitData unitData)
        {
            using (var form = new SelectConnectingSerialConnecterForm(unitData))
            {
                form.ShowDialog();
                return form.ConnectingNumber;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.ConnectingNumber = this.cmbPort.SelectedIndex;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
