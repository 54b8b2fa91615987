/*
 * Shows a live diagram of the equipment's inputs, tracking block and outputs, drawn from the state
 * exposed by `mib.Model`, and lets the user change input and output settings from the menu bar or
 * from right-click popups. The constructor loads images and builds the marshalling delegates.
 * `OnLoad` sets the hit rectangles, subscribes to model events, fills the labels and menu check
 * marks, and starts a one-second timer. `OnPaint` then redraws the whole diagram into an
 * off-screen buffer. Model events raised on other threads are re-posted to the UI thread with
 * `BeginInvoke`, and `OnClosing` undoes the subscriptions. Detail and chart windows are kept in
 * `ListWindow` under an int key per window kind, so each kind opens at most once and is brought to
 * front on later requests.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;

using CYMETRA;

namespace Logical4300Family
{
	/// <summary>
	/// Logical view of the 4300 family equipment
	/// </summary>
	public class Logical4300Form : AdvForm
	{
		/// <summary>
		/// Host that opened this window; it is told when the window closes and is asked to open the
		/// alarm and inventory plug-ins.
		/// </summary>
		private ICMClientBase parent;
		/// <summary>
		/// Source of every displayed value and target of every configuration command; when it is
		/// null, `OnLoad` and `OnPaint` return at once and the diagram stays empty.
		/// </summary>
		private IHoldover4300Mib mib;

		/// <summary>
		/// Pens and brushes are static, so every open window shares one set of drawing objects.
		/// </summary>
		private static Pen greenYellowPen = new Pen(Color.FromArgb(31, 200, 31), 2);
		private static Pen whitePen       = new Pen(Color.White, 2);
		private static Pen redPen         = new Pen(Color.Red, 2);
		private static Pen bluePen        = new Pen(Color.LightBlue, 2);
		private static Pen thinBlackPen   = new Pen(Color.Black, 1);
		private static Pen grayPen        = new Pen(Color.Gray, 2);

		private static SolidBrush greenYellowBrush = new SolidBrush(Color.FromArgb(31, 200, 31));
		private static SolidBrush redBrush         = new SolidBrush(Color.Red);
		private static SolidBrush whiteBrush       = new SolidBrush(Color.White);
		private static SolidBrush orangeBrush      = new SolidBrush(Color.Orange);
		private static SolidBrush blackBrush       = new SolidBrush(Color.Black);

		/// <summary>
		/// Background of the diagram area, painted over the whole display rectangle before each
		/// redraw so that nothing from the previous frame remains.
		/// </summary>
		private static SolidBrush BackBrush        = new SolidBrush(Color.FromArgb(156, 186, 206));
		private static SolidBrush LightGrayBrush   = new SolidBrush(Color.FromArgb(180, 197, 207));

		private static Font Arial12Font   = new Font("Arial", 12, FontStyle.Bold);

		/// <summary>
		/// Kept per instance: each open window has its own LED colour and blink phase.
		/// </summary>
		private SolidBrush actualBrushOfLed;
		/// <summary>
		/// Blink phase of the LED: 0 means the next blinking tick shows the lit colour, 1 means it
		/// shows the alternate colour; `OnLoad` resets it to 0.
		/// </summary>
		private int indexOfLedState;

		/// <summary>
		/// Status icons indexed by position, filled from the resource class in the constructor (7
		/// input, 4 output and 2 tracking images); the drawing methods pick a fixed index per
		/// state.
		/// </summary>
		private Image[] imgInput;
		private Image[] imgOutput;
		private Image[] imgTracking;
		/// <summary>
		/// Non-null only while a restart is in progress; `OnRestart` refuses to start a second
		/// restart until `CloseWaitForm` sets it back to null.
		/// </summary>
		private WaitForm waitForm;
		/// <summary>
		/// Registry of the child windows opened from this form, looked up by key so that a second
		/// request reuses the open window.
		/// </summary>
		private IListWindow listWindow;

		/// <summary>
		/// Last right-click position in client coordinates, tested against the hit rectangles and
		/// used as the popup's origin.
		/// </summary>
		private Point mousePoint = new Point(0,0);
		/// <summary>
		/// Set in the constructor to a 14x14 square at (55, 5).
		/// </summary>
		private Rectangle rectOfLed;
		/// <summary>
		/// Hit areas for right-clicks on the PPS and TOD input lines; they are also the areas the
		/// input drawing methods draw into.
		/// </summary>
		private Rectangle rectPPS;
		private Rectangle rectTOD;

		/// <summary>
		/// One hit area per output row (four entries), filled in `OnLoad`; until then they are
		/// empty rectangles, so `Contains` is false for them.
		/// </summary>
		private Rectangle[] rectOutputs;

		private IContainer components;
		private MenuStrip menuStrip;
		private StatusStrip statusStrip;
		private System.Windows.Forms.Timer timer;
		private Label labelDate;
		private Panel panelAlarms;
		private Label labelNbAlarmLog;
		private Label labelNbActiveAlarms;
		private Label label15;
		private Label label14;
		private Panel panelTimeDate;
		private Label labelUTCOffset;
		private Label label11;
		private Panel panelAutomaticSquelch;
		private Label labelRemainingHBSQ;
		private Label label5;
		private Label labelHBSQ;
		private Label label6;
		private NGGroup ngGroup1;
		private NGGroup ngGroup2;
		private NGGroup ngGroupAutomaticSquelch;
		private ToolStripMenuItem configurationToolStripMenuItem;
		private ToolStripMenuItem viewToolStripMenuItem;
		private ToolStripMenuItem alarmsAndEventsToolStripMenuItem;
		private ToolStripMenuItem inventoryToolStripMenuItem;
		private ToolStripMenuItem restartToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem alarmMaskToolStripMenuItem;
		private ToolStripMenuItem monitoringToolStripMenuItem;
		private Label labelInput1;
		private Label labelInput2;
		private Label labelOutput1;
		private Label labelOutput2;
		private Label labelOutput3;
		private Label labelOutput4;
		private ToolStripMenuItem hBSQToolStripMenuItem;
		private ToolStripMenuItem graphsToolStripMenuItem;
		private ToolStripMenuItem iOCXOToolStripMenuItem;
		private ToolStripMenuItem aDCErrorsToolStripMenuItem;
		private ToolStripMenuItem pIStatusToolStripMenuItem;
		private ToolStripMenuItem pPSPhaseToolStripMenuItem;
		private ToolStripMenuItem yPIToolStripMenuItem;
		private ToolStripMenuItem alarmsToolStripMenuItem;
		private ToolStripMenuItem adevIOCXOToolStripMenuItem;
		private ToolStripMenuItem dSPFlagToolStripMenuItem;
		private ToolStripMenuItem flagsToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem outputsToolStripMenuItem;
		private ToolStripMenuItem mHzSinusToolStripMenuItem;
		private ToolStripMenuItem squelchONMenuOut1;
		private ToolStripMenuItem squelchOFFMenuOut1;
		private ToolStripMenuItem mHzLVTTLToolStripMenuItem;
		private ToolStripMenuItem pPSToolStripMenuItem1;
		private ToolStripMenuItem squelchONMenuOut2;
		private ToolStripMenuItem squelchOFFMenuOut2;
		private ToolStripMenuItem squelchONMenuOut3;
		private ToolStripMenuItem squelchOFFMenuOut3;
		private ToolStripMenuItem inputsToolStripMenuItem;
		private ToolStripMenuItem tODToolStripMenuItem2;
		private ToolStripMenuItem enabledTodInput;
		private ToolStripMenuItem disabledTodInput;
		private ToolStripMenuItem tODToolStripMenuItem1;
		private ToolStripMenuItem enabledTodOutput;
		private ToolStripMenuItem disabledTodOutput;
		private ToolStripMenuItem pPSToolStripMenuItem2;
		private ToolStripMenuItem risingEdgeToolStripMenuItem;
		private ToolStripMenuItem fallingEdgeToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem3;
		private ToolStripMenuItem detailsToolStripMenuItem1;
		private ToolStripMenuItem aTDCToolStripMenuItem;

		#region Delegates for cross thread call
		/// <summary>
		/// Delegates used to re-enter a handler on the UI thread; each is created once in the
		/// constructor and reused for every `BeginInvoke`.
		/// </summary>
		delegate void DelCloseWaitForm();
		DelCloseWaitForm dCloseWaitForm;

		delegate void DelHBSQChanged(object sender, HbsqEventArgs e);
		DelHBSQChanged dHBSQChanged; 

		delegate void DelHistoryChanged(object sender, EventArgs e);
		DelHistoryChanged dHistoryChanged;

		delegate void DelUpdateView(object sender, EventArgs e);
		DelUpdateView dUpdateView;
		#endregion

		#region Constructor, Load, Closing
		/// <summary>
		/// Constructor
		/// </summary>
		public Logical4300Form(ICMClientBase parent, IHoldover4300Mib mib, IDebugLog debugLog)
		{
			// Designer controls must exist before the constructor recolours the panels, labels and
			// strips below.
			InitializeComponent();

			this.parent = parent;
			this.mib = mib;

			actualBrushOfLed = blackBrush;

			// The list window is created here rather than in `OnLoad`, so `OnClosing` can call
			// `CloseAllWindow` even when `OnLoad` returned early.
			listWindow = new ListWindow(7);

			imgInput = new Image[7];
			for (int i = 0; i < imgInput.Length; i++)
			{
				imgInput[i] = CMResourcesClass.GetInput(i);
			}

			imgOutput = new Image[4];
			for (int i = 0; i < imgOutput.Length; i += 1)
			{
				imgOutput[i] = CMResourcesClass.GetOutput(i);
			}

			imgTracking = new Image[2];
			for (int i = 0; i < imgTracking.Length; i += 1)
			{
				imgTracking[i] = CMResourcesClass.GetTracking(i);
			}

			// A 14x14 square placed at (55, 5).
			rectOfLed = new Rectangle(55, 5, 14, 14);

			rectOutputs = new Rectangle[4];

			#region Delegates for cross thread call
			// Each delegate points back at the handler that uses it, so a handler called off the
			// UI thread can queue itself with the same arguments.
			dHBSQChanged = new DelHBSQChanged(HBSQChanged);
			dHistoryChanged = new DelHistoryChanged(HistoryChanged);
			dUpdateView = new DelUpdateView(UpdateView);
			dCloseWaitForm = new DelCloseWaitForm(CloseWaitForm);
			#endregion

			Color groupBackColor = Color.FromArgb(180, 197, 207);

			this.panelAlarms.BackColor = groupBackColor;
			this.panelTimeDate.BackColor = groupBackColor;
			this.panelAutomaticSquelch.BackColor = groupBackColor;
			this.labelDate.BackColor = groupBackColor;

			this.menuStrip.BackColor = Color.FromArgb(120, 156, 176);
			this.statusStrip.BackColor = Color.FromArgb(120, 156, 176);

			// Together with the `BufferedGraphics` in `OnPaint`, this limits flicker during the
			// once-per-second invalidations.
			this.DoubleBuffered = true;

			// Stores the name of this plug-in assembly in the inherited `AsmName` member.
			AsmName = Assembly.GetExecutingAssembly().GetName().Name;
		}

		/// <summary>
		/// Exposes the child-window registry to derived forms; every open and close path in this
		/// class goes through it.
		/// </summary>
		protected IListWindow ListWindow
		{
			get{return this.listWindow;}
		}

		/// <summary>
		/// Runs once when the form is first shown. It prepares layout and subscriptions, then reads
		/// the current model values so the window opens with correct labels and check marks before
		/// any change event arrives.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			// Returning here also skips `timer.Start` below, so no tick ever reads a null model.
			if (this.mib == null)
				return;

			// PPS input 
			this.rectPPS = new Rectangle(80, 90, 200, 18);

			// TOD input 
			this.rectTOD = new Rectangle(80, 130, 200, 18);

			// Outputs
			int dy = 30;
			// Output rows are 30 pixels apart starting at y=69: row 0 covers y 69..91, row 1
			// 99..121, row 2 129..151, row 3 159..181, all from x=480 to x=630.
			for (int i = 0; i < this.rectOutputs.Length; i += 1)
			{
				rectOutputs[i] = new Rectangle(480, 69+i*dy, 150, 22);
			}

			// Starts the LED blink cycle in its lit phase.
			indexOfLedState = 0;

			// register events
			this.mib.Model.AlarmHistory.HistoryChanged += new HistoryChangedEventHandler(HistoryChanged);
			// These subscriptions are matched one for one by the removals in `OnClosing`, which
			// also run only when `mib` is non-null.
			this.mib.Model.OCX.AddHBSQChangedEventHandler(new HBSQChangedEventHandler(HBSQChanged));
			this.mib.AddUpdateViewEventHandler(new UpdateViewEventHandler(UpdateView));

			// Seeds the alarm counters; afterwards only `HistoryChanged` updates them.
			labelNbActiveAlarms.Text = this.mib.Model.AlarmHistory.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
			labelNbAlarmLog.Text = this.mib.Model.AlarmHistory.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);

			#region HBSQ, Remaining HBSQ
			// An HBSQ of 0 is shown as "Disabled". The remaining time is shown only in `HOLDOVER`
			// mode; for example, HBSQ 30 and remaining 12 in holdover give "30 min" and "12 min",
			// and in any other mode the second label shows "-".
			int hbsq = this.mib.Model.OCX.HBSQ;
			int remainingHbsq = this.mib.Model.OCX.RemainingHBSQ;

			if (hbsq == 0)
			{
				labelHBSQ.Text = "Disabled";
			}
			else
			{
				labelHBSQ.Text = hbsq.ToString(CultureInfo.InvariantCulture) + " min";
			}

			if (this.mib.Model.OCX.OperatingMode == eOperatingMode.HOLDOVER)
			{
				labelRemainingHBSQ.Text = remainingHbsq.ToString(CultureInfo.InvariantCulture) + " min";
			}
			else
			{
				labelRemainingHBSQ.Text = "-";
			}
			#endregion

			// Label outputs
			int nbOutput = this.mib.Model.InOut.NbOutput;
			// Texts are filled by 0-based position while the model is queried with 1-based output
			// numbers (i+1); an output whose type query fails or whose type is not listed keeps an
			// empty text.
			string[] s = new string[nbOutput];
			for (int i = 0; i < nbOutput; i++) 
			{
				s[i] = "";

				eOutputSignalType outputType;
				if (mib.Model.InOut.GetOutputSignalType(i+1, out outputType))
				{
					switch (outputType) 
					{
						case eOutputSignalType.PPS_SIGNAL:
							s[i] = "1 PPS";
							break;
						case eOutputSignalType.FREQ_SINUS_SIGNAL:
							s[i] = "10 MHz (Sinus)";
							break;
						case eOutputSignalType.FREQ_LVTTL_SIGNAL:
							s[i] = "10 MHz (LVTTL)";
							break;
					}
				}
			}

			// Only the first three output labels come from the model. `labelOutput4` keeps its
			// designer text, and when fewer outputs exist the extra labels stay empty.
			labelOutput1.Text = String.Empty;
			labelOutput2.Text = String.Empty;
			labelOutput3.Text = String.Empty;

			if (nbOutput > 0)
				labelOutput1.Text = s[0];

			if (nbOutput > 1)
				labelOutput2.Text = s[1];

			if (nbOutput > 2)
				labelOutput3.Text = s[2];

			eOnOff squelchValue;

			// The squelch state of outputs 1 to 3 sets the check marks of the matching Squelch
			// ON/OFF menu pairs; any value other than `ON` checks the OFF item.
			this.mib.Model.InOut.GetOutputSquelch(1, out squelchValue);
            
			if (squelchValue == eOnOff.ON)
			{
				this.squelchONMenuOut1.Checked = true;
				this.squelchOFFMenuOut1.Checked = false;
			}
			else
			{
				this.squelchONMenuOut1.Checked = false;
				this.squelchOFFMenuOut1.Checked = true;
			}

			this.mib.Model.InOut.GetOutputSquelch(2, out squelchValue);
   
			if (squelchValue == eOnOff.ON)
			{
				this.squelchONMenuOut2.Checked = true;
				this.squelchOFFMenuOut2.Checked = false;
			}
			else
			{
				this.squelchONMenuOut2.Checked = false;
				this.squelchOFFMenuOut2.Checked = true;
			}

			this.mib.Model.InOut.GetOutputSquelch(3, out squelchValue);
   
			if (squelchValue == eOnOff.ON)
			{
				this.squelchONMenuOut3.Checked = true;
				this.squelchOFFMenuOut3.Checked = false;
			}
			else
			{
				this.squelchONMenuOut3.Checked = false;
				this.squelchOFFMenuOut3.Checked = true;
			}

			eAdmState admState;
			// Input 2 is the TOD input; its administrative state drives the Enabled/Disabled pair
			// of the TOD input menu.
			this.mib.Model.InOut.GetInputAdmState(2, out admState);

			if (admState == eAdmState.ENABLED)
			{
				this.enabledTodInput.Checked = true;
				this.disabledTodInput.Checked = false;
			}
			else
			{
				this.enabledTodInput.Checked = false;
				this.disabledTodInput.Checked = true;
			}

			// The TOD output menu is driven by the squelch value of output 4: `ON` checks Enabled,
			// anything else checks Disabled.
			this.mib.Model.InOut.GetOutputSquelch(4, out squelchValue);
   
			if (squelchValue == eOnOff.ON)
			{
				this.enabledTodOutput.Checked = true;
				this.disabledTodOutput.Checked = false;
			}
			else
			{
				this.enabledTodOutput.Checked = false;
				this.disabledTodOutput.Checked = true;
			}

			bool risingEgde;
			// The polarity check marks are changed only when the model reports a value; otherwise
			// they keep their designer state.
			if (mib.Model.InOut.GetPPSInputPolarity(1, out risingEgde))
			{
				risingEdgeToolStripMenuItem.Checked = risingEgde;
				fallingEdgeToolStripMenuItem.Checked = (risingEgde == false);
			}
	
			// In read-only mode the Graphs submenu is hidden, and each chart handler also returns
			// early in that mode.
			if (this.mib.UserMode == eUserMode.READ_ONLY)
			{
				this.graphsToolStripMenuItem.Visible = false;
			}

			DisplaySerialNumber(parent, this.mib);
			
			// The LED colour is computed once before the first tick, then once per timer tick
			// (interval 1000 ms).
			RefreshLed();
			timer.Start();
		}

		/// <summary>
		/// OnClosed: Everything need to close the plugIn
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnClosed(object sender, FormClosedEventArgs e)
		{
			// Tells the host this window is gone; without a host, only a debug log entry with the
			// stack trace is written.
			if (this.parent != null)
				this.parent.PluginClosed(this);
			else
				AddDebugLog("parent == null", Environment.StackTrace);
		}

		/// <summary>
		/// OnPaint: call function to draw all and display on the screen
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnPaint(object sender, PaintEventArgs e)
		{
			// Composes the frame off-screen and copies it to the screen in one `Render` call. The
			// order matters: background first, then tracking, inputs and outputs, so the output
			// connector lines are drawn over the filled tracking area.
			if (this.mib == null)
				return;

			BufferedGraphicsContext bgc = BufferedGraphicsManager.Current;
			BufferedGraphics bg = bgc.Allocate(e.Graphics, this.DisplayRectangle);
			bg.Graphics.FillRectangle(BackBrush, this.DisplayRectangle);

			Graphics dc = bg.Graphics;

			this.DrawTrackingSystem(dc);
			this.DrawPPSInput(dc);
			this.DrawTODInput(dc);
			this.DrawOutputs(dc);

			bg.Render(e.Graphics);
			// The buffer is allocated anew on every paint and released here.
			bg.Dispose();
		}

		#region Drawing methods
		/// <summary>
		/// Draws the tracking block at a fixed spot with its operating-mode caption. The grey
		/// backing rectangle starts 20 px left of and 40 px above the image, and is 40 px wider and
		/// 60 px taller; the caption sits at (265, 55), inside that margin above the image.
		/// </summary>
		protected void DrawTrackingSystem(Graphics dc)
		{
			int x = 280;
			int y = 90;
			Rectangle rect = new Rectangle();
			rect.X = x - 20;
			rect.Y = y - 40;
			rect.Width = imgTracking[0].Width + 40;
			rect.Height = imgTracking[0].Height + 60;

			dc.FillRectangle(LightGrayBrush, rect);
			dc.DrawImage(imgTracking[0], x, y, imgTracking[0].Width, imgTracking[0].Height);

			// Both tracked modes are drawn in green; every other known mode is drawn in red, and
			// an unknown value shows "?" in white.
			eOperatingMode om = mib.Model.OCX.OperatingMode;

			string omStr;
			SolidBrush brush;
			switch (om)
			{
				case eOperatingMode.INIT:
					omStr = "Init";	
					brush = redBrush;
					break;
				case eOperatingMode.WARMUP:
					omStr = "Warm Up";	
					brush = redBrush;
					break;
				case eOperatingMode.HOLDOVER:
					omStr = "Holdover";	
					brush = redBrush;
					break;
				case eOperatingMode.TRACKED_FAST:
					omStr = "Tracked Fast";	
					brush = greenYellowBrush;
					break;
				case eOperatingMode.TRACKED:
					omStr = "Tracked";	
					brush = greenYellowBrush;
					break;
				case eOperatingMode.SQUELCHED:
					omStr = "Squelched";
					brush = redBrush;
					break;
				case eOperatingMode.FREERUN:
					omStr = "Free Run";	
					brush = redBrush;
					break;
				default:
					omStr = "?";
					brush = whiteBrush;
					break;
			}

			dc.DrawString(omStr, Arial12Font, brush, x-15, y-35);
		}

		/// <summary>
		/// Draws input 1 as a horizontal line through the vertical middle of `rectPPS` (y = 90 +
		/// 18/2 = 99, from x=80 to 280) with an 18x18 state icon at its left end. The pen colour
		/// and icon index depend on the operational state: OK uses green and icon 0, NOK uses red
		/// and icon 3, anything else uses white and icon 2.
		/// </summary>
		protected void DrawPPSInput(Graphics dc)
		{
			Pen pen;
			
			eInputOpState state;
			this.mib.Model.InOut.GetInputOpState(1, out state);

			switch (state)
			{
				case eInputOpState.OK:
					pen = greenYellowPen;

					// Lign
					dc.DrawLine(pen, rectPPS.Left, rectPPS.Top+rectPPS.Height/2, rectPPS.Right, rectPPS.Top+rectPPS.Height/2);

					// State
					dc.DrawImage(imgInput[0], rectPPS.Left, rectPPS.Top, 18, 18);
					break;
				case eInputOpState.NOK:
					pen = redPen;

					// Lign
					dc.DrawLine(pen, rectPPS.Left, rectPPS.Top+rectPPS.Height/2, rectPPS.Right, rectPPS.Top+rectPPS.Height/2);

					// State
					dc.DrawImage(imgInput[3], rectPPS.Left, rectPPS.Top, 18, 18);
					break;
				default:
					pen = whitePen;

					// Lign
					dc.DrawLine(pen, rectPPS.Left, rectPPS.Top+rectPPS.Height/2, rectPPS.Right, rectPPS.Top+rectPPS.Height/2);

					// State
					dc.DrawImage(imgInput[2], rectPPS.Left, rectPPS.Top, 18, 18);
					break;
			}
		}

		/// <summary>
		/// Same layout as the PPS input but for input 2 in `rectTOD` (line at y = 139). It adds a
		/// `DISABLED` case that draws grey with icon 4.
		/// </summary>
		protected void DrawTODInput(Graphics dc)
		{
			Pen pen;
			
			eInputOpState state;
			this.mib.Model.InOut.GetInputOpState(2, out state);

			switch (state)
			{
				case eInputOpState.OK:
					pen = greenYellowPen;
					dc.DrawLine(pen, rectTOD.Left, rectTOD.Top + rectTOD.Height/2, rectTOD.Right, rectTOD.Top + rectTOD.Height/2);
					dc.DrawImage(imgInput[0], rectTOD.Left, rectTOD.Top, 18, 18);
					break;
				case eInputOpState.NOK:
					pen = redPen;
					dc.DrawLine(pen, rectTOD.Left, rectTOD.Top + rectTOD.Height/2, rectTOD.Right, rectTOD.Top + rectTOD.Height/2);
					dc.DrawImage(imgInput[3], rectTOD.Left, rectTOD.Top, 18, 18);
					break;
				case eInputOpState.DISABLED:
					pen = grayPen;
					dc.DrawLine(pen, rectTOD.Left, rectTOD.Top + rectTOD.Height/2, rectTOD.Right, rectTOD.Top + rectTOD.Height/2);
					dc.DrawImage(imgInput[4], rectTOD.Left, rectTOD.Top, 18, 18);
					break;
				default:
					pen = whitePen;
					dc.DrawLine(pen, rectTOD.Left, rectTOD.Top + rectTOD.Height/2, rectTOD.Right, rectTOD.Top + rectTOD.Height/2);
					dc.DrawImage(imgInput[2], rectTOD.Left, rectTOD.Top, 18, 18);
					break;
			}
		}

		/// <summary>
		/// Draws one row per output reported by the model, then the connector from the tracking
		/// block to the outputs.
		/// </summary>
		protected void DrawOutputs(Graphics dc)
		{
			eOutputState outputState;
			int i;
			int dy = 30;
			Image img;
			Pen pen = greenYellowPen;

			int nb = this.mib.Model.InOut.NbOutput;

			// Row i is offset by i*30 from y=72. Its line runs from x=450 to 580 through the
			// middle of the row's icon, and the icon itself is drawn at x=480 at its natural size;
			// the pen and icon come from that output's state, with 1-based numbering (i+1).
			for (i = 0; i < nb; i++)
			{
				this.mib.Model.InOut.GetOutputState(i+1, out outputState);
				switch (outputState)
				{
					case eOutputState.SQUELCH:
						pen = redPen;
						img = imgOutput[1];
						break;
					case eOutputState.OUTPUT_READY:
						pen = greenYellowPen;
						img = imgOutput[0];
						break;
					case eOutputState.OFF:
						pen = grayPen;
						img = imgOutput[3];
						break;
					default:
						pen = whitePen;
						img = imgOutput[2];
						break;
				}
				// Output 
                
				dc.DrawLine(pen, 450, 72+imgOutput[0].Height/2 + i*dy, 580, 72+imgOutput[0].Height/2 + i*dy);
				dc.DrawImage(img, 480, 72 + i*dy, img.Width, img.Height);
			}

			// The connector takes its colour from output 1 alone. `OFF` is not matched here, so it
			// falls to the white default.
			this.mib.Model.InOut.GetOutputState(1, out outputState);	

			switch (outputState)
			{
				case eOutputState.OUTPUT_READY:
					pen = greenYellowPen;
					break;
				case eOutputState.SQUELCH:
					pen = redPen;
					break;
				default:
					pen = whitePen;
					break;
			}
			// Line GPS Sat System, first Ligne
			dc.DrawLine(pen, 280+imgTracking[0].Width, 109, 480, 109);
			// The vertical bus at x=450 runs from y=79 down to 109+(nb-2)*30. For 4 outputs that
			// is 79..169, spanning the rows, and for 1 output both ends are at 79.
			dc.DrawLine(pen, 450, 109 + (nb-2) * dy, 450,  109 - dy);
		}
		#endregion

		private void OnClosing(object sender, FormClosingEventArgs e)
		{
			// The timer is stopped first, so no tick reads the model while the subscriptions are
			// being removed.
			this.timer.Stop();
			
			// unregister events
			if (this.mib != null)
			{
				// A fresh delegate with the same target and method compares equal to the one added
				// in `OnLoad`, so `-=` removes the original subscription.
				this.mib.Model.AlarmHistory.HistoryChanged -= new HistoryChangedEventHandler(HistoryChanged);
				this.mib.Model.OCX.RemoveHBSQChangedEventHandler(new HBSQChangedEventHandler(HBSQChanged));
				this.mib.RemoveUpdateViewEventHandler(new UpdateViewEventHandler(UpdateView));
			}

			// Close Alarm mask window and detail window
			ListWindow.CloseAllWindow();
		}
		#endregion

		#region Timer
		/// <summary>
		/// Called every 1000 ms. It always advances the LED, but refreshes date and UTC offset only
		/// while communication is up; otherwise those labels keep their last values.
		/// </summary>
		private void OnTimer(object sender, EventArgs e)
		{
			RefreshLed();

			if (mib.IsCommunicationOK())
			{
				DateTime date = this.mib.Model.Time.CurrentTime;
				labelDate.Text = date.ToString();

				HourMinCounter utcOffset = this.mib.Model.Time.UTCOffset;
				// Example: Hour=-5 and Min=30 take the second branch and show "- 5 hr 30 min",
				// while Hour=2 and Min=15 show "+ 2 hr 15 min".
				if (utcOffset.Hour >= 0)
				{	
					labelUTCOffset.Text = Utilities.Format("+ {0} hr {1} min", utcOffset.Hour, utcOffset.Min);
				}
				else
				{
					labelUTCOffset.Text = Utilities.Format("- {0} hr {1} min", Math.Abs(utcOffset.Hour), Math.Abs(utcOffset.Min));
				}
			}

			// Repaints the alarm panel on every tick.
			this.panelAlarms.Invalidate();
		}
		#endregion

		#region Popup menu
		/// <summary>
		/// Only right-clicks are handled. Targets are tested in a fixed order (PPS input, TOD
		/// input, outputs 1 to 4), the first rectangle containing the point wins, and a click
		/// outside all of them does nothing.
		/// </summary>
		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			if(MouseButtons.Right == e.Button)
			{
				this.mousePoint.X = e.X;
				this.mousePoint.Y = e.Y;

				if (rectPPS.Contains(this.mousePoint))
				{
					this.ShowPopupPPSInput(mousePoint);
					return;
				}

				if (rectTOD.Contains(this.mousePoint))
				{
					this.ShowPopupTODInput(mousePoint);
					return;
				}
			
				for (int i = 0; i < 4; i += 1)
				{
					if (this.rectOutputs[i].Contains(this.mousePoint))
					{
						// Rectangle index i maps to output number i+1, the numbering
						// `ShowPopupOutput` switches on.
						this.ShowPopupOutput(i + 1, mousePoint);
						return;
					}
				}
			}
		}
		
		/// <summary>
		/// Builds a fresh popup each time, so its check marks reflect the model at click time. Its
		/// items call the same handlers as the menu bar, and those handlers update only the menu
		/// bar items.
		/// </summary>
		private void ShowPopupPPSInput(Point mousePoint)
		{
			ToolStripMenuItem[] childItems = new ToolStripMenuItem[2];

			childItems[0] = new ToolStripMenuItem("Rising Edge", null, new EventHandler(this.OnPPSInputRisingEdge));
			childItems[1] = new ToolStripMenuItem("Falling Edge", null, new EventHandler(this.OnPPSInputFallingEdge));

			bool risingEdge;
			
			// When the polarity cannot be read, neither item is checked.
			if (mib.Model.InOut.GetPPSInputPolarity(1, out risingEdge))
			{
				childItems[0].Checked = risingEdge;
				childItems[1].Checked = (risingEdge == false);
			}

			ContextMenuStrip popupMenu = new ContextMenuStrip();

			popupMenu.Items.AddRange(childItems);

			popupMenu.Show(this, mousePoint);
		}

		/// <summary>
		/// Popup for input 2: Enabled is checked only when its administrative state is `ENABLED`.
		/// </summary>
		private void ShowPopupTODInput(Point mousePoint)
		{
			ToolStripMenuItem[] childItems = new ToolStripMenuItem[2];

			childItems[0] = new ToolStripMenuItem("Enabled", null, new EventHandler(this.OnTODInputEnabled));
			childItems[1] = new ToolStripMenuItem("Disabled", null, new EventHandler(this.OnTODInputDisabled));
        
			eAdmState admState;
			mib.Model.InOut.GetInputAdmState(2, out admState);
			
			if (admState == eAdmState.ENABLED)
			{
				childItems[0].Checked = true;
				childItems[1].Checked = false;
			}
			else
			{
				childItems[0].Checked = false;
				childItems[1].Checked = true;
			}

			ContextMenuStrip popupMenu = new ContextMenuStrip();

			popupMenu.Items.AddRange(childItems);

			popupMenu.Show(this, mousePoint);
		}

		/// <summary>
		/// Builds the popup for output 1 to 4 from that output's squelch value; any other number
		/// returns without showing anything.
		/// </summary>
		private void ShowPopupOutput(int output, Point mousePoint)
		{
			ToolStripItem[] childItems;
    
			eOnOff squelchValue;

			this.mib.Model.InOut.GetOutputSquelch(output, out squelchValue);
   
			switch(output)
			{
				case 1:
					childItems = new ToolStripMenuItem[2];

					childItems[0] = new ToolStripMenuItem("Squelch ON", null, new EventHandler(this.OnOut1SquelchOn));
					childItems[1] = new ToolStripMenuItem("Squelch OFF", null, new EventHandler(this.OnOut1SquelchOff));

					break;
				case 2:
					childItems = new ToolStripMenuItem[2];

					childItems[0] = new ToolStripMenuItem("Squelch ON", null, new EventHandler(this.OnOut2SquelchOn));
					childItems[1] = new ToolStripMenuItem("Squelch OFF", null, new EventHandler(this.OnOut2SquelchOff));
					
					break;
				case 3:
					// Output 3 needs a `ToolStripItem[]` because the separator is not a
					// `ToolStripMenuItem`. The other cases store a `ToolStripMenuItem[]` in the
					// same variable through array covariance.
					childItems = new ToolStripItem[4];

					childItems[0] = new ToolStripMenuItem("Squelch ON", null, new EventHandler(this.OnOut3SquelchOn));
					childItems[1] = new ToolStripMenuItem("Squelch OFF", null, new EventHandler(this.OnOut3SquelchOff));
					childItems[2] = new ToolStripSeparator();
					childItems[3] = new ToolStripMenuItem("Details...", null, new EventHandler(this.OnPPSOutputDetails));

					break;
				case 4:
					childItems = new ToolStripMenuItem[2];

					childItems[0] = new ToolStripMenuItem("Enabled", null, new EventHandler(this.OnTODOutputEnabled));
					childItems[1] = new ToolStripMenuItem("Disabled", null, new EventHandler(this.OnTODOutputDisabled));
					break;
				default:
					return;
			}

			if ((output >= 1) && (output <= 3))
			{
				if (childItems == null)
				{
					return;
				}

				// Per-item casts are used because the array for output 3 is typed as
				// `ToolStripItem[]`; items 0 and 1 are menu items in every case 1 to 3.
				ToolStripMenuItem itemOn = childItems[0] as ToolStripMenuItem;
				ToolStripMenuItem itemOff = childItems[1] as ToolStripMenuItem;

				if (squelchValue == eOnOff.ON)
				{
					itemOn.Checked = true;
					itemOff.Checked = false;
				}
				else
				{
					itemOn.Checked = false;
					itemOff.Checked = true;
				}
			}
			else if (output == 4)
			{
                // For output 4 the whole array casts back to `ToolStripMenuItem[]`, since case 4
                // created it with that element type; the squelch value `ON` checks Enabled.
                ToolStripMenuItem[] childItemsTOD = childItems as ToolStripMenuItem[];

                if (childItemsTOD == null)
				{
					return;
				}

				if (squelchValue == eOnOff.ON)
				{
					childItemsTOD[0].Checked = true;
					childItemsTOD[1].Checked = false;
				}
				else
				{
					childItemsTOD[0].Checked = false;
					childItemsTOD[1].Checked = true;
				}
			}

			ContextMenuStrip popupMenu = new ContextMenuStrip();
			popupMenu.Items.AddRange(childItems);
			popupMenu.Show(this, mousePoint);
		}
		#endregion

		#region Event 
		/// <summary>
		/// May be raised off the UI thread. In that case the same call is queued on the UI thread
		/// and this invocation returns without touching any control. The HBSQ values come from the
		/// event arguments, but the holdover test reads the current mode from the model.
		/// </summary>
		private void HBSQChanged(object sender, HbsqEventArgs e)
		{
			if (this.labelHBSQ.InvokeRequired)
			{
				this.BeginInvoke(dHBSQChanged, new Object[]{sender, e});
				return;
			}

			if (e.Hbsq == 0)
			{
				this.labelHBSQ.Text = "Disabled";
			}
			else
			{
				this.labelHBSQ.Text = e.Hbsq.ToString(CultureInfo.InvariantCulture) + " min";
			}

			if (this.mib.Model.OCX.OperatingMode == eOperatingMode.HOLDOVER)
			{
				this.labelRemainingHBSQ.Text = e.RemainingHbsq.ToString(CultureInfo.InvariantCulture) + " min";
			}
			else
			{
				this.labelRemainingHBSQ.Text = "-";
			}
		}

		/// <summary>
		/// Chooses the LED brush from the model's LED state 0. Steady states set a fixed colour.
		/// Blinking states alternate on each call using `indexOfLedState`; for example,
		/// `BLINK_R_S_` gives red, then green, then red, each held for one 1000 ms tick. Steady
		/// states leave the phase as it was.
		/// </summary>
		private void RefreshLed()
		{
			switch (this.mib.Model.GetLedState(0))
			{
				case eLedState.BLINK_G_Y_:
				{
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
				}
				case eLedState.BLINK_R_A_:
				{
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
				}
				case eLedState.BLINK_R_O_:
				{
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
				}
				case eLedState.BLINK_R_S_:
				{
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
				}
				case eLedState.GREEN:
					actualBrushOfLed = greenYellowBrush;
					break;
				case eLedState.OFF:
					actualBrushOfLed = blackBrush;
					break;
				case eLedState.ORANGE:
					actualBrushOfLed = orangeBrush;
					break;
				case eLedState.RED:
					actualBrushOfLed = redBrush;
					break;
				default:
					actualBrushOfLed = whiteBrush;
					break;
			}
		}

		/// <summary>
		/// Same thread-marshalling pattern as `HBSQChanged`; once on the UI thread it re-reads both
		/// counters from the model rather than from the event.
		/// </summary>
		private void HistoryChanged(object sender, EventArgs e)
		{
			if (this.labelNbActiveAlarms.InvokeRequired)
			{
				this.BeginInvoke(dHistoryChanged, new Object[]{sender, e});
				return;
			}

			IAlarmHistory history = this.mib.Model.AlarmHistory;
			this.labelNbActiveAlarms.Text = history.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
			this.labelNbAlarmLog.Text = history.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Requests a full repaint. It is queued onto the UI thread when raised elsewhere, so
		/// `OnPaint` always reads the model on the UI thread.
		/// </summary>
		private void UpdateView(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(dUpdateView, new Object[]{sender, e});
				return;
			}

			this.Invalidate();
		}
		#endregion

		#region Menu event
		/// <summary>
		/// OnAlarmMask: Open alarm mask window
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnAlarmMask(object sender, EventArgs e)
		{
			// Uses the same key as `OnOpenAlarmMask`, so both reach the same single alarm-mask
			// window.
			int key = eWindow4300Key.ALARM_MASK_DETAILS_KEY.GetHashCode();
			Form aForm = ListWindow.GetForm(key);

			if (aForm == null)
			{
				aForm = new AlarmMaskDetails(mib);
				ListWindow.AddForm(aForm, key);
			}

			// An existing window is brought forward and shown again rather than created twice.
			aForm.BringToFront();
			aForm.Show();
		}

		/// <summary>
		/// OnAlarmsAndEvents: Open a Alarms And Events PlugIn
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnAlarmsAndEvents(object sender, EventArgs e)
		{
			if (this.parent != null)
				this.parent.OpenAlarmEventPlugIn();
			else
				AddDebugLog("parent == null", Environment.StackTrace);
		}

		/// <summary>
		/// OnInventory: Open a Inventory PlugIn
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnInventory(object sender, EventArgs e)
		{
			if (this.parent != null)
				this.parent.OpenInventoryPlugIn();
			else
				AddDebugLog("parent == null", Environment.StackTrace);
		}

		/// <summary>
		/// Restart the equipment after confirmation and show a wait window meanwhile
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnRestart(object sender, EventArgs e)
		{
			// A restart already in progress makes further clicks return until the wait window is
			// closed.
			if (this.waitForm != null)
			{
				return;
			}

			if (ShowMessageBox("Are you sure to restart the equipment ?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
			{
				return;
			}

			this.waitForm = new WaitForm("Restarting equipment, please wait...");
			waitForm.Show();

			Cursor.Current = Cursors.WaitCursor;
			
			// The restart runs on a worker thread so the UI thread stays free to paint the wait
			// window.
			Thread thread = new Thread(new ThreadStart(OnThreadShowWait));
			thread.Start();
		}

		/// <summary>
		/// Worker body: sends the restart, waits 5000 ms, sends the enable command, then queues
		/// `CloseWaitForm` on the wait window's thread. The close is queued even when the restart
		/// reports an error, so the guard in `OnRestart` is always released.
		/// </summary>
		private void OnThreadShowWait()
		{
			CmdResult res = this.mib.Restart(false);
			if (res.HasError())
			{
				AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			Thread.Sleep(5000);

			mib.SendEnableTORVALIXCommands(true);

			this.waitForm.BeginInvoke(dCloseWaitForm);
		}

		/// <summary>
		/// Runs on the UI thread. Setting `waitForm` to null re-enables the Restart menu.
		/// </summary>
		private void CloseWaitForm()
		{
			Cursor.Current = Cursors.Default;
			this.waitForm.Close();
			this.waitForm = null;
		}

		/// <summary>
		/// OnOpenAlarmMask: Open alarm mask window
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnOpenAlarmMask(object sender, EventArgs e)
		{
			int key = eWindow4300Key.ALARM_MASK_DETAILS_KEY.GetHashCode();
			Form form = ListWindow.GetForm(key);

			if (form == null)
			{
				form = new AlarmMaskDetails(mib);
				ListWindow.AddForm(form, key);
			}

			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// OnOpenMonitoring: Open monitoring window
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnOpenMonitoring(object sender, EventArgs e)
		{
			int key = eWindow4300Key.MONITORING_DETAILS_KEY.GetHashCode();
			Form form = ListWindow.GetForm(key);

			if (form == null)
			{
				form = new MonitoringDetails(mib);
				ListWindow.AddForm(form, key);
			}

			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// Sends the new state for the TOD input. Only on success are the menu bar check marks
		/// flipped; on error the message is shown and they keep the previous state.
		/// </summary>
		private void OnTODInputEnabled(object sender, EventArgs e)
		{
			CmdResult result = this.mib.SendTODInputState(eAdmState.ENABLED);

			if (result.HasError())
			{
				AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				this.enabledTodInput.Checked = true;
				this.disabledTodInput.Checked = false;
			}
		}

		private void OnTODInputDisabled(object sender, EventArgs e)
		{
			CmdResult result = this.mib.SendTODInputState(eAdmState.DISABLED);

			if (result.HasError())
			{
				AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				this.enabledTodInput.Checked = false;
				this.disabledTodInput.Checked = true;
			}
		}

		/// <summary>
		/// The TOD output is switched with an on/off value; `OnLoad` reads the same setting back as
		/// the squelch value of output 4.
		/// </summary>
		private void OnTODOutputEnabled(object sender, EventArgs e)
		{
			CmdResult result = this.mib.SendTODOutputState(eOnOff.ON);

			if (result.HasError())
			{
				AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				this.enabledTodOutput.Checked = true;
				this.disabledTodOutput.Checked = false;
			}
		}

		private void OnTODOutputDisabled(object sender, EventArgs e)
		{
			CmdResult result = this.mib.SendTODOutputState(eOnOff.OFF);

			if (result.HasError())
			{
				AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				this.enabledTodOutput.Checked = false;
				this.disabledTodOutput.Checked = true;
			}
		}

		/// <summary>
		/// `true` selects the rising edge and `false` the falling edge; check marks follow only a
		/// successful command.
		/// </summary>
		private void OnPPSInputRisingEdge(object sender, EventArgs e)
		{
			CmdResult res = this.mib.SendPPSInputConfig(true);

			if (res.HasError())
			{
				AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				this.risingEdgeToolStripMenuItem.Checked = true;
				this.fallingEdgeToolStripMenuItem.Checked = false;
			}
		}

		private void OnPPSInputFallingEdge(object sender, EventArgs e)
		{
			CmdResult res = this.mib.SendPPSInputConfig(false);

			if (res.HasError())
			{
				AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				this.risingEdgeToolStripMenuItem.Checked = false;
				this.fallingEdgeToolStripMenuItem.Checked = true;
			}
		}

		/// <summary>
		/// Opens the details window offered in the output 3 popup and the PPS output menu.
		/// </summary>
		private void OnPPSOutputDetails(object sender, EventArgs e)
		{
			int key = eWindow4300Key.PPS_OUTPUT_DETAILS_KEY.GetHashCode();
			Form form = ListWindow.GetForm(key);

			if (form == null)
			{
				form = new PPSDetails(this.mib);
				this.ListWindow.AddForm(form, key);
			}

			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// Opens the HBSQ details window under its own key.
		/// </summary>
		private void OnOpenHBSQ(object sender, EventArgs e)
		{
			int key = eWindow4300Key.HBSQ_KEY.GetHashCode();
			Form form = ListWindow.GetForm(key);

			if (form == null)
			{
				form = new HBSQDetails(this.mib);
				ListWindow.AddForm(form, key);
			}

			form.BringToFront();
			form.Show();
		}


		/// <summary>
		/// OnOpenIOcxoChart: Open I OCXO chart window
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnOpenIOcxoChart(object sender, EventArgs e)
		{
			// Read-only users are refused here as well as by the hidden Graphs menu. Each chart
			// window gets the host, the model and `debugLog`, and is registered under its own
			// chart key.
			if (this.mib.UserMode == eUserMode.READ_ONLY)
				return;

			int key = eWindow4300Key.CHART_IOCXO_KEY.GetHashCode();
			Form form = ListWindow.GetForm(key);

			if (form == null)
			{
				form = new ChartIOcxoForm(this.parent, this.mib, this.debugLog);
				ListWindow.AddForm(form, key);
			}

			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// Same guard and lookup-or-create pattern as the I OCXO chart.
		/// </summary>
		private void OnOpenADCErrorsChart(object sender, EventArgs e)
		{
			if (this.mib.UserMode == eUserMode.READ_ONLY)
				return;

			int key = eWindow4300Key.CHART_ADC_ERRORS_KEY.GetHashCode();
			Form form = ListWindow.GetForm(key);

			if (form == null)
			{
				form = new ChartAdcErrorsForm(this.parent, this.mib, this.debugLog);
				ListWindow.AddForm(form, key);
			}

			form.BringToFront();
			form.Show();
		}

		private void OnOpenPIStatusChart(object sender, EventArgs e)
		{
			if (this.mib.UserMode == eUserMode.READ_ONLY)
				return;

			int key = eWindow4300Key.CHART_PI_STATUS_KEY.GetHashCode();
			Form form = ListWindow.GetForm(key);

			if (form == null)
			{
				form = new ChartStatusPIForm(this.parent, this.mib, this.debugLog);
				ListWindow.AddForm(form, key);
			}

			form.BringToFront();
			form.Show();
		}

		private void OnOpenPPSPhaseChart(object sender, EventArgs e)
		{
			if (this.mib.UserMode == eUserMode.READ_ONLY)
				return;

			int key = eWindow4300Key.CHART_PPS_PHASE_KEY.GetHashCode();
			Form form = ListWindow.GetForm(key);

			if (form == null)
			{
				form = new ChartPPSPhaseForm(this.parent, this.mib, this.debugLog);
				ListWindow.AddForm(form, key);
			}

			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// Opened from the menu item labelled "DAC" and stored under the DAC chart key.
		/// </summary>
		private void OnOpenYPIChart(object sender, EventArgs e)
		{
			if (this.mib.UserMode == eUserMode.READ_ONLY)
				return;

			int key = eWindow4300Key.CHART_DAC_KEY.GetHashCode();
			Form form = ListWindow.GetForm(key);

			if (form == null)
			{
				form = new ChartYPIForm(this.parent, this.mib, this.debugLog);
				ListWindow.AddForm(form, key);
			}

			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// Same pattern, for the ATDC chart.
		/// </summary>
		private void OnOpenATDCChart(object sender, EventArgs e)
		{
			if (this.mib.UserMode == eUserMode.READ_ONLY)
				return;

			int key = eWindow4300Key.CHART_ATDC_KEY.GetHashCode();
			Form form = ListWindow.GetForm(key);

			if (form == null)
			{
				form = new ChartATDCForm(this.parent, this.mib, this.debugLog);
				ListWindow.AddForm(form, key);
			}

			form.BringToFront();
			form.Show();
		}

		private void OnOpenAlarmsChart(object sender, EventArgs e)
		{
			if (this.mib.UserMode == eUserMode.READ_ONLY)
				return;

			int key = eWindow4300Key.CHART_ALARMS_KEY.GetHashCode();
			Form form = ListWindow.GetForm(key);

			if (form == null)
			{
				form = new ChartAlarmsForm(this.parent, this.mib, this.debugLog);
				ListWindow.AddForm(form, key);
			}

			form.BringToFront();
			form.Show();
		}

		private void OnOpenDSPFlagChart(object sender, EventArgs e)
		{
			if (this.mib.UserMode == eUserMode.READ_ONLY)
				return;

			int key = eWindow4300Key.CHART_DSP_FLAG_KEY.GetHashCode();
			Form form = ListWindow.GetForm(key);

			if (form == null)
			{
				form = new ChartDSPFlagForm(this.parent, this.mib, this.debugLog);
				ListWindow.AddForm(form, key);
			}

			form.BringToFront();
			form.Show();
		}

		private void OnOpenFlagsChart(object sender, EventArgs e)
		{
			if (this.mib.UserMode == eUserMode.READ_ONLY)
				return;

			int key = eWindow4300Key.CHART_FLAGS_KEY.GetHashCode();
			Form form = ListWindow.GetForm(key);

			if (form == null)
			{
				form = new ChartFlagsForm(this.parent, this.mib, this.debugLog);
				ListWindow.AddForm(form, key);
			}

			form.BringToFront();
			form.Show();
		}

		private void OnOpenAdevChart(object sender, EventArgs e)
		{
			if (this.mib.UserMode == eUserMode.READ_ONLY)
				return;

			int key = eWindow4300Key.CHART_ADEV_IOCXO_KEY.GetHashCode();
			Form form = ListWindow.GetForm(key);

			if (form == null)
			{
				form = new ChartAdevForm(this.parent, this.mib, this.debugLog);
				ListWindow.AddForm(form, key);
			}

			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// Squelch handlers for outputs 1 to 3. Each sends the value for its own output number and,
		/// on success only, moves the check mark in the matching menu bar pair.
		/// </summary>
		private void OnOut1SquelchOn(object sender, EventArgs e)
		{
			CmdResult result = this.mib.SendOutputSquelch(1, eOnOff.ON);

			if (result.HasError())
			{
				AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				this.squelchONMenuOut1.Checked = true;
				this.squelchOFFMenuOut1.Checked = false;
			}
		}

		private void OnOut1SquelchOff(object sender, EventArgs e)
		{
			CmdResult result = this.mib.SendOutputSquelch(1, eOnOff.OFF);

			if (result.HasError())
			{
				AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				this.squelchONMenuOut1.Checked = false;
				this.squelchOFFMenuOut1.Checked = true;
			}
		}

		/// <summary>
		/// Output 2 counterpart of the output 1 handlers.
		/// </summary>
		private void OnOut2SquelchOn(object sender, EventArgs e)
		{
			CmdResult result = this.mib.SendOutputSquelch(2, eOnOff.ON);

			if (result.HasError())
			{
				AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				this.squelchONMenuOut2.Checked = true;
				this.squelchOFFMenuOut2.Checked = false;
			}
		}

		private void OnOut2SquelchOff(object sender, EventArgs e)
		{
			CmdResult result = this.mib.SendOutputSquelch(2, eOnOff.OFF);

			if (result.HasError())
			{
				AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				this.squelchONMenuOut2.Checked = false;
				this.squelchOFFMenuOut2.Checked = true;
			}
		}

		/// <summary>
		/// Output 3 counterpart; its menu group also holds the Details entry.
		/// </summary>
		private void OnOut3SquelchOn(object sender, EventArgs e)
		{
			CmdResult result = this.mib.SendOutputSquelch(3, eOnOff.ON);

			if (result.HasError())
			{
				AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				this.squelchONMenuOut3.Checked = true;
				this.squelchOFFMenuOut3.Checked = false;
			}
		}

		private void OnOut3SquelchOff(object sender, EventArgs e)
		{
			CmdResult result = this.mib.SendOutputSquelch(3, eOnOff.OFF);

			if (result.HasError())
			{
				AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				this.squelchONMenuOut3.Checked = false;
				this.squelchOFFMenuOut3.Checked = true;
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// `components` owns the timer, so disposing it also releases the timer created in
			// `InitializeComponent`.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.restartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.alarmMaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inputsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pPSToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.risingEdgeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fallingEdgeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tODToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.enabledTodInput = new System.Windows.Forms.ToolStripMenuItem();
			this.disabledTodInput = new System.Windows.Forms.ToolStripMenuItem();
			this.outputsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mHzSinusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.squelchONMenuOut1 = new System.Windows.Forms.ToolStripMenuItem();
			this.squelchOFFMenuOut1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mHzLVTTLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.squelchONMenuOut2 = new System.Windows.Forms.ToolStripMenuItem();
			this.squelchOFFMenuOut2 = new System.Windows.Forms.ToolStripMenuItem();
			this.pPSToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.squelchONMenuOut3 = new System.Windows.Forms.ToolStripMenuItem();
			this.squelchOFFMenuOut3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.detailsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.tODToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.enabledTodOutput = new System.Windows.Forms.ToolStripMenuItem();
			this.disabledTodOutput = new System.Windows.Forms.ToolStripMenuItem();
			this.hBSQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.monitoringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alarmsAndEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.iOCXOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aDCErrorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pIStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pPSPhaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.yPIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alarmsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.adevIOCXOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dSPFlagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.flagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.labelDate = new System.Windows.Forms.Label();
			this.panelAlarms = new System.Windows.Forms.Panel();
			this.labelNbAlarmLog = new System.Windows.Forms.Label();
			this.labelNbActiveAlarms = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.panelTimeDate = new System.Windows.Forms.Panel();
			this.labelUTCOffset = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.panelAutomaticSquelch = new System.Windows.Forms.Panel();
			this.labelRemainingHBSQ = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.labelHBSQ = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.ngGroup1 = new CYMETRA.NGGroup();
			this.ngGroup2 = new CYMETRA.NGGroup();
			this.ngGroupAutomaticSquelch = new CYMETRA.NGGroup();
			this.labelInput1 = new System.Windows.Forms.Label();
			this.labelInput2 = new System.Windows.Forms.Label();
			this.labelOutput1 = new System.Windows.Forms.Label();
			this.labelOutput2 = new System.Windows.Forms.Label();
			this.labelOutput3 = new System.Windows.Forms.Label();
			this.labelOutput4 = new System.Windows.Forms.Label();
			this.aTDCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip.SuspendLayout();
			this.panelAlarms.SuspendLayout();
			this.panelTimeDate.SuspendLayout();
			this.panelAutomaticSquelch.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.configurationToolStripMenuItem,
				this.viewToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(652, 24);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "menuStrip1";
			// 
			// configurationToolStripMenuItem
			// 
			this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.restartToolStripMenuItem,
				this.toolStripMenuItem1,
				this.alarmMaskToolStripMenuItem,
				this.inputsToolStripMenuItem,
				this.outputsToolStripMenuItem,
				this.hBSQToolStripMenuItem,
				this.toolStripMenuItem2,
				this.monitoringToolStripMenuItem});
			this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
			this.configurationToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
			this.configurationToolStripMenuItem.Text = "Configuration";
			// 
			// restartToolStripMenuItem
			// 
			this.restartToolStripMenuItem.Name = "restartToolStripMenuItem";
			this.restartToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.restartToolStripMenuItem.Text = "Restart";
			this.restartToolStripMenuItem.Click += new System.EventHandler(this.OnRestart);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(148, 6);
			// 
			// alarmMaskToolStripMenuItem
			// 
			this.alarmMaskToolStripMenuItem.Name = "alarmMaskToolStripMenuItem";
			this.alarmMaskToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.alarmMaskToolStripMenuItem.Text = "Alarm Mask...";
			this.alarmMaskToolStripMenuItem.Click += new System.EventHandler(this.OnOpenAlarmMask);
			// 
			// inputsToolStripMenuItem
			// 
			this.inputsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.pPSToolStripMenuItem2,
				this.tODToolStripMenuItem2});
			this.inputsToolStripMenuItem.Name = "inputsToolStripMenuItem";
			this.inputsToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.inputsToolStripMenuItem.Text = "Inputs";
			// 
			// pPSToolStripMenuItem2
			// 
			this.pPSToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.risingEdgeToolStripMenuItem,
				this.fallingEdgeToolStripMenuItem});
			this.pPSToolStripMenuItem2.Name = "pPSToolStripMenuItem2";
			this.pPSToolStripMenuItem2.Size = new System.Drawing.Size(106, 22);
			this.pPSToolStripMenuItem2.Text = "PPS";
			// 
			// risingEdgeToolStripMenuItem
			// 
			this.risingEdgeToolStripMenuItem.Name = "risingEdgeToolStripMenuItem";
			this.risingEdgeToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
			this.risingEdgeToolStripMenuItem.Text = "Rising Edge";
			this.risingEdgeToolStripMenuItem.Click += new System.EventHandler(this.OnPPSInputRisingEdge);
			// 
			// fallingEdgeToolStripMenuItem
			// 
			this.fallingEdgeToolStripMenuItem.Name = "fallingEdgeToolStripMenuItem";
			this.fallingEdgeToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
			this.fallingEdgeToolStripMenuItem.Text = "Falling Edge";
			this.fallingEdgeToolStripMenuItem.Click += new System.EventHandler(this.OnPPSInputFallingEdge);
			// 
			// tODToolStripMenuItem2
			// 
			this.tODToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.enabledTodInput,
				this.disabledTodInput});
			this.tODToolStripMenuItem2.Name = "tODToolStripMenuItem2";
			this.tODToolStripMenuItem2.Size = new System.Drawing.Size(106, 22);
			this.tODToolStripMenuItem2.Text = "TOD";
			// 
			// enabledTodInput
			// 
			this.enabledTodInput.Name = "enabledTodInput";
			this.enabledTodInput.Size = new System.Drawing.Size(125, 22);
			this.enabledTodInput.Text = "Enabled";
			this.enabledTodInput.Click += new System.EventHandler(this.OnTODInputEnabled);
			// 
			// disabledTodInput
			// 
			this.disabledTodInput.Name = "disabledTodInput";
			this.disabledTodInput.Size = new System.Drawing.Size(125, 22);
			this.disabledTodInput.Text = "Disabled";
			this.disabledTodInput.Click += new System.EventHandler(this.OnTODInputDisabled);
			// 
			// outputsToolStripMenuItem
			// 
			this.outputsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mHzSinusToolStripMenuItem,
				this.mHzLVTTLToolStripMenuItem,
				this.pPSToolStripMenuItem1,
				this.tODToolStripMenuItem1});
			this.outputsToolStripMenuItem.Name = "outputsToolStripMenuItem";
			this.outputsToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.outputsToolStripMenuItem.Text = "Outputs";
			// 
			// mHzSinusToolStripMenuItem
			// 
			this.mHzSinusToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.squelchONMenuOut1,
				this.squelchOFFMenuOut1});
			this.mHzSinusToolStripMenuItem.Name = "mHzSinusToolStripMenuItem";
			this.mHzSinusToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.mHzSinusToolStripMenuItem.Text = "10 MHz Sinus";
			// 
			// squelchONMenuOut1
			// 
			this.squelchONMenuOut1.Name = "squelchONMenuOut1";
			this.squelchONMenuOut1.Size = new System.Drawing.Size(145, 22);
			this.squelchONMenuOut1.Text = "Squelch ON";
			this.squelchONMenuOut1.Click += new System.EventHandler(this.OnOut1SquelchOn);
			// 
			// squelchOFFMenuOut1
			// 
			this.squelchOFFMenuOut1.Name = "squelchOFFMenuOut1";
			this.squelchOFFMenuOut1.Size = new System.Drawing.Size(145, 22);
			this.squelchOFFMenuOut1.Text = "Squelch OFF";
			this.squelchOFFMenuOut1.Click += new System.EventHandler(this.OnOut1SquelchOff);
			// 
			// mHzLVTTLToolStripMenuItem
			// 
			this.mHzLVTTLToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.squelchONMenuOut2,
				this.squelchOFFMenuOut2});
			this.mHzLVTTLToolStripMenuItem.Name = "mHzLVTTLToolStripMenuItem";
			this.mHzLVTTLToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.mHzLVTTLToolStripMenuItem.Text = "10 MHz LVTTL";
			// 
			// squelchONMenuOut2
			// 
			this.squelchONMenuOut2.Name = "squelchONMenuOut2";
			this.squelchONMenuOut2.Size = new System.Drawing.Size(145, 22);
			this.squelchONMenuOut2.Text = "Squelch ON";
			this.squelchONMenuOut2.Click += new System.EventHandler(this.OnOut2SquelchOn);
			// 
			// squelchOFFMenuOut2
			// 
			this.squelchOFFMenuOut2.Name = "squelchOFFMenuOut2";
			this.squelchOFFMenuOut2.Size = new System.Drawing.Size(145, 22);
			this.squelchOFFMenuOut2.Text = "Squelch OFF";
			this.squelchOFFMenuOut2.Click += new System.EventHandler(this.OnOut2SquelchOff);
			// 
			// pPSToolStripMenuItem1
			// 
			this.pPSToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.squelchONMenuOut3,
				this.squelchOFFMenuOut3,
				this.toolStripMenuItem3,
				this.detailsToolStripMenuItem1});
			this.pPSToolStripMenuItem1.Name = "pPSToolStripMenuItem1";
			this.pPSToolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
			this.pPSToolStripMenuItem1.Text = "PPS";
			// 
			// squelchONMenuOut3
			// 
			this.squelchONMenuOut3.Name = "squelchONMenuOut3";
			this.squelchONMenuOut3.Size = new System.Drawing.Size(145, 22);
			this.squelchONMenuOut3.Text = "Squelch ON";
			this.squelchONMenuOut3.Click += new System.EventHandler(this.OnOut3SquelchOn);
			// 
			// squelchOFFMenuOut3
			// 
			this.squelchOFFMenuOut3.Name = "squelchOFFMenuOut3";
			this.squelchOFFMenuOut3.Size = new System.Drawing.Size(145, 22);
			this.squelchOFFMenuOut3.Text = "Squelch OFF";
			this.squelchOFFMenuOut3.Click += new System.EventHandler(this.OnOut3SquelchOff);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(142, 6);
			// 
			// detailsToolStripMenuItem1
			// 
			this.detailsToolStripMenuItem1.Name = "detailsToolStripMenuItem1";
			this.detailsToolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
			this.detailsToolStripMenuItem1.Text = "Details...";
			this.detailsToolStripMenuItem1.Click += new System.EventHandler(this.OnPPSOutputDetails);
			// 
			// tODToolStripMenuItem1
			// 
			this.tODToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.enabledTodOutput,
				this.disabledTodOutput});
			this.tODToolStripMenuItem1.Name = "tODToolStripMenuItem1";
			this.tODToolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
			this.tODToolStripMenuItem1.Text = "TOD";
			// 
			// enabledTodOutput
			// 
			this.enabledTodOutput.Name = "enabledTodOutput";
			this.enabledTodOutput.Size = new System.Drawing.Size(125, 22);
			this.enabledTodOutput.Text = "Enabled";
			this.enabledTodOutput.Click += new System.EventHandler(this.OnTODOutputEnabled);
			// 
			// disabledTodOutput
			// 
			this.disabledTodOutput.Name = "disabledTodOutput";
			this.disabledTodOutput.Size = new System.Drawing.Size(125, 22);
			this.disabledTodOutput.Text = "Disabled";
			this.disabledTodOutput.Click += new System.EventHandler(this.OnTODOutputDisabled);
			// 
			// hBSQToolStripMenuItem
			// 
			this.hBSQToolStripMenuItem.Name = "hBSQToolStripMenuItem";
			this.hBSQToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.hBSQToolStripMenuItem.Text = "HBSQ";
			this.hBSQToolStripMenuItem.Click += new System.EventHandler(this.OnOpenHBSQ);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(148, 6);
			// 
			// monitoringToolStripMenuItem
			// 
			this.monitoringToolStripMenuItem.Name = "monitoringToolStripMenuItem";
			this.monitoringToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.monitoringToolStripMenuItem.Text = "Monitoring...";
			this.monitoringToolStripMenuItem.Click += new System.EventHandler(this.OnOpenMonitoring);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.alarmsAndEventsToolStripMenuItem,
				this.inventoryToolStripMenuItem,
				this.graphsToolStripMenuItem});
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
			// graphsToolStripMenuItem
			// 
			this.graphsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.iOCXOToolStripMenuItem,
				this.aDCErrorsToolStripMenuItem,
				this.pIStatusToolStripMenuItem,
				this.pPSPhaseToolStripMenuItem,
				this.yPIToolStripMenuItem,
				this.alarmsToolStripMenuItem,
				this.adevIOCXOToolStripMenuItem,
				this.dSPFlagToolStripMenuItem,
				this.flagsToolStripMenuItem,
				this.aTDCToolStripMenuItem});
			this.graphsToolStripMenuItem.Name = "graphsToolStripMenuItem";
			this.graphsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.graphsToolStripMenuItem.Text = "Graphs";
			// 
			// iOCXOToolStripMenuItem
			// 
			this.iOCXOToolStripMenuItem.Name = "iOCXOToolStripMenuItem";
			this.iOCXOToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.iOCXOToolStripMenuItem.Text = "I OCXO";
			this.iOCXOToolStripMenuItem.Click += new System.EventHandler(this.OnOpenIOcxoChart);
			// 
			// aDCErrorsToolStripMenuItem
			// 
			this.aDCErrorsToolStripMenuItem.Name = "aDCErrorsToolStripMenuItem";
			this.aDCErrorsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.aDCErrorsToolStripMenuItem.Text = "Errors";
			this.aDCErrorsToolStripMenuItem.Click += new System.EventHandler(this.OnOpenADCErrorsChart);
			// 
			// pIStatusToolStripMenuItem
			// 
			this.pIStatusToolStripMenuItem.Name = "pIStatusToolStripMenuItem";
			this.pIStatusToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.pIStatusToolStripMenuItem.Text = "PI Status";
			this.pIStatusToolStripMenuItem.Click += new System.EventHandler(this.OnOpenPIStatusChart);
			// 
			// pPSPhaseToolStripMenuItem
			// 
			this.pPSPhaseToolStripMenuItem.Name = "pPSPhaseToolStripMenuItem";
			this.pPSPhaseToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.pPSPhaseToolStripMenuItem.Text = "PPS Phase";
			this.pPSPhaseToolStripMenuItem.Click += new System.EventHandler(this.OnOpenPPSPhaseChart);
			// 
			// yPIToolStripMenuItem
			// 
			this.yPIToolStripMenuItem.Name = "yPIToolStripMenuItem";
			this.yPIToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.yPIToolStripMenuItem.Text = "DAC";
			this.yPIToolStripMenuItem.Click += new System.EventHandler(this.OnOpenYPIChart);
			// 
			// alarmsToolStripMenuItem
			// 
			this.alarmsToolStripMenuItem.Name = "alarmsToolStripMenuItem";
			this.alarmsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.alarmsToolStripMenuItem.Text = "Alarms";
			this.alarmsToolStripMenuItem.Click += new System.EventHandler(this.OnOpenAlarmsChart);
			// 
			// adevIOCXOToolStripMenuItem
			// 
			this.adevIOCXOToolStripMenuItem.Name = "adevIOCXOToolStripMenuItem";
			this.adevIOCXOToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.adevIOCXOToolStripMenuItem.Text = "ADEV";
			this.adevIOCXOToolStripMenuItem.Click += new System.EventHandler(this.OnOpenAdevChart);
			// 
			// dSPFlagToolStripMenuItem
			// 
			this.dSPFlagToolStripMenuItem.Name = "dSPFlagToolStripMenuItem";
			this.dSPFlagToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.dSPFlagToolStripMenuItem.Text = "DSP Flag";
			this.dSPFlagToolStripMenuItem.Click += new System.EventHandler(this.OnOpenDSPFlagChart);
			// 
			// flagsToolStripMenuItem
			// 
			this.flagsToolStripMenuItem.Name = "flagsToolStripMenuItem";
			this.flagsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.flagsToolStripMenuItem.Text = "Flags";
			this.flagsToolStripMenuItem.Click += new System.EventHandler(this.OnOpenFlagsChart);
			// 
			// statusStrip
			// 
			this.statusStrip.Location = new System.Drawing.Point(0, 381);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(652, 22);
			this.statusStrip.TabIndex = 1;
			this.statusStrip.Text = "statusStrip1";
			// 
			// timer
			// 
			this.timer.Interval = 1000;
			this.timer.Tick += new System.EventHandler(this.OnTimer);
			// 
			// labelDate
			// 
			this.labelDate.AutoSize = true;
			this.labelDate.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.labelDate.Location = new System.Drawing.Point(166, 309);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new System.Drawing.Size(10, 13);
			this.labelDate.TabIndex = 49;
			this.labelDate.Text = "-";
			// 
			// panelAlarms
			// 
			this.panelAlarms.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
			this.panelAlarms.Controls.Add(this.labelNbAlarmLog);
			this.panelAlarms.Controls.Add(this.labelNbActiveAlarms);
			this.panelAlarms.Controls.Add(this.label15);
			this.panelAlarms.Controls.Add(this.label14);
			this.panelAlarms.Location = new System.Drawing.Point(12, 296);
			this.panelAlarms.Name = "panelAlarms";
			this.panelAlarms.Size = new System.Drawing.Size(118, 73);
			this.panelAlarms.TabIndex = 58;
			// 
			// labelNbAlarmLog
			// 
			this.labelNbAlarmLog.AutoSize = true;
			this.labelNbAlarmLog.Location = new System.Drawing.Point(65, 42);
			this.labelNbAlarmLog.Name = "labelNbAlarmLog";
			this.labelNbAlarmLog.Size = new System.Drawing.Size(13, 13);
			this.labelNbAlarmLog.TabIndex = 11;
			this.labelNbAlarmLog.Text = "0";
			// 
			// labelNbActiveAlarms
			// 
			this.labelNbActiveAlarms.AutoSize = true;
			this.labelNbActiveAlarms.Location = new System.Drawing.Point(65, 19);
			this.labelNbActiveAlarms.Name = "labelNbActiveAlarms";
			this.labelNbActiveAlarms.Size = new System.Drawing.Size(13, 13);
			this.labelNbActiveAlarms.TabIndex = 10;
			this.labelNbActiveAlarms.Text = "0";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(16, 42);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(31, 13);
			this.label15.TabIndex = 9;
			this.label15.Text = "Log :";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(16, 19);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(43, 13);
			this.label14.TabIndex = 8;
			this.label14.Text = "Active :";
			// 
			// panelTimeDate
			// 
			this.panelTimeDate.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
			this.panelTimeDate.Controls.Add(this.labelUTCOffset);
			this.panelTimeDate.Controls.Add(this.label11);
			this.panelTimeDate.Location = new System.Drawing.Point(155, 296);
			this.panelTimeDate.Name = "panelTimeDate";
			this.panelTimeDate.Size = new System.Drawing.Size(235, 73);
			this.panelTimeDate.TabIndex = 51;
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
			// panelAutomaticSquelch
			// 
			this.panelAutomaticSquelch.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
			this.panelAutomaticSquelch.Controls.Add(this.labelRemainingHBSQ);
			this.panelAutomaticSquelch.Controls.Add(this.label5);
			this.panelAutomaticSquelch.Controls.Add(this.labelHBSQ);
			this.panelAutomaticSquelch.Controls.Add(this.label6);
			this.panelAutomaticSquelch.Location = new System.Drawing.Point(415, 296);
			this.panelAutomaticSquelch.Name = "panelAutomaticSquelch";
			this.panelAutomaticSquelch.Size = new System.Drawing.Size(220, 73);
			this.panelAutomaticSquelch.TabIndex = 50;
			// 
			// labelRemainingHBSQ
			// 
			this.labelRemainingHBSQ.AutoSize = true;
			this.labelRemainingHBSQ.Location = new System.Drawing.Point(8, 54);
			this.labelRemainingHBSQ.Name = "labelRemainingHBSQ";
			this.labelRemainingHBSQ.Size = new System.Drawing.Size(10, 13);
			this.labelRemainingHBSQ.TabIndex = 3;
			this.labelRemainingHBSQ.Text = "-";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 5);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(43, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "HBSQ :";
			// 
			// labelHBSQ
			// 
			this.labelHBSQ.AutoSize = true;
			this.labelHBSQ.Location = new System.Drawing.Point(8, 21);
			this.labelHBSQ.Name = "labelHBSQ";
			this.labelHBSQ.Size = new System.Drawing.Size(29, 13);
			this.labelHBSQ.TabIndex = 2;
			this.labelHBSQ.Text = "- min";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 40);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(96, 13);
			this.label6.TabIndex = 1;
			this.label6.Text = "Remaining HBSQ :";
			// 
			// ngGroup1
			// 
			this.ngGroup1.Highlight = false;
			this.ngGroup1.Location = new System.Drawing.Point(151, 274);
			this.ngGroup1.Name = "ngGroup1";
			this.ngGroup1.Size = new System.Drawing.Size(252, 97);
			this.ngGroup1.Small = false;
			this.ngGroup1.State = CYMETRA.CtrlState.Normal;
			this.ngGroup1.TabIndex = 55;
			this.ngGroup1.Text = "Time/Date";
			// 
			// ngGroup2
			// 
			this.ngGroup2.Highlight = false;
			this.ngGroup2.Location = new System.Drawing.Point(10, 274);
			this.ngGroup2.Name = "ngGroup2";
			this.ngGroup2.Size = new System.Drawing.Size(135, 97);
			this.ngGroup2.Small = false;
			this.ngGroup2.State = CYMETRA.CtrlState.Normal;
			this.ngGroup2.TabIndex = 54;
			this.ngGroup2.Text = "Alarms";
			// 
			// ngGroupAutomaticSquelch
			// 
			this.ngGroupAutomaticSquelch.Highlight = false;
			this.ngGroupAutomaticSquelch.Location = new System.Drawing.Point(409, 274);
			this.ngGroupAutomaticSquelch.Name = "ngGroupAutomaticSquelch";
			this.ngGroupAutomaticSquelch.Size = new System.Drawing.Size(231, 97);
			this.ngGroupAutomaticSquelch.Small = false;
			this.ngGroupAutomaticSquelch.State = CYMETRA.CtrlState.Normal;
			this.ngGroupAutomaticSquelch.TabIndex = 56;
			this.ngGroupAutomaticSquelch.Text = "Automatic Squelch";
			// 
			// labelInput1
			// 
			this.labelInput1.AutoSize = true;
			this.labelInput1.Location = new System.Drawing.Point(100, 80);
			this.labelInput1.Name = "labelInput1";
			this.labelInput1.Size = new System.Drawing.Size(28, 13);
			this.labelInput1.TabIndex = 59;
			this.labelInput1.Text = "PPS";
			// 
			// labelInput2
			// 
			this.labelInput2.AutoSize = true;
			this.labelInput2.Location = new System.Drawing.Point(100, 120);
			this.labelInput2.Name = "labelInput2";
			this.labelInput2.Size = new System.Drawing.Size(30, 13);
			this.labelInput2.TabIndex = 60;
			this.labelInput2.Text = "TOD";
			// 
			// labelOutput1
			// 
			this.labelOutput1.AutoSize = true;
			this.labelOutput1.Location = new System.Drawing.Point(540, 60);
			this.labelOutput1.Name = "labelOutput1";
			this.labelOutput1.Size = new System.Drawing.Size(48, 13);
			this.labelOutput1.TabIndex = 61;
			this.labelOutput1.Text = "Output 1";
			// 
			// labelOutput2
			// 
			this.labelOutput2.AutoSize = true;
			this.labelOutput2.Location = new System.Drawing.Point(540, 90);
			this.labelOutput2.Name = "labelOutput2";
			this.labelOutput2.Size = new System.Drawing.Size(48, 13);
			this.labelOutput2.TabIndex = 62;
			this.labelOutput2.Text = "Output 2";
			// 
			// labelOutput3
			// 
			this.labelOutput3.AutoSize = true;
			this.labelOutput3.Location = new System.Drawing.Point(540, 120);
			this.labelOutput3.Name = "labelOutput3";
			this.labelOutput3.Size = new System.Drawing.Size(48, 13);
			this.labelOutput3.TabIndex = 63;
			this.labelOutput3.Text = "Output 3";
			// 
			// labelOutput4
			// 
			this.labelOutput4.AutoSize = true;
			this.labelOutput4.Location = new System.Drawing.Point(540, 150);
			this.labelOutput4.Name = "labelOutput4";
			this.labelOutput4.Size = new System.Drawing.Size(30, 13);
			this.labelOutput4.TabIndex = 64;
			this.labelOutput4.Text = "TOD";
			// 
			// aTDCToolStripMenuItem
			// 
			this.aTDCToolStripMenuItem.Name = "aTDCToolStripMenuItem";
			this.aTDCToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.aTDCToolStripMenuItem.Text = "ATDC";
			this.aTDCToolStripMenuItem.Click += new System.EventHandler(this.OnOpenATDCChart);
			// 
			// Logical4300Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(652, 403);
			this.Controls.Add(this.labelOutput4);
			this.Controls.Add(this.labelOutput3);
			this.Controls.Add(this.labelOutput2);
			this.Controls.Add(this.labelOutput1);
			this.Controls.Add(this.labelInput2);
			this.Controls.Add(this.labelInput1);
			this.Controls.Add(this.labelDate);
			this.Controls.Add(this.panelAlarms);
			this.Controls.Add(this.panelTimeDate);
			this.Controls.Add(this.panelAutomaticSquelch);
			this.Controls.Add(this.ngGroup1);
			this.Controls.Add(this.ngGroup2);
			this.Controls.Add(this.ngGroupAutomaticSquelch);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MainMenuStrip = this.menuStrip;
			this.MaximizeBox = false;
			this.Name = "Logical4300Form";
			this.Text = "Logical View of 4300 Family";
			this.Load += new System.EventHandler(this.OnLoad);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.panelAlarms.ResumeLayout(false);
			this.panelAlarms.PerformLayout();
			this.panelTimeDate.ResumeLayout(false);
			this.panelTimeDate.PerformLayout();
			this.panelAutomaticSquelch.ResumeLayout(false);
			this.panelAutomaticSquelch.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
