/*
 * Displays a live status diagram of a two-input timing receiver: GNSS and AUX inputs, a tracking
 * block, up to ten outputs, an optional NTP row, and panels for alarms, time/date, WTR and HBSQ.
 * All state is read from the mib model. OnLoad subscribes to model events, fills every label once,
 * then starts a one-second timer that blinks the alarm LED and refreshes the date. Events raised
 * on other threads are re-posted to the UI thread through BeginInvoke; UpdateView refreshes the
 * labels and invalidates, so OnPaint redraws the diagram from current model values. Right-click
 * hit tests on rectangles set in OnLoad open context menus whose handlers either send commands
 * through mib or open child windows, kept one per key in listWindow until FormClosing closes them
 * and removes the event subscriptions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;
using System.Threading;
using CYMETRA;

namespace Logical5230Family
{
    /// <summary>
    /// Form that draws the receiver's logical view and hosts its configuration menus. It owns no
    /// device state of its own: each paint, tick and event handler queries mib again, so the screen
    /// reflects the model at the moment it is drawn.
    /// </summary>
    public class Logical5201Form : AdvForm
	{
        /// <summary>
        /// Host that is told when this form closes and is asked to open the alarm/event and
        /// inventory plug-ins. It may be null; those actions then only write a debug log entry
        /// instead of failing.
        /// </summary>
        private ICMClientBase parent;
        /// <summary>
        /// Source of every displayed value and target of every command. OnLoad and OnPaint return
        /// early when it is null, but the other handlers dereference it directly, so they assume a
        /// non-null mib.
        /// </summary>
        private IGPS5230Mib mib;

        /// <summary>
        /// These fields belong to each instance, so every open form keeps its own LED colour and
        /// blink phase. Each tick advances only that form's phase.
        /// </summary>
        private SolidBrush actualBrushOfLed;
        /// <summary>
        /// Holds 0 or 1. RefreshLed flips it on each call while the LED is in a blinking state, so
        /// consecutive timer ticks alternate between the two colours; OnLoad resets it to 0 before
        /// the first refresh.
        /// </summary>
        private int indexOfLedState; // used to display led with 2 colors

        #region Brushes and pens
        // Pen
        private static Pen greenYellowPen = new Pen(Color.FromArgb(31, 200, 31), 2);
        /// <summary>
        /// Pens are static, so every open instance of the form draws with the same objects. Their
        /// colours carry meaning in the diagram: green for working, blue for an input in WTR, red
        /// for invalid or error, white for an unknown state and gray for an administratively locked
        /// input.
        /// </summary>
        private static Pen grayPen = new Pen(Color.Gray, 2);
        private static Pen whitePen = new Pen(Color.White, 2);
        private static Pen redPen = new Pen(Color.Red, 2);
        private static Pen bluePen = new Pen(Color.LightBlue, 2);
        private static Pen thinBlackPen = new Pen(Color.Black, 1);

        // Brush
        private static SolidBrush greenYellowBrush = new SolidBrush(Color.FromArgb(31, 200, 31));
        /// <summary>
        /// LED and operating-mode brushes. RefreshLed stores one of these static brushes in
        /// actualBrushOfLed, so the per-instance field only points at a shared brush and never owns
        /// one.
        /// </summary>
        private static SolidBrush redBrush = new SolidBrush(Color.Red);
        private static SolidBrush whiteBrush = new SolidBrush(Color.White);
        private static SolidBrush orangeBrush = new SolidBrush(Color.Orange);
        private static SolidBrush blackBrush = new SolidBrush(Color.Black);
        /// <summary>
        /// BackBrush uses the same colour as the form's BackColor, so the buffered background
        /// painted in OnPaint matches the form; LightGrayBrush uses the same colour the constructor
        /// gives the status panels and labels.
        /// </summary>
        private static SolidBrush BackBrush = new SolidBrush(Color.FromArgb(156, 186, 206));
        private static SolidBrush LightGrayBrush = new SolidBrush(Color.FromArgb(180, 197, 207));

        // Font
        private static Font Arial12Font = new Font("Arial", 12, FontStyle.Bold);
        #endregion

        #region Images and list window
        /// <summary>
        /// Input images, indexed by state in DrawInputs: 0 for OK or selected, 1 for WTR, 2 for any
        /// other operational state, 3 for invalid and 4 for a locked input.
        /// </summary>
        private Image[] imgInput;
        /// <summary>
        /// Output images: 0 for OK, 1 for error, 2 otherwise. The width and height of index 0 also
        /// size every output hit rectangle and place every output row and line.
        /// </summary>
        private Image[] imgOutput;
        /// <summary>
        /// Only index 0 is drawn by DrawTrackingSystem, and its size determines the light-gray box
        /// around it and where the outgoing line starts.
        /// </summary>
        private Image[] imgTracking;
        /// <summary>
        /// Index 0 is drawn when the antenna is connected and index 1 for every other antenna
        /// state; index 0's size positions the antenna feed lines.
        /// </summary>
        private Image[] imgAntenna;

        /// <summary>
        /// Registry of child windows keyed by an int taken from an eWindow5201Key value. Every menu
        /// handler looks up its key first, so each kind of detail window exists at most once, and
        /// OnClosing closes them all together.
        /// </summary>
        private IListWindow listWindow;
        #endregion

        #region Used to draw led status
        /// <summary>
        /// LED circle in panelAlarms coordinates, placed to the right of the "LED :" label; it is
        /// painted only by OnPaintAlarms, not by the form's OnPaint.
        /// </summary>
        private Rectangle rectOfLed;
        #endregion

        #region Event handling delegate for  InvokeRequired
        /// <summary>
        /// Delegate types matching each cross-thread handler, so BeginInvoke can post the same
        /// call, with its arguments, back onto the UI thread.
        /// </summary>
        private delegate void DelHBSQChanged(object sender, HbsqEventArgs e);
        private delegate void DelWTRChanged(object sender, WtrEventArgs e);
        private delegate void DelHistoryChanged(object sender, EventArgs e);
        private delegate void DelUpdateUTCOffset();
        private delegate void DelUpdateSSMInfos();
        private delegate void DelUpdateView(object sender, EventArgs e);

        /// <summary>
        /// Instances are created once in the constructor and reused for every marshalled call
        /// rather than being allocated per event.
        /// </summary>
        private DelHBSQChanged dHBSQChanged;
        private DelWTRChanged dWTRChanged;
        private DelHistoryChanged dHistoryChanged;
        private DelUpdateUTCOffset dUpdateUTCOffset;
        private DelUpdateSSMInfos dUpdateSSMInfos;
        private DelUpdateView dUpdateView;
        #endregion

        /// <summary>
        /// Hit-test and drawing areas in form client coordinates, assigned in OnLoad. Until then
        /// they are zero-sized, and Rectangle.Contains is false for a zero-sized rectangle, so an
        /// early right-click matches none of them.
        /// </summary>
        private Rectangle rectGPS;
        private Rectangle rectAUX;
        private Rectangle rectNTP;
        /// <summary>
        /// Ten slots, but OnLoad fills only the first NbOutput; the remaining slots stay empty and
        /// never match in OnMouseUp.
        /// </summary>
        private Rectangle[] rectOIU;

        /// <summary>
        /// Captured from GetGPSSupportedFunc in OnLoad; it controls whether the UTC offset handler
        /// is added and later removed, whether the offset labels are shown, and whether
        /// UTCOffsetChanged writes anything.
        /// </summary>
        private bool IsUTCOffsetAvailable;

        #region Attributes

        private Label labelOutput4Type;
        private Label labelOutput3Type;
        private Label labelOutput2Type;
        private Label labelOutput1Type;
        private Label labelGPSInputType;
        private Label label18;

        private MenuStrip menuStrip1;
        private ToolStripMenuItem configurationToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem alarmMaskToolStripMenuItem;
        private ToolStripMenuItem hBSQToolStripMenuItem;
        private ToolStripMenuItem alarmsAndEventsToolStripMenuItem;
        private ToolStripMenuItem inventoryToolStripMenuItem;
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Scratch point reused by the mouse handlers to hold the popup position in form
        /// coordinates before showing a context menu.
        /// </summary>
        private System.Drawing.Point mousePoint = new System.Drawing.Point(0, 0);
        private Label labelPriGps;
        private Label labelPriAux;
        private Label labelAuxInputFreq;
        private Label labelOutput8Type;
        private Label labelOutput7Type;
        private Label labelOutput6Type;
        private Label labelOutput5Type;
        private NGGroup ngGroupTimeDate;
        private NGGroup ngGroupWTR;
        private NGGroup ngGroupAlarms;
        private NGGroup ngGroupAutomaticSquelch;
        private Panel panelAlarms;
        private Label labelNbAlarmLog;
        private Label labelNbActiveAlarms;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label labelUTCOffset2;
        private Label labelDate;
        private Label labelUTCOffset;
        private Panel panelTimeDate;
        private Label labelWTRRemainingAUX;
        private Label labelWTRRemainingGPS;
        private Label label4;
        private Label label3;
        private Label labelWTR;
        private Label label1;
        private Panel panelWTR;
        private Label labelRemainingHBSQ;
        private Label labelHBSQ;
        private Label label6;
        private Label label5;
        private Panel panelHBSQ;
        private StatusStrip statusStrip;
        private Label labelOutput10Type;
        private Label labelOutput9Type;
        private Label labelNTP;
        private ToolStripMenuItem sSMToolStripMenuItem;
        private ToolStripMenuItem ssmEnabledToolStripMenuItem;
        private ToolStripMenuItem ssmDisabledToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem unknownMapToolStripMenuItem;
        private ToolStripMenuItem holodverQualityToolStripMenuItem;
        private Label labelGPS_SSM;
        private Label labelAUX_SSM;
        private ToolStripMenuItem inputToolStripMenuItem;
        private ToolStripMenuItem gNSSToolStripMenuItem;
        private ToolStripMenuItem enableGPSMenuItem;
        private ToolStripMenuItem disableGPSMenuItem;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem gnssModeToolStripMenuItem;
        private ToolStripMenuItem forcedGPSQualityToolStripMenuItem;
        private ToolStripMenuItem aUXToolStripMenuItem1;
        private ToolStripMenuItem enableAUXMenuItem;
        private ToolStripMenuItem disableAUXMenuItem;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem configToolStripMenuItem2;
        private ToolStripMenuItem forcedAuxQualityToolStripMenuItem;
        private ToolStripMenuItem sSMBitsAuxToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem priorityToolStripMenuItem;
        private ToolStripMenuItem wTRToolStripMenuItem1;
        private ToolStripMenuItem outputsToolStripMenuItem;
        private ToolStripMenuItem tODToolStripMenuItem;
        private ToolStripMenuItem enableTODToolStripMenuItem;
        private ToolStripMenuItem disableTODToolStripMenuItem;
        private ToolStripMenuItem e1ToolStripMenuItem;
        private ToolStripMenuItem sSMBitsOutputToolStripMenuItem;
        private ToolStripMenuItem forcedOutputQualityToolStripMenuItem;
        private ToolStripMenuItem nTPToolStripMenuItem;
        private ToolStripMenuItem detailsToolStripMenuItem1;
        private ToolStripMenuItem keysToolStripMenuItem1;
        private ToolStripMenuItem configToolStripMenuItem1;
        private ToolStripSeparator separatorOutputsE1MenuItem;
        private ToolStripMenuItem detailsToolStripMenuItem;
        private ToolStripMenuItem positionToolStripMenuItem;
        private ToolStripMenuItem satellitesToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem2;

        /// <summary>
        /// Container created in InitializeComponent; the timer is constructed with it, so disposing
        /// the container in Dispose also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// Builds the controls, loads the images, creates the delegates and sets colours. It does
        /// not touch mib; device reads and event subscriptions wait until OnLoad.
        /// </summary>
        public Logical5201Form(ICMClientBase parent, IGPS5230Mib mib, IDebugLog debugLog, string windowText)
            : base(debugLog)
        {
            InitializeComponent();

            // A non-empty windowText is appended in brackets, e.g. "Logical View of GPS + Glonass
            // 5201 [Site A]". Both branches of the family check in OnLoad assign Text again,
            // replacing this value.
            if(!string.IsNullOrEmpty(windowText))
                this.Text = this.Text + " [" + windowText + "]";

            // Init internal attribute
            this.parent = parent;
            this.mib = mib;
            // Black until RefreshLed runs at the end of OnLoad, so a paint of the alarm panel
            // before then shows an unlit LED.
            actualBrushOfLed = blackBrush;

            // Init listWindow
            listWindow = new ListWindow(15);

            // Init images
            imgInput = new Image[7];
            // Images are fetched by index from the shared resource class; the counts here must
            // cover the highest index used by the draw methods.
            for (int index=0 ; index<7 ; ++index)
            {
                imgInput[index] = CMResourcesClass.GetInput(index);
            }

            imgOutput = new Image[3];
            for (int index=0 ; index<3 ; ++index)
            {
                imgOutput[index] = CMResourcesClass.GetOutput(index);
            }

            imgTracking = new Image[2];
            imgAntenna = new Image[2];
            for (int index=0 ; index<2 ; ++index)
            {
                imgTracking[index] = CMResourcesClass.GetTracking( index);
                imgAntenna[index] = CMResourcesClass.GetAntenna( index);
            }

            // Placed at (55,5), to the right of the "LED :" label at (6,5) inside panelAlarms.
            rectOfLed = new Rectangle(55, 5, 14, 14);
            rectOIU = new Rectangle[10];

            // Init delegates
            dHBSQChanged = new DelHBSQChanged(HBSQChanged);
            // Each delegate is bound to this instance's handler, so a call posted by BeginInvoke
            // runs the handler again on the UI thread with the original arguments.
            dWTRChanged = new DelWTRChanged(WTRChanged);
            dHistoryChanged = new DelHistoryChanged(HistoryChanged);
            dUpdateUTCOffset = new DelUpdateUTCOffset(UpdateUTCOffset);
            dUpdateView = new DelUpdateView(UpdateView);
            dUpdateSSMInfos = new DelUpdateSSMInfos(UpdateSSMInfos);

            // Init some controls
            panelAlarms.BackColor = Color.FromArgb(180, 197, 207);
            // These colours match LightGrayBrush, so the panels and labels blend with the
            // light-gray box drawn behind the tracking image; the menu and status strips use a
            // darker shade.
            panelTimeDate.BackColor = Color.FromArgb(180, 197, 207);
            panelHBSQ.BackColor = Color.FromArgb(180, 197, 207);
            panelWTR.BackColor = Color.FromArgb(180, 197, 207);

            labelDate.BackColor = Color.FromArgb(180, 197, 207);
            labelHBSQ.BackColor = Color.FromArgb(180, 197, 207);
            labelRemainingHBSQ.BackColor = Color.FromArgb(180, 197, 207);
            label5.BackColor = Color.FromArgb(180, 197, 207);
            label6.BackColor = Color.FromArgb(180, 197, 207);

            menuStrip1.BackColor = Color.FromArgb(120, 156, 176);
            statusStrip.BackColor = Color.FromArgb(120, 156, 176);

            //Activate double buffering
            this.DoubleBuffered = true;

            // Records the executing assembly's name in the base form's AsmName property.
            AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
        }

        /// <summary>
        /// Read-only access to the child-window registry for this class and subclasses.
        /// </summary>
        protected IListWindow ListWindow { get { return listWindow; } }

        #region EventHandler - ngocOCX eventHandler

        /// <summary>
        /// Shows the HBSQ setting and, while the oscillator is in holdover, the minutes remaining.
        /// An HBSQ of 0 shows "Disabled"; outside holdover the remaining time shows "-".
        /// </summary>
        private void HBSQChanged(object sender, HbsqEventArgs e)
        {
			// When called from another thread, the call is posted to the UI thread and this
			// invocation returns at once; the posted call repeats the check, finds no invoke
			// needed and updates the labels.
			if (labelHBSQ.InvokeRequired)
			{
				BeginInvoke(dHBSQChanged, new object[] { sender, e });
				return;
			}

			// Zero is the disabled value; any other value is shown in minutes, e.g. 30 becomes "30
			// min".
			if (e.Hbsq == 0)
			{
				labelHBSQ.Text = "Disabled";
			}
			else
			{
                labelHBSQ.Text = e.Hbsq.ToString(CultureInfo.InvariantCulture) + " min";
			}

			// The remaining time comes from the event arguments, but the holdover test reads the
			// current mode from the model when the handler runs.
			if (mib.Model.OCX.OperatingMode == eOperatingMode.HoldOver)
			{
                labelRemainingHBSQ.Text = e.RemainingHbsq.ToString(CultureInfo.InvariantCulture) + " min";
			}
			else
			{
				labelRemainingHBSQ.Text = "-";
			}
        }

        /// <summary>
        /// Shows the WTR setting and the remaining WTR time of the GNSS input (1) and AUX input
        /// (2). Remaining times are shown only for an input whose operational state is WTR.
        /// </summary>
        private void WTRChanged(object sender, WtrEventArgs e)
        {
            if (labelWTR.InvokeRequired)
            {
                BeginInvoke(dWTRChanged, new object[] { sender, e });
                return;
            }

            int actualWtr = e.WTR;

            // WTR -1 is the sentinel OnLoad passes with an empty two-slot array: the setting and
            // both remaining times are then read from the model instead of the event. Any other
            // value is used as given.
            if (actualWtr == -1)
            {
                actualWtr = mib.Model.InOut.WTR;
                // Passing array elements as out arguments writes straight into the event's array,
                // so RemainingWTR must have at least two slots, index 0 for input 1 and index 1
                // for input 2.
                mib.Model.InOut.GetRemainingWtr(1, out e.RemainingWTR[0]);
                mib.Model.InOut.GetRemainingWtr(2, out e.RemainingWTR[1]);
            }

            // WTR
            if (actualWtr == 0)
            {
                // A WTR of 0 means disabled, and both remaining times are blanked regardless of
                // input state.
                labelWTR.Text = "Disabled";
                labelWTRRemainingGPS.Text = "-";
                labelWTRRemainingAUX.Text = "-";
            }
            else
            {
                // E.g. a WTR of 300 shows "300 sec"; the per-input remaining times below are then
                // filled or blanked independently.
                labelWTR.Text = actualWtr.ToString(CultureInfo.InvariantCulture) + " sec";
                
                eInputOpState inputOpState;

                // If the input state cannot be read the remaining time is shown as "-", the same
                // as when the input is not in WTR.
                if (mib.Model.InOut.GetInputOpState(1, out inputOpState))
                {
                    if (inputOpState == eInputOpState.Wtr)
                    {
                        labelWTRRemainingGPS.Text = e.RemainingWTR[0].ToString(CultureInfo.InvariantCulture) + " sec";
                    }
                    else
                    {
                        labelWTRRemainingGPS.Text = "-";
                    }
                }
                else
                {
                    labelWTRRemainingGPS.Text = "-";
                }

                if (mib.Model.InOut.GetInputOpState(2, out inputOpState))
                {
                    if (inputOpState == eInputOpState.Wtr)
                    {
                        labelWTRRemainingAUX.Text = e.RemainingWTR[1].ToString(CultureInfo.InvariantCulture) + " sec";
                    }
                    else
                    {
                        labelWTRRemainingAUX.Text = "-";
                    }
                }
                else
                {
                    labelWTRRemainingAUX.Text = "-";
                }
            }
        }

        /// <summary>
        /// Refreshes the active-alarm and log-entry counts from the model's alarm history whenever
        /// it reports a change; the event arguments carry no data used here.
        /// </summary>
        private void HistoryChanged(object sender, EventArgs e)
        {
			if (labelNbActiveAlarms.InvokeRequired)
			{
				BeginInvoke(dHistoryChanged, new object[] { sender, e });
				return;
			}

			IAlarmHistory history = mib.Model.AlarmHistory;
            labelNbActiveAlarms.Text = history.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
            labelNbAlarmLog.Text = history.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Formats the UTC offset from the model as a sign followed by unsigned hours and minutes.
        /// Posted to the UI thread when needed, and also called directly by UpdateView.
        /// </summary>
        protected void UpdateUTCOffset()
        {
            if (labelUTCOffset.InvokeRequired)
            {
                BeginInvoke(dUpdateUTCOffset);
                return;
            }

            bool isPositive = mib.Model.GPS.UTCOffsetPositive;
            int hour = mib.Model.GPS.UTCOffsetHour;
            int minute = mib.Model.GPS.UTCOffsetMinute;

            if (isPositive)
            {
                // E.g. a positive offset of 5 hours 30 minutes gives "+ 5 hr 30 min"; a negative
                // one gives "- 5 hr 30 min".
                labelUTCOffset.Text = Utilities.Format("+ {0} hr {1} min", hour, minute);
            }
            else
            {
                labelUTCOffset.Text = Utilities.Format("- {0} hr {1} min", hour, minute);
            }
        }

        /// <summary>
        /// Maps the receiver's GNSS mode to a label text, with "Unknown" for any other value. It
        /// has no thread check; its callers, OnLoad and UpdateView, already run on the UI thread.
        /// </summary>
        protected void UpdateGPSInputType()
        {
            switch (mib.Model.GPS.Mode)
            {
                case eGPSMode.GlonassOnly:
                    labelGPSInputType.Text = "Glonass";
                    break;
                case eGPSMode.GlonassSBAS:
                    labelGPSInputType.Text = "Glonass + SBAS";
                    break;
                case eGPSMode.GpsOnly:
                    labelGPSInputType.Text = "GPS";
                    break;
                case eGPSMode.GpsGlonass:
                    labelGPSInputType.Text = "GPS + Glonass";
                    break;
                case eGPSMode.GpsGlonassSBAS:
                    labelGPSInputType.Text = "GPS + Glonass + SBAS";
                    break;
                case eGPSMode.GpsSBAS:
                    labelGPSInputType.Text = "GPS + SBAS";
                    break;
               default:
                    labelGPSInputType.Text = "Unknown";
                    break;
           }
        }

        /// <summary>
        /// Shows the SSM quality of the two inputs under their labels, or hides both labels when
        /// SSM is disabled.
        /// </summary>
        protected void UpdateSSMInfos()
        {
			if (labelGPS_SSM.InvokeRequired)
			{
				BeginInvoke(dUpdateSSMInfos);
				return;
			}

			// Returning here leaves the previous texts in place but hidden; they are rewritten
			// when SSM is enabled again.
			if (mib.Model.InOut.GetSSMMode() == eSSMMode.Disable)
			{
				labelGPS_SSM.Visible = false;
				labelAUX_SSM.Visible = false;
				return;
			}

			// SSM enabled
			labelGPS_SSM.Visible = true;
			labelAUX_SSM.Visible = true;

			// Loop index 0 is the GNSS input and index 1 the AUX input; the model uses 1-based
			// input numbers, hence input + 1 below.
			for (int input = 0; input < 2; input++)
			{
				Label label;

				if (input == 0) // GPS
				{
					label = labelGPS_SSM;
				}
				else            // AUX
				{
					label = labelAUX_SSM;
				}

				eQuality actualQuality;
				eQuality forcedQuality;

				// Both values are read for every input; the forced value wins only when it is a
				// real quality level.
				mib.Model.InOut.GetInputQuality(input + 1, out actualQuality);
				mib.Model.InOut.GetInputForcedQuality(input + 1, out forcedQuality);

				bool isForced = false;

				// None and Unknown both mean nothing is forced. E.g. actual SSU-A with forced PRC
				// shows "Forced PRC"; forced None leaves "SSU-A".
				if (forcedQuality != eQuality.None && forcedQuality != eQuality.Unknown)
				{
					actualQuality = forcedQuality;
					isForced = true;
				}

				// An unknown quality that is not forced is shown with the quality it is mapped to,
				// e.g. "UNK(SSU-B)" when the unknown map is SSU-B. A forced unknown cannot reach
				// here, since Unknown is never taken as forced.
				if (actualQuality == eQuality.Unknown)
				{
					string strUnknown = QualityToString(actualQuality);
					if (isForced)
					{
						label.Text = "Forced " + strUnknown;
					}
					else
					{
						// Unknown map quality is shown only in this case, read from the model each
						// time.
						eQuality unknownMapQuality = mib.Model.InOut.GetUnknownMapQuality();
						string strOther = QualityToString(unknownMapQuality);
						label.Text = strUnknown + "(" + strOther + ")";
					}
				}
				else
				{
					string strQuality = QualityToString(actualQuality);

					if (isForced)
					{
						label.Text = "Forced " + strQuality;
					}
					else
					{
						label.Text = strQuality;
					}
				}
			}
		}

		/// <summary>
		/// Converts a quality level to its short display text; None and any unlisted value give an
		/// empty string, so the calling label shows no quality.
		/// </summary>
		private string QualityToString(eQuality quality)
		{
			switch (quality)
			{
				case eQuality.Prc:
					return "PRC";
				case eQuality.SsuA:
					return "SSU-A";
				case eQuality.SsuB:
					return "SSU-B";
				case eQuality.Sec:
					return "SEC";
				case eQuality.Unknown:
					return "UNK";
				case eQuality.DoNotUse:
					return "DNU";
				case eQuality.None:         // Nothing to do
				default:
					return string.Empty;
			}
		}
        #endregion

        #region EventHandler - CMEngine eventHandler
        /// <summary>
        /// Refresh handler for the model's update-view event. Refreshes an open GNSS details
        /// window, then all model-derived labels, then invalidates the form so OnPaint redraws the
        /// diagram.
        /// </summary>
        private void UpdateView(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // Posts itself to the UI thread with the same sender and arguments, then returns.
                BeginInvoke(dUpdateView, sender, e);
                return;
            }

            // The as cast yields null when the window is not open, so the details refresh is
            // skipped without error.
            GPSDetails gpsDetails = ListWindow.GetForm(eWindow5201Key.GPS_DETAILS_KEY.GetHashCode()) as GPSDetails;
            if (gpsDetails != null)
            {
                gpsDetails.UpdateForm();
            }

            // Labels are updated before Invalidate so the repaint and label texts come from the
            // same refresh.
            UpdateUTCOffset();
            UpdateAuxInputFreq();
            UpdatePriorities();
            UpdateGPSInputType();
            UpdateOutputLabels();
            UpdateSSMInfos();

            Invalidate();
        }
        #endregion

        #region Menu eventHandler
        /// <summary>
        /// Opens or reuses the alarm mask window. Every window handler below follows this pattern:
        /// look up its key, create and register the window only on a miss, then bring it forward
        /// and show it.
        /// </summary>
        protected void OnAlarmMask(object sender, EventArgs e)
        {
            int key = eWindow5201Key.ALARM_MASK_KEY.GetHashCode();
            Form window = ListWindow.GetForm(key);

            if (window == null)
            {
                window = new AlarmMaskDetails(mib);
                ListWindow.AddForm(window, key);
            }

            window.BringToFront();
            window.Show();
        }

        protected void OnHBSQ(object sender, EventArgs e)
        {
            int key = eWindow5201Key.HBSQ_KEY.GetHashCode();

            Form window = ListWindow.GetForm(key);

            if (window == null)
            {
                window = new HBSQDetails(mib);
                ListWindow.AddForm(window, key);
            }

            window.BringToFront();
            window.Show();
        }

        /// <summary>
        /// Delegates to the host; with no host only a debug entry with the current stack trace is
        /// logged.
        /// </summary>
        protected void OnAlarmsAndEvents(object sender, EventArgs e)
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
        /// Same host delegation as OnAlarmsAndEvents, for the inventory plug-in.
        /// </summary>
        protected void OnInventory(object sender, EventArgs e)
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
		/// Builds the constellation part of the GNSS window title from the supported-functionality
		/// list, e.g. "GPS + Glonass" when entries containing "GP" and "GL" are both present, and
		/// an empty string when neither is.
		/// </summary>
		private string GetSatTitle()
		{
			bool isGPS = false;
			bool isGlonass = false;

			// Get supported functionalities
			List<string> supportedFunctionalities = mib.GetMibSupportedFunctionalities();

			for (int i = 0; i < supportedFunctionalities.Count; i ++)
			{
				// IndexOf matches a substring, so any entry containing "GP" or "GL" counts, unlike
				// the exact equality tests in OnLoad and ShowPopupGPS.
				if (supportedFunctionalities[i].IndexOf("GP") != -1)
				{
					isGPS = true;
				}

				if (supportedFunctionalities[i].IndexOf("GL") != -1)
				{
					isGlonass = true;
				}
			}

			// The single & evaluates both operands; with bool values the result is the same as &&.
			if (isGPS & isGlonass)
			{
				return "GPS + Glonass";
			}
			else if (isGPS && (isGlonass == false))
			{
				return "GPS";
			}
			else if ((isGPS == false) & isGlonass)
			{
				return "Glonass";
			}
			else
			{
				return string.Empty;
			}
		}

        /// <summary>
        /// GNSS general, position and satellites share one window key, so the three handlers open
        /// the same window and differ only in the tab number: 1 here, 2 for position and 3 for
        /// satellites.
        /// </summary>
        protected void OnGPSGeneral(object sender, EventArgs e)
        {
			int key = eWindow5201Key.GPS_DETAILS_KEY.GetHashCode();

            Form window = ListWindow.GetForm(key);

            if (window == null)
            {
                // The title is fixed when the window is created, e.g. "GPS + Glonass Details"; a
                // reused window keeps its title and only switches tab.
                window = new GPSDetails(GetSatTitle() + " Details", mib, 1);
                ListWindow.AddForm(window, key);
            }
            else
            {
                (window as GPSDetails).SetTabPage(1);
            }

            window.BringToFront();
            window.Show();
        }

        /// <summary>
        /// Opens the shared GNSS window on tab 2, creating it only if it does not exist yet.
        /// </summary>
        protected void OnGPSPosition(object sender, EventArgs e)
        {
			int key = eWindow5201Key.GPS_DETAILS_KEY.GetHashCode();

            Form window = ListWindow.GetForm(key);

            if (window == null)
            {
				window = new GPSDetails(GetSatTitle() + " Details", mib, 2);
                ListWindow.AddForm(window, key);
            }
            else
            {
                (window as GPSDetails).SetTabPage(2);
            }

            window.BringToFront();
            window.Show();
        }

        /// <summary>
        /// Opens the shared GNSS window on tab 3, creating it only if it does not exist yet.
        /// </summary>
        protected void OnGPSSatellites(object sender, EventArgs e)
        {
			int key = eWindow5201Key.GPS_DETAILS_KEY.GetHashCode();

            Form window = ListWindow.GetForm(key);

            if (window == null)
            {
                window = new GPSDetails(GetSatTitle() + " Details", mib, 3);
                ListWindow.AddForm(window, key);
            }
            else
            {
                (window as GPSDetails).SetTabPage(3);
            }

            window.BringToFront();
            window.Show();
        }
        #endregion

        /// <summary>
        /// Runs once when the form loads: reads supported features, sets hit rectangles, subscribes
        /// to model events, fills every label and menu check, starts the timer and lays out output
        /// rectangles. With a null mib it does nothing, so no timer or subscriptions exist.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            if (mib == null)
            {
                return;
            }

            bool isPPSUserOffsetAvailable;
            bool isPPSCableDelayAvailable;
            bool isPPSCorrectionAvailable;
            bool isNbVisSatAvailable;
            bool isNbTraSatAvailable;
            bool isUTCOffsetAvailable;
            bool isPositionAvailable;
            bool isSatellitesAvailable;

            // Of the eight flags returned, only the UTC offset one is kept; the rest are not used
            // by this form.
            mib.Model.GetGPSSupportedFunc(out isPPSUserOffsetAvailable,
										  out isPPSCableDelayAvailable,
										  out isPPSCorrectionAvailable,
										  out isNbVisSatAvailable,
										  out isNbTraSatAvailable,
										  out isUTCOffsetAvailable,
										  out isPositionAvailable,
										  out isSatellitesAvailable);

			// GNSS input row at y 100 and AUX at y 160, both 18 pixels high, so their line centres
			// fall at y 109 and 169; the NTP rectangle surrounds the row drawn at y 350 by
			// DrawOutputs.
			rectGPS =  new Rectangle(50, 100, 160, 18);
            rectAUX = new Rectangle(50, 160, 160, 18);
            rectNTP = new Rectangle(450, 348, 130, 18);

			// Must be set before the subscriptions below, which read it to decide whether to add
			// the UTC offset handler.
			IsUTCOffsetAvailable = isUTCOffsetAvailable;

			// Blinking states start in the first colour of their pair on the first refresh.
			indexOfLedState = 0;

            #region Register to Events
            // Register to Onboard history changed
			mib.Model.AlarmHistory.HistoryChanged += new HistoryChangedEventHandler(HistoryChanged);

            // Register to Onboard HBSQ changed
            mib.Model.OCX.AddHBSQChangedEventHandler(new HBSQChangedEventHandler(HBSQChanged));

            // Register to WTR changed
            mib.Model.InOut.AddWTRChangedEventHandler(new WTRChangedEventHandler(WTRChanged));

			// The UTC offset handler is added only when supported; otherwise both offset labels
			// are hidden. OnClosing checks the same flag before removing it.
			if (IsUTCOffsetAvailable)
			{
				mib.Model.GPS.AddUTCOffsetChangedEventHandler(new UTCOffsetChangedEventHandler(UTCOffsetChanged));
			}
			else
			{
				labelUTCOffset.Visible = false;
				labelUTCOffset2.Visible = false;
			}

            // Register to updateView
			mib.AddUpdateViewEventHandler(new UpdateViewEventHandler(UpdateView));
            #endregion

            #region Initialise labels

            // Init alarm part
            labelNbActiveAlarms.Text = mib.Model.AlarmHistory.NbActiveAlarms.ToString( CultureInfo.InvariantCulture);
            // Initial values are read directly from the model, since the change events fire only
            // on later changes. After the HBSQ block, WTRChanged is called with the -1 sentinel to
            // fill the WTR panel the same way.
            labelNbAlarmLog.Text = mib.Model.AlarmHistory.NbAlarmEventInLog.ToString( CultureInfo.InvariantCulture);

			// Same display rules as HBSQChanged, but taking both values from the model instead of
			// event arguments.
			int hbsq = mib.Model.OCX.HBSQ;
			int remainigHbsq = mib.Model.OCX.RemainingHBSQ;

			if (hbsq == 0)
			{
				labelHBSQ.Text = "Disabled";
			}
			else
			{
				labelHBSQ.Text = hbsq.ToString(CultureInfo.InvariantCulture) + " min";
			}

			if (mib.Model.OCX.OperatingMode == eOperatingMode.HoldOver)
			{
				labelRemainingHBSQ.Text = remainigHbsq.ToString(CultureInfo.InvariantCulture) + " min";
			}
			else
			{
				labelRemainingHBSQ.Text = "-";
			}

			// Initialise outputs
			WTRChanged(this, new WtrEventArgs(-1, new int[2]));

			// Initialize output labels
			UpdateOutputLabels();

            // Init GPS and AUX
            eAdmState gpsAdmState;
            // GNSS is input 1 and AUX input 2; an Unlock administrative state is shown as Enabled
            // checked, every other state as Disabled checked.
            mib.Model.InOut.GetInputAdmState(1, out gpsAdmState);
            eAdmState auxAdmState;
            mib.Model.InOut.GetInputAdmState(2, out auxAdmState);

            if (gpsAdmState == eAdmState.Unlock)
            {
                enableGPSMenuItem.Checked = true;
                disableGPSMenuItem.Checked = false;
            }
            else
            {
                enableGPSMenuItem.Checked = false;
                disableGPSMenuItem.Checked = true;
            }

            if (auxAdmState == eAdmState.Unlock)
            {
                enableAUXMenuItem.Checked = true;
                disableAUXMenuItem.Checked = false;
            }
            else
            {
                enableAUXMenuItem.Checked = false;
                disableAUXMenuItem.Checked = true;
            }

            // Same formatting as UpdateUTCOffset, done here only when the offset is supported.
            if (IsUTCOffsetAvailable)
            {
                bool isPositive = mib.Model.GPS.UTCOffsetPositive;
                int hour = mib.Model.GPS.UTCOffsetHour;
                int minute = mib.Model.GPS.UTCOffsetMinute;

                if (isPositive)
                {
                    labelUTCOffset.Text = Utilities.Format("+ {0} hr {1} min", hour, minute);
                }
                else
                {
                    labelUTCOffset.Text = Utilities.Format("- {0} hr {1} min", hour, minute);
                }
            }

            DateTime date;
            bool isSynchro;
            
            // The synchronisation flag is read but not shown; the date uses the current culture's
            // default format.
            mib.Model.GPS.GetDateTime(out date, out isSynchro);
            labelDate.Text = date.ToString();


            eModuleFamily moduleFamily;
            string moduleId;

            // SSM menus are hidden first and shown again only if the functionality list reports
            // "SSM", so devices without it never show them.
            mib.GetMibFamily( out moduleFamily, out moduleId);
            ShowSSMMenus(false);

            
            // One module family shows the TOD menu with its current state and the GNSS mode menu;
            // every other family decides TOD, NTP, GNSS mode and SSM menus from the functionality
            // list.
            if ( moduleFamily == eModuleFamily.Torvalix5211)
            {
                gnssModeToolStripMenuItem.Visible = true;
                tODToolStripMenuItem.Visible = true;
                nTPToolStripMenuItem.Visible = false;

                eAdmState todState = mib.Model.GPS.TodState;

                // A TOD state other than Unlock or Lock leaves both check marks unchanged.
                if (todState == eAdmState.Unlock)
                {
                    enableTODToolStripMenuItem.Checked = true;
                    disableTODToolStripMenuItem.Checked = false;
                }
                else if (todState == eAdmState.Lock)
                {
                    enableTODToolStripMenuItem.Checked = false;
                    disableTODToolStripMenuItem.Checked = true;
                }

                this.Text = "Logical View of TORVALIX 5201 GPS + Glonass Receiver";
            }
            else
            {
                gnssModeToolStripMenuItem.Visible = true;
                tODToolStripMenuItem.Visible = false;
                nTPToolStripMenuItem.Visible = false;

				// Each entry is tested exactly, so every listed name must match case and spelling
				// to enable its menu.
				List<string> supportedFunctionalities = mib.GetMibSupportedFunctionalities(); ;

                for (int i = 0; i < supportedFunctionalities.Count; i ++)
				{
					// testing TOD
					if (supportedFunctionalities[i] == "TOD")
					{
						tODToolStripMenuItem.Visible = true;

						eAdmState todState = mib.Model.GPS.TodState;

						if (todState == eAdmState.Unlock)
						{
							enableTODToolStripMenuItem.Checked = true;
							disableTODToolStripMenuItem.Checked = false;
						}
						else if (todState == eAdmState.Lock)
						{
							enableTODToolStripMenuItem.Checked = false;
							disableTODToolStripMenuItem.Checked = true;
						}
					}

					// testing NTP
					if (supportedFunctionalities[i] == "NTP")
					{
						nTPToolStripMenuItem.Visible = true;
					}

					// testing GNSS mode
					if (supportedFunctionalities[i] == "GP" || supportedFunctionalities[i] == "GL")
					{
						// An exact "GP" or "GL" entry hides the GNSS mode menu, which otherwise
						// stays visible.
						gnssModeToolStripMenuItem.Visible = false;
					}

                    // SSM
                    if (supportedFunctionalities[i] == "SSM")
                    {
                        // When SSM is listed, the SSM menus are shown and the enable/disable
                        // checks mirror the current mode; a mode that is neither leaves both
                        // unchecked.
                        ShowSSMMenus(true);

                        eSSMMode ssmMode = mib.Model.InOut.GetSSMMode();

                        if (ssmMode == eSSMMode.Enable)
                        {
                            ssmEnabledToolStripMenuItem.Checked = true;
                            ssmDisabledToolStripMenuItem.Checked = false;
                        }
                        else if (ssmMode == eSSMMode.Disable)
                        {
                            ssmEnabledToolStripMenuItem.Checked = false;
                            ssmDisabledToolStripMenuItem.Checked = true;
                        }
                        else
                        {
                            ssmEnabledToolStripMenuItem.Checked = false;
                            ssmDisabledToolStripMenuItem.Checked = false;
                        }
                    }
				}

                this.Text = "Logical View of TORVALIX 5210 Telecom GNSS Clock";
            }

            // Remaining labels are filled the same way UpdateView does later, so the first view is
            // complete before any update event arrives.
            UpdateGPSInputType();
            UpdatePriorities();
            UpdateAuxInputFreq();
            UpdateSSMInfos();

            // Shows the device serial number through the base form, then sets the LED brush so the
            // first alarm-panel paint has a colour.
            DisplaySerialNumber( parent, mib);
            RefreshLed();
            #endregion

            // From here on OnTimer runs every 1000 ms on the UI thread until OnClosing stops it.
            timer.Start();
            // Init windows
            int shiftY = 30;
            // One 30-pixel row per output starting at y 50, e.g. output 3 at y 110. Outputs beyond
            // the tenth slot of rectOIU are not given hit rectangles.
            int nbOutput = mib.Model.InOut.NbOutput;

            for (int i = 0; i < nbOutput; ++i)
            {
                rectOIU[i] = new Rectangle(460, 50 + i * shiftY, imgOutput[0].Width, imgOutput[0].Height);
            }
        }

        /// <summary>
        /// Sets the text of up to ten output labels from each output's signal type and, for E1
        /// outputs with SSM enabled, its quality, and shows the NTP label when NTP is supported.
        /// </summary>
        private void UpdateOutputLabels()
        {
			#region Determine if NTP and SMM are supported

			bool isNTPSupported = false;
			bool isSSMSupported = false;

            // Get supported functionalities
			List<string> supportedFunctionalities = mib.GetMibSupportedFunctionalities();

			// The functionality list is fetched on every call, so support flags follow the current
			// model.
			for (int i = 0; i < supportedFunctionalities.Count; i++)
			{
				if (supportedFunctionalities[i] == "NTP")
				{
					isNTPSupported = true;
				}

				if (supportedFunctionalities[i] == "SSM")
				{
					isSSMSupported = true;
				}
			}

			#endregion

			#region NTP label
		    // NTP support only shows or hides a fixed "NTP" label; the NTP row itself is drawn in
		    // DrawOutputs.
		    if (isNTPSupported)
		    {
                labelNTP.Visible = true;
                labelNTP.Text = "NTP";
		    }
		    else
		    {
                labelNTP.Visible = false;
                labelNTP.Text = string.Empty;
		    }
            #endregion

		    #region Outputs label
		    // Quality is read once from output 1, and the same quality text is applied to every E1
		    // output in the loop below.
		    int nbOutput = mib.Model.InOut.NbOutput;

			eSSMMode ssmMode = mib.Model.InOut.GetSSMMode();

			#region Initialise Array
			// Array in row order, so index i is the label for model output i + 1; the designer
			// places label N at y 38 + 30 × (N − 1), next to its drawn row.
			Label[] labelOutputType = new Label[10];

			labelOutputType[0] = labelOutput1Type;
			labelOutputType[1] = labelOutput2Type;
			labelOutputType[2] = labelOutput3Type;
			labelOutputType[3] = labelOutput4Type;
			labelOutputType[4] = labelOutput5Type;
			labelOutputType[5] = labelOutput6Type;
			labelOutputType[6] = labelOutput7Type;
			labelOutputType[7] = labelOutput8Type;
			labelOutputType[8] = labelOutput9Type;
			labelOutputType[9] = labelOutput10Type;
			#endregion

			// Hide all labels
			for (int output = 0;
				 output < 10;
				 output++)
			{
				// Every label is hidden first, so outputs past NbOutput and outputs whose type
				// cannot be read stay hidden.
				labelOutputType[output].Visible = false;
			}

			// Get actual quality
			eQuality quality;
			mib.Model.InOut.GetOutputQuality(1, out quality);

			// Get forced quality
			eQuality forcedQuality;
			mib.Model.InOut.GetOutputForcedQuality(1, out forcedQuality);

			// Update outputs information
			for (int output = 0;
				 output < nbOutput;
				 output++)
			{
				eOutputSignalType outputType;

				// A failed read skips the output, leaving its label hidden with its old text.
				if (mib.Model.InOut.GetOutputSignalType(output + 1, out outputType) == false)
				{
					continue;   // Don't display
				}

				#region Label E and Squelch

				string strSquelch = string.Empty;
				bool isForced = false;

				// The squelch text is built only when SSM is both supported and enabled; otherwise
				// E1 labels show "E1" alone.
				if (ssmMode == eSSMMode.Enable && isSSMSupported)
				{
					// A real forced quality replaces quality in place, so it stays replaced for
					// all later loop iterations.
					if (forcedQuality != eQuality.None && forcedQuality != eQuality.Unknown)
					{
						quality = forcedQuality;
						isForced = true;
					}

					// Unknown and None match no case, leaving the squelch text empty. E.g. forced
					// PRC gives "Forced PRC", unforced SSU-B gives "SSU-B".
					switch (quality)
					{
						case eQuality.Prc:
							{
								if (isForced)
								{
									strSquelch = "Forced PRC";
								}
								else
								{
									strSquelch = "PRC";
								}
							}
							break;
						case eQuality.SsuA:
							{
								if (isForced)
								{
									strSquelch = "Forced SSU-A";
								}
								else
								{
									strSquelch = "SSU-A";
								}
							}
							break;
						case eQuality.SsuB:
							{
								if (isForced)
								{
									strSquelch = "Forced SSU-B";
								}
								else
								{
									strSquelch = "SSU-B";
								}
							}
							break;
						case eQuality.Sec:
							{
								if (isForced)
								{
									strSquelch = "Forced SEC";
								}
								else
								{
									strSquelch = "SEC";
								}
							}
							break;
						case eQuality.DoNotUse:
							{
								if (isForced)
								{
									strSquelch = "Forced DNU";
								}
								else
								{
									strSquelch = "DNU";
								}
							}
							break;
					}
				}

				#endregion

				// Only known signal types make a label visible; None and unlisted types give an
				// empty, hidden label.
				switch (outputType)
				{
					case eOutputSignalType.Tod1_PPS:
						labelOutputType[output].Text = "1 PPS";
						labelOutputType[output].Visible = true;
						break;
					case eOutputSignalType.Tod10_LVCMOS:
						labelOutputType[output].Text = "10 MHz (LVCMOS)";
						labelOutputType[output].Visible = true;
						break;
					case eOutputSignalType.Tod10_SINUS:
						labelOutputType[output].Text = "10 MHz (Sinus)";
						labelOutputType[output].Visible = true;
						break;
					case eOutputSignalType.E1:
						// E.g. an E1 output with SSM enabled and quality SEC shows "E1      SEC".
						labelOutputType[output].Text = "E1      " + strSquelch;
						labelOutputType[output].Visible = true;
						break;
					case eOutputSignalType.Tod2048_SINUS:
						labelOutputType[output].Text = "2048 kHz (Sinus)";
						labelOutputType[output].Visible = true;
						break;
					case eOutputSignalType.Tod2048_LVCMOS:
						labelOutputType[output].Text = "2048 kHz (LVCMOS)";
						labelOutputType[output].Visible = true;
						break;
					case eOutputSignalType.None:
					default:
						labelOutputType[output].Text = "";
						break;
				}
			}
            #endregion
        }

		/// <summary>
		/// Shows the priority of input 1 and input 2 as read from the model, e.g. "Pri 1" and "Pri
		/// 2".
		/// </summary>
		private void UpdatePriorities()
		{
			int priGps = mib.Model.InOut.GetPriority(1);
			int priAux = mib.Model.InOut.GetPriority(2);

			labelPriGps.Text = Utilities.Format("Pri {0}", priGps);
			labelPriAux.Text = Utilities.Format("Pri {0}", priAux);
		}

		/// <summary>
		/// Describes the AUX input (model input 2): a named frequency for the classic type, the
		/// type name for E1, DS1 and PPS, and "Unk freq" for anything else.
		/// </summary>
		protected void UpdateAuxInputFreq()
		{
			eFreqType freqType;
			eFreq frequency;

			mib.Model.InOut.GetInputFrequency(2, out freqType, out frequency);

			switch (freqType)
			{
				case eFreqType.Classic:
 					{
						 switch (frequency)
						 {
							 case eFreq.Mega1_544Hz:
								 labelAuxInputFreq.Text = "1.544 MHz";
								 break;
							 case eFreq.Mega2_048Hz:
								 labelAuxInputFreq.Text = "2.048 MHz";
								 break;
							 case eFreq.Khz64:
								 labelAuxInputFreq.Text = "64 kHz";
								 break;
							 case eFreq.Mega10:
								 labelAuxInputFreq.Text = "10 MHz";
								 break;
							 case eFreq.Mega5:
								 labelAuxInputFreq.Text = "5 MHz";
								 break;
							 default:
								 labelAuxInputFreq.Text = "Unk freq";
								 break;
						 }
					 }
					break;
				case eFreqType.E1:
					labelAuxInputFreq.Text = "E1";
					break;
				case eFreqType.DS1:
					labelAuxInputFreq.Text = "DS1";
					break;
				case eFreqType.Pps:
					labelAuxInputFreq.Text = "PPS";
					break;
				default:
					labelAuxInputFreq.Text = "Unk freq";
					break;
			}
		}

        /// <summary>
        /// Picks the LED brush from the model's LED state 0. Steady states set one brush; blinking
        /// states alternate between two brushes using indexOfLedState, so with the one-second timer
        /// each colour lasts one second.
        /// </summary>
        private void RefreshLed()
        {
            switch (mib.Model.GetLedState(0))
            {
                case eLedState.RedYellow:
                    // E.g. starting at 0: first call green with index 1, next call black with
                    // index 0, and so on.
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
                case eLedState.AlarmMajorRed:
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
                case eLedState.AlarmCriticalRed:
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
                // Steady states do not reset indexOfLedState, so a later blinking state continues
                // from whatever phase was left.
                case eLedState.On:
                    actualBrushOfLed = greenYellowBrush;
                    break;
                case eLedState.Off:
                    actualBrushOfLed = blackBrush;
                    break;
                case eLedState.AlarmMajor:
                    actualBrushOfLed = orangeBrush;
                    break;
                case eLedState.AlarmCritical:
                    actualBrushOfLed = redBrush;
                    break;
                // Alternates red and green instead of a colour and black.
                case eLedState.RedGreen:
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
                // White marks an LED state this form does not recognise.
                default:
                    actualBrushOfLed = whiteBrush;
                    break;
            }
        }

        // Control has been close
        private void OnClosed(object sender, FormClosedEventArgs e)
        {
            // Tells the host this form is gone; without a host only a debug entry is logged.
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
        /// Paints the diagram into an off-screen buffer and copies it to the screen in one step.
        /// Child controls such as labels and panels are painted separately by WinForms.
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            if (mib == null)
                return;

            // The buffer is allocated on every paint for the display rectangle and disposed at the
            // end.
            BufferedGraphicsContext context = BufferedGraphicsManager.Current;
            BufferedGraphics buffer = context.Allocate(e.Graphics, DisplayRectangle);
            // The whole background is filled first so each paint starts from a clean image rather
            // than the previous frame.
            buffer.Graphics.FillRectangle(BackBrush, DisplayRectangle);
            Graphics dc = buffer.Graphics;

            // Order matters: the tracking box fill comes first so later lines are drawn over it,
            // and the selected-input path is drawn last so it lies on top of the input lines.
            DrawTrackingSystem(dc);
            DrawAntenna(dc);
            DrawInputs(dc);
            DrawOutputs(dc);
            DrawSelectedInput(dc);

            // Copying the finished buffer to the real surface avoids showing a half-drawn diagram.
            buffer.Render(e.Graphics);
            buffer.Dispose();
        }

        #region Drawer

        /// <summary>
        /// Draws the tracking image at (280, 90) inside a light-gray box and writes the oscillator
        /// operating mode above it, in green when tracked and in red for init, warm-up, holdover or
        /// squelched.
        /// </summary>
        protected void DrawTrackingSystem(Graphics dc)
        {
            int x = 280;
            int y = 90;

            Rectangle rect = new Rectangle();
            // The box extends 20 pixels left and right of the image, 40 pixels above it for the
            // mode text and 20 below.
            rect.X = x - 20;
            rect.Y = y - 40;
            rect.Width = imgTracking[0].Width + 40;
            rect.Height = imgTracking[0].Height + 60;
            dc.FillRectangle(LightGrayBrush, rect);
            dc.DrawImage(imgTracking[0], x, y, imgTracking[0].Width, imgTracking[0].Height);

            eOperatingMode mode = mib.Model.OCX.OperatingMode;

            string strOpMode;
            SolidBrush brushOpMode;

            switch (mode)
            {
                case eOperatingMode.Initialization:
                    strOpMode = "Init";
                    brushOpMode = redBrush;
                    break;
                case eOperatingMode.WarmUp:
                    strOpMode = "Warm Up";
                    brushOpMode = redBrush;
                    break;
                case eOperatingMode.HoldOver:
                    strOpMode = "Holdover";
                    brushOpMode = redBrush;
                    break;
                case eOperatingMode.TrackedFast:
                    strOpMode = "Tracked Fast";
                    brushOpMode = greenYellowBrush;
                    break;
                case eOperatingMode.Tracked:
                    strOpMode = "Tracked";
                    brushOpMode = greenYellowBrush;
                    break;
                case eOperatingMode.Squelched:
                    strOpMode = "Squelched";
                    brushOpMode = redBrush;
                    break;
                default:
                    strOpMode = "?";
                    brushOpMode = whiteBrush;
                    break;
            }
            // Text starts at (265, 55), inside the top margin of the box.
            dc.DrawString(strOpMode, Arial12Font, brushOpMode, x - 15, y - 35);
        }

        /// <summary>
        /// Draws the antenna image at (30, 60) and a two-segment feed line from its bottom centre
        /// down 20 pixels and then right to x 50, the left edge of the GNSS input row.
        /// </summary>
        protected void DrawAntenna(Graphics dc)
        {
            // If gps is disabled don't draw antenna
            eAdmState gpsAdmState;
            mib.Model.InOut.GetInputAdmState(1, out gpsAdmState);
            // A locked GNSS input hides the antenna and its feed line entirely.
            if (gpsAdmState == eAdmState.Lock)
            {
                return;
            }

            Pen currentPen;
            eAntennaState antennaState = mib.Model.InOut.AntennaState;

            // The feed line is green only when connected; every other antenna state, including
            // unrecognised ones, draws red.
            if (antennaState == eAntennaState.Connected)
            {
                currentPen = greenYellowPen;
            }
            else
            {
                currentPen = redPen;
            }

            // Vertical segment from the bottom centre of the antenna image; the next line turns
            // right at that end point.
            dc.DrawLine(currentPen, 30 + imgAntenna[0].Width / 2, 60 + imgAntenna[0].Height, 30 + imgAntenna[0].Width / 2, 60 + imgAntenna[0].Height + 20);
            dc.DrawLine(currentPen, 30 + imgAntenna[0].Width / 2, 60 + imgAntenna[0].Height + 20, 50, 60 + imgAntenna[0].Height + 20);

            switch (antennaState)
            {
                case eAntennaState.Connected:
                    dc.DrawImage(imgAntenna[0], 30, 60, imgAntenna[0].Width, imgAntenna[0].Height);
                    break;
                case eAntennaState.Disconnected:
                    dc.DrawImage(imgAntenna[1], 30, 60, imgAntenna[1].Width, imgAntenna[1].Height);
                    break;
                default:
                    dc.DrawImage(imgAntenna[1], 30, 60, imgAntenna[1].Width, imgAntenna[1].Height);
                    break;
            }
        }

        protected void DrawSelectedInput(Graphics dc)
        {
            Pen currentPen = greenYellowPen;

			// Draws the green path from the selected input to the tracking block. The GNSS input
			// is checked first, so it wins when both report selected; nothing is drawn when
			// neither is.
			eInputOpState gpsDesState;
			mib.Model.InOut.GetInputOpState(1, out gpsDesState);

			// The return values of these reads are ignored, so only the out states are used.
			eInputOpState auxDesState;
			mib.Model.InOut.GetInputOpState(2, out auxDesState);

			// GPS is selected
			if (gpsDesState == eInputOpState.Selected) 
            {
                // Line from GPS to tracking system
                dc.DrawLine(currentPen, rectGPS.Right + 8, rectGPS.Top + (rectGPS.Height / 2), rectGPS.Right + 70, rectGPS.Top + (rectGPS.Height / 2));
            }
			else if (auxDesState == eInputOpState.Selected)
			{
				// Line from AUX to GPS
                dc.DrawLine(currentPen, rectAUX.Right + 8, rectAUX.Top + (rectAUX.Height / 2), rectAUX.Right + 35, rectAUX.Top + (rectAUX.Height / 2));
                
                // AUX to GPS
                dc.DrawLine(currentPen, rectAUX.Right + 35, rectAUX.Top + (rectAUX.Height / 2), rectAUX.Right + 35, rectGPS.Top + (rectGPS.Height / 2));
                
                // Line from GPS to tracking system
                dc.DrawLine(currentPen, rectGPS.Right + 35, rectGPS.Top + (rectGPS.Height / 2), rectGPS.Right + 70, rectGPS.Top + (rectGPS.Height / 2));
			}
        }

        /// <summary>
        /// Draws each input as a horizontal line across its rectangle, a small 8×8 circle at the
        /// right end and an 18×18 image at the left, all in the colour of the input's state.
        /// </summary>
        protected void DrawInputs(Graphics dc)
        {
			eInputOpState gpsOpState;
            mib.Model.InOut.GetInputOpState(1, out gpsOpState);
            eInputOpState auxOpState;
            mib.Model.InOut.GetInputOpState(2, out auxOpState);

            eAdmState gpsAdmState;
            mib.Model.InOut.GetInputAdmState(1, out gpsAdmState);
            eAdmState auxAdmState;
            mib.Model.InOut.GetInputAdmState(2, out auxAdmState);

			// GPS
            Pen currentPen;
            
            // An administratively locked input is always gray, whatever its operational state.
            if(gpsAdmState == eAdmState.Lock)
            {
                // Grey color
                currentPen = grayPen;
                
                // Draw line
                dc.DrawLine(currentPen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + (rectGPS.Height / 2));

                // Draw circle
                dc.DrawEllipse(currentPen, rectGPS.Right, rectGPS.Top + (rectGPS.Height / 2) - 4, 8, 8);

                // Draw image
                dc.DrawImage(imgInput[4], rectGPS.Left, rectGPS.Top, 18, 18);
            }
            else
            {
                // Ok and Selected share green; the selected path itself is added later by
                // DrawSelectedInput.
                switch (gpsOpState)
                {
                    case eInputOpState.Ok:
                    case eInputOpState.Selected:

                        // Green color
                        currentPen = greenYellowPen;
                
                        // Draw line
                        dc.DrawLine(currentPen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + (rectGPS.Height / 2));
                
                        // Draw circle
                        dc.DrawEllipse(currentPen, rectGPS.Right, rectGPS.Top + (rectGPS.Height / 2) - 4, 8, 8);
                
                        // Draw image
                        dc.DrawImage(imgInput[0], rectGPS.Left, rectGPS.Top, 18, 18);
                    break;
                    
                    case eInputOpState.Wtr:
                        // Blue color
                        currentPen = bluePen;
                
                        // Draw line
                        dc.DrawLine(currentPen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + (rectGPS.Height / 2));
                
                        // Draw circle
                        dc.DrawEllipse(currentPen, rectGPS.Right, rectGPS.Top + (rectGPS.Height / 2) - 4, 8, 8);
                
                        // Draw image
                        dc.DrawImage(imgInput[1], rectGPS.Left, rectGPS.Top, 18, 18);
                    break;
                    
                    case eInputOpState.Invalid:
                        // Red color
                        currentPen = redPen;
                
                        // Draw line
                        dc.DrawLine(currentPen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + (rectGPS.Height / 2));
                
                        // Draw circle
                        dc.DrawEllipse(currentPen, rectGPS.Right, rectGPS.Top + (rectGPS.Height / 2) - 4, 8, 8);
                
                        // Draw image
                        dc.DrawImage(imgInput[3], rectGPS.Left, rectGPS.Top, 18, 18);
                    break;
                    
                    default:
                        // White color
                        currentPen = whitePen;
                
                        // Draw line
                        dc.DrawLine(currentPen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + (rectGPS.Height / 2));
                
                        // Draw circle
                        dc.DrawEllipse(currentPen, rectGPS.Right, rectGPS.Top + (rectGPS.Height / 2) - 4, 8, 8);
                
                        // Draw image
                            dc.DrawImage(imgInput[2], rectGPS.Left, rectGPS.Top, 18, 18);
                    break;
                }
            }
				
			// AUX
            if (auxAdmState == eAdmState.Lock)
            {
                // Grey color
                currentPen = grayPen;

                // Draw line
                dc.DrawLine(currentPen, rectAUX.Left, rectAUX.Top + rectAUX.Height / 2, rectAUX.Right, rectAUX.Top + (rectAUX.Height / 2));
                
                // Draw circle
                dc.DrawEllipse(currentPen, rectAUX.Right, rectAUX.Top + (rectAUX.Height / 2) - 4, 8, 8);
                
                // Draw image
                dc.DrawImage(imgInput[4], rectAUX.Left, rectAUX.Top, 18, 18);
            }
            else
            {
			    // Same colour and image rules as the GNSS input, applied to the AUX rectangle.
			    switch(auxOpState)
			    {
				    case eInputOpState.Ok:
				    case eInputOpState.Selected:

						// Green color
						currentPen = greenYellowPen;
				
						// Draw line
						dc.DrawLine(currentPen, rectAUX.Left, rectAUX.Top + rectAUX.Height / 2, rectAUX.Right, rectAUX.Top + (rectAUX.Height / 2));
				
						// Draw circle
						dc.DrawEllipse(currentPen, rectAUX.Right, rectAUX.Top + (rectAUX.Height / 2) - 4, 8, 8);
				
						// Draw image
						dc.DrawImage(imgInput[0], rectAUX.Left, rectAUX.Top, 18, 18);
				    break;
				    
				    case eInputOpState.Wtr:
						// Blue color
						currentPen = bluePen;
				
						// Draw line
						dc.DrawLine(currentPen, rectAUX.Left, rectAUX.Top + rectAUX.Height / 2, rectAUX.Right, rectAUX.Top + (rectAUX.Height / 2));
				
						// Draw circle
						dc.DrawEllipse(currentPen, rectAUX.Right, rectAUX.Top + (rectAUX.Height / 2) - 4, 8, 8);
				
						// Draw image
						dc.DrawImage(imgInput[1], rectAUX.Left, rectAUX.Top, 18, 18);
				    break;
				    
				    case eInputOpState.Invalid:
						// Red color
						currentPen = redPen;
				
						// Draw line
						dc.DrawLine(currentPen, rectAUX.Left, rectAUX.Top + rectAUX.Height / 2, rectAUX.Right, rectAUX.Top + (rectAUX.Height / 2));
				
						// Draw circle
						dc.DrawEllipse(currentPen, rectAUX.Right, rectAUX.Top + (rectAUX.Height / 2) - 4, 8, 8);
				
						// Draw image
						dc.DrawImage(imgInput[3], rectAUX.Left, rectAUX.Top, 18, 18);
				    break;
				    
				    default:
						// White color
						currentPen = whitePen;
				
						// Draw line
						dc.DrawLine(currentPen, rectAUX.Left, rectAUX.Top + rectAUX.Height / 2, rectAUX.Right, rectAUX.Top + (rectAUX.Height / 2));
				
						// Draw circle
						dc.DrawEllipse(currentPen, rectAUX.Right, rectAUX.Top + (rectAUX.Height / 2) - 4, 8, 8);
                    
						// Draw image
						dc.DrawImage(imgInput[2], rectAUX.Left, rectAUX.Top, 18, 18);
				    break;
			    }
            }
        }

        /// <summary>
        /// Draws one row per output, then the NTP row when supported, then a branching bus from the
        /// tracking block to every row. Rows are 30 pixels apart starting at y 50, and each branch
        /// joins its row at x 460.
        /// </summary>
        protected void DrawOutputs(Graphics dc)
        {
            eOutputState state;
            int shiftY = 30;
            Image img;
            Pen currentPen = greenYellowPen;

            int nbOutput = mib.Model.InOut.NbOutput;

            // Model outputs are 1-based. Ok is green with image 0, Error red with image 1, and any
            // other state white with image 2.
            for (int i = 0; i < nbOutput; i++)
            {
                mib.Model.InOut.GetOutputState(i + 1, out state);

                switch (state)
                {
                    case eOutputState.Ok:
                        currentPen = greenYellowPen;
                        img = imgOutput[0];
                        break;
                    case eOutputState.Error:
                        currentPen = redPen;
                        img = imgOutput[1];
                        break;
                    default:
                        currentPen = whitePen;
                        img = imgOutput[2];
                        break;
                }

                // The output line runs from x 460 to 580 through the vertical centre of the row's
                // image.
                dc.DrawLine(currentPen, 460, 50 + imgOutput[0].Height / 2 + i * shiftY, 580, 50 + imgOutput[0].Height / 2 + i * shiftY);
                dc.DrawImage(img, 460, 50 + i * shiftY, img.Width, img.Height);
            }

            // NTP support is checked again here instead of using the value from
            // UpdateOutputLabels, since each paint reads the list fresh.
            bool isNTPSupported = false;

            // Get supported functionalities
			List<string> supportedFunctionalities = mib.GetMibSupportedFunctionalities();

			for (int i = 0; i < supportedFunctionalities.Count; i++)
			{
				if (supportedFunctionalities[i] == "NTP")
				{
					isNTPSupported = true;
					break;
				}
			}

            if ( isNTPSupported)
            {
                eNTPServerStatus NTPServerStatus = mib.Model.NTP.ServerStatus;
                eNTPEthernetLinkStatus NTPEthernetLinkStatus = mib.Model.NTP.EthernetLinkStatus;

                // Working or stratum-1 server draws the OK image, red only if the ethernet link is
                // not up; any other server status draws red with the error image.
                if (NTPServerStatus == eNTPServerStatus.Working || NTPServerStatus == eNTPServerStatus.Stratum1)
                {
                    img = imgOutput[0];

                    if (NTPEthernetLinkStatus == eNTPEthernetLinkStatus.Up)
                    {
                        currentPen = greenYellowPen;
                    }
                    else
                    {
                        currentPen = redPen;
                    }
                }
                else
                {
                    currentPen = redPen;
                    img = imgOutput[1];
                }

                // The NTP row sits at the eleventh slot, 10 × 30 pixels below the first output,
                // i.e. at y 350.
                dc.DrawLine(currentPen, 460, 50 + imgOutput[0].Height / 2 + 10 * shiftY, 580, 50 + imgOutput[0].Height / 2 + 10 * shiftY);
                dc.DrawImage(img, 460, 50 + 10 * shiftY, img.Width, img.Height);
            }

			#region Lines
			// The bus lines use whatever pen was set last: the NTP pen when NTP is supported,
			// otherwise the last output's pen, or green when there are no outputs. This first line
			// leaves the tracking image at y 109 and runs to x 430.
			dc.DrawLine(currentPen, 280 + imgTracking[0].Width, 109, 430, 109);
			// 87 − 30 = 57, the branch to the first output row.
			dc.DrawLine(currentPen, 430, 87 - shiftY, 460, 87 - shiftY);

			if (isNTPSupported)
			{
				dc.DrawLine(currentPen, 430, 57 + 10 * shiftY, 460, 57 + 10 * shiftY);
			}

			// Branches to outputs 2 to NbOutput, at y 57 + 30 × k for k = 1 up to NbOutput − 1.
			for (int i = 0; i < nbOutput - 1; i++)
			{
				dc.DrawLine(currentPen, 430, 57 + (i + 1) * shiftY, 460, 57 + (i + 1) * shiftY);
			}

			// The vertical trunk at x 430 runs from y 57 to the lowest row: the NTP row at y 357
			// when supported, otherwise the last output. E.g. with 4 outputs it ends at 87 + 2 ×
			// 30 = 147.
			if (isNTPSupported)
			{
				dc.DrawLine(currentPen, 430, 87 + 9 * shiftY, 430, 87 - shiftY);
			}
			else
			{
				dc.DrawLine(currentPen, 430, 87 + (nbOutput - 2) * shiftY, 430, 87 - shiftY);
			}
            #endregion
        }
        #endregion

        // Dialog is going to close
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer first keeps OnTimer from touching the model or controls while the
            // form tears down.
            timer.Stop();
			if (mib != null)
			{
				// A new delegate for the same method and the same instance compares equal to the
				// one added in OnLoad, so -= removes that subscription.
				mib.Model.AlarmHistory.HistoryChanged -=
                    new HistoryChangedEventHandler(HistoryChanged);
                mib.Model.OCX.RemoveHBSQChangedEventHandler(new HBSQChangedEventHandler(HBSQChanged));
                mib.Model.InOut.RemoveWTRChangedEventHandler(new WTRChangedEventHandler(WTRChanged));

				if (IsUTCOffsetAvailable)
				{
                    mib.Model.GPS.RemoveUTCOffsetChangedEventHandler(new UTCOffsetChangedEventHandler(UTCOffsetChanged));
				}

				mib.RemoveUpdateViewEventHandler(new UpdateViewEventHandler(UpdateView));
			}

			// Child windows are closed with this form, whether or not mib is set.
			ListWindow.CloseAllWindow();
		}

        /// <summary>
        /// Updates the offset label from the event's sign, hours and minutes, using the same format
        /// as UpdateUTCOffset; it does nothing when the offset is not supported.
        /// </summary>
        private void UTCOffsetChanged(object sender, UtcEventArgs e)
        {
            if (IsUTCOffsetAvailable == false)
            {
                return;
            }

            if (e.Sign)
            {
                labelUTCOffset.Text = Utilities.Format("+ {0} hr {1} min", e.Hour, e.Minute);
            }
            else
            {
                labelUTCOffset.Text = Utilities.Format("- {0} hr {1} min", e.Hour, e.Minute);
            }
        }

        // Timer
        private void OnTimer(object sender, EventArgs e)
        {
            // Runs every second: advances the LED phase, refreshes the date while communication is
            // up, then repaints the alarm panel so the new LED brush shows.
            RefreshLed();
            DateTime date; bool isSynchro;

            // When communication is down the date label keeps its last value.
            if (mib.IsCommunicationOK())
            {
                mib.Model.GPS.GetDateTime(out date, out isSynchro);
                labelDate.Text = date.ToString();
            }

            // Only the alarm panel is invalidated, so the LED blinks without repainting the whole
            // diagram.
            panelAlarms.Invalidate();
        }

        #region Draw Alarms
        /// <summary>
        /// Paint handler of panelAlarms; draws only the LED, and the labels inside the panel paint
        /// themselves.
        /// </summary>
        private void OnPaintAlarms(object sender, PaintEventArgs e)
        {
            Graphics dc = e.Graphics;
            DrawLedState(dc);
        }

        /// <summary>
        /// Fills the circle with the current LED brush and outlines it in black, so a black fill
        /// still shows as a ring.
        /// </summary>
        protected void DrawLedState(Graphics dc)
        {
            dc.FillEllipse(actualBrushOfLed, rectOfLed);
            dc.DrawEllipse(thinBlackPen, rectOfLed);
        }
        #endregion

        /// <summary>
        /// On a right click, tests the click against the GNSS, AUX and NTP rectangles, then each
        /// output rectangle, and opens the first matching context menu. Other buttons and clicks
        /// outside all rectangles do nothing.
        /// </summary>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                mousePoint.X = e.X;
                mousePoint.Y = e.Y;
                
                // The order of tests decides which menu opens if rectangles ever overlap; each
                // test returns after showing its menu.
                if (rectGPS.Contains(mousePoint))
                {
                    ShowPopupGPS(mousePoint);
                    return;
                }
                
                if (rectAUX.Contains(mousePoint))
                {
                    ShowPopupAUX(mousePoint);
                    return;
                }

                if (rectNTP.Contains(mousePoint))
                {
                    ShowPopupNTP(mousePoint);
                    return;
                }

                // Output numbers passed on are 1-based, matching the model's output numbering.
                for (int i = 0; i < rectOIU.Length; i ++)
                {
                    if (rectOIU[i].Contains(mousePoint))
                    {
                        ShowPopupOIU(i + 1, mousePoint);
                        return;
                    }
                }
            }
        }

		/// <summary>
		/// Shows the forced quality and SSM bit menu for an output, but only when its signal type
		/// can be read and is E1.
		/// </summary>
		private void ShowPopupOIU(int output, Point mousePoint)
		{
			eOutputSignalType signalType;

			if (mib.Model.InOut.GetOutputSignalType(output, out signalType) == false)
			{
				return;
			}

			// Display contextual menu only for E1 output
			if (signalType != eOutputSignalType.E1)
			{
				return;
			}

			#region Show contextual menu
			ToolStripItem[] tools = new ToolStripItem[2];

			// Both entries open windows keyed per function, not per output, so every E1 output
			// opens the same windows.
			tools[0] = new ToolStripMenuItem("Forced Quality", null, new EventHandler(OnOutputForcedQuality));
			tools[1] = new ToolStripMenuItem("SSM Bit", null, new EventHandler(OnOutputSSMBit));

			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.AddRange(tools);
			menu.Show(this, mousePoint);
			#endregion
		}

        /// <summary>
        /// Builds the GNSS context menu. The size of the item array depends on the functionality
        /// list, and the fixed first eight slots must stay in place because checks below address
        /// them by index.
        /// </summary>
        private void ShowPopupGPS(Point mousePoint)
        {
            ToolStripItem[] tools;

			// Management of GNSS mode
			bool isGPSMode = true;

			// Management of forced quality
			bool isSSMMode = false;

			// Ten items: enable, disable, separator, clear WTR, separator, the three detail items,
			// separator and GNSS mode.
			int nbItem = 10;        // Default without GNSS mode and Forced Quality

			// Get supported functionalities
			List<string> supportedFunctionalities = mib.GetMibSupportedFunctionalities();

			for (int i = 0; i < supportedFunctionalities.Count; i ++)
			{
				// The first "GP" or "GL" entry removes the GNSS mode pair; each "SSM" entry adds a
				// separator and forced quality. E.g. list {"GP", "SSM"} gives 10 − 2 + 2 = 10
				// items.
				if (((supportedFunctionalities[i] == "GP") || (supportedFunctionalities[i] == "GL")) && isGPSMode)
				{
					isGPSMode = false;
					nbItem -= 2;
				}

				if (supportedFunctionalities[i] == "SSM")
				{
					isSSMMode = true;
					nbItem += 2;
				}
			}

			// Every slot up to nbItem must be filled before AddRange, since the array is created
			// at exactly this size.
			tools = new ToolStripItem[nbItem];

            tools[0] = new ToolStripMenuItem("Enable", null, new EventHandler(OnEnableGPS));
            tools[1] = new ToolStripMenuItem("Disable", null, new EventHandler(OnDisableGPS));

            tools[2] = new ToolStripSeparator();

            tools[3] = new ToolStripMenuItem("Clear WTR", null, new EventHandler(OnClearWTR_GPS));

            tools[4] = new ToolStripSeparator();

            tools[5] = new ToolStripMenuItem("General", null, new EventHandler(OnGPSGeneral));
            tools[6] = new ToolStripMenuItem("Position", null, new EventHandler(OnGPSPosition));
            tools[7] = new ToolStripMenuItem("Satellites", null, new EventHandler(OnGPSSatellites));

			// Next free slot: 8 without the GNSS mode pair, 10 with it, e.g. forced quality at
			// slots 10 and 11 when both are present.
			int index = 8;

			if (isGPSMode)
			{
				tools[8] = new ToolStripSeparator();
				tools[9] = new ToolStripMenuItem("GNSS Mode", null, new EventHandler(OnOpenGNSSMode));

				index += 2;
			}

			if (isSSMMode)
			{
				tools[index] = new ToolStripSeparator();
				tools[index + 1] = new ToolStripMenuItem("Forced Quality", null, new EventHandler(OnGPSForcedQuality));
			}

			// Slots 0, 1 and 3 always hold menu items, so these casts never yield null.
			ToolStripMenuItem enableMenu = tools[0] as ToolStripMenuItem;
            ToolStripMenuItem disableMenu = tools[1] as ToolStripMenuItem;
            ToolStripMenuItem clearWtrMenu = tools[3] as ToolStripMenuItem;

			eAdmState gpsState;
			mib.Model.InOut.GetInputAdmState(1, out gpsState);

			if (gpsState == eAdmState.Unlock)
			{
				enableMenu.Checked = true;
				disableMenu.Checked = false;
			}
			else
			{
				enableMenu.Checked = false;
				disableMenu.Checked = true;
			}

			eInputOpState gpsOpState;

			mib.Model.InOut.GetInputOpState(1, out gpsOpState);

            // Clear WTR is enabled only while the input is actually in WTR.
            if (gpsOpState == eInputOpState.Wtr)
            {
				clearWtrMenu.Enabled = true;
            }
            else
            {
				clearWtrMenu.Enabled = false;
            }

            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.AddRange(tools);
            menu.Show(this, mousePoint);
        }

        /// <summary>
        /// Builds the AUX context menu: six fixed items plus separator, forced quality and SSM bit
        /// when "SSM" is listed.
        /// </summary>
        private void ShowPopupAUX(Point mousePoint)
        {
			// Management of forced quality
			bool isSSMMode = false;

			// Enable, disable, separator, clear WTR, separator and config.
			int nbItem = 6;        // Default without Forced Quality

			// Get supported functionalities
			List<string> supportedFunctionalities = mib.GetMibSupportedFunctionalities();

			for (int i = 0; i < supportedFunctionalities.Count; i ++)
			{
				if (supportedFunctionalities[i] == "SSM")
				{
					isSSMMode = true;
					nbItem += 3;
				}
			}

			ToolStripItem[] tools = new ToolStripItem[nbItem];

			tools[0] = new ToolStripMenuItem("Enable", null, new EventHandler(OnEnableAux));
			tools[1] = new ToolStripMenuItem("Disable", null, new EventHandler(OnDisableAux));

			tools[2] = new ToolStripSeparator();

			tools[3] = new ToolStripMenuItem("Clear WTR", null, new EventHandler(OnClearWTR_AUX));

            tools[4] = new ToolStripSeparator();

			tools[5] = new ToolStripMenuItem("Config", null, new EventHandler(OnAuxInputConfig));

			// The three SSM items fill slots 6 to 8, matching the +3 added to nbItem.
			if (isSSMMode)
			{
				tools[6] = new ToolStripSeparator();
				tools[7] = new ToolStripMenuItem("Forced Quality", null, new EventHandler(OnAuxForcedQuality));
				tools[8] = new ToolStripMenuItem("SSM Bit", null, new EventHandler(OnAuxSSMBit));
			}

			ToolStripMenuItem enableMenu = tools[0] as ToolStripMenuItem;
            ToolStripMenuItem disableMenu = tools[1] as ToolStripMenuItem;
            ToolStripMenuItem clearWtrMenu = tools[3] as ToolStripMenuItem;

            eAdmState auxState;
            mib.Model.InOut.GetInputAdmState(2, out auxState);

			// Configure contextual menu
			if (auxState == eAdmState.Unlock)
			{
				enableMenu.Checked = true;
				disableMenu.Checked = false;
			}
			else
			{
				enableMenu.Checked = false;
				disableMenu.Checked = true;
			}

			eInputOpState auxOpState;

			mib.Model.InOut.GetInputOpState(2, out auxOpState);

            if (auxOpState == eInputOpState.Wtr)
            {
				clearWtrMenu.Enabled = true;
            }
            else
            {
				clearWtrMenu.Enabled = false;
            }

            // Show contextual menu
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.AddRange(tools);
            menu.Show(this, mousePoint);
        }

        /// <summary>
        /// Fixed two-item NTP menu opening the details and keys windows.
        /// </summary>
        private void ShowPopupNTP(Point mousePoint)
        {
            ToolStripItem[] tools = new ToolStripItem[2];

            tools[0] = new ToolStripMenuItem("Details", null, new EventHandler(OnOpenNTPDetails));
            tools[1] = new ToolStripMenuItem("Keys", null, new EventHandler(OnOpenNTPKeys));

            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.AddRange(tools);
            menu.Show(this, mousePoint);
        }

        /// <summary>
        /// Right-click handler shared by the HBSQ group box, panel and labels; offers a single item
        /// that opens the HBSQ window.
        /// </summary>
        private void OnMouseUpHBSQ(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Control control = sender as Control;
                // Mouse coordinates are relative to the clicked control, so its location is added
                // to turn them into form coordinates for menu.Show(this, ...). This holds because
                // these controls sit directly on the form.
                mousePoint.X = e.X + control.Location.X;
                mousePoint.Y = e.Y + control.Location.Y;

                ToolStripMenuItem[] tools = new ToolStripMenuItem[1];

                tools[0] = new ToolStripMenuItem("HBSQ", null, new EventHandler(OnHBSQ));

                ContextMenuStrip menu = new ContextMenuStrip();
                menu.Items.AddRange(tools);
                menu.Show(this, mousePoint);
            }
        }

        /// <summary>
        /// Right-click handler of the WTR panel; converts to form coordinates the same way and
        /// offers one item that opens the WTR window.
        /// </summary>
        private void OnMouseUpWTR(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Control control = sender as Control;
                mousePoint.X = e.X + control.Location.X;
                mousePoint.Y = e.Y + control.Location.Y;

                ToolStripMenuItem[] tools = new ToolStripMenuItem[1];
                tools[0] = new ToolStripMenuItem("WTR", null, new EventHandler(OnWTR));

                ContextMenuStrip menu = new ContextMenuStrip();
                menu.Items.AddRange(tools);
                menu.Show(this, mousePoint);
            }
        }

        #region EventHandler to manage Gnss, Aux and Wtr
        /// <summary>
        /// Sends an Unlock administrative state for input 1. The wait cursor covers the blocking
        /// call. On error a message is shown and the check marks are left as they were.
        /// </summary>
        protected void OnEnableGPS(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult cmdResult = mib.SendAdmState(1, eAdmState.Unlock);
            Cursor.Current = Cursors.Default;

            // Menu checks change only after the device accepts the command, so they track
            // confirmed state rather than the request.
            if (cmdResult.HasError())
            {
                ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Manage checked
            enableGPSMenuItem.Checked = true;
            disableGPSMenuItem.Checked = false;
        }

        /// <summary>
        /// Sends Lock for input 1 and, on success, moves the check to Disabled.
        /// </summary>
        protected void OnDisableGPS(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult cmdResult = mib.SendAdmState(1, eAdmState.Lock);
            Cursor.Current = Cursors.Default;

            if (cmdResult.HasError())
            {
                ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Manage checked
            enableGPSMenuItem.Checked = false;
            disableGPSMenuItem.Checked = true;
        }

        /// <summary>
        /// Clears WTR on input 1; success changes no local state, and the WTR panel updates through
        /// the model's WTR event.
        /// </summary>
        protected void OnClearWTR_GPS(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult cmdResult = mib.ClearWTR(1);
            Cursor.Current = Cursors.Default;

            if (cmdResult.HasError())
            {
                ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as OnEnableGPS for input 2, the AUX input.
        /// </summary>
        protected void OnEnableAux(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult cmdResult = mib.SendAdmState(2, eAdmState.Unlock);
            Cursor.Current = Cursors.Default;

            if (cmdResult.HasError())
            {
                ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Manage checked
            enableAUXMenuItem.Checked = true;
            disableAUXMenuItem.Checked = false;
        }

        /// <summary>
        /// Same as OnDisableGPS for input 2, the AUX input.
        /// </summary>
        protected void OnDisableAux(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult cmdResult = mib.SendAdmState(2, eAdmState.Lock);
            Cursor.Current = Cursors.Default;

            if (cmdResult.HasError())
            {
                ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Manage checked
            enableAUXMenuItem.Checked = false;
            disableAUXMenuItem.Checked = true;
        }

        /// <summary>
        /// Clears WTR on input 2 and reports only failures.
        /// </summary>
        protected void OnClearWTR_AUX(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult cmdResult = mib.ClearWTR(2);
            Cursor.Current = Cursors.Default;

            if (cmdResult.HasError())
            {
                ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the AUX input configuration window, picking the SSM-capable variant when "SSM" is
        /// listed.
        /// </summary>
        protected void OnAuxInputConfig(object sender, EventArgs e)
        {
			bool isSSMSupported = mib.GetMibSupportedFunctionalities().Contains("SSM");

			int key = eWindow5201Key.AUX_INPUT_CONFIG_KEY.GetHashCode();

            Form window = ListWindow.GetForm(key);

            // The variant is chosen only on first creation; an existing window is reused as it is.
            if (window == null)
            {
				// Contextual menu display only authorized item
				if (isSSMSupported)
				{
					window = new AuxInputFrameDetails(mib);
				}
				else
				{
					window = new AuxInputDetails(mib);
				}

                ListWindow.AddForm(window, key);
            }

            window.BringToFront();
            window.Show();
        }

        /// <summary>
        /// Opens or reuses the input priority window.
        /// </summary>
        protected void OnSetPriority(object sender, EventArgs e)
        {
			int key = eWindow5201Key.INPUT_PRIORITY_KEY.GetHashCode();

            Form window = ListWindow.GetForm(key);

            if (window == null)
            {
                window = new SetPriorityDetails(mib);

                ListWindow.AddForm(window, key);
            }

            window.BringToFront();
            window.Show();
        }

        /// <summary>
        /// Opens or reuses the WTR window for two inputs.
        /// </summary>
        protected void OnWTR(object sender, EventArgs e)
        {
			int key = eWindow5201Key.WTR_KEY.GetHashCode();

            Form window = ListWindow.GetForm(key);

            if (window == null)
            {
                // Names in input order: index 0 for input 1, index 1 for input 2.
                string[] inputName = new string[2];
                inputName[0] = "GNSS";
                inputName[1] = "AUX";

                window = new WTRDetails(mib, 2, inputName);


                ListWindow.AddForm(window, key);
            }

            window.BringToFront();
            window.Show();
        }

        /// <summary>
        /// Opens or reuses the output configuration window.
        /// </summary>
        protected void OnOutputConfig(object sender, EventArgs e)
        {
			int key = eWindow5201Key.OUTPUT_CONFIG_KEY.GetHashCode();

            Form window = ListWindow.GetForm(key);

            if (window == null)
            {
                window = new OutputConfigDetails(0,
                                                 true,
                                                 mib);

                ListWindow.AddForm(window, key);
            }

            window.BringToFront();
            window.Show();
        }

		/// <summary>
		/// Opens or reuses the GNSS mode window.
		/// </summary>
		private void OnOpenGNSSMode(object sender, EventArgs e)
		{
			int key = eWindow5201Key.GNSS_MODE_KEY.GetHashCode();

			Form window = ListWindow.GetForm(key);

			if (window == null)
			{
				window = new GNSSModeForm(mib);

				ListWindow.AddForm(window, key);
			}

			window.BringToFront();
			window.Show();
		}

        /// <summary>
        /// Enables TOD through mib and checks Enable only after success; errors show a message and
        /// leave the checks unchanged.
        /// </summary>
        private void OnTODEnable(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult cmdResult = mib.EnableTOD();
            Cursor.Current = Cursors.Default;

            if (cmdResult.HasError())
            {
                ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Manage checked
            enableTODToolStripMenuItem.Checked = true;
            disableTODToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Disables TOD through mib and checks Disable only after success.
        /// </summary>
        private void OnTODDisable(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult cmdResult = mib.DisableTOD();
            Cursor.Current = Cursors.Default;

            if (cmdResult.HasError())
            {
                ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Manage checked
            enableTODToolStripMenuItem.Checked = false;
            disableTODToolStripMenuItem.Checked = true;
        }

        /// <summary>
        /// Opens or reuses the NTP details window.
        /// </summary>
        private void OnOpenNTPDetails(object sender, EventArgs e)
        {
			int key = eWindow5201Key.NTP_DETAILS.GetHashCode();

            Form window = ListWindow.GetForm(key);

            if (window == null)
            {
                window = new NTPDetails(mib);
                ListWindow.AddForm(window, key);
            }

            window.BringToFront();
            window.Show();
        }

        /// <summary>
        /// Opens or reuses the NTP keys window.
        /// </summary>
        private void OnOpenNTPKeys(object sender, EventArgs e)
        {
			int key = eWindow5201Key.NTP_KEY.GetHashCode();

            Form window = ListWindow.GetForm(key);

            if (window == null)
            {
                window = new NTPKeysDetails(mib);
                ListWindow.AddForm(window, key);
            }

            window.BringToFront();
            window.Show();
        }

        /// <summary>
        /// Shows or hides every SSM-related menu entry together; OnLoad calls it with false first
        /// and with true only when "SSM" is listed.
        /// </summary>
        private void ShowSSMMenus(bool show)
        {
            forcedGPSQualityToolStripMenuItem.Visible = show;
            forcedAuxQualityToolStripMenuItem.Visible = show;
            forcedOutputQualityToolStripMenuItem.Visible = show;
            sSMToolStripMenuItem.Visible = show;
            sSMBitsAuxToolStripMenuItem.Visible = show;
            sSMBitsOutputToolStripMenuItem.Visible = show;
            separatorOutputsE1MenuItem.Visible = show;
        }

        /// <summary>
        /// Sends SSM enable and, on success, moves the check to Enabled; the SSM quality labels
        /// update on the next UpdateView.
        /// </summary>
        private void OnSSMEnable(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult cmdResult = mib.SendSSMMode(eSSMMode.Enable);
            Cursor.Current = Cursors.Default;

            if (cmdResult.HasError())
            {
                ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Manage checked
            ssmEnabledToolStripMenuItem.Checked = true;
            ssmDisabledToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Sends SSM disable and, on success, moves the check to Disabled.
        /// </summary>
        private void OnSSMDisable(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult cmdResult = mib.SendSSMMode(eSSMMode.Disable);
            Cursor.Current = Cursors.Default;

            if (cmdResult.HasError())
            {
                ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Manage checked
            ssmEnabledToolStripMenuItem.Checked = false;
            ssmDisabledToolStripMenuItem.Checked = true;
        }

		/// <summary>
		/// Forced quality windows share one class; the GNSS, AUX and output handlers differ in key,
		/// the number passed first and the flag passed second.
		/// </summary>
		private void OnGPSForcedQuality(object sender, EventArgs e)
		{
			int key = eWindow5201Key.GPS_FORCED_QUALITY_KEY.GetHashCode();

			Form window = ListWindow.GetForm(key);

			if (window == null)
			{
				// Number 1 with the flag set, for the GNSS forced quality window.
				window = new ForcedQualityDetails(1, true, mib);
				ListWindow.AddForm(window, key);
			}

			window.BringToFront();
			window.Show();
		}

		private void OnAuxForcedQuality(object sender, EventArgs e)
		{
			int key = eWindow5201Key.AUX_FORCED_QUALITY_KEY.GetHashCode();

			Form window = ListWindow.GetForm(key);

			if (window == null)
			{
				// Number 2 with the flag set, for the AUX forced quality window.
				window = new ForcedQualityDetails(2, true, mib);
				ListWindow.AddForm(window, key);
			}

			window.BringToFront();
			window.Show();
		}

		private void OnOutputForcedQuality(object sender, EventArgs e)
		{
			int key = eWindow5201Key.OUT_FORCED_QUALITY_KEY.GetHashCode();

			Form window = ListWindow.GetForm(key);

			if (window == null)
			{
				// Number 1 with the flag cleared, for the output forced quality window.
				window = new ForcedQualityDetails(1, false, mib);
				ListWindow.AddForm(window, key);
			}

			window.BringToFront();
			window.Show();
		}

		/// <summary>
		/// Opens or reuses the window for the quality used in place of an unknown one.
		/// </summary>
		private void OnSSMUnknownMap(object sender, EventArgs e)
		{
			int key = eWindow5201Key.UNKNOWN_MAP_KEY.GetHashCode();

			Form window = ListWindow.GetForm(key);

			if (window == null)
			{
				window = new UnknownMapQualityDetails(mib);
				ListWindow.AddForm(window, key);
			}

			window.BringToFront();
			window.Show();
		}

		/// <summary>
		/// Opens or reuses the holdover quality window.
		/// </summary>
		private void OnSSMHoldoverQuality(object sender, EventArgs e)
		{
			int key = eWindow5201Key.HOLDOVER_QUALITY_KEY.GetHashCode();

			Form window = ListWindow.GetForm(key);

			if (window == null)
			{
				window = new HoldoverQualityDetails(mib);
				ListWindow.AddForm(window, key);
			}

			window.BringToFront();
			window.Show();
		}

        /// <summary>
        /// Opens or reuses the SSM bit window for input 2.
        /// </summary>
        private void OnAuxSSMBit(object sender, EventArgs e)
        {
            int key = eWindow5201Key.AUX_SSM_BIT_KEY.GetHashCode();

            Form window = ListWindow.GetForm(key);

            if (window == null)
            {
                window = new SSMBitInputDetails(2, mib);
                ListWindow.AddForm(window, key);
            }

            window.BringToFront();
            window.Show();
        }

        /// <summary>
        /// Opens or reuses the SSM bit window for output 1.
        /// </summary>
        private void OnOutputSSMBit(object sender, EventArgs e)
        {
            int key = eWindow5201Key.OUTPUT_SSM_BIT_KEY.GetHashCode();

            Form window = ListWindow.GetForm(key);

            if (window == null)
            {
                window = new SSMBitOutputDetails(1, mib);
                ListWindow.AddForm(window, key);
            }

            window.BringToFront();
            window.Show();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container, and through it the timer, only on explicit disposal;
        /// the base class then disposes the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelOutput4Type = new System.Windows.Forms.Label();
			this.labelOutput3Type = new System.Windows.Forms.Label();
			this.labelOutput2Type = new System.Windows.Forms.Label();
			this.labelOutput1Type = new System.Windows.Forms.Label();
			this.labelGPSInputType = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alarmMaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gNSSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.enableGPSMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.disableGPSMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.positionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.satellitesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.gnssModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.forcedGPSQualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aUXToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.enableAUXMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.disableAUXMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.configToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.forcedAuxQualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sSMBitsAuxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.priorityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wTRToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.outputsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tODToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.enableTODToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.disableTODToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.keysToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.e1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.configToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.separatorOutputsE1MenuItem = new System.Windows.Forms.ToolStripSeparator();
			this.sSMBitsOutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.forcedOutputQualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hBSQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sSMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ssmEnabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ssmDisabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.unknownMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.holodverQualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alarmsAndEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.labelPriGps = new System.Windows.Forms.Label();
			this.labelPriAux = new System.Windows.Forms.Label();
			this.labelAuxInputFreq = new System.Windows.Forms.Label();
			this.labelOutput8Type = new System.Windows.Forms.Label();
			this.labelOutput7Type = new System.Windows.Forms.Label();
			this.labelOutput6Type = new System.Windows.Forms.Label();
			this.labelOutput5Type = new System.Windows.Forms.Label();
			this.ngGroupTimeDate = new NGGroup();
			this.ngGroupWTR = new NGGroup();
			this.ngGroupAlarms = new NGGroup();
			this.ngGroupAutomaticSquelch = new NGGroup();
			this.panelAlarms = new System.Windows.Forms.Panel();
			this.labelNbAlarmLog = new System.Windows.Forms.Label();
			this.labelNbActiveAlarms = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.labelUTCOffset2 = new System.Windows.Forms.Label();
			this.labelDate = new System.Windows.Forms.Label();
			this.panelTimeDate = new System.Windows.Forms.Panel();
			this.labelUTCOffset = new System.Windows.Forms.Label();
			this.labelWTRRemainingAUX = new System.Windows.Forms.Label();
			this.labelWTRRemainingGPS = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.panelWTR = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.labelWTR = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labelRemainingHBSQ = new System.Windows.Forms.Label();
			this.labelHBSQ = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.panelHBSQ = new System.Windows.Forms.Panel();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.labelOutput10Type = new System.Windows.Forms.Label();
			this.labelOutput9Type = new System.Windows.Forms.Label();
			this.labelNTP = new System.Windows.Forms.Label();
			this.labelGPS_SSM = new System.Windows.Forms.Label();
			this.labelAUX_SSM = new System.Windows.Forms.Label();
			this.menuStrip1.SuspendLayout();
			this.panelAlarms.SuspendLayout();
			this.panelTimeDate.SuspendLayout();
			this.panelWTR.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelOutput4Type
			// 
			this.labelOutput4Type.AutoSize = true;
			this.labelOutput4Type.Location = new System.Drawing.Point(494, 128);
			this.labelOutput4Type.Name = "labelOutput4Type";
			this.labelOutput4Type.Size = new System.Drawing.Size(10, 13);
			this.labelOutput4Type.TabIndex = 29;
			this.labelOutput4Type.Text = "-";
			// 
			// labelOutput3Type
			// 
			this.labelOutput3Type.AutoSize = true;
			this.labelOutput3Type.Location = new System.Drawing.Point(494, 98);
			this.labelOutput3Type.Name = "labelOutput3Type";
			this.labelOutput3Type.Size = new System.Drawing.Size(10, 13);
			this.labelOutput3Type.TabIndex = 28;
			this.labelOutput3Type.Text = "-";
			// 
			// labelOutput2Type
			// 
			this.labelOutput2Type.AutoSize = true;
			this.labelOutput2Type.Location = new System.Drawing.Point(494, 68);
			this.labelOutput2Type.Name = "labelOutput2Type";
			this.labelOutput2Type.Size = new System.Drawing.Size(10, 13);
			this.labelOutput2Type.TabIndex = 27;
			this.labelOutput2Type.Text = "-";
			// 
			// labelOutput1Type
			// 
			this.labelOutput1Type.AutoSize = true;
			this.labelOutput1Type.Location = new System.Drawing.Point(494, 38);
			this.labelOutput1Type.Name = "labelOutput1Type";
			this.labelOutput1Type.Size = new System.Drawing.Size(10, 13);
			this.labelOutput1Type.TabIndex = 26;
			this.labelOutput1Type.Text = "-";
			// 
			// labelGPSInputType
			// 
			this.labelGPSInputType.AutoSize = true;
			this.labelGPSInputType.Location = new System.Drawing.Point(73, 88);
			this.labelGPSInputType.Name = "labelGPSInputType";
			this.labelGPSInputType.Size = new System.Drawing.Size(73, 13);
			this.labelGPSInputType.TabIndex = 22;
			this.labelGPSInputType.Text = "GPS+Glonass";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(15, 31);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(75, 13);
			this.label18.TabIndex = 21;
			this.label18.Text = "Antenna State";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationToolStripMenuItem,
            this.viewToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(625, 24);
			this.menuStrip1.TabIndex = 30;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// configurationToolStripMenuItem
			// 
			this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alarmMaskToolStripMenuItem,
            this.inputToolStripMenuItem,
            this.outputsToolStripMenuItem,
            this.hBSQToolStripMenuItem,
            this.sSMToolStripMenuItem});
			this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
			this.configurationToolStripMenuItem.Size = new System.Drawing.Size(93, 20);
			this.configurationToolStripMenuItem.Text = "Configuration";
			// 
			// alarmMaskToolStripMenuItem
			// 
			this.alarmMaskToolStripMenuItem.Name = "alarmMaskToolStripMenuItem";
			this.alarmMaskToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.alarmMaskToolStripMenuItem.Text = "Alarm Mask";
			this.alarmMaskToolStripMenuItem.Click += new System.EventHandler(this.OnAlarmMask);
			// 
			// inputToolStripMenuItem
			// 
			this.inputToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gNSSToolStripMenuItem,
            this.aUXToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.priorityToolStripMenuItem,
            this.wTRToolStripMenuItem1});
			this.inputToolStripMenuItem.Name = "inputToolStripMenuItem";
			this.inputToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.inputToolStripMenuItem.Text = "Inputs";
			// 
			// gNSSToolStripMenuItem
			// 
			this.gNSSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableGPSMenuItem,
            this.disableGPSMenuItem,
            this.toolStripMenuItem7,
            this.detailsToolStripMenuItem,
            this.positionToolStripMenuItem,
            this.satellitesToolStripMenuItem1,
            this.toolStripMenuItem2,
            this.gnssModeToolStripMenuItem,
            this.forcedGPSQualityToolStripMenuItem});
			this.gNSSToolStripMenuItem.Name = "gNSSToolStripMenuItem";
			this.gNSSToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.gNSSToolStripMenuItem.Text = "GNSS";
			// 
			// enableGPSMenuItem
			// 
			this.enableGPSMenuItem.Name = "enableGPSMenuItem";
			this.enableGPSMenuItem.Size = new System.Drawing.Size(152, 22);
			this.enableGPSMenuItem.Text = "Enabled";
			this.enableGPSMenuItem.Click += new System.EventHandler(this.OnEnableGPS);
			// 
			// disableGPSMenuItem
			// 
			this.disableGPSMenuItem.Name = "disableGPSMenuItem";
			this.disableGPSMenuItem.Size = new System.Drawing.Size(152, 22);
			this.disableGPSMenuItem.Text = "Disabled";
			this.disableGPSMenuItem.Click += new System.EventHandler(this.OnDisableGPS);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(149, 6);
			// 
			// detailsToolStripMenuItem
			// 
			this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
			this.detailsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.detailsToolStripMenuItem.Text = "General";
			this.detailsToolStripMenuItem.Click += new System.EventHandler(this.OnGPSGeneral);
			// 
			// positionToolStripMenuItem
			// 
			this.positionToolStripMenuItem.Name = "positionToolStripMenuItem";
			this.positionToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.positionToolStripMenuItem.Text = "Position";
			this.positionToolStripMenuItem.Click += new System.EventHandler(this.OnGPSPosition);
			// 
			// satellitesToolStripMenuItem1
			// 
			this.satellitesToolStripMenuItem1.Name = "satellitesToolStripMenuItem1";
			this.satellitesToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.satellitesToolStripMenuItem1.Text = "Satellites";
			this.satellitesToolStripMenuItem1.Click += new System.EventHandler(this.OnGPSSatellites);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
			// 
			// gnssModeToolStripMenuItem
			// 
			this.gnssModeToolStripMenuItem.Name = "gnssModeToolStripMenuItem";
			this.gnssModeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.gnssModeToolStripMenuItem.Text = "Mode";
			this.gnssModeToolStripMenuItem.Click += new System.EventHandler(this.OnOpenGNSSMode);
			// 
			// forcedGPSQualityToolStripMenuItem
			// 
			this.forcedGPSQualityToolStripMenuItem.Name = "forcedGPSQualityToolStripMenuItem";
			this.forcedGPSQualityToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.forcedGPSQualityToolStripMenuItem.Text = "Forced Quality";
			this.forcedGPSQualityToolStripMenuItem.Click += new System.EventHandler(this.OnGPSForcedQuality);
			// 
			// aUXToolStripMenuItem1
			// 
			this.aUXToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableAUXMenuItem,
            this.disableAUXMenuItem,
            this.toolStripMenuItem6,
            this.configToolStripMenuItem2,
            this.forcedAuxQualityToolStripMenuItem,
            this.sSMBitsAuxToolStripMenuItem});
			this.aUXToolStripMenuItem1.Name = "aUXToolStripMenuItem1";
			this.aUXToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.aUXToolStripMenuItem1.Text = "AUX";
			// 
			// enableAUXMenuItem
			// 
			this.enableAUXMenuItem.Name = "enableAUXMenuItem";
			this.enableAUXMenuItem.Size = new System.Drawing.Size(152, 22);
			this.enableAUXMenuItem.Text = "Enabled";
			this.enableAUXMenuItem.Click += new System.EventHandler(this.OnEnableAux);
			// 
			// disableAUXMenuItem
			// 
			this.disableAUXMenuItem.Name = "disableAUXMenuItem";
			this.disableAUXMenuItem.Size = new System.Drawing.Size(152, 22);
			this.disableAUXMenuItem.Text = "Disabled";
			this.disableAUXMenuItem.Click += new System.EventHandler(this.OnDisableAux);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(149, 6);
			// 
			// configToolStripMenuItem2
			// 
			this.configToolStripMenuItem2.Name = "configToolStripMenuItem2";
			this.configToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
			this.configToolStripMenuItem2.Text = "Config";
			this.configToolStripMenuItem2.Click += new System.EventHandler(this.OnAuxInputConfig);
			// 
			// forcedAuxQualityToolStripMenuItem
			// 
			this.forcedAuxQualityToolStripMenuItem.Name = "forcedAuxQualityToolStripMenuItem";
			this.forcedAuxQualityToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.forcedAuxQualityToolStripMenuItem.Text = "Forced Quality";
			this.forcedAuxQualityToolStripMenuItem.Click += new System.EventHandler(this.OnAuxForcedQuality);
			// 
			// sSMBitsAuxToolStripMenuItem
			// 
			this.sSMBitsAuxToolStripMenuItem.Name = "sSMBitsAuxToolStripMenuItem";
			this.sSMBitsAuxToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.sSMBitsAuxToolStripMenuItem.Text = "SSM Bits";
			this.sSMBitsAuxToolStripMenuItem.Click += new System.EventHandler(this.OnAuxSSMBit);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
			// 
			// priorityToolStripMenuItem
			// 
			this.priorityToolStripMenuItem.Name = "priorityToolStripMenuItem";
			this.priorityToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.priorityToolStripMenuItem.Text = "Priority";
			this.priorityToolStripMenuItem.Click += new System.EventHandler(this.OnSetPriority);
			// 
			// wTRToolStripMenuItem1
			// 
			this.wTRToolStripMenuItem1.Name = "wTRToolStripMenuItem1";
			this.wTRToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.wTRToolStripMenuItem1.Text = "WTR";
			this.wTRToolStripMenuItem1.Click += new System.EventHandler(this.OnWTR);
			// 
			// outputsToolStripMenuItem
			// 
			this.outputsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tODToolStripMenuItem,
            this.nTPToolStripMenuItem,
            this.e1ToolStripMenuItem});
			this.outputsToolStripMenuItem.Name = "outputsToolStripMenuItem";
			this.outputsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.outputsToolStripMenuItem.Text = "Outputs";
			// 
			// tODToolStripMenuItem
			// 
			this.tODToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableTODToolStripMenuItem,
            this.disableTODToolStripMenuItem});
			this.tODToolStripMenuItem.Name = "tODToolStripMenuItem";
			this.tODToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
			this.tODToolStripMenuItem.Text = "TOD";
			// 
			// enableTODToolStripMenuItem
			// 
			this.enableTODToolStripMenuItem.Name = "enableTODToolStripMenuItem";
			this.enableTODToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
			this.enableTODToolStripMenuItem.Text = "Enable";
			this.enableTODToolStripMenuItem.Click += new System.EventHandler(this.OnTODEnable);
			// 
			// disableTODToolStripMenuItem
			// 
			this.disableTODToolStripMenuItem.Name = "disableTODToolStripMenuItem";
			this.disableTODToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
			this.disableTODToolStripMenuItem.Text = "Disable";
			this.disableTODToolStripMenuItem.Click += new System.EventHandler(this.OnTODDisable);
			// 
			// nTPToolStripMenuItem
			// 
			this.nTPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.detailsToolStripMenuItem1,
            this.keysToolStripMenuItem1});
			this.nTPToolStripMenuItem.Name = "nTPToolStripMenuItem";
			this.nTPToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
			this.nTPToolStripMenuItem.Text = "NTP";
			// 
			// detailsToolStripMenuItem1
			// 
			this.detailsToolStripMenuItem1.Name = "detailsToolStripMenuItem1";
			this.detailsToolStripMenuItem1.Size = new System.Drawing.Size(109, 22);
			this.detailsToolStripMenuItem1.Text = "Details";
			this.detailsToolStripMenuItem1.Click += new System.EventHandler(this.OnOpenNTPDetails);
			// 
			// keysToolStripMenuItem1
			// 
			this.keysToolStripMenuItem1.Name = "keysToolStripMenuItem1";
			this.keysToolStripMenuItem1.Size = new System.Drawing.Size(109, 22);
			this.keysToolStripMenuItem1.Text = "Keys";
			this.keysToolStripMenuItem1.Click += new System.EventHandler(this.OnOpenNTPKeys);
			// 
			// e1ToolStripMenuItem
			// 
			this.e1ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configToolStripMenuItem1,
            this.separatorOutputsE1MenuItem,
            this.sSMBitsOutputToolStripMenuItem,
            this.forcedOutputQualityToolStripMenuItem});
			this.e1ToolStripMenuItem.Name = "e1ToolStripMenuItem";
			this.e1ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
			this.e1ToolStripMenuItem.Text = "E1";
			// 
			// configToolStripMenuItem1
			// 
			this.configToolStripMenuItem1.Name = "configToolStripMenuItem1";
			this.configToolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
			this.configToolStripMenuItem1.Text = "Config";
			this.configToolStripMenuItem1.Click += new System.EventHandler(this.OnOutputConfig);
			// 
			// separatorOutputsE1MenuItem
			// 
			this.separatorOutputsE1MenuItem.Name = "separatorOutputsE1MenuItem";
			this.separatorOutputsE1MenuItem.Size = new System.Drawing.Size(148, 6);
			// 
			// sSMBitsOutputToolStripMenuItem
			// 
			this.sSMBitsOutputToolStripMenuItem.Name = "sSMBitsOutputToolStripMenuItem";
			this.sSMBitsOutputToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.sSMBitsOutputToolStripMenuItem.Text = "SSM Bits";
			this.sSMBitsOutputToolStripMenuItem.Click += new System.EventHandler(this.OnOutputSSMBit);
			// 
			// forcedOutputQualityToolStripMenuItem
			// 
			this.forcedOutputQualityToolStripMenuItem.Name = "forcedOutputQualityToolStripMenuItem";
			this.forcedOutputQualityToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.forcedOutputQualityToolStripMenuItem.Text = "Forced Quality";
			this.forcedOutputQualityToolStripMenuItem.Click += new System.EventHandler(this.OnOutputForcedQuality);
			// 
			// hBSQToolStripMenuItem
			// 
			this.hBSQToolStripMenuItem.Name = "hBSQToolStripMenuItem";
			this.hBSQToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.hBSQToolStripMenuItem.Text = "HBSQ";
			this.hBSQToolStripMenuItem.Click += new System.EventHandler(this.OnHBSQ);
			// 
			// sSMToolStripMenuItem
			// 
			this.sSMToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ssmEnabledToolStripMenuItem,
            this.ssmDisabledToolStripMenuItem,
            this.toolStripMenuItem3,
            this.unknownMapToolStripMenuItem,
            this.holodverQualityToolStripMenuItem});
			this.sSMToolStripMenuItem.Name = "sSMToolStripMenuItem";
			this.sSMToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.sSMToolStripMenuItem.Text = "SSM";
			// 
			// ssmEnabledToolStripMenuItem
			// 
			this.ssmEnabledToolStripMenuItem.Name = "ssmEnabledToolStripMenuItem";
			this.ssmEnabledToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.ssmEnabledToolStripMenuItem.Text = "Enabled";
			this.ssmEnabledToolStripMenuItem.Click += new System.EventHandler(this.OnSSMEnable);
			// 
			// ssmDisabledToolStripMenuItem
			// 
			this.ssmDisabledToolStripMenuItem.Name = "ssmDisabledToolStripMenuItem";
			this.ssmDisabledToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.ssmDisabledToolStripMenuItem.Text = "Disabled";
			this.ssmDisabledToolStripMenuItem.Click += new System.EventHandler(this.OnSSMDisable);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(161, 6);
			// 
			// unknownMapToolStripMenuItem
			// 
			this.unknownMapToolStripMenuItem.Name = "unknownMapToolStripMenuItem";
			this.unknownMapToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.unknownMapToolStripMenuItem.Text = "Unknown Map";
			this.unknownMapToolStripMenuItem.Click += new System.EventHandler(this.OnSSMUnknownMap);
			// 
			// holodverQualityToolStripMenuItem
			// 
			this.holodverQualityToolStripMenuItem.Name = "holodverQualityToolStripMenuItem";
			this.holodverQualityToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.holodverQualityToolStripMenuItem.Text = "Holdover Quality";
			this.holodverQualityToolStripMenuItem.Click += new System.EventHandler(this.OnSSMHoldoverQuality);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alarmsAndEventsToolStripMenuItem,
            this.inventoryToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.viewToolStripMenuItem.Text = "View";
			// 
			// alarmsAndEventsToolStripMenuItem
			// 
			this.alarmsAndEventsToolStripMenuItem.Name = "alarmsAndEventsToolStripMenuItem";
			this.alarmsAndEventsToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
			this.alarmsAndEventsToolStripMenuItem.Text = "Alarms and Events";
			this.alarmsAndEventsToolStripMenuItem.Click += new System.EventHandler(this.OnAlarmsAndEvents);
			// 
			// inventoryToolStripMenuItem
			// 
			this.inventoryToolStripMenuItem.Name = "inventoryToolStripMenuItem";
			this.inventoryToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
			this.inventoryToolStripMenuItem.Text = "Inventory";
			this.inventoryToolStripMenuItem.Click += new System.EventHandler(this.OnInventory);
			// 
			// timer
			// 
			this.timer.Interval = 1000;
			this.timer.Tick += new System.EventHandler(this.OnTimer);
			// 
			// labelPriGps
			// 
			this.labelPriGps.AutoSize = true;
			this.labelPriGps.Location = new System.Drawing.Point(208, 88);
			this.labelPriGps.Name = "labelPriGps";
			this.labelPriGps.Size = new System.Drawing.Size(28, 13);
			this.labelPriGps.TabIndex = 32;
			this.labelPriGps.Text = "Pri ?";
			// 
			// labelPriAux
			// 
			this.labelPriAux.AutoSize = true;
			this.labelPriAux.Location = new System.Drawing.Point(208, 148);
			this.labelPriAux.Name = "labelPriAux";
			this.labelPriAux.Size = new System.Drawing.Size(28, 13);
			this.labelPriAux.TabIndex = 33;
			this.labelPriAux.Text = "Pri ?";
			// 
			// labelAuxInputFreq
			// 
			this.labelAuxInputFreq.AutoSize = true;
			this.labelAuxInputFreq.Location = new System.Drawing.Point(73, 148);
			this.labelAuxInputFreq.Name = "labelAuxInputFreq";
			this.labelAuxInputFreq.Size = new System.Drawing.Size(27, 13);
			this.labelAuxInputFreq.TabIndex = 34;
			this.labelAuxInputFreq.Text = "Unk";
			// 
			// labelOutput8Type
			// 
			this.labelOutput8Type.AutoSize = true;
			this.labelOutput8Type.Location = new System.Drawing.Point(494, 248);
			this.labelOutput8Type.Name = "labelOutput8Type";
			this.labelOutput8Type.Size = new System.Drawing.Size(10, 13);
			this.labelOutput8Type.TabIndex = 38;
			this.labelOutput8Type.Text = "-";
			// 
			// labelOutput7Type
			// 
			this.labelOutput7Type.AutoSize = true;
			this.labelOutput7Type.Location = new System.Drawing.Point(494, 218);
			this.labelOutput7Type.Name = "labelOutput7Type";
			this.labelOutput7Type.Size = new System.Drawing.Size(10, 13);
			this.labelOutput7Type.TabIndex = 37;
			this.labelOutput7Type.Text = "-";
			// 
			// labelOutput6Type
			// 
			this.labelOutput6Type.AutoSize = true;
			this.labelOutput6Type.Location = new System.Drawing.Point(494, 188);
			this.labelOutput6Type.Name = "labelOutput6Type";
			this.labelOutput6Type.Size = new System.Drawing.Size(10, 13);
			this.labelOutput6Type.TabIndex = 36;
			this.labelOutput6Type.Text = "-";
			// 
			// labelOutput5Type
			// 
			this.labelOutput5Type.AutoSize = true;
			this.labelOutput5Type.Location = new System.Drawing.Point(494, 158);
			this.labelOutput5Type.Name = "labelOutput5Type";
			this.labelOutput5Type.Size = new System.Drawing.Size(10, 13);
			this.labelOutput5Type.TabIndex = 35;
			this.labelOutput5Type.Text = "-";
			// 
			// ngGroupTimeDate
			// 
			this.ngGroupTimeDate.Highlight = false;
			this.ngGroupTimeDate.Location = new System.Drawing.Point(103, 385);
			this.ngGroupTimeDate.Name = "ngGroupTimeDate";
			this.ngGroupTimeDate.Size = new System.Drawing.Size(134, 97);
			this.ngGroupTimeDate.Small = false;
			this.ngGroupTimeDate.State = CYMETRA.CtrlState.normal;
			this.ngGroupTimeDate.TabIndex = 49;
			this.ngGroupTimeDate.Text = "Time/Date";
			// 
			// ngGroupWTR
			// 
			this.ngGroupWTR.Highlight = false;
			this.ngGroupWTR.Location = new System.Drawing.Point(243, 385);
			this.ngGroupWTR.Name = "ngGroupWTR";
			this.ngGroupWTR.Size = new System.Drawing.Size(209, 97);
			this.ngGroupWTR.Small = false;
			this.ngGroupWTR.State = CYMETRA.CtrlState.normal;
			this.ngGroupWTR.TabIndex = 51;
			this.ngGroupWTR.Text = "WTR";
			// 
			// ngGroupAlarms
			// 
			this.ngGroupAlarms.Highlight = false;
			this.ngGroupAlarms.Location = new System.Drawing.Point(12, 385);
			this.ngGroupAlarms.Name = "ngGroupAlarms";
			this.ngGroupAlarms.Size = new System.Drawing.Size(85, 97);
			this.ngGroupAlarms.Small = false;
			this.ngGroupAlarms.State = CYMETRA.CtrlState.normal;
			this.ngGroupAlarms.TabIndex = 48;
			this.ngGroupAlarms.Text = "Alarms";
			// 
			// ngGroupAutomaticSquelch
			// 
			this.ngGroupAutomaticSquelch.Highlight = false;
			this.ngGroupAutomaticSquelch.Location = new System.Drawing.Point(458, 385);
			this.ngGroupAutomaticSquelch.Name = "ngGroupAutomaticSquelch";
			this.ngGroupAutomaticSquelch.Size = new System.Drawing.Size(155, 97);
			this.ngGroupAutomaticSquelch.Small = false;
			this.ngGroupAutomaticSquelch.State = CYMETRA.CtrlState.normal;
			this.ngGroupAutomaticSquelch.TabIndex = 50;
			this.ngGroupAutomaticSquelch.Text = "Automatic Squelch";
			this.ngGroupAutomaticSquelch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
			// 
			// panelAlarms
			// 
			this.panelAlarms.Controls.Add(this.labelNbAlarmLog);
			this.panelAlarms.Controls.Add(this.labelNbActiveAlarms);
			this.panelAlarms.Controls.Add(this.label15);
			this.panelAlarms.Controls.Add(this.label14);
			this.panelAlarms.Controls.Add(this.label13);
			this.panelAlarms.Location = new System.Drawing.Point(14, 406);
			this.panelAlarms.Name = "panelAlarms";
			this.panelAlarms.Size = new System.Drawing.Size(81, 72);
			this.panelAlarms.TabIndex = 52;
			this.panelAlarms.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintAlarms);
			// 
			// labelNbAlarmLog
			// 
			this.labelNbAlarmLog.AutoSize = true;
			this.labelNbAlarmLog.Location = new System.Drawing.Point(55, 54);
			this.labelNbAlarmLog.Name = "labelNbAlarmLog";
			this.labelNbAlarmLog.Size = new System.Drawing.Size(13, 13);
			this.labelNbAlarmLog.TabIndex = 11;
			this.labelNbAlarmLog.Text = "0";
			// 
			// labelNbActiveAlarms
			// 
			this.labelNbActiveAlarms.AutoSize = true;
			this.labelNbActiveAlarms.Location = new System.Drawing.Point(55, 31);
			this.labelNbActiveAlarms.Name = "labelNbActiveAlarms";
			this.labelNbActiveAlarms.Size = new System.Drawing.Size(13, 13);
			this.labelNbActiveAlarms.TabIndex = 10;
			this.labelNbActiveAlarms.Text = "0";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(6, 54);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(31, 13);
			this.label15.TabIndex = 9;
			this.label15.Text = "Log :";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(6, 31);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(43, 13);
			this.label14.TabIndex = 8;
			this.label14.Text = "Active :";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6, 5);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(34, 13);
			this.label13.TabIndex = 7;
			this.label13.Text = "LED :";
			// 
			// labelUTCOffset2
			// 
			this.labelUTCOffset2.AutoSize = true;
			this.labelUTCOffset2.Location = new System.Drawing.Point(8, 33);
			this.labelUTCOffset2.Name = "labelUTCOffset2";
			this.labelUTCOffset2.Size = new System.Drawing.Size(66, 13);
			this.labelUTCOffset2.TabIndex = 3;
			this.labelUTCOffset2.Text = "UTC Offset :";
			// 
			// labelDate
			// 
			this.labelDate.AutoSize = true;
			this.labelDate.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.labelDate.Location = new System.Drawing.Point(114, 420);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new System.Drawing.Size(10, 13);
			this.labelDate.TabIndex = 53;
			this.labelDate.Text = "-";
			// 
			// panelTimeDate
			// 
			this.panelTimeDate.Controls.Add(this.labelUTCOffset);
			this.panelTimeDate.Controls.Add(this.labelUTCOffset2);
			this.panelTimeDate.Location = new System.Drawing.Point(106, 407);
			this.panelTimeDate.Name = "panelTimeDate";
			this.panelTimeDate.Size = new System.Drawing.Size(128, 71);
			this.panelTimeDate.TabIndex = 54;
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
			// labelWTRRemainingAUX
			// 
			this.labelWTRRemainingAUX.AutoSize = true;
			this.labelWTRRemainingAUX.Location = new System.Drawing.Point(100, 52);
			this.labelWTRRemainingAUX.Name = "labelWTRRemainingAUX";
			this.labelWTRRemainingAUX.Size = new System.Drawing.Size(30, 13);
			this.labelWTRRemainingAUX.TabIndex = 5;
			this.labelWTRRemainingAUX.Text = "- sec";
			// 
			// labelWTRRemainingGPS
			// 
			this.labelWTRRemainingGPS.AutoSize = true;
			this.labelWTRRemainingGPS.Location = new System.Drawing.Point(100, 33);
			this.labelWTRRemainingGPS.Name = "labelWTRRemainingGPS";
			this.labelWTRRemainingGPS.Size = new System.Drawing.Size(30, 13);
			this.labelWTRRemainingGPS.TabIndex = 4;
			this.labelWTRRemainingGPS.Text = "- sec";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 52);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "AUX Remaining :";
			// 
			// panelWTR
			// 
			this.panelWTR.Controls.Add(this.labelWTRRemainingAUX);
			this.panelWTR.Controls.Add(this.labelWTRRemainingGPS);
			this.panelWTR.Controls.Add(this.label4);
			this.panelWTR.Controls.Add(this.label3);
			this.panelWTR.Controls.Add(this.labelWTR);
			this.panelWTR.Controls.Add(this.label1);
			this.panelWTR.Location = new System.Drawing.Point(249, 407);
			this.panelWTR.Name = "panelWTR";
			this.panelWTR.Size = new System.Drawing.Size(197, 71);
			this.panelWTR.TabIndex = 55;
			this.panelWTR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpWTR);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 33);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "GPS Remaining :";
			// 
			// labelWTR
			// 
			this.labelWTR.AutoSize = true;
			this.labelWTR.Location = new System.Drawing.Point(51, 13);
			this.labelWTR.Name = "labelWTR";
			this.labelWTR.Size = new System.Drawing.Size(30, 13);
			this.labelWTR.TabIndex = 1;
			this.labelWTR.Text = "- sec";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(39, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "WTR :";
			// 
			// labelRemainingHBSQ
			// 
			this.labelRemainingHBSQ.AutoSize = true;
			this.labelRemainingHBSQ.Location = new System.Drawing.Point(466, 461);
			this.labelRemainingHBSQ.Name = "labelRemainingHBSQ";
			this.labelRemainingHBSQ.Size = new System.Drawing.Size(10, 13);
			this.labelRemainingHBSQ.TabIndex = 59;
			this.labelRemainingHBSQ.Text = "-";
			this.labelRemainingHBSQ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
			// 
			// labelHBSQ
			// 
			this.labelHBSQ.AutoSize = true;
			this.labelHBSQ.Location = new System.Drawing.Point(466, 426);
			this.labelHBSQ.Name = "labelHBSQ";
			this.labelHBSQ.Size = new System.Drawing.Size(29, 13);
			this.labelHBSQ.TabIndex = 58;
			this.labelHBSQ.Text = "- min";
			this.labelHBSQ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(466, 447);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(96, 13);
			this.label6.TabIndex = 57;
			this.label6.Text = "Remaining HBSQ :";
			this.label6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(466, 412);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(43, 13);
			this.label5.TabIndex = 56;
			this.label5.Text = "HBSQ :";
			this.label5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
			// 
			// panelHBSQ
			// 
			this.panelHBSQ.Location = new System.Drawing.Point(462, 407);
			this.panelHBSQ.Name = "panelHBSQ";
			this.panelHBSQ.Size = new System.Drawing.Size(145, 71);
			this.panelHBSQ.TabIndex = 60;
			this.panelHBSQ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
			// 
			// statusStrip
			// 
			this.statusStrip.Location = new System.Drawing.Point(0, 491);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(625, 22);
			this.statusStrip.TabIndex = 61;
			this.statusStrip.Text = "statusStrip1";
			// 
			// labelOutput10Type
			// 
			this.labelOutput10Type.AutoSize = true;
			this.labelOutput10Type.Location = new System.Drawing.Point(494, 308);
			this.labelOutput10Type.Name = "labelOutput10Type";
			this.labelOutput10Type.Size = new System.Drawing.Size(10, 13);
			this.labelOutput10Type.TabIndex = 63;
			this.labelOutput10Type.Text = "-";
			// 
			// labelOutput9Type
			// 
			this.labelOutput9Type.AutoSize = true;
			this.labelOutput9Type.Location = new System.Drawing.Point(494, 278);
			this.labelOutput9Type.Name = "labelOutput9Type";
			this.labelOutput9Type.Size = new System.Drawing.Size(10, 13);
			this.labelOutput9Type.TabIndex = 62;
			this.labelOutput9Type.Text = "-";
			// 
			// labelNTP
			// 
			this.labelNTP.AutoSize = true;
			this.labelNTP.Location = new System.Drawing.Point(494, 338);
			this.labelNTP.Name = "labelNTP";
			this.labelNTP.Size = new System.Drawing.Size(10, 13);
			this.labelNTP.TabIndex = 64;
			this.labelNTP.Text = "-";
			// 
			// labelGPS_SSM
			// 
			this.labelGPS_SSM.AutoSize = true;
			this.labelGPS_SSM.Location = new System.Drawing.Point(73, 113);
			this.labelGPS_SSM.Name = "labelGPS_SSM";
			this.labelGPS_SSM.Size = new System.Drawing.Size(29, 13);
			this.labelGPS_SSM.TabIndex = 65;
			this.labelGPS_SSM.Text = "PRC";
			// 
			// labelAUX_SSM
			// 
			this.labelAUX_SSM.AutoSize = true;
			this.labelAUX_SSM.Location = new System.Drawing.Point(73, 173);
			this.labelAUX_SSM.Name = "labelAUX_SSM";
			this.labelAUX_SSM.Size = new System.Drawing.Size(29, 13);
			this.labelAUX_SSM.TabIndex = 66;
			this.labelAUX_SSM.Text = "PRC";
			// 
			// Logical5201Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
			this.ClientSize = new System.Drawing.Size(625, 513);
			this.Controls.Add(this.labelAUX_SSM);
			this.Controls.Add(this.labelGPS_SSM);
			this.Controls.Add(this.labelNTP);
			this.Controls.Add(this.labelOutput10Type);
			this.Controls.Add(this.labelOutput9Type);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.labelRemainingHBSQ);
			this.Controls.Add(this.labelHBSQ);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.panelHBSQ);
			this.Controls.Add(this.panelWTR);
			this.Controls.Add(this.labelDate);
			this.Controls.Add(this.panelTimeDate);
			this.Controls.Add(this.panelAlarms);
			this.Controls.Add(this.ngGroupTimeDate);
			this.Controls.Add(this.ngGroupWTR);
			this.Controls.Add(this.ngGroupAlarms);
			this.Controls.Add(this.ngGroupAutomaticSquelch);
			this.Controls.Add(this.labelOutput8Type);
			this.Controls.Add(this.labelOutput7Type);
			this.Controls.Add(this.labelOutput6Type);
			this.Controls.Add(this.labelOutput5Type);
			this.Controls.Add(this.labelAuxInputFreq);
			this.Controls.Add(this.labelPriAux);
			this.Controls.Add(this.labelPriGps);
			this.Controls.Add(this.labelOutput4Type);
			this.Controls.Add(this.labelOutput3Type);
			this.Controls.Add(this.labelOutput2Type);
			this.Controls.Add(this.labelOutput1Type);
			this.Controls.Add(this.labelGPSInputType);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "Logical5201Form";
			this.Text = "Logical View of GPS + Glonass 5201";
			this.Load += new System.EventHandler(this.OnLoad);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.panelAlarms.ResumeLayout(false);
			this.panelAlarms.PerformLayout();
			this.panelTimeDate.ResumeLayout(false);
			this.panelTimeDate.PerformLayout();
			this.panelWTR.ResumeLayout(false);
			this.panelWTR.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion
    }
}
