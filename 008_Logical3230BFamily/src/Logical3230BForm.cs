/*
 * Draws a live schematic of one clock unit: power supplies, PPS inputs, main and expansion
 * outputs, the clock's boot state and three blinking LEDs. It also offers menus and right-click
 * popups that send commands through the mib and open detail and chart windows. The constructor and
 * OnLoad read inventory strings to set the title, the firmware and FPGA versions and the PSU
 * layout, and these values decide which menu items and drawings appear. UpdateView is raised by
 * the mib and marshalled onto the UI thread; it copies model state into labels, menu checks and
 * the battery control, then asks for a repaint, while a one-second timer only flips the LED blink
 * phase. The paint methods read the model directly on every paint and draw the whole client area
 * through an off-screen buffer. Detail and chart windows are kept one per key in a list window,
 * and that list is closed as a group when this form closes.
 */
using System;
using CYMETRA;

namespace Logical3230BFamily
{
    /// <summary>
    /// Members used here but not declared here, such as AddDebugLog, ShowMessageBox,
    /// DisplaySerialNumber, debugLog, AsmName and ApplySelmevoControlFormat, come from the AdvForm
    /// base class.
    /// </summary>
    public class Logical3230BForm : CYMETRA.AdvForm
    {
        /// <summary>
        /// Designer container; the timer is created with it, so disposing the container also
        /// disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer components are disposed only on an explicit dispose (disposing true), and the
        /// base form then releases its own resources. The static pens, brushes and fonts are shared
        /// by every instance of this form and are left alone here.
        /// </summary>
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
        /// Designer layout. Each menu item carries its target number in Tag as a string. PPS items
        /// use 1 or 2, the 10 MHz and 5 MHz squelch items use 1 and 2, and the main output items
        /// use 3 to 6. Expansion connector items use a two-digit card-then-connector code, such as
        /// 12 for card 1 connector 2, and each card's Output 5 item holds only the card number. The
        /// handlers parse these tags, so changing a tag changes where a command goes. The timer
        /// interval is 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelAlarms = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.ngGroup5 = new CYMETRA.NGGroup();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standbyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.inputsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PPS1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syncOnPPS1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.enabledPPS1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disabledPPS1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PPS2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syncOnPPS2ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.enabledPPS2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disabledPPS2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.risingEdgePPSInputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fallingEdgePPSInputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mHzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.squelchOn10MHzMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.squelchOff10MHzMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mHzToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.squelchOn5MHzMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.squelchOff5MHzMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.output3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.output4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.output5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.output6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expansionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.card1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.output1Exp1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.output2Exp1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.output3Exp1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.output4Exp1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.output5Exp1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.card2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.output1Exp2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.output2Exp2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.output3Exp2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.output4Exp2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.output5Exp2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sSmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batteryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.buzzerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.forceChargerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopChargerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmMaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accuracyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAccuracyChangedEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitoringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmsAndEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.graphsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ovenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oCXOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hotWireToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dROToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pSUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dSPFlagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stabilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zkDiffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ykToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batteryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ionPumpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hTMEAtomicCurrentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.labelBatteryState = new System.Windows.Forms.Label();
            this.ngGroup1 = new CYMETRA.NGGroup();
            this.ngGroup3 = new CYMETRA.NGGroup();
            this.label3 = new System.Windows.Forms.Label();
            this.labelSSMMode = new System.Windows.Forms.Label();
            this.labelSSMQuality = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelOutput1Type = new System.Windows.Forms.Label();
            this.labelOutput2Type = new System.Windows.Forms.Label();
            this.labelOutput3Type = new System.Windows.Forms.Label();
            this.labelOutput4Type = new System.Windows.Forms.Label();
            this.labelOutput5Type = new System.Windows.Forms.Label();
            this.labelOutput6Type = new System.Windows.Forms.Label();
            this.labelPPSInput1 = new System.Windows.Forms.Label();
            this.labelPPSInput2 = new System.Windows.Forms.Label();
            this.labelExpCard1 = new System.Windows.Forms.Label();
            this.labelExpCard2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelOut1 = new System.Windows.Forms.Label();
            this.labelOut2 = new System.Windows.Forms.Label();
            this.labelOut3 = new System.Windows.Forms.Label();
            this.labelOut4 = new System.Windows.Forms.Label();
            this.labelOut5 = new System.Windows.Forms.Label();
            this.labelOut6 = new System.Windows.Forms.Label();
            this.batteryControl = new Logical3230BFamily.BatteryControl();
            this.panelAlarms.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAlarms
            // 
            this.panelAlarms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.panelAlarms.Controls.Add(this.label2);
            this.panelAlarms.Controls.Add(this.label1);
            this.panelAlarms.Controls.Add(this.label13);
            this.panelAlarms.Location = new System.Drawing.Point(16, 320);
            this.panelAlarms.Name = "panelAlarms";
            this.panelAlarms.Size = new System.Drawing.Size(103, 78);
            this.panelAlarms.TabIndex = 66;
            this.panelAlarms.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintAlarms);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Alarm";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Status";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "Power";
            // 
            // ngGroup5
            // 
            this.ngGroup5.Highlight = false;
            this.ngGroup5.Location = new System.Drawing.Point(14, 298);
            this.ngGroup5.Name = "ngGroup5";
            this.ngGroup5.Size = new System.Drawing.Size(107, 104);
            this.ngGroup5.Small = false;
            this.ngGroup5.State = CYMETRA.CtrlState.Inactive;
            this.ngGroup5.TabIndex = 65;
            this.ngGroup5.Text = "Leds";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationToolStripMenuItem,
            this.viewsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(523, 24);
            this.menuStrip1.TabIndex = 67;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restartToolStripMenuItem,
            this.standbyToolStripMenuItem,
            this.toolStripMenuItem1,
            this.inputsToolStripMenuItem,
            this.outputToolStripMenuItem,
            this.expansionToolStripMenuItem,
            this.sSmToolStripMenuItem,
            this.batteryToolStripMenuItem1,
            this.alarmMaskToolStripMenuItem,
            this.accuracyToolStripMenuItem,
            this.monitoringToolStripMenuItem,
            this.toolStripMenuItem7,
            this.settingsToolStripMenuItem});
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Size = new System.Drawing.Size(93, 20);
            this.configurationToolStripMenuItem.Text = "Configuration";
            // 
            // restartToolStripMenuItem
            // 
            this.restartToolStripMenuItem.Name = "restartToolStripMenuItem";
            this.restartToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.restartToolStripMenuItem.Text = "Restart";
            this.restartToolStripMenuItem.Click += new System.EventHandler(this.OnRestartWarm);
            // 
            // standbyToolStripMenuItem
            // 
            this.standbyToolStripMenuItem.Name = "standbyToolStripMenuItem";
            this.standbyToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.standbyToolStripMenuItem.Text = "Standby";
            this.standbyToolStripMenuItem.Click += new System.EventHandler(this.OnStandby);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(143, 6);
            // 
            // inputsToolStripMenuItem
            // 
            this.inputsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PPS1ToolStripMenuItem,
            this.PPS2ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.risingEdgePPSInputToolStripMenuItem,
            this.fallingEdgePPSInputToolStripMenuItem});
            this.inputsToolStripMenuItem.Name = "inputsToolStripMenuItem";
            this.inputsToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.inputsToolStripMenuItem.Text = "Inputs";
            // 
            // PPS1ToolStripMenuItem
            // 
            this.PPS1ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.syncOnPPS1ToolStripMenuItem1,
            this.toolStripMenuItem3,
            this.enabledPPS1ToolStripMenuItem,
            this.disabledPPS1ToolStripMenuItem});
            this.PPS1ToolStripMenuItem.Name = "PPS1ToolStripMenuItem";
            this.PPS1ToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.PPS1ToolStripMenuItem.Tag = "1";
            this.PPS1ToolStripMenuItem.Text = "PPS 1";
            // 
            // syncOnPPS1ToolStripMenuItem1
            // 
            this.syncOnPPS1ToolStripMenuItem1.Name = "syncOnPPS1ToolStripMenuItem1";
            this.syncOnPPS1ToolStripMenuItem1.Size = new System.Drawing.Size(119, 22);
            this.syncOnPPS1ToolStripMenuItem1.Tag = "1";
            this.syncOnPPS1ToolStripMenuItem1.Text = "Sync";
            this.syncOnPPS1ToolStripMenuItem1.Click += new System.EventHandler(this.OnPPSInputSync);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(116, 6);
            // 
            // enabledPPS1ToolStripMenuItem
            // 
            this.enabledPPS1ToolStripMenuItem.Name = "enabledPPS1ToolStripMenuItem";
            this.enabledPPS1ToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.enabledPPS1ToolStripMenuItem.Tag = "1";
            this.enabledPPS1ToolStripMenuItem.Text = "Enabled";
            this.enabledPPS1ToolStripMenuItem.Click += new System.EventHandler(this.OnPPSInputEnable);
            // 
            // disabledPPS1ToolStripMenuItem
            // 
            this.disabledPPS1ToolStripMenuItem.Name = "disabledPPS1ToolStripMenuItem";
            this.disabledPPS1ToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.disabledPPS1ToolStripMenuItem.Tag = "1";
            this.disabledPPS1ToolStripMenuItem.Text = "Disabled";
            this.disabledPPS1ToolStripMenuItem.Click += new System.EventHandler(this.OnPPSInputDisable);
            // 
            // PPS2ToolStripMenuItem
            // 
            this.PPS2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.syncOnPPS2ToolStripMenuItem1,
            this.toolStripMenuItem4,
            this.enabledPPS2ToolStripMenuItem,
            this.disabledPPS2ToolStripMenuItem});
            this.PPS2ToolStripMenuItem.Name = "PPS2ToolStripMenuItem";
            this.PPS2ToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.PPS2ToolStripMenuItem.Tag = "2";
            this.PPS2ToolStripMenuItem.Text = "PPS 2";
            // 
            // syncOnPPS2ToolStripMenuItem1
            // 
            this.syncOnPPS2ToolStripMenuItem1.Name = "syncOnPPS2ToolStripMenuItem1";
            this.syncOnPPS2ToolStripMenuItem1.Size = new System.Drawing.Size(119, 22);
            this.syncOnPPS2ToolStripMenuItem1.Tag = "2";
            this.syncOnPPS2ToolStripMenuItem1.Text = "Sync";
            this.syncOnPPS2ToolStripMenuItem1.Click += new System.EventHandler(this.OnPPSInputSync);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(116, 6);
            // 
            // enabledPPS2ToolStripMenuItem
            // 
            this.enabledPPS2ToolStripMenuItem.Name = "enabledPPS2ToolStripMenuItem";
            this.enabledPPS2ToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.enabledPPS2ToolStripMenuItem.Tag = "2";
            this.enabledPPS2ToolStripMenuItem.Text = "Enabled";
            this.enabledPPS2ToolStripMenuItem.Click += new System.EventHandler(this.OnPPSInputEnable);
            // 
            // disabledPPS2ToolStripMenuItem
            // 
            this.disabledPPS2ToolStripMenuItem.Name = "disabledPPS2ToolStripMenuItem";
            this.disabledPPS2ToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.disabledPPS2ToolStripMenuItem.Tag = "2";
            this.disabledPPS2ToolStripMenuItem.Text = "Disabled";
            this.disabledPPS2ToolStripMenuItem.Click += new System.EventHandler(this.OnPPSInputDisable);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(135, 6);
            // 
            // risingEdgePPSInputToolStripMenuItem
            // 
            this.risingEdgePPSInputToolStripMenuItem.Name = "risingEdgePPSInputToolStripMenuItem";
            this.risingEdgePPSInputToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.risingEdgePPSInputToolStripMenuItem.Text = "Rising Edge";
            this.risingEdgePPSInputToolStripMenuItem.Click += new System.EventHandler(this.OnPPSInputRisingEdge);
            // 
            // fallingEdgePPSInputToolStripMenuItem
            // 
            this.fallingEdgePPSInputToolStripMenuItem.Name = "fallingEdgePPSInputToolStripMenuItem";
            this.fallingEdgePPSInputToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.fallingEdgePPSInputToolStripMenuItem.Text = "Falling Edge";
            this.fallingEdgePPSInputToolStripMenuItem.Click += new System.EventHandler(this.OnPPSInputFallingEdge);
            // 
            // outputToolStripMenuItem
            // 
            this.outputToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mHzToolStripMenuItem,
            this.mHzToolStripMenuItem1,
            this.output3ToolStripMenuItem,
            this.output4ToolStripMenuItem,
            this.output5ToolStripMenuItem,
            this.output6ToolStripMenuItem});
            this.outputToolStripMenuItem.Name = "outputToolStripMenuItem";
            this.outputToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.outputToolStripMenuItem.Text = "Outputs";
            // 
            // mHzToolStripMenuItem
            // 
            this.mHzToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.squelchOn10MHzMenuItem,
            this.squelchOff10MHzMenuItem});
            this.mHzToolStripMenuItem.Name = "mHzToolStripMenuItem";
            this.mHzToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.mHzToolStripMenuItem.Text = "10 MHz";
            // 
            // squelchOn10MHzMenuItem
            // 
            this.squelchOn10MHzMenuItem.Name = "squelchOn10MHzMenuItem";
            this.squelchOn10MHzMenuItem.Size = new System.Drawing.Size(136, 22);
            this.squelchOn10MHzMenuItem.Tag = "1";
            this.squelchOn10MHzMenuItem.Text = "Squelch On";
            this.squelchOn10MHzMenuItem.Click += new System.EventHandler(this.OnOutputSquelchOn);
            // 
            // squelchOff10MHzMenuItem
            // 
            this.squelchOff10MHzMenuItem.Name = "squelchOff10MHzMenuItem";
            this.squelchOff10MHzMenuItem.Size = new System.Drawing.Size(136, 22);
            this.squelchOff10MHzMenuItem.Tag = "1";
            this.squelchOff10MHzMenuItem.Text = "Squelch Off";
            this.squelchOff10MHzMenuItem.Click += new System.EventHandler(this.OnOutputSquelchOff);
            // 
            // mHzToolStripMenuItem1
            // 
            this.mHzToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.squelchOn5MHzMenuItem,
            this.squelchOff5MHzMenuItem});
            this.mHzToolStripMenuItem1.Name = "mHzToolStripMenuItem1";
            this.mHzToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.mHzToolStripMenuItem1.Text = "5 MHz";
            // 
            // squelchOn5MHzMenuItem
            // 
            this.squelchOn5MHzMenuItem.Name = "squelchOn5MHzMenuItem";
            this.squelchOn5MHzMenuItem.Size = new System.Drawing.Size(136, 22);
            this.squelchOn5MHzMenuItem.Tag = "2";
            this.squelchOn5MHzMenuItem.Text = "Squelch On";
            this.squelchOn5MHzMenuItem.Click += new System.EventHandler(this.OnOutputSquelchOn);
            // 
            // squelchOff5MHzMenuItem
            // 
            this.squelchOff5MHzMenuItem.Name = "squelchOff5MHzMenuItem";
            this.squelchOff5MHzMenuItem.Size = new System.Drawing.Size(136, 22);
            this.squelchOff5MHzMenuItem.Tag = "2";
            this.squelchOff5MHzMenuItem.Text = "Squelch Off";
            this.squelchOff5MHzMenuItem.Click += new System.EventHandler(this.OnOutputSquelchOff);
            // 
            // output3ToolStripMenuItem
            // 
            this.output3ToolStripMenuItem.Name = "output3ToolStripMenuItem";
            this.output3ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.output3ToolStripMenuItem.Tag = "3";
            this.output3ToolStripMenuItem.Text = "Output 3...";
            this.output3ToolStripMenuItem.Click += new System.EventHandler(this.OnOpenOutputTypeDetails);
            // 
            // output4ToolStripMenuItem
            // 
            this.output4ToolStripMenuItem.Name = "output4ToolStripMenuItem";
            this.output4ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.output4ToolStripMenuItem.Tag = "4";
            this.output4ToolStripMenuItem.Text = "Output 4...";
            this.output4ToolStripMenuItem.Click += new System.EventHandler(this.OnOpenOutputTypeDetails);
            // 
            // output5ToolStripMenuItem
            // 
            this.output5ToolStripMenuItem.Name = "output5ToolStripMenuItem";
            this.output5ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.output5ToolStripMenuItem.Tag = "5";
            this.output5ToolStripMenuItem.Text = "Output 5...";
            this.output5ToolStripMenuItem.Click += new System.EventHandler(this.OnOpenOutputTypeDetails);
            // 
            // output6ToolStripMenuItem
            // 
            this.output6ToolStripMenuItem.Name = "output6ToolStripMenuItem";
            this.output6ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.output6ToolStripMenuItem.Tag = "6";
            this.output6ToolStripMenuItem.Text = "Output 6...";
            this.output6ToolStripMenuItem.Click += new System.EventHandler(this.OnOpenDDSOutputDetails);
            // 
            // expansionToolStripMenuItem
            // 
            this.expansionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.card1ToolStripMenuItem,
            this.card2ToolStripMenuItem});
            this.expansionToolStripMenuItem.Name = "expansionToolStripMenuItem";
            this.expansionToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.expansionToolStripMenuItem.Text = "Expansion";
            // 
            // card1ToolStripMenuItem
            // 
            this.card1ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.output1Exp1ToolStripMenuItem,
            this.output2Exp1ToolStripMenuItem,
            this.output3Exp1ToolStripMenuItem,
            this.output4Exp1ToolStripMenuItem,
            this.output5Exp1ToolStripMenuItem});
            this.card1ToolStripMenuItem.Name = "card1ToolStripMenuItem";
            this.card1ToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.card1ToolStripMenuItem.Text = "Card 1";
            // 
            // output1Exp1ToolStripMenuItem
            // 
            this.output1Exp1ToolStripMenuItem.Name = "output1Exp1ToolStripMenuItem";
            this.output1Exp1ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.output1Exp1ToolStripMenuItem.Tag = "11";
            this.output1Exp1ToolStripMenuItem.Text = "Output 1...";
            this.output1Exp1ToolStripMenuItem.Click += new System.EventHandler(this.OnOpenExpansionCard);
            // 
            // output2Exp1ToolStripMenuItem
            // 
            this.output2Exp1ToolStripMenuItem.Name = "output2Exp1ToolStripMenuItem";
            this.output2Exp1ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.output2Exp1ToolStripMenuItem.Tag = "12";
            this.output2Exp1ToolStripMenuItem.Text = "Output 2...";
            this.output2Exp1ToolStripMenuItem.Click += new System.EventHandler(this.OnOpenExpansionCard);
            // 
            // output3Exp1ToolStripMenuItem
            // 
            this.output3Exp1ToolStripMenuItem.Name = "output3Exp1ToolStripMenuItem";
            this.output3Exp1ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.output3Exp1ToolStripMenuItem.Tag = "13";
            this.output3Exp1ToolStripMenuItem.Text = "Output 3...";
            this.output3Exp1ToolStripMenuItem.Click += new System.EventHandler(this.OnOpenExpansionCard);
            // 
            // output4Exp1ToolStripMenuItem
            // 
            this.output4Exp1ToolStripMenuItem.Name = "output4Exp1ToolStripMenuItem";
            this.output4Exp1ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.output4Exp1ToolStripMenuItem.Tag = "14";
            this.output4Exp1ToolStripMenuItem.Text = "Output 4...";
            this.output4Exp1ToolStripMenuItem.Click += new System.EventHandler(this.OnOpenExpansionCard);
            // 
            // output5Exp1ToolStripMenuItem
            // 
            this.output5Exp1ToolStripMenuItem.Name = "output5Exp1ToolStripMenuItem";
            this.output5Exp1ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.output5Exp1ToolStripMenuItem.Tag = "1";
            this.output5Exp1ToolStripMenuItem.Text = "Output 5...";
            this.output5Exp1ToolStripMenuItem.Click += new System.EventHandler(this.OnOpenExpansionOutputDetails);
            // 
            // card2ToolStripMenuItem
            // 
            this.card2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.output1Exp2ToolStripMenuItem,
            this.output2Exp2ToolStripMenuItem,
            this.output3Exp2ToolStripMenuItem,
            this.output4Exp2ToolStripMenuItem,
            this.output5Exp2ToolStripMenuItem});
            this.card2ToolStripMenuItem.Name = "card2ToolStripMenuItem";
            this.card2ToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.card2ToolStripMenuItem.Text = "Card 2";
            // 
            // output1Exp2ToolStripMenuItem
            // 
            this.output1Exp2ToolStripMenuItem.Name = "output1Exp2ToolStripMenuItem";
            this.output1Exp2ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.output1Exp2ToolStripMenuItem.Tag = "21";
            this.output1Exp2ToolStripMenuItem.Text = "Output 1...";
            this.output1Exp2ToolStripMenuItem.Click += new System.EventHandler(this.OnOpenExpansionCard);
            // 
            // output2Exp2ToolStripMenuItem
            // 
            this.output2Exp2ToolStripMenuItem.Name = "output2Exp2ToolStripMenuItem";
            this.output2Exp2ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.output2Exp2ToolStripMenuItem.Tag = "22";
            this.output2Exp2ToolStripMenuItem.Text = "Output 2...";
            this.output2Exp2ToolStripMenuItem.Click += new System.EventHandler(this.OnOpenExpansionCard);
            // 
            // output3Exp2ToolStripMenuItem
            // 
            this.output3Exp2ToolStripMenuItem.Name = "output3Exp2ToolStripMenuItem";
            this.output3Exp2ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.output3Exp2ToolStripMenuItem.Tag = "23";
            this.output3Exp2ToolStripMenuItem.Text = "Output 3...";
            this.output3Exp2ToolStripMenuItem.Click += new System.EventHandler(this.OnOpenExpansionCard);
            // 
            // output4Exp2ToolStripMenuItem
            // 
            this.output4Exp2ToolStripMenuItem.Name = "output4Exp2ToolStripMenuItem";
            this.output4Exp2ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.output4Exp2ToolStripMenuItem.Tag = "24";
            this.output4Exp2ToolStripMenuItem.Text = "Output 4...";
            this.output4Exp2ToolStripMenuItem.Click += new System.EventHandler(this.OnOpenExpansionCard);
            // 
            // output5Exp2ToolStripMenuItem
            // 
            this.output5Exp2ToolStripMenuItem.Name = "output5Exp2ToolStripMenuItem";
            this.output5Exp2ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.output5Exp2ToolStripMenuItem.Tag = "2";
            this.output5Exp2ToolStripMenuItem.Text = "Output 5...";
            this.output5Exp2ToolStripMenuItem.Click += new System.EventHandler(this.OnOpenExpansionOutputDetails);
            // 
            // sSmToolStripMenuItem
            // 
            this.sSmToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enabledToolStripMenuItem,
            this.disabledToolStripMenuItem});
            this.sSmToolStripMenuItem.Name = "sSmToolStripMenuItem";
            this.sSmToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.sSmToolStripMenuItem.Text = "SSM";
            // 
            // enabledToolStripMenuItem
            // 
            this.enabledToolStripMenuItem.Name = "enabledToolStripMenuItem";
            this.enabledToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.enabledToolStripMenuItem.Text = "Enabled";
            this.enabledToolStripMenuItem.Click += new System.EventHandler(this.OnSSMEnabled);
            // 
            // disabledToolStripMenuItem
            // 
            this.disabledToolStripMenuItem.Name = "disabledToolStripMenuItem";
            this.disabledToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.disabledToolStripMenuItem.Text = "Disabled";
            this.disabledToolStripMenuItem.Click += new System.EventHandler(this.OnSSMDisabled);
            // 
            // batteryToolStripMenuItem1
            // 
            this.batteryToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buzzerToolStripMenuItem1,
            this.toolStripMenuItem6,
            this.forceChargerToolStripMenuItem,
            this.stopChargerToolStripMenuItem});
            this.batteryToolStripMenuItem1.Name = "batteryToolStripMenuItem1";
            this.batteryToolStripMenuItem1.Size = new System.Drawing.Size(146, 22);
            this.batteryToolStripMenuItem1.Text = "Battery";
            // 
            // buzzerToolStripMenuItem1
            // 
            this.buzzerToolStripMenuItem1.Name = "buzzerToolStripMenuItem1";
            this.buzzerToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.buzzerToolStripMenuItem1.Text = "Buzzer...";
            this.buzzerToolStripMenuItem1.Click += new System.EventHandler(this.OnBuzzerDetails);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(145, 6);
            // 
            // forceChargerToolStripMenuItem
            // 
            this.forceChargerToolStripMenuItem.Name = "forceChargerToolStripMenuItem";
            this.forceChargerToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.forceChargerToolStripMenuItem.Text = "Force Charger";
            this.forceChargerToolStripMenuItem.Click += new System.EventHandler(this.OnForceCharger);
            // 
            // stopChargerToolStripMenuItem
            // 
            this.stopChargerToolStripMenuItem.Name = "stopChargerToolStripMenuItem";
            this.stopChargerToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.stopChargerToolStripMenuItem.Text = "Stop Charger";
            this.stopChargerToolStripMenuItem.Click += new System.EventHandler(this.OnStopCharger);
            // 
            // alarmMaskToolStripMenuItem
            // 
            this.alarmMaskToolStripMenuItem.Name = "alarmMaskToolStripMenuItem";
            this.alarmMaskToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.alarmMaskToolStripMenuItem.Text = "Alarm Mask...";
            this.alarmMaskToolStripMenuItem.Click += new System.EventHandler(this.OnOpenAlarmMaskDetails);
            // 
            // accuracyToolStripMenuItem
            // 
            this.accuracyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationToolStripMenuItem1,
            this.clearAccuracyChangedEventToolStripMenuItem});
            this.accuracyToolStripMenuItem.Name = "accuracyToolStripMenuItem";
            this.accuracyToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.accuracyToolStripMenuItem.Text = "Accuracy...";
            // 
            // configurationToolStripMenuItem1
            // 
            this.configurationToolStripMenuItem1.Name = "configurationToolStripMenuItem1";
            this.configurationToolStripMenuItem1.Size = new System.Drawing.Size(236, 22);
            this.configurationToolStripMenuItem1.Text = "Configuration...";
            this.configurationToolStripMenuItem1.Click += new System.EventHandler(this.OnOpenAccuracyDetails);
            // 
            // clearAccuracyChangedEventToolStripMenuItem
            // 
            this.clearAccuracyChangedEventToolStripMenuItem.Name = "clearAccuracyChangedEventToolStripMenuItem";
            this.clearAccuracyChangedEventToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.clearAccuracyChangedEventToolStripMenuItem.Text = "Clear Accuracy Changed Event";
            this.clearAccuracyChangedEventToolStripMenuItem.Click += new System.EventHandler(this.OnClearAccuracyEvent);
            // 
            // monitoringToolStripMenuItem
            // 
            this.monitoringToolStripMenuItem.Name = "monitoringToolStripMenuItem";
            this.monitoringToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.monitoringToolStripMenuItem.Text = "Monitoring...";
            this.monitoringToolStripMenuItem.Click += new System.EventHandler(this.OnOpenMonitoring);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(143, 6);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.exportToolStripMenuItem.Text = "Export...";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.OnExportSettings);
            // 
            // viewsToolStripMenuItem
            // 
            this.viewsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alarmsAndEventsToolStripMenuItem,
            this.inventoryToolStripMenuItem,
            this.toolStripMenuItem5,
            this.graphsToolStripMenuItem});
            this.viewsToolStripMenuItem.Name = "viewsToolStripMenuItem";
            this.viewsToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.viewsToolStripMenuItem.Text = "Views";
            // 
            // alarmsAndEventsToolStripMenuItem
            // 
            this.alarmsAndEventsToolStripMenuItem.Name = "alarmsAndEventsToolStripMenuItem";
            this.alarmsAndEventsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.alarmsAndEventsToolStripMenuItem.Text = "Alarms and Events...";
            this.alarmsAndEventsToolStripMenuItem.Click += new System.EventHandler(this.OnAlarmsAndEvents);
            // 
            // inventoryToolStripMenuItem
            // 
            this.inventoryToolStripMenuItem.Name = "inventoryToolStripMenuItem";
            this.inventoryToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.inventoryToolStripMenuItem.Text = "Inventory...";
            this.inventoryToolStripMenuItem.Click += new System.EventHandler(this.OnInventory);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(177, 6);
            this.toolStripMenuItem5.Visible = false;
            // 
            // graphsToolStripMenuItem
            // 
            this.graphsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ovenToolStripMenuItem,
            this.oCXOToolStripMenuItem,
            this.hotWireToolStripMenuItem,
            this.dROToolStripMenuItem,
            this.pSUToolStripMenuItem,
            this.dSPFlagToolStripMenuItem,
            this.stabilitiesToolStripMenuItem,
            this.zkToolStripMenuItem,
            this.zkDiffToolStripMenuItem,
            this.ykToolStripMenuItem,
            this.batteryToolStripMenuItem,
            this.ionPumpToolStripMenuItem,
            this.gainToolStripMenuItem,
            this.alarmsToolStripMenuItem,
            this.hTMEAtomicCurrentToolStripMenuItem});
            this.graphsToolStripMenuItem.Name = "graphsToolStripMenuItem";
            this.graphsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.graphsToolStripMenuItem.Text = "Graphs";
            // 
            // ovenToolStripMenuItem
            // 
            this.ovenToolStripMenuItem.Name = "ovenToolStripMenuItem";
            this.ovenToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.ovenToolStripMenuItem.Text = "Oven";
            this.ovenToolStripMenuItem.Click += new System.EventHandler(this.OnOpenOvenChart);
            // 
            // oCXOToolStripMenuItem
            // 
            this.oCXOToolStripMenuItem.Name = "oCXOToolStripMenuItem";
            this.oCXOToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.oCXOToolStripMenuItem.Text = "OCXO";
            this.oCXOToolStripMenuItem.Click += new System.EventHandler(this.OnOpenOcxoChart);
            // 
            // hotWireToolStripMenuItem
            // 
            this.hotWireToolStripMenuItem.Name = "hotWireToolStripMenuItem";
            this.hotWireToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.hotWireToolStripMenuItem.Text = "Hot Wire";
            this.hotWireToolStripMenuItem.Click += new System.EventHandler(this.OnOpenHotWireChart);
            // 
            // dROToolStripMenuItem
            // 
            this.dROToolStripMenuItem.Name = "dROToolStripMenuItem";
            this.dROToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.dROToolStripMenuItem.Text = "DRO";
            this.dROToolStripMenuItem.Click += new System.EventHandler(this.OnOpenDROChart);
            // 
            // pSUToolStripMenuItem
            // 
            this.pSUToolStripMenuItem.Name = "pSUToolStripMenuItem";
            this.pSUToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.pSUToolStripMenuItem.Text = "PSU Info";
            this.pSUToolStripMenuItem.Click += new System.EventHandler(this.OnOpenPSUStatusChart);
            // 
            // dSPFlagToolStripMenuItem
            // 
            this.dSPFlagToolStripMenuItem.Name = "dSPFlagToolStripMenuItem";
            this.dSPFlagToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.dSPFlagToolStripMenuItem.Text = "DSP Flag";
            this.dSPFlagToolStripMenuItem.Click += new System.EventHandler(this.OnOpenDSPFlagChart);
            // 
            // stabilitiesToolStripMenuItem
            // 
            this.stabilitiesToolStripMenuItem.Name = "stabilitiesToolStripMenuItem";
            this.stabilitiesToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.stabilitiesToolStripMenuItem.Text = "Allan Deviation";
            this.stabilitiesToolStripMenuItem.Click += new System.EventHandler(this.OnOpenAdevChart);
            // 
            // zkToolStripMenuItem
            // 
            this.zkToolStripMenuItem.Name = "zkToolStripMenuItem";
            this.zkToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.zkToolStripMenuItem.Text = "Zk";
            this.zkToolStripMenuItem.Click += new System.EventHandler(this.OnOpenZkChart);
            // 
            // zkDiffToolStripMenuItem
            // 
            this.zkDiffToolStripMenuItem.Name = "zkDiffToolStripMenuItem";
            this.zkDiffToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.zkDiffToolStripMenuItem.Text = "Zk Diff";
            this.zkDiffToolStripMenuItem.Click += new System.EventHandler(this.OnOpenZkDiffChart);
            // 
            // ykToolStripMenuItem
            // 
            this.ykToolStripMenuItem.Name = "ykToolStripMenuItem";
            this.ykToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.ykToolStripMenuItem.Text = "Yk";
            this.ykToolStripMenuItem.Click += new System.EventHandler(this.OnOpenYkChart);
            // 
            // batteryToolStripMenuItem
            // 
            this.batteryToolStripMenuItem.Name = "batteryToolStripMenuItem";
            this.batteryToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.batteryToolStripMenuItem.Text = "Battery";
            this.batteryToolStripMenuItem.Click += new System.EventHandler(this.OnOpenBatteryChart);
            // 
            // ionPumpToolStripMenuItem
            // 
            this.ionPumpToolStripMenuItem.Name = "ionPumpToolStripMenuItem";
            this.ionPumpToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.ionPumpToolStripMenuItem.Text = "Ion Pump";
            this.ionPumpToolStripMenuItem.Click += new System.EventHandler(this.OnOpenIonPumpChart);
            // 
            // gainToolStripMenuItem
            // 
            this.gainToolStripMenuItem.Name = "gainToolStripMenuItem";
            this.gainToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.gainToolStripMenuItem.Text = "Gain";
            this.gainToolStripMenuItem.Click += new System.EventHandler(this.OnOpenGainChart);
            // 
            // alarmsToolStripMenuItem
            // 
            this.alarmsToolStripMenuItem.Name = "alarmsToolStripMenuItem";
            this.alarmsToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.alarmsToolStripMenuItem.Text = "Alarms";
            this.alarmsToolStripMenuItem.Click += new System.EventHandler(this.OnOpenAlarmsChart);
            // 
            // hTMEAtomicCurrentToolStripMenuItem
            // 
            this.hTMEAtomicCurrentToolStripMenuItem.Name = "hTMEAtomicCurrentToolStripMenuItem";
            this.hTMEAtomicCurrentToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.hTMEAtomicCurrentToolStripMenuItem.Text = "HTME + Atomic Current";
            this.hTMEAtomicCurrentToolStripMenuItem.Click += new System.EventHandler(this.OnOpenMEAtomicCurrentChart);
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 410);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(523, 22);
            this.statusStrip.TabIndex = 68;
            this.statusStrip.Text = "statusStrip1";
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.OnTimer);
            // 
            // labelBatteryState
            // 
            this.labelBatteryState.AutoSize = true;
            this.labelBatteryState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelBatteryState.Location = new System.Drawing.Point(150, 340);
            this.labelBatteryState.Name = "labelBatteryState";
            this.labelBatteryState.Size = new System.Drawing.Size(88, 13);
            this.labelBatteryState.TabIndex = 70;
            this.labelBatteryState.Text = "Power on Battery";
            // 
            // ngGroup1
            // 
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(127, 298);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(143, 104);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CYMETRA.CtrlState.Inactive;
            this.ngGroup1.TabIndex = 69;
            this.ngGroup1.Text = "Battery";
            // 
            // ngGroup3
            // 
            this.ngGroup3.Highlight = false;
            this.ngGroup3.Location = new System.Drawing.Point(276, 298);
            this.ngGroup3.Name = "ngGroup3";
            this.ngGroup3.Size = new System.Drawing.Size(237, 104);
            this.ngGroup3.Small = false;
            this.ngGroup3.State = CYMETRA.CtrlState.Inactive;
            this.ngGroup3.TabIndex = 71;
            this.ngGroup3.Text = "Outputs";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label3.Location = new System.Drawing.Point(285, 340);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 72;
            this.label3.Text = "SSM";
            // 
            // labelSSMMode
            // 
            this.labelSSMMode.AutoSize = true;
            this.labelSSMMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelSSMMode.Location = new System.Drawing.Point(365, 340);
            this.labelSSMMode.Name = "labelSSMMode";
            this.labelSSMMode.Size = new System.Drawing.Size(10, 13);
            this.labelSSMMode.TabIndex = 73;
            this.labelSSMMode.Text = "-";
            // 
            // labelSSMQuality
            // 
            this.labelSSMQuality.AutoSize = true;
            this.labelSSMQuality.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelSSMQuality.Location = new System.Drawing.Point(365, 364);
            this.labelSSMQuality.Name = "labelSSMQuality";
            this.labelSSMQuality.Size = new System.Drawing.Size(10, 13);
            this.labelSSMQuality.TabIndex = 75;
            this.labelSSMQuality.Text = "-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label6.Location = new System.Drawing.Point(285, 364);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 74;
            this.label6.Text = "SSM Quality";
            // 
            // labelOutput1Type
            // 
            this.labelOutput1Type.AutoSize = true;
            this.labelOutput1Type.Location = new System.Drawing.Point(416, 45);
            this.labelOutput1Type.Name = "labelOutput1Type";
            this.labelOutput1Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput1Type.TabIndex = 76;
            this.labelOutput1Type.Text = "-";
            // 
            // labelOutput2Type
            // 
            this.labelOutput2Type.AutoSize = true;
            this.labelOutput2Type.Location = new System.Drawing.Point(416, 75);
            this.labelOutput2Type.Name = "labelOutput2Type";
            this.labelOutput2Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput2Type.TabIndex = 77;
            this.labelOutput2Type.Text = "-";
            // 
            // labelOutput3Type
            // 
            this.labelOutput3Type.AutoSize = true;
            this.labelOutput3Type.Location = new System.Drawing.Point(416, 105);
            this.labelOutput3Type.Name = "labelOutput3Type";
            this.labelOutput3Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput3Type.TabIndex = 78;
            this.labelOutput3Type.Text = "-";
            // 
            // labelOutput4Type
            // 
            this.labelOutput4Type.AutoSize = true;
            this.labelOutput4Type.Location = new System.Drawing.Point(416, 135);
            this.labelOutput4Type.Name = "labelOutput4Type";
            this.labelOutput4Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput4Type.TabIndex = 79;
            this.labelOutput4Type.Text = "-";
            // 
            // labelOutput5Type
            // 
            this.labelOutput5Type.AutoSize = true;
            this.labelOutput5Type.Location = new System.Drawing.Point(416, 165);
            this.labelOutput5Type.Name = "labelOutput5Type";
            this.labelOutput5Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput5Type.TabIndex = 80;
            this.labelOutput5Type.Text = "-";
            // 
            // labelOutput6Type
            // 
            this.labelOutput6Type.AutoSize = true;
            this.labelOutput6Type.Location = new System.Drawing.Point(416, 195);
            this.labelOutput6Type.Name = "labelOutput6Type";
            this.labelOutput6Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput6Type.TabIndex = 81;
            this.labelOutput6Type.Text = "-";
            // 
            // labelPPSInput1
            // 
            this.labelPPSInput1.AutoSize = true;
            this.labelPPSInput1.Location = new System.Drawing.Point(60, 190);
            this.labelPPSInput1.Name = "labelPPSInput1";
            this.labelPPSInput1.Size = new System.Drawing.Size(64, 13);
            this.labelPPSInput1.TabIndex = 82;
            this.labelPPSInput1.Text = "PPS Input 1";
            // 
            // labelPPSInput2
            // 
            this.labelPPSInput2.AutoSize = true;
            this.labelPPSInput2.Location = new System.Drawing.Point(60, 230);
            this.labelPPSInput2.Name = "labelPPSInput2";
            this.labelPPSInput2.Size = new System.Drawing.Size(64, 13);
            this.labelPPSInput2.TabIndex = 83;
            this.labelPPSInput2.Text = "PPS Input 2";
            // 
            // labelExpCard1
            // 
            this.labelExpCard1.AutoSize = true;
            this.labelExpCard1.Location = new System.Drawing.Point(416, 225);
            this.labelExpCard1.Name = "labelExpCard1";
            this.labelExpCard1.Size = new System.Drawing.Size(65, 13);
            this.labelExpCard1.TabIndex = 84;
            this.labelExpCard1.Text = "Expansion 1";
            // 
            // labelExpCard2
            // 
            this.labelExpCard2.AutoSize = true;
            this.labelExpCard2.Location = new System.Drawing.Point(416, 255);
            this.labelExpCard2.Name = "labelExpCard2";
            this.labelExpCard2.Size = new System.Drawing.Size(65, 13);
            this.labelExpCard2.TabIndex = 85;
            this.labelExpCard2.Text = "Expansion 2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label4.Location = new System.Drawing.Point(185, 163);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 92;
            this.label4.Text = "Sync";
            // 
            // labelOut1
            // 
            this.labelOut1.AutoSize = true;
            this.labelOut1.Location = new System.Drawing.Point(506, 56);
            this.labelOut1.Name = "labelOut1";
            this.labelOut1.Size = new System.Drawing.Size(13, 13);
            this.labelOut1.TabIndex = 93;
            this.labelOut1.Text = "1";
            // 
            // labelOut2
            // 
            this.labelOut2.AutoSize = true;
            this.labelOut2.Location = new System.Drawing.Point(506, 86);
            this.labelOut2.Name = "labelOut2";
            this.labelOut2.Size = new System.Drawing.Size(13, 13);
            this.labelOut2.TabIndex = 94;
            this.labelOut2.Text = "2";
            // 
            // labelOut3
            // 
            this.labelOut3.AutoSize = true;
            this.labelOut3.Location = new System.Drawing.Point(506, 116);
            this.labelOut3.Name = "labelOut3";
            this.labelOut3.Size = new System.Drawing.Size(13, 13);
            this.labelOut3.TabIndex = 95;
            this.labelOut3.Text = "3";
            // 
            // labelOut4
            // 
            this.labelOut4.AutoSize = true;
            this.labelOut4.Location = new System.Drawing.Point(506, 146);
            this.labelOut4.Name = "labelOut4";
            this.labelOut4.Size = new System.Drawing.Size(13, 13);
            this.labelOut4.TabIndex = 96;
            this.labelOut4.Text = "4";
            // 
            // labelOut5
            // 
            this.labelOut5.AutoSize = true;
            this.labelOut5.Location = new System.Drawing.Point(506, 176);
            this.labelOut5.Name = "labelOut5";
            this.labelOut5.Size = new System.Drawing.Size(13, 13);
            this.labelOut5.TabIndex = 97;
            this.labelOut5.Text = "5";
            // 
            // labelOut6
            // 
            this.labelOut6.AutoSize = true;
            this.labelOut6.Location = new System.Drawing.Point(506, 206);
            this.labelOut6.Name = "labelOut6";
            this.labelOut6.Size = new System.Drawing.Size(13, 13);
            this.labelOut6.TabIndex = 98;
            this.labelOut6.Text = "6";
            // 
            // batteryControl
            // 
            this.batteryControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.batteryControl.ControlVoltageAvailable = false;
            this.batteryControl.IBatt = 0D;
            this.batteryControl.LayoutVersion = 1;
            this.batteryControl.Location = new System.Drawing.Point(147, 362);
            this.batteryControl.Name = "batteryControl";
            this.batteryControl.PowerSource = Logical3230BFamily.ePowerSource.Dc;
            this.batteryControl.Size = new System.Drawing.Size(80, 26);
            this.batteryControl.State = Logical3230BFamily.eBatteryState.NoBatt;
            this.batteryControl.TabIndex = 101;
            this.batteryControl.VBatt = 0D;
            // 
            // Logical3230BForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(523, 432);
            this.Controls.Add(this.batteryControl);
            this.Controls.Add(this.labelOut6);
            this.Controls.Add(this.labelOut5);
            this.Controls.Add(this.labelOut4);
            this.Controls.Add(this.labelOut3);
            this.Controls.Add(this.labelOut2);
            this.Controls.Add(this.labelOut1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labelExpCard2);
            this.Controls.Add(this.labelExpCard1);
            this.Controls.Add(this.labelPPSInput2);
            this.Controls.Add(this.labelPPSInput1);
            this.Controls.Add(this.labelOutput6Type);
            this.Controls.Add(this.labelOutput5Type);
            this.Controls.Add(this.labelOutput4Type);
            this.Controls.Add(this.labelOutput3Type);
            this.Controls.Add(this.labelOutput2Type);
            this.Controls.Add(this.labelOutput1Type);
            this.Controls.Add(this.labelSSMQuality);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labelSSMMode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ngGroup3);
            this.Controls.Add(this.labelBatteryState);
            this.Controls.Add(this.ngGroup1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.panelAlarms);
            this.Controls.Add(this.ngGroup5);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Logical3230BForm";
            this.Text = "Logical View of 3230B";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosed);
            this.Load += new System.EventHandler(this.OnLoad);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.panelAlarms.ResumeLayout(false);
            this.panelAlarms.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Specific data

        // Drawing Items
        private static System.Drawing.Pen greenYellowPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(31, 200, 31), 2.0f);
        /// <summary>
        /// Pens are 2 px wide and static, so every open form shares them. In the schematic,
        /// green-yellow marks enabled or locked, red failed, light blue sync, gray disabled or
        /// squelched, light gray a disabled PSU, and white an unknown state or lost communication.
        /// </summary>
        private static System.Drawing.Pen whitePen = new System.Drawing.Pen(System.Drawing.Color.White, 2.0f);
        private static System.Drawing.Pen redPen = new System.Drawing.Pen(System.Drawing.Color.Red, 2.0f);
		/// <summary>
		/// Used only for a PPS input whose operational state is Sync.
		/// </summary>
		private static System.Drawing.Pen bluePen = new System.Drawing.Pen(System.Drawing.Color.LightBlue, 2.0f);
		/// <summary>
		/// Used both for an administratively disabled PPS input and for an output whose squelch is
		/// on.
		/// </summary>
		private static System.Drawing.Pen grayPen = new System.Drawing.Pen(System.Drawing.Color.Gray, 2.0f);
        /// <summary>
        /// Connector colour for a PSU whose state is Disabled, matching the light gray fill of its
        /// box.
        /// </summary>
        private static System.Drawing.Pen lightGrayPen = new System.Drawing.Pen(System.Drawing.Color.LightGray, 2.0f);
		
        /// <summary>
        /// Fills the whole display rectangle at the start of every paint, before any schematic
        /// element is drawn, so the previous frame leaves no traces.
        /// </summary>
        private static System.Drawing.SolidBrush BackBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(156, 186, 206));
        private static System.Drawing.SolidBrush greenYellowBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(31, 200, 31));
        private static System.Drawing.SolidBrush redBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
        /// <summary>
        /// LED colour when communication is lost or an LED state is unavailable, and the colour of
        /// the '?' drawn over the clock in that case.
        /// </summary>
        private static System.Drawing.SolidBrush whiteBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
        private static System.Drawing.SolidBrush orangeBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Orange);
        /// <summary>
        /// The "off" colour: all LEDs start black, and blinking LEDs turn black on the off phase.
        /// It is also the text colour of the PSU labels.
        /// </summary>
        private static System.Drawing.SolidBrush blackBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
        /// <summary>
        /// Same RGB as the panel and label backgrounds, so the clock box and disabled PSU boxes
        /// blend with the surrounding controls.
        /// </summary>
        private static System.Drawing.SolidBrush LightGrayBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(180, 197, 207));

        /// <summary>
        /// Bold 10 pt font for the boot-state text over the clock and for the '?' shown without
        /// communication.
        /// </summary>
        private static System.Drawing.Font Arial10Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);
        /// <summary>
        /// Bold 8 pt font for the PSU box labels and the state-machine line under the boot state.
        /// </summary>
        private static System.Drawing.Font Arial8Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold);

        /// <summary>
        /// Thin outline drawn around each LED after it is filled.
        /// </summary>
        private static System.Drawing.Pen thinBlackPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0f);

        // Declaration of the images associated with the inputs and outputs
        private System.Drawing.Image[] imgInput;
        /// <summary>
        /// The input icons in the array above are indexed by DrawPPSInput as 0 enabled, 1 sync, 2
        /// unknown or no communication, 3 failed and 4 disabled. This clock picture's size sets
        /// rectCesium, the box that the input, PSU and output lines attach to.
        /// </summary>
        private System.Drawing.Image imgCesium;
        /// <summary>
        /// Four output icons chosen in DrawOutputs: 0 enabled, 1 failed, 2 unknown or no
        /// communication, 3 squelched. The height of icon 0 also sets the centre line of every
        /// output row and the height of the output hit boxes.
        /// </summary>
        private System.Drawing.Image[] imgOutput;      

        /// <summary>
        /// Used to close the wait window on the UI thread from the restart/standby worker thread
        /// through BeginInvoke.
        /// </summary>
        private delegate void DelCloseWaitForm();
        /// <summary>
        /// Has the same signature as UpdateView, so an update raised off the UI thread can be
        /// posted back to it with its original arguments.
        /// </summary>
        private delegate void DelUpdateView(object sender, System.EventArgs e);

        /// <summary>
        /// Host client; it is told when this form closes and opens the alarm/event and inventory
        /// views. Handlers check it for null and only log when it is missing.
        /// </summary>
        private CYMETRA.ICMClientBase parent;
        /// <summary>
        /// Source of all model state and target of every command. Its model is cast to Model3230B
        /// wherever battery, boot, PSU, PPS polarity or expansion details are needed.
        /// </summary>
        private ICesium3230BMib mib;

        /// <summary>
        /// Both delegates are created once in the constructor and reused for every cross-thread
        /// call.
        /// </summary>
        private DelUpdateView dUpdateView = null;
        private DelCloseWaitForm dCloseWaitForm = null;
        /// <summary>
        /// Non-null while a restart or standby is in progress on the worker thread. OnRestartWarm
        /// and OnStandby refuse to start another until CloseWaitForm sets it back to null.
        /// </summary>
        private WaitForm waitForm;

        /// <summary>
        /// Holds the child detail and chart windows by integer key. Each opener creates a window
        /// only when GetForm gives null for its key, and OnClosing closes them all.
        /// </summary>
        private CYMETRA.IListWindow listWindow;

        /// <summary>
        /// Current fill of each LED. The Refresh*Led methods recompute these and DrawLedState reads
        /// them. All three start black.
        /// </summary>
        private System.Drawing.SolidBrush actualBrushOfPowerLed;
        private System.Drawing.SolidBrush actualBrushOfStatusLed;
        private System.Drawing.SolidBrush actualBrushOfAlarmLed;

        /// <summary>
        /// Last right-click position, used both as the hit-test point and as the popup's anchor in
        /// form coordinates.
        /// </summary>
        private System.Drawing.Point mousePoint = new System.Drawing.Point(0, 0);
        /// <summary>
        /// Blink phase, 0 or 1, flipped on every timer tick. Blinking LED states show their colour
        /// on phase 0 and black on phase 1, so with the 1000 ms timer a blinking LED is lit for one
        /// second and dark for the next.
        /// </summary>
        private int indexOfLedState;

        /// <summary>
        /// LED circles in panel coordinates, set in the constructor to line up with the Power,
        /// Status and Alarm labels.
        /// </summary>
        private System.Drawing.Rectangle rectOfPowerLed;
        private System.Drawing.Rectangle rectOfStatusLed;
        private System.Drawing.Rectangle rectOfAlarmLed;
        /// <summary>
        /// Bounds of PPS inputs 1 and 2, indexed by input − 1. DrawPPSInput draws inside them and
        /// OnMouseUp uses them as hit boxes.
        /// </summary>
        private System.Drawing.Rectangle[] rectPPS;
        /// <summary>
        /// Right-click hit boxes for PSU 1 and PSU 2. They have the same positions and size as the
        /// boxes DrawPSUState paints.
        /// </summary>
        private System.Drawing.Rectangle[] rectPSU;
        /// <summary>
        /// Eight hit rows 30 px apart: six main outputs, then expansion cards 1 and 2.
        /// </summary>
        private System.Drawing.Rectangle[] rectOutput;
        /// <summary>
        /// Box around the clock image. PPS risers end at its bottom edge, PSU connectors end at its
        /// left edge (x 140), and the output feed starts at its right edge.
        /// </summary>
        private System.Drawing.Rectangle rectCesium;

        // Main Window
        private System.Windows.Forms.Panel panelAlarms;
        private System.Windows.Forms.Label label13;
        private CYMETRA.NGGroup ngGroup5;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alarmsAndEventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inventoryToolStripMenuItem;
        /// <summary>
        /// Started at the end of OnLoad and stopped first in OnClosing; each tick only refreshes
        /// the LEDs.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem expansionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem card1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem card2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem output1Exp1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem output2Exp1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem output3Exp1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem output4Exp1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem output1Exp2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem output2Exp2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem output3Exp2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem output4Exp2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sSmToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enabledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disabledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outputToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// UpdateView sets this text: "Power on Battery" whenever the unit runs on battery,
        /// otherwise the battery state.
        /// </summary>
        private System.Windows.Forms.Label labelBatteryState;
        private CYMETRA.NGGroup ngGroup1;
        private System.Windows.Forms.ToolStripMenuItem alarmMaskToolStripMenuItem;
        private CYMETRA.NGGroup ngGroup3;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Written only by RefreshOutputs from the expansion model; "-" stands for no known
        /// quality.
        /// </summary>
        private System.Windows.Forms.Label labelSSMMode;
        private System.Windows.Forms.Label labelSSMQuality;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Per-output signal text filled by UpdateOutputType. All six are cleared first, so labels
        /// past NbOutput stay blank.
        /// </summary>
        private System.Windows.Forms.Label labelOutput1Type;
        private System.Windows.Forms.Label labelOutput2Type;
        private System.Windows.Forms.Label labelOutput3Type;
        private System.Windows.Forms.Label labelOutput4Type;
        private System.Windows.Forms.Label labelOutput5Type;
        private System.Windows.Forms.Label labelOutput6Type;
        /// <summary>
        /// Captions for the PPS rows. OnLoad hides them when an input is unavailable, and shortens
        /// input 1's caption to "PPS Input" when input 2 is absent.
        /// </summary>
        private System.Windows.Forms.Label labelPPSInput1;
        private System.Windows.Forms.Label labelPPSInput2;
        /// <summary>
        /// Shown only while the matching expansion card is available; RefreshOutputs re-shows card
        /// 1's label when it comes back.
        /// </summary>
        private System.Windows.Forms.Label labelExpCard1;
        private System.Windows.Forms.Label labelExpCard2;
        private System.Windows.Forms.ToolStripMenuItem output5Exp1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem output5Exp2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem output3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem output4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem output5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem output6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inputsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PPS1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PPS2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem syncOnPPS1ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem syncOnPPS2ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem accuracyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem risingEdgePPSInputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fallingEdgePPSInputToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem enabledPPS1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disabledPPS1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem enabledPPS2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disabledPPS2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitoringToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem graphsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ovenToolStripMenuItem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripMenuItem mHzToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mHzToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem squelchOn10MHzMenuItem;
        private System.Windows.Forms.ToolStripMenuItem squelchOff10MHzMenuItem;
        private System.Windows.Forms.ToolStripMenuItem squelchOn5MHzMenuItem;
        private System.Windows.Forms.ToolStripMenuItem squelchOff5MHzMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pSUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oCXOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hotWireToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dROToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dSPFlagToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stabilitiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ykToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem batteryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ionPumpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standbyToolStripMenuItem;
        /// <summary>
        /// Row numbers beside the six output rows. Each is hidden once its output is seen as
        /// unavailable; nothing in this form sets it visible again.
        /// </summary>
        private System.Windows.Forms.Label labelOut1;
        private System.Windows.Forms.Label labelOut2;
        private System.Windows.Forms.Label labelOut3;
        private System.Windows.Forms.Label labelOut4;
        private System.Windows.Forms.Label labelOut5;
        private System.Windows.Forms.Label labelOut6;
        /// <summary>
        /// UpdateView feeds this control its state, power source, voltage and current. Its
        /// LayoutVersion and ControlVoltageAvailable are set once in OnLoad.
        /// </summary>
        private BatteryControl batteryControl;
        private System.Windows.Forms.ToolStripMenuItem batteryToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem buzzerToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem forceChargerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopChargerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alarmsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zkDiffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem clearAccuracyChangedEventToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hTMEAtomicCurrentToolStripMenuItem;

        /// <summary>
        /// Parsed from the inventory "Firmware Version" text in OnLoad. It gates the flash-recovery
        /// prompt (1.05), the clear-accuracy item (1.08), the PSU drawing (1.09) and the HTME chart
        /// item (1.12).
        /// </summary>
        private double DSPVersion;
        /// <summary>
        /// From the inventory "FPGA Version" text. PSU boxes are drawn only when it is at least 3.0
        /// and DSPVersion is at least 1.09.
        /// </summary>
        private double FPGAVersion;
        /// <summary>
        /// PSU layout number from the inventory, passed to the battery control. Layout 1 is used
        /// when the text does not parse.
        /// </summary>
        private int PSUVersion;
        /// <summary>
        /// True when the equipment type text contains "3030B". It switches the PSU drawing to the
        /// single-box variant.
        /// </summary>
        private bool Is3030B;
        #endregion

        #region Public Methods
        /// <summary>
        /// Builds the form for one unit: sets the title from the inventory and the module family,
        /// loads the images, fixes the hit and drawing rectangles, and creates the child-window
        /// list and cross-thread delegates. The inventory is read at once, so it must already hold
        /// the "Equipment Type" entry when the form is constructed.
        /// </summary>
        public Logical3230BForm(CYMETRA.ICMClientBase parent, ICesium3230BMib mib, CYMETRA.IDebugLog debugLog, string windowText)
            : base(debugLog)
        {
            InitializeComponent();
            mib.Model.Inventory.GetListOfInfo();
            Is3030B = false;
            // The inventory exposes two parallel lists, names and values, matched by position, so
            // the index of a name picks its value. OnLoad repeats this lookup for the versions and
            // the PSU layout.
            int index = mib.Model.Inventory.GetListOfInfoName().IndexOf("Equipment Type");
            // A value containing "3030B" sets the flag and the title directly; the module-family
            // switch below runs only otherwise.
            if (mib.Model.Inventory.GetListOfInfo()[index].IndexOf("3030B") != -1)
            {
                Is3030B = true;
                this.Text = "Logical View of 3030B";
            }
            else
            {
                CYMETRA.eModuleFamily moduleFamily;
                string version;
                // The version returned with the family is not used here; only the family picks the
                // title.
                mib.GetMibFamily(out moduleFamily, out version);
                switch (moduleFamily)
                {
                    case CYMETRA.eModuleFamily.MELVIRELB:
                        this.Text = "Logical View of 3030B";
                        break;
                    case CYMETRA.eModuleFamily.TORVALIX3230B:
                        this.Text = "Logical View of 3230B";
                        break;
                    case CYMETRA.eModuleFamily.TORVALIX3235B:
                        this.Text = "Logical View of 3235B";
                        break;
                    // Families not listed keep the designer title, "Logical View of 3230B".
                    default:
                        break;
                }

            }
            // Optional caller suffix appended in brackets; for example, windowText "A" gives
            // "Logical View of 3230B [A]".
            if (!String.IsNullOrEmpty(windowText))
            {
                this.Text += " [" + windowText + "]";
            }

            this.parent = parent;
            this.mib = mib;
            // Output and input icons are taken from shared resources by index. What each index
            // means is set by how DrawOutputs and DrawPPSInput pick them.
            imgOutput = new System.Drawing.Image[4];
            for (int i = 0; i < 4; i++)
            {
                imgOutput[i] = CYMETRA.CMResourcesClass.GetOutput(i);
            }

            imgInput = new System.Drawing.Image[5];
            for (int i = 0; i < 5; i++)
            {
                imgInput[i] = CYMETRA.CMResourcesClass.GetInput(i);
            }

            imgCesium = CYMETRA.CMResourcesClass.GetCesium();

            // Array sizes match the loop bounds in OnMouseUp: two PPS rows, two PSU boxes, eight
            // output rows.
            rectPPS = new System.Drawing.Rectangle[2];
            rectPSU = new System.Drawing.Rectangle[2];
            rectOutput = new System.Drawing.Rectangle[8];

            // The LEDs stay black until OnLoad computes their first real state.
            actualBrushOfPowerLed = blackBrush;
            actualBrushOfStatusLed = blackBrush;
            actualBrushOfAlarmLed = blackBrush;

            // Three 14 px circles at x 60, one per label row at y 5, 30 and 55 in the alarms
            // panel.
            rectOfPowerLed = new System.Drawing.Rectangle(60, 5, 14, 14);
            rectOfStatusLed = new System.Drawing.Rectangle(60, 30, 14, 14);
            rectOfAlarmLed = new System.Drawing.Rectangle(60, 55, 14, 14);

            // The PPS 1 row spans x 40–180 and PPS 2 spans x 40–220. Their vertical risers are
            // drawn at rect.Right, so they reach the clock box at different x positions.
            rectPPS[0] = new System.Drawing.Rectangle(40, 200, 140, 26);
            rectPPS[1] = new System.Drawing.Rectangle(40, 240, 180, 26);

            // Same 40×20 boxes, at y 80 and 110, that DrawPSUState fills, so clicks land where the
            // boxes appear.
            rectPSU[0] = new System.Drawing.Rectangle(40, 80, 40, 20);
            rectPSU[1] = new System.Drawing.Rectangle(40, 110, 40, 20);

            // Clock box at (140, 60), padded 40 px wider and 60 px taller than the image, so its
            // bottom edge sits at 120 plus the image height.
            rectCesium.X = 140;
            rectCesium.Y = 60;
            rectCesium.Width = imgCesium.Width + 40;
            rectCesium.Height = imgCesium.Height + 60;

            // Output rows are 30 px apart. Row i's icon top is at 57 + 30·i, and its hit box runs
            // from 5 px above the icon to 5 px below it; for example, row 2's box starts at y 112.
            int space = 30;
            for (int i = 0; i < 8; i++)
            {
                rectOutput[i] = new System.Drawing.Rectangle(350, 57 + (i * space) - 5, 130, imgOutput[0].Height + 10);
            }
            
            waitForm = null;
            // One list per form holds every child window opened from its menus and popups.
            listWindow = new CYMETRA.ListWindow(21);

            // Delegates built once for the BeginInvoke calls made from mib callbacks and from the
            // restart/standby thread.
            dUpdateView = new DelUpdateView(UpdateView);
            dCloseWaitForm = new DelCloseWaitForm(CloseWaitForm);

            // Colours applied again at runtime. The panel value equals LightGrayBrush, so the
            // painted LEDs sit on the same background as the clock box.
            panelAlarms.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            menuStrip1.BackColor = System.Drawing.Color.FromArgb(120, 156, 176);
            statusStrip.BackColor = System.Drawing.Color.FromArgb(120, 156, 176);

            // Defaults until OnLoad parses the real versions. With DSP 0.0, OnPaint skips the PSU
            // boxes.
            DSPVersion = 0.0;
            FPGAVersion = 0.0;
            PSUVersion = 1;

            // Assembly name and control styling are applied through base-class members after every
            // control exists.
            AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            ApplySelmevoControlFormat(this);
        }

        /// <summary>
        /// Returns the single list created in the constructor; every window opener and OnClosing go
        /// through it.
        /// </summary>
        protected CYMETRA.IListWindow GetListWindow()
        {
            return listWindow;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Runs after the form is gone and tells the host this plugin closed; a missing host is
        /// only logged.
        /// </summary>
        private void OnClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (parent != null)
            {
                parent.PluginClosed(this);
            }
            else
            {
                AddDebugLog("parent == null", Environment.StackTrace);
            }
        }

        /// <summary>
        /// Teardown in a set order. The blink timer stops first so no tick touches a closing form.
        /// Then the mib handlers are detached so no update or comm-loss callback reaches it. Last,
        /// every child window opened from here is closed.
        /// </summary>
        private void OnClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            timer.Stop();
            if (this.mib != null)
            {
                // Removing with a new delegate instance works because delegates bound to the same
                // method on the same object compare equal.
                this.mib.ComLost -= new CYMETRA.ComLostEventHandler(OnComLost);
                this.mib.RemoveUpdateViewEventHandler(new CYMETRA.UpdateViewEventHandler(UpdateView));
            }
            GetListWindow().CloseAllWindow();
        }

        /// <summary>
        /// Finishes setup as the form loads: reads the versions, may offer flash recovery, decides
        /// which menus and labels apply to this hardware, subscribes to model updates, shows the
        /// first state and starts the timer. When mib is null it only logs and returns, so the
        /// timer never starts and nothing is subscribed.
        /// </summary>
        private void OnLoad(object sender, System.EventArgs e)
        {
            indexOfLedState = 0;

            if (mib == null)
            {
                AddDebugLog("mib == null", Environment.StackTrace);
                return;
            }
            mib.Model.Inventory.GetListOfInfo();
            // The FPGA version feeds only the PSU drawing gate in OnPaint.
            int index = mib.Model.Inventory.GetListOfInfoName().IndexOf("FPGA Version");
            CYMETRA.MibConvert.ConvertToDouble(mib.Model.Inventory.GetListOfInfo()[index],out FPGAVersion);
            index = mib.Model.Inventory.GetListOfInfoName().IndexOf("Firmware Version");
            // When the firmware text does not parse, the clear-accuracy item is hidden here. The
            // DSPVersion check further down sets that item's visibility again and has the final
            // say.
            if (!CYMETRA.MibConvert.ConvertToDouble(mib.Model.Inventory.GetListOfInfo()[index], out DSPVersion))
            {
                clearAccuracyChangedEventToolStripMenuItem.Visible = false;
            }
            // The HTME + Atomic Current chart item appears only from firmware 1.12; for example,
            // 1.11 hides it.
            if(DSPVersion < 1.12)
            {
                hTMEAtomicCurrentToolStripMenuItem.Visible = false;
            }
            Model3230B model = mib.Model as Model3230B;
            // If alarm-history entry 36 is active and the firmware is 1.05 or later, the user is
            // asked whether to recover from factory settings. On success, the same worker-thread
            // restart used by the Restart menu runs, with its wait window.
            if (model.AlarmHistory.IsActive(36) && (DSPVersion >= 1.05))
            {
                if (System.Windows.Forms.MessageBox.Show("Flash Memory is corrupted, do you want to recover from Factory Settings ?", CYMETRA.StrMsg.AppName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The recovery command runs synchronously on the UI thread before the restart.
                    // On failure, the device message is shown and the restart is skipped.
                    CYMETRA.CmdResult cmdRsl = mib.RecoverFlash();
                    if (cmdRsl.HasError())
                    {
                        ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    else
                    {
                        // The worker thread closes this wait window through dCloseWaitForm once
                        // the restart has been sent.
                        waitForm = new WaitForm("Restarting Cesium Clock, please wait...");
                        waitForm.Show();
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(OnThreadShowWait));
                        t.Start(true);
                    }
                }
            }
            // Sets the expansion, SSM and output labels and menus before the first full UpdateView
            // below.
            RefreshOutputs();
            // Without a battery, the whole Battery configuration menu is hidden, and
            // UpdateMenuBattery then leaves its items alone.
            if (model.GetBatteryState() == eBatteryState.NoBatt)
            {
                batteryToolStripMenuItem1.Visible = false;
            }
            
            // From here on the mib can call UpdateView, possibly from another thread; UpdateView
            // marshals itself onto the UI thread.
            mib.AddUpdateViewEventHandler(new CYMETRA.UpdateViewEventHandler(UpdateView));
            DisplaySerialNumber(parent, mib);

            // First LED colours, computed with blink phase 0, so blinking LEDs start lit.
            RefreshPowerLed();
            RefreshStatusLed();
            RefreshAlarmLed();

            // An unavailable input loses its caption. With only input 1 present, its caption and
            // menu drop the number. With neither input present, the Inputs menu is hidden.
            CYMETRA.eInputOpState pps1OpState;
            CYMETRA.eInputOpState pps2OpState;
            mib.Model.InOut.GetInputOpState(1, out pps1OpState);
            if (pps1OpState == CYMETRA.eInputOpState.Unavailable)
            {
                labelPPSInput1.Visible = false;
            }
            mib.Model.InOut.GetInputOpState(2, out pps2OpState);
            if (pps2OpState == CYMETRA.eInputOpState.Unavailable)
            {
                labelPPSInput2.Visible = false;
                labelPPSInput1.Text = "PPS Input";
                PPS1ToolStripMenuItem.Text = "PPS";
            }
            if (pps1OpState == CYMETRA.eInputOpState.Unavailable &&
                pps2OpState == CYMETRA.eInputOpState.Unavailable)
            {
                inputsToolStripMenuItem.Visible = false;
            }

            // Client user mode hides every chart; each chart opener also refuses Client mode
            // itself.
            if(mib.UserMode == CYMETRA.eUserMode.Client)
            {
                graphsToolStripMenuItem.Visible = false;
            }


            // PSU layout from the inventory: for example, "2" sets LayoutVersion 2, and text that
            // is not a number falls back to layout 1.
            index = mib.Model.Inventory.GetListOfInfoName().IndexOf("PSU Layout Version");
            string psu = mib.Model.Inventory.GetListOfInfo()[index];
            PSUVersion = 1;
            if (CYMETRA.MibConvert.ConvertToInt(psu, out PSUVersion))
            {
                batteryControl.LayoutVersion = PSUVersion;
            }
            else
            {
                batteryControl.LayoutVersion = 1;
            }
            batteryControl.ControlVoltageAvailable = model.ControlVoltageAvailable;

            
            // Final visibility of the clear-accuracy item: for example, 1.07 hides it and 1.08
            // shows it, regardless of what the parse check above did.
            if(DSPVersion < 1.08)
            {
                clearAccuracyChangedEventToolStripMenuItem.Visible = false;
            }
            else
            {
                clearAccuracyChangedEventToolStripMenuItem.Visible = true;
            }
            

            // Fills labels and menus from the model straight away instead of waiting for the first
            // mib event. The timer and the comm-loss subscription start only after this.
            UpdateView(this, EventArgs.Empty);
            timer.Start();
            mib.ComLost += new CYMETRA.ComLostEventHandler(OnComLost);
        }
  
        /// <summary>
        /// Communication loss only forces a repaint; the paint and LED methods check
        /// IsCommunicationOK themselves and switch to the white look.
        /// </summary>
        private void OnComLost(object sender, CYMETRA.ComLostEventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Maps LED 0's state to a fill. Lost communication or Unavailable gives white, and Solid_*
        /// states give a fixed colour. Plain colour states blink between that colour and black, and
        /// Standby_GreenYellow_Red alternates red and green-yellow. The phase comes from
        /// indexOfLedState. This method only picks the brush; the panel must be invalidated to show
        /// it.
        /// </summary>
        protected void RefreshPowerLed()
        {
            if (!mib.IsCommunicationOK())
            {
                actualBrushOfPowerLed = whiteBrush;
            }
            else
            {
                switch (mib.Model.GetLedState(0))
                {
                    case CYMETRA.eLedState.GreenYellow:
                        if (indexOfLedState == 0)
                        {
                            actualBrushOfPowerLed = greenYellowBrush;
                        }
                        else
                        {
                            actualBrushOfPowerLed = blackBrush;
                        }
                        break;
                    // Blinking example: with Orange, phase 0 gives orange, and the next tick
                    // (phase 1) gives black.
                    case CYMETRA.eLedState.Orange:
                        if (indexOfLedState == 0)
                        {
                            actualBrushOfPowerLed = orangeBrush;
                        }
                        else
                        {
                            actualBrushOfPowerLed = blackBrush;
                        }
                        break;
                    case CYMETRA.eLedState.Red:
                        if (indexOfLedState == 0)
                        {
                            actualBrushOfPowerLed = redBrush;
                        }
                        else
                        {
                            actualBrushOfPowerLed = blackBrush;
                        }
                        break;
                    case CYMETRA.eLedState.Solid_GreenYellow:
                        actualBrushOfPowerLed = greenYellowBrush;
                        break;
                    case CYMETRA.eLedState.Solid_Off:
                        actualBrushOfPowerLed = blackBrush;
                        break;
                    case CYMETRA.eLedState.Solid_Orange:
                        actualBrushOfPowerLed = orangeBrush;
                        break;
                    case CYMETRA.eLedState.Solid_Red:
                        actualBrushOfPowerLed = redBrush;
                        break;
                    // Standby never goes dark: red on phase 0, green-yellow on phase 1.
                    case CYMETRA.eLedState.Standby_GreenYellow_Red:
                        if (indexOfLedState == 0)
                        {
                            actualBrushOfPowerLed = redBrush;
                        }
                        else
                        {
                            actualBrushOfPowerLed = greenYellowBrush;
                        }
                        break;
                    // Unavailable and any state not listed fall back to white, the same as lost
                    // communication.
                    case CYMETRA.eLedState.Unavailable:
                    default:
                        actualBrushOfPowerLed = whiteBrush;
                        break;
                }
            }
        }
        /// <summary>
        /// Same mapping as the power LED, applied to LED 1 and stored for the middle circle.
        /// </summary>
        protected void RefreshStatusLed()
        {
            if (!mib.IsCommunicationOK())
            {
                actualBrushOfStatusLed = whiteBrush;
            }
            else
            {
                switch (mib.Model.GetLedState(1))
                {
                    case CYMETRA.eLedState.GreenYellow:
                        if (indexOfLedState == 0)
                        {
                            actualBrushOfStatusLed = greenYellowBrush;
                        }
                        else
                        {
                            actualBrushOfStatusLed = blackBrush;
                        }
                        break;
                    case CYMETRA.eLedState.Orange:
                        if (indexOfLedState == 0)
                        {
                            actualBrushOfStatusLed = orangeBrush;
                        }
                        else
                        {
                            actualBrushOfStatusLed = blackBrush;
                        }
                        break;
                    case CYMETRA.eLedState.Red:
                        if (indexOfLedState == 0)
                        {
                            actualBrushOfStatusLed = redBrush;
                        }
                        else
                        {
                            actualBrushOfStatusLed = blackBrush;
                        }
                        break;
                    case CYMETRA.eLedState.Solid_GreenYellow:
                        actualBrushOfStatusLed = greenYellowBrush;
                        break;
                    case CYMETRA.eLedState.Solid_Off:
                        actualBrushOfStatusLed = blackBrush;
                        break;
                    case CYMETRA.eLedState.Solid_Orange:
                        actualBrushOfStatusLed = orangeBrush;
                        break;
                    case CYMETRA.eLedState.Solid_Red:
                        actualBrushOfStatusLed = redBrush;
                        break;
                    case CYMETRA.eLedState.Standby_GreenYellow_Red:
                        if (indexOfLedState == 0)
                        {
                            actualBrushOfStatusLed = redBrush;
                        }
                        else
                        {
                            actualBrushOfStatusLed = greenYellowBrush;
                        }
                        break;
                    case CYMETRA.eLedState.Unavailable:
                    default:
                        actualBrushOfStatusLed = whiteBrush;
                        break;
                }
            }
        }

        /// <summary>
        /// Same mapping, applied to LED 2 for the bottom circle. All three LEDs share one blink
        /// phase, so they flash in step.
        /// </summary>
        protected void RefreshAlarmLed()
        {
            if (!mib.IsCommunicationOK())
            {
                actualBrushOfAlarmLed = whiteBrush;
            }
            else
            {
                switch (mib.Model.GetLedState(2))
                {
                    case CYMETRA.eLedState.GreenYellow:
                        if (indexOfLedState == 0)
                        {
                            actualBrushOfAlarmLed = greenYellowBrush;
                        }
                        else
                        {
                            actualBrushOfAlarmLed = blackBrush;
                        }
                        break;
                    case CYMETRA.eLedState.Orange:
                        if (indexOfLedState == 0)
                        {
                            actualBrushOfAlarmLed = orangeBrush;
                        }
                        else
                        {
                            actualBrushOfAlarmLed = blackBrush;
                        }
                        break;
                    case CYMETRA.eLedState.Red:
                        if (indexOfLedState == 0)
                        {
                            actualBrushOfAlarmLed = redBrush;
                        }
                        else
                        {
                            actualBrushOfAlarmLed = blackBrush;
                        }
                        break;
                    case CYMETRA.eLedState.Solid_GreenYellow:
                        actualBrushOfAlarmLed = greenYellowBrush;
                        break;
                    case CYMETRA.eLedState.Solid_Off:
                        actualBrushOfAlarmLed = blackBrush;
                        break;
                    case CYMETRA.eLedState.Solid_Orange:
                        actualBrushOfAlarmLed = orangeBrush;
                        break;
                    case CYMETRA.eLedState.Solid_Red:
                        actualBrushOfAlarmLed = redBrush;
                        break;
                    case CYMETRA.eLedState.Standby_GreenYellow_Red:
                        if (indexOfLedState == 0)
                        {
                            actualBrushOfAlarmLed = redBrush;
                        }
                        else
                        {
                            actualBrushOfAlarmLed = greenYellowBrush;
                        }
                        break;
                    case CYMETRA.eLedState.Unavailable:
                    default:
                        actualBrushOfAlarmLed = whiteBrush;
                        break;
                }
            }
        }

        /// <summary>
        /// Handler for the mib's update event, also called directly from OnLoad. Off the UI thread
        /// it posts itself with BeginInvoke and returns, so control updates run only on the UI
        /// thread. On the UI thread it refreshes the battery label and control, the outputs, and
        /// the PPS and battery menus, then invalidates the battery control and the form.
        /// </summary>
        protected void UpdateView(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(dUpdateView, new object[] { sender, e });
                return;
            }
            Model3230B model = mib.Model as Model3230B;
            // On battery power the label reports that instead of the charge state; for example,
            // Charging while on battery still reads "Power on Battery".
            if (model.GetPowerSource() == ePowerSource.Battery)
            {
                labelBatteryState.Text = "Power on Battery";
            }
            else
            {
                switch (model.GetBatteryState())
                {
                    case eBatteryState.Charged:
                        labelBatteryState.Text = "Charged";
                        break;
                    case eBatteryState.Charging:
                        labelBatteryState.Text = "Charging";
                        break;
                    case eBatteryState.Discharged:
                        labelBatteryState.Text = "Discharged";
                        break;
                    case eBatteryState.Failed:
                        labelBatteryState.Text = "Failed";
                        break;
                    case eBatteryState.NoBatt:
                        labelBatteryState.Text = "No Battery";
                        break;
                    default:
                        labelBatteryState.Text = "Unknown";
                        break;
                }
            }

            // The battery control receives the state and readings on every update, whatever the
            // label shows.
            batteryControl.State = model.GetBatteryState();
            batteryControl.PowerSource = model.GetPowerSource();
            batteryControl.VBatt = model.VBatt;
            batteryControl.IBatt = model.IBatt;

            // RefreshOutputs also calls UpdateOutputType, so outputs, expansion and SSM are
            // current before the menus change and the repaint is queued.
            RefreshOutputs();
            UpdateMenuPPS();
            UpdateMenuBattery();

            // Invalidate only queues paints; OnPaint reads the model again when it runs.
            batteryControl.Invalidate();
            Invalidate();


        }
        /// <summary>
        /// Rebuilds the output labels and output menus from model state. First it sets the squelch
        /// submenus of outputs 1 and 2. Then, for each of the NbOutput outputs, it sets the menu
        /// entry's enabled state, hides the row number when unavailable, and builds a signal-type
        /// text.
        /// </summary>
        private void UpdateOutputType()
        {
            int i;
            // Number of main outputs reported by the model; the text array and the menu table are
            // both sized by it.
            int inbOut = mib.Model.InOut.NbOutput;
            string[] type = new string[inbOut];
            Model3230B model = mib.Model as Model3230B;

            // Special treatment for Output 1 and Output 2 (squelch menus)
            CYMETRA.eOutputState outOpState;

            // Output 1 owns the 10 MHz squelch submenu. When unavailable, that submenu is hidden
            // and its checks cleared. Otherwise the checks follow the squelch value when it can be
            // read, and keep their previous state when it cannot.
            mib.Model.InOut.GetOutputState(1, out outOpState);
            if (outOpState == CYMETRA.eOutputState.Unavailable)
            {
                mHzToolStripMenuItem.Visible = false;
                squelchOff10MHzMenuItem.Enabled = false;
                squelchOn10MHzMenuItem.Enabled = false;
                squelchOff10MHzMenuItem.Checked = false;
                squelchOn10MHzMenuItem.Checked = false;
                labelOut1.Visible = false;
            }
            else 
            {
                squelchOff10MHzMenuItem.Enabled = true;
                squelchOn10MHzMenuItem.Enabled = true;
                CYMETRA.eOnOff squelch;
                if (mib.Model.InOut.GetOutputSquelch(1, out squelch))
                {
                    if (squelch == CYMETRA.eOnOff.On)
                    {
                        squelchOn10MHzMenuItem.Checked = true;
                        squelchOff10MHzMenuItem.Checked = false;
                    }
                    else
                    {
                        squelchOn10MHzMenuItem.Checked = false;
                        squelchOff10MHzMenuItem.Checked = true;
                    }
                }
            }
            // Output 2 owns the 5 MHz submenu and follows the same rule, except that its checks
            // are not cleared when it is unavailable.
            mib.Model.InOut.GetOutputState(2, out outOpState);
            if (outOpState == CYMETRA.eOutputState.Unavailable)
            {
                mHzToolStripMenuItem1.Visible = false;
                squelchOff5MHzMenuItem.Enabled = false;
                squelchOn5MHzMenuItem.Enabled = false;

                labelOut2.Visible = false;
            }
            else
            {
                squelchOff5MHzMenuItem.Enabled = true;
                squelchOn5MHzMenuItem.Enabled = true;
                CYMETRA.eOnOff squelch;
                if (mib.Model.InOut.GetOutputSquelch(2, out squelch))
                {
                    if (squelch == CYMETRA.eOnOff.On)
                    {
                        squelchOn5MHzMenuItem.Checked = true;
                        squelchOff5MHzMenuItem.Checked = false;
                    }
                    else
                    {
                        squelchOn5MHzMenuItem.Checked = false;
                        squelchOff5MHzMenuItem.Checked = true;
                    }
                }
            }

            // Outputs 1 and 2 have no per-output entry here, so the loop's null check skips them.
            // Slots 2 to 5 hold the Output 3 to Output 6 items.
            System.Windows.Forms.ToolStripMenuItem[] menu = new System.Windows.Forms.ToolStripMenuItem[inbOut];
            menu[0] = null;
			menu[1] = null;
            menu[2] = output3ToolStripMenuItem;
            menu[3] = output4ToolStripMenuItem;
            menu[4] = output5ToolStripMenuItem;
            menu[5] = output6ToolStripMenuItem;

            // Do the same for all other Outputs
            CYMETRA.eOutputSignalType signalType;
            double frequency;
            for (i = 0; i < inbOut; i++)
            {
                // An unavailable output keeps an empty text. An available output whose signal type
                // cannot be read also stays empty.
                type[i] = "";
                mib.Model.InOut.GetOutputState(i + 1, out outOpState);
                // An unavailable output gets its menu entry disabled and its row number hidden.
                if (outOpState == CYMETRA.eOutputState.Unavailable)
                {
                    if (menu[i] != null)
                    {
                        menu[i].Enabled = false;
                    }
                    switch (i)
                    {
                        case 0:
                            labelOut1.Visible = false;
                            break;
                        case 1:
                            labelOut2.Visible = false;
                            break;
                        case 2:
                            labelOut3.Visible = false;
                            break;
                        case 3:
                            labelOut4.Visible = false;
                            break;
                        case 4:
                            labelOut5.Visible = false;
                            break;
                        case 5:
                            labelOut6.Visible = false;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    if (menu[i] != null)
                    {
                        menu[i].Enabled = true;
                    }

                    if (mib.Model.InOut.GetOutputSignalType(i + 1, out signalType))
                    {
                        // Each fixed signal type maps to a caption, and Unavailable or unknown
                        // types show "-".
                        switch (signalType)
                        {
                            case CYMETRA.eOutputSignalType.Sine5MHz:
                                type[i] = "5 MHz (Sinus)";
                                break;
                            case CYMETRA.eOutputSignalType.Sine10MHz:
                                type[i] = "10 MHz (Sinus)";
                                break;
                            case CYMETRA.eOutputSignalType.PPS:
                                type[i] = "1 PPS";
                                break;
                            case CYMETRA.eOutputSignalType.F3100kHz:
                                type[i] = "100 kHz (TTL)";
                                break;
                            case CYMETRA.eOutputSignalType.F31MHz:
                                type[i] = "1 MHz (TTL)";
                                break;
                            case CYMETRA.eOutputSignalType.F35MHz:
                                type[i] = "5 MHz (TTL)";
                                break;
                            case CYMETRA.eOutputSignalType.F310MHz:
                                type[i] = "10 MHz (TTL)";
                                break;
                            case CYMETRA.eOutputSignalType.FreqMultipleOf10kHz:
                                // The frequency is read from output 6 and scaled for display:
                                // below 100000 Hz it stays in Hz, below 1000000 in kHz, otherwise
                                // MHz. For example, 10000 gives "10000 Hz", 250000 gives "250 kHz"
                                // and 2500000 gives "2.5 MHz". double.ToString uses the current
                                // culture, so the decimal mark can differ.
                                if (model.InOut.GetOutputFrequency(6, out frequency))
                                {
                                    if (frequency < 100000)
                                    {
                                        type[i] = frequency.ToString() + " Hz (Sinus)";
                                    }
                                    else if (frequency < 1000000)
                                    {
                                        type[i] = (frequency / 1000).ToString() + " kHz (Sinus)";
                                    }
                                    else
                                    {
                                        type[i] = (frequency / 1000000).ToString() + " MHz (Sinus)";
                                    }
                                }
                                else
                                {
                                    // An unreadable frequency shows "-" rather than an empty
                                    // label.
                                    type[i] = "-";
                                }

                                break;
                            case CYMETRA.eOutputSignalType.Unavailable:
                            default:
                                type[i] = "-";
                                break;
                        }
                    }
                }
            }

            // Bind type to lables
            this.labelOutput1Type.Text = string.Empty;
            this.labelOutput2Type.Text = string.Empty;
            this.labelOutput3Type.Text = string.Empty;
            this.labelOutput4Type.Text = string.Empty;
            this.labelOutput5Type.Text = string.Empty;
            this.labelOutput6Type.Text = string.Empty;
            // Only slots below NbOutput are written; for example, with four outputs, labels 5 and
            // 6 stay blank.
            if (inbOut > 0) this.labelOutput1Type.Text = type[0];
            if (inbOut > 1) this.labelOutput2Type.Text = type[1];
            if (inbOut > 2) this.labelOutput3Type.Text = type[2];
            if (inbOut > 3) this.labelOutput4Type.Text = type[3];
            if (inbOut > 4) this.labelOutput5Type.Text = type[4];
            if (inbOut > 5) this.labelOutput6Type.Text = type[5];

        }
        /// <summary>
        /// Brings the expansion-card labels, the SSM labels and the SSM and Expansion menus in line
        /// with the model, then refreshes the output types. SSM status depends only on card 1 being
        /// available; without card 1, SSM reads Disabled and its items are greyed.
        /// </summary>
        private void RefreshOutputs()
        {
            Model3230B model = mib.Model as Model3230B;

            // Bind Expansion list
            if (model.Expansion.IsExpansionAvailable(1))
            {
                // Card 1 present: the SSM items are usable. Quality is shown only while SSM is
                // enabled; PRC and DNU are named, and any other quality shows "-".
                this.labelExpCard1.Visible = true;
                this.enabledToolStripMenuItem.Enabled = true;
                this.disabledToolStripMenuItem.Enabled = true;
                if (model.Expansion.GetSSMMode() == CYMETRA.eSSMMode.Enabled)
                {
                    this.labelSSMMode.Text = "Enabled";

                    switch (model.Expansion.GetSSMQuality())
                    {
                        case CYMETRA.eQuality.PRC:
                            this.labelSSMQuality.Text = "PRC";
                            break;
                        case CYMETRA.eQuality.DNU:
                            this.labelSSMQuality.Text = "DNU";
                            break;
                        default:
                            this.labelSSMQuality.Text = "-";
                            break;
                    }
                    this.enabledToolStripMenuItem.Checked = true;
                    this.disabledToolStripMenuItem.Checked = false;
                }
                else
                {
                    this.labelSSMMode.Text = "Disabled";
                    this.labelSSMQuality.Text = "-";
                    this.enabledToolStripMenuItem.Checked = false;
                    this.disabledToolStripMenuItem.Checked = true;
                }
            }
            else
            {
                // Card 1 absent: SSM is shown as Disabled, and its items and the Card 1 submenu
                // are disabled.
                this.labelExpCard1.Visible = false;
                this.labelSSMMode.Text = "Disabled";
                this.labelSSMQuality.Text = "-";
                this.enabledToolStripMenuItem.Checked = false;
                this.disabledToolStripMenuItem.Checked = true;
                this.enabledToolStripMenuItem.Enabled = false;
                this.disabledToolStripMenuItem.Enabled = false;
                this.card1ToolStripMenuItem.Enabled = false;
            }

            // Without card 2, its label and submenu disappear and card 1's submenu is renamed
            // "Details".
            if (!model.Expansion.IsExpansionAvailable(2))
            {
                this.labelExpCard2.Visible = false;
                this.card1ToolStripMenuItem.Text = "Details";
                this.card2ToolStripMenuItem.Visible = false;
            }
            // With no card at all, the SSM and Expansion menus are hidden. Nothing in this method
            // makes these menus visible again.
            if (!model.Expansion.IsExpansionAvailable(1) && !model.Expansion.IsExpansionAvailable(2))
            {
                sSmToolStripMenuItem.Visible = false;
                expansionToolStripMenuItem.Visible = false;
            }
            UpdateOutputType();
        }

        /// <summary>
        /// Paints the three LEDs on the alarms panel. The timer invalidates only this panel each
        /// second, so blinking does not redraw the whole schematic.
        /// </summary>
        private void OnPaintAlarms(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
            DrawLedState(g);
        }

        // Methods
        protected void DrawLedState(System.Drawing.Graphics dc)
        {
            // Each LED is filled with its current brush and then outlined in thin black.
            dc.FillEllipse(actualBrushOfPowerLed, rectOfPowerLed);
            dc.DrawEllipse(thinBlackPen, rectOfPowerLed);
            dc.FillEllipse(actualBrushOfStatusLed, rectOfStatusLed);
            dc.DrawEllipse(thinBlackPen, rectOfStatusLed);
            dc.FillEllipse(actualBrushOfAlarmLed, rectOfAlarmLed);
            dc.DrawEllipse(thinBlackPen, rectOfAlarmLed);
        }

        /// <summary>
        /// Passes the request to the host; without one, it is only logged.
        /// </summary>
        private void OnAlarmsAndEvents(object sender, EventArgs e)
        {
            if (parent != null)
            {
                parent.OpenAlarmEventPlugIn();
            }
            else
            {
                AddDebugLog("parent == null", Environment.StackTrace);
            }
        }
        /// <summary>
        /// Same pattern for the inventory view: the host opens it, and a missing host is only
        /// logged.
        /// </summary>
        private void OnInventory(object sender, EventArgs e)
        {
            if (parent != null)
            {
                parent.OpenInventoryPlugIn();
            }
            else
            {
                AddDebugLog("parent == null", Environment.StackTrace);
            }
        }

        /// <summary>
        /// Handles the expansion connector items with two-digit tags: the first digit is the card
        /// and the second the connector, so tag "23" opens card 2 connector 3. It does nothing if
        /// the sender is not a drop-down item or a digit does not parse.
        /// </summary>
        private void OnOpenExpansionCard(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripDropDownItem t = sender as System.Windows.Forms.ToolStripDropDownItem;
            if (t == null)
            {
                return;
            }

            string tag = t.Tag.ToString();
            int card;
            if (!CYMETRA.MibConvert.ConvertToInt(tag.Substring(0, 1), out card))
            {
                return;
            }

            int connector;
            if (!CYMETRA.MibConvert.ConvertToInt(tag.Substring(1, 1), out connector))
            {
                return;
            }

            OpenExpOutput(card, connector);
        }

        /// <summary>
        /// Opens or raises the detail window for one expansion output. Card 1 uses the card-1 keys,
        /// and any other card number takes the card-2 branch. Outputs 1–4 get an ExpansionDetails
        /// window and output 5 a DDSOutputDetails window; any other output number returns without
        /// opening anything.
        /// </summary>
        private void OpenExpOutput(int card, int output)
        {
            int key;

            if (card == 1)
            {
                switch (output)
                {
                    case 1:
                        key = eWindowCesium3230BKey.EXPANSION_1_1_DETAILS_KEY.GetHashCode();
                        break;
                    case 2:
                        key = eWindowCesium3230BKey.EXPANSION_1_2_DETAILS_KEY.GetHashCode();
                        break;
                    case 3:
                        key = eWindowCesium3230BKey.EXPANSION_1_3_DETAILS_KEY.GetHashCode();
                        break;
                    case 4:
                        key = eWindowCesium3230BKey.EXPANSION_1_4_DETAILS_KEY.GetHashCode();
                        break;
                    case 5:
                        key = eWindowCesium3230BKey.EXPANSION_1_DDS_DETAILS_KEY.GetHashCode();
                        break;
                    default:
                        return;
                }
            }
            else
            {
                switch (output)
                {
                    case 1:
                        key = eWindowCesium3230BKey.EXPANSION_2_1_DETAILS_KEY.GetHashCode();
                        break;
                    case 2:
                        key = eWindowCesium3230BKey.EXPANSION_2_2_DETAILS_KEY.GetHashCode();
                        break;
                    case 3:
                        key = eWindowCesium3230BKey.EXPANSION_2_3_DETAILS_KEY.GetHashCode();
                        break;
                    case 4:
                        key = eWindowCesium3230BKey.EXPANSION_2_4_DETAILS_KEY.GetHashCode();
                        break;
                    case 5:
                        key = eWindowCesium3230BKey.EXPANSION_2_DDS_DETAILS_KEY.GetHashCode();
                        break;
                    default:
                        return;
                }
            }

            // One window per key: an existing window is raised instead of duplicated, and a new
            // one is registered in the list before it is shown.
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                if (key == eWindowCesium3230BKey.EXPANSION_1_DDS_DETAILS_KEY.GetHashCode() || key == eWindowCesium3230BKey.EXPANSION_2_DDS_DETAILS_KEY.GetHashCode())
                {
                    // The DDS caption always says Output 5, matching the case that chose a DDS
                    // key.
                    string windowCaption = String.Format("Expansion Card {0} Output {1} Details", card, 5);
                    f = new DDSOutputDetails(card, windowCaption, mib);
                    GetListWindow().AddForm(f, key);
                }
                else
                {
                    f = new ExpansionDetails(String.Format("Expansion Card {0} Output {1} Details", card, output), card, output, mib);
                    GetListWindow().AddForm(f, key);
                }
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Sends SSM enable. On failure it shows the device message and leaves the checks
        /// unchanged. On success it ticks Enabled and reads the SSM mode back, and only if that
        /// read works does RefreshOutputs update the labels.
        /// </summary>
        private void OnSSMEnabled(object sender, EventArgs e)
        {
            // The wait cursor is reset on every path; the error path resets it before the dialog
            // so the message box is not shown under a busy cursor.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;            
            CYMETRA.CmdResult cmdRsl = mib.SendSSMMode(CYMETRA.eSSMMode.Enabled);
            if (cmdRsl.HasError())
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                this.enabledToolStripMenuItem.Checked = true;
                this.disabledToolStripMenuItem.Checked = false;
                cmdRsl = mib.RetrieveSSMMode();
				if (!cmdRsl.HasError())
				{
					RefreshOutputs();
				}
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Sends SSM disable and only flips the menu checks on success. It does not read the mode
        /// back, so the labels change when RefreshOutputs next runs.
        /// </summary>
        private void OnSSMDisabled(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            CYMETRA.CmdResult cmdRsl = mib.SendSSMMode(CYMETRA.eSSMMode.Disabled);
            if (cmdRsl.HasError())
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                this.enabledToolStripMenuItem.Checked = false;
                this.disabledToolStripMenuItem.Checked = true;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Asks for confirmation, shows a wait window and runs OnThreadShowWait with true on a new
        /// thread, so the UI stays responsive during the restart.
        /// </summary>
        private void OnRestartWarm(object sender, EventArgs e)
        {
            // A restart or standby is already in progress while waitForm is set, so the request is
            // ignored.
            if (waitForm != null)
            {
                return;
            }

            System.Windows.Forms.DialogResult result = ShowMessageBox("Are you sure to restart the equipment ?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
            // Only an explicit No cancels.
            if (result == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            waitForm = new WaitForm("Restarting Cesium Clock, please wait...");
            waitForm.Show();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(OnThreadShowWait));
            t.Start(true);
        }

        /// <summary>
        /// Worker-thread body for restart (true) and standby (false). It sends the command and
        /// shows any error from this thread. After a restart it waits 5000 ms and then calls
        /// SendEnableTORVALIXCommands(true). Finally it posts CloseWaitForm to the wait window's
        /// thread, which clears waitForm and allows the next request.
        /// </summary>
        private void OnThreadShowWait(object obj)
        {
            bool restart = (bool)obj;
            CYMETRA.CmdResult cmdRsl;
            if (restart)
            {
                cmdRsl = mib.Restart(false);
            }
            else
            {
                cmdRsl = mib.SendStandby();
            }
            if (cmdRsl.HasError())
            {
                ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            if (restart)
            {
                // Fixed 5 s pause between the restart command and the follow-up command; standby
                // skips both.
                System.Threading.Thread.Sleep(5000);
                mib.SendEnableTORVALIXCommands(true);
            }
            // Posted with BeginInvoke because the wait window belongs to the UI thread and is
            // closed there, not from this worker thread.
            waitForm.BeginInvoke(dCloseWaitForm);
        }
        
        /// <summary>
        /// Runs on the UI thread: resets the cursor, closes the window and clears the field, which
        /// lets restart and standby run again.
        /// </summary>
        private void CloseWaitForm()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            waitForm.Close();
            waitForm = null;
        }

        /// <summary>
        /// Turns squelch on for the output number in the sender's tag: "1" or "2" from the 10/5 MHz
        /// menus, or the number a popup placed in its tag. Menu checks are not changed here;
        /// UpdateOutputType sets them from the model.
        /// </summary>
        private void OnOutputSquelchOn(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripDropDownItem t = sender as System.Windows.Forms.ToolStripDropDownItem;
            if (t == null)
            {
                return;
            }
            int output;
            if (!CYMETRA.MibConvert.ConvertToInt(t.Tag.ToString(), out output))
            {
                return;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The leading 0 is the same value the main unit's DDS window is built with, where
            // expansion windows pass their card number instead.
            CYMETRA.CmdResult cmdRsl = mib.SendOutputSquelch(0, output, CYMETRA.eOnOff.On);
            if (cmdRsl.HasError())
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Mirror of the squelch-on handler that sends Off; only errors are reported.
        /// </summary>
        private void OnOutputSquelchOff(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripDropDownItem t = sender as System.Windows.Forms.ToolStripDropDownItem;
            if (t == null)
            {
                return;
            }
            int output;
            if(!CYMETRA.MibConvert.ConvertToInt(t.Tag.ToString(), out output))
            {
                return;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            CYMETRA.CmdResult cmdRsl = mib.SendOutputSquelch(0, output, CYMETRA.eOnOff.Off);
            if (cmdRsl.HasError())
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Opens or raises the single detail window for main output 6, used by both the menu item
        /// and the DDS popup.
        /// </summary>
        private void OnOpenDDSOutputDetails(object sender, EventArgs e)
        {
            int key = eWindowCesium3230BKey.DDS_OUTPUT_DETAILS_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                // The 0 sits where expansion windows pass their card number, as in the squelch
                // commands.
                f = new DDSOutputDetails(0, "Output 6 Details", mib);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Buzzer window, created on first use and raised on later calls.
        /// </summary>
        private void OnBuzzerDetails(object sender, EventArgs e)
        {
            int key = eWindowCesium3230BKey.BUZZER_DETAILS_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new BuzzerDetails("Buzzer Details", mib);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }
        /// <summary>
        /// Alarm mask window, kept as one instance under its own key in the same way.
        /// </summary>
        private void OnOpenAlarmMaskDetails(object sender, EventArgs e)
        {
            int key = eWindowCesium3230BKey.ALARM_MASK_DETAILS_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new AlarmMaskDetails("Alarm Mask Details", mib);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Each 1000 ms tick flips the blink phase, recomputes all three LED brushes and repaints
        /// only the alarms panel. For example, going from phase 0 to 1 turns a blinking red LED
        /// black, and the next tick turns it red again.
        /// </summary>
        private void OnTimer(object sender, EventArgs e)
        {
            if (indexOfLedState == 0)
            {
                indexOfLedState = 1;
            }
            else
            {
                indexOfLedState = 0;
            }
            RefreshPowerLed();
            RefreshStatusLed();
            RefreshAlarmLed();
            panelAlarms.Invalidate();
        }

        /// <summary>
        /// Draws the schematic into an off-screen buffer the size of the display rectangle, then
        /// renders it in one step to avoid flicker. The order is background, PPS inputs, outputs
        /// with their feed lines, the clock box and text, then the PSU boxes when the version gate
        /// passes. The buffer is disposed after every paint.
        /// </summary>
        private void OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.BufferedGraphicsContext context;
            System.Drawing.BufferedGraphics contextBuffer;

            context = System.Drawing.BufferedGraphicsManager.Current;
            // The buffer comes from the application's shared buffered-graphics context and is
            // allocated fresh for each paint.
            contextBuffer = context.Allocate(e.Graphics, this.DisplayRectangle);

            contextBuffer.Graphics.FillRectangle(BackBrush, this.DisplayRectangle);
            System.Drawing.Graphics g = contextBuffer.Graphics;

            // Draw PPS Input
            DrawPPSInput(1, g);
            DrawPPSInput(2, g);

            DrawOutputs(g);
            
            DrawCesiumClock(g);
            // Both version checks must pass; for example, DSP 1.10 with FPGA 2.5 draws no PSU
            // boxes at all.
            if (DSPVersion >= 1.09 && FPGAVersion >= 3.0)
            {
                // The 3030B variant draws a single PSU box instead of two.
                if (Is3030B)
                {
                    Draw3030BPSUState(g);
                }
                else
                {
                    DrawPSUState(g);
                }
            }
            // Copies the finished frame onto the real surface in one operation.
            contextBuffer.Render(e.Graphics);

            contextBuffer.Dispose();
        }

        /// <summary>
        /// Draws two PSU boxes at y 80 and 110, each with a connector from its right edge at x 80
        /// to the clock box's left edge at x 140, at mid-height (y 90 for PSU 1, 120 for PSU 2).
        /// Enabled is green-yellow, Disabled light gray, and any other state, including
        /// Unavailable, red.
        /// </summary>
        private void DrawPSUState(System.Drawing.Graphics dc)
        {
            System.Drawing.Rectangle rect;
            System.Drawing.Pen pen;
            rect = new System.Drawing.Rectangle();
            rect.Size = new System.Drawing.Size(40, 20);
            Model3230B model = mib.Model as Model3230B;

            if (model.GetPSUState(1) == CYMETRA.eInputOpState.Enabled)
            {
                pen = greenYellowPen;
                rect.Location = new System.Drawing.Point(40, 80);
                dc.FillRectangle(greenYellowBrush, rect);
                dc.DrawString("PSU 1", Arial8Font, blackBrush, new System.Drawing.PointF(42, 82));
            }
            else if (model.GetPSUState(1) == CYMETRA.eInputOpState.Disabled)
            {
                pen = lightGrayPen;
                rect.Location = new System.Drawing.Point(40, 80);
                dc.FillRectangle(LightGrayBrush, rect);
                dc.DrawString("PSU 1", Arial8Font, blackBrush, new System.Drawing.PointF(42, 82));
            }
            else
            {
                pen = redPen;
                rect.Location = new System.Drawing.Point(40, 80);
                dc.FillRectangle(redBrush, rect);
                dc.DrawString("PSU 1", Arial8Font, blackBrush, new System.Drawing.PointF(42, 82));
            }
            // The pen picked in the branch above colours the connector, so the line always matches
            // its box.
            dc.DrawLine(pen, rect.Location.X + rect.Size.Width, rect.Location.Y + rect.Size.Height / 2, 140, rect.Location.Y + rect.Size.Height / 2);

            if (model.GetPSUState(2) == CYMETRA.eInputOpState.Enabled)
            {
                pen = greenYellowPen;
                rect.Location = new System.Drawing.Point(40, 110);
                dc.FillRectangle(greenYellowBrush, rect);
                dc.DrawString("PSU 2", Arial8Font, blackBrush, new System.Drawing.PointF(42, 112));
            }
            else if (model.GetPSUState(2) == CYMETRA.eInputOpState.Disabled)
            {
                pen = lightGrayPen;
                rect.Location = new System.Drawing.Point(40, 110);
                dc.FillRectangle(LightGrayBrush, rect);
                dc.DrawString("PSU 2", Arial8Font, blackBrush, new System.Drawing.PointF(42, 112));
            }
            else
            {
                pen = redPen;
                rect.Location = new System.Drawing.Point(40, 110);
                dc.FillRectangle(redBrush, rect);
                dc.DrawString("PSU 2", Arial8Font, blackBrush, new System.Drawing.PointF(42, 112));
            }
            dc.DrawLine(pen, rect.Location.X + rect.Size.Width, rect.Location.Y + rect.Size.Height / 2, 140, rect.Location.Y + rect.Size.Height / 2);
        }

        /// <summary>
        /// Single-box variant: it reads PSU state 2 from the model but draws it in the upper slot
        /// labelled "PSU 1", with the same colour rules as DrawPSUState.
        /// </summary>
        private void Draw3030BPSUState(System.Drawing.Graphics dc)
        {
            System.Drawing.Rectangle rect;
            System.Drawing.Pen pen;
            rect = new System.Drawing.Rectangle();
            rect.Size = new System.Drawing.Size(40, 20);
            Model3230B model = mib.Model as Model3230B;

            if (model.GetPSUState(2) == CYMETRA.eInputOpState.Enabled)
            {
                pen = greenYellowPen;
                rect.Location = new System.Drawing.Point(40, 80);
                dc.FillRectangle(greenYellowBrush, rect);
                dc.DrawString("PSU 1", Arial8Font, blackBrush, new System.Drawing.PointF(42, 82));
            }
            else if (model.GetPSUState(2) == CYMETRA.eInputOpState.Disabled)
            {
                pen = lightGrayPen;
                rect.Location = new System.Drawing.Point(40, 80);
                dc.FillRectangle(LightGrayBrush, rect);
                dc.DrawString("PSU 1", Arial8Font, blackBrush, new System.Drawing.PointF(42, 82));
            }
            else
            {
                pen = redPen;
                rect.Location = new System.Drawing.Point(40, 80);
                dc.FillRectangle(redBrush, rect);
                dc.DrawString("PSU 1", Arial8Font, blackBrush, new System.Drawing.PointF(42, 82));
            }
            dc.DrawLine(pen, rect.Location.X + rect.Size.Width, rect.Location.Y + rect.Size.Height / 2, 140, rect.Location.Y + rect.Size.Height / 2);
        }

        /// <summary>
        /// Draws one PPS input: an 18 px icon at the row's left, a horizontal line across the row
        /// at mid-height, and a vertical riser from the row's right end up to the clock box's
        /// bottom. Colours: white for lost communication, gray for administratively disabled, then
        /// by operational state green-yellow Enabled, red Fail, light blue Sync, white otherwise.
        /// </summary>
        private void DrawPPSInput(int input, System.Drawing.Graphics dc)
        {
            System.Drawing.Pen pen;
            // input must be 1 or 2, since it indexes the two-entry rectPPS array.
            System.Drawing.Rectangle rect = rectPPS[input - 1];

            CYMETRA.eAdmState adminState;
            CYMETRA.eInputOpState opState;

            mib.Model.InOut.GetInputAdmState(input, out adminState);
            mib.Model.InOut.GetInputOpState(input, out opState);
            // An unavailable input draws nothing at all, not even a gray line.
            if(opState == CYMETRA.eInputOpState.Unavailable)
            {
                return;
            }
            // Lost communication comes before the admin state, so a disabled input still draws
            // white when the link is down.
            if (!mib.IsCommunicationOK())
            {
                dc.DrawLine(whitePen, rect.Left, rect.Top + rect.Height / 2, rect.Right, rect.Top + rect.Height / 2);
                // The riser for PPS 1 is at x 180 and for PPS 2 at x 220; both end at
                // rectCesium.Bottom.
                dc.DrawLine(whitePen, rect.Right, rect.Top + rect.Height / 2, rect.Right, rectCesium.Bottom);
                dc.DrawImage(imgInput[2], rect.Left, rect.Top + 4, 18, 18);
            }
            else if (adminState == CYMETRA.eAdmState.Disable)
            {
                pen = grayPen;
                dc.DrawLine(pen, rect.Left, rect.Top + rect.Height / 2, rect.Right, rect.Top + rect.Height / 2);
                dc.DrawLine(pen, rect.Right, rect.Top + rect.Height / 2, rect.Right, rectCesium.Bottom);
                dc.DrawImage(imgInput[4], rect.Left, rect.Top + 4, 18, 18);
            }
            else
            {
                switch (opState)
                {
                    case CYMETRA.eInputOpState.Enabled:
                        pen = greenYellowPen;
                        dc.DrawLine(pen, rect.Left, rect.Top + rect.Height / 2, rect.Right, rect.Top + rect.Height / 2);
                        dc.DrawLine(pen, rect.Right, rect.Top + rect.Height / 2, rect.Right, rectCesium.Bottom);
                        dc.DrawImage(imgInput[0], rect.Left, rect.Top + 4, 18, 18);
                        break;
                    case CYMETRA.eInputOpState.Fail:
                        pen = redPen;
                        dc.DrawLine(pen, rect.Left, rect.Top + rect.Height / 2, rect.Right, rect.Top + rect.Height / 2);
                        dc.DrawLine(pen, rect.Right, rect.Top + rect.Height / 2, rect.Right, rectCesium.Bottom);
                        dc.DrawImage(imgInput[3], rect.Left, rect.Top + 4, 18, 18);
                        break;
                    case CYMETRA.eInputOpState.Sync:
                        pen = bluePen;
                        dc.DrawLine(pen, rect.Left, rect.Top + rect.Height / 2, rect.Right, rect.Top + rect.Height / 2);
                        dc.DrawLine(pen, rect.Right, rect.Top + rect.Height / 2, rect.Right, rectCesium.Bottom);
                        dc.DrawImage(imgInput[1], rect.Left, rect.Top + 4, 18, 18);
                        break;
                    default:
                        pen = whitePen;
                        dc.DrawLine(pen, rect.Left, rect.Top + rect.Height / 2, rect.Right, rect.Top + rect.Height / 2);
                        dc.DrawLine(pen, rect.Right, rect.Top + rect.Height / 2, rect.Right, rectCesium.Bottom);
                        dc.DrawImage(imgInput[2], rect.Left, rect.Top + 4, 18, 18);
                        break;
                }
            }
        }

        /// <summary>
        /// Draws the clock box and image at (160, 100), then the boot state at (145, 65). Without
        /// communication the text is a white "?". Otherwise it is Warm Up, Locked, Standby or
        /// Unknown, green-yellow only when Locked and red in every other state.
        /// </summary>
        private void DrawCesiumClock(System.Drawing.Graphics dc)
        {
            int x = 160;
            int y = 100;

            dc.FillRectangle(LightGrayBrush, rectCesium);
            dc.DrawImage(imgCesium, x, y, imgCesium.Width, imgCesium.Height);

            if (!mib.IsCommunicationOK())
            {
                dc.DrawString("?", Arial10Font, whiteBrush, x - 15, y - 35);
            }
            else
            {
                Model3230B model = mib.Model as Model3230B;
                string state;
                switch (model.GetBootState())
                {
                    case eBootState.Warmup:
                        state = "Warm Up";
                        break;
                    case eBootState.Locked:
                        state = "Locked";
                        break;
                    case eBootState.StandBy:
                        state = "Standby";
                        break;
                    default:
                        state = "Unknown";
                        break;
                }

                System.Drawing.SolidBrush brushOfState;
                if (model.GetBootState() == eBootState.Locked)
                {
                    brushOfState = greenYellowBrush;
                }
                else
                {
                    brushOfState = redBrush;
                }

                dc.DrawString(state, Arial10Font, brushOfState, x - 15, y - 35);
                // Users not in Client mode also see the raw state-machine text 20 px lower. It is
                // compared as a string, so only the exact text "LOCKED" hides that line.
                if (mib.UserMode != CYMETRA.eUserMode.Client && model.StateMachine != "LOCKED")
                {
                    dc.DrawString(model.StateMachine.ToString(), Arial8Font, brushOfState, x - 15, y - 15);
                }
            }

        }

        /// <summary>
        /// Draws each main output row, the feed from the clock box at y 124, a vertical bus at x
        /// 350 joining the rows, and the expansion card rows below the main outputs. Row i's icon
        /// top is at 57 + 30·i, and its line sits at that top plus half the height of icon 0,
        /// running from x 350 to 480.
        /// </summary>
        protected void DrawOutputs(System.Drawing.Graphics dc)
        {
            CYMETRA.eOnOff onOff;
            CYMETRA.eOutputState outputState;
            // Draw Outputs
            int y;
            int i;
            int space = 30;
            System.Drawing.Image img;
		    System.Drawing.Pen pen = greenYellowPen;

			// The same NbOutput that sizes the labels decides how many rows are drawn and where
			// the card rows begin.
			int inbOut = mib.Model.InOut.NbOutput;
            for (i = 0; i < inbOut; i++)
            {
                // Without communication every row is drawn, available or not, in white with the
                // unknown icon.
                if (!mib.IsCommunicationOK())
                {
                    int half = 57 + imgOutput[0].Height / 2;
                    int posY = half + (i * space);
                    dc.DrawLine(whitePen, 350, posY, 480, posY);
                    dc.DrawImage(imgOutput[2], 380, 57 + (i * space), imgOutput[2].Width, imgOutput[2].Height);
                }
                else
                {
                    mib.Model.InOut.GetOutputSquelch(i + 1, out onOff);
                    mib.Model.InOut.GetOutputState(i + 1, out outputState);
                    // Unavailable outputs leave their row blank when communication is up.
                    if (outputState != CYMETRA.eOutputState.Unavailable)
                    {
                        // Squelch on takes precedence over the output state, so even a failed
                        // output shows the gray line and the squelch icon.
                        if (onOff == CYMETRA.eOnOff.On)
                        {
                            pen = grayPen;
                            img = imgOutput[3];
                        }
                        else
                        {
                            switch (outputState)
                            {
                                case CYMETRA.eOutputState.Enabled:
                                    pen = greenYellowPen;
                                    img = imgOutput[0];
                                    break;
                                case CYMETRA.eOutputState.Fail:
                                    pen = redPen;
                                    img = imgOutput[1];
                                    break;
                                default:
                                    pen = whitePen;
                                    img = imgOutput[2];
                                    break;
                            }
                        }
                        int half = 57 + imgOutput[0].Height / 2;
                        y = half + (i * space);
                        dc.DrawLine(pen, 350, y, 480, y);
                        dc.DrawImage(img, 380, 57 + (i * space), img.Width, img.Height);
                    }
                }
            }
            // The feed and bus colour follows the clock: white without communication, green-yellow
            // when Locked, red otherwise.
            if (!mib.IsCommunicationOK())
            {
                pen = whitePen;
            }
            else if ((mib.Model as Model3230B).GetBootState() == eBootState.Locked)
            {
                pen = greenYellowPen;
            }
            else
            {
                pen = redPen;
            }

            // Horizontal feed from the clock box's right edge to the bus at x 350, at the fixed
            // height of 124.
            dc.DrawLine(pen, rectCesium.Right, 124, 350, 124);
            int count = 0;
            if (mib.Model.Expansion.IsExpansionAvailable(1))
            {
                count++;
            }
            if (mib.Model.Expansion.IsExpansionAvailable(2))
            {
                count++;
            }
            int half_h = 57 + imgOutput[0].Height / 2;
            int y1 = half_h;
            bool b = false;
            CYMETRA.eOutputState expWith;
            // y1, the top of the bus, is the centre line of the first output among outputs 1 to 6
            // that is not Unavailable. If there is none, it falls back to 124 below.
            for (i = 0; i < 6; i++)
            {
                int half = 57 + imgOutput[0].Height / 2;
                y1 = half +  (i * space);
                mib.Model.InOut.GetOutputState(i + 1, out expWith);
                if (expWith != CYMETRA.eOutputState.Unavailable)
                {
                    b = true;
                    break;
                }
            }

            CYMETRA.eOutputState dds;
            int y2 = 0;
            // y2, the bottom of the bus, reaches the lowest card row: card 2's row at NbOutput + 1
            // when present, otherwise card 1's row at NbOutput. For example, with six outputs,
            // card 1's icon top is 57 + 180 = 237.
            if (mib.Model.Expansion.IsExpansionAvailable(2))
            {
                int half = 57 + imgOutput[0].Height / 2;
                y2 = half + ((inbOut + 1) * space);
            }
            else if (mib.Model.Expansion.IsExpansionAvailable(1))
            {
                int half = 57 + imgOutput[0].Height / 2;
                y2 = half + ((inbOut) * space);
            }
            else
            {
                // With no card, y2 comes from scanning outputs 6 down to 1 for the first Enabled
                // or Fail one, using 94 + 30·(i − 1): output 6 gives 214, output 3 gives 124. If
                // none matches, the scan ends with 64.
                for (i = 5; i >= 0; i--)
                {
                    y2 = 94 + ((i - 1) * space);
                    mib.Model.InOut.GetOutputState(i + 1, out dds);
                    if (dds == CYMETRA.eOutputState.Fail || dds == CYMETRA.eOutputState.Enabled)
                    {
                        break;
                    }
                }
            }
            // With no available output, the bus top sits on the feed line at 124.
            if (!b)
            {
                y1 = 124;
            }
            // If both ends would sit above the feed line, the bottom is pulled down to y 124 so
            // the bus still meets the feed.
            if (y2 < 124 && y1 < 124)
            {
                y2 = 124;
            }
            dc.DrawLine(pen, 350, y2, 350, y1);

            // Draw Expanions Card 1
            if (mib.Model.Expansion.IsExpansionAvailable(1))
            {
                // Card 1's row sits right after the main outputs, at row index NbOutput. It is
                // coloured by the card's overall status, or white when communication is lost.
                int half = 57 + imgOutput[0].Height / 2;
                int posy = half + (inbOut * space);
                if (mib.IsCommunicationOK())
                {
                    CYMETRA.eOutputState type;
                    type = mib.Model.Expansion.GetExpansionStatus(1);
                    switch (type)
                    {
                        case CYMETRA.eOutputState.Enabled:
                            pen = greenYellowPen;
                            img = imgOutput[0];
                            break;
                        case CYMETRA.eOutputState.Fail:
                            pen = redPen;
                            img = imgOutput[1];
                            break;
                        default:
                            pen = whitePen;
                            img = imgOutput[2];
                            break;
                    }
                }
                else
                {
                    pen = whitePen;
                    img = imgOutput[2];
                }

                dc.DrawLine(pen, 350, posy, 480, posy);
                dc.DrawImage(img, 380, 57 + (inbOut * space), img.Width, img.Height);
            }

            // Draw expanions Card 2
            if (mib.Model.Expansion.IsExpansionAvailable(2))
            {
                // Card 2 always takes row NbOutput + 1, even when card 1 is absent, which leaves
                // an empty row between them.
                int half = 57 + imgOutput[0].Height / 2;
                int posy = half + ((inbOut + 1) * space);
                if (mib.IsCommunicationOK())
                {
                    CYMETRA.eOutputState type;
                    type = mib.Model.Expansion.GetExpansionStatus(2);
                    switch (type)
                    {
                        case CYMETRA.eOutputState.Enabled:
                            pen = greenYellowPen;
                            img = imgOutput[0];
                            break;
                        case CYMETRA.eOutputState.Fail:
                            pen = redPen;
                            img = imgOutput[1];
                            break;
                        default:
                            pen = whitePen;
                            img = imgOutput[2];
                            break;
                    }
                }
                else
                {
                    pen = whitePen;
                    img = imgOutput[2];
                }
                dc.DrawLine(pen, 350, posy, 480, posy);
                dc.DrawImage(img, 380, 57 + ((inbOut + 1) * space), img.Width, img.Height);
            }

        }

        /// <summary>
        /// Right-click hit testing in a fixed order: PPS rows, then PSU boxes, then the eight
        /// output rows; a PPS or PSU hit returns at once. Output rows 0–1 give the squelch popup,
        /// 2–4 the popup with Details, 5 the DDS popup, and 6 and 7 the expansion card popups.
        /// Other mouse buttons are ignored.
        /// </summary>
        private void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                mousePoint.X = e.X;
                mousePoint.Y = e.Y;
                for (int i = 0; i < 2; i++)
                {
                    if (rectPPS[i].Contains(mousePoint))
                    {
                        ShowPopupPPSInput(i + 1, mousePoint);
                        return;
                    }
                }
                for (int i = 0; i < 2; i++)
                {
                    if (rectPSU[i].Contains(mousePoint))
                    {
                        ShowPopupPSU(i + 1, mousePoint);
                        return;
                    }
                }

                // Rows 6 and 7 line up with the card rows drawn by DrawOutputs only when NbOutput
                // is 6, because the cards are drawn at rows NbOutput and NbOutput + 1.
                for (int i = 0; i < 8; i++)
                {
                    if (rectOutput[i].Contains(mousePoint))
                    {
                        switch (i)
                        {
                            case 0:
                            case 1:
                                ShowPopupOutputSinus(i + 1, mousePoint);
                                break;
                            case 2:
                            case 3:
                            case 4:
                                ShowPopupOutput(i + 1, mousePoint);
                                break;
                            case 5:
                                ShowPopupDDS(mousePoint);
                                break;
                            case 6:
                                ShowPopupExpansion(1, mousePoint);
                                break;
                            case 7:
                                ShowPopupExpansion(2, mousePoint);
                                break;
                            default:
                                break;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Popup with Enabled/Disabled for one PSU, checked from its admin state (anything but
        /// Disable counts as enabled) and tagged with the PSU number for OnPSUEnable and
        /// OnPSUDisable. No menu appears for an unavailable PSU.
        /// </summary>
        private void ShowPopupPSU(int number, System.Drawing.Point mousePoint)
        {
            Model3230B model = mib.Model as Model3230B;
            model.PPS.GetInputPolarity();
            if (model.GetPSUState(number) == CYMETRA.eInputOpState.Unavailable)
            {
                return;
            }
            CYMETRA.eAdmState adminState = model.GetPSUAdmState(number);            
            System.Windows.Forms.ToolStripMenuItem psuEnable = new System.Windows.Forms.ToolStripMenuItem("Enabled", null, new EventHandler(OnPSUEnable));
            System.Windows.Forms.ToolStripMenuItem psuDisable = new System.Windows.Forms.ToolStripMenuItem("Disabled", null, new EventHandler(OnPSUDisable));

            System.Windows.Forms.ToolStripItem[] items = new System.Windows.Forms.ToolStripItem[2];
            items[0] = psuEnable;
            items[1] = psuDisable;

            if (adminState == CYMETRA.eAdmState.Disable)
            {
                psuEnable.Checked = false;
                psuDisable.Checked = true;
            }
            else
            {
                psuEnable.Checked = true;
                psuDisable.Checked = false;
            }
            items[0].Tag = number.ToString();
            items[1].Tag = number.ToString();

            System.Windows.Forms.ContextMenuStrip strip = new System.Windows.Forms.ContextMenuStrip();
            strip.Items.AddRange(items);
            strip.Show(this, mousePoint);
        }

        /// <summary>
        /// Builds the PPS popup: Sync (usable only while the input is Enabled), Enabled/Disabled
        /// from the admin state, and Rising/Falling Edge from the polarity. Polarity is read
        /// without an input number, so both inputs' popups show the same edge.
        /// </summary>
        private void ShowPopupPPSInput(int input, System.Drawing.Point mousePoint)
        {
            Model3230B model = mib.Model as Model3230B;
            bool risingEdge = model.PPS.GetInputPolarity();
            CYMETRA.eInputOpState opState;
            model.InOut.GetInputOpState(input, out opState);
            if (opState == CYMETRA.eInputOpState.Unavailable)
            {
                return;
            }
            CYMETRA.eAdmState adminState;
            model.InOut.GetInputAdmState(input, out adminState);

            System.Windows.Forms.ToolStripMenuItem pps1Rising = new System.Windows.Forms.ToolStripMenuItem("Rising Edge", null, new EventHandler(OnPPSInputRisingEdge));
            System.Windows.Forms.ToolStripMenuItem pps1Falling = new System.Windows.Forms.ToolStripMenuItem("Falling Edge", null, new EventHandler(OnPPSInputFallingEdge));
            System.Windows.Forms.ToolStripMenuItem pps1Enable = new System.Windows.Forms.ToolStripMenuItem("Enabled", null, new EventHandler(OnPPSInputEnable));
            System.Windows.Forms.ToolStripMenuItem pps1Disable = new System.Windows.Forms.ToolStripMenuItem("Disabled", null, new EventHandler(OnPPSInputDisable));

            System.Windows.Forms.ToolStripItem[] items = new System.Windows.Forms.ToolStripItem[7];
            items[0] = new System.Windows.Forms.ToolStripMenuItem("Sync", null, new EventHandler(OnPPSInputSync));
            // Sync is offered only while the input is operationally Enabled, the same rule
            // UpdateMenuPPS applies to the menu bar.
            if (opState == CYMETRA.eInputOpState.Enabled)
            {
                items[0].Enabled = true;
            }
            else
            {
                items[0].Enabled = false;
            }
            items[1] = new System.Windows.Forms.ToolStripSeparator();
            items[2] = pps1Enable;
            items[3] = pps1Disable;
            items[4] = new System.Windows.Forms.ToolStripSeparator();
            items[5] = pps1Rising;
            items[6] = pps1Falling;

            if (risingEdge)
            {
                pps1Rising.Checked = true;
                pps1Falling.Checked = false;
            }
            else
            {
                pps1Rising.Checked = false;
                pps1Falling.Checked = true;
            }

            if (adminState == CYMETRA.eAdmState.Disable)
            {
                pps1Enable.Checked = false;
                pps1Disable.Checked = true;
            }
            else
            {
                pps1Enable.Checked = true;
                pps1Disable.Checked = false;
            }

            // Separators at slots 1 and 4 get no tag; the handlers parse these tags back into the
            // input number.
            items[0].Tag = input.ToString();
            items[2].Tag = input.ToString();
            items[3].Tag = input.ToString();
            items[5].Tag = input.ToString();
            items[6].Tag = input.ToString();

            System.Windows.Forms.ContextMenuStrip strip = new System.Windows.Forms.ContextMenuStrip();
            strip.Items.AddRange(items);
            strip.Show(this, mousePoint);
        }

        /// <summary>
        /// Squelch-only popup for outputs 1 and 2. Nothing appears if the state or squelch cannot
        /// be read, or if the output is unavailable.
        /// </summary>
        private void ShowPopupOutputSinus(int output, System.Drawing.Point mousePoint)
        {
            Model3230B model = mib.Model as Model3230B;

            CYMETRA.eOutputState outputState;
            if (!model.InOut.GetOutputState(output, out outputState))
            {
                return;
            }
            if (outputState == CYMETRA.eOutputState.Unavailable)
            {
                return;
            }
            CYMETRA.eOnOff squelch;
            if (!model.InOut.GetOutputSquelch(output, out squelch))
            {
                return;
            }
            System.Windows.Forms.ToolStripMenuItem pps1Enable = new System.Windows.Forms.ToolStripMenuItem("Squelch On", null, new EventHandler(OnOutputSquelchOn));
            System.Windows.Forms.ToolStripMenuItem pps1Disable = new System.Windows.Forms.ToolStripMenuItem("Squelch Off", null, new EventHandler(OnOutputSquelchOff));
            if (squelch == CYMETRA.eOnOff.On)
            {
                pps1Enable.Checked = true;
                pps1Disable.Checked = false;
            }
            else
            {
                pps1Enable.Checked = false;
                pps1Disable.Checked = true;
            }

            System.Windows.Forms.ToolStripItem[] items = new System.Windows.Forms.ToolStripItem[2];
            items[0] = pps1Enable;
            items[1] = pps1Disable;

            items[0].Tag = output.ToString();
            items[1].Tag = output.ToString();

            System.Windows.Forms.ContextMenuStrip strip = new System.Windows.Forms.ContextMenuStrip();
            strip.Items.AddRange(items);
            strip.Show(this, mousePoint);
        }

        /// <summary>
        /// Popup with a Details item and the squelch choices for one output, all tagged with the
        /// output number.
        /// </summary>
        private void ShowPopupOutput(int output, System.Drawing.Point mousePoint)
        {
            Model3230B model = mib.Model as Model3230B;
            CYMETRA.eOutputState outputState;
            if(!model.InOut.GetOutputState(output, out outputState))
            {
                return;
            }
            if(outputState == CYMETRA.eOutputState.Unavailable)
            {
                return;
            }
            CYMETRA.eOnOff squelch;
            if (!model.InOut.GetOutputSquelch(output, out squelch))
            {
                return;
            }

			System.Windows.Forms.ToolStripItem[] items = new System.Windows.Forms.ToolStripItem[4];
			// Details opens the DDS window for output 6 and the output-type window for any other
			// output.
			if (output == 6)
			{
				items[0] = new System.Windows.Forms.ToolStripMenuItem("Details...", null, new EventHandler(OnOpenDDSOutputDetails));
			}
			else
			{
				items[0] = new System.Windows.Forms.ToolStripMenuItem("Details...", null, new EventHandler(OnOpenOutputTypeDetails));
			}

            System.Windows.Forms.ToolStripMenuItem pps1Enable = new System.Windows.Forms.ToolStripMenuItem("Squelch On", null, new EventHandler(OnOutputSquelchOn));
            System.Windows.Forms.ToolStripMenuItem pps1Disable = new System.Windows.Forms.ToolStripMenuItem("Squelch Off", null, new EventHandler(OnOutputSquelchOff));
            if (squelch == CYMETRA.eOnOff.On)
            {
                pps1Enable.Checked = true;
                pps1Disable.Checked = false;
            }
            else
            {
                pps1Enable.Checked = false;
                pps1Disable.Checked = true;
            }

			
            items[1] = new System.Windows.Forms.ToolStripSeparator();
            items[2] = pps1Enable;
            items[3] = pps1Disable;

			items[0].Tag = output.ToString();
			items[2].Tag = output.ToString();
			items[3].Tag = output.ToString();

            System.Windows.Forms.ContextMenuStrip strip = new System.Windows.Forms.ContextMenuStrip();
            strip.Items.AddRange(items);
            strip.Show(this, mousePoint);
        }

        /// <summary>
        /// Popup for output 6 with Details and squelch items, all tagged "6" so the squelch
        /// handlers target output 6.
        /// </summary>
        private void ShowPopupDDS(System.Drawing.Point mousePoint)
        {
            Model3230B model = mib.Model as Model3230B;
            CYMETRA.eOutputState outputState;
            if (!model.InOut.GetOutputState(6, out outputState))
            {
                return;
            }
            if (outputState == CYMETRA.eOutputState.Unavailable)
            {
                return;
            }
            CYMETRA.eOnOff squelch;
            if (!model.InOut.GetOutputSquelch(6, out squelch))
            {
                return;
            }
            System.Windows.Forms.ToolStripItem[] items = new System.Windows.Forms.ToolStripItem[4];
            items[0] = new System.Windows.Forms.ToolStripMenuItem("Details...", null, new EventHandler(OnDDSDetails));
            System.Windows.Forms.ToolStripMenuItem pps1Enable = new System.Windows.Forms.ToolStripMenuItem("Squelch On", null, new EventHandler(OnOutputSquelchOn));
            System.Windows.Forms.ToolStripMenuItem pps1Disable = new System.Windows.Forms.ToolStripMenuItem("Squelch Off", null, new EventHandler(OnOutputSquelchOff));
            if (squelch == CYMETRA.eOnOff.On)
            {
                pps1Enable.Checked = true;
                pps1Disable.Checked = false;
            }
            else
            {
                pps1Enable.Checked = false;
                pps1Disable.Checked = true;
            }

            items[1] = new System.Windows.Forms.ToolStripSeparator();
            items[2] = pps1Enable;
            items[3] = pps1Disable;

            items[0].Tag = "6";
            items[2].Tag = "6";
            items[3].Tag = "6";

            System.Windows.Forms.ContextMenuStrip strip = new System.Windows.Forms.ContextMenuStrip();
            strip.Items.AddRange(items);
            strip.Show(this, mousePoint);
        }

        /// <summary>
        /// Five "Output n..." items for one card. The tag holds only the connector (1 to 5), and
        /// the handler chosen by card supplies the card number.
        /// </summary>
        private void ShowPopupExpansion(int card, System.Drawing.Point mousePoint)
        {
            System.Windows.Forms.ToolStripItem[] items = new System.Windows.Forms.ToolStripItem[5];
            for (int i = 0; i < 5; i++)
            {
                if (card == 1)
                {
                    items[i] = new System.Windows.Forms.ToolStripMenuItem(String.Format("Output {0}...", i + 1), null, new EventHandler(OnExp1Details));
                }
                else
                {
                    items[i] = new System.Windows.Forms.ToolStripMenuItem(String.Format("Output {0}...", i + 1), null, new EventHandler(OnExp2Details));
                }
                items[i].Tag = (i + 1).ToString();

            }

            System.Windows.Forms.ContextMenuStrip strip = new System.Windows.Forms.ContextMenuStrip();
            strip.Items.AddRange(items);
            strip.Show(this, mousePoint);
        }

        /// <summary>
        /// Sends a sync on the tagged input and reports both success and failure in a message box;
        /// the other command handlers report only errors.
        /// </summary>
        private void OnPPSInputSync(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripMenuItem ti = sender as System.Windows.Forms.ToolStripMenuItem;
            if (ti == null)
            {
                return;
            }
            int ppsInput;

            if (!CYMETRA.MibConvert.ConvertToInt((string)ti.Tag, out ppsInput))
            {
                return;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            CYMETRA.CmdResult cmdRsl = mib.SyncPPSOnInput(ppsInput);
            if (cmdRsl.HasError())
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            ShowMessageBox("Sync on PPS Input Successfull !", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// Sets the unit-wide polarity to rising (true), then refreshes the PPS menus from the
        /// model whether or not the command succeeded.
        /// </summary>
        private void OnPPSInputRisingEdge(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            CYMETRA.CmdResult cmdRsl = mib.SendPPSInputPolarity(true);
            if (cmdRsl.HasError())
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            UpdateMenuPPS();
        }

        /// <summary>
        /// Falling-edge counterpart, sending false and refreshing the PPS menus afterwards in the
        /// same way.
        /// </summary>
        private void OnPPSInputFallingEdge(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            CYMETRA.CmdResult cmdRsl = mib.SendPPSInputPolarity(false);
            if (cmdRsl.HasError())
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;                
                ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            UpdateMenuPPS();
        }

        /// <summary>
        /// Sets the tagged input's administrative state to Enable, then refreshes the PPS menu
        /// checks from the model.
        /// </summary>
        private void OnPPSInputEnable(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripMenuItem ti = sender as System.Windows.Forms.ToolStripMenuItem;
            if (ti == null)
            {
                return;
            }
            int ppsInput;

            if (!CYMETRA.MibConvert.ConvertToInt((string)ti.Tag, out ppsInput))
            {
                return;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            CYMETRA.CmdResult cmdRsl = mib.SendAdmState(ppsInput, CYMETRA.eAdmState.Enable);
            if (cmdRsl.HasError())
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            UpdateMenuPPS();
        }

        /// <summary>
        /// Sets the tagged input to Disable, then refreshes the PPS menus in the same way.
        /// </summary>
        private void OnPPSInputDisable(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripMenuItem ti = sender as System.Windows.Forms.ToolStripMenuItem;
            if (ti == null)
            {
                return;
            }
            int ppsInput;

            if (!CYMETRA.MibConvert.ConvertToInt((string)ti.Tag, out ppsInput))
            {
                return;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            CYMETRA.CmdResult cmdRsl = mib.SendAdmState(ppsInput, CYMETRA.eAdmState.Disable);
            if (cmdRsl.HasError())
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            UpdateMenuPPS();
        }

        /// <summary>
        /// Brings the Inputs menu in line with the model. Each Sync item is usable only while its
        /// input is Enabled, and each Enabled/Disabled pair is checked by admin state, with
        /// anything but Disable counting as enabled. A PPS submenu is hidden when its input is
        /// unavailable, and the edge items follow the polarity.
        /// </summary>
        private void UpdateMenuPPS()
        {
            Model3230B model = mib.Model as Model3230B;
            CYMETRA.eInputOpState pps1OpState;
            CYMETRA.eInputOpState pps2OpState;
            CYMETRA.eAdmState pps1AdmState;
            CYMETRA.eAdmState pps2AdmState;
            model.InOut.GetInputOpState(1, out pps1OpState);
            model.InOut.GetInputOpState(2, out pps2OpState);
            model.InOut.GetInputAdmState(1, out pps1AdmState);
            model.InOut.GetInputAdmState(2, out pps2AdmState);

            if (pps1OpState == CYMETRA.eInputOpState.Enabled)
            {
                syncOnPPS1ToolStripMenuItem1.Enabled = true;
            }
            else
            {
                syncOnPPS1ToolStripMenuItem1.Enabled = false;
            }
            if (pps2OpState == CYMETRA.eInputOpState.Enabled)
            {
                syncOnPPS2ToolStripMenuItem1.Enabled = true;
            }
            else
            {
                syncOnPPS2ToolStripMenuItem1.Enabled = false;
            }
            // An unavailable input gets both checks cleared, so no stale choice stays ticked while
            // hidden.
            if (pps1OpState == CYMETRA.eInputOpState.Unavailable)
            {
                enabledPPS1ToolStripMenuItem.Enabled = false;
                disabledPPS1ToolStripMenuItem.Enabled = false;
                enabledPPS1ToolStripMenuItem.Checked = false;
                disabledPPS1ToolStripMenuItem.Checked = false;

                PPS1ToolStripMenuItem.Visible = false;
            }
            else
            {
                enabledPPS1ToolStripMenuItem.Enabled = true;
                disabledPPS1ToolStripMenuItem.Enabled = true;
                PPS1ToolStripMenuItem.Visible = true;
                if (pps1AdmState == CYMETRA.eAdmState.Disable)
                {
                    enabledPPS1ToolStripMenuItem.Checked = false;
                    disabledPPS1ToolStripMenuItem.Checked = true;
                }
                else
                {
                    enabledPPS1ToolStripMenuItem.Checked = true;
                    disabledPPS1ToolStripMenuItem.Checked = false;
                }
            }

            if (pps2OpState == CYMETRA.eInputOpState.Unavailable)
            {
                enabledPPS2ToolStripMenuItem.Enabled = false;
                disabledPPS2ToolStripMenuItem.Enabled = false;
                enabledPPS2ToolStripMenuItem.Checked = false;
                disabledPPS2ToolStripMenuItem.Checked = false;

                PPS2ToolStripMenuItem.Visible = false;
            }
            else
            {
                enabledPPS2ToolStripMenuItem.Enabled = true;
                disabledPPS2ToolStripMenuItem.Enabled = true;
                PPS2ToolStripMenuItem.Visible = true;
                if (pps2AdmState == CYMETRA.eAdmState.Disable)
                {
                    enabledPPS2ToolStripMenuItem.Checked = false;
                    disabledPPS2ToolStripMenuItem.Checked = true;
                }
                else
                {
                    enabledPPS2ToolStripMenuItem.Checked = true;
                    disabledPPS2ToolStripMenuItem.Checked = false;
                }
            }

            // true means rising edge, matching the value OnPPSInputRisingEdge sends.
            if (model.PPS.GetInputPolarity() == true)
            {
                this.risingEdgePPSInputToolStripMenuItem.Checked = true;
                this.fallingEdgePPSInputToolStripMenuItem.Checked = false;
            }
            else
            {
                this.risingEdgePPSInputToolStripMenuItem.Checked = false;
                this.fallingEdgePPSInputToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Sends Enable for the tagged PSU. Only errors are reported, and no menu or drawing is
        /// refreshed here.
        /// </summary>
        private void OnPSUEnable(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripMenuItem ti = sender as System.Windows.Forms.ToolStripMenuItem;
            if (ti == null)
            {
                return;
            }
            int psu;

            if (!CYMETRA.MibConvert.ConvertToInt((string)ti.Tag, out psu))
            {
                return;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            CYMETRA.CmdResult cmdRsl = mib.SendPSUAdmState(psu, CYMETRA.eAdmState.Enable);
            if (cmdRsl.HasError())
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Sends Disable for the tagged PSU, the counterpart of OnPSUEnable.
        /// </summary>
        private void OnPSUDisable(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripMenuItem ti = sender as System.Windows.Forms.ToolStripMenuItem;
            if (ti == null)
            {
                return;
            }
            int psu;

            if (!CYMETRA.MibConvert.ConvertToInt((string)ti.Tag, out psu))
            {
                return;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            CYMETRA.CmdResult cmdRsl = mib.SendPSUAdmState(psu, CYMETRA.eAdmState.Disable);
            if (cmdRsl.HasError())
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Sets which charger commands are offered. With no battery it returns and leaves them
        /// untouched. If the clock is not Locked, both are disabled. When Locked, Charged or
        /// Discharged allow Force only, Charging allows Stop only, Failed allows neither, and any
        /// other state allows both.
        /// </summary>
        private void UpdateMenuBattery()
        {
            Model3230B model = mib.Model as Model3230B;
            if (model.GetBatteryState() == eBatteryState.NoBatt)
            {
                return;
            }
            // Charger commands are blocked in every battery state until the clock reports Locked.
            if (model.GetBootState() != eBootState.Locked)
            {
                this.forceChargerToolStripMenuItem.Enabled = false;
                this.stopChargerToolStripMenuItem.Enabled = false;
                return;
            }

            // Defaults for a locked clock, kept for states the switch below does not list.
            this.forceChargerToolStripMenuItem.Enabled = true;
            this.stopChargerToolStripMenuItem.Enabled = true;
            switch (model.GetBatteryState())
            {
                case eBatteryState.Charged:
                case eBatteryState.Discharged:
                    this.forceChargerToolStripMenuItem.Enabled = true;
                    this.stopChargerToolStripMenuItem.Enabled = false;
                    break;
                case eBatteryState.Charging:
                    this.forceChargerToolStripMenuItem.Enabled = false;
                    this.stopChargerToolStripMenuItem.Enabled = true;
                    break;
                case eBatteryState.Failed:
                    this.forceChargerToolStripMenuItem.Enabled = false;
                    this.stopChargerToolStripMenuItem.Enabled = false;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Opens or raises the type details window for output 3, 4 or 5 chosen by the tag; any
        /// other number returns without opening anything.
        /// </summary>
        private void OnOpenOutputTypeDetails(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripMenuItem ti = sender as System.Windows.Forms.ToolStripMenuItem;
            if (ti == null)
            {
                return;
            }
            int output;

            if (!CYMETRA.MibConvert.ConvertToInt((string)ti.Tag, out output))
            {
                return;
            }
            int key;

            switch (output)
            {
                case 3:
                    key = eWindowCesium3230BKey.OUTPUT_3_TYPE_DETAILS_KEY.GetHashCode();
                    break;
                case 4:
                    key = eWindowCesium3230BKey.OUTPUT_4_TYPE_DETAILS_KEY.GetHashCode();
                    break;
                case 5:
                    key = eWindowCesium3230BKey.OUTPUT_5_TYPE_DETAILS_KEY.GetHashCode();
                    break;
                default:
                    return;
            }

            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new OutputTypeDetails(output, String.Format("Output {0} Details", output), true, mib);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();

        }
        /// <summary>
        /// Popup alias that opens the same output 6 window as the menu item.
        /// </summary>
        private void OnDDSDetails(object sender, EventArgs e)
        {
            OnOpenDDSOutputDetails(sender, e);
        }
        /// <summary>
        /// Popup handler for card 1: the tag is the connector, so "5" opens card 1's DDS window.
        /// </summary>
        private void OnExp1Details(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripMenuItem t = sender as System.Windows.Forms.ToolStripMenuItem;
            if (t == null)
            {
                return;
            }

            string tag = (string)t.Tag;
            int connector;
            if (CYMETRA.MibConvert.ConvertToInt(tag, out connector))
            {
                OpenExpOutput(1, connector);
            }
        }
        /// <summary>
        /// Card 2 counterpart; the tag is again only the connector.
        /// </summary>
        private void OnExp2Details(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripMenuItem t = sender as System.Windows.Forms.ToolStripMenuItem;
            if (t == null)
            {
                return;
            }

            string tag = (string)t.Tag;
            int connector;
            if (CYMETRA.MibConvert.ConvertToInt(tag, out connector))
            {
                OpenExpOutput(2, connector);
            }
        }

        /// <summary>
        /// For the menu Output 5 items, whose single-digit tag is the card number. It always opens
        /// connector 5, the card's DDS window.
        /// </summary>
        private void OnOpenExpansionOutputDetails(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripMenuItem t = sender as System.Windows.Forms.ToolStripMenuItem;
            if (t == null)
            {
                return;
            }

            string tag = (string)t.Tag;
            int card;
            if (CYMETRA.MibConvert.ConvertToInt(tag, out card))
            {
                OpenExpOutput(card, 5);
            }
        }
        /// <summary>
        /// Sends rising polarity like OnPPSInputRisingEdge, but does not refresh the PPS menus
        /// afterwards.
        /// </summary>
        private void OnInputPPSRisingEdge(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            CYMETRA.CmdResult cmdRsl = mib.SendPPSInputPolarity(true);
            if (cmdRsl.HasError())
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Falling counterpart; also leaves the menus unchanged.
        /// </summary>
        private void OnInputPPSFallingEdge(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            CYMETRA.CmdResult cmdRsl = mib.SendPPSInputPolarity(false);
            if (cmdRsl.HasError())
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Accuracy window, created once and raised on later calls.
        /// </summary>
        private void OnOpenAccuracyDetails(object sender, EventArgs e)
        {
            int key = eWindowCesium3230BKey.ACCURACY_DETAILS_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new AccuracyDetails("Accuracy Details", mib);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Monitoring window, kept as one instance in the same way.
        /// </summary>
        private void OnOpenMonitoring(object sender, EventArgs e)
        {
            int key = eWindowCesium3230BKey.MONITORING_DETAILS_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new MonitoringDetails(mib);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Every chart opener repeats this pattern: it refuses Client user mode, creates the chart
        /// once per key with the host, the mib and the base debug log, and raises it on later
        /// calls.
        /// </summary>
        private void OnOpenOvenChart(object sender, EventArgs e)
        {
            if (mib.UserMode == CYMETRA.eUserMode.Client)
            {
                return;
            }
            int key = eWindowCesium3230BKey.CHART_OVEN_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new ChartOvenForm(parent, mib, debugLog);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// OCXO chart, same Client check and one instance per key.
        /// </summary>
        private void OnOpenOcxoChart(object sender, EventArgs e)
        {
            if (mib.UserMode == CYMETRA.eUserMode.Client)
            {
                return;
            }

            int key = eWindowCesium3230BKey.CHART_OCXO_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new ChartOcxoForm(parent, mib, debugLog);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Hot-wire chart, same pattern.
        /// </summary>
        private void OnOpenHotWireChart(object sender, EventArgs e)
        {
            if (mib.UserMode == CYMETRA.eUserMode.Client)
            {
                return;
            }

            int key = eWindowCesium3230BKey.CHART_HOT_WIRE_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new ChartHotWireForm(parent, mib, debugLog);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// DRO chart, same pattern.
        /// </summary>
        private void OnOpenDROChart(object sender, EventArgs e)
        {
            if (mib.UserMode == CYMETRA.eUserMode.Client)
            {
                return;
            }

            int key = eWindowCesium3230BKey.CHART_DRO_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new ChartDROForm(parent, mib, debugLog);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// PSU status chart, same pattern.
        /// </summary>
        private void OnOpenPSUStatusChart(object sender, EventArgs e)
        {
            if (mib.UserMode == CYMETRA.eUserMode.Client)
            {
                return;
            }

            int key = eWindowCesium3230BKey.CHART_PSU_STATUS_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new ChartPSUStatusForm(parent, mib, debugLog);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// DSP flag chart, same pattern.
        /// </summary>
        private void OnOpenDSPFlagChart(object sender, EventArgs e)
        {
            if (mib.UserMode == CYMETRA.eUserMode.Client)
            {
                return;
            }

            int key = eWindowCesium3230BKey.CHART_DSP_FLAG_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new ChartDSPFlagForm(parent, mib, debugLog);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Allan deviation chart, same pattern.
        /// </summary>
        private void OnOpenAdevChart(object sender, EventArgs e)
        {
            if (mib.UserMode == CYMETRA.eUserMode.Client)
            {
                return;
            }

            int key = eWindowCesium3230BKey.CHART_ADEV_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new ChartAdevForm(parent, mib, debugLog);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Zk chart, same pattern.
        /// </summary>
        private void OnOpenZkChart(object sender, EventArgs e)
        {
            if (mib.UserMode == CYMETRA.eUserMode.Client)
            {
                return;
            }

            int key = eWindowCesium3230BKey.CHART_ZK_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new ChartZkForm(parent, mib, debugLog);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Zk difference chart, same pattern.
        /// </summary>
        private void OnOpenZkDiffChart(object sender, EventArgs e)
        {
            if (mib.UserMode == CYMETRA.eUserMode.Client)
            {
                return;
            }

            int key = eWindowCesium3230BKey.CHART_ZK_DIFF_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new ChartZkDiffForm(parent, mib, debugLog);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Yk chart, same pattern.
        /// </summary>
        private void OnOpenYkChart(object sender, EventArgs e)
        {
            if (mib.UserMode == CYMETRA.eUserMode.Client)
            {
                return;
            }

            int key = eWindowCesium3230BKey.CHART_YK_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new ChartYkForm(parent, mib, debugLog);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Battery chart, same pattern.
        /// </summary>
        private void OnOpenBatteryChart(object sender, EventArgs e)
        {
            if (mib.UserMode == CYMETRA.eUserMode.Client)
            {
                return;
            }

            int key = eWindowCesium3230BKey.CHART_BATTERY_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new ChartBatteryForm(parent, mib, debugLog);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Ion pump chart, same pattern.
        /// </summary>
        private void OnOpenIonPumpChart(object sender, EventArgs e)
        {
            if (mib.UserMode == CYMETRA.eUserMode.Client)
            {
                return;
            }

            int key = eWindowCesium3230BKey.CHART_ION_PUMP_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new ChartIonPumpForm(parent, mib, debugLog);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Gain chart, same pattern.
        /// </summary>
        private void OnOpenGainChart(object sender, EventArgs e)
        {
            if (mib.UserMode == CYMETRA.eUserMode.Client)
            {
                return;
            }

            int key = eWindowCesium3230BKey.CHART_GAIN_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new ChartGainForm(parent, mib, debugLog);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// HTME and atomic current chart. Its menu item appears only from firmware 1.12, but this
        /// opener checks only the user mode.
        /// </summary>
        private void OnOpenMEAtomicCurrentChart(object sender, EventArgs e)
        {
            if (mib.UserMode == CYMETRA.eUserMode.Client)
            {
                return;
            }

            int key = eWindowCesium3230BKey.CHART_ME_ATOMIC_CURRENT_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new ChartMECurrentForm(parent, mib, debugLog);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Alarms chart, same pattern.
        /// </summary>
        private void OnOpenAlarmsChart(object sender, EventArgs e)
        {
            if (mib.UserMode == CYMETRA.eUserMode.Client)
            {
                return;
            }

            int key = eWindowCesium3230BKey.CHART_ALARMS_KEY.GetHashCode();
            System.Windows.Forms.Form f = GetListWindow().GetForm(key);
            if (f == null)
            {
                f = new ChartAlarmsForm(parent, mib, debugLog);
                GetListWindow().AddForm(f, key);
            }
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Same flow as restart, but the worker thread starts with false, so it sends standby and
        /// skips the 5 s pause and the follow-up command.
        /// </summary>
        private void OnStandby(object sender, EventArgs e)
        {
            if (waitForm != null)
            {
                return;
            }

            System.Windows.Forms.DialogResult result = ShowMessageBox("Are you sure to set the Standby mode ?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
            if (result == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            waitForm = new WaitForm("Switching Cesium Clock in Standby mode, please wait...");
            waitForm.Show();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(OnThreadShowWait));
            t.Start(false);
        }

        /// <summary>
        /// After confirmation, sends charger on (true) synchronously on the UI thread; only
        /// failures are reported.
        /// </summary>
        private void OnForceCharger(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult result = ShowMessageBox("Are you sure to try to enable the charger ?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
            if (result == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            CYMETRA.CmdResult cmdRsl = mib.SendChargerState(true);
            if (cmdRsl.HasError())
            {
                ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// After confirmation, sends charger off (false); only failures are reported.
        /// </summary>
        private void OnStopCharger(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult result = ShowMessageBox("Are you sure to stop the charger ?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
            if (result == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            CYMETRA.CmdResult cmdRsl = mib.SendChargerState(false);
            if (cmdRsl.HasError())
            {
                ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Asks for a file name first, then lets SettingsExportForm gather the settings; the file
        /// is written only when both dialogs return OK. Write errors are logged and reported, and
        /// the success message is then skipped.
        /// </summary>
        private void OnExportSettings(object sender, EventArgs e)
        {
            using (System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog())
            {
                saveFileDialog.CheckFileExists = false;
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.DefaultExt = "bin";
                saveFileDialog.FileName = "Settings.bin";
                saveFileDialog.Filter = "bin files (*.bin)|*.bin";
                saveFileDialog.FilterIndex = 0;
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    using (SettingsExportForm fm = new SettingsExportForm(mib))
                    {
                        if (fm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            System.Collections.Generic.List<byte[]> data = fm.Settings;
                            string fileName = saveFileDialog.FileName;
                            try
                            {
                                // File.Create overwrites an existing file; CheckFileExists false
                                // lets the user type a new name.
                                using (System.IO.FileStream stream = System.IO.File.Create(fileName))
                                {
                                    using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream))
                                    {
                                        for (int i = 0; i < data.Count; i++)
                                        {
                                            // BinaryWriter writes each array's raw bytes with no
                                            // length prefix, so the file is a plain concatenation
                                            // in list order.
                                            writer.Write((byte[])data[i]);
                                        }
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                AddDebugLog(ex.Message, Environment.StackTrace);
                                System.Windows.Forms.MessageBox.Show("Error when saving settings file !", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                return;
                            }
                            System.Windows.Forms.MessageBox.Show("Settings file successfully saved !", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the accuracy-changed event on the unit. The menu item is visible only from
        /// firmware 1.08, and only a failure is reported.
        /// </summary>
        private void OnClearAccuracyEvent(object sender, EventArgs e)
        {
            CYMETRA.CmdResult cmdRsl = mib.ClearAccuracyEvent();
            if(cmdRsl.HasError())
            {
                ShowMessageBox(cmdRsl.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion
  
    }
}
