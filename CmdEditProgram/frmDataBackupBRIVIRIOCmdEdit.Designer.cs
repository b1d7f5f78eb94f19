using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CmdEditProgram
{
    partial class frmDataBackupBRIVIRIOCmdEdit { 

        internal System.Windows.Forms.Timer Timer1;
        internal System.Windows.Forms.CheckBox chkWebBrowserName;
        internal System.Windows.Forms.CheckBox chkCommandLink;
        internal System.Windows.Forms.CheckBox chkReplyCommand;
        internal System.Windows.Forms.CheckBox chkPresetCommand;
        internal System.Windows.Forms.CheckBox chkEDID;
        internal System.Windows.Forms.CheckBox chkCrossPoint;
        internal System.Windows.Forms.CheckBox chkInputVideo;
        internal System.Windows.Forms.CheckBox chkUnitData;
        internal System.Windows.Forms.CheckBox chkPresetMemory;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.CheckBox chkIP;
        internal System.Windows.Forms.Button OK_Button;
        internal System.Windows.Forms.Button Cancel_Button;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        internal System.Windows.Forms.PictureBox PictureBox2;
        internal System.Windows.Forms.Label lblInfo;
        internal System.Windows.Forms.Panel pnl;
        internal System.Windows.Forms.Label Label7;

        internal System.Windows.Forms.TextBox txFileName;
        internal System.Windows.Forms.Label Label1;

        internal System.Windows.Forms.Button btnOpen;

        internal System.Windows.Forms.Label label2;

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Visual Basic Windows フォーム デザイナのサポートに必要です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataBackupBRIVIRIOCmdEdit));
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.chkWebBrowserName = new System.Windows.Forms.CheckBox();
            this.chkCommandLink = new System.Windows.Forms.CheckBox();
            this.chkReplyCommand = new System.Windows.Forms.CheckBox();
            this.chkPresetCommand = new System.Windows.Forms.CheckBox();
            this.chkEDID = new System.Windows.Forms.CheckBox();
            this.chkCrossPoint = new System.Windows.Forms.CheckBox();
            this.chkInputVideo = new System.Windows.Forms.CheckBox();
            this.chkUnitData = new System.Windows.Forms.CheckBox();
            this.chkPresetMemory = new System.Windows.Forms.CheckBox();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.chkIP = new System.Windows.Forms.CheckBox();
            this.OK_Button = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pnl = new System.Windows.Forms.Panel();
            this.Label7 = new System.Windows.Forms.Label();
            this.txFileName = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.btnOpen = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.GroupBox1.SuspendLayout();
            this.TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // Timer1
            // 
            this.Timer1.Interval = 1000;
            // 
            // chkWebBrowserName
            // 
            resources.ApplyResources(this.chkWebBrowserName, "chkWebBrowserName");
            this.chkWebBrowserName.Checked = true;
            this.chkWebBrowserName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWebBrowserName.Name = "chkWebBrowserName";
            this.chkWebBrowserName.UseVisualStyleBackColor = true;
            // 
            // chkCommandLink
            // 
            resources.ApplyResources(this.chkCommandLink, "chkCommandLink");
            this.chkCommandLink.Checked = true;
            this.chkCommandLink.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCommandLink.Name = "chkCommandLink";
            this.chkCommandLink.Tag = "Not including IP address";
            this.chkCommandLink.UseVisualStyleBackColor = true;
            // 
            // chkReplyCommand
            // 
            resources.ApplyResources(this.chkReplyCommand, "chkReplyCommand");
            this.chkReplyCommand.Checked = true;
            this.chkReplyCommand.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReplyCommand.Name = "chkReplyCommand";
            this.chkReplyCommand.UseVisualStyleBackColor = true;
            // 
            // chkPresetCommand
            // 
            resources.ApplyResources(this.chkPresetCommand, "chkPresetCommand");
            this.chkPresetCommand.Checked = true;
            this.chkPresetCommand.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPresetCommand.Name = "chkPresetCommand";
            this.chkPresetCommand.UseVisualStyleBackColor = true;
            // 
            // chkEDID
            // 
            resources.ApplyResources(this.chkEDID, "chkEDID");
            this.chkEDID.Checked = true;
            this.chkEDID.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEDID.Name = "chkEDID";
            this.chkEDID.UseVisualStyleBackColor = true;
            // 
            // chkCrossPoint
            // 
            resources.ApplyResources(this.chkCrossPoint, "chkCrossPoint");
            this.chkCrossPoint.Checked = true;
            this.chkCrossPoint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCrossPoint.Name = "chkCrossPoint";
            this.chkCrossPoint.Tag = "Not including IP address";
            this.chkCrossPoint.UseVisualStyleBackColor = true;
            // 
            // chkInputVideo
            // 
            resources.ApplyResources(this.chkInputVideo, "chkInputVideo");
            this.chkInputVideo.Checked = true;
            this.chkInputVideo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInputVideo.Name = "chkInputVideo";
            this.chkInputVideo.UseVisualStyleBackColor = true;
            // 
            // chkUnitData
            // 
            resources.ApplyResources(this.chkUnitData, "chkUnitData");
            this.chkUnitData.Checked = true;
            this.chkUnitData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUnitData.Name = "chkUnitData";
            this.chkUnitData.UseVisualStyleBackColor = true;
            // 
            // chkPresetMemory
            // 
            resources.ApplyResources(this.chkPresetMemory, "chkPresetMemory");
            this.chkPresetMemory.Checked = true;
            this.chkPresetMemory.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPresetMemory.Name = "chkPresetMemory";
            this.chkPresetMemory.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Controls.Add(this.chkWebBrowserName);
            this.GroupBox1.Controls.Add(this.chkCommandLink);
            this.GroupBox1.Controls.Add(this.chkReplyCommand);
            this.GroupBox1.Controls.Add(this.chkPresetCommand);
            this.GroupBox1.Controls.Add(this.chkEDID);
            this.GroupBox1.Controls.Add(this.chkCrossPoint);
            this.GroupBox1.Controls.Add(this.chkInputVideo);
            this.GroupBox1.Controls.Add(this.chkUnitData);
            this.GroupBox1.Controls.Add(this.chkPresetMemory);
            this.GroupBox1.Controls.Add(this.chkIP);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
            // 
            // chkIP
            // 
            resources.ApplyResources(this.chkIP, "chkIP");
            this.chkIP.Checked = true;
            this.chkIP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIP.Name = "chkIP";
            this.chkIP.Tag = "Not including IP address";
            this.chkIP.UseVisualStyleBackColor = true;
            // 
            // OK_Button
            // 
            resources.ApplyResources(this.OK_Button, "OK_Button");
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // Cancel_Button
            // 
            resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Name = "Cancel_Button";
            // 
            // TableLayoutPanel1
            // 
            resources.ApplyResources(this.TableLayoutPanel1, "TableLayoutPanel1");
            this.TableLayoutPanel1.Controls.Add(this.OK_Button, 0, 0);
            this.TableLayoutPanel1.Controls.Add(this.Cancel_Button, 1, 0);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            // 
            // PictureBox2
            // 
            resources.ApplyResources(this.PictureBox2, "PictureBox2");
            this.PictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.TabStop = false;
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.ForeColor = System.Drawing.Color.Black;
            this.lblInfo.Name = "lblInfo";
            // 
            // pnl
            // 
            resources.ApplyResources(this.pnl, "pnl");
            this.pnl.Controls.Add(this.PictureBox2);
            this.pnl.Controls.Add(this.lblInfo);
            this.pnl.Name = "pnl";
            // 
            // Label7
            // 
            resources.ApplyResources(this.Label7, "Label7");
            this.Label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label7.Name = "Label7";
            // 
            // txFileName
            // 
            resources.ApplyResources(this.txFileName, "txFileName");
            this.txFileName.Name = "txFileName";
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Name = "Label1";
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // frmDataBackupBRIVIRIOCmdEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.TableLayoutPanel1);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.txFileName);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.btnOpen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmDataBackupBRIVIRIOCmdEdit";
            this.Load += new System.EventHandler(this.frmDataBackup_Load);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.TableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
