/*
 * Shows the live status of one cesium-family device, read through an ICesiumMib, in a small
 * WinForms window: alarm counts, a blinking LED, an operational-state label and a clock-state
 * label, plus menus that open detail, chart, script and configuration windows. The constructor
 * prepares the LED brush, the child-window list and the marshalling delegates. The Load handler
 * then hides menu items by user mode, subscribes to alarm-history and update-view events, paints
 * the first state and starts a one-second timer that recomputes the LED brush and repaints the
 * alarm panel. Events that arrive off the UI thread re-post themselves with BeginInvoke. Child
 * windows are created once per key and kept in the list window. UpdateView refreshes some of them,
 * and closing stops the timer, unsubscribes and closes them all.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Represents the mib specific form in logical view.
    /// </summary>
    public class LogicalCesiumForm : AdvForm
    {
        #region Private Members
        // parent of this form
        private ICMClientBase parent;
        // previous mib
        private ICesiumMib mib;
        // delegate
        private delegate void DelHistoryChanged(object sender, EventArgs e);
        /// <summary>
        /// Matches the signature of the update-view event, so UpdateView can re-post itself to the
        /// UI thread through BeginInvoke.
        /// </summary>
        private delegate void DelUpdateView(object sender, EventArgs e);

        /// <summary>
        /// Created once in the constructor and reused by every cross-thread call of UpdateView, so
        /// no new delegate is allocated per event.
        /// </summary>
        private DelUpdateView dUpdateView;
        /// <summary>
        /// Holds the child windows this form opens. Each window is stored under the GetHashCode of
        /// an eWindowCesiumKey value, so each key has at most one open window that is reused on
        /// every later menu click.
        /// </summary>
        private IListWindow listWindow;
        /// <summary>
        /// Brush that DrawLedState fills the LED with. Only the constructor and RefreshLed assign
        /// it, and it always points at one of the shared static brushes below.
        /// </summary>
        private SolidBrush actualBrushOfLed;

        /// <summary>
        /// Static, so every instance of this form shares these brushes. RefreshLed only swaps
        /// references between them and never creates a brush per tick.
        /// </summary>
        private static SolidBrush greenYellowBrush = new SolidBrush(Color.FromArgb(31, 200, 31));
        private static SolidBrush redBrush = new SolidBrush(Color.Red);
        private static SolidBrush whiteBrush = new SolidBrush(Color.White);
        private static SolidBrush orangeBrush = new SolidBrush(Color.Orange);
        private static SolidBrush blackBrush = new SolidBrush(Color.Black);
        /// <summary>
        /// One-pixel outline drawn around the LED after the fill, so the circle stays visible when
        /// the fill is black or white.
        /// </summary>
        private static Pen thinBlackPen = new Pen(Color.Black, 1);
        /// <summary>
        /// Blink phase, 0 or 1. Each timer tick in a blinking LED state flips it: phase 0 paints
        /// the state colour and moves to 1, and phase 1 paints the alternate colour and moves back
        /// to 0. Steady states leave it unchanged.
        /// </summary>
        private int indexOfLedState;
        /// <summary>
        /// Used by HistoryChanged to post itself to the UI thread when the alarm-history event is
        /// raised from another thread.
        /// </summary>
        private DelHistoryChanged dHistoryChanged;
        /// <summary>
        /// LED bounds in panelAlarms coordinates, because the LED is painted in that panel's Paint
        /// handler, not the form's.
        /// </summary>
        private System.Drawing.Rectangle rectOfLed;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">the parent form</param>
        /// <param name="mib">interface for last Cesium Mib</param>
        public LogicalCesiumForm(ICMClientBase parent, ICesiumMib mib, IDebugLog debugLog, string windowText)
            : base(debugLog)
        {
            // Must run first: the steps below change Text, menuStrip1 and statusStrip, which only
            // exist once the designer code has created them.
            InitializeComponent();

            // if there is any additional text to display then add
            // it to the keep tab in a []
            if (!string.IsNullOrEmpty(windowText))
            {
                // Appends the extra text in brackets to the designer title, e.g. "Logical View of
                // Cesium Family" with windowText "B" becomes "Logical View of Cesium Family [B]".
                // Null or empty text leaves the title unchanged.
                Text += " [" + windowText + "]";
            }

            // initialize members
            this.parent = parent;
            // May be null. OnLoad checks for that and returns before subscribing to events or
            // starting the timer.
            this.mib = mib;
            // The LED brush and blink phase belong to this form. A new form starts with its LED
            // black.
            actualBrushOfLed = blackBrush;
            // A 14 by 14 pixel circle at (55, 5) in the panel, on the same row as the "LED :"
            // label placed at (16, 5).
            this.rectOfLed = new Rectangle(55, 5, 14, 14) ;
            // The list window is owned by this form and closed as a whole in OnClosing.
            this.listWindow = new ListWindow(21);
            // Both delegates target this instance's handlers, so BeginInvoke runs the same method
            // again on the UI thread with the original sender and args.
            this.dHistoryChanged = new DelHistoryChanged(this.HistoryChanged);
            this.dUpdateView = new DelUpdateView(this.UpdateView);

            // change color of the menu
            this.menuStrip1.BackColor = Color.FromArgb(120, 156, 176);
            // Menu and status strips get the same blue-grey back colour; ApplyAdvaControlFormat
            // then restyles the remaining controls.
            this.statusStrip.BackColor = Color.FromArgb(120, 156, 176);

            // change color of all controls
            ApplyAdvaControlFormat(this);

            // Stores the simple name of the assembly that contains this form in the inherited
            // AsmName member.
            AsmName = Assembly.GetExecutingAssembly().GetName().Name;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the list window associated to this plug in.
        /// </summary>
        protected IListWindow GetListWindow()
        {
            // Every child-window handler goes through this accessor instead of reading the field
            // directly.
            return listWindow;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Event handler for Load event.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnLoad(object sender, EventArgs e)
        {
            // This resets the blink phase so that a blinking state starts on its colour phase.
            indexOfLedState = 0;
            // Without a mib nothing can be read. The handler logs the call stack and leaves the
            // form with its designer defaults: labels show "-" and "0", no events are subscribed,
            // and the timer never starts.
            if (this.mib == null)
            {
                AddDebugLog("mib == null", Environment.StackTrace);
                return;
            }

            // This chart entry is hidden in every user mode, before the mode branches run.
            this.clockTemp123And4ToolStripMenuItem.Visible = false;

            // GPS mode strips the window down to alarms, operational state, Accuracy and Scripts.
            // It hides the separators and every configuration, view and graph entry, the Script
            // Editor and the clock-state group and label. Some hidden items also get their text
            // blanked.
            if (mib.UserMode == eUserMode.Gps)
            {
                this.toolStripMenuItem1.Visible = false;
                this.toolStripMenuItem2.Visible = false;
                this.toolStripMenuItem3.Visible = false;
                this.toolStripMenuItem4.Visible = false;
                this.toolStripMenuItem5.Visible = false;
                this.dACToolStripMenuItem1.Visible = false;
                this.dDSProfileToolStripMenuItem.Visible = false;
                this.dDSProfileToolStripMenuItem.Text = string.Empty;
                this.pIDToolStripMenuItem.Visible = false;
                this.monitoringToolStripMenuItem.Visible = false;
                this.setInventoryToolStripMenuItem.Visible = false;
                this.setInventoryToolStripMenuItem.Text = string.Empty;
                this.frequenciesToolStripMenuItem.Visible = false;
                this.aDCToolStripMenuItem.Visible = false;
                this.graphPreampOCXOCtrlToolStripMenuItem.Visible = false;
                this.constantConfigurationToolStripMenuItem.Visible = false;
                this.constantConfigurationToolStripMenuItem.Text = string.Empty;
                this.backupRestoreToolStripMenuItem.Visible = false;
                this.scriptsToolStripMenuItem.Visible = true;
                this.editorToolStripMenuItem.Visible = false;
                this.ngGroupClockState.Visible = false;
                this.labelClockState.Visible = false;
                this.loadConstantFileToolStripMenuItem.Visible = false;
                this.loadConstantFileToolStripMenuItem.Text = string.Empty;
                this.accuracyToolStripMenuItem.Visible = true;

                // Keeps the height and narrows the outer width to 290. That still fits the Alarms
                // and Operational State groups, which end at x = 268, and cuts off the hidden
                // clock-state group that starts at x = 274.
                this.Size = new Size(290, this.Size.Height);
            }
            else if (mib.UserMode == eUserMode.Factory)
            {
                // Factory mode hides the development-only items, the Script Editor, Backup -
                // Restore and Load Constant File, and keeps Accuracy and Scripts visible.
                this.dDSProfileToolStripMenuItem.Visible = false;
                this.pIDToolStripMenuItem.Visible = false;
                this.setInventoryToolStripMenuItem.Visible = false;
                this.toolStripMenuItem5.Visible = false;
                this.constantConfigurationToolStripMenuItem.Visible = false;
                this.accuracyToolStripMenuItem.Visible = true;
                this.scriptsToolStripMenuItem.Visible = true;
                this.editorToolStripMenuItem.Visible = false;
                this.backupRestoreToolStripMenuItem.Visible = false;
                this.loadConstantFileToolStripMenuItem.Visible = false;
                this.loadConstantFileToolStripMenuItem.Text = string.Empty;
            }
            else if (mib.UserMode == eUserMode.Development)
            {
                // Development mode shows the script, editor and backup items and keeps every other
                // item at its designer visibility. Modes other than these three also keep designer
                // visibility, apart from the clock-temperature chart hidden above.
                this.scriptsToolStripMenuItem.Visible = true;
                this.editorToolStripMenuItem.Visible = true;
                this.backupRestoreToolStripMenuItem.Visible = true;
            }

            // The name list and the value list are read as parallel lists: the value for l[i] is
            // infos[i].
            List<string> l = mib.Model.Inventory.GetListOfInfoName();
            List<string> infos = mib.Model.Inventory.GetListOfInfo();
            // Quick restart stays hidden unless the firmware-version check below passes.
            quickToolStripMenuItem.Visible = false;
            for (int i = 0; i < l.Count; i++)
            {
                if (l[i] == "Firmware Version")
                {
                    double value = 1.0;
                    // The value is compared as a number. For example, "1.60" parses to 1.6, which
                    // is at least 1.52, so Quick is shown. "1.5" stays hidden, and a value that
                    // does not parse also leaves it hidden.
                    if (MibConvert.ConvertToDouble(infos[i], out value))
                    {
                        if (value >= 1.52)
                        {
                            quickToolStripMenuItem.Visible = true;
                            // Stops at the first matching entry that passes; any later entries are
                            // not read.
                            break;
                        }
                    }
                }
            }

            // register to viewUpdatedED
            mib.Model.AlarmHistory.HistoryChanged += new HistoryChangedEventHandler(HistoryChanged);
            // From here on, alarm-history changes and view updates refresh this form. OnClosing
            // removes both handlers.
            mib.AddUpdateViewEventHandler(UpdateView);
            // Fills the counts once at load, because HistoryChanged only runs on the next change.
            // The invariant culture keeps the number format independent of the machine's settings.
            this.labelNbActiveAlarms.Text =
                    mib.Model.AlarmHistory.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
            this.labelNbAlarmLog.Text =
                    mib.Model.AlarmHistory.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);

            // Inherited helper, given the parent and mib, called once at load.
            DisplaySerialNumber(parent, mib);
            // Sets the LED brush before the first paint. The blink phase was reset to 0 above, so
            // a blinking state first shows its colour.
            RefreshLed();
            // Called directly on the UI thread, so the labels and the Accuracy item are correct
            // before the first device update arrives.
            UpdateView(this, EventArgs.Empty);
            // Started last, so the first tick finds the brush, the labels and the subscriptions
            // already in place.
            this.timer.Start();
        }

        /// <summary>
        /// Event handler when history is updated.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void HistoryChanged(object sender, EventArgs e)
        {
            // The alarm-history event may be raised on a non-UI thread. In that case the call is
            // queued to the UI thread with the same arguments, and this call returns without
            // touching the labels.
            if(this.labelNbActiveAlarms.InvokeRequired)
            {
                this.BeginInvoke(this.dHistoryChanged, sender, e);
                return;
            }
            // Re-read through mib.Model on every event rather than cached, and checked for null
            // before use.
            IAlarmHistory history = mib.Model.AlarmHistory;
            if (history == null)
            {
                AddDebugLog("history == null", Environment.StackTrace);
                return;
            }
            // Both counts are refreshed together from the same history object.
            this.labelNbActiveAlarms.Text =
                    history.NbActiveAlarms.ToString(CultureInfo.InvariantCulture);
            this.labelNbAlarmLog.Text =
                    history.NbAlarmEventInLog.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// refreshes state of LED.
        /// </summary>
        protected void RefreshLed()
        {
            // Lost communication overrides every device LED state: the LED turns white and the
            // blink phase is left as it is.
            if (!mib.IsCommunicationOK())
            {
                actualBrushOfLed = whiteBrush;
                return;
            }
            // Reads the LED state for index 0 from the model.
            eLedState ledState = mib.Model.GetLedState(0);
            switch(ledState)
            {
                // Blinking states alternate on each one-second tick. For example, with the phase
                // at 0, MajorAlarm paints green-yellow and sets the phase to 1; the next tick
                // paints black and sets it back to 0. The phase is shared by all blinking states,
                // so a change of state continues from the current phase.
                case eLedState.MajorAlarm:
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
                // Minor alarm blinks orange and black.
                case eLedState.MinorAlarm:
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
                // Steady black. The phase is not touched here.
                case eLedState.Off:
                    actualBrushOfLed = blackBrush;
                    break;
                // Critical alarm blinks red and black.
                case eLedState.CriticalAlarm:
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
                // Starting never goes dark: it alternates red and green-yellow.
                case eLedState.Starting:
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
                // The remaining named states are steady colours and leave the phase unchanged.
                case eLedState.OK:
                    actualBrushOfLed = greenYellowBrush;
                    break;
                case eLedState.WarningAlarm:
                    actualBrushOfLed = orangeBrush;
                    break;
                case eLedState.CriticalState:
                    actualBrushOfLed = redBrush;
                    break;
                // Any value not listed above shows white, the same as lost communication.
                default:
                    actualBrushOfLed = whiteBrush;
                    break;
            };
        }

        /// <summary>
        /// Updates the view.
        /// </summary>
        protected void UpdateView(object sender, EventArgs e)
        {
            // Same marshalling as HistoryChanged. Only the UI-thread call does any work.
            if (InvokeRequired)
            {
                this.BeginInvoke(this.dUpdateView, sender, e);
                return;
            }
            // The state is read once and used for both the Accuracy item and the label, so the two
            // always agree.
            eOperationalState opState = mib.GetMibOperationalState();
            // Accuracy can only be opened while the device reports Ok; every other state disables
            // the item.
            if (opState == eOperationalState.Ok)
            {
                this.accuracyToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.accuracyToolStripMenuItem.Enabled = false;
            }

            // Maps each operational state to its label text; any unlisted value shows "-".
            switch (opState)
            {
                case eOperationalState.Alarm:
                    this.labelOperationalState.Text = "Alarm";
                    break;
                case eOperationalState.Dead:
                    this.labelOperationalState.Text = "Dead";
                    break;
                case eOperationalState.Degraded:
                    this.labelOperationalState.Text = "Degraded";
                    break;
                case eOperationalState.Download:
                    this.labelOperationalState.Text = "Downloading";
                    break;
                case eOperationalState.Empty:
                    this.labelOperationalState.Text = "Empty";
                    break;
                case eOperationalState.Extracted:
                    this.labelOperationalState.Text = "Extracted";
                    break;
                case eOperationalState.Init:
                    this.labelOperationalState.Text = "Init";
                    break;
                case eOperationalState.Ok:
                    this.labelOperationalState.Text = "OK";
                    break;
                case eOperationalState.Standby:
                    this.labelOperationalState.Text = "Standby";
                    break;
                case eOperationalState.TestError:
                    this.labelOperationalState.Text = "Test Error";
                    break;
                default:
                    this.labelOperationalState.Text = "-";
                    break;
            };

            // In GPS mode the clock-state label is hidden and the DAC, ADC and frequency windows
            // cannot be opened, so the update stops here.
            if (mib.UserMode == eUserMode.Gps)
            {
                return;
            }

            // The clock-state text depends on the pair of cesium state and modulation mode.
            eCesiumState csState = mib.GetMibCesiumState();
            eModulationMode modMode = mib.GetMibModulationMode();

            // Each text needs an exact pair, e.g. ScanRF with LockedTuning gives "All Lock Loops
            // Closed". ScanRF with NoMod matches no branch and shows "-".
            if (csState == eCesiumState.CsOvenStabilization && modMode == eModulationMode.NoMod)
            {
                this.labelClockState.Text = "OCXO Warm-Up";
            }
            else if (csState == eCesiumState.WaitInit && modMode == eModulationMode.NoMod)
            {
                this.labelClockState.Text = "Ion Pump Start";
            }
            else if (csState == eCesiumState.Init && modMode == eModulationMode.NoMod)
            {
                this.labelClockState.Text = "Hot Wire Start";
            }
            else if (csState == eCesiumState.WaitScanRF && modMode == eModulationMode.NoMod)
            {
                this.labelClockState.Text = "Cs Oven Warm-Up";
            }
            else if (csState == eCesiumState.HtmeInit && modMode == eModulationMode.NoMod)
            {
                this.labelClockState.Text = "C-Field ON, ME Ramp-Up";
            }
            else if (csState == eCesiumState.ScanRF && modMode == eModulationMode.OcxoCoarseTuning)
            {
                this.labelClockState.Text = "OCXO Coarse Tuning (Rabi mF=0)";
            }
            else if (csState == eCesiumState.ScanRF && modMode == eModulationMode.CFieldCoarseTuning)
            {
                this.labelClockState.Text = "C-Field Coarse Tuning (Rabi mF=+1)";
            }
            else if (csState == eCesiumState.ScanRF && modMode == eModulationMode.OcxoFineTuning)
            {
                this.labelClockState.Text = "OCXO Fine Tuning (Ramsey mF=0)";
            }
            else if (csState == eCesiumState.ScanRF && modMode == eModulationMode.LockedTuning)
            {
                this.labelClockState.Text = "All Lock Loops Closed";
            }
            else if(csState == eCesiumState.IonPumpOnly && modMode == eModulationMode.NoMod)
            {
                this.labelClockState.Text = "Only Ion Pump ON";
            }
            else
            {
                this.labelClockState.Text = "-";
            }
            // Only the Frequencies, DAC and ADC windows are pushed an update. Each lookup returns
            // null when that window is not open, or the as-cast gives null when it is not an
            // AdvForm, and the window is then skipped.
            AdvForm form;
            form = GetListWindow().GetForm(eWindowCesiumKey.FREQUENCIES_KEY.GetHashCode()) as AdvForm;
            if (form != null)
            {
                form.UpdateWindow();
            }
            form = GetListWindow().GetForm(eWindowCesiumKey.DAC_KEY.GetHashCode()) as AdvForm;
            if (form != null)
            {
                form.UpdateWindow();
            }
            form = GetListWindow().GetForm(eWindowCesiumKey.ADC_KEY.GetHashCode()) as AdvForm;
            if (form != null)
            {
                form.UpdateWindow();
            }
        }

        /// <summary>
        /// Event handler for Closed event.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        private void OnClosed(object sender, FormClosedEventArgs e)
        {
            // Tells the parent this plug-in window is gone. Without a parent it only logs the call
            // stack.
            if (parent != null)
            {
                parent.PluginClosed(this);
                return;
            }
            AddDebugLog("parent == null", Environment.StackTrace);
        }

        /// <summary>
        /// Event handler for Closing event.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Stopped first, so no tick runs RefreshLed or invalidates the panel while the form is
            // being torn down.
            this.timer.Stop();

            if (mib != null)
            {
                // A new delegate with the same target and method removes the one added in OnLoad,
                // because delegates compare equal by target and method.
                mib.Model.AlarmHistory.HistoryChanged -= new HistoryChangedEventHandler(HistoryChanged);
                mib.RemoveUpdateViewEventHandler(UpdateView);
            }

            // Closes every child window opened from this form, so none outlives it.
            GetListWindow().CloseAllWindow();
        }

        /// <summary>
        /// Event handler when Auxiliary output menu is pressed.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnAuxiliaryOutput(object sender, EventArgs e)
        {
            // Single-instance pattern used by every window handler below: look up the key, create
            // and register the window only if none is stored, then bring it forward and show it.
            int index = eWindowCesiumKey.AUXILIARY_OUTPUT_KEY.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new AuxiliaryOutputDetails("Auxiliary Output Details", mib);
                GetListWindow().AddForm(form, index);
            }
            // On a window that is already open, this raises it above other windows instead of
            // opening a second copy.
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler when equipment name menu is pressed.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnEquipmentName(object sender, EventArgs e)
        {
            int index = eWindowCesiumKey.EQUIPMENT_NAME_KEY.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new EquipmentNameDetails("Equipment Name", mib);
                GetListWindow().AddForm(form, index);
            }

            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler when restart with warm start menu is pressed.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnRestartWarm(object sender, EventArgs e)
        {
            // The dialog offers only Yes and No, so any answer other than No continues to the
            // restart.
            if (ShowMessageBox("Are you sure to restart the equipment ?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }
            
            // The restart call runs on the UI thread, so the wait cursor stays up until it
            // returns.
            Cursor.Current = Cursors.WaitCursor;
            // Normal restart. The result carries an error flag and a message to show.
            CmdResult result = mib.Restart(false);
            if (result.HasError())
            {
                // Reset before the message box, so the error box is not shown under a wait cursor.
                Cursor.Current = Cursors.Default;
                ShowMessageBox(result.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached on both paths, so the cursor is always restored, whether or not there was an
            // error.
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Event handler when restart with quick start menu is pressed.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnRestartQuick(object sender, EventArgs e)
        {
            // Same confirmation as the normal restart.
            if (ShowMessageBox("Are you sure to restart the equipment ?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // Only reachable when the firmware check in OnLoad made Quick visible.
            CmdResult result = mib.QuickRestart();
            if (result.HasError())
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(result.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Event handler when Dac menu is pressed.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnDac(object sender, EventArgs e)
        {
            // Refuses in GPS mode even though OnLoad already hides this item there.
            if (mib.UserMode == eUserMode.Gps)
            {
                return;
            }
            int index = eWindowCesiumKey.DAC_KEY.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new DacDetails("DAC Details", mib);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler when DdsProfile menu is pressed.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnDdsProfile(object sender, EventArgs e)
        {
            // Acts only in Development mode. In other modes where the item is visible, clicking it
            // does nothing.
            if (mib.UserMode != eUserMode.Development)
            {
                return;
            }
            int index = eWindowCesiumKey.DDS_PROFILE_KEY.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new DdsProfileDetails("DDS Profile Details", mib);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler when Pid menu is pressed.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnPid(object sender, EventArgs e)
        {
            // Same Development-only rule as DDS Profile.
            if (mib.UserMode != eUserMode.Development)
            {
                return;
            }
            int index = eWindowCesiumKey.PID_KEY.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new PidDetails("PID Details", mib);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler when the alarms menu is pressed.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnAlarmsAndEvents(object sender, EventArgs e)
        {
            // Alarms and Events is opened by the parent. Without a parent the handler only logs.
            if (parent != null)
            {
                parent.OpenAlarmEventPlugIn();
                return;
            }
            AddDebugLog("parent == null", Environment.StackTrace);
        }

        /// <summary>
        /// Event handler when the inventory menu is pressed.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnInventory(object sender, EventArgs e)
        {
            // Inventory is also opened by the parent rather than stored in this form's list
            // window.
            if (parent != null)
            {
                parent.OpenInventoryPlugIn();
                return;
            }
            AddDebugLog("parent == null", Environment.StackTrace);
        }

        /// <summary>
        /// Event handler when Frequencies menu is pressed.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnFrequencies(object sender, EventArgs e)
        {
            // GPS guard, matching the hidden Frequencies item in that mode.
            if (mib.UserMode == eUserMode.Gps)
            {
                return;
            }
            int index = eWindowCesiumKey.FREQUENCIES_KEY.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new FrequenciesDetails("Frequencies Details", mib);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler when Adc menu is pressed.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnAdc(object sender, EventArgs e)
        {
            // GPS guard, matching the hidden ADC item in that mode.
            if (mib.UserMode == eUserMode.Gps)
            {
                return;
            }
            int index = eWindowCesiumKey.ADC_KEY.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new AdcDetails("ADC Details", mib);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler when monitoring menu is pressed.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnMonitoring(object sender, EventArgs e)
        {
            // GPS guard. The monitoring window is an OptionsForm built from the mib.
            if (mib.UserMode == eUserMode.Gps)
            {
                return;
            }
            int index = eWindowCesiumKey.MONITORING_KEY.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new OptionsForm(mib);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler when set inventory menu is pressed.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnSetInventory(object sender, EventArgs e)
        {
            // Development-only, like DDS Profile and PID.
            if (mib.UserMode != eUserMode.Development)
            {
                return;
            }
            int index = eWindowCesiumKey.SET_INVENTORY_KEY.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new InventorySetDetails(mib);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler to draw alarms panel without the flickering.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        private void OnPaintAlarms(object sender, PaintEventArgs e)
        {
            // Runs whenever panelAlarms repaints, including after every timer tick invalidates it.
            Graphics g = e.Graphics;
            DrawLedState(g);
        }

        /// <summary>
        /// Draws the LED in the panel.
        /// </summary>
        /// <param name="dc">the device context</param>
        protected void DrawLedState(Graphics dc)
        {
            // Fill first, then outline, so the black edge is drawn over the fill's border.
            dc.FillEllipse(actualBrushOfLed, rectOfLed);
            dc.DrawEllipse(thinBlackPen, rectOfLed);
        }

        /// <summary>
        /// Event called at each interval.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        private void OnTimer(object sender, EventArgs e)
        {
            // Computes the next brush first, then invalidates the panel, so the repaint that
            // follows draws the new colour.
            RefreshLed();
            this.panelAlarms.Invalidate();
        }

        /// <summary>
        /// Event handler when Dac1 chart is clicked.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnGraphDAC1(object sender, EventArgs e)
        {
            if (mib.UserMode == eUserMode.Gps)
            {
                return;
            }
            // Chart windows get the inherited debugLog as well as the mib. The same
            // single-instance pattern is used for each chart key below.
            int index = eWindowCesiumKey.CHART_DAC1.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new ChartDac1(mib, debugLog);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler when Dac2 chart is clicked.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnGraphDAC2(object sender, EventArgs e)
        {
            if (mib.UserMode == eUserMode.Gps)
            {
                return;
            }
            // Oven temperature chart, under the same GPS guard and single-instance rule.
            int index = eWindowCesiumKey.CHART_DAC2.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new ChartDac2(mib, debugLog);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler when Dac3 chart is clicked.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnGraphDAC3(object sender, EventArgs e)
        {
            if (mib.UserMode == eUserMode.Gps)
            {
                return;
            }
            // ME high-voltage chart, same pattern.
            int index = eWindowCesiumKey.CHART_DAC3.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new ChartDac3(mib, debugLog);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler when Freq1 chart is clicked.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnGraphFreq1(object sender, EventArgs e)
        {
            if (mib.UserMode == eUserMode.Gps)
            {
                return;
            }
            // Low + High frequency chart, same pattern.
            int index = eWindowCesiumKey.CHART_FREQ1.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new ChartFreq1(mib, debugLog);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler when Freq2 chart is clicked.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnGraphFreq2(object sender, EventArgs e)
        {
            if (mib.UserMode == eUserMode.Gps)
            {
                return;
            }
            // Frequency differences chart, same pattern.
            int index = eWindowCesiumKey.CHART_FREQ2.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new ChartFreq2(mib, debugLog);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler when Adc1 chart is clicked.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnGraphADC1(object sender, EventArgs e)
        {
            if (mib.UserMode == eUserMode.Gps)
            {
                return;
            }
            // Oven Temp 1 + 2 chart, same pattern.
            int index = eWindowCesiumKey.CHART_ADC1.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new ChartAdc1(mib, debugLog);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler when Adc2 chart is clicked.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnGraphADC2(object sender, EventArgs e)
        {
            if (mib.UserMode == eUserMode.Gps)
            {
                return;
            }
            // Reached only through a menu item that OnLoad hides in every mode.
            int index = eWindowCesiumKey.CHART_ADC2.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new ChartAdc2(mib, debugLog);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler when Adc3 chart is clicked.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnGraphADC3(object sender, EventArgs e)
        {
            if (mib.UserMode == eUserMode.Gps)
            {
                return;
            }
            // Oven heating + OCXO heater chart, same pattern.
            int index = eWindowCesiumKey.CHART_ADC3.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new ChartAdc3(mib, debugLog);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler when Adc4 chart is clicked.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnGraphADC4(object sender, EventArgs e)
        {
            if (mib.UserMode == eUserMode.Gps)
            {
                return;
            }
            // C Field + Vtune OCXO chart, same pattern.
            int index = eWindowCesiumKey.CHART_ADC4.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new ChartAdc4(mib, debugLog);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler when Adc5 chart is clicked.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnGraphADC5(object sender, EventArgs e)
        {
            if (mib.UserMode == eUserMode.Gps)
            {
                return;
            }
            // Ion pump chart, same pattern.
            int index = eWindowCesiumKey.CHART_ADC5.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new ChartAdc5(mib, debugLog);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler for Constant Configuration menu.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnConstantConfiguration(object sender, EventArgs e)
        {
            // Development-only.
            if (mib.UserMode != eUserMode.Development)
            {
                return;
            }
            int index = eWindowCesiumKey.CONSTANT_CONFIG_KEY.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                // The window is built from what mib.GetConstants() returns at first open. Later
                // clicks reuse that window and do not call GetConstants again.
                form = new ConstantConfigForm(mib.GetConstants());
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler for Accuracy menu.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        protected void OnAccuracy(object sender, EventArgs e)
        {
            // No user-mode check here. UpdateView disables the menu item whenever the operational
            // state is not Ok.
            int index = eWindowCesiumKey.ACCURACY_KEY.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new AccuracyDetails("Accuracy Details", mib);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Handler for clicking standby menu.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        private void OnStandby(object sender, EventArgs e)
        {
            // Same confirm, wait-cursor and error-box sequence as the restart handlers.
            if (ShowMessageBox("Are you sure to enable standby mode ?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // Standby is sent synchronously on the UI thread.
            CmdResult result = mib.SendStandby();
            if (result.HasError())
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(result.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Handler for clicking load contant file menu.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        private void OnLoadConstantFile(object sender, EventArgs e)
        {
            // open file dialog
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                // The dialog starts in the constant-preferences folder with the default file name
                // filled in, and allows only one existing .bin file to be picked.
                fileDialog.DefaultExt = "bin";
                fileDialog.CheckFileExists = true;
                fileDialog.CheckPathExists = true;
                fileDialog.Multiselect = false;
                fileDialog.RestoreDirectory = true;
                // The starting folder comes from ConstantPrefs.
                fileDialog.InitialDirectory = ConstantPrefs.GetPrefsFilePath();
                fileDialog.FileName = "ConstantsPrefs.bin";
                fileDialog.Filter = "bin files (*.bin)|*.bin";
                fileDialog.FilterIndex = 0;

                DialogResult result = fileDialog.ShowDialog();

                // Only Cancel leaves here; any other dialog result goes on to read the chosen
                // file.
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                // A false return from the read shows a generic error box; there is no other
                // feedback on success.
                if (mib.ReadConstantConfigFile(fileDialog.FileName) == false)
                {
                    ShowMessageBox("An error occured when reading constant config file !",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Event handler for Backup - Restore menu.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        private void OnBackupRestore(object sender, EventArgs e)
        {
            int index = eWindowCesiumKey.BACKUP_RESTORE_KEY.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new BackupRestoreDetails(mib, debugLog);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Event handler for Run script menu.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        private void OnRunScript(object sender, EventArgs e)
        {
            // open file dialog
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                // Script picker allowing one existing .txt file; the starting folder is restored
                // after the dialog closes.
                fileDialog.RestoreDirectory = true;
                fileDialog.CheckFileExists = true;
                fileDialog.CheckPathExists = true;
                fileDialog.Multiselect = false;
                fileDialog.DefaultExt = "txt";
                fileDialog.FileName = "Script.txt";
                fileDialog.Filter = "Script files (*.txt)|*.txt";
                fileDialog.FilterIndex = 0;

                DialogResult result = fileDialog.ShowDialog();

                // Anything but OK, including Cancel, ends the handler without running a script.
                if (result != DialogResult.OK)
                {
                    return;
                }
                // Called inside the using block, while the dialog is still alive, with the chosen
                // path.
                RunScriptWithFile(fileDialog.FileName);
            }
        }

        /// <summary>
        /// Runs script from selected file.
        /// </summary>
        /// <param name="filePath">the file path</param>
        private void RunScriptWithFile(string filePath)
        {
            int errorLine;
            eScriptError error;
            // A new script runner is created for every run and uses the mib's communication
            // object.
            IScriptAPI scriptApi = new ScriptAPI(mib.GetComm(), debugLog);
            // Loading and validation happen before anything is sent. Each load error code maps to
            // its own message, and anything unlisted shows "Unknown error !".
            if (!scriptApi.LoadScript(filePath, out error, out errorLine))
            {
                string message;
                switch (error)
                {
                    case eScriptError.CANNOT_OPEN_FILE:
                        message = "Cannot open script !";
                        break;
                    
                    case eScriptError.CMD_MISSING:
                        message = "Cmd is missing !";
                        break;
                    
                    case eScriptError.INVALID_PARAMETER:
                        message = "Invalid parameter !";
                        break;
                    
                    case eScriptError.INVALID_SCRIPT:
                        message = "Invalid script !";
                        break;
                    
                    case eScriptError.PARAMETER_MISSING:
                        message = "Parameter missing !";
                        break;
                    
                    case eScriptError.UNKNOWN_CMD:
                        message = "Unknown command !";
                        break;
                    
                    default:
                        message = "Unknown error !";
                        break;
                };
                // Load errors end the run here; the finished handler is never attached in this
                // case.
                ShowMessageBox(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Attached before Run, so a finish raised during Run is not missed. ScriptFinished
            // detaches itself when it fires.
            scriptApi.ScriptFinished += ScriptFinished;
            // A false return from Run only shows an error box.
            if (!scriptApi.Run())
            {
                ShowMessageBox("Error when running script !",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Event handler when script finished.
        /// </summary>
        /// <param name="sender">the script api</param>
        /// <param name="e">the script event args</param>
        private void ScriptFinished(object sender, ScriptEventArgs e)
        {
            // detach event
            (sender as IScriptAPI).ScriptFinished -= ScriptFinished;
            // The finish message covers more codes than the load errors, e.g. COMM_ERROR gives
            // "Comm error" and NO_ERROR gives "Script Executed".
            string message = string.Empty;
            switch (e.Error)
            {
                case eScriptError.CANNOT_OPEN_FILE:
                    message = "Cannot open file";
                    break;
                case eScriptError.CMD_MISSING:
                    message = "Command missing";
                    break;
                case eScriptError.COMM_ERROR:
                    message = "Comm error";
                    break;
                case eScriptError.FAILED:
                    message = "Script execution failed";
                    break;
                case eScriptError.INVALID_PARAMETER:
                    message = "Invalid parameter";
                    break;
                case eScriptError.INVALID_SCRIPT:
                    message = "Invalid script";
                    break;
                case eScriptError.NO_ERROR:
                    message = "Script Executed";
                    break;
                case eScriptError.PARAMETER_MISSING:
                    message = "Parameter missing";
                    break;
                case eScriptError.UNKNOWN_CMD:
                    message = "Unknown command";
                    break;
                default:
                    message = "Unknown error";
                    break;
            };
            // Every outcome, success or failure, is shown with the Information icon.
            ShowMessageBox(message, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Event handler for open script editor menu.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        private void OnScriptEditor(object sender, EventArgs e)
        {
            // Script editor window, reused once open and built on the mib's communication object
            // and the debug log.
            int index = eWindowCesiumKey.SCRIPT_EDITOR_KEY.GetHashCode();
            Form form = GetListWindow().GetForm(index);
            if (form == null)
            {
                form = new ScriptEditor(mib.GetComm(), debugLog);
                GetListWindow().AddForm(form, index);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary> 
        // <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container owns the timer, which was created with this container, so disposing it
            // also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the form's controls and its own resources.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Designer

        /// <summary>
        /// Initialize all components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.auxiliaryOutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.equipmentNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.warmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quickToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standbyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accuracyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.dACToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dDSProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setInventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupRestoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.monitoringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.constantConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadConstantFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmsAndEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.frequenciesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aDCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.graphPreampOCXOCtrlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dACToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preampOCXOCtrlVoltageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ovenTempToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mEHighVoltageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frequenciesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lowHighToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.differencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aDCToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ovenTempsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clockTemp123And4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ovenHeatingOCXOHeaterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ionPumpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scriptsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.ngGroup2 = new NGGroup();
            this.ngGroupClockState = new NGGroup();
            this.labelClockState = new System.Windows.Forms.Label();
            this.labelOperationalState = new System.Windows.Forms.Label();
            this.labelNbAlarmLog = new System.Windows.Forms.Label();
            this.panelAlarms = new System.Windows.Forms.Panel();
            this.labelNbActiveAlarms = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.ngGroup5 = new NGGroup();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.editorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.panelAlarms.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.scriptsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(564, 24);
            this.menuStrip1.TabIndex = 50;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.auxiliaryOutputToolStripMenuItem,
            this.equipmentNameToolStripMenuItem,
            this.restartToolStripMenuItem,
            this.standbyToolStripMenuItem,
            this.accuracyToolStripMenuItem,
            this.toolStripMenuItem2,
            this.dACToolStripMenuItem1,
            this.dDSProfileToolStripMenuItem,
            this.pIDToolStripMenuItem,
            this.setInventoryToolStripMenuItem,
            this.backupRestoreToolStripMenuItem,
            this.toolStripMenuItem3,
            this.monitoringToolStripMenuItem,
            this.toolStripMenuItem5,
            this.constantConfigurationToolStripMenuItem,
            this.loadConstantFileToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
            this.fileToolStripMenuItem.Text = "Configuration";
            // 
            // auxiliaryOutputToolStripMenuItem
            // 
            this.auxiliaryOutputToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.auxiliaryOutputToolStripMenuItem.Name = "auxiliaryOutputToolStripMenuItem";
            this.auxiliaryOutputToolStripMenuItem.ShowShortcutKeys = false;
            this.auxiliaryOutputToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.auxiliaryOutputToolStripMenuItem.Text = "Auxiliary Output...";
            this.auxiliaryOutputToolStripMenuItem.Click += new System.EventHandler(OnAuxiliaryOutput);
            // 
            // equipmentNameToolStripMenuItem
            // 
            this.equipmentNameToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.equipmentNameToolStripMenuItem.Name = "equipmentNameToolStripMenuItem";
            this.equipmentNameToolStripMenuItem.ShowShortcutKeys = false;
            this.equipmentNameToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.equipmentNameToolStripMenuItem.Text = "Set Equipment Name...";
            this.equipmentNameToolStripMenuItem.Click += new System.EventHandler(OnEquipmentName);
            // 
            // restartToolStripMenuItem
            // 
            this.restartToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.restartToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.warmToolStripMenuItem,
            this.quickToolStripMenuItem});
            this.restartToolStripMenuItem.Name = "restartToolStripMenuItem";
            this.restartToolStripMenuItem.ShowShortcutKeys = false;
            this.restartToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.restartToolStripMenuItem.Text = "Restart";
            // 
            // warmToolStripMenuItem
            // 
            this.warmToolStripMenuItem.Name = "warmToolStripMenuItem";
            this.warmToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.warmToolStripMenuItem.Text = "Normal";
            this.warmToolStripMenuItem.Click += new System.EventHandler(OnRestartWarm);
            // 
            // quickToolStripMenuItem
            // 
            this.quickToolStripMenuItem.Name = "quickToolStripMenuItem";
            this.quickToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.quickToolStripMenuItem.Text = "Quick";
            this.quickToolStripMenuItem.Click += new System.EventHandler(OnRestartQuick);
            // 
            // standbyToolStripMenuItem
            // 
            this.standbyToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.standbyToolStripMenuItem.Name = "standbyToolStripMenuItem";
            this.standbyToolStripMenuItem.ShowShortcutKeys = false;
            this.standbyToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.standbyToolStripMenuItem.Text = "Standby";
            this.standbyToolStripMenuItem.Click += new System.EventHandler(OnStandby);
            // 
            // accuracyToolStripMenuItem
            // 
            this.accuracyToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.accuracyToolStripMenuItem.Name = "accuracyToolStripMenuItem";
            this.accuracyToolStripMenuItem.ShowShortcutKeys = false;
            this.accuracyToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.accuracyToolStripMenuItem.Text = "Accuracy...";
            this.accuracyToolStripMenuItem.Click += new System.EventHandler(OnAccuracy);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(188, 6);
            // 
            // dACToolStripMenuItem1
            // 
            this.dACToolStripMenuItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.dACToolStripMenuItem1.Name = "dACToolStripMenuItem1";
            this.dACToolStripMenuItem1.ShowShortcutKeys = false;
            this.dACToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
            this.dACToolStripMenuItem1.Text = "DAC...";
            this.dACToolStripMenuItem1.Click += new System.EventHandler(this.OnDac);
            // 
            // dDSProfileToolStripMenuItem
            // 
            this.dDSProfileToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.dDSProfileToolStripMenuItem.Name = "dDSProfileToolStripMenuItem";
            this.dDSProfileToolStripMenuItem.ShowShortcutKeys = false;
            this.dDSProfileToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.dDSProfileToolStripMenuItem.Text = "DDS Profile...";
            this.dDSProfileToolStripMenuItem.Click += new System.EventHandler(this.OnDdsProfile);
            // 
            // pIDToolStripMenuItem
            // 
            this.pIDToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.pIDToolStripMenuItem.Name = "pIDToolStripMenuItem";
            this.pIDToolStripMenuItem.ShowShortcutKeys = false;
            this.pIDToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.pIDToolStripMenuItem.Text = "PID...";
            this.pIDToolStripMenuItem.Click += new System.EventHandler(this.OnPid);
            // 
            // setInventoryToolStripMenuItem
            // 
            this.setInventoryToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.setInventoryToolStripMenuItem.Name = "setInventoryToolStripMenuItem";
            this.setInventoryToolStripMenuItem.ShowShortcutKeys = false;
            this.setInventoryToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.setInventoryToolStripMenuItem.Text = "Set Inventory...";
            this.setInventoryToolStripMenuItem.Click += new System.EventHandler(this.OnSetInventory);
            // 
            // backupRestoreToolStripMenuItem
            // 
            this.backupRestoreToolStripMenuItem.Name = "backupRestoreToolStripMenuItem";
            this.backupRestoreToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.backupRestoreToolStripMenuItem.Text = "Backup - Restore...";
            this.backupRestoreToolStripMenuItem.Click += new System.EventHandler(this.OnBackupRestore);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(188, 6);
            // 
            // monitoringToolStripMenuItem
            // 
            this.monitoringToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.monitoringToolStripMenuItem.Name = "monitoringToolStripMenuItem";
            this.monitoringToolStripMenuItem.ShowShortcutKeys = false;
            this.monitoringToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.monitoringToolStripMenuItem.Text = "Monitoring...";
            this.monitoringToolStripMenuItem.Click += new System.EventHandler(OnMonitoring);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(188, 6);
            // 
            // constantConfigurationToolStripMenuItem
            // 
            this.constantConfigurationToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.constantConfigurationToolStripMenuItem.Name = "constantConfigurationToolStripMenuItem";
            this.constantConfigurationToolStripMenuItem.ShowShortcutKeys = false;
            this.constantConfigurationToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.constantConfigurationToolStripMenuItem.Text = "Constant Configuration...";
            this.constantConfigurationToolStripMenuItem.Click += new System.EventHandler(this.OnConstantConfiguration);
            // 
            // loadConstantFileToolStripMenuItem
            // 
            this.loadConstantFileToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.loadConstantFileToolStripMenuItem.Name = "loadConstantFileToolStripMenuItem";
            this.loadConstantFileToolStripMenuItem.ShowShortcutKeys = false;
            this.loadConstantFileToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.loadConstantFileToolStripMenuItem.Text = "Load Constant file...";
            this.loadConstantFileToolStripMenuItem.Click += new System.EventHandler(this.OnLoadConstantFile);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alarmsAndEventsToolStripMenuItem,
            this.inventoryToolStripMenuItem,
            this.toolStripMenuItem1,
            this.frequenciesToolStripMenuItem,
            this.aDCToolStripMenuItem,
            this.toolStripMenuItem4,
            this.graphPreampOCXOCtrlToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolToolStripMenuItem.Text = "Views";
            // 
            // alarmsAndEventsToolStripMenuItem
            // 
            this.alarmsAndEventsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.alarmsAndEventsToolStripMenuItem.Name = "alarmsAndEventsToolStripMenuItem";
            this.alarmsAndEventsToolStripMenuItem.ShowShortcutKeys = false;
            this.alarmsAndEventsToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.alarmsAndEventsToolStripMenuItem.Text = "Alarms and Events...";
            this.alarmsAndEventsToolStripMenuItem.Click += new System.EventHandler(this.OnAlarmsAndEvents);
            // 
            // inventoryToolStripMenuItem
            // 
            this.inventoryToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.inventoryToolStripMenuItem.Name = "inventoryToolStripMenuItem";
            this.inventoryToolStripMenuItem.ShowShortcutKeys = false;
            this.inventoryToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.inventoryToolStripMenuItem.Text = "Inventory...";
            this.inventoryToolStripMenuItem.Click += new System.EventHandler(this.OnInventory);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(165, 6);
            // 
            // frequenciesToolStripMenuItem
            // 
            this.frequenciesToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.frequenciesToolStripMenuItem.Name = "frequenciesToolStripMenuItem";
            this.frequenciesToolStripMenuItem.ShowShortcutKeys = false;
            this.frequenciesToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.frequenciesToolStripMenuItem.Text = "Frequencies...";
            this.frequenciesToolStripMenuItem.Click += new System.EventHandler(this.OnFrequencies);
            // 
            // aDCToolStripMenuItem
            // 
            this.aDCToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.aDCToolStripMenuItem.Name = "aDCToolStripMenuItem";
            this.aDCToolStripMenuItem.ShowShortcutKeys = false;
            this.aDCToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.aDCToolStripMenuItem.Text = "ADC...";
            this.aDCToolStripMenuItem.Click += new System.EventHandler(this.OnAdc);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(165, 6);
            // 
            // graphPreampOCXOCtrlToolStripMenuItem
            // 
            this.graphPreampOCXOCtrlToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.graphPreampOCXOCtrlToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dACToolStripMenuItem,
            this.frequenciesToolStripMenuItem1,
            this.aDCToolStripMenuItem1});
            this.graphPreampOCXOCtrlToolStripMenuItem.Name = "graphPreampOCXOCtrlToolStripMenuItem";
            this.graphPreampOCXOCtrlToolStripMenuItem.ShowShortcutKeys = false;
            this.graphPreampOCXOCtrlToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.graphPreampOCXOCtrlToolStripMenuItem.Text = "Graph";
            // 
            // dACToolStripMenuItem
            // 
            this.dACToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.preampOCXOCtrlVoltageToolStripMenuItem,
            this.ovenTempToolStripMenuItem,
            this.mEHighVoltageToolStripMenuItem});
            this.dACToolStripMenuItem.Name = "dACToolStripMenuItem";
            this.dACToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.dACToolStripMenuItem.Text = "DAC";
            // 
            // preampOCXOCtrlVoltageToolStripMenuItem
            // 
            this.preampOCXOCtrlVoltageToolStripMenuItem.Name = "preampOCXOCtrlVoltageToolStripMenuItem";
            this.preampOCXOCtrlVoltageToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.preampOCXOCtrlVoltageToolStripMenuItem.Text = "Preamp + OCXO Ctrl Voltage + C-Field";
            this.preampOCXOCtrlVoltageToolStripMenuItem.Click += new System.EventHandler(this.OnGraphDAC1);
            // 
            // ovenTempToolStripMenuItem
            // 
            this.ovenTempToolStripMenuItem.Name = "ovenTempToolStripMenuItem";
            this.ovenTempToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.ovenTempToolStripMenuItem.Text = "Oven Temp";
            this.ovenTempToolStripMenuItem.Click += new System.EventHandler(this.OnGraphDAC2);
            // 
            // mEHighVoltageToolStripMenuItem
            // 
            this.mEHighVoltageToolStripMenuItem.Name = "mEHighVoltageToolStripMenuItem";
            this.mEHighVoltageToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.mEHighVoltageToolStripMenuItem.Text = "ME High Voltage";
            this.mEHighVoltageToolStripMenuItem.Click += new System.EventHandler(this.OnGraphDAC3);
            // 
            // frequenciesToolStripMenuItem1
            // 
            this.frequenciesToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lowHighToolStripMenuItem,
            this.differencesToolStripMenuItem});
            this.frequenciesToolStripMenuItem1.Name = "frequenciesToolStripMenuItem1";
            this.frequenciesToolStripMenuItem1.Size = new System.Drawing.Size(143, 22);
            this.frequenciesToolStripMenuItem1.Text = "Frequencies";
            // 
            // lowHighToolStripMenuItem
            // 
            this.lowHighToolStripMenuItem.Name = "lowHighToolStripMenuItem";
            this.lowHighToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.lowHighToolStripMenuItem.Text = "Low + High";
            this.lowHighToolStripMenuItem.Click += new System.EventHandler(this.OnGraphFreq1);
            // 
            // differencesToolStripMenuItem
            // 
            this.differencesToolStripMenuItem.Name = "differencesToolStripMenuItem";
            this.differencesToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.differencesToolStripMenuItem.Text = "Differences";
            this.differencesToolStripMenuItem.Click += new System.EventHandler(this.OnGraphFreq2);
            // 
            // aDCToolStripMenuItem1
            // 
            this.aDCToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ovenTempsToolStripMenuItem,
            this.clockTemp123And4ToolStripMenuItem,
            this.ovenHeatingOCXOHeaterToolStripMenuItem,
            this.cFieldToolStripMenuItem,
            this.ionPumpToolStripMenuItem});
            this.aDCToolStripMenuItem1.Name = "aDCToolStripMenuItem1";
            this.aDCToolStripMenuItem1.Size = new System.Drawing.Size(143, 22);
            this.aDCToolStripMenuItem1.Text = "ADC";
            // 
            // ovenTempsToolStripMenuItem
            // 
            this.ovenTempsToolStripMenuItem.Name = "ovenTempsToolStripMenuItem";
            this.ovenTempsToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.ovenTempsToolStripMenuItem.Text = "Oven Temp 1 + 2";
            this.ovenTempsToolStripMenuItem.Click += new System.EventHandler(this.OnGraphADC1);
            // 
            // clockTemp123And4ToolStripMenuItem
            // 
            this.clockTemp123And4ToolStripMenuItem.Name = "clockTemp123And4ToolStripMenuItem";
            this.clockTemp123And4ToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.clockTemp123And4ToolStripMenuItem.Text = "Clock Temp 1, 2, 3 and 4";
            this.clockTemp123And4ToolStripMenuItem.Click += new System.EventHandler(this.OnGraphADC2);
            // 
            // ovenHeatingOCXOHeaterToolStripMenuItem
            // 
            this.ovenHeatingOCXOHeaterToolStripMenuItem.Name = "ovenHeatingOCXOHeaterToolStripMenuItem";
            this.ovenHeatingOCXOHeaterToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.ovenHeatingOCXOHeaterToolStripMenuItem.Text = "Oven Heating + OCXO Heater";
            this.ovenHeatingOCXOHeaterToolStripMenuItem.Click += new System.EventHandler(this.OnGraphADC3);
            // 
            // cFieldToolStripMenuItem
            // 
            this.cFieldToolStripMenuItem.Name = "cFieldToolStripMenuItem";
            this.cFieldToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.cFieldToolStripMenuItem.Text = "C Field + Vtune OCXO";
            this.cFieldToolStripMenuItem.Click += new System.EventHandler(this.OnGraphADC4);
            // 
            // ionPumpToolStripMenuItem
            // 
            this.ionPumpToolStripMenuItem.Name = "ionPumpToolStripMenuItem";
            this.ionPumpToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.ionPumpToolStripMenuItem.Text = "Ion Pump";
            this.ionPumpToolStripMenuItem.Click += new System.EventHandler(this.OnGraphADC5);
            // 
            // scriptsToolStripMenuItem
            // 
            this.scriptsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runScriptToolStripMenuItem,
            this.editorToolStripMenuItem});
            this.scriptsToolStripMenuItem.Name = "scriptsToolStripMenuItem";
            this.scriptsToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.scriptsToolStripMenuItem.Text = "Scripts";
            // 
            // runScriptToolStripMenuItem
            // 
            this.runScriptToolStripMenuItem.Name = "runScriptToolStripMenuItem";
            this.runScriptToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.runScriptToolStripMenuItem.Text = "Run Script";
            this.runScriptToolStripMenuItem.Click += new System.EventHandler(this.OnRunScript);
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 149);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(564, 22);
            this.statusStrip.TabIndex = 51;
            this.statusStrip.Text = "statusStrip1";
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(118, 38);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(150, 97);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.OK;
            this.ngGroup2.TabIndex = 53;
            this.ngGroup2.Text = "Operational State";
            // 
            // ngGroupClockState
            // 
            this.ngGroupClockState.Highlight = false;
            this.ngGroupClockState.Location = new System.Drawing.Point(274, 38);
            this.ngGroupClockState.Name = "ngGroupClockState";
            this.ngGroupClockState.Size = new System.Drawing.Size(278, 97);
            this.ngGroupClockState.Small = false;
            this.ngGroupClockState.State = CYMETRA.CtrlState.OK;
            this.ngGroupClockState.TabIndex = 54;
            this.ngGroupClockState.Text = "Clock State";
            // 
            // labelClockState
            // 
            this.labelClockState.AutoSize = true;
            this.labelClockState.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.labelClockState.Location = new System.Drawing.Point(289, 86);
            this.labelClockState.Name = "labelClockState";
            this.labelClockState.Size = new System.Drawing.Size(10, 13);
            this.labelClockState.TabIndex = 57;
            this.labelClockState.Text = "-";
            // 
            // labelOperationalState
            // 
            this.labelOperationalState.AutoSize = true;
            this.labelOperationalState.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.labelOperationalState.Location = new System.Drawing.Point(135, 86);
            this.labelOperationalState.Name = "labelOperationalState";
            this.labelOperationalState.Size = new System.Drawing.Size(10, 13);
            this.labelOperationalState.TabIndex = 58;
            this.labelOperationalState.Text = "-";
            // 
            // labelNbAlarmLog
            // 
            this.labelNbAlarmLog.AutoSize = true;
            this.labelNbAlarmLog.Location = new System.Drawing.Point(65, 54);
            this.labelNbAlarmLog.Name = "labelNbAlarmLog";
            this.labelNbAlarmLog.Size = new System.Drawing.Size(13, 13);
            this.labelNbAlarmLog.TabIndex = 11;
            this.labelNbAlarmLog.Text = "0";
            // 
            // panelAlarms
            // 
            this.panelAlarms.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.panelAlarms.Controls.Add(this.labelNbAlarmLog);
            this.panelAlarms.Controls.Add(this.labelNbActiveAlarms);
            this.panelAlarms.Controls.Add(this.label15);
            this.panelAlarms.Controls.Add(this.label14);
            this.panelAlarms.Controls.Add(this.label13);
            this.panelAlarms.Location = new System.Drawing.Point(14, 60);
            this.panelAlarms.Name = "panelAlarms";
            this.panelAlarms.Size = new System.Drawing.Size(94, 73);
            this.panelAlarms.TabIndex = 60;
            this.panelAlarms.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintAlarms);
            // 
            // labelNbActiveAlarms
            // 
            this.labelNbActiveAlarms.AutoSize = true;
            this.labelNbActiveAlarms.Location = new System.Drawing.Point(65, 31);
            this.labelNbActiveAlarms.Name = "labelNbActiveAlarms";
            this.labelNbActiveAlarms.Size = new System.Drawing.Size(13, 13);
            this.labelNbActiveAlarms.TabIndex = 10;
            this.labelNbActiveAlarms.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(16, 54);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(31, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "Log :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 31);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(43, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Active :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(34, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "LED :";
            // 
            // ngGroup5
            // 
            this.ngGroup5.Highlight = false;
            this.ngGroup5.Location = new System.Drawing.Point(12, 38);
            this.ngGroup5.Name = "ngGroup5";
            this.ngGroup5.Size = new System.Drawing.Size(100, 97);
            this.ngGroup5.Small = false;
            this.ngGroup5.State = CYMETRA.CtrlState.OK;
            this.ngGroup5.TabIndex = 59;
            this.ngGroup5.Text = "Alarms";
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.OnTimer);
            // 
            // editorToolStripMenuItem
            // 
            this.editorToolStripMenuItem.Name = "editorToolStripMenuItem";
            this.editorToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.editorToolStripMenuItem.Text = "Editor...";
            this.editorToolStripMenuItem.Click += new System.EventHandler(this.OnScriptEditor);
            // 
            // LogicalCesiumForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(156, 186, 206);
            this.ClientSize = new System.Drawing.Size(564, 171);
            this.Controls.Add(this.panelAlarms);
            this.Controls.Add(this.ngGroup5);
            this.Controls.Add(this.labelOperationalState);
            this.Controls.Add(this.labelClockState);
            this.Controls.Add(this.ngGroupClockState);
            this.Controls.Add(this.ngGroup2);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "LogicalCesiumForm";
            this.Text = "Logical View of Cesium Family";
            this.Load += new System.EventHandler(OnLoad);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(OnClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelAlarms.ResumeLayout(false);
            this.panelAlarms.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container created first in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alarmsAndEventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inventoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem auxiliaryOutputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem equipmentNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restartToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem dACToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem dDSProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pIDToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem frequenciesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aDCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitoringToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setInventoryToolStripMenuItem;
        /// <summary>
        /// Given the same back colour as the menu in the constructor.
        /// </summary>
        private System.Windows.Forms.StatusStrip statusStrip;
        private NGGroup ngGroup2;
        private NGGroup ngGroupClockState;
        /// <summary>
        /// Text set by UpdateView from the cesium state and modulation mode pair; hidden in GPS
        /// mode.
        /// </summary>
        private System.Windows.Forms.Label labelClockState;
        /// <summary>
        /// Text set by UpdateView from the operational state; "-" until the first update.
        /// </summary>
        private System.Windows.Forms.Label labelOperationalState;
        /// <summary>
        /// Alarm-log count written by OnLoad and HistoryChanged.
        /// </summary>
        private System.Windows.Forms.Label labelNbAlarmLog;
        /// <summary>
        /// Paints the LED in its Paint handler. The timer invalidates it once a second.
        /// </summary>
        private System.Windows.Forms.Panel panelAlarms;
        /// <summary>
        /// Active-alarm count written by OnLoad and HistoryChanged.
        /// </summary>
        private System.Windows.Forms.Label labelNbActiveAlarms;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private NGGroup ngGroup5;
        /// <summary>
        /// One-second tick that drives the LED blink. Started at the end of OnLoad and stopped in
        /// OnClosing.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem graphPreampOCXOCtrlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dACToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preampOCXOCtrlVoltageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ovenTempToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frequenciesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem lowHighToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem differencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aDCToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ovenTempsToolStripMenuItem;
        /// <summary>
        /// Hidden in every mode by OnLoad.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem clockTemp123And4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ovenHeatingOCXOHeaterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ionPumpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem constantConfigurationToolStripMenuItem;
        /// <summary>
        /// Enabled only while the operational state is Ok.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem accuracyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standbyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mEHighVoltageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadConstantFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem warmToolStripMenuItem;
        /// <summary>
        /// Visible only when the firmware version is 1.52 or higher.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem quickToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backupRestoreToolStripMenuItem;
        /// <summary>
        /// Kept visible in the GPS, Factory and Development modes.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem scriptsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runScriptToolStripMenuItem;
        /// <summary>
        /// Shown only in Development mode; hidden in GPS and Factory.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem editorToolStripMenuItem;

        #endregion
    }
}
