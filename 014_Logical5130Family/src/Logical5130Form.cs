/*
 * Shows a live schematic of one 5130 module and keeps it current by reading the device model
 * behind the IGPS5130Mib interface. OnLoad subscribes to the model's history-changed and
 * update-view events, fills the labels once and starts a one-second timer; OnClosing stops the
 * timer and removes the subscriptions. Model events can arrive off the UI thread, so
 * HistoryChanged and UpdateView re-post themselves through BeginInvoke before touching controls.
 * OnPaint draws the tracking block, the input line and the output line into a buffer. Each timer
 * tick advances the alarm LED colour and repaints the small alarm panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Globalization;
using CYMETRA;
using System.Drawing.Imaging;
using System.Diagnostics;


namespace Logical5130Family
{
    /// <summary>
    /// Main window of the plug-in; child detail windows it opens are kept in listWindow and closed
    /// with it.
    /// </summary>
    public class Logical5130Form : AdvForm
    {
        /// <summary>
        /// Ihm connection with the cut-through window
        /// </summary>
        private ICMClientBase parent = null;

        /// <summary>
        /// Reference to the instance of the Mib
        /// </summary>
        private IGPS5130Mib mib = null;

        /// <summary>
        /// Colour of the LED for this instance of the form, set by RefreshLed.
        /// </summary>
        private SolidBrush actualBrushOfLed;
        /// <summary>
        /// Flash phase for the LED: 0 means the next flashing tick shows the alarm colour, 1 means
        /// it shows the off colour. It is shared by all flashing states, so a change of
        /// state can start on either phase.
        /// </summary>
        private int indexOfLedState;

        /// <summary>
        /// Array of all Input images
        /// </summary>
        private Image[] imgInput = null;

        /// <summary>
        /// Output state images: index 0 for eOutputState_Ok, 1 for eOutputState_Nok, 2 for any
        /// other state, as chosen in DrawOutputs.
        /// </summary>
        private Image[] imgOutput = null;

        /// <summary>
        /// Tracking images; DrawTrackingSystem and DrawOutputs use the size of the first one to
        /// place the tracking block and the line leaving it.
        /// </summary>
        private Image[] imgTracking = null;

        /// <summary>
        /// Child windows keyed by eWindow5130Key values, so each menu handler reuses a window that
        /// is already open and OnClosing can close them all at once.
        /// </summary>
        private IListWindow listWindow = null;

        /// <summary>
        /// Reused by OnMouseUp for the right-click position, in form client coordinates.
        /// </summary>
        private Point mousePoint = new Point(0, 0);
        /// <summary>
        /// LED circle in panelAlarms coordinates, because DrawLedState runs from that panel's Paint
        /// handler; (55, 5) sits to the right of the "LED :" label at (12, 4).
        /// </summary>
        private Rectangle rectOfLed;

        /// <summary>
        /// Signature that matches the model's history-changed handler, used to marshal
        /// HistoryChanged back to the UI thread.
        /// </summary>
        private delegate void DelHistoryChanged(object sender, EventArgs e);

        /// <summary>
        /// Created once in the constructor and reused by every BeginInvoke re-post.
        /// </summary>
        private DelHistoryChanged dHistoryChanged;

        private delegate void DelUpdateView(object sender, EventArgs e);

        /// <summary>
        /// Same role as dHistoryChanged, for UpdateView.
        /// </summary>
        private DelUpdateView dUpdateView;

        /// <summary>
        /// Static, so every instance of the form shares these brushes and pens; actualBrushOfLed
        /// only ever points at one of them.
        /// </summary>
        private static SolidBrush greenYellowBrush = new SolidBrush(Color.FromArgb(31, 200, 31));
        private static SolidBrush redBrush = new SolidBrush(Color.Red);
        private static SolidBrush whiteBrush = new SolidBrush(Color.White);
        private static SolidBrush orangeBrush = new SolidBrush(Color.Orange);
        private static SolidBrush blackBrush = new SolidBrush(Color.Black);
        /// <summary>
        /// Same colour as the form BackColor set in InitializeComponent, so filling the paint
        /// buffer with it matches the rest of the window.
        /// </summary>
        private static SolidBrush BackBrush = new SolidBrush(Color.FromArgb(156, 186, 206));
        /// <summary>
        /// Same colour as panelAlarms and panel1, used behind the tracking block.
        /// </summary>
        private static SolidBrush LightGrayBrush = new SolidBrush(Color.FromArgb(180, 197, 207));

        private static Pen greenYellowPen = new Pen(Color.FromArgb(31, 200, 31), 2.0f);
        private static Pen whitePen = new Pen(Color.White, 2.0f);
        private static Pen redPen = new Pen(Color.Red, 2.0f);
        private static Pen bluePen = new Pen(Color.LightBlue, 2.0f);
        private static Pen thinBlackPen = new Pen(Color.Black, 1.0f);

        private static Font Arial12Font = new Font("Arial", 12, FontStyle.Bold);

        /// <summary>
        /// Input line area, assigned in OnLoad; DrawAUXInput draws inside it and OnMouseUp
        /// hit-tests right clicks against it.
        /// </summary>
        private Rectangle rectGPS;

        private System.ComponentModel.IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem configurationToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem alarmMaskToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem baudRateToolStripMenuItem;
        private ToolStripMenuItem alarmsAndEventsToolStripMenuItem;
        private ToolStripMenuItem inventoryToolStripMenuItem;
        /// <summary>
        /// Ticks every 1000 ms (set in InitializeComponent) and drives OnTimer.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private ToolStripMenuItem inputToolStripMenuItem;
        private ToolStripMenuItem oCXOToolStripMenuItem;
        private Label labelInput;
        private Label labelOutput1;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem factoryRestartToolStripMenuItem;
        private StatusStrip statusStrip;
        private NGGroup ngGroup2;
        private NGGroup ngGroup1;
        private Panel panelAlarms;
        private Label labelNbAlarmLog;
        private Label labelNbActiveAlarms;
        private Label label15;
        private Label label14;
        private Label label13;
        private Panel panel1;
        private Label labelDate;

        /// <summary>
        /// Constructor
        /// </summary>
        public Logical5130Form(ICMClientBase parent, IGPS5130Mib mib, IDebugLog debugLog, String windowText)
            : base(debugLog)
		{
			// Must run first: it creates the controls used below and sets the designer title that
			// the next lines extend.
			InitializeComponent();
			
            // With windowText "A" the title becomes "Logical View of 5130 Family [A]"; null or
            // empty leaves the designer title.
            if (windowText != "" && windowText != null)
            {
                this.Text = this.Text + " [" + windowText + "]";
            }

            this.parent = parent;
            this.mib = mib;

            // The LED shows dark until OnLoad calls RefreshLed for the first time.
            actualBrushOfLed = blackBrush;

            listWindow = new ListWindow(4);
            // Input images are indexed by eImgInput values in DrawAUXInput, so the count loaded
            // here must cover every index used there.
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
            for (int i = 0; i < 2; i++)
            {
                imgTracking[i] = CMResourcesClass.GetTracking(i);
            }

            // Fixed 14 by 14 circle; it is drawn filled and then outlined.
            rectOfLed = new Rectangle(55, 5, 14, 14);
            
           
            // Bound once so that the InvokeRequired branches re-post without allocating a new
            // delegate on each event.
            dHistoryChanged = new DelHistoryChanged(this.HistoryChanged);
            dUpdateView = new DelUpdateView(this.UpdateView);

            // Limit the flickering effect
            this.DoubleBuffered = true;

            // Menu and status strips get the same darker shade so they stand out from the form
            // background.
            this.menuStrip1.BackColor    = Color.FromArgb(120, 156, 176);
            this.statusStrip.BackColor   = Color.FromArgb(120, 156, 176);

           base.AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
        }



        /// <summary>
        /// Child-window registry exposed to this form and derived forms.
        /// </summary>
        protected IListWindow ListWindow
        {
            get { return listWindow;  }
        }


        /// <summary>
        /// Refreshes the active-alarm and alarm-log counters from the model's alarm history.
        /// </summary>
        protected void HistoryChanged(object sender, EventArgs e)
        {
            // The event can be raised on a worker thread; BeginInvoke queues the same call on the
            // UI thread and returns without waiting, and the second pass runs the update.
            if (this.labelNbActiveAlarms.InvokeRequired)
            {
                this.BeginInvoke(dHistoryChanged, sender, e);
                return;
            }

            IAlarmHistory ah = mib.Model.AlarmHistory;

            // InvariantCulture keeps the counts free of culture-specific formatting.
            labelNbActiveAlarms.Text = ah.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
            labelNbAlarmLog.Text     = ah.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Runs whenever the model signals new data: it schedules a full repaint, pushes the update
        /// to an open OCXO details window and relabels the input frequency.
        /// </summary>
        protected void UpdateView(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(dUpdateView, sender, e);
                return;
            }

            // Only marks the form dirty; OnPaint reads the model again when Windows repaints.
            this.Invalidate();

            // GetForm returns null when no OCXO window is registered, so the update is skipped.
            OCXODetails wnd = ListWindow.GetForm((int)eWindow5130Key.OCXO_DETAILS_KEY) as OCXODetails;
            if (wnd != null)
            {
                wnd.UpdateWindow();
            }

            eFreqType type = eFreqType.eFreqType_NotFound;
            eCode code = eCode.eCode_NotFound;

            // The type is read from input config 2; a type other than eFreqType_Norm shows "E1"
            // and the frequency read is skipped.
            mib.Model.InOut.GetInputConfig(2, ref type, ref code);
            if (type == eFreqType.eFreqType_Norm)
            {
                eFreq eFreq = eFreq.eFreq_NotFound;
                // Overwrites type with the value read for input 1; only eFreq picks the label.
                mib.Model.InOut.GetInputFrequency(1, out type, out eFreq);
                // The same mapping is repeated in OnLoad, so a new frequency value has to be added
                // in both places to show the same text.
                switch (eFreq)
                {
                case eFreq.eFreq_1544kHz:
                    labelInput.Text = "1544 kHz";
                    break;
                case eFreq.eFreq_2048kHz:
                    labelInput.Text = "2048 kHz";
                    break;
                case eFreq.eFreq_64kHz:
                    labelInput.Text = "64 kHz";
                    break;
                case eFreq.eFreq_10MHz:
                    labelInput.Text = "10 MHz";
                    break;
                case eFreq.eFreq_5MHz:
                    labelInput.Text = "5 MHz";
                    break;
                case eFreq.eFreq_NotAvailable:
                    // An unavailable frequency and any unknown value show the same "- kHz" text.
                    labelInput.Text = "- kHz";
                    break;
                default:
                    labelInput.Text = "- kHz";
                    break;
                }
            }
            else
            {
                labelInput.Text = "E1";
            }
        }


        /// <summary>
        /// Menu handler that hands the request to the host; when there is no host the call goes to
        /// the debug log with the current stack trace.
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


        /// <summary>
        /// Sets the LED brush from the master LED state (index 0) and, for flashing states, flips
        /// indexOfLedState. Called once per timer tick, so a flashing state changes colour every
        /// second: CriticalFlashing from phase 0 shows red and sets phase 1, the next tick shows
        /// black and sets phase 0. Fixed states leave the phase alone.
        /// </summary>
        protected void RefreshLed()
        {
            eLedState clsMasterLedState = mib.Model.GetLedState(0);
            
            switch (clsMasterLedState)
            {
            case eLedState.eLedState_CriticalFlashing:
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
            case eLedState.eLedState_MajorFlashing:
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
            case eLedState.eLedState_MinorFlashing:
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
            case eLedState.eLedState_CriticalFixed:
		        actualBrushOfLed = redBrush;
		        break;
            case eLedState.eLedState_OK:
		        actualBrushOfLed = greenYellowBrush;
		        break;
            case eLedState.eLedState_Off:
		        actualBrushOfLed = blackBrush;
		        break;
            case eLedState.eLedState_MajorFixed:
		        actualBrushOfLed = orangeBrush;
		        break;
            // This state alternates between two alarm colours instead of alarm colour and black.
            case eLedState.eLedState_CriticalFlashing2Colors:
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
            // OKBlinking1Hz is drawn as steady white, like any unlisted state.
            case eLedState.eLedState_OKBlinking1Hz:
            default:
                actualBrushOfLed = whiteBrush;
                break;
            }
        }


        /// <summary>
        /// Load-time setup; with no mib it returns before any subscription, so the timer never
        /// starts and OnTimer only runs with a mib present.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            if (mib == null)
            {
                return;
            }
            else
            {
                // The Baud Rate menu item has no Click handler and is shown disabled.
                baudRateToolStripMenuItem.Enabled = false;

                // Its vertical centre is 100 + 18 / 2 = 109, the same y as the line DrawOutputs
                // draws from the tracking block, so both lines meet in a straight row.
                rectGPS = new Rectangle(80, 100, 200, 18);

                // Flashing starts on the alarm colour on the first tick.
                indexOfLedState = 0;

                // These two subscriptions are undone in OnClosing; both must stay paired or the
                // model would keep calling into a closed form.
                mib.Model.AlarmHistory.HistoryChanged += new HistoryChangedEventHandler(HistoryChanged);
                mib.AddUpdateViewEventHandler(new UpdateViewEventHandler(UpdateView));

                // Initial counts, because HistoryChanged only fires on later changes.
                labelNbActiveAlarms.Text = mib.Model.AlarmHistory.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
                labelNbAlarmLog.Text = mib.Model.AlarmHistory.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);
                
                // output
                eOutputSignalType type = eOutputSignalType.eOutputSignalType_NotFound;
                // Output 1 is read once at load; UpdateView does not refresh this label.
                mib.Model.InOut.GetOutputSignalType(1, out type);
                switch (type)
                {
                case eOutputSignalType.eOutputSignalType_5Mhz:
                    labelOutput1.Text = "5 MHz";
                    break;
                case eOutputSignalType.eOutputSignalType_10Mhz:
                    labelOutput1.Text = "10 MHz";
                    break;
                case eOutputSignalType.eOutputSignalType_10MhzLVCMOS:
                    labelOutput1.Text = "10 MHz (LVCMOS)";
                    break;
                case eOutputSignalType.eOutputSignalType_1Pps:
                    labelOutput1.Text = "1 PPS";
                    break;
                default:
                    labelOutput1.Text = "-";
                    break;
                }

                // inputs
                eFreqType type1 = eFreqType.eFreqType_NotFound;
                eCode code = eCode.eCode_NotFound;
                mib.Model.InOut.GetInputConfig(2, ref type1, ref code);
                if (type1 == eFreqType.eFreqType_Norm)
                {
                    eFreq eFreq = eFreq.eFreq_NotFound;
                    mib.Model.InOut.GetInputFrequency(1, out type1, out eFreq);
                    switch (eFreq)
                    {
                    case eFreq.eFreq_1544kHz:
                        labelInput.Text = "1544 kHz";
                        break;
                    case eFreq.eFreq_2048kHz:
                        labelInput.Text = "2048 kHz";
                        break;
                    case eFreq.eFreq_64kHz:
                        labelInput.Text = "64 kHz";
                        break;
                    case eFreq.eFreq_10MHz:
                        labelInput.Text = "10 MHz";
                        break;
                    case eFreq.eFreq_5MHz:
                        labelInput.Text = "5 MHz";
                        break;
                    case eFreq.eFreq_NotAvailable:
                        labelInput.Text = "- kHz";
                        break;
                    default:
                        labelInput.Text = "- kHz";
                        break;
                    }
                }
                else
                {
                    labelInput.Text = "E1";
                }

                DateTime dt;
                bool hasGPSLock;
                // The lock flag is read but the label shows the date whatever its value.
                mib.Model.GPS.GetDateTime(out dt, out hasGPSLock);

                // DateTime.ToString uses the current culture, so the date format follows the
                // user's settings.
                this.labelDate.Text = dt.ToString();
                
                base.DisplaySerialNumber(parent, mib);

                // Colours the LED now instead of waiting a full second for the first tick.
                RefreshLed();
                timer.Start();
            }
        }


        /// <summary>
        /// Tells the host this plug-in window has closed, or writes a debug entry if there is no
        /// host.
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
        /// Painting is skipped without a mib because every draw step reads the model.
        /// </summary>
        protected void OnPaint(object sender, PaintEventArgs e)
        {
            if (mib == null)
                return;

            // Drawing goes to an off-screen buffer the size of the display area, so the background
            // fill and the three parts appear in a single step.
            BufferedGraphics bg = BufferedGraphicsManager.Current.Allocate(e.Graphics, this.DisplayRectangle);

            bg.Graphics.FillRectangle(BackBrush, this.DisplayRectangle);
            
            Graphics dc = bg.Graphics;

            // Tracking is drawn first so its grey block does not cover the output line that starts
            // at its right edge.
            DrawTrackingSystem(dc);
            DrawAUXInput(dc);
            DrawOutputs(dc);               

            // The buffer is rendered once to the paint event's own Graphics, then released.
            bg.Render(e.Graphics);
            bg.Dispose();
        }


        /// <summary>
        /// Draws the tracking block at (280, 90) and labels it from the OCXO operating mode. The
        /// grey rectangle starts 20 px left and 40 px above the image and is 40 px wider and 60 px
        /// taller, leaving room for the text at (265, 55) above the image.
        /// </summary>
        protected void DrawTrackingSystem(Graphics dc)
        {
            int x = 280;
            int y = 90;

            Rectangle rect;
            rect = new Rectangle();
            rect.X = x - 20;
            rect.Y = y - 40;
            rect.Width = imgTracking[0].Width + 40;
            rect.Height = imgTracking[0].Height + 60;

            dc.FillRectangle(LightGrayBrush, rect);

            dc.DrawImage(imgTracking[0], x, y, imgTracking[0].Width, imgTracking[0].Height);

            eOperatingMode operatingMode = mib.Model.OCX.OperatingMode;

            SolidBrush sBrush;
            string message;

            // defined color for led to display
            switch (operatingMode)
            {
                case eOperatingMode.eOperatingMode_Init:
                    message = "Init";
                    sBrush = redBrush;
                    break;
                case eOperatingMode.eOperatingMode_WarmUp:
                    message = "Warm Up";
                    sBrush = redBrush;
                    break;
                case eOperatingMode.eOperatingMode_Holdover:
                    message = "Holdover";
                    sBrush = redBrush;
                    break;
                case eOperatingMode.eOperatingMode_Tracking_Fast:
                    message = "Tracked Fast";
                    sBrush = greenYellowBrush;
                    break;
                case eOperatingMode.eOperatingMode_Tracking_Normal:
                    message = "Tracked";
                    sBrush = greenYellowBrush;
                    break;
                case eOperatingMode.eOperatingMode_Squelch:
                    message = "Squelched";
                    sBrush = redBrush;
                    break;
                default:
                    message = "?";
                    sBrush = whiteBrush;
                    break;
            }

            dc.DrawString(message, Arial12Font, sBrush, x - 15, y - 35);
        }


        /// <summary>
        /// Draws input 1 across rectGPS: a 2 px line through its vertical middle, coloured by
        /// operational state, with an 18 by 18 icon at its left end that fills the full 18 px
        /// height.
        /// </summary>
        protected void DrawAUXInput(Graphics dc)
        {
            eInputOpState inputOpState;
            Pen borderPen;

            mib.Model.InOut.GetInputOpState(1, out inputOpState);

            switch (inputOpState)
            {
                case eInputOpState.eInputOpState_Operational:
                    borderPen = greenYellowPen;
                    dc.DrawLine(borderPen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
                    dc.DrawImage(imgInput[(int)eImgInput.eImgInput_Ok], rectGPS.Left, rectGPS.Top, 18, 18);
                    break;
                case eInputOpState.eInputOpState_Preselected:
                    borderPen = bluePen;
                    dc.DrawLine(borderPen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
                    dc.DrawImage(imgInput[(int)eImgInput.eImgInput_Pre], rectGPS.Left, rectGPS.Top, 18, 18);
                    break;
                case eInputOpState.eInputOpState_Selected:
                    borderPen = redPen;
                    dc.DrawLine(borderPen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
                    dc.DrawImage(imgInput[(int)eImgInput.eImgInput_Selected], rectGPS.Left, rectGPS.Top, 18, 18);
                    break;
                default:
                    borderPen = whitePen;
                    dc.DrawLine(borderPen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
                    dc.DrawImage(imgInput[(int)eImgInput.eImgInput_Indefinite], rectGPS.Left, rectGPS.Top, 18, 18);
                    break;
            }
        }


        /// <summary>
        /// Draws output 1: the state picks the pen and image, then the output line, the image, and
        /// a line from the tracking block to x = 480 are drawn.
        /// </summary>
        protected void DrawOutputs(Graphics dc)
        {
            Pen borderPen = greenYellowPen;

            eOutputState state;
            mib.Model.InOut.GetOutputState(1, out state);

            Image img = imgOutput[0];
            switch (state)
            {
                case eOutputState.eOutputState_Ok:
                    borderPen = greenYellowPen;
                    img = imgOutput[0];
                    break;
                case eOutputState.eOutputState_Nok:
                    borderPen = redPen;
                    img = imgOutput[1];
                    break;
                default:
                    borderPen = whitePen;
                    img = imgOutput[2];
                    break;
            }

            int delta = 30;

            // The line's y uses the first output image's height for every state, so it passes
            // through the middle of the image only when all three images are the same height.
            dc.DrawLine(borderPen,
                480,
                72+imgOutput[0].Height/2+delta,
                580,
                72+imgOutput[0].Height/2+delta);

            dc.DrawImage(img, 480, 72+delta, img.Width, img.Height);


            // Starts at the tracking image's right edge and runs at y = 109, level with the input
            // line's centre.
            dc.DrawLine(borderPen,
                280+imgTracking[0].Width,
                109,
                480,
                109);
        }


        /// <summary>
        /// Teardown order matters: the timer stops first so no tick reads the model during
        /// shutdown, then the model subscriptions are removed and child windows closed.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
	        timer.Stop();

	        if (mib != null)
	        {
                mib.RemoveUpdateViewEventHandler(new UpdateViewEventHandler(UpdateView));

                // Removing a new delegate works because delegate equality compares the target
                // object and method, not the delegate instance.
                mib.Model.AlarmHistory.HistoryChanged -= new HistoryChangedEventHandler(HistoryChanged);
            }

	        ListWindow.CloseAllWindow();
        }


        /// <summary>
        /// One-second tick: advances the LED, refreshes the date while the link to the device is
        /// up, and repaints the alarm panel so the new LED colour appears.
        /// </summary>
        private void OnTimer(object sender, EventArgs e)
        {
            RefreshLed();

            DateTime dt;
            bool hasGPSLock;

            // While communication is down the date label keeps its last value.
            if (mib.IsCommunicationOK())
            {
                mib.Model.GPS.GetDateTime(out dt, out hasGPSLock);

                this.labelDate.Text = dt.ToString();
            }
               

            panelAlarms.Invalidate();
        }


        /// <summary>
        /// Paint handler for panelAlarms; draws only the LED, since the labels paint themselves.
        /// </summary>
        protected void OnPaintAlarms(object sender, PaintEventArgs e)
        {
            Graphics dc = e.Graphics;
            DrawLedState(dc);
        }


        protected void DrawLedState(Graphics dc)
        {
            dc.FillEllipse(actualBrushOfLed, rectOfLed);
            dc.DrawEllipse(thinBlackPen, rectOfLed);
        }


        /// <summary>
        /// Right clicks inside the input line area open its context menu; other buttons and
        /// positions do nothing.
        /// </summary>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
	        if (e.Button == MouseButtons.Right)
	        {
		        mousePoint.X = e.X;
		        mousePoint.Y = e.Y;
		        if (rectGPS.Contains(mousePoint))
		        {
			        ShowPopupAUX(mousePoint);
			        return;
		        }
	        }
        }


        /// <summary>
        /// Builds a new one-item context menu each time; "Config" leads to the same handler as
        /// Configuration &gt; Input.
        /// </summary>
        private void ShowPopupAUX(Point mousePoint)
        {
	        ToolStripMenuItem[] cmsItems = new ToolStripMenuItem[] {
		        new ToolStripMenuItem("Config", null, OnAuxInputConfig)
		        };

	        ContextMenuStrip cms = new ContextMenuStrip();
	        cms.Items.AddRange(cmsItems);

		        
	        // Shown relative to the form, so the client-coordinate point from OnMouseUp places it
	        // under the cursor.
	        cms.Show(this, mousePoint);
        }


        /// <summary>
        /// Opens the alarm mask window, creating and registering it on first use; later calls bring
        /// the same instance forward.
        /// </summary>
        protected void OnAlarmMask(object sender, EventArgs e)
        {
	        int eWindowKey = (int)eWindow5130Key.ALARM_MASK_KEY;
	        Form form = ListWindow.GetForm(eWindowKey);
	        if (form == null)
	        {
                form = new AlarmMaskDetails(mib);
                ListWindow.AddForm(form, eWindowKey);
            }

            form.BringToFront();
            form.Show();
        }


        protected void OnAuxInputConfig(object sender, EventArgs e)
        {
	        int eWindowKey = (int)eWindow5130Key.INPUT_DETAILS_KEY;
            Form form = ListWindow.GetForm(eWindowKey);
            if (form == null)
            {
                form = new AuxInputDetails(mib);
                ListWindow.AddForm(form, eWindowKey);
            }

            form.BringToFront();
            form.Show();
        }


        protected void OnOCXO(object sender, EventArgs e)
        {
	        int eWindowKey = (int)eWindow5130Key.OCXO_DETAILS_KEY;
            Form form = ListWindow.GetForm(eWindowKey);
            if (form == null)
            {
                form = new OCXODetails(mib);
                ListWindow.AddForm(form, eWindowKey);
            }

            form.BringToFront();
            form.Show();
        }


        /// <summary>
        /// Restarts the module with factory settings. The call runs on the UI thread, so the window
        /// does not respond until it returns; the wait cursor covers that time.
        /// </summary>
        private void OnFactoryRestart(object sender, EventArgs e)
        {
	        Cursor.Current = Cursors.WaitCursor;
            CmdResult cmdResult = mib.Restart(true);
	        Cursor.Current = Cursors.Default;

	        // Ok and TimeOut get their own messages; every other result is reported as an unknown
	        // error.
	        switch (cmdResult.ErrorCode)
	        {
		        case eResult.eResult_Ok:
			        AdvForm.ShowMessageBox("Module has been restarted with factory settings !",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
			        break;
		        case eResult.eResult_TimeOut:
			        AdvForm.ShowMessageBox("Timeout when trying to restart module !",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
			        break;
		        default:
			        AdvForm.ShowMessageBox("Unknown error !",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);			
			        break;
	        }
        }


        /// <summary>
        /// The timer was created with components as its container, so disposing components also
        /// disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmMaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oCXOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.factoryRestartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.baudRateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmsAndEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.labelInput = new System.Windows.Forms.Label();
            this.labelOutput1 = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.ngGroup1 = new CYMETRA.NGGroup();
            this.panelAlarms = new System.Windows.Forms.Panel();
            this.labelNbAlarmLog = new System.Windows.Forms.Label();
            this.labelNbActiveAlarms = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelDate = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.panelAlarms.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // menuStrip1
            //
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(610, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            //
            // configurationToolStripMenuItem
            //
            this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alarmMaskToolStripMenuItem,
            this.inputToolStripMenuItem,
            this.oCXOToolStripMenuItem,
            this.toolStripMenuItem2,
            this.factoryRestartToolStripMenuItem,
            this.toolStripMenuItem1,
            this.baudRateToolStripMenuItem});
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
            this.configurationToolStripMenuItem.Text = "Configuration";
            //
            // alarmMaskToolStripMenuItem
            //
            this.alarmMaskToolStripMenuItem.Name = "alarmMaskToolStripMenuItem";
            this.alarmMaskToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.alarmMaskToolStripMenuItem.Text = "Alarm Mask";
            this.alarmMaskToolStripMenuItem.Click += new System.EventHandler(this.OnAlarmMask);
            //
            // inputToolStripMenuItem
            //
            this.inputToolStripMenuItem.Name = "inputToolStripMenuItem";
            this.inputToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.inputToolStripMenuItem.Text = "Input";
            this.inputToolStripMenuItem.Click += new System.EventHandler(this.OnAuxInputConfig);
            //
            // oCXOToolStripMenuItem
            //
            this.oCXOToolStripMenuItem.Name = "oCXOToolStripMenuItem";
            this.oCXOToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.oCXOToolStripMenuItem.Text = "OCXO";
            this.oCXOToolStripMenuItem.Click += new System.EventHandler(this.OnOCXO);
            //
            // toolStripMenuItem2
            //
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(158, 6);
            //
            // factoryRestartToolStripMenuItem
            //
            this.factoryRestartToolStripMenuItem.Name = "factoryRestartToolStripMenuItem";
            this.factoryRestartToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.factoryRestartToolStripMenuItem.Text = "Factory Restart";
            this.factoryRestartToolStripMenuItem.Click += new System.EventHandler(this.OnFactoryRestart);
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(158, 6);
            //
            // baudRateToolStripMenuItem
            //
            this.baudRateToolStripMenuItem.Name = "baudRateToolStripMenuItem";
            this.baudRateToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.baudRateToolStripMenuItem.Text = "Baud Rate";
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
            this.alarmsAndEventsToolStripMenuItem.Click += new System.EventHandler(this.OnAlarmsAndEvents);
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
            this.labelInput.Location = new System.Drawing.Point(99, 91);
            this.labelInput.Name = "labelInput";
            this.labelInput.Size = new System.Drawing.Size(10, 13);
            this.labelInput.TabIndex = 18;
            this.labelInput.Text = "-";
            //
            // labelOutput1
            //
            this.labelOutput1.AutoSize = true;
            this.labelOutput1.Location = new System.Drawing.Point(513, 91);
            this.labelOutput1.Name = "labelOutput1";
            this.labelOutput1.Size = new System.Drawing.Size(10, 13);
            this.labelOutput1.TabIndex = 19;
            this.labelOutput1.Text = "-";
            //
            // statusStrip
            //
            this.statusStrip.Location = new System.Drawing.Point(0, 395);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(610, 22);
            this.statusStrip.TabIndex = 20;
            this.statusStrip.Text = "statusStrip1";
            //
            // ngGroup2
            //
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(12, 286);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(141, 97);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.eNormal;
            this.ngGroup2.TabIndex = 34;
            this.ngGroup2.Text = "Alarms";
            //
            // ngGroup1
            //
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(171, 286);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(427, 97);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CYMETRA.CtrlState.eNormal;
            this.ngGroup1.TabIndex = 35;
            this.ngGroup1.Text = "Date / Time";
            //
            // panelAlarms
            //
            this.panelAlarms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.panelAlarms.Controls.Add(this.labelNbAlarmLog);
            this.panelAlarms.Controls.Add(this.labelNbActiveAlarms);
            this.panelAlarms.Controls.Add(this.label15);
            this.panelAlarms.Controls.Add(this.label14);
            this.panelAlarms.Controls.Add(this.label13);
            this.panelAlarms.Location = new System.Drawing.Point(16, 308);
            this.panelAlarms.Name = "panelAlarms";
            this.panelAlarms.Size = new System.Drawing.Size(132, 71);
            this.panelAlarms.TabIndex = 49;
            this.panelAlarms.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintAlarms);
            //
            // labelNbAlarmLog
            //
            this.labelNbAlarmLog.AutoSize = true;
            this.labelNbAlarmLog.Location = new System.Drawing.Point(61, 53);
            this.labelNbAlarmLog.Name = "labelNbAlarmLog";
            this.labelNbAlarmLog.Size = new System.Drawing.Size(13, 13);
            this.labelNbAlarmLog.TabIndex = 11;
            this.labelNbAlarmLog.Text = "0";
            //
            // labelNbActiveAlarms
            //
            this.labelNbActiveAlarms.AutoSize = true;
            this.labelNbActiveAlarms.Location = new System.Drawing.Point(61, 30);
            this.labelNbActiveAlarms.Name = "labelNbActiveAlarms";
            this.labelNbActiveAlarms.Size = new System.Drawing.Size(13, 13);
            this.labelNbActiveAlarms.TabIndex = 10;
            this.labelNbActiveAlarms.Text = "0";
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 53);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(31, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "Log :";
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 30);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(43, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Active :";
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 4);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(34, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "LED :";
            //
            // panel1
            //
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.panel1.Controls.Add(this.labelDate);
            this.panel1.Location = new System.Drawing.Point(175, 308);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(420, 71);
            this.panel1.TabIndex = 50;
            //
            // labelDate
            //
            this.labelDate.AutoSize = true;
            this.labelDate.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labelDate.Location = new System.Drawing.Point(28, 29);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(10, 13);
            this.labelDate.TabIndex = 3;
            this.labelDate.Text = "-";
            //
            // Logical5130Form
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.ClientSize = new System.Drawing.Size(610, 417);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelAlarms);
            this.Controls.Add(this.ngGroup1);
            this.Controls.Add(this.ngGroup2);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.labelOutput1);
            this.Controls.Add(this.labelInput);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Logical5130Form";
            this.Text = "Logical View of 5130 Family";
            this.Load += new System.EventHandler(this.OnLoad);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelAlarms.ResumeLayout(false);
            this.panelAlarms.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
