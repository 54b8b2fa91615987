/*
 * Draws a live schematic of one 5242 device: an input line, a tracking block, a bus from that
 * block to four retiming channel triangles, and an alarm LED, all coloured from states read from
 * the mib model each time they are painted. OnLoad sets the input rectangle, subscribes
 * HistoryChanged and UpdateView to model notifications, fills the labels and starts a one-second
 * timer; OnClosing stops the timer and removes both handlers. Those handlers may be called off the
 * UI thread, so they re-post themselves with BeginInvoke before touching controls. Menu and
 * right-click popup items send enable, disable and bypass commands through mib and set check marks
 * only when the command succeeds. Detail windows are kept in a ListWindow under integer keys, so
 * each one is created once and then reused.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;
using CYMETRA;

namespace Logical5242Family
{
	/// <summary>
	/// 	The logical view form specific to the 5242 Family.
	/// </summary>
	public partial class Logical5242Form : AdvForm
	{
		private static Font arial10Font = new Font("Arial",10.0f);

		/// <summary>
		/// Colour rule used across the drawing code: green-yellow for OK or tracked states, red for
		/// failed ones, white for unknown, gray for a disabled channel.
		/// </summary>
		private static Pen greenYellowPen = new Pen(Color.FromArgb(31,200,31),2.0f);
		private static Pen whitePen = new Pen(Color.White,2.0f);
		private static Pen redPen = new Pen(Color.Red,2.0f);
		private static Pen bluePen = new Pen(Color.LightBlue,2.0f);
		private static Pen thinBlackPen = new Pen(Color.Black,1.0f);
		private static Pen grayPen = new Pen(Color.Gray,2.0f);
		
		private static SolidBrush greenYellowBrush = new SolidBrush(Color.FromArgb(31,200,31));
		private static SolidBrush redBrush = new SolidBrush(Color.Red);
		private static SolidBrush whiteBrush = new SolidBrush(Color.White);
		private static SolidBrush orangeBrush = new SolidBrush(Color.Orange);
		private static SolidBrush blackBrush = new SolidBrush(Color.Black);
		private static SolidBrush grayBrush = new SolidBrush(Color.Gray);
		private static SolidBrush BackBrush = new SolidBrush(Color.FromArgb(156,186,206));
		private static SolidBrush LightGrayBrush = new SolidBrush(Color.LightGray);
		
		/// <summary>
		/// 	Allow to store all rectangles where a retiming should be drawn.
		/// </summary>
		private Rectangle[] rectRetiming = new Rectangle[4];
		
		/// <summary>
		/// 	Allow to store all retiming coordinates.
		/// </summary>
		private Point[] rtu1Points = new Point[3];
		/// <summary>
		/// For each channel, points 0 and 1 are the top and bottom of the triangle's left edge and
		/// point 2 is its tip, 50 px to the right at mid height; channels sit 75 px apart
		/// vertically.
		/// </summary>
		private Point[] rtu2Points = new Point[3];
		private Point[] rtu3Points = new Point[3];
		private Point[] rtu4Points = new Point[3];
		
		/// <summary>
		/// 	Store the mouse coordinates to find which rec correspond to
		/// 	to this coordinates.
		/// </summary>
		private Point mousePoint = new Point(0,0);

		/// <summary>
		/// Bold font used only for the operating mode label in DrawTrackingSystem.
		/// </summary>
		private static Font Arial12Font = new Font("Arial",12.0f, FontStyle.Bold);

		/// <summary>
		/// May be null; the handlers that use it write a debug log entry instead of calling it.
		/// </summary>
		private ICMClientBase parent;
		private IRTC5242Mib mib;
		private IListWindow listWindow;
		
		/// <summary>
		/// In panelAlarms coordinates, placed to the right of the "LED :" label.
		/// </summary>
		private System.Drawing.Rectangle rectOfLed;
		/// <summary>
		/// Stays an empty rectangle until OnLoad sets it; both DrawAUXInput and
		/// DrawLinesFromOCXOToCircuits take their positions from it.
		/// </summary>
		private System.Drawing.Rectangle rectInput;
		/// <summary>
		/// Seven images are loaded, but DrawAUXInput only uses indices 0 to 3.
		/// </summary>
		private System.Drawing.Image[] imgInput;
		/// <summary>
		/// Only index 0 is drawn, and its size also sets the size of the gray box behind it.
		/// </summary>
		private System.Drawing.Image[] imgTracking;
		/// <summary>
		/// Per instance, so each open view of this form shows its own device's LED brush.
		/// </summary>
		private SolidBrush actualBrushOfLed;
		/// <summary>
		/// Blink phase, also per instance: 0 means the next blinking tick shows the colour, 1 means it
		/// shows the off colour. OnLoad resets it to 0.
		/// </summary>
		private int indexOfLedState = 0;

		/// <summary>
		/// These delegate types let HistoryChanged and UpdateView post themselves back onto the UI
		/// thread through BeginInvoke.
		/// </summary>
		private delegate void DelHistoryChanged(object sender, EventArgs e);
		private delegate void DelUpdateView(object sender, EventArgs e);

		private DelHistoryChanged dHistoryChanged;
		private DelUpdateView dUpdateView;

		public Logical5242Form(ICMClientBase parent, IRTC5242Mib mib, IDebugLog debugLog, string windowText) : base(debugLog)
		{
			// InitializeComponent has to run before anything else, because the next line inserts
			// into a menu item that it creates.
			InitializeComponent();
			// The designer has no entry for the alarm mask window; it opens from Configuration like the other families' windows.
			configurationToolStripMenuItem.DropDownItems.Insert(0, new ToolStripMenuItem("Alarm Mask", null, OnAlarmMask));
			// A non-empty windowText is appended in brackets, giving for example "Logical View of
			// 5242 Family [X]".
			if(!String.IsNullOrEmpty(windowText))
			{
				Text = Text + " [" + windowText + "]";
			}
			this.mib = mib;
			this.parent = parent;
			// The LED shows black until the first RefreshLed call.
			actualBrushOfLed = blackBrush;

			listWindow = new ListWindow(6);
			rectOfLed = new System.Drawing.Rectangle(70,5,14,14);

			// Coordinate of channel 1
			rtu1Points[0] = new Point(400,50);
			rtu1Points[1] = new Point(400,100);
			rtu1Points[2] = new Point(450,75);
			// Coordinate of channel 2
			rtu2Points[0] = new Point(400,125);
			rtu2Points[1] = new Point(400,175);
			rtu2Points[2] = new Point(450,150);
			// Coordinate of channel 3
			rtu3Points[0] = new Point(400,200);
			rtu3Points[1] = new Point(400,250);
			rtu3Points[2] = new Point(450,225);
			// Coordinate of channel 4
			rtu4Points[0] = new Point(400,275);
			rtu4Points[1] = new Point(400,325);
			rtu4Points[2] = new Point(450,300);

			// Each square surrounds the triangle of the same channel; for example, channel 2 spans
			// (400,125) to (450,175), which holds its points (400,125), (400,175) and (450,150).
			// OnMouseUp uses these squares for hit testing.
			rectRetiming[0] = new Rectangle(400,50,50,50);
			rectRetiming[1] = new Rectangle(400,125,50,50);
			rectRetiming[2] = new Rectangle(400,200,50,50);
			rectRetiming[3] = new Rectangle(400,275,50,50);

			imgTracking = new Image[2];
			for( int index = 0 ; index < 2 ; index++ )
			{
				imgTracking[index] = CMResourcesClass.GetTracking(index);
			}

			imgInput = new Image[7];
			for( int index = 0 ; index < 7 ; index++ )
			{
				imgInput[index] = CMResourcesClass.GetInput(index);
			}

			// The delegates are created once here, so the marshalling paths do not allocate a new
			// one on every call.
			dHistoryChanged = new DelHistoryChanged(HistoryChanged);
			dUpdateView = new DelUpdateView(UpdateView);
			
			// OnPaint also renders through its own BufferedGraphics, so the whole schematic
			// reaches the screen in one step.
			DoubleBuffered = true;
			menuStrip.BackColor = Color.FromArgb(120, 156, 176);
			statusStrip.BackColor = Color.FromArgb(120, 156, 176);
			AsmName = Assembly.GetExecutingAssembly().GetName().Name;
		}
		
		protected IListWindow ListWindow
		{
			get {return listWindow;}
		}

		protected void OnAlarmMask(object sender, EventArgs e)
		{
			// The GetHashCode value of the enum member is used as the integer key for the cached
			// window.
			int keyCode = eWindow5242Key.ALARM_MASK_KEY.GetHashCode();
			// A window is created and registered only when none is cached under this key, so
			// repeated clicks bring the same window forward.
			Form frm = ListWindow.GetForm(keyCode);
			if( frm == null )
			{
				frm = new AlarmMaskDetails(mib);
				ListWindow.AddForm(frm,keyCode);
			}
			frm.BringToFront();
			frm.Show();
		}
		
		/// <summary>
		/// Toggles the bypass. It reads the commanded state for index 1 and sends the opposite, so
		/// ON sends OFF and anything else sends ON. On success the check mark follows the new
		/// command (a previous ON leaves it unchecked), and on error it stays unchanged and a
		/// message box is shown.
		/// </summary>
		protected void OnRTUForceBypass(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			eOnOff cmdState;
			eOnOff status;
			mib.Model.RTU.GetByPass(1,out cmdState,out status);
			CmdResult rc;
			
			if( cmdState == eOnOff.ON )
				rc = mib.SendForceBypass(1,eOnOff.OFF);
			else
				rc = mib.SendForceBypass(1,eOnOff.ON);
				
			if( rc.HasError() )
			{
				// The cursor is reset before the message box opens, so the box does not appear
				// under a wait cursor.
				Cursor.Current = Cursors.Default;
				ShowMessageBox(rc.Message,MessageBoxButtons.OK,MessageBoxIcon.Error );
			}
			else
			{
				if( cmdState == eOnOff.ON )
				{
					forceByPassToolStripMenuItem.Checked = false;
				}
				else
				{
					forceByPassToolStripMenuItem.Checked = true;
				}
			}
			Cursor.Current = Cursors.Default;
		}
		
		protected void OnAlarmAndEvents(object sender, EventArgs e)
		{
			// Opens the alarm and event plug-in through the parent; with no parent, only a debug
			// log entry holding the stack trace is written.
			if( parent != null )
				parent.OpenAlarmEventPlugIn();
			else
				AddDebugLog("parent == null",Environment.StackTrace);
		}
		
		protected void OnInventory(object sender, EventArgs e)
		{
			if( parent != null )
				parent.OpenInventoryPlugIn();
			else
				AddDebugLog("parent == null",Environment.StackTrace);
		}

		/// <summary>
		/// Can be raised from a non-UI thread. In that case it posts the same call to the UI thread
		/// and returns, and the second pass, where InvokeRequired is false, updates the two
		/// counters.
		/// </summary>
		protected void HistoryChanged(object sender, EventArgs e)	
		{
			if( labelNbActiveAlarms.InvokeRequired )
			{
				BeginInvoke(dHistoryChanged, new object[]{sender,e});
				return;
			}
			
			IAlarmHistory ah = mib.Model.AlarmHistory;
			
			// The invariant culture keeps the counts free of culture-specific formatting.
			labelNbActiveAlarms.Text = ah.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
			labelNbAlarmLog.Text = ah.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Uses the same marshalling as HistoryChanged. It copies the bypass command state into the
		/// menu check mark, then invalidates the form so OnPaint redraws every channel from the
		/// model.
		/// </summary>
		private void UpdateView(object sender,EventArgs e)
		{
			if( InvokeRequired )
			{
				BeginInvoke(dUpdateView, new object[]{sender,e});
				return;
			}
			eOnOff cmdState;
			eOnOff status;
			mib.Model.RTU.GetByPass(1,out cmdState,out status);
			
			if( cmdState == eOnOff.ON )
			{
				forceByPassToolStripMenuItem.Checked = true;
			}
			else
			{
				forceByPassToolStripMenuItem.Checked = false;
			}
			
			Invalidate();
		}
		
		/// <summary>
		/// 	Allow to show the details of channel 1.
		/// </summary>
		/// <param name="sender">Object who send the event.</param>
		/// <param name="e">Event arguments.</param>
		private void OnRTUChannel1Details(object sender, EventArgs e)
		{
			// These four wrappers serve both the designer menu items and the Details entry of the
			// right-click popup.
			OnRTUChannelDetails(1);
		}
		
		/// <summary>
		/// 	Allow to show the details of channel 2.
		/// </summary>
		/// <param name="sender">Object who send the event.</param>
		/// <param name="e">Event arguments.</param>
		private void OnRTUChannel2Details(object sender, EventArgs e)
		{
			OnRTUChannelDetails(2);
		}
		
				/// <summary>
		/// 	Allow to show the details of channel 3.
		/// </summary>
		/// <param name="sender">Object who send the event.</param>
		/// <param name="e">Event arguments.</param>
		private void OnRTUChannel3Details(object sender, EventArgs e)
		{
			OnRTUChannelDetails(3);
		}
		
				/// <summary>
		/// 	Allow to show the details of channel 4.
		/// </summary>
		/// <param name="sender">Object who send the event.</param>
		/// <param name="e">Event arguments.</param>
		private void OnRTUChannel4Details(object sender, EventArgs e)
		{
			OnRTUChannelDetails(4);
		}
		
		/// <summary>
		///  Open window related to specific channel.
		/// </summary>
		/// <param name="channel">Channel we want to display the details about</param>
		protected void OnRTUChannelDetails(int channel)
		{
			// A channel outside 1 to 4 returns without opening anything.
			int keyCode;
			
			// Specify the key code of the window we want to display
			switch( channel )
			{
				case 1:
					keyCode = eWindow5242Key.RTU_CHANNEL1_DETAILS_KEY.GetHashCode();
					break;
				case 2:
					keyCode = eWindow5242Key.RTU_CHANNEL2_DETAILS_KEY.GetHashCode();
					break;
				case 3:
					keyCode = eWindow5242Key.RTU_CHANNEL3_DETAILS_KEY.GetHashCode();
					break;
				case 4:
					keyCode = eWindow5242Key.RTU_CHANNEL4_DETAILS_KEY.GetHashCode();
					break;
				default:
					return;
			}
		
			// Get the corresponding window, if the window doesn't exist
			// we create it and add it to the ListWindow.
			
			Form frm = ListWindow.GetForm(keyCode);
			// Each channel has its own key, so up to four RTUDetails windows can be open, one per
			// channel.
			if( frm == null )
			{
				frm = new RTUDetails(channel,mib);
				ListWindow.AddForm(frm,keyCode);
			}
			frm.BringToFront();
			frm.Show();
		}
		
		/// <summary>
		/// The panel paint draws only the LED; OnTimer invalidates the panel every second so a new
		/// brush becomes visible.
		/// </summary>
		private void OnPaintAlarms(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			DrawLedState(g);
		}
		
		protected void DrawLedState(Graphics dc)
		{
			dc.FillEllipse(actualBrushOfLed,rectOfLed);
			dc.DrawEllipse(thinBlackPen,rectOfLed);
		}
		
		private void OnPaint(object sender, PaintEventArgs e)
		{
			if( mib == null )
				return;

			// Draws off-screen first and then renders once. The order of the calls matters because
			// later calls paint over earlier ones: the tracking box's fill covers any line
			// segments inside it, and the triangles are drawn last.
			BufferedGraphics backBuffer = BufferedGraphicsManager.Current.Allocate(e.Graphics,DisplayRectangle);

			backBuffer.Graphics.FillRectangle(BackBrush, DisplayRectangle);
			
			Graphics g = backBuffer.Graphics;

			DrawAUXInput(g);
			DrawLinesFromOCXOToCircuits(g);
			DrawTrackingSystem(g);
			DrawRetiming(g,1);
			DrawRetiming(g,2);
			DrawRetiming(g,3);
			DrawRetiming(g,4);

			// Draw now all display information
			backBuffer.Render(e.Graphics);
			
			// Free graphic object.
			backBuffer.Dispose();

		}
		
		/// <summary>
		/// Draws one channel. The triangle fill follows the icm state, the upper line A the a state
		/// and the lower line C the b state, and DISABLED administration turns everything gray.
		/// </summary>
		protected void DrawRetiming(Graphics dc,int channel)
		{
			// Retrieve information to display
			eRTUOpState aOpState;
			eRTUOpState bOpState;
			eRTUOpState icmOpState;
			eAdmState admState;

			mib.Model.RTU.GetOpState(channel,out aOpState,out bOpState,out icmOpState);
			mib.Model.RTU.GetCircuitAdmState(channel,out admState);
			// Draw according to the color of the polygon.
			Point[] rtuPoints;
			
			// An unknown channel returns before anything is drawn.
			switch( channel )
			{
				case 1:
					rtuPoints = rtu1Points;
					break;
				case 2:
					rtuPoints = rtu2Points;
					break;
				case 3:
					rtuPoints = rtu3Points;
					break;
				case 4:
					rtuPoints = rtu4Points;
					break;
				default:
					return;
			}
			
			// Set brush for rtu polygon
			SolidBrush rtuBrush;
			if( admState == eAdmState.DISABLED )
				rtuBrush = grayBrush;
			else if( icmOpState == eRTUOpState.OK )
				rtuBrush = greenYellowBrush;
			else if( icmOpState == eRTUOpState.FAILED )
				rtuBrush = redBrush;
			else
				rtuBrush = whiteBrush;
			
			// Fill the polygon with color representing State
			dc.FillPolygon(rtuBrush,rtuPoints);
			
			// Draw lines
			Pen rtuPen;
			SolidBrush rtuPenBrush;
			if( admState == eAdmState.DISABLED )
			{
				rtuPen = grayPen;
				rtuPenBrush = grayBrush;
			}
			else if( aOpState == eRTUOpState.OK )
			{
				rtuPen = greenYellowPen;
				rtuPenBrush = greenYellowBrush;
			}
			else if( aOpState == eRTUOpState.FAILED )
			{
				rtuPen = redPen;
				rtuPenBrush = redBrush;
			}
			else
			{
				rtuPen = whitePen;
				rtuPenBrush = whiteBrush;
			}
			Pen rtuPenC;
			SolidBrush rtuPenBrushC;
			if( admState == eAdmState.DISABLED )
			{
				rtuPenC = grayPen;
				rtuPenBrushC = grayBrush;
			}
			else if( bOpState == eRTUOpState.OK )
			{
				rtuPenC = greenYellowPen;
				rtuPenBrushC = greenYellowBrush;
			}
			else if( bOpState == eRTUOpState.FAILED )
			{
				rtuPenC = redPen;
				rtuPenBrushC = redBrush;
			}
			else
			{
				rtuPenC = whitePen;
				rtuPenBrushC = whiteBrush;
			}
			
			// Depending on the bypass state we draw the bypass link
			// instead of plain lines
			eOnOff aCmd;
			eOnOff aStatus;
			// The bypass is read at index 1 for every channel, so all four channels draw the same
			// link shape.
			mib.Model.RTU.GetByPass(1,out aCmd,out aStatus);
			// With the bypass commanded or active, each rail breaks at the triangle tip and starts
			// again 20 px further right, where a vertical connector joins the rails. For channel
			// 1, line A runs at y 57 from 415 to 450 and from 470 to 530, line C runs at y 93, and
			// the connector runs at x 470. Otherwise both rails run straight from 415 to 530.
			if( aStatus == eOnOff.ON || aCmd == eOnOff.ON )
			{
				// Line A
				dc.DrawLine(rtuPen,rtuPoints[0].X+15,rtuPoints[0].Y+7,rtuPoints[2].X,rtuPoints[0].Y+7);
				// Line C
				dc.DrawLine(rtuPenC,rtuPoints[0].X+15,rtuPoints[1].Y-7,rtuPoints[2].X,rtuPoints[1].Y-7);
				dc.DrawLine(rtuPen,rtuPoints[2].X+20,rtuPoints[0].Y+7,rtuPoints[2].X+80,rtuPoints[0].Y+7);
				dc.DrawLine(rtuPenC,rtuPoints[2].X+20,rtuPoints[1].Y-7,rtuPoints[2].X+80,rtuPoints[1].Y-7);
				dc.DrawLine(rtuPen,rtuPoints[2].X+20,rtuPoints[0].Y+7,rtuPoints[2].X+20,rtuPoints[1].Y-7);
			}
			else
			{
				// Line A
				dc.DrawLine(rtuPen,rtuPoints[0].X+15,rtuPoints[0].Y+7,rtuPoints[2].X+80,rtuPoints[0].Y+7);
				// Line C
				dc.DrawLine(rtuPenC,rtuPoints[0].X+15,rtuPoints[1].Y-7,rtuPoints[2].X+80,rtuPoints[1].Y-7);
			}
			
			// Colored round diod and a black round border
			dc.FillEllipse(rtuPenBrush,rtuPoints[2].X+80,rtuPoints[0].Y+2,10,10);
			// The 10 px dots sit at the end of the rails; for channel 1 the top dot spans y 52 to
			// 62, which centres it on line A at y 57.
			dc.DrawEllipse(thinBlackPen,rtuPoints[2].X+80,rtuPoints[0].Y+2,10,10);
			
			dc.FillEllipse(rtuPenBrushC,rtuPoints[2].X+80,rtuPoints[1].Y-12,10,10);
			dc.DrawEllipse(thinBlackPen,rtuPoints[2].X+80,rtuPoints[1].Y-12,10,10);
			
			// Write the slipping test
			eRTUValidMeasur validTest;
			int value;
			// An invalid measurement shows ">" and a valid one shows the number, written inside
			// the triangle at (x+2, y+17), which is (402,67) for channel 1.
			mib.Model.RTU.GetSlipState(channel, out validTest, out value);
			if( validTest == eRTUValidMeasur.INVALID )
				dc.DrawString(">",arial10Font,blackBrush,rtuPoints[0].X+2,rtuPoints[0].Y+17);
			else
			{
				dc.DrawString(value.ToString(CultureInfo.InvariantCulture)
				              ,arial10Font
				              ,blackBrush
				              ,rtuPoints[0].X+2
				              ,rtuPoints[0].Y+17);
			}
			
			// Draw the triangle outline in black
			dc.DrawLine(thinBlackPen,rtuPoints[0].X,rtuPoints[0].Y,rtuPoints[2].X,rtuPoints[2].Y);
			dc.DrawLine(thinBlackPen,rtuPoints[0].X,rtuPoints[1].Y,rtuPoints[2].X,rtuPoints[2].Y);
			// Line to link AB
			dc.DrawLine(thinBlackPen,rtuPoints[0].X,rtuPoints[0].Y,rtuPoints[0].X,rtuPoints[1].Y);
		}
		
		/// <summary>
		/// Draws the bus from the tracking block to the four channels in one colour chosen by the
		/// operating mode. It runs from the input rectangle's right edge at its top (280,100 once
		/// OnLoad has run) to x 375, then down a vertical bar from y 75 to 300, with a stub to each
		/// triangle's left edge at its mid height.
		/// </summary>
		protected void DrawLinesFromOCXOToCircuits(Graphics dc)
		{
			// Get OCXO operating mode.
			eOperatingMode cockpitOpMode = mib.Model.OCX.OperatingMode;
			Pen cockpitModePen;
			
			// According to the op mode we draw the line from OCXO to circuits
			switch( cockpitOpMode )
			{
				case eOperatingMode.TRACKED:
				case eOperatingMode.TRACKED_FAST:
				case eOperatingMode.HOLDOVER:
					// Here HOLDOVER is grouped with the tracked modes and drawn green-yellow,
					// while DrawTrackingSystem writes its label in red.
					cockpitModePen = greenYellowPen;
					break;
				case eOperatingMode.INIT:
				case eOperatingMode.WARM_UP:
				case eOperatingMode.SQUELCHED:
					cockpitModePen = redPen;
					break;
				default:
					cockpitModePen = whitePen;
					break;
			}
			dc.DrawLine(cockpitModePen,rectInput.Right,rectInput.Top,rtu1Points[0].X-25,rectInput.Top);
			dc.DrawLine(cockpitModePen,rtu1Points[0].X-25,rtu1Points[2].Y,rtu1Points[0].X-25,rtu4Points[2].Y);
			dc.DrawLine(cockpitModePen,rtu1Points[0].X-25,rtu1Points[2].Y,rtu1Points[0].X,rtu1Points[2].Y);
			dc.DrawLine(cockpitModePen,rtu2Points[0].X-25,rtu2Points[2].Y,rtu2Points[0].X,rtu2Points[2].Y);
			dc.DrawLine(cockpitModePen,rtu3Points[0].X-25,rtu3Points[2].Y,rtu3Points[0].X,rtu3Points[2].Y);
			dc.DrawLine(cockpitModePen,rtu4Points[0].X-25,rtu4Points[2].Y,rtu4Points[0].X,rtu4Points[2].Y);
		}
		
		protected void DrawTrackingSystem(Graphics dc)
		{
			// Draw in computed coordinates
			int X = 230;
			// Fixed anchor: the gray box starts at (210,50) and reaches 40 px wider and 60 px
			// taller than the image, and the mode text goes at (215,55).
			int Y = 90;
			
			Rectangle rectangle = new Rectangle();
			rectangle.X = X-20;
			rectangle.Y = Y-40;
			rectangle.Width = imgTracking[0].Width+40;
			rectangle.Height = imgTracking[0].Height+60;
			
			dc.FillRectangle(LightGrayBrush,rectangle);
			dc.DrawImage(imgTracking[0],X,Y,imgTracking[0].Width,imgTracking[0].Height);
			
			// Write the OpMode state
			eOperatingMode cockpitOpMode = mib.Model.OCX.OperatingMode;
			SolidBrush modeBrush;
			String opModeString;
			
			switch( cockpitOpMode )
			{
				case eOperatingMode.INIT:
					opModeString = "Init";
					modeBrush = redBrush;
					break;
				case eOperatingMode.WARM_UP:
					opModeString = "Warm Up";
					modeBrush = redBrush;
					break;
				case eOperatingMode.HOLDOVER:
					opModeString = "Holdover";
					modeBrush = redBrush;
					break;
				case eOperatingMode.TRACKED_FAST:
					opModeString = "Tracked Fast";
					modeBrush = greenYellowBrush;
					break;
				case eOperatingMode.TRACKED:
					opModeString = "Tracked";
					modeBrush = greenYellowBrush;
					break;
				case eOperatingMode.SQUELCHED:
					opModeString = "Squelched";
					modeBrush = redBrush;
					break;
				default:
					opModeString = "?";
					modeBrush = whiteBrush;
					break;
			}
			dc.DrawString(opModeString,Arial12Font,modeBrush,X-15,Y-35);
		}
		
		/// <summary>
		/// The line runs through the vertical middle of the input rectangle (y 109 for 100 + 18/2),
		/// and an 18 px icon sits on its left end. OK uses icon 0, DEGRADED icon 1, FAILED icon 3
		/// and any other state icon 2.
		/// </summary>
		protected void DrawAUXInput(Graphics dc)
		{
			Pen inputPen;
			
			eInputOpState opState;
			mib.Model.InOut.GetInputOpState(1,out opState);
			
			switch( opState )
			{
				case eInputOpState.OK:
					inputPen = greenYellowPen;
					dc.DrawLine(inputPen,rectInput.Left,rectInput.Top+rectInput.Height/2,rectInput.Right,rectInput.Top+rectInput.Height/2);
					dc.DrawImage(imgInput[0],rectInput.Left,rectInput.Top,18,18);
					break;
				case eInputOpState.DEGRADED:
					inputPen = bluePen;
					dc.DrawLine(inputPen,rectInput.Left,rectInput.Top+rectInput.Height/2,rectInput.Right,rectInput.Top+rectInput.Height/2);
					dc.DrawImage(imgInput[1],rectInput.Left,rectInput.Top,18,18);
					break;
				case eInputOpState.FAILED:
					inputPen = redPen;
					dc.DrawLine(inputPen,rectInput.Left,rectInput.Top+rectInput.Height/2,rectInput.Right,rectInput.Top+rectInput.Height/2);
					dc.DrawImage(imgInput[3],rectInput.Left,rectInput.Top,18,18);
					break;
				default:
					inputPen = whitePen;
					dc.DrawLine(inputPen,rectInput.Left,rectInput.Top+rectInput.Height/2,rectInput.Right,rectInput.Top+rectInput.Height/2);
					dc.DrawImage(imgInput[2],rectInput.Left,rectInput.Top,18,18);
					break;
			}
		}
		
		private void OnLoad(object sender, EventArgs e)
		{
			// With no mib the form stays unwired and the timer never starts, which matters because
			// OnTimer uses mib without a check.
			if( mib == null )
				return;
				
			// If UserMode <= OPERATOR (read-only modes too) then Hide menu item "Set Inventory"
			if( mib.UserMode <= eUserMode.OPERATOR )
				setInventoryToolStripMenuItem.Visible = false;
				
			// Display enable or disable menu items.
			for( int index = 0 ; index < 4 ; index++ )
			{
				ToolStripMenuItem enable = null;
				ToolStripMenuItem disable = null;
				switch( index )
				{
					case 0 :
						enable = enableToolStripMenuItem;
						disable = disableToolStripMenuItem;
						break;
					case 1 :
						enable = enableToolStripMenuItem1;
						disable = disableToolStripMenuItem1;
						break;
					case 2 :
						enable = enableToolStripMenuItem2;
						disable = disableToolStripMenuItem2;
						break;
					case 3 :
						enable = enableToolStripMenuItem3;
						disable = disableToolStripMenuItem3;
						break;
				}
				eAdmState admState;
				mib.Model.RTU.GetCircuitAdmState(index+1,out admState);
				if( admState == eAdmState.ENABLED )
				{
					enable.Checked = true;
					disable.Checked = false;
				}
				else
				{
					enable.Checked = false;
					disable.Checked = true;
				}
			}
		
			// Set before the event handlers are wired, so the first repaint already has the input
			// geometry.
			rectInput = new System.Drawing.Rectangle(80,100,200,18);
			indexOfLedState = 0;
			
			mib.Model.AlarmHistory.HistoryChanged += new HistoryChangedEventHandler(HistoryChanged);
			mib.AddUpdateViewEventHandler(new UpdateViewEventHandler(UpdateView));
			
			labelNbActiveAlarms.Text = mib.Model.AlarmHistory.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
			labelNbAlarmLog.Text = mib.Model.AlarmHistory.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);

			DateTime dt;
			bool dateOk;
			// Only dt is shown; dateOk does not affect the label.
			mib.Model.GPS.GetDateTime(out dt,out dateOk);
			labelDate.Text = dt.ToString();
			
			DisplaySerialNumber(parent,mib);
			RefreshLed();
			// Called directly because OnLoad runs on the UI thread; this sets the initial bypass
			// check mark and schedules a paint.
			UpdateView(this,EventArgs.Empty);
			
			// Update the Input Label
			eFreqType freqType;
			eFreq freqValue;
			mib.Model.InOut.GetInputFrequency(1,out freqType,out freqValue);
			// For BITS the label names the frequency, for example FREQ_2048_KHZ gives "2.048 MHz";
			// other types show the type name, for example E1 gives "E1", and anything unrecognised
			// gives "-".
			if( freqType == eFreqType.BITS )
			{
				switch (freqValue) 
				{
					case eFreq.FREQ_1544_KHZ:
						labelInput.Text = "1.544 MHz";
						break;
					case eFreq.FREQ_2048_KHZ:
						labelInput.Text = "2.048 MHz";
						break;
					case eFreq.FREQ_64_KHZ:
						labelInput.Text = "64 kHz";
						break;
					case eFreq.TEN_MHz:
						labelInput.Text = "10 MHz";
						break;
					case eFreq.FIVE_MHz:
						labelInput.Text = "5 MHz";
						break;
					default:
						labelInput.Text = "Unk Frequency";
						break;
				}
			}
			else
			{
				switch (freqType) 
				{
					case eFreqType.DS1:
						labelInput.Text = "DS1";
						break;
					case eFreqType.E1:
						labelInput.Text = "E1";
						break;
					case eFreqType.PPS:
						labelInput.Text = "PPS";
						break;
					default:
						labelInput.Text = "-";
						break;
				}
			}
			
			// Started last, so no tick runs before the form is fully set up.
			timer.Start();
		}

		
		/// <summary>
		/// Called once at load and then once a second. A blinking state alternates through
		/// indexOfLedState: phase 0 picks the colour and moves to 1, and phase 1 picks black and
		/// moves back to 0, giving a two-second cycle. Steady states leave the phase as it is, so
		/// when a blink begins it starts from whatever phase was left. Any unlisted state gives
		/// white.
		/// </summary>
		protected void RefreshLed()
		{
			eLedState opLedState = mib.Model.GetLedState(0);
			switch (opLedState) 
			{
				case eLedState.GREEN_BLINKING:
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
				case eLedState.ORANGE_BLINKING:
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
				case eLedState.RED_BLINKING:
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
				case eLedState.GREEN_LIGHT:
					actualBrushOfLed = greenYellowBrush;
					break;
				case eLedState.LED_OFF:
					actualBrushOfLed = blackBrush;
					break;
				case eLedState.ORANGE_LIGHT:
					actualBrushOfLed = orangeBrush;
					break;
				case eLedState.RED_LIGHT:
					actualBrushOfLed = redBrush;
					break;
				// This mode alternates between red and green-yellow instead of red and black.
				case eLedState.RED_ORANGE_BLINKING:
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
		
		private void OnTimer(object sender, EventArgs e)
		{

			RefreshLed();
			// The date is refreshed only while communication is OK; otherwise the label keeps its
			// last value.
			if( mib.IsCommunicationOK() )
			{
				DateTime dt;
				bool dateOk;
				mib.Model.GPS.GetDateTime(out dt,out dateOk);
				labelDate.Text = dt.ToString();
			}
			panelAlarms.Invalidate();
		}
		
		private void OnSetInventory(object sender, EventArgs e)
		{
			// The check is repeated here even though OnLoad hides the menu item in these modes.
			if( mib.UserMode <= eUserMode.OPERATOR )
				return;
			
			int keyCode = eWindow5242Key.SET_INVENTORY_KEY.GetHashCode();
			Form frm = ListWindow.GetForm(keyCode);
			if( frm == null )
			{
				frm = new SetInventoryDetails(mib);
				ListWindow.AddForm(frm,keyCode);
			}
			frm.BringToFront();
			frm.Show();
		}
		
		/// <summary>
		/// The sender is either a designer item, whose Tag is a string from "1" to "4", or a popup
		/// item, whose Tag is the channel as an int; Tag.ToString() yields the digits in both
		/// cases. Only the designer check marks are updated on success, because the popup is
		/// rebuilt each time it opens.
		/// </summary>
		private void OnRTUCircuitEnable(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			ToolStripDropDownItem item = sender as ToolStripDropDownItem;
			if( item == null )
				return;
				
			// The starting value is overwritten by the out parameter.
			int channel = 1;
			if( !MibConvert.ConvertToInt(item.Tag.ToString(),out channel) )
				return;
			
			CmdResult rc = mib.SendRTUAdmState(channel,eAdmState.ENABLED);
			if( rc.HasError() )
			{
				Cursor.Current = Cursors.Default;
				ShowMessageBox(rc.Message,MessageBoxButtons.OK,MessageBoxIcon.Error );
			}
			else
			{
				switch( channel )
				{
					case 1:
						enableToolStripMenuItem.Checked = true;
						disableToolStripMenuItem.Checked = false;
						break;
					case 2:
						enableToolStripMenuItem1.Checked = true;
						disableToolStripMenuItem1.Checked = false;
						break;
					case 3:
						enableToolStripMenuItem2.Checked = true;
						disableToolStripMenuItem2.Checked = false;
						break;
					case 4:
						enableToolStripMenuItem3.Checked = true;
						disableToolStripMenuItem3.Checked = false;
						break;
					default:
						break;
				}
			}
			Cursor.Current = Cursors.Default;
		}
		
		/// <summary>
		/// Mirrors OnRTUCircuitEnable with DISABLED, clearing Enable and checking Disable for the
		/// channel once the command succeeds.
		/// </summary>
		private void OnRTUCircuitDisable(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			ToolStripDropDownItem item = sender as ToolStripDropDownItem;
			if( item == null )
				return;
			
			int channel = 1;
			if( !MibConvert.ConvertToInt(item.Tag.ToString(),out channel) )
				return;
				
			CmdResult rc = mib.SendRTUAdmState(channel,eAdmState.DISABLED);
			if( rc.HasError() )
			{
				Cursor.Current = Cursors.Default;
				ShowMessageBox(rc.Message,MessageBoxButtons.OK,MessageBoxIcon.Error );
			}
			else
			{
				switch( channel )
				{
					case 1:
						enableToolStripMenuItem.Checked = false;
						disableToolStripMenuItem.Checked = true;
						break;
					case 2:
						enableToolStripMenuItem1.Checked = false;
						disableToolStripMenuItem1.Checked = true;
						break;
					case 3:
						enableToolStripMenuItem2.Checked = false;
						disableToolStripMenuItem2.Checked = true;
						break;
					case 4:
						enableToolStripMenuItem3.Checked = false;
						disableToolStripMenuItem3.Checked = true;
						break;
					default:
						break;
				}
			}
			Cursor.Current = Cursors.Default;
		}
		
		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			// Only the right button counts. The squares are 25 px apart and do not overlap, so at
			// most one matches and the loop stops at the first.
			if( e.Button == MouseButtons.Right )
			{
				// Display popup menu if position intersetc a Rtu
				mousePoint.X = e.X;
				mousePoint.Y = e.Y;
				for(int i = 0 ; i < 4 ; i++ )
				{
					if( rectRetiming[i].Contains(mousePoint) )
					{
						ShowPopupRetiming(mousePoint,i+1);
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Builds a new context menu on every call, with its check marks taken from the current
		/// administrative state. Enable and Disable carry the channel in their Tag for the shared
		/// handlers, while each Details item is bound to the handler for its channel. mousePoint is
		/// in form coordinates, matching Show(this, ...).
		/// </summary>
		private void ShowPopupRetiming(Point mousePoint, int channel)
		{
			// Build the popup menu items of the retiming channel.
			ToolStripItem[] itemsList = new ToolStripItem[4];
			switch( channel )
			{
				case 1:
					itemsList[0] = new ToolStripMenuItem("Details",null,OnRTUChannel1Details);
					break;
				case 2:
					itemsList[0] = new ToolStripMenuItem("Details",null,OnRTUChannel2Details);
					break;
				case 3:
					itemsList[0] = new ToolStripMenuItem("Details",null,OnRTUChannel3Details);
					break;
				case 4:
					itemsList[0] = new ToolStripMenuItem("Details",null,OnRTUChannel4Details);
					break;
				default:
					return;
			}
			itemsList[1] = new ToolStripSeparator();
			itemsList[2] = new ToolStripMenuItem("Enable",null,OnRTUCircuitEnable);
			itemsList[3] = new ToolStripMenuItem("Disable",null,OnRTUCircuitDisable);

			itemsList[0].Tag = channel;
			itemsList[2].Tag = channel;
			itemsList[3].Tag = channel;
			
			ToolStripMenuItem enableToolStripMenuItem = itemsList[2] as ToolStripMenuItem;
			ToolStripMenuItem disableToolStripMenuItem = itemsList[3] as ToolStripMenuItem;
			
			eAdmState admState;
			mib.Model.RTU.GetCircuitAdmState(channel,out admState);
			if( admState == eAdmState.ENABLED )
			{
				enableToolStripMenuItem.Checked = true;
				disableToolStripMenuItem.Checked = false;
			}
			else
			{
				enableToolStripMenuItem.Checked = false;
				disableToolStripMenuItem.Checked = true;
			}
			
			ContextMenuStrip popCtxMenu= new ContextMenuStrip();
			popCtxMenu.Items.AddRange(itemsList);
			popCtxMenu.Show(this,mousePoint);
		}
		
		
		private void OnClosing(object sender, FormClosingEventArgs e)
		{
			// Stopped first so no tick reaches the model while teardown is running.
			timer.Stop();
		
			if( mib != null )
			{
   				// Removing a newly created delegate works because event removal matches on target
   				// and method, so this takes off the handler that OnLoad added.
   				mib.Model.AlarmHistory.HistoryChanged -= new HistoryChangedEventHandler(HistoryChanged);
				mib.RemoveUpdateViewEventHandler(new UpdateViewEventHandler(UpdateView));
			}
			
			// Closes every cached detail window along with this form.
			ListWindow.CloseAllWindow();
		}
		
		private void OnClosed(object sender, FormClosedEventArgs e)
		{
			// Tells the parent this view is gone, or writes a debug log entry if there is no
			// parent.
			if( parent != null )
				parent.PluginClosed(this);
			else
				AddDebugLog("parent == null",Environment.StackTrace);
		}
	}
}
