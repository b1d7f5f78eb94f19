/*
 * Binds a LANCommunication object to twelve text boxes, four each for the IP address, subnet mask
 * and gateway, and writes the edited numbers back only after they validate. The host must call
 * LinkedData first: it fills the boxes from the bound object and then wires the handlers, and Save
 * and CheckParameter read that object, so calling them earlier fails on a null reference.
 * CheckParameter parses each group and asks that group's CanSetValue to accept its four numbers.
 * It stops at the first failure with one shared error box. Every text change is forwarded through
 * RequestUpdate, and typing in every inner text box is limited to digits and backspace.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CmdEditProgram
{
    internal partial class PanelLANCommunication
    {
        /// <summary>
        /// Set only by LinkedData; every read and write of an address part in this class goes
        /// through this object.
        /// </summary>
        private LANCommunication LANCommunication { get; set; }
        public int Index { get; set; }
        /// <summary>
        /// Raised with the changed text box as sender whenever any of the twelve boxes changes,
        /// once LinkedData has wired the handlers.
        /// </summary>
        public event EventHandler RequestUpdate;

        public PanelLANCommunication()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Validates first, so the int.Parse calls below only see text that int.TryParse already
        /// accepted and cannot throw; on any invalid box it returns false and leaves the bound
        /// object untouched.
        /// </summary>
        public bool Save()
        {
            if (CheckParameter() == false)
            {
                return false;
            }

            // Each box goes to the part with the same number, so txIP1 feeds DotAddress1 and txIP4
            // feeds DotAddress4.
            LANCommunication.IpAddress.DotAddress1 = int.Parse(txIP1.Text);
            LANCommunication.IpAddress.DotAddress2 = int.Parse(txIP2.Text);
            LANCommunication.IpAddress.DotAddress3 = int.Parse(txIP3.Text);
            LANCommunication.IpAddress.DotAddress4 = int.Parse(txIP4.Text);
            LANCommunication.SubnetMask.DotAddress4 = int.Parse(txSub4.Text);
            LANCommunication.SubnetMask.DotAddress3 = int.Parse(txSub3.Text);
            LANCommunication.SubnetMask.DotAddress2 = int.Parse(txSub2.Text);
            LANCommunication.SubnetMask.DotAddress1 = int.Parse(txSub1.Text);
            LANCommunication.GatewayAddress.DotAddress1 = int.Parse(txGwa1.Text);
            LANCommunication.GatewayAddress.DotAddress2 = int.Parse(txGwa2.Text);
            LANCommunication.GatewayAddress.DotAddress3 = int.Parse(txGwa3.Text);
            LANCommunication.GatewayAddress.DotAddress4 = int.Parse(txGwa4.Text);

            return true;
        }

        /// <summary>
        /// Display runs before SetEventHandler so that filling the twelve boxes does not raise
        /// RequestUpdate for each one; the method always returns true.
        /// </summary>
        public bool LinkedData(LANCommunication lanCommunication)
        {
            this.LANCommunication = lanCommunication;

            Display();

            SetEventHandler();

            return true;
        }

        private void PanelLANCommunication_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows each stored part as plain decimal text, so a part holding 192 appears as "192" in
        /// its box.
        /// </summary>
        private void Display()
        {
            txIP1.Text = LANCommunication.IpAddress.DotAddress1.ToString();
            txIP2.Text = LANCommunication.IpAddress.DotAddress2.ToString();
            txIP3.Text = LANCommunication.IpAddress.DotAddress3.ToString();
            txIP4.Text = LANCommunication.IpAddress.DotAddress4.ToString();
            txSub1.Text = LANCommunication.SubnetMask.DotAddress1.ToString();
            txSub2.Text = LANCommunication.SubnetMask.DotAddress2.ToString();
            txSub3.Text = LANCommunication.SubnetMask.DotAddress3.ToString();
            txSub4.Text = LANCommunication.SubnetMask.DotAddress4.ToString();
            txGwa1.Text = LANCommunication.GatewayAddress.DotAddress1.ToString();
            txGwa2.Text = LANCommunication.GatewayAddress.DotAddress2.ToString();
            txGwa3.Text = LANCommunication.GatewayAddress.DotAddress3.ToString();
            txGwa4.Text = LANCommunication.GatewayAddress.DotAddress4.ToString();

        }

        /// <summary>
        /// Checks the IP, mask and gateway groups in that order, and boxes 1 to 4 within each
        /// group; the first failure shows STR004 and returns false, so the user sees one message.
        /// An empty box fails int.TryParse, and so does a digit string too large for int, such as
        /// "99999999999".
        /// </summary>
        public bool CheckParameter()
        {
            //ローカルIPアドレス
            int[] aryAddress = new int[4];
            if (int.TryParse(txIP1.Text, out aryAddress[0]) == false)
            {
                MessageBox.Show(Properties.Resources.STR004,
                                Properties.Resources.STR_SYSTEM_NAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (int.TryParse(txIP2.Text, out aryAddress[1]) == false)
            {
                MessageBox.Show(Properties.Resources.STR004,
                                Properties.Resources.STR_SYSTEM_NAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (int.TryParse(txIP3.Text, out aryAddress[2]) == false)
            {
                MessageBox.Show(Properties.Resources.STR004,
                                Properties.Resources.STR_SYSTEM_NAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (int.TryParse(txIP4.Text, out aryAddress[3]) == false)
            {
                MessageBox.Show(Properties.Resources.STR004,
                                Properties.Resources.STR_SYSTEM_NAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The four parsed values go to CanSetValue as one array in box order, and that method
            // decides whether they are acceptable; this panel itself only checks that each value
            // parses.
            if (LANCommunication.IpAddress.CanSetValue(aryAddress) == false)
            {
                MessageBox.Show(Properties.Resources.STR004,
                                Properties.Resources.STR_SYSTEM_NAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //ローカルサブネットマスク
            int[] arySubnetMask = new int[4];
            // The subnet mask follows the same steps as the IP address: parse all four boxes, then
            // let SubnetMask.CanSetValue judge the array.
            if (int.TryParse(txSub1.Text, out arySubnetMask[0]) == false)
            {
                MessageBox.Show(Properties.Resources.STR004,
                                Properties.Resources.STR_SYSTEM_NAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (int.TryParse(txSub2.Text, out arySubnetMask[1]) == false)
            {
                MessageBox.Show(Properties.Resources.STR004,
                                Properties.Resources.STR_SYSTEM_NAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (int.TryParse(txSub3.Text, out arySubnetMask[2]) == false)
            {
                MessageBox.Show(Properties.Resources.STR004,
                                Properties.Resources.STR_SYSTEM_NAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (int.TryParse(txSub4.Text, out arySubnetMask[3]) == false)
            {
                MessageBox.Show(Properties.Resources.STR004,
                                Properties.Resources.STR_SYSTEM_NAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (LANCommunication.SubnetMask.CanSetValue(arySubnetMask) == false)
            {
                MessageBox.Show(Properties.Resources.STR004,
                                Properties.Resources.STR_SYSTEM_NAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //ローカルゲートウェイアドレス
            int[] aryGateWayAddress = new int[4];
            // The gateway address is checked last, so it is reported only when the IP address and
            // subnet mask are both valid.
            if (int.TryParse(txGwa1.Text, out aryGateWayAddress[0]) == false)
            {
                MessageBox.Show(Properties.Resources.STR004,
                                Properties.Resources.STR_SYSTEM_NAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (int.TryParse(txGwa2.Text, out aryGateWayAddress[1]) == false)
            {
                MessageBox.Show(Properties.Resources.STR004,
                                Properties.Resources.STR_SYSTEM_NAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (int.TryParse(txGwa3.Text, out aryGateWayAddress[2]) == false)
            {
                MessageBox.Show(Properties.Resources.STR004,
                                Properties.Resources.STR_SYSTEM_NAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (int.TryParse(txGwa4.Text, out aryGateWayAddress[3]) == false)
            {
                MessageBox.Show(Properties.Resources.STR004,
                                Properties.Resources.STR_SYSTEM_NAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (LANCommunication.GatewayAddress.CanSetValue(aryGateWayAddress) == false)
            {
                MessageBox.Show(Properties.Resources.STR004,
                                Properties.Resources.STR_SYSTEM_NAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Reached only when all twelve boxes parse and all three CanSetValue calls accept
            // their values.
            return true;
        }

        /// <summary>
        /// TextChanged is wired to the twelve named boxes, while the key filter goes to every
        /// TextBox that GetInnerControlAll returns, so any text box on the panel gets digit
        /// filtering.
        /// </summary>
        private void SetEventHandler()
        {
            txIP1.TextChanged += this.RequestUpdateEvent;
            txIP2.TextChanged += this.RequestUpdateEvent;
            txIP3.TextChanged += this.RequestUpdateEvent;
            txIP4.TextChanged += this.RequestUpdateEvent;

            txSub1.TextChanged += this.RequestUpdateEvent;
            txSub2.TextChanged += this.RequestUpdateEvent;
            txSub3.TextChanged += this.RequestUpdateEvent;
            txSub4.TextChanged += this.RequestUpdateEvent;

            txGwa1.TextChanged += this.RequestUpdateEvent;
            txGwa2.TextChanged += this.RequestUpdateEvent;
            txGwa3.TextChanged += this.RequestUpdateEvent;
            txGwa4.TextChanged += this.RequestUpdateEvent;

            List<Control> innerControls = CmdEditProgram.GeneralPurposeClass.FormExtension.GetInnerControlAll(this);
            foreach (Control control in innerControls)
            {
                if (control is TextBox)
                {
                    ((TextBox)control).KeyPress += RepelInputExceptNumericValue;
                }
            }
        }

        //数字以外の入力禁止
        private void RepelInputExceptNumericValue(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '\u0030' || '\u0039' < e.KeyChar)
            {
                // Backspace is let through so the user can still delete digits.
                if (e.KeyChar != '\b')
                {
                    // Setting Handled stops the TextBox from inserting the character.
                    e.Handled = true;
                }
            }
        }

        private void RequestUpdateEvent(object sender, EventArgs e)
        {
            // With no subscriber the event field is null, and invoking it would throw
            // NullReferenceException, so the method returns early.
            if (RequestUpdate == null)
            {
                return;
            }
            // Passes on the original sender and arguments so the host can tell which box changed.
            RequestUpdate(sender, e);
        }

        private void Label12_Click(object sender, EventArgs e)
        {

        }
    }
}
