using CmdEditProgram;
namespace CmdEditProgram
{
    partial class frmCmdLinkBRIVIRIOCmdEdit : System.Windows.Forms.Form
{

	//Form は、 Dispose を上書きしてコンポーネント一覧をクリーンアップします。
	[System.Diagnostics.DebuggerNonUserCode()]
	protected override void Dispose(bool disposing)
{
    if (disposing && components != null) {
        components.Dispose();
    }
    base.Dispose(disposing);
}

	//Windows フォーム デザイナーで必要です。
	private System.ComponentModel.IContainer components;

	//メモ: 以下のプロシージャは Windows フォーム デザイナーで必要です。
	//Windows フォーム デザイナーを使用して変更できます。  
	//コード エディターを使って変更しないでください。
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCmdLinkBRIVIRIOCmdEdit));
		System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
		btnCancel = new System.Windows.Forms.Button();
		TabLinkedCommand = new System.Windows.Forms.TabControl();
		TabPage1 = new System.Windows.Forms.TabPage();
		Label1 = new System.Windows.Forms.Label();
		Label3 = new System.Windows.Forms.Label();
		Label5 = new System.Windows.Forms.Label();
		grdLinkA = new System.Windows.Forms.DataGridView();
		DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		DataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		Label4 = new System.Windows.Forms.Label();
		Label6 = new System.Windows.Forms.Label();
		btnUpA = new System.Windows.Forms.Button();
		Label11 = new System.Windows.Forms.Label();
		btnDownA = new System.Windows.Forms.Button();
		Label10 = new System.Windows.Forms.Label();
		Label9 = new System.Windows.Forms.Label();
		Label8 = new System.Windows.Forms.Label();
		Label7 = new System.Windows.Forms.Label();
		TabPage2 = new System.Windows.Forms.TabPage();
		Label12 = new System.Windows.Forms.Label();
		Label13 = new System.Windows.Forms.Label();
		Label14 = new System.Windows.Forms.Label();
		grdLinkB = new System.Windows.Forms.DataGridView();
		DataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		DataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		Label15 = new System.Windows.Forms.Label();
		Label16 = new System.Windows.Forms.Label();
		btnUpB = new System.Windows.Forms.Button();
		Label17 = new System.Windows.Forms.Label();
		btnDownB = new System.Windows.Forms.Button();
		Label18 = new System.Windows.Forms.Label();
		Label19 = new System.Windows.Forms.Label();
		Label20 = new System.Windows.Forms.Label();
		Label21 = new System.Windows.Forms.Label();
		cmbStatus = new System.Windows.Forms.ComboBox();
		lblStatus = new System.Windows.Forms.Label();
		Panel1 = new System.Windows.Forms.Panel();
		Label22 = new System.Windows.Forms.Label();
		Label23 = new System.Windows.Forms.Label();
		Label24 = new System.Windows.Forms.Label();
		grdLink = new System.Windows.Forms.DataGridView();
		DataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		DataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		Label25 = new System.Windows.Forms.Label();
		Label26 = new System.Windows.Forms.Label();
		btnUp = new System.Windows.Forms.Button();
		Label27 = new System.Windows.Forms.Label();
		btnDown = new System.Windows.Forms.Button();
		Label28 = new System.Windows.Forms.Label();
		Label29 = new System.Windows.Forms.Label();
		Label30 = new System.Windows.Forms.Label();
		Label31 = new System.Windows.Forms.Label();
		pnlToggle = new System.Windows.Forms.Panel();
		chkToggle = new System.Windows.Forms.CheckBox();
		grdCmd = new System.Windows.Forms.DataGridView();
		Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		lblMemo = new System.Windows.Forms.Label();
		btnAdd = new System.Windows.Forms.Button();
		btnDel = new System.Windows.Forms.Button();
		Label2 = new System.Windows.Forms.Label();
		btnApply = new System.Windows.Forms.Button();
		TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
		btnOK = new System.Windows.Forms.Button();
		lblMSDV = new System.Windows.Forms.Label();
		TabLinkedCommand.SuspendLayout();
		TabPage1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)grdLinkA).BeginInit();
		TabPage2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)grdLinkB).BeginInit();
		Panel1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)grdLink).BeginInit();
		pnlToggle.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)grdCmd).BeginInit();
		TableLayoutPanel1.SuspendLayout();
		SuspendLayout();
		// 
		// btnCancel
		// 
		resources.ApplyResources(btnCancel, "btnCancel");
		btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		btnCancel.Name = "btnCancel";
		btnCancel.Click += new System.EventHandler(btnCancel_Click);
		// 
		// TabLinkedCommand
		// 
		TabLinkedCommand.Controls.Add(TabPage1);
		TabLinkedCommand.Controls.Add(TabPage2);
		resources.ApplyResources(TabLinkedCommand, "TabLinkedCommand");
		TabLinkedCommand.Name = "TabLinkedCommand";
		TabLinkedCommand.SelectedIndex = 0;
		// 
		// TabPage1
		// 
		TabPage1.Controls.Add(Label1);
		TabPage1.Controls.Add(Label3);
		TabPage1.Controls.Add(Label5);
		TabPage1.Controls.Add(grdLinkA);
		TabPage1.Controls.Add(Label4);
		TabPage1.Controls.Add(Label6);
		TabPage1.Controls.Add(btnUpA);
		TabPage1.Controls.Add(Label11);
		TabPage1.Controls.Add(btnDownA);
		TabPage1.Controls.Add(Label10);
		TabPage1.Controls.Add(Label9);
		TabPage1.Controls.Add(Label8);
		TabPage1.Controls.Add(Label7);
		resources.ApplyResources(TabPage1, "TabPage1");
		TabPage1.Name = "TabPage1";
		TabPage1.UseVisualStyleBackColor = true;
		// 
		// Label1
		// 
		Label1.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label1, "Label1");
		Label1.Name = "Label1";
		Label1.UseMnemonic = false;
		// 
		// Label3
		// 
		Label3.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label3, "Label3");
		Label3.Name = "Label3";
		Label3.UseMnemonic = false;
		// 
		// Label5
		// 
		Label5.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label5, "Label5");
		Label5.Name = "Label5";
		Label5.UseMnemonic = false;
		// 
		// grdLinkA
		// 
		grdLinkA.AllowUserToAddRows = false;
		grdLinkA.AllowUserToDeleteRows = false;
		grdLinkA.AllowUserToResizeColumns = false;
		grdLinkA.AllowUserToResizeRows = false;
		grdLinkA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		grdLinkA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { DataGridViewTextBoxColumn1, DataGridViewTextBoxColumn2 });
		resources.ApplyResources(grdLinkA, "grdLinkA");
		grdLinkA.MultiSelect = false;
		grdLinkA.Name = "grdLinkA";
		grdLinkA.ReadOnly = true;
		grdLinkA.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
		grdLinkA.RowHeadersVisible = false;
		grdLinkA.RowTemplate.Height = 21;
		grdLinkA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		// 
		// DataGridViewTextBoxColumn1
		// 
		DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
		DataGridViewTextBoxColumn1.DefaultCellStyle = DataGridViewCellStyle1;
		resources.ApplyResources(DataGridViewTextBoxColumn1, "DataGridViewTextBoxColumn1");
		DataGridViewTextBoxColumn1.Name = "DataGridViewTextBoxColumn1";
		DataGridViewTextBoxColumn1.ReadOnly = true;
		DataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		// 
		// DataGridViewTextBoxColumn2
		// 
		resources.ApplyResources(DataGridViewTextBoxColumn2, "DataGridViewTextBoxColumn2");
		DataGridViewTextBoxColumn2.Name = "DataGridViewTextBoxColumn2";
		DataGridViewTextBoxColumn2.ReadOnly = true;
		DataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		// 
		// Label4
		// 
		Label4.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label4, "Label4");
		Label4.Name = "Label4";
		Label4.UseMnemonic = false;
		// 
		// Label6
		// 
		Label6.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label6, "Label6");
		Label6.Name = "Label6";
		Label6.UseMnemonic = false;
		// 
		// btnUpA
		// 
		resources.ApplyResources(btnUpA, "btnUpA");
		btnUpA.Name = "btnUpA";
		btnUpA.UseVisualStyleBackColor = true;
		// 
		// Label11
		// 
		Label11.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label11, "Label11");
		Label11.Name = "Label11";
		Label11.UseMnemonic = false;
		// 
		// btnDownA
		// 
		resources.ApplyResources(btnDownA, "btnDownA");
		btnDownA.Name = "btnDownA";
		btnDownA.UseVisualStyleBackColor = true;
		// 
		// Label10
		// 
		Label10.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label10, "Label10");
		Label10.Name = "Label10";
		Label10.UseMnemonic = false;
		// 
		// Label9
		// 
		Label9.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label9, "Label9");
		Label9.Name = "Label9";
		Label9.UseMnemonic = false;
		// 
		// Label8
		// 
		Label8.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label8, "Label8");
		Label8.Name = "Label8";
		Label8.UseMnemonic = false;
		// 
		// Label7
		// 
		Label7.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label7, "Label7");
		Label7.Name = "Label7";
		Label7.UseMnemonic = false;
		// 
		// TabPage2
		// 
		TabPage2.Controls.Add(Label12);
		TabPage2.Controls.Add(Label13);
		TabPage2.Controls.Add(Label14);
		TabPage2.Controls.Add(grdLinkB);
		TabPage2.Controls.Add(Label15);
		TabPage2.Controls.Add(Label16);
		TabPage2.Controls.Add(btnUpB);
		TabPage2.Controls.Add(Label17);
		TabPage2.Controls.Add(btnDownB);
		TabPage2.Controls.Add(Label18);
		TabPage2.Controls.Add(Label19);
		TabPage2.Controls.Add(Label20);
		TabPage2.Controls.Add(Label21);
		resources.ApplyResources(TabPage2, "TabPage2");
		TabPage2.Name = "TabPage2";
		TabPage2.UseVisualStyleBackColor = true;
		// 
		// Label12
		// 
		Label12.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label12, "Label12");
		Label12.Name = "Label12";
		Label12.UseMnemonic = false;
		// 
		// Label13
		// 
		Label13.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label13, "Label13");
		Label13.Name = "Label13";
		Label13.UseMnemonic = false;
		// 
		// Label14
		// 
		Label14.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label14, "Label14");
		Label14.Name = "Label14";
		Label14.UseMnemonic = false;
		// 
		// grdLinkB
		// 
		grdLinkB.AllowUserToAddRows = false;
		grdLinkB.AllowUserToDeleteRows = false;
		grdLinkB.AllowUserToResizeColumns = false;
		grdLinkB.AllowUserToResizeRows = false;
		grdLinkB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		grdLinkB.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { DataGridViewTextBoxColumn3, DataGridViewTextBoxColumn4 });
		resources.ApplyResources(grdLinkB, "grdLinkB");
		grdLinkB.MultiSelect = false;
		grdLinkB.Name = "grdLinkB";
		grdLinkB.ReadOnly = true;
		grdLinkB.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
		grdLinkB.RowHeadersVisible = false;
		grdLinkB.RowTemplate.Height = 21;
		grdLinkB.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		// 
		// DataGridViewTextBoxColumn3
		// 
		DataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		DataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
		DataGridViewTextBoxColumn3.DefaultCellStyle = DataGridViewCellStyle2;
		resources.ApplyResources(DataGridViewTextBoxColumn3, "DataGridViewTextBoxColumn3");
		DataGridViewTextBoxColumn3.Name = "DataGridViewTextBoxColumn3";
		DataGridViewTextBoxColumn3.ReadOnly = true;
		DataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		// 
		// DataGridViewTextBoxColumn4
		// 
		resources.ApplyResources(DataGridViewTextBoxColumn4, "DataGridViewTextBoxColumn4");
		DataGridViewTextBoxColumn4.Name = "DataGridViewTextBoxColumn4";
		DataGridViewTextBoxColumn4.ReadOnly = true;
		DataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		// 
		// Label15
		// 
		Label15.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label15, "Label15");
		Label15.Name = "Label15";
		Label15.UseMnemonic = false;
		// 
		// Label16
		// 
		Label16.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label16, "Label16");
		Label16.Name = "Label16";
		Label16.UseMnemonic = false;
		// 
		// btnUpB
		// 
		resources.ApplyResources(btnUpB, "btnUpB");
		btnUpB.Name = "btnUpB";
		btnUpB.UseVisualStyleBackColor = true;
		// 
		// Label17
		// 
		Label17.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label17, "Label17");
		Label17.Name = "Label17";
		Label17.UseMnemonic = false;
		// 
		// btnDownB
		// 
		resources.ApplyResources(btnDownB, "btnDownB");
		btnDownB.Name = "btnDownB";
		btnDownB.UseVisualStyleBackColor = true;
		// 
		// Label18
		// 
		Label18.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label18, "Label18");
		Label18.Name = "Label18";
		Label18.UseMnemonic = false;
		// 
		// Label19
		// 
		Label19.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label19, "Label19");
		Label19.Name = "Label19";
		Label19.UseMnemonic = false;
		// 
		// Label20
		// 
		Label20.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label20, "Label20");
		Label20.Name = "Label20";
		Label20.UseMnemonic = false;
		// 
		// Label21
		// 
		Label21.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label21, "Label21");
		Label21.Name = "Label21";
		Label21.UseMnemonic = false;
		// 
		// cmbStatus
		// 
		cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbStatus.FormattingEnabled = true;
		cmbStatus.Items.AddRange(new object[] { resources.GetString("cmbStatus.Items"), resources.GetString("cmbStatus.Items1"), resources.GetString("cmbStatus.Items2") });
		resources.ApplyResources(cmbStatus, "cmbStatus");
		cmbStatus.Name = "cmbStatus";
		cmbStatus.SelectedIndexChanged += new System.EventHandler(cmbStatus_SelectedIndexChanged);
		// 
		// lblStatus
		// 
		resources.ApplyResources(lblStatus, "lblStatus");
		lblStatus.Name = "lblStatus";
		// 
		// Panel1
		// 
		Panel1.Controls.Add(Label22);
		Panel1.Controls.Add(Label23);
		Panel1.Controls.Add(Label24);
		Panel1.Controls.Add(grdLink);
		Panel1.Controls.Add(Label25);
		Panel1.Controls.Add(Label26);
		Panel1.Controls.Add(btnUp);
		Panel1.Controls.Add(Label27);
		Panel1.Controls.Add(btnDown);
		Panel1.Controls.Add(Label28);
		Panel1.Controls.Add(Label29);
		Panel1.Controls.Add(Label30);
		Panel1.Controls.Add(Label31);
		resources.ApplyResources(Panel1, "Panel1");
		Panel1.Name = "Panel1";
		// 
		// Label22
		// 
		Label22.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label22, "Label22");
		Label22.Name = "Label22";
		Label22.UseMnemonic = false;
		// 
		// Label23
		// 
		Label23.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label23, "Label23");
		Label23.Name = "Label23";
		Label23.UseMnemonic = false;
		// 
		// Label24
		// 
		Label24.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label24, "Label24");
		Label24.Name = "Label24";
		Label24.UseMnemonic = false;
		// 
		// grdLink
		// 
		grdLink.AllowUserToAddRows = false;
		grdLink.AllowUserToDeleteRows = false;
		grdLink.AllowUserToResizeColumns = false;
		grdLink.AllowUserToResizeRows = false;
		grdLink.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		grdLink.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { DataGridViewTextBoxColumn5, DataGridViewTextBoxColumn6 });
		resources.ApplyResources(grdLink, "grdLink");
		grdLink.MultiSelect = false;
		grdLink.Name = "grdLink";
		grdLink.ReadOnly = true;
		grdLink.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
		grdLink.RowHeadersVisible = false;
		grdLink.RowTemplate.Height = 21;
		grdLink.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		// 
		// DataGridViewTextBoxColumn5
		// 
		DataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		DataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
		DataGridViewTextBoxColumn5.DefaultCellStyle = DataGridViewCellStyle3;
		resources.ApplyResources(DataGridViewTextBoxColumn5, "DataGridViewTextBoxColumn5");
		DataGridViewTextBoxColumn5.Name = "DataGridViewTextBoxColumn5";
		DataGridViewTextBoxColumn5.ReadOnly = true;
		DataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		// 
		// DataGridViewTextBoxColumn6
		// 
		resources.ApplyResources(DataGridViewTextBoxColumn6, "DataGridViewTextBoxColumn6");
		DataGridViewTextBoxColumn6.Name = "DataGridViewTextBoxColumn6";
		DataGridViewTextBoxColumn6.ReadOnly = true;
		DataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		// 
		// Label25
		// 
		Label25.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label25, "Label25");
		Label25.Name = "Label25";
		Label25.UseMnemonic = false;
		// 
		// Label26
		// 
		Label26.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label26, "Label26");
		Label26.Name = "Label26";
		Label26.UseMnemonic = false;
		// 
		// btnUp
		// 
		resources.ApplyResources(btnUp, "btnUp");
		btnUp.Name = "btnUp";
		btnUp.UseVisualStyleBackColor = true;
		// 
		// Label27
		// 
		Label27.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label27, "Label27");
		Label27.Name = "Label27";
		Label27.UseMnemonic = false;
		// 
		// btnDown
		// 
		resources.ApplyResources(btnDown, "btnDown");
		btnDown.Name = "btnDown";
		btnDown.UseVisualStyleBackColor = true;
		// 
		// Label28
		// 
		Label28.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label28, "Label28");
		Label28.Name = "Label28";
		Label28.UseMnemonic = false;
		// 
		// Label29
		// 
		Label29.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label29, "Label29");
		Label29.Name = "Label29";
		Label29.UseMnemonic = false;
		// 
		// Label30
		// 
		Label30.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label30, "Label30");
		Label30.Name = "Label30";
		Label30.UseMnemonic = false;
		// 
		// Label31
		// 
		Label31.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label31, "Label31");
		Label31.Name = "Label31";
		Label31.UseMnemonic = false;
		// 
		// pnlToggle
		// 
		pnlToggle.Controls.Add(cmbStatus);
		pnlToggle.Controls.Add(lblStatus);
		pnlToggle.Controls.Add(chkToggle);
		resources.ApplyResources(pnlToggle, "pnlToggle");
		pnlToggle.Name = "pnlToggle";
		// 
		// chkToggle
		// 
		resources.ApplyResources(chkToggle, "chkToggle");
		chkToggle.Name = "chkToggle";
		chkToggle.UseVisualStyleBackColor = true;
		chkToggle.CheckedChanged += new System.EventHandler(chkToggle_CheckedChanged_1);
		// 
		// grdCmd
		// 
		grdCmd.AllowUserToAddRows = false;
		grdCmd.AllowUserToDeleteRows = false;
		grdCmd.AllowUserToResizeColumns = false;
		grdCmd.AllowUserToResizeRows = false;
		grdCmd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		grdCmd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Column1, Column2, Column14, Column15 });
		resources.ApplyResources(grdCmd, "grdCmd");
		grdCmd.MultiSelect = false;
		grdCmd.Name = "grdCmd";
		grdCmd.ReadOnly = true;
		grdCmd.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
		grdCmd.RowHeadersVisible = false;
		grdCmd.RowTemplate.Height = 21;
		grdCmd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		// 
		// Column1
		// 
		DataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		DataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Menu;
		Column1.DefaultCellStyle = DataGridViewCellStyle4;
		resources.ApplyResources(Column1, "Column1");
		Column1.Name = "Column1";
		Column1.ReadOnly = true;
		Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		// 
		// Column2
		// 
		resources.ApplyResources(Column2, "Column2");
		Column2.Name = "Column2";
		Column2.ReadOnly = true;
		Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		// 
		// Column14
		// 
		resources.ApplyResources(Column14, "Column14");
		Column14.Name = "Column14";
		Column14.ReadOnly = true;
		Column14.Resizable = System.Windows.Forms.DataGridViewTriState.False;
		Column14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		// 
		// Column15
		// 
		DataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		Column15.DefaultCellStyle = DataGridViewCellStyle5;
		resources.ApplyResources(Column15, "Column15");
		Column15.Name = "Column15";
		Column15.ReadOnly = true;
		Column15.Resizable = System.Windows.Forms.DataGridViewTriState.False;
		Column15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		// 
		// lblMemo
		// 
		lblMemo.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(lblMemo, "lblMemo");
		lblMemo.Name = "lblMemo";
		lblMemo.UseMnemonic = false;
		// 
		// btnAdd
		// 
		resources.ApplyResources(btnAdd, "btnAdd");
		btnAdd.Name = "btnAdd";
		btnAdd.UseVisualStyleBackColor = true;
		btnAdd.Click += new System.EventHandler(btnAdd_Click);
		// 
		// btnDel
		// 
		resources.ApplyResources(btnDel, "btnDel");
		btnDel.Name = "btnDel";
		btnDel.UseVisualStyleBackColor = true;
		btnDel.Click += new System.EventHandler(btnDel_Click);
		// 
		// Label2
		// 
		Label2.ForeColor = System.Drawing.Color.Black;
		resources.ApplyResources(Label2, "Label2");
		Label2.Name = "Label2";
		Label2.UseMnemonic = false;
		// 
		// btnApply
		// 
		resources.ApplyResources(btnApply, "btnApply");
		btnApply.Name = "btnApply";
		btnApply.Click += new System.EventHandler(btnApply_Click);
		// 
		// TableLayoutPanel1
		// 
		resources.ApplyResources(TableLayoutPanel1, "TableLayoutPanel1");
		TableLayoutPanel1.Controls.Add(btnOK, 0, 0);
		TableLayoutPanel1.Controls.Add(btnApply, 2, 0);
		TableLayoutPanel1.Controls.Add(btnCancel, 1, 0);
		TableLayoutPanel1.Name = "TableLayoutPanel1";
		// 
		// btnOK
		// 
		resources.ApplyResources(btnOK, "btnOK");
		btnOK.Name = "btnOK";
		btnOK.Click += new System.EventHandler(btnOK_Click);
		// 
		// lblMSDV
		// 
		resources.ApplyResources(lblMSDV, "lblMSDV");
		lblMSDV.Name = "lblMSDV";
		// 
		// frmCmdLinkBRIVIRIOCmdEdit
		// 
		resources.ApplyResources(this, "$this");
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(lblMSDV);
		Controls.Add(TabLinkedCommand);
		Controls.Add(Panel1);
		Controls.Add(pnlToggle);
		Controls.Add(grdCmd);
		Controls.Add(lblMemo);
		Controls.Add(btnAdd);
		Controls.Add(btnDel);
		Controls.Add(Label2);
		Controls.Add(TableLayoutPanel1);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		Name = "frmCmdLinkBRIVIRIOCmdEdit";
		Load += new System.EventHandler(frmCmdLinkBRIVIRIOCmdEdit_Load);
		TabLinkedCommand.ResumeLayout(false);
		TabPage1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)grdLinkA).EndInit();
		TabPage2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)grdLinkB).EndInit();
		Panel1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)grdLink).EndInit();
		pnlToggle.ResumeLayout(false);
		pnlToggle.PerformLayout();
		((System.ComponentModel.ISupportInitialize)grdCmd).EndInit();
		TableLayoutPanel1.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}

	internal System.Windows.Forms.Button btnCancel;
	internal System.Windows.Forms.TabControl TabLinkedCommand;
	internal System.Windows.Forms.TabPage TabPage1;
	internal System.Windows.Forms.Label Label1;
	internal System.Windows.Forms.Label Label3;
	internal System.Windows.Forms.Label Label5;
	internal System.Windows.Forms.DataGridView grdLinkA;
	internal System.Windows.Forms.Label Label4;
	internal System.Windows.Forms.Label Label6;
	internal System.Windows.Forms.Button btnUpA;
	internal System.Windows.Forms.Label Label11;
	internal System.Windows.Forms.Button btnDownA;
	internal System.Windows.Forms.Label Label10;
	internal System.Windows.Forms.Label Label9;
	internal System.Windows.Forms.Label Label8;
	internal System.Windows.Forms.Label Label7;
	internal System.Windows.Forms.TabPage TabPage2;
	internal System.Windows.Forms.Label Label12;
	internal System.Windows.Forms.Label Label13;
	internal System.Windows.Forms.Label Label14;
	internal System.Windows.Forms.DataGridView grdLinkB;
	internal System.Windows.Forms.Label Label15;
	internal System.Windows.Forms.Label Label16;
	internal System.Windows.Forms.Button btnUpB;
	internal System.Windows.Forms.Label Label17;
	internal System.Windows.Forms.Button btnDownB;
	internal System.Windows.Forms.Label Label18;
	internal System.Windows.Forms.Label Label19;
	internal System.Windows.Forms.Label Label20;
	internal System.Windows.Forms.Label Label21;
	internal System.Windows.Forms.ComboBox cmbStatus;
	internal System.Windows.Forms.Label lblStatus;
	internal System.Windows.Forms.Panel Panel1;
	internal System.Windows.Forms.Label Label22;
	internal System.Windows.Forms.Label Label23;
	internal System.Windows.Forms.Label Label24;
	internal System.Windows.Forms.DataGridView grdLink;
	internal System.Windows.Forms.Label Label25;
	internal System.Windows.Forms.Label Label26;
	internal System.Windows.Forms.Button btnUp;
	internal System.Windows.Forms.Label Label27;
	internal System.Windows.Forms.Button btnDown;
	internal System.Windows.Forms.Label Label28;
	internal System.Windows.Forms.Label Label29;
	internal System.Windows.Forms.Label Label30;
	internal System.Windows.Forms.Label Label31;
    internal System.Windows.Forms.Panel pnlToggle;
    internal System.Windows.Forms.CheckBox chkToggle;
    internal System.Windows.Forms.DataGridView grdCmd;
    internal System.Windows.Forms.Label lblMemo;
    internal System.Windows.Forms.Button btnAdd;
    internal System.Windows.Forms.Button btnDel;
    internal System.Windows.Forms.Label Label2;
    internal System.Windows.Forms.Button btnApply;
    internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
    internal System.Windows.Forms.Button btnOK;
    System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn1;
    System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn2;
    System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    System.Windows.Forms.DataGridViewTextBoxColumn Column14;
    System.Windows.Forms.DataGridViewTextBoxColumn Column15;
    System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn3;
    System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn4;
    System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn5;
    System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn6;
        private System.Windows.Forms.Label lblMSDV;
    }
}
