/*
 * Shows a live logical view of a 4500-family device read through the mib model: a tracking block,
 * one GPS input line, the outputs, and panels for alarms, time, automatic squelch and ATDC. The
 * constructor loads images and caches marshalling delegates. OnLoad fills the labels, subscribes
 * to four model notifications and starts a one-second timer, and it does none of this when mib is
 * null. Timer ticks advance the LED blink phase and the date. Model notifications re-post
 * themselves onto the UI thread with BeginInvoke before touching controls. OnClosing stops the
 * timer, unsubscribes the same four handlers and closes every child window opened through
 * ListWindow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CYMETRA;
using System.Globalization;


namespace Logical4500Family
{
    /// <summary>
    /// Holds the parent client and the mib for its whole life. Drawing uses static brushes, pens
    /// and a font shared by every instance, while LED colour and blink phase are kept per instance.
    /// </summary>
    public class Logical4500NoGPSForm : AdvForm
    {
        /// <summary>
        /// Form-relative point where the HBSQ context menu opens. OnMouseUpHBSQ rebuilds it on each
        /// right click from the click offset plus the sender's Location.
        /// </summary>
        private Point mousePoint = new Point(0, 0);

        /// <summary>
        /// Stores parent and mib without checking them. OnLoad and OnPaint test mib for null, and
        /// the menu handlers and OnClosed test parent.
        /// </summary>
        public Logical4500NoGPSForm(ICMClientBase parent, IGPS4500Mib mib, IDebugLog debugLog)
            : base(debugLog)
        {
            // Must run first, because every line below sets properties on controls that
            // InitializeComponent creates.
            InitializeComponent();
            this.parent = parent;
            this.mib = mib;

            // Led
            actualBrushOfLed = blackBrush;

            // Create the list of window
            listWindow = new ListWindow(4);

            // Get inputs and outputs images
            imgInput = new Image[7];
            // DrawGPSInput uses input icons 0 to 3: 0 for operational, 1 for initializing, 3 for
            // failed, and 2 for any other state.
            for (int i = 0; i < 7; i++)
            {
                imgInput[i] = CMResourcesClass.GetInput(i);
            }
            // DrawOutputs maps output icon 0 to active, 1 to failed, and 2 to inactive or any
            // other state.
            imgOutput = new Image[3];
            for (int i = 0; i < 3; i++)
            {
                imgOutput[i] = CMResourcesClass.GetOutput(i);
            }
            // Only tracking image 0 is drawn. Its width and height size the grey block and place
            // the start of the line toward the outputs.
            imgTracking = new Image[2];
            imgAntenna = new Image[2];
            for (int i = 0; i < 2; i++)
            {
                imgTracking[i] = CMResourcesClass.GetTracking(i);
                imgAntenna[i] = CMResourcesClass.GetAntenna(i);
            }

            // Rectangle of Di / Do
            rectOfLed = new Rectangle(55, 5, 14, 14);

            // Create the various delegate for property, trap and alarm
            dHBSQChanged = new DelHBSQChanged(HBSQChanged);
            // Each handler passes its cached delegate to BeginInvoke when it is called off the UI
            // thread, so the same method runs again on the form's thread with the same arguments.
            dHistoryChanged = new DelHistoryChanged(HistoryChanged);
            dUpdateUTCOffset = new DelUpdateUTCOffset(UpdateUTCOffset);
            dUpdateATDC = new DelUpdateATDC(UpdateATDC);
            dUpdateView = new DelUpdateView(UpdateView);

            //
            // LOOK & FEEL
            //
            panelAlarms.BackColor = Color.FromArgb(180, 197, 207);
            // This is the same colour as LightGrayBrush, so these panels and labels match the grey
            // block painted behind the tracking image.
            panelTimeDate.BackColor = Color.FromArgb(180, 197, 207);
            panelAutomaticSquelch.BackColor = Color.FromArgb(180, 197, 207);
            panelATDCStatus.BackColor = Color.FromArgb(180, 197, 207);
            labelDate.BackColor = Color.FromArgb(180, 197, 207);
            label2.BackColor = Color.FromArgb(180, 197, 207);
            label5.BackColor = Color.FromArgb(180, 197, 207);
            label6.BackColor = Color.FromArgb(180, 197, 207);
            labelHBSQ.BackColor = Color.FromArgb(180, 197, 207);
            labelRemainingHBSQ.BackColor = Color.FromArgb(180, 197, 207);
            labelATDCAckFailedText.BackColor = Color.FromArgb(180, 197, 207);
            labelATDCNbAckFailed.BackColor = Color.FromArgb(180, 197, 207);
            labelATDCRemBeforeValid.BackColor = Color.FromArgb(180, 197, 207);
            labelATDCStatus.BackColor = Color.FromArgb(180, 197, 207);
            labelATDCStatusText.BackColor = Color.FromArgb(180, 197, 207);
            // The menu and status strips use a darker shade than the panels.
            menuStrip1.BackColor = Color.FromArgb(120, 156, 176);
            statusStrip.BackColor = Color.FromArgb(120, 156, 176);

            // DoubleBuffered
            DoubleBuffered = true;
            // AsmName is a member inherited from AdvForm. It receives the simple name of the
            // assembly that holds this form.
            AsmName = Assembly.GetExecutingAssembly().GetName().Name;
        }

        /// <summary>
        /// Runs on the form's Load event. With a null mib it returns at once: no handlers are
        /// added, labels keep their designer text, and the timer never starts, so OnTimer, which
        /// dereferences mib, never runs.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            if (mib == null)
            {
                return;
            }

            // Supported functionalities of the model (management of menu item)
            baudRateToolStripMenuItem.Enabled  = false;


            // Position and sizes of Inputs and Outputs
            rectGPS = new Rectangle(80, 100, 200, 18);

            // Phase 0 means the next blink tick in RefreshLed shows the coloured brush.
            indexOfLedState = 0;

            // Add change event handler
            mib.Model.AlarmHistory.HistoryChanged += new HistoryChangedEventHandler(HistoryChanged);
            // OnClosing removes each of these four subscriptions, using new delegates for the same
            // methods.
            mib.Model.OCX.AddHBSQChangedEventHandler(new HBSQChangedEventHandler(HBSQChanged));
            mib.Model.GPS.AddUTCOffsetChangedEventHandler(new UTCOffsetChangedEventHandler(UTCOffsetChanged));
            mib.AddUpdateViewEventHandler(new UpdateViewEventHandler(UpdateView));

            //
            // HISTORY
            //
            labelNbActiveAlarms.Text = mib.Model.AlarmHistory.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
            // Counts use the invariant culture, so they are never grouped or localised.
            labelNbAlarmLog.Text = mib.Model.AlarmHistory.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);

            //
            // HBSQ
            //
            int hbsq = mib.Model.OCX.HBSQ;
            int remainingHbsq = mib.Model.OCX.RemainingHBSQ;

            // An HBSQ of 0 reads as "Disabled". Any other value is shown in minutes, so 30 gives
            // "30 min". HBSQChanged applies the same rule to later updates.
            if (hbsq == 0)
            {
                labelHBSQ.Text = "Disabled";
            }
            else
            {
                labelHBSQ.Text = hbsq.ToString(CultureInfo.InvariantCulture) + " min";
            }

            // The remaining HBSQ time is shown only while the oscillator is in HoldOver. In every
            // other mode the label reads "-".
            if (mib.Model.OCX.OperatingMode == eOperatingMode.HoldOver)
            {
                labelRemainingHBSQ.Text = remainingHbsq.ToString(CultureInfo.InvariantCulture) + " min";
            }
            else
            {
                labelRemainingHBSQ.Text = "-";
            }

            //
            // Output signal type
            //
            int nbOutputSignal = mib.Model.InOut.NbOutput;
            // One slot per output. Each starts as an empty string, so an output whose type cannot
            // be read, or whose type is not one of the three cases, shows a blank label.
            string[] signalType = new string[nbOutputSignal];
            eOutputSignalType outputSignalType;
            for (int i = 0; i < nbOutputSignal; i++)
            {
                signalType[i] = "";

                // Output numbers in the model start at 1, so array slot i reads output i + 1.
                if (mib.Model.InOut.GetOutputSignalType(i + 1, out outputSignalType) == true)
                {
                    switch (outputSignalType)
                    {
                        case eOutputSignalType.Sine10M:
                            signalType[i] = "10 MHz (Sinus)";
                            break;
                        case eOutputSignalType.LVCmos10M:
                            signalType[i] = "10 MHz (LVCMOS)";
                            break;
                        case eOutputSignalType.LVCmos1PPS:
                            signalType[i] = "1 PPS";
                            break;
                    }
                }
            }
            // Only the first three slots are shown, in labels 1 to 3.
            labelOutput1Type.Text = signalType[0];
            labelOutput2Type.Text = signalType[1];
            labelOutput3Type.Text = signalType[2];

            //
            // UTC Offset
            //
            {
                // The sign comes from the UTCOffsetPositive flag, not from the numbers. For
                // example, positive with hour 5 and minute 30 gives "+ 5 hr 30 min".
                // InitializeComponent hides this label and its caption, so the text is kept
                // current but not displayed.
                int utcOffsetHour = mib.Model.GPS.UTCOffsetHour;
                int utcOffsetMinute = mib.Model.GPS.UTCOffsetMinute;

                if (mib.Model.GPS.UTCOffsetPositive)
                {
                    labelUTCOffset.Text = Utilities.Format("+ {0} hr {1} min", utcOffsetHour, utcOffsetMinute);
                }
                else
                {
                    labelUTCOffset.Text = Utilities.Format("- {0} hr {1} min", utcOffsetHour, utcOffsetMinute);
                }
            }

            DateTime dateTime;
            bool valid;
            mib.Model.GPS.GetDateTime(out dateTime, out valid);
            // The date is formatted with the current culture. OnTimer rewrites it each second
            // while communication is OK.
            labelDate.Text = dateTime.ToString();

            // ATDC availablity
            List<String> mibSupportedFunctionalities = mib.GetMibSupportedFunctionalities();
            // ATDC counts as available only when the mib's supported list contains "ATDC". A null
            // list counts as not supported. The ATDCAvailable result decides whether UpdateView
            // calls UpdateATDC.
            if (mibSupportedFunctionalities != null && mibSupportedFunctionalities.Contains("ATDC"))
            {
                ATDCAvailable = true;
                // Only factory users see the failed-acknowledge caption and count. UpdateATDC
                // hides them again on every call for other user modes.
                if (mib.UserMode != eUserMode.Factory)
                {
                    labelATDCNbAckFailed.Visible = false;
                    labelATDCAckFailedText.Visible = false;
                }
                // OnLoad runs on the UI thread, so this call takes the direct branch and fills the
                // ATDC labels immediately.
                UpdateATDC();
            }
            else
            {
                // Without ATDC, the panel is greyed, the remaining-time and ack-failed fields are
                // hidden, and the status is fixed to "Not Available". UpdateView then never calls
                // UpdateATDC.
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

            //
            // Add the serial no. into form title
            //
            if (parent.DisplaySerialNumber)
            {
                // The name list and the value list are read as parallel lists. The position of
                // "Serial Number" among the names picks the value at the same position. A match
                // with an empty value leaves the title unchanged, and the loop stops at the first
                // match.
                List<String> inventoryInfoNames = mib.Model.Inventory.GetListOfInfoName();
                for (int index = 0; index < inventoryInfoNames.Count; index++)
                {
                    if (inventoryInfoNames[index] == "Serial Number")
                    {
                        List<String> inventoryInfos = mib.Model.Inventory.GetListOfInfo();
                        if (!String.IsNullOrEmpty(inventoryInfos[index]))
                        {
                            Text = Text + String.Format(" - SN {0}", inventoryInfos[index]);
                        }
                        break;
                    }
                }
            }

            // DisplaySerialNumber is an inherited member and receives the parent and the mib.
            DisplaySerialNumber(parent, mib);

            // Refresh led
            RefreshLed();

            // Start timer
            timer.Start();
        }

        /// <summary>
        /// Refresh led information.
        /// </summary>
        private void RefreshLed()
        {
            // Reads LED 0 and only chooses a brush; OnTimer's panelAlarms.Invalidate makes the
            // change visible. Blink modes flip indexOfLedState on each call. With the timer at
            // 1000 ms, a blink shows one second coloured and one second black.
            eLedState actualLedState = mib.Model.GetLedState(0);

            switch (actualLedState)
            {
                // Green, orange and red blink modes alternate between their colour and black.
                case eLedState.GreenBlinkmode:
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
                case eLedState.OrangeBlinkmode:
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
                case eLedState.RedBlinkmode:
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
                // Fixed states leave indexOfLedState unchanged. A later switch to a blink mode
                // therefore starts from whatever phase was left.
                case eLedState.GreenFixed:
                    actualBrushOfLed = greenYellowBrush;
                    break;
                case eLedState.Off:
                    actualBrushOfLed = blackBrush;
                    break;
                case eLedState.OrangeFixed:
                    actualBrushOfLed = orangeBrush;
                    break;
                case eLedState.RedFixed:
                    actualBrushOfLed = redBrush;
                    break;
                // Red-green blinking alternates red with green instead of with black.
                case eLedState.RedGreenBlinkmode:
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
                // Any LED state not listed above paints the LED white.
                default:
                    actualBrushOfLed = whiteBrush;
                    break;
            }
        }

        /// <summary>
        /// The components container holds the timer, so disposing it also disposes the timer.
        /// Static brushes and pens are shared and are not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tells the parent this plugin window has closed. Without a parent, it only logs the
        /// current stack trace.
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
        /// Draws the whole scene into an off-screen buffer the size of DisplayRectangle and copies
        /// it to the screen in one step, which avoids flicker. The buffer is allocated and disposed
        /// on every paint.
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            // Double buffered
            BufferedGraphics myBuffer = BufferedGraphicsManager.Current.Allocate(e.Graphics, DisplayRectangle);
            // BackBrush matches the form's BackColor, so areas with no drawing look like the plain
            // form.
            myBuffer.Graphics.FillRectangle(BackBrush, DisplayRectangle);
            Graphics dc = myBuffer.Graphics;

            if (mib != null)
            {
                // The tracking block is drawn before the outputs. DrawOutputs then starts its
                // connecting line at the block image's right edge, x = 280 + image width.
                DrawTrackingSystem(dc);
                DrawGPSInput(dc);
                DrawOutputs(dc);
            }

            myBuffer.Render(e.Graphics);
            myBuffer.Dispose();
        }

        /// <summary>
        /// The tracking image is placed at (280, 90). The grey block starts 20 left and 40 above it
        /// and is 40 wider and 60 taller. For example, a 100×80 image gives a block at (260, 50) of
        /// size 140×140, with the mode text at (265, 55) above the image.
        /// </summary>
        protected void DrawTrackingSystem(Graphics dc)
        {
            int xCentreBloc, yCentreBloc;

            xCentreBloc = 280;
            yCentreBloc = 90;

            Point pointPanel = new Point();
            pointPanel.X = xCentreBloc - 20;
            pointPanel.Y = yCentreBloc - 40;

            Size size = new Size();
            size.Height = imgTracking[0].Height + 60;
            size.Width = imgTracking[0].Width + 40;

            Rectangle rect = new Rectangle(pointPanel, size);
            dc.FillRectangle(LightGrayBrush, rect);

            Point point = new Point(xCentreBloc, yCentreBloc);
            dc.DrawImage(imgTracking[0], point.X, point.Y, imgTracking[0].Width, imgTracking[0].Height);

            eOperatingMode actualOperatingMode = mib.Model.OCX.OperatingMode;
            SolidBrush brushOfText;
            String textOfBrush;
            // Tracked and Tracked Fast are drawn in green. Init, Warm Up, Holdover and Squelched
            // are drawn in red. Any other mode shows "?" in white.
            switch (actualOperatingMode)
            {
                case eOperatingMode.Init:
                    textOfBrush = "Init";
                    brushOfText = redBrush;
                    break;
                case eOperatingMode.WarmUp:
                    textOfBrush = "Warm Up";
                    brushOfText = redBrush;
                    break;
                case eOperatingMode.HoldOver:
                    textOfBrush = "Holdover";
                    brushOfText = redBrush;
                    break;
                case eOperatingMode.TrackedFast:
                    textOfBrush = "Tracked Fast";
                    brushOfText = greenYellowBrush;
                    break;
                case eOperatingMode.Tracked:
                    textOfBrush = "Tracked";
                    brushOfText = greenYellowBrush;
                    break;
                case eOperatingMode.Squelched:
                    textOfBrush = "Squelched";
                    brushOfText = redBrush;
                    break;
                default:
                    textOfBrush = "?";
                    brushOfText = whiteBrush;
                    break;
            }

            point.X = pointPanel.X + 5;
            point.Y = pointPanel.Y + 5;
            dc.DrawString(textOfBrush, Arial12Font, brushOfText, point);
        }
        /// <summary>
        /// Reads the state of input 1. It draws a line along the vertical middle of rectGPS, then
        /// an 18×18 icon at its top-left corner. With rectGPS at (80, 100, 200, 18), the line runs
        /// from x 80 to 280 at y 109, ending where the tracking image starts.
        /// </summary>
        protected void DrawGPSInput(Graphics dc)
        {
            Pen myPen;
            eInputOpState actualInputGpsOpState;

            // The method's return value is not checked. The switch uses whatever state comes back
            // through the out parameter.
            mib.Model.InOut.GetInputOpState(1, out actualInputGpsOpState);
            switch (actualInputGpsOpState)
            {
                case eInputOpState.Operational:
                    myPen = greenYellowPen;
                    dc.DrawLine(myPen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
                    dc.DrawImage(imgInput[0], rectGPS.Left, rectGPS.Top, 18, 18);
                    break;
                case eInputOpState.Initializing:
                    myPen = bluePen;
                    dc.DrawLine(myPen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
                    dc.DrawImage(imgInput[1], rectGPS.Left, rectGPS.Top, 18, 18);
                    break;
                case eInputOpState.Failed:
                    myPen = redPen;
                    dc.DrawLine(myPen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
                    dc.DrawImage(imgInput[3], rectGPS.Left, rectGPS.Top, 18, 18);
                    break;
                default:
                    myPen = whitePen;
                    dc.DrawLine(myPen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
                    dc.DrawImage(imgInput[2], rectGPS.Left, rectGPS.Top, 18, 18);
                    break;
            }
        }
        /// <summary>
        /// Output n (counted from 0) is drawn 30 pixels lower than output n−1. Its line runs at y =
        /// imgOutput[0].Height/2 + 72 + 30n from x 450 to 580, and its icon sits at (480, 72 +
        /// 30n). For example, an 18-pixel-high image gives lines at y 81, 111 and 141 for three
        /// outputs.
        /// </summary>
        protected void DrawOutputs(Graphics dc)
        {
            int nbOutput = mib.Model.InOut.NbOutput;
            eOutputState actualOutputState;
            Pen OutLinePen = greenYellowPen;
            int offsetY = 72;
            int positionY = imgOutput[0].Height / 2 + offsetY;
            int positionX = 450;
            int positionImgX = 480;
            int offsetPositionImgY = 30;
            
            for (int numOut = 0; numOut < nbOutput; numOut++)
            {
                // Outputs are numbered from 1 in the model, as in OnLoad.
                mib.Model.InOut.GetOutputState(numOut + 1, out actualOutputState);

                Image imgToDraw;
                switch (actualOutputState)
                {
                    case eOutputState.Inactive:
                    default: // En cas de probleme de communication ou l'equipement ne gere pas le demandé 
                        // Inactive and any other returned state share the white pen and icon 2.
                        OutLinePen = whitePen;
                        imgToDraw = imgOutput[2];
                        break;
                    case eOutputState.Active:
                        OutLinePen = greenYellowPen;
                        imgToDraw = imgOutput[0];
                        break;
                    case eOutputState.Failed:
                        OutLinePen = redPen;
                        imgToDraw = imgOutput[1];
                        break;
                }

                dc.DrawLine(OutLinePen, positionX, positionY + numOut * offsetPositionImgY, 580, positionY + numOut * offsetPositionImgY);
                dc.DrawImage(imgToDraw, positionImgX, offsetY + numOut * offsetPositionImgY, imgToDraw.Width, imgToDraw.Height);
            }
            // Both connecting lines use OutLinePen as left by the last loop pass, so their colour
            // follows the last output's state. With no outputs, the pen stays green.
            dc.DrawLine(OutLinePen, 280 + imgTracking[0].Width, 109, 480, 109);
            // A vertical line at x 450 runs from y 79 (109 − 30) to 109 + (nbOutput − 2) × 30.
            // With three outputs, that is 79 to 139.
            dc.DrawLine(OutLinePen, positionX, 109 + (nbOutput - 2) * offsetPositionImgY, positionX, 109 - offsetPositionImgY);
        }
        /// <summary>
        /// Runs on FormClosing. The timer is stopped before the mib subscriptions are removed.
        /// ListWindow.CloseAllWindow then closes the child windows opened through the menu
        /// handlers.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            timer.Stop();

            if (mib != null)
            {
                // Remove events
                mib.Model.AlarmHistory.HistoryChanged -= new HistoryChangedEventHandler(HistoryChanged);
                mib.Model.OCX.RemoveHBSQChangedEventHandler(new HBSQChangedEventHandler(HBSQChanged));
                mib.Model.GPS.RemoveUTCOffsetChangedEventHandler(new UTCOffsetChangedEventHandler(UTCOffsetChanged));
                mib.RemoveUpdateViewEventHandler(new UpdateViewEventHandler(UpdateView));
            }

            ListWindow.CloseAllWindow();
        }

        /// <summary>
        /// Builds the same "+/- h hr m min" text as OnLoad, taking the sign, hour and minute from
        /// the event arguments instead of re-reading the model.
        /// </summary>
        private void UTCOffsetChanged(object sender, UtcEventArgs e)
        {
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
        /// Runs every 1000 ms on the UI thread. The date is refreshed only when IsCommunicationOK
        /// returns true; otherwise labelDate keeps its last value.
        /// </summary>
        private void OnTimer(object sender, EventArgs e)
        {
            RefreshLed();

            if (mib.IsCommunicationOK())
            {
                // Refresh date/time information
                DateTime dt;
                bool valid;
                mib.Model.GPS.GetDateTime(out dt, out valid);
                labelDate.Text = dt.ToString();
            }

            // Only invaliate panel alarm itself
            panelAlarms.Invalidate();
        }

        /// <summary>
        /// The LED is drawn straight onto the alarm panel's own Graphics. rectOfLed (55, 5, 14, 14)
        /// puts it beside the "LED :" caption.
        /// </summary>
        private void OnPaintAlarms(object sender, PaintEventArgs e)
        {
            Graphics dc = e.Graphics;
            DrawLedState(dc);
        }

        protected void DrawLedState(Graphics dc)
        {
            dc.FillEllipse(actualBrushOfLed, rectOfLed);
            // A one-pixel black outline keeps the LED visible when it is filled black.
            dc.DrawEllipse(thinBlackPen, rectOfLed);
        }

        /// <summary>
        /// Handles right clicks on every automatic-squelch control wired to this handler. The click
        /// offset is turned into form coordinates by adding the sender's Location; those controls
        /// are added directly to the form, so Location is form-relative. A new one-item menu is
        /// built on each click.
        /// </summary>
        private void OnMouseUpHBSQ(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Control panel = sender as Control;
                mousePoint.X = e.X + panel.Location.X;
                mousePoint.Y = e.Y + panel.Location.Y;

                ToolStripMenuItem[] list = new ToolStripMenuItem[]
                {
                    new ToolStripMenuItem("HBSQ", null, new EventHandler(OnHBSQ))
                };

                ContextMenuStrip sub = new ContextMenuStrip();
                sub.Items.AddRange(list);
                sub.Show(this, mousePoint);
            }
        }

        /// <summary>
        /// Keeps one details window per key. The first call creates a GPSDetails window on tab 1
        /// and registers it; later calls reuse the window and switch it back to tab 1.
        /// </summary>
        protected void OnPLLFilter(object sender, EventArgs e)
        {
            // The enum's hash code serves as the integer key for ListWindow lookups.
            int WINDOW_GPS_DETAILS_KEY = eWindow4500Key.GPS_DETAILS_KEY.GetHashCode();
            Form form = ListWindow.GetForm(WINDOW_GPS_DETAILS_KEY);
            if (form == null)
            {
                form = new GPSDetails("PLL Filter", mib, 1);
                ListWindow.AddForm(form, WINDOW_GPS_DETAILS_KEY);
            }
            else
            {
                (form as GPSDetails).SetTabPage(1);
            }

            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Single-instance pattern: the window is created and registered on first use, and later
        /// calls just bring the existing window forward.
        /// </summary>
        protected void OnAlarmMask(object sender, EventArgs e)
        {
            int WINDOW_ALARM_MASK_KEY = eWindow4500NoGPSKey.ALARM_MASK_KEY.GetHashCode();
            Form form = ListWindow.GetForm(WINDOW_ALARM_MASK_KEY);
            if (form == null)
            {
                form = new AlarmMaskDetailsNoGPS(mib);
                ListWindow.AddForm(form, WINDOW_ALARM_MASK_KEY);
            }

            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Used by both the Configuration menu and the HBSQ context menu, so both paths reach the
        /// same single window.
        /// </summary>
        protected void OnHBSQ(object sender, EventArgs e)
        {
            int WINDOW_HBSQ_KEY = eWindow4500NoGPSKey.HBSQ_KEY.GetHashCode();
            Form form = ListWindow.GetForm(WINDOW_HBSQ_KEY);
            if (form == null)
            {
                form = new HBSQDetails(mib);
                ListWindow.AddForm(form, WINDOW_HBSQ_KEY);
            }

            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Opening the alarm and event view is left to the parent. Without a parent, the call is
        /// only logged.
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
        /// Same forwarding as OnAlarmsAndEvents, for the inventory view.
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
        #region Windows Form Designer generated code
        /// <summary>
        /// Each delegate type matches its handler's signature, so BeginInvoke can pass the original
        /// arguments unchanged.
        /// </summary>
        private delegate void DelHBSQChanged(object sender, HbsqEventArgs e);
        private delegate void DelHistoryChanged(object sender, EventArgs e);
        private delegate void DelUpdateATDC();
        private delegate void DelUpdateUTCOffset();
        private delegate void DelUpdateView(object sender, EventArgs e);

        /// <summary>
        /// Exposes the per-form window list, created with 4 in the constructor. Every child-window
        /// handler and OnClosing go through it.
        /// </summary>
        protected CYMETRA.IListWindow ListWindow
        {
            get
            {
                return listWindow;
            }
        }

        /// <summary>
        /// Off the UI thread, the call re-posts itself with BeginInvoke and returns without
        /// waiting. On the UI thread, both HBSQ values come from the event arguments, while the
        /// HoldOver check reads the model's current mode.
        /// </summary>
        private void HBSQChanged(object sender, HbsqEventArgs e)
        {
            if (labelHBSQ.InvokeRequired)
            {
                BeginInvoke(dHBSQChanged, new object[] { sender, e });
            }
            else
            {
                if (e.Hbsq == 0)
                {
                    labelHBSQ.Text = "Disabled";
                }
                else
                {
                    labelHBSQ.Text = e.Hbsq.ToString(CultureInfo.InvariantCulture) + " min";
                }

                if (mib.Model.OCX.OperatingMode == eOperatingMode.HoldOver)
                {
                    labelRemainingHBSQ.Text = e.RemainingHbsq.ToString(CultureInfo.InvariantCulture) + " min";
                }
                else
                {
                    labelRemainingHBSQ.Text = "-";
                }
            }
        }

        /// <summary>
        /// The event carries no counts, so the UI-thread branch re-reads both totals from the
        /// model's alarm history.
        /// </summary>
        private void HistoryChanged(object sender, EventArgs e)
        {
            if (labelNbActiveAlarms.InvokeRequired)
            {
                BeginInvoke(dHistoryChanged, new object[] { sender, e });
            }
            else
            {
                IAlarmHistory alarmHistory = mib.Model.AlarmHistory;

                labelNbActiveAlarms.Text = alarmHistory.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
                labelNbAlarmLog.Text = alarmHistory.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Reads status, remaining seconds and failed-acknowledge count in one call. Factory mode
        /// shows the count only in AcquisitionFailed, and the caption in Acquiring and
        /// AcquisitionFailed. Other user modes only tell Ready from Not Ready. For example,
        /// NotReady with 45 seconds shows "Not Ready" and "45 sec" in both modes.
        /// </summary>
        protected void UpdateATDC()
        {
            if (labelATDCStatus.InvokeRequired)
            {
                BeginInvoke(dUpdateATDC);
            }
            else
            {
                eATDCStatus atdcStatus;
                int atdcRemainingSeconds;
                int atdcAckFailedAttemptCount;
                mib.Model.ATDC.GetATDCStatus(out atdcStatus, out atdcRemainingSeconds, out atdcAckFailedAttemptCount);

                if (mib.UserMode == eUserMode.Factory)
                {
                    switch (atdcStatus)
                    {
                        case eATDCStatus.Ready:
                            labelATDCStatus.Text = "Ready";
                            labelATDCRemBeforeValid.Text = "-";
                            labelATDCNbAckFailed.Text = "-";
                            labelATDCAckFailedText.Visible = false;
                            labelATDCNbAckFailed.Visible = false;
                            break;
                        case eATDCStatus.NotReady:
                            labelATDCStatus.Text = "Not Ready";
                            labelATDCRemBeforeValid.Text = atdcRemainingSeconds.ToString(CultureInfo.InvariantCulture) + " sec";
                            labelATDCNbAckFailed.Text = "-";
                            labelATDCAckFailedText.Visible = false;
                            labelATDCNbAckFailed.Visible = false;
                            break;
                        case eATDCStatus.Acquiring:
                            labelATDCStatus.Text = "Acq in Progress";
                            labelATDCRemBeforeValid.Text = "-";
                            labelATDCNbAckFailed.Text = "-";
                            labelATDCAckFailedText.Visible = true;
                            labelATDCNbAckFailed.Visible = true;
                            break;
                        case eATDCStatus.AcquisitionFailed:
                            labelATDCStatus.Text = "Acq Failed";
                            labelATDCRemBeforeValid.Text = "-";
                            labelATDCNbAckFailed.Text = atdcAckFailedAttemptCount.ToString(CultureInfo.InvariantCulture);
                            labelATDCAckFailedText.Visible = true;
                            labelATDCNbAckFailed.Visible = true;
                            break;
                        case eATDCStatus.NotInitialized:
                            labelATDCStatus.Text = "Not Initialized";
                            labelATDCRemBeforeValid.Text = "-";
                            labelATDCNbAckFailed.Text = "-";
                            labelATDCAckFailedText.Visible = false;
                            labelATDCNbAckFailed.Visible = false;
                            break;
                        default:
                            labelATDCStatus.Text = "-";
                            labelATDCRemBeforeValid.Text = "-";
                            labelATDCNbAckFailed.Text = "-";
                            labelATDCAckFailedText.Visible = false;
                            labelATDCNbAckFailed.Visible = false;
                            break;
                    }
                }
                else
                {
                    switch (atdcStatus)
                    {
                        case eATDCStatus.Ready:
                            labelATDCStatus.Text = "Ready";
                            labelATDCRemBeforeValid.Text = "-";
                            break;
                        case eATDCStatus.NotReady:
                            labelATDCStatus.Text = "Not Ready";
                            labelATDCRemBeforeValid.Text = atdcRemainingSeconds.ToString(CultureInfo.InvariantCulture) + " sec";
                            break;
                        // For non-factory users, every status other than Ready, including
                        // Acquiring and AcquisitionFailed, is shown as "Not Ready" with no
                        // remaining time.
                        default:
                            labelATDCStatus.Text = "Not Ready";
                            labelATDCRemBeforeValid.Text = "-";
                            break;
                    }
                    labelATDCAckFailedText.Visible = false;
                    labelATDCNbAckFailed.Visible = false;
                }
            }
        }

        /// <summary>
        /// Re-reads sign, hour and minute from the model. UpdateView calls this on each view
        /// update.
        /// </summary>
        protected void UpdateUTCOffset()
        {
            if (labelUTCOffset.InvokeRequired)
            {
                BeginInvoke(dUpdateUTCOffset);
            }
            else
            {
                bool sign = mib.Model.GPS.UTCOffsetPositive;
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
        }

        /// <summary>
        /// Refreshes an open GPSDetails window, the UTC offset, and ATDC when available, then
        /// invalidates the whole form so OnPaint redraws the tracking, input and output states.
        /// </summary>
        private void UpdateView(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(dUpdateView, new object[] { sender, e });
            }
            else
            {
                // Update existing GPS return loss chart
                int GPS_DETAILS_KEY = eWindow4500NoGPSKey.GPS_DETAILS_KEY.GetHashCode();
                // The cast gives null when no window is registered under the key, so no details
                // window is created here.
                GPSDetails gpsDetails = ListWindow.GetForm(GPS_DETAILS_KEY) as GPSDetails;
                if (gpsDetails != null)
                {
                    gpsDetails.UpdateForm();
                }

                UpdateUTCOffset();

                if (ATDCAvailable)
                {
                    UpdateATDC();
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Shared by every instance. Each form only chooses among these brushes, so one form's LED
        /// colour never changes another's.
        /// </summary>
        private static SolidBrush greenYellowBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(200)))), ((int)(((byte)(31))))));
        private static SolidBrush redBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(((int)(255)), ((int)(0)), ((int)(0))));
        private static SolidBrush whiteBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
        private static SolidBrush orangeBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Orange);
        private static SolidBrush blackBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

        private static Pen greenYellowPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(31, 200, 31), 2);
        private static Pen whitePen = new Pen(System.Drawing.Color.FromArgb(255, 255, 255), 2);
        private static Pen redPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, 0, 0), 2);
        private static Pen bluePen = new System.Drawing.Pen(System.Drawing.Color.LightBlue, 2);
        /// <summary>
        /// Outlines the LED circle in DrawLedState.
        /// </summary>
        private static Pen thinBlackPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(0, 0, 0), 1);


        /// <summary>
        /// Same colour as the form's BackColor, so the double buffer's background matches the form.
        /// </summary>
        private static SolidBrush BackBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(156, 186, 206));
        private static SolidBrush LightGrayBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(180, 197, 207));

        /// <summary>
        /// Used for the operating-mode text in the tracking block.
        /// </summary>
        private static Font Arial12Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);

        private ICMClientBase parent;
        private IGPS4500Mib mib;

        /// <summary>
        /// Kept per instance, so each open window has its own LED colour and blink phase.
        /// </summary>
        private SolidBrush actualBrushOfLed;
        /// <summary>
        /// Blink phase for RefreshLed, either 0 or 1. It starts at 0 in OnLoad.
        /// </summary>
        private int indexOfLedState;


        private Image[] imgInput;
        private Image[] imgOutput;
        private Image[] imgTracking;
        private Image[] imgAntenna;

        private IListWindow listWindow;
        /// <summary>
        /// LED position in the alarm panel's coordinates, not the form's.
        /// </summary>
        private Rectangle rectOfLed;
        private DelHBSQChanged dHBSQChanged;
        private DelHistoryChanged dHistoryChanged;
        private DelUpdateUTCOffset dUpdateUTCOffset;
        private DelUpdateATDC dUpdateATDC;
        private DelUpdateView dUpdateView;
        /// <summary>
        /// Set in OnLoad, which returns before this when mib is null. OnPaint draws the input only
        /// when mib is set.
        /// </summary>
        private Rectangle rectGPS;
        /// <summary>
        /// Set once in OnLoad from the mib's supported functionalities.
        /// </summary>
        private bool ATDCAvailable = false;

        /// <summary>
        /// Owns the timer, so Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelOutput4Type;
        private System.Windows.Forms.Label labelOutput3Type;
        private System.Windows.Forms.Label labelOutput2Type;
        private System.Windows.Forms.Label labelOutput1Type;
        private System.Windows.Forms.Label label20;
        private ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alarmMaskToolStripMenuItem;
        private ToolStripMenuItem hBSQToolStripMenuItem;
        private ToolStripMenuItem baudRateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alarmsAndEventsToolStripMenuItem;
        private ToolStripMenuItem inventoryToolStripMenuItem;
        private Timer timer;
        private NGGroup ngGroup2;
        private Panel panelAlarms;
        private Label labelNbAlarmLog;
        private Label labelNbActiveAlarms;
        private Label label15;
        private Label label14;
        private Label label13;
        private NGGroup ngGroup1;
        private Label labelUTCOffset;
        private Label labelDate;
        private Panel panelTimeDate;
        private Label label11;
        private NGGroup ngGroupAutomaticSquelch;
        private Label labelRemainingHBSQ;
        private Label labelHBSQ;
        private Label label6;
        private Label label5;
        private Panel panelAutomaticSquelch;
        private Label labelATDCNbAckFailed;
        private Label labelATDCAckFailedText;
        private Label labelATDCRemBeforeValid;
        private Panel panelATDCStatus;
        private Label label2;
        private Label labelATDCStatus;
        private Label labelATDCStatusText;
        private NGGroup ngGroup3;
        private StatusStrip statusStrip;
        private ToolStripMenuItem pLLFilterToolStripMenuItem;

        /// <summary>
        /// Creates the controls and wires the form's Load, Paint, FormClosing and FormClosed
        /// handlers. It also sets the timer's 1000 ms tick to OnTimer, hooks the menu clicks to
        /// their handlers, and attaches OnMouseUpHBSQ to every automatic-squelch control. Layout is
        /// suspended while controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelOutput4Type = new System.Windows.Forms.Label();
            this.labelOutput3Type = new System.Windows.Forms.Label();
            this.labelOutput2Type = new System.Windows.Forms.Label();
            this.labelOutput1Type = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmMaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hBSQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.baudRateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmsAndEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pLLFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.panelAlarms = new System.Windows.Forms.Panel();
            this.labelNbAlarmLog = new System.Windows.Forms.Label();
            this.labelNbActiveAlarms = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.ngGroup1 = new CYMETRA.NGGroup();
            this.labelUTCOffset = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.panelTimeDate = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.ngGroupAutomaticSquelch = new CYMETRA.NGGroup();
            this.labelRemainingHBSQ = new System.Windows.Forms.Label();
            this.labelHBSQ = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panelAutomaticSquelch = new System.Windows.Forms.Panel();
            this.labelATDCNbAckFailed = new System.Windows.Forms.Label();
            this.labelATDCAckFailedText = new System.Windows.Forms.Label();
            this.labelATDCRemBeforeValid = new System.Windows.Forms.Label();
            this.panelATDCStatus = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.labelATDCStatus = new System.Windows.Forms.Label();
            this.labelATDCStatusText = new System.Windows.Forms.Label();
            this.ngGroup3 = new CYMETRA.NGGroup();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.menuStrip1.SuspendLayout();
            this.panelAlarms.SuspendLayout();
            this.panelTimeDate.SuspendLayout();
            this.panelATDCStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelOutput4Type
            // 
            this.labelOutput4Type.AutoSize = true;
            this.labelOutput4Type.Location = new System.Drawing.Point(539, 151);
            this.labelOutput4Type.Name = "labelOutput4Type";
            this.labelOutput4Type.Size = new System.Drawing.Size(0, 13);
            this.labelOutput4Type.TabIndex = 29;
            // 
            // labelOutput3Type
            // 
            this.labelOutput3Type.AutoSize = true;
            this.labelOutput3Type.Location = new System.Drawing.Point(539, 119);
            this.labelOutput3Type.Name = "labelOutput3Type";
            this.labelOutput3Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput3Type.TabIndex = 28;
            this.labelOutput3Type.Text = "-";
            // 
            // labelOutput2Type
            // 
            this.labelOutput2Type.AutoSize = true;
            this.labelOutput2Type.Location = new System.Drawing.Point(539, 87);
            this.labelOutput2Type.Name = "labelOutput2Type";
            this.labelOutput2Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput2Type.TabIndex = 27;
            this.labelOutput2Type.Text = "-";
            // 
            // labelOutput1Type
            // 
            this.labelOutput1Type.AutoSize = true;
            this.labelOutput1Type.Location = new System.Drawing.Point(539, 55);
            this.labelOutput1Type.Name = "labelOutput1Type";
            this.labelOutput1Type.Size = new System.Drawing.Size(10, 13);
            this.labelOutput1Type.TabIndex = 26;
            this.labelOutput1Type.Text = "-";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(100, 86);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(31, 13);
            this.label20.TabIndex = 22;
            this.label20.Text = "Input";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(656, 24);
            this.menuStrip1.TabIndex = 31;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alarmMaskToolStripMenuItem,
            this.hBSQToolStripMenuItem,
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
            // hBSQToolStripMenuItem
            // 
            this.hBSQToolStripMenuItem.Name = "hBSQToolStripMenuItem";
            this.hBSQToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.hBSQToolStripMenuItem.Text = "HBSQ";
            this.hBSQToolStripMenuItem.Click += new System.EventHandler(this.OnHBSQ);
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
            this.pLLFilterToolStripMenuItem});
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
            // pLLFilterToolStripMenuItem
            // 
            this.pLLFilterToolStripMenuItem.Name = "pLLFilterToolStripMenuItem";
            this.pLLFilterToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.pLLFilterToolStripMenuItem.Text = "PLL Filter";
            this.pLLFilterToolStripMenuItem.Click += new System.EventHandler(this.OnPLLFilter);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.OnTimer);
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(12, 325);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(100, 97);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.normal;
            this.ngGroup2.TabIndex = 32;
            this.ngGroup2.Text = "Alarms";
            // 
            // panelAlarms
            // 
            this.panelAlarms.Controls.Add(this.labelNbAlarmLog);
            this.panelAlarms.Controls.Add(this.labelNbActiveAlarms);
            this.panelAlarms.Controls.Add(this.label15);
            this.panelAlarms.Controls.Add(this.label14);
            this.panelAlarms.Controls.Add(this.label13);
            this.panelAlarms.Location = new System.Drawing.Point(22, 345);
            this.panelAlarms.Name = "panelAlarms";
            this.panelAlarms.Size = new System.Drawing.Size(81, 75);
            this.panelAlarms.TabIndex = 33;
            this.panelAlarms.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintAlarms);
            // 
            // labelNbAlarmLog
            // 
            this.labelNbAlarmLog.AutoSize = true;
            this.labelNbAlarmLog.Location = new System.Drawing.Point(55, 55);
            this.labelNbAlarmLog.Name = "labelNbAlarmLog";
            this.labelNbAlarmLog.Size = new System.Drawing.Size(13, 13);
            this.labelNbAlarmLog.TabIndex = 11;
            this.labelNbAlarmLog.Text = "0";
            // 
            // labelNbActiveAlarms
            // 
            this.labelNbActiveAlarms.AutoSize = true;
            this.labelNbActiveAlarms.Location = new System.Drawing.Point(55, 32);
            this.labelNbActiveAlarms.Name = "labelNbActiveAlarms";
            this.labelNbActiveAlarms.Size = new System.Drawing.Size(13, 13);
            this.labelNbActiveAlarms.TabIndex = 10;
            this.labelNbActiveAlarms.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 55);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(31, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "Log :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 32);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(43, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Active :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(34, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "LED :";
            // 
            // ngGroup1
            // 
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(118, 325);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(161, 97);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CYMETRA.CtrlState.normal;
            this.ngGroup1.TabIndex = 34;
            this.ngGroup1.Text = "Time/Date";
            // 
            // labelUTCOffset
            // 
            this.labelUTCOffset.AutoSize = true;
            this.labelUTCOffset.Location = new System.Drawing.Point(8, 52);
            this.labelUTCOffset.Name = "labelUTCOffset";
            this.labelUTCOffset.Size = new System.Drawing.Size(59, 13);
            this.labelUTCOffset.TabIndex = 4;
            this.labelUTCOffset.Text = "+ 0 h 0 min";
            this.labelUTCOffset.Visible = false;
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labelDate.Location = new System.Drawing.Point(134, 359);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(10, 13);
            this.labelDate.TabIndex = 35;
            this.labelDate.Text = "-";
            // 
            // panelTimeDate
            // 
            this.panelTimeDate.Controls.Add(this.labelUTCOffset);
            this.panelTimeDate.Controls.Add(this.label11);
            this.panelTimeDate.Location = new System.Drawing.Point(126, 346);
            this.panelTimeDate.Name = "panelTimeDate";
            this.panelTimeDate.Size = new System.Drawing.Size(145, 72);
            this.panelTimeDate.TabIndex = 36;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 33);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(66, 13);
            this.label11.TabIndex = 3;
            this.label11.Text = "UTC Offset :";
            this.label11.Visible = false;
            // 
            // ngGroupAutomaticSquelch
            // 
            this.ngGroupAutomaticSquelch.Highlight = false;
            this.ngGroupAutomaticSquelch.Location = new System.Drawing.Point(285, 325);
            this.ngGroupAutomaticSquelch.Name = "ngGroupAutomaticSquelch";
            this.ngGroupAutomaticSquelch.Size = new System.Drawing.Size(161, 97);
            this.ngGroupAutomaticSquelch.Small = false;
            this.ngGroupAutomaticSquelch.State = CYMETRA.CtrlState.normal;
            this.ngGroupAutomaticSquelch.TabIndex = 37;
            this.ngGroupAutomaticSquelch.Text = "Automatic Squelch";
            this.ngGroupAutomaticSquelch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
            // 
            // labelRemainingHBSQ
            // 
            this.labelRemainingHBSQ.AutoSize = true;
            this.labelRemainingHBSQ.Location = new System.Drawing.Point(296, 402);
            this.labelRemainingHBSQ.Name = "labelRemainingHBSQ";
            this.labelRemainingHBSQ.Size = new System.Drawing.Size(10, 13);
            this.labelRemainingHBSQ.TabIndex = 41;
            this.labelRemainingHBSQ.Text = "-";
            this.labelRemainingHBSQ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
            // 
            // labelHBSQ
            // 
            this.labelHBSQ.AutoSize = true;
            this.labelHBSQ.Location = new System.Drawing.Point(296, 367);
            this.labelHBSQ.Name = "labelHBSQ";
            this.labelHBSQ.Size = new System.Drawing.Size(29, 13);
            this.labelHBSQ.TabIndex = 40;
            this.labelHBSQ.Text = "- min";
            this.labelHBSQ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(296, 388);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 39;
            this.label6.Text = "Remaining HBSQ :";
            this.label6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(296, 353);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 38;
            this.label5.Text = "HBSQ :";
            this.label5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
            // 
            // panelAutomaticSquelch
            // 
            this.panelAutomaticSquelch.Location = new System.Drawing.Point(296, 346);
            this.panelAutomaticSquelch.Name = "panelAutomaticSquelch";
            this.panelAutomaticSquelch.Size = new System.Drawing.Size(136, 74);
            this.panelAutomaticSquelch.TabIndex = 42;
            this.panelAutomaticSquelch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpHBSQ);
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
            // panelATDCStatus
            // 
            this.panelATDCStatus.Controls.Add(this.labelATDCNbAckFailed);
            this.panelATDCStatus.Controls.Add(this.labelATDCAckFailedText);
            this.panelATDCStatus.Controls.Add(this.labelATDCRemBeforeValid);
            this.panelATDCStatus.Controls.Add(this.label2);
            this.panelATDCStatus.Controls.Add(this.labelATDCStatus);
            this.panelATDCStatus.Controls.Add(this.labelATDCStatusText);
            this.panelATDCStatus.Location = new System.Drawing.Point(454, 347);
            this.panelATDCStatus.Name = "panelATDCStatus";
            this.panelATDCStatus.Size = new System.Drawing.Size(187, 73);
            this.panelATDCStatus.TabIndex = 43;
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
            // ngGroup3
            // 
            this.ngGroup3.Highlight = false;
            this.ngGroup3.Location = new System.Drawing.Point(452, 325);
            this.ngGroup3.Name = "ngGroup3";
            this.ngGroup3.Size = new System.Drawing.Size(192, 97);
            this.ngGroup3.Small = false;
            this.ngGroup3.State = CYMETRA.CtrlState.normal;
            this.ngGroup3.TabIndex = 44;
            this.ngGroup3.Text = "ATDC";
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 430);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(656, 22);
            this.statusStrip.TabIndex = 45;
            this.statusStrip.Text = "statusStrip1";
            // 
            // Logical4500NoGPSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.ClientSize = new System.Drawing.Size(656, 452);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.panelATDCStatus);
            this.Controls.Add(this.labelRemainingHBSQ);
            this.Controls.Add(this.labelHBSQ);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panelAutomaticSquelch);
            this.Controls.Add(this.ngGroupAutomaticSquelch);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.panelTimeDate);
            this.Controls.Add(this.ngGroup1);
            this.Controls.Add(this.panelAlarms);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.labelOutput4Type);
            this.Controls.Add(this.labelOutput3Type);
            this.Controls.Add(this.ngGroup2);
            this.Controls.Add(this.labelOutput2Type);
            this.Controls.Add(this.labelOutput1Type);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.ngGroup3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Logical4500NoGPSForm";
            this.Text = "Logical View of 4500 Family";
            this.Load += new System.EventHandler(this.OnLoad);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelAlarms.ResumeLayout(false);
            this.panelAlarms.PerformLayout();
            this.panelTimeDate.ResumeLayout(false);
            this.panelTimeDate.PerformLayout();
            this.panelATDCStatus.ResumeLayout(false);
            this.panelATDCStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
