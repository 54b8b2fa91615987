/*
 * A Windows Forms view that shows a live diagram of a 5135 device, built from the mib model: the
 * tracking image with its operating mode, input 1 with its state, output 1 with its state, a
 * status LED, alarm counts, the device date and the HBSQ timers. The mib raises history, HBSQ and
 * update-view events, possibly off the UI thread. Each handler reposts itself with BeginInvoke,
 * then refreshes labels or invalidates the form so OnPaint redraws the diagram. A one-second timer
 * advances the LED blink and the date. OnLoad subscribes to the events and starts the timer;
 * OnClosing stops the timer, unsubscribes and closes the detail windows; OnClosed tells the
 * parent.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using CYMETRA;

namespace Logical5135Family
{
	/// <summary>
	/// Logical View form of the 5135 family
	/// </summary>
	public class Logical5135Form : AdvForm
	{
		#region Delegates

		/// <summary>
		/// The delegate signatures match the mib event handlers, so BeginInvoke can post each
		/// handler back onto the UI thread with its original arguments.
		/// </summary>
		private delegate void DelHBSQChanged(object sender, HbsqEventArgs e);
		private delegate void DelHistoryChanged(object sender, EventArgs e);
		private delegate void DelUpdateView(object sender, EventArgs e);

		#endregion

		#region Variables

		/// <summary>
		/// The host that opens the alarm and inventory plug-ins and is told when this form closes;
		/// each use checks for null and logs a stack trace instead.
		/// </summary>
		private ICMClientBase parent;
		private IGPS5135Mib mib;
		/// <summary>
		/// Pens, brushes and the font are static, so every open instance of this form shares the
		/// same objects.
		/// </summary>
		static private Pen greenYellowPen = new Pen( Color.FromArgb(31, 200, 31), 2 );
		static private Pen whitePen = new Pen( Color.White, 2 );
		static private Pen redPen = new Pen( Color.Red, 2 );
		static private Pen bluePen = new Pen( Color.LightBlue, 2 );
        static private Pen thinBlackPen = new Pen(Color.Black, 1);
		static private SolidBrush greenYellowBrush = new SolidBrush( Color.FromArgb(31, 200, 31) );
		static private SolidBrush redBrush = new SolidBrush( Color.Red );
		static private SolidBrush whiteBrush = new SolidBrush( Color.White );
		static private SolidBrush orangeBrush = new SolidBrush( Color.Orange );
		static private SolidBrush blackBrush = new SolidBrush( Color.Black );
        static private SolidBrush LightGrayBrush = new SolidBrush(Color.FromArgb(180, 197, 207));
		static private Font Arial12Font = new Font( "Arial", 12f, FontStyle.Bold );
		/// <summary>
		/// The brush DrawLedState fills the LED with; RefreshLed chooses it from the LED state and
		/// the blink phase.
		/// </summary>
		private SolidBrush actualBrushOfLed;
		/// <summary>
		/// This is the blink phase: 0 means the next blinking tick shows the colour, 1 means it
		/// shows the alternate. Each open instance of this form keeps its own.
		/// </summary>
		private int indexOfLedState;
		/// <summary>
		/// Images are picked by index from the state: in DrawAUXInput 0 is excellent, 1 good, 3 bad
		/// and 2 any other state; in DrawOutputs imgOutput 0 is operational, 1 squelch and 2 any
		/// other state.
		/// </summary>
		private Image[] imgInput;
		private Image[] imgOutput;
		private Image[] imgTracking;
		/// <summary>
		/// Detail windows keyed by eWindow5135Key, so a menu action brings an already open window
		/// forward instead of creating a second one.
		/// </summary>
		private IListWindow listWindow;
		/// <summary>
		/// Reused by both mouse handlers; it always holds form client coordinates, which is what
		/// ContextMenuStrip.Show expects with this form as owner.
		/// </summary>
		private Point mousePoint = new Point(0, 0);
		/// <summary>
		/// In panelAlarms coordinates, because OnPaintAlarms draws with that panel's Graphics;
		/// (55,5) places the 14-pixel LED just right of the "LED :" label.
		/// </summary>
		private Rectangle rectOfLed;
		/// <summary>
		/// Set in OnLoad; it is both the area where the input line is drawn and the hit area for
		/// the right-click input menu.
		/// </summary>
		private Rectangle rectGPS;
		protected IListWindow ListWindow { get { return listWindow; } }
		private DelHBSQChanged dHBSQChanged;
		private DelHistoryChanged dHistoryChanged;
		private DelUpdateView dUpdateView;

		#endregion

		#region Constructor

		/// <summary>
		/// The optional windowText is appended to the designer title, so "X" yields "Logical View
		/// of 5135 Family [X]".
		/// </summary>
		public Logical5135Form( ICMClientBase parent, IGPS5135Mib mib, IDebugLog debugLog, string windowText) : base( debugLog )
		{
			this.InitializeComponent();

			if( !string.IsNullOrEmpty( windowText ) )
				this.Text += " [" + windowText + "]";

			this.parent = parent;
			this.mib = mib;
			// The LED brush is set to black on construction, so a new view
			// starts with the LED dark.
			actualBrushOfLed = blackBrush;
			this.listWindow = new ListWindow(4);
			// All images are loaded up front, so paint code only indexes arrays and never loads
			// resources.
			this.imgInput = new Image[7];

			for( int ii = 0; ii < 7; ++ii )
				this.imgInput[ii] = CMResourcesClass.GetInput(ii);
			
			this.imgOutput = new Image[3];

			for( int ii = 0; ii < 3; ++ii )
				this.imgOutput[ii] = CMResourcesClass.GetOutput( ii );

			this.imgTracking = new Image[2];
			
			for( int ii = 0; ii < 2; ++ii )
				this.imgTracking[ii] = CMResourcesClass.GetTracking( ii );
			this.rectOfLed = new Rectangle(55, 5, 14, 14);
			
			// The delegates are built once here, before OnLoad subscribes, so any event can be
			// reposted at once and each repost reuses the same instance.
			this.dHBSQChanged = this.HBSQChanged;
			this.dHistoryChanged = this.HistoryChanged;
			this.dUpdateView = this.UpdateView;
			// UpdateView invalidates the whole form; double buffering keeps those full redraws
			// from flickering.
			DoubleBuffered = true;
			this.menuStrip1.BackColor = Color.FromArgb(120, 156, 176);
			this.statusStrip.BackColor = Color.FromArgb(120, 156, 176);
			this.AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
		}

		#endregion

		#region Event Handlers mib

		/// <summary>
		/// Checks labelHBSQ.InvokeRequired and reposts asynchronously if needed. A value of 0 shows
		/// "Disabled", and 30 shows "30 min". The remaining time is shown only while the model
		/// reports holdover, otherwise "-". OnLoad formats the same way, so keep the two in step.
		/// </summary>
		protected void HBSQChanged( object sender, HbsqEventArgs e )
		{
			if( this.labelHBSQ.InvokeRequired )
			{
				BeginInvoke( this.dHBSQChanged, new object[] {sender, e} );
				return;
			}

			if( e.Hbsq == 0 )
				this.labelHBSQ.Text = "Disabled";
			else
				this.labelHBSQ.Text = e.Hbsq.ToString(CultureInfo.InvariantCulture) + " min";

			if( this.mib.Model.OCX.OperatingMode == eOperatingMode.omHoldOver )
				this.labelRemainingHBSQ.Text = e.RemainingHbsq.ToString(CultureInfo.InvariantCulture) + " min";
			else
				this.labelRemainingHBSQ.Text = "-";

		}

		/// <summary>
		/// The counts are read from the model at handling time rather than taken from the event
		/// arguments.
		/// </summary>
		protected void HistoryChanged( object sender, EventArgs e )
		{
			if( this.labelNbActiveAlarms.InvokeRequired )
			{
				BeginInvoke( this.dHistoryChanged, new object[] {sender, e} );
				return;
			}

			// Update Alarms and Events
			IAlarmHistory ah = this.mib.Model.AlarmHistory;
			this.labelNbActiveAlarms.Text = ah.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
			this.labelNbAlarmLog.Text = ah.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Invalidate redraws the diagram through OnPaint. The OCXO details window is refreshed
		/// only if it is open, since the as cast yields null otherwise. The input label is then
		/// recomputed exactly as in OnLoad.
		/// </summary>
		protected void UpdateView( object sender, EventArgs e )
		{
			if( this.InvokeRequired )
			{
				BeginInvoke( this.dUpdateView, new object[] {sender, e} );
				return;
			}
						
			// Update Logic View
			Invalidate();

			OCXODetails ocxoDetails = this.ListWindow.GetForm( (int)eWindow5135Key.OCXO_DETAILS_KEY ) as OCXODetails;
			
			if( ocxoDetails != null )
				ocxoDetails.UpdateWindow();

			eFreqType freqTypeIn = eFreqType.Na;
			eCode codeIn = eCode.Na;
			// The config is read for index 2 and the frequency for index 1, the same pair OnLoad
			// uses; only eStandardFreq shows a frequency, and any other type shows "E1".
			this.mib.Model.InOut.GetInputConfig( 2, ref freqTypeIn, ref codeIn );
			eFreq freqIn;

			if( freqTypeIn == eFreqType.eStandardFreq )
			{
				this.mib.Model.InOut.GetInputFrequency( 1, out freqTypeIn, out freqIn );
			
				// eFreq10kHz and any unlisted value both display "- kHz".
				switch (freqIn)
				{
					case eFreq.eFreq1544Khz: this.labelInput.Text = "1544 kHz";	break;
					case eFreq.eFreq2048Khz: this.labelInput.Text = "2048 kHz";	break;
					case eFreq.eFreq64Khz: this.labelInput.Text = "64 kHz";	break;
					case eFreq.eFreq10Mhz: this.labelInput.Text = "10 MHz";	break;
					case eFreq.eFreq5Mhz: this.labelInput.Text = "5 MHz";		break;
					case eFreq.eFreq10kHz: this.labelInput.Text = "- kHz";		break;
					default: this.labelInput.Text = "- kHz";		break;
				}
			}
			else
				this.labelInput.Text = "E1";
		}

		/// <summary>
		/// Runs on every timer tick and once in OnLoad; it only picks the brush, and OnTimer's
		/// panel invalidate makes it visible. Steady states set the brush and leave the phase
		/// alone; unknown states give white.
		/// </summary>
		protected void RefreshLed()
		{
			switch( mib.Model.GetLedState( 0 ) )
			{
				// Blinking trace: phase 0 gives the colour and sets 1, the next tick gives black
				// and sets 0, so at 1000 ms per tick one full blink takes two seconds. Every
				// blinking state shares the phase, so a change of state continues from the current
				// phase.
				case eLedState.lsBlinkingGreen:
				{
					if( indexOfLedState == 0 )
					{
						actualBrushOfLed = greenYellowBrush;
						indexOfLedState = 1;
					}
					else
					{
						actualBrushOfLed = blackBrush;
						indexOfLedState = 0;
					}
				}
				break;

				case eLedState.lsBlinkingOrange:
				{
					if( indexOfLedState == 0 )
					{
						actualBrushOfLed = orangeBrush;
						indexOfLedState = 1;
					}
					else
					{
						actualBrushOfLed = blackBrush;
						indexOfLedState = 0;
					}
				}
				break;

				case eLedState.lsBlinkingRed:
				{
					if( indexOfLedState == 0 )
					{
						actualBrushOfLed = redBrush;
						indexOfLedState = 1;
					}
					else
					{
						actualBrushOfLed = blackBrush;
						indexOfLedState = 0;
					}
				}
				break;

				case eLedState.lsGreen:
					actualBrushOfLed = greenYellowBrush;
				break;

				case eLedState.lsOFF:
					actualBrushOfLed = blackBrush;
				break;
				
				case eLedState.lsOrange:
					actualBrushOfLed = orangeBrush;
				break;

				case eLedState.lsRed:
					actualBrushOfLed = redBrush;
				break;
								
				// This state alternates red and green instead of colour and black.
				case eLedState.lsRedGreen:
				{
					if( indexOfLedState == 0 )
					{
						actualBrushOfLed = redBrush;
						indexOfLedState = 1;
					}
					else
					{
						actualBrushOfLed = greenYellowBrush;
						indexOfLedState = 0;
					}
				}
				break;

				default:
					actualBrushOfLed = whiteBrush;				
				
					break;
			}
		}

		#region Private Methods Related to Drawing

		/// <summary>
		/// Procedure for displaying GPS tracking system
		/// </summary>
		/// <param name="dc"> Handle to a Graphics object</param>
		protected void DrawTrackingSystem( Graphics dc )
		{
			// The grey backing starts 20 px left and 40 px above the image at (280,90), so it
			// begins at (260,50) and is 40 px wider and 60 px taller than the image.
			int x = 280;
			int y = 90;
			Rectangle rectDessin = new Rectangle();
			rectDessin.X = x - 20;
			rectDessin.Y = y - 40;
			rectDessin.Width = imgTracking[0].Width + 40;
			rectDessin.Height = imgTracking[0].Height + 60;

			dc.FillRectangle(LightGrayBrush, rectDessin);
			dc.DrawImage(imgTracking[0], x, y, imgTracking[0].Width, imgTracking[0].Height);

			// Operating mode
			eOperatingMode operatingMode = this.mib.Model.OCX.OperatingMode;
			SolidBrush brush;
			string opModeStr;
			// Fast sync and tracked are drawn green, init, warm-up, holdover and squelched red,
			// and any other value prints "?" in white.
			switch( operatingMode )
			{
				case eOperatingMode.omInit:		opModeStr = "Init";			brush = redBrush; break;
				case eOperatingMode.omWarmUp:		opModeStr = "Warm Up";		brush = redBrush; break;
				case eOperatingMode.omHoldOver:
					opModeStr = "Holdover";
					brush = redBrush;
					break;
				case eOperatingMode.omFastSync: opModeStr = "Tracked Fast"; brush = greenYellowBrush; break;
				case eOperatingMode.omTracked: opModeStr = "Tracked"; brush = greenYellowBrush; break;
				case eOperatingMode.omSquelched:	opModeStr = "Squelched";	brush = redBrush; break;
				default:	opModeStr = "?"; brush = whiteBrush; break;
			}

			// The mode text sits at (265,55), inside the grey backing above the image.
			dc.DrawString(opModeStr, Arial12Font, brush, x - 15, y - 35);
		}

		/// <summary>
		/// Procedure for displaying 10 MHz input status
		/// Draw the 10 MHz input connector and a line
		/// following the input status
		/// </summary>
		/// <param name="dc"> Handle to a Graphics object</param>
		protected void DrawAUXInput( Graphics dc )
		{
			Pen pen;
			eInputOpState inputStatus;
			// With rectGPS at (80,100,200,18) the line runs at y=109 from x=80 to x=280, which is
			// the left edge of the tracking image, and the 18x18 icon covers its left end.
			this.mib.Model.InOut.GetInputOpState( 1, out inputStatus );

			switch (inputStatus)
			{
				case eInputOpState.isExcellent: // light green

					pen = greenYellowPen;
					dc.DrawLine(pen, rectGPS.Left, rectGPS.Top + rectGPS.Height/2, rectGPS.Right, rectGPS.Top + rectGPS.Height/2);
					dc.DrawImage(imgInput[0], rectGPS.Left, rectGPS.Top, 18, 18);
					break;

				case eInputOpState.isGood: // light blue

					pen = bluePen;
					dc.DrawLine(pen, rectGPS.Left, rectGPS.Top + rectGPS.Height/2, rectGPS.Right, rectGPS.Top + rectGPS.Height/2);
					dc.DrawImage(imgInput[1], rectGPS.Left, rectGPS.Top, 18, 18);
					break;

				case eInputOpState.isBad: // red

					pen = redPen;
					dc.DrawLine(pen, rectGPS.Left, rectGPS.Top + rectGPS.Height/2, rectGPS.Right, rectGPS.Top + rectGPS.Height/2);
					dc.DrawImage(imgInput[3], rectGPS.Left, rectGPS.Top, 18, 18);
					break;

				default:  // white

					pen = whitePen;
					dc.DrawLine(pen, rectGPS.Left, rectGPS.Top + rectGPS.Height/2, rectGPS.Right, rectGPS.Top + rectGPS.Height/2);
					dc.DrawImage(imgInput[2], rectGPS.Left, rectGPS.Top, 18, 18);
					break;
			}	
		}
		
		/// <summary>
		/// Procedure for displaying the output status
		/// </summary>
		/// <param name="dc"> Handle to a Graphics object</param>
		protected void DrawOutputs( Graphics dc )
		{
			eOutputState opOutputState;
			int output1Pos = 30;
			Image img;
			Pen pen = greenYellowPen;
			// output1Pos shifts the output icon 30 px down to y=102; the second line runs from the
			// right edge of the tracking image to x=480 at y=109, continuing the input line.
			this.mib.Model.InOut.GetOutputState( 1, out opOutputState );

			if( opOutputState == eOutputState.osOperational ) // green
			{
				// Each branch overwrites the initial pen, so the colour always follows the output
				// state.
				pen = greenYellowPen;
				img = imgOutput[0];
			}
			else if( opOutputState == eOutputState.osSquelch ) // red
			{
				pen = redPen;
				img = imgOutput[1];
			}
			else // white
			{
				pen = whitePen;
				img = imgOutput[2];
			}

			// Line beetween the picture of tracking system and the output
			dc.DrawLine(pen, 480, 72 + imgOutput[0].Height/2 + output1Pos, 580, 72 + imgOutput[0].Height/2 + output1Pos);
			dc.DrawImage(img, 480, 72 + output1Pos, img.Width, img.Height);
			dc.DrawLine(pen, 280 + imgTracking[0].Width, 109, 480, 109);
		}

		protected void DrawLedState( Graphics dc )
		{
			// The outline is drawn after the fill so the black border stays visible over any
			// colour.
			dc.FillEllipse( actualBrushOfLed, rectOfLed );
			dc.DrawEllipse( thinBlackPen, rectOfLed );
		}
		#endregion

		#endregion

		#region Private Methods related to Menu Item
		/// <summary>
		/// A one-item menu whose "Config" opens the input details through OnInputConfig.
		/// </summary>
		private void ShowPopupAUX( Point mousePoint )
		{
			ToolStripMenuItem[] items = { new ToolStripMenuItem( "Config", null, OnInputConfig ) };
			ContextMenuStrip cm = new ContextMenuStrip();
			cm.Items.AddRange( items );

			cm.Show( this, mousePoint );
		}

		/// <summary>
		/// All four detail handlers follow one pattern: look up the key, create and register the
		/// window if it is absent, then bring it forward and show it.
		/// </summary>
		protected void OnAlarmMask( Object sender, EventArgs e )
		{
			int key = (int)eWindow5135Key.ALARM_MASK_KEY;
			Form localAlarmMaskForm = ListWindow.GetForm( key );

			if( localAlarmMaskForm == null )
			{
				localAlarmMaskForm = new AlarmMaskDetails( this.mib );
				ListWindow.AddForm( localAlarmMaskForm, key );
			}
			localAlarmMaskForm.BringToFront();
			localAlarmMaskForm.Show();
		}

		protected void OnHBSQ( Object sender, EventArgs e )
		{
			int key = (int)eWindow5135Key.HBSQ_KEY;
			Form localAgingForm = ListWindow.GetForm( key );

			if( localAgingForm == null )
			{
				localAgingForm = new HBSQDetails( this.mib );
				ListWindow.AddForm( localAgingForm, key );
			}
			localAgingForm.BringToFront();
			localAgingForm.Show();
		}

		protected void OnInputConfig( Object sender, EventArgs e )
		{
			int key = (int)eWindow5135Key.INPUT_DETAILS_KEY;
			Form localInputDetails = ListWindow.GetForm( key );

			if( localInputDetails == null )
			{
				localInputDetails = new AuxInputDetails( this.mib );
				ListWindow.AddForm( localInputDetails, key );
			}
			localInputDetails.BringToFront();
			localInputDetails.Show();
		}

		protected void OnOCXO( Object sender, EventArgs e )
		{
			int key = (int)eWindow5135Key.OCXO_DETAILS_KEY;
			Form localOCXODetails = ListWindow.GetForm( key );

			if( localOCXODetails == null )
			{
				localOCXODetails = new OCXODetails( this.mib );
				ListWindow.AddForm( localOCXODetails, key );
			}
			localOCXODetails.BringToFront();
			localOCXODetails.Show();
		}

		/// <summary>
		/// Opening the plug-in is left to the parent; without one, the call is only logged.
		/// </summary>
		protected void OnAlarmsAndEvents(Object sender, EventArgs e)
		{
			if( this.parent != null )
				this.parent.OpenAlarmEventPlugIn();
			else
                this.AddDebugLog("parent == null", Environment.StackTrace);
		}

		protected void OnInventory(Object sender, EventArgs e)
		{
			if( this.parent != null )
				this.parent.OpenInventoryPlugIn();
			else
                this.AddDebugLog("parent == null", Environment.StackTrace);
		}
		#endregion

		#region Private Methods related to Events

		/// <summary>
		/// Called every 1000 ms. The date label updates only when communication is OK, otherwise it
		/// keeps its last value. Only panelAlarms is invalidated, so the LED repaints without
		/// redrawing the whole diagram.
		/// </summary>
		private void OnTimer( object sender, EventArgs e )
		{
			this.RefreshLed();

			if( this.mib.IsCommunicationOK() )
			{
				DateTime date;
				bool canBeReceived;
				this.mib.Model.GPS.GetDateTime( out date, out canBeReceived );
				this.labelDate.Text = date.ToString();
			}
			this.panelAlarms.Invalidate();
		}

		private void OnLoad(object sender, EventArgs e)
		{
			// With no mib nothing is subscribed, the timer never starts and rectGPS stays empty,
			// so the input right-click menu cannot appear.
			if( this.mib == null )
				return;

			this.baudRateToolStripMenuItem.Enabled = false;
			// rectGPS and the blink phase are set before the subscriptions, so no event or tick
			// sees them unset.
			this.rectGPS = new Rectangle(80, 100, 200, 18);
			indexOfLedState = 0;

			// The labels are filled once below; after that the subscribed handlers keep them
			// current.
			this.mib.Model.AlarmHistory.HistoryChanged += new HistoryChangedEventHandler( this.HistoryChanged );
			this.mib.Model.OCX.AddHBSQChangedEventHandler( new HBSQChangedEventHandler( this.HBSQChanged) );
			this.mib.AddUpdateViewEventHandler( new UpdateViewEventHandler( this.UpdateView ) );

			// Init alarm and events
			this.labelNbActiveAlarms.Text = this.mib.Model.AlarmHistory.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
			this.labelNbAlarmLog.Text = this.mib.Model.AlarmHistory.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);

			int hbsq = this.mib.Model.OCX.HBSQ;
			int remainingHbsq = this.mib.Model.OCX.RemainingHBSQ;

			if( hbsq == 0 )
				this.labelHBSQ.Text = "Disabled";
			else
				this.labelHBSQ.Text = hbsq.ToString(CultureInfo.InvariantCulture) + " min";
	
			if( this.mib.Model.OCX.OperatingMode == eOperatingMode.omHoldOver )
				this.labelRemainingHBSQ.Text = remainingHbsq.ToString(CultureInfo.InvariantCulture) + " min";
			else
				this.labelRemainingHBSQ.Text = "-";


			// DateTime
			DateTime dt;
			bool canBeReceived;

			string[] outputs = new string[8];
			eOutputSignalType ost;
			int nbOutputs = this.mib.Model.InOut.NbOutput;

			// Each output gets a text, and a false return from GetOutputSignalType leaves it
			// empty; only outputs[0] is shown.
			for( int ii = 0; ii < nbOutputs; ++ii )
			{
				outputs[ii] = "";

				if( this.mib.Model.InOut.GetOutputSignalType( ii + 1, out ost ) )
				{
					switch (ost)
					{
						case eOutputSignalType.ost_1_PPS: outputs[ii] = "1 PPS"; break;
						case eOutputSignalType.ost_10_MHz_LVCMOS: outputs[ii] = "10 MHz (LVCMOS)"; break;
						case eOutputSignalType.ost_10_MHz_Sinus: outputs[ii] = "10 MHz (Sinus)"; break;
						default: outputs[ii] = "-"; break;
					}
				}
			}

			this.labelOutput1.Text = outputs[0];

			eFreqType freqTypeIn = eFreqType.Na;
			eCode codeIn = eCode.Na;
			this.mib.Model.InOut.GetInputConfig( 2, ref freqTypeIn, ref codeIn );
			eFreq freqIn;

			if( freqTypeIn == eFreqType.eStandardFreq )
			{
				this.mib.Model.InOut.GetInputFrequency( 1, out freqTypeIn, out freqIn );
			
				switch (freqIn)
				{
					case eFreq.eFreq1544Khz: this.labelInput.Text = "1544 kHz";	break;
					case eFreq.eFreq2048Khz: this.labelInput.Text = "2048 kHz";	break;
					case eFreq.eFreq64Khz: this.labelInput.Text = "64 kHz";	break;
					case eFreq.eFreq10Mhz: this.labelInput.Text = "10 MHz";	break;
					case eFreq.eFreq5Mhz: this.labelInput.Text = "5 MHz";		break;
					case eFreq.eFreq10kHz: this.labelInput.Text = "- kHz";		break;
					default: this.labelInput.Text = "- kHz";		break;
				}
			}
			else
				this.labelInput.Text = "E1";

			this.mib.Model.GPS.GetDateTime( out dt, out canBeReceived );
			this.labelDate.Text = dt.ToString();

			base.DisplaySerialNumber(this.parent, this.mib);

			// The LED is set before the timer starts, so the first paint shows the real state
			// rather than the black start value.
			RefreshLed();
			this.timer.Start();
		}

		private void OnPaint(object sender, PaintEventArgs e)
		{
			if( this.mib == null )
				return;

			// The tracking backing is drawn first, so the input and output lines painted after it
			// stay on top.
			Graphics dc = e.Graphics;

			DrawTrackingSystem( dc );
			DrawAUXInput( dc );
			DrawOutputs( dc );
		}

		private void OnClosing(object sender, FormClosingEventArgs e)
		{
			// The timer stops first, so no tick reads the model while the form is closing.
			this.timer.Stop();

			if( this.mib != null )
			{
				// -= removes the handler added in OnLoad, because delegates with the same target
				// and method compare equal.
				this.mib.Model.AlarmHistory.HistoryChanged -= new HistoryChangedEventHandler( this.HistoryChanged );
				this.mib.Model.OCX.RemoveHBSQChangedEventHandler( new HBSQChangedEventHandler( this.HBSQChanged) );
				this.mib.RemoveUpdateViewEventHandler( new UpdateViewEventHandler( this.UpdateView ) );
			}
			// Detail windows opened from this view close with it.
			this.ListWindow.CloseAllWindow();
		}

		private void OnClosed(object sender, FormClosedEventArgs e)
		{
			// Lets the parent drop its reference to this plug-in.
			if( this.parent != null )
				this.parent.PluginClosed( this );
			else
                this.AddDebugLog("parent == null", Environment.StackTrace);
		}

		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			if( e.Button == MouseButtons.Right )
			{
				this.mousePoint.X = e.X;
				this.mousePoint.Y = e.Y;

				// The menu opens only when the right-click falls inside rectGPS, i.e. on the input
				// line.
				if( this.rectGPS.Contains( this.mousePoint ) )
					ShowPopupAUX( mousePoint );
			}
		}

		private void OnMouseUpHBSQ(object sender, MouseEventArgs e)
		{
			if( e.Button == MouseButtons.Right )
			{
				// The event comes in panelAlarms coordinates; adding the panel location converts
				// it to form coordinates for cm.Show(this, ...).
				this.mousePoint.X = e.X + this.panelAlarms.Location.X;
				this.mousePoint.Y = e.Y + this.panelAlarms.Location.Y;

				ToolStripMenuItem[] items = { new ToolStripMenuItem( "HBSQ", null, OnHBSQ ) };
				ContextMenuStrip cm = new ContextMenuStrip();
				cm.Items.AddRange( items );

				cm.Show( this, mousePoint );
			}
		}

		private void OnPaintAlarms(object sender, PaintEventArgs e)
		{
			Graphics dc = e.Graphics;

			// The LED is drawn on the alarm panel, not on the form.
			this.DrawLedState( dc );
		}

		
		private void OnFactoryRestart(object sender, System.EventArgs e)
		{
			// Display the WaitCursor.
			Cursor.Current = Cursors.WaitCursor;

			// Restart runs synchronously on the UI thread, so the wait cursor covers the whole
			// call.
			CmdResult result = this.mib.Restart( true );

			// Restore the original cursor.
			Cursor.Current = Cursors.Default;

			// Only success and write timeout get their own message; every other code reports
			// "Unknown error !".
			switch(result.ErrorCode)
			{
				case eResult.erNone:
					AdvForm.ShowMessageBox( "Module has been restarted with factory settings !", MessageBoxButtons.OK, MessageBoxIcon.Information );
					break;

				case eResult.erWriteTimeout:
					AdvForm.ShowMessageBox( "Timeout when trying to restart module !", MessageBoxButtons.OK, MessageBoxIcon.Error );
					break;

				default:
					AdvForm.ShowMessageBox( "Unknown error !", MessageBoxButtons.OK, MessageBoxIcon.Error );
					break;

			}

		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem configurationToolStripMenuItem;
		private ToolStripMenuItem viewToolStripMenuItem;
		private ToolStripMenuItem alarmMaskToolStripMenuItem;
		private ToolStripMenuItem hBSQToolStripMenuItem;
		private ToolStripMenuItem inputToolStripMenuItem;
		private ToolStripMenuItem oCXOToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem baudRateToolStripMenuItem;
		private ToolStripMenuItem alarmsAndEventsToolStripMenuItem;
		private ToolStripMenuItem inventoryToolStripMenuItem;
		private Label labelInput;
		/// <summary>
		/// Interval is 1000 ms and each tick calls OnTimer; the LED blink rate depends on it.
		/// </summary>
		private Timer timer;
		/// <summary>
		/// Created hidden, so the output text set in OnLoad is not visible.
		/// </summary>
		private Label labelOutput1;
        private ToolStripMenuItem factoryRestartToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private StatusStrip statusStrip;
        private NGGroup ngGroup2;
        private NGGroup ngGroup1;
        private NGGroup ngGroup3;
        /// <summary>
        /// Its Paint event draws the LED through OnPaintAlarms.
        /// </summary>
        private Panel panelAlarms;
        private Label labelNbAlarmLog;
        private Label labelNbActiveAlarms;
        private Label label15;
        private Label label14;
        private Label label13;
        private Panel panelDateTime;
        private Label labelDate;
        private Panel panelHBSQ;
        private Label labelRemainingHBSQ;
        private Label labelHBSQ;
        private Label label6;
        private Label label5;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();

			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alarmMaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hBSQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.oCXOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.factoryRestartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.baudRateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alarmsAndEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.labelInput = new System.Windows.Forms.Label();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.labelOutput1 = new System.Windows.Forms.Label();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.panelAlarms = new System.Windows.Forms.Panel();
			this.panelDateTime = new System.Windows.Forms.Panel();
			this.panelHBSQ = new System.Windows.Forms.Panel();
			this.labelNbAlarmLog = new System.Windows.Forms.Label();
			this.labelNbActiveAlarms = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.labelDate = new System.Windows.Forms.Label();
			this.labelRemainingHBSQ = new System.Windows.Forms.Label();
			this.labelHBSQ = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.ngGroup3 = new CYMETRA.NGGroup();
			this.ngGroup1 = new CYMETRA.NGGroup();
			this.ngGroup2 = new CYMETRA.NGGroup();
			this.menuStrip1.SuspendLayout();
			this.panelAlarms.SuspendLayout();
			this.panelDateTime.SuspendLayout();
			this.panelHBSQ.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.configurationToolStripMenuItem,
				this.viewToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(657, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// configurationToolStripMenuItem
			// 
			this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.alarmMaskToolStripMenuItem,
				this.hBSQToolStripMenuItem,
				this.inputToolStripMenuItem,
				this.oCXOToolStripMenuItem,
				this.toolStripMenuItem1,
				this.factoryRestartToolStripMenuItem,
				this.toolStripMenuItem2,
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
			// hBSQToolStripMenuItem
			// 
			this.hBSQToolStripMenuItem.Name = "hBSQToolStripMenuItem";
			this.hBSQToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
			this.hBSQToolStripMenuItem.Text = "HBSQ";
			this.hBSQToolStripMenuItem.Click += new System.EventHandler(this.OnHBSQ);
			// 
			// inputToolStripMenuItem
			// 
			this.inputToolStripMenuItem.Name = "inputToolStripMenuItem";
			this.inputToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
			this.inputToolStripMenuItem.Text = "Input";
			this.inputToolStripMenuItem.Click += new System.EventHandler(this.OnInputConfig);
			// 
			// oCXOToolStripMenuItem
			// 
			this.oCXOToolStripMenuItem.Name = "oCXOToolStripMenuItem";
			this.oCXOToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
			this.oCXOToolStripMenuItem.Text = "OCXO";
			this.oCXOToolStripMenuItem.Click += new System.EventHandler(this.OnOCXO);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(158, 6);
			// 
			// factoryRestartToolStripMenuItem
			// 
			this.factoryRestartToolStripMenuItem.Name = "factoryRestartToolStripMenuItem";
			this.factoryRestartToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
			this.factoryRestartToolStripMenuItem.Text = "Factory Restart";
			this.factoryRestartToolStripMenuItem.Click += new System.EventHandler(this.OnFactoryRestart);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(158, 6);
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
			// labelInput
			// 
			this.labelInput.AutoSize = true;
			this.labelInput.Location = new System.Drawing.Point(106, 89);
			this.labelInput.Name = "labelInput";
			this.labelInput.Size = new System.Drawing.Size(10, 13);
			this.labelInput.TabIndex = 21;
			this.labelInput.Text = "-";
			// 
			// timer
			// 
			this.timer.Interval = 1000;
			this.timer.Tick += new System.EventHandler(this.OnTimer);
			// 
			// labelOutput1
			// 
			this.labelOutput1.AutoSize = true;
			this.labelOutput1.Location = new System.Drawing.Point(523, 89);
			this.labelOutput1.Name = "labelOutput1";
			this.labelOutput1.Size = new System.Drawing.Size(10, 13);
			this.labelOutput1.TabIndex = 22;
			this.labelOutput1.Text = "-";
			this.labelOutput1.Visible = false;
			// 
			// statusStrip
			// 
			this.statusStrip.Location = new System.Drawing.Point(0, 421);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(657, 22);
			this.statusStrip.TabIndex = 23;
			this.statusStrip.Text = "statusStrip1";
			// 
			// panelAlarms
			// 
			this.panelAlarms.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
			this.panelAlarms.Controls.Add(this.labelNbAlarmLog);
			this.panelAlarms.Controls.Add(this.labelNbActiveAlarms);
			this.panelAlarms.Controls.Add(this.label15);
			this.panelAlarms.Controls.Add(this.label14);
			this.panelAlarms.Controls.Add(this.label13);
			this.panelAlarms.Location = new System.Drawing.Point(16, 334);
			this.panelAlarms.Name = "panelAlarms";
			this.panelAlarms.Size = new System.Drawing.Size(134, 71);
			this.panelAlarms.TabIndex = 38;
			this.panelAlarms.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintAlarms);
			// 
			// panelDateTime
			// 
			this.panelDateTime.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
			this.panelDateTime.Controls.Add(this.labelDate);
			this.panelDateTime.Location = new System.Drawing.Point(175, 334);
			this.panelDateTime.Name = "panelDateTime";
			this.panelDateTime.Size = new System.Drawing.Size(172, 71);
			this.panelDateTime.TabIndex = 39;
			// 
			// panelHBSQ
			// 
			this.panelHBSQ.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
			this.panelHBSQ.Controls.Add(this.labelRemainingHBSQ);
			this.panelHBSQ.Controls.Add(this.labelHBSQ);
			this.panelHBSQ.Controls.Add(this.label6);
			this.panelHBSQ.Controls.Add(this.label5);
			this.panelHBSQ.Location = new System.Drawing.Point(375, 334);
			this.panelHBSQ.Name = "panelHBSQ";
			this.panelHBSQ.Size = new System.Drawing.Size(266, 71);
			this.panelHBSQ.TabIndex = 40;
			// 
			// labelNbAlarmLog
			// 
			this.labelNbAlarmLog.AutoSize = true;
			this.labelNbAlarmLog.Location = new System.Drawing.Point(58, 53);
			this.labelNbAlarmLog.Name = "labelNbAlarmLog";
			this.labelNbAlarmLog.Size = new System.Drawing.Size(13, 13);
			this.labelNbAlarmLog.TabIndex = 11;
			this.labelNbAlarmLog.Text = "0";
			// 
			// labelNbActiveAlarms
			// 
			this.labelNbActiveAlarms.AutoSize = true;
			this.labelNbActiveAlarms.Location = new System.Drawing.Point(58, 30);
			this.labelNbActiveAlarms.Name = "labelNbActiveAlarms";
			this.labelNbActiveAlarms.Size = new System.Drawing.Size(13, 13);
			this.labelNbActiveAlarms.TabIndex = 10;
			this.labelNbActiveAlarms.Text = "0";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(9, 53);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(31, 13);
			this.label15.TabIndex = 9;
			this.label15.Text = "Log :";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(9, 30);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(43, 13);
			this.label14.TabIndex = 8;
			this.label14.Text = "Active :";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(9, 4);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(34, 13);
			this.label13.TabIndex = 7;
			this.label13.Text = "LED :";
			// 
			// labelDate
			// 
			this.labelDate.AutoSize = true;
			this.labelDate.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.labelDate.Location = new System.Drawing.Point(22, 29);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new System.Drawing.Size(10, 13);
			this.labelDate.TabIndex = 3;
			this.labelDate.Text = "-";
			// 
			// labelRemainingHBSQ
			// 
			this.labelRemainingHBSQ.AutoSize = true;
			this.labelRemainingHBSQ.Location = new System.Drawing.Point(11, 53);
			this.labelRemainingHBSQ.Name = "labelRemainingHBSQ";
			this.labelRemainingHBSQ.Size = new System.Drawing.Size(10, 13);
			this.labelRemainingHBSQ.TabIndex = 7;
			this.labelRemainingHBSQ.Text = "-";
			// 
			// labelHBSQ
			// 
			this.labelHBSQ.AutoSize = true;
			this.labelHBSQ.Location = new System.Drawing.Point(11, 18);
			this.labelHBSQ.Name = "labelHBSQ";
			this.labelHBSQ.Size = new System.Drawing.Size(29, 13);
			this.labelHBSQ.TabIndex = 6;
			this.labelHBSQ.Text = "- min";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(11, 39);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(164, 13);
			this.label6.TabIndex = 5;
			this.label6.Text = "Remaining Time before Squelch :";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(11, 4);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(131, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "Holdover before Squelch :";
			// 
			// ngGroup3
			// 
			this.ngGroup3.Highlight = false;
			this.ngGroup3.Location = new System.Drawing.Point(371, 311);
			this.ngGroup3.Name = "ngGroup3";
			this.ngGroup3.Size = new System.Drawing.Size(274, 97);
			this.ngGroup3.Small = false;
			this.ngGroup3.State = CYMETRA.CtrlState.Normal;
			this.ngGroup3.TabIndex = 37;
			this.ngGroup3.Text = "Automatic Squelch";
			// 
			// ngGroup1
			// 
			this.ngGroup1.Highlight = false;
			this.ngGroup1.Location = new System.Drawing.Point(171, 311);
			this.ngGroup1.Name = "ngGroup1";
			this.ngGroup1.Size = new System.Drawing.Size(179, 97);
			this.ngGroup1.Small = false;
			this.ngGroup1.State = CYMETRA.CtrlState.Normal;
			this.ngGroup1.TabIndex = 36;
			this.ngGroup1.Text = "Time/Date";
			// 
			// ngGroup2
			// 
			this.ngGroup2.Highlight = false;
			this.ngGroup2.Location = new System.Drawing.Point(12, 311);
			this.ngGroup2.Name = "ngGroup2";
			this.ngGroup2.Size = new System.Drawing.Size(141, 97);
			this.ngGroup2.Small = false;
			this.ngGroup2.State = CYMETRA.CtrlState.Normal;
			this.ngGroup2.TabIndex = 35;
			this.ngGroup2.Text = "Alarms";
			// 
			// Logical5135Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(156, 186, 206);
			this.ClientSize = new System.Drawing.Size(657, 443);
			this.Controls.Add(this.panelHBSQ);
			this.Controls.Add(this.panelDateTime);
			this.Controls.Add(this.panelAlarms);
			this.Controls.Add(this.ngGroup3);
			this.Controls.Add(this.ngGroup1);
			this.Controls.Add(this.ngGroup2);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.labelOutput1);
			this.Controls.Add(this.labelInput);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "Logical5135Form";
			this.Text = "Logical View of 5135 Family";
			this.Load += new System.EventHandler(this.OnLoad);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.panelAlarms.ResumeLayout(false);
			this.panelAlarms.PerformLayout();
			this.panelDateTime.ResumeLayout(false);
			this.panelDateTime.PerformLayout();
			this.panelHBSQ.ResumeLayout(false);
			this.panelHBSQ.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
