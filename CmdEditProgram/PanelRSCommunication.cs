/*
 * Edits a serial port's function mode and format inside an RSCommunication object. LinkedData
 * stores the object and product name, rebuilds the baud and data-bit lists for models that pass
 * RSCommunicatiionPattern.IsAfterMSD701AMPPattern, and then shows the stored values. Save writes
 * the selections back using the same model test. Models that pass keep baud rate, data bits,
 * parity and stop bits as four separate enum fields. Other models pack all four into one integer
 * Parameter, which SplitFormat decodes and JoinFormat encodes. Once the control has loaded, any
 * selection change is forwarded as RequestUpdate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace CmdEditProgram
{
    partial class PanelRSCommunication : System.Windows.Forms.UserControl
    {

        //UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelRSCommunication));
            this.cmbStopBit = new System.Windows.Forms.ComboBox();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.cmbDataBit = new System.Windows.Forms.ComboBox();
            this.cmbBps = new System.Windows.Forms.ComboBox();
            this.Label55 = new System.Windows.Forms.Label();
            this.cmbRS_Func = new System.Windows.Forms.ComboBox();
            this.Label53 = new System.Windows.Forms.Label();
            this.lblFunctionRS1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbStopBit
            // 
            this.cmbStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBit.FormattingEnabled = true;
            this.cmbStopBit.Items.AddRange(new object[] {
            resources.GetString("cmbStopBit.Items"),
            resources.GetString("cmbStopBit.Items1")});
            resources.ApplyResources(this.cmbStopBit, "cmbStopBit");
            this.cmbStopBit.Name = "cmbStopBit";
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.FormattingEnabled = true;
            this.cmbParity.Items.AddRange(new object[] {
            resources.GetString("cmbParity.Items"),
            resources.GetString("cmbParity.Items1"),
            resources.GetString("cmbParity.Items2")});
            resources.ApplyResources(this.cmbParity, "cmbParity");
            this.cmbParity.Name = "cmbParity";
            // 
            // cmbDataBit
            // 
            this.cmbDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBit.FormattingEnabled = true;
            this.cmbDataBit.Items.AddRange(new object[] {
            resources.GetString("cmbDataBit.Items"),
            resources.GetString("cmbDataBit.Items1")});
            resources.ApplyResources(this.cmbDataBit, "cmbDataBit");
            this.cmbDataBit.Name = "cmbDataBit";
            // 
            // cmbBps
            // 
            this.cmbBps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBps.FormattingEnabled = true;
            this.cmbBps.Items.AddRange(new object[] {
            resources.GetString("cmbBps.Items"),
            resources.GetString("cmbBps.Items1"),
            resources.GetString("cmbBps.Items2"),
            resources.GetString("cmbBps.Items3")});
            resources.ApplyResources(this.cmbBps, "cmbBps");
            this.cmbBps.Name = "cmbBps";
            // 
            // Label55
            // 
            resources.ApplyResources(this.Label55, "Label55");
            this.Label55.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Label55.Name = "Label55";
            // 
            // cmbRS_Func
            // 
            this.cmbRS_Func.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRS_Func.FormattingEnabled = true;
            this.cmbRS_Func.Items.AddRange(new object[] {
            resources.GetString("cmbRS_Func.Items"),
            resources.GetString("cmbRS_Func.Items1")});
            resources.ApplyResources(this.cmbRS_Func, "cmbRS_Func");
            this.cmbRS_Func.Name = "cmbRS_Func";
            // 
            // Label53
            // 
            resources.ApplyResources(this.Label53, "Label53");
            this.Label53.Name = "Label53";
            // 
            // lblFunctionRS1
            // 
            resources.ApplyResources(this.lblFunctionRS1, "lblFunctionRS1");
            this.lblFunctionRS1.Name = "lblFunctionRS1";
            // 
            // PanelRSCommunication
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Controls.Add(this.cmbStopBit);
            this.Controls.Add(this.cmbParity);
            this.Controls.Add(this.cmbDataBit);
            this.Controls.Add(this.cmbBps);
            this.Controls.Add(this.Label55);
            this.Controls.Add(this.cmbRS_Func);
            this.Controls.Add(this.Label53);
            this.Controls.Add(this.lblFunctionRS1);
            this.Name = "PanelRSCommunication";
            this.Load += new System.EventHandler(this.PanelRSCommunication_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// The order of each combo's items matters, because the save methods store the selected
        /// index directly or cast it to an enum. Reordering the items changes the values that get
        /// saved.
        /// </summary>
        internal System.Windows.Forms.ComboBox cmbStopBit;
        internal System.Windows.Forms.ComboBox cmbParity;
        internal System.Windows.Forms.ComboBox cmbDataBit;
        internal System.Windows.Forms.ComboBox cmbBps;
        internal System.Windows.Forms.Label Label55;
        internal System.Windows.Forms.ComboBox cmbRS_Func;
        internal System.Windows.Forms.Label Label53;
        internal System.Windows.Forms.Label lblFunctionRS1;
    }
    partial class PanelRSCommunication : System.Windows.Forms.UserControl
    {
        #region Property

        public int Index { get; set; }

        private RSCommunication RSCommunication { get; set; }

        /// <summary>
        /// This is the product name given to LinkedData. Display and Save both test it with
        /// IsAfterMSD701AMPPattern, so values are saved in the same layout they were shown in.
        /// </summary>
        private string BRIVIRIOProductName { get; set; }

        #endregion

        #region Constructor

        public PanelRSCommunication()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Writes the current selections back into the linked RSCommunication. It needs LinkedData
        /// first, because RSCommunication and the product name are null until then.
        /// </summary>
        public void Save()
        {

            if (RSCommunicatiionPattern.IsAfterMSD701AMPPattern(BRIVIRIOProductName))
            {
                SaveInMSD701AMP();
            }
            else
            {
                SaveInMSD54Series();
            }
        }

        /// <summary>
        /// The order of steps matters. The object and name must be stored before IfNeedAddItems and
        /// Display read them. The item lists must also be rebuilt before Display selects indexes,
        /// or an index past the designer lists would throw. Always returns true.
        /// </summary>
        public bool LinkedData(RSCommunication rsCommunication, string productName)
        {
            this.RSCommunication = rsCommunication;
            this.BRIVIRIOProductName = productName;

            IfNeedAddItems( productName);

            Display();
             
            return true;
        }

        public void DisableFunction()
        {
            this.cmbBps.Enabled = false;
            this.cmbDataBit.Enabled = false;
            this.cmbParity.Enabled = false;
            this.cmbStopBit.Enabled = false;

        }

      
        #endregion

        #region Event Method

        /// <summary>
        /// Handlers attach only here. Selections made by a LinkedData call before the control loads
        /// raise no RequestUpdate, while a call after loading raises one for each combo it changes.
        /// </summary>
        private void PanelRSCommunication_Load(object sender, EventArgs e)
        {
            this.SetEventHandler();          
        }
  
        #endregion

        #region Private Methods

        private void Display()
        {
            if (RSCommunicatiionPattern.IsAfterMSD701AMPPattern(BRIVIRIOProductName))
            {
                DispalyInMSD701AMP();

            }
            else
            {
                DispalyInMSD54Series();
            }
        }

        public bool CheckParameter()
        {
            return true;
        }

        private void SetEventHandler()
        {
            this.cmbRS_Func.SelectedIndexChanged += new EventHandler(this.RequestUpdateEvent);
            this.cmbBps.SelectedIndexChanged += new EventHandler(this.RequestUpdateEvent);
            this.cmbDataBit.SelectedIndexChanged += new EventHandler(this.RequestUpdateEvent);
            this.cmbParity.SelectedIndexChanged += new EventHandler(this.RequestUpdateEvent);
            this.cmbStopBit.SelectedIndexChanged += new EventHandler(this.RequestUpdateEvent);
        }

        /// <summary>
        /// Decodes the packed format as mixed-radix digits: stop bit 0–1, parity 0–2 and data bit
        /// 0–1, with the baud rate taking the rest, so each baud step is 2 × 3 × 2 = 12. Example:
        /// 29 gives baud 2 with remainder 5, then data bit 0, parity 5 / 2 = 2 and stop bit 1.
        /// </summary>
        private void SplitFormat(int format, out int baudRate, out int dataBit,out int parityCheck, out int stopBit)
        {
            baudRate = format / 12;
            int remainder = format % 12;

            dataBit = remainder / 6;
            remainder = remainder % 6;
                
            parityCheck = remainder / 2;
            remainder = remainder % 2;

            stopBit = remainder;
        }

        /// <summary>
        /// This is the inverse of SplitFormat. For baud 2, data bit 0, parity 2 and stop bit 1 it
        /// gives 24 + 0 + 4 + 1 = 29. Each input must stay inside its range, or the digits overlap
        /// and the value no longer splits back.
        /// </summary>
        private void JoinFormat(out int format,int baudRate,int dataBit,int parityCheck, int stopBit)
        {
            format = baudRate * 12 + dataBit * 6 + parityCheck * 2 + stopBit; 
        }

        /// <summary>
        /// Forwards the event with the original combo as sender. The null check skips raising the
        /// event when nobody has subscribed.
        /// </summary>
        private void RequestUpdateEvent(object sender, EventArgs e)
        {
            if (RequestUpdate == null)
            {
                return;
            }
            RequestUpdate(sender, e);
        }
        public event EventHandler RequestUpdate;
        /// <summary>
        /// For models that pass the pattern, replaces the designer baud list with seven rates and
        /// the data-bit list with 7 and 8. Other models keep the designer lists, and the parity and
        /// stop-bit lists are left unchanged for all models.
        /// </summary>
        private void IfNeedAddItems(string productName)
        {
            if (RSCommunicatiionPattern.IsAfterMSD701AMPPattern(productName))
            {
                this.cmbBps.Items.Clear();
                this.cmbBps.Items.Add("4800");
                this.cmbBps.Items.Add("9600");
                this.cmbBps.Items.Add("14400");
                this.cmbBps.Items.Add("19200");
                this.cmbBps.Items.Add("38400");
                this.cmbBps.Items.Add("57600");
                this.cmbBps.Items.Add("115200");

                this.cmbDataBit.Items.Clear();
                this.cmbDataBit.Items.Add("7");
                this.cmbDataBit.Items.Add("8");
            }

        }
 
        private void SaveInMSD701AMP()
        {
            this.RSCommunication.Mode.TrySetValue(this.cmbRS_Func.SelectedIndex);

            // The casts assume each combo's item order matches the numeric values of its enum.
            // Data bits are mapped explicitly instead: index 0 becomes Bit_7 and any other index
            // becomes Bit_8.
            BaudRate baudRate =  (BaudRate)this.cmbBps.SelectedIndex;
            DataBit dataBit = this.cmbDataBit.SelectedIndex == 0 ? DataBit.Bit_7 : DataBit.Bit_8;
            ParityCheck parityCheck = (ParityCheck)this.cmbParity.SelectedIndex;
            StopBit stopBit = (StopBit)this.cmbStopBit.SelectedIndex;

            this.RSCommunication.Format.BaudRate = baudRate;
            this.RSCommunication.Format.DataBits = dataBit;
            this.RSCommunication.Format.Parity = parityCheck;
            this.RSCommunication.Format.StopBits = stopBit;
        }

        private void SaveInMSD54Series()
        {
            this.RSCommunication.Mode.TrySetValue(this.cmbRS_Func.SelectedIndex);

            int format;
            int baudRate = this.cmbBps.SelectedIndex;
            int dataBit = this.cmbDataBit.SelectedIndex;
            int parityCheck = this.cmbParity.SelectedIndex;
            int stopBit = this.cmbStopBit.SelectedIndex;


            // Packs the four indexes into the single Parameter value. For example, baud index 1,
            // data bit 1, parity 0 and stop bit 0 give 12 + 6 = 18.
            JoinFormat(out format, baudRate, dataBit, parityCheck, stopBit);
            this.RSCommunication.Format.Parameter = format;
        }

        private void DispalyInMSD701AMP()
        {

            int rs_mode = this.RSCommunication.Mode.Value;
            this.cmbRS_Func.SelectedIndex = rs_mode;
            // A fixed range means the mode cannot be changed, so the combo is locked after the
            // value is shown.
            if (this.RSCommunication.Mode.Range.IsFixedValue())
            {
                this.cmbRS_Func.Enabled = false;
            }

            this.cmbBps.SelectedIndex = (int) this.RSCommunication.Format.BaudRate;
            this.cmbDataBit.SelectedIndex = (this.RSCommunication.Format.DataBits == DataBit.Bit_7) ? 0 : 1;
            this.cmbParity.SelectedIndex = (int) this.RSCommunication.Format.Parity;
            this.cmbStopBit.SelectedIndex = (int) this.RSCommunication.Format.StopBits;
        }

        private void DispalyInMSD54Series()
        {
            int rs_mode = this.RSCommunication.Mode.Value;
            this.cmbRS_Func.SelectedIndex = rs_mode;
            if (this.RSCommunication.Mode.Range.IsFixedValue())
            {
                this.cmbRS_Func.Enabled = false;
            }

            // With the four designer baud items, valid Parameter values run from 0 to 47. A larger
            // or negative value yields an index that setting SelectedIndex rejects with an
            // exception.
            int parameter = this.RSCommunication.Format.Parameter;

            int baudRate;
            int dataBit;
            int parityCheck;
            int stopBit;
            this.SplitFormat(parameter, out baudRate, out dataBit, out parityCheck, out stopBit);
        
            this.cmbBps.SelectedIndex = baudRate;

            this.cmbDataBit.SelectedIndex = dataBit;
            this.cmbParity.SelectedIndex = parityCheck;
            this.cmbStopBit.SelectedIndex = stopBit;
        }
 
        #endregion
    }
}
