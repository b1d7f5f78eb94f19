/*
 * Edits CEC display power control for a ControlCEC object. This covers the no-reply behaviour,
 * chosen with two radio buttons, and up to eight PanelCECOutputs child panels, one per output.
 * Initialize pairs the eight fixed child panels with ControlCEC.CECOutputs by position and sorts
 * them into HDMI, HDBaseT and unused lists; it also lists the HDMI and HDBaseT outputs separately.
 * LinkData stores the ControlCEC and runs Display, which rebuilds these lists, links each panel to
 * the output of the same rank within its type, and labels each panel with the output's Tag or with
 * a generated name. Save and CheckParameter skip hidden or disabled panels. Child update events
 * are forwarded as RequestUpDateData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace CmdEditProgram
{
    partial class PanelCECOutput : System.Windows.Forms.UserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelCECOutput));
            this.pnlCEC = new System.Windows.Forms.Panel();
            this.grpPowerControl = new System.Windows.Forms.GroupBox();
            this.panelCECOutputs4B = new CmdEditProgram.PanelCECOutputs();
            this.panelCECOutputs3B = new CmdEditProgram.PanelCECOutputs();
            this.panelCECOutputs2B = new CmdEditProgram.PanelCECOutputs();
            this.panelCECOutputs4 = new CmdEditProgram.PanelCECOutputs();
            this.panelCECOutputs1B = new CmdEditProgram.PanelCECOutputs();
            this.panelCECOutputs2 = new CmdEditProgram.PanelCECOutputs();
            this.panelCECOutputs3 = new CmdEditProgram.PanelCECOutputs();
            this.panelCECOutputs1 = new CmdEditProgram.PanelCECOutputs();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoStop = new System.Windows.Forms.RadioButton();
            this.rdoStay = new System.Windows.Forms.RadioButton();
            this.pnlCEC.SuspendLayout();
            this.grpPowerControl.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCEC
            // 
            resources.ApplyResources(this.pnlCEC, "pnlCEC");
            this.pnlCEC.Controls.Add(this.grpPowerControl);
            this.pnlCEC.Controls.Add(this.GroupBox2);
            this.pnlCEC.Name = "pnlCEC";
            this.pnlCEC.TabStop = true;
            // 
            // grpPowerControl
            // 
            resources.ApplyResources(this.grpPowerControl, "grpPowerControl");
            this.grpPowerControl.Controls.Add(this.panelCECOutputs4B);
            this.grpPowerControl.Controls.Add(this.panelCECOutputs3B);
            this.grpPowerControl.Controls.Add(this.panelCECOutputs2B);
            this.grpPowerControl.Controls.Add(this.panelCECOutputs4);
            this.grpPowerControl.Controls.Add(this.panelCECOutputs1B);
            this.grpPowerControl.Controls.Add(this.panelCECOutputs2);
            this.grpPowerControl.Controls.Add(this.panelCECOutputs3);
            this.grpPowerControl.Controls.Add(this.panelCECOutputs1);
            this.grpPowerControl.Name = "grpPowerControl";
            this.grpPowerControl.TabStop = false;
            // 
            // panelCECOutputs4B
            // 
            resources.ApplyResources(this.panelCECOutputs4B, "panelCECOutputs4B");
            this.panelCECOutputs4B.LabelText = "OUT 1";
            this.panelCECOutputs4B.Name = "panelCECOutputs4B";
            // 
            // panelCECOutputs3B
            // 
            resources.ApplyResources(this.panelCECOutputs3B, "panelCECOutputs3B");
            this.panelCECOutputs3B.LabelText = "OUT 1";
            this.panelCECOutputs3B.Name = "panelCECOutputs3B";
            // 
            // panelCECOutputs2B
            // 
            resources.ApplyResources(this.panelCECOutputs2B, "panelCECOutputs2B");
            this.panelCECOutputs2B.LabelText = "OUT 1";
            this.panelCECOutputs2B.Name = "panelCECOutputs2B";
            // 
            // panelCECOutputs4
            // 
            resources.ApplyResources(this.panelCECOutputs4, "panelCECOutputs4");
            this.panelCECOutputs4.LabelText = "OUT 1";
            this.panelCECOutputs4.Name = "panelCECOutputs4";
            // 
            // panelCECOutputs1B
            // 
            resources.ApplyResources(this.panelCECOutputs1B, "panelCECOutputs1B");
            this.panelCECOutputs1B.LabelText = "OUT 1";
            this.panelCECOutputs1B.Name = "panelCECOutputs1B";
            // 
            // panelCECOutputs2
            // 
            resources.ApplyResources(this.panelCECOutputs2, "panelCECOutputs2");
            this.panelCECOutputs2.LabelText = "OUT 1";
            this.panelCECOutputs2.Name = "panelCECOutputs2";
            // 
            // panelCECOutputs3
            // 
            resources.ApplyResources(this.panelCECOutputs3, "panelCECOutputs3");
            this.panelCECOutputs3.LabelText = "OUT 1";
            this.panelCECOutputs3.Name = "panelCECOutputs3";
            // 
            // panelCECOutputs1
            // 
            resources.ApplyResources(this.panelCECOutputs1, "panelCECOutputs1");
            this.panelCECOutputs1.LabelText = "OUT 1";
            this.panelCECOutputs1.Name = "panelCECOutputs1";
            // 
            // GroupBox2
            // 
            resources.ApplyResources(this.GroupBox2, "GroupBox2");
            this.GroupBox2.Controls.Add(this.rdoStop);
            this.GroupBox2.Controls.Add(this.rdoStay);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.TabStop = false;
            // 
            // rdoStop
            // 
            resources.ApplyResources(this.rdoStop, "rdoStop");
            this.rdoStop.Name = "rdoStop";
            this.rdoStop.TabStop = true;
            this.rdoStop.UseVisualStyleBackColor = true;
            // 
            // rdoStay
            // 
            resources.ApplyResources(this.rdoStay, "rdoStay");
            this.rdoStay.Checked = true;
            this.rdoStay.Name = "rdoStay";
            this.rdoStay.TabStop = true;
            this.rdoStay.UseVisualStyleBackColor = true;
            // 
            // PanelCECOutput
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlCEC);
            this.Name = "PanelCECOutput";
            this.Load += new System.EventHandler(this.PanelCECOutput_Load);
            this.pnlCEC.ResumeLayout(false);
            this.grpPowerControl.ResumeLayout(false);
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
        internal System.Windows.Forms.Panel pnlCEC;
        internal System.Windows.Forms.GroupBox grpPowerControl;
        internal System.Windows.Forms.GroupBox GroupBox2;
        /// <summary>
        /// rdoStay is checked by the designer, so Stay is shown until
        /// DisplayProcessingNoReplyRadioButton runs.
        /// </summary>
        internal System.Windows.Forms.RadioButton rdoStop;
        internal System.Windows.Forms.RadioButton rdoStay;
        /// <summary>
        /// Initialize orders these panels as 1 to 4, then 1B to 4B. That list position, not the
        /// name, decides which ControlCEC output index each panel is compared with.
        /// </summary>
        private PanelCECOutputs panelCECOutputs4B;
        private PanelCECOutputs panelCECOutputs3B;
        private PanelCECOutputs panelCECOutputs2B;
        private PanelCECOutputs panelCECOutputs4;
        private PanelCECOutputs panelCECOutputs1B;
        private PanelCECOutputs panelCECOutputs2;
        private PanelCECOutputs panelCECOutputs3;
        private PanelCECOutputs panelCECOutputs1;
    }

    partial class PanelCECOutput : System.Windows.Forms.UserControl
    {
        #region Property
        /// <summary>
        /// This is null until LinkData runs. Display, Save and CheckParameter use it without a null
        /// check, so LinkData must be called first.
        /// </summary>
        private ControlCEC ControlCEC { get; set; }
      
        private List<PanelCECOutputs> PanelCECOutputs { get; set; }

        /// <summary>
        /// Built by AssiggnPanelCECOutputsHDMIsOrHDbaseTs, which puts each of the eight panels into
        /// at most one of these three lists. All three lists are recreated on every Initialize.
        /// </summary>
        private List<PanelCECOutputs> PanelHDMIOutputList { get; set; }
        private List<PanelCECOutputs> PanelHDBaseTOutputList { get; set; }
        private List<PanelCECOutputs> PanelCECOutputOfUnUses { get; set; }

        /// <summary>
        /// These hold every output of each type in CECOutputs order, not only the first eight, except
        /// HDBaseT outputs among the first eight whose connector OptionOutputConnectors marks as not
        /// HDBaseT. They are paired by rank with the panel lists.
        /// </summary>
        private List<CECOutput> CECOutputOfHDMIs { get; set; }
        private List<CECOutput> CECOutputOfHDBaseTs { get; set; }

        /// <summary>
        /// Read only during Initialize and indexed by output index / 2, so it must be assigned
        /// before LinkData and before Load to affect the layout. When it is null, no HDBaseT panel
        /// is filtered out.
        /// </summary>
        public OptionOutputConnectorType[] OptionOutputConnectors { get; set; }

        #endregion
      
        #region Constructor

        public PanelCECOutput()
        {
            InitializeComponent();   
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Validates first, then writes the no-reply value and saves each active panel, HDMI panels
        /// before HDBaseT panels. It stops and returns false at the first panel that fails, leaving
        /// the values already written in place.
        /// </summary>
        public bool Save()
        {
            if (CheckParameter() == false)
            {
                return false;
            }

            int proccessNoReply = this.rdoStop.Checked ? (int)DisplayProccessingNoReply.Stop : (int)DisplayProccessingNoReply.Stay;
            this.ControlCEC.ProcessingNoReply.TrySetValue(proccessNoReply);

            foreach (PanelCECOutputs panelCECOutputs in this.PanelHDMIOutputList)
            {
                if (CanIgnorePanel(panelCECOutputs))
                {
                    continue;
                }

                if (panelCECOutputs.Save() == false)
                {
                    return false;
                }
            }


            foreach (PanelCECOutputs panelCECOutputs in this.PanelHDBaseTOutputList)
            {
                if (CanIgnorePanel(panelCECOutputs))
                {
                    continue;
                }

                if (panelCECOutputs.Save() == false)
                {
                    return false;
                }
            }

         


            return true;
        }

        /// <summary>
        /// Display rebuilds all panel and output lists from the new ControlCEC before showing
        /// anything.
        /// </summary>
        public void LinkData(ControlCEC controlCEC)
        {
            this.ControlCEC = controlCEC;
            this.Display();
        }

        #endregion

        #region Event Method

        /// <summary>
        /// Initialize runs again here so that SetEventHandler sees the current lists. Only panels
        /// whose Visible is true at that moment get their RequestUpDateData forwarded.
        /// </summary>
        private void PanelCECOutput_Load(object sender, EventArgs e)
        {
            this.Initialize();   
            this.SetEventHandler();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds all lists from scratch on every call. If ControlCEC is still null, the panel
        /// and output lists stay empty, so later loops do nothing.
        /// </summary>
        private void Initialize()
        {
            //임시적으로 8개의 출력단을 표시한다.
            this.PanelCECOutputs = new List<PanelCECOutputs>()
        {
              this.panelCECOutputs1, this.panelCECOutputs2, this.panelCECOutputs3, this.panelCECOutputs4
              ,this.panelCECOutputs1B, this.panelCECOutputs2B, this.panelCECOutputs3B, this.panelCECOutputs4B
        };



            // Panel assignment needs PanelCECOutputs to be filled first, because it returns early
            // when that list is null.
            this.AssiggnPanelCECOutputsHDMIsOrHDbaseTs();
            this.AssiggnCECOutputsHDMIsOrHDbaseTs();
        }

        private void Display()
        {
            this.Initialize();
            this.DisplayProcessingNoReplyRadioButton();
            this.DisplayCECOutputControls();
        }

        /// <summary>
        /// Any value other than Stop is shown as Stay.
        /// </summary>
        private void DisplayProcessingNoReplyRadioButton()
        {
            if (this.ControlCEC.ProcessingNoReply.Value == (int)DisplayProccessingNoReply.Stop)
            {
                this.rdoStop.Checked = true;
                return;
            }

            this.rdoStay.Checked = true;
        }

        /// <summary>
        /// If any output has a non-empty Tag, every panel is labelled from its output's Tag.
        /// Otherwise generated OUT names are used.
        /// </summary>
        private void DisplayCECOutputControls()
        {
            if (this.IsNeededSpecificText())
            {
                this.ChangeTextToCECOutputControlsBySpecific();
                this.HiddenUnUsePanelCECOutput();
                return;
            }

            this.ChangeTextToCECOutputControlsByTypical();
        }

        

        /// <summary>
        /// Panels are paired with outputs by rank within their type, not by the position that put
        /// them in the list. Surplus HDMI panels are disabled and surplus HDBaseT panels are
        /// hidden, and CanIgnorePanel skips both when saving.
        /// </summary>
        private void ChangeTextToCECOutputControlsBySpecific()
        {
            for (int iteratorForHDMI = 0; iteratorForHDMI <= this.PanelHDMIOutputList.Count - 1; iteratorForHDMI++)
            {

                if ((this.CECOutputOfHDMIs.Count - 1) < iteratorForHDMI)
                {
                    this.PanelHDMIOutputList[iteratorForHDMI].Enabled = false;
                    continue;
                    
                }

                CECOutput cecOutput = this.CECOutputOfHDMIs[iteratorForHDMI];
                this.PanelHDMIOutputList[iteratorForHDMI].LinkData(cecOutput);
                this.PanelHDMIOutputList[iteratorForHDMI].LabelText = cecOutput.Tag;

            }

            for (int iteratorForHDBaseT = 0; iteratorForHDBaseT <= this.PanelHDBaseTOutputList.Count - 1; iteratorForHDBaseT++)
            {
                if ((this.CECOutputOfHDBaseTs.Count - 1) < iteratorForHDBaseT)
                {
                    this.PanelHDBaseTOutputList[iteratorForHDBaseT].Visible = false;
                    continue;

                }

                CECOutput cecOutput = this.CECOutputOfHDBaseTs[iteratorForHDBaseT];
                this.PanelHDBaseTOutputList[iteratorForHDBaseT].LinkData(cecOutput);
                this.PanelHDBaseTOutputList[iteratorForHDBaseT].LabelText = cecOutput.Tag;
            }
        }

        /// <summary>
        /// When any HDBaseT output exists, HDMI labels get an A suffix and HDBaseT labels a B
        /// suffix. Otherwise HDMI labels are plain numbers.
        /// </summary>
        private void ChangeTextToCECOutputControlsByTypical()
        {
            if (this.HasHDBaseT())
            {
                this.DisplayInHasHDBaseT();
                return;
            }

            this.DisplayInOnlyHDMI();
        }

        private void DisplayInHasHDBaseT()
        {
            this.LinkDataToPanelCECOutputOfHDMIsInHasHDBaseT();
            this.LinkDataToPanelCECOutputOfHDBaseTs();
            this.HiddenUnUsePanelCECOutput();
        }

        /// <summary>
        /// Example: outputs HDMI, HDBaseT, HDMI, HDBaseT put panels 1 and 3 in the HDMI list. Panel
        /// 3 is linked to the second HDMI output and labelled STR_OUT + "2A". Surplus panels are
        /// hidden but still labelled.
        /// </summary>
        private void LinkDataToPanelCECOutputOfHDMIsInHasHDBaseT()
        {
            for (int iterator = 0; iterator <= this.PanelHDMIOutputList.Count - 1; iterator++)
            {
                if ((this.CECOutputOfHDMIs.Count - 1) < iterator)
                {
                    this.PanelHDMIOutputList[iterator].Visible = false;
                }
                else
                {
                    CECOutput cecOutput = this.CECOutputOfHDMIs[iterator];
                    this.PanelHDMIOutputList[iterator].LinkData(cecOutput);
                }

                int panelNumber = iterator + 1;
                this.PanelHDMIOutputList[iterator].LabelText = CmdEditProgram.Properties.Resources.STR_OUT + panelNumber.ToString() + "A";
            }

        }

        /// <summary>
        /// Same pairing as above, but here surplus panels are disabled rather than hidden, and
        /// labels have no suffix.
        /// </summary>
        private void LinkDataToPanelCECOutputOfHDMIsInOnlyHDMI()
        {
            for (int iterator = 0; iterator <= this.PanelHDMIOutputList.Count - 1; iterator++)
            {
                if ((this.CECOutputOfHDMIs.Count - 1) < iterator)
                {
                    this.PanelHDMIOutputList[iterator].Enabled = false;
                }
                else
                {
                    CECOutput cecOutput = this.CECOutputOfHDMIs[iterator];
                    this.PanelHDMIOutputList[iterator].LinkData(cecOutput);
                }

                int panelNumber = iterator + 1;
                this.PanelHDMIOutputList[iterator].LabelText = CmdEditProgram.Properties.Resources.STR_OUT + panelNumber.ToString();
            }
        }

        /// <summary>
        /// The k-th HDBaseT panel gets the k-th HDBaseT output and is labelled STR_OUT + (k) + "B".
        /// </summary>
        private void LinkDataToPanelCECOutputOfHDBaseTs()
        {
            for (int iterator = 0; iterator <= this.PanelHDBaseTOutputList.Count - 1; iterator++)
            {

                if ((this.CECOutputOfHDBaseTs.Count - 1) < iterator)
                {
                    this.PanelHDBaseTOutputList[iterator].Visible = false;
                }
                else
                {
                    CECOutput cecOutput = this.CECOutputOfHDBaseTs[iterator];
                    this.PanelHDBaseTOutputList[iterator].LinkData(cecOutput);
                }

                int panelNumber = iterator + 1;
                this.PanelHDBaseTOutputList[iterator].LabelText = CmdEditProgram.Properties.Resources.STR_OUT + panelNumber.ToString() + "B";
            }
        }

        private List<CECOutput> GetHDMIOutputList()
        {
            List<CECOutput> HDMIOutputs = new List<CECOutput>();
            foreach (CECOutput cecOutput in this.ControlCEC.CECOutputs)
            {
                if (cecOutput.ChannelType == ChannelType.HDMI)
                {
                    HDMIOutputs.Add(cecOutput);
                }
            }

            return HDMIOutputs;
        }

        private List<CECOutput> GetHDBaseTOutputList()
        {
            List<CECOutput> HDBaseTOutputs = new List<CECOutput>();

            foreach (CECOutput cecOutput in this.ControlCEC.CECOutputs)
            {
                if (cecOutput.ChannelType == ChannelType.HDBaseT)
                {
                    HDBaseTOutputs.Add(cecOutput);
                }
            }

            return HDBaseTOutputs;
        }

        private void AssignPanelToHDMIOutput(List<CECOutput> HDMIOutputs)
        {
            for (int iterator = 0; iterator <= HDMIOutputs.Count - 1; iterator++)
            {
                PanelHDMIOutputList.Add(this.PanelCECOutputs[iterator]);

                int channelNumber = iterator + 1;
                this.LinkDataPanelHDMIOutputs(channelNumber,HDMIOutputs[iterator]);
            }
        }

        private void LinkDataPanelHDMIOutputs(int channelNumber, CECOutput cecOutput)
        {
            int index = (channelNumber - 1);
            this.PanelHDMIOutputList[index].LinkData(cecOutput);
        }

        private void DisplayInOnlyHDMI()
        {
            this.LinkDataToPanelCECOutputOfHDMIsInOnlyHDMI();
            this.HiddenUnUsePanelCECOutput();

            
        }



        private void HiddenUnUsePanelCECOutput()
        {
            for(int iterator = 0; iterator <= this.PanelCECOutputOfUnUses.Count - 1;iterator ++)
            {
                this.PanelCECOutputOfUnUses[iterator].Visible = false; 
            }
        }

        /// <summary>
        /// Scans every output, including those past the eighth panel or filtered out by
        /// OptionOutputConnectors.
        /// </summary>
        private bool HasHDBaseT()
        {

            foreach (CECOutput cecOutput in this.ControlCEC.CECOutputs)
            {
                if (cecOutput.ChannelType == ChannelType.HDBaseT)
                {
                    return true; 
                }
            }


            return false; 
        }

        /// <summary>
        /// The two radio buttons share GroupBox2, so clicking rdoStop unchecks rdoStay and raises
        /// its CheckedChanged. One handler therefore covers both buttons.
        /// </summary>
        private void SetEventHandler()
        {
            this.rdoStay.CheckedChanged += new EventHandler(this.RequestUpdateEvent);

            foreach (PanelCECOutputs panelCECOutput in this.PanelHDMIOutputList)
            {
                if (panelCECOutput.Visible)
                {
                    panelCECOutput.RequestUpDateData += new EventHandler(this.RequestUpdateEvent);
                }
            }

            foreach (PanelCECOutputs panelCECOutput in this.PanelHDBaseTOutputList)
            {
                if (panelCECOutput.Visible)
                {
                    panelCECOutput.RequestUpDateData += new EventHandler(this.RequestUpdateEvent);
                }
            }
        }

        /// <summary>
        /// Forwards the event with the original sender, or does nothing when there is no
        /// subscriber.
        /// </summary>
        private void RequestUpdateEvent(object sender, EventArgs e)
        {
            if (RequestUpDateData == null)
            {
                return;
            }
            RequestUpDateData(sender, e);
        }

        public event EventHandler RequestUpDateData;

        /// <summary>
        /// Hidden panels and disabled panels are both treated as having no output to save or check.
        /// </summary>
        private bool CanIgnorePanel(PanelCECOutputs panel)
        {
            if (panel.Visible == false)
            {
                return true;
            }


            if (panel.Enabled == false)
            {
                return true;
            }


            return false;

        }


        #endregion

        /// <summary>
        /// Walks the eight panels by index against CECOutputs. A panel with no output, or an
        /// HDBaseT output whose connector is not HDBaseT, goes to the unused list; any other panel
        /// goes to the list for its output's type. Example: with five outputs, panels at indexes 5
        /// to 7 (2B, 3B, 4B) are unused.
        /// </summary>
        private void AssiggnPanelCECOutputsHDMIsOrHDbaseTs()
        {
            this.PanelHDMIOutputList = new List<PanelCECOutputs>();
            this.PanelHDBaseTOutputList = new List<PanelCECOutputs>();
            this.PanelCECOutputOfUnUses = new List<PanelCECOutputs>();

            if (this.PanelCECOutputs == null)
            {
                return;
            }

            if (this.ControlCEC == null)
            {
                return;
            }

            for (int index = 0; index <= this.PanelCECOutputs.Count - 1; index++)
            {
                if ((this.ControlCEC.CECOutputs.Count - 1) < index)
                {
                    this.PanelCECOutputOfUnUses.Add(this.PanelCECOutputs[index]);
                    continue;
                }

                ChannelType channelType = this.ControlCEC.CECOutputs[index].ChannelType;
                if (this.OptionOutputConnectors != null)
                {
                    // index / 2 is integer division, so indexes 0 and 1 read connector 0 and
                    // indexes 4 and 5 read connector 2. The array needs an entry for every index /
                    // 2 reached, or indexing throws.
                    int v = (int) Math.Ceiling((decimal) (index / 2));
                    if (this.OptionOutputConnectors[v] != OptionOutputConnectorType.HDBaseT
                        && channelType == ChannelType.HDBaseT)
                    {
                        
                        this.PanelCECOutputOfUnUses.Add(this.PanelCECOutputs[index]);
                        continue;
                    }
                }

                // Every output type other than HDMI lands in the HDBaseT panel list here.
                if (this.ControlCEC.CECOutputs[index].ChannelType == ChannelType.HDMI)
                {
                    this.PanelHDMIOutputList.Add(this.PanelCECOutputs[index]);
                }
                else
                {
                    this.PanelHDBaseTOutputList.Add(this.PanelCECOutputs[index]);
                }
            }
        }

        /// <summary>
        /// Outputs of types other than HDMI and HDBaseT are left out of both lists. The order
        /// follows CECOutputs, which the rank pairing relies on.
        /// </summary>
        private void AssiggnCECOutputsHDMIsOrHDbaseTs()
        {
            this.CECOutputOfHDMIs = new List<CECOutput>();
            this.CECOutputOfHDBaseTs = new List<CECOutput>();

            if (this.ControlCEC == null)
            {
                return;
            }

            int outputIndex = 0;
            foreach (CECOutput cecOutput in this.ControlCEC.CECOutputs)
            {
                if (cecOutput.ChannelType == ChannelType.HDMI)
                {
                    this.CECOutputOfHDMIs.Add(cecOutput);
                }
                else if (cecOutput.ChannelType == ChannelType.HDBaseT
                    && (this.OptionOutputConnectors == null
                        || outputIndex > this.PanelCECOutputs.Count - 1
                        || this.OptionOutputConnectors[outputIndex / 2] == OptionOutputConnectorType.HDBaseT))
                {
                    this.CECOutputOfHDBaseTs.Add(cecOutput);
                }
                outputIndex++;
              
            }
        }

        /// <summary>
        /// Returns true at the first output with a non-null, non-empty Tag.
        /// </summary>
        private bool IsNeededSpecificText()
        {
            foreach (CECOutput cecOutput in this.ControlCEC.CECOutputs)
            {
                if (string.IsNullOrEmpty(cecOutput.Tag))
                {
                    continue;
                }

                return true;
            }

            return false; 
        }

        /// <summary>
        /// Asks each active panel to validate, HDMI panels before HDBaseT panels. The first false
        /// stops the scan and is returned, and Save writes nothing in that case.
        /// </summary>
        public bool CheckParameter()
        {

            int proccessNoReply = this.rdoStop.Checked ? (int)DisplayProccessingNoReply.Stop : (int)DisplayProccessingNoReply.Stay;
            if (this.ControlCEC.ProcessingNoReply.CanSetValue(proccessNoReply) == false)
            {
                return false;
            }

            foreach (PanelCECOutputs panelCECOutputs in this.PanelHDMIOutputList)
            {
                if (CanIgnorePanel(panelCECOutputs))
                {
                    continue;
                }

                if (panelCECOutputs.CheckParameter() == false)
                {
                    return false;
                }
            }

            foreach (PanelCECOutputs panelCECOutputs in this.PanelHDBaseTOutputList)
            {
                if (CanIgnorePanel(panelCECOutputs))
                {
                    continue;
                }

                if (panelCECOutputs.CheckParameter() == false)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
