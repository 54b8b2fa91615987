/*
 * Shows a live logical diagram of a device read through an IGPS5230Mib model: an antenna, two
 * inputs (index 1 drawn as GPS, index 2 as AUX), a tracking block and up to eight outputs, with
 * panels for alarms, time/date, WTR and HBSQ. The constructor loads images and builds the
 * marshalling delegates. OnLoad reads the starting values, subscribes to model events and starts a
 * one-second timer, and OnClosing undoes those subscriptions and closes child windows. Event
 * handlers re-post themselves to the UI thread with BeginInvoke before touching controls, and
 * OnPaint redraws the whole diagram from the model on each paint. Menu and right-click actions
 * either send commands through the mib or open one child window per key, kept in the list window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using CYMETRA;

namespace Logical5230Family
{
    /// <summary>
    /// Top-level logical view window, built on the library's AdvForm base. It reads device state
    /// through the mib and hands window-close and plug-in requests to its parent.
    /// </summary>
    public class Logical5230Form : CYMETRA.AdvForm
    {
        /// <summary>
        /// Host of this window. It is told when the window closes and asked to open the alarm and
        /// inventory plug-ins. When it is null, those calls write a debug log entry with the
        /// current stack trace instead.
        /// </summary>
        private CYMETRA.ICMClientBase parent;
        /// <summary>
        /// Source of every displayed value and target of every command. OnLoad and OnPaint return
        /// early when it is null, so the window then stays blank and never subscribes to events.
        /// </summary>
        private IGPS5230Mib mib;
        // brush used to draw led
        private SolidBrush actualBrushOfLed;
        /// <summary>
        /// Per instance, so each open window keeps its own blink phase. OnLoad resets
        /// it to 0, so a newly opened window starts its blink cycle on the lit colour.
        /// </summary>
        private int indexOfLedState = 0;
        /// <summary>
        /// LED bounds in panelAlarms coordinates, because DrawLedState paints through that panel's
        /// own Paint event. At (55,5) it sits on the same row as the "LED :" label, which is at y 5
        /// inside the panel.
        /// </summary>
        private Rectangle rectOfLed;

        /// <summary>
        /// Indexed by the integer value of eInputType in DrawInputs, so every eInputType value cast
        /// there must fall in 0..6, the seven images loaded in the constructor.
        /// </summary>
        private Image[] imgInput;
        /// <summary>
        /// DrawOutputs uses slot 0 for GOOD, slot 1 for BAD and slot 2 for any other output state.
        /// The height of slot 0 also sets where each output line is drawn.
        /// </summary>
        private Image[] imgOutput;
        /// <summary>
        /// Only slot 0 is drawn. Its width and height size the grey tracking background and set
        /// where the output bus starts.
        /// </summary>
        private Image[] imgTracking;
        /// <summary>
        /// Slot 0 is drawn when the antenna state is ANTENNA_OK, and slot 1 for every other state.
        /// </summary>
        private Image[] imgAntenna;

        /// <summary>
        /// Last right-click position in form client coordinates. The mouse-up handlers reuse this
        /// field and then pass it to the popup menus.
        /// </summary>
        private Point mousePoint = new Point(0, 0);

        // Optimization Display
        private static Pen greenYellowPen = new Pen(Color.FromArgb(31, 200, 31), 2.0f);//green
        /// <summary>
        /// The pens, brushes and font below are static, so every open window shares them. Nothing
        /// in this class disposes them.
        /// </summary>
        private static Pen grayPen = new Pen(Color.Gray, 2.0f);
        private static Pen whitePen = new Pen(Color.White, 2.0f);
        private static Pen redPen = new Pen(Color.Red, 2.0f);
        private static Pen bluePen = new Pen(Color.LightBlue, 2.0f);
        private static Pen thinBlackPen = new Pen(Color.Black, 1.0f);

        private static SolidBrush greenYellowBrush = new SolidBrush(Color.FromArgb(31, 200, 31));
        private static SolidBrush redBrush = new SolidBrush(Color.Red);
        private static SolidBrush whiteBrush = new SolidBrush(Color.White);
        private static SolidBrush orangeBrush = new SolidBrush(Color.Orange);
        private static SolidBrush blackBrush = new SolidBrush(Color.Black);
        /// <summary>
        /// Same RGB as the form BackColor set in InitializeComponent, so the buffer fill in OnPaint
        /// matches the form around the child controls.
        /// </summary>
        private static SolidBrush BackBrush = new SolidBrush(Color.FromArgb(156, 186, 206));
        /// <summary>
        /// Same RGB as the panel and label backgrounds set in the constructor, so the tracking
        /// block matches the bottom panels.
        /// </summary>
        private static SolidBrush LightGrayBrush = new SolidBrush(Color.FromArgb(180, 197, 207));

        private static Font Arial12Font = new Font("Arial", 12.0F, FontStyle.Bold);

        /// <summary>
        /// Registry of child windows keyed by int. Each open-window handler first looks up its key
        /// and creates and adds a form only when none is registered, so each key has at most one
        /// window. OnClosing closes them all.
        /// </summary>
        protected IListWindow ListWindow
        {
            get { return listWindow; }
        }

        private IListWindow listWindow;

        /// <summary>
        /// Subscribes to nothing; that waits for OnLoad. A non-empty windowText is appended to the
        /// designer title in brackets, for example " [A]" after the title.
        /// </summary>
        public Logical5230Form(CYMETRA.ICMClientBase parent, IGPS5230Mib mib, CYMETRA.IDebugLog debugLog, string windowText)
            : base(debugLog)
        {
            // Must run first, because the lines after it set properties on designer-created
            // controls and add to this.Text.
            InitializeComponent();
            if (!string.IsNullOrEmpty(windowText))
                this.Text += " [" + windowText + "]";

            this.parent = parent;
            this.mib = mib;

            actualBrushOfLed = blackBrush;
            listWindow = new CYMETRA.ListWindow(6);

            // The loop bounds 7, 3 and 2 match the array sizes, and each image comes from the
            // library resources by its index i.
            imgInput = new Image[7];
            for (int i = 0; i < 7; ++i)
            {
                imgInput[i] = CYMETRA.CMResourcesClass.GetInput(i);
            }
            imgOutput = new Image[3];
            for (int i = 0; i < 3; ++i)
            {
                imgOutput[i] = CYMETRA.CMResourcesClass.GetOutput(i);
            }
            imgTracking = new Image[2];
            imgAntenna = new Image[2];
            for (int i = 0; i < 2; ++i)
            {
                imgTracking[i] = CYMETRA.CMResourcesClass.GetTracking(i);
                imgAntenna[i] = CYMETRA.CMResourcesClass.GetAntenna(i);
            }

            // Panel-relative position used by DrawLedState.
            rectOfLed = new Rectangle(55, 5, 14, 14);

            // Each handler's delegate is built once here and passed back to BeginInvoke when an
            // event arrives on a non-UI thread, so no delegate is allocated per event.
            dHBSQChanged = new DelHBSQChanged(HBSQChanged);
            dWTRChanged = new DelWTRChanged(WTRChanged);
            dHistoryChanged = new DelHistoryChanged(HistoryChanged);
            dUpdateUTCOffset = new DelUpdateUTCOffset(UpdateUTCOffset);
            dUpdateView = new DelUpdateView(UpdateView);

            // Set the background panel colors
            panelAlarms.BackColor = Color.FromArgb(180, 197, 207);
            // These RGB values match LightGrayBrush, so the panels blend with the tracking block
            // drawn in OnPaint.
            panelTimeDate.BackColor = Color.FromArgb(180, 197, 207);
            panelHBSQ.BackColor = Color.FromArgb(180, 197, 207);
            panelWTR.BackColor = Color.FromArgb(180, 197, 207);

            // Some missing labels
            labelDate.BackColor = Color.FromArgb(180, 197, 207);
            labelHBSQ.BackColor = Color.FromArgb(180, 197, 207);
            labelRemainingHBSQ.BackColor = Color.FromArgb(180, 197, 207);
            label5.BackColor = Color.FromArgb(180, 197, 207);
            label6.BackColor = Color.FromArgb(180, 197, 207);

            // Set the menu bar color
            menuStrip1.BackColor = Color.FromArgb(120, 156, 176);
            // The menu bar and status bar share one darker colour, set here rather than in the
            // designer.
            statusStrip.BackColor = Color.FromArgb(120, 156, 176);

            // To avoid flickering
            this.DoubleBuffered = true;

            AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
        }

        /// <summary>
        /// Same signature as HBSQChanged, so BeginInvoke can replay the call with the original
        /// sender and arguments.
        /// </summary>
        private delegate void DelHBSQChanged(object sender, HbsqEventArgs e);
        private DelHBSQChanged dHBSQChanged;
        /// <summary>
        /// Shows the HBSQ value in minutes, with 0 shown as "Disabled"; for example 15 becomes "15
        /// min". The remaining HBSQ is shown only while the model reports HOLD_OVER, otherwise "-".
        /// OnLoad repeats this logic for the first display, so keep the two in step.
        /// </summary>
        private void HBSQChanged(object sender, HbsqEventArgs e)
        {
            if (labelHBSQ.InvokeRequired)
            {
                // BeginInvoke does not wait. This call returns at once, and the queued call runs
                // later on the UI thread, where InvokeRequired is false and the else branch runs.
                BeginInvoke(dHBSQChanged, sender, e);
            }
            else
            {
                if (0 == e.Hbsq)
                {
                    labelHBSQ.Text = "Disabled";
                }
                else
                {
                    labelHBSQ.Text = e.Hbsq.ToString(CultureInfo.InvariantCulture) + " min";
                }

                // The operating mode is read from the model when the event is handled, not taken
                // from the event arguments.
                if (mib.Model.OCX.OperatingMode == CYMETRA.eOperatingMode.HOLD_OVER)
                {
                    labelRemainingHBSQ.Text = e.RemainingHbsq.ToString(CultureInfo.InvariantCulture) + " min";
                }
                else
                {
                    labelRemainingHBSQ.Text = "-";
                }
            }
        }

        private delegate void DelWTRChanged(object sender, WtrEventArgs e);
        private DelWTRChanged dWTRChanged;
        /// <summary>
        /// A WTR of -1 means "read from the model": OnLoad passes -1 with a fresh two-element array
        /// to force that path. A per-input remaining time is shown only when GetInputOpState
        /// succeeds and reports WAITING_TO_RESTORE. For example, WTR 30 with input 1 waiting and 12
        /// s left shows "30 sec" and "12 sec", while AUX shows "-".
        /// </summary>
        private void WTRChanged(object sender, WtrEventArgs e)
        {
            if (labelWTR.InvokeRequired)
            {
                BeginInvoke(dWTRChanged, sender, e);
            }
            else
            {
                // Need to retrieve the value manually because the value is not updated in /OCX/wtr
                int wtr = e.WTR;
                if (wtr == -1)
                {
                    wtr = mib.Model.InOut.WTR;
                    // Writes into the caller's array: element 0 holds input 1 and element 1 holds
                    // input 2, so the array must have at least two elements.
                    mib.Model.InOut.GetRemainingWtr(1, out e.RemainingWTR[0]);
                    mib.Model.InOut.GetRemainingWtr(2, out e.RemainingWTR[1]);
                }

                // A WTR of 0 shows "Disabled" and blanks both remaining labels without asking the
                // model for op states.
                if (wtr == 0)
                {
                    labelWTR.Text = "Disabled";
                    labelWTRRemainingGPS.Text = "-";
                    labelWTRRemainingAUX.Text = "-";
                }
                else
                {
                    labelWTR.Text = wtr.ToString(CultureInfo.InvariantCulture) + " sec";
                    eInputOpState opState;
                    if (mib.Model.InOut.GetInputOpState(1, out opState))
                    {
                        if (opState == eInputOpState.WAITING_TO_RESTORE)
                            labelWTRRemainingGPS.Text = e.RemainingWTR[0].ToString(CultureInfo.InvariantCulture) + " sec";
                        else
                            labelWTRRemainingGPS.Text = "-";
                    }
                    else
                    {
                        labelWTRRemainingGPS.Text = "-";
                    }

                    if (mib.Model.InOut.GetInputOpState(2, out opState))
                    {
                        if (opState == eInputOpState.WAITING_TO_RESTORE)
                            labelWTRRemainingAUX.Text = e.RemainingWTR[1].ToString(CultureInfo.InvariantCulture) + " sec";
                        else
                            labelWTRRemainingAUX.Text = "-";
                    }
                    else
                    {
                        labelWTRRemainingAUX.Text = "-";
                    }
                }
            }
        }

        /// <summary>
        /// Matches HistoryChanged so BeginInvoke can replay it.
        /// </summary>
        private delegate void DelHistoryChanged(object sender, EventArgs e);
        private DelHistoryChanged dHistoryChanged;
        /// <summary>
        /// Ignores its arguments and re-reads both alarm counts from the model's alarm history, so
        /// it can be called for any change.
        /// </summary>
        private void HistoryChanged(object sender, EventArgs e)
        {
            if (labelNbActiveAlarms.InvokeRequired)
            {
                BeginInvoke(dHistoryChanged, sender, e);
            }
            else
            {
                IAlarmHistory alarm = mib.Model.AlarmHistory;
                labelNbActiveAlarms.Text = alarm.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
                labelNbAlarmLog.Text = alarm.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);
            }
        }

        private delegate void DelUpdateUTCOffset();
        private DelUpdateUTCOffset dUpdateUTCOffset;
        /// <summary>
        /// Formats the model's UTC offset as sign, hours and minutes; for example negative, 5 and
        /// 30 gives "- 5 hr 30 min". The return after BeginInvoke keeps the rest of the method off
        /// the calling thread. UpdateView calls this whether or not the offset is supported; when
        /// it is not, OnLoad has already hidden both labels.
        /// </summary>
        protected void UpdateUTCOffset()
        {
            if (labelUTCOffset.InvokeRequired)
            {
                BeginInvoke(dUpdateUTCOffset);
                return;
            }

            Boolean sign = mib.Model.GPS.UTCOffsetPositive;
            int hour = mib.Model.GPS.UTCOffsetHour;
            int minute = mib.Model.GPS.UTCOffsetMinute;
            if (sign == true)
            {
                labelUTCOffset.Text = Utilities.Format("+ {0} hr {1} min", hour, minute);
            }
            else
            {
                labelUTCOffset.Text = Utilities.Format("- {0} hr {1} min", hour, minute);
            }
        }

        private delegate void DelUpdateView(object sender, EventArgs e);
        private DelUpdateView dUpdateView;
        /// <summary>
        /// General refresh on the mib's update-view event. It updates the open GPS details window
        /// if there is one, relabels the UTC offset, the AUX frequency and the priorities, then
        /// invalidates the form so OnPaint redraws the diagram from current model values.
        /// </summary>
        private void UpdateView(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(dUpdateView, sender, e);
            }
            else
            {
                // Uses the same key expression as OnGPSGeneral, OnGPSPosition and OnGPSSatellites,
                // so it finds the window they register. The "as" cast yields null when no window
                // is open, and the update is then skipped.
                GPSDetails gpsDetails = ListWindow.GetForm(eWindow5230Key.GPS_DETAILS_KEY.GetHashCode()) as GPSDetails;
                if (gpsDetails != null)
                    gpsDetails.UpdateForm();
                UpdateUTCOffset();
                UpdateAuxInputFreq();
                UpdatePriorities();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Opens or reuses the alarm mask window. The first call creates it and registers it under
        /// its key, and later calls find it again. BringToFront followed by Show raises an existing
        /// window or shows a new one.
        /// </summary>
        protected void OnAlarmMask(object sender, EventArgs e)
        {
            int windowKey = eWindow5230Key.ALARM_MASK_KEY.GetHashCode();
            Form alarmMaskForm = ListWindow.GetForm(windowKey);
            if (alarmMaskForm == null)
            {
                alarmMaskForm = new AlarmMaskDetails(this.mib);
                ListWindow.AddForm(alarmMaskForm, windowKey);
            }
            alarmMaskForm.BringToFront();
            alarmMaskForm.Show();
        }

        /// <summary>
        /// Same open-or-reuse pattern for the HBSQ details window. It is reached from the
        /// Configuration menu and from the right-click popup on the HBSQ area.
        /// </summary>
        protected void OnHBSQ(object sender, EventArgs e)
        {
            int windowKey = eWindow5230Key.HBSQ_KEY.GetHashCode();
            Form hbsqForm = ListWindow.GetForm(windowKey);
            if (hbsqForm == null)
            {
                hbsqForm = new CYMETRA.HBSQDetails(this.mib);
                ListWindow.AddForm(hbsqForm, windowKey);
            }
            hbsqForm.BringToFront();
            hbsqForm.Show();
        }

        /// <summary>
        /// Hands the request to the parent. With no parent, it only logs a debug entry with the
        /// stack trace.
        /// </summary>
        protected void OnAlarmsAndEvents(object sender, EventArgs e)
        {
            if (parent != null)
                parent.OpenAlarmEventPlugIn();
            else
                AddDebugLog("parent == null", Environment.StackTrace);
        }

        /// <summary>
        /// Same as OnAlarmsAndEvents, for the inventory plug-in.
        /// </summary>
        protected void OnInventory(object sender, EventArgs e)
        {
            if (parent != null)
                parent.OpenInventoryPlugIn();
            else
                AddDebugLog("parent == null", Environment.StackTrace);
        }

        /// <summary>
        /// The three GPS handlers share GPS_DETAILS_KEY, so one details window serves all three. A
        /// new window gets its tab number (1 General, 2 Position, 3 Satellites) in its constructor.
        /// An existing window is switched with SetTabPage.
        /// </summary>
        protected void OnGPSGeneral(object sender, EventArgs e)
        {
            int windowKey = eWindow5230Key.GPS_DETAILS_KEY.GetHashCode();
            Form gpsDetails = ListWindow.GetForm(windowKey);
            if (gpsDetails == null)
            {
                gpsDetails = new CYMETRA.GPSDetails("GPS + Glonass Details", mib, 1);
                ListWindow.AddForm(gpsDetails, windowKey);
            }
            else
                (gpsDetails as CYMETRA.GPSDetails).SetTabPage(1);
            gpsDetails.BringToFront();
            gpsDetails.Show();
        }

        protected void OnGPSPosition(object sender, EventArgs e)
        {
            int windowKey = eWindow5230Key.GPS_DETAILS_KEY.GetHashCode();
            Form gpsDetails = ListWindow.GetForm(windowKey);
            if (gpsDetails == null)
            {
                gpsDetails = new CYMETRA.GPSDetails("GPS + Glonass Details", mib, 2);
                ListWindow.AddForm(gpsDetails, windowKey);
            }
            else
                (gpsDetails as CYMETRA.GPSDetails).SetTabPage(2);
            gpsDetails.BringToFront();
            gpsDetails.Show();
        }

        protected void OnGPSSatellites(object sender, EventArgs e)
        {
            int windowKey = eWindow5230Key.GPS_DETAILS_KEY.GetHashCode();
            Form gpsDetails = ListWindow.GetForm(windowKey);
            if (gpsDetails == null)
            {
                gpsDetails = new CYMETRA.GPSDetails("GPS + Glonass Details", mib, 3);//satellite index
                ListWindow.AddForm(gpsDetails, windowKey);
            }
            else
                (gpsDetails as CYMETRA.GPSDetails).SetTabPage(3);
            gpsDetails.BringToFront();
            gpsDetails.Show();
        }

        /// <summary>
        /// Input hit areas and drawing bounds, set in OnLoad. Both OnPaint (input lines and icons)
        /// and OnMouseUp (popup choice) use them, so moving one moves the drawing and the click
        /// target together.
        /// </summary>
        private Rectangle rectGPS;
        private Rectangle rectAUX;
        /// <summary>
        /// Set by GetGPSSupportedFunc in OnLoad. It decides whether the UTC offset handler is added
        /// there and removed in OnClosing, which keeps the two paired, and whether the offset
        /// labels are shown.
        /// </summary>
        private bool IsUTCOffsetAvailable;

        /// <summary>
        /// Runs once when the form loads, and nothing happens without a mib. Of the eight support
        /// flags, only the UTC offset flag is kept. The order is: read capabilities, set input
        /// rectangles, subscribe to events, fill every label from the model, then paint the LED and
        /// start the timer.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            if (mib == null)
                return;

            bool isPPSUserOffsetAvailable;
            bool isPPSCableDelayAvailable;
            bool isPPSCorrectionAvailable;
            bool isNbVisSatAvailable;
            bool isNbTraSatAvailable;
            bool isPositionAvailable;
            bool isSatellitesAvailable;
            mib.Model.GetGPSSupportedFunc(out isPPSUserOffsetAvailable, out isPPSCableDelayAvailable, out isPPSCorrectionAvailable, out isNbVisSatAvailable, out isNbTraSatAvailable, out IsUTCOffsetAvailable, out isPositionAvailable, out isSatellitesAvailable);

            // GPS row spans x 80..210 and y 100..118, so its middle line is at y 109. AUX sits 50
            // px lower, with its middle at y 159. The drawing methods rely on these values.
            rectGPS = new Rectangle(80, 100, 130, 18);
            rectAUX = new Rectangle(80, 150, 130, 18);

            // Resets the blink phase so the first RefreshLed of this window shows the lit
            // colour.
            indexOfLedState = 0;
            //First call
            mib.Model.AlarmHistory.HistoryChanged += HistoryChanged;
            // Each subscription here has a matching removal in OnClosing; add both or neither.
            mib.Model.OCX.AddHBSQChangedEventHandler(HBSQChanged);
            mib.Model.InOut.AddWTRChangedEventHandler(WTRChanged);

            //4.4 feature
            if (IsUTCOffsetAvailable)
            {
                mib.Model.GPS.AddUTCOffsetChangedEventHandler(UTCOffsetChanged);
            }
            else
            {
                labelUTCOffset.Visible = false;
                labelUTCOffset2.Visible = false;
            }


            // After this point, any update-view event from the mib triggers UpdateView and a full
            // repaint.
            mib.AddUpdateViewEventHandler(UpdateView);

            labelNbActiveAlarms.Text = mib.Model.AlarmHistory.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
            labelNbAlarmLog.Text = mib.Model.AlarmHistory.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);

            // Display HBSQ
            int hbsq = mib.Model.OCX.HBSQ;
            int remainingHbsq = mib.Model.OCX.RemainingHBSQ;
            if (hbsq == 0)
            {
                labelHBSQ.Text = "Disabled";
            }
            else
            {
                labelHBSQ.Text = hbsq.ToString(CultureInfo.InvariantCulture) + " min";
            }
            if (mib.Model.OCX.OperatingMode == CYMETRA.eOperatingMode.HOLD_OVER)
            {
                labelRemainingHBSQ.Text = remainingHbsq.ToString(CultureInfo.InvariantCulture) + " min";
            }
            else
            {
                labelRemainingHBSQ.Text = "-";
            }

            // Display WTR Hide of "-"
            // After the welcome adviser "-" should be replaced by "Disabled"
            int[] remainingWTR = new int[2];
            // Called directly on the UI thread. The -1 makes WTRChanged read the WTR and both
            // remaining times from the model and fill this local array.
            WTRChanged(this, new WtrEventArgs(-1, remainingWTR));

            int i;
            // Output numbers are 1-based in the model, so slot i asks about output i+1. Slots left
            // unset, either beyond nbOutput or when GetOutputSignalType fails, stay null, and a
            // Label shows null text as empty. For example, with nbOutput 3, labels 4 to 8 become
            // blank.
            int nbOutput = mib.Model.InOut.NbOutput;
            string[] aString = new string[8];
            for (i = 0; i < nbOutput; ++i)
            {
                eOutputSignalType outputSignalType;
                if (mib.Model.InOut.GetOutputSignalType(i + 1, out outputSignalType))
                {
                    switch (outputSignalType)
                    {
                        case eOutputSignalType.OPEN_DRAIN: aString[i] = "1 PPS"; break;
                        case eOutputSignalType.TTL_LVCMOS: aString[i] = "10 MHz (LVCMOS)"; break;
                        case eOutputSignalType.SINEWAVE: aString[i] = "10 MHz (Sinus)"; break;
                        default: aString[i] = ""; break;
                    }
                }
            }
            labelOutput1Type.Text = aString[0];
            labelOutput2Type.Text = aString[1];
            labelOutput3Type.Text = aString[2];
            labelOutput4Type.Text = aString[3];
            labelOutput5Type.Text = aString[4];
            labelOutput6Type.Text = aString[5];
            labelOutput7Type.Text = aString[6];
            labelOutput8Type.Text = aString[7];

            // Any adm state other than ENABLED checks the Disable item, both here and in the
            // popups.
            eAdmState admState1;
            mib.Model.InOut.GetInputAdmState(1, out admState1);
            eAdmState admState2;
            mib.Model.InOut.GetInputAdmState(2, out admState2);
            if (admState1 == eAdmState.ENABLED)
            {
                enableGPSMenuItem.Checked = true;
                disableGPSMenuItem.Checked = false;
            }
            else
            {
                enableGPSMenuItem.Checked = false;
                disableGPSMenuItem.Checked = true;
            }
            if (admState2 == eAdmState.ENABLED)
            {
                enableAUXMenuItem.Checked = true;
                disableAUXMenuItem.Checked = false;
            }
            else
            {
                enableAUXMenuItem.Checked = false;
                disableAUXMenuItem.Checked = true;
            }

            //4.4 feature
            if (IsUTCOffsetAvailable)
            {
                Boolean sign = mib.Model.GPS.UTCOffsetPositive;
                int hour = mib.Model.GPS.UTCOffsetHour;
                int minute = mib.Model.GPS.UTCOffsetMinute;
                if (sign == true)
                {
                    labelUTCOffset.Text = Utilities.Format("+ {0} hr {1} min", hour, minute);
                }
                else
                {
                    labelUTCOffset.Text = Utilities.Format("- {0} hr {1} min", hour, minute);
                }
            }

            DateTime date;
            Boolean local;
            // Only the date is used. It is shown with DateTime.ToString and the current culture,
            // and OnTimer refreshes it every second.
            mib.Model.GPS.GetDateTime(out date, out local);
            labelDate.Text = date.ToString();

            // These two are also called from UpdateView, so they are safe to call again after
            // load.
            UpdatePriorities();
            UpdateAuxInputFreq();

            DisplaySerialNumber(parent, mib);
            // Sets the LED brush before the first tick, so the LED has a colour as soon as the
            // panel paints. The timer then ticks every 1000 ms, the Interval set in
            // InitializeComponent.
            RefreshLed();
            timer.Start();
        }

        /// <summary>
        /// Shows the priorities of input 1 (GPS) and input 2 (AUX) as "Pri n", for example "Pri 1".
        /// </summary>
        private void UpdatePriorities()
        {
            // Join
            int priorityGPS = mib.Model.InOut.GetPriority(1);
            int priorityAUX = mib.Model.InOut.GetPriority(2);
            labelPriGps.Text = Utilities.Format("Pri {0}", priorityGPS);
            labelPriAux.Text = Utilities.Format("Pri {0}", priorityAUX);
        }
        /// <summary>
        /// Turns the frequency type and value of input 2 into label text. Only the FREQ type checks
        /// the frequency value. Any type or value not listed shows "Unk freq".
        /// </summary>
        protected void UpdateAuxInputFreq()
        {
            eFreqType freqType;
            eFreq freq;
            // Join
            mib.Model.InOut.GetInputFrequency(2, out freqType, out freq);
            switch (freqType)
            {
                case eFreqType.FREQ: // 10M, 64k, 1.544M, 2.048M, 5M
                    {
                        switch (freq)
                        {
                            case eFreq._1_544: labelAuxInputFreq.Text = "1.544 MHz"; break;
                            case eFreq._2_048: labelAuxInputFreq.Text = "2.048 MHz"; break;
                            case eFreq._64: labelAuxInputFreq.Text = "64 kHz"; break;
                            case eFreq._10_000_000: labelAuxInputFreq.Text = "10 MHz"; break;
                            case eFreq._5_000_000: labelAuxInputFreq.Text = "5 MHz"; break;
                            default: labelAuxInputFreq.Text = "Unk freq"; break;
                        }
                        break;
                    }
                case eFreqType.E1:
                    labelAuxInputFreq.Text = "E1";
                    break;
                case eFreqType.DS1:
                    labelAuxInputFreq.Text = "DS1";
                    break;
                case eFreqType.PPS: 
                    labelAuxInputFreq.Text = "PPS";
                    break;
                default:
                    labelAuxInputFreq.Text = "Unk freq";
                    break;
            }
        }

        /// <summary>
        /// Picks the LED brush from LED 0's state. It only sets actualBrushOfLed; OnTimer's
        /// panelAlarms.Invalidate makes it visible. Blinking states flip indexOfLedState on each
        /// call, so at one call per one-second tick a full on/off cycle takes two seconds. For
        /// example, GREEN_BLINKING with index 0 gives green and index 1; the next tick gives black
        /// and index 0. Steady states leave the index as it is. Any state not listed draws white.
        /// </summary>
        private void RefreshLed()
        {
            switch (mib.Model.GetLedState(0))
            {
                case eLedState.GREEN_BLINKING:
                    {
                        // blink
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
                case eLedState.YELLOW_BLINKING:
                    {
                        // blink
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
                case eLedState.RED_BLINKING:
                    {
                        // blink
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
                case eLedState.GREEN:
                    actualBrushOfLed = greenYellowBrush;
                    break;
                case eLedState.OFF:
                    actualBrushOfLed = blackBrush;
                    break;
                case eLedState.YELLOW:
                    actualBrushOfLed = orangeBrush;
                    break;
                case eLedState.RED:
                    actualBrushOfLed = redBrush;
                    break;
                // Alternates between redBrush and greenYellowBrush rather than going dark, using
                // the same index flip as the blinking cases.
                case eLedState.RED_AND_YELLOW:
                    // blink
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
                default:
                    actualBrushOfLed = whiteBrush;
                    break;
            }
        }

        // signal parent on exit //
        private void OnClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed fires after FormClosing, so the timer is already stopped and the model
            // handlers removed when the parent is told. The parent gets this instance.
            if (parent != null)
                parent.PluginClosed(this);
            else
                AddDebugLog("parent == null", Environment.StackTrace);
        }

        /// <summary>
        /// Builds a fresh off-screen buffer the size of DisplayRectangle on each paint, fills it
        /// with the background, draws into it, copies it to the screen in one step and frees it.
        /// Draw order matters, because later calls paint over earlier ones. The selected-input path
        /// is drawn last so it lies over the input and tracking graphics.
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            if (mib == null)
                return;

            BufferedGraphicsContext currentContext;
            BufferedGraphics myBuffer;

            currentContext = BufferedGraphicsManager.Current;
            myBuffer = currentContext.Allocate(e.Graphics, this.DisplayRectangle);

            myBuffer.Graphics.FillRectangle(BackBrush, this.DisplayRectangle);
            Graphics g = myBuffer.Graphics;
            DrawTrackingSystem(g);
            DrawAntenna(g);
            DrawInputs(g);
            DrawOutputs(g);
            DrawSelectedInput(g);

            myBuffer.Render(e.Graphics);

            myBuffer.Dispose();
        }

        /// <summary>
        /// Draws the tracking image at (280,90) on a grey block 20 px wider on each side, 40 px
        /// taller above and 20 px taller below; a 100x50 image gives the block (260,50,140,110).
        /// The mode text goes at (265,55): green for TRACKED and TRACKED_FAST, red for the other
        /// listed modes, and a white "?" for anything else.
        /// </summary>
        protected void DrawTrackingSystem(Graphics dc)
        {
            int x = 280;
            int y = 90;

            Rectangle rect = new Rectangle();
            rect.X = x - 20; rect.Y = y - 40;
            rect.Width = imgTracking[0].Width + 40; rect.Height = imgTracking[0].Height + 60;
            dc.FillRectangle(LightGrayBrush, rect);

            dc.DrawImage(imgTracking[0], x, y, imgTracking[0].Width, imgTracking[0].Height);

            eOperatingMode opMode = mib.Model.OCX.OperatingMode;
            SolidBrush sb;
            string sTmp;
            switch (opMode)
            {
                case eOperatingMode.INITIALISATION: 
                    sTmp = "Init"; sb = redBrush; 
                    break;
                case eOperatingMode.WARMING: 
                    sTmp = "Warm Up"; sb = redBrush; 
                    break;
                case eOperatingMode.HOLD_OVER: 
                    sTmp = "Holdover"; sb = redBrush; 
                    break;
                case eOperatingMode.TRACKED_FAST: 
                    sTmp = "Tracked Fast"; sb = greenYellowBrush; 
                    break;
                case eOperatingMode.TRACKED: 
                    sTmp = "Tracked"; sb = greenYellowBrush; 
                    break;
                case eOperatingMode.SQUELCHED: 
                    sTmp = "Squelched"; sb = redBrush; 
                    break;
                default: 
                    sTmp = "?"; sb = whiteBrush; 
                    break;
            }
            dc.DrawString(sTmp, Arial12Font, sb, x - 15, y - 35);
        }

        /// <summary>
        /// Draws nothing when input 1 is DISABLED. Otherwise the two-segment feed line goes 20 px
        /// straight down from the bottom centre of the antenna image at (60,60), then across to x
        /// 80, the left edge of rectGPS. It is green for ANTENNA_OK and red for any other state.
        /// </summary>
        protected void DrawAntenna(Graphics dc)
        {
            eAdmState inputAdmState;
            mib.Model.InOut.GetInputAdmState(1, out inputAdmState);
            if (inputAdmState == eAdmState.DISABLED)
            {
                return;
            }

            Pen item1Pen;

            eAntennaState antennaState = mib.Model.InOut.AntennaState;
            if (antennaState == eAntennaState.ANTENNA_OK)
            {
                item1Pen = greenYellowPen;
            }
            else
            {
                item1Pen = redPen;
            }
            dc.DrawLine(item1Pen,
                60 + imgAntenna[0].Width / 2, 60 + imgAntenna[0].Height,
                60 + imgAntenna[0].Width / 2, 60 + imgAntenna[0].Height + 20);
            dc.DrawLine(item1Pen,
                60 + imgAntenna[0].Width / 2, 60 + imgAntenna[0].Height + 20,
                80, 60 + imgAntenna[0].Height + 20);

            switch (antennaState)
            {
                case eAntennaState.ANTENNA_OK:
                    dc.DrawImage(imgAntenna[0],
                        60, 60, imgAntenna[0].Width, imgAntenna[0].Height);
                    break;
                case eAntennaState.OPEN_CIRCUIT:
                case eAntennaState.SHORT_CIRCUIT:
                case eAntennaState.NOT_AVAILABLE:
                default:
                    dc.DrawImage(imgAntenna[1],
                        60, 60, imgAntenna[1].Width, imgAntenna[1].Height);
                    break;
            }
        }

        /// <summary>
        /// Draws the path from the selected input to the tracking block. GPS wins if both inputs
        /// report SELECTED. With rectGPS at (80,100,130,18), the GPS path runs from (218,109) to
        /// (280,109), starting just past the 8-px end circle and ending at the tracking image's
        /// left edge. The AUX path runs (218,159) to (245,159), up to (245,109), then on to
        /// (280,109).
        /// </summary>
        protected void DrawSelectedInput(Graphics dc)
        {
            Pen item1Pen = greenYellowPen;

            eInputOpState inputOpState1;
            mib.Model.InOut.GetInputOpState(1, out inputOpState1);
            eInputOpState inputOpState2;
            mib.Model.InOut.GetInputOpState(2, out inputOpState2);
            if (inputOpState1 == eInputOpState.SELECTED)
            {
                dc.DrawLine(item1Pen,
                    rectGPS.Right + 8, rectGPS.Top + rectGPS.Height / 2,
                    rectGPS.Right + 70, rectGPS.Top + rectGPS.Height / 2);
            }
            else if (inputOpState2 == eInputOpState.SELECTED)
            {
                dc.DrawLine(item1Pen,
                    rectAUX.Right + 8, rectAUX.Top + rectAUX.Height / 2,
                    rectAUX.Right + 35, rectAUX.Top + rectAUX.Height / 2);
                dc.DrawLine(item1Pen,
                    rectAUX.Right + 35, rectAUX.Top + rectAUX.Height / 2,
                     rectAUX.Right + 35, rectGPS.Top + rectGPS.Height / 2);
                dc.DrawLine(item1Pen,
                    rectGPS.Right + 35, rectGPS.Top + rectGPS.Height / 2,
                    rectGPS.Right + 70, rectGPS.Top + rectGPS.Height / 2);
            }
        }

        /// <summary>
        /// Draws each input as a line across its rectangle at mid height, an 8-px circle at the
        /// right end and an 18x18 icon at the left. A DISABLED adm state overrides the op state and
        /// draws grey. Otherwise DISQUALIFIED and GOOD draw green with the GOOD icon, SELECTED
        /// draws light blue, BAD draws red, and any other state draws white with the UNKNOWN icon.
        /// </summary>
        protected void DrawInputs(Graphics dc)
        {
            eInputOpState inputOpState1;
            mib.Model.InOut.GetInputOpState(1, out inputOpState1);
            eInputOpState inputOpState2;
            mib.Model.InOut.GetInputOpState(2, out inputOpState2);
            eAdmState admState1;
            mib.Model.InOut.GetInputAdmState(1, out admState1);
            eAdmState admState2;
            mib.Model.InOut.GetInputAdmState(2, out admState2);

            Pen item1Pen;


            if (admState1 == eAdmState.DISABLED)
            {
                item1Pen = grayPen;
                dc.DrawLine(item1Pen,
                    rectGPS.Left, rectGPS.Top + rectGPS.Height / 2,
                    rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
                // The circle's top is mid minus 4 and its height is 8, so it is centred on the
                // line; its left edge touches the line's end.
                dc.DrawEllipse(item1Pen,
                    rectGPS.Right, rectGPS.Top + rectGPS.Height / 2 - 4, 8, 8);
                dc.DrawImage(imgInput[(int)eInputType.DISABLED],
                    rectGPS.Left, rectGPS.Top, 18, 18);
            }
            else
            {
                switch (inputOpState1)
                {
                    case eInputOpState.DISQUALIFIED:
                    case eInputOpState.GOOD:
                        item1Pen = greenYellowPen;
                        dc.DrawLine(item1Pen,
                            rectGPS.Left, rectGPS.Top + rectGPS.Height / 2,
                            rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
                        dc.DrawEllipse(item1Pen,
                            rectGPS.Right, rectGPS.Top + rectGPS.Height / 2 - 4, 8, 8);
                        dc.DrawImage(imgInput[(int)eInputType.GOOD],
                            rectGPS.Left, rectGPS.Top, 18, 18);
                        break;
                    case eInputOpState.SELECTED:
                        item1Pen = bluePen;
                        dc.DrawLine(item1Pen,
                            rectGPS.Left, rectGPS.Top + rectGPS.Height / 2,
                            rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
                        dc.DrawEllipse(item1Pen,
                            rectGPS.Right, rectGPS.Top + rectGPS.Height / 2 - 4, 8, 8);
                        dc.DrawImage(imgInput[(int)eInputType.SELECTED],
                            rectGPS.Left, rectGPS.Top, 18, 18);
                        break;
                    case eInputOpState.BAD:
                        item1Pen = redPen;
                        dc.DrawLine(item1Pen,
                            rectGPS.Left, rectGPS.Top + rectGPS.Height / 2,
                            rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
                        dc.DrawEllipse(item1Pen,
                            rectGPS.Right, rectGPS.Top + rectGPS.Height / 2 - 4, 8, 8);
                        dc.DrawImage(imgInput[(int)eInputType.BAD],
                            rectGPS.Left, rectGPS.Top, 18, 18);
                        break;
                    default:
                        item1Pen = whitePen;
                        dc.DrawLine(item1Pen,
                            rectGPS.Left, rectGPS.Top + rectGPS.Height / 2,
                            rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
                        dc.DrawEllipse(item1Pen,
                            rectGPS.Right, rectGPS.Top + rectGPS.Height / 2 - 4, 8, 8);
                        dc.DrawImage(imgInput[(int)eInputType.UNKNOWN],
                            rectGPS.Left, rectGPS.Top, 18, 18);
                        break;
                }
            }

            // AUX
            if (admState2 == eAdmState.DISABLED)
            {
                // The AUX block repeats the GPS rules using rectAUX and input 2's states.
                item1Pen = grayPen;
                dc.DrawLine(item1Pen,
                    rectAUX.Left, rectAUX.Top + rectAUX.Height / 2,
                    rectAUX.Right, rectAUX.Top + rectAUX.Height / 2);
                dc.DrawEllipse(item1Pen,
                    rectAUX.Right, rectAUX.Top + rectAUX.Height / 2 - 4, 8, 8);
                dc.DrawImage(imgInput[(int)eInputType.DISABLED],
                    rectAUX.Left, rectAUX.Top, 18, 18);
            }
            else
            {
                switch (inputOpState2)
                {
                    case eInputOpState.DISQUALIFIED:
                    case eInputOpState.GOOD:
                        item1Pen = greenYellowPen;
                        dc.DrawLine(item1Pen,
                            rectAUX.Left, rectAUX.Top + rectAUX.Height / 2,
                            rectAUX.Right, rectAUX.Top + rectAUX.Height / 2);
                        dc.DrawEllipse(item1Pen,
                            rectAUX.Right, rectAUX.Top + rectAUX.Height / 2 - 4, 8, 8);
                        dc.DrawImage(imgInput[(int)eInputType.GOOD],
                            rectAUX.Left, rectAUX.Top, 18, 18);
                        break;
                    case eInputOpState.SELECTED:
                        item1Pen = bluePen;
                        dc.DrawLine(item1Pen,
                            rectAUX.Left, rectAUX.Top + rectAUX.Height / 2,
                            rectAUX.Right, rectAUX.Top + rectAUX.Height / 2);
                        dc.DrawEllipse(item1Pen,
                            rectAUX.Right, rectAUX.Top + rectAUX.Height / 2 - 4, 8, 8);
                        dc.DrawImage(imgInput[(int)eInputType.SELECTED],
                            rectAUX.Left, rectAUX.Top, 18, 18);
                        break;
                    case eInputOpState.BAD:
                        item1Pen = redPen;
                        dc.DrawLine(item1Pen,
                            rectAUX.Left, rectAUX.Top + rectAUX.Height / 2,
                            rectAUX.Right, rectAUX.Top + rectAUX.Height / 2);
                        dc.DrawEllipse(item1Pen,
                            rectAUX.Right, rectAUX.Top + rectAUX.Height / 2 - 4, 8, 8);
                        dc.DrawImage(imgInput[(int)eInputType.BAD],
                            rectAUX.Left, rectAUX.Top, 18, 18);
                        break;
                    default:
                        item1Pen = whitePen;
                        dc.DrawLine(item1Pen,
                            rectAUX.Left, rectAUX.Top + rectAUX.Height / 2,
                            rectAUX.Right, rectAUX.Top + rectAUX.Height / 2);
                        dc.DrawEllipse(item1Pen,
                            rectAUX.Right, rectAUX.Top + rectAUX.Height / 2 - 4, 8, 8);
                        dc.DrawImage(imgInput[(int)eInputType.UNKNOWN],
                            rectAUX.Left, rectAUX.Top, 18, 18);
                        break;
                }
            }
        }

        /// <summary>
        /// Draws output i (0-based) as an image at x 480, with its top at y 72 + 30·i, and a line
        /// from x 480 to 580 at the middle of the slot-0 image height. The bus drawn after the loop
        /// has a fixed shape whatever nbOutput is. Its pen is the one left by the last output
        /// processed, so one BAD last output turns the whole bus red. With no outputs it stays
        /// green.
        /// </summary>
        protected void DrawOutputs(Graphics dc)
        {
            eOutputState outputState;
            int i;
            int yMargin = 30;//yShift
            Image img;
            Pen item1Pen = greenYellowPen;

            int nbOutput = mib.Model.InOut.NbOutput;
            for (i = 0; i < nbOutput; ++i)
            {
                mib.Model.InOut.GetOutputState(i + 1, out outputState);
                switch (outputState)
                {
                    case eOutputState.GOOD:
                        {
                            item1Pen = greenYellowPen;
                            img = imgOutput[0];
                            break;
                        }
                    case eOutputState.BAD:
                        {
                            item1Pen = redPen;
                            img = imgOutput[1];
                            break;
                        }
                    default:
                        {
                            item1Pen = whitePen;
                            img = imgOutput[2];
                            break;
                        }
                }
                // The line's y uses imgOutput[0].Height for every row, so all rows share one
                // offset even when a state image differs in size.
                dc.DrawLine(item1Pen,
                    480, 72 + imgOutput[0].Height / 2 + i * yMargin,
                    580, 72 + imgOutput[0].Height / 2 + i * yMargin);
                dc.DrawImage(img,
                    480, 72 + i * yMargin, img.Width, img.Height);
            }

            // Feed from the tracking image's right edge to x 480 at y 109, the shared middle line
            // of the GPS row.
            dc.DrawLine(item1Pen, 280 + imgTracking[0].Width, 109, 480, 109);
            dc.DrawLine(item1Pen, 450, 109 - yMargin, 480, 109 - yMargin);
            // Together with the stub at 109 − 30 = 79, this loop adds stubs at y 139, 169, 199,
            // 229, 259 and 289 from x 450 to 480. The vertical bus at x 450 then joins y 79 to y
            // 289.
            for (i = 0; i < 6; i++)
            {
                dc.DrawLine(item1Pen,
                    450, 109 + (i+1) * yMargin,
                    480, 109 + (i+1) * yMargin);
            }
            dc.DrawLine(item1Pen, 450, 109 + 6 * yMargin, 450, 109 - yMargin);
        }

        /// <summary>
        /// Stops the timer first so no tick runs while handlers are being removed. It removes
        /// exactly the handlers OnLoad added, with the UTC handler gated by the same flag. Child
        /// windows are closed even when there is no mib.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            timer.Stop();
            if (mib != null)
            {
                mib.Model.AlarmHistory.HistoryChanged -= HistoryChanged;
                mib.Model.OCX.RemoveHBSQChangedEventHandler(HBSQChanged);
                mib.Model.InOut.RemoveWTRChangedEventHandler(WTRChanged);
                if (IsUTCOffsetAvailable)
                {
                    mib.Model.GPS.RemoveUTCOffsetChangedEventHandler(UTCOffsetChanged);
                }
                mib.RemoveUpdateViewEventHandler(UpdateView);
            }
            //Close all subform
            ListWindow.CloseAllWindow();
        }

        /// <summary>
        /// Formats from the event's own sign, hour and minute rather than from the model, with the
        /// same text as UpdateUTCOffset; for example positive, 1 and 0 gives "+ 1 hr 0 min".
        /// </summary>
        private void UTCOffsetChanged(object sender, CYMETRA.UtcEventArgs e)
        {
            if (IsUTCOffsetAvailable == false) return;//5.0 give OID that don't exists
            if (e.Sign == true)
            {
                labelUTCOffset.Text = Utilities.Format("+ {0} hr {1} min", e.Hour, e.Minute);
            }
            else
            {
                labelUTCOffset.Text = Utilities.Format("- {0} hr {1} min", e.Hour, e.Minute);
            }
        }

        /// <summary>
        /// Runs every second. It advances the LED blink, refreshes the date only while the mib
        /// reports working communication, and invalidates panelAlarms so OnPaintAlarms draws the
        /// new LED colour.
        /// </summary>
        private void OnTimer(object sender, EventArgs e)
        {
            RefreshLed();
            // get the date from model
            Boolean local;
            DateTime date;
            if (mib.IsCommunicationOK())
            {
                mib.Model.GPS.GetDateTime(out date, out local);
                labelDate.Text = date.ToString();
            }
            panelAlarms.Invalidate();
        }

        /// <summary>
        /// Paints on the panel's own Graphics, which is why rectOfLed is in panel coordinates.
        /// </summary>
        private void OnPaintAlarms(object sender, PaintEventArgs e)
        {
            Graphics gr = e.Graphics;
            DrawLedState(gr);
        }

        // draw a led state in metric style
        protected void DrawLedState(Graphics dc)
        {
            // Fill first, then outline, so the thin black border stays visible over any fill
            // colour.
            dc.FillEllipse(actualBrushOfLed, rectOfLed);
            dc.DrawEllipse(thinBlackPen, rectOfLed);
        }

        /// <summary>
        /// Handles only the right button. The coordinates are form client coordinates because this
        /// handler is on the form, and they are tested against the same rectangles used for
        /// drawing. GPS is tested first, and clicks outside both do nothing. For example, (100,105)
        /// lies inside rectGPS (x 80..210, y 100..118).
        /// </summary>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                mousePoint.X = e.X;
                mousePoint.Y = e.Y;
                if (rectGPS.Contains(mousePoint))
                    ShowPopupGPS(mousePoint);
                else if (rectAUX.Contains(mousePoint))
                    ShowPopupAUX(mousePoint);
            }
        }

        /// <summary>
        /// Builds a new popup on every click, so its checks and enabled state always reflect the
        /// model. Enable and Disable are checked from input 1's adm state. Clear WTR is enabled
        /// only while input 1 is WAITING_TO_RESTORE. The array indexes 0, 1 and 3 skip the
        /// separator at index 2, so reordering the items means updating those indexes.
        /// </summary>
        private void ShowPopupGPS(Point mousePoint)
        {
            ToolStripItem[] menuItems = new ToolStripItem[]{
                // Each ToolStripMenuItem constructor takes the command
                // name, an image, and a click event handler as parameters.
                new ToolStripMenuItem("Enable",null,this.OnEnableGPS),
                new ToolStripMenuItem("Disable",null,this.OnDisableGPS),
                new ToolStripSeparator(),
                new ToolStripMenuItem("Clear WTR",null,new EventHandler(OnClearWTR_GPS)),
                new ToolStripSeparator(),
                new ToolStripMenuItem("General",null,this.OnGPSGeneral),
                new ToolStripMenuItem("Position",null,this.OnGPSPosition),
                new ToolStripMenuItem("Satellites",null,this.OnGPSSatellites)
            };

            // change check mark
            ToolStripMenuItem tsmEnable = menuItems[0] as ToolStripMenuItem;
            ToolStripMenuItem tsmDisable = menuItems[1] as ToolStripMenuItem;
            ToolStripMenuItem tsmClearWTR = menuItems[3] as ToolStripMenuItem;

            eAdmState admState;
            mib.Model.InOut.GetInputAdmState(1, out admState);
            if (admState == eAdmState.ENABLED)
            {
                tsmEnable.Checked = true;
                tsmDisable.Checked = false;
            }
            else
            {
                tsmEnable.Checked = false;
                tsmDisable.Checked = true;
            }

            eInputOpState opState;
            mib.Model.InOut.GetInputOpState(1, out opState);
            if (opState == eInputOpState.WAITING_TO_RESTORE)
                tsmClearWTR.Enabled = true;
            else
                tsmClearWTR.Enabled = false;

            // Shown at mousePoint relative to this form, which is why callers pass form client
            // coordinates.
            ContextMenuStrip popup = new ContextMenuStrip();
            popup.Items.AddRange(menuItems);
            popup.Show(this, mousePoint);
        }

        /// <summary>
        /// Same as ShowPopupGPS but for input 2, with a Config item in place of the three GPS
        /// items. The item indexes 0, 1 and 3 depend on the same layout.
        /// </summary>
        private void ShowPopupAUX(Point mousePoint)
        {
            ToolStripItem[] menuItems = new ToolStripItem[]{
                // Each ToolStripMenuItem constructor takes the command
                // name, an image, and a click event handler as parameters.
                new ToolStripMenuItem("Enable",null,this.OnEnableAux),
                new ToolStripMenuItem("Disable",null,this.OnDisableAux),
                new ToolStripSeparator(),
                new ToolStripMenuItem("Clear WTR",null,new EventHandler(OnClearWTR_AUX)),
                new ToolStripSeparator(),
                new ToolStripMenuItem("Config",null,this.OnAuxInputConfig)
            };

            // change check mark
            ToolStripMenuItem tsmEnable = menuItems[0] as ToolStripMenuItem;
            ToolStripMenuItem tsmDisable = menuItems[1] as ToolStripMenuItem;
            ToolStripMenuItem tsmClearWTR = menuItems[3] as ToolStripMenuItem;

            eAdmState admState;
            mib.Model.InOut.GetInputAdmState(2, out admState);
            if (admState == eAdmState.ENABLED)
            {
                tsmEnable.Checked = true;
                tsmDisable.Checked = false;
            }
            else
            {
                tsmEnable.Checked = false;
                tsmDisable.Checked = true;
            }

            eInputOpState opState;
            mib.Model.InOut.GetInputOpState(2, out opState);
            if (opState == eInputOpState.WAITING_TO_RESTORE)
                tsmClearWTR.Enabled = true;
            else
                tsmClearWTR.Enabled = false;

            ContextMenuStrip popup = new ContextMenuStrip();
            popup.Items.AddRange(menuItems);
            popup.Show(this, mousePoint);
        }

        /// <summary>
        /// Used by several HBSQ-area controls, so the click is turned into form coordinates by
        /// adding the sender's Location. That holds because each sender sits directly on the form.
        /// For example, a click at (10,5) on panelHBSQ at (462,345) opens the menu at (472,350).
        /// </summary>
        private void OnMouseUpHBSQ(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Control ctrl = sender as Control;
                mousePoint.X = e.X + ctrl.Location.X;
                mousePoint.Y = e.Y + ctrl.Location.Y;
                ToolStripMenuItem[] menuItems = new ToolStripMenuItem[]{
                    // Each ToolStripMenuItem constructor takes the command
                    // name, an image, and a click event handler as parameters.
                    new ToolStripMenuItem("HBSQ",null,OnHBSQ)};
                ContextMenuStrip popup = new ContextMenuStrip();
                popup.Items.AddRange(menuItems);
                popup.Show(this, mousePoint);
            }
        }

        /// <summary>
        /// Same conversion for panelWTR, which sits at (249,345) on the form. The single item opens
        /// the WTR window.
        /// </summary>
        private void OnMouseUpWTR(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Control ctrl = sender as Control;
                mousePoint.X = e.X + ctrl.Location.X;
                mousePoint.Y = e.Y + ctrl.Location.Y;
                ToolStripMenuItem[] menuItems = new ToolStripMenuItem[]{
                    // Each ToolStripMenuItem constructor takes the command
                    // name, an image, and a click event handler as parameters.
                    new ToolStripMenuItem("WTR",null,OnWTR)};
                ContextMenuStrip popup = new ContextMenuStrip();
                popup.Items.AddRange(menuItems);
                popup.Show(this, mousePoint);
            }
        }

        /// <summary>
        /// Sends the command synchronously behind a wait cursor. The main-menu checks change only
        /// on success; on error the message box shows cr.Message and the checks stay as they were.
        /// Popup checks need no update because popups are rebuilt from the model each time.
        /// </summary>
        protected void OnEnableGPS(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult cr = mib.SendAdmState(1, eAdmState.ENABLED);
            Cursor.Current = Cursors.Default;
            if (cr.HasError())
                AdvForm.ShowMessageBox(cr.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                enableGPSMenuItem.Checked = true;
                disableGPSMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Mirror of OnEnableGPS, sending DISABLED for input 1.
        /// </summary>
        protected void OnDisableGPS(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult cr = mib.SendAdmState(1, eAdmState.DISABLED);
            Cursor.Current = Cursors.Default;
            if (cr.HasError())
                AdvForm.ShowMessageBox(cr.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                enableGPSMenuItem.Checked = false;
                disableGPSMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Clears WTR on input 1. Only an error is reported, and no label changes here.
        /// </summary>
        protected void OnClearWTR_GPS(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult cr = mib.ClearWTR(1);
            Cursor.Current = Cursors.Default;
            if (cr.HasError())
                AdvForm.ShowMessageBox(cr.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Same as OnEnableGPS but for input 2 and the AUX menu items.
        /// </summary>
        protected void OnEnableAux(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult cr = mib.SendAdmState(2, eAdmState.ENABLED);
            Cursor.Current = Cursors.Default;
            if (cr.HasError())
                AdvForm.ShowMessageBox(cr.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                enableAUXMenuItem.Checked = true;
                disableAUXMenuItem.Checked = false;
            }

        }

        /// <summary>
        /// Mirror of OnEnableAux, sending DISABLED for input 2.
        /// </summary>
        protected void OnDisableAux(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult cr = mib.SendAdmState(2, eAdmState.DISABLED);
            Cursor.Current = Cursors.Default;
            if (cr.HasError())
                AdvForm.ShowMessageBox(cr.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                enableAUXMenuItem.Checked = false;
                disableAUXMenuItem.Checked = true;
            }

        }

        /// <summary>
        /// Same as OnClearWTR_GPS but for input 2.
        /// </summary>
        protected void OnClearWTR_AUX(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult cr = mib.ClearWTR(2);
            Cursor.Current = Cursors.Default;
            if (cr.HasError())
                AdvForm.ShowMessageBox(cr.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Open-or-reuse pattern for the AUX input configuration window, reached from the AUX menu
        /// and the AUX popup.
        /// </summary>
        protected void OnAuxInputConfig(object sender, EventArgs e)
        {
            int windowKey = eWindow5230Key.AUX_INPUT_CONFIG_KEY.GetHashCode();
            Form auxConfigForm = ListWindow.GetForm(windowKey);
            if (auxConfigForm == null)
            {
                auxConfigForm = new CYMETRA.AuxInputDetails(this.mib);
                ListWindow.AddForm(auxConfigForm, windowKey);
            }
            auxConfigForm.BringToFront();
            auxConfigForm.Show();
        }
        /// <summary>
        /// The explicit cast throws InvalidCastException if the mib does not also implement
        /// ICommonMib, and the window is then not opened.
        /// </summary>
        protected void OnSetPriority(object sender, EventArgs e)
        {
            int windowKey = eWindow5230Key.INPUT_PRIORITY_KEY.GetHashCode();
            Form formConfigForm = ListWindow.GetForm(windowKey);
            if (formConfigForm == null)
            {
                formConfigForm = new CYMETRA.SetPriorityDetails((CYMETRA.ICommonMib)mib);
                ListWindow.AddForm(formConfigForm, windowKey);
            }
            formConfigForm.BringToFront();
            formConfigForm.Show();
        }
        /// <summary>
        /// The WTR window gets two inputs, named in input order: "GNSS" for input 1 and "Aux" for
        /// input 2.
        /// </summary>
        protected void OnWTR(object sender, EventArgs e)
        {
            int windowKey = eWindow5230Key.WTR_KEY.GetHashCode();
            Form formConfigForm = ListWindow.GetForm(windowKey);
            if (formConfigForm == null)
            {
                formConfigForm = new CYMETRA.WTRDetails((CYMETRA.ICommonMib)mib, 2, new string[] { "GNSS", "Aux" });
                ListWindow.AddForm(formConfigForm, windowKey);
            }
            formConfigForm.BringToFront();
            formConfigForm.Show();
        }

        /// <summary>
        /// Disposes the designer container, which holds the timer because it was created with
        /// this.components. The static pens, brushes and font are not part of it.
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
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmMaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gPSToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.enableGPSMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableGPSMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aUXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableAUXMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableAUXMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.configToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputPriorityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hBSQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wTRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmsAndEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.posToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.satellitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.labelPriGps = new System.Windows.Forms.Label();
            this.labelPriAux = new System.Windows.Forms.Label();
            this.labelAuxInputFreq = new System.Windows.Forms.Label();
            this.labelOutput8Type = new System.Windows.Forms.Label();
            this.labelOutput7Type = new System.Windows.Forms.Label();
            this.labelOutput6Type = new System.Windows.Forms.Label();
            this.labelOutput5Type = new System.Windows.Forms.Label();
            this.ngGroupTimeDate = new CYMETRA.NGGroup();
            this.ngGroupWTR = new CYMETRA.NGGroup();
            this.ngGroupAlarms = new CYMETRA.NGGroup();
            this.ngGroupAutomaticSquelch = new CYMETRA.NGGroup();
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
            this.menuStrip1.SuspendLayout();
            this.panelAlarms.SuspendLayout();
            this.panelTimeDate.SuspendLayout();
            this.panelWTR.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelOutput4Type
            // 
            this.labelOutput4Type.AutoSize = true;
            this.labelOutput4Type.Location = new System.Drawing.Point(519, 148);
            this.labelOutput4Type.Name = "labelOutput4Type";
            this.labelOutput4Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput4Type.TabIndex = 29;
            this.labelOutput4Type.Text = "-";
            // 
            // labelOutput3Type
            // 
            this.labelOutput3Type.AutoSize = true;
            this.labelOutput3Type.Location = new System.Drawing.Point(519, 117);
            this.labelOutput3Type.Name = "labelOutput3Type";
            this.labelOutput3Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput3Type.TabIndex = 28;
            this.labelOutput3Type.Text = "-";
            // 
            // labelOutput2Type
            // 
            this.labelOutput2Type.AutoSize = true;
            this.labelOutput2Type.Location = new System.Drawing.Point(519, 86);
            this.labelOutput2Type.Name = "labelOutput2Type";
            this.labelOutput2Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput2Type.TabIndex = 27;
            this.labelOutput2Type.Text = "-";
            // 
            // labelOutput1Type
            // 
            this.labelOutput1Type.AutoSize = true;
            this.labelOutput1Type.Location = new System.Drawing.Point(519, 55);
            this.labelOutput1Type.Name = "labelOutput1Type";
            this.labelOutput1Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput1Type.TabIndex = 26;
            this.labelOutput1Type.Text = "-";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(105, 85);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(73, 13);
            this.label20.TabIndex = 22;
            this.label20.Text = "GPS+Glonass";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(50, 31);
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
            this.menuStrip1.Size = new System.Drawing.Size(612, 24);
            this.menuStrip1.TabIndex = 30;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alarmMaskToolStripMenuItem,
            this.gPSToolStripMenuItem1,
            this.aUXToolStripMenuItem,
            this.inputPriorityToolStripMenuItem,
            this.hBSQToolStripMenuItem,
            this.wTRToolStripMenuItem});
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
            this.configurationToolStripMenuItem.Text = "Configuration";
            // 
            // alarmMaskToolStripMenuItem
            // 
            this.alarmMaskToolStripMenuItem.Name = "alarmMaskToolStripMenuItem";
            this.alarmMaskToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.alarmMaskToolStripMenuItem.Text = "Alarm Mask";
            this.alarmMaskToolStripMenuItem.Click += new System.EventHandler(this.OnAlarmMask);
            // 
            // gPSToolStripMenuItem1
            // 
            this.gPSToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableGPSMenuItem,
            this.disableGPSMenuItem});
            this.gPSToolStripMenuItem1.Name = "gPSToolStripMenuItem1";
            this.gPSToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.gPSToolStripMenuItem1.Text = "GPS";
            // 
            // enableGPSMenuItem
            // 
            this.enableGPSMenuItem.Name = "enableGPSMenuItem";
            this.enableGPSMenuItem.Size = new System.Drawing.Size(119, 22);
            this.enableGPSMenuItem.Text = "Enable";
            this.enableGPSMenuItem.Click += new System.EventHandler(this.OnEnableGPS);
            // 
            // disableGPSMenuItem
            // 
            this.disableGPSMenuItem.Name = "disableGPSMenuItem";
            this.disableGPSMenuItem.Size = new System.Drawing.Size(119, 22);
            this.disableGPSMenuItem.Text = "Disable";
            this.disableGPSMenuItem.Click += new System.EventHandler(this.OnDisableGPS);
            // 
            // aUXToolStripMenuItem
            // 
            this.aUXToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableAUXMenuItem,
            this.disableAUXMenuItem,
            this.toolStripMenuItem2,
            this.configToolStripMenuItem});
            this.aUXToolStripMenuItem.Name = "aUXToolStripMenuItem";
            this.aUXToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aUXToolStripMenuItem.Text = "AUX";
            // 
            // enableAUXMenuItem
            // 
            this.enableAUXMenuItem.Name = "enableAUXMenuItem";
            this.enableAUXMenuItem.Size = new System.Drawing.Size(119, 22);
            this.enableAUXMenuItem.Text = "Enable";
            this.enableAUXMenuItem.Click += new System.EventHandler(this.OnEnableAux);
            // 
            // disableAUXMenuItem
            // 
            this.disableAUXMenuItem.Name = "disableAUXMenuItem";
            this.disableAUXMenuItem.Size = new System.Drawing.Size(119, 22);
            this.disableAUXMenuItem.Text = "Disable";
            this.disableAUXMenuItem.Click += new System.EventHandler(this.OnDisableAux);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(116, 6);
            // 
            // configToolStripMenuItem
            // 
            this.configToolStripMenuItem.Name = "configToolStripMenuItem";
            this.configToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.configToolStripMenuItem.Text = "Config";
            this.configToolStripMenuItem.Click += new System.EventHandler(this.OnAuxInputConfig);
            // 
            // inputPriorityToolStripMenuItem
            // 
            this.inputPriorityToolStripMenuItem.Name = "inputPriorityToolStripMenuItem";
            this.inputPriorityToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.inputPriorityToolStripMenuItem.Text = "Input Priority";
            this.inputPriorityToolStripMenuItem.Click += new System.EventHandler(this.OnSetPriority);
            // 
            // hBSQToolStripMenuItem
            // 
            this.hBSQToolStripMenuItem.Name = "hBSQToolStripMenuItem";
            this.hBSQToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.hBSQToolStripMenuItem.Text = "HBSQ";
            this.hBSQToolStripMenuItem.Click += new System.EventHandler(this.OnHBSQ);
            // 
            // wTRToolStripMenuItem
            // 
            this.wTRToolStripMenuItem.Name = "wTRToolStripMenuItem";
            this.wTRToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.wTRToolStripMenuItem.Text = "WTR";
            this.wTRToolStripMenuItem.Click += new System.EventHandler(this.OnWTR);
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
            this.posToolStripMenuItem,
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
            // posToolStripMenuItem
            // 
            this.posToolStripMenuItem.Name = "posToolStripMenuItem";
            this.posToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.posToolStripMenuItem.Text = "Position";
            this.posToolStripMenuItem.Click += new System.EventHandler(this.OnGPSPosition);
            // 
            // satellitesToolStripMenuItem
            // 
            this.satellitesToolStripMenuItem.Name = "satellitesToolStripMenuItem";
            this.satellitesToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.satellitesToolStripMenuItem.Text = "Satellites";
            this.satellitesToolStripMenuItem.Click += new System.EventHandler(this.OnGPSSatellites);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.OnTimer);
            // 
            // labelPriGps
            // 
            this.labelPriGps.AutoSize = true;
            this.labelPriGps.Location = new System.Drawing.Point(196, 85);
            this.labelPriGps.Name = "labelPriGps";
            this.labelPriGps.Size = new System.Drawing.Size(28, 13);
            this.labelPriGps.TabIndex = 32;
            this.labelPriGps.Text = "Pri ?";
            // 
            // labelPriAux
            // 
            this.labelPriAux.AutoSize = true;
            this.labelPriAux.Location = new System.Drawing.Point(196, 133);
            this.labelPriAux.Name = "labelPriAux";
            this.labelPriAux.Size = new System.Drawing.Size(28, 13);
            this.labelPriAux.TabIndex = 33;
            this.labelPriAux.Text = "Pri ?";
            // 
            // labelAuxInputFreq
            // 
            this.labelAuxInputFreq.AutoSize = true;
            this.labelAuxInputFreq.Location = new System.Drawing.Point(105, 133);
            this.labelAuxInputFreq.Name = "labelAuxInputFreq";
            this.labelAuxInputFreq.Size = new System.Drawing.Size(27, 13);
            this.labelAuxInputFreq.TabIndex = 34;
            this.labelAuxInputFreq.Text = "Unk";
            // 
            // labelOutput8Type
            // 
            this.labelOutput8Type.AutoSize = true;
            this.labelOutput8Type.Location = new System.Drawing.Point(519, 272);
            this.labelOutput8Type.Name = "labelOutput8Type";
            this.labelOutput8Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput8Type.TabIndex = 38;
            this.labelOutput8Type.Text = "-";
            // 
            // labelOutput7Type
            // 
            this.labelOutput7Type.AutoSize = true;
            this.labelOutput7Type.Location = new System.Drawing.Point(519, 241);
            this.labelOutput7Type.Name = "labelOutput7Type";
            this.labelOutput7Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput7Type.TabIndex = 37;
            this.labelOutput7Type.Text = "-";
            // 
            // labelOutput6Type
            // 
            this.labelOutput6Type.AutoSize = true;
            this.labelOutput6Type.Location = new System.Drawing.Point(519, 210);
            this.labelOutput6Type.Name = "labelOutput6Type";
            this.labelOutput6Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput6Type.TabIndex = 36;
            this.labelOutput6Type.Text = "-";
            // 
            // labelOutput5Type
            // 
            this.labelOutput5Type.AutoSize = true;
            this.labelOutput5Type.Location = new System.Drawing.Point(519, 179);
            this.labelOutput5Type.Name = "labelOutput5Type";
            this.labelOutput5Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput5Type.TabIndex = 35;
            this.labelOutput5Type.Text = "-";
            // 
            // ngGroupTimeDate
            // 
            this.ngGroupTimeDate.Highlight = false;
            this.ngGroupTimeDate.Location = new System.Drawing.Point(103, 323);
            this.ngGroupTimeDate.Name = "ngGroupTimeDate";
            this.ngGroupTimeDate.Size = new System.Drawing.Size(134, 97);
            this.ngGroupTimeDate.Small = false;
            this.ngGroupTimeDate.State = CYMETRA.CtrlState.Ok;
            this.ngGroupTimeDate.TabIndex = 49;
            this.ngGroupTimeDate.Text = "Time/Date";
            // 
            // ngGroupWTR
            // 
            this.ngGroupWTR.Highlight = false;
            this.ngGroupWTR.Location = new System.Drawing.Point(243, 323);
            this.ngGroupWTR.Name = "ngGroupWTR";
            this.ngGroupWTR.Size = new System.Drawing.Size(209, 97);
            this.ngGroupWTR.Small = false;
            this.ngGroupWTR.State = CYMETRA.CtrlState.Ok;
            this.ngGroupWTR.TabIndex = 51;
            this.ngGroupWTR.Text = "WTR";
            // 
            // ngGroupAlarms
            // 
            this.ngGroupAlarms.Highlight = false;
            this.ngGroupAlarms.Location = new System.Drawing.Point(12, 323);
            this.ngGroupAlarms.Name = "ngGroupAlarms";
            this.ngGroupAlarms.Size = new System.Drawing.Size(85, 97);
            this.ngGroupAlarms.Small = false;
            this.ngGroupAlarms.State = CYMETRA.CtrlState.Ok;
            this.ngGroupAlarms.TabIndex = 48;
            this.ngGroupAlarms.Text = "Alarms";
            // 
            // ngGroupAutomaticSquelch
            // 
            this.ngGroupAutomaticSquelch.Highlight = false;
            this.ngGroupAutomaticSquelch.Location = new System.Drawing.Point(458, 323);
            this.ngGroupAutomaticSquelch.Name = "ngGroupAutomaticSquelch";
            this.ngGroupAutomaticSquelch.Size = new System.Drawing.Size(142, 97);
            this.ngGroupAutomaticSquelch.Small = false;
            this.ngGroupAutomaticSquelch.State = CYMETRA.CtrlState.Ok;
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
            this.panelAlarms.Location = new System.Drawing.Point(14, 344);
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
            this.labelDate.Location = new System.Drawing.Point(114, 358);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(10, 13);
            this.labelDate.TabIndex = 53;
            this.labelDate.Text = "-";
            // 
            // panelTimeDate
            // 
            this.panelTimeDate.Controls.Add(this.labelUTCOffset);
            this.panelTimeDate.Controls.Add(this.labelUTCOffset2);
            this.panelTimeDate.Location = new System.Drawing.Point(106, 345);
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
            this.panelWTR.Location = new System.Drawing.Point(249, 345);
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
            this.labelRemainingHBSQ.Location = new System.Drawing.Point(466, 399);
            this.labelRemainingHBSQ.Name = "labelRemainingHBSQ";
            this.labelRemainingHBSQ.Size = new System.Drawing.Size(10, 13);
            this.labelRemainingHBSQ.TabIndex = 59;
            this.labelRemainingHBSQ.Text = "-";
            this.labelRemainingHBSQ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
            // 
            // labelHBSQ
            // 
            this.labelHBSQ.AutoSize = true;
            this.labelHBSQ.Location = new System.Drawing.Point(466, 364);
            this.labelHBSQ.Name = "labelHBSQ";
            this.labelHBSQ.Size = new System.Drawing.Size(29, 13);
            this.labelHBSQ.TabIndex = 58;
            this.labelHBSQ.Text = "- min";
            this.labelHBSQ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(466, 385);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 57;
            this.label6.Text = "Remaining HBSQ :";
            this.label6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(466, 350);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 56;
            this.label5.Text = "HBSQ :";
            this.label5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
            // 
            // panelHBSQ
            // 
            this.panelHBSQ.Location = new System.Drawing.Point(462, 345);
            this.panelHBSQ.Name = "panelHBSQ";
            this.panelHBSQ.Size = new System.Drawing.Size(134, 71);
            this.panelHBSQ.TabIndex = 60;
            this.panelHBSQ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 427);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(612, 22);
            this.statusStrip.TabIndex = 61;
            this.statusStrip.Text = "statusStrip1";
            // 
            // Logical5230Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.ClientSize = new System.Drawing.Size(612, 449);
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
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Logical5230Form";
            this.Text = "Logical View of GPS + Glonass 5230";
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

        /// <summary>
        /// Designer container; the timer is added to it, so Dispose releases the timer too.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelOutput4Type;
        private System.Windows.Forms.Label labelOutput3Type;
        private System.Windows.Forms.Label labelOutput2Type;
        private System.Windows.Forms.Label labelOutput1Type;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alarmMaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hBSQToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alarmsAndEventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inventoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gPSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem posToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem satellitesToolStripMenuItem;
        /// <summary>
        /// Ticks every 1000 ms into OnTimer. OnLoad starts it and OnClosing stops it.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStripMenuItem gPSToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem enableGPSMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableGPSMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aUXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableAUXMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableAUXMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem configToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inputPriorityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wTRToolStripMenuItem;
        private System.Windows.Forms.Label labelPriGps;
        private System.Windows.Forms.Label labelPriAux;
        private System.Windows.Forms.Label labelAuxInputFreq;
        private System.Windows.Forms.Label labelOutput8Type;
        private System.Windows.Forms.Label labelOutput7Type;
        private System.Windows.Forms.Label labelOutput6Type;
        private System.Windows.Forms.Label labelOutput5Type;
        private CYMETRA.NGGroup ngGroupTimeDate;
        private CYMETRA.NGGroup ngGroupWTR;
        private CYMETRA.NGGroup ngGroupAlarms;
        private CYMETRA.NGGroup ngGroupAutomaticSquelch;
        private System.Windows.Forms.Panel panelAlarms;
        private System.Windows.Forms.Label labelNbAlarmLog;
        private System.Windows.Forms.Label labelNbActiveAlarms;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label labelUTCOffset2;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Panel panelTimeDate;
        private System.Windows.Forms.Label labelUTCOffset;
        private System.Windows.Forms.Label labelWTRRemainingAUX;
        private System.Windows.Forms.Label labelWTRRemainingGPS;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelWTR;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelWTR;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelRemainingHBSQ;
        private System.Windows.Forms.Label labelHBSQ;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelHBSQ;
        private System.Windows.Forms.StatusStrip statusStrip;
        #endregion
    }
} // end of namespace
