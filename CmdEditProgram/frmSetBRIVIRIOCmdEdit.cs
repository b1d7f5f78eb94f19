/*
 * Shows a modal settings dialog that edits an ApplicationConfiguration instance handed in by the
 * caller. On load, SetControl copies the file name, TCP values and serial values into the
 * controls, and only then does SetEventHandler attach the change handlers, so filling the controls
 * does not count as an edit. OK runs CheckParameter, asks for confirmation, then Save writes the
 * mode, TCP values, serial values and file name back to the same object. Cancel, or OK with
 * nothing edited, closes without writing anything.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GeneralPurpose;
using CmdEditProgram.Properties;
using CmdEditProgram.GeneralPurposeClass;

namespace CmdEditProgram
{
	internal class frmSetBRIVIRIOCmdEdit
		: System.Windows.Forms.Form
	{
		/// <summary>
		/// Writes from Save go straight into the caller's object, so the caller sees the new values
		/// once the dialog closes.
		/// </summary>
		private ApplicationConfiguration ApplicationConfig { get; set; }
		/// <summary>
		/// Set to true only by RequestUpdateEvent, which is attached after loading; while it stays
		/// false, OK closes without checks or saving.
		/// </summary>
		private bool RequestUpdate { get; set; }

		#region Constructer
		/// <summary>
		/// Builds only the controls; the public constructor chains here and then supplies the
		/// configuration that Load reads.
		/// </summary>
		private frmSetBRIVIRIOCmdEdit()
			: base()
		{
			InitializeComponent();
		}
		/// <summary>
		/// The configuration must be set before the form is shown, because the Load handler reads
		/// it at once.
		/// </summary>
		public frmSetBRIVIRIOCmdEdit(ApplicationConfiguration applicationConfig)
			: this()
		{
			this.ApplicationConfig = applicationConfig;
		}
		#endregion

		#region	Event Delegation
		private void frmSetBRIVIRIOCmdEdit_Load(System.Object sender, System.EventArgs e)
		{
			// 初期メッセージセット
			SetControl();

			#region [Set Value]

			// TCP / RS232C
			if (this.ApplicationConfig.ConnectFlag == ConnectionType.LAN)
			{
				optTCP.Checked = true;
			}
			else
			{
				optRS232C.Checked = true;
			}
			// Called directly because the CheckedChanged handlers are not attached yet, so setting
			// the radio button above does not enable or disable the panels.
			ChangeEnableMode();

			#endregion Set Value

			// Must stay last in Load: if it ran earlier, filling the controls would set
			// RequestUpdate and every OK would save.
			SetEventHandler();
		}
		#endregion

		#region Private Method
		private void SetControl()
		{
			this.txFileName.Text = this.ApplicationConfig.SettingFileName;

			SetpnlTCP();
			SetpnlRS232C();
		}
		/// <summary>
		/// Runs once per load; calling it again would attach every handler twice.
		/// </summary>
		private void SetEventHandler()
		{
			this.optTCP.CheckedChanged += ChangeEnableModeEvent;
			this.optRS232C.CheckedChanged += ChangeEnableModeEvent;

			this.txFileName.TextChanged += RequestUpdateEvent;
			// Both radio buttons are hooked because switching mode raises CheckedChanged on each
			// of them.
			this.optTCP.CheckedChanged += RequestUpdateEvent;
			this.optRS232C.CheckedChanged += RequestUpdateEvent;

			this.txIp1.TextChanged += RequestUpdateEvent;
			this.txIP2.TextChanged += RequestUpdateEvent;
			this.txIP3.TextChanged += RequestUpdateEvent;
			this.txIP4.TextChanged += RequestUpdateEvent;
			this.txPortNo.TextChanged += RequestUpdateEvent;

			this.cmbCom.SelectedIndexChanged += RequestUpdateEvent;
			this.cmbBps.SelectedIndexChanged += RequestUpdateEvent;
			this.cmbDataBit.SelectedIndexChanged += RequestUpdateEvent;
			this.cmbParity.SelectedIndexChanged += RequestUpdateEvent;
			this.cmbStopBit.SelectedIndexChanged += RequestUpdateEvent;

			// Every TextBox in the TCP panel (the four address parts and the port) gets the
			// digit-only key filter.
			foreach (System.Windows.Forms.Control ctr in this.pnlTCP.GetInnerControlAll())
			{
				if (ctr is System.Windows.Forms.TextBox)
				{
					((System.Windows.Forms.TextBox)ctr).KeyPress += RepelInputExceptNumericValue;
				}
			}
		}
		private void btnOpen_Click(System.Object sender, System.EventArgs e)
		{
			string strFileName = "";

			// OpenFileDialogクラスのインスタンスを作成
			System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();

			// [ファイルの種類]ボックスに表示される選択肢を指定する
			openFileDialog.Filter = "All files (*.*)|*.*|txt files (*.txt)|*.txt";
			//はじめに表示されるファイルの種類を指定する
			openFileDialog.FilterIndex = 2;

			//ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
			openFileDialog.RestoreDirectory = true;

			// 初期フォルダ
			if (txFileName.Text != "")
			{
				// An existing path seeds the dialog, e.g. "C:\data\cmd.txt" opens in "C:\data"
				// with "cmd.txt" preselected.
				strFileName = txFileName.Text;
			}
			else
			{
				// The trailing backslash makes GetDirectoryName return the Documents folder itself
				// and GetFileName return an empty name.
				strFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\";
			}

			openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(strFileName);
			openFileDialog.FileName = System.IO.Path.GetFileName(strFileName);
			// Lets the user name a file that does not exist yet.
			openFileDialog.CheckFileExists = false;

			// ダイアログを表示する
			if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// OKボタンがクリックされたとき、選択されたファイル名を表示する
				txFileName.Text = openFileDialog.FileName;
			}
			openFileDialog.Dispose();
		}
		/// <summary>
		/// Repeats the file name checks from CheckParameter and returns false before anything is
		/// written if they fail. Afterwards both the TCP and serial values are stored whichever
		/// mode is chosen, and the file name is stored last, only after SaveTCP succeeds.
		/// </summary>
		private bool Save()
		{
			if (string.IsNullOrEmpty(this.txFileName.Text)) return false;
			if (string.IsNullOrWhiteSpace(this.txFileName.Text)) return false;
			if (FileControl.CanWriteFilePath(this.txFileName.Text) == false) return false;

			if (this.optTCP.Checked)
			{
				this.ApplicationConfig.ConnectFlag = ConnectionType.LAN;
			}
			else
			{
				this.ApplicationConfig.ConnectFlag = ConnectionType.RS232C;
			}

			if (this.SaveTCP() == false)
			{
				return false;
			}
			// Has no failure path: combo indexes are mapped as they stand.
			this.SaveRS232C();

			this.ApplicationConfig.SettingFileName = this.txFileName.Text;

			return true;
		}
		/// <summary>
		/// 終了処理
		/// </summary>
		private void OK_Button_Click(System.Object sender, System.EventArgs e)
		{
			// Order is check, confirm, save, report; each early return keeps the dialog open so
			// the user can correct the input or stay.
			if (this.RequestUpdate)
			{
				//パラメータチェック
				if (CheckParameter() == false)
				{
					System.Windows.Forms.MessageBox.Show(Resources.STR004, Resources.STR_SYSTEM_NAME, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					return;
				}

				if (MessageBox.Show(Resources.STR013, Resources.STR_SYSTEM_NAME, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.OK)
				{
					// Declining the confirmation keeps the dialog open with the edits in place.
					return;
				}

				//保存処理
				if (Save() == false)
				{
					System.Windows.Forms.MessageBox.Show(Resources.STR004, Resources.STR_SYSTEM_NAME, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					return;
				}

				System.Windows.Forms.MessageBox.Show(Resources.STR002, Resources.STR_SYSTEM_NAME, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}

			// Also reached when nothing was edited, so an untouched dialog closes silently.
			this.Close();
		}
		/// <summary>
		/// TCP保存処理
		/// </summary>
		private bool SaveTCP()
		{
			// All four parts are parsed and range-checked before any is assigned. For "192",
			// "168", "1", "300" the range check rejects 300 and the stored address stays as it
			// was.
			int[] iIp = new int[4];

			//変換
			if (int.TryParse(this.txIp1.Text, out iIp[0]) == false) return false;
			if (int.TryParse(this.txIP2.Text, out iIp[1]) == false) return false;
			if (int.TryParse(this.txIP3.Text, out iIp[2]) == false) return false;
			if (int.TryParse(this.txIP4.Text, out iIp[3]) == false) return false;
			//値Check
			if (iIp.Any(s => s < 0 || 255 < s)) return false;

			//代入
			this.ApplicationConfig.IPAddress[0] = iIp[0];
			this.ApplicationConfig.IPAddress[1] = iIp[1];
			this.ApplicationConfig.IPAddress[2] = iIp[2];
			this.ApplicationConfig.IPAddress[3] = iIp[3];

			// The port is accepted as any value int.TryParse accepts.
			int iPortNo;
			//変換
			if (int.TryParse(this.txPortNo.Text, out iPortNo) == false) return false;

			//代入
			this.ApplicationConfig.PortNumber = iPortNo;

			return true;
		}
		/// <summary>
		/// RS232C保存処理
		/// </summary>
		private void SaveRS232C()
		{
			//代入
			ApplicationConfig.ComPort = cmbCom.SelectedIndex + 1;


			var scp = new SerialCommunicationParameters();

			// Any index outside the cases leaves the default that SerialCommunicationParameters
			// gives, and that default is then stored.
			switch (this.cmbBps.SelectedIndex)
			{
				case 0:
					scp.BaudRate = BaudRate.Bps_4800;
					break;
				case 1:
					scp.BaudRate = BaudRate.Bps_9600;
					break;
				case 2:
					scp.BaudRate = BaudRate.Bps_14400;
					break;
				case 3:
					scp.BaudRate = BaudRate.Bps_19200;
					break;
				case 4:
					scp.BaudRate = BaudRate.Bps_38400;
					break;
				case 5:
					scp.BaudRate = BaudRate.Bps_57600;
					break;
				case 6:
					scp.BaudRate = BaudRate.Bps_115200;
					break;
			}

			switch (this.cmbDataBit.SelectedIndex)
			{
				case 0:
					scp.DataBits = DataBit.Bit_8;
					break;
				case 1:
					scp.DataBits = DataBit.Bit_7;
					break;
			}

			switch (this.cmbParity.SelectedIndex)
			{
				case 0:
					scp.Parity = ParityCheck.None;
					break;
				case 1:
					scp.Parity = ParityCheck.Odd;
					break;
				case 2:
					scp.Parity = ParityCheck.Even;
					break;
			}

			switch (this.cmbStopBit.SelectedIndex)
			{
				case 0:
					scp.StopBits = StopBit.Bit_1;
					break;
				case 1:
					scp.StopBits = StopBit.Bit_2;
					break;
			}

			this.ApplicationConfig.BaudRate = scp.BaudRate;
			this.ApplicationConfig.DataBit = scp.DataBits;
			this.ApplicationConfig.ParityCheck = scp.Parity;
			this.ApplicationConfig.StopBit = scp.StopBits;
		}
		/// <summary>
		/// パラメータチェック処理
		/// </summary>
		/// <returns></returns>
		private bool CheckParameter()
		{
			//
			//File Name
			//
			if (string.IsNullOrEmpty(this.txFileName.Text)) return false;
			if (string.IsNullOrWhiteSpace(this.txFileName.Text)) return false;
			if (FileControl.CanWriteFilePath(this.txFileName.Text) == false) return false;


			int[] iIp = new int[4];

			//変換
			if (int.TryParse(this.txIp1.Text, out iIp[0]) == false) return false;
			if (int.TryParse(this.txIP2.Text, out iIp[1]) == false) return false;
			if (int.TryParse(this.txIP3.Text, out iIp[2]) == false) return false;
			if (int.TryParse(this.txIP4.Text, out iIp[3]) == false) return false;
			//値Check
			if (iIp.Any(s => s < 0 || 255 < s)) return false;

			int iPortNo;
			//変換
			if (int.TryParse(this.txPortNo.Text, out iPortNo) == false) return false;

			return true;
		}
		/// <summary>
		/// Expects IPAddress to hold at least four entries; each becomes the text of one box.
		/// </summary>
		private void SetpnlTCP()
		{
			List<string> list = ApplicationConfig.IPAddress.Select(s => s.ToString()).ToList();
			this.txIp1.Text = list[0];
			this.txIP2.Text = list[1];
			this.txIP3.Text = list[2];
			this.txIP4.Text = list[3];
			this.txPortNo.Text = ApplicationConfig.PortNumber.ToString();
		}
		private void SetpnlRS232C()
		{
			// Port 1 selects index 0. Port 0 clears the selection, and values past the 19 items
			// make the ComboBox throw ArgumentOutOfRangeException.
			this.cmbCom.SelectedIndex = ApplicationConfig.ComPort - 1;

			SerialCommunicationParameters scp = new SerialCommunicationParameters();
			scp.BaudRate = this.ApplicationConfig.BaudRate;
			scp.DataBits = this.ApplicationConfig.DataBit;
			scp.Parity = this.ApplicationConfig.ParityCheck;
			scp.StopBits = this.ApplicationConfig.StopBit;

			//ﾎﾟｰﾄ1 BPS
			switch (scp.BaudRate)
			{
				case BaudRate.Bps_4800:
					this.cmbBps.SelectedIndex = 0;
					break;
				case BaudRate.Bps_9600:
					this.cmbBps.SelectedIndex = 1;
					break;
				case BaudRate.Bps_14400:
					this.cmbBps.SelectedIndex = 2;
					break;
				case BaudRate.Bps_19200:
					this.cmbBps.SelectedIndex = 3;
					break;
				case BaudRate.Bps_38400:
					this.cmbBps.SelectedIndex = 4;
					break;
				case BaudRate.Bps_57600:
					this.cmbBps.SelectedIndex = 5;
					break;
				case BaudRate.Bps_115200:
					this.cmbBps.SelectedIndex = 6;
					break;
			}

			//ﾎﾟｰﾄ1 データ長
			switch (scp.DataBits)
			{
				case DataBit.Bit_8:
					this.cmbDataBit.SelectedIndex = 0;
					break;
				case DataBit.Bit_7:
					this.cmbDataBit.SelectedIndex = 1;
					break;
			}

			//ﾎﾟｰﾄ1 ﾊﾟﾘﾃｨ
			switch (scp.Parity)
			{
				case ParityCheck.None:
					this.cmbParity.SelectedIndex = 0;
					break;
				case ParityCheck.Odd:
					this.cmbParity.SelectedIndex = 1;
					break;
				case ParityCheck.Even:
					this.cmbParity.SelectedIndex = 2;
					break;
			}

			//ﾎﾟｰﾄ1 ｽﾄｯﾌﾟﾋﾞｯﾄ
			switch (scp.StopBits)
			{
				case StopBit.Bit_1:
					this.cmbStopBit.SelectedIndex = 0;
					break;
				case StopBit.Bit_2:
					this.cmbStopBit.SelectedIndex = 1;
					break;
			}
		}
		private void ChangeEnableModeEvent(System.Object sender, System.EventArgs e)
		{
			ChangeEnableMode();
		}
		/// <summary>
		/// Keeps exactly one panel enabled, matching the selected radio button.
		/// </summary>
		private void ChangeEnableMode()
		{
			if (this.optTCP.Checked)
			{
				this.pnlTCP.Enabled = true;
				this.pnlRS232C.Enabled = false;
			}
			else
			{
				this.pnlTCP.Enabled = false;
				this.pnlRS232C.Enabled = true;
			}
		}
		/// <summary>
		/// 数値以外の入力押下した場合イベント
		/// </summary>
		private void RepelInputExceptNumericValue(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//Numeric Only
			if (e.KeyChar < '0' || '9' < e.KeyChar)
			{
				//BackSpaceキー以外の場合
				if (e.KeyChar != (char)Keys.Back)
				{
					e.Handled = true;
				}
			}
		}
		/// <summary>
		/// 取消処理
		/// </summary>
		private void Cancel_Button_Click(System.Object sender, System.EventArgs e)
		{
			// Closes without touching the configuration, even if fields were edited.
			this.Close();
		}
		/// <summary>
		/// 値変更が発生した場合イベント
		/// </summary>
		private void RequestUpdateEvent(System.Object sender, System.EventArgs e)
		{
			this.RequestUpdate = true;
		}
		#endregion



		/// <summary>
		/// Disposes the components container and then lets the base form dispose its child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
		internal System.Windows.Forms.TextBox txFileName;
		internal System.Windows.Forms.Button btnOpen;
		internal System.Windows.Forms.Panel pnlRS232C;
		internal System.Windows.Forms.ComboBox cmbStopBit;
		internal System.Windows.Forms.ComboBox cmbParity;
		internal System.Windows.Forms.ComboBox cmbDataBit;
		internal System.Windows.Forms.Label Label34;
		internal System.Windows.Forms.ComboBox cmbBps;
		internal System.Windows.Forms.ComboBox cmbCom;
		internal System.Windows.Forms.Label Label14;
		internal System.Windows.Forms.TextBox txPortNo;
		internal System.Windows.Forms.TextBox txIP4;
		internal System.Windows.Forms.TextBox txIP3;
		internal System.Windows.Forms.TextBox txIP2;
		internal System.Windows.Forms.TextBox txIp1;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.Panel pnlTCP;
		internal System.Windows.Forms.Label lblPort1;
		internal System.Windows.Forms.Label Label12;
		internal System.Windows.Forms.Label Label11;
		internal System.Windows.Forms.Button Cancel_Button;
		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.RadioButton optRS232C;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.RadioButton optTCP;
		internal System.Windows.Forms.Button OK_Button;
		/// <summary>
		/// The item order added here fixes the index mapping used by SetpnlRS232C and SaveRS232C;
		/// text and layout come from the form's resources. DropDownList style limits each combo to
		/// its listed entries.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetBRIVIRIOCmdEdit));
			this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.txFileName = new System.Windows.Forms.TextBox();
			this.btnOpen = new System.Windows.Forms.Button();
			this.pnlRS232C = new System.Windows.Forms.Panel();
			this.cmbStopBit = new System.Windows.Forms.ComboBox();
			this.cmbParity = new System.Windows.Forms.ComboBox();
			this.cmbDataBit = new System.Windows.Forms.ComboBox();
			this.Label34 = new System.Windows.Forms.Label();
			this.cmbBps = new System.Windows.Forms.ComboBox();
			this.cmbCom = new System.Windows.Forms.ComboBox();
			this.Label14 = new System.Windows.Forms.Label();
			this.txPortNo = new System.Windows.Forms.TextBox();
			this.txIP4 = new System.Windows.Forms.TextBox();
			this.txIP3 = new System.Windows.Forms.TextBox();
			this.txIP2 = new System.Windows.Forms.TextBox();
			this.txIp1 = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.pnlTCP = new System.Windows.Forms.Panel();
			this.lblPort1 = new System.Windows.Forms.Label();
			this.Label12 = new System.Windows.Forms.Label();
			this.Label11 = new System.Windows.Forms.Label();
			this.Cancel_Button = new System.Windows.Forms.Button();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.optRS232C = new System.Windows.Forms.RadioButton();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.optTCP = new System.Windows.Forms.RadioButton();
			this.OK_Button = new System.Windows.Forms.Button();
			this.pnlRS232C.SuspendLayout();
			this.pnlTCP.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			//OpenFileDialog1
			//
			this.OpenFileDialog1.CheckFileExists = false;
			this.OpenFileDialog1.FileName = "OpenFileDialog1";

			resources.ApplyResources(this.txFileName, "txFileName");
			this.txFileName.Name = "txFileName";

			resources.ApplyResources(this.btnOpen, "btnOpen");
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.UseVisualStyleBackColor = true;
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);

			this.pnlRS232C.Controls.Add(this.cmbStopBit);
			this.pnlRS232C.Controls.Add(this.cmbParity);
			this.pnlRS232C.Controls.Add(this.cmbDataBit);
			this.pnlRS232C.Controls.Add(this.Label34);
			this.pnlRS232C.Controls.Add(this.cmbBps);
			this.pnlRS232C.Controls.Add(this.cmbCom);
			this.pnlRS232C.Controls.Add(this.Label14);
			resources.ApplyResources(this.pnlRS232C, "pnlRS232C");
			this.pnlRS232C.Name = "pnlRS232C";
			this.cmbStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStopBit.FormattingEnabled = true;
			this.cmbStopBit.Items.AddRange(new object[] {
				resources.GetString("cmbStopBit.Items"),
				resources.GetString("cmbStopBit.Items1")});
			resources.ApplyResources(this.cmbStopBit, "cmbStopBit");
			this.cmbStopBit.Name = "cmbStopBit";

			this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbParity.FormattingEnabled = true;
			this.cmbParity.Items.AddRange(new object[] {
				resources.GetString("cmbParity.Items"),
				resources.GetString("cmbParity.Items1"),
				resources.GetString("cmbParity.Items2")});
			resources.ApplyResources(this.cmbParity, "cmbParity");
			this.cmbParity.Name = "cmbParity";

			this.cmbDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDataBit.FormattingEnabled = true;
			this.cmbDataBit.Items.AddRange(new object[] {
				resources.GetString("cmbDataBit.Items"),
				resources.GetString("cmbDataBit.Items1")});
			resources.ApplyResources(this.cmbDataBit, "cmbDataBit");
			this.cmbDataBit.Name = "cmbDataBit";

			this.Label34.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			resources.ApplyResources(this.Label34, "Label34");
			this.Label34.Name = "Label34";

			this.cmbBps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBps.FormattingEnabled = true;
			this.cmbBps.Items.AddRange(new object[] {
				resources.GetString("cmbBps.Items"),
				resources.GetString("cmbBps.Items1"),
				resources.GetString("cmbBps.Items2"),
				resources.GetString("cmbBps.Items3"),
				resources.GetString("cmbBps.Items4"),
				resources.GetString("cmbBps.Items5"),
				resources.GetString("cmbBps.Items6")});
			resources.ApplyResources(this.cmbBps, "cmbBps");
			this.cmbBps.Name = "cmbBps";
			this.cmbCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCom.FormattingEnabled = true;
			this.cmbCom.Items.AddRange(new object[] {
				resources.GetString("cmbCom.Items"),
				resources.GetString("cmbCom.Items1"),
				resources.GetString("cmbCom.Items2"),
				resources.GetString("cmbCom.Items3"),
				resources.GetString("cmbCom.Items4"),
				resources.GetString("cmbCom.Items5"),
				resources.GetString("cmbCom.Items6"),
				resources.GetString("cmbCom.Items7"),
				resources.GetString("cmbCom.Items8"),
				resources.GetString("cmbCom.Items9"),
				resources.GetString("cmbCom.Items10"),
				resources.GetString("cmbCom.Items11"),
				resources.GetString("cmbCom.Items12"),
				resources.GetString("cmbCom.Items13"),
				resources.GetString("cmbCom.Items14"),
				resources.GetString("cmbCom.Items15"),
				resources.GetString("cmbCom.Items16"),
				resources.GetString("cmbCom.Items17"),
				resources.GetString("cmbCom.Items18")});
			resources.ApplyResources(this.cmbCom, "cmbCom");
			this.cmbCom.Name = "cmbCom";
			resources.ApplyResources(this.Label14, "Label14");
			this.Label14.Name = "Label14";

			resources.ApplyResources(this.txPortNo, "txPortNo");
			this.txPortNo.Name = "txPortNo";

			resources.ApplyResources(this.txIP4, "txIP4");
			this.txIP4.Name = "txIP4";

			resources.ApplyResources(this.txIP3, "txIP3");
			this.txIP3.Name = "txIP3";

			resources.ApplyResources(this.txIP2, "txIP2");
			this.txIP2.Name = "txIP2";

			resources.ApplyResources(this.txIp1, "txIp1");
			this.txIp1.Name = "txIp1";

			resources.ApplyResources(this.Label2, "Label2");
			this.Label2.Name = "Label2";

			resources.ApplyResources(this.Label1, "Label1");
			this.Label1.Name = "Label1";

			this.pnlTCP.Controls.Add(this.txPortNo);
			this.pnlTCP.Controls.Add(this.txIP4);
			this.pnlTCP.Controls.Add(this.txIP3);
			this.pnlTCP.Controls.Add(this.txIP2);
			this.pnlTCP.Controls.Add(this.txIp1);
			this.pnlTCP.Controls.Add(this.Label2);
			this.pnlTCP.Controls.Add(this.Label1);
			this.pnlTCP.Controls.Add(this.lblPort1);
			this.pnlTCP.Controls.Add(this.Label12);
			this.pnlTCP.Controls.Add(this.Label11);
			resources.ApplyResources(this.pnlTCP, "pnlTCP");
			this.pnlTCP.Name = "pnlTCP";

			resources.ApplyResources(this.lblPort1, "lblPort1");
			this.lblPort1.Name = "lblPort1";

			resources.ApplyResources(this.Label12, "Label12");
			this.Label12.Name = "Label12";

			resources.ApplyResources(this.Label11, "Label11");
			this.Label11.Name = "Label11";

			resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
			this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel_Button.Name = "Cancel_Button";
			this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);

			this.GroupBox2.Controls.Add(this.txFileName);
			this.GroupBox2.Controls.Add(this.btnOpen);
			resources.ApplyResources(this.GroupBox2, "GroupBox2");
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.TabStop = false;

			resources.ApplyResources(this.optRS232C, "optRS232C");
			this.optRS232C.Name = "optRS232C";
			this.optRS232C.TabStop = true;
			this.optRS232C.UseVisualStyleBackColor = true;
			this.GroupBox1.Controls.Add(this.optTCP);
			this.GroupBox1.Controls.Add(this.pnlRS232C);
			this.GroupBox1.Controls.Add(this.optRS232C);
			this.GroupBox1.Controls.Add(this.pnlTCP);
			resources.ApplyResources(this.GroupBox1, "GroupBox1");
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.TabStop = false;

			resources.ApplyResources(this.optTCP, "optTCP");
			this.optTCP.Name = "optTCP";
			this.optTCP.TabStop = true;
			this.optTCP.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.OK_Button, "OK_Button");
			this.OK_Button.Name = "OK_Button";
			this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Cancel_Button);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.OK_Button);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;

			this.Name = "frmSetBRIVIRIOCmdEdit";
			this.Load += new System.EventHandler(this.frmSetBRIVIRIOCmdEdit_Load);

			this.pnlRS232C.ResumeLayout(false);
			this.pnlTCP.ResumeLayout(false);
			this.pnlTCP.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
