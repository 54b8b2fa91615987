/*
 * Shows a live schematic of the device described by the IGPS4533Mib model and lets the user send
 * commands to it. The constructor loads the images and binds the marshalling delegates. OnLoad
 * subscribes to model events, fills the WTR, squelch, alarm, TOD, UTC-offset and bypass widgets,
 * and starts a one-second timer. OnClosing stops the timer, unsubscribes and closes the child
 * windows. Event handlers that check InvokeRequired repost themselves through BeginInvoke with a
 * matching private delegate before touching controls. OnPaint rebuilds the whole drawing from
 * model state on each repaint, and detail windows are created once per key in ListWindow and then
 * reused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using CYMETRA;


namespace Logical4533Family
{
  public class Logical4533Form : AdvForm
  {
    /// <summary>
    /// Gets PluginClosed when the form closes and opens the alarm/event and inventory views. It may
    /// be null; each of those calls then writes a debug log entry with the current stack instead.
    /// </summary>
    private ICMClientBase parent;
    /// <summary>
    /// Source of everything drawn and shown, and the target of every command. When it is null,
    /// OnLoad and OnPaint return at once, so no event is subscribed and the timer never starts.
    /// </summary>
    private IGPS4533Mib mib;
    /// <summary>
    /// Holds at most one detail window per eWindow4533Key hash. Menu handlers reuse an existing
    /// entry instead of opening a second one, and OnClosing closes them all.
    /// </summary>
    private IListWindow listWindow;

    /// <summary>
    /// Set to 1000 ms in the designer and started at the end of OnLoad. Each tick advances the LED
    /// blink and refreshes the date label.
    /// </summary>
    private System.Windows.Forms.Timer timer;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem alarmMaskToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem tODToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem enableTODToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem disableTODToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem reTimingToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem forceByPassToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem hBSQToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem wTRToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem baudRateToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem alarmsAndEventsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem inventoryToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem gPSToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem generalToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem positionToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem satellitesToolStripMenuItem;
    private Label label20;
    private Label label18;
    private Label labelOutput2Type;
    private Label labelOutput1Type;
    private NGGroup ngGroup2;
    private NGGroup ngGroup1;
    private NGGroup ngGroup3;
    private NGGroup ngGroup4;
    private Panel panelAlarms;
    private Panel panelDateTime;
    private Panel panelWTR;
    private Panel panelHBSQ;
    private Label labelNbAlarmLog;
    private Label labelNbActiveAlarms;
    private Label label15;
    private Label label14;
    private Label label13;
    private Label labelUTCOffset;
    private Label label11;
    private Label labelDate;
    private Label labelRemainingWTR;
    private Label labelWTR;
    private Label label2;
    private Label label1;
    private Label labelRemainingHBSQ;
    private Label labelHBSQ;
    private Label label6;
    private Label label5;

    // Images pour la représentation graphique
    private Image[] imgInput;
    /// <summary>
    /// Selected by DrawOutputs: index 0 when output 1 is On, 1 when Off, 2 for any other state.
    /// </summary>
    private Image[] imgOutput;
    /// <summary>
    /// Only index 0 is drawn. Its width sets the x where the output trunk and the retiming feed
    /// line leave the tracking block.
    /// </summary>
    private Image[] imgTracking;
    /// <summary>
    /// Index 0 is drawn when the antenna state is Ok; index 1 is drawn for every other state.
    /// </summary>
    private Image[] imgAntenna;

    // Polices de caractères
    private static Font arial10Font = new Font("Arial", 10);

    // Pinceaux et crayons
    private static Pen greenYellowPen = new Pen(Color.FromArgb(31, 200, 31), 2);
    /// <summary>
    /// These static pens and brushes are shared by every open form and by all the drawing methods,
    /// so changing a colour here changes it everywhere.
    /// </summary>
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
    /// Same colour as the form BackColor (156, 186, 206), so the buffered repaint matches the
    /// designer background around the panels.
    /// </summary>
    private static SolidBrush BackBrush = new SolidBrush(Color.FromArgb(156, 186, 206));
    private static SolidBrush LightGrayBrush = new SolidBrush(Color.LightGray);
    /// <summary>
    /// In panelAlarms client coordinates, not form coordinates: 14x14 at (55, 5), beside the "LED
    /// :" label at (15, 4).
    /// </summary>
    private Rectangle rectOfLed;
    /// <summary>
    /// Per instance, so each open form keeps its own LED colour. The constructor sets it to black.
    /// </summary>
    private SolidBrush actualBrushOfLed;
    /// <summary>
    /// Blink phase, toggled on each timer tick by RefreshLed. Each open form keeps its own phase.
    /// </summary>
    private int indexOfLedState = 0;
    private static Font Arial12Font = new Font("Arial", 12, FontStyle.Bold);
    /// <summary>
    /// Bound once in the constructor. BeginInvoke reuses these delegates to run the matching
    /// handler again on the UI thread.
    /// </summary>
    private DelWTRChanged dWTRChanged;
    private DelHBSQChanged dHBSQChanged;
    private DelHistoryChanged dHistoryChanged;
    private DelUpdateUTCOffset dUpdateUTCOffset;
    private DelUpdateView dUpdateView;
    /// <summary>
    /// Hit areas for the right-click popups, set in OnLoad. rectGPS covers the drawn GPS input line
    /// and rectRTU covers the retiming triangle.
    /// </summary>
    private Rectangle rectGPS;
    private Rectangle rectRTU;
    private Rectangle rectWTR;
    private Rectangle rectHBSQ;
    /// <summary>
    /// Last right-click position in form client coordinates. It is overwritten on each right-button
    /// release and passed to ContextMenuStrip.Show.
    /// </summary>
    private Point mousePoint = new Point(0, 0);
    /// <summary>
    /// Variable nécessaire au concepteur.
    /// </summary>
    private System.ComponentModel.IContainer components;


    /// <summary>
    /// Images are loaded by index from CMResourcesClass. The drawing methods index these arrays
    /// directly, so the sizes set here bound which indexes they may use.
    /// </summary>
    public Logical4533Form(ICMClientBase parent, IGPS4533Mib mib, IDebugLog debugLog, string windowText)
      : base(debugLog)
    {
      // Requis pour la prise en charge du concepteur windows forms
      InitializeComponent();
      // For example, windowText "A" turns the designer title into "Logical View of 4533 Family
      // [A]". A null or empty windowText leaves the title unchanged.
      if (!String.IsNullOrEmpty(windowText)) Text = Text + " [" + windowText + "]";

      this.mib = mib;
      this.parent = parent;

      // Led
      actualBrushOfLed = blackBrush;
      // Listwindow
      this.listWindow = new ListWindow(6);
       

      // Init des images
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
      this.rectOfLed = new Rectangle(55, 5, 14, 14);
      // These must be bound before OnLoad subscribes, because a handler raised off the UI thread
      // reposts itself through these fields.
      dWTRChanged = new DelWTRChanged(WTRChanged);
      dHBSQChanged = new DelHBSQChanged(HBSQChanged);
      dHistoryChanged = new DelHistoryChanged(HistoryChanged);
      dUpdateUTCOffset = new DelUpdateUTCOffset(UpdateUTCOffset);
      dUpdateView = new DelUpdateView(UpdateView);

      this.DoubleBuffered = true;
      this.menuStrip1.BackColor = Color.FromArgb(120, 156, 176);
      this.statusStrip1.BackColor = Color.FromArgb(120, 156, 176);
      // AsmName on the base form receives this assembly's simple name.
      AsmName = Assembly.GetExecutingAssembly().GetName().Name;
    }
    /// <summary>
    /// Gives derived forms access to the same keyed window list the menu handlers use.
    /// </summary>
    protected IListWindow ListWindow
    {
      get { return listWindow; }
    }

    #region Evenements
    private void WTRChanged(object sender, WtrEventArgs e)
    {
      // When the event arrives on another thread, the handler queues itself on the UI thread with
      // the same arguments and returns, so labels are only written on the UI thread.
      if (this.labelWTR.InvokeRequired)
      {
        this.BeginInvoke(this.dWTRChanged, new Object[] { sender, e });
        return;
      }
      int value = e.WTR;
      // A WTR of 0 shows "Disabled"; for example, 30 shows "30 sec".
      if (value == 0)
      {
        this.labelWTR.Text = "Disabled";
      }
      else
      {
        this.labelWTR.Text = value.ToString(CultureInfo.InvariantCulture) + " sec";
      }

      eInputOpState inputOpState = 0;
      // When RemainingWTR is null or empty, the remaining label keeps its previous text.
      if (e.RemainingWTR != null)
      {
        if (e.RemainingWTR.Length > 0)
        {
          // Only input 1 is considered, and only RemainingWTR[0] is shown. "-" is shown when input
          // 1 is not in WTR state or its state cannot be read.
          if (this.mib.Model.InOut.GetInputOpState(1, out inputOpState))
          {
            if (inputOpState == eInputOpState.WTR)
            {
              this.labelRemainingWTR.Text = e.RemainingWTR[0].ToString(CultureInfo.InvariantCulture) + " sec";
            }
            else
            {
              this.labelRemainingWTR.Text = "-";
            }
          }
          else
          {
            this.labelRemainingWTR.Text = "-";
          }
        }
      }


    }
    private void HBSQChanged(object sender, HbsqEventArgs e)
    {
      // Same UI-thread reposting as WTRChanged.
      if (this.labelHBSQ.InvokeRequired)
      {
        this.BeginInvoke(this.dHBSQChanged, new Object[] { sender, e });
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
      // The remaining squelch time only means something in HOLDOVER, so every other mode shows
      // "-". For example, Hbsq 60 with RemainingHbsq 12 in holdover shows "60 min" and "12 min".
      if(this.mib.Model.OCX.OperatingMode == eOperatingMode.HOLDOVER)
        this.labelRemainingHBSQ.Text = e.RemainingHbsq.ToString(CultureInfo.InvariantCulture) + " min";
      else
        this.labelRemainingHBSQ.Text = "-";
    }
    private void UTCOffsetChanged(object sender, UtcEventArgs e)
    {
      // The sign flag selects the prefix, and minutes are not zero-padded. For example, Sign
      // false, Hour 5, Minute 3 gives "- 5 hr 3 min".
      if (e.Sign == true)
      {
        this.labelUTCOffset.Text = Utilities.Format("+ {0} hr {1} min", e.Hour, e.Minute);
      }
      else
      {
        this.labelUTCOffset.Text = Utilities.Format("- {0} hr {1} min", e.Hour, e.Minute);
      }
    }
    private void HistoryChanged(object sender, EventArgs e)
    {
      if (this.labelNbActiveAlarms.InvokeRequired)
      {
        this.BeginInvoke(this.dHistoryChanged, new Object[] { sender, e });
        return;
      }
      // The counts are read again from the model instead of from the event arguments, so any
      // HistoryChanged raise refreshes both labels.
      IAlarmHistory alarmHistory = this.mib.Model.AlarmHistory;
      this.labelNbActiveAlarms.Text = alarmHistory.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
      this.labelNbAlarmLog.Text = alarmHistory.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Produces the same text as UTCOffsetChanged but reads sign, hours and minutes from the GPS
    /// model. UpdateView calls it on each view update, and it reposts with no arguments because its
    /// delegate takes none.
    /// </summary>
    protected void UpdateUTCOffset()
    {
      if (this.labelUTCOffset.InvokeRequired)
      {
        this.BeginInvoke(this.dUpdateUTCOffset);
        return;
      }
      bool isPositive;
      int hour;
      int minute;
      isPositive = this.mib.Model.GPS.UTCOffsetPositive;
      hour = this.mib.Model.GPS.UTCOffsetHour;
      minute = this.mib.Model.GPS.UTCOffsetMinute;
      if (isPositive == true)
      {
        this.labelUTCOffset.Text = Utilities.Format("+ {0} hr {1} min", hour, minute);
      }
      else
      {
        this.labelUTCOffset.Text = Utilities.Format("- {0} hr {1} min", hour, minute);
      }
    }
    #endregion

    #region Methodes Windows

    private void OnLoad(object sender, System.EventArgs e)
    {
      // Without a model nothing is subscribed and the timer stays stopped; OnPaint draws nothing.
      if (mib == null) return;

      // The Baud Rate entry has no Click handler and is greyed out here.
      this.baudRateToolStripMenuItem.Enabled = false;
      // Height 18 puts the midline at y = 100 + 18 / 2 = 109. That is where DrawGPSInput draws its
      // line and where the output trunk from the tracking block runs.
      rectGPS = new Rectangle(80, 100, 200, 18);
      // Same bounding box as the retiming triangle drawn at (450,175), (450,225), (500,200), so a
      // right-click anywhere on the triangle's box opens the RTU popup.
      rectRTU = new Rectangle(450, 175, 50, 50);
      // On s'abonne aux évènements.
      indexOfLedState = 0;
      this.mib.Model.AlarmHistory.HistoryChanged += new HistoryChangedEventHandler(this.HistoryChanged);
      this.mib.Model.OCX.AddHBSQChangedEventHandler(new HBSQChangedEventHandler(this.HBSQChanged));
      this.mib.Model.InOut.AddWTRChangedEventHandler(new WTRChangedEventHandler(this.WTRChanged));
      this.mib.Model.GPS.AddUTCOffsetChangedEventHandler(new UTCOffsetChangedEventHandler(this.UTCOffsetChanged));
      this.mib.AddUpdateViewEventHandler(new UpdateViewEventHandler(this.UpdateView));

      // The initial reads below give the same text as the event handlers, so the labels are
      // correct before the first event arrives.
      this.labelNbActiveAlarms.Text = mib.Model.AlarmHistory.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
      this.labelNbAlarmLog.Text = mib.Model.AlarmHistory.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);
      int hbsq = this.mib.Model.OCX.HBSQ;
      int remainingHBSQ = this.mib.Model.OCX.RemainingHBSQ;
      if (hbsq == 0)
      {
        this.labelHBSQ.Text = "Disabled";
      }
      else
      {
        this.labelHBSQ.Text = hbsq.ToString(CultureInfo.InvariantCulture) + " min";
      }
      if (this.mib.Model.OCX.OperatingMode == eOperatingMode.HOLDOVER)
      {
        this.labelRemainingHBSQ.Text = remainingHBSQ.ToString(CultureInfo.InvariantCulture) + " min";
      }
      else
      {
        this.labelRemainingHBSQ.Text = "-";
      }
      int wtr = this.mib.Model.InOut.WTR;
      if (wtr == 0)
      {
        this.labelWTR.Text = "Disabled";
      }
      else
      {
        this.labelWTR.Text = wtr.ToString(CultureInfo.InvariantCulture) + " sec";
      }
      // Three paths lead to "-": input 1's state cannot be read, it is not in WTR, or its
      // remaining time cannot be read.
      eInputOpState inputOpState = 0;
      int remainingWTR;
      if (this.mib.Model.InOut.GetInputOpState(1, out inputOpState))
      {
        if (inputOpState == eInputOpState.WTR)
        {
          if (this.mib.Model.InOut.GetRemainingWtr(1, out remainingWTR))
          {
            this.labelRemainingWTR.Text = remainingWTR.ToString(CultureInfo.InvariantCulture) + " sec";
          }
          else
          {
            this.labelRemainingWTR.Text = "-";
          }
        }
        else
        {
          this.labelRemainingWTR.Text = "-";
        }
      }
      else
      {
        this.labelRemainingWTR.Text = "-";
      }

      // These output captions are fixed texts, not values read from the model.
      this.labelOutput1Type.Text = "10 MHz";
      this.labelOutput2Type.Text = "PPS";

      // If TodState is neither ENABLED nor DISABLED, both check marks keep their current state,
      // which is unchecked from the designer.
      eAdmState admState = this.mib.Model.GPS.TodState;
      if (admState == eAdmState.ENABLED)
      {
        this.enableTODToolStripMenuItem.Checked = true;
        this.disableTODToolStripMenuItem.Checked = false;
      }
      else if (admState == eAdmState.DISABLED)
      {
        this.enableTODToolStripMenuItem.Checked = false;
        this.disableTODToolStripMenuItem.Checked = true;
      }

      bool sign;
      int hh, mm;
      sign = this.mib.Model.GPS.UTCOffsetPositive;
      hh = this.mib.Model.GPS.UTCOffsetHour;
      mm = this.mib.Model.GPS.UTCOffsetMinute;
      if (sign == true)
      {
        this.labelUTCOffset.Text = Utilities.Format("+ {0} hr {1} min", hh, mm);
      }
      else
      {
        this.labelUTCOffset.Text = Utilities.Format("- {0} hr {1} min", hh, mm);
      }



      // Force ByPass is checked while the model reports onOff OFF. UpdateView, ShowPopupRTU and
      // OnRTUForceBypass use the same mapping, and lockState is ignored here.
      eOnOff onOff, lockState;
      this.mib.Model.RTU.GetByPass(1, out onOff, out lockState);
      if (onOff == eOnOff.OFF)
      {
        this.forceByPassToolStripMenuItem.Checked = true;
      }
      else
      {
        this.forceByPassToolStripMenuItem.Checked = false;
      }

      DisplaySerialNumber(parent, mib);

      // Sets the LED brush before the first paint of panelAlarms.
      RefreshLed();

      DateTime time;
      bool gpsNoFix;
      // gpsNoFix is ignored, so the date is shown even without a GPS fix.
      this.mib.Model.GPS.GetDateTime(out time, out gpsNoFix);
      this.labelDate.Text = time.ToString();

      // Started last, after mib has been checked non-null above, so OnTimer can use mib without
      // its own check.
      this.timer.Start();
    }
    /// <summary>
    /// Paints into a buffer that is allocated on each call and rendered to the paint target.
    /// </summary>
    private void OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
      // The tracking block is drawn first with its grey backing. The output and retiming lines
      // that start at its right edge are then painted on top of it.
      if (mib == null) return;
      BufferedGraphics bg = BufferedGraphicsManager.Current.Allocate(
          e.Graphics, this.DisplayRectangle);
      // The buffer is filled with the background first so every frame starts from a blank form
      // colour before the parts are drawn.
      bg.Graphics.FillRectangle(BackBrush, this.DisplayRectangle);
      Graphics g = bg.Graphics;
      this.DrawTrackingSystem(g);
      this.DrawAntenna(g);
      this.DrawGPSInput(g);
      this.DrawOutputs(g);
      this.DrawRetiming(g);
      bg.Render(e.Graphics);
      // The buffer is released on every paint because a new one is allocated on the next call.
      bg.Dispose();
    }
    protected void DrawTrackingSystem(Graphics dc)
    {
      // The image sits at (280, 90). The grey backing reaches 20 px left and 40 px above it, 40 px
      // wider and 60 px taller. For example, a 100x40 image gives a backing from x 260 to 400 and
      // y 50 to 150.
      int left = 280;
      int top = 90;
      Rectangle rect = new Rectangle();
      rect.X = left - 20;
      rect.Y = top - 40;
      rect.Width = imgTracking[0].Width + 40;
      rect.Height = imgTracking[0].Height + 60;
      dc.FillRectangle(LightGrayBrush, rect);
      dc.DrawImage(imgTracking[0], left, top, imgTracking[0].Width, imgTracking[0].Height);
      eOperatingMode oMode = this.mib.Model.OCX.OperatingMode;
      SolidBrush brush;
      String s;
      // INIT, WARMUP, HOLDOVER and SQUELCHED are drawn red; TRACKED and TRACKED_FAST are drawn
      // green; any other value shows a white "?". The text goes at (265, 55), inside the backing's
      // top margin.
      switch (oMode)
      {
        case eOperatingMode.INIT:
          s = "Init";
          brush = redBrush;
          break;
        case eOperatingMode.WARMUP:
          s = "Warm Up";
          brush = redBrush;
          break;
        case eOperatingMode.HOLDOVER:
          s = "Holdover";
          brush = redBrush;
          break;
        case eOperatingMode.TRACKED_FAST:
          s = "Tracked Fast";
          brush = greenYellowBrush;
          break;
        case eOperatingMode.TRACKED:
          s = "Tracked";
          brush = greenYellowBrush;
          break;
        case eOperatingMode.SQUELCHED:
          s = "Squelched";
          brush = redBrush;
          break;
        default:
          s = "?";
          brush = whiteBrush;
          break;
      }
      dc.DrawString(s, Arial12Font, brush, left - 15, top - 35);
    }
    protected void DrawAntenna(Graphics dc)
    {
      Pen pen;
      eAntennaState antennaState = this.mib.Model.InOut.AntennaState;
      // The leader line is green only for Ok and red for every other antenna state.
      if (antennaState == eAntennaState.Ok)
      {
        pen = greenYellowPen;
      }
      else
      {
        pen = redPen;
      }
      // The leader runs 20 px down from the image's bottom centre, then across to x 80. For
      // example, a 30x30 image gives (75,90)→(75,110), then (75,110)→(80,110).
      dc.DrawLine(pen, 60 + imgAntenna[0].Width / 2, 60 + imgAntenna[0].Height, 60 + imgAntenna[0].Width / 2, 60 + imgAntenna[0].Height + 20);
      dc.DrawLine(pen, 60 + imgAntenna[0].Width / 2, 60 + imgAntenna[0].Height + 20, 80, 60 + imgAntenna[0].Height + 20);
      // Cable, CableAndShortCircuit and any unknown state all draw image 1; only Ok draws image 0.
      switch (antennaState)
      {
        case eAntennaState.Ok:
          dc.DrawImage(imgAntenna[0], 60, 60, imgAntenna[0].Width, imgAntenna[0].Height);
          break;
        case eAntennaState.Cable:
          dc.DrawImage(imgAntenna[1], 60, 60, imgAntenna[1].Width, imgAntenna[1].Height);
          break;
        case eAntennaState.CableAndShortCircuit:
        default:
          dc.DrawImage(imgAntenna[1], 60, 60, imgAntenna[1].Width, imgAntenna[1].Height);
          break;
      }
    }
    protected void DrawGPSInput(Graphics dc)
    {
      Pen pen;
      eInputOpState iState = 0;
      this.mib.Model.InOut.GetInputOpState(1, out iState);
      // The line crosses rectGPS at its midline y 109, and the icon is forced to 18x18 at its left
      // edge. DEGRADED draws green with image 0, WTR blue with 1, DOWN red with 3, and anything
      // else white with 2.
      switch (iState)
      {
        case eInputOpState.DEGRADED:
          pen = greenYellowPen;
          dc.DrawLine(pen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
          dc.DrawImage(imgInput[0], rectGPS.Left, rectGPS.Top, 18, 18);
          break;
        case eInputOpState.WTR:
          pen = bluePen;
          dc.DrawLine(pen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
          dc.DrawImage(imgInput[1], rectGPS.Left, rectGPS.Top, 18, 18);
          break;
        case eInputOpState.DOWN:
          pen = redPen;
          dc.DrawLine(pen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
          dc.DrawImage(imgInput[3], rectGPS.Left, rectGPS.Top, 18, 18);
          break;
        default:
          pen = whitePen;
          dc.DrawLine(pen, rectGPS.Left, rectGPS.Top + rectGPS.Height / 2, rectGPS.Right, rectGPS.Top + rectGPS.Height / 2);
          dc.DrawImage(imgInput[2], rectGPS.Left, rectGPS.Top, 18, 18);
          break;
      }
    }
    protected void DrawOutputs(Graphics dc)
    {

      eOutputState oState;
      int rOffset = 30;
      this.mib.Model.InOut.GetOutputState(1, out oState);
      Image iToDraw;
      Pen penToUse;
      // Output 1's state alone sets the colour and icon for both drawn output rows.
      switch (oState)
      {
        case eOutputState.On:
          penToUse = greenYellowPen;
          iToDraw = imgOutput[0];
          break;
        case eOutputState.Off:
          penToUse = redPen;
          iToDraw = imgOutput[1];
          break;
        default:
          penToUse = whitePen;
          iToDraw = imgOutput[2];
          break;
      }
      for (int i = 0; i < 2; i++)
      {
        // Rows sit at y = 72 + iconHeight / 2 + i * 30. For example, a 14 px icon puts them at 79
        // and 109, which are the two y values where the trunk lines below reach x 480.
        dc.DrawLine(penToUse, 480, 72 + imgOutput[0].Height / 2 + i * rOffset, 580, 72 + imgOutput[0].Height / 2 + i * rOffset);
        dc.DrawImage(iToDraw, 480, 72 + i * rOffset, iToDraw.Width, iToDraw.Height);
      }
      // The trunk leaves the tracking image's right edge at y 109, and at x 450 it branches up 30
      // px to y 79 before running to 480.
      dc.DrawLine(penToUse, 280 + imgTracking[0].Width, 109, 480, 109);
      dc.DrawLine(penToUse, 450, 109, 450, 109 - rOffset);
      dc.DrawLine(penToUse, 450, 109 - rOffset, 480, 109 - rOffset);
    }
    protected void DrawRetiming(Graphics dc)
    {
      eRTUOpState RTU1OS, RTU2OS, OSRTU;
      // Unit 1 gives three states: RTU1OS and RTU2OS colour the two signal lines and their end
      // dots, and OSRTU colours the triangle fill.
      mib.Model.RTU.GetOpState(1, out RTU1OS, out RTU2OS, out OSRTU);

      Point[] mtPoints = new Point[3];
      mtPoints[0] = new Point(450, 175);
      mtPoints[1] = new Point(450, 225);
      mtPoints[2] = new Point(500, 200);

      SolidBrush brush;
      switch (OSRTU)
      {
        case eRTUOpState.On:
          brush = greenYellowBrush;
          break;
        case eRTUOpState.Off:
          brush = redBrush;
          break;
        default:
          brush = whiteBrush;
          break;
      }
      dc.FillPolygon(brush, mtPoints);

      eOutputState oState;
      mib.Model.InOut.GetOutputState(1, out oState);
      Pen penToUse;
      switch (oState)
      {
        case eOutputState.On:
          penToUse = greenYellowPen;
          break;
        case eOutputState.Off:
          penToUse = redPen;
          break;
        default:
          penToUse = whitePen;
          break;
      }
      // The feed leaves 50 px right of the tracking image, drops from y 109 to 200, and runs to x
      // 450, the midpoint of the triangle's left edge. It is coloured by output 1's state, like
      // the trunk.
      dc.DrawLine(penToUse, 280 + imgTracking[0].Width + 50, 109, 280 + imgTracking[0].Width + 50, 200);
      dc.DrawLine(penToUse, 280 + imgTracking[0].Width + 50, 200, 450, 200);

      Pen penRTU1;
      Pen penRTU2;
      SolidBrush brushRTU1, brushRTU2;
      switch (RTU1OS)
      {
        case eRTUOpState.On:
          penRTU1 = greenYellowPen;
          brushRTU1 = greenYellowBrush;
          break;
        case eRTUOpState.Off:
          penRTU1 = redPen;
          brushRTU1 = redBrush;
          break;
        default:
          penRTU1 = whitePen;
          brushRTU1 = whiteBrush;
          break;
      }
      switch (RTU2OS)
      {
        case eRTUOpState.On:
          penRTU2 = greenYellowPen;
          brushRTU2 = greenYellowBrush;
          break;
        case eRTUOpState.Off:
          penRTU2 = redPen;
          brushRTU2 = redBrush;
          break;
        default:
          penRTU2 = whitePen;
          brushRTU2 = whiteBrush;
          break;
      }

      eOnOff onOff, lockState;
      mib.Model.RTU.GetByPass(1, out onOff, out lockState);

      // When bypass lock or bypass onOff is OFF, each line is broken between x 500 and 520 and a
      // vertical at x 520 joins the two right-hand segments. Otherwise both lines run straight
      // from 465 to 580.
      if (lockState == eOnOff.OFF || onOff == eOnOff.OFF)
      {
        dc.DrawLine(penRTU1, 465, 182, 500, 182);
        dc.DrawLine(penRTU2, 465, 218, 500, 218);
        dc.DrawLine(penRTU1, 520, 182, 580, 182);
        dc.DrawLine(penRTU2, 520, 218, 580, 218);
        dc.DrawLine(penRTU1, 520, 182, 520, 218);
      }
      else
      {
        dc.DrawLine(penRTU1, 465, 182, 580, 182);
        dc.DrawLine(penRTU2, 465, 218, 580, 218);
      }
      // The 10 px end dots start at x 580, with centres at y 182 and 218 to sit on the two lines.
      dc.FillEllipse(brushRTU1, 580, 177, 10, 10);
      dc.DrawEllipse(thinBlackPen, 580, 177, 10, 10);
      dc.FillEllipse(brushRTU2, 580, 213, 10, 10);
      dc.DrawEllipse(thinBlackPen, 580, 213, 10, 10);

      eRTUValidMeasur validMeasur;
      int slip;
      mib.Model.RTU.GetSlipState(1, out validMeasur, out slip);

      // An invalid measurement shows ">" instead of the slip count. Either one is drawn at (452,
      // 192), inside the triangle.
      if (validMeasur == eRTUValidMeasur.Invalid)
      {
        dc.DrawString(">", arial10Font, blackBrush, 450 + 2, 175 + 17);
      }
      else
      {
        dc.DrawString(slip.ToString(CultureInfo.InvariantCulture), arial10Font, blackBrush, 450 + 2, 175 + 17);
      }

      // The outline is drawn after the fill and the lines, so it stays visible over them.
      dc.DrawLine(thinBlackPen, 450, 175, 500, 200);
      dc.DrawLine(thinBlackPen, 450, 225, 500, 200);
      dc.DrawLine(thinBlackPen, 450, 175, 450, 225);
    }
    protected void DrawLedState(Graphics dc)
    {
      // Only called from the panelAlarms Paint handler with that panel's Graphics, which is why
      // rectOfLed uses panel coordinates.
      dc.FillEllipse(actualBrushOfLed, rectOfLed);
      dc.DrawEllipse(thinBlackPen, rectOfLed);
    }
    #endregion
    private void OnClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
      // The parent is told after the form has closed. A null parent only produces a debug log
      // entry with the current stack.
      if (parent != null) parent.PluginClosed(this);
      else
      {
        AddDebugLog("parent == null", Environment.StackTrace);
      }
    }

    private void OnClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      // The timer stops first so that no tick reads the model while the form is being torn down.
      this.timer.Stop();
      // Removing with a new delegate instance still detaches the earlier HistoryChanged
      // subscription, because C# delegates to the same method on the same target compare equal.
      if (mib != null)
      {
        // On se désabonne des événements.
        this.mib.Model.AlarmHistory.HistoryChanged -= new HistoryChangedEventHandler(this.HistoryChanged);
        this.mib.Model.OCX.RemoveHBSQChangedEventHandler(new HBSQChangedEventHandler(this.HBSQChanged));
        this.mib.Model.InOut.RemoveWTRChangedEventHandler(new WTRChangedEventHandler(this.WTRChanged));
        this.mib.Model.GPS.RemoveUTCOffsetChangedEventHandler(new UTCOffsetChangedEventHandler(this.UTCOffsetChanged));
        this.mib.RemoveUpdateViewEventHandler(new UpdateViewEventHandler(this.UpdateView));
      }
      // Child detail windows are closed even when mib is null.
      this.ListWindow.CloseAllWindow();
    }

    private void OnTimer(object sender, EventArgs e)
    {
      // The LED advances on every tick. The date is read only while communication is OK; otherwise
      // the label keeps its last value.
      this.RefreshLed();
      DateTime dt;
      bool gpsNoFix;
      if (mib.IsCommunicationOK() == true)
      {
        this.mib.Model.GPS.GetDateTime(out dt, out gpsNoFix);
        this.labelDate.Text = dt.ToString();
      }
      // Only panelAlarms is invalidated, which redraws the LED. The schematic is repainted by the
      // Invalidate in UpdateView.
      panelAlarms.Invalidate();
    }
    private void RefreshLed()
    {
      // Reads LED 0. Each blinking state alternates its colour with black on successive calls by
      // flipping indexOfLedState, so with the 1000 ms timer it shows one second on and one second
      // off. REDGREEN alternates red and green instead. Steady states leave the phase untouched,
      // and unknown states show white.
      eLedState ledState = this.mib.Model.GetLedState(0);

      switch (ledState)
      {
        case eLedState.GREEN_BLINKING:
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
        case eLedState.ORANGE_BLINKING:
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

        case eLedState.RED_BLINKING:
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
        case eLedState.GREEN_ON:
          {
            actualBrushOfLed = greenYellowBrush;
            break;
          }
        case eLedState.OFF:
          {
            actualBrushOfLed = blackBrush;
            break;
          }
        case eLedState.ORANGE_ON:
          {
            actualBrushOfLed = orangeBrush;
            break;
          }
        case eLedState.RED_ON:
          {
            actualBrushOfLed = redBrush;
            break;
          }
        case eLedState.REDGREEN_BLINKING:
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
        default:
          {
            actualBrushOfLed = whiteBrush;
            break;
          }
      }
    }

    #region MenuStrip
    protected void OnAlarmMask(object sender, EventArgs e)
    {
      // The enum hash is the key into ListWindow. GetForm returns null when no window is
      // registered under it, and a window is then created and registered. An existing window is
      // brought forward instead.
      int key = eWindow4533Key.ALARM_MASK_KEY.GetHashCode();
      Form w = this.ListWindow.GetForm(key);
      if (w == null)
      {
        w = new AlarmMask4533Details(this.mib);
        this.ListWindow.AddForm(w, key);
      }

      w.BringToFront();
      w.Show();
    }
    protected void OnTODEnable(object sender, EventArgs e)
    {
      // The wait cursor is reset to default before the error box so the box is not shown with it,
      // and reset again at the end for the success path. The check marks change only when the
      // command succeeds.
      Cursor.Current = Cursors.WaitCursor;
      CmdResult result;
      result = this.mib.EnableTOD();
      if (result.HasError() == true)
      {
        Cursor.Current = Cursors.Default;
        ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      else
      {
        this.enableTODToolStripMenuItem.Checked = true;
        this.disableTODToolStripMenuItem.Checked = false;
      }
      Cursor.Current = Cursors.Default;
    }
    protected void OnTODDisable(object sender, EventArgs e)
    {
      // Same cursor handling as OnTODEnable; on success only the Disable mark is checked.
      Cursor.Current = Cursors.WaitCursor;
      CmdResult result;
      result = this.mib.DisableTOD();
      if (result.HasError() == true)
      {
        Cursor.Current = Cursors.Default;
        ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      else
      {
        this.enableTODToolStripMenuItem.Checked = false;
        this.disableTODToolStripMenuItem.Checked = true;
      }
      Cursor.Current = Cursors.Default;
    }
    protected void OnTODDetails(object sender, EventArgs e)
    {
      int key = eWindow4533Key.TOD_DETAILS_KEY.GetHashCode();
      Form w = this.ListWindow.GetForm(key);
      if (w == null)
      {
        // UpdateView refreshes this window through UpdateWindow while it stays registered under
        // the TOD key.
        w = new TODDetails(this.mib, this.debugLog);
        this.ListWindow.AddForm(w, key);
      }

      w.BringToFront();
      w.Show();
    }
    protected void OnRTUDetails(object sender, EventArgs e)
    {
      int key = eWindow4533Key.RTU_DETAILS_KEY.GetHashCode();
      Form w = this.ListWindow.GetForm(key);
      if (w == null)
      {
        // Opens the details for retiming unit 1, the same unit DrawRetiming shows.
        w = new RTUDetails(1, this.mib);
        this.ListWindow.AddForm(w, key);
      }
      w.BringToFront();
      w.Show();
    }
    protected void OnRTUForceBypass(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      eOnOff lockState, onOff;
      CmdResult result;
      // Toggles from the current model value: onOff OFF sends ON, anything else sends OFF. On
      // success the check mark follows the shared mapping; for example, OFF is sent ON and the
      // mark is cleared.
      this.mib.Model.RTU.GetByPass(1, out onOff, out lockState);
      if (onOff == eOnOff.OFF)
      {
        result = this.mib.SendForceBypass(1, eOnOff.ON);
      }
      else
      {
        result = this.mib.SendForceBypass(1, eOnOff.OFF);
      }
      if (result.HasError() == true)
      {
        Cursor.Current = Cursors.Default;
        ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      else
      {
        if (onOff == eOnOff.OFF)
        {
          this.forceByPassToolStripMenuItem.Checked = false;
        }
        else
        {
          this.forceByPassToolStripMenuItem.Checked = true;
        }
      }

      Cursor.Current = Cursors.Default;
    }
    protected void OnHBSQ(object sender, EventArgs e)
    {
      int key = eWindow4533Key.HBSQ_KEY.GetHashCode();
      Form w = this.ListWindow.GetForm(key);
      if (w == null)
      {
        w = new HBSQDetails(this.mib);
        this.ListWindow.AddForm(w, key);
      }

      w.BringToFront();
      w.Show();
    }
    protected void OnWTR(object sender, EventArgs e)
    {
      int key = eWindow4533Key.WTR_DETAILS_KEY.GetHashCode();
      Form w = this.ListWindow.GetForm(key);
      if (w == null)
      {
        // Opens the details for input 1, the same input WTRChanged reports on.
        w = new WTRDetails(this.mib, 1, null);
        this.ListWindow.AddForm(w, key);
      }

      w.BringToFront();
      w.Show();
    }
    #endregion
    #region View
    protected void OnEventViewer(object sender, EventArgs e)
    {
      // Alarm and event viewing is delegated to the parent; a null parent only logs.
      if (parent != null) parent.OpenAlarmEventPlugIn();
      else
      {
        AddDebugLog("parent == null", Environment.StackTrace);
      }
    }
    protected void OnInventory(object sender, EventArgs e)
    {
      if (parent != null) parent.OpenInventoryPlugIn();
      else
      {
        AddDebugLog("parent == null", Environment.StackTrace);
      }
    }
    protected void OnGPSGeneral(object sender, EventArgs e)
    {
      // General, Position and Satellites share one GPS details window under one key. An existing
      // window is switched to tab 1 instead of a second window being opened.
      int key = eWindow4533Key.GPS_DETAILS_KEY.GetHashCode();
      Form w = this.ListWindow.GetForm(key);
      if (w == null)
      {
        w = new GPSDetails("GPS Details", this.mib, 1);
        this.ListWindow.AddForm(w, key);
      }
      else
      {
        (w as GPSDetails).SetTabPage(1);
      }
      w.BringToFront();
      w.Show();
    }
    protected void OnGPSPosition(object sender, EventArgs e)
    {
      // Same shared GPS window; this entry selects tab 2.
      int key = eWindow4533Key.GPS_DETAILS_KEY.GetHashCode();
      Form w = this.ListWindow.GetForm(key);
      if (w == null)
      {
        w = new GPSDetails("GPS Details", this.mib, 2);
        this.ListWindow.AddForm(w, key);
      }
      else
      {
        (w as GPSDetails).SetTabPage(2);
      }
      w.BringToFront();
      w.Show();
    }
    protected void OnGPSSatellites(object sender, EventArgs e)
    {
      // Same shared GPS window; this entry selects tab 3.
      int key = eWindow4533Key.GPS_DETAILS_KEY.GetHashCode();
      Form w = this.ListWindow.GetForm(key);
      if (w == null)
      {
        w = new GPSDetails("GPS Details", this.mib, 3);
        this.ListWindow.AddForm(w, key);
      }
      else
      {
        (w as GPSDetails).SetTabPage(3);
      }
      w.BringToFront();
      w.Show();
    }
    #endregion


    private void UpdateView(Object sender, EventArgs e)
    {
      if (this.InvokeRequired)
      {
        // Reposts itself to the UI thread with the same sender and arguments.
        this.BeginInvoke(dUpdateView, sender, e);
        return;
      }
      // Refreshes the bypass mark, the open GPS and TOD detail windows and the UTC offset. The
      // final Invalidate then makes OnPaint redraw the whole schematic from the current model.
      eOnOff onOff, lockState;
      this.mib.Model.RTU.GetByPass(1, out onOff, out lockState);
      if (onOff == eOnOff.OFF)
      {
        this.forceByPassToolStripMenuItem.Checked = true;
      }
      else
      {
        this.forceByPassToolStripMenuItem.Checked = false;
      }
      AdvForm window;
      GPSDetails gpsForm;
      int key = eWindow4533Key.GPS_DETAILS_KEY.GetHashCode();
      gpsForm = this.ListWindow.GetForm(key) as GPSDetails;
      if (gpsForm != null)
      {
        gpsForm.UpdateForm();
      }
      key = eWindow4533Key.TOD_DETAILS_KEY.GetHashCode();
      window = this.ListWindow.GetForm(key) as AdvForm;
      if (window != null)
      {
        window.UpdateWindow();
      }

      this.UpdateUTCOffset();
      this.Invalidate();
    }
    /// <summary>
    /// The Paint handler for panelAlarms; it only draws the LED, since the counts are labels.
    /// </summary>
    private void OnPaintAlarms(object sender, PaintEventArgs e)
    {
      Graphics dc = e.Graphics;
      this.DrawLedState(dc);
    }
    #region GraphicalView PopupMenu
    private void OnMouseUp(object sender, MouseEventArgs e)
    {
      // Only right-button releases are handled. rectGPS is tested before rectRTU, and the first
      // rectangle that contains the point wins.
      if (e.Button == MouseButtons.Right)
      {
        this.mousePoint.X = e.X;
        this.mousePoint.Y = e.Y;

        if (rectGPS.Contains(this.mousePoint))
        {
          ShowPopupGPS(mousePoint);
          return;
        }
        if (rectRTU.Contains(this.mousePoint))
        {
          ShowPopupRTU(mousePoint);
          return;
        }
        if (rectWTR.Contains(this.mousePoint))
        {
          ShowPopupWTR(mousePoint);
          return;
        }
        if (rectHBSQ.Contains(this.mousePoint))
        {
          ShowPopupHBSQ(mousePoint);
          return;
        }
      }
    }
    private void ShowPopupGPS(Point mousePoint)
    {
      // A new ContextMenuStrip is built on each click. Its items call the same handlers as the
      // main menu, so the GPS tab selection works the same way.
      ToolStripMenuItem[] items = new ToolStripMenuItem[3];
      items[0] = new ToolStripMenuItem("General", null, this.OnGPSGeneral);
      items[1] = new ToolStripMenuItem("Position", null, this.OnGPSPosition);
      items[2] = new ToolStripMenuItem("Satellites", null, this.OnGPSSatellites);
      ContextMenuStrip contextStrip = new ContextMenuStrip();
      contextStrip.Items.AddRange(items);
      contextStrip.Show(this, mousePoint);
    }
    private void ShowPopupRTU(Point mousePoint)
    {
      ToolStripMenuItem[] items = new ToolStripMenuItem[2];
      items[0] = new ToolStripMenuItem("Details", null, this.OnRTUDetails);
      items[1] = new ToolStripMenuItem("Force Bypass", null, this.OnRTUForceBypass);
      eOnOff onOff, lockState;
      // The popup's check mark uses the same mapping as the menu item: checked while onOff is OFF.
      this.mib.Model.RTU.GetByPass(1, out onOff, out lockState);
      if (onOff == eOnOff.OFF)
      {
        items[1].Checked = true;
      }
      ContextMenuStrip contextStrip = new ContextMenuStrip();

      contextStrip.Items.AddRange(items);
      contextStrip.Show(this, mousePoint);
    }

    private void ShowPopupWTR(Point mousePoint)
    {
    }
    private void ShowPopupHBSQ(Point mousePoint)
    {
    }
    #endregion


    /// <summary>
    /// The signatures match the handlers so that BeginInvoke can pass the original arguments
    /// through unchanged.
    /// </summary>
    private delegate void DelHBSQChanged(object sender, HbsqEventArgs e);

    private delegate void DelHistoryChanged(object sender, EventArgs e);

    private delegate void DelUpdateUTCOffset();

    private delegate void DelUpdateView(Object sender, EventArgs e);

    private delegate void DelWTRChanged(object sender, WtrEventArgs e);


    #region Code généré par le Concepteur Windows Form
    /// <summary>
    /// Nettoyage des ressources utilisées.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        // The timer was created with components as its container, so disposing components also
        // disposes the timer.
        if (components != null) 
        {
          components.Dispose();
        }
      }

      base.Dispose( disposing );
    }

    /// <summary>
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.timer = new System.Windows.Forms.Timer(this.components);
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.alarmMaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tODToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.enableTODToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.disableTODToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
      this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.reTimingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.detailsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.forceByPassToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.hBSQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.wTRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.baudRateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.alarmsAndEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.inventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.gPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.generalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.positionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.satellitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.label20 = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.labelOutput2Type = new System.Windows.Forms.Label();
      this.labelOutput1Type = new System.Windows.Forms.Label();
      this.ngGroup2 = new CYMETRA.NGGroup();
      this.ngGroup1 = new CYMETRA.NGGroup();
      this.ngGroup3 = new CYMETRA.NGGroup();
      this.ngGroup4 = new CYMETRA.NGGroup();
      this.panelAlarms = new System.Windows.Forms.Panel();
      this.labelNbAlarmLog = new System.Windows.Forms.Label();
      this.labelNbActiveAlarms = new System.Windows.Forms.Label();
      this.label15 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.label13 = new System.Windows.Forms.Label();
      this.panelDateTime = new System.Windows.Forms.Panel();
      this.labelUTCOffset = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.labelDate = new System.Windows.Forms.Label();
      this.panelWTR = new System.Windows.Forms.Panel();
      this.labelRemainingWTR = new System.Windows.Forms.Label();
      this.labelWTR = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.panelHBSQ = new System.Windows.Forms.Panel();
      this.labelRemainingHBSQ = new System.Windows.Forms.Label();
      this.labelHBSQ = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.menuStrip1.SuspendLayout();
      this.panelAlarms.SuspendLayout();
      this.panelDateTime.SuspendLayout();
      this.panelWTR.SuspendLayout();
      this.panelHBSQ.SuspendLayout();
      this.SuspendLayout();
      // 
      // timer
      // 
      this.timer.Interval = 1000;
      this.timer.Tick += new System.EventHandler(this.OnTimer);
      // 
      // statusStrip1
      // 
      this.statusStrip1.Location = new System.Drawing.Point(0, 376);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(661, 22);
      this.statusStrip1.TabIndex = 0;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // menuStrip1
      // 
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationToolStripMenuItem,
            this.viewToolStripMenuItem});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new System.Drawing.Size(661, 24);
      this.menuStrip1.TabIndex = 1;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // configurationToolStripMenuItem
      // 
      this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alarmMaskToolStripMenuItem,
            this.tODToolStripMenuItem,
            this.reTimingToolStripMenuItem,
            this.hBSQToolStripMenuItem,
            this.wTRToolStripMenuItem,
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
      // tODToolStripMenuItem
      // 
      this.tODToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableTODToolStripMenuItem,
            this.disableTODToolStripMenuItem,
            this.toolStripMenuItem2,
            this.detailsToolStripMenuItem});
      this.tODToolStripMenuItem.Name = "tODToolStripMenuItem";
      this.tODToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
      this.tODToolStripMenuItem.Text = "TOD";
      // 
      // enableTODToolStripMenuItem
      // 
      this.enableTODToolStripMenuItem.Name = "enableTODToolStripMenuItem";
      this.enableTODToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
      this.enableTODToolStripMenuItem.Text = "Enable";
      this.enableTODToolStripMenuItem.Click += new System.EventHandler(this.OnTODEnable);
      // 
      // disableTODToolStripMenuItem
      // 
      this.disableTODToolStripMenuItem.Name = "disableTODToolStripMenuItem";
      this.disableTODToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
      this.disableTODToolStripMenuItem.Text = "Disable";
      this.disableTODToolStripMenuItem.Click += new System.EventHandler(this.OnTODDisable);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new System.Drawing.Size(116, 6);
      // 
      // detailsToolStripMenuItem
      // 
      this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
      this.detailsToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
      this.detailsToolStripMenuItem.Text = "Details";
      this.detailsToolStripMenuItem.Click += new System.EventHandler(this.OnTODDetails);
      // 
      // reTimingToolStripMenuItem
      // 
      this.reTimingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.detailsToolStripMenuItem1,
            this.forceByPassToolStripMenuItem});
      this.reTimingToolStripMenuItem.Name = "reTimingToolStripMenuItem";
      this.reTimingToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
      this.reTimingToolStripMenuItem.Text = "ReTiming";
      // 
      // detailsToolStripMenuItem1
      // 
      this.detailsToolStripMenuItem1.Name = "detailsToolStripMenuItem1";
      this.detailsToolStripMenuItem1.Size = new System.Drawing.Size(149, 22);
      this.detailsToolStripMenuItem1.Text = "Details";
      this.detailsToolStripMenuItem1.Click += new System.EventHandler(this.OnRTUDetails);
      // 
      // forceByPassToolStripMenuItem
      // 
      this.forceByPassToolStripMenuItem.Name = "forceByPassToolStripMenuItem";
      this.forceByPassToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
      this.forceByPassToolStripMenuItem.Text = "Force ByPass";
      this.forceByPassToolStripMenuItem.Click += new System.EventHandler(this.OnRTUForceBypass);
      // 
      // hBSQToolStripMenuItem
      // 
      this.hBSQToolStripMenuItem.Name = "hBSQToolStripMenuItem";
      this.hBSQToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
      this.hBSQToolStripMenuItem.Text = "HBSQ";
      this.hBSQToolStripMenuItem.Click += new System.EventHandler(this.OnHBSQ);
      // 
      // wTRToolStripMenuItem
      // 
      this.wTRToolStripMenuItem.Name = "wTRToolStripMenuItem";
      this.wTRToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
      this.wTRToolStripMenuItem.Text = "WTR";
      this.wTRToolStripMenuItem.Click += new System.EventHandler(this.OnWTR);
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
      this.alarmsAndEventsToolStripMenuItem.Click += new System.EventHandler(this.OnEventViewer);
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
            this.positionToolStripMenuItem,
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
      // positionToolStripMenuItem
      // 
      this.positionToolStripMenuItem.Name = "positionToolStripMenuItem";
      this.positionToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
      this.positionToolStripMenuItem.Text = "Position";
      this.positionToolStripMenuItem.Click += new System.EventHandler(this.OnGPSPosition);
      // 
      // satellitesToolStripMenuItem
      // 
      this.satellitesToolStripMenuItem.Name = "satellitesToolStripMenuItem";
      this.satellitesToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
      this.satellitesToolStripMenuItem.Text = "Satellites";
      this.satellitesToolStripMenuItem.Click += new System.EventHandler(this.OnGPSSatellites);
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.Location = new System.Drawing.Point(100, 90);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(29, 13);
      this.label20.TabIndex = 12;
      this.label20.Text = "GPS";
      // 
      // label18
      // 
      this.label18.AutoSize = true;
      this.label18.Location = new System.Drawing.Point(35, 40);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(75, 13);
      this.label18.TabIndex = 11;
      this.label18.Text = "Antenna State";
      // 
      // labelOutput2Type
      // 
      this.labelOutput2Type.AutoSize = true;
      this.labelOutput2Type.Location = new System.Drawing.Point(510, 87);
      this.labelOutput2Type.Name = "labelOutput2Type";
      this.labelOutput2Type.Size = new System.Drawing.Size(10, 13);
      this.labelOutput2Type.TabIndex = 14;
      this.labelOutput2Type.Text = "-";
      // 
      // labelOutput1Type
      // 
      this.labelOutput1Type.AutoSize = true;
      this.labelOutput1Type.Location = new System.Drawing.Point(510, 55);
      this.labelOutput1Type.Name = "labelOutput1Type";
      this.labelOutput1Type.Size = new System.Drawing.Size(10, 13);
      this.labelOutput1Type.TabIndex = 13;
      this.labelOutput1Type.Text = "-";
      // 
      // ngGroup2
      // 
      this.ngGroup2.Highlight = false;
      this.ngGroup2.Location = new System.Drawing.Point(12, 266);
      this.ngGroup2.Name = "ngGroup2";
      this.ngGroup2.Size = new System.Drawing.Size(113, 97);
      this.ngGroup2.Small = false;
      this.ngGroup2.State = CYMETRA.CtrlState.ENABLE;
      this.ngGroup2.TabIndex = 34;
      this.ngGroup2.Text = "Alarms";
      // 
      // ngGroup1
      // 
      this.ngGroup1.Highlight = false;
      this.ngGroup1.Location = new System.Drawing.Point(129, 266);
      this.ngGroup1.Name = "ngGroup1";
      this.ngGroup1.Size = new System.Drawing.Size(137, 97);
      this.ngGroup1.Small = false;
      this.ngGroup1.State = CYMETRA.CtrlState.ENABLE;
      this.ngGroup1.TabIndex = 35;
      this.ngGroup1.Text = "Time/Date";
      // 
      // ngGroup3
      // 
      this.ngGroup3.Highlight = false;
      this.ngGroup3.Location = new System.Drawing.Point(270, 266);
      this.ngGroup3.Name = "ngGroup3";
      this.ngGroup3.Size = new System.Drawing.Size(185, 97);
      this.ngGroup3.Small = false;
      this.ngGroup3.State = CYMETRA.CtrlState.ENABLE;
      this.ngGroup3.TabIndex = 36;
      this.ngGroup3.Text = "Wait to Restore Time";
      // 
      // ngGroup4
      // 
      this.ngGroup4.Highlight = false;
      this.ngGroup4.Location = new System.Drawing.Point(461, 266);
      this.ngGroup4.Name = "ngGroup4";
      this.ngGroup4.Size = new System.Drawing.Size(183, 97);
      this.ngGroup4.Small = false;
      this.ngGroup4.State = CYMETRA.CtrlState.ENABLE;
      this.ngGroup4.TabIndex = 37;
      this.ngGroup4.Text = "Automatic Squelch";
      // 
      // panelAlarms
      // 
      this.panelAlarms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
      this.panelAlarms.Controls.Add(this.labelNbAlarmLog);
      this.panelAlarms.Controls.Add(this.labelNbActiveAlarms);
      this.panelAlarms.Controls.Add(this.label15);
      this.panelAlarms.Controls.Add(this.label14);
      this.panelAlarms.Controls.Add(this.label13);
      this.panelAlarms.Location = new System.Drawing.Point(14, 288);
      this.panelAlarms.Name = "panelAlarms";
      this.panelAlarms.Size = new System.Drawing.Size(109, 71);
      this.panelAlarms.TabIndex = 38;
      this.panelAlarms.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintAlarms);
      // 
      // labelNbAlarmLog
      // 
      this.labelNbAlarmLog.AutoSize = true;
      this.labelNbAlarmLog.Location = new System.Drawing.Point(64, 53);
      this.labelNbAlarmLog.Name = "labelNbAlarmLog";
      this.labelNbAlarmLog.Size = new System.Drawing.Size(13, 13);
      this.labelNbAlarmLog.TabIndex = 11;
      this.labelNbAlarmLog.Text = "0";
      // 
      // labelNbActiveAlarms
      // 
      this.labelNbActiveAlarms.AutoSize = true;
      this.labelNbActiveAlarms.Location = new System.Drawing.Point(64, 30);
      this.labelNbActiveAlarms.Name = "labelNbActiveAlarms";
      this.labelNbActiveAlarms.Size = new System.Drawing.Size(13, 13);
      this.labelNbActiveAlarms.TabIndex = 10;
      this.labelNbActiveAlarms.Text = "0";
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(15, 53);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(31, 13);
      this.label15.TabIndex = 9;
      this.label15.Text = "Log :";
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Location = new System.Drawing.Point(15, 30);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(43, 13);
      this.label14.TabIndex = 8;
      this.label14.Text = "Active :";
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(15, 4);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(34, 13);
      this.label13.TabIndex = 7;
      this.label13.Text = "LED :";
      // 
      // panelDateTime
      // 
      this.panelDateTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
      this.panelDateTime.Controls.Add(this.labelUTCOffset);
      this.panelDateTime.Controls.Add(this.label11);
      this.panelDateTime.Controls.Add(this.labelDate);
      this.panelDateTime.Location = new System.Drawing.Point(131, 288);
      this.panelDateTime.Name = "panelDateTime";
      this.panelDateTime.Size = new System.Drawing.Size(133, 71);
      this.panelDateTime.TabIndex = 39;
      // 
      // labelUTCOffset
      // 
      this.labelUTCOffset.AutoSize = true;
      this.labelUTCOffset.Location = new System.Drawing.Point(43, 48);
      this.labelUTCOffset.Name = "labelUTCOffset";
      this.labelUTCOffset.Size = new System.Drawing.Size(59, 13);
      this.labelUTCOffset.TabIndex = 7;
      this.labelUTCOffset.Text = "+ 0 h 0 min";
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(43, 29);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(66, 13);
      this.label11.TabIndex = 6;
      this.label11.Text = "UTC Offset :";
      // 
      // labelDate
      // 
      this.labelDate.AutoSize = true;
      this.labelDate.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
      this.labelDate.Location = new System.Drawing.Point(24, 9);
      this.labelDate.Name = "labelDate";
      this.labelDate.Size = new System.Drawing.Size(10, 13);
      this.labelDate.TabIndex = 5;
      this.labelDate.Text = "-";
      // 
      // panelWTR
      // 
      this.panelWTR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
      this.panelWTR.Controls.Add(this.labelRemainingWTR);
      this.panelWTR.Controls.Add(this.labelWTR);
      this.panelWTR.Controls.Add(this.label2);
      this.panelWTR.Controls.Add(this.label1);
      this.panelWTR.Location = new System.Drawing.Point(273, 288);
      this.panelWTR.Name = "panelWTR";
      this.panelWTR.Size = new System.Drawing.Size(180, 71);
      this.panelWTR.TabIndex = 40;
      // 
      // labelRemainingWTR
      // 
      this.labelRemainingWTR.AutoSize = true;
      this.labelRemainingWTR.Location = new System.Drawing.Point(122, 46);
      this.labelRemainingWTR.Name = "labelRemainingWTR";
      this.labelRemainingWTR.Size = new System.Drawing.Size(10, 13);
      this.labelRemainingWTR.TabIndex = 7;
      this.labelRemainingWTR.Text = "-";
      // 
      // labelWTR
      // 
      this.labelWTR.AutoSize = true;
      this.labelWTR.Location = new System.Drawing.Point(122, 11);
      this.labelWTR.Name = "labelWTR";
      this.labelWTR.Size = new System.Drawing.Size(30, 13);
      this.labelWTR.TabIndex = 6;
      this.labelWTR.Text = "- sec";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(28, 46);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(88, 13);
      this.label2.TabIndex = 5;
      this.label2.Text = "Remaining GPS :";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(28, 11);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(39, 13);
      this.label1.TabIndex = 4;
      this.label1.Text = "WTR :";
      // 
      // panelHBSQ
      // 
      this.panelHBSQ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
      this.panelHBSQ.Controls.Add(this.labelRemainingHBSQ);
      this.panelHBSQ.Controls.Add(this.labelHBSQ);
      this.panelHBSQ.Controls.Add(this.label6);
      this.panelHBSQ.Controls.Add(this.label5);
      this.panelHBSQ.Location = new System.Drawing.Point(464, 288);
      this.panelHBSQ.Name = "panelHBSQ";
      this.panelHBSQ.Size = new System.Drawing.Size(178, 71);
      this.panelHBSQ.TabIndex = 41;
      // 
      // labelRemainingHBSQ
      // 
      this.labelRemainingHBSQ.AutoSize = true;
      this.labelRemainingHBSQ.Location = new System.Drawing.Point(7, 53);
      this.labelRemainingHBSQ.Name = "labelRemainingHBSQ";
      this.labelRemainingHBSQ.Size = new System.Drawing.Size(10, 13);
      this.labelRemainingHBSQ.TabIndex = 7;
      this.labelRemainingHBSQ.Text = "-";
      // 
      // labelHBSQ
      // 
      this.labelHBSQ.AutoSize = true;
      this.labelHBSQ.Location = new System.Drawing.Point(7, 18);
      this.labelHBSQ.Name = "labelHBSQ";
      this.labelHBSQ.Size = new System.Drawing.Size(29, 13);
      this.labelHBSQ.TabIndex = 6;
      this.labelHBSQ.Text = "- min";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(7, 39);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(164, 13);
      this.label6.TabIndex = 5;
      this.label6.Text = "Remaining Time before Squelch :";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(7, 4);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(131, 13);
      this.label5.TabIndex = 4;
      this.label5.Text = "Holdover before Squelch :";
      // 
      // Logical4533Form
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
      this.ClientSize = new System.Drawing.Size(661, 398);
      this.Controls.Add(this.panelHBSQ);
      this.Controls.Add(this.panelWTR);
      this.Controls.Add(this.panelDateTime);
      this.Controls.Add(this.panelAlarms);
      this.Controls.Add(this.ngGroup4);
      this.Controls.Add(this.ngGroup3);
      this.Controls.Add(this.ngGroup1);
      this.Controls.Add(this.ngGroup2);
      this.Controls.Add(this.labelOutput2Type);
      this.Controls.Add(this.labelOutput1Type);
      this.Controls.Add(this.label20);
      this.Controls.Add(this.label18);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.menuStrip1);
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MainMenuStrip = this.menuStrip1;
      this.MaximizeBox = false;
      this.Name = "Logical4533Form";
      this.Text = "Logical View of 4533 Family";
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
      this.panelWTR.ResumeLayout(false);
      this.panelWTR.PerformLayout();
      this.panelHBSQ.ResumeLayout(false);
      this.panelHBSQ.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
