/*
 * Draws a live status diagram of a clock device from the mib object and lets the user change the
 * device's settings through menus and right-click popups. OnPaint and the alarm panel's paint
 * handler read state from mib on every paint. UpdateView is subscribed to mib in OnLoad and
 * removed in OnClosing; it refreshes menu checks and invalidates the form so the drawing is
 * redone. Right-clicks are hit-tested against the rectangles the constructor sets up, so the
 * drawing coordinates and the click targets must be kept in step. Detail and chart windows are
 * looked up in listWindow by an enum-derived key and are created only when that lookup returns
 * null. Restart and standby commands run on a worker thread behind a WaitForm, and the waitForm
 * field also blocks a second such command until the first finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

using CYMETRA;

namespace Logical3230BFamily
{
	/// <summary>
	/// Each instance holds its own mib, parent and child-window list. The pens, brushes and fonts
	/// below are static and shared by every instance, so no single form may dispose or change them.
	/// </summary>
	public class Logical5585Form : AdvForm
	{
		/// <summary>
		/// Line pens by state: green for good or locked, red for a fault, light blue for a degraded
		/// input, gray for squelched or disabled, and white when there is no communication or the
		/// state is unknown.
		/// </summary>
		private static Pen greenYellowPen = new Pen(Color.FromArgb(31, 200, 31), 2);
		private static Pen whitePen = new Pen(Color.White, 2);
		private static Pen redPen = new Pen(Color.Red, 2);
		private static Pen bluePen = new Pen(Color.LightBlue, 2);
		private static Pen grayPen = new Pen(Color.Gray, 2);
		/// <summary>
		/// Fills the whole display rectangle at the start of each buffered paint. LightGrayBrush
		/// below fills the clock box.
		/// </summary>
		private static SolidBrush BackBrush = new SolidBrush(Color.FromArgb(156, 186, 206));
		private static SolidBrush greenYellowBrush = new SolidBrush(Color.FromArgb(31, 200, 31));
		private static SolidBrush redBrush = new SolidBrush(Color.Red);
		private static SolidBrush whiteBrush = new SolidBrush(Color.White);
		private static SolidBrush orangeBrush = new SolidBrush(Color.Orange);
		private static SolidBrush blackBrush = new SolidBrush(Color.Black);
		private static SolidBrush LightGrayBrush = new SolidBrush(Color.FromArgb(180, 197, 207));
		private static Font Arial10Font = new Font("Arial", 10, FontStyle.Bold);
		private static Font Arial8Font = new Font("Arial", 8, FontStyle.Bold);
		private static Pen thinBlackPen = new Pen(Color.Black, 1);

		// Contains all input/output images of Ics
		private Image[] imgInput;
		/// <summary>
		/// The size of this image sets rectCesium's width and height in the constructor, so it must
		/// be loaded before the rectangles are built.
		/// </summary>
		private Image imgCesium;
		/// <summary>
		/// Index meaning as used in DrawOutputs: 0 ok, 1 invalid or alarm, 2 no communication or
		/// unknown, 3 squelched or DL card. The height of imgOutput[0] also fixes the vertical
		/// centre of every output row.
		/// </summary>
		private Image[] imgOutput;
		/// <summary>
		/// Index 0 is drawn for a power supply without a card alarm, index 1 for one with a card
		/// alarm.
		/// </summary>
		private Image[] imgPSU;
		/// <summary>
		/// Host that is told when this form closes and is asked to open the alarm and inventory
		/// views. A null host only produces a debug log entry.
		/// </summary>
		private ICMClientBase parent;
		/// <summary>
		/// Source of every drawn state and target of every command. Only OnLoad and OnPaint check
		/// it for null; every other member uses it directly.
		/// </summary>
		private ICesium5585Mib mib;
		/// <summary>
		/// Kept in a field so UpdateView can re-post itself through BeginInvoke when it is raised
		/// off the UI thread.
		/// </summary>
		private DelUpdateView dUpdateView;
		/// <summary>
		/// Posted by the worker thread to close the wait window on the UI thread.
		/// </summary>
		private DelCloseWaitForm dCloseWaitForm;
		/// <summary>
		/// Non-null only while a restart or standby command is running. OnRestartWarm and OnStandby
		/// both return early while it is set.
		/// </summary>
		private WaitForm waitForm;
		/// <summary>
		/// Registry of secondary windows keyed by int. OnClosing closes every window in it.
		/// </summary>
		private IListWindow listWindow;
		/// <summary>
		/// These rectangles are in panelAlarms coordinates, not form coordinates. They are spaced
		/// 21 px apart, matching the Critical, Major, Minor and Warning labels at y 4, 25, 46 and
		/// 67.
		/// </summary>
		private Rectangle rectOfCriticalLed;
		private Rectangle rectOfMajorLed;
		private Rectangle rectOfMinorLed;
		private Rectangle rectOfWarningLed;
		/// <summary>
		/// Serves both as the drawing area of the PPS input and as its right-click target.
		/// </summary>
		private Rectangle rectPPS;
		/// <summary>
		/// Slot 1 is at y 280 and slot 2 at y 320, beside the labels "1" and "2" at x 440.
		/// </summary>
		private Rectangle[] rectPSU;
		/// <summary>
		/// Seven rows: 0 and 1 are the sine outputs, 2 is the third output, and 3 to 6 are OIU
		/// slots 1 to 4. Only OnMouseUp uses these; DrawOutputs recomputes the same y positions
		/// inline.
		/// </summary>
		private Rectangle[] rectOutput;
		/// <summary>
		/// A struct field that the constructor fills in member by member.
		/// </summary>
		private Rectangle rectCesium;

		/// <summary>
		/// Holds the last right-click position and is reused for every click.
		/// </summary>
		private Point mousePoint = new Point(0, 0);


		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Has its own Paint handler that draws the LEDs. Invalidating the form alone does not
		/// repaint it.
		/// </summary>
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
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem outputToolStripMenuItem;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolStripMenuItem buzzerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem alarmMaskToolStripMenuItem;
		/// <summary>
		/// The four labelOIU labels are rewritten inside DrawOutputs during each paint while
		/// communication is up; the three output labels keep their fixed texts.
		/// </summary>
		private System.Windows.Forms.Label labelOutput1Type;
		private System.Windows.Forms.Label labelOutput2Type;
		private System.Windows.Forms.Label labelOutput3Type;
		private System.Windows.Forms.Label labelOIU1;
		private System.Windows.Forms.Label labelOIU2;
		private System.Windows.Forms.Label labelOIU3;
		private System.Windows.Forms.Label labelPPSInput1;
		private System.Windows.Forms.ToolStripMenuItem output3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem inputsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem PPS1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem syncOnPPS1ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem accuracyToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem risingEdgePPSInputToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fallingEdgePPSInputToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem enabledPPS1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem disabledPPS1ToolStripMenuItem;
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
		private System.Windows.Forms.ToolStripMenuItem localTimeToolStripMenuItem;
		private Label label3;
		private ToolStripMenuItem oIU1DetailsToolStripMenuItem;
		private ToolStripMenuItem oIU2DetailsToolStripMenuItem;
		private ToolStripMenuItem oIU3DetailsToolStripMenuItem;
		private ToolStripMenuItem oIU4DetailsToolStripMenuItem;
		private Label labelOIU4;
		private Label label5;
		private Label label6;
		private ToolStripMenuItem gainToolStripMenuItem;
		private ToolStripMenuItem alarmsToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem4;
		private ToolStripMenuItem settingsToolStripMenuItem;
		private ToolStripMenuItem exportToolStripMenuItem;

		/// <summary>
		/// Nothing here checks mib, yet the image and rectangle setup below must succeed for
		/// painting and hit-testing to work.
		/// </summary>
		public Logical5585Form(ICMClientBase parent, ICesium5585Mib mib, IDebugLog debugLog, string windowText)
			: base(debugLog)
		{
			// Must run first so the menu and status strips exist before their colours are set, and
			// so the title set below replaces the default one.
			InitializeComponent();

			// Set title
			this.Text = "Logical View of PRS 5585B";
			// A windowText of "Site A" adds the suffix " [Site A]" to the title; a null or empty
			// value leaves the title bare.
			if (!string.IsNullOrEmpty(windowText))
				this.Text += " [" + windowText + "]";

			// Store parameters
			this.parent = parent;
			this.mib = mib;

			// Load images
			imgOutput = new Image[4];
			// Four output images, indexed as explained at imgOutput.
			for (int i = 0; i < 4; i++)
                imgOutput[i] = CMResourcesClass.GetOutput(i);
			// DrawPPSInput uses index 0 for sync, 1 for degraded, 2 for no communication or
			// unknown, 3 for stop bit and 4 for administratively down.
			imgInput = new Image[5];
			for (int i = 0; i < 5; i++)
				imgInput[i] = CMResourcesClass.GetInput(i);
			imgPSU = new Image[2];
			for (int i = 0; i < 2; i++)
				imgPSU[i] = CMResourcesClass.GetPSU(i);
			imgCesium = CMResourcesClass.GetCesium();

			// Init rectangles
			rectOutput = new Rectangle[7];
			// LED circles, each 14 px across, drawn by DrawLedState.
			rectOfCriticalLed = new Rectangle(60, 5, 14, 14);
			rectOfMajorLed = new Rectangle(60, 26, 14, 14);
			rectOfMinorLed = new Rectangle(60, 47, 14, 14);
			rectOfWarningLed = new Rectangle(60, 68, 14, 14);
			rectPPS = new Rectangle(40, 200, 140, 26);
			rectPSU = new Rectangle[2];
			rectPSU[0] = new Rectangle(400, 280, 30, 15);
			rectPSU[1] = new Rectangle(400, 320, 30, 15);
			// DrawCesiumClock draws the image at (160, 100). The box therefore has a 20 px margin
			// left and right, 40 px above for the state text at y 65 and 85, and 20 px below.
			rectCesium.X = 140;
			rectCesium.Y = 60;
			rectCesium.Width = imgCesium.Width + 40;
			rectCesium.Height = imgCesium.Height + 60;
			// Must equal the row pitch in DrawOutputs. Row i's rectangle starts 5 px above the
			// image top at 57 + 30i and is 10 px taller than the image; for example, row 3 starts
			// at y 142.
			int height = 30;
			for (int i = 0; i < 7; i++)
				rectOutput[i] = new Rectangle(350, 57 + i * height - 5, 130, imgOutput[0].Height + 10);

			// Create all objets
			waitForm = null;
			listWindow = new ListWindow(21);
			// Both delegates are built once so the BeginInvoke calls reuse them.
			dUpdateView = new DelUpdateView(UpdateView);
			dCloseWaitForm = new DelCloseWaitForm(CloseWaitForm);

			// Apply Selmevo look
			ApplySelmevoControlFormat(this);
			// Set after the shared formatting call, so these colours take precedence for the two
			// strips.
			menuStrip1.BackColor = Color.FromArgb(120, 156, 176);
			statusStrip.BackColor = Color.FromArgb(120, 156, 176);

			// Store the assembly name
			AsmName = Assembly.GetExecutingAssembly().GetName().Name;
		}

		#region Methods to read MIB

		/// <summary>
		/// Every open, lookup and close of a secondary window goes through this accessor.
		/// </summary>
		protected IListWindow GetListWindow()
		{
			return listWindow;
		}

		#endregion

		#region Events

		/// <summary>
		/// Tells the host to release this plugin after the form has closed.
		/// </summary>
		private void OnClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (parent != null)
				parent.PluginClosed(this);
			else
				AddDebugLog("parent == null", Environment.StackTrace);
		}

		/// <summary>
		/// Unsubscribes first so mib events no longer reach this form while it closes. Then closes
		/// the child windows, which were built around the same mib.
		/// </summary>
		private void OnClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Remove IMib events
			if (mib != null)
			{
				mib.ComLost -= OnComLost;
				mib.RemoveUpdateViewEventHandler(UpdateView);
			}
			// Close all secundary views
			GetListWindow().CloseAllWindow();
		}

		/// <summary>
		/// When mib is null the form stays unsubscribed and OnPaint draws nothing.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			if (mib == null)
			{
				AddDebugLog("mib == null", Environment.StackTrace);
				return;
			}

			Model3230B model = mib.Model as Model3230B;
			UpdateOutputType();

			// Subscribes before the manual UpdateView call below. That call gives the first
			// refresh without waiting for a mib event.
			mib.AddUpdateViewEventHandler(UpdateView);

			// Display label
			DisplaySerialNumber(parent, mib);
			UpdateView(this, EventArgs.Empty);
			// ComLost is subscribed last. Its handler only invalidates, so the paint code switches
			// to the white no-communication rendering.
			mib.ComLost += OnComLost;
		}

		/// <summary>
		/// Every Draw method checks IsCommunicationOK itself, so a repaint is enough to show the
		/// lost link.
		/// </summary>
		private void OnComLost(object sender, ComLostEventArgs e)
		{
			Invalidate();
		}

		/// <summary>
		/// When called from a thread other than the UI thread, it re-posts itself through
		/// BeginInvoke with the same arguments and returns, so controls are touched only on the UI
		/// thread.
		/// </summary>
		protected void UpdateView(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(dUpdateView, sender, e);
				return;
			}

			// Updates the squelch checks and OIU menu states, then the PPS menu, and only then
			// invalidates, so the repaint sees current menu state.
			UpdateOutputType();

			UpdateMenuPPS();

            // Form.Invalidate() without true does not invalidate child controls, so the LED panel
            // is invalidated on its own.
            panelAlarms.Invalidate();
			Invalidate();
		}

		/// <summary>
		/// Syncs the squelch check marks for outputs 1 and 2, and enables each OIU details menu
		/// item only when that slot holds a card.
		/// </summary>
		private void UpdateOutputType()
		{
			Model3230B model = mib.Model as Model3230B;

			eOnOff onOff = eOnOff.On;
			// Output 1 drives the 10 MHz items and output 2 the 5 MHz items, matching those items'
			// Tags "1" and "2". A failed read leaves both check marks unchanged.
			if (mib.Model.InOut.GetOutputSquelch(1, out onOff))
			{
				if (onOff == eOnOff.On)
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
			if (mib.Model.InOut.GetOutputSquelch(2, out onOff))
			{
				if (onOff == eOnOff.On)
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
			// Loop index i maps to OIU i+1. For example, when GetOIU(2) reports Na the "OIU 2
			// Details..." item is disabled.
			for (int i = 0; i < 4; i++)
			{
				ToolStripMenuItem menuItem = null;
				switch (i)
				{
					case 0:
						menuItem = oIU1DetailsToolStripMenuItem;
						break;
					case 1:
						menuItem = oIU2DetailsToolStripMenuItem;
						break;
					case 2:
						menuItem = oIU3DetailsToolStripMenuItem;
						break;
					case 3:
						menuItem = oIU4DetailsToolStripMenuItem;
						break;
				}
				if (mib.GetOIU(i + 1).CardType == eOIUCardType.Na)
					menuItem.Enabled = false;
				else
					menuItem.Enabled = true;
			}
		}

		/// <summary>
		/// Paint handler of panelAlarms; the LED coordinates are relative to the panel.
		/// </summary>
		private void OnPaintAlarms(object sender, PaintEventArgs e)
		{
			Graphics dc = e.Graphics;

			DrawLedState(dc);
		}

		/// <summary>
		/// A PSU that GetPSU returns as null is not drawn. Each image is stretched to 30x15 and
		/// placed 4 px below the top of its rectangle.
		/// </summary>
		private void DrawPowerSupply(Graphics dc)
		{
			if (mib.GetPSU(1) != null)
			{
				if (mib.GetPSU(1).CardAlarm)
					dc.DrawImage(imgPSU[1], rectPSU[0].Left, rectPSU[0].Top + 4, rectPSU[0].Width, rectPSU[0].Height);
				else
					dc.DrawImage(imgPSU[0], rectPSU[0].Left, rectPSU[0].Top + 4, rectPSU[0].Width, rectPSU[0].Height);
			}
			if (mib.GetPSU(2) != null)
			{
				if (mib.GetPSU(2).CardAlarm)
					dc.DrawImage(imgPSU[1], rectPSU[1].Left, rectPSU[1].Top + 4, rectPSU[1].Width, rectPSU[1].Height);
				else
					dc.DrawImage(imgPSU[0], rectPSU[1].Left, rectPSU[1].Top + 4, rectPSU[1].Width, rectPSU[1].Height);
			}
		}

		/// <summary>
		/// Each LED is red when its alarm flag is set and black when it is clear.
		/// </summary>
		protected void DrawLedState(Graphics dc)
		{
            SolidBrush brushCri;
            SolidBrush brushMaj;
            SolidBrush brushMin;
            SolidBrush brushWarn;
            // With no communication all four LEDs turn white, so an unknown state is distinct from
            // a black (clear) LED.
            if (!mib.IsCommunicationOK())
            {
                brushCri = whiteBrush;
                brushMaj = whiteBrush;
                brushMin = whiteBrush;
                brushWarn = whiteBrush;
            }
            else
            {
                // GetMac() is called again for each flag rather than once.
                if (mib.GetMac().Critical)
                    brushCri = redBrush;
                else
                    brushCri = blackBrush;
                if (mib.GetMac().Major)
                    brushMaj = redBrush;
                else
                    brushMaj = blackBrush;
                if (mib.GetMac().Minor)
                    brushMin = redBrush;
                else
                    brushMin = blackBrush;
                if (mib.GetMac().Warning)
                    brushWarn = redBrush;
                else
                    brushWarn = blackBrush;
            }
            // Each circle is filled first and outlined afterwards, so the thin black outline stays
            // visible over the fill.
            dc.FillEllipse(brushCri, rectOfCriticalLed);
            dc.DrawEllipse(thinBlackPen, rectOfCriticalLed);
            dc.FillEllipse(brushMaj, rectOfMajorLed);
            dc.DrawEllipse(thinBlackPen, rectOfMajorLed);
            dc.FillEllipse(brushMin, rectOfMinorLed);
            dc.DrawEllipse(thinBlackPen, rectOfMinorLed);
            dc.FillEllipse(brushWarn, rectOfWarningLed);
            dc.DrawEllipse(thinBlackPen, rectOfWarningLed);
		}

		/// <summary>
		/// Forwards to the host; this form opens nothing itself.
		/// </summary>
		private void OnAlarmsAndEvents(object sender, System.EventArgs e)
		{
			if (parent != null)
				parent.OpenAlarmEventPlugIn();
			else
				AddDebugLog("parent == null", Environment.StackTrace);
		}

		/// <summary>
		/// Forwards to the host, as for alarms and events.
		/// </summary>
		private void OnInventory(object sender, System.EventArgs e)
		{
			if (parent != null)
                parent.OpenInventoryPlugIn();
			else
				AddDebugLog("parent == null", Environment.StackTrace);
		}

		/// <summary>
		/// Confirms, shows a wait window and runs the restart on a worker thread so the UI keeps
		/// painting while the command runs.
		/// </summary>
		private void OnRestartWarm(object sender, System.EventArgs e)
		{
			// A click while a restart or standby is already running is ignored, because both
			// commands share the waitForm field.
			if (waitForm != null)
				return;

			// Ask confirmation
			if (ShowMessageBox("Are you sure to restart the equipment ?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				return;

			// The wait window is shown before the thread starts. The argument true makes the
			// thread call Restart(false).
			waitForm = new WaitForm("Restarting Cesium Clock, please wait...");
			waitForm.Show();
			Cursor.Current = Cursors.WaitCursor;

			Thread th = new Thread(OnThreadShowWait);
			th.Start(true);
		}

		/// <summary>
		/// Runs on the worker thread. true sends Restart(false) and false sends SendStandby. An
		/// error result is reported in a message box, and the close of the wait window is then
		/// posted to its UI thread.
		/// </summary>
		private void OnThreadShowWait(object obj)
		{
			CmdResult cmdRs;
			if ((bool)obj)
				cmdRs = mib.Restart(false);
			else
				cmdRs = mib.SendStandby();

			// Display error message
			if (cmdRs.HasError())
			{
				ShowMessageBox(cmdRs.Message,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}

			// Posting through waitForm's BeginInvoke makes CloseWaitForm run on the thread that
			// owns the wait window.
			waitForm.BeginInvoke(dCloseWaitForm);
		}

		/// <summary>
		/// Resets waitForm to null, which re-enables both restart and standby.
		/// </summary>
		private void CloseWaitForm()
		{
			Cursor.Current = Cursors.Default;
			waitForm.Close();
			waitForm = null;
		}

		/// <summary>
		/// Reads the output number from the Tag string: "1" and "2" come from the 10 MHz and 5 MHz
		/// main-menu items, and the popups set it to the clicked output. A sender of another type
		/// or a Tag that is not a number makes the method return silently.
		/// </summary>
		private void OnOutputSquelchOn(object sender, System.EventArgs e)
		{
			ToolStripDropDownItem item = sender as ToolStripDropDownItem;
			if (item == null)
				return;
			int output = 0;
			if (!MibConvert.ConvertToInt(item.Tag.ToString(), out output))
				return;

			Cursor.Current = Cursors.WaitCursor;
            // This handler does not refresh the menu checks or the view after the command.
            CmdResult cmdRs = mib.SendOutputSquelch(0, output, eOnOff.On);
			if (cmdRs.HasError())
			{
				Cursor.Current = Cursors.Default;
				ShowMessageBox(cmdRs.Message,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Same as OnOutputSquelchOn but sends Off.
		/// </summary>
		private void OnOutputSquelchOff(object sender, System.EventArgs e)
		{
			ToolStripDropDownItem item = sender as ToolStripDropDownItem;
			if (item == null)
				return;
			int output = 0;
			if (!MibConvert.ConvertToInt(item.Tag.ToString(), out output))
				return;

			Cursor.Current = Cursors.WaitCursor;
            CmdResult cmdRs = mib.SendOutputSquelch(0, output, eOnOff.Off);
			if (cmdRs.HasError())
			{
				Cursor.Current = Cursors.Default;
				ShowMessageBox(cmdRs.Message,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// The same single-window pattern as the other detail handlers: the key comes from an enum
		/// member. When GetForm returns null, a new form is created and registered; otherwise the
		/// existing one is raised.
		/// </summary>
		private void OnBuzzerDetails(object sender, System.EventArgs e)
		{
			int key = eWindowCesium5585Key.BUZZER_DETAILS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new BuzzerDetails("Buzzer Details", mib);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// Opens or raises the single alarm mask window, keyed like the buzzer window.
		/// </summary>
		private void OnOpenAlarmMaskDetails(object sender, System.EventArgs e)
		{
			int key = eWindowCesium5585Key.ALARM_MASK_DETAILS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new AlarmMaskDetails("Alarm Mask Details", mib);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		#endregion

		#region Paint

		/// <summary>
		/// With a null mib this handler draws nothing at all, not even the background.
		/// </summary>
		private void OnPaint(object sender, PaintEventArgs e)
		{
			if (mib == null)
				return;

			// Everything is drawn off-screen first, and Render copies it to the screen in one step
			// to avoid flicker. The buffer is disposed after each paint.
			BufferedGraphics bufferedGraphics = BufferedGraphicsManager.Current.Allocate(e.Graphics, DisplayRectangle);
			bufferedGraphics.Graphics.FillRectangle(BackBrush, DisplayRectangle);
			Graphics dc = bufferedGraphics.Graphics;

			// Order matters. The clock box is filled after the PPS line, so it covers the part of
			// the PPS vertical line (x 180) that runs inside the box. The power supplies are drawn
			// last.
			DrawPPSInput(dc);
			DrawOutputs(dc);
			DrawCesiumClock(dc);
			DrawPowerSupply(dc);

			// draw to screen
			bufferedGraphics.Render(e.Graphics);
			bufferedGraphics.Dispose();
		}

		/// <summary>
		/// rectPPS gives a horizontal line at y 213 (200 + 26/2) from x 40 to x 180, then a
		/// vertical line at x 180 down to rectCesium.Bottom, plus an 18x18 icon at (40, 204).
		/// </summary>
		private void DrawPPSInput(Graphics dc)
		{
			if (!mib.IsCommunicationOK())
			{
				dc.DrawLine(whitePen, rectPPS.Left, rectPPS.Top + rectPPS.Height / 2, rectPPS.Right, rectPPS.Top + rectPPS.Height / 2);
				dc.DrawLine(whitePen, rectPPS.Right, rectPPS.Top + rectPPS.Height / 2, rectPPS.Right, rectCesium.Bottom);					
				dc.DrawImage(imgInput[2], rectPPS.Left, rectPPS.Top + 4, 18, 18);
			}
			else
			{
				Pen pen;
				eAdmState admState = eAdmState.Up;
				// An administratively down input takes precedence over its operational state: it
				// is drawn gray with image 4, and the method returns.
				mib.Model.InOut.GetInputAdmState(1, out admState);
				if (admState == eAdmState.Down)
				{
					pen = grayPen;
					dc.DrawLine(pen, rectPPS.Left, rectPPS.Top + rectPPS.Height / 2, rectPPS.Right, rectPPS.Top + rectPPS.Height / 2);
					dc.DrawLine(pen, rectPPS.Right, rectPPS.Top + rectPPS.Height / 2, rectPPS.Right, rectCesium.Bottom);					
					dc.DrawImage(imgInput[4], rectPPS.Left, rectPPS.Top + 4, 18, 18);
					return;
				}
				eInputOpState opState = eInputOpState.SignalSync;
				// When the operational state cannot be read, nothing is drawn for the input.
				if (!mib.Model.InOut.GetInputOpState(1, out opState))
					return;

				switch (opState)
				{
					case eInputOpState.SignalSync:
						pen = greenYellowPen;
						dc.DrawLine(pen, rectPPS.Left, rectPPS.Top + rectPPS.Height / 2, rectPPS.Right, rectPPS.Top + rectPPS.Height / 2);
						dc.DrawLine(pen, rectPPS.Right, rectPPS.Top + rectPPS.Height / 2, rectPPS.Right, rectCesium.Bottom);					
						dc.DrawImage(imgInput[0], rectPPS.Left, rectPPS.Top + 4, 18, 18);
						break;
					case eInputOpState.StopBit:
						pen = redPen;
						dc.DrawLine(pen, rectPPS.Left, rectPPS.Top + rectPPS.Height / 2, rectPPS.Right, rectPPS.Top + rectPPS.Height / 2);
						dc.DrawLine(pen, rectPPS.Right, rectPPS.Top + rectPPS.Height / 2, rectPPS.Right, rectCesium.Bottom);					
						dc.DrawImage(imgInput[3], rectPPS.Left, rectPPS.Top + 4, 18, 18);
						break;
					case eInputOpState.DegradedSync:
						pen = bluePen;
						dc.DrawLine(pen, rectPPS.Left, rectPPS.Top + rectPPS.Height / 2, rectPPS.Right, rectPPS.Top + rectPPS.Height / 2);
						dc.DrawLine(pen, rectPPS.Right, rectPPS.Top + rectPPS.Height / 2, rectPPS.Right, rectCesium.Bottom);					
						dc.DrawImage(imgInput[1], rectPPS.Left, rectPPS.Top + 4, 18, 18);
						break;
					// The Error state also draws nothing, just like a failed read.
					case eInputOpState.Error:
						break;
					default:
						pen = whitePen;
						dc.DrawLine(pen, rectPPS.Left, rectPPS.Top + rectPPS.Height / 2, rectPPS.Right, rectPPS.Top + rectPPS.Height / 2);
						dc.DrawLine(pen, rectPPS.Right, rectPPS.Top + rectPPS.Height / 2, rectPPS.Right, rectCesium.Bottom);					
						dc.DrawImage(imgInput[2], rectPPS.Left, rectPPS.Top + 4, 18, 18);
						break;
				}
			}
		}

		/// <summary>
		/// Draws the clock box and image, then a state caption 35 px above the image top, coloured
		/// green only when the state is Locked.
		/// </summary>
		private void DrawCesiumClock(Graphics dc)
		{
			int left = 160;
			int top = 100;

			// The box is filled before the image so the image sits on top of it.
			dc.FillRectangle(LightGrayBrush, rectCesium);
			dc.DrawImage(imgCesium, left, top, imgCesium.Width, imgCesium.Height);
	
			// With no communication only a white "?" is drawn, at (145, 65).
			if (!mib.IsCommunicationOK())
			{
				dc.DrawString("?", Arial10Font, whiteBrush, left - 15, top - 35);
				return;
			}

            Model3230B model = mib.Model as Model3230B;
                
			string sState;
			// Warmup, Locked and StandBy get their own captions; every other boot state shows
			// "Unknown".
			switch (model.GetBootState())
			{
				case eBootState.Warmup:
					sState = "Warm Up";
					break;
				case eBootState.Locked:
					sState = "Locked";
					break;
				case eBootState.StandBy:
					sState = "Standby";
					break;
				default:
					sState = "Unknown";
					break;
			}
            SolidBrush brush;
            // The same Locked-or-not choice sets the colour of the output link line in
            // DrawOutputs.
            if (model.GetBootState() == eBootState.Locked)
                brush = greenYellowBrush;
            else
                brush = redBrush;
            dc.DrawString(sState, Arial10Font, brush, left - 15, top - 35);
            // The state machine string goes on a second line at y 85. It appears only for a user
            // mode other than None and when that string is not "LOCKED".
            if (mib.UserMode != eUserMode.None && model.StateMachine != "LOCKED")
                dc.DrawString(model.StateMachine, Arial8Font, brush, left - 15, top - 15);
		}

		/// <summary>
		/// Draws seven rows 30 px apart: outputs 1 to 3 and then OIU slots 1 to 4. Each row has a
		/// line from x 350 to x 480 and an icon at x 380. A link from the clock box and a vertical
		/// bus at x 350 join the rows.
		/// </summary>
		protected void DrawOutputs(Graphics dc)
		{
			// Row pitch; it must match the height used for rectOutput in the constructor, or
			// clicks will miss the rows.
			int height = 30;

			eOnOff squelch = eOnOff.On;
			eOutputState oupState = eOutputState.Ok;
			// Rows 0 to 2 show outputs 1 to 3 (i + 1).
			for (int i = 0; i < 3; i++)
			{
				if (!mib.IsCommunicationOK())
				{
					// Line y is the icon's vertical centre. For example, row 1 uses 57 + h/2 + 30,
					// where h is the height of imgOutput[0].
					int yOut = 57 + imgOutput[0].Height / 2 + i * height;
					dc.DrawLine(whitePen, 350, yOut, 480, yOut);
					dc.DrawImage(imgOutput[2], 380, 57 + i * height, imgOutput[2].Width, imgOutput[2].Height);
				}
				else
				{
					mib.Model.InOut.GetOutputSquelch(i + 1, out squelch);
					mib.Model.InOut.GetOutputState(i + 1, out oupState);
					Image img;
					// Squelch On wins over the output state: the row is drawn gray with image 3
					// whatever the state is.
					if (squelch == eOnOff.On)
					{
						dc.DrawLine(grayPen, 350, 57 + imgOutput[0].Height / 2 + i * height, 480, 57 + imgOutput[0].Height / 2 + i * height);
						img = imgOutput[3];
					}
					else
					{
						switch (oupState)
						{
							case eOutputState.Ok:
								dc.DrawLine(greenYellowPen, 350, 57 + imgOutput[0].Height / 2 + i * height, 480, 57 + imgOutput[0].Height / 2 + i * height);
								img = imgOutput[0];
								break;
							case eOutputState.Invalid:
								dc.DrawLine(redPen, 350, 57 + imgOutput[0].Height / 2 + i * height, 480, 57 + imgOutput[0].Height / 2 + i * height);
								img = imgOutput[1];
								break;
							default:
								dc.DrawLine(whitePen, 350, 57 + imgOutput[0].Height / 2 + i * height, 480, 57 + imgOutput[0].Height / 2 + i * height);
								img = imgOutput[2];
								break;
						}
					}

					dc.DrawImage(img, 380, 57 + i * height, img.Width, img.Height);
				}
			}
            
			// Display OIU information
			for (int i = 3; i < 7; i++)
			{
				// Rows 3 to 6 show OIU slots 1 to 4 through i - 2; for example, row 5 reads
				// GetOIU(3).
				int yOut = 57 + imgOutput[0].Height / 2 + i * height;
				if (!mib.IsCommunicationOK())
				{
					dc.DrawLine(whitePen, 350, yOut, 480, yOut);
					dc.DrawImage(imgOutput[2], 380, 57 + i * height, imgOutput[2].Width, imgOutput[2].Height);
				}
				else
				{
					OIU oiu = mib.GetOIU(i - 2);
					eOIUCardType cardType = oiu.CardType;
					Image img;
					// DL is checked before the alarm, so a DL card is drawn gray with image 3 even
					// when its card alarm is set.
					if (cardType == eOIUCardType.DL)
					{
						dc.DrawLine(grayPen, 350, yOut, 480, yOut);
						img = imgOutput[3];
					}
					else if (oiu.CardAlarm)
					{
						dc.DrawLine(redPen, 350, yOut, 480, yOut);
						img = imgOutput[1];
					}
					else
					{
						dc.DrawLine(greenYellowPen, 350, yOut, 480, yOut);
						img = imgOutput[0];
					}

					// Draw image
					dc.DrawImage(img, 380, 57 + i * height, img.Width, img.Height);

					// Set type
					Label typeLbl = null;
					// Picks the type label beside the row, from labelOIU1 for row 3 to labelOIU4
					// for row 6.
					switch (i)
					{
						case 3:
							typeLbl = labelOIU1;
							break;
						case 4:
							typeLbl = labelOIU2;
							break;
						case 5:
							typeLbl = labelOIU3;
							break;
						case 6:
							typeLbl = labelOIU4;
							break;
					}
					// The label shows the card type; any unlisted type, including Na, gives an
					// empty label. The labels change only while communication is up, so they keep
					// their last text during a communication loss.
					switch (cardType)
					{
						case eOIUCardType.CC_64K:
							typeLbl.Text = "64 kbit/s";
							break;
						case eOIUCardType.E1:
							typeLbl.Text = "E1";
							break;
						case eOIUCardType.MHZ_1000K:
							typeLbl.Text = "1 MHz";
							break;
						case eOIUCardType.MHZ_10M:
							typeLbl.Text = "10 MHz";
							break;
						case eOIUCardType.MHZ_1544K:
							typeLbl.Text = "1.544 MHz";
							break;
						case eOIUCardType.MHZ_2048K:
							typeLbl.Text = "2.048 MHz";
							break;
						case eOIUCardType.MHZ_5000K:
							typeLbl.Text = "5 MHz";
							break;
						case eOIUCardType.RTU_E1:
							typeLbl.Text = "RTU-E1";
							break;
						case eOIUCardType.RTU_T1:
							typeLbl.Text = "RTU-T1";
							break;
						case eOIUCardType.T1:
							typeLbl.Text = "T1";
							break;
						case eOIUCardType.TOD:
							typeLbl.Text = "TOD";
							break;
						case eOIUCardType.DL:
							typeLbl.Text = "DL";
							break;
						default:
							typeLbl.Text = "";
							break;
					}
				}
			}

			// Link between Output and Cesium
			Pen linkPen;
			// The link is white with no communication; otherwise it is green when Locked and red
			// for any other boot state.
			if (!mib.IsCommunicationOK())
				linkPen = whitePen;
			else
			{
                Model3230B model = mib.Model as Model3230B;
                if (model.GetBootState() == eBootState.Locked)
                    linkPen = greenYellowPen;
				else
					linkPen = redPen;
			}
			// Horizontal link at y 124, from the clock box's right edge to the bus at x 350.
			dc.DrawLine(linkPen, rectCesium.Right, 124, 350, 124);
            // Despite the x names, these are y values. The bus runs at x 350 from y 244 (94 + 5 *
            // 30) up to row 0's centre, 57 + h/2.
            int xIn = 57 + imgOutput[0].Height / 2;
            int xEnd = 94 + 5 * height;
            dc.DrawLine(linkPen, 350, xEnd, 350, xIn);
		}

		#endregion

		#region Popup

		/// <summary>
		/// Right button only. The PPS rectangle is tested first and returns on a hit. Otherwise
		/// each row rectangle is tested: rows 0 and 1 open the squelch popup, row 2 the output
		/// popup, and rows 3 to 6 the OIU popup for slot i - 2.
		/// </summary>
		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				mousePoint.X = e.X;
				mousePoint.Y = e.Y;

				if (rectPPS.Contains(mousePoint))
				{
					ShowPopupPPSInput(mousePoint);
					return;
				}
				for (int i = 0; i < 7; i++)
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
								ShowPopupOutput(i + 1, mousePoint);
								break;
							case 3:
							case 4:
							case 5:
							case 6:
                                ShowPopupOIU(i - 2, mousePoint);
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds a new popup on each click that mirrors the main Inputs menu: Sync,
		/// Enabled/Disabled and the edge polarity. When the input reports Error, no popup is shown.
		/// </summary>
		private void ShowPopupPPSInput(Point mousePoint)
		{
			Model3230B model = mib.Model as Model3230B;
			bool risingEdge = model.PPS.GetInputPolarity();
			eInputOpState oState = eInputOpState.SignalSync;
			model.InOut.GetInputOpState(1, out oState);
			if (oState == eInputOpState.Error)
				return;

			eAdmState admState = eAdmState.Up;
			model.InOut.GetInputAdmState(1, out admState);

			// These items use the same handlers as the main-menu PPS items, so both paths send
			// identical commands.
			ToolStripMenuItem risingEdgeMI = new ToolStripMenuItem("Rising Edge", null, new System.EventHandler(OnPPSInputRisingEdge));
			ToolStripMenuItem fallingEdgeMI = new ToolStripMenuItem("Falling Edge", null, new System.EventHandler(OnPPSInputFallingEdge));
			ToolStripMenuItem enabledMI = new ToolStripMenuItem("Enabled", null, new System.EventHandler(OnPPSInputEnable));
			ToolStripMenuItem disabledMI = new ToolStripMenuItem("Disabled", null, new System.EventHandler(OnPPSInputDisable));

			ToolStripItem[] menuItems = new ToolStripItem[7];
			menuItems[0] = new ToolStripMenuItem("Sync", null, new System.EventHandler(OnPPSInputSync));
			// Sync is enabled only while the input is in SignalSync, the same rule UpdateMenuPPS
			// applies to the main menu.
			if (oState == eInputOpState.SignalSync)
				menuItems[0].Enabled = true;
			else
				menuItems[0].Enabled = false;

			menuItems[1] = new ToolStripSeparator();
			menuItems[2] = enabledMI;
			menuItems[3] = disabledMI;
			menuItems[4] = new ToolStripSeparator();
			menuItems[5] = risingEdgeMI;
			menuItems[6] = fallingEdgeMI;

			// GetInputPolarity returning true means rising edge, here and in UpdateMenuPPS.
			if (risingEdge)
			{
				risingEdgeMI.Checked = true;
				fallingEdgeMI.Checked = false;
			}
			else
			{
				risingEdgeMI.Checked = false;
				fallingEdgeMI.Checked = true;
			}
			if (admState == eAdmState.Down)
			{
				enabledMI.Checked = false;
				disabledMI.Checked = true;
			}
			else
			{
				enabledMI.Checked = true;
				disabledMI.Checked = false;
			}

			// A new ContextMenuStrip is created on every click and shown at the click point in
			// form coordinates.
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.AddRange(menuItems);
			menu.Show(this, mousePoint);
		}

		/// <summary>
		/// Squelch popup for outputs 1 and 2. When the squelch read fails, no popup appears.
		/// </summary>
		private void ShowPopupOutputSinus(int output, Point mousePoint)
		{
			Model3230B model = mib.Model as Model3230B;
			eOnOff onOff = eOnOff.On;
			if (!model.InOut.GetOutputSquelch(output, out onOff))
				return;

			ToolStripMenuItem onMI = new ToolStripMenuItem("Squelch On", null, new System.EventHandler(OnOutputSquelchOn));
			ToolStripMenuItem offMI = new ToolStripMenuItem("Squelch Off", null, new System.EventHandler(OnOutputSquelchOff));

			if (onOff == eOnOff.On)
			{
				onMI.Checked = true;
				offMI.Checked = false;
			}
			else
			{
				onMI.Checked = false;
				offMI.Checked = true;
			}

			ToolStripItem[] menuItems = new ToolStripItem[2];
			menuItems[0] = onMI;
			menuItems[1] = offMI;

			// Tag contains output index
			menuItems[0].Tag = output.ToString();
			// The output number is stored as a string in Tag; OnOutputSquelchOn and
			// OnOutputSquelchOff parse it back.
			menuItems[1].Tag = output.ToString();

			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.AddRange(menuItems);
			menu.Show(this, mousePoint);
		}

		/// <summary>
		/// Like the squelch popup but adds "Details...". That item's handler ignores the Tag and
		/// always opens the output 3 window.
		/// </summary>
		private void ShowPopupOutput(int output, Point mousePoint)
		{
			Model3230B model = mib.Model as Model3230B;
			eOnOff onOff = eOnOff.On;
			if (!model.InOut.GetOutputSquelch(output, out onOff))
				return;

			ToolStripItem[] menuItems = new ToolStripItem[4];
			menuItems[0] = new ToolStripMenuItem("Details...", null, new System.EventHandler(OnOpenOutputTypeDetails));

			ToolStripMenuItem onMI = new ToolStripMenuItem("Squelch On", null, new System.EventHandler(OnOutputSquelchOn));
			ToolStripMenuItem offMI = new ToolStripMenuItem("Squelch Off", null, new System.EventHandler(OnOutputSquelchOff));
			if (onOff == eOnOff.On)
			{
				onMI.Checked = true;
				offMI.Checked = false;
			}
			else
			{
				onMI.Checked = false;
				offMI.Checked = true;
			}

			menuItems[1] = new ToolStripSeparator();
			menuItems[2] = onMI;
			menuItems[3] = offMI;

			// Tag contains output index
			menuItems[0].Tag = output.ToString();
			menuItems[2].Tag = output.ToString();
			menuItems[3].Tag = output.ToString();

			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.AddRange(menuItems);
			menu.Show(this, mousePoint);
		}

		/// <summary>
		/// output is the OIU slot number 1 to 4. An empty slot (Na) shows no popup.
		/// </summary>
		private void ShowPopupOIU(int output, Point mousePoint)
		{
			if (mib.GetOIU(output).CardType == eOIUCardType.Na)
				return;

			ToolStripItem[] menuItems = new ToolStripItem[1];
			menuItems[0] = new ToolStripMenuItem("Details...", null, new System.EventHandler(OnOIUDetails));

			// Tag contains input/output index
			menuItems[0].Tag = output.ToString();

			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.AddRange(menuItems);
			menu.Show(this, mousePoint);
		}

		/// <summary>
		/// Always syncs input 1. On error it returns before the success box; on success it shows an
		/// information box captioned with StrMsg.AppName.
		/// </summary>
		private void OnPPSInputSync(object sender, System.EventArgs e)
		{
			if (!(sender is ToolStripMenuItem))
				return;

			Cursor.Current = Cursors.WaitCursor;
			CmdResult cmdRs = mib.SyncPPSOnInput(1);
			if (cmdRs.HasError())
			{
				Cursor.Current = Cursors.Default;
				ShowMessageBox(cmdRs.Message,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return;
			}

			Cursor.Current = Cursors.Default;
			MessageBox.Show("Sync on PPS Input Successfull !", StrMsg.AppName,
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// true selects rising edge. UpdateMenuPPS runs even after an error, so the check marks
		/// show whatever mib now reports.
		/// </summary>
		private void OnPPSInputRisingEdge(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			CmdResult cmdRs = mib.SendPPSInputPolarity(true);
			if (cmdRs.HasError())
			{
				Cursor.Current = Cursors.Default;
				ShowMessageBox(cmdRs.Message,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			Cursor.Current = Cursors.Default;
			UpdateMenuPPS();
		}

		private void OnPPSInputFallingEdge(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			CmdResult cmdRs = mib.SendPPSInputPolarity(false);
			if (cmdRs.HasError())
			{
				Cursor.Current = Cursors.Default;
				ShowMessageBox(cmdRs.Message,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			Cursor.Current = Cursors.Default;
			UpdateMenuPPS();
		}

		/// <summary>
		/// Sets input 1 administratively Up, then refreshes the PPS menu whatever the command
		/// result was.
		/// </summary>
		private void OnPPSInputEnable(object sender, System.EventArgs e)
		{
			if (!(sender is ToolStripMenuItem))
				return;

			Cursor.Current = Cursors.WaitCursor;
			CmdResult cmdRs = mib.SendAdmState(1, eAdmState.Up);
			if (cmdRs.HasError())
			{
				Cursor.Current = Cursors.Default;
				ShowMessageBox(cmdRs.Message,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			Cursor.Current = Cursors.Default;
			UpdateMenuPPS();
		}

		/// <summary>
		/// Sets input 1 administratively Down; DrawPPSInput then draws it gray.
		/// </summary>
		private void OnPPSInputDisable(object sender, System.EventArgs e)
		{
			if (!(sender is ToolStripMenuItem))
				return;

			Cursor.Current = Cursors.WaitCursor;
			CmdResult cmdRs = mib.SendAdmState(1, eAdmState.Down);
			if (cmdRs.HasError())
			{
				Cursor.Current = Cursors.Default;
				ShowMessageBox(cmdRs.Message,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			Cursor.Current = Cursors.Default;
			UpdateMenuPPS();
		}

		/// <summary>
		/// Called from UpdateView and after every PPS command, so the main menu tracks the state
		/// held by mib.
		/// </summary>
		private void UpdateMenuPPS()
		{
			Model3230B model = mib.Model as Model3230B;

			// Sync on PPS1
			eInputOpState oState = eInputOpState.SignalSync;
			// The read results are ignored; the outputs feed the menu rules below.
			model.InOut.GetInputOpState(1, out oState);
			eAdmState admState = eAdmState.Up;
			model.InOut.GetInputAdmState(1, out admState);
			if (oState == eInputOpState.SignalSync)
				syncOnPPS1ToolStripMenuItem1.Enabled = true;
			else
				syncOnPPS1ToolStripMenuItem1.Enabled = false;

			// PPS
			if(oState == eInputOpState.Error)
			{
				// In the Error state the whole PPS submenu is hidden and both enable checks are
				// cleared; the edge items stay visible.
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
				if (admState == eAdmState.Down)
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

			// Rising and falling edge PPS 1
			if (model.PPS.GetInputPolarity())
			{
				risingEdgePPSInputToolStripMenuItem.Checked = true;
				fallingEdgePPSInputToolStripMenuItem.Checked = false;
			}
			else
			{
				risingEdgePPSInputToolStripMenuItem.Checked = false;
				fallingEdgePPSInputToolStripMenuItem.Checked = true;
			}
		}

		/// <summary>
		/// Opens the single window for output 3, titled "1 PPS Details"; the false argument is
		/// passed through as given.
		/// </summary>
		private void OnOpenOutputTypeDetails(object sender, System.EventArgs e)
		{
			if (!(sender is ToolStripMenuItem))
				return;

			int key = eWindowCesium5585Key.OUTPUT_3_TYPE_DETAILS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{				
				form = new OutputTypeDetails(3, "1 PPS Details", false, mib);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// Sends the same command as OnPPSInputRisingEdge but does not refresh the PPS menu
		/// afterwards.
		/// </summary>
		private void OnInputPPSRisingEdge(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
            CmdResult cmdRs = mib.SendPPSInputPolarity(true);
			if (cmdRs.HasError())
			{
				Cursor.Current = Cursors.Default;
				ShowMessageBox(cmdRs.Message,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Falling-edge counterpart of the method above, also without a menu refresh.
		/// </summary>
		private void OnInputPPSFallingEdge(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
            CmdResult cmdRs = mib.SendPPSInputPolarity(false);
			if (cmdRs.HasError())
			{
				Cursor.Current = Cursors.Default;
				ShowMessageBox(cmdRs.Message,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Opens or raises the accuracy window.
		/// </summary>
		private void OnOpenAccuracyDetails(object sender, System.EventArgs e)
		{
			int key = eWindowCesium5585Key.ACCURACY_DETAILS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new AccuracyDetails("Accuracy Details", mib);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// Opens or raises the monitoring window.
		/// </summary>
		private void OnOpenMonitoring(object sender, System.EventArgs e)
		{
			int key = eWindowCesium5585Key.MONITORING_DETAILS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new MonitoringDetails(mib);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// Every chart handler returns silently when UserMode is None. Chart forms receive parent,
		/// mib and the debug log.
		/// </summary>
		private void OnOpenOvenChart(object sender, System.EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
				return;
			int key = eWindowCesium5585Key.CHART_OVEN_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new ChartOvenForm(parent, mib, debugLog);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		private void OnOpenOcxoChart(object sender, System.EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
				return;
			int key = eWindowCesium5585Key.CHART_OCXO_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new ChartOcxoForm(parent, mib, debugLog);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		private void OnOpenHotWireChart(object sender, System.EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
				return;
			int key = eWindowCesium5585Key.CHART_HOT_WIRE_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new ChartHotWireForm(parent, mib, debugLog);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		private void OnOpenDROChart(object sender, System.EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
				return;
			int key = eWindowCesium5585Key.CHART_DRO_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new ChartDROForm(parent, mib, debugLog);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// Backs the "PSU Status" graph item.
		/// </summary>
		private void OnOpenPSUStatusChart(object sender, System.EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
				return;
			int key = eWindowCesium5585Key.CHART_PSU_STATUS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new ChartPSUStatusForm(parent, mib, debugLog);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		private void OnOpenDSPFlagChart(object sender, System.EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
				return;
			int key = eWindowCesium5585Key.CHART_DSP_FLAG_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new ChartDSPFlagForm(parent, mib, debugLog);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// Backs the graph item labelled "Allan Deviation".
		/// </summary>
		private void OnOpenAdevChart(object sender, System.EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
				return;
			int key = eWindowCesium5585Key.CHART_ADEV_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new ChartAdevForm(parent, mib, debugLog);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		private void OnOpenZkChart(object sender, System.EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
				return;
			int key = eWindowCesium5585Key.CHART_ZK_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new ChartZkForm(parent, mib, debugLog);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		private void OnOpenYkChart(object sender, System.EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
				return;
			int key = eWindowCesium5585Key.CHART_YK_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new ChartYkForm(parent, mib, debugLog);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		private void OnOpenBatteryChart(object sender, System.EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
				return;
			int key = eWindowCesium5585Key.CHART_BATTERY_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new ChartBatteryForm(parent, mib, debugLog);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		private void OnOpenIonPumpChart(object sender, System.EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
				return;
			int key = eWindowCesium5585Key.CHART_ION_PUMP_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new ChartIonPumpForm(parent, mib, debugLog);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// Shares the wait window and thread with OnRestartWarm. Here the thread argument is false,
		/// which makes it call SendStandby.
		/// </summary>
		private void OnStandby(object sender, System.EventArgs e)
		{
			if (waitForm != null)
				return;

			// Ask confirmation
			if (ShowMessageBox("Are you sure to set the Standby mode ?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				return;

			waitForm = new WaitForm("Switching Cesium Clock in Standby mode, please wait...");
			waitForm.Show();
			Cursor.Current = Cursors.WaitCursor;

			Thread th = new Thread(OnThreadShowWait);
			th.Start(false);
		}

		/// <summary>
		/// The Tag gives the slot number 1 to 4, and any other value returns. The slot picks a
		/// window key, and the card type picks the form; for example, Tag "3" with an E1 card opens
		/// "OIU-E1 3 Details". When a window for that key is already open, it is raised even if the
		/// card type has changed since.
		/// </summary>
		private void OnOIUDetails(object sender, System.EventArgs e)
		{
			int output = 0;
			ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
			if (menuItem == null)
				return;
			if (!MibConvert.ConvertToInt(menuItem.Tag.ToString(), out output))
				return;
			int key;
			switch (output)
			{
				case 1:
					key = eWindowCesium5585Key.OIU_1_DETAILS_KEY.GetHashCode();
					break;
				case 2:
					key = eWindowCesium5585Key.OIU_2_DETAILS_KEY.GetHashCode();
					break;
				case 3:
					key = eWindowCesium5585Key.OIU_3_DETAILS_KEY.GetHashCode();
					break;
				case 4:
					key = eWindowCesium5585Key.OIU_4_DETAILS_KEY.GetHashCode();
					break;
				default:
					return;
			}
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				// Depending of card type
				switch (mib.GetOIU(output).CardType)
				{
					// The TOD, RTU-E1, RTU-T1, DL and Na types have no details form and fall
					// through to the default, which returns.
					case eOIUCardType.CC_64K:
						form = new OIUCCDetailsForm(string.Format("OIU-CC {0} Details", output), output, mib);
						break;
					case eOIUCardType.E1:
						form = new OIUE1DetailsForm(string.Format("OIU-E1 {0} Details", output), output, mib);
						break;
					case eOIUCardType.T1:
						form = new OIUT1DetailsForm(string.Format("OIU-T1 {0} Details", output), output, mib);
						break;
					case eOIUCardType.MHZ_1000K:
						form = new OIUMHzDetailsForm(string.Format("OIU 1 MHz {0} Details", output), output, mib);
						break;
					case eOIUCardType.MHZ_10M:
						form = new OIUMHzDetailsForm(string.Format("OIU 10 MHz {0} Details", output), output, mib);
						break;
					case eOIUCardType.MHZ_1544K:
						form = new OIUMHzDetailsForm(string.Format("OIU 1.544 MHz {0} Details", output), output, mib);
						break;
					case eOIUCardType.MHZ_2048K:
						form = new OIUMHzDetailsForm(string.Format("OIU 2.048 MHz {0} Details", output), output, mib);
						break;
					case eOIUCardType.MHZ_5000K:
						form = new OIUMHzDetailsForm(string.Format("OIU 5 MHz {0} Details", output), output, mib);
						break;
					default:
						return;
				}
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// Opens or raises the local time window.
		/// </summary>
		private void OnLocalTime(object sender, System.EventArgs e)
		{
			int key = eWindowCesium5585Key.LOCAL_TIME_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new LocalTimeDetails(mib);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// Same user-mode gate as the other charts.
		/// </summary>
		private void OnOpenGainChart(object sender, System.EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
				return;
			int key = eWindowCesium5585Key.CHART_GAIN_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new ChartGainForm(parent, mib, debugLog);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		private void OnOpenAlarmsChart(object sender, System.EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
				return;
			int key = eWindowCesium5585Key.CHART_ALARMS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null)
			{
				form = new ChartAlarmsForm(parent, mib, debugLog);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// The target file is chosen first and the settings second; cancelling either dialog writes
		/// nothing.
		/// </summary>
		private void OnExportSettings(object sender, System.EventArgs e)
		{
			using (SaveFileDialog saveFileDlg = new SaveFileDialog())
			{
				saveFileDlg.CheckFileExists = false;
				saveFileDlg.CheckPathExists = true;
				saveFileDlg.RestoreDirectory = true;
				saveFileDlg.DefaultExt = "bin";
				saveFileDlg.FileName = "Settings.bin";
				saveFileDlg.Filter = "bin files (*.bin)|*.bin";
				saveFileDlg.FilterIndex = 0;

				// Check filePath has been choose correctly
				if (saveFileDlg.ShowDialog() != DialogResult.OK)
					return;

				// The export dialog is disposed when this block ends, so the Settings list is read
				// inside it.
				using (SettingsExportForm exportForm = new SettingsExportForm(mib))
				{
					if (exportForm.ShowDialog() == DialogResult.OK)
					{
						// Export binary file with chosen properties
						List<byte[]> settings = exportForm.Settings;
						try
						{
							// StreamWriter(path) creates or overwrites the file.
							// BinaryWriter.Write(byte[]) writes only the raw bytes, so the blocks
							// are concatenated with no length or separator. Disposing the writer
							// closes the file.
							using (BinaryWriter bw = new BinaryWriter(new StreamWriter(saveFileDlg.FileName).BaseStream))
							{
								for (int i = 0; i < settings.Count; i++)
									bw.Write(settings[i]);
							}
							MessageBox.Show("Settings file successfully saved !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						catch (Exception ex)
						{
							// Any exception is logged with a stack trace, and a generic error box
							// is shown.
							AddDebugLog(ex.Message, Environment.StackTrace);
							MessageBox.Show("Error when saving settings file !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
		}

		#endregion

		#region Delegates

		/// <summary>
		/// Signatures match CloseWaitForm and UpdateView so those methods can be passed to
		/// BeginInvoke.
		/// </summary>
		private delegate void DelCloseWaitForm();
		private delegate void DelUpdateView(object sender, EventArgs e);

		#endregion Delegates

		#region Dispose and code generated by Windows Form designer

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes only the component container. The static pens, brushes and fonts are shared
			// by all instances and are not released here.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelAlarms = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.ngGroup5 = new CYMETRA.NGGroup();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standbyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.localTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buzzerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmMaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accuracyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PPS1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syncOnPPS1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.enabledPPS1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disabledPPS1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.oIU1DetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oIU2DetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oIU3DetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oIU4DetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitoringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.ykToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batteryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ionPumpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.labelOutput1Type = new System.Windows.Forms.Label();
            this.labelOutput2Type = new System.Windows.Forms.Label();
            this.labelOutput3Type = new System.Windows.Forms.Label();
            this.labelOIU1 = new System.Windows.Forms.Label();
            this.labelOIU2 = new System.Windows.Forms.Label();
            this.labelOIU3 = new System.Windows.Forms.Label();
            this.labelPPSInput1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelOIU4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelAlarms.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAlarms
            // 
            this.panelAlarms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.panelAlarms.Controls.Add(this.label3);
            this.panelAlarms.Controls.Add(this.label2);
            this.panelAlarms.Controls.Add(this.label1);
            this.panelAlarms.Controls.Add(this.label13);
            this.panelAlarms.Location = new System.Drawing.Point(16, 285);
            this.panelAlarms.Name = "panelAlarms";
            this.panelAlarms.Size = new System.Drawing.Size(103, 88);
            this.panelAlarms.TabIndex = 66;
            this.panelAlarms.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintAlarms);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Warning";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Minor";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Major";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 4);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(38, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "Critical";
            // 
            // ngGroup5
            // 
            this.ngGroup5.Highlight = false;
            this.ngGroup5.Location = new System.Drawing.Point(14, 263);
            this.ngGroup5.Name = "ngGroup5";
            this.ngGroup5.Size = new System.Drawing.Size(107, 114);
            this.ngGroup5.Small = false;
            this.ngGroup5.State = CYMETRA.CtrlState.Normal;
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
            this.localTimeToolStripMenuItem,
            this.buzzerToolStripMenuItem,
            this.alarmMaskToolStripMenuItem,
            this.accuracyToolStripMenuItem,
            this.inputsToolStripMenuItem,
            this.outputToolStripMenuItem,
            this.monitoringToolStripMenuItem,
            this.toolStripMenuItem4,
            this.settingsToolStripMenuItem});
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Size = new System.Drawing.Size(93, 20);
            this.configurationToolStripMenuItem.Text = "Configuration";
            // 
            // restartToolStripMenuItem
            // 
            this.restartToolStripMenuItem.Name = "restartToolStripMenuItem";
            this.restartToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.restartToolStripMenuItem.Text = "Restart";
            this.restartToolStripMenuItem.Click += new System.EventHandler(this.OnRestartWarm);
            // 
            // standbyToolStripMenuItem
            // 
            this.standbyToolStripMenuItem.Name = "standbyToolStripMenuItem";
            this.standbyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.standbyToolStripMenuItem.Text = "Standby";
            this.standbyToolStripMenuItem.Click += new System.EventHandler(this.OnStandby);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
            // 
            // localTimeToolStripMenuItem
            // 
            this.localTimeToolStripMenuItem.Name = "localTimeToolStripMenuItem";
            this.localTimeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.localTimeToolStripMenuItem.Text = "Local Time...";
            this.localTimeToolStripMenuItem.Click += new System.EventHandler(this.OnLocalTime);
            // 
            // buzzerToolStripMenuItem
            // 
            this.buzzerToolStripMenuItem.Name = "buzzerToolStripMenuItem";
            this.buzzerToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.buzzerToolStripMenuItem.Text = "Buzzer...";
            this.buzzerToolStripMenuItem.Click += new System.EventHandler(this.OnBuzzerDetails);
            // 
            // alarmMaskToolStripMenuItem
            // 
            this.alarmMaskToolStripMenuItem.Name = "alarmMaskToolStripMenuItem";
            this.alarmMaskToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.alarmMaskToolStripMenuItem.Text = "Alarm Mask...";
            this.alarmMaskToolStripMenuItem.Click += new System.EventHandler(this.OnOpenAlarmMaskDetails);
            // 
            // accuracyToolStripMenuItem
            // 
            this.accuracyToolStripMenuItem.Name = "accuracyToolStripMenuItem";
            this.accuracyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.accuracyToolStripMenuItem.Text = "Accuracy...";
            this.accuracyToolStripMenuItem.Click += new System.EventHandler(this.OnOpenAccuracyDetails);
            // 
            // inputsToolStripMenuItem
            // 
            this.inputsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PPS1ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.risingEdgePPSInputToolStripMenuItem,
            this.fallingEdgePPSInputToolStripMenuItem});
            this.inputsToolStripMenuItem.Name = "inputsToolStripMenuItem";
            this.inputsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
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
            this.PPS1ToolStripMenuItem.Text = "PPS";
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
            this.oIU1DetailsToolStripMenuItem,
            this.oIU2DetailsToolStripMenuItem,
            this.oIU3DetailsToolStripMenuItem,
            this.oIU4DetailsToolStripMenuItem});
            this.outputToolStripMenuItem.Name = "outputToolStripMenuItem";
            this.outputToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.outputToolStripMenuItem.Text = "Outputs";
            // 
            // mHzToolStripMenuItem
            // 
            this.mHzToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.squelchOn10MHzMenuItem,
            this.squelchOff10MHzMenuItem});
            this.mHzToolStripMenuItem.Name = "mHzToolStripMenuItem";
            this.mHzToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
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
            this.mHzToolStripMenuItem1.Size = new System.Drawing.Size(150, 22);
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
            this.output3ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.output3ToolStripMenuItem.Tag = "3";
            this.output3ToolStripMenuItem.Text = "1 PPS...";
            this.output3ToolStripMenuItem.Click += new System.EventHandler(this.OnOpenOutputTypeDetails);
            // 
            // oIU1DetailsToolStripMenuItem
            // 
            this.oIU1DetailsToolStripMenuItem.Name = "oIU1DetailsToolStripMenuItem";
            this.oIU1DetailsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.oIU1DetailsToolStripMenuItem.Tag = "1";
            this.oIU1DetailsToolStripMenuItem.Text = "OIU 1 Details...";
            this.oIU1DetailsToolStripMenuItem.Click += new System.EventHandler(this.OnOIUDetails);
            // 
            // oIU2DetailsToolStripMenuItem
            // 
            this.oIU2DetailsToolStripMenuItem.Name = "oIU2DetailsToolStripMenuItem";
            this.oIU2DetailsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.oIU2DetailsToolStripMenuItem.Tag = "2";
            this.oIU2DetailsToolStripMenuItem.Text = "OIU 2 Details...";
            this.oIU2DetailsToolStripMenuItem.Click += new System.EventHandler(this.OnOIUDetails);
            // 
            // oIU3DetailsToolStripMenuItem
            // 
            this.oIU3DetailsToolStripMenuItem.Name = "oIU3DetailsToolStripMenuItem";
            this.oIU3DetailsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.oIU3DetailsToolStripMenuItem.Tag = "3";
            this.oIU3DetailsToolStripMenuItem.Text = "OIU 3 Details...";
            this.oIU3DetailsToolStripMenuItem.Click += new System.EventHandler(this.OnOIUDetails);
            // 
            // oIU4DetailsToolStripMenuItem
            // 
            this.oIU4DetailsToolStripMenuItem.Name = "oIU4DetailsToolStripMenuItem";
            this.oIU4DetailsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.oIU4DetailsToolStripMenuItem.Tag = "4";
            this.oIU4DetailsToolStripMenuItem.Text = "OIU 4 Details...";
            this.oIU4DetailsToolStripMenuItem.Click += new System.EventHandler(this.OnOIUDetails);
            // 
            // monitoringToolStripMenuItem
            // 
            this.monitoringToolStripMenuItem.Name = "monitoringToolStripMenuItem";
            this.monitoringToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.monitoringToolStripMenuItem.Text = "Monitoring...";
            this.monitoringToolStripMenuItem.Click += new System.EventHandler(this.OnOpenMonitoring);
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
            this.ykToolStripMenuItem,
            this.batteryToolStripMenuItem,
            this.ionPumpToolStripMenuItem,
            this.gainToolStripMenuItem,
            this.alarmsToolStripMenuItem});
            this.graphsToolStripMenuItem.Name = "graphsToolStripMenuItem";
            this.graphsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.graphsToolStripMenuItem.Text = "Graphs";
            // 
            // ovenToolStripMenuItem
            // 
            this.ovenToolStripMenuItem.Name = "ovenToolStripMenuItem";
            this.ovenToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.ovenToolStripMenuItem.Text = "Oven";
            this.ovenToolStripMenuItem.Click += new System.EventHandler(this.OnOpenOvenChart);
            // 
            // oCXOToolStripMenuItem
            // 
            this.oCXOToolStripMenuItem.Name = "oCXOToolStripMenuItem";
            this.oCXOToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.oCXOToolStripMenuItem.Text = "OCXO";
            this.oCXOToolStripMenuItem.Click += new System.EventHandler(this.OnOpenOcxoChart);
            // 
            // hotWireToolStripMenuItem
            // 
            this.hotWireToolStripMenuItem.Name = "hotWireToolStripMenuItem";
            this.hotWireToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.hotWireToolStripMenuItem.Text = "Hot Wire";
            this.hotWireToolStripMenuItem.Click += new System.EventHandler(this.OnOpenHotWireChart);
            // 
            // dROToolStripMenuItem
            // 
            this.dROToolStripMenuItem.Name = "dROToolStripMenuItem";
            this.dROToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.dROToolStripMenuItem.Text = "DRO";
            this.dROToolStripMenuItem.Click += new System.EventHandler(this.OnOpenDROChart);
            // 
            // pSUToolStripMenuItem
            // 
            this.pSUToolStripMenuItem.Name = "pSUToolStripMenuItem";
            this.pSUToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.pSUToolStripMenuItem.Text = "PSU Status";
            this.pSUToolStripMenuItem.Click += new System.EventHandler(this.OnOpenPSUStatusChart);
            // 
            // dSPFlagToolStripMenuItem
            // 
            this.dSPFlagToolStripMenuItem.Name = "dSPFlagToolStripMenuItem";
            this.dSPFlagToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.dSPFlagToolStripMenuItem.Text = "DSP Flag";
            this.dSPFlagToolStripMenuItem.Click += new System.EventHandler(this.OnOpenDSPFlagChart);
            // 
            // stabilitiesToolStripMenuItem
            // 
            this.stabilitiesToolStripMenuItem.Name = "stabilitiesToolStripMenuItem";
            this.stabilitiesToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.stabilitiesToolStripMenuItem.Text = "Allan Deviation";
            this.stabilitiesToolStripMenuItem.Click += new System.EventHandler(this.OnOpenAdevChart);
            // 
            // zkToolStripMenuItem
            // 
            this.zkToolStripMenuItem.Name = "zkToolStripMenuItem";
            this.zkToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.zkToolStripMenuItem.Text = "Zk";
            this.zkToolStripMenuItem.Click += new System.EventHandler(this.OnOpenZkChart);
            // 
            // ykToolStripMenuItem
            // 
            this.ykToolStripMenuItem.Name = "ykToolStripMenuItem";
            this.ykToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.ykToolStripMenuItem.Text = "Yk";
            this.ykToolStripMenuItem.Click += new System.EventHandler(this.OnOpenYkChart);
            // 
            // batteryToolStripMenuItem
            // 
            this.batteryToolStripMenuItem.Name = "batteryToolStripMenuItem";
            this.batteryToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.batteryToolStripMenuItem.Text = "Battery";
            this.batteryToolStripMenuItem.Click += new System.EventHandler(this.OnOpenBatteryChart);
            // 
            // ionPumpToolStripMenuItem
            // 
            this.ionPumpToolStripMenuItem.Name = "ionPumpToolStripMenuItem";
            this.ionPumpToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.ionPumpToolStripMenuItem.Text = "Ion Pump";
            this.ionPumpToolStripMenuItem.Click += new System.EventHandler(this.OnOpenIonPumpChart);
            // 
            // gainToolStripMenuItem
            // 
            this.gainToolStripMenuItem.Name = "gainToolStripMenuItem";
            this.gainToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.gainToolStripMenuItem.Text = "Gain";
            this.gainToolStripMenuItem.Click += new System.EventHandler(this.OnOpenGainChart);
            // 
            // alarmsToolStripMenuItem
            // 
            this.alarmsToolStripMenuItem.Name = "alarmsToolStripMenuItem";
            this.alarmsToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.alarmsToolStripMenuItem.Text = "Alarms";
            this.alarmsToolStripMenuItem.Click += new System.EventHandler(this.OnOpenAlarmsChart);
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 384);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(523, 22);
            this.statusStrip.TabIndex = 68;
            this.statusStrip.Text = "statusStrip1";
            // 
            // labelOutput1Type
            // 
            this.labelOutput1Type.AutoSize = true;
            this.labelOutput1Type.Location = new System.Drawing.Point(416, 45);
            this.labelOutput1Type.Name = "labelOutput1Type";
            this.labelOutput1Type.Size = new System.Drawing.Size(79, 13);
            this.labelOutput1Type.TabIndex = 76;
            this.labelOutput1Type.Text = "10 MHz (Sinus)";
            // 
            // labelOutput2Type
            // 
            this.labelOutput2Type.AutoSize = true;
            this.labelOutput2Type.Location = new System.Drawing.Point(416, 75);
            this.labelOutput2Type.Name = "labelOutput2Type";
            this.labelOutput2Type.Size = new System.Drawing.Size(73, 13);
            this.labelOutput2Type.TabIndex = 77;
            this.labelOutput2Type.Text = "5 MHz (Sinus)";
            // 
            // labelOutput3Type
            // 
            this.labelOutput3Type.AutoSize = true;
            this.labelOutput3Type.Location = new System.Drawing.Point(416, 105);
            this.labelOutput3Type.Name = "labelOutput3Type";
            this.labelOutput3Type.Size = new System.Drawing.Size(37, 13);
            this.labelOutput3Type.TabIndex = 78;
            this.labelOutput3Type.Text = "1 PPS";
            // 
            // labelOIU1
            // 
            this.labelOIU1.AutoSize = true;
            this.labelOIU1.Location = new System.Drawing.Point(416, 135);
            this.labelOIU1.Name = "labelOIU1";
            this.labelOIU1.Size = new System.Drawing.Size(10, 13);
            this.labelOIU1.TabIndex = 79;
            this.labelOIU1.Text = "-";
            // 
            // labelOIU2
            // 
            this.labelOIU2.AutoSize = true;
            this.labelOIU2.Location = new System.Drawing.Point(416, 165);
            this.labelOIU2.Name = "labelOIU2";
            this.labelOIU2.Size = new System.Drawing.Size(10, 13);
            this.labelOIU2.TabIndex = 80;
            this.labelOIU2.Text = "-";
            // 
            // labelOIU3
            // 
            this.labelOIU3.AutoSize = true;
            this.labelOIU3.Location = new System.Drawing.Point(416, 195);
            this.labelOIU3.Name = "labelOIU3";
            this.labelOIU3.Size = new System.Drawing.Size(10, 13);
            this.labelOIU3.TabIndex = 81;
            this.labelOIU3.Text = "-";
            // 
            // labelPPSInput1
            // 
            this.labelPPSInput1.AutoSize = true;
            this.labelPPSInput1.Location = new System.Drawing.Point(60, 190);
            this.labelPPSInput1.Name = "labelPPSInput1";
            this.labelPPSInput1.Size = new System.Drawing.Size(28, 13);
            this.labelPPSInput1.TabIndex = 82;
            this.labelPPSInput1.Text = "PPS";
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
            // labelOIU4
            // 
            this.labelOIU4.AutoSize = true;
            this.labelOIU4.Location = new System.Drawing.Point(416, 225);
            this.labelOIU4.Name = "labelOIU4";
            this.labelOIU4.Size = new System.Drawing.Size(10, 13);
            this.labelOIU4.TabIndex = 94;
            this.labelOIU4.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(440, 285);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 95;
            this.label5.Text = "1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(440, 325);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 13);
            this.label6.TabIndex = 96;
            this.label6.Text = "2";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(149, 6);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exportToolStripMenuItem.Text = "Export...";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.OnExportSettings);
            // 
            // Logical5585Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(523, 406);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelOIU4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labelPPSInput1);
            this.Controls.Add(this.labelOIU3);
            this.Controls.Add(this.labelOIU2);
            this.Controls.Add(this.labelOIU1);
            this.Controls.Add(this.labelOutput3Type);
            this.Controls.Add(this.labelOutput2Type);
            this.Controls.Add(this.labelOutput1Type);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.panelAlarms);
            this.Controls.Add(this.ngGroup5);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Logical5585Form";
            this.Text = "Logical View of 3230B";
            this.Load += new System.EventHandler(this.OnLoad);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.panelAlarms.ResumeLayout(false);
            this.panelAlarms.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#endregion
	}
}
