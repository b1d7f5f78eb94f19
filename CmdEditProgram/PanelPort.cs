/*
 * A user control that shows one checkbox per output port, loads each port's used flag from a
 * BitPort in SetData and writes the ticks back in Save. Load must run before SetData, because Load
 * builds PortCheckBoxTable and SetData adds extra boxes into that same table before Display fills
 * names, colours and ticks. Colours come from the RS and LAN lists passed to SetData, and every
 * checkbox forwards its CheckedChanged through RequestUpdate. Save and CheckParameter only read
 * the table, so they need SetData to have set OutputPort first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CmdEditProgram
{
    internal partial class PanelPort : UserControl
    {

        #region プロパティ

        /// <summary>
        /// BitPort（Output_port_out）
        /// </summary>
        private BitPort OutputPort { get; set; }

        /// <summary>
        /// CheckBoxと個々のPortTypeの対応表
        /// </summary>
        private Dictionary<PortType, CheckBox> PortCheckBoxTable { get; set; }

        /// <summary>
        /// UnitRSCommunicationのリスト
        /// </summary>
        private List<RSCommunication> UnitRSCommunicationList { get; set; }

        /// <summary>
        /// UnitLANOperationのリスト
        /// </summary>
        private List<LANOperation> UnitLANOperationList { get; set; }

        /// <summary>
        /// 画面名
        /// </summary>
        public string PanelName { get; private set; }

        /// <summary>
        /// Raised for every Checked change on a port checkbox, with the checkbox as sender; this
        /// includes the changes Display makes when it loads the ticks, since the handlers are
        /// already wired by then.
        /// </summary>
        public event EventHandler RequestUpdate;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PanelPort()
        {
            // The port table and handlers are built in the Load handler, not here, so the table is
            // null until the control has loaded.
            this.InitializeComponent();
        }

        /// <summary>
        /// 保存する
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // 保存前チェック
            if (!this.CheckParameter())
            {
                // With nothing ticked, OutputPort is left exactly as it was.
                return false;
            }

            // いったん画面の入力情報をDictionary化
            Dictionary<PortType, bool> chenckedData = new Dictionary<PortType, bool>();
            // Only types that have a checkbox are taken, so port types without one keep their
            // previous used flag in OutputPort.
            foreach (PortType portType in Enum.GetValues(typeof(PortType)))
            {
                if (this.PortCheckBoxTable.ContainsKey(portType))
                {
                    chenckedData[portType] = this.PortCheckBoxTable[portType].Checked;
                }
            }

            // OutputPort情報を更新
            foreach (PortType portType in Enum.GetValues(typeof(PortType)))
            {
                if (chenckedData.ContainsKey(portType))
                {
                    // Hidden checkboxes are still in the table, so their state, which Display
                    // loaded from GetUsed, is written back as well.
                    this.OutputPort.SetUsed(portType, chenckedData[portType]);
                }
            }

            return true;
        }

        /// <summary>
        /// 入力パラメータチェック
        /// </summary>
        /// <returns></returns>
        public bool CheckParameter()
        {
            // Hidden checkboxes count too: if every visible box is unticked but a hidden one is
            // ticked, the check still passes.
            foreach (PortType portType in Enum.GetValues(typeof(PortType))) // 各CheckBoxについて
            {
                if (this.PortCheckBoxTable.ContainsKey(portType) &&
                    this.PortCheckBoxTable[portType].Checked)
                {
                    return true; // 一つでもCheckされていればOK
                }
            }

            return false;
        }


        /// <summary>
        /// Load初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanelPort_Load(object sender, EventArgs e)
        {
            // The group box text comes from the resources applied in InitializeComponent, so the
            // panel name follows that resource.
            this.PanelName = this.grpPort.Text;
            // The table must exist before SetEventHandler walks it to attach the CheckedChanged
            // handlers.
            this.SetPortCheckBoxTable();
            this.SetEventHandler();
        }

        /// <summary>
        /// データ表示
        /// </summary>
        /// <param name="bitPort"></param>
        /// <param name="unitRSCommunication"></param>
        /// <param name="unitLANOperation"></param>
        public void SetData(BitPort bitPort,
            IEnumerable<RSCommunication> unitRSCommunication,
            IEnumerable<LANOperation> unitLANOperation)
        {
            // パラメータ格納
            this.OutputPort = bitPort;
            // Both sequences are copied into new lists, so each is enumerated once here and later
            // changes to the caller's collections do not affect colouring.
            this.UnitRSCommunicationList = new List<RSCommunication>(unitRSCommunication);
            this.UnitLANOperationList = new List<LANOperation>(unitLANOperation);

            // Extra boxes must be registered before Display, otherwise they would get no text,
            // colour or tick from the loop there.
            this.IfNeeedAddPortCheckBoxes();

            // 画面表示
            this.Display();
        }

        /// <summary>
        /// 指定PortTypeのCheckBoxを黒字にする
        /// </summary>
        /// <param name="key"></param>
        public void ChangerablePort(PortType key)
        {
            // Types without a checkbox are ignored.
            if (!this.PortCheckBoxTable.ContainsKey(key))
            {
                return;
            }

            // This colour lasts only until the next Display, which recolours every box.
            this.PortCheckBoxTable[key].ForeColor = Color.Black;
        }

        /// <summary>
        /// 画面表示
        /// </summary>
        private void Display()
        {
            // 各CheckBoxを描画
            foreach (PortType portType in Enum.GetValues(typeof(PortType)))
            {
                // Every enum value is passed; DisplayPortCheckBox skips those with no checkbox.
                this.DisplayPortCheckBox(portType);
            }
        }

        /// <summary>
        /// PortCheckBox情報を表示する
        /// </summary>
        /// <param name="key"></param>
        private void DisplayPortCheckBox(PortType key)
        {
            // CheckBoxが無ければ何もしない
            if (!this.PortCheckBoxTable.TryGetValue(key, out CheckBox portCheckBox))
            {
                return;
            }

            // A null entry is skipped the same way as a missing one.
            if (portCheckBox == null)
            {
                return;
            }

            // 表示対象
            this.SetNameOrHiddenPortCheckBox(portCheckBox, key);

            // 色設定
            this.ChangeForeColorInPortType(portCheckBox, key);

            // CheckBox Checked
            portCheckBox.Checked = this.OutputPort.GetUsed(key);
        }

        /// <summary>
        /// Nameをセットし、不要ならHiddenにする
        /// </summary>
        /// <param name="portCheckBox"></param>
        /// <param name="key"></param>
        private void SetNameOrHiddenPortCheckBox(CheckBox portCheckBox, PortType key)
        {
            // Nameがない、Posiitonが-1なら非表示のまま
            if (this.OutputPort.GetName(key) == null ||
                this.OutputPort.GetPosition(key) == -1)
            {
                // Nothing here sets Visible back to true, so a box hidden once stays hidden even
                // if a later name and position would allow it.
                portCheckBox.Visible = false;
                return;
            }

            // The text shown is the port name from OutputPort, replacing the designer text.
            portCheckBox.Text = this.OutputPort.GetName(key);
        }

        /// <summary>
        /// PortType別に色を変える
        /// </summary>
        /// <param name="portCheckBox"></param>
        /// <param name="key"></param>
        private void ChangeForeColorInPortType(CheckBox portCheckBox, PortType key)
        {

            // PJLinkで利用するポートなら青字
            if (this.IsPJLinkPort(key))
            {
                // This test runs first because a PJLink port is a LAN port in mode 1 and would
                // also pass IsSendPort; blue wins over green.
                portCheckBox.ForeColor = Color.Blue;
                return;
            }

            // 他コマンド（制御コマンド）を送信するポートなら緑字
            if (this.IsSendPort(key))
            {
                // Ports with neither role fall through to black below, which also clears the
                // designer colours on chkPort3–6 and chkPort15–18.
                portCheckBox.ForeColor = Color.Green;
                return;
            }

            // それ以外は黒字
            portCheckBox.ForeColor = Color.Black;
        }

        /// <summary>
        /// EventHandlerをセットする
        /// </summary>
        private void SetEventHandler()
        {
            // Builds the table if this runs before SetPortCheckBoxTable.
            if (this.PortCheckBoxTable == null)
            {
                this.SetPortCheckBoxTable();
            }

            // 各CheckBoxにEventHandler追加
            foreach (PortType portType in Enum.GetValues(typeof(PortType)))
            {
                if (this.PortCheckBoxTable.ContainsKey(portType))
                {
                    // Only the designer boxes are wired here; boxes added later get the same
                    // handler in AddPortCheckBoxes.
                    this.PortCheckBoxTable[portType].CheckedChanged += this.RequestUpdateEvent;
                }
            }
        }

        /// <summary>
        /// PortCheckBoxTableに情報を設定
        /// </summary>
        private void SetPortCheckBoxTable()
        {
            // Each call starts a fresh table. The designer boxes map in order, chkPort1 to
            // chkPort19, and chkPort15–18 (the four OUT_LAN ports) also serve as the reference row
            // that added boxes are placed under.
            this.PortCheckBoxTable = new Dictionary<PortType, CheckBox>();
            // PortTypeとCheckboxを一致させる
            this.PortCheckBoxTable.Add(PortType.RS1, this.chkPort1);
            this.PortCheckBoxTable.Add(PortType.RS2, this.chkPort2);
            this.PortCheckBoxTable.Add(PortType.OUT1B_RS, this.chkPort3);
            this.PortCheckBoxTable.Add(PortType.OUT2B_RS, this.chkPort4);
            this.PortCheckBoxTable.Add(PortType.OUT3B_RS, this.chkPort5);
            this.PortCheckBoxTable.Add(PortType.OUT4B_RS, this.chkPort6);
            this.PortCheckBoxTable.Add(PortType.LAN1, this.chkPort7);
            this.PortCheckBoxTable.Add(PortType.LAN2, this.chkPort8);
            this.PortCheckBoxTable.Add(PortType.LAN3, this.chkPort9);
            this.PortCheckBoxTable.Add(PortType.LAN4, this.chkPort10);
            this.PortCheckBoxTable.Add(PortType.LAN5, this.chkPort11);
            this.PortCheckBoxTable.Add(PortType.LAN6, this.chkPort12);
            this.PortCheckBoxTable.Add(PortType.LAN7, this.chkPort13);
            this.PortCheckBoxTable.Add(PortType.LAN8, this.chkPort14);
            this.PortCheckBoxTable.Add(PortType.OUT1B_LAN, this.chkPort15);
            this.PortCheckBoxTable.Add(PortType.OUT2B_LAN, this.chkPort16);
            this.PortCheckBoxTable.Add(PortType.OUT3B_LAN, this.chkPort17);
            this.PortCheckBoxTable.Add(PortType.OUT4B_LAN, this.chkPort18);
            this.PortCheckBoxTable.Add(PortType.LoopBack, this.chkPort19);
        }

        /// <summary>
        /// 更新リクエストが来たので更新イベントアクション
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RequestUpdateEvent(object sender, EventArgs e)
        {
            // No subscriber means the change is simply dropped.
            if (this.RequestUpdate == null)
            {
                return;
            }

            // The original checkbox is passed on as sender, not this panel.
            this.RequestUpdate(sender, e);
        }

        private void grpPort_Enter(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// PortTypeが、PJLink用にCommandの通信に使われているかどうか
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool IsPJLinkPort(PortType type)
        {
            // True when any LAN entry on this port has Mode 1 and PjLink 1; an empty list gives
            // false.
            for (int i = 0; i <= this.UnitLANOperationList.Count - 1; i++)
            {
                if (this.UnitLANOperationList[i].PortType == type)
                {
                    if (this.UnitLANOperationList[i].Mode.Value == 1)
                    {
                        if (this.UnitLANOperationList[i].PjLink.Value == 1) // PJLink
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// PortTypeが、他Commandを制御するためにCommandの通信に使われているかどうか
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool IsSendPort(PortType type)
        {
            // RS entries are checked before LAN entries; either one is enough.
            if (this.IsSendRSPort(type))
            {
                return true;
            }

            if(this.IsSendLANPort(type))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// RSで他Commandの制御コマンドを送信するPortTypeかどうかを調べる
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool IsSendRSPort(PortType type)
        {
            // Any RS entry on this port with Mode 1 makes it a send port.
            for (int i = 0; i <= this.UnitRSCommunicationList.Count - 1; i++)
            {
                if (this.UnitRSCommunicationList[i].PortType == type)
                {
                    if (this.UnitRSCommunicationList[i].Mode.Value == 1)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// LANで他Commandの制御コマンドを送信するPortTypeかどうかを調べる
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool IsSendLANPort(PortType type)
        {
            // The same test on the LAN list, regardless of PjLink, so PJLink ports also match
            // here.
            for (int i = 0; i <= this.UnitLANOperationList.Count - 1; i++)
            {
                if (this.UnitLANOperationList[i].PortType == type)
                {
                    if (this.UnitLANOperationList[i].Mode.Value == 1)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// OUT5～8,LAN9～12,IN6_RSがある場合にForm上のCheckBoxを追加する
        /// </summary>
        private void IfNeeedAddPortCheckBoxes()
        {
            // Candidates are only possible extras; the OutputPort.Contains filter below decides
            // which ones really get a box.
            List<PortType> serchTargets = this.GetNeeedAddPortCheckBoxesPortTypes();

            // 追加するCheckBoxの数をカウント
            int count = this.CountAddPortCheckBoxes(serchTargets);

            // 追加するCheckBoxが一個もなければ追加処理も、Formの大きさを広げる処理も起こさない
            if (count <= 0)
            {
                // With no extras, nothing is added and the height is left as it is.
                return;
            }

            // CheckBoxを追加
            this.AddPortCheckBoxes(serchTargets);

            // 追加が必要なCheckBoxの数、Formの高さを拡張する
            int height = this.GetNeedExpandHeightbyAddPortCheckBoxes(count);
            // The height grows by whole rows of chkPort15.Height + 6, that is ((count - 1) / 4 +
            // 1) rows: 1 to 4 extras add one row and 5 add two.
            this.Height += height;
        }

        /// <summary>
        /// PortCheckBoxTableにpair(PortType, PortTypeに対応したkey)を加える
        /// </summary>
        /// <param name="key"></param>
        /// <param name="portCheckBox"></param>
        private void RegisterPortCheckBoxTable(PortType key, CheckBox portCheckBox)
        {
            // Dictionary.Add throws ArgumentException if the port type already has a checkbox.
            this.PortCheckBoxTable.Add(key, portCheckBox);
        }

        /// <summary>
        /// FormにCheckBoxを追加する
        /// </summary>
        /// <param name="serchTargets"></param>
        /// <returns></returns>
        private int AddPortCheckBoxes(List<PortType> serchTargets)
        {
            int count = 0;

            foreach (PortType portType in serchTargets)
            {
                // This is the same filter as CountAddPortCheckBoxes, so the boxes placed match the
                // count used for the height.
                if (this.OutputPort.Contains(portType))
                {
                    CheckBox portCheckBox = new CheckBox();

                    portCheckBox.Height = this.chkPort15.Height;
                    // The count only advances for boxes really added, so skipped candidates leave
                    // no gaps in the grid.
                    portCheckBox.Location = this.GetPortCheckBoxLocation(count);
                    portCheckBox.Text = this.OutputPort.GetName(portType);

                    this.RegisterPortCheckBoxTable(portType, portCheckBox);

                    // The handler is attached here because SetEventHandler already ran at Load,
                    // before this box existed.
                    portCheckBox.CheckedChanged += this.RequestUpdateEvent;
                    this.grpPort.Controls.Add(portCheckBox);

                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// 追加対象のCheckBoxがどこに配置されるべきか左上角画面位置を返却
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        private Point GetPortCheckBoxLocation(int count)
        {
            // Formの右側に4列に並べて追加
            int row = count / 4; // 何行目なのか（ゼロ始まり）
            // For example, count 5 gives row 1 and column 1, so the box goes under chkPort16.
            int col = count % 4; // 何列目なのか（ゼロ始まり）

            // Each row is one checkbox height plus a 6-pixel gap; row 1 is pushed down by
            // chkPort15.Height + 6.
            int offset = row * (this.chkPort15.Height + 6);

            Point location;

            switch (col)
            {
                case 0:
                    // Row 0 starts 6 pixels below the reference box of the same column.
                    location = new Point(this.chkPort15.Left,
                        this.chkPort15.Bottom + 6 + offset);
                    break;

                case 1:
                    location = new Point(this.chkPort16.Left, 
                        this.chkPort16.Bottom + 6 + offset);
                    break;

                case 2:
                    location = new Point(this.chkPort17.Left,
                        this.chkPort17.Bottom + 6 + offset);
                    break;

                case 3:
                    location = new Point(this.chkPort18.Left, 
                        this.chkPort18.Bottom + 6 + offset);
                    break;

                default:
                    // The caller always passes a count of zero or more, so col is 0 to 3 and this
                    // branch is not reached from AddPortCheckBoxes.
                    throw new ArgumentException();
            }

            return location;
        }

        /// <summary>
        /// CheckBox追加数をカウントする
        /// </summary>
        /// <param name="serchTargets"></param>
        /// <returns></returns>
        private int CountAddPortCheckBoxes(List<PortType> serchTargets)
        {
            // Only the candidates that OutputPort contains are counted.
            int count = 0;

            foreach (PortType portType in serchTargets)
            {
                if (this.OutputPort.Contains(portType))
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// 追加が必要なCheckBoxの数から、Formの高さの追加に必要な高さを計算する
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        private int GetNeedExpandHeightbyAddPortCheckBoxes(int count)
        {
            // 一個目の場合でも、一行分高くする
            return ((count - 1) / 4 + 1) * (this.chkPort15.Height + 6);
        }


        /// <summary>
        /// 追加対象かもしれないPortTypeのリストを返却する
        /// </summary>
        /// <returns></returns>
        private List<PortType> GetNeeedAddPortCheckBoxesPortTypes()
        {
            // Having LAN12 decides the group: LAN9–LAN12 in that case, otherwise OUT5–OUT8, so one
            // device never gets both groups.
            List<PortType> serchTargets = new List<PortType>();

            // 検索対象を格納
            if (this.OutputPort.Contains(PortType.LAN12))
            {
                // LAN9～LAN12を更に増やす必要がある
                serchTargets.Add(PortType.LAN9);
                serchTargets.Add(PortType.LAN10);
                serchTargets.Add(PortType.LAN11);
                serchTargets.Add(PortType.LAN12);
            }
            else
            {
                // OUT5～8を更に増やす必要がある
                serchTargets.Add(PortType.OUT5);
                serchTargets.Add(PortType.OUT6);
                serchTargets.Add(PortType.OUT7);
                serchTargets.Add(PortType.OUT8);
            }

            // IN6_RSのケースもある
            serchTargets.Add(PortType.IN6_RS);

            // IN6_RS is always a candidate and always comes last, so its box takes the position
            // after the group's boxes.
            return serchTargets;
        }
    }
}
