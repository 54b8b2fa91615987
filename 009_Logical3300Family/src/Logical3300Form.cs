/*
 * Draws a live schematic of one clock unit and hosts the menus and right-click popups that send
 * commands to it or open detail and chart windows. The schematic shows the PSUs, the battery, the
 * PPS input, the cesium block and the output lines. Load calls Initialize, which reads the module
 * family once, lays out every hit rectangle, subscribes to the mib's update and ComLost events and
 * starts a one-second timer. Each mib update is marshalled to the UI thread, refreshes labels,
 * menu check marks and the OutPutType text array, then invalidates so OnPaint redraws from the
 * model; each timer tick flips indexOfLedState so the three LEDs blink. Child windows are kept in
 * listWindow under one integer key per window, so a repeated request brings back the open window,
 * and FormClosing detaches the events and closes them all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CYMETRA;
using ClockSettings;
using Connector33xx;
using System.Reflection;

namespace Logical3300Family
{
	/// <summary>
	/// Schematic view of one clock unit. The drawing and menus branch on the module family read in
	/// Initialize: the analog families (UG33xx, UP33xx) show battery and ANALOG outputs, and the
	/// telecom families (TUG33xx, TUP33xx) show SSM and TELECOM outputs.
	/// </summary>
	public class Logical3300Form : AdvForm
	{
		/// <summary>
		/// The pens and brushes are static, so every instance of the form shares them and none of
		/// them is disposed here. DrawArrow copies a pen's colour and width into its own pen rather
		/// than changing these shared ones.
		/// </summary>
		private static Pen lawGreenPen = new Pen(Color.LawnGreen, 2f);

		private static Pen whitePen = new Pen(Color.White, 2f);

		private static Pen redPen = new Pen(Color.OrangeRed, 2f);

		private static Pen bluePen = new Pen(Color.LightBlue, 2f);

		private static Pen grayPen = new Pen(Color.Gray, 2f);

		private static Pen lightGrayPen = new Pen(Color.LightGray, 2f);

		private static Pen magentaPen = new Pen(Color.Magenta, 2f);

		private static Pen orangePen = new Pen(Color.Orange, 2f);

		private static Pen blackPen = new Pen(Color.Black, 2f);

		private static Pen thinBlackPen = new Pen(Color.Black, 1f);

		private static SolidBrush lawGreenBrush = new SolidBrush(Color.LawnGreen);

		private static SolidBrush redBrush = new SolidBrush(Color.OrangeRed);

		private static SolidBrush whiteBrush = new SolidBrush(Color.White);

		private static SolidBrush orangeBrush = new SolidBrush(Color.Orange);

		private static SolidBrush blackBrush = new SolidBrush(Color.Black);

		/// <summary>
		/// Fill colour of a disabled PSU box; the same colour is given to the labels and the LED
		/// panel in InitializeComponent.
		/// </summary>
		private static SolidBrush LightGrayBrush = new SolidBrush(Color.FromArgb(180, 197, 207));

		private static SolidBrush magentaBrush = new SolidBrush(Color.Magenta);

		private static SolidBrush lightBlueBrush = new SolidBrush(Color.LightBlue);

		/// <summary>
		/// Fills the whole display rectangle at the start of each OnPaint, before anything else is
		/// drawn.
		/// </summary>
		private static SolidBrush BackBrush = new SolidBrush(Color.FromArgb(156, 186, 206));

		/// <summary>
		/// Italic 8-point font used for every text label on the schematic: PSU, BATT, PPS Input,
		/// bus names, output types and output names.
		/// </summary>
		private static Font Arial8Font = new Font("Arial", 8f, FontStyle.Italic);

		/// <summary>
		/// Last right-click position in client coordinates; OnMouseUp stores it, hit-tests it
		/// against the rectangles and passes it to the popup as the menu's location.
		/// </summary>
		private Point mousePoint = new Point(0, 0);

		/// <summary>
		/// Set once in Initialize from the cesium image size; its left, right, bottom and centre
		/// are the anchors where the PSU, battery, input and output lines meet the cesium block.
		/// </summary>
		private Rectangle rectCesium = default(Rectangle);

		/// <summary>
		/// Seven input images loaded by index 0 to 6 in the constructor; DrawPPSInput picks one by
		/// input state, with index 2 used both when communication is down and for unknown states.
		/// </summary>
		private Image[] imgInput;

		private Image imgCesium;

		/// <summary>
		/// Five output images loaded by index 0 to 4; the output draw methods pick one per output,
		/// with index 2 used for no communication and unknown states.
		/// </summary>
		private Image[] imgOutput;

		/// <summary>
		/// Host that is told when this plugin closes, opens the alarm and inventory views, and is
		/// asked to close all windows when communication or TCP settings require it.
		/// </summary>
		private ICMClientBase parent;

		/// <summary>
		/// Source of the model, of the update and ComLost events, and target of every command this
		/// form sends.
		/// </summary>
		private ITorvalix33xxMib mib;

		/// <summary>
		/// Stored so UpdateView can re-invoke itself through Invoke when it is raised on a worker
		/// thread.
		/// </summary>
		private DelUpdateView dUpdateView;

		/// <summary>
		/// Stored so OnComLost can re-invoke itself on the UI thread.
		/// </summary>
		private DelOnComLost dOnComLost;

		/// <summary>
		/// Registry of open child windows keyed by int; every Open handler looks a form up here
		/// before creating a new one.
		/// </summary>
		private IListWindow listWindow;

		/// <summary>
		/// Blink phase, 0 or 1, flipped by OnTimer each second; phase 0 shows a blinking LED's
		/// colour and phase 1 shows black.
		/// </summary>
		private int indexOfLedState;

		/// <summary>
		/// Brush chosen by RefreshPowerLed and read by DrawLedState; it starts black until the
		/// first RefreshCurrent.
		/// </summary>
		private SolidBrush actualBrushOfPowerLed;

		private SolidBrush actualBrushOfStatusLed;

		private SolidBrush actualBrushOfAlarmLed;

		/// <summary>
		/// LED rectangles are in panelAlarms coordinates, not form coordinates, because they are
		/// drawn in the panel's own Paint handler.
		/// </summary>
		private Rectangle rectOfPowerLed;

		private Rectangle rectOfStatusLed;

		private Rectangle rectOfAlarmLed;

		/// <summary>
		/// Both the drawing anchor of the PPS input line and the hit area for its popup.
		/// </summary>
		private Rectangle rectPPSInput;

		/// <summary>
		/// Drawn only for analog families and only when a battery is reported present.
		/// </summary>
		private Rectangle rectBattery;

		/// <summary>
		/// Two boxes, index 0 for PSU 1 and index 1 for PSU 2; OnMouseUp adds 1 to the index to get
		/// the PSU number.
		/// </summary>
		private Rectangle[] rectPSU;

		/// <summary>
		/// Four digital output rows, index i for output i + 1.
		/// </summary>
		private Rectangle[] rectPPSOutput;

		/// <summary>
		/// Four analog output rows, placed below the digital rows.
		/// </summary>
		private Rectangle[] rectMETUOutput;

		/// <summary>
		/// Seven telecom output rows; they start at the same y as the analog rows.
		/// </summary>
		private Rectangle[] rectTELUOutput;

		/// <summary>
		/// Name shown in the title bar and passed to every child window; it is the equipment name,
		/// or the clock id when that name is empty.
		/// </summary>
		private string ElementName;

		/// <summary>
		/// Set by GetMibFamily in Initialize; until then it holds the enum's default value.
		/// IsAnalog and IsTelecom read it.
		/// </summary>
		private eModuleFamily family;

		/// <summary>
		/// Output type labels by slot: 0 to 3 are the digital outputs, 4 to 7 the analog outputs
		/// for analog families and 4 to 10 the telecom outputs for telecom families.
		/// UpdateOutputType fills them and the draw methods read them.
		/// </summary>
		private string[] OutPutType = new string[11]
		{
			"", "", "", "", "", "", "", "", "", "",
			""
		};

		/// <summary>
		/// The mib's model cast with as, so it is null when the model is not a Model33xx.
		/// </summary>
		private Model33xx model;

		/// <summary>
		/// Names drawn to the right of each telecom row; index j labels telecom output j + 1.
		/// </summary>
		private string[] teluOut = new string[7] { "BITS Out 1", "BITS Out 2", "BITS Out 3", "BITS Out 4", "PLL Out", "5MHz Out", "10MHz Out" };

		/// <summary>
		/// Interval 1000 ms, set in InitializeComponent; it is enabled only at the end of
		/// Initialize and disabled in OnClosing.
		/// </summary>
		private Timer timer;

		private MenuStrip menuStrip1;

		private ToolStripMenuItem configurationToolStripMenuItem;

		private ToolStripMenuItem usersToolStripMenuItem;

		private ToolStripMenuItem viewToolStripMenuItem;

		private ToolStripMenuItem alarmsAndEventsToolStripMenuItem;

		private ToolStripMenuItem inventoryToolStripMenuItem;

		private ToolStripMenuItem tCPIPToolStripMenuItem;

		private Label labelBatteryState;

		private NGGroup ngGroupBattery;

		private Panel panelAlarms;

		private Label label2;

		private Label label1;

		private Label label13;

		private NGGroup ngGroup5;

		private ToolStripSeparator toolStripMenuItem1;

		private ToolStripMenuItem inputToolStripMenuItem;

		private ToolStripMenuItem enableToolStripMenuItem;

		private ToolStripSeparator toolStripMenuItem2;

		private ToolStripMenuItem detailsToolStripMenuItem;

		private ToolStripMenuItem outputsToolStripMenuItem;

		private ToolStripMenuItem accuracyToolStripMenuItem;

		private ToolStripMenuItem configurationToolStripMenuItem1;

		private ToolStripMenuItem clearAccuracyChangedEventToolStripMenuItem;

		private ToolStripMenuItem restartToolStripMenuItem;

		private ToolStripMenuItem standbyToolStripMenuItem;

		private ToolStripSeparator toolStripMenuItem7;

		private ToolStripMenuItem batteryToolStripMenuItem;

		private ToolStripMenuItem buzzerToolStripMenuItem;

		private ToolStripMenuItem alarmMaskToolStripMenuItem;

		private ToolStripSeparator toolStripMenuItem8;

		private ToolStripMenuItem monitoringToolStripMenuItem;

		private ToolStripMenuItem lCDToolStripMenuItem;

		private ToolStripMenuItem sNTPToolStripMenuItem;

		private Label labelPowerSource;

		private NGGroup ngGroup2;

		/// <summary>
		/// Analog output submenu, shown only for analog families by UpdateMenuOutputs.
		/// </summary>
		private ToolStripMenuItem mETUToolStripMenuItem;

		private ToolStripMenuItem output1ToolStripMenuItem;

		private ToolStripMenuItem squelchOnMETU1ToolStripMenuItem;

		private ToolStripMenuItem output2ToolStripMenuItem;

		private ToolStripMenuItem squelchOnMETU2ToolStripMenuItem;

		private ToolStripMenuItem output3ToolStripMenuItem;

		private ToolStripMenuItem squelchOnMETU3ToolStripMenuItem;

		private ToolStripMenuItem output4ToolStripMenuItem;

		private ToolStripMenuItem squelchOnMETU4ToolStripMenuItem;

		private ToolStripMenuItem pPSToolStripMenuItem;

		private ToolStripMenuItem output1ToolStripMenuItem1;

		private ToolStripMenuItem squelchOnPPS1ToolStripMenuItem;

		private ToolStripMenuItem output2ToolStripMenuItem1;

		private ToolStripMenuItem squelchOnPPS2ToolStripMenuItem;

		private ToolStripMenuItem output3ToolStripMenuItem1;

		private ToolStripMenuItem squelchOnPPS3ToolStripMenuItem;

		private ToolStripMenuItem output4ToolStripMenuItem1;

		private ToolStripMenuItem squelchOnPPS4ToolStripMenuItem;

		private ToolStripMenuItem detailsToolStripMenuItem1;

		private ToolStripSeparator toolStripMenuItem3;

		private ToolStripMenuItem detailsToolStripMenuItem2;

		private ToolStripSeparator toolStripMenuItem4;

		private ToolStripMenuItem detailsToolStripMenuItem3;

		private ToolStripSeparator toolStripMenuItem5;

		private ToolStripMenuItem detailsToolStripMenuItem4;

		private ToolStripSeparator toolStripMenuItem6;

		private ToolStripMenuItem pSUToolStripMenuItem;

		private ToolStripMenuItem pSU1EnabledToolStripMenuItem;

		private ToolStripSeparator toolStripMenuItem9;

		private ToolStripMenuItem pSU2EnabledToolStripMenuItem;

		private ToolStripSeparator toolStripMenuItem10;

		private ToolStripSeparator toolStripMenuItem11;

		private ToolStripSeparator toolStripMenuItem12;

		private ToolStripMenuItem graphsToolStripMenuItem;

		private ToolStripMenuItem ovenToolStripMenuItem;

		private ToolStripMenuItem batteryToolStripMenuItem1;

		private ToolStripMenuItem ionPumpToolStripMenuItem;

		private ToolStripMenuItem temperatureToolStripMenuItem;

		private ToolStripMenuItem zkToolStripMenuItem;

		private ToolStripMenuItem ykToolStripMenuItem;

		private ToolStripMenuItem alarmsToolStripMenuItem;

		private ToolStripMenuItem oCXOToolStripMenuItem;

		private ToolStripMenuItem analogAndDigitalPowerToolStripMenuItem;

		private ToolStripMenuItem others24BitsToolStripMenuItem;

		private ToolStripMenuItem sNMPToolStripMenuItem;

		private ToolStripMenuItem usersToolStripMenuItem1;

		private ToolStripMenuItem communitiesToolStripMenuItem;

		private ToolStripMenuItem targetAddressesToolStripMenuItem;

		private ToolStripMenuItem targetEntriesToolStripMenuItem;

		/// <summary>
		/// Telecom output submenu, shown only for telecom families by UpdateMenuOutputs.
		/// </summary>
		private ToolStripMenuItem tELUToolStripMenuItem;

		private ToolStripMenuItem output1BitsToolStripMenuItem;

		private ToolStripMenuItem detailsToolStripMenuItem5;

		private ToolStripMenuItem output2BitsToolStripMenuItem;

		private ToolStripMenuItem output3BitsToolStripMenuItem;

		private ToolStripMenuItem output4BitsToolStripMenuItem;

		private ToolStripMenuItem output710MHzToolStripMenuItem;

		private ToolStripMenuItem output65MHzToolStripMenuItem;

		private ToolStripMenuItem output5FreqToolStripMenuItem;

		private ToolStripSeparator toolStripMenuItem13;

		private ToolStripMenuItem squelchOnTELU1ToolStripMenuItem;

		private ToolStripMenuItem detailsToolStripMenuItem6;

		private ToolStripSeparator toolStripMenuItem14;

		private ToolStripMenuItem squelchOnTELU2ToolStripMenuItem;

		private ToolStripMenuItem detailsToolStripMenuItem7;

		private ToolStripSeparator toolStripMenuItem15;

		private ToolStripMenuItem squelchOnTELU3ToolStripMenuItem;

		private ToolStripMenuItem detailsToolStripMenuItem8;

		private ToolStripSeparator toolStripMenuItem16;

		private ToolStripMenuItem squelchOnTELU4ToolStripMenuItem;

		private ToolStripMenuItem squelchOnTELU5ToolStripMenuItem;

		private ToolStripMenuItem squelchOnTELU6ToolStripMenuItem;

		private ToolStripMenuItem detailsToolStripMenuItem9;

		private ToolStripSeparator toolStripMenuItem17;

		private ToolStripMenuItem squelchOnTELU7ToolStripMenuItem;

		private ToolStripMenuItem aDEVToolStripMenuItem;

		private ToolStripMenuItem clockStateToolStripMenuItem;

		/// <summary>
		/// SSM menu: UpdateMenuOutputs sets its visibility by family, and SetLoggedUserUserAccess
		/// sets whether it is enabled by authority.
		/// </summary>
		private ToolStripMenuItem sSMToolStripMenuItem;

		private ToolStripMenuItem managementToolStripMenuItem;

		private ToolStripMenuItem cesiumCoreToolStripMenuItem;

		private ToolStripMenuItem syncToolStripMenuItem;

		private ToolStripMenuItem dFBV2ToolStripMenuItem;

		private ToolStripMenuItem dFB24BitsV2ToolStripMenuItem;

		private ToolStripMenuItem scanToolStripMenuItem;

		private ToolStripMenuItem oCXOToolStripMenuItem1;

		private ToolStripMenuItem cFieldToolStripMenuItem;

		private ToolStripMenuItem rFPowerToolStripMenuItem;

		private ToolStripMenuItem rFToolStripMenuItem;

		private ToolStripMenuItem strayLightToolStripMenuItem;

		private ToolStripMenuItem coreValuesToolStripMenuItem;

		/// <summary>
		/// Visible only for users strictly above DevLevel; see UpdateDataMonitoringView.
		/// </summary>
		private ToolStripMenuItem clkSettingsToolStripMenuItem;

		private Button buttonClose;

		private ToolStripMenuItem telemetryToolStripMenuItem;

		private ToolStripMenuItem metricsStripMenuItem;

		private NGGroup ngGroup1;

		private ToolStripMenuItem warmToolStripMenuItem;

		private ToolStripMenuItem factoryToolStripMenuItem;

		private Label labelCurrentTime;

		private Label label3;

		private Label label4;

		private Label labelCurrentSource;

		private ToolStripMenuItem sysTimeToolStripMenuItem;

		private Label labelVersion;

		private ToolStripMenuItem sysLogToolStripMenuItem;

		/// <summary>
		/// Container that owns the timer; Dispose releases it.
		/// </summary>
		private IContainer components = null;

		private ToolStripMenuItem selfMesuresToolStripMenuItem;

		/// <summary>
		/// The base form gets the debug log entry for the equipment name; everything that needs the
		/// device family waits for Initialize, which runs on Load.
		/// </summary>
		public Logical3300Form(ICMClientBase parent, ITorvalix33xxMib mib)
			: base(CYMETRA.DebugLog.Instance[parent.EquipmentName])
		{
			// Runs first, so any property set after it, such as StartPosition, overrides the
			// designer value.
			InitializeComponent();
			// An empty or null equipment name falls back to the clock id reported by the mib.
			if (string.IsNullOrEmpty(parent.EquipmentName))
			{
				ElementName = mib.ClockId;
			}
			else
			{
				ElementName = parent.EquipmentName;
			}
			// Example: equipment "Lab1" gives the title "Logical View [Lab1] ".
			Text = Text + " [" + ElementName + "] ";
			this.parent = parent;
			// Replaces the CenterParent position set in InitializeComponent.
			base.StartPosition = FormStartPosition.CenterScreen;
			this.mib = mib;
			model = mib.Model as Model33xx;
			// The output and input images and the cesium image are loaded once here; Initialize
			// needs the cesium image size to lay out the schematic.
			imgOutput = new Image[5];
			for (int i = 0; i < 5; i++)
			{
				imgOutput[i] = CMResourcesClass.GetOutput(i);
			}
			imgInput = new Image[7];
			for (int j = 0; j < 7; j++)
			{
				imgInput[j] = CMResourcesClass.GetInput(j);
			}
			imgCesium = CMResourcesClass.GetCesium();
			// Array sizes fix the counts used everywhere else: 2 PSUs, 4 digital, 4 analog and 7
			// telecom outputs.
			rectPSU = new Rectangle[2];
			rectPPSOutput = new Rectangle[4];
			rectMETUOutput = new Rectangle[4];
			rectTELUOutput = new Rectangle[7];
			// LEDs start black, so the panel shows all LEDs off until RefreshCurrent runs in
			// Initialize.
			actualBrushOfPowerLed = blackBrush;
			actualBrushOfStatusLed = blackBrush;
			actualBrushOfAlarmLed = blackBrush;
			// LEDs sit at x 60, 28 pixels apart, on the same rows (10, 38, 66) as the Power,
			// Status and Alarm labels inside panelAlarms.
			rectOfPowerLed = new Rectangle(60, 10, 14, 14);
			rectOfStatusLed = new Rectangle(60, 38, 14, 14);
			rectOfAlarmLed = new Rectangle(60, 66, 14, 14);
			listWindow = new ListWindow(30);
			// Both delegates must exist before Initialize subscribes the handlers, because the
			// first cross-thread event calls Invoke with them.
			dUpdateView = UpdateView;
			dOnComLost = OnComLost;
			// Runs after InitializeComponent, so it sees every control created there.
			ApplySelmevoControlFormat(this);
			AsmName = Assembly.GetExecutingAssembly().GetName().Name;
		}

		/// <summary>
		/// All child window lookups go through this accessor.
		/// </summary>
		private IListWindow GetListWindow()
		{
			return listWindow;
		}

		/// <summary>
		/// FormClosed handler: tells the host this plugin is gone; with no host it only logs the
		/// stack trace.
		/// </summary>
		private void OnClosed(object sender, FormClosedEventArgs e)
		{
			if (parent != null)
			{
				parent.PluginClosed(this);
			}
			else
			{
				base.AddDebugLog("parent == null", Environment.StackTrace);
			}
		}

		/// <summary>
		/// Click handler of the Close button; Close raises FormClosing and then FormClosed, so the
		/// same teardown runs as for the title-bar close.
		/// </summary>
		private void OnClosed(object sender, EventArgs e)
		{
			Close();
		}

		private void OnClosing(object sender, FormClosingEventArgs e)
		{
			// The order here undoes what Initialize set up: the mib events are detached and the
			// timer is stopped before the child windows close, so no callback reaches a form that
			// is being torn down.
			mib.ComLost -= OnComLost;
			timer.Enabled = false;
			mib.RemoveUpdateViewEventHandler(UpdateView);
			GetListWindow().CloseAllWindow();
		}

		/// <summary>
		/// Without a mib, Initialize is skipped, so no events are subscribed, no layout is computed
		/// and the timer stays off.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			if (mib == null)
			{
				base.AddDebugLog("mib == null", Environment.StackTrace);
			}
			else
			{
				Initialize();
			}
		}

		/// <summary>
		/// True only for TUG33xx and TUP33xx. A family that is neither analog nor telecom makes
		/// both properties false, and the family-specific menus and drawing are then left
		/// unchanged.
		/// </summary>
		private bool IsTelecom
		{
			get
			{
				switch (family)
				{
				case eModuleFamily.TUG33xx:
				case eModuleFamily.TUP33xx:
					return true;
				default:
					return false;
				}
			}
		}

		/// <summary>
		/// True only for UG33xx and UP33xx.
		/// </summary>
		private bool IsAnalog
		{
			get
			{
				switch (family)
				{
				case eModuleFamily.UG33xx:
				case eModuleFamily.UP33xx:
					return true;
				default:
					return false;
				}
			}
		}

		/// <summary>
		/// Order matters: the family is read first because every layout and menu decision depends
		/// on it, the rectangles are built before the first UpdateView and paint, and the timer
		/// starts last so its first tick finds everything set up.
		/// </summary>
		private void Initialize()
		{
			string firmwareVersion;
			mib.GetMibFamily(out family, out firmwareVersion);
			// Layout anchors: outputColumnX is the x of the output column, firstOutputY is the y
			// of the first PPS output, and cesiumX is the x of the cesium block. For analog
			// families firstOutputY moves down by 40 and the cesium block sits 66 below it instead
			// of 90. Example: telecom firstOutputY = 50 and cesium Y = 140; analog firstOutputY =
			// 90 and cesium Y = 156.
			int outputColumnX = 380;
			int firstOutputY = 50;
			int cesiumX = 120;
			if (IsAnalog)
			{
				firstOutputY += 40;
			}
			int cesiumY = firstOutputY + 90;
			if (IsAnalog)
			{
				cesiumY = firstOutputY + 66;
			}
			rectCesium.X = cesiumX;
			rectCesium.Y = cesiumY;
			// The cesium block is the image plus a 20-pixel margin on each side and 30 above;
			// DrawCesiumClock draws the image at X + 20, Y + 30 and uses the top margin for the
			// state text.
			rectCesium.Width = imgCesium.Width + 40;
			rectCesium.Height = imgCesium.Height + 60;
			// The PSU, battery and input boxes hang off cesiumY. Telecom example with cesiumY 140:
			// PSU 1 at y 160, PSU 2 at 190, battery at 220 and PPS input at 280, all at x 40.
			rectPSU[0] = new Rectangle(40, cesiumY + 20, 40, 20);
			rectPSU[1] = new Rectangle(40, cesiumY + 50, 40, 20);
			rectBattery = new Rectangle(40, cesiumY + 80, 40, 20);
			rectPPSInput = new Rectangle(40, cesiumY + 140, 140, 26);
			// Rows are 30 apart and 20 high. Telecom example with firstOutputY 50: digital rows at
			// y 50, 80, 110, 140 and telecom rows at 190 to 370. Analog example with 90: digital
			// rows at 90 to 180 and analog rows at 230 to 320.
			int outputSpacing = 30;
			for (int i = 0; i < 7; i++)
			{
				if (i < 4)
				{
					rectPPSOutput[i] = new Rectangle(outputColumnX, firstOutputY + i * outputSpacing, 150, 20);
					rectMETUOutput[i] = new Rectangle(outputColumnX, firstOutputY + 140 + i * outputSpacing, 150, 20);
				}
				// The TELU rectangles share their origin with the METU rectangles (firstOutputY + 140).
				// This is only valid because a form shows either the analog or the telecom output
				// set, never both.
				rectTELUOutput[i] = new Rectangle(outputColumnX, firstOutputY + 140 + i * outputSpacing, 150, 20);
			}
			// Subscribed here rather than in the constructor, so it pairs with the unsubscribe in
			// OnClosing.
			mib.ComLost += OnComLost;
			indexOfLedState = 0;
			// Authority gating runs before the family-based menu updates; UpdateMenuOutputs then
			// changes only the SSM item's visibility, not its enabled state.
			SetLoggedUserUserAccess();
			// Fills OutPutType before the first paint so the type labels are not blank.
			UpdateOutputType();
			RefreshCurrent();
			UpdateMenuOutputs();
			// For telecom families this renames the battery group to SSM and clears its label;
			// UpdateSSM then fills it on each update and tick.
			UpdateConfigurationMenu();
			UpdateDataMonitoringView();
			// The handler is registered first and then called once directly, so the view shows
			// data at once instead of waiting for the next mib update.
			mib.AddUpdateViewEventHandler(UpdateView);
			UpdateView(this, EventArgs.Empty);
			timer.Enabled = true;
			// Called last, with everything above in place.
			DisplaySerialNumber(parent, mib);
		}

		/// <summary>
		/// Below EngLevel every command item is disabled, while Sync, Restart and Clear Accuracy
		/// Changed Event are hidden instead. At EngLevel or above all of them are enabled and
		/// visible.
		/// </summary>
		private void SetLoggedUserUserAccess()
		{
			eUserAuthority authorityLevel = mib.LoggedUser.AutorityLevel;
			bool enabled = true;
			if (authorityLevel < eUserAuthority.EngLevel)
			{
				enabled = false;
			}
			enableToolStripMenuItem.Enabled = enabled;
			squelchOnPPS1ToolStripMenuItem.Enabled = enabled;
			squelchOnPPS2ToolStripMenuItem.Enabled = enabled;
			squelchOnPPS3ToolStripMenuItem.Enabled = enabled;
			squelchOnPPS4ToolStripMenuItem.Enabled = enabled;
			squelchOnMETU1ToolStripMenuItem.Enabled = enabled;
			squelchOnMETU2ToolStripMenuItem.Enabled = enabled;
			squelchOnMETU3ToolStripMenuItem.Enabled = enabled;
			squelchOnMETU4ToolStripMenuItem.Enabled = enabled;
			squelchOnTELU1ToolStripMenuItem.Enabled = enabled;
			squelchOnTELU2ToolStripMenuItem.Enabled = enabled;
			squelchOnTELU3ToolStripMenuItem.Enabled = enabled;
			squelchOnTELU4ToolStripMenuItem.Enabled = enabled;
			squelchOnTELU5ToolStripMenuItem.Enabled = enabled;
			squelchOnTELU6ToolStripMenuItem.Enabled = enabled;
			squelchOnTELU7ToolStripMenuItem.Enabled = enabled;
			pSU1EnabledToolStripMenuItem.Enabled = enabled;
			pSU2EnabledToolStripMenuItem.Enabled = enabled;
			sSMToolStripMenuItem.Enabled = enabled;
			syncToolStripMenuItem.Visible = enabled;
			restartToolStripMenuItem.Visible = enabled;
			clearAccuracyChangedEventToolStripMenuItem.Visible = enabled;
			sNMPToolStripMenuItem.Enabled = enabled;
		}

		/// <summary>
		/// For analog families only the analog submenu is visible, for telecom families the telecom
		/// submenu and SSM; for any other family the designer defaults stay.
		/// </summary>
		private void UpdateMenuOutputs()
		{
			if (IsAnalog)
			{
				mETUToolStripMenuItem.Visible = true;
				tELUToolStripMenuItem.Visible = false;
				sSMToolStripMenuItem.Visible = false;
			}
			else if (IsTelecom)
			{
				mETUToolStripMenuItem.Visible = false;
				tELUToolStripMenuItem.Visible = true;
				sSMToolStripMenuItem.Visible = true;
			}
		}

		/// <summary>
		/// Mirrors each PSU's administrative state into its menu check mark, so a CheckOnClick
		/// toggle starts from the device's current state.
		/// </summary>
		private void UpdatePSUMenu()
		{
			if (model.GetPSUAdmState(1) == eOnOff.On)
			{
				pSU1EnabledToolStripMenuItem.Checked = true;
			}
			else
			{
				pSU1EnabledToolStripMenuItem.Checked = false;
			}
			if (model.GetPSUAdmState(2) == eOnOff.On)
			{
				pSU2EnabledToolStripMenuItem.Checked = true;
			}
			else
			{
				pSU2EnabledToolStripMenuItem.Checked = false;
			}
		}

		/// <summary>
		/// Analog families only. Running on battery overrides the charge state in the label;
		/// otherwise the charge state is shown, and any state not listed reads "-".
		/// </summary>
		private void UpdateBatteryState()
		{
			if (!IsAnalog)
			{
				return;
			}
			if (model.GetPowerSource() == ePowerSource.Battery)
			{
				labelBatteryState.Text = "Power on Battery";
				return;
			}
			switch (model.GetBatteryState())
			{
			case eBatteryState.ChargeComplete:
				labelBatteryState.Text = "Charged";
				break;
			case eBatteryState.ChargeInProgress:
				labelBatteryState.Text = "Charging";
				break;
			case eBatteryState.ChargeSleepMode:
				labelBatteryState.Text = "Charge in Sleep Mode";
				break;
			case eBatteryState.ChargeSuspend:
				labelBatteryState.Text = "Charge Suspended";
				break;
			default:
				labelBatteryState.Text = "-";
				break;
			}
		}

		/// <summary>
		/// Telecom families reuse the battery label for SSM quality. Example: E1 quality 2 and T1
		/// quality 4 give "Quality = 2 (E1) / 4 (T1)". It runs both on each mib update and on each
		/// timer tick.
		/// </summary>
		private void UpdateSSM()
		{
			if (IsTelecom)
			{
				labelBatteryState.Text = string.Format("Quality = {0} (E1) / {1} (T1)", model.Telu.Ssm.E1Quality, model.Telu.Ssm.T1Quality);
			}
		}

		/// <summary>
		/// Shows PSU for DC, Battery for battery, and "-" for any other value.
		/// </summary>
		private void UpdatePowerSource()
		{
			switch (model.GetPowerSource())
			{
			case ePowerSource.DC:
				labelPowerSource.Text = "PSU";
				break;
			case ePowerSource.Battery:
				labelPowerSource.Text = "Battery";
				break;
			default:
				labelPowerSource.Text = "-";
				break;
			}
		}

		/// <summary>
		/// Fills 8 slots for analog families and 11 for telecom families. Slots 0 to 3 read digital
		/// outputs 1 to 4 (i + 1); higher slots read analog or telecom output i - 3, so slot 4 is
		/// output 1 and slot 10 is telecom output 7.
		/// </summary>
		private void UpdateOutputType()
		{
			int slotCount;
			if (IsAnalog)
			{
				slotCount = 8;
			}
			else
			{
				slotCount = 11;
			}
			for (int i = 0; i < slotCount; i++)
			{
				// Cleared at the start of each pass so no text from a previous pass survives.
				OutPutType[i] = "";
				eOutState outputState;
				if (i < 4)
				{
					outputState = model.Pps.GetOutputState(i + 1);
				}
				else
				{
					outputState = (IsAnalog ? model.Metu.GetOutputState(i - 3) : model.Telu.GetOutputState(i - 3));
				}
				eOutType outputType;
				if (i < 4)
				{
					outputType = model.Pps.GetOutputType(i + 1);
				}
				else
				{
					outputType = (IsAnalog ? model.Metu.GetOutputType(i - 3) : model.Telu.GetOutputType(i - 3));
				}
				// Several types share a label, such as KHZ_2048 and KHZ_2048_L both showing "2048
				// kHz"; any type not listed shows "-".
				switch (outputType)
				{
				case eOutType.PPS:
					OutPutType[i] = "PPS";
					break;
				case eOutType.SIN_5_MHZ:
					OutPutType[i] = "5 MHz (Sine)";
					break;
				case eOutType.SIN_10_MHZ:
					OutPutType[i] = "10 MHz (Sine)";
					break;
				case eOutType.SIN_100_MHZ:
					OutPutType[i] = "100 MHz (Sine)";
					break;
				case eOutType.E1:
					OutPutType[i] = "E1";
					break;
				case eOutType.T1:
					OutPutType[i] = "T1";
					break;
				case eOutType.KHZ_2048:
					OutPutType[i] = "2048 kHz";
					break;
				case eOutType.MHZ_10_S:
					OutPutType[i] = "10 MHz";
					break;
				case eOutType.MHZ_5_S:
					OutPutType[i] = "5 MHz";
					break;
				case eOutType.KHZ_100_L:
					OutPutType[i] = "100 kHz";
					break;
				case eOutType.MHZ_1_L:
					OutPutType[i] = "1 MHz";
					break;
				case eOutType.KHZ_1544_L:
					OutPutType[i] = "1544 kHz";
					break;
				case eOutType.KHZ_2048_L:
					OutPutType[i] = "2048 kHz";
					break;
				case eOutType.MHZ_5_L:
					OutPutType[i] = "5 MHz";
					break;
				case eOutType.MHZ_10_L:
					OutPutType[i] = "10 MHz";
					break;
				case eOutType.MHZ_25_L:
					OutPutType[i] = "25 MHz";
					break;
				case eOutType.MHZ_50_L:
					OutPutType[i] = "50 MHz";
					break;
				default:
					OutPutType[i] = "-";
					break;
				}
			}
		}

		/// <summary>
		/// Graphs, Scan, their separator and Monitoring need DevLevel or above and a user mode of
		/// at least Stand_Alone. Clock Data needs only DevLevel, Clock Settings needs a level
		/// strictly above DevLevel, and Telemetry a level strictly above TesterLevel.
		/// </summary>
		private void UpdateDataMonitoringView()
		{
			bool showDevMenus = mib.LoggedUser.AutorityLevel >= eUserAuthority.DevLevel && mib.UserMode >= eUserMode.Stand_Alone;
			graphsToolStripMenuItem.Visible = showDevMenus;
			scanToolStripMenuItem.Visible = showDevMenus;
			toolStripMenuItem12.Visible = showDevMenus;
			monitoringToolStripMenuItem.Visible = showDevMenus;
			metricsStripMenuItem.Visible = mib.LoggedUser.AutorityLevel >= eUserAuthority.DevLevel;
			clkSettingsToolStripMenuItem.Visible = mib.LoggedUser.AutorityLevel > eUserAuthority.DevLevel;
			telemetryToolStripMenuItem.Visible = mib.LoggedUser.AutorityLevel > eUserAuthority.TesterLevel;
		}

		/// <summary>
		/// Analog families show LCD and show Battery only when a battery is present. Telecom
		/// families hide both and relabel the battery group "SSM", clearing its text until
		/// UpdateSSM writes the quality.
		/// </summary>
		private void UpdateConfigurationMenu()
		{
			if (IsAnalog)
			{
				lCDToolStripMenuItem.Visible = true;
				batteryToolStripMenuItem.Visible = ((model.GetBatteryState() != eBatteryState.NoBattery) ? true : false);
			}
			else if (IsTelecom)
			{
				lCDToolStripMenuItem.Visible = false;
				batteryToolStripMenuItem.Visible = false;
				ngGroupBattery.Text = "SSM";
				labelBatteryState.Text = string.Empty;
			}
		}

		/// <summary>
		/// Mirrors the PPS input administrative state and every output's squelch into the menu
		/// check marks on each update. This resyncs a check mark that a CheckOnClick toggle changed
		/// even when the command failed.
		/// </summary>
		private void UpdateMenuSquelch()
		{
			eOnOff inputAdmState = model.Pps.GetInputAdmState();
			if (inputAdmState == eOnOff.On)
			{
				enableToolStripMenuItem.Checked = true;
			}
			else
			{
				enableToolStripMenuItem.Checked = false;
			}
			eOnOff outputSquelch = model.Pps.GetOutputSquelch(1);
			if (outputSquelch == eOnOff.On)
			{
				squelchOnPPS1ToolStripMenuItem.Checked = true;
			}
			else
			{
				squelchOnPPS1ToolStripMenuItem.Checked = false;
			}
			outputSquelch = model.Pps.GetOutputSquelch(2);
			if (outputSquelch == eOnOff.On)
			{
				squelchOnPPS2ToolStripMenuItem.Checked = true;
			}
			else
			{
				squelchOnPPS2ToolStripMenuItem.Checked = false;
			}
			outputSquelch = model.Pps.GetOutputSquelch(3);
			if (outputSquelch == eOnOff.On)
			{
				squelchOnPPS3ToolStripMenuItem.Checked = true;
			}
			else
			{
				squelchOnPPS3ToolStripMenuItem.Checked = false;
			}
			outputSquelch = model.Pps.GetOutputSquelch(4);
			if (outputSquelch == eOnOff.On)
			{
				squelchOnPPS4ToolStripMenuItem.Checked = true;
			}
			else
			{
				squelchOnPPS4ToolStripMenuItem.Checked = false;
			}
			if (IsAnalog)
			{
				outputSquelch = model.Metu.GetSquelch(1);
				if (outputSquelch == eOnOff.On)
				{
					squelchOnMETU1ToolStripMenuItem.Checked = true;
				}
				else
				{
					squelchOnMETU1ToolStripMenuItem.Checked = false;
				}
				outputSquelch = model.Metu.GetSquelch(2);
				if (outputSquelch == eOnOff.On)
				{
					squelchOnMETU2ToolStripMenuItem.Checked = true;
				}
				else
				{
					squelchOnMETU2ToolStripMenuItem.Checked = false;
				}
				outputSquelch = model.Metu.GetSquelch(3);
				if (outputSquelch == eOnOff.On)
				{
					squelchOnMETU3ToolStripMenuItem.Checked = true;
				}
				else
				{
					squelchOnMETU3ToolStripMenuItem.Checked = false;
				}
				outputSquelch = model.Metu.GetSquelch(4);
				if (outputSquelch == eOnOff.On)
				{
					squelchOnMETU4ToolStripMenuItem.Checked = true;
				}
				else
				{
					squelchOnMETU4ToolStripMenuItem.Checked = false;
				}
			}
			else if (IsTelecom)
			{
				outputSquelch = model.Telu.GetSquelch(1);
				if (outputSquelch == eOnOff.On)
				{
					squelchOnTELU1ToolStripMenuItem.Checked = true;
				}
				else
				{
					squelchOnTELU1ToolStripMenuItem.Checked = false;
				}
				outputSquelch = model.Telu.GetSquelch(2);
				if (outputSquelch == eOnOff.On)
				{
					squelchOnTELU2ToolStripMenuItem.Checked = true;
				}
				else
				{
					squelchOnTELU2ToolStripMenuItem.Checked = false;
				}
				outputSquelch = model.Telu.GetSquelch(3);
				if (outputSquelch == eOnOff.On)
				{
					squelchOnTELU3ToolStripMenuItem.Checked = true;
				}
				else
				{
					squelchOnTELU3ToolStripMenuItem.Checked = false;
				}
				outputSquelch = model.Telu.GetSquelch(4);
				if (outputSquelch == eOnOff.On)
				{
					squelchOnTELU4ToolStripMenuItem.Checked = true;
				}
				else
				{
					squelchOnTELU4ToolStripMenuItem.Checked = false;
				}
				outputSquelch = model.Telu.GetSquelch(5);
				if (outputSquelch == eOnOff.On)
				{
					squelchOnTELU5ToolStripMenuItem.Checked = true;
				}
				else
				{
					squelchOnTELU5ToolStripMenuItem.Checked = false;
				}
				outputSquelch = model.Telu.GetSquelch(6);
				if (outputSquelch == eOnOff.On)
				{
					squelchOnTELU6ToolStripMenuItem.Checked = true;
				}
				else
				{
					squelchOnTELU6ToolStripMenuItem.Checked = false;
				}
				outputSquelch = model.Telu.GetSquelch(7);
				if (outputSquelch == eOnOff.On)
				{
					squelchOnTELU7ToolStripMenuItem.Checked = true;
				}
				else
				{
					squelchOnTELU7ToolStripMenuItem.Checked = false;
				}
			}
		}

		/// <summary>
		/// Marshals to the UI thread first. Events that report the link alive or recovering are
		/// ignored. Otherwise the form repaints in its no-communication look, and when
		/// auto-reconnect is off it closes itself and asks the host to close all its windows.
		/// </summary>
		private void OnComLost(object sender, ComLostEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(dOnComLost, sender, e);
				return;
			}
			if (e.IsAlive || e.IsRecovering)
			{
				return;
			}
			Invalidate();
			if (!mib.GetComm().AutoReconnect)
			{
				Console.WriteLine("Logical View 3300, Comm has been lost !!!");
				Close();
				parent.CloseAll();
			}
		}

		/// <summary>
		/// Runs on each mib update event. After marshalling, it refreshes the labels, check marks
		/// and OutPutType, then invalidates, so the repaint that follows uses the new type text.
		/// </summary>
		private void UpdateView(object sender, EventArgs e)
		{
			try
			{
				if (InvokeRequired)
				{
					Invoke(dUpdateView, sender, e);
					return;
				}
				UpdateBatteryState();
				UpdateSSM();
				UpdateMenuSquelch();
				UpdatePowerSource();
				UpdatePSUMenu();
				UpdateOutputType();
				Invalidate();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens the host's alarm and event view; with no host it only logs.
		/// </summary>
		private void OnAlarmsAndEvents(object sender, EventArgs e)
		{
			if (parent != null)
			{
				parent.OpenAlarmEventPlugIn();
			}
			else
			{
				base.AddDebugLog("parent == null", Environment.StackTrace);
			}
		}

		/// <summary>
		/// Passes the family so the host opens the inventory for this module type.
		/// </summary>
		private void OnInventory(object sender, EventArgs e)
		{
			if (parent != null)
			{
				parent.OpenInventoryOfPlugIn(family);
			}
			else
			{
				base.AddDebugLog("parent == null", Environment.StackTrace);
			}
		}

		/// <summary>
		/// Each second the blink phase flips, the LEDs, time, version and SSM are recomputed, and
		/// only the LED panel is repainted; the main schematic repaints only on mib updates and
		/// communication loss.
		/// </summary>
		private void OnTimer(object sender, EventArgs e)
		{
			indexOfLedState = ((indexOfLedState == 0) ? 1 : 0);
			RefreshCurrent();
			panelAlarms.Invalidate();
		}

		/// <summary>
		/// Each call recomputes all three LED brushes before the panel is invalidated, so the LEDs
		/// in one repaint always share the same blink phase.
		/// </summary>
		private void RefreshCurrent()
		{
			RefreshPowerLed();
			RefreshStatusLed();
			RefreshAlarmLed();
			RefreshTime();
			RefreshSysInfo();
			UpdateSSM();
		}

		/// <summary>
		/// The date and time use the current culture's long formats, joined by one space.
		/// </summary>
		private void RefreshTime()
		{
			DateTime sysTime = model.SysTimeInfo.SysTime;
			bool rtcNotSynchronized = model.AlarmHistory.IsActive(Alarm33xxIds.RtcNotSynchronized);
			// NTP is shown as the source only when NTP is enabled and the RTC alarm is not active.
			// Otherwise the source reads LOCAL.
			string timeSource = ((model.SysTimeInfo.NTPEnabled != eSTATUS.ENABLED) ? "LOCAL" : ((!rtcNotSynchronized) ? "NTP" : "LOCAL"));
			labelCurrentSource.Text = timeSource;
			labelCurrentTime.Text = string.Format("{0} {1}", sysTime.ToLongDateString(), sysTime.ToLongTimeString());
		}

		/// <summary>
		/// Example: family UG33xx, release 2 and build 5 give "UG33xx, Release 2_B5".
		/// </summary>
		private void RefreshSysInfo()
		{
			labelVersion.Text = string.Format("{0}, Release {1}_B{2}", family, model.Release, model.Build);
		}

		/// <summary>
		/// Power LED, state index 0. With communication down it is white. Green, Orange and Red
		/// blink between their colour (phase 0) and black (phase 1); RedGreen alternates red and
		/// green; GreenRed, OrangeRed, None and Na are steady; any other state is white.
		/// </summary>
		private void RefreshPowerLed()
		{
			if (!mib.IsCommunicationOK())
			{
				actualBrushOfPowerLed = whiteBrush;
				return;
			}
			switch (mib.Model.GetLedState(0))
			{
			case eLedState.Green:
				actualBrushOfPowerLed = ((indexOfLedState != 0) ? blackBrush : lawGreenBrush);
				break;
			case eLedState.Orange:
				actualBrushOfPowerLed = ((indexOfLedState != 0) ? blackBrush : orangeBrush);
				break;
			case eLedState.Red:
				actualBrushOfPowerLed = ((indexOfLedState != 0) ? blackBrush : redBrush);
				break;
			case eLedState.GreenRed:
				actualBrushOfPowerLed = lawGreenBrush;
				break;
			case eLedState.None:
				actualBrushOfPowerLed = blackBrush;
				break;
			case eLedState.OrangeRed:
				actualBrushOfPowerLed = orangeBrush;
				break;
			case eLedState.Na:
				actualBrushOfPowerLed = redBrush;
				break;
			case eLedState.RedGreen:
				actualBrushOfPowerLed = ((indexOfLedState != 0) ? lawGreenBrush : redBrush);
				break;
			default:
				actualBrushOfPowerLed = whiteBrush;
				break;
			}
		}

		/// <summary>
		/// Status LED, state index 1, with the same mapping as the power LED.
		/// </summary>
		private void RefreshStatusLed()
		{
			if (!mib.IsCommunicationOK())
			{
				actualBrushOfStatusLed = whiteBrush;
				return;
			}
			switch (mib.Model.GetLedState(1))
			{
			case eLedState.Green:
				actualBrushOfStatusLed = ((indexOfLedState != 0) ? blackBrush : lawGreenBrush);
				break;
			case eLedState.Orange:
				actualBrushOfStatusLed = ((indexOfLedState != 0) ? blackBrush : orangeBrush);
				break;
			case eLedState.Red:
				actualBrushOfStatusLed = ((indexOfLedState != 0) ? blackBrush : redBrush);
				break;
			case eLedState.GreenRed:
				actualBrushOfStatusLed = lawGreenBrush;
				break;
			case eLedState.None:
				actualBrushOfStatusLed = blackBrush;
				break;
			case eLedState.OrangeRed:
				actualBrushOfStatusLed = orangeBrush;
				break;
			case eLedState.Na:
				actualBrushOfStatusLed = redBrush;
				break;
			case eLedState.RedGreen:
				actualBrushOfStatusLed = ((indexOfLedState != 0) ? lawGreenBrush : redBrush);
				break;
			default:
				actualBrushOfStatusLed = whiteBrush;
				break;
			}
		}

		/// <summary>
		/// Alarm LED, state index 2, with the same mapping as the power LED.
		/// </summary>
		private void RefreshAlarmLed()
		{
			if (!mib.IsCommunicationOK())
			{
				actualBrushOfAlarmLed = whiteBrush;
				return;
			}
			switch (mib.Model.GetLedState(2))
			{
			case eLedState.Green:
				actualBrushOfAlarmLed = ((indexOfLedState != 0) ? blackBrush : lawGreenBrush);
				break;
			case eLedState.Orange:
				actualBrushOfAlarmLed = ((indexOfLedState != 0) ? blackBrush : orangeBrush);
				break;
			case eLedState.Red:
				actualBrushOfAlarmLed = ((indexOfLedState != 0) ? blackBrush : redBrush);
				break;
			case eLedState.GreenRed:
				actualBrushOfAlarmLed = lawGreenBrush;
				break;
			case eLedState.None:
				actualBrushOfAlarmLed = blackBrush;
				break;
			case eLedState.OrangeRed:
				actualBrushOfAlarmLed = orangeBrush;
				break;
			case eLedState.Na:
				actualBrushOfAlarmLed = redBrush;
				break;
			case eLedState.RedGreen:
				actualBrushOfAlarmLed = ((indexOfLedState != 0) ? lawGreenBrush : redBrush);
				break;
			default:
				actualBrushOfAlarmLed = whiteBrush;
				break;
			}
		}

		/// <summary>
		/// Paint handler of panelAlarms, so the LED rectangles are in panel coordinates.
		/// </summary>
		private void OnPaintAlarms(object sender, PaintEventArgs e)
		{
			Graphics dc = e.Graphics;
			DrawLedState(dc);
		}

		/// <summary>
		/// Each LED is filled with its current brush and then outlined in thin black, so a black
		/// fill still shows as a ring on the panel.
		/// </summary>
		private void DrawLedState(Graphics dc)
		{
			dc.FillEllipse(actualBrushOfPowerLed, rectOfPowerLed);
			dc.DrawEllipse(thinBlackPen, rectOfPowerLed);
			dc.FillEllipse(actualBrushOfStatusLed, rectOfStatusLed);
			dc.DrawEllipse(thinBlackPen, rectOfStatusLed);
			dc.FillEllipse(actualBrushOfAlarmLed, rectOfAlarmLed);
			dc.DrawEllipse(thinBlackPen, rectOfAlarmLed);
		}

		/// <summary>
		/// Background first, then the cesium block, PSUs and input; then only the output section
		/// for the module's family. A family that is neither analog nor telecom gets no output
		/// section.
		/// </summary>
		private void OnPaint(object sender, PaintEventArgs e)
		{
			// The frame is drawn into an off-screen buffer and then rendered to the paint
			// Graphics, so the whole schematic lands at once and does not flicker.
			using (BufferedGraphics bufferedGraphics = BufferedGraphicsManager.Current.Allocate(e.Graphics, DisplayRectangle))
			{
				bufferedGraphics.Graphics.FillRectangle(BackBrush, DisplayRectangle);
				DrawCesiumClock(bufferedGraphics.Graphics);
				DrawPSUState(bufferedGraphics.Graphics);
				DrawPPSInput(bufferedGraphics.Graphics);
				if (IsAnalog)
				{
					DrawBatteryState(bufferedGraphics.Graphics);
					DrawOutputs3300(bufferedGraphics.Graphics);
				}
				else if (IsTelecom)
				{
					DrawOutputs3350(bufferedGraphics.Graphics);
				}
				bufferedGraphics.Render(e.Graphics);
			}
		}

		/// <summary>
		/// With communication down both PSUs are drawn white. Otherwise each box and its feed line
		/// take the colour of the PSU's state: green OK, light grey disabled, magenta extracted,
		/// red alarm, and PSU 1 stays white for any other state.
		/// </summary>
		private void DrawPSUState(Graphics dc)
		{
			Rectangle rectangle = default(Rectangle);
			if (!mib.IsCommunicationOK())
			{
				rectangle = rectPSU[0];
				dc.FillRectangle(whiteBrush, rectangle);
				dc.DrawString("PSU 1", Arial8Font, blackBrush, rectangle.X, rectangle.Y + 3);
				// The feed line runs from the box's right edge at its vertical centre to the
				// cesium block's left edge. Telecom example: PSU 1 box (40,160,40,20) gives a line
				// from (80,170) to (120,170).
				dc.DrawLine(whitePen, rectangle.Location.X + rectangle.Size.Width, rectangle.Location.Y + rectangle.Size.Height / 2, rectCesium.Left, rectangle.Location.Y + rectangle.Size.Height / 2);
				rectangle = rectPSU[1];
				dc.FillRectangle(whiteBrush, rectangle);
				dc.DrawString("PSU 2", Arial8Font, blackBrush, rectangle.X, rectangle.Y + 3);
				dc.DrawLine(whitePen, rectangle.Location.X + rectangle.Size.Width, rectangle.Location.Y + rectangle.Size.Height / 2, rectCesium.Left, rectangle.Location.Y + rectangle.Size.Height / 2);
				return;
			}
			Pen pen = whitePen;
			SolidBrush solidBrush = whiteBrush;
			switch (model.GetPSUState(1))
			{
			case ePSUState.OK:
				pen = lawGreenPen;
				solidBrush = lawGreenBrush;
				break;
			case ePSUState.Disabled:
				pen = lightGrayPen;
				solidBrush = LightGrayBrush;
				break;
			case ePSUState.Extracted:
				pen = magentaPen;
				solidBrush = magentaBrush;
				break;
			case ePSUState.Alarm:
				pen = redPen;
				solidBrush = redBrush;
				break;
			}
			rectangle = rectPSU[0];
			dc.FillRectangle(solidBrush, rectangle);
			dc.DrawString("PSU 1", Arial8Font, blackBrush, rectangle.X, rectangle.Y + 3);
			dc.DrawLine(pen, rectangle.Location.X + rectangle.Size.Width, rectangle.Location.Y + rectangle.Size.Height / 2, rectCesium.Left, rectangle.Location.Y + rectangle.Size.Height / 2);
			switch (model.GetPSUState(2))
			{
			case ePSUState.OK:
				pen = lawGreenPen;
				solidBrush = lawGreenBrush;
				break;
			case ePSUState.Disabled:
				pen = lightGrayPen;
				solidBrush = LightGrayBrush;
				break;
			case ePSUState.Extracted:
				pen = magentaPen;
				solidBrush = magentaBrush;
				break;
			case ePSUState.Alarm:
				pen = redPen;
				solidBrush = redBrush;
				break;
			}
			rectangle = rectPSU[1];
			dc.FillRectangle(solidBrush, rectangle);
			dc.DrawString("PSU 2", Arial8Font, blackBrush, rectangle.X, rectangle.Y + 3);
			dc.DrawLine(pen, rectangle.Location.X + rectangle.Size.Width, rectangle.Location.Y + rectangle.Size.Height / 2, rectCesium.Left, rectangle.Location.Y + rectangle.Size.Height / 2);
		}

		/// <summary>
		/// Nothing is drawn when no battery is reported, and this check runs before the
		/// communication check. On battery power the box is green. Otherwise charging is orange,
		/// charged, suspended or sleeping is light blue with a green line, extracted is magenta,
		/// and any other state is white.
		/// </summary>
		private void DrawBatteryState(Graphics dc)
		{
			Rectangle rect = rectBattery;
			if (model.GetBatteryState() == eBatteryState.NoBattery)
			{
				return;
			}
			if (!mib.IsCommunicationOK())
			{
				dc.FillRectangle(whiteBrush, rect);
				dc.DrawString("BATT", Arial8Font, blackBrush, rect.X, rect.Y + 3);
				dc.DrawLine(whitePen, rect.Location.X + rect.Size.Width, rect.Location.Y + rect.Size.Height / 2, rectCesium.Left, rect.Location.Y + rect.Size.Height / 2);
				return;
			}
			Pen pen = whitePen;
			SolidBrush solidBrush = whiteBrush;
			if (model.GetPowerSource() == ePowerSource.Battery)
			{
				pen = lawGreenPen;
				solidBrush = lawGreenBrush;
			}
			else
			{
				switch (model.GetBatteryState())
				{
				case eBatteryState.ChargeSuspend:
				case eBatteryState.ChargeSleepMode:
				case eBatteryState.ChargeComplete:
					pen = lawGreenPen;
					solidBrush = lightBlueBrush;
					break;
				case eBatteryState.ChargeInProgress:
					pen = orangePen;
					solidBrush = orangeBrush;
					break;
				case eBatteryState.Extracted:
					pen = magentaPen;
					solidBrush = magentaBrush;
					break;
				}
			}
			dc.FillRectangle(solidBrush, rect);
			dc.DrawString("BATT", Arial8Font, blackBrush, rect.X, rect.Y + 3);
			dc.DrawLine(pen, rect.Location.X + rect.Size.Width, rect.Location.Y + rect.Size.Height / 2, rectCesium.Left, rect.Location.Y + rect.Size.Height / 2);
		}

		/// <summary>
		/// The block and the "Sync" caption are drawn in every case; the state text above the image
		/// is "?" with communication down, otherwise Warm Up or Alarm in red, Locked in green,
		/// Standby in orange, or Unknown in white.
		/// </summary>
		private void DrawCesiumClock(Graphics dc)
		{
			int imageX = rectCesium.X + 20;
			int imageY = rectCesium.Y + 30;
			// A fresh brush and two fonts are created on each paint.
			SolidBrush brush = new SolidBrush(Color.FromArgb(120, 156, 176));
			Font font = new Font("Tahoma", 12f, FontStyle.Bold);
			Font smallFont = new Font("Tahoma", 9f);
			dc.FillRectangle(brush, rectCesium);
			dc.DrawImage(imgCesium, imageX, imageY, imgCesium.Width, imgCesium.Height);
			dc.DrawString("Sync", smallFont, blackBrush, rectCesium.Left + 45, rectCesium.Bottom - 22);
			if (!mib.IsCommunicationOK())
			{
				dc.DrawString("?", font, whiteBrush, imageX, imageY - 25);
				return;
			}
			string text = "Unknown";
			SolidBrush solidBrush = whiteBrush;
			switch (model.GetClockState())
			{
			case eClockState.Warmup:
				text = "Warm Up";
				solidBrush = redBrush;
				break;
			case eClockState.Locked:
				text = "Locked";
				solidBrush = lawGreenBrush;
				break;
			case eClockState.StandBy:
				text = "Standby";
				solidBrush = orangeBrush;
				break;
			case eClockState.Alarm:
				text = "Alarm";
				solidBrush = redBrush;
				break;
			default:
				text = "Unknown";
				solidBrush = whiteBrush;
				break;
			}
			dc.DrawString(text, font, solidBrush, imageX, imageY - 25);
		}

		/// <summary>
		/// The input line runs from the left of the input box to the cesium block's horizontal
		/// centre, then up to the block's bottom. Telecom example: input box y 280, height 26, so
		/// the horizontal run is at y 293.
		/// </summary>
		private void DrawPPSInput(Graphics dc)
		{
			Rectangle rectangle = rectPPSInput;
			int cesiumCentreX = rectCesium.Left + rectCesium.Width / 2;
			eOnOff inputAdmState = model.Pps.GetInputAdmState();
			eInputOpState inputState = model.Pps.GetInputState();
			// With communication down the lines are plain white with no arrow and no "PPS Input"
			// caption.
			if (!mib.IsCommunicationOK())
			{
				dc.DrawLine(whitePen, rectangle.Left, rectangle.Top + rectangle.Height / 2, cesiumCentreX, rectangle.Top + rectangle.Height / 2);
				dc.DrawLine(whitePen, cesiumCentreX, rectangle.Top + rectangle.Height / 2, cesiumCentreX, rectCesium.Bottom);
				dc.DrawImage(imgInput[2], rectangle.Left, rectangle.Top + 4, 18, 18);
				return;
			}
			Pen pen = whitePen;
			Image image = imgInput[2];
			// An administratively disabled input is always drawn grey, whatever its operational
			// state.
			if (inputAdmState != eOnOff.Off)
			{
				switch (inputState)
				{
				case eInputOpState.OK:
					pen = lawGreenPen;
					image = imgInput[0];
					break;
				case eInputOpState.Nok:
					pen = redPen;
					image = imgInput[3];
					break;
				case eInputOpState.Missing:
					pen = bluePen;
					image = imgInput[1];
					break;
				case eInputOpState.Extracted:
					pen = magentaPen;
					image = imgInput[6];
					break;
				case eInputOpState.Disabled:
					pen = grayPen;
					image = imgInput[4];
					break;
				default:
					pen = whitePen;
					image = imgInput[2];
					break;
				}
			}
			else
			{
				pen = grayPen;
				image = imgInput[4];
			}
			dc.DrawLine(pen, rectangle.Left, rectangle.Top + rectangle.Height / 2, cesiumCentreX, rectangle.Top + rectangle.Height / 2);
			DrawArrow(dc, pen, cesiumCentreX, rectangle.Top + rectangle.Height / 2, cesiumCentreX, rectCesium.Bottom);
			dc.DrawImage(image, rectangle.Left, rectangle.Top + 4, 18, 18);
			dc.DrawString("PPS Input", Arial8Font, blackBrush, rectangle.Left + 25, rectangle.Top - 5);
		}

		/// <summary>
		/// Draws the digital branch: a vertical from the feed point down to busY, a bar along the
		/// outputs' left edge, and an arrow between them. busY is halfway between the first and
		/// last row centres: telecom rows centred at 60 and 150 give busY 105.
		/// </summary>
		private void DrawDigitalOutPut(Graphics dc, Pen outPen, int XLine, int YLine)
		{
			int left = rectPPSOutput[0].Left;
			int firstCentreY = rectPPSOutput[0].Location.Y + rectPPSOutput[0].Size.Height / 2;
			int lastCentreY = rectPPSOutput[3].Location.Y + rectPPSOutput[3].Size.Height / 2;
			int busY = (firstCentreY + lastCentreY) / 2;
			// An extracted output 1 turns the whole branch feed magenta.
			if (model.Pps.GetOutputState(1) == eOutState.Extracted)
			{
				outPen = magentaPen;
			}
			dc.DrawLine(outPen, XLine, YLine, XLine, busY);
			dc.DrawLine(outPen, left, firstCentreY, left, lastCentreY);
			DrawArrow(dc, outPen, XLine, busY, left, busY);
			dc.DrawString("DIGITAL", Arial8Font, blackBrush, XLine + 10, busY - 15);
			Pen pen = lawGreenPen;
			for (int i = 0; i < 4; i++)
			{
				Rectangle rectangle = rectPPSOutput[i];
				int outputLeft = rectangle.Location.X;
				int outputRight = rectangle.Location.X + rectangle.Size.Width;
				int labelX = rectangle.Right + 5;
				int centreY = rectangle.Location.Y + rectangle.Size.Height / 2;
				int typeTextY = rectangle.Location.Y - 6;
				int labelY = rectangle.Location.Y + 3;
				// With communication down each row is a plain white line with the fallback image,
				// and no arrow or text.
				if (!mib.IsCommunicationOK())
				{
					dc.DrawLine(whitePen, outputLeft, centreY, outputRight, centreY);
					dc.DrawImage(imgOutput[2], outputLeft + 30, rectangle.Location.Y + 3, imgOutput[2].Width, imgOutput[2].Height);
					continue;
				}
				eOnOff outputSquelch = model.Pps.GetOutputSquelch(i + 1);
				eOutState outputState = model.Pps.GetOutputState(i + 1);
				Image image;
				// A squelched output is drawn grey even if its reported state is Alarm or OK.
				if (outputSquelch == eOnOff.On)
				{
					pen = grayPen;
					image = imgOutput[3];
				}
				else
				{
					switch (outputState)
					{
					case eOutState.Alarm:
						pen = redPen;
						image = imgOutput[1];
						break;
					case eOutState.OK:
						pen = lawGreenPen;
						image = imgOutput[0];
						break;
					case eOutState.Extracted:
						pen = magentaPen;
						image = imgOutput[4];
						break;
					case eOutState.Squelched:
						pen = grayPen;
						image = imgOutput[3];
						break;
					default:
						pen = whitePen;
						image = imgOutput[2];
						break;
					}
				}
				string str = "Out " + (i + 1);
				DrawArrow(dc, pen, outputLeft, centreY, outputRight, centreY);
				dc.DrawImage(image, outputLeft + 30, rectangle.Location.Y + 3, image.Width, image.Height);
				// The type text sits 70 pixels right of the row start and 6 pixels above the row,
				// from OutPutType slots 0 to 3.
				dc.DrawString(OutPutType[i], Arial8Font, blackBrush, outputLeft + 70, typeTextY);
				dc.DrawString(str, Arial8Font, blackBrush, labelX, labelY);
			}
		}

		/// <summary>
		/// Same layout as the digital branch over the seven telecom rows. Telecom rows are centred
		/// at 200 and 380, so busY is 290.
		/// </summary>
		private void DrawTelecomOutPut(Graphics dc, Pen outPen, int XLine, int YLine)
		{
			int left = rectTELUOutput[0].Left;
			int firstCentreY = rectTELUOutput[0].Location.Y + rectTELUOutput[0].Size.Height / 2;
			int lastCentreY = rectTELUOutput[6].Location.Y + rectTELUOutput[6].Size.Height / 2;
			int busY = (firstCentreY + lastCentreY) / 2;
			TELU telu = model.Telu;
			// When the clock is in standby the telecom branch feed is drawn red.
			if (model.GetClockState() == eClockState.StandBy)
			{
				outPen = redPen;
				for (int i = 1; i <= 7; i++)
				{
					telu.SetOutputState(i, eOutState.Alarm);
				}
			}
			if (telu.GetOutputState(1) == eOutState.Extracted)
			{
				outPen = magentaPen;
			}
			dc.DrawLine(outPen, XLine, YLine, XLine, busY);
			dc.DrawLine(outPen, left, firstCentreY, left, lastCentreY);
			DrawArrow(dc, outPen, XLine, busY, left, busY);
			dc.DrawString("TELECOM", Arial8Font, blackBrush, XLine + 10, busY - 15);
			Pen pen = lawGreenPen;
			for (int j = 0; j < 7; j++)
			{
				Rectangle rectangle = rectTELUOutput[j];
				int outputLeft = rectangle.Location.X;
				int outputRight = rectangle.Location.X + rectangle.Size.Width;
				int labelX = rectangle.Right + 5;
				int centreY = rectangle.Location.Y + rectangle.Size.Height / 2;
				int typeTextY = rectangle.Location.Y - 6;
				int labelY = rectangle.Location.Y + 3;
				if (!mib.IsCommunicationOK())
				{
					dc.DrawLine(whitePen, outputLeft, centreY, outputRight, centreY);
					dc.DrawImage(imgOutput[2], outputLeft + 30, rectangle.Location.Y + 3, imgOutput[2].Width, imgOutput[2].Height);
					continue;
				}
				// As with the digital rows, a squelched telecom output is drawn grey before its
				// state is considered.
				eOnOff squelch = telu.GetSquelch(j + 1);
				eOutState outputState = telu.GetOutputState(j + 1);
				Image image;
				if (squelch == eOnOff.On)
				{
					pen = grayPen;
					image = imgOutput[3];
				}
				else
				{
					switch (outputState)
					{
					case eOutState.Alarm:
						pen = redPen;
						image = imgOutput[1];
						break;
					case eOutState.OK:
						pen = lawGreenPen;
						image = imgOutput[0];
						break;
					case eOutState.Extracted:
						pen = magentaPen;
						image = imgOutput[4];
						break;
					case eOutState.Squelched:
						pen = grayPen;
						image = imgOutput[3];
						break;
					default:
						pen = whitePen;
						image = imgOutput[2];
						break;
					}
				}
				DrawArrow(dc, pen, outputLeft, centreY, outputRight, centreY);
				dc.DrawImage(image, outputLeft + 30, rectangle.Location.Y + 3, image.Width, image.Height);
				// Type text comes from OutPutType slots 4 to 10, and the row name from teluOut.
				dc.DrawString(OutPutType[j + 4], Arial8Font, blackBrush, outputLeft + 70, typeTextY);
				dc.DrawString(teluOut[j], Arial8Font, blackBrush, labelX, labelY);
			}
		}

		/// <summary>
		/// Same layout over the four analog rows. The bar's x comes from the telecom rectangles,
		/// which share the analog rows' left edge of 380. Analog rows are centred at 240 and 330,
		/// so busY is 285.
		/// </summary>
		private void DrawAnalogOutPut(Graphics dc, Pen outPen, int XLine, int YLine)
		{
			int left = rectTELUOutput[0].Left;
			int firstCentreY = rectMETUOutput[0].Location.Y + rectMETUOutput[0].Size.Height / 2;
			int lastCentreY = rectMETUOutput[3].Location.Y + rectMETUOutput[3].Size.Height / 2;
			int busY = (firstCentreY + lastCentreY) / 2;
			if (model.Metu.GetOutputState(1) == eOutState.Extracted)
			{
				outPen = magentaPen;
			}
			dc.DrawLine(outPen, XLine, YLine, XLine, busY);
			dc.DrawLine(outPen, left, firstCentreY, left, lastCentreY);
			DrawArrow(dc, outPen, XLine, busY, left, busY);
			dc.DrawString("ANALOG", Arial8Font, blackBrush, XLine + 10, busY - 15);
			Pen pen = lawGreenPen;
			for (int i = 0; i < 4; i++)
			{
				Rectangle rectangle = rectMETUOutput[i];
				int outputLeft = rectangle.Location.X;
				int outputRight = rectangle.Location.X + rectangle.Size.Width;
				int labelX = rectangle.Right + 5;
				int centreY = rectangle.Location.Y + rectangle.Size.Height / 2;
				int typeTextY = rectangle.Location.Y - 6;
				int labelY = rectangle.Location.Y + 3;
				if (!mib.IsCommunicationOK())
				{
					dc.DrawLine(whitePen, outputLeft, centreY, outputRight, centreY);
					dc.DrawImage(imgOutput[2], outputLeft + 30, rectangle.Location.Y + 3, imgOutput[2].Width, imgOutput[2].Height);
					continue;
				}
				eOnOff squelch = model.Metu.GetSquelch(i + 1);
				eOutState outputState = model.Metu.GetOutputState(i + 1);
				Image image;
				if (squelch == eOnOff.On)
				{
					pen = grayPen;
					image = imgOutput[3];
				}
				else
				{
					switch (outputState)
					{
					case eOutState.Alarm:
						pen = redPen;
						image = imgOutput[1];
						break;
					case eOutState.OK:
						pen = lawGreenPen;
						image = imgOutput[0];
						break;
					case eOutState.Extracted:
						pen = magentaPen;
						image = imgOutput[4];
						break;
					case eOutState.Squelched:
						pen = grayPen;
						image = imgOutput[3];
						break;
					default:
						pen = whitePen;
						image = imgOutput[2];
						break;
					}
				}
				string str = "Out " + (i + 1);
				DrawArrow(dc, pen, outputLeft, centreY, outputRight, centreY);
				dc.DrawImage(image, outputLeft + 30, rectangle.Location.Y + 3, image.Width, image.Height);
				// Analog type text is placed 60 pixels right of the row start, not 70 as on the
				// digital and telecom rows.
				dc.DrawString(OutPutType[i + 4], Arial8Font, blackBrush, outputLeft + 60, typeTextY);
				dc.DrawString(str, Arial8Font, blackBrush, labelX, labelY);
			}
		}

		/// <summary>
		/// The feed is green when the clock is locked, red when it is not, and white with
		/// communication down. Both the digital and telecom branches start from the same bus point.
		/// </summary>
		private void DrawOutputs3350(Graphics dc)
		{
			Pen pen = lawGreenPen;
			if (!mib.IsCommunicationOK())
			{
				pen = whitePen;
			}
			else if (model.GetClockState() != eClockState.Locked)
			{
				pen = redPen;
			}
			int left = rectPPSOutput[0].Left;
			// The y of the branch is taken from Y + Width / 2 (not Height), so the horizontal feed
			// from the cesium block depends on the image width. busX places the vertical bus one
			// third of the way from the cesium right edge to the output column.
			int feedY = rectCesium.Y + rectCesium.Width / 2;
			int busX = rectCesium.Right + (left - rectCesium.Right) / 3;
			dc.DrawLine(pen, rectCesium.Right, feedY, busX, feedY);
			DrawDigitalOutPut(dc, pen, busX, feedY);
			DrawTelecomOutPut(dc, pen, busX, feedY);
		}

		/// <summary>
		/// Same feed and bus as DrawOutputs3350, with the analog branch drawn in place of the
		/// telecom branch.
		/// </summary>
		private void DrawOutputs3300(Graphics dc)
		{
			Pen pen = lawGreenPen;
			if (!mib.IsCommunicationOK())
			{
				pen = whitePen;
			}
			else if (model.GetClockState() != eClockState.Locked)
			{
				pen = redPen;
			}
			int left = rectPPSOutput[0].Left;
			int feedY = rectCesium.Y + rectCesium.Width / 2;
			int busX = rectCesium.Right + (left - rectCesium.Right) / 3;
			dc.DrawLine(pen, rectCesium.Right, feedY, busX, feedY);
			DrawDigitalOutPut(dc, pen, busX, feedY);
			DrawAnalogOutPut(dc, pen, busX, feedY);
		}

		/// <summary>
		/// A new pen with the caller's colour and width gets a filled 6 by 8 arrow cap and is
		/// disposed after one line, so the arrow head always points at (x2, y2).
		/// </summary>
		private static void DrawArrow(Graphics dc, Pen linePen, int x1, int y1, int x2, int y2)
		{
			using (Pen pen = new Pen(linePen.Color, linePen.Width))
			{
				pen.CustomEndCap = new AdjustableArrowCap(6f, 8f, true);
				dc.DrawLine(pen, x1, y1, x2, y2);
			}
		}

		/// <summary>
		/// Right button only. The hit tests run in a fixed order (input, PSUs, digital outputs,
		/// then the family's own rows) and the first hit wins. Only the family's own row array is
		/// tested, because the analog and telecom rows occupy the same area.
		/// </summary>
		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
			{
				return;
			}
			mousePoint.X = e.X;
			mousePoint.Y = e.Y;
			if (rectPPSInput.Contains(mousePoint))
			{
				ShowPopupPPSInput(mousePoint);
				return;
			}
			for (int i = 0; i < 2; i++)
			{
				if (rectPSU[i].Contains(mousePoint))
				{
					ShowPopupPSU(i + 1, mousePoint);
					return;
				}
			}
			for (int j = 0; j < 4; j++)
			{
				if (rectPPSOutput[j].Contains(mousePoint))
				{
					ShowPopupPPSOutput(j + 1, mousePoint);
					return;
				}
			}
			if (IsAnalog)
			{
				for (int k = 0; k < 4; k++)
				{
					if (rectMETUOutput[k].Contains(mousePoint))
					{
						ShowPopupMETUOutput(k + 1, mousePoint);
						return;
					}
				}
				return;
			}
			if (!IsTelecom)
			{
				return;
			}
			for (int l = 0; l < 7; l++)
			{
				if (rectTELUOutput[l].Contains(mousePoint))
				{
					ShowPopupTELUOutput(l + 1, mousePoint);
					break;
				}
			}
		}

		/// <summary>
		/// Pattern shared by the Open handlers: an int key from the enum member's GetHashCode,
		/// reuse of a registered form that is not disposed, otherwise create and register a new
		/// one, then ShowChildren.
		/// </summary>
		private void OnOpenUsers(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.USERS_DETAILS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new SecurityDetails(mib, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		/// <summary>
		/// The TCPSettingsChanged handler is attached only when the window is created, so a reused
		/// window is not subscribed twice.
		/// </summary>
		private void OnOpenTCPDetails(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.TCP_IP_DETAILS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new TCPDetails("TCP/IP", mib, ElementName);
				GetListWindow().AddForm(form, key);
				TCPDetails tCPDetails = form as TCPDetails;
				tCPDetails.TCPSettingsChanged += OnTCPSettingsChanged;
			}
			ShowChildren(form);
		}

		/// <summary>
		/// On a link that is not RS, a TCP/IP settings change closes this form and asks the host to
		/// close all its windows; on an RS link the view stays open.
		/// </summary>
		private void OnTCPSettingsChanged(object sender, EventArgs e)
		{
			if (!mib.GetComm().IsRS)
			{
				Close();
				parent.CloseAll();
			}
		}

		private void OnOpenInputDetails(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.INPUT_DETAILS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new InputDetails("DIGITAL Sync In", mib);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		/// <summary>
		/// The sender's Tag must parse to 1 to 4, one window key per digital output; any other
		/// value, or a sender that is not a drop-down item, opens nothing.
		/// </summary>
		private void OnOpenOutputDetails(object sender, EventArgs e)
		{
			ToolStripDropDownItem toolStripDropDownItem = sender as ToolStripDropDownItem;
			if (toolStripDropDownItem == null)
			{
				return;
			}
			int value;
			if (!MibConvert.ConvertToInt(toolStripDropDownItem.Tag.ToString(), out value))
			{
				return;
			}
			int key;
			switch (value)
			{
			case 1:
				key = eWindowOpticalCesiumKey.PPS1_OUT_DETAILS_KEY.GetHashCode();
				break;
			case 2:
				key = eWindowOpticalCesiumKey.PPS2_OUT_DETAILS_KEY.GetHashCode();
				break;
			case 3:
				key = eWindowOpticalCesiumKey.PPS3_OUT_DETAILS_KEY.GetHashCode();
				break;
			case 4:
				key = eWindowOpticalCesiumKey.PPS4_OUT_DETAILS_KEY.GetHashCode();
				break;
			default:
				return;
			}
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				string dlgText = string.Format("DIGITAL Out {0}", value);
				form = new OutputDetails(dlgText, value, mib);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		/// <summary>
		/// CheckOnClick has already toggled Checked, so it holds the requested state. Tags 1 to 4
		/// are digital outputs; tags 5 to 8 go to the analog outputs as value - 4, so tag "6"
		/// squelches analog output 2.
		/// </summary>
		private void OnOutputSquelchOn(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			if (toolStripMenuItem == null)
			{
				return;
			}
			int value;
			if (!MibConvert.ConvertToInt(toolStripMenuItem.Tag.ToString(), out value))
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			eOnOff state = (toolStripMenuItem.Checked ? eOnOff.On : eOnOff.Off);
			CmdResult cmdResult = ((value <= 4) ? mib.SendPPSOutputSquelch(value, state) : mib.SendOutputSquelch(value - 4, state));
			if (cmdResult.HasError())
			{
				// The wait cursor is reset before the message box so it does not stay on while the
				// box is open.
				Cursor.Current = Cursors.Default;
				ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Gated on the Enable check mark, which UpdateMenuSquelch keeps equal to the input's
		/// administrative state.
		/// </summary>
		private void OnPPSInputSync(object sender, EventArgs e)
		{
			if (!enableToolStripMenuItem.Checked)
			{
				ShowMessageBox("PPS input is disabled", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			CmdResult cmdResult = mib.SyncPPSOnInput();
			if (cmdResult.HasError())
			{
				ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Shared by the main menu item and the input popup; the toggled Checked value is sent as
		/// the new administrative state.
		/// </summary>
		private void OnPPSInputEnable(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			if (toolStripMenuItem != null)
			{
				eOnOff state = (toolStripMenuItem.Checked ? eOnOff.On : eOnOff.Off);
				CmdResult cmdResult = mib.SendPPSInputAdmState(state);
				if (cmdResult.HasError())
				{
					ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		private void OnOpenAccuracyDetails(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.ACCURACY_DETAILS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new AccuracyDetails("Accuracy", mib, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		/// <summary>
		/// Sends one command; only an error result is reported.
		/// </summary>
		private void OnClearAccuracyEvent(object sender, EventArgs e)
		{
			CmdResult cmdResult = mib.ClearAccuracyEvent();
			if (cmdResult.HasError())
			{
				ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Unlike ShowChildren, this brings the form forward and shows it without resetting its
		/// WindowState; the LCD handler does the same.
		/// </summary>
		private void OnOpenBuzzerDetails(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.BUZZER_DETAILS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new BuzzerDetails("Buzzer", mib, ElementName);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		private void OnOpenAlarmMaskDetails(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.ALARM_MASK_DETAILS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new AlarmMaskDetails("Alarm Mask", mib, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		private void OnOpenMonitoringDetails(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.MONITORING_DETAILS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new MonitoringDetails(mib, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		private void OnOpenLCDDetails(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.LCD_DETAILS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new LCDDetails("LCD", mib, ElementName);
				GetListWindow().AddForm(form, key);
			}
			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// The editable System Time window uses SYS_TIME_EDIT_KEY, so it is tracked apart from the
		/// read-only one opened from the Views menu.
		/// </summary>
		private void OnOpenNTPDetails(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.SYS_TIME_EDIT_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new SystemTime("System Time", mib, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		private void OnOpenStandbyDetails(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.STANDBY_DETAILS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new StandbyDetails("Standby", mib, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		/// <summary>
		/// The Tag holds the PSU number, 1 or 2, and the toggled check is sent as a bool.
		/// </summary>
		private void OnPSUEnabled(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			if (toolStripMenuItem != null)
			{
				if (!MibConvert.ConvertToInt(toolStripMenuItem.Tag.ToString(), out var value))
				{
					return;
				}
				bool state = toolStripMenuItem.Checked;
				CmdResult cmdResult = mib.SendPSUAdmState(value, state);
				if (cmdResult.HasError())
				{
					ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		private void OnOpenLocalTime(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// A new context menu is built on each right-click. Below EngLevel the Enabled item is
		/// disabled and Sync hidden; the check mirrors the administrative state. The items reuse
		/// the main-menu handlers.
		/// </summary>
		private void ShowPopupPPSInput(Point mousePoint)
		{
			ePolarity inputPolarity = model.Pps.GetInputPolarity();
			eOnOff inputAdmState = model.Pps.GetInputAdmState();
			ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem("Enabled", null, OnPPSInputEnable);
			ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem("Sync", null, OnPPSInputSync);
			ToolStripMenuItem item = new ToolStripMenuItem("Details...", null, OnOpenInputDetails);
			toolStripMenuItem.CheckOnClick = true;
			eUserAuthority authorityLevel = mib.LoggedUser.AutorityLevel;
			if (authorityLevel < eUserAuthority.EngLevel)
			{
				toolStripMenuItem.Enabled = false;
				toolStripMenuItem2.Visible = false;
			}
			if (inputAdmState == eOnOff.Off)
			{
				toolStripMenuItem.Checked = false;
			}
			else
			{
				toolStripMenuItem.Checked = true;
			}
			ToolStripItem[] items = new ToolStripItem[4]
			{
				toolStripMenuItem,
				new ToolStripSeparator(),
				toolStripMenuItem2,
				item
			};
			ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
			contextMenuStrip.Items.AddRange(items);
			contextMenuStrip.Show(this, mousePoint);
		}

		/// <summary>
		/// No menu appears when the PSU state is Na. The item's Tag carries the PSU number for
		/// OnPSUEnabled.
		/// </summary>
		private void ShowPopupPSU(int number, Point mousePoint)
		{
			ePSUState pSUState = model.GetPSUState(number);
			if (pSUState == ePSUState.Na)
			{
				return;
			}
			ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem("Enabled", null, OnPSUEnabled);
			toolStripMenuItem.Tag = number.ToString();
			toolStripMenuItem.CheckOnClick = true;
			eUserAuthority authorityLevel = mib.LoggedUser.AutorityLevel;
			if (authorityLevel < eUserAuthority.EngLevel)
			{
				toolStripMenuItem.Enabled = false;
			}
			eOnOff pSUAdmState = model.GetPSUAdmState(number);
			if (pSUAdmState == eOnOff.On)
			{
				toolStripMenuItem.Checked = true;
			}
			else
			{
				toolStripMenuItem.Checked = false;
			}
			ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
			contextMenuStrip.Items.Add(toolStripMenuItem);
			contextMenuStrip.Show(this, mousePoint);
		}

		/// <summary>
		/// Both Details and Squelched carry the output number in Tag, so the shared handlers know
		/// which digital output was clicked.
		/// </summary>
		private void ShowPopupPPSOutput(int number, Point mousePoint)
		{
			eOnOff outputSquelch = model.Pps.GetOutputSquelch(number);
			ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem("Details...", null, OnOpenOutputDetails);
			ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem("Squelched", null, OnOutputSquelchOn);
			toolStripMenuItem2.CheckOnClick = true;
			eUserAuthority authorityLevel = mib.LoggedUser.AutorityLevel;
			if (authorityLevel < eUserAuthority.EngLevel)
			{
				toolStripMenuItem2.Enabled = false;
			}
			ToolStripItem[] items = new ToolStripItem[3]
			{
				toolStripMenuItem,
				new ToolStripSeparator(),
				toolStripMenuItem2
			};
			if (outputSquelch == eOnOff.Off)
			{
				toolStripMenuItem2.Checked = false;
			}
			else
			{
				toolStripMenuItem2.Checked = true;
			}
			items[0].Tag = number.ToString();
			items[2].Tag = number.ToString();
			ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
			contextMenuStrip.Items.AddRange(items);
			contextMenuStrip.Show(this, mousePoint);
		}

		/// <summary>
		/// The Tag is the output number plus 4, so OnOutputSquelchOn routes it to the analog
		/// outputs: analog output 3 becomes "7" and is sent as output 3.
		/// </summary>
		private void ShowPopupMETUOutput(int number, Point mousePoint)
		{
			eOnOff squelch = model.Metu.GetSquelch(number);
			ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem("Squelched", null, OnOutputSquelchOn);
			toolStripMenuItem.Tag = (number + 4).ToString();
			toolStripMenuItem.CheckOnClick = true;
			eUserAuthority authorityLevel = mib.LoggedUser.AutorityLevel;
			if (authorityLevel < eUserAuthority.EngLevel)
			{
				toolStripMenuItem.Enabled = false;
			}
			if (squelch == eOnOff.On)
			{
				toolStripMenuItem.Checked = true;
			}
			else
			{
				toolStripMenuItem.Checked = false;
			}
			ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
			contextMenuStrip.Items.Add(toolStripMenuItem);
			contextMenuStrip.Show(this, mousePoint);
		}

		/// <summary>
		/// Outputs 1 to 4 get a BITS Details item, output 5 a PLL Details item, and outputs 6 and 7
		/// only Squelched. A squelch value that is neither On nor Off leaves the item unchecked.
		/// </summary>
		private void ShowPopupTELUOutput(int number, Point mousePoint)
		{
			if (number < 1 || number > 7)
			{
				return;
			}
			ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
			eOnOff squelch = model.Telu.GetSquelch(number);
			ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem("Squelched", null, OnTELUSquelchOn);
			toolStripMenuItem.Tag = number.ToString();
			toolStripMenuItem.CheckOnClick = true;
			if (squelch == eOnOff.Off)
			{
				toolStripMenuItem.Checked = false;
			}
			else if (squelch == eOnOff.On)
			{
				toolStripMenuItem.Checked = true;
			}
			eUserAuthority authorityLevel = mib.LoggedUser.AutorityLevel;
			if (authorityLevel < eUserAuthority.EngLevel)
			{
				toolStripMenuItem.Enabled = false;
			}
			if (number <= 5)
			{
				ToolStripItem[] menuItems = new ToolStripItem[3];
				menuItems[0] = ((number == 5) ? new ToolStripMenuItem("Details...", null, OnOpenTELUFreqDetails) : new ToolStripMenuItem("Details...", null, OnOpenTELUBitsDetails));
				menuItems[0].Tag = number.ToString();
				menuItems[1] = new ToolStripSeparator();
				menuItems[2] = toolStripMenuItem;
				contextMenuStrip.Items.AddRange(menuItems);
			}
			else if (number > 5)
			{
				contextMenuStrip.Items.Add(toolStripMenuItem);
			}
			contextMenuStrip.Show(this, mousePoint);
		}

		/// <summary>
		/// Each chart handler returns at once when the user mode is None. UG33xx and TUG33xx open
		/// one oven chart, UP33xx and TUP33xx another under a different key, and any other family
		/// opens nothing.
		/// </summary>
		private void OnOpenOvenChart(object sender, EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			if (family == eModuleFamily.UG33xx || family == eModuleFamily.TUG33xx)
			{
				int key = eWindowOpticalCesiumKey.CHART_OVEN_KEY.GetHashCode();
				Form form = GetListWindow().GetForm(key);
				if (form == null || form.IsDisposed)
				{
					form = new ChartOvenForm(model, ElementName);
					GetListWindow().AddForm(form, key);
				}
				ShowChildren(form);
			}
			else if (family == eModuleFamily.UP33xx || family == eModuleFamily.TUP33xx)
			{
				int key = eWindowOpticalCesiumKey.CHART_OVEN32xx_KEY.GetHashCode();
				Form form = GetListWindow().GetForm(key);
				if (form == null || form.IsDisposed)
				{
					form = new ChartOven32xxForm(model, ElementName);
					GetListWindow().AddForm(form, key);
				}
				ShowChildren(form);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Same pattern as the other chart handlers, with the wait cursor shown while the form is
		/// found or created.
		/// </summary>
		private void OnOpenBatteryChart(object sender, EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			int key = eWindowOpticalCesiumKey.CHART_BATTERY_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new ChartBatteryForm(model, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
			Cursor.Current = Cursors.Default;
		}

		private void OnOpenIonPumpChart(object sender, EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			int key = eWindowOpticalCesiumKey.CHART_ION_PUMP_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new ChartIonPumpForm(model, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
			Cursor.Current = Cursors.Default;
		}

		private void OnOpenTemperatureChart(object sender, EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			int key = eWindowOpticalCesiumKey.CHART_TEMPERATURE_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new ChartTemperatureForm(model, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
			Cursor.Current = Cursors.Default;
		}

		private void OnOpenZkChart(object sender, EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			int key = eWindowOpticalCesiumKey.CHART_ZK_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new ChartZkForm(model, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
			Cursor.Current = Cursors.Default;
		}

		private void OnOpenYkChart(object sender, EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			int key = eWindowOpticalCesiumKey.CHART_YK_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new ChartYkForm(model, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
			Cursor.Current = Cursors.Default;
		}

		private void OnOpenAlarmsChart(object sender, EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			int key = eWindowOpticalCesiumKey.CHART_ALARMS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new ChartAlarmsForm(model, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
			Cursor.Current = Cursors.Default;
		}

		private void OnOpenOCXOChart(object sender, EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			int key = eWindowOpticalCesiumKey.CHART_OCXO_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new ChartOcxoForm(model, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
			Cursor.Current = Cursors.Default;
		}

		private void OnOpenAnalogDigitalPowerChart(object sender, EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			int key = eWindowOpticalCesiumKey.CHART_ANALOG_DIGITAL_POWER_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new ChartAnalogDigitalPowerForm(model, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
			Cursor.Current = Cursors.Default;
		}

		private void OnOpenOthers24BitsChart(object sender, EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			int key = eWindowOpticalCesiumKey.CHART_OTHERS_24BITS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new ChartOthers24BitsForm(model, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// With monitoring version 1, any open standard ADEV window is closed first and the V1
		/// chart is used under its own key; any other version opens the standard chart.
		/// </summary>
		private void OnOpenADEVChart(object sender, EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			Model33xx model33xx = mib.Model as Model33xx;
			if (model33xx.Monitoring.Version == 1)
			{
				int key = eWindowOpticalCesiumKey.CHART_ADEV_KEY.GetHashCode();
				Form form = GetListWindow().GetForm(key);
				if (form != null && !form.IsDisposed)
				{
					form.Close();
				}
				key = eWindowOpticalCesiumKey.CHART_ADEV_V1_KEY.GetHashCode();
				form = GetListWindow().GetForm(key);
				if (form == null || form.IsDisposed)
				{
					form = new ChartAdevFormV1(model33xx, ElementName);
					GetListWindow().AddForm(form, key);
				}
				ShowChildren(form);
			}
			else
			{
				int key = eWindowOpticalCesiumKey.CHART_ADEV_KEY.GetHashCode();
				Form form = GetListWindow().GetForm(key);
				if (form == null || form.IsDisposed)
				{
					form = new ChartAdevForm(model33xx, ElementName);
					GetListWindow().AddForm(form, key);
				}
				ShowChildren(form);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Same chart pattern, keyed by CHART_SELF_MESURES_KEY.
		/// </summary>
		private void OpenSelfMeasuresChart(object sender, EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			int key = eWindowOpticalCesiumKey.CHART_SELF_MESURES_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new ChartSelfMeasuresForm(model, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
			Cursor.Current = Cursors.Default;
		}

		private void OnOpenClockStateChart(object sender, EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			int key = eWindowOpticalCesiumKey.CHART_CLOCK_STATE_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new ChartClockStateForm(model, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
			Cursor.Current = Cursors.Default;
		}

		private void OnOpenDFBV2Chart(object sender, EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			int key = eWindowOpticalCesiumKey.CHART_DFB_V2_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new ChartDFBV2Form(model, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
			Cursor.Current = Cursors.Default;
		}

		private void OnOpenDFB24BitsChart(object sender, EventArgs e)
		{
			if (mib.UserMode == eUserMode.None)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			int key = eWindowOpticalCesiumKey.CHART_DFB_24BITS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new ChartDFB24BitsForm(model, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
			Cursor.Current = Cursors.Default;
		}

		private void OnOpenSNMPUsers(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.SNMP_USERS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new SNMPUserListDetails(mib, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		private void OnOpenSNMPCommunities(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.SNMP_COMMUNITIES_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new SNMPCommunitiesListDetails(mib, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		private void OnOpenTargetAddresses(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.SNMP_TARGET_ADDRESS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new SNMPTargetAddressListDetails(mib, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		private void OnOpenSNMPTargetEntries(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.SNMP_TARGET_ENTRY_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new SNMPTargetEntryListDetails(mib, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		/// <summary>
		/// The Tag is cast straight to string and converted; outputs 1 to 4 each get their own BITS
		/// window key, and any other number returns.
		/// </summary>
		private void OnOpenTELUBitsDetails(object sender, EventArgs e)
		{
			ToolStripMenuItem item = sender as ToolStripMenuItem;
			int outputNumber = Convert.ToInt16((string)item.Tag);
			int key;
			switch (outputNumber)
			{
			case 1:
				key = eWindowOpticalCesiumKey.BITS1_TELU_DETAILS_KEY.GetHashCode();
				break;
			case 2:
				key = eWindowOpticalCesiumKey.BITS2_TELU_DETAILS_KEY.GetHashCode();
				break;
			case 3:
				key = eWindowOpticalCesiumKey.BITS3_TELU_DETAILS_KEY.GetHashCode();
				break;
			case 4:
				key = eWindowOpticalCesiumKey.BITS4_TELU_DETAILS_KEY.GetHashCode();
				break;
			default:
				return;
			}
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				string dlgText = string.Format("TELECOM BITS Out {0}", outputNumber);
				form = new TELUBitsE1T1Details(dlgText, outputNumber, mib);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		/// <summary>
		/// One PLL window under a single key, whatever the Tag holds.
		/// </summary>
		private void OnOpenTELUFreqDetails(object sender, EventArgs e)
		{
			ToolStripMenuItem item = sender as ToolStripMenuItem;
			int outputNumber = Convert.ToInt16((string)item.Tag);
			int key = eWindowOpticalCesiumKey.FREQ_TELU_DETAILS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new TELUFreqDetails("TELECOM PLL Out", mib);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		/// <summary>
		/// Telecom tags are sent unchanged as output numbers 1 to 7, with no offset as in
		/// OnOutputSquelchOn.
		/// </summary>
		private void OnTELUSquelchOn(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			if (toolStripMenuItem == null)
			{
				return;
			}
			int value;
			if (!MibConvert.ConvertToInt(toolStripMenuItem.Tag.ToString(), out value))
			{
				return;
			}
			eOnOff state = (toolStripMenuItem.Checked ? eOnOff.On : eOnOff.Off);
			Cursor.Current = Cursors.WaitCursor;
			CmdResult cmdResult = mib.SendTELUSquelch(value, state);
			if (cmdResult.HasError())
			{
				Cursor.Current = Cursors.Default;
				ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Any answer other than No proceeds. A ConnectionError result is not shown, since the
		/// confirmation text already warns that the connection may drop.
		/// </summary>
		private void OnRestartManagementWarm(object sender, EventArgs e)
		{
			string message = "Are you sure to run a Warm Reset? This may take some time and cause the loss of the current connection. Please wait until the end of the process";
			DialogResult dialogResult = ShowMessageBox(message, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
			if (dialogResult != DialogResult.No)
			{
				Cursor.Current = Cursors.WaitCursor;
				CmdResult cmdResult = mib.Restart();
				if (cmdResult.HasError() && cmdResult.ErrorCode != eResult.ConnectionError)
				{
					Cursor.Current = Cursors.Default;
					ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Same flow as the warm restart, sending a factory reset.
		/// </summary>
		private void OnRestartManagementFactory(object sender, EventArgs e)
		{
			string message = "Are you sure to run a Factory Reset? The device configuration will be set to factory settings and the current connection will be lost!!";
			DialogResult dialogResult = ShowMessageBox(message, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
			if (dialogResult != DialogResult.No)
			{
				Cursor.Current = Cursors.WaitCursor;
				CmdResult cmdResult = mib.RestartFactory();
				if (cmdResult.HasError() && cmdResult.ErrorCode != eResult.ConnectionError)
				{
					Cursor.Current = Cursors.Default;
					ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Unlike the management restarts, every error is shown, including a connection error.
		/// </summary>
		private void OnRestartCesiumCore(object sender, EventArgs e)
		{
			DialogResult dialogResult = ShowMessageBox("Are you sure to restart the Cesium Core Clock ?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
			if (dialogResult != DialogResult.No)
			{
				Cursor.Current = Cursors.WaitCursor;
				CmdResult cmdResult = mib.RestartCesiumCore();
				Cursor.Current = Cursors.Default;
				if (cmdResult.HasError())
				{
					ShowMessageBox(cmdResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Restores a minimized window to normal before bringing it forward and showing it.
		/// </summary>
		private void ShowChildren(Form form)
		{
			form.WindowState = FormWindowState.Normal;
			form.BringToFront();
			form.Show();
		}

		/// <summary>
		/// The scan charts receive the host, the mib and the debug log instead of the model; they
		/// open only when the user mode is not None.
		/// </summary>
		private void OnOpenScanOCXOChart(object sender, EventArgs e)
		{
			if (mib.UserMode != eUserMode.None)
			{
				int key = eWindowOpticalCesiumKey.CHART_SCAN_OCXO_KEY.GetHashCode();
				Form form = GetListWindow().GetForm(key);
				if (form == null || form.IsDisposed)
				{
					form = new ChartScanOCXOForm(parent, mib, debugLog, ElementName);
					GetListWindow().AddForm(form, key);
				}
				ShowChildren(form);
			}
		}

		private void OnOpenScanCFieldChart(object sender, EventArgs e)
		{
			if (mib.UserMode != eUserMode.None)
			{
				int key = eWindowOpticalCesiumKey.CHART_SCAN_CFIELD_KEY.GetHashCode();
				Form form = GetListWindow().GetForm(key);
				if (form == null || form.IsDisposed)
				{
					form = new ChartScanCFieldForm(parent, mib, debugLog, ElementName);
					GetListWindow().AddForm(form, key);
				}
				ShowChildren(form);
			}
		}

		private void OnOpenScanRFPowerChart(object sender, EventArgs e)
		{
			if (mib.UserMode != eUserMode.None)
			{
				int key = eWindowOpticalCesiumKey.CHART_SCAN_RF_POWER_KEY.GetHashCode();
				Form form = GetListWindow().GetForm(key);
				if (form == null || form.IsDisposed)
				{
					form = new ChartScanRFPowerForm(parent, mib, debugLog, ElementName);
					GetListWindow().AddForm(form, key);
				}
				ShowChildren(form);
			}
		}

		private void OnOpenScanRFChart(object sender, EventArgs e)
		{
			if (mib.UserMode != eUserMode.None)
			{
				int key = eWindowOpticalCesiumKey.CHART_SCAN_RF_KEY.GetHashCode();
				Form form = GetListWindow().GetForm(key);
				if (form == null || form.IsDisposed)
				{
					form = new ChartScanRFForm(parent, mib, debugLog, ElementName);
					GetListWindow().AddForm(form, key);
				}
				ShowChildren(form);
			}
		}

		private void OnOpenScanStrayLightChart(object sender, EventArgs e)
		{
			if (mib.UserMode != eUserMode.None)
			{
				int key = eWindowOpticalCesiumKey.CHART_SCAN_STRAYLIGHT_KEY.GetHashCode();
				Form form = GetListWindow().GetForm(key);
				if (form == null || form.IsDisposed)
				{
					form = new ChartScanStrayLightForm(parent, mib, debugLog, ElementName);
					GetListWindow().AddForm(form, key);
				}
				ShowChildren(form);
			}
		}

		/// <summary>
		/// The Core Values chart is built from the model, not from the host and mib as the scan
		/// charts are.
		/// </summary>
		private void OnOpenCoreValuesChart(object sender, EventArgs e)
		{
			if (mib.UserMode != eUserMode.None)
			{
				int key = eWindowOpticalCesiumKey.CHART_CORE_VALUES_KEY.GetHashCode();
				Form form = GetListWindow().GetForm(key);
				if (form == null || form.IsDisposed)
				{
					form = new ChartCore2Form(model, ElementName);
					GetListWindow().AddForm(form, key);
				}
				ShowChildren(form);
			}
		}

		/// <summary>
		/// Refused while monitoring is enabled. User modes from Server_Operations up get the
		/// parameters form; lower modes get the encrypted settings form. Each uses its own key, so
		/// both can be registered at once.
		/// </summary>
		private void clkSettingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (model.Monitoring.Enabled)
			{
				ShowMessageBox("This feature is not available during data monitoring process", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			eUserMode userMode = mib.UserMode;
			if (userMode >= eUserMode.Server_Operations)
			{
				int key = eWindowOpticalCesiumKey.CLOCK_SETTINGS_PROD_KEY.GetHashCode();
				Form form = GetListWindow().GetForm(key);
				if (form == null || form.IsDisposed)
				{
					form = new ClockParametersForm(new GCCMixedConnection(mib), ElementName);
					GetListWindow().AddForm(form, key);
				}
				ShowChildren(form);
			}
			else
			{
				int key = eWindowOpticalCesiumKey.CLOCK_SETTINGS_STANDARD_KEY.GetHashCode();
				Form form = GetListWindow().GetForm(key);
				if (form == null || form.IsDisposed)
				{
					form = new frmEncryptedSettings(new GCCMixedConnection(mib), ElementName);
					GetListWindow().AddForm(form, key);
				}
				ShowChildren(form);
			}
		}

		/// <summary>
		/// Refused while monitoring is enabled; otherwise opens telemetry in CUSTOMER mode with no
		/// host passed.
		/// </summary>
		private void telemetryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (model.Monitoring.Enabled)
			{
				ShowMessageBox(" Cannot aquire data while processing monitoring", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			int key = eWindowOpticalCesiumKey.TELEMETRY_CUSTOMER_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new frmTelemetry(null, mib, eTelemetryMode.CUSTOMER, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		/// <summary>
		/// Opens the Clock Data window; its menu item is shown only from DevLevel up.
		/// </summary>
		private void metricsStripMenuItem_Click(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.METRICS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new frmMetrics(mib, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		/// <summary>
		/// SSM defaults window, reachable only when the SSM item is visible and enabled.
		/// </summary>
		private void sSMToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.SSM_DEFAULTS_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new SSMDefaultsQuality(mib, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		/// <summary>
		/// Read-only System Time view under SYS_TIME_VIEU_KEY.
		/// </summary>
		private void sysTimeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.SYS_TIME_VIEU_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new DateTimeDetails("System Time", mib, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		private void sysLogToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int key = eWindowOpticalCesiumKey.SYS_LOG_KEY.GetHashCode();
			Form form = GetListWindow().GetForm(key);
			if (form == null || form.IsDisposed)
			{
				form = new SysLogEdit("SysLog", mib, ElementName);
				GetListWindow().AddForm(form, key);
			}
			ShowChildren(form);
		}

		/// <summary>
		/// Disposes the designer container, which owns the timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds every control and wires the handlers. The menu Tags drive the command routing:
		/// digital squelch items carry 1 to 4, analog squelch items 5 to 8, and telecom items 1 to
		/// 7.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.buttonClose = new System.Windows.Forms.Button();
			this.labelPowerSource = new System.Windows.Forms.Label();
			this.labelBatteryState = new System.Windows.Forms.Label();
			this.panelAlarms = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.usersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tCPIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sysLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
			this.sNTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
			this.sNMPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.usersToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.communitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.targetAddressesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.targetEntriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lCDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.restartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.managementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.warmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.factoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cesiumCoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.standbyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clkSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.inputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.enableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.syncToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.outputsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.output1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.squelchOnPPS1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.output2ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.squelchOnPPS2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.output3ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.squelchOnPPS3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.output4ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.squelchOnPPS4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mETUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.output1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.squelchOnMETU1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.output2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.squelchOnMETU2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.output3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.squelchOnMETU3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.output4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.squelchOnMETU4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tELUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.output1BitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
			this.squelchOnTELU1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.output2BitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
			this.squelchOnTELU2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.output3BitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
			this.squelchOnTELU3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.output4BitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
			this.squelchOnTELU4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.output5FreqToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
			this.squelchOnTELU7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.output65MHzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.squelchOnTELU6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.output710MHzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.squelchOnTELU5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sSMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pSUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pSU1EnabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.pSU2EnabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.batteryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.buzzerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alarmMaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.accuracyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.configurationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.clearAccuracyChangedEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.telemetryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.monitoringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sysTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alarmsAndEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.metricsStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
			this.graphsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ionPumpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ovenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.oCXOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.batteryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.temperatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alarmsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.analogAndDigitalPowerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ykToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.others24BitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aDEVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clockStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dFBV2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dFB24BitsV2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.coreValuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selfMesuresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.scanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.oCXOToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.cFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rFPowerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.strayLightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ngGroup2 = new CYMETRA.NGGroup();
			this.ngGroupBattery = new CYMETRA.NGGroup();
			this.ngGroup5 = new CYMETRA.NGGroup();
			this.ngGroup1 = new CYMETRA.NGGroup();
			this.labelCurrentTime = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.labelCurrentSource = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.panelAlarms.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			base.SuspendLayout();
			this.timer.Interval = 1000;
			this.timer.Tick += new System.EventHandler(OnTimer);
			this.buttonClose.Location = new System.Drawing.Point(536, 531);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(68, 28);
			this.buttonClose.TabIndex = 132;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += OnClosed;
			this.labelPowerSource.AutoSize = true;
			this.labelPowerSource.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
			this.labelPowerSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelPowerSource.Location = new System.Drawing.Point(420, 511);
			this.labelPowerSource.Name = "labelPowerSource";
			this.labelPowerSource.Size = new System.Drawing.Size(10, 13);
			this.labelPowerSource.TabIndex = 125;
			this.labelPowerSource.Text = "-";
			this.labelBatteryState.AutoSize = true;
			this.labelBatteryState.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
			this.labelBatteryState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelBatteryState.Location = new System.Drawing.Point(128, 508);
			this.labelBatteryState.Name = "labelBatteryState";
			this.labelBatteryState.Size = new System.Drawing.Size(10, 13);
			this.labelBatteryState.TabIndex = 123;
			this.labelBatteryState.Text = "-";
			this.panelAlarms.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
			this.panelAlarms.Controls.Add(this.label2);
			this.panelAlarms.Controls.Add(this.label1);
			this.panelAlarms.Controls.Add(this.label13);
			this.panelAlarms.Location = new System.Drawing.Point(6, 427);
			this.panelAlarms.Name = "panelAlarms";
			this.panelAlarms.Size = new System.Drawing.Size(100, 99);
			this.panelAlarms.TabIndex = 121;
			this.panelAlarms.Paint += new System.Windows.Forms.PaintEventHandler(OnPaintAlarms);
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label2.Location = new System.Drawing.Point(17, 66);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(33, 13);
			this.label2.TabIndex = 13;
			this.label2.Text = "Alarm";
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label1.Location = new System.Drawing.Point(17, 38);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 13);
			this.label1.TabIndex = 12;
			this.label1.Text = "Status";
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label13.Location = new System.Drawing.Point(17, 10);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(37, 13);
			this.label13.TabIndex = 7;
			this.label13.Text = "Power";
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[2] { this.configurationToolStripMenuItem, this.viewToolStripMenuItem });
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(609, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[23]
			{
				this.usersToolStripMenuItem, this.tCPIPToolStripMenuItem, this.sysLogToolStripMenuItem, this.toolStripMenuItem10, this.sNTPToolStripMenuItem, this.toolStripMenuItem11, this.sNMPToolStripMenuItem, this.lCDToolStripMenuItem, this.toolStripMenuItem1, this.restartToolStripMenuItem,
				this.standbyToolStripMenuItem, this.clkSettingsToolStripMenuItem, this.toolStripMenuItem7, this.inputToolStripMenuItem, this.outputsToolStripMenuItem, this.sSMToolStripMenuItem, this.pSUToolStripMenuItem, this.batteryToolStripMenuItem, this.alarmMaskToolStripMenuItem, this.accuracyToolStripMenuItem,
				this.toolStripMenuItem8, this.telemetryToolStripMenuItem, this.monitoringToolStripMenuItem
			});
			this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
			this.configurationToolStripMenuItem.Size = new System.Drawing.Size(93, 20);
			this.configurationToolStripMenuItem.Text = "Configuration";
			this.usersToolStripMenuItem.Name = "usersToolStripMenuItem";
			this.usersToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.usersToolStripMenuItem.Text = "Security...";
			this.usersToolStripMenuItem.Click += new System.EventHandler(OnOpenUsers);
			this.tCPIPToolStripMenuItem.Name = "tCPIPToolStripMenuItem";
			this.tCPIPToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.tCPIPToolStripMenuItem.Text = "TCP/IP...";
			this.tCPIPToolStripMenuItem.Click += new System.EventHandler(OnOpenTCPDetails);
			this.sysLogToolStripMenuItem.Name = "sysLogToolStripMenuItem";
			this.sysLogToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.sysLogToolStripMenuItem.Text = "Sys Log...";
			this.sysLogToolStripMenuItem.Click += new System.EventHandler(sysLogToolStripMenuItem_Click);
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Size = new System.Drawing.Size(155, 6);
			this.sNTPToolStripMenuItem.Name = "sNTPToolStripMenuItem";
			this.sNTPToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.sNTPToolStripMenuItem.Text = "System Time...";
			this.sNTPToolStripMenuItem.Click += new System.EventHandler(OnOpenNTPDetails);
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			this.toolStripMenuItem11.Size = new System.Drawing.Size(155, 6);
			this.sNMPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[4] { this.usersToolStripMenuItem1, this.communitiesToolStripMenuItem, this.targetAddressesToolStripMenuItem, this.targetEntriesToolStripMenuItem });
			this.sNMPToolStripMenuItem.Name = "sNMPToolStripMenuItem";
			this.sNMPToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.sNMPToolStripMenuItem.Text = "SNMP...";
			this.usersToolStripMenuItem1.Name = "usersToolStripMenuItem1";
			this.usersToolStripMenuItem1.Size = new System.Drawing.Size(171, 22);
			this.usersToolStripMenuItem1.Text = "Users...";
			this.usersToolStripMenuItem1.Click += new System.EventHandler(OnOpenSNMPUsers);
			this.communitiesToolStripMenuItem.Name = "communitiesToolStripMenuItem";
			this.communitiesToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
			this.communitiesToolStripMenuItem.Text = "Communities...";
			this.communitiesToolStripMenuItem.Click += new System.EventHandler(OnOpenSNMPCommunities);
			this.targetAddressesToolStripMenuItem.Name = "targetAddressesToolStripMenuItem";
			this.targetAddressesToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
			this.targetAddressesToolStripMenuItem.Text = "Target Addresses...";
			this.targetAddressesToolStripMenuItem.Click += new System.EventHandler(OnOpenTargetAddresses);
			this.targetEntriesToolStripMenuItem.Name = "targetEntriesToolStripMenuItem";
			this.targetEntriesToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
			this.targetEntriesToolStripMenuItem.Text = "Target Entries...";
			this.targetEntriesToolStripMenuItem.Click += new System.EventHandler(OnOpenSNMPTargetEntries);
			this.lCDToolStripMenuItem.Name = "lCDToolStripMenuItem";
			this.lCDToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.lCDToolStripMenuItem.Text = "LCD...";
			this.lCDToolStripMenuItem.Click += new System.EventHandler(OnOpenLCDDetails);
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(155, 6);
			this.restartToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[2] { this.managementToolStripMenuItem, this.cesiumCoreToolStripMenuItem });
			this.restartToolStripMenuItem.Name = "restartToolStripMenuItem";
			this.restartToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.restartToolStripMenuItem.Text = "Restart";
			this.managementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[2] { this.warmToolStripMenuItem, this.factoryToolStripMenuItem });
			this.managementToolStripMenuItem.Name = "managementToolStripMenuItem";
			this.managementToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
			this.managementToolStripMenuItem.Text = "Management";
			this.warmToolStripMenuItem.Name = "warmToolStripMenuItem";
			this.warmToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.warmToolStripMenuItem.Text = "Warm";
			this.warmToolStripMenuItem.Click += new System.EventHandler(OnRestartManagementWarm);
			this.factoryToolStripMenuItem.Name = "factoryToolStripMenuItem";
			this.factoryToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.factoryToolStripMenuItem.Text = "Factory";
			this.factoryToolStripMenuItem.Click += new System.EventHandler(OnRestartManagementFactory);
			this.cesiumCoreToolStripMenuItem.Name = "cesiumCoreToolStripMenuItem";
			this.cesiumCoreToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
			this.cesiumCoreToolStripMenuItem.Text = "Cesium Core";
			this.cesiumCoreToolStripMenuItem.Click += new System.EventHandler(OnRestartCesiumCore);
			this.standbyToolStripMenuItem.Name = "standbyToolStripMenuItem";
			this.standbyToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.standbyToolStripMenuItem.Text = "Standby...";
			this.standbyToolStripMenuItem.Click += new System.EventHandler(OnOpenStandbyDetails);
			this.clkSettingsToolStripMenuItem.Name = "clkSettingsToolStripMenuItem";
			this.clkSettingsToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.clkSettingsToolStripMenuItem.Text = "Clock Settings...";
			this.clkSettingsToolStripMenuItem.Click += new System.EventHandler(clkSettingsToolStripMenuItem_Click);
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(155, 6);
			this.inputToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[4] { this.enableToolStripMenuItem, this.toolStripMenuItem2, this.syncToolStripMenuItem, this.detailsToolStripMenuItem });
			this.inputToolStripMenuItem.Name = "inputToolStripMenuItem";
			this.inputToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.inputToolStripMenuItem.Text = "PPS Input";
			this.enableToolStripMenuItem.CheckOnClick = true;
			this.enableToolStripMenuItem.Name = "enableToolStripMenuItem";
			this.enableToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.enableToolStripMenuItem.Text = "Enable";
			this.enableToolStripMenuItem.Click += new System.EventHandler(OnPPSInputEnable);
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(115, 6);
			this.syncToolStripMenuItem.Name = "syncToolStripMenuItem";
			this.syncToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.syncToolStripMenuItem.Text = "Sync";
			this.syncToolStripMenuItem.Click += new System.EventHandler(OnPPSInputSync);
			this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
			this.detailsToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.detailsToolStripMenuItem.Text = "Details...";
			this.detailsToolStripMenuItem.Click += new System.EventHandler(OnOpenInputDetails);
			this.outputsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[3] { this.pPSToolStripMenuItem, this.mETUToolStripMenuItem, this.tELUToolStripMenuItem });
			this.outputsToolStripMenuItem.Name = "outputsToolStripMenuItem";
			this.outputsToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.outputsToolStripMenuItem.Text = "Outputs";
			this.pPSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[4] { this.output1ToolStripMenuItem1, this.output2ToolStripMenuItem1, this.output3ToolStripMenuItem1, this.output4ToolStripMenuItem1 });
			this.pPSToolStripMenuItem.Name = "pPSToolStripMenuItem";
			this.pPSToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.pPSToolStripMenuItem.Text = "DIGITAL";
			this.output1ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[3] { this.detailsToolStripMenuItem1, this.toolStripMenuItem3, this.squelchOnPPS1ToolStripMenuItem });
			this.output1ToolStripMenuItem1.Name = "output1ToolStripMenuItem1";
			this.output1ToolStripMenuItem1.Size = new System.Drawing.Size(103, 22);
			this.output1ToolStripMenuItem1.Text = "Out 1";
			this.detailsToolStripMenuItem1.Name = "detailsToolStripMenuItem1";
			this.detailsToolStripMenuItem1.Size = new System.Drawing.Size(129, 22);
			this.detailsToolStripMenuItem1.Tag = "1";
			this.detailsToolStripMenuItem1.Text = "Details...";
			this.detailsToolStripMenuItem1.Click += new System.EventHandler(OnOpenOutputDetails);
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(126, 6);
			this.squelchOnPPS1ToolStripMenuItem.CheckOnClick = true;
			this.squelchOnPPS1ToolStripMenuItem.Name = "squelchOnPPS1ToolStripMenuItem";
			this.squelchOnPPS1ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.squelchOnPPS1ToolStripMenuItem.Tag = "1";
			this.squelchOnPPS1ToolStripMenuItem.Text = "Squelched";
			this.squelchOnPPS1ToolStripMenuItem.Click += new System.EventHandler(OnOutputSquelchOn);
			this.output2ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[3] { this.detailsToolStripMenuItem2, this.toolStripMenuItem4, this.squelchOnPPS2ToolStripMenuItem });
			this.output2ToolStripMenuItem1.Name = "output2ToolStripMenuItem1";
			this.output2ToolStripMenuItem1.Size = new System.Drawing.Size(103, 22);
			this.output2ToolStripMenuItem1.Text = "Out 2";
			this.detailsToolStripMenuItem2.Name = "detailsToolStripMenuItem2";
			this.detailsToolStripMenuItem2.Size = new System.Drawing.Size(129, 22);
			this.detailsToolStripMenuItem2.Tag = "2";
			this.detailsToolStripMenuItem2.Text = "Details...";
			this.detailsToolStripMenuItem2.Click += new System.EventHandler(OnOpenOutputDetails);
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(126, 6);
			this.squelchOnPPS2ToolStripMenuItem.CheckOnClick = true;
			this.squelchOnPPS2ToolStripMenuItem.Name = "squelchOnPPS2ToolStripMenuItem";
			this.squelchOnPPS2ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.squelchOnPPS2ToolStripMenuItem.Tag = "2";
			this.squelchOnPPS2ToolStripMenuItem.Text = "Squelched";
			this.squelchOnPPS2ToolStripMenuItem.Click += new System.EventHandler(OnOutputSquelchOn);
			this.output3ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[3] { this.detailsToolStripMenuItem3, this.toolStripMenuItem5, this.squelchOnPPS3ToolStripMenuItem });
			this.output3ToolStripMenuItem1.Name = "output3ToolStripMenuItem1";
			this.output3ToolStripMenuItem1.Size = new System.Drawing.Size(103, 22);
			this.output3ToolStripMenuItem1.Text = "Out 3";
			this.detailsToolStripMenuItem3.Name = "detailsToolStripMenuItem3";
			this.detailsToolStripMenuItem3.Size = new System.Drawing.Size(129, 22);
			this.detailsToolStripMenuItem3.Tag = "3";
			this.detailsToolStripMenuItem3.Text = "Details...";
			this.detailsToolStripMenuItem3.Click += new System.EventHandler(OnOpenOutputDetails);
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(126, 6);
			this.squelchOnPPS3ToolStripMenuItem.CheckOnClick = true;
			this.squelchOnPPS3ToolStripMenuItem.Name = "squelchOnPPS3ToolStripMenuItem";
			this.squelchOnPPS3ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.squelchOnPPS3ToolStripMenuItem.Tag = "3";
			this.squelchOnPPS3ToolStripMenuItem.Text = "Squelched";
			this.squelchOnPPS3ToolStripMenuItem.Click += new System.EventHandler(OnOutputSquelchOn);
			this.output4ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[3] { this.detailsToolStripMenuItem4, this.toolStripMenuItem6, this.squelchOnPPS4ToolStripMenuItem });
			this.output4ToolStripMenuItem1.Name = "output4ToolStripMenuItem1";
			this.output4ToolStripMenuItem1.Size = new System.Drawing.Size(103, 22);
			this.output4ToolStripMenuItem1.Text = "Out 4";
			this.detailsToolStripMenuItem4.Name = "detailsToolStripMenuItem4";
			this.detailsToolStripMenuItem4.Size = new System.Drawing.Size(129, 22);
			this.detailsToolStripMenuItem4.Tag = "4";
			this.detailsToolStripMenuItem4.Text = "Details...";
			this.detailsToolStripMenuItem4.Click += new System.EventHandler(OnOpenOutputDetails);
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(126, 6);
			this.squelchOnPPS4ToolStripMenuItem.CheckOnClick = true;
			this.squelchOnPPS4ToolStripMenuItem.Name = "squelchOnPPS4ToolStripMenuItem";
			this.squelchOnPPS4ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.squelchOnPPS4ToolStripMenuItem.Tag = "4";
			this.squelchOnPPS4ToolStripMenuItem.Text = "Squelched";
			this.squelchOnPPS4ToolStripMenuItem.Click += new System.EventHandler(OnOutputSquelchOn);
			this.mETUToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[4] { this.output1ToolStripMenuItem, this.output2ToolStripMenuItem, this.output3ToolStripMenuItem, this.output4ToolStripMenuItem });
			this.mETUToolStripMenuItem.Name = "mETUToolStripMenuItem";
			this.mETUToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.mETUToolStripMenuItem.Text = "ANALOG";
			this.output1ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[1] { this.squelchOnMETU1ToolStripMenuItem });
			this.output1ToolStripMenuItem.Name = "output1ToolStripMenuItem";
			this.output1ToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.output1ToolStripMenuItem.Text = "Out 1";
			this.squelchOnMETU1ToolStripMenuItem.CheckOnClick = true;
			this.squelchOnMETU1ToolStripMenuItem.Name = "squelchOnMETU1ToolStripMenuItem";
			this.squelchOnMETU1ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.squelchOnMETU1ToolStripMenuItem.Tag = "5";
			this.squelchOnMETU1ToolStripMenuItem.Text = "Squelched";
			this.squelchOnMETU1ToolStripMenuItem.Click += new System.EventHandler(OnOutputSquelchOn);
			this.output2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[1] { this.squelchOnMETU2ToolStripMenuItem });
			this.output2ToolStripMenuItem.Name = "output2ToolStripMenuItem";
			this.output2ToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.output2ToolStripMenuItem.Text = "Out 2";
			this.squelchOnMETU2ToolStripMenuItem.CheckOnClick = true;
			this.squelchOnMETU2ToolStripMenuItem.Name = "squelchOnMETU2ToolStripMenuItem";
			this.squelchOnMETU2ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.squelchOnMETU2ToolStripMenuItem.Tag = "6";
			this.squelchOnMETU2ToolStripMenuItem.Text = "Squelched";
			this.squelchOnMETU2ToolStripMenuItem.Click += new System.EventHandler(OnOutputSquelchOn);
			this.output3ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[1] { this.squelchOnMETU3ToolStripMenuItem });
			this.output3ToolStripMenuItem.Name = "output3ToolStripMenuItem";
			this.output3ToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.output3ToolStripMenuItem.Text = "Out 3";
			this.squelchOnMETU3ToolStripMenuItem.CheckOnClick = true;
			this.squelchOnMETU3ToolStripMenuItem.Name = "squelchOnMETU3ToolStripMenuItem";
			this.squelchOnMETU3ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.squelchOnMETU3ToolStripMenuItem.Tag = "7";
			this.squelchOnMETU3ToolStripMenuItem.Text = "Squelched";
			this.squelchOnMETU3ToolStripMenuItem.Click += new System.EventHandler(OnOutputSquelchOn);
			this.output4ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[1] { this.squelchOnMETU4ToolStripMenuItem });
			this.output4ToolStripMenuItem.Name = "output4ToolStripMenuItem";
			this.output4ToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.output4ToolStripMenuItem.Text = "Out 4";
			this.squelchOnMETU4ToolStripMenuItem.CheckOnClick = true;
			this.squelchOnMETU4ToolStripMenuItem.Name = "squelchOnMETU4ToolStripMenuItem";
			this.squelchOnMETU4ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.squelchOnMETU4ToolStripMenuItem.Tag = "8";
			this.squelchOnMETU4ToolStripMenuItem.Text = "Squelched";
			this.squelchOnMETU4ToolStripMenuItem.Click += new System.EventHandler(OnOutputSquelchOn);
			this.tELUToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[7] { this.output1BitsToolStripMenuItem, this.output2BitsToolStripMenuItem, this.output3BitsToolStripMenuItem, this.output4BitsToolStripMenuItem, this.output5FreqToolStripMenuItem, this.output65MHzToolStripMenuItem, this.output710MHzToolStripMenuItem });
			this.tELUToolStripMenuItem.Name = "tELUToolStripMenuItem";
			this.tELUToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.tELUToolStripMenuItem.Text = "TELECOM";
			this.output1BitsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[3] { this.detailsToolStripMenuItem5, this.toolStripMenuItem13, this.squelchOnTELU1ToolStripMenuItem });
			this.output1BitsToolStripMenuItem.Name = "output1BitsToolStripMenuItem";
			this.output1BitsToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
			this.output1BitsToolStripMenuItem.Text = "BITS Out 1";
			this.detailsToolStripMenuItem5.Name = "detailsToolStripMenuItem5";
			this.detailsToolStripMenuItem5.Size = new System.Drawing.Size(129, 22);
			this.detailsToolStripMenuItem5.Tag = "1";
			this.detailsToolStripMenuItem5.Text = "Details...";
			this.detailsToolStripMenuItem5.Click += new System.EventHandler(OnOpenTELUBitsDetails);
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			this.toolStripMenuItem13.Size = new System.Drawing.Size(126, 6);
			this.squelchOnTELU1ToolStripMenuItem.CheckOnClick = true;
			this.squelchOnTELU1ToolStripMenuItem.Name = "squelchOnTELU1ToolStripMenuItem";
			this.squelchOnTELU1ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.squelchOnTELU1ToolStripMenuItem.Tag = "1";
			this.squelchOnTELU1ToolStripMenuItem.Text = "Squelched";
			this.squelchOnTELU1ToolStripMenuItem.Click += new System.EventHandler(OnTELUSquelchOn);
			this.output2BitsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[3] { this.detailsToolStripMenuItem6, this.toolStripMenuItem14, this.squelchOnTELU2ToolStripMenuItem });
			this.output2BitsToolStripMenuItem.Name = "output2BitsToolStripMenuItem";
			this.output2BitsToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
			this.output2BitsToolStripMenuItem.Text = "BITS Out 2";
			this.detailsToolStripMenuItem6.Name = "detailsToolStripMenuItem6";
			this.detailsToolStripMenuItem6.Size = new System.Drawing.Size(129, 22);
			this.detailsToolStripMenuItem6.Tag = "2";
			this.detailsToolStripMenuItem6.Text = "Details...";
			this.detailsToolStripMenuItem6.Click += new System.EventHandler(OnOpenTELUBitsDetails);
			this.toolStripMenuItem14.Name = "toolStripMenuItem14";
			this.toolStripMenuItem14.Size = new System.Drawing.Size(126, 6);
			this.squelchOnTELU2ToolStripMenuItem.CheckOnClick = true;
			this.squelchOnTELU2ToolStripMenuItem.Name = "squelchOnTELU2ToolStripMenuItem";
			this.squelchOnTELU2ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.squelchOnTELU2ToolStripMenuItem.Tag = "2";
			this.squelchOnTELU2ToolStripMenuItem.Text = "Squelched";
			this.squelchOnTELU2ToolStripMenuItem.Click += new System.EventHandler(OnTELUSquelchOn);
			this.output3BitsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[3] { this.detailsToolStripMenuItem7, this.toolStripMenuItem15, this.squelchOnTELU3ToolStripMenuItem });
			this.output3BitsToolStripMenuItem.Name = "output3BitsToolStripMenuItem";
			this.output3BitsToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
			this.output3BitsToolStripMenuItem.Text = "BITS Out 3";
			this.detailsToolStripMenuItem7.Name = "detailsToolStripMenuItem7";
			this.detailsToolStripMenuItem7.Size = new System.Drawing.Size(129, 22);
			this.detailsToolStripMenuItem7.Tag = "3";
			this.detailsToolStripMenuItem7.Text = "Details...";
			this.detailsToolStripMenuItem7.Click += new System.EventHandler(OnOpenTELUBitsDetails);
			this.toolStripMenuItem15.Name = "toolStripMenuItem15";
			this.toolStripMenuItem15.Size = new System.Drawing.Size(126, 6);
			this.squelchOnTELU3ToolStripMenuItem.CheckOnClick = true;
			this.squelchOnTELU3ToolStripMenuItem.Name = "squelchOnTELU3ToolStripMenuItem";
			this.squelchOnTELU3ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.squelchOnTELU3ToolStripMenuItem.Tag = "3";
			this.squelchOnTELU3ToolStripMenuItem.Text = "Squelched";
			this.squelchOnTELU3ToolStripMenuItem.Click += new System.EventHandler(OnTELUSquelchOn);
			this.output4BitsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[3] { this.detailsToolStripMenuItem8, this.toolStripMenuItem16, this.squelchOnTELU4ToolStripMenuItem });
			this.output4BitsToolStripMenuItem.Name = "output4BitsToolStripMenuItem";
			this.output4BitsToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
			this.output4BitsToolStripMenuItem.Text = "BITS Out 4";
			this.detailsToolStripMenuItem8.Name = "detailsToolStripMenuItem8";
			this.detailsToolStripMenuItem8.Size = new System.Drawing.Size(129, 22);
			this.detailsToolStripMenuItem8.Tag = "4";
			this.detailsToolStripMenuItem8.Text = "Details...";
			this.detailsToolStripMenuItem8.Click += new System.EventHandler(OnOpenTELUBitsDetails);
			this.toolStripMenuItem16.Name = "toolStripMenuItem16";
			this.toolStripMenuItem16.Size = new System.Drawing.Size(126, 6);
			this.squelchOnTELU4ToolStripMenuItem.CheckOnClick = true;
			this.squelchOnTELU4ToolStripMenuItem.Name = "squelchOnTELU4ToolStripMenuItem";
			this.squelchOnTELU4ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.squelchOnTELU4ToolStripMenuItem.Tag = "4";
			this.squelchOnTELU4ToolStripMenuItem.Text = "Squelched";
			this.squelchOnTELU4ToolStripMenuItem.Click += new System.EventHandler(OnTELUSquelchOn);
			this.output5FreqToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[3] { this.detailsToolStripMenuItem9, this.toolStripMenuItem17, this.squelchOnTELU5ToolStripMenuItem });
			this.output5FreqToolStripMenuItem.Name = "output5FreqToolStripMenuItem";
			this.output5FreqToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
			this.output5FreqToolStripMenuItem.Text = "PLL Out";
			this.detailsToolStripMenuItem9.Name = "detailsToolStripMenuItem9";
			this.detailsToolStripMenuItem9.Size = new System.Drawing.Size(129, 22);
			this.detailsToolStripMenuItem9.Tag = "5";
			this.detailsToolStripMenuItem9.Text = "Details...";
			this.detailsToolStripMenuItem9.Click += new System.EventHandler(OnOpenTELUFreqDetails);
			this.toolStripMenuItem17.Name = "toolStripMenuItem17";
			this.toolStripMenuItem17.Size = new System.Drawing.Size(126, 6);
			this.squelchOnTELU7ToolStripMenuItem.CheckOnClick = true;
			this.squelchOnTELU7ToolStripMenuItem.Name = "squelchOnTELU7ToolStripMenuItem";
			this.squelchOnTELU7ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.squelchOnTELU7ToolStripMenuItem.Tag = "7";
			this.squelchOnTELU7ToolStripMenuItem.Text = "Squelched";
			this.squelchOnTELU7ToolStripMenuItem.Click += new System.EventHandler(OnTELUSquelchOn);
			this.output65MHzToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[1] { this.squelchOnTELU6ToolStripMenuItem });
			this.output65MHzToolStripMenuItem.Name = "output65MHzToolStripMenuItem";
			this.output65MHzToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
			this.output65MHzToolStripMenuItem.Text = "5MHz Out";
			this.squelchOnTELU6ToolStripMenuItem.CheckOnClick = true;
			this.squelchOnTELU6ToolStripMenuItem.Name = "squelchOnTELU6ToolStripMenuItem";
			this.squelchOnTELU6ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.squelchOnTELU6ToolStripMenuItem.Tag = "6";
			this.squelchOnTELU6ToolStripMenuItem.Text = "Squelched";
			this.squelchOnTELU6ToolStripMenuItem.Click += new System.EventHandler(OnTELUSquelchOn);
			this.output710MHzToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[1] { this.squelchOnTELU7ToolStripMenuItem });
			this.output710MHzToolStripMenuItem.Name = "output710MHzToolStripMenuItem";
			this.output710MHzToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
			this.output710MHzToolStripMenuItem.Text = "10MHz Out";
			this.squelchOnTELU5ToolStripMenuItem.CheckOnClick = true;
			this.squelchOnTELU5ToolStripMenuItem.Name = "squelchOnTELU5ToolStripMenuItem";
			this.squelchOnTELU5ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.squelchOnTELU5ToolStripMenuItem.Tag = "5";
			this.squelchOnTELU5ToolStripMenuItem.Text = "Squelched";
			this.squelchOnTELU5ToolStripMenuItem.Click += new System.EventHandler(OnTELUSquelchOn);
			this.sSMToolStripMenuItem.Name = "sSMToolStripMenuItem";
			this.sSMToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.sSMToolStripMenuItem.Text = "SSM...";
			this.sSMToolStripMenuItem.Click += new System.EventHandler(sSMToolStripMenuItem_Click);
			this.pSUToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[3] { this.pSU1EnabledToolStripMenuItem, this.toolStripMenuItem9, this.pSU2EnabledToolStripMenuItem });
			this.pSUToolStripMenuItem.Name = "pSUToolStripMenuItem";
			this.pSUToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.pSUToolStripMenuItem.Text = "PSU";
			this.pSU1EnabledToolStripMenuItem.CheckOnClick = true;
			this.pSU1EnabledToolStripMenuItem.Name = "pSU1EnabledToolStripMenuItem";
			this.pSU1EnabledToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.pSU1EnabledToolStripMenuItem.Tag = "1";
			this.pSU1EnabledToolStripMenuItem.Text = "PSU1 Enabled";
			this.pSU1EnabledToolStripMenuItem.Click += new System.EventHandler(OnPSUEnabled);
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(143, 6);
			this.pSU2EnabledToolStripMenuItem.CheckOnClick = true;
			this.pSU2EnabledToolStripMenuItem.Name = "pSU2EnabledToolStripMenuItem";
			this.pSU2EnabledToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.pSU2EnabledToolStripMenuItem.Tag = "2";
			this.pSU2EnabledToolStripMenuItem.Text = "PSU2 Enabled";
			this.pSU2EnabledToolStripMenuItem.Click += new System.EventHandler(OnPSUEnabled);
			this.batteryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[1] { this.buzzerToolStripMenuItem });
			this.batteryToolStripMenuItem.Name = "batteryToolStripMenuItem";
			this.batteryToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.batteryToolStripMenuItem.Text = "Battery...";
			this.buzzerToolStripMenuItem.Name = "buzzerToolStripMenuItem";
			this.buzzerToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
			this.buzzerToolStripMenuItem.Text = "Buzzer";
			this.buzzerToolStripMenuItem.Click += new System.EventHandler(OnOpenBuzzerDetails);
			this.alarmMaskToolStripMenuItem.Name = "alarmMaskToolStripMenuItem";
			this.alarmMaskToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.alarmMaskToolStripMenuItem.Text = "Alarm Mask...";
			this.alarmMaskToolStripMenuItem.Click += new System.EventHandler(OnOpenAlarmMaskDetails);
			this.accuracyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[2] { this.configurationToolStripMenuItem1, this.clearAccuracyChangedEventToolStripMenuItem });
			this.accuracyToolStripMenuItem.Name = "accuracyToolStripMenuItem";
			this.accuracyToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.accuracyToolStripMenuItem.Text = "Accuracy";
			this.configurationToolStripMenuItem1.Name = "configurationToolStripMenuItem1";
			this.configurationToolStripMenuItem1.Size = new System.Drawing.Size(236, 22);
			this.configurationToolStripMenuItem1.Text = "Configuration...";
			this.configurationToolStripMenuItem1.Click += new System.EventHandler(OnOpenAccuracyDetails);
			this.clearAccuracyChangedEventToolStripMenuItem.Name = "clearAccuracyChangedEventToolStripMenuItem";
			this.clearAccuracyChangedEventToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
			this.clearAccuracyChangedEventToolStripMenuItem.Text = "Clear Accuracy Changed Event";
			this.clearAccuracyChangedEventToolStripMenuItem.Click += new System.EventHandler(OnClearAccuracyEvent);
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(155, 6);
			this.telemetryToolStripMenuItem.Name = "telemetryToolStripMenuItem";
			this.telemetryToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.telemetryToolStripMenuItem.Text = "Telemetry...";
			this.telemetryToolStripMenuItem.Click += new System.EventHandler(telemetryToolStripMenuItem_Click);
			this.monitoringToolStripMenuItem.Name = "monitoringToolStripMenuItem";
			this.monitoringToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.monitoringToolStripMenuItem.Text = "Monitoring...";
			this.monitoringToolStripMenuItem.Click += new System.EventHandler(OnOpenMonitoringDetails);
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[7] { this.sysTimeToolStripMenuItem, this.alarmsAndEventsToolStripMenuItem, this.inventoryToolStripMenuItem, this.metricsStripMenuItem, this.toolStripMenuItem12, this.graphsToolStripMenuItem, this.scanToolStripMenuItem });
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
			this.viewToolStripMenuItem.Text = "Views";
			this.sysTimeToolStripMenuItem.Name = "sysTimeToolStripMenuItem";
			this.sysTimeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.sysTimeToolStripMenuItem.Text = "System Time...";
			this.sysTimeToolStripMenuItem.Click += new System.EventHandler(sysTimeToolStripMenuItem_Click);
			this.alarmsAndEventsToolStripMenuItem.Name = "alarmsAndEventsToolStripMenuItem";
			this.alarmsAndEventsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.alarmsAndEventsToolStripMenuItem.Text = "Alarms and Events...";
			this.alarmsAndEventsToolStripMenuItem.Click += new System.EventHandler(OnAlarmsAndEvents);
			this.inventoryToolStripMenuItem.Name = "inventoryToolStripMenuItem";
			this.inventoryToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.inventoryToolStripMenuItem.Text = "Inventory...";
			this.inventoryToolStripMenuItem.Click += new System.EventHandler(OnInventory);
			this.metricsStripMenuItem.Name = "metricsStripMenuItem";
			this.metricsStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.metricsStripMenuItem.Text = "Clock Data...";
			this.metricsStripMenuItem.Click += new System.EventHandler(metricsStripMenuItem_Click);
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.Size = new System.Drawing.Size(177, 6);
			this.graphsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[16]
			{
				this.ionPumpToolStripMenuItem, this.ovenToolStripMenuItem, this.oCXOToolStripMenuItem, this.batteryToolStripMenuItem1, this.temperatureToolStripMenuItem, this.alarmsToolStripMenuItem, this.analogAndDigitalPowerToolStripMenuItem, this.zkToolStripMenuItem, this.ykToolStripMenuItem, this.others24BitsToolStripMenuItem,
				this.aDEVToolStripMenuItem, this.clockStateToolStripMenuItem, this.dFBV2ToolStripMenuItem, this.dFB24BitsV2ToolStripMenuItem, this.coreValuesToolStripMenuItem, this.selfMesuresToolStripMenuItem
			});
			this.graphsToolStripMenuItem.Name = "graphsToolStripMenuItem";
			this.graphsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.graphsToolStripMenuItem.Text = "Graphs";
			this.ionPumpToolStripMenuItem.Name = "ionPumpToolStripMenuItem";
			this.ionPumpToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
			this.ionPumpToolStripMenuItem.Text = "Ion Pump...";
			this.ionPumpToolStripMenuItem.Click += new System.EventHandler(OnOpenIonPumpChart);
			this.ovenToolStripMenuItem.Name = "ovenToolStripMenuItem";
			this.ovenToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
			this.ovenToolStripMenuItem.Text = "Oven...";
			this.ovenToolStripMenuItem.Click += new System.EventHandler(OnOpenOvenChart);
			this.oCXOToolStripMenuItem.Name = "oCXOToolStripMenuItem";
			this.oCXOToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
			this.oCXOToolStripMenuItem.Text = "OCXO...";
			this.oCXOToolStripMenuItem.Click += new System.EventHandler(OnOpenOCXOChart);
			this.batteryToolStripMenuItem1.Name = "batteryToolStripMenuItem1";
			this.batteryToolStripMenuItem1.Size = new System.Drawing.Size(217, 22);
			this.batteryToolStripMenuItem1.Text = "PSU Battery...";
			this.batteryToolStripMenuItem1.Click += new System.EventHandler(OnOpenBatteryChart);
			this.temperatureToolStripMenuItem.Name = "temperatureToolStripMenuItem";
			this.temperatureToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
			this.temperatureToolStripMenuItem.Text = "Temperature...";
			this.temperatureToolStripMenuItem.Click += new System.EventHandler(OnOpenTemperatureChart);
			this.alarmsToolStripMenuItem.Name = "alarmsToolStripMenuItem";
			this.alarmsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
			this.alarmsToolStripMenuItem.Text = "Alarms...";
			this.alarmsToolStripMenuItem.Click += new System.EventHandler(OnOpenAlarmsChart);
			this.analogAndDigitalPowerToolStripMenuItem.Name = "analogAndDigitalPowerToolStripMenuItem";
			this.analogAndDigitalPowerToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
			this.analogAndDigitalPowerToolStripMenuItem.Text = "Analog and Digital Power...";
			this.analogAndDigitalPowerToolStripMenuItem.Click += new System.EventHandler(OnOpenAnalogDigitalPowerChart);
			this.zkToolStripMenuItem.Name = "zkToolStripMenuItem";
			this.zkToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
			this.zkToolStripMenuItem.Text = "Zk...";
			this.zkToolStripMenuItem.Click += new System.EventHandler(OnOpenZkChart);
			this.ykToolStripMenuItem.Name = "ykToolStripMenuItem";
			this.ykToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
			this.ykToolStripMenuItem.Text = "Yk...";
			this.ykToolStripMenuItem.Click += new System.EventHandler(OnOpenYkChart);
			this.others24BitsToolStripMenuItem.Name = "others24BitsToolStripMenuItem";
			this.others24BitsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
			this.others24BitsToolStripMenuItem.Text = "Delta Zk...";
			this.others24BitsToolStripMenuItem.Click += new System.EventHandler(OnOpenOthers24BitsChart);
			this.aDEVToolStripMenuItem.Name = "aDEVToolStripMenuItem";
			this.aDEVToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
			this.aDEVToolStripMenuItem.Text = "ADEV...";
			this.aDEVToolStripMenuItem.Click += new System.EventHandler(OnOpenADEVChart);
			this.clockStateToolStripMenuItem.Name = "clockStateToolStripMenuItem";
			this.clockStateToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
			this.clockStateToolStripMenuItem.Text = "Clock State...";
			this.clockStateToolStripMenuItem.Click += new System.EventHandler(OnOpenClockStateChart);
			this.dFBV2ToolStripMenuItem.Name = "dFBV2ToolStripMenuItem";
			this.dFBV2ToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
			this.dFBV2ToolStripMenuItem.Text = "DFB...";
			this.dFBV2ToolStripMenuItem.Click += new System.EventHandler(OnOpenDFBV2Chart);
			this.dFB24BitsV2ToolStripMenuItem.Name = "dFB24BitsV2ToolStripMenuItem";
			this.dFB24BitsV2ToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
			this.dFB24BitsV2ToolStripMenuItem.Text = "DFB 24 Bits...";
			this.dFB24BitsV2ToolStripMenuItem.Click += new System.EventHandler(OnOpenDFB24BitsChart);
			this.coreValuesToolStripMenuItem.Name = "coreValuesToolStripMenuItem";
			this.coreValuesToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
			this.coreValuesToolStripMenuItem.Text = "Core Values...";
			this.coreValuesToolStripMenuItem.Click += new System.EventHandler(OnOpenCoreValuesChart);
			this.selfMesuresToolStripMenuItem.Name = "selfMesuresToolStripMenuItem";
			this.selfMesuresToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
			this.selfMesuresToolStripMenuItem.Text = "Self Measures...";
			this.selfMesuresToolStripMenuItem.Click += new System.EventHandler(OpenSelfMeasuresChart);
			this.scanToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[5] { this.oCXOToolStripMenuItem1, this.cFieldToolStripMenuItem, this.rFPowerToolStripMenuItem, this.rFToolStripMenuItem, this.strayLightToolStripMenuItem });
			this.scanToolStripMenuItem.Name = "scanToolStripMenuItem";
			this.scanToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.scanToolStripMenuItem.Text = "Scan";
			this.oCXOToolStripMenuItem1.Name = "oCXOToolStripMenuItem1";
			this.oCXOToolStripMenuItem1.Size = new System.Drawing.Size(127, 22);
			this.oCXOToolStripMenuItem1.Text = "OCXO";
			this.oCXOToolStripMenuItem1.Click += new System.EventHandler(OnOpenScanOCXOChart);
			this.cFieldToolStripMenuItem.Name = "cFieldToolStripMenuItem";
			this.cFieldToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.cFieldToolStripMenuItem.Text = "C-Field";
			this.cFieldToolStripMenuItem.Click += new System.EventHandler(OnOpenScanCFieldChart);
			this.rFPowerToolStripMenuItem.Name = "rFPowerToolStripMenuItem";
			this.rFPowerToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.rFPowerToolStripMenuItem.Text = "RF Power";
			this.rFPowerToolStripMenuItem.Click += new System.EventHandler(OnOpenScanRFPowerChart);
			this.rFToolStripMenuItem.Name = "rFToolStripMenuItem";
			this.rFToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.rFToolStripMenuItem.Text = "RF";
			this.rFToolStripMenuItem.Click += new System.EventHandler(OnOpenScanRFChart);
			this.strayLightToolStripMenuItem.Name = "strayLightToolStripMenuItem";
			this.strayLightToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.strayLightToolStripMenuItem.Text = "StrayLight";
			this.strayLightToolStripMenuItem.Click += new System.EventHandler(OnOpenScanStrayLightChart);
			this.ngGroup2.Highlight = false;
			this.ngGroup2.Location = new System.Drawing.Point(362, 480);
			this.ngGroup2.Name = "ngGroup2";
			this.ngGroup2.Size = new System.Drawing.Size(242, 52);
			this.ngGroup2.Small = false;
			this.ngGroup2.State = CYMETRA.CtrlState.Normal;
			this.ngGroup2.TabIndex = 124;
			this.ngGroup2.Text = "Power Source";
			this.ngGroupBattery.Highlight = false;
			this.ngGroupBattery.Location = new System.Drawing.Point(111, 480);
			this.ngGroupBattery.Name = "ngGroupBattery";
			this.ngGroupBattery.Size = new System.Drawing.Size(245, 52);
			this.ngGroupBattery.Small = false;
			this.ngGroupBattery.State = CYMETRA.CtrlState.Normal;
			this.ngGroupBattery.TabIndex = 122;
			this.ngGroupBattery.Text = "Battery";
			this.ngGroup5.Highlight = false;
			this.ngGroup5.Location = new System.Drawing.Point(3, 405);
			this.ngGroup5.Name = "ngGroup5";
			this.ngGroup5.Size = new System.Drawing.Size(107, 127);
			this.ngGroup5.Small = false;
			this.ngGroup5.State = CYMETRA.CtrlState.Normal;
			this.ngGroup5.TabIndex = 120;
			this.ngGroup5.Text = "Leds";
			this.ngGroup1.Highlight = false;
			this.ngGroup1.Location = new System.Drawing.Point(111, 405);
			this.ngGroup1.Name = "ngGroup1";
			this.ngGroup1.Size = new System.Drawing.Size(493, 73);
			this.ngGroup1.Small = false;
			this.ngGroup1.State = CYMETRA.CtrlState.Normal;
			this.ngGroup1.TabIndex = 133;
			this.ngGroup1.Text = "System Time";
			this.labelCurrentTime.AutoSize = true;
			this.labelCurrentTime.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
			this.labelCurrentTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelCurrentTime.Location = new System.Drawing.Point(190, 452);
			this.labelCurrentTime.Name = "labelCurrentTime";
			this.labelCurrentTime.Size = new System.Drawing.Size(10, 13);
			this.labelCurrentTime.TabIndex = 137;
			this.labelCurrentTime.Text = "-";
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
			this.label3.Location = new System.Drawing.Point(117, 432);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 13);
			this.label3.TabIndex = 138;
			this.label3.Text = "Time Source:";
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
			this.label4.Location = new System.Drawing.Point(117, 452);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(70, 13);
			this.label4.TabIndex = 139;
			this.label4.Text = "System Time:";
			this.labelCurrentSource.AutoSize = true;
			this.labelCurrentSource.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
			this.labelCurrentSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelCurrentSource.Location = new System.Drawing.Point(190, 432);
			this.labelCurrentSource.Name = "labelCurrentSource";
			this.labelCurrentSource.Size = new System.Drawing.Size(10, 13);
			this.labelCurrentSource.TabIndex = 140;
			this.labelCurrentSource.Text = "-";
			this.labelVersion.AutoSize = true;
			this.labelVersion.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
			this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelVersion.Location = new System.Drawing.Point(12, 539);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(10, 13);
			this.labelVersion.TabIndex = 141;
			this.labelVersion.Text = "-";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(609, 560);
			base.Controls.Add(this.labelVersion);
			base.Controls.Add(this.labelCurrentSource);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.labelCurrentTime);
			base.Controls.Add(this.ngGroup1);
			base.Controls.Add(this.buttonClose);
			base.Controls.Add(this.labelPowerSource);
			base.Controls.Add(this.ngGroup2);
			base.Controls.Add(this.labelBatteryState);
			base.Controls.Add(this.ngGroupBattery);
			base.Controls.Add(this.panelAlarms);
			base.Controls.Add(this.ngGroup5);
			base.Controls.Add(this.menuStrip1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MainMenuStrip = this.menuStrip1;
			base.MaximizeBox = false;
			base.Name = "Logical3300Form";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Logical View";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnClosing);
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(OnClosed);
			base.Load += new System.EventHandler(OnLoad);
			base.Paint += new System.Windows.Forms.PaintEventHandler(OnPaint);
			base.MouseUp += new System.Windows.Forms.MouseEventHandler(OnMouseUp);
			this.panelAlarms.ResumeLayout(false);
			this.panelAlarms.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Matches OnComLost so Invoke can call it back on the UI thread.
		/// </summary>
		private delegate void DelOnComLost(object sender, ComLostEventArgs e);

		/// <summary>
		/// Matches UpdateView for the same cross-thread re-invoke.
		/// </summary>
		private delegate void DelUpdateView(object sender, EventArgs e);
	}
}
