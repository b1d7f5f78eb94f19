/*
 * One CEC output row of PanelCECOutput: the output's name and a combo of the power controls its
 * ControlCommand accepts (ControlCommand.Range.Map, in value order). LinkData fills the combo and
 * selects the stored value; Save writes the selected entry's value back. A selection change raises
 * RequestUpDateData.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace CmdEditProgram
{
    internal partial class PanelCECOutputs : UserControl
    {
        private CECOutput CECOutput { get; set; }

        public event EventHandler RequestUpDateData;

        public string LabelText
        {
            get { return this.lblOutput.Text; }
            set { this.lblOutput.Text = value; }
        }

        public PanelCECOutputs()
        {
            this.InitializeComponent();
        }

        public void LinkData(CECOutput cecOutput)
        {
            this.CECOutput = cecOutput;
            // The handler is detached while the combo is refilled and the stored value is
            // selected, so loading raises no RequestUpDateData. Attaching it again at the end also
            // keeps repeated LinkData calls from adding it twice.
            this.cmbControlCommand.SelectedIndexChanged -= this.RequestUpdateEvent;
            this.cmbControlCommand.Items.Clear();
            foreach (Parameter parameter in cecOutput.ControlCommand.Range.Map)
            {
                this.cmbControlCommand.Items.Add(parameter.Name);
            }
            // A stored value that is not in the map gives -1 and leaves no selection; GetValue
            // then returns -1 and CheckParameter fails.
            this.cmbControlCommand.SelectedIndex = this.GetIndex(cecOutput.ControlCommand.Value);
            this.cmbControlCommand.SelectedIndexChanged += this.RequestUpdateEvent;
        }

        /// <summary>
        /// False before LinkData, when nothing is selected, or when the control command rejects the
        /// mapped value.
        /// </summary>
        public bool CheckParameter()
        {
            if (this.CECOutput == null)
            {
                return false;
            }
            int value = this.GetValue();
            return 0 <= value && this.CECOutput.ControlCommand.CanSetValue(value);
        }

        public bool Save()
        {
            if (!this.CheckParameter())
            {
                return false;
            }
            // Reached only after CheckParameter passes; the result is what TrySetValue returns.
            return this.CECOutput.ControlCommand.TrySetValue(this.GetValue());
        }

        /// <summary>
        /// The position in Range.Map is also the combo index, because LinkData adds the names in
        /// the same order. For example, values 0,1,2 with stored value 2 give index 2.
        /// </summary>
        private int GetIndex(int value)
        {
            var values = this.CECOutput.ControlCommand.Range.Map.Select(s => s.Value).ToList();
            return values.IndexOf(value);
        }

        private int GetValue()
        {
            int index = this.cmbControlCommand.SelectedIndex;
            if (index < 0)
            {
                return -1;
            }
            // The reverse of GetIndex: returns the Map entry's value, not the index itself.
            return this.CECOutput.ControlCommand.Range.Map.ElementAt(index).Value;
        }

        private void RequestUpdateEvent(object sender, EventArgs e)
        {
            this.RequestUpDateData?.Invoke(this, e);
        }
    }
}
