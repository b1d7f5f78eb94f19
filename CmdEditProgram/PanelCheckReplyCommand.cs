/*
 * Which reply commands count as a good answer to a send command: one check box per entry of
 * ControlCommunicationCommand.ReceiveCommand (value 1 = counts), labelled "CMD" + number and the
 * reply command's memo. Save writes the ticks back; a tick change raises RequestUpDate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CmdEditProgram
{
    internal partial class PanelCheckReplyCommand : UserControl
    {
        /// <summary>
        /// The list passed to SetData itself, not a copy; Save writes the ticks straight into its
        /// items.
        /// </summary>
        private List<SettingItems> ReceiveCommand { get; set; }

        private List<CheckBox> CheckBoxes { get; set; } = new List<CheckBox>();

        public event EventHandler RequestUpDate;

        public PanelCheckReplyCommand()
        {
            this.InitializeComponent();
        }

        public void SetData(List<SettingItems> receiveCommand, IEnumerable<ReplyCommand> unitReplyCommand)
        {
            this.ReceiveCommand = receiveCommand;
            // With no reply commands, or fewer reply commands than entries, the extra boxes get an
            // empty memo.
            var replyCommands = unitReplyCommand == null ? new List<ReplyCommand>() : unitReplyCommand.ToList();

            this.pnlReplyCommand.SuspendLayout();
            this.pnlReplyCommand.Controls.Clear();
            // A new list each call, so Save pairs box i with entry i of the latest SetData only.
            this.CheckBoxes = new List<CheckBox>();
            for (int i = 0; i < receiveCommand.Count; i++)
            {
                string memo = i < replyCommands.Count ? replyCommands[i].Memo.Value : string.Empty;
                var checkBox = new CheckBox();
                checkBox.Name = "chkReplyCommand" + (i + 1);
                // Numbering starts at 1: entry 0 is labelled "CMD1".
                checkBox.Text = "CMD" + (i + 1) + " " + memo;
                checkBox.AutoEllipsis = true;
                checkBox.Size = new System.Drawing.Size(126, 20);
                checkBox.Checked = receiveCommand[i].Value == 1;
                checkBox.CheckedChanged += this.RequestUpdateEvent;
                this.CheckBoxes.Add(checkBox);
                this.pnlReplyCommand.Controls.Add(checkBox);
            }
            this.pnlReplyCommand.ResumeLayout();
        }

        public bool Save()
        {
            // False until SetData has been called.
            if (this.ReceiveCommand == null)
            {
                return false;
            }
            // The box count equals ReceiveCommand.Count as of SetData. Each box writes 1 when
            // ticked and 0 otherwise, and the method returns true whatever each TrySetValue
            // returns.
            for (int i = 0; i < this.CheckBoxes.Count; i++)
            {
                this.ReceiveCommand[i].TrySetValue(this.CheckBoxes[i].Checked ? 1 : 0);
            }
            return true;
        }

        private void RequestUpdateEvent(object sender, EventArgs e)
        {
            // Passes on the check box as the sender, not this panel.
            this.RequestUpDate?.Invoke(sender, e);
        }
    }
}
