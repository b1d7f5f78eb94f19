/*
 * Shows one tab page per communication port, removes the pages for ports the linked settings lack,
 * and links each remaining page's panel to its port settings. The constructor builds a fixed table
 * from port type to tab page by position. Load collects the panels and forwards their update
 * requests. LinkedData has to run after Load, because it indexes the panel list that Load fills.
 * Ports are matched by table position, so the table, the panel list and the settings array must
 * all follow the same order.
 */
namespace CmdEditProgram
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using GeneralPurposeClass;

    internal partial class TabRSCommunication : UserControl
    {
        /// <summary>
        /// Filled on Load with the panels whose names end in a number.
        /// LinkDataToPanelRSCommunications and GetUsedPanelRSCommunications index it by pair-table
        /// position, so entry i must be the panel on the table's page i.
        /// </summary>
        private List<PanelRSCommunication> PanelRSCommunicationList { get; set; }
        /// <summary>
        /// Set by LinkedData. Until then GetUsedPorts and every method built on it throw.
        /// </summary>
        private RSCommunication[] UnitRSCommunication { get; set; }
        /// <summary>
        /// Holds page references taken while all 16 pages exist, so later page removal doesn't
        /// shift its positions.
        /// </summary>
        private List<KeyValuePair<PortType, TabPage>> PortTypeTabPagePairs { get; set; }

        public event EventHandler RequestUpdate;

        public TabRSCommunication()
        {
            this.InitializeComponent();
            // Runs before any page is removed, because the table is built from TabPages indexes 0
            // to 15.
            this.PortTypeTabPagePairs = this.GetPortTypeTabPagePairs();
        }

        public bool Save()
        {
            // Every panel is validated before any is saved, so one failing panel leaves all panels
            // unsaved.
            if (!this.CheckParameter()) return false;
            foreach (Control itemControl in this.TabRS.GetInnerControlAll())
            {
                if (itemControl is PanelRSCommunication panelRSCommunication)
                {
                    panelRSCommunication.Save();
                }
            }
            return true;
        }

        public bool CheckParameter()
        {
            foreach (Control itemControl in this.TabRS.GetInnerControlAll())
            {
                if (!(itemControl is PanelRSCommunication panelRSCommunication)) continue;
                // Stops at the first panel that fails, so later panels are not checked.
                if (!panelRSCommunication.CheckParameter()) return false;
            }
            return true;
        }

        public void LinkedData(RSCommunication[] unitRSCommunication, string productName)
        {
            this.UnitRSCommunication = unitRSCommunication;
            this.SetControl(productName);
        }

        public void SetName(int index, string Name)
        {
            // The index counts only the pages left after RemoveUnUsedPage. If RS1 was removed,
            // index 0 is the RS2 page.
            this.TabRS.TabPages[index].Text = Name;
        }

        /// <summary>
        /// shareStart and shareLast are inclusive positions among the used panels, not table
        /// positions. With used panels for RS1, OUT1B_LAN and OUT5, the values 1 and 2 disable the
        /// OUT1B_LAN and OUT5 panels. A position past the end throws ArgumentOutOfRangeException.
        /// </summary>
        public void ShardFunction(int sharedIndex, int shareStart, int shareLast)
        {
            var usedPanelRSCommunications = this.GetUsedPanelRSCommunications();
            for (int i = shareStart; i <= shareLast; i++)
            {
                usedPanelRSCommunications[i].DisableFunction();
            }
        }

        private void SetControl(string productName)
        {
            this.RemoveUnUsedPage();
            this.LinkDataToPanelRSCommunications(productName);
        }

        private void SetPanelRSCommunicationList()
        {
            this.PanelRSCommunicationList = new List<PanelRSCommunication>();
            foreach (Control itemControl in this.TabRS.GetInnerControlAll())
            {
                if (!(itemControl is PanelRSCommunication panelRSCommunication)) continue;
                if (panelRSCommunication.Name.IndexOf("panelRSCommunication") < 0) continue;
                // The number after the prefix becomes Index, replacing the designer's 0, so
                // panelRSCommunication7 gets 7. Names with no number are skipped.
                if (!(int.TryParse(panelRSCommunication.Name.Replace("panelRSCommunication", ""), out int selectedIndex))) continue;
                panelRSCommunication.Index = selectedIndex;
                this.PanelRSCommunicationList.Add(panelRSCommunication);
            }
        }

        private void LinkDataToPanelRSCommunications(string productName)
        {
            var usedIndexes = this.GetUsedIndexes();
            // Position k of the settings array goes to the panel at the k-th used table position.
            // For ports RS2 and OUT1B_LAN, usedIndexes is [1, 7], so panel 1 gets element 0 and
            // panel 7 gets element 1. This holds only if the array lists ports in table order.
            // With a duplicate port type, the array has more elements than indexes, and the extra
            // elements are never linked.
            for (int index = 0; index <= usedIndexes.Count - 1; index++)
            {
                int pictureBoxIndex = usedIndexes[index];
                this.PanelRSCommunicationList[pictureBoxIndex].LinkedData(this.UnitRSCommunication[index], productName);
            }
        }

        private void TabRSCommunication_Load(object sender, EventArgs e)
        {
            this.SetPanelRSCommunicationList();
            this.SetEventHandler();
        }

        private void SetEventHandler()
        {
            foreach (Control itemControl in this.TabRS.GetInnerControlAll())
            {
                if (itemControl is PanelRSCommunication panelRSCommunication)
                {
                    // Panel requests go out through this control's RequestUpdate with the panel as
                    // sender.
                    panelRSCommunication.RequestUpdate += new EventHandler(this.RequestUpdateEvent);
                }
            }
        }

        private void RequestUpdateEvent(object sender, EventArgs e)
        {
            // With no subscribers the request is dropped.
            this.RequestUpdate?.Invoke(sender, e);
        }

        private void TabRS_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void RemoveUnUsedPage()
        {
            // Removes every page whose port type is absent from the settings array. The table
            // keeps references to these pages.
            foreach (var tabPage in this.GetUnUsedPages())
            {
                this.TabRS.TabPages.Remove(tabPage);
            }
        }

        private List<TabPage> GetUsedPages()
        {
            var portTypeTabPagePairs = this.PortTypeTabPagePairs;
            var usedPorts = this.GetUsedPorts();
            var usedTabPages = portTypeTabPagePairs.Where(s => usedPorts.Contains(s.Key)).Select(s => s.Value).ToList();
            return usedTabPages;
        }

        private List<TabPage> GetUnUsedPages()
        {
            var portTypeTabPagePairs = this.PortTypeTabPagePairs;
            var usedPorts = this.GetUsedPorts();
            var usedTabPages = portTypeTabPagePairs.Where(s => !usedPorts.Contains(s.Key)).Select(s => s.Value).ToList();
            return usedTabPages;
        }

        private List<int> GetUsedIndexes()
        {
            var usedIndexes = new List<int>();
            var usedPorts = this.GetUsedPorts();
            var portTypeTabPagePairs = this.PortTypeTabPagePairs;
            // Indexes come out in ascending table order, whatever order the settings array uses.
            for (int i = 0; i <= portTypeTabPagePairs.Count - 1; i++)
            {
                if (usedPorts.Contains(portTypeTabPagePairs[i].Key))
                {
                    usedIndexes.Add(i);
                }
            }
            return usedIndexes;
        }
        private List<PortType> GetUsedPorts()
        {
            // Select on a null array throws ArgumentNullException, so this fails if LinkedData has
            // not run yet.
            var usedPorts = this.UnitRSCommunication.Select(s => s.PortType).ToList();
            return usedPorts;
        }

        private List<PanelRSCommunication> GetUsedPanelRSCommunications()
        {
            var usedPanelRSCommunications = new List<PanelRSCommunication>();
            var usedIndexes = this.GetUsedIndexes();
            for (int i = 0; i <= usedIndexes.Count - 1; i++)
            {
                int index = usedIndexes[i];
                // Maps table positions to panels, so the panel list must line up with the table.
                usedPanelRSCommunications.Add(this.PanelRSCommunicationList[index]);
            }
            return usedPanelRSCommunications;
        }

        private List<KeyValuePair<PortType, TabPage>> GetPortTypeTabPagePairs()
        {
            // Positions follow the designer's page order. Reordering the pages or these entries
            // alone pairs ports with the wrong pages and panels.
            var portTypeTabPagePairs = new List<KeyValuePair<PortType, TabPage>>
            {
                new KeyValuePair<PortType, TabPage>(PortType.RS1, this.TabRS.TabPages[0]),
                new KeyValuePair<PortType, TabPage>(PortType.RS2, this.TabRS.TabPages[1]),
                new KeyValuePair<PortType, TabPage>(PortType.OUT1B_RS, this.TabRS.TabPages[2]),
                new KeyValuePair<PortType, TabPage>(PortType.OUT2B_RS, this.TabRS.TabPages[3]),
                new KeyValuePair<PortType, TabPage>(PortType.OUT3B_RS, this.TabRS.TabPages[4]),
                new KeyValuePair<PortType, TabPage>(PortType.OUT4B_RS, this.TabRS.TabPages[5]),
                new KeyValuePair<PortType, TabPage>(PortType.IN8_RS, this.TabRS.TabPages[6]),
                new KeyValuePair<PortType, TabPage>(PortType.OUT1B_LAN, this.TabRS.TabPages[7]),
                new KeyValuePair<PortType, TabPage>(PortType.OUT2B_LAN, this.TabRS.TabPages[8]),
                new KeyValuePair<PortType, TabPage>(PortType.OUT3B_LAN, this.TabRS.TabPages[9]),
                new KeyValuePair<PortType, TabPage>(PortType.OUT4B_LAN, this.TabRS.TabPages[10]),
                new KeyValuePair<PortType, TabPage>(PortType.OUT5, this.TabRS.TabPages[11]),
                new KeyValuePair<PortType, TabPage>(PortType.OUT6, this.TabRS.TabPages[12]),
                new KeyValuePair<PortType, TabPage>(PortType.OUT7, this.TabRS.TabPages[13]),
                new KeyValuePair<PortType, TabPage>(PortType.OUT8, this.TabRS.TabPages[14]),
                new KeyValuePair<PortType, TabPage>(PortType.IN6_RS, this.TabRS.TabPages[15]),
            };
            return portTypeTabPagePairs;
        }
    }
}
