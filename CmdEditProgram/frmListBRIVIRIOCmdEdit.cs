/*
 * The list-output dialog: the user ticks the sections to list (preset commands, reply commands,
 * command links, LAN/COM settings), picks the text file, and OK writes the list through
 * ListControler.Save. On success the file name is kept in ApplicationConfiguration.ListFileName
 * (saved with the settings) and the dialog closes; a file that cannot be written shows STR004 and
 * the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CmdEditProgram.Properties;

namespace CmdEditProgram
{
    internal partial class frmListBRIVIRIOCmdEdit : Form
    {
        private UnitData UnitData { get; set; }

        private ApplicationConfiguration AppConfig { get; set; }

        private FileInfo Info { get; set; }

        private frmListBRIVIRIOCmdEdit()
        {
            this.InitializeComponent();
        }

        public frmListBRIVIRIOCmdEdit(UnitData unitData, ApplicationConfiguration appConfig, FileInfo info) : this()
        {
            this.UnitData = unitData;
            this.AppConfig = appConfig;
            this.Info = info;
            this.txFileName.Text = appConfig.ListFileName;
        }

        private ProductMenu[] GetSelectedMenus()
        {
            var menus = new List<ProductMenu>();
            if (this.chkExternalCommand.Checked) menus.Add(ProductMenu.EXTERNAL_COMMAND);
            if (this.chkReplyCommand.Checked) menus.Add(ProductMenu.REPLY_COMMAND);
            if (this.chkCommandLink.Checked) menus.Add(ProductMenu.COMMAND_LINK);
            // The LAN and COM part of the list is written under RS_COMMUNITION.
            if (this.chkLanCom.Checked) menus.Add(ProductMenu.RS_COMMUNITION);
            return menus.ToArray();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = "Text (*.txt)|*.txt|All (*.*)|*.*";
                dialog.FileName = this.txFileName.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.txFileName.Text = dialog.FileName;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string fileName = this.txFileName.Text;
            if (!new ListControler(this.UnitData, this.Info).Save(fileName, this.GetSelectedMenus()))
            {
                MessageBox.Show(Resources.STR004 + "(" + this.lblFileName.Text + ")", Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.AppConfig.ListFileName = fileName;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
