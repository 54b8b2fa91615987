namespace Logical4530Family
{
	partial class Logical4530Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alarmMaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tODToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.enableTODToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.disableTODToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hBSQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wTRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.baudRateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alarmsAndEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.generalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.positionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.satellitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.label18 = new System.Windows.Forms.Label();
			this.labelOutput1Type = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.labelOutput2Type = new System.Windows.Forms.Label();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.ngGroupAlarms = new CYMETRA.NGGroup();
			this.ngGroupTimeDate = new CYMETRA.NGGroup();
			this.labelUTCOffset = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.labelDate = new System.Windows.Forms.Label();
			this.panelTimeDate = new System.Windows.Forms.Panel();
			this.ngGroupWTR = new CYMETRA.NGGroup();
			this.ngGroupHBSQ = new CYMETRA.NGGroup();
			this.labelRemainingWTR = new System.Windows.Forms.Label();
			this.labelWTR = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panelWTR = new System.Windows.Forms.Panel();
			this.labelRemainingHBSQ = new System.Windows.Forms.Label();
			this.labelHBSQ = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.panelHBSQ = new System.Windows.Forms.Panel();
			this.panelAlarms = new System.Windows.Forms.Panel();
			this.labelNbAlarmLog = new System.Windows.Forms.Label();
			this.labelNbActiveAlarms = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.menuStrip.SuspendLayout();
			this.panelAlarms.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.configurationToolStripMenuItem,
			this.viewToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(660, 24);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "menuStrip1";
			// 
			// configurationToolStripMenuItem
			// 
			this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.alarmMaskToolStripMenuItem,
			this.tODToolStripMenuItem,
			this.hBSQToolStripMenuItem,
			this.wTRToolStripMenuItem,
			this.toolStripMenuItem1,
			this.baudRateToolStripMenuItem});
			this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
			this.configurationToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
			this.configurationToolStripMenuItem.Text = "Configuration";
			// 
			// alarmMaskToolStripMenuItem
			// 
			this.alarmMaskToolStripMenuItem.Name = "alarmMaskToolStripMenuItem";
			this.alarmMaskToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.alarmMaskToolStripMenuItem.Text = "Alarm Mask";
			this.alarmMaskToolStripMenuItem.Click += new System.EventHandler(this.OnAlarmMask);
			// 
			// tODToolStripMenuItem
			// 
			this.tODToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.enableTODToolStripMenuItem,
			this.disableTODToolStripMenuItem,
			this.toolStripMenuItem2,
			this.detailsToolStripMenuItem});
			this.tODToolStripMenuItem.Name = "tODToolStripMenuItem";
			this.tODToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.tODToolStripMenuItem.Text = "TOD";
			// 
			// enableTODToolStripMenuItem
			// 
			this.enableTODToolStripMenuItem.Name = "enableTODToolStripMenuItem";
			this.enableTODToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.enableTODToolStripMenuItem.Text = "Enable";
			this.enableTODToolStripMenuItem.Click += new System.EventHandler(this.OnTODEnable);
			// 
			// disableTODToolStripMenuItem
			// 
			this.disableTODToolStripMenuItem.Name = "disableTODToolStripMenuItem";
			this.disableTODToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.disableTODToolStripMenuItem.Text = "Disable";
			this.disableTODToolStripMenuItem.Click += new System.EventHandler(this.OnTODDisable);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(116, 6);
			// 
			// detailsToolStripMenuItem
			// 
			this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
			this.detailsToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.detailsToolStripMenuItem.Text = "Details";
			this.detailsToolStripMenuItem.Click += new System.EventHandler(this.OnTODDetails);
			// 
			// hBSQToolStripMenuItem
			// 
			this.hBSQToolStripMenuItem.Name = "hBSQToolStripMenuItem";
			this.hBSQToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.hBSQToolStripMenuItem.Text = "HBSQ";
			this.hBSQToolStripMenuItem.Click += new System.EventHandler(this.OnHBSQ);
			// 
			// wTRToolStripMenuItem
			// 
			this.wTRToolStripMenuItem.Name = "wTRToolStripMenuItem";
			this.wTRToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.wTRToolStripMenuItem.Text = "WTR";
			this.wTRToolStripMenuItem.Click += new System.EventHandler(this.OnWTR);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(136, 6);
			// 
			// baudRateToolStripMenuItem
			// 
			this.baudRateToolStripMenuItem.Name = "baudRateToolStripMenuItem";
			this.baudRateToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.baudRateToolStripMenuItem.Text = "Baud Rate";
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.alarmsAndEventsToolStripMenuItem,
			this.inventoryToolStripMenuItem,
			this.gPSToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "iewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
			this.viewToolStripMenuItem.Text = "View";
			// 
			// alarmsAndEventsToolStripMenuItem
			// 
			this.alarmsAndEventsToolStripMenuItem.Name = "alarmsAndEventsToolStripMenuItem";
			this.alarmsAndEventsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.alarmsAndEventsToolStripMenuItem.Text = "Alarms and Events";
			this.alarmsAndEventsToolStripMenuItem.Click += new System.EventHandler(this.OnAlarmEvents);
			// 
			// inventoryToolStripMenuItem
			// 
			this.inventoryToolStripMenuItem.Name = "inventoryToolStripMenuItem";
			this.inventoryToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.inventoryToolStripMenuItem.Text = "Inventory";
			this.inventoryToolStripMenuItem.Click += new System.EventHandler(this.OnInventory);
			// 
			// gPSToolStripMenuItem
			// 
			this.gPSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.generalToolStripMenuItem,
			this.positionToolStripMenuItem,
			this.satellitesToolStripMenuItem});
			this.gPSToolStripMenuItem.Name = "gPSToolStripMenuItem";
			this.gPSToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.gPSToolStripMenuItem.Text = "GPS";
			// 
			// generalToolStripMenuItem
			// 
			this.generalToolStripMenuItem.Name = "generalToolStripMenuItem";
			this.generalToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
			this.generalToolStripMenuItem.Text = "General";
			this.generalToolStripMenuItem.Click += new System.EventHandler(this.OnGPSGeneral);
			// 
			// positionToolStripMenuItem
			// 
			this.positionToolStripMenuItem.Name = "positionToolStripMenuItem";
			this.positionToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
			this.positionToolStripMenuItem.Text = "Position";
			this.positionToolStripMenuItem.Click += new System.EventHandler(this.OnGPSPosition);
			// 
			// satellitesToolStripMenuItem
			// 
			this.satellitesToolStripMenuItem.Name = "satellitesToolStripMenuItem";
			this.satellitesToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
			this.satellitesToolStripMenuItem.Text = "Satellites";
			this.satellitesToolStripMenuItem.Click += new System.EventHandler(this.OnGPSSatellites);
			// 
			// statusStrip
			// 
			this.statusStrip.Location = new System.Drawing.Point(0, 386);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(660, 22);
			this.statusStrip.TabIndex = 1;
			this.statusStrip.Text = "statusStrip1";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(42, 43);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(75, 13);
			this.label18.TabIndex = 6;
			this.label18.Text = "Antenna State";
			// 
			// labelOutput1Type
			// 
			this.labelOutput1Type.AutoSize = true;
			this.labelOutput1Type.Location = new System.Drawing.Point(518, 59);
			this.labelOutput1Type.Name = "labelOutput1Type";
			this.labelOutput1Type.Size = new System.Drawing.Size(10, 13);
			this.labelOutput1Type.TabIndex = 7;
			this.labelOutput1Type.Text = "-";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(87, 82);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(29, 13);
			this.label20.TabIndex = 8;
			this.label20.Text = "GPS";
			// 
			// labelOutput2Type
			// 
			this.labelOutput2Type.AutoSize = true;
			this.labelOutput2Type.Location = new System.Drawing.Point(518, 91);
			this.labelOutput2Type.Name = "labelOutput2Type";
			this.labelOutput2Type.Size = new System.Drawing.Size(10, 13);
			this.labelOutput2Type.TabIndex = 9;
			this.labelOutput2Type.Text = "-";
			// 
			// timer
			// 
			this.timer.Interval = 1000;
			this.timer.Tick += new System.EventHandler(this.OnTimer);
			// 
			// ngGroupAlarms
			// 
			this.ngGroupAlarms.Highlight = false;
			this.ngGroupAlarms.Location = new System.Drawing.Point(12, 281);
			this.ngGroupAlarms.Name = "ngGroupAlarms";
			this.ngGroupAlarms.Size = new System.Drawing.Size(113, 102);
			this.ngGroupAlarms.Small = false;
			this.ngGroupAlarms.State = default(CYMETRA.CtrlState);
			this.ngGroupAlarms.TabIndex = 26;
			this.ngGroupAlarms.Text = "Alarms";
			this.ngGroupAlarms.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpAlarms);
			// 
			// ngGroupTimeDate
			// 
			this.ngGroupTimeDate.Highlight = false;
			this.ngGroupTimeDate.Location = new System.Drawing.Point(131, 281);
			this.ngGroupTimeDate.Name = "ngGroupTimeDate";
			this.ngGroupTimeDate.Size = new System.Drawing.Size(137, 102);
			this.ngGroupTimeDate.Small = false;
			this.ngGroupTimeDate.State = default(CYMETRA.CtrlState);
			this.ngGroupTimeDate.TabIndex = 32;
			this.ngGroupTimeDate.Text = "Time/Date";
			// 
			// labelUTCOffset
			// 
			this.labelUTCOffset.AutoSize = true;
			this.labelUTCOffset.Location = new System.Drawing.Point(160, 356);
			this.labelUTCOffset.Name = "labelUTCOffset";
			this.labelUTCOffset.Size = new System.Drawing.Size(59, 13);
			this.labelUTCOffset.TabIndex = 35;
			this.labelUTCOffset.Text = "+ 0 h 0 min";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(160, 337);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(66, 13);
			this.label11.TabIndex = 34;
			this.label11.Text = "UTC Offset :";
			// 
			// labelDate
			// 
			this.labelDate.AutoSize = true;
			this.labelDate.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.labelDate.Location = new System.Drawing.Point(141, 317);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new System.Drawing.Size(10, 13);
			this.labelDate.TabIndex = 33;
			this.labelDate.Text = "-";
			// 
			// panelTimeDate
			// 
			this.panelTimeDate.Location = new System.Drawing.Point(133, 304);
			this.panelTimeDate.Name = "panelTimeDate";
			this.panelTimeDate.Size = new System.Drawing.Size(128, 75);
			this.panelTimeDate.TabIndex = 36;
			// 
			// ngGroupWTR
			// 
			this.ngGroupWTR.Highlight = false;
			this.ngGroupWTR.Location = new System.Drawing.Point(274, 281);
			this.ngGroupWTR.Name = "ngGroupWTR";
			this.ngGroupWTR.Size = new System.Drawing.Size(185, 102);
			this.ngGroupWTR.Small = false;
			this.ngGroupWTR.State = default(CYMETRA.CtrlState);
			this.ngGroupWTR.TabIndex = 37;
			this.ngGroupWTR.Text = "Wait to Restore Time";
			this.ngGroupWTR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpWTR);
			// 
			// ngGroupHBSQ
			// 
			this.ngGroupHBSQ.Highlight = false;
			this.ngGroupHBSQ.Location = new System.Drawing.Point(465, 281);
			this.ngGroupHBSQ.Name = "ngGroupHBSQ";
			this.ngGroupHBSQ.Size = new System.Drawing.Size(183, 102);
			this.ngGroupHBSQ.Small = false;
			this.ngGroupHBSQ.State = default(CYMETRA.CtrlState);
			this.ngGroupHBSQ.TabIndex = 38;
			this.ngGroupHBSQ.Text = "Automatic Squelch";
			this.ngGroupHBSQ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
			// 
			// labelRemainingWTR
			// 
			this.labelRemainingWTR.AutoSize = true;
			this.labelRemainingWTR.Location = new System.Drawing.Point(383, 346);
			this.labelRemainingWTR.Name = "labelRemainingWTR";
			this.labelRemainingWTR.Size = new System.Drawing.Size(10, 13);
			this.labelRemainingWTR.TabIndex = 42;
			this.labelRemainingWTR.Text = "-";
			this.labelRemainingWTR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpWTR);
			// 
			// labelWTR
			// 
			this.labelWTR.AutoSize = true;
			this.labelWTR.Location = new System.Drawing.Point(383, 311);
			this.labelWTR.Name = "labelWTR";
			this.labelWTR.Size = new System.Drawing.Size(30, 13);
			this.labelWTR.TabIndex = 41;
			this.labelWTR.Text = "- sec";
			this.labelWTR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpWTR);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(289, 346);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 13);
			this.label2.TabIndex = 40;
			this.label2.Text = "Remaining GPS :";
			this.label2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpWTR);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(289, 311);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(39, 13);
			this.label1.TabIndex = 39;
			this.label1.Text = "WTR :";
			this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpWTR);
			// 
			// panelWTR
			// 
			this.panelWTR.Location = new System.Drawing.Point(280, 304);
			this.panelWTR.Name = "panelWTR";
			this.panelWTR.Size = new System.Drawing.Size(173, 75);
			this.panelWTR.TabIndex = 43;
			this.panelWTR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpWTR);
			// 
			// labelRemainingHBSQ
			// 
			this.labelRemainingHBSQ.AutoSize = true;
			this.labelRemainingHBSQ.Location = new System.Drawing.Point(474, 360);
			this.labelRemainingHBSQ.Name = "labelRemainingHBSQ";
			this.labelRemainingHBSQ.Size = new System.Drawing.Size(10, 13);
			this.labelRemainingHBSQ.TabIndex = 47;
			this.labelRemainingHBSQ.Text = "-";
			this.labelRemainingHBSQ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
			// 
			// labelHBSQ
			// 
			this.labelHBSQ.AutoSize = true;
			this.labelHBSQ.Location = new System.Drawing.Point(474, 325);
			this.labelHBSQ.Name = "labelHBSQ";
			this.labelHBSQ.Size = new System.Drawing.Size(29, 13);
			this.labelHBSQ.TabIndex = 46;
			this.labelHBSQ.Text = "- min";
			this.labelHBSQ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(474, 346);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(164, 13);
			this.label6.TabIndex = 45;
			this.label6.Text = "Remaining Time before Squelch :";
			this.label6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(474, 311);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(131, 13);
			this.label5.TabIndex = 44;
			this.label5.Text = "Holdover before Squelch :";
			this.label5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
			// 
			// panelHBSQ
			// 
			this.panelHBSQ.Location = new System.Drawing.Point(468, 304);
			this.panelHBSQ.Name = "panelHBSQ";
			this.panelHBSQ.Size = new System.Drawing.Size(176, 75);
			this.panelHBSQ.TabIndex = 48;
			this.panelHBSQ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
			// 
			// panelAlarms
			// 
			this.panelAlarms.Controls.Add(this.labelNbAlarmLog);
			this.panelAlarms.Controls.Add(this.labelNbActiveAlarms);
			this.panelAlarms.Controls.Add(this.label15);
			this.panelAlarms.Controls.Add(this.label14);
			this.panelAlarms.Controls.Add(this.label13);
			this.panelAlarms.Location = new System.Drawing.Point(17, 305);
			this.panelAlarms.Name = "panelAlarms";
			this.panelAlarms.Size = new System.Drawing.Size(90, 73);
			this.panelAlarms.TabIndex = 49;
			this.panelAlarms.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintAlarms);
			this.panelAlarms.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpAlarms);
			// 
			// labelNbAlarmLog
			// 
			this.labelNbAlarmLog.AutoSize = true;
			this.labelNbAlarmLog.Location = new System.Drawing.Point(54, 54);
			this.labelNbAlarmLog.Name = "labelNbAlarmLog";
			this.labelNbAlarmLog.Size = new System.Drawing.Size(13, 13);
			this.labelNbAlarmLog.TabIndex = 36;
			this.labelNbAlarmLog.Text = "0";
			this.labelNbAlarmLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpAlarms);
			// 
			// labelNbActiveAlarms
			// 
			this.labelNbActiveAlarms.AutoSize = true;
			this.labelNbActiveAlarms.Location = new System.Drawing.Point(54, 31);
			this.labelNbActiveAlarms.Name = "labelNbActiveAlarms";
			this.labelNbActiveAlarms.Size = new System.Drawing.Size(13, 13);
			this.labelNbActiveAlarms.TabIndex = 35;
			this.labelNbActiveAlarms.Text = "0";
			this.labelNbActiveAlarms.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpAlarms);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(5, 54);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(31, 13);
			this.label15.TabIndex = 34;
			this.label15.Text = "Log :";
			this.label15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpAlarms);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(5, 31);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(43, 13);
			this.label14.TabIndex = 33;
			this.label14.Text = "Active :";
			this.label14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpAlarms);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(5, 5);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(34, 13);
			this.label13.TabIndex = 32;
			this.label13.Text = "LED :";
			this.label13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpAlarms);
			// 
			// Logical4530Form
			// 
			this.BackColor = System.Drawing.Color.FromArgb(156, 186, 206);
			this.ClientSize = new System.Drawing.Size(660, 408);
			this.Controls.Add(this.panelAlarms);
			this.Controls.Add(this.labelRemainingHBSQ);
			this.Controls.Add(this.labelHBSQ);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.panelHBSQ);
			this.Controls.Add(this.labelRemainingWTR);
			this.Controls.Add(this.labelWTR);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panelWTR);
			this.Controls.Add(this.ngGroupHBSQ);
			this.Controls.Add(this.ngGroupWTR);
			this.Controls.Add(this.labelUTCOffset);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.labelDate);
			this.Controls.Add(this.panelTimeDate);
			this.Controls.Add(this.ngGroupTimeDate);
			this.Controls.Add(this.ngGroupAlarms);
			this.Controls.Add(this.labelOutput2Type);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.labelOutput1Type);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MainMenuStrip = this.menuStrip;
			this.MaximizeBox = false;
			this.Name = "Logical4530Form";
			this.Text = "Logical View of 4530 GPS Family";
			this.Load += new System.EventHandler(this.OnLoad);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.panelAlarms.ResumeLayout(false);
			this.panelAlarms.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem alarmMaskToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tODToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem enableTODToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem disableTODToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hBSQToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem wTRToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem baudRateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem alarmsAndEventsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem inventoryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gPSToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem generalToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem positionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem satellitesToolStripMenuItem;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label labelOutput1Type;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label labelOutput2Type;
		private System.Windows.Forms.Timer timer;
		private CYMETRA.NGGroup ngGroupAlarms;
		private CYMETRA.NGGroup ngGroupTimeDate;
		private System.Windows.Forms.Label labelUTCOffset;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.Panel panelTimeDate;
		private CYMETRA.NGGroup ngGroupWTR;
		private CYMETRA.NGGroup ngGroupHBSQ;
		private System.Windows.Forms.Label labelRemainingWTR;
		private System.Windows.Forms.Label labelWTR;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelWTR;
		private System.Windows.Forms.Label labelRemainingHBSQ;
		private System.Windows.Forms.Label labelHBSQ;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panelAlarms;
		private System.Windows.Forms.Label labelNbAlarmLog;
		private System.Windows.Forms.Label labelNbActiveAlarms;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Panel panelHBSQ;
	}
}
