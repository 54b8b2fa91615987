/*
 * Shows a live logical view of one module, read through the mib object: a drawn diagram of
 * antenna, input line, tracking block and outputs, plus panels for the alarm LED and counts, UTC
 * offset and date, HBSQ, and ATDC status. OnLoad reads the first values, attaches handlers to the
 * mib events and starts a one-second timer. OnClosing stops that timer and detaches the same four
 * handlers before closing the child windows. Handlers that can be raised off the UI thread check
 * InvokeRequired and re-post themselves with BeginInvoke through delegates cached in the
 * constructor. Child windows opened from menus are kept in listWindow under an integer key, so a
 * second request brings the existing window forward instead of opening a new one.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System;
using CYMETRA;
using System.Reflection;

namespace Logical4500Family
{
    public partial class Logical4500Form : AdvForm
    {
        /// <summary>
        /// Static, so every instance of the form shares these pens, brushes and font; the drawing
        /// methods choose among them by device state, and the green pen and green brush use the
        /// same color so lines and LED match.
        /// </summary>
        private static Pen greenYellowPen = new Pen(Color.FromArgb(31, 200, 31), 2);
        private static Pen whitePen = new Pen(Color.White, 2);
        private static Pen redPen = new Pen(Color.Red, 2);
        private static Pen bluePen = new Pen(Color.LightBlue, 2);
        private static Pen thinBlackPen = new Pen(Color.Black, 1);
        private static SolidBrush greenYellowBrush = new SolidBrush(Color.FromArgb(31, 200, 31));
        private static SolidBrush redBrush = new SolidBrush(Color.Red);
        private static SolidBrush whiteBrush = new SolidBrush(Color.White);
        private static SolidBrush orangeBrush = new SolidBrush(Color.Orange);
        private static SolidBrush blackBrush = new SolidBrush(Color.Black);
        /// <summary>
        /// Same color as the form BackColor set in InitializeComponent, so the buffer that OnPaint
        /// fills with it blends with the rest of the form.
        /// </summary>
        private static SolidBrush BackBrush = new SolidBrush(Color.FromArgb(156, 186, 206));
        /// <summary>
        /// Same color as the four status panels; DrawTrackingSystem fills the box behind the
        /// tracking image with it.
        /// </summary>
        private static SolidBrush LightGrayBrush = new SolidBrush(Color.FromArgb(180, 197, 207));
        /// <summary>
        /// Used only for the operating-mode caption drawn above the tracking image.
        /// </summary>
        private static Font Arial12Font = new Font("Arial", 12, FontStyle.Bold);
        /// <summary>
        /// Kept per instance; it is only read by DrawLedState when panelAlarms repaints.
        /// </summary>
        private SolidBrush actualBrushOfLed;

        /// <summary>
        /// Reused by OnMouseUp and OnMouseUpHBSQ to hold the point where the next context menu
        /// opens, in the coordinates each of them computes.
        /// </summary>
        private Point mousePoint = new Point(0, 0);

        /// <summary>
        /// May be null; every method that calls it checks first and writes a debug log entry with
        /// the stack trace instead.
        /// </summary>
        private ICMClientBase parent;
        /// <summary>
        /// Source of every value shown and of the events the form listens to; OnLoad and OnPaint
        /// return early when it is null, the other handlers use it without a check.
        /// </summary>
        private IGPS4500Mib mib;
        /// <summary>
        /// Kept per instance, so each open window of this form has its own blink phase.
        /// </summary>
        private int indexOfLedState;
        /// <summary>
        /// Filled once in the constructor; the drawing methods pick an index by state, so the array
        /// sizes there must cover every index used below.
        /// </summary>
        private Image[] imgInput;
        private Image[] imgOutput;
        private Image[] imgTracking;
        private Image[] imgAntenna;
        /// <summary>
        /// Holds the child windows under keys taken from eWindow4500Key hash codes; each menu
        /// handler first asks it for an existing window with its key.
        /// </summary>
        private IListWindow listWindow;
        /// <summary>
        /// In panelAlarms coordinates: a 14 x 14 circle at (55, 5), on the same row as the "LED :"
        /// label at (16, 5).
        /// </summary>
        private Rectangle rectOfLed;
        /// <summary>
        /// Created once in the constructor and handed to BeginInvoke when the matching update
        /// arrives on a thread other than the UI thread.
        /// </summary>
        private DelHBSQChanged dHBSQChanged;
        private DelHistoryChanged dHistoryChanged;
        private DelUpdateUTCOffset dUpdateUTCOffset;
        private DelUpdateATDC dUpdateATDC;
        private DelUpdateView dUpdateView;
        /// <summary>
        /// Set in OnLoad; it is both the area where the input line is drawn and the hit area for
        /// the right-click GPS popup, so before OnLoad it is empty and no click can hit it.
        /// </summary>
        private Rectangle rectGPS;


        /// <summary>
        /// Each signature matches the method it wraps, because BeginInvoke passes the object array
        /// as that method's arguments.
        /// </summary>
        private delegate void DelHBSQChanged(object sender, HbsqEventArgs e);
        private delegate void DelHistoryChanged(object sender, EventArgs e);
        private delegate void DelUpdateUTCOffset();
        private delegate void DelUpdateATDC();
        private delegate void DelUpdateView(object sender, EventArgs e);


        /// <summary>
        /// Set once in OnLoad from the module's supported functionalities; UpdateView refreshes the
        /// ATDC panel only while it is true.
        /// </summary>
        private bool ATDCAvailable = false;
        protected IListWindow ListWindow
        {
            get
            {
                return listWindow;
            }
        }

        /// <summary>
        /// Builds the controls, loads the images and caches the delegates, but reads nothing from
        /// mib; device values are read in OnLoad.
        /// </summary>
        public Logical4500Form( ICMClientBase parent, IGPS4500Mib mib, IDebugLog debugLog)
                              : base(debugLog)
        {
            InitializeComponent();
            this.parent = parent;
            this.mib = mib;

            // The LED shows black until the first RefreshLed call at the end of OnLoad.
            actualBrushOfLed = blackBrush;

            listWindow = new ListWindow(7);


            // Loads 7 input, 3 output, 2 tracking and 2 antenna images; DrawGPSInput uses input
            // indexes 0 to 3, DrawOutputs output indexes 0 to 2, DrawAntenna antenna indexes 0 and
            // 1.
            imgInput = new Image[7];
            for (int i = 0; i < 7; i++)
            {
                imgInput[i] = CMResourcesClass.GetInput(i);
            }
            imgOutput = new Image[3];
            for (int i = 0; i < 3; i++)
            {
                imgOutput[i] = CMResourcesClass.GetOutput(i);
            }
            imgTracking = new Image[2];
            imgAntenna = new Image[2];
            for (int i = 0; i < 2; i++)
            {
                imgTracking[i] = CMResourcesClass.GetTracking(i);
                imgAntenna[i] = CMResourcesClass.GetAntenna(i);
            }

            // Placed at the right of the "LED :" label inside panelAlarms, which DrawLedState
            // paints into.
            rectOfLed = new Rectangle(55, 5, 14, 14);
            dHBSQChanged = new DelHBSQChanged(HBSQChanged);
            dHistoryChanged = new DelHistoryChanged(HistoryChanged);
            dUpdateUTCOffset = new DelUpdateUTCOffset(UpdateUTCOffset);
            dUpdateATDC = new DelUpdateATDC(UpdateATDC);
            dUpdateView = new DelUpdateView(UpdateView);

            // Sets the same panel color again at run time, plus the date label, which the designer
            // leaves at the form color.
            panelAlarms.BackColor = Color.FromArgb(180, 197, 207);
            panelTimeDate.BackColor = Color.FromArgb(180, 197, 207);
            panelAutomaticSquelch.BackColor = Color.FromArgb(180, 197, 207);
            panelATDCStatus.BackColor = Color.FromArgb(180, 197, 207);

            labelDate.BackColor = Color.FromArgb(180, 197, 207);

            // The menu strip and status strip get a darker tone than the form and the panels.
            menuStrip1.BackColor = Color.FromArgb(120, 156, 176);
            statusStrip.BackColor = Color.FromArgb(120, 156, 176);
            // Form-level double buffering; OnPaint also renders through its own BufferedGraphics.
            DoubleBuffered = true;

            // Gives the base class the name of the assembly this form lives in.
            AsmName = Assembly.GetExecutingAssembly().GetName().Name;
        }

        #region Event

        /// <summary>
        /// Example: Hbsq 0 shows "Disabled" and Hbsq 15 shows "15 min". The remaining time comes
        /// from the event, but whether to show it is decided by the model's current operating mode:
        /// only HOLDOVER shows minutes, every other mode shows "-".
        /// </summary>
        private void HBSQChanged(object sender, HbsqEventArgs e)
        {
            if (labelHBSQ.InvokeRequired)
            {
                // Re-posts the same sender and arguments to the UI thread and returns, so the
                // labels are only changed on the thread that owns them.
                BeginInvoke(dHBSQChanged, new object[] { sender, e });
                return;
            }
            if (e.Hbsq == 0) labelHBSQ.Text = "Disabled";
            else labelHBSQ.Text = e.Hbsq.ToString(CultureInfo.InvariantCulture) + " min";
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
        /// Ignores the event arguments and reads both counts from the model, so each call shows the
        /// current totals whatever triggered it.
        /// </summary>
        private void HistoryChanged(object sender, EventArgs e)
        {
            if (labelNbActiveAlarms.InvokeRequired)
            {
                BeginInvoke(dHistoryChanged, new object[] { sender, e });
                return;
            }
            IAlarmHistory alarmHistory = mib.Model.AlarmHistory;
            labelNbActiveAlarms.Text = alarmHistory.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
            labelNbAlarmLog.Text = alarmHistory.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets status, remaining seconds and failed-acquisition count in one call. Operator mode
        /// shows every status and uses the Ack Failed labels; any other user mode shows only Ready
        /// or Not Ready and keeps those labels hidden. Example: NOT_READY with rem 30 shows "Not
        /// Ready" and "30 sec".
        /// </summary>
        protected void UpdateATDC()
        {
            if (labelATDCStatus.InvokeRequired)
            {
                BeginInvoke(dUpdateATDC);
                return;
            }
            eATDCStatus status;
            int rem, nbAckFailed;
            mib.Model.ATDC.GetATDCStatus(out status, out rem, out nbAckFailed);
            // Each case sets all five label properties and returns, so no value from an earlier
            // status stays on screen.
            if (mib.UserMode == eUserMode.OPERATOR)
            {
                switch (status)
                {
                    case eATDCStatus.READY:
                        labelATDCStatus.Text = "Ready";
                        labelATDCRemBeforeValid.Text = "-";
                        labelATDCNbAckFailed.Text = "-";
                        labelATDCAckFailedText.Visible = false;
                        labelATDCNbAckFailed.Visible = false;
                        return;
                    case eATDCStatus.NOT_READY:
                        labelATDCStatus.Text = "Not Ready";
                        labelATDCRemBeforeValid.Text = rem.ToString(CultureInfo.InvariantCulture) + " sec";
                        labelATDCNbAckFailed.Text = "-";
                        labelATDCAckFailedText.Visible = false;
                        labelATDCNbAckFailed.Visible = false;
                        return;
                    case eATDCStatus.ACQ_IN_PROGRESS:
                        labelATDCStatus.Text = "Acq in Progress";
                        labelATDCRemBeforeValid.Text = "-";
                        labelATDCNbAckFailed.Text = "-";
                        labelATDCAckFailedText.Visible = true;
                        labelATDCNbAckFailed.Visible = true;
                        return;
                    // Only ACQ_FAILED fills in the count; ACQ_IN_PROGRESS shows the Ack Failed
                    // labels but with "-".
                    case eATDCStatus.ACQ_FAILED:
                        labelATDCStatus.Text = "Acq Failed";
                        labelATDCRemBeforeValid.Text = "-";
                        labelATDCNbAckFailed.Text = nbAckFailed.ToString(CultureInfo.InvariantCulture);
                        labelATDCAckFailedText.Visible = true;
                        labelATDCNbAckFailed.Visible = true;
                        return;
                    case eATDCStatus.NOT_INITIALIZED:
                        labelATDCStatus.Text = "Not Initialized";
                        labelATDCRemBeforeValid.Text = "-";
                        labelATDCNbAckFailed.Text = "-";
                        labelATDCAckFailedText.Visible = false;
                        labelATDCNbAckFailed.Visible = false;
                        return;
                    default:
                        labelATDCStatus.Text = "-";
                        labelATDCRemBeforeValid.Text = "-";
                        labelATDCNbAckFailed.Text = "-";
                        labelATDCAckFailedText.Visible = false;
                        labelATDCNbAckFailed.Visible = false;
                        return;
                }
            }
            else
            {
                // Every status other than READY is shown as "Not Ready", and remaining seconds
                // appear only for NOT_READY; both Ack Failed labels are hidden on every path.
                switch (status)
                {
                    case eATDCStatus.READY:
                        labelATDCStatus.Text = "Ready";
                        labelATDCRemBeforeValid.Text = "-";
                        break;
                    case eATDCStatus.NOT_READY:
                        labelATDCStatus.Text = "Not Ready";
                        labelATDCRemBeforeValid.Text = rem.ToString(CultureInfo.InvariantCulture) + " sec";
                        break;
                    default:
                        labelATDCStatus.Text = "Not Ready";
                        labelATDCRemBeforeValid.Text = "-";
                        break;
                }
                labelATDCAckFailedText.Visible = false;
                labelATDCNbAckFailed.Visible = false;
                return;
            }
        }

        /// <summary>
        /// Example: negative sign, hour 5, minute 30 gives "- 5 hr 30 min". Hour and minute are
        /// shown as read, and the sign comes only from UTCOffsetPositive.
        /// </summary>
        protected void UpdateUTCOffset()
        {
            if (labelUTCOffset.InvokeRequired)
            {
                BeginInvoke(dUpdateUTCOffset);
                return;
            }
            bool sign = mib.Model.GPS.UTCOffsetPositive;
            int hour = mib.Model.GPS.UTCOffsetHour;
            int minute = mib.Model.GPS.UTCOffsetMinute;
            if (sign == true)
                labelUTCOffset.Text = Utilities.Format("+ {0} hr {1} min", hour, minute);
            else
                labelUTCOffset.Text = Utilities.Format("- {0} hr {1} min", hour, minute);
        }

        /// <summary>
        /// Runs on the mib update-view event. After marshaling to the UI thread it refreshes an
        /// open GPS details window, the UTC offset, the ATDC panel when available and the input
        /// type, then invalidates the form so OnPaint redraws the diagram. Because this already
        /// runs on the UI thread, the nested update methods find InvokeRequired false and run
        /// directly.
        /// </summary>
        private void UpdateView(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(dUpdateView, new object[] { sender, e });
                return;
            }
            // Null when no GPS details window is open, or when the window under that key is not a
            // GPSDetails, and then only the form's own parts are refreshed.
            GPSDetails gpsDetails = ListWindow.GetForm(eWindow4500Key.GPS_DETAILS_KEY.GetHashCode()) as GPSDetails;

            if (gpsDetails != null)
            {
                gpsDetails.UpdateForm();
            }
            UpdateUTCOffset();
            if (ATDCAvailable == true)
            {
                UpdateATDC();
            }
            UpdateInputType();
            Invalidate();
        }

        /// <summary>
        /// For a module named "GPSORAUX" or of family GPS4500_LONG, input 1 can be GPS or AUX, and
        /// the label, antenna-state label and menus follow the type read back. AUX hides the TOD
        /// and GPS menus and shows Operating Mode and Tau; GPS does the reverse. Any other module
        /// always shows the GNSS mode text and hides the Input menu.
        /// </summary>
        protected void UpdateInputType()
        {
            eModuleFamily family;
            string name;
            mib.GetMibFamily(out family, out name);
            eInputType ituretype;
            eFreq freq;
            // The same test is used by OnPaint and ShowPopupGPS, so the three methods agree on
            // which modules can switch to AUX.
            if (name == "GPSORAUX" || family == eModuleFamily.GPS4500_LONG)
            {
                inputToolStripMenuItem.Visible = true;
                mib.Model.InOut.GetInputTypeAndFrequency(1, out ituretype, out freq);
                if (ituretype == eInputType.AUX)
                {
                    // Example: AUX at PPS shows "AUX, PPS"; any other frequency shows just "AUX".
                    // The antenna-state label is hidden in both cases.
                    if (freq == eFreq.PPS)
                    {
                        labelInputType.Text = "AUX, PPS";
                        labelAntennaState.Visible = false;
                    }
                    else
                    {
                        labelInputType.Text = "AUX";
                        labelAntennaState.Visible = false;
                    }
                    gPSToolStripMenuItem1.Checked = false;
                    aUXToolStripMenuItem.Checked = true;
                    tODToolStripMenuItem.Visible = false;
                    gPSToolStripMenuItem.Visible = false;
                    freeRunToolStripMenuItem.Visible = true;
                    tauToolStripMenuItem.Visible = true;
                }
                else if (ituretype == eInputType.GPS)
                {
                    // The text is built from the model's GNSS mode, not from the input type, so a
                    // GPS-input module can read "GPS + Glonass" and the like.
                    switch (mib.Model.GPS.Mode)
                    {
                        case eGPSMode.GLONASS: labelInputType.Text = "Glonass"; break;
                        case eGPSMode.GLONASS_SBAS: labelInputType.Text = "Glonass + SBAS"; break;
                        case eGPSMode.GPS: labelInputType.Text = "GPS"; break;
                        case eGPSMode.GPS_GLONASS: labelInputType.Text = "GPS + Glonass"; break;
                        case eGPSMode.GPS_GLONASS_SBAS: labelInputType.Text = "GPS + Glonass + SBAS"; break;
                        case eGPSMode.GPS_SBAS: labelInputType.Text = "GPS + SBAS"; break;
                        default: labelInputType.Text = "Unknown"; break;
                    }
                    labelAntennaState.Visible = true;
                    gPSToolStripMenuItem1.Checked = true;
                    aUXToolStripMenuItem.Checked = false;
                    tODToolStripMenuItem.Visible = true;
                    gPSToolStripMenuItem.Visible = true;
                    freeRunToolStripMenuItem.Visible = false;
                    tauToolStripMenuItem.Visible = false;
                }
                else
                {
                    // Input type is neither AUX nor GPS: every menu is shown and neither input
                    // item is checked, so the user can still pick one.
                    labelInputType.Text = "Unk";
                    labelAntennaState.Visible = true;
                    gPSToolStripMenuItem1.Checked = false;
                    aUXToolStripMenuItem.Checked = false;
                    tODToolStripMenuItem.Visible = true;
                    gPSToolStripMenuItem.Visible = true;
                    freeRunToolStripMenuItem.Visible = true;
                    tauToolStripMenuItem.Visible = true;
                }
            }
            else
            {
                switch (mib.Model.GPS.Mode)
                {
                    case eGPSMode.GLONASS: labelInputType.Text = "Glonass"; break;
                    case eGPSMode.GLONASS_SBAS: labelInputType.Text = "Glonass + SBAS"; break;
                    case eGPSMode.GPS: labelInputType.Text = "GPS"; break;
                    case eGPSMode.GPS_GLONASS: labelInputType.Text = "GPS + Glonass"; break;
                    case eGPSMode.GPS_GLONASS_SBAS: labelInputType.Text = "GPS + Glonass + SBAS"; break;
                    case eGPSMode.GPS_SBAS: labelInputType.Text = "GPS + SBAS"; break;
                    default: labelInputType.Text = "Unknown"; break;
                }
                labelAntennaState.Visible = true;
                inputToolStripMenuItem.Visible = false;
                tODToolStripMenuItem.Visible = true;
                gPSToolStripMenuItem.Visible = true;
                freeRunToolStripMenuItem.Visible = false;
                tauToolStripMenuItem.Visible = false;
            }
        }

        #endregion

        #region MenuItem (Configuration, View)

        /// <summary>
        /// Every window handler below follows the same pattern: look up the key, create and
        /// register the window only when none exists, then bring it forward and show it.
        /// </summary>
        protected void OnAlarmMask(object sender, EventArgs e)
        {
            int iKey = eWindow4500Key.ALARM_MASK_KEY.GetHashCode();
            Form form = ListWindow.GetForm(iKey);
            if (form == null)
            {
                form = new AlarmMaskDetails(mib);
                ListWindow.AddForm(form, iKey);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// The wait cursor covers the blocking command. It is reset before the error box so the
        /// dialog does not appear under a wait cursor, and again at the end for the success path.
        /// The check marks change only on success, so they keep matching the device after a failed
        /// command.
        /// </summary>
        protected void OnTODEnable(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult res = mib.EnableTOD();
            if (res.HasError())
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                enableTODToolStripMenuItem.Checked = true;
                disableTODToolStripMenuItem.Checked = false;
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Mirror of OnTODEnable; a failed command leaves both check marks as they were.
        /// </summary>
        protected void OnTODDisable(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult res = mib.DisableTOD();
            if (res.HasError())
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                enableTODToolStripMenuItem.Checked = false;
                disableTODToolStripMenuItem.Checked = true;
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reached from the HBSQ menu item and from the right-click menu that OnMouseUpHBSQ builds;
        /// both use one key, so they share one window.
        /// </summary>
        protected void OnHBSQ(object sender, EventArgs e)
        {
            int iKey = eWindow4500Key.HBSQ_KEY.GetHashCode();
            Form form = ListWindow.GetForm(iKey);
            if (form == null)
            {
                form = new HBSQDetails(mib);
                ListWindow.AddForm(form, iKey);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Alarms, events and inventory open through the parent rather than as child windows in
        /// listWindow.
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

        #region GPS

        /// <summary>
        /// General, Position and Satellites share the GPS_DETAILS_KEY window and differ only by tab
        /// number 1, 2 or 3; an open window is switched to that tab instead of being recreated.
        /// </summary>
        protected void OnGPSGeneral(object sender, EventArgs e)
        {
            int iKey = eWindow4500Key.GPS_DETAILS_KEY.GetHashCode();
            Form form = ListWindow.GetForm(iKey);
            if (form == null)
            {
                form = new GPSDetails("GPS Details", mib, 1);
                ListWindow.AddForm(form, iKey);
            }
            else
            {
                (form as GPSDetails).SetTabPage(1);
            }
            form.BringToFront();
            form.Show();
        }

        protected void OnGPSPosition(object sender, EventArgs e)
        {
            int iKey = eWindow4500Key.GPS_DETAILS_KEY.GetHashCode();
            Form form = ListWindow.GetForm(iKey);
            if (form == null)
            {
                form = new GPSDetails("GPS Details", mib, 2);
                ListWindow.AddForm(form, iKey);
            }
            else
            {
                (form as GPSDetails).SetTabPage(2);
            }
            form.BringToFront();
            form.Show();
        }

        protected void OnGPSSatellites(object sender, EventArgs e)
        {
            int iKey = eWindow4500Key.GPS_DETAILS_KEY.GetHashCode();
            Form form = ListWindow.GetForm(iKey);
            if (form == null)
            {
                form = new GPSDetails("GPS Details", mib, 3);
                ListWindow.AddForm(form, iKey);
            }
            else
            {
                (form as GPSDetails).SetTabPage(3);
            }
            form.BringToFront();
            form.Show();
        }

        #endregion
        #endregion

        /// <summary>
        /// Runs once when the form loads. Handlers are attached before the initial values are read,
        /// and the timer is started last, after UpdateInputType and the first RefreshLed, so the
        /// first tick finds every label already filled.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            // Without a mib nothing is attached and the timer never starts; OnPaint returns early
            // for the same case.
            if (mib == null) return;
            // The Baud Rate item has no Click handler attached and stays disabled.
            baudRateToolStripMenuItem.Enabled = false;
            // The input line runs from x = 80 to x = 280 with its middle at y = 109, the same
            // height as the line DrawOutputs draws from the tracking block.
            rectGPS = new Rectangle(80, 100, 200, 18);
            // Starts the blink phase at 0, so the first RefreshLed of a blinking state shows its
            // color rather than black.
            indexOfLedState = 0;

            mib.Model.AlarmHistory.HistoryChanged += HistoryChanged;
            mib.Model.OCX.AddHBSQChangedEventHandler(HBSQChanged);
            mib.Model.GPS.AddUTCOffsetChangedEventHandler(UTCOffsetChanged);
            mib.AddUpdateViewEventHandler(UpdateView);

            labelNbActiveAlarms.Text = mib.Model.AlarmHistory.NbActiveAlarms.
                                       ToString(CultureInfo.InvariantCulture);
            labelNbAlarmLog.Text = mib.Model.AlarmHistory.NbAlarmEventInLog.
                                   ToString(CultureInfo.InvariantCulture);
            int hbsq = mib.Model.OCX.HBSQ;
            int remainingHBSQ = mib.Model.OCX.RemainingHBSQ;
            if (hbsq == 0) labelHBSQ.Text = "Disabled";
            else labelHBSQ.Text = hbsq.ToString(CultureInfo.InvariantCulture) + " min";
            if (mib.Model.OCX.OperatingMode == eOperatingMode.HOLDOVER)
            {
                labelRemainingHBSQ.Text = remainingHBSQ.ToString(CultureInfo.InvariantCulture) + " min";
            }
            else
            {
                labelRemainingHBSQ.Text = "-";
            }

            // Each entry starts as "", so an output whose type cannot be read or is not one of the
            // three listed shows an empty label. Outputs are numbered from 1 in the model, hence
            // index + 1. Example: NbOutput 2 fills the first two labels and leaves the third
            // empty.
            int numOutputs = mib.Model.InOut.NbOutput;
            String[] listOutput = new String[numOutputs];
            for (int index = 0; index < numOutputs; index++)
            {
                listOutput[index] = "";
                eOutputSignalType type;
                if (mib.Model.InOut.GetOutputSignalType(index + 1, out type))
                {
                    switch (type)
                    {
                        case eOutputSignalType.PULSE_1PPS:
                            listOutput[index] = "1 PPS";
                            break;
                        case eOutputSignalType.LVCMOS_10MHZ:
                            listOutput[index] = "10 MHz (LVCMOS)";
                            break;
                        case eOutputSignalType.S_10MHZ:
                            listOutput[index] = "10 MHz (Sinus)";
                            break;
                    }
                }

            }
            // Only three output labels are set here; labelOutput4Type is left as it is.
            labelOutput1Type.Text = string.Empty;
            labelOutput2Type.Text = string.Empty;
            labelOutput3Type.Text = string.Empty;
            if (numOutputs > 0)
                labelOutput1Type.Text = listOutput[0];
            if (numOutputs > 1)
                labelOutput2Type.Text = listOutput[1];
            if (numOutputs > 2)
                labelOutput3Type.Text = listOutput[2];

            // Menu Configuration
            eAdmState todState = mib.Model.GPS.TodState;
            // Any TOD state other than ENABLED or DISABLED leaves both items unchecked.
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

            // Second Panel
            bool sign = mib.Model.GPS.UTCOffsetPositive;
            int hour = mib.Model.GPS.UTCOffsetHour;
            int minute = mib.Model.GPS.UTCOffsetMinute;
            if (sign == true)
                labelUTCOffset.Text = Utilities.Format("+ {0} hr {1} min", hour, minute);
            else
                labelUTCOffset.Text = Utilities.Format("- {0} hr {1} min", hour, minute);
            DateTime dateTime;
            bool syncOK;
            mib.Model.GPS.GetDateTime(out dateTime, out syncOK);
            // Uses the invariant culture here; OnTimer later replaces this text once per second
            // while communication is up.
            labelDate.Text = dateTime.ToString(CultureInfo.InvariantCulture);

            // Third Panel
            List<string> functionalities = mib.GetMibSupportedFunctionalities();
            // A null list is handled like a list without "ATDC".
            if (functionalities != null && functionalities.Contains("ATDC"))
            {
                ATDCAvailable = true;
                // Hides the Ack Failed labels before the first UpdateATDC, which also keeps them
                // hidden for every user mode other than operator.
                if (mib.UserMode != eUserMode.OPERATOR)
                {
                    labelATDCNbAckFailed.Visible = false;
                    labelATDCAckFailedText.Visible = false;
                }
                UpdateATDC();
            }
            else
            {
                // Without ATDC the panel is disabled, every value label is hidden, and only the
                // status reads "Not Available"; UpdateView then never touches it.
                ATDCAvailable = false;
                panelATDCStatus.Enabled = false;
                labelATDCStatus.Enabled = false;
                labelATDCStatusText.Enabled = false;
                label2.Visible = false;
                labelATDCRemBeforeValid.Visible = false;
                labelATDCNbAckFailed.Visible = false;
                labelATDCAckFailedText.Visible = false;
                labelATDCStatus.Text = "Not Available";
            }

            // GNSS Mode
            eModuleFamily cModule; string nameModule;
            mib.GetMibFamily(out cModule, out nameModule);
            // Only the three-constellation family gets the GNSS Mode menu item; ShowPopupGPS uses
            // the same test to add that entry to its popup.
            if (cModule == eModuleFamily.GPS4500_3_CONSTELLATIONS)
            {
                gNSSModeToolStripMenuItem.Visible = true;
            }
            else
            {
                gNSSModeToolStripMenuItem.Visible = false;
            }

            DisplaySerialNumber(parent, mib);
            UpdateInputType();
            RefreshLed();
            timer.Start();
        }

        /// <summary>
        /// Called from OnLoad and then once per timer tick, so one blink phase lasts one second.
        /// GREEN, YELLOW and RED flip between their color and black on each call;
        /// BLINK_RED_OR_BLINK_GREEN flips between red and green. The steady states leave the phase
        /// unchanged, and an unlisted state shows white. Example: GREEN over three ticks from phase
        /// 0 gives green, black, green.
        /// </summary>
        private void RefreshLed()
        {
            switch (mib.Model.GetLedState(0))
            {
                case eLedState.GREEN:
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
                case eLedState.YELLOW:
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
                case eLedState.RED:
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
                case eLedState.BLACK_GREEN:
                    actualBrushOfLed = greenYellowBrush;
                    break;
                case eLedState.OFF:
                    actualBrushOfLed = blackBrush;
                    break;
                case eLedState.BLACK_YELLOW:
                    actualBrushOfLed = orangeBrush;
                    break;
                case eLedState.BLACK_RED:
                    actualBrushOfLed = redBrush;
                    break;
                case eLedState.BLINK_RED_OR_BLINK_GREEN:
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

        /// <summary>
        /// Tells the parent that this window has closed, or logs when there is no parent.
        /// </summary>
        private void OnClosed(object sender, FormClosedEventArgs e)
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
        /// Paints the whole diagram into a buffer the size of DisplayRectangle, starting with the
        /// form color. The antenna is drawn always on modules without AUX choice, and on GPS-or-AUX
        /// modules only while input 1 is GPS; the input line and outputs are drawn in every case.
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            if (mib == null) return;
            BufferedGraphics bufferedGraphics = BufferedGraphicsManager.Current.Allocate(e.Graphics, DisplayRectangle);
            bufferedGraphics.Graphics.FillRectangle(BackBrush, DisplayRectangle);
            Graphics dc = bufferedGraphics.Graphics;
            DrawTrackingSystem(dc);


            eModuleFamily family;
            string name;
            mib.GetMibFamily(out family, out name);
            eInputType it;
            eFreq freq;
            if (name == "GPSORAUX" || family == eModuleFamily.GPS4500_LONG)
            {
                mib.Model.InOut.GetInputTypeAndFrequency(1, out it, out freq);
                if (it == eInputType.GPS)
                {
                    DrawAntenna(dc);
                }
            }
            else
            {
                DrawAntenna(dc);
            }
            DrawGPSInput(dc);
            DrawOutputs(dc);
            // The buffer is rendered to the Graphics of this paint event. It is disposed right
            // after, because each paint allocates a new one.
            bufferedGraphics.Render(e.Graphics);
            bufferedGraphics.Dispose();
        }

        /// <summary>
        /// The tracking image sits at (280, 90) on a gray box 20 px wider on each side, 40 px
        /// taller above and 20 px below; the caption is drawn at (265, 55), inside that margin.
        /// INIT, WARM_UP, HOLDOVER and SQUELCHED are red, the two tracked modes green, any other
        /// mode a white "?".
        /// </summary>
        protected void DrawTrackingSystem(Graphics dc)
        {
            const int x = 280;
            const int y = 90;
            Rectangle rect = new Rectangle();
            rect.X = x - 20;
            rect.Y = y - 40;
            rect.Width = imgTracking[0].Width + 40;
            rect.Height = imgTracking[0].Height + 60;

            dc.FillRectangle(LightGrayBrush, rect);
            dc.DrawImage(imgTracking[0], x, y, imgTracking[0].Width, imgTracking[0].Height);

            eOperatingMode mode = mib.Model.OCX.OperatingMode;
            SolidBrush brush;
            string text;
            switch (mode)
            {
                case eOperatingMode.INIT: text = "Init"; brush = redBrush; break;
                case eOperatingMode.WARM_UP: text = "Warm Up"; brush = redBrush; break;
                case eOperatingMode.HOLDOVER: text = "Holdover"; brush = redBrush; break;
                case eOperatingMode.TRACKED_FAST: text = "Tracked Fast"; brush = greenYellowBrush; break;
                case eOperatingMode.TRACKED: text = "Tracked"; brush = greenYellowBrush; break;
                case eOperatingMode.SQUELCHED: text = "Squelched"; brush = redBrush; break;
                default: text = "?"; brush = whiteBrush; break;
            }
            dc.DrawString(text, Arial12Font, brush, x - 15, y - 35);
        }

        /// <summary>
        /// The antenna image sits at (60, 60). The pen is green only for OK and red for every other
        /// state; the lead goes 20 px down from the image's bottom center, then horizontally to x =
        /// 80, the left end of the input line. Example: for a 40 x 40 image the lead runs from (80,
        /// 100) to (80, 120), then sits on x = 80 with no horizontal length.
        /// </summary>
        protected void DrawAntenna(Graphics dc)
        {
            Pen pen;
            eAntennaState antenna = mib.Model.InOut.AntennaState;
            if (antenna == eAntennaState.OK) pen = greenYellowPen;
            else pen = redPen;
            dc.DrawLine(pen, 60 + imgAntenna[0].Width / 2, 60 + imgAntenna[0].Height,
                             60 + imgAntenna[0].Width / 2, 60 + imgAntenna[0].Height + 20);
            dc.DrawLine(pen, 60 + imgAntenna[0].Width / 2, 60 + imgAntenna[0].Height + 20,
                             80, 60 + imgAntenna[0].Height + 20);
            // OPEN, SHORT and every other non-OK state draw the same second image.
            switch (antenna)
            {
                case eAntennaState.OK:
                    dc.DrawImage(imgAntenna[0], 60, 60, imgAntenna[0].Width, imgAntenna[0].Height);
                    break;
                case eAntennaState.OPEN:
                case eAntennaState.SHORT:
                    dc.DrawImage(imgAntenna[1], 60, 60, imgAntenna[1].Width, imgAntenna[1].Height);
                    break;
                default:
                    dc.DrawImage(imgAntenna[1], 60, 60, imgAntenna[1].Width, imgAntenna[1].Height);
                    break;
            }
        }

        /// <summary>
        /// Reads the operating state of input 1 and draws a line across rectGPS at its mid-height
        /// with an 18 x 18 icon at its left. OK is green with icon 0, HOLDOVER blue with icon 1,
        /// FAILED red with icon 3, any other state white with icon 2.
        /// </summary>
        protected void DrawGPSInput(Graphics dc)
        {
            Pen pen;
            eInputOpState state;
            mib.Model.InOut.GetInputOpState(1, out state);
            switch (state)
            {
                case eInputOpState.OK:
                    pen = greenYellowPen;
                    dc.DrawLine(pen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2,
                                     rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
                    dc.DrawImage(imgInput[0], rectGPS.Left, rectGPS.Top, 18, 18);
                    break;
                case eInputOpState.HOLDOVER:
                    pen = bluePen;
                    dc.DrawLine(pen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2,
                                     rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
                    dc.DrawImage(imgInput[1], rectGPS.Left, rectGPS.Top, 18, 18);
                    break;
                case eInputOpState.FAILED:
                    pen = redPen;
                    dc.DrawLine(pen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2,
                                     rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
                    dc.DrawImage(imgInput[3], rectGPS.Left, rectGPS.Top, 18, 18);
                    break;
                default:
                    pen = whitePen;
                    dc.DrawLine(pen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2,
                                     rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
                    dc.DrawImage(imgInput[2], rectGPS.Left, rectGPS.Top, 18, 18);
                    break;
            }
        }

        /// <summary>
        /// Each output i is drawn 30 px below the one before: a line from x = 450 to x = 580 at y =
        /// 72 + half the icon height + 30i, and the icon at (480, 72 + 30i), colored by that
        /// output's state.
        /// </summary>
        protected void DrawOutputs(Graphics dc)
        {
            Pen pen = greenYellowPen;
            eOutputState state;
            const int distBetweenOutput = 30;
            Image imgOut;
            int nbOutputSR200 = mib.Model.InOut.NbOutput;
            for (int i = 0; i < nbOutputSR200; i++)
            {
                mib.Model.InOut.GetOutputState(i + 1, out state);
                switch (state)
                {
                    case eOutputState.OK: pen = greenYellowPen; imgOut = imgOutput[0]; break;
                    case eOutputState.FAILED: pen = redPen; imgOut = imgOutput[1]; break;
                    default: pen = whitePen; imgOut = imgOutput[2]; break;
                }
                dc.DrawLine(pen, 450, 72 + imgOutput[0].Height / 2 + i * distBetweenOutput,
                                 580, 72 + imgOutput[0].Height / 2 + i * distBetweenOutput);
                dc.DrawImage(imgOut, 480, 72 + i * distBetweenOutput, imgOut.Width, imgOut.Height);
            }
            // After the loop the pen holds the last output's color, or green when there are no
            // outputs, and draws the link from the tracking block at y = 109 and the vertical line
            // at x = 450 from y = 109 + (n - 2) * 30 to y = 79. Example: n = 3 gives a vertical
            // line from y = 139 to y = 79.
            dc.DrawLine(pen, 280 + imgTracking[0].Width, 109, 480, 109);
            dc.DrawLine(pen, 450, 109 + (nbOutputSR200 - 2) * distBetweenOutput, 450, 109 - distBetweenOutput);
        }

        /// <summary>
        /// The timer stops first so no tick runs during teardown; the four handlers removed are the
        /// ones OnLoad attached, so the mib keeps no reference to this form; then every child
        /// window in listWindow is closed.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            timer.Stop();
            if (mib != null)
            {
                mib.Model.AlarmHistory.HistoryChanged -= HistoryChanged;
                mib.Model.OCX.RemoveHBSQChangedEventHandler(HBSQChanged);
                mib.Model.GPS.RemoveUTCOffsetChangedEventHandler(UTCOffsetChanged);
                mib.RemoveUpdateViewEventHandler(UpdateView);
            }
            listWindow.CloseAllWindow();
        }

        #region Events
        /// <summary>
        /// Builds the same text as UpdateUTCOffset, but from the values carried by the event rather
        /// than from the model.
        /// </summary>
        private void UTCOffsetChanged(object sender, UtcEventArgs e)
        {
            if (e.Sign == true)
            {
                labelUTCOffset.Text = Utilities.Format("+ {0} hr {1} min", e.Hour, e.Minute);
            }
            else
            {
                labelUTCOffset.Text = Utilities.Format("- {0} hr {1} min", e.Hour, e.Minute);
            }
        }
        #endregion

        /// <summary>
        /// On each one-second tick: advance the LED blink, refresh the date only while
        /// communication is up so the label otherwise keeps its last value, and invalidate
        /// panelAlarms so OnPaintAlarms draws the new LED color.
        /// </summary>
        private void OnTimer(object sender, EventArgs e)
        {
            RefreshLed();
            DateTime dateTime;
            bool syncInfo;
            if (mib.IsCommunicationOK() == true)
            {
                mib.Model.GPS.GetDateTime(out dateTime, out syncInfo);
                labelDate.Text = dateTime.ToString();
            }
            panelAlarms.Invalidate();
        }

        #region Paint + MouseUp

        /// <summary>
        /// Attached to panelAlarms' Paint event, so the Graphics and rectOfLed are in that panel's
        /// coordinates, not the form's.
        /// </summary>
        private void OnPaintAlarms(object sender, PaintEventArgs e)
        {
            Graphics dc = e.Graphics;
            DrawLedState(dc);
        }

        /// <summary>
        /// The fill comes first so the thin black outline stays visible over it.
        /// </summary>
        protected void DrawLedState(Graphics dc)
        {
            dc.FillEllipse(actualBrushOfLed, rectOfLed);
            dc.DrawEllipse(thinBlackPen, rectOfLed);
        }

        /// <summary>
        /// Handles right clicks on the form surface only, in form coordinates; a popup opens only
        /// when the point lies inside rectGPS.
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
        /// Shows nothing while a GPS-or-AUX module is on AUX. Three-constellation modules get five
        /// entries, the three GPS views, a separator and GNSS Mode, placed at indexes 3 and 4
        /// before the shared first three are filled; other modules get only the three views. A new
        /// ContextMenuStrip is built on each click.
        /// </summary>
        private void ShowPopupGPS(Point mousePoint)
        {
            eModuleFamily family;
            string name;
            mib.GetMibFamily(out family, out name);
            eInputType it;
            eFreq freq;
            if (name == "GPSORAUX" || family == eModuleFamily.GPS4500_LONG)
            {
                mib.Model.InOut.GetInputTypeAndFrequency(1, out it, out freq);
                if (it == eInputType.AUX)
                {
                    return;
                }
            }
            ToolStripItem[] items;
            if (family == eModuleFamily.GPS4500_3_CONSTELLATIONS)
            {
                items = new ToolStripItem[5];
                items[3] = new ToolStripSeparator();
                items[4] = new ToolStripMenuItem("GNSS Mode", null, OnOpenGNSSMode);
            }
            else
            {
                items = new ToolStripItem[3];
            }
            items[0] = new ToolStripMenuItem("General", null, OnGPSGeneral);
            items[1] = new ToolStripMenuItem("Position", null, OnGPSPosition);
            items[2] = new ToolStripMenuItem("Satellites", null, OnGPSSatellites);
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.AddRange(items);
            menu.Show(this, mousePoint);
        }

        /// <summary>
        /// Shared by the HBSQ labels, their panel and the Automatic Squelch group. e.X and e.Y are
        /// relative to the control clicked, and adding its Location shifts them by that control's
        /// position in its parent. Example: a click at (10, 5) on panelAutomaticSquelch at (291,
        /// 354) opens the menu at (301, 359).
        /// </summary>
        private void OnMouseUpHBSQ(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Control control = sender as Control;
                mousePoint.X = e.X + control.Location.X;
                mousePoint.Y = e.Y + control.Location.Y;
                ToolStripMenuItem[] items = new ToolStripMenuItem[1];
                items[0] = new ToolStripMenuItem("HBSQ", null, OnHBSQ);
                ContextMenuStrip menu = new ContextMenuStrip();
                menu.Items.AddRange(items);
                menu.Show(this, mousePoint);
            }
        }
        #endregion

        /// <summary>
        /// Any answer other than Yes cancels before anything is sent. The command sets input 1 to
        /// GPS; the cursor is reset on both paths, and only an error gets a message box.
        /// </summary>
        private void OnGPSInput(object sender, EventArgs e)
        {
            if (ShowMessageBox("This operation will restart the module, do you want to continue ?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.SendInputType(1, eInputType.GPS);
            if (result.HasError() == true)
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same flow as OnGPSInput, asking for AUX on input 1 instead.
        /// </summary>
        private void OnAuxiliaryInput(object sender, EventArgs e)
        {
            if (ShowMessageBox("This operation will restart the module, do you want to continue ?",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.SendInputType(1, eInputType.AUX);
            if (result.HasError() == true)
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opened from the "Operating Mode" menu item; same get-or-create pattern, under its own
        /// key.
        /// </summary>
        protected void OnOpenFreeRun(object sender, EventArgs e)
        {
            int iKey = eWindow4500Key.FREE_RUN_DETAILS_KEY.GetHashCode();
            Form form = ListWindow.GetForm(iKey);
            if (form == null)
            {
                form = new FreeRunForm(mib);
                ListWindow.AddForm(form, iKey);
            }
            form.BringToFront();
            form.Show();
        }

        protected void OnOpenTau(object sender, EventArgs e)
        {
            int iKey = eWindow4500Key.TAU_DETAILS_KEY.GetHashCode();
            Form form = ListWindow.GetForm(iKey);
            if (form == null)
            {
                form = new TauForm(mib);
                ListWindow.AddForm(form, iKey);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Reached from the GNSS Mode menu item and from the GPS popup; both use one key, so they
        /// share one window.
        /// </summary>
        protected void OnOpenGNSSMode(object sender, EventArgs e)
        {
            int iKey = eWindow4500Key.GNSS_MODE_KEY.GetHashCode();
            Form form = ListWindow.GetForm(iKey);
            if (form == null)
            {
                form = new GNSSModeForm(mib);
                ListWindow.AddForm(form, iKey);
            }
            form.BringToFront();
            form.Show();
        }
    }
}
