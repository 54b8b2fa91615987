namespace Logical4500Family
{
    partial class Logical4500Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelInputType = new System.Windows.Forms.Label();
            this.labelAntennaState = new System.Windows.Forms.Label();
            this.labelRemainingHBSQ = new System.Windows.Forms.Label();
            this.labelHBSQ = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panelAutomaticSquelch = new System.Windows.Forms.Panel();
            this.labelDate = new System.Windows.Forms.Label();
            this.panelTimeDate = new System.Windows.Forms.Panel();
            this.labelUTCOffset = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labelOutput2Type = new System.Windows.Forms.Label();
            this.labelOutput1Type = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gPSToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aUXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freeRunToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tauToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmMaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tODToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableTODToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableTODToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hBSQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.baudRateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmsAndEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.satellitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.labelOutput3Type = new System.Windows.Forms.Label();
            this.labelOutput4Type = new System.Windows.Forms.Label();
            this.panelATDCStatus = new System.Windows.Forms.Panel();
            this.labelATDCNbAckFailed = new System.Windows.Forms.Label();
            this.labelATDCAckFailedText = new System.Windows.Forms.Label();
            this.labelATDCRemBeforeValid = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelATDCStatus = new System.Windows.Forms.Label();
            this.labelATDCStatusText = new System.Windows.Forms.Label();
            this.panelAlarms = new System.Windows.Forms.Panel();
            this.labelNbAlarmLog = new System.Windows.Forms.Label();
            this.labelNbActiveAlarms = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.ngGroup1 = new CYMETRA.NGGroup();
            this.ngGroupATDC = new CYMETRA.NGGroup();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.ngGroupAutomaticSquelch = new CYMETRA.NGGroup();
            this.gNSSModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelAutomaticSquelch.SuspendLayout();
            this.panelTimeDate.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panelATDCStatus.SuspendLayout();
            this.panelAlarms.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelInputType
            // 
            this.labelInputType.AutoSize = true;
            this.labelInputType.Location = new System.Drawing.Point(100, 88);
            this.labelInputType.Name = "labelInputType";
            this.labelInputType.Size = new System.Drawing.Size(29, 13);
            this.labelInputType.TabIndex = 10;
            this.labelInputType.Text = "GPS";
            // 
            // labelAntennaState
            // 
            this.labelAntennaState.AutoSize = true;
            this.labelAntennaState.Location = new System.Drawing.Point(45, 39);
            this.labelAntennaState.Name = "labelAntennaState";
            this.labelAntennaState.Size = new System.Drawing.Size(75, 13);
            this.labelAntennaState.TabIndex = 9;
            this.labelAntennaState.Text = "Antenna State";
            // 
            // labelRemainingHBSQ
            // 
            this.labelRemainingHBSQ.AutoSize = true;
            this.labelRemainingHBSQ.Location = new System.Drawing.Point(8, 54);
            this.labelRemainingHBSQ.Name = "labelRemainingHBSQ";
            this.labelRemainingHBSQ.Size = new System.Drawing.Size(10, 13);
            this.labelRemainingHBSQ.TabIndex = 3;
            this.labelRemainingHBSQ.Text = "-";
            this.labelRemainingHBSQ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
            // 
            // labelHBSQ
            // 
            this.labelHBSQ.AutoSize = true;
            this.labelHBSQ.Location = new System.Drawing.Point(8, 21);
            this.labelHBSQ.Name = "labelHBSQ";
            this.labelHBSQ.Size = new System.Drawing.Size(29, 13);
            this.labelHBSQ.TabIndex = 2;
            this.labelHBSQ.Text = "- min";
            this.labelHBSQ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Remaining HBSQ :";
            this.label6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "HBSQ :";
            this.label5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
            // 
            // panelAutomaticSquelch
            // 
            this.panelAutomaticSquelch.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.panelAutomaticSquelch.Controls.Add(this.labelRemainingHBSQ);
            this.panelAutomaticSquelch.Controls.Add(this.label5);
            this.panelAutomaticSquelch.Controls.Add(this.labelHBSQ);
            this.panelAutomaticSquelch.Controls.Add(this.label6);
            this.panelAutomaticSquelch.Location = new System.Drawing.Point(291, 354);
            this.panelAutomaticSquelch.Name = "panelAutomaticSquelch";
            this.panelAutomaticSquelch.Size = new System.Drawing.Size(151, 73);
            this.panelAutomaticSquelch.TabIndex = 4;
            this.panelAutomaticSquelch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labelDate.Location = new System.Drawing.Point(133, 367);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(10, 13);
            this.labelDate.TabIndex = 2;
            this.labelDate.Text = "-";
            // 
            // panelTimeDate
            // 
            this.panelTimeDate.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.panelTimeDate.Controls.Add(this.labelUTCOffset);
            this.panelTimeDate.Controls.Add(this.label11);
            this.panelTimeDate.Location = new System.Drawing.Point(122, 354);
            this.panelTimeDate.Name = "panelTimeDate";
            this.panelTimeDate.Size = new System.Drawing.Size(154, 73);
            this.panelTimeDate.TabIndex = 5;
            // 
            // labelUTCOffset
            // 
            this.labelUTCOffset.AutoSize = true;
            this.labelUTCOffset.Location = new System.Drawing.Point(8, 52);
            this.labelUTCOffset.Name = "labelUTCOffset";
            this.labelUTCOffset.Size = new System.Drawing.Size(59, 13);
            this.labelUTCOffset.TabIndex = 4;
            this.labelUTCOffset.Text = "+ 0 h 0 min";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 33);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(66, 13);
            this.label11.TabIndex = 3;
            this.label11.Text = "UTC Offset :";
            // 
            // labelOutput2Type
            // 
            this.labelOutput2Type.AutoSize = true;
            this.labelOutput2Type.Location = new System.Drawing.Point(539, 89);
            this.labelOutput2Type.Name = "labelOutput2Type";
            this.labelOutput2Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput2Type.TabIndex = 16;
            this.labelOutput2Type.Text = "-";
            // 
            // labelOutput1Type
            // 
            this.labelOutput1Type.AutoSize = true;
            this.labelOutput1Type.Location = new System.Drawing.Point(539, 57);
            this.labelOutput1Type.Name = "labelOutput1Type";
            this.labelOutput1Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput1Type.TabIndex = 15;
            this.labelOutput1Type.Text = "-";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(659, 24);
            this.menuStrip1.TabIndex = 17;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inputToolStripMenuItem,
            this.gNSSModeToolStripMenuItem,
            this.freeRunToolStripMenuItem,
            this.tauToolStripMenuItem,
            this.alarmMaskToolStripMenuItem,
            this.tODToolStripMenuItem,
            this.hBSQToolStripMenuItem,
            this.toolStripMenuItem1,
            this.baudRateToolStripMenuItem});
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
            this.configurationToolStripMenuItem.Text = "Configuration";
            // 
            // inputToolStripMenuItem
            // 
            this.inputToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gPSToolStripMenuItem1,
            this.aUXToolStripMenuItem});
            this.inputToolStripMenuItem.Name = "inputToolStripMenuItem";
            this.inputToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.inputToolStripMenuItem.Text = "Input";
            // 
            // gPSToolStripMenuItem1
            // 
            this.gPSToolStripMenuItem1.Name = "gPSToolStripMenuItem1";
            this.gPSToolStripMenuItem1.Size = new System.Drawing.Size(105, 22);
            this.gPSToolStripMenuItem1.Text = "GPS";
            this.gPSToolStripMenuItem1.Click += new System.EventHandler(this.OnGPSInput);
            // 
            // aUXToolStripMenuItem
            // 
            this.aUXToolStripMenuItem.Name = "aUXToolStripMenuItem";
            this.aUXToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.aUXToolStripMenuItem.Text = "AUX";
            this.aUXToolStripMenuItem.Click += new System.EventHandler(this.OnAuxiliaryInput);
            // 
            // freeRunToolStripMenuItem
            // 
            this.freeRunToolStripMenuItem.Name = "freeRunToolStripMenuItem";
            this.freeRunToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.freeRunToolStripMenuItem.Text = "Operating Mode";
            this.freeRunToolStripMenuItem.Click += new System.EventHandler(this.OnOpenFreeRun);
            // 
            // tauToolStripMenuItem
            // 
            this.tauToolStripMenuItem.Name = "tauToolStripMenuItem";
            this.tauToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.tauToolStripMenuItem.Text = "Tau";
            this.tauToolStripMenuItem.Click += new System.EventHandler(this.OnOpenTau);
            // 
            // alarmMaskToolStripMenuItem
            // 
            this.alarmMaskToolStripMenuItem.Name = "alarmMaskToolStripMenuItem";
            this.alarmMaskToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.alarmMaskToolStripMenuItem.Text = "Alarm Mask";
            this.alarmMaskToolStripMenuItem.Click += new System.EventHandler(this.OnAlarmMask);
            // 
            // tODToolStripMenuItem
            // 
            this.tODToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableTODToolStripMenuItem,
            this.disableTODToolStripMenuItem});
            this.tODToolStripMenuItem.Name = "tODToolStripMenuItem";
            this.tODToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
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
            // hBSQToolStripMenuItem
            // 
            this.hBSQToolStripMenuItem.Name = "hBSQToolStripMenuItem";
            this.hBSQToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.hBSQToolStripMenuItem.Text = "HBSQ";
            this.hBSQToolStripMenuItem.Click += new System.EventHandler(this.OnHBSQ);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(159, 6);
            // 
            // baudRateToolStripMenuItem
            // 
            this.baudRateToolStripMenuItem.Name = "baudRateToolStripMenuItem";
            this.baudRateToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.baudRateToolStripMenuItem.Text = "Baud Rate";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alarmsAndEventsToolStripMenuItem,
            this.inventoryToolStripMenuItem,
            this.gPSToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // alarmsAndEventsToolStripMenuItem
            // 
            this.alarmsAndEventsToolStripMenuItem.Name = "alarmsAndEventsToolStripMenuItem";
            this.alarmsAndEventsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.alarmsAndEventsToolStripMenuItem.Text = "Alarms and Events";
            this.alarmsAndEventsToolStripMenuItem.Click += new System.EventHandler(this.OnAlarmsAndEvents);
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
            this.generalToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.generalToolStripMenuItem.Text = "General";
            this.generalToolStripMenuItem.Click += new System.EventHandler(this.OnGPSGeneral);
            // 
            // positionToolStripMenuItem
            // 
            this.positionToolStripMenuItem.Name = "positionToolStripMenuItem";
            this.positionToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.positionToolStripMenuItem.Text = "Position";
            this.positionToolStripMenuItem.Click += new System.EventHandler(this.OnGPSPosition);
            // 
            // satellitesToolStripMenuItem
            // 
            this.satellitesToolStripMenuItem.Name = "satellitesToolStripMenuItem";
            this.satellitesToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.satellitesToolStripMenuItem.Text = "Satellites";
            this.satellitesToolStripMenuItem.Click += new System.EventHandler(this.OnGPSSatellites);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.OnTimer);
            // 
            // labelOutput3Type
            // 
            this.labelOutput3Type.AutoSize = true;
            this.labelOutput3Type.Location = new System.Drawing.Point(539, 121);
            this.labelOutput3Type.Name = "labelOutput3Type";
            this.labelOutput3Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput3Type.TabIndex = 18;
            this.labelOutput3Type.Text = "-";
            // 
            // labelOutput4Type
            // 
            this.labelOutput4Type.AutoSize = true;
            this.labelOutput4Type.Location = new System.Drawing.Point(539, 308);
            this.labelOutput4Type.Name = "labelOutput4Type";
            this.labelOutput4Type.Size = new System.Drawing.Size(0, 13);
            this.labelOutput4Type.TabIndex = 19;
            // 
            // panelATDCStatus
            // 
            this.panelATDCStatus.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.panelATDCStatus.Controls.Add(this.labelATDCNbAckFailed);
            this.panelATDCStatus.Controls.Add(this.labelATDCAckFailedText);
            this.panelATDCStatus.Controls.Add(this.labelATDCRemBeforeValid);
            this.panelATDCStatus.Controls.Add(this.label2);
            this.panelATDCStatus.Controls.Add(this.labelATDCStatus);
            this.panelATDCStatus.Controls.Add(this.labelATDCStatusText);
            this.panelATDCStatus.Location = new System.Drawing.Point(455, 354);
            this.panelATDCStatus.Name = "panelATDCStatus";
            this.panelATDCStatus.Size = new System.Drawing.Size(187, 73);
            this.panelATDCStatus.TabIndex = 6;
            // 
            // labelATDCNbAckFailed
            // 
            this.labelATDCNbAckFailed.AutoSize = true;
            this.labelATDCNbAckFailed.Location = new System.Drawing.Point(103, 55);
            this.labelATDCNbAckFailed.Name = "labelATDCNbAckFailed";
            this.labelATDCNbAckFailed.Size = new System.Drawing.Size(10, 13);
            this.labelATDCNbAckFailed.TabIndex = 8;
            this.labelATDCNbAckFailed.Text = "-";
            // 
            // labelATDCAckFailedText
            // 
            this.labelATDCAckFailedText.AutoSize = true;
            this.labelATDCAckFailedText.Location = new System.Drawing.Point(103, 42);
            this.labelATDCAckFailedText.Name = "labelATDCAckFailedText";
            this.labelATDCAckFailedText.Size = new System.Drawing.Size(63, 13);
            this.labelATDCAckFailedText.TabIndex = 7;
            this.labelATDCAckFailedText.Text = "Ack Failed :";
            // 
            // labelATDCRemBeforeValid
            // 
            this.labelATDCRemBeforeValid.AutoSize = true;
            this.labelATDCRemBeforeValid.Location = new System.Drawing.Point(3, 55);
            this.labelATDCRemBeforeValid.Name = "labelATDCRemBeforeValid";
            this.labelATDCRemBeforeValid.Size = new System.Drawing.Size(10, 13);
            this.labelATDCRemBeforeValid.TabIndex = 6;
            this.labelATDCRemBeforeValid.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Remaining :";
            // 
            // labelATDCStatus
            // 
            this.labelATDCStatus.AutoSize = true;
            this.labelATDCStatus.Location = new System.Drawing.Point(3, 21);
            this.labelATDCStatus.Name = "labelATDCStatus";
            this.labelATDCStatus.Size = new System.Drawing.Size(10, 13);
            this.labelATDCStatus.TabIndex = 4;
            this.labelATDCStatus.Text = "-";
            // 
            // labelATDCStatusText
            // 
            this.labelATDCStatusText.AutoSize = true;
            this.labelATDCStatusText.Location = new System.Drawing.Point(3, 8);
            this.labelATDCStatusText.Name = "labelATDCStatusText";
            this.labelATDCStatusText.Size = new System.Drawing.Size(43, 13);
            this.labelATDCStatusText.TabIndex = 3;
            this.labelATDCStatusText.Text = "Status :";
            // 
            // panelAlarms
            // 
            this.panelAlarms.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.panelAlarms.Controls.Add(this.labelNbAlarmLog);
            this.panelAlarms.Controls.Add(this.labelNbActiveAlarms);
            this.panelAlarms.Controls.Add(this.label15);
            this.panelAlarms.Controls.Add(this.label14);
            this.panelAlarms.Controls.Add(this.label13);
            this.panelAlarms.Location = new System.Drawing.Point(14, 354);
            this.panelAlarms.Name = "panelAlarms";
            this.panelAlarms.Size = new System.Drawing.Size(94, 73);
            this.panelAlarms.TabIndex = 48;
            this.panelAlarms.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintAlarms);
            // 
            // labelNbAlarmLog
            // 
            this.labelNbAlarmLog.AutoSize = true;
            this.labelNbAlarmLog.Location = new System.Drawing.Point(65, 54);
            this.labelNbAlarmLog.Name = "labelNbAlarmLog";
            this.labelNbAlarmLog.Size = new System.Drawing.Size(13, 13);
            this.labelNbAlarmLog.TabIndex = 11;
            this.labelNbAlarmLog.Text = "0";
            // 
            // labelNbActiveAlarms
            // 
            this.labelNbActiveAlarms.AutoSize = true;
            this.labelNbActiveAlarms.Location = new System.Drawing.Point(65, 31);
            this.labelNbActiveAlarms.Name = "labelNbActiveAlarms";
            this.labelNbActiveAlarms.Size = new System.Drawing.Size(13, 13);
            this.labelNbActiveAlarms.TabIndex = 10;
            this.labelNbActiveAlarms.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(16, 54);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(31, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "Log :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 31);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(43, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Active :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(34, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "LED :";
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 436);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(659, 22);
            this.statusStrip.TabIndex = 49;
            this.statusStrip.Text = "statusStrip1";
            // 
            // ngGroup1
            // 
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(118, 332);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(161, 97);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = default(CYMETRA.CtrlState);
            this.ngGroup1.TabIndex = 45;
            this.ngGroup1.Text = "Time/Date";
            // 
            // ngGroupATDC
            // 
            this.ngGroupATDC.Highlight = false;
            this.ngGroupATDC.Location = new System.Drawing.Point(452, 332);
            this.ngGroupATDC.Name = "ngGroupATDC";
            this.ngGroupATDC.Size = new System.Drawing.Size(192, 97);
            this.ngGroupATDC.Small = false;
            this.ngGroupATDC.State = default(CYMETRA.CtrlState);
            this.ngGroupATDC.TabIndex = 47;
            this.ngGroupATDC.Text = "ATDC";
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(12, 332);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(100, 97);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = default(CYMETRA.CtrlState);
            this.ngGroup2.TabIndex = 33;
            this.ngGroup2.Text = "Alarms";
            // 
            // ngGroupAutomaticSquelch
            // 
            this.ngGroupAutomaticSquelch.Highlight = false;
            this.ngGroupAutomaticSquelch.Location = new System.Drawing.Point(285, 332);
            this.ngGroupAutomaticSquelch.Name = "ngGroupAutomaticSquelch";
            this.ngGroupAutomaticSquelch.Size = new System.Drawing.Size(161, 97);
            this.ngGroupAutomaticSquelch.Small = false;
            this.ngGroupAutomaticSquelch.State = default(CYMETRA.CtrlState);
            this.ngGroupAutomaticSquelch.TabIndex = 46;
            this.ngGroupAutomaticSquelch.Text = "Automatic Squelch";
            this.ngGroupAutomaticSquelch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
            // 
            // gNSSModeToolStripMenuItem
            // 
            this.gNSSModeToolStripMenuItem.Name = "gNSSModeToolStripMenuItem";
            this.gNSSModeToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.gNSSModeToolStripMenuItem.Text = "GNSS Mode";
            this.gNSSModeToolStripMenuItem.Click += new System.EventHandler(this.OnOpenGNSSMode);
            // 
            // Logical4500Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(156, 186, 206);
            this.ClientSize = new System.Drawing.Size(659, 458);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.panelATDCStatus);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.panelAlarms);
            this.Controls.Add(this.panelTimeDate);
            this.Controls.Add(this.panelAutomaticSquelch);
            this.Controls.Add(this.ngGroup1);
            this.Controls.Add(this.ngGroupATDC);
            this.Controls.Add(this.ngGroup2);
            this.Controls.Add(this.labelOutput4Type);
            this.Controls.Add(this.labelOutput3Type);
            this.Controls.Add(this.labelOutput2Type);
            this.Controls.Add(this.labelOutput1Type);
            this.Controls.Add(this.labelInputType);
            this.Controls.Add(this.labelAntennaState);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.ngGroupAutomaticSquelch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Logical4500Form";
            this.Text = "Logical View of GPS 4500 Family";
            this.Load += new System.EventHandler(this.OnLoad);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.panelAutomaticSquelch.ResumeLayout(false);
            this.panelAutomaticSquelch.PerformLayout();
            this.panelTimeDate.ResumeLayout(false);
            this.panelTimeDate.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelATDCStatus.ResumeLayout(false);
            this.panelATDCStatus.PerformLayout();
            this.panelAlarms.ResumeLayout(false);
            this.panelAlarms.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelInputType;
        private System.Windows.Forms.Label labelAntennaState;
        private System.Windows.Forms.Label labelRemainingHBSQ;
        private System.Windows.Forms.Label labelHBSQ;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelAutomaticSquelch;
        private System.Windows.Forms.Label labelUTCOffset;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Panel panelTimeDate;
        private System.Windows.Forms.Label labelOutput2Type;
        private System.Windows.Forms.Label labelOutput1Type;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alarmMaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tODToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableTODToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableTODToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hBSQToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem baudRateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alarmsAndEventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inventoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gPSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem positionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem satellitesToolStripMenuItem;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label labelOutput3Type;
        private System.Windows.Forms.Label labelOutput4Type;
        private System.Windows.Forms.Panel panelATDCStatus;
        private System.Windows.Forms.Label labelATDCStatus;
        private System.Windows.Forms.Label labelATDCStatusText;
        private System.Windows.Forms.Label labelATDCNbAckFailed;
        private System.Windows.Forms.Label labelATDCAckFailedText;
        private System.Windows.Forms.Label labelATDCRemBeforeValid;
        private System.Windows.Forms.Label label2;
        private CYMETRA.NGGroup ngGroup2;
        private CYMETRA.NGGroup ngGroupAutomaticSquelch;
        private CYMETRA.NGGroup ngGroup1;
        private CYMETRA.NGGroup ngGroupATDC;
        private System.Windows.Forms.Panel panelAlarms;
        private System.Windows.Forms.Label labelNbAlarmLog;
        private System.Windows.Forms.Label labelNbActiveAlarms;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripMenuItem inputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gPSToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aUXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem freeRunToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tauToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gNSSModeToolStripMenuItem;
    }
}
