/*
 * Shows a live diagram of a GPS timing unit: it paints the antenna, the GPS input, the tracking
 * mode and two outputs from the model behind an IGPS4530Mib, and fills labels for alarms, date,
 * UTC offset, wait-to-restore and squelch values. OnLoad reads the starting values, subscribes to
 * model events and starts a one-second timer. Event handlers raised off the UI thread re-post
 * themselves through BeginInvoke, then update labels or repaint. The timer drives the blinking
 * alarm LED and the date label. Menus open detail windows held once each in a keyed list window,
 * and OnClosing removes the subscriptions and closes those windows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using CYMETRA;

namespace Logical4530Family
{
	public partial class Logical4530Form : AdvForm
	{
		#region Internal Class
		/// <summary>
		/// Delegate used for Invoke
		/// </summary>
		private delegate void DelHBSQChanged(object sender, HbsqEventArgs e);

		/// <summary>
		/// Delegate used for Invoke
		/// </summary>
		private delegate void DelHistoryChanged(object sender, EventArgs e);

		/// <summary>
		/// Delegate used for Invoke
		/// </summary>
		private delegate void DelUpdateUTCOffset();

		/// <summary>
		/// Delegate used for Invoke
		/// </summary>
		private delegate void DelUpdateView(object sender, EventArgs e);
		
		/// <summary>
		/// Delegate used for Invoke
		/// </summary>
		private delegate void DelWTRChanged(object sender, WtrEventArgs e);
		#endregion
		
		#region Fields
		/// <summary>
		/// Host that receives PluginClosed when the form closes and opens the alarm-event and
		/// inventory plug-ins; when it is null, those calls are replaced by a debug log entry with
		/// the stack trace.
		/// </summary>
		private ICMClientBase parent;
		/// <summary>
		/// Source of all displayed state through mib.Model; a null mib makes OnLoad and OnPaint
		/// return at once.
		/// </summary>
		private IGPS4530Mib mib;
		/// <summary>
		/// Image tables filled by index in the constructor; the Draw methods pick an entry by
		/// state, so the array sizes set there bound the indexes they may use.
		/// </summary>
		private Image[] imgInput;
		private Image[] imgOutput;
		private Image[] imgTracking;
		private Image[] imgAntenna;
		/// <summary>
		/// Keyed registry of child windows, so each detail window exists at most once; entries are
		/// looked up by eWindow4530Key values cast to Int32.
		/// </summary>
		private IListWindow listWindow;
		/// <summary>
		/// LED circle in panelAlarms coordinates, to the right of the "LED :" label, painted by
		/// DrawLedState.
		/// </summary>
		private Rectangle rectOfLed;
		/// <summary>
		/// Delegate instances are created once in the constructor so the event handlers can re-post
		/// themselves with BeginInvoke when they are raised off the UI thread.
		/// </summary>
		private DelWTRChanged dWTRChanged;
		private DelHBSQChanged dHBSQChanged;
		private DelHistoryChanged dHistoryChanged;
		private DelUpdateUTCOffset dUpdateUTCOffset;
		private DelUpdateView dUpdateView;
		#endregion
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent">ICMClientBase object ( parent instance)</param>
		/// <param name="mib">IGPS4530Mib instance </param>
		/// <param name="debugLog">Log class</param>
		/// <param name="windowText">text of the window add after the originale 'windowText' title</param>
		public Logical4530Form(ICMClientBase parent, IGPS4530Mib mib, IDebugLog debugLog, string windowText)
			: base(debugLog)
		{
			// The controls must exist before the title, colours and panels below are changed.
			InitializeComponent();
			
				// The suffix is added only for non-empty text; for example, "X" gives the title
				// "Logical View of 4530 GPS Family [X]".
				if (!String.IsNullOrEmpty(windowText))
			{
				this.Text += " [" + windowText + "]";
			}
			
			this.parent = parent;
			this.mib = mib;
			
			// The LED starts black until the first RefreshLed call in OnLoad picks a brush.
			actualBrushOfLed = blackBrush;
			listWindow = new ListWindow(5);
			
			// Input images
			imgInput = new Image[7];
			// DrawGPSInput draws indexes 0 to 3 of these images, one per input state.
			for (int i = 0; i < 7; i++)
			{
				imgInput[i] = CMResourcesClass.GetInput(i);
			}
			
			// Output images
			imgOutput = new Image[3];
			for (int i = 0; i < 3; i++)
			{
				imgOutput[i] = CMResourcesClass.GetOutput(i);
			}
			
			// Tracking and Antenna images
			imgTracking = new Image[2];
			imgAntenna = new Image[2];
			// As DrawAntenna uses them, index 0 of the antenna pair is the connected image and
			// index 1 the other image; tracking image 0 also sets the size of the tracking box.
			for (int i = 0; i < 2; i++)
			{
				imgTracking[i] = CMResourcesClass.GetTracking(i);
				imgAntenna[i] = CMResourcesClass.GetAntenna(i);
			}
			
			// Led state
			rectOfLed = new Rectangle(55, 5, 14, 14);
			
			// Delegate
			dWTRChanged = OnWTRChanged;
			dHBSQChanged = OnHBSQChanged;
			dHistoryChanged = OnHistoryChanged;
			dUpdateUTCOffset = OnUpdateUTCOffset;
			dUpdateView = OnUpdateView;
			
			// Colors
			panelAlarms.BackColor = Color.FromArgb(180, 197, 207);
			// Panels and their value labels share the light colour that DrawTrackingSystem also
			// fills with, so text blends into its panel; the menu and status strips take a darker
			// shade.
			panelTimeDate.BackColor = Color.FromArgb(180, 197, 207);
			panelHBSQ.BackColor = Color.FromArgb(180, 197, 207);
			panelWTR.BackColor = Color.FromArgb(180, 197, 207);
			labelDate.BackColor = Color.FromArgb(180, 197, 207);
			menuStrip.BackColor = Color.FromArgb(120, 156, 176);
			statusStrip.BackColor = Color.FromArgb(120, 156, 176);
			labelHBSQ.BackColor = Color.FromArgb(180, 197, 207);
			labelRemainingHBSQ.BackColor = Color.FromArgb(180, 197, 207);
			labelWTR.BackColor = Color.FromArgb(180, 197, 207);
			labelRemainingWTR.BackColor = Color.FromArgb(180, 197, 207);
			labelUTCOffset.BackColor = Color.FromArgb(180, 197, 207);
			label11.BackColor = Color.FromArgb(180, 197, 207);
			label1.BackColor = Color.FromArgb(180, 197, 207);
			label2.BackColor = Color.FromArgb(180, 197, 207);
			label5.BackColor = Color.FromArgb(180, 197, 207);
			label6.BackColor = Color.FromArgb(180, 197, 207);
			
			DoubleBuffered = true;
			
			// Get name of assembly
			AsmName = Assembly.GetExecutingAssembly().GetName().Name;
		}
		
		#region Properties
		// GPS image coordinates and dimensions
		private Rectangle rectGPS;

		/// <summary>
		/// IListWindow instance
		/// </summary>
		protected IListWindow ListWindow
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.listWindow;
			}
		}
		#endregion
		
		/// <summary>
		/// Call when the form is closed
		/// </summary>
		/// <param name="sender">generic object</param>
		/// <param name="e">FormClosedEventArgs instance</param>
		private void OnClosed(object sender, FormClosedEventArgs e)
		{
			// Tells the host that this plug-in window is gone; without a host, only a debug entry
			// with the stack is written.
			if (parent == null)
			{
				AddDebugLog("parent == null", Environment.StackTrace);
			}
			else
			{
				parent.PluginClosed(this);
			}
		}
		
		
		/// <summary>
		/// Call when the form is loaded.
		/// </summary>
		/// <param name="sender">sender of this event ( this instance ).</param>
		/// <param name="e">Event associated to this function.</param>
		private void OnLoad(object sender, System.EventArgs e)
		{
			// Without a model nothing is subscribed, filled or started, so the form keeps its
			// designer defaults and the timer never runs.
			if (mib == null)
			{
				return;
			}
			
			// The baud rate item has no click handler and is greyed out here.
			baudRateToolStripMenuItem.Enabled = false;
			
			// GPS image
			rectGPS = new Rectangle(80, 100, 200, 18);
			// rectGPS, set just above, is both the drawing area of the GPS input and the
			// right-click hit area in OnMouseUp; the LED blink phase starts at 0 so the first
			// blinking tick shows the colour.
			indexOfLedState = 0;
			
			// Each subscription here has a matching removal in OnClosing; the handlers may be
			// raised on other threads and marshal themselves to the UI thread.
			mib.Model.AlarmHistory.HistoryChanged += OnHistoryChanged;
			mib.Model.OCX.AddHBSQChangedEventHandler(OnHBSQChanged);
			mib.Model.InOut.AddWTRChangedEventHandler(OnWTRChanged);
			mib.Model.GPS.AddUTCOffsetChangedEventHandler(OnUTCOffsetChanged);
			mib.AddUpdateViewEventHandler(OnUpdateView);
			
			// Alarms
			labelNbActiveAlarms.Text = mib.Model.AlarmHistory.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
			labelNbAlarmLog.Text = mib.Model.AlarmHistory.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);
			
			// HBSQ
			Int32 hbsq = mib.Model.OCX.HBSQ;
			Int32 remainingHbsq = mib.Model.OCX.RemainingHBSQ;
			
			// A value of 0 reads "Disabled"; any other value is shown in minutes, so 30 gives "30
			// min".
			if (hbsq == 0)
			{
				labelHBSQ.Text = "Disabled";
			}
			else
			{
				labelHBSQ.Text = hbsq.ToString(CultureInfo.InvariantCulture) + " min";
			}
			
			// A remaining time is shown only while the operating mode is HOLDOVER; in every other
			// mode the label reads "-".
			if (mib.Model.OCX.OperatingMode == eOperatingMode.HOLDOVER)
			{
				labelRemainingHBSQ.Text = remainingHbsq.ToString(CultureInfo.InvariantCulture) + " min";
			}
			else
			{
				labelRemainingHBSQ.Text = "-";
			}
			
			// WTR
			Int32 wtr = mib.Model.InOut.WTR;
			// A WTR of 0 reads "Disabled"; any other value is shown in seconds, so 60 gives "60
			// sec".
			if (wtr == 0)
			{
				labelWTR.Text = "Disabled";
			}
			else
			{
				labelWTR.Text = wtr.ToString(CultureInfo.InvariantCulture) + " sec";
			}
			
			eInputOpState inputOpState = default(eInputOpState);
			Int32 remainingWtr = 0;
			
			// The remaining WTR countdown is shown only when input 1 reports TEMPORARY_DROPPED and
			// the remaining value can be read; every other outcome, including a failed read of the
			// state, shows "-".
			if (mib.Model.InOut.GetInputOpState(1, out inputOpState))
			{
				if (inputOpState == eInputOpState.TEMPORARY_DROPPED)
				{
					if (mib.Model.InOut.GetRemainingWtr(1, out remainingWtr))
					{
						labelRemainingWTR.Text = remainingWtr.ToString(CultureInfo.InvariantCulture) + " sec";
					}
					else
					{
						labelRemainingWTR.Text = "-";
					}
				}
				else
				{
					labelRemainingWTR.Text = "-";
				}
			}
			else
			{
				labelRemainingWTR.Text = "-";
			}
			
			// Output
			labelOutput1Type.Text = "10 MHz";
			// Both output types are fixed text and are not read from the model.
			labelOutput2Type.Text = "PPS";
			
			// TOD
			eAdmState todState = mib.Model.GPS.TodState;
			// A state that is neither ENABLED nor DISABLED leaves both check marks as the designer
			// set them, unchecked.
			if (todState == eAdmState.ENABLED)
			{
				enableTODToolStripMenuItem.Checked = true;
				disableTODToolStripMenuItem.Checked = false;
			}
			else if (todState == eAdmState.DISABLED)
			{
				enableTODToolStripMenuItem.Checked = false;
				disableTODToolStripMenuItem.Checked = true;
			}
			
			// UTC Offset
			bool sign = mib.Model.GPS.UTCOffsetPositive;
			int hour = mib.Model.GPS.UTCOffsetHour;
			int minute = mib.Model.GPS.UTCOffsetMinute;
			
			// The sign is kept apart from the hour and minute, so positive, 5, 30 formats as "+ 5
			// hr 30 min" and negative, 3, 0 as "- 3 hr 0 min".
			if (sign)
			{
				labelUTCOffset.Text = Utilities.Format("+ {0} hr {1} min", hour, minute);
			}
			else
			{
				labelUTCOffset.Text = Utilities.Format("- {0} hr {1} min", hour, minute);
			}
			
			// Date/Time
			DateTime dt = new DateTime();
			bool dateTimeValid = false;
			mib.Model.GPS.GetDateTime(out dt, out dateTimeValid);
			// The label shows dt in the current culture's default format.
			labelDate.Text = dt.ToString();
			
			DisplaySerialNumber(parent, mib);
			
			// The LED brush is chosen before the timer starts, so the alarms panel shows the
			// model's LED state before the first tick.
			RefreshLed();
			
			// The designer sets the timer interval to 1000 ms; each tick runs OnTimer.
			timer.Start();
		}
		
		/// <summary>
		/// Call when a history event occured on manager.
		/// </summary>
		/// <param name="sender">sender of this event ( this instance ).</param>
		/// <param name="e">EventArgs instance associated to this event.</param>
		private void OnHistoryChanged(object sender, EventArgs e)
		{
			// When the handler is raised off the UI thread, the call is queued to the UI thread
			// with the same arguments and this invocation returns; the queued call then finds
			// InvokeRequired false and updates the counts.
			if (labelNbActiveAlarms.InvokeRequired)
			{
				BeginInvoke(dHistoryChanged, new [] { sender, e });
				return;
			}
			
			// The counts are read fresh from the model rather than taken from the event arguments.
			IAlarmHistory alarmHistory = mib.Model.AlarmHistory;
			labelNbActiveAlarms.Text = alarmHistory.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
			labelNbAlarmLog.Text = alarmHistory.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Call when UTC Offset change
		/// </summary>
		/// <param name="sender">sender of this event ( this instance ).</param>
		/// <param name="e">UtcEventArgs instance associated to this event ( contains data ).</param>
		private void OnUTCOffsetChanged(object sender, UtcEventArgs e)
		{
			// Uses the event's own values and formats them the same way as OnLoad.
			if (e.Sign)
			{
				labelUTCOffset.Text = Utilities.Format("+ {0} hr {1} min", e.Hour, e.Minute);
			}
			else
			{
				labelUTCOffset.Text = Utilities.Format("- {0} hr {1} min", e.Hour, e.Minute);
			}
		}
		
		/// <summary>
		/// Call when a WTR event occured on manager.
		/// </summary>
		/// <param name="sender">sender of this event ( this instance ).</param>
		/// <param name="e">WtrEventArgs instance associated to this event ( contains data ).</param>
		private void OnWTRChanged(object sender, WtrEventArgs e)
		{
			// Same marshalling as OnHistoryChanged, checked on labelWTR.
			if (labelWTR.InvokeRequired)
			{
				BeginInvoke(dWTRChanged, new [] { sender, e });
				return;
			}
			
			Int32 wtr = e.WTR;
			if (wtr == 0)
			{
				labelWTR.Text = "Disabled";
			}
			else
			{
				labelWTR.Text = wtr.ToString(CultureInfo.InvariantCulture) + " sec";
			}
			
			eInputOpState inputOpState = default(eInputOpState);
			
			// Only the first remaining-WTR entry is shown, for input 1; a null or empty array
			// leaves the remaining label unchanged, while the configured WTR above is refreshed in
			// every case.
			if (e.RemainingWTR != null && e.RemainingWTR.Length > 0)
			{
				if (mib.Model.InOut.GetInputOpState(1, out inputOpState))
				{
					if (inputOpState == eInputOpState.TEMPORARY_DROPPED)
					{
						labelRemainingWTR.Text = e.RemainingWTR[0].ToString(CultureInfo.InvariantCulture) + " sec";
					}
					else
					{
						labelRemainingWTR.Text = "-";
					}
				}
				else
				{
					labelRemainingWTR.Text = "-";
				}
			}
		}
		
		/// <summary>
		/// Call when a HBSQ event occured on manager.
		/// </summary>
		/// <param name="sender">sender of this event ( this instance ).</param>
		/// <param name="e">HbsqEventArgs instance associated to this event ( contains data ).</param>
		private void OnHBSQChanged(object sender, HbsqEventArgs e)
		{
			// Same marshalling pattern; after it, the configured value comes from the event and
			// the remaining time is shown only in holdover, as in OnLoad.
			if (labelHBSQ.InvokeRequired)
			{
				BeginInvoke(dHBSQChanged, new [] { sender, e });
				return;
			}
			
			if (e.Hbsq == 0)
			{
				labelHBSQ.Text = "Disabled";
			}
			else
			{
				labelHBSQ.Text = e.Hbsq.ToString(CultureInfo.InvariantCulture) + " min";
			}
			
			if (mib.Model.OCX.OperatingMode == eOperatingMode.HOLDOVER)
			{
				labelRemainingHBSQ.Text = e.RemainingHbsq.ToString(CultureInfo.InvariantCulture) + " min";
			}
			else
			{
				labelRemainingHBSQ.Text = "-";
			}
		}
		
		/// <summary>
		/// Call when an update view request is sent by manager.
		/// </summary>
		/// <param name="sender">sender of this event ( this instance ).</param>
		/// <param name="e">EventArgs instance associated to this event ( contains data ).</param>
		private void OnUpdateView(object sender, EventArgs e)
		{
			// Marshals on the form itself, because the code below touches child windows and
			// repaints, which must happen on the UI thread.
			if (InvokeRequired)
			{
				BeginInvoke(dUpdateView, new [] { sender, e });
				return;
			}
			
			// Detail windows are refreshed only when already open: GetForm gives null otherwise,
			// and the "as" cast gives null for a form of another type.
			GPSDetails gpsDetails = ListWindow.GetForm((Int32) eWindow4530Key.GPS_DETAILS_KEY) as GPSDetails;
			if (gpsDetails != null)
			{
				gpsDetails.UpdateForm();
			}
			
			AdvForm todDetails = ListWindow.GetForm((Int32) eWindow4530Key.TOD_DETAILS_KEY) as AdvForm;
			if (todDetails != null)
			{
				todDetails.UpdateWindow();
			}
			
			// Called directly because this code already runs on the UI thread, so its own
			// InvokeRequired check is false.
			OnUpdateUTCOffset();
			
			// Invalidate queues a repaint of the form surface, so OnPaint redraws the antenna,
			// input, tracking and outputs from the current model.
			Invalidate();
		}
		
		/// <summary>
		/// Update UTC Offset
		/// </summary>
		private void OnUpdateUTCOffset()
		{
			// Marshals without arguments, then reads the offset from the model and formats it as
			// OnLoad does.
			if (labelUTCOffset.InvokeRequired)
			{
				BeginInvoke(dUpdateUTCOffset);
				return;
			}
			
			bool sign = mib.Model.GPS.UTCOffsetPositive;
			int hour = mib.Model.GPS.UTCOffsetHour;
			int minute = mib.Model.GPS.UTCOffsetMinute;
			
			if (sign)
			{
				labelUTCOffset.Text = Utilities.Format("+ {0} hr {1} min", hour, minute);
			}
			else
			{
				labelUTCOffset.Text = Utilities.Format("- {0} hr {1} min", hour, minute);
			}
		}
		
		#region Color Brush
		/// <summary>
		/// These drawing resources are static, so every instance of the form uses the same brushes,
		/// pens and font.
		/// </summary>
		private static SolidBrush greenYellowBrush = new SolidBrush(Color.FromArgb(31, 200, 31));
		private static SolidBrush redBrush = new SolidBrush(Color.Red);
		private static SolidBrush whiteBrush = new SolidBrush(Color.White);
		private static SolidBrush orangeBrush = new SolidBrush(Color.Orange);
		private static SolidBrush blackBrush = new SolidBrush(Color.Black);
		private static Pen greenYellowPen = new Pen(Color.FromArgb(31, 200, 31), 2);
		private static Pen whitePen = new Pen(Color.White, 2);
		private static Pen redPen = new Pen(Color.Red, 2);
		private static Pen bluePen = new Pen(Color.LightBlue, 2);
		private static Pen thinBlackPen = new Pen(Color.Black, 1);

		/// <summary>
		/// BackBrush has the form's designer BackColor, so the buffered fill matches the rest of
		/// the window; LightGrayBrush has the panel colour.
		/// </summary>
		private static SolidBrush BackBrush = new SolidBrush(Color.FromArgb(156, 186, 206));
		
		private static SolidBrush LightGrayBrush = new SolidBrush(Color.FromArgb(180, 197, 207));
		#endregion
		/// <summary>
		/// Brush chosen by RefreshLed and painted by DrawLedState.
		/// </summary>
		private Brush actualBrushOfLed;
		/// <summary>
		/// Blink phase, 0 or 1, toggled by RefreshLed for the blinking LED states and shared
		/// between them.
		/// </summary>
		private Int32 indexOfLedState;
		
		private static Font Arial12Font = new Font("Arial", 12, FontStyle.Bold);
		
		/// <summary>
		/// Call every time we must paint the control.
		/// </summary>
		/// <param name="sender">sender of event.</param>
		/// <param name="e">event arguments.</param>
		private void OnPaint(object sender, PaintEventArgs e)
		{
			if (mib == null)
			{
				return;
			}
			
			Graphics grfx = e.Graphics;
			BufferedGraphicsContext bgctxt = BufferedGraphicsManager.Current;
			// Drawing goes into an off-screen buffer the size of the display rectangle and reaches
			// the screen in a single Render call; the buffer is disposed after each paint.
			BufferedGraphics bg = bgctxt.Allocate(grfx, DisplayRectangle);
			
			/******************** Buffered ************************/
			bg.Graphics.FillRectangle(BackBrush, DisplayRectangle);
			
			Graphics dc = bg.Graphics;
			
			// The order matters: the tracking box is filled first, so the lines drawn after it by
			// the other methods stay on top of it.
			DrawTrackingSystem(dc);
			DrawAntenna(dc);
			DrawGPSInput(dc);
			DrawOutputs(dc);
			
			/******************************************************/
			bg.Render(e.Graphics);
			bg.Dispose();
		}
		/// <summary>
		/// Called from OnPaintAlarms, so rectOfLed is in panelAlarms coordinates, not form
		/// coordinates.
		/// </summary>
		protected void DrawLedState(Graphics dc)
		{
			dc.FillEllipse(actualBrushOfLed, rectOfLed);
			dc.DrawEllipse(thinBlackPen, rectOfLed);
		}
		protected void DrawAntenna(Graphics dc)
		{
			Pen pen;
			// The feed line is green only when the antenna is CONNECTED; every other state draws
			// it red.
			eAntennaState antState = mib.Model.InOut.AntennaState;
			
			if (antState == eAntennaState.CONNECTED)
			{
				pen = greenYellowPen;
			}
			else
			{
				pen = redPen;
			}
			
			// Two segments join the antenna to the GPS input: down 20 pixels from the antenna's
			// bottom centre, then across to x 80, the left edge of rectGPS. For example, an image
			// 20 by 30 gives (70,90) to (70,110), then (70,110) to (80,110).
			dc.DrawLine(pen, 60 + imgAntenna[0].Width / 2, 60 + imgAntenna[0].Height, 60 + imgAntenna[0].Width / 2, 60 + imgAntenna[0].Height + 20);
			dc.DrawLine(pen, 60 + imgAntenna[0].Width / 2, 60 + imgAntenna[0].Height + 20, 80, 60 + imgAntenna[0].Height + 20);
			
			switch (antState)
			{
				case eAntennaState.CONNECTED :
					dc.DrawImage(imgAntenna[0], 60, 60, imgAntenna[0].Width, imgAntenna[0].Height);
					break;
				case eAntennaState.DISCONNECTED :
					dc.DrawImage(imgAntenna[1], 60, 60, imgAntenna[1].Width, imgAntenna[1].Height);
					break;
				// Unknown and missing states share the disconnected image.
				default: // Unknown and Missing
					dc.DrawImage(imgAntenna[1], 60, 60, imgAntenna[1].Width, imgAntenna[1].Height);
					break;
			}
		}
		protected void DrawGPSInput(Graphics dc)
		{
			Pen pen;
			eInputOpState inputOpState = default(eInputOpState);
			mib.Model.InOut.GetInputOpState(1, out inputOpState);
			
			// Every state draws the same horizontal line through the middle of rectGPS, from (80,
			// 100 + 18/2 = 109) to (280, 109), in its own colour, with an 18 by 18 icon at the
			// left: OK green, dropped light blue, failed red, any other state white.
			switch (inputOpState)
			{
				case eInputOpState.OK :
					pen = greenYellowPen;
					dc.DrawLine(pen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
					dc.DrawImage(imgInput[0], rectGPS.Left, rectGPS.Top, 18, 18);
					break;
				case eInputOpState.TEMPORARY_DROPPED :
					pen = bluePen;
					dc.DrawLine(pen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
					dc.DrawImage(imgInput[1], rectGPS.Left, rectGPS.Top, 18, 18);
					break;
				case eInputOpState.FAILED :
					pen = redPen;
					dc.DrawLine(pen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
					dc.DrawImage(imgInput[3], rectGPS.Left, rectGPS.Top, 18, 18);
					break;
				default :// Missing and Unknow
					pen = whitePen;
					dc.DrawLine(pen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
					dc.DrawImage(imgInput[2], rectGPS.Left, rectGPS.Top, 18, 18);
					break;
			}
		}
		protected void DrawTrackingSystem(Graphics dc)
		{
			// The tracking image sits at (280, 90); its grey box extends 20 pixels to the left and
			// right, 40 above and 20 below, which leaves room for the mode text drawn at (265,
			// 55).
			Int32 xtrack = 280;
			Int32 ytrack = 90;
			Rectangle rect = new Rectangle();
			
			rect.X = xtrack - 20;
			rect.Y = ytrack - 40;
			rect.Width = imgTracking[0].Width + 40;
			rect.Height = imgTracking[0].Height + 60;
			dc.FillRectangle(LightGrayBrush, rect);
			
			dc.DrawImage(imgTracking[0], xtrack, ytrack, imgTracking[0].Width, imgTracking[0].Height);
			
			eOperatingMode operatingMode = mib.Model.OCX.OperatingMode;
			
			SolidBrush textBrush;
			string txt;
			// Red marks the non-tracking modes, green the two tracked modes, and white with "?"
			// any other value.
			switch (operatingMode)
			{
				case eOperatingMode.INTIT:
					txt = "Init";
					textBrush = redBrush;
					break;
				case eOperatingMode.WARM_UP:
					txt = "Warm Up";
					textBrush = redBrush;
					break;
				case eOperatingMode.HOLDOVER:
					txt = "Holdover";
					textBrush = redBrush;
					break;
				case eOperatingMode.TRACKED_FAST:
					txt = "Tracked Fast";
					textBrush = greenYellowBrush;
					break;
				case eOperatingMode.TRACKED:
					txt = "Tracked";
					textBrush = greenYellowBrush;
					break;
				case eOperatingMode.SQUELCHED:
					txt = "Squelched";
					textBrush = redBrush;
					break;
				default:
					txt = "?";
					textBrush = whiteBrush;
					break;
			}
			
			dc.DrawString(txt, Arial12Font, textBrush, xtrack - 15, ytrack - 35);
		}
		/// <summary>
		/// Only output 1's state is read, and its pen and image are used for both drawn outputs.
		/// </summary>
		protected void DrawOutputs(Graphics dc)
		{
			eOutputState outState = default(eOutputState);
			
			Int32 decal = 30;
			mib.Model.InOut.GetOutputState(1, out outState);
			
			Pen pen;
			Image img;
			switch (outState)
			{
				case eOutputState.OUTPUT_NORMAL :
					pen = greenYellowPen;
					img = imgOutput[0];
					break;
				case eOutputState.OUTPUT_SUSPECT :
					pen = redPen;
					img = imgOutput[1];
					break;
				default : // Unknown and Default
					pen = whitePen;
					img = imgOutput[2];
					break;
			}
			
			// Draws two outputs stacked decal = 30 pixels apart at x 480, with images at y 72 and
			// 102, each with a line at the image's mid-height reaching x 580; for example, an
			// image 14 pixels high puts the lines at y 79 and 109.
			for (Int32 a = 0; a < 2; a++)
			{
				dc.DrawLine(pen, 480, 72 + imgOutput[0].Height / 2 + a * decal, 580, 72 + imgOutput[0].Height / 2 + a * decal);
				dc.DrawImage(img, 480, 72 + a * decal, img.Width, img.Height);
			}
			
			// The feed runs from the right edge of the tracking image at y 109, the same height as
			// the GPS input line, to x 480; a branch at x 450 rises decal pixels to y 79 and runs
			// on to the first output.
			dc.DrawLine(pen, 280 + imgTracking[0].Width, 109, 480, 109);
			dc.DrawLine(pen, 450, 109, 450, 109 - decal);
			dc.DrawLine(pen, 450, 109 - decal, 480, 109 - decal);
		}
		
		#region Comportement du menu ( click )
		/// <summary>
		/// Each detail window follows the same pattern: look it up by key, create and register it
		/// on first use, then bring it forward and show it; a window already in the list is reused
		/// as it is.
		/// </summary>
		protected void OnAlarmMask(object sender, EventArgs e)
		{
			Int32 key = (Int32) eWindow4530Key.ALARM_MASK_KEY;
			
			Form alarmMask = ListWindow.GetForm(key);
			if (alarmMask == null)
			{
				alarmMask = new AlarmMaskDetails(mib);
				ListWindow.AddForm(alarmMask, key);
			}
			
			alarmMask.BringToFront();
			alarmMask.Show();
		}
		protected void OnTODEnable(object sender, EventArgs e)
		{
			// The wait cursor is restored on both paths, before the message box on error; the
			// check marks change only when the command succeeds.
			Cursor.Current = Cursors.WaitCursor;
			
			CmdResult res = mib.EnableTOD();
			if (res.HasError())
			{
				Cursor.Current = Cursors.Default;
				
				AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				
				return;
			}
			
			enableTODToolStripMenuItem.Checked = true;
			disableTODToolStripMenuItem.Checked = false;
			
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Same steps as OnTODEnable, with the check marks swapped.
		/// </summary>
		protected void OnTODDisable(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			
			CmdResult res = mib.DisableTOD();
			if (res.HasError())
			{
				Cursor.Current = Cursors.Default;
				
				AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				
				return;
			}
			
			enableTODToolStripMenuItem.Checked = false;
			disableTODToolStripMenuItem.Checked = true;
			
			Cursor.Current = Cursors.Default;
		}
		protected void OnTODDetails(object sender, EventArgs e)
		{
			Int32 key = (Int32) eWindow4530Key.TOD_DETAILS_KEY;
			
			Form todDetails = ListWindow.GetForm(key);
			if (todDetails == null)
			{
				todDetails = new TODDetails(mib, debugLog);
				ListWindow.AddForm(todDetails, key);
			}
			
			todDetails.BringToFront();
			todDetails.Show();
		}
		protected void OnHBSQ(object sender, EventArgs e)
		{
			Int32 key = (Int32) eWindow4530Key.HBSQ_KEY;
			
			Form hbsq = ListWindow.GetForm(key);
			if (hbsq == null)
			{
				hbsq = new HBSQDetails(mib);
				ListWindow.AddForm(hbsq, key);
			}
			
			hbsq.BringToFront();
			hbsq.Show();
		}
		protected void OnWTR(object sender, EventArgs e)
		{
			Int32 key = (Int32) eWindow4530Key.WTR_DETAILS_KEY;
			
			Form wtr = ListWindow.GetForm(key);
			if (wtr == null)
			{
				// WTRDetails is created for input 1, the same input number used elsewhere on this
				// form.
				wtr = new WTRDetails(mib, 1, null);
				ListWindow.AddForm(wtr, key);
			}
			
			wtr.BringToFront();
			wtr.Show();
		}
		/// <summary>
		/// Alarm events and inventory are opened by the host and are not held in ListWindow.
		/// </summary>
		protected void OnAlarmEvents(object sender, EventArgs e)
		{
			if (parent == null)
			{
				AddDebugLog("parent == null", Environment.StackTrace);
			}
			else
			{
				parent.OpenAlarmEventPlugIn();
			}
		}
		protected void OnInventory(object sender, EventArgs e)
		{
			if (parent == null)
			{
				AddDebugLog("parent == null", Environment.StackTrace);
			}
			else
			{
				parent.OpenInventoryPlugIn();
			}
		}
		/// <summary>
		/// General, Position and Satellites share one GPSDetails window under GPS_DETAILS_KEY and
		/// differ only in the tab number, 1, 2 or 3; a new window opens on that tab, and an
		/// existing one is switched to it.
		/// </summary>
		protected void OnGPSGeneral(object sender, EventArgs e)
		{
			Int32 key = (Int32) eWindow4530Key.GPS_DETAILS_KEY;
			
			Form gpsDetails = ListWindow.GetForm(key);
			if (gpsDetails == null)
			{
				gpsDetails = new GPSDetails("GPS Details", mib, 1);
				ListWindow.AddForm(gpsDetails, key);
			}
			else
			{
				(gpsDetails as GPSDetails).SetTabPage(1);
			}
			
			gpsDetails.BringToFront();
			gpsDetails.Show();
		}
		protected void OnGPSPosition(object sender, System.EventArgs e)
		{
			Int32 key = (Int32) eWindow4530Key.GPS_DETAILS_KEY;
			
			Form gpsDetails = ListWindow.GetForm(key);
			if (gpsDetails == null)
			{
				gpsDetails = new GPSDetails("GPS Details", mib, 2);
				ListWindow.AddForm(gpsDetails, key);
			}
			else
			{
				(gpsDetails as GPSDetails).SetTabPage(2);
			}
			
			gpsDetails.BringToFront();
			gpsDetails.Show();
		}
		protected void OnGPSSatellites(object sender, System.EventArgs e)
		{
			Int32 key = (Int32) eWindow4530Key.GPS_DETAILS_KEY;
			
			Form gpsDetails = ListWindow.GetForm(key);
			if (gpsDetails == null)
			{
				gpsDetails = new GPSDetails("GPS Details", mib, 3);
				ListWindow.AddForm(gpsDetails, key);
			}
			else
			{
				(gpsDetails as GPSDetails).SetTabPage(3);
			}
			
			gpsDetails.BringToFront();
			gpsDetails.Show();
		}
		#endregion

		#region Quand on ferme la fenetre
		/// <summary>
		/// Call when the form is closing.
		/// </summary>
		/// <param name="sender">sender of this event ( this instance ).</param>
		/// <param name="e">The event argument</param>
		private void OnClosing(object sender, FormClosingEventArgs e)
		{
			// The timer stops first, so OnTimer does not run once the form starts closing.
			timer.Stop();
			
			// These removals mirror the subscriptions made in OnLoad, which happen only when mib
			// is not null.
			if (mib != null)
			{
				mib.Model.AlarmHistory.HistoryChanged -= OnHistoryChanged;
				mib.Model.OCX.RemoveHBSQChangedEventHandler(OnHBSQChanged);
				mib.Model.InOut.RemoveWTRChangedEventHandler(OnWTRChanged);
				mib.Model.GPS.RemoveUTCOffsetChangedEventHandler(OnUTCOffsetChanged);
				mib.RemoveUpdateViewEventHandler(OnUpdateView);
			}
			
			// Child detail windows close together with this form.
			ListWindow.CloseAllWindow();
		}
		#endregion
		
		#region Mise à jour des Led des variables
		/// <summary>
		/// Runs each second on the UI thread: picks the next LED brush, updates the date only while
		/// communication is OK, and invalidates the alarms panel so that DrawLedState paints the
		/// new brush.
		/// </summary>
		private void OnTimer(object sender, EventArgs e)
		{
			RefreshLed();
			
			if (mib.IsCommunicationOK())
			{
				// Date/Time
				DateTime dt = new DateTime();
				bool dateTimeValid = false;
				mib.Model.GPS.GetDateTime(out dt, out dateTimeValid);
				labelDate.Text = dt.ToString();
			}
			
			panelAlarms.Invalidate();
		}
		private void RefreshLed()
		{
			// Blinking states alternate on each call between their colour and black, or between
			// red and green for INDETERMINATE; with the one-second timer, CRITICAL shows red on
			// one tick and black on the next. Steady states set a single brush and leave
			// indexOfLedState as it is, so a later blink starts from the phase that was left.
			switch (mib.Model.GetLedState(0))
			{
				case eLedState.WARNING :
					if (indexOfLedState == 0)
					{
						actualBrushOfLed = greenYellowBrush;
						indexOfLedState = 1;
					}
					else
					{
						actualBrushOfLed = blackBrush;
						indexOfLedState = 0;
					}
					break;
				case eLedState.MAJOR :
					if (indexOfLedState == 0)
					{
						actualBrushOfLed = orangeBrush;
						indexOfLedState = 1;
					}
					else
					{
						actualBrushOfLed = blackBrush;
						indexOfLedState = 0;
					}
					break;
				case eLedState.CRITICAL :
					if (indexOfLedState == 0)
					{
						actualBrushOfLed = redBrush;
						indexOfLedState = 1;
					}
					else
					{
						actualBrushOfLed = blackBrush;
						indexOfLedState = 0;
					}
					break;
				case eLedState.NORMAL :
					actualBrushOfLed = greenYellowBrush;
					break;
				case eLedState.OFF :
					actualBrushOfLed = blackBrush;
					break;
				case eLedState.MINOR :
					actualBrushOfLed = orangeBrush;
					break;
				case eLedState.SERVICE :
					actualBrushOfLed = redBrush;
					break;
				case eLedState.INDETERMINATE :
					if (indexOfLedState == 0)
					{
						actualBrushOfLed = redBrush;
						indexOfLedState = 1;
					}
					else
					{
						actualBrushOfLed = greenYellowBrush;
						indexOfLedState = 0;
					}
					break;
				default : // eLedState.UNKNOWN
					actualBrushOfLed = whiteBrush;
					break;
			}
		}
		/// <summary>
		/// Paint handler of panelAlarms; OnTimer invalidates the panel on each tick.
		/// </summary>
		private void OnPaintAlarms(object sender, PaintEventArgs e)
		{
			Graphics dc = e.Graphics;
			DrawLedState(dc);
		}
		#endregion

		#region Management des Menu Contextuel Mouse 
		/// <summary>
		/// Scratch point reused by the right-click handlers to place their menus.
		/// </summary>
		private Point mousePoint = new Point(0, 0);
		/// <summary>
		/// A right-click on the form body opens the GPS menu only when it falls inside rectGPS, the
		/// GPS input line area; e is already in form coordinates here.
		/// </summary>
		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				mousePoint.X = e.X;
				mousePoint.Y = e.Y;
				
				if (rectGPS.Contains(mousePoint))
				{
					ShowPopupGPS(mousePoint);
				}
			}
		}

		/// <summary>
		/// A new context menu is built on each right-click, wired to the same handlers as the GPS
		/// menu items.
		/// </summary>
		private void ShowPopupGPS(Point mousePoint)
		{
			ToolStripMenuItem[] mi = new ToolStripMenuItem[3];
			
			mi[0] = new ToolStripMenuItem("General", null, OnGPSGeneral);
			mi[1] = new ToolStripMenuItem("Position", null, OnGPSPosition);
			mi[2] = new ToolStripMenuItem("Satellites", null, OnGPSSatellites);
			
			ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
			contextMenuStrip.Items.AddRange(mi);
			
			contextMenuStrip.Show(this, mousePoint);
		}
		
		/// <summary>
		/// The sender-relative click is offset by the sender's Location so that the menu shows on
		/// the form near the click; this handler serves the WTR group, its panel and its labels.
		/// </summary>
		private void OnMouseUpWTR(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				Control ctrl = sender as Control;
				mousePoint.X = e.X + ctrl.Location.X;
				mousePoint.Y = e.Y + ctrl.Location.Y;
				
				ToolStripMenuItem[] mi = new ToolStripMenuItem[1];
				mi[0] = new ToolStripMenuItem("WTR", null, OnWTR);
				
				ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
				contextMenuStrip.Items.AddRange(mi);
				
				contextMenuStrip.Show(this, mousePoint);
			}
		}
		
		/// <summary>
		/// Same as OnMouseUpWTR, for the squelch controls, and it opens the HBSQ window.
		/// </summary>
		private void OnMouseUpHBSQ(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				Control ctrl = sender as Control;
				mousePoint.X = e.X + ctrl.Location.X;
				mousePoint.Y = e.Y + ctrl.Location.Y;
				
				ToolStripMenuItem[] mi = new ToolStripMenuItem[1];
				mi[0] = new ToolStripMenuItem("HBSQ", null, OnHBSQ);
				
				ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
				contextMenuStrip.Items.AddRange(mi);
				
				contextMenuStrip.Show(this, mousePoint);
			}
		}
		
		/// <summary>
		/// Same pattern for the alarm controls; it opens the host's alarm-event plug-in.
		/// </summary>
		private void OnMouseUpAlarms(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				Control ctrl = sender as Control;
				mousePoint.X = e.X + ctrl.Location.X;
				mousePoint.Y = e.Y + ctrl.Location.Y;
				
				ToolStripMenuItem[] mi = new ToolStripMenuItem[1];
				mi[0] = new ToolStripMenuItem("Alarms and Events", null, OnAlarmEvents);
				
				ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
				contextMenuStrip.Items.AddRange(mi);
				
				contextMenuStrip.Show(this, mousePoint);
			}
		}
		#endregion
	}
}
