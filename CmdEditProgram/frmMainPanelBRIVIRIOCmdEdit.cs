/*
 * The main window. It owns one MainBRIVIRIOCmdEdit and hands every menu item, the product combo
 * and the tree rows to its public methods. The tree has one root per ProductMenu section (send
 * commands, reply commands, command links); a double-click on a row opens that row's edit dialog.
 * After a job that replaces or changes UnitData (new, open, read, product change) RefreshAll shows
 * the new data. Status messages of the device jobs go to the status line. Closing saves the
 * settings for the next start.
 */
using CmdEditProgram.GeneralPurposeClass;
using CmdEditProgram.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CmdEditProgram
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class frmMainPanelBRIVIRIOCmdEdit : Form
    {
        /// <summary>
        /// 編集データと設定を持ち、各処理を行うクラスインスタンス
        /// </summary>
        internal MainBRIVIRIOCmdEdit Main { get; private set; }

        /// <summary>
        /// 機種コンボボックスの並びと同じ順の機種リスト
        /// </summary>
        private List<Product> Products { get; set; }

        /// <summary>
        /// 画面更新中は機種コンボボックスの変更を処理しない
        /// </summary>
        private bool Refreshing { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmMainPanelBRIVIRIOCmdEdit()
        {
            InitializeComponent();
            // Main exists before its message callback is hooked up, and the device jobs report
            // progress through that callback to the status line.
            Main = new MainBRIVIRIOCmdEdit();
            Main.SetDisplayMessageEvent(DisplayMessage);

            // The list is sorted by Product's own ordering and fills the combo in that same order,
            // so a combo index is also an index into Products, which NewInstanceOfSelectedProduct
            // and RefreshAll rely on.
            Products = InstanceFactory.GetSubClassInstanceList(typeof(Product)).Cast<Product>().OrderBy(x => x).ToList();
            cmbProduct.Items.AddRange(Products.Select(x => x.ProductName).ToArray());
            // Selects the combo entry for the product of Main's initial UnitData and builds the
            // tree.
            RefreshAll();
        }

        /// <summary>
        /// 処理中のメッセージをステータスラインに表示する
        /// </summary>
        private void DisplayMessage(Color color, string message, int value)
        {
            lblStatus.ForeColor = color;
            lblStatus.Text = message;
            // Repaints the status strip right away instead of waiting for a later paint message.
            statusStrip.Refresh();
        }

        /// <summary>
        /// 選択されている機種の新しいインスタンス
        /// </summary>
        private Product NewInstanceOfSelectedProduct()
        {
            // Builds a fresh object of the selected entry's type, so the Products entries
            // themselves never go into UnitData; each product type needs a parameterless
            // constructor.
            return (Product)Activator.CreateInstance(Products[cmbProduct.SelectedIndex].GetType());
        }

        /// <summary>
        /// 編集データ全体を画面に反映する
        /// </summary>
        private void RefreshAll()
        {
            // Setting SelectedIndex raises cmbProduct_SelectedIndexChanged; the flag stops that
            // handler from replacing UnitData again while the screen is only showing it.
            Refreshing = true;
            // Matching is by ProductName; if no entry matches, FindIndex gives -1 and the combo
            // shows no selection.
            cmbProduct.SelectedIndex = Products.FindIndex(x => x.ProductName == Main.UnitData.UnitProduct.ProductName);
            Refreshing = false;
            // Subscribed on every refresh because new, open, read and product change may each
            // leave a different UnitData in Main.
            optionConnectorPanel.Subscribe(Main.UnitData);
            lblFileName.Text = Main.AppConfig.CommandFileName;

            // Suppresses repainting while all rows are removed and added again; EndUpdate shows
            // the result at once.
            treeCommand.BeginUpdate();
            treeCommand.Nodes.Clear();
            TreeNode external = treeCommand.Nodes.Add(Resources.STR_PRESET_CMD);
            // The root's Tag holds its ProductMenu section, which OpenNodeDialog reads to pick the
            // dialog; child rows carry no Tag and are identified by their Index.
            external.Tag = ProductMenu.EXTERNAL_COMMAND;
            for (int i = 0; i <= Main.UnitData.UnitExternalCommand.Length - 1; i++)
            {
                external.Nodes.Add(ExternalCommandText(i));
            }
            TreeNode reply = treeCommand.Nodes.Add(Resources.STR_RECV_CMD);
            reply.Tag = ProductMenu.REPLY_COMMAND;
            for (int i = 0; i <= Main.UnitData.UnitReplyCommand.Length - 1; i++)
            {
                reply.Nodes.Add(ReplyCommandText(i));
            }
            TreeNode link = treeCommand.Nodes.Add(Resources.STR_CMD_LNK);
            link.Tag = ProductMenu.COMMAND_LINK;
            // The row count comes from Main, not from UnitCommandLink.Length, because a toggle
            // pair of links shares one row.
            for (int i = 0; i <= Main.GetNumberOfCommandLinkNode() - 1; i++)
            {
                link.Nodes.Add(CommandLinkText(i));
            }
            treeCommand.ExpandAll();
            treeCommand.EndUpdate();
            // Scrolls the tree back to the first root after the rebuild.
            treeCommand.TopNode = external;
        }

        private string ExternalCommandText(int index)
        {
            // Numbers are shown one-based: index 0 with memo PWRON gives STR_CMD followed by "1
            // PWRON".
            return Resources.STR_CMD + (index + 1) + " " + Main.UnitData.UnitExternalCommand[index].Memo.Value;
        }

        private string ReplyCommandText(int index)
        {
            return Resources.STR_CMD + (index + 1) + " " + Main.UnitData.UnitReplyCommand[index].Memo.Value;
        }

        /// <summary>
        /// コマンドリンクの行：名称とリンクしている送信コマンド番号（トグルの組はA/B面）
        /// </summary>
        private string CommandLinkText(int nodeIndex)
        {
            // One row maps to one link ID, or to two IDs for a toggle pair shown as planes A and
            // B.
            List<int> ids = Main.ConvertNodeIndexToCommandLinkID(nodeIndex);
            CommandLink planeA = Main.UnitData.UnitCommandLink[ids[0]];
            if (ids.Count == 1)
            {
                // For example, name LINKA with LinkData {1,2} gives "LINKA  1,2".
                return planeA.Name + "  " + string.Join(",", planeA.LinkData);
            }
            CommandLink planeB = Main.UnitData.UnitCommandLink[ids[1]];
            return planeA.Name + "  " + Resources.STR_PLANE_A + " " + string.Join(",", planeA.LinkData)
                + "  " + Resources.STR_PLANE_B + " " + string.Join(",", planeB.LinkData);
        }

        private void cmbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Refreshing) { return; }
            // The product change can alter the number of commands and links, so the whole tree is
            // rebuilt afterwards.
            Main.ChangeProductUnitData(NewInstanceOfSelectedProduct());
            RefreshAll();
        }

        private void treeCommand_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            OpenNodeDialog(e.Node);
        }

        private void treeCommand_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter on the selected row does the same as a double-click.
            if (e.KeyCode == Keys.Enter && treeCommand.SelectedNode != null)
            {
                OpenNodeDialog(treeCommand.SelectedNode);
            }
        }

        /// <summary>
        /// 行に対応した編集ダイアログを開き、変更された行を表示し直す
        /// </summary>
        private void OpenNodeDialog(TreeNode node)
        {
            // Root rows have no parent, so only rows under a section open a dialog.
            if (node.Parent == null) { return; }
            switch ((ProductMenu)node.Parent.Tag)
            {
                case ProductMenu.EXTERNAL_COMMAND:
                    // Only when the dialog reports a change is this one row's text rebuilt; the
                    // other rows stay as they are.
                    if (Main.OpenExternalCommandDialog(node.Index)) { node.Text = ExternalCommandText(node.Index); }
                    break;
                case ProductMenu.REPLY_COMMAND:
                    if (Main.OpenReplyCommandDialog(node.Index)) { node.Text = ReplyCommandText(node.Index); }
                    break;
                case ProductMenu.COMMAND_LINK:
                    if (Main.OpenCommandLinkDialog(node.Index)) { node.Text = CommandLinkText(node.Index); }
                    break;
            }
        }

        private void mnuNew_Click(object sender, EventArgs e)
        {
            // The new data uses the product currently chosen in the combo.
            Main.NewUnitData(NewInstanceOfSelectedProduct());
            RefreshAll();
        }

        private void mnuOpen_Click(object sender, EventArgs e)
        {
            // Only an IOException is turned into a message; RefreshAll runs whether or not the
            // read succeeded.
            try
            {
                Main.ReadCommandFile();
            }
            catch (IOException)
            {
                MessageBox.Show(Resources.InvalidCommandFile, Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            RefreshAll();
        }

        private void mnuSave_Click(object sender, EventArgs e)
        {
            // The callback lets Main update the file-name label with the name it saved under.
            Main.WriteCommandFile(() => lblFileName.Text = Main.AppConfig.CommandFileName);
        }

        private void mnuList_Click(object sender, EventArgs e)
        {
            Main.OpenListOutputDialog();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mnuRead_Click(object sender, EventArgs e)
        {
            // Reading from the unit replaces the data shown, so the screen is refreshed; writing
            // changes nothing on screen and needs no refresh.
            Main.ReadMainUnit();
            RefreshAll();
        }

        private void mnuWrite_Click(object sender, EventArgs e)
        {
            Main.WriteMainUnit();
        }

        private void mnuBackup_Click(object sender, EventArgs e)
        {
            // A false result is reported as a communication error.
            if (!Main.OpenBackupDialog())
            {
                MessageBoxPatterns.ShoeErrorMessageCommunicationError();
            }
        }

        private void mnuRestore_Click(object sender, EventArgs e)
        {
            Main.OpenRestoreDialog();
        }

        private void mnuConnection_Click(object sender, EventArgs e)
        {
            Main.OpenConnectionSettiongDialog();
        }

        private void mnuLanCom_Click(object sender, EventArgs e)
        {
            Main.OpenLanComDialog();
        }

        private void frmMainPanelBRIVIRIOCmdEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the settings so the next start can use them.
            Main.Save();
        }
    }
}
