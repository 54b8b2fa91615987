using System.Windows.Forms;

namespace Logical5242Family
{
	partial class Logical5242Form : CYMETRA.AdvForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelDateTime;
		private System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.Panel panelAlarms;
		private System.Windows.Forms.Label labelNbAlarmLog;
		private System.Windows.Forms.Label labelNbActiveAlarms;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private CYMETRA.NGGroup ngGroup1;
		private CYMETRA.NGGroup ngGroup2;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reTimingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem forceByPassToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem alarmsAndEventsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem inventoryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem circuit2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem circuit3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem channel4ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem4;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.Label labelInput;
		private System.Windows.Forms.ToolStripMenuItem setInventoryToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem enableToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem disableToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem enableToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem disableToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem enableToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem disableToolStripMenuItem2;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem enableToolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem disableToolStripMenuItem3;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelDateTime = new System.Windows.Forms.Panel();
			this.labelDate = new System.Windows.Forms.Label();
			this.panelAlarms = new System.Windows.Forms.Panel();
			this.labelNbAlarmLog = new System.Windows.Forms.Label();
			this.labelNbActiveAlarms = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.ngGroup1 = new CYMETRA.NGGroup();
			this.ngGroup2 = new CYMETRA.NGGroup();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reTimingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.enableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.disableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.circuit2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.enableToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.disableToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.circuit3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.enableToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.disableToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.channel4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.enableToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.disableToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.forceByPassToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setInventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alarmsAndEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.labelInput = new System.Windows.Forms.Label();
			this.panelDateTime.SuspendLayout();
			this.panelAlarms.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDateTime
			// 
			this.panelDateTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
			this.panelDateTime.Controls.Add(this.labelDate);
			this.panelDateTime.Location = new System.Drawing.Point(213, 375);
			this.panelDateTime.Name = "panelDateTime";
			this.panelDateTime.Size = new System.Drawing.Size(343, 71);
			this.panelDateTime.TabIndex = 47;
			// 
			// labelDate
			// 
			this.labelDate.AutoSize = true;
			this.labelDate.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.labelDate.Location = new System.Drawing.Point(115, 30);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new System.Drawing.Size(10, 13);
			this.labelDate.TabIndex = 5;
			this.labelDate.Text = "-";
			// 
			// panelAlarms
			// 
			this.panelAlarms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
			this.panelAlarms.Controls.Add(this.labelNbAlarmLog);
			this.panelAlarms.Controls.Add(this.labelNbActiveAlarms);
			this.panelAlarms.Controls.Add(this.label15);
			this.panelAlarms.Controls.Add(this.label14);
			this.panelAlarms.Controls.Add(this.label13);
			this.panelAlarms.Location = new System.Drawing.Point(33, 375);
			this.panelAlarms.Name = "panelAlarms";
			this.panelAlarms.Size = new System.Drawing.Size(109, 71);
			this.panelAlarms.TabIndex = 46;
			this.panelAlarms.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintAlarms);
			// 
			// labelNbAlarmLog
			// 
			this.labelNbAlarmLog.AutoSize = true;
			this.labelNbAlarmLog.Location = new System.Drawing.Point(83, 53);
			this.labelNbAlarmLog.Name = "labelNbAlarmLog";
			this.labelNbAlarmLog.Size = new System.Drawing.Size(13, 13);
			this.labelNbAlarmLog.TabIndex = 11;
			this.labelNbAlarmLog.Text = "0";
			// 
			// labelNbActiveAlarms
			// 
			this.labelNbActiveAlarms.AutoSize = true;
			this.labelNbActiveAlarms.Location = new System.Drawing.Point(83, 30);
			this.labelNbActiveAlarms.Name = "labelNbActiveAlarms";
			this.labelNbActiveAlarms.Size = new System.Drawing.Size(13, 13);
			this.labelNbActiveAlarms.TabIndex = 10;
			this.labelNbActiveAlarms.Text = "0";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(34, 53);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(31, 13);
			this.label15.TabIndex = 9;
			this.label15.Text = "Log :";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(34, 30);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(43, 13);
			this.label14.TabIndex = 8;
			this.label14.Text = "Active :";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(34, 4);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(34, 13);
			this.label13.TabIndex = 7;
			this.label13.Text = "LED :";
			// 
			// ngGroup1
			// 
			this.ngGroup1.Highlight = false;
			this.ngGroup1.Location = new System.Drawing.Point(201, 353);
			this.ngGroup1.Name = "ngGroup1";
			this.ngGroup1.Size = new System.Drawing.Size(357, 97);
			this.ngGroup1.Small = false;
			this.ngGroup1.State = CYMETRA.CtrlState.Normal;
			this.ngGroup1.TabIndex = 43;
			this.ngGroup1.Text = "Time/Date";
			// 
			// ngGroup2
			// 
			this.ngGroup2.Highlight = false;
			this.ngGroup2.Location = new System.Drawing.Point(11, 353);
			this.ngGroup2.Name = "ngGroup2";
			this.ngGroup2.Size = new System.Drawing.Size(184, 97);
			this.ngGroup2.Small = false;
			this.ngGroup2.State = CYMETRA.CtrlState.Normal;
			this.ngGroup2.TabIndex = 42;
			this.ngGroup2.Text = "Alarms";
			// 
			// statusStrip
			// 
			this.statusStrip.Location = new System.Drawing.Point(0, 453);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(570, 22);
			this.statusStrip.TabIndex = 50;
			this.statusStrip.Text = "statusStrip1";
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.configurationToolStripMenuItem,
									this.viewToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(570, 24);
			this.menuStrip.TabIndex = 51;
			this.menuStrip.Text = "menuStrip1";
			// 
			// configurationToolStripMenuItem
			// 
			this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.reTimingToolStripMenuItem,
									this.setInventoryToolStripMenuItem});
			this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
			this.configurationToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
			this.configurationToolStripMenuItem.Text = "Configuration";
			// 
			// reTimingToolStripMenuItem
			// 
			this.reTimingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.detailsToolStripMenuItem,
									this.circuit2ToolStripMenuItem,
									this.circuit3ToolStripMenuItem,
									this.channel4ToolStripMenuItem,
									this.toolStripMenuItem1,
									this.forceByPassToolStripMenuItem});
			this.reTimingToolStripMenuItem.Name = "reTimingToolStripMenuItem";
			this.reTimingToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.reTimingToolStripMenuItem.Text = "ReTiming";
			// 
			// detailsToolStripMenuItem
			// 
			this.detailsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.detailsToolStripMenuItem1,
									this.toolStripMenuItem2,
									this.enableToolStripMenuItem,
									this.disableToolStripMenuItem});
			this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
			this.detailsToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
			this.detailsToolStripMenuItem.Text = "Channel 1";
			// 
			// detailsToolStripMenuItem1
			// 
			this.detailsToolStripMenuItem1.Name = "detailsToolStripMenuItem1";
			this.detailsToolStripMenuItem1.Size = new System.Drawing.Size(119, 22);
			this.detailsToolStripMenuItem1.Text = "Details";
			this.detailsToolStripMenuItem1.Click += new System.EventHandler(this.OnRTUChannel1Details);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(116, 6);
			// 
			// enableToolStripMenuItem
			// 
			this.enableToolStripMenuItem.Name = "enableToolStripMenuItem";
			this.enableToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.enableToolStripMenuItem.Tag = "1";
			this.enableToolStripMenuItem.Text = "Enable";
			this.enableToolStripMenuItem.Click += new System.EventHandler(this.OnRTUCircuitEnable);
			// 
			// disableToolStripMenuItem
			// 
			this.disableToolStripMenuItem.Name = "disableToolStripMenuItem";
			this.disableToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.disableToolStripMenuItem.Tag = "1";
			this.disableToolStripMenuItem.Text = "Disable";
			this.disableToolStripMenuItem.Click += new System.EventHandler(this.OnRTUCircuitDisable);
			// 
			// circuit2ToolStripMenuItem
			// 
			this.circuit2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.detailsToolStripMenuItem2,
									this.toolStripMenuItem3,
									this.enableToolStripMenuItem1,
									this.disableToolStripMenuItem1});
			this.circuit2ToolStripMenuItem.Name = "circuit2ToolStripMenuItem";
			this.circuit2ToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
			this.circuit2ToolStripMenuItem.Text = "Channel 2";
			// 
			// detailsToolStripMenuItem2
			// 
			this.detailsToolStripMenuItem2.Name = "detailsToolStripMenuItem2";
			this.detailsToolStripMenuItem2.Size = new System.Drawing.Size(119, 22);
			this.detailsToolStripMenuItem2.Text = "Details";
			this.detailsToolStripMenuItem2.Click += new System.EventHandler(this.OnRTUChannel2Details);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(116, 6);
			// 
			// enableToolStripMenuItem1
			// 
			this.enableToolStripMenuItem1.Name = "enableToolStripMenuItem1";
			this.enableToolStripMenuItem1.Size = new System.Drawing.Size(119, 22);
			this.enableToolStripMenuItem1.Tag = "2";
			this.enableToolStripMenuItem1.Text = "Enable";
			this.enableToolStripMenuItem1.Click += new System.EventHandler(this.OnRTUCircuitEnable);
			// 
			// disableToolStripMenuItem1
			// 
			this.disableToolStripMenuItem1.Name = "disableToolStripMenuItem1";
			this.disableToolStripMenuItem1.Size = new System.Drawing.Size(119, 22);
			this.disableToolStripMenuItem1.Tag = "2";
			this.disableToolStripMenuItem1.Text = "Disable";
			this.disableToolStripMenuItem1.Click += new System.EventHandler(this.OnRTUCircuitDisable);
			// 
			// circuit3ToolStripMenuItem
			// 
			this.circuit3ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.detailsToolStripMenuItem3,
									this.toolStripMenuItem4,
									this.enableToolStripMenuItem2,
									this.disableToolStripMenuItem2});
			this.circuit3ToolStripMenuItem.Name = "circuit3ToolStripMenuItem";
			this.circuit3ToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
			this.circuit3ToolStripMenuItem.Text = "Channel 3";
			// 
			// detailsToolStripMenuItem3
			// 
			this.detailsToolStripMenuItem3.Name = "detailsToolStripMenuItem3";
			this.detailsToolStripMenuItem3.Size = new System.Drawing.Size(119, 22);
			this.detailsToolStripMenuItem3.Text = "Details";
			this.detailsToolStripMenuItem3.Click += new System.EventHandler(this.OnRTUChannel3Details);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(116, 6);
			// 
			// enableToolStripMenuItem2
			// 
			this.enableToolStripMenuItem2.Name = "enableToolStripMenuItem2";
			this.enableToolStripMenuItem2.Size = new System.Drawing.Size(119, 22);
			this.enableToolStripMenuItem2.Tag = "3";
			this.enableToolStripMenuItem2.Text = "Enable";
			this.enableToolStripMenuItem2.Click += new System.EventHandler(this.OnRTUCircuitEnable);
			// 
			// disableToolStripMenuItem2
			// 
			this.disableToolStripMenuItem2.Name = "disableToolStripMenuItem2";
			this.disableToolStripMenuItem2.Size = new System.Drawing.Size(119, 22);
			this.disableToolStripMenuItem2.Tag = "3";
			this.disableToolStripMenuItem2.Text = "Disable";
			this.disableToolStripMenuItem2.Click += new System.EventHandler(this.OnRTUCircuitDisable);
			// 
			// channel4ToolStripMenuItem
			// 
			this.channel4ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.detailsToolStripMenuItem4,
									this.toolStripMenuItem5,
									this.enableToolStripMenuItem3,
									this.disableToolStripMenuItem3});
			this.channel4ToolStripMenuItem.Name = "channel4ToolStripMenuItem";
			this.channel4ToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
			this.channel4ToolStripMenuItem.Text = "Channel 4";
			// 
			// detailsToolStripMenuItem4
			// 
			this.detailsToolStripMenuItem4.Name = "detailsToolStripMenuItem4";
			this.detailsToolStripMenuItem4.Size = new System.Drawing.Size(119, 22);
			this.detailsToolStripMenuItem4.Text = "Details";
			this.detailsToolStripMenuItem4.Click += new System.EventHandler(this.OnRTUChannel4Details);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(116, 6);
			// 
			// enableToolStripMenuItem3
			// 
			this.enableToolStripMenuItem3.Name = "enableToolStripMenuItem3";
			this.enableToolStripMenuItem3.Size = new System.Drawing.Size(119, 22);
			this.enableToolStripMenuItem3.Tag = "4";
			this.enableToolStripMenuItem3.Text = "Enable";
			this.enableToolStripMenuItem3.Click += new System.EventHandler(this.OnRTUCircuitEnable);
			// 
			// disableToolStripMenuItem3
			// 
			this.disableToolStripMenuItem3.Name = "disableToolStripMenuItem3";
			this.disableToolStripMenuItem3.Size = new System.Drawing.Size(119, 22);
			this.disableToolStripMenuItem3.Tag = "4";
			this.disableToolStripMenuItem3.Text = "Disable";
			this.disableToolStripMenuItem3.Click += new System.EventHandler(this.OnRTUCircuitDisable);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(146, 6);
			// 
			// forceByPassToolStripMenuItem
			// 
			this.forceByPassToolStripMenuItem.Name = "forceByPassToolStripMenuItem";
			this.forceByPassToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
			this.forceByPassToolStripMenuItem.Text = "Force ByPass";
			this.forceByPassToolStripMenuItem.Click += new System.EventHandler(this.OnRTUForceBypass);
			// 
			// setInventoryToolStripMenuItem
			// 
			this.setInventoryToolStripMenuItem.Name = "setInventoryToolStripMenuItem";
			this.setInventoryToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.setInventoryToolStripMenuItem.Text = "Set Inventory";
			this.setInventoryToolStripMenuItem.Click += new System.EventHandler(this.OnSetInventory);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.alarmsAndEventsToolStripMenuItem,
									this.inventoryToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
			this.viewToolStripMenuItem.Text = "View";
			// 
			// alarmsAndEventsToolStripMenuItem
			// 
			this.alarmsAndEventsToolStripMenuItem.Name = "alarmsAndEventsToolStripMenuItem";
			this.alarmsAndEventsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.alarmsAndEventsToolStripMenuItem.Text = "Alarms and Events";
			this.alarmsAndEventsToolStripMenuItem.Click += new System.EventHandler(this.OnAlarmAndEvents);
			// 
			// inventoryToolStripMenuItem
			// 
			this.inventoryToolStripMenuItem.Name = "inventoryToolStripMenuItem";
			this.inventoryToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.inventoryToolStripMenuItem.Text = "Inventory";
			this.inventoryToolStripMenuItem.Click += new System.EventHandler(this.OnInventory);
			// 
			// timer
			// 
			this.timer.Interval = 1000;
			this.timer.Tick += new System.EventHandler(this.OnTimer);
			// 
			// labelInput
			// 
			this.labelInput.AutoSize = true;
			this.labelInput.Location = new System.Drawing.Point(100, 90);
			this.labelInput.Name = "labelInput";
			this.labelInput.Size = new System.Drawing.Size(28, 13);
			this.labelInput.TabIndex = 52;
			this.labelInput.Text = "PPS";
			// 
			// Logical5242Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(570, 475);
			this.Controls.Add(this.labelInput);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.Controls.Add(this.panelDateTime);
			this.Controls.Add(this.panelAlarms);
			this.Controls.Add(this.ngGroup1);
			this.Controls.Add(this.ngGroup2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MainMenuStrip = this.menuStrip;
			this.MaximizeBox = false;
			this.Name = "Logical5242Form";
			this.Text = "Logical View of 5242 Family";
			this.Load += new System.EventHandler(this.OnLoad);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			this.panelDateTime.ResumeLayout(false);
			this.panelDateTime.PerformLayout();
			this.panelAlarms.ResumeLayout(false);
			this.panelAlarms.PerformLayout();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
