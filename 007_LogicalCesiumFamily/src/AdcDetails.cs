/*
 * Shows a detail window of ADC readings from a cesium device reached through ICesiumMib, with one
 * read-only text box per eMonitorInfo ADC entry. The constructor maps each entry to its text box
 * and sets up the status strip. On load and on Refresh, the form queries the device entry by entry
 * and writes each result or "-" into its box. UpdateWindow instead copies the values already
 * cached by the MIB, switching to the UI thread when needed. The status bar lists which entries
 * the monitoring is set to track.
 */
using System;
using System.Windows.Forms;
using CYMETRA;
using System.Globalization;
using System.Text;
using System.Collections.Generic;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Summary description for AdcDetails.
    /// </summary>
    public class AdcDetails : AdvForm
    {
        #region Members
        /// <summary>
        /// Device access used for every ADC query, for reading cached ADC values and for the user
        /// mode and monitoring state.
        /// </summary>
        private ICesiumMib mib;
        /// <summary>
        /// Monitoring object taken once in the constructor and used only by UpdateStatusBar;
        /// GetAdcToRead reads mib.Monitoring again on each call.
        /// </summary>
        private IMonitor monitor;
        /// <summary>
        /// Maps each of the 15 ADC entries to the text box that shows its value; lookups throw if
        /// an entry is missing, so any new ADC box must be added here.
        /// </summary>
        private Dictionary<eMonitorInfo, TextBox> dicoText;
        /// <summary>
        /// Keys of dicoText copied into a list, in the dictionary's enumeration order, so that
        /// UpdateWindow can walk every displayed entry by index.
        /// </summary>
        private List<eMonitorInfo> listAdc;
        /// <summary>
        /// Delegate bound to UpdateWindow, kept so BeginInvoke can post the same method back onto
        /// the UI thread.
        /// </summary>
        private DelUpdateWindow dUpdateWindow;
        #endregion

        #region Designer Members
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        /// <summary>
        /// The four clock temperature captions, their text boxes and unit labels below are hidden
        /// in USER mode by OnLoad.
        /// </summary>
        private Label labelClockTemp1;
        private Label labelClockTemp2;
        private Label labelClockTemp3;
        private Label labelClockTemp4;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label labelUnitClkTmp1;
        private Label labelUnitClkTmp2;
        private Label labelUnitClkTmp3;
        private Label labelUnitClkTmp4;
        private TextBox textOvenTemp1;
        private TextBox textOvenTemp2;
        private TextBox textOvenHeating;
        private TextBox textCField;
        private TextBox textHotWire;
        private TextBox textSpectrometer;
        private TextBox textDeflector;
        private TextBox textIonPump;
        private TextBox textDroCtrl;
        private TextBox textOcxoHeater;
        private TextBox textClockTemp1;
        private TextBox textClockTemp2;
        private TextBox textClockTemp3;
        private TextBox textClockTemp4;
        /// <summary>
        /// Group frame around all readings; OnLoad narrows it to 275 in USER mode so it no longer
        /// spans the hidden clock column.
        /// </summary>
        private NGGroup ngGroup2;
        private Button buttonRefresh;
        private StatusStrip statusStrip;
        private TextBox textVtuneOcxo;
        private Label label11;
        private Label label12;
        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// windowText becomes the form caption and replaces the designer text set in
        /// InitializeComponent, because it is assigned after that call.
        /// </summary>
        public AdcDetails(string windowText, ICesiumMib mib)
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            Text = windowText;
            this.mib = mib;

            // Get the monitoring
            monitor = mib.Monitoring;

            // Initialize the dictionary
            dicoText = new Dictionary<eMonitorInfo, TextBox>();
            // Dictionary.Add throws on a duplicate key, so each ADC entry may appear only once
            // here.
            dicoText.Add(eMonitorInfo.AdcOvenTemp1, textOvenTemp1);
            dicoText.Add(eMonitorInfo.AdcOvenTemp2, textOvenTemp2);
            dicoText.Add(eMonitorInfo.AdcOvenHeating, textOvenHeating);
            dicoText.Add(eMonitorInfo.AdcCField, textCField);
            dicoText.Add(eMonitorInfo.AdcHotWire, textHotWire);
            dicoText.Add(eMonitorInfo.AdcSpectrometer, textSpectrometer);
            dicoText.Add(eMonitorInfo.AdcDeflector, textDeflector);
            dicoText.Add(eMonitorInfo.AdcIonPump, textIonPump);
            dicoText.Add(eMonitorInfo.AdcDroCtrlVoltage, textDroCtrl);
            dicoText.Add(eMonitorInfo.AdcOcxoHeater, textOcxoHeater);
            dicoText.Add(eMonitorInfo.AdcClockTemp1, textClockTemp1);
            dicoText.Add(eMonitorInfo.AdcClockTemp2, textClockTemp2);
            dicoText.Add(eMonitorInfo.AdcClockTemp3, textClockTemp3);
            dicoText.Add(eMonitorInfo.AdcClockTemp4, textClockTemp4);
            dicoText.Add(eMonitorInfo.AdcVtuneOcxo, textVtuneOcxo);

            // Built from dicoText so the refresh list and the box mapping always hold the same
            // entries.
            listAdc = new List<eMonitorInfo>();
            foreach (eMonitorInfo eMon in dicoText.Keys)
            {
                listAdc.Add(eMon);
            }

            // Styling is applied to the whole form first, and the status strip colour is set after
            // it.
            ApplyAdvaControlFormat(this);
            statusStrip.BackColor = System.Drawing.Color.FromArgb(120, 156, 176);
            // Adds the single empty item that UpdateStatusBar writes into as Items[0]; it must
            // exist before the UpdateStatusBar call that follows, or that index fails.
            statusStrip.Items.Add("");
            // Set the info monitored
            UpdateStatusBar();

            // Save the delegate
            dUpdateWindow = new DelUpdateWindow(UpdateWindow);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the container is released only on an explicit Dispose,
            // not from the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Load the Dialog
        /// </summary>  
        private void OnLoad(object sender, EventArgs e)
        {
            // Set the user mode
            if (mib.UserMode == eUserMode.USER)
            {
                // In USER mode the clock temperature row set is hidden, and the group, Refresh
                // button and form are shrunk to the left column only.
                labelClockTemp1.Visible = false;
                labelClockTemp2.Visible = false;
                labelClockTemp3.Visible = false;
                labelClockTemp4.Visible = false;
                textClockTemp1.Visible = false;
                textClockTemp2.Visible = false;
                textClockTemp3.Visible = false;
                textClockTemp4.Visible = false;
                labelUnitClkTmp1.Visible = false;
                labelUnitClkTmp2.Visible = false;
                labelUnitClkTmp3.Visible = false;
                labelUnitClkTmp4.Visible = false;
                ngGroup2.Width = 275;
                buttonRefresh.Left = 174;
                // 310 is the form width that fits the narrowed 275-wide group plus its left offset
                // of 12.
                this.Width = 310;
            }

            // Wait cursor covers the blocking device queries; if a query throws, the cursor is not
            // set back.
            Cursor.Current = Cursors.WaitCursor;
            // Passing false reads only entries that monitoring does not already cover, leaving the
            // monitored ones to UpdateWindow.
            RetrieveAdcFromList(GetAdcToRead(false));
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Read the ADC value from a list on the Device
        /// </summary>
        private void RetrieveAdcFromList(List<eMonitorInfo> adcToRead)
        {
            // Queries entries one at a time in list order, so an empty list does nothing and
            // leaves the boxes untouched.
            for (int i = 0; i < adcToRead.Count; i++)
            {
                // Each entry is a separate device command; its result decides whether a value or
                // "-" is shown.
                CmdResult result = mib.RetrieveAdc(adcToRead[i], false);
                if (!result.HasError())
                {
                    // After a successful query the value is taken from the MIB's ADC collection by
                    // key, not from the command result.
                    double newVal = mib.GetMibAdc()[adcToRead[i]];
                    // Invariant culture keeps '.' as the decimal separator whatever the local
                    // settings, e.g. 21.5 shows as "21.5" rather than "21,5".
                    dicoText[adcToRead[i]].Text = newVal.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    // A failed entry shows "-" and opens its own modal error box, so with three
                    // failures the user dismisses three boxes in turn and the loop carries on with
                    // the rest.
                    dicoText[adcToRead[i]].Text = "-";
                    ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Determine, depending on monitoring, which adc are to be read.
        /// </summary>
        /// <param name="all">All the adc are read, whatever the monitoring is set</param>
        /// <returns>Return a need to read adc list</returns>
        private List<eMonitorInfo> GetAdcToRead(bool all)
        {
            // Entries go in a fixed order ending with the four clock temperatures, which differs
            // from the dictionary order used by UpdateWindow.
            List<eMonitorInfo> listAdcToRead = new List<eMonitorInfo>();

            IMonitor monitoring = mib.Monitoring;
            // With monitoring off, or when all is true, every one of the 15 entries is returned.
            if (!monitoring.IsMonitoring() || all)
            {
                listAdcToRead.Add(eMonitorInfo.AdcOvenTemp1);
                listAdcToRead.Add(eMonitorInfo.AdcOvenTemp2);
                listAdcToRead.Add(eMonitorInfo.AdcOvenHeating);
                listAdcToRead.Add(eMonitorInfo.AdcCField);
                listAdcToRead.Add(eMonitorInfo.AdcHotWire);
                listAdcToRead.Add(eMonitorInfo.AdcSpectrometer);
                listAdcToRead.Add(eMonitorInfo.AdcDeflector);
                listAdcToRead.Add(eMonitorInfo.AdcIonPump);
                listAdcToRead.Add(eMonitorInfo.AdcDroCtrlVoltage);
                listAdcToRead.Add(eMonitorInfo.AdcOcxoHeater);
                listAdcToRead.Add(eMonitorInfo.AdcVtuneOcxo);
                listAdcToRead.Add(eMonitorInfo.AdcClockTemp1);
                listAdcToRead.Add(eMonitorInfo.AdcClockTemp2);
                listAdcToRead.Add(eMonitorInfo.AdcClockTemp3);
                listAdcToRead.Add(eMonitorInfo.AdcClockTemp4);
            }
            else
            {
                // Otherwise only entries monitoring does not track are returned; e.g. if CField
                // and ClockTemp1 are monitored, 13 entries come back, and if all 15 are monitored
                // the list is empty.
                if (!monitoring.MustMonitorInfo(eMonitorInfo.AdcOvenTemp1))
                {
                    listAdcToRead.Add(eMonitorInfo.AdcOvenTemp1);
                }
                if (!monitoring.MustMonitorInfo(eMonitorInfo.AdcOvenTemp2))
                {
                    listAdcToRead.Add(eMonitorInfo.AdcOvenTemp2);
                }
                if (!monitoring.MustMonitorInfo(eMonitorInfo.AdcOvenHeating))
                {
                    listAdcToRead.Add(eMonitorInfo.AdcOvenHeating);
                }
                if (!monitoring.MustMonitorInfo(eMonitorInfo.AdcCField))
                {
                    listAdcToRead.Add(eMonitorInfo.AdcCField);
                }
                if (!monitoring.MustMonitorInfo(eMonitorInfo.AdcHotWire))
                {
                    listAdcToRead.Add(eMonitorInfo.AdcHotWire);
                }
                if (!monitoring.MustMonitorInfo(eMonitorInfo.AdcSpectrometer))
                {
                    listAdcToRead.Add(eMonitorInfo.AdcSpectrometer);
                }
                if (!monitoring.MustMonitorInfo(eMonitorInfo.AdcDeflector))
                {
                    listAdcToRead.Add(eMonitorInfo.AdcDeflector);
                }
                if (!monitoring.MustMonitorInfo(eMonitorInfo.AdcIonPump))
                {
                    listAdcToRead.Add(eMonitorInfo.AdcIonPump);
                }
                if (!monitoring.MustMonitorInfo(eMonitorInfo.AdcDroCtrlVoltage))
                {
                    listAdcToRead.Add(eMonitorInfo.AdcDroCtrlVoltage);
                }
                if (!monitoring.MustMonitorInfo(eMonitorInfo.AdcOcxoHeater))
                {
                    listAdcToRead.Add(eMonitorInfo.AdcOcxoHeater);
                }
                if (!monitoring.MustMonitorInfo(eMonitorInfo.AdcVtuneOcxo))
                {
                    listAdcToRead.Add(eMonitorInfo.AdcVtuneOcxo);
                }
                if (!monitoring.MustMonitorInfo(eMonitorInfo.AdcClockTemp1))
                {
                    listAdcToRead.Add(eMonitorInfo.AdcClockTemp1);
                }
                if (!monitoring.MustMonitorInfo(eMonitorInfo.AdcClockTemp2))
                {
                    listAdcToRead.Add(eMonitorInfo.AdcClockTemp2);
                }
                if (!monitoring.MustMonitorInfo(eMonitorInfo.AdcClockTemp3))
                {
                    listAdcToRead.Add(eMonitorInfo.AdcClockTemp3);
                }
                if (!monitoring.MustMonitorInfo(eMonitorInfo.AdcClockTemp4))
                {
                    listAdcToRead.Add(eMonitorInfo.AdcClockTemp4);
                }
            }

            // The caller owns the new list; it is rebuilt on each call, so monitoring changes take
            // effect on the next load or refresh.
            return listAdcToRead;
        }
        /// <summary>
        /// Update the values
        /// </summary>
        public override void UpdateWindow()
        {
            // One text box stands in for the whole form when testing for a foreign thread, since
            // all boxes share the form's UI thread.
            if (dicoText[eMonitorInfo.AdcOvenTemp1].InvokeRequired)
            {
                // BeginInvoke queues UpdateWindow on the UI thread and returns at once; the queued
                // call then finds InvokeRequired false and runs the else branch.
                BeginInvoke(dUpdateWindow);
            }
            else
            {
                // Copies every entry from the MIB's cached values without querying the device, so
                // monitored values appear without a device round trip.
                for (int i = 0; i < listAdc.Count; i++)
                {
                    double newVal = mib.GetMibAdc()[listAdc[i]];
                    dicoText[listAdc[i]].Text = newVal.ToString(CultureInfo.InvariantCulture);
                }
                // Refreshed here too so the status text follows monitoring changes made while the
                // window is open.
                UpdateStatusBar();
            }
        }

        private void UpdateStatusBar()
        {
            // Builds "Monitoring Enabled (A,B)", "Monitoring Enabled (No Value)" or "Monitoring
            // Disabled"; e.g. with CField and Hot Wire monitored the text is "Monitoring Enabled
            // (CField,Hot Wire)".
            StringBuilder strInfo = new StringBuilder();
            if (monitor.IsMonitoring())
            {
                // Records whether any name was appended, which decides between trimming the comma
                // and writing "No Value".
                bool hasInfo = false;
                strInfo.Append("Monitoring Enabled (");
                if (monitor.MustMonitorInfo(eMonitorInfo.AdcCField))
                {
                    strInfo.Append("CField,");
                    hasInfo = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.AdcClockTemp1))
                {
                    strInfo.Append("ClockTemp1,");
                    hasInfo = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.AdcClockTemp2))
                {
                    strInfo.Append("ClockTemp2,");
                    hasInfo = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.AdcClockTemp3))
                {
                    strInfo.Append("ClockTemp3,");
                    hasInfo = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.AdcClockTemp4))
                {
                    strInfo.Append("ClockTemp4,");
                    hasInfo = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.AdcDeflector))
                {
                    strInfo.Append("Deflector,");
                    hasInfo = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.AdcDroCtrlVoltage))
                {
                    strInfo.Append("Dro Ctrl,");
                    hasInfo = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.AdcHotWire))
                {
                    strInfo.Append("Hot Wire,");
                    hasInfo = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.AdcIonPump))
                {
                    strInfo.Append("Ion Pump,");
                    hasInfo = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.AdcOcxoHeater))
                {
                    strInfo.Append("OCXO Heater,");
                    hasInfo = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.AdcOvenHeating))
                {
                    strInfo.Append("Oven Heating,");
                    hasInfo = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.AdcOvenTemp1))
                {
                    strInfo.Append("Oven Temp1,");
                    hasInfo = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.AdcOvenTemp2))
                {
                    strInfo.Append("Oven Temp2,");
                    hasInfo = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.AdcSpectrometer))
                {
                    strInfo.Append("Spectrometer,");
                    hasInfo = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.AdcVtuneOcxo))
                {
                    strInfo.Append("Vtune Ocxo,");
                    hasInfo = true;
                }
                // Each name ends with a comma, so the last character is removed before the closing
                // parenthesis.
                if (hasInfo)
                    strInfo.Remove(strInfo.Length - 1, 1);
                else
                    strInfo.Append("No Value");
                strInfo.Append(")");
            }
            else
            {
                strInfo.Append("Monitoring Disabled");
            }
            // Writes into the item the constructor added; this is the only place the status text
            // is set.
            statusStrip.Items[0].Text = strInfo.ToString();
        }

        /// <summary>
        /// Update all the values
        /// </summary>  
        private void OnRefresh(object sender, EventArgs e)
        {
            // Passing true reads all 15 entries from the device, monitored or not, each failure
            // again showing "-" and an error box.
            Cursor.Current = Cursors.WaitCursor;
            RetrieveAdcFromList(GetAdcToRead(true));
            Cursor.Current = Cursors.Default;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.labelClockTemp1 = new Label();
            this.labelClockTemp2 = new Label();
            this.labelClockTemp3 = new Label();
            this.labelClockTemp4 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.label19 = new Label();
            this.label20 = new Label();
            this.label21 = new Label();
            this.label22 = new Label();
            this.label23 = new Label();
            this.label24 = new Label();
            this.labelUnitClkTmp1 = new Label();
            this.labelUnitClkTmp2 = new Label();
            this.labelUnitClkTmp3 = new Label();
            this.labelUnitClkTmp4 = new Label();
            this.textOvenTemp1 = new TextBox();
            this.textOvenTemp2 = new TextBox();
            this.textOvenHeating = new TextBox();
            this.textCField = new TextBox();
            this.textHotWire = new TextBox();
            this.textSpectrometer = new TextBox();
            this.textDeflector = new TextBox();
            this.textIonPump = new TextBox();
            this.textDroCtrl = new TextBox();
            this.textOcxoHeater = new TextBox();
            this.textClockTemp1 = new TextBox();
            this.textClockTemp2 = new TextBox();
            this.textClockTemp3 = new TextBox();
            this.textClockTemp4 = new TextBox();
            this.ngGroup2 = new NGGroup();
            this.buttonRefresh = new Button();
            this.statusStrip = new StatusStrip();
            this.textVtuneOcxo = new TextBox();
            this.label11 = new Label();
            this.label12 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label1.Location = new System.Drawing.Point(27, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Oven Temperature 1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label2.Location = new System.Drawing.Point(27, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Oven Temperature 2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label3.Location = new System.Drawing.Point(27, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Oven Heating current";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label4.Location = new System.Drawing.Point(27, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "C-Field current";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label5.Location = new System.Drawing.Point(27, 146);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Hot Wire current";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label6.Location = new System.Drawing.Point(27, 171);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(108, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Spectrometer voltage";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label7.Location = new System.Drawing.Point(27, 196);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Deflector voltage";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label8.Location = new System.Drawing.Point(27, 221);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Ion Pump current";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label9.Location = new System.Drawing.Point(27, 246);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(87, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "DRO Ctrl voltage";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label10.Location = new System.Drawing.Point(27, 271);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(108, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "OCXO Heater current";
            // 
            // labelClockTemp1
            // 
            this.labelClockTemp1.AutoSize = true;
            this.labelClockTemp1.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.labelClockTemp1.Location = new System.Drawing.Point(307, 46);
            this.labelClockTemp1.Name = "labelClockTemp1";
            this.labelClockTemp1.Size = new System.Drawing.Size(106, 13);
            this.labelClockTemp1.TabIndex = 10;
            this.labelClockTemp1.Text = "Clock Temperature 1";
            // 
            // labelClockTemp2
            // 
            this.labelClockTemp2.AutoSize = true;
            this.labelClockTemp2.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.labelClockTemp2.Location = new System.Drawing.Point(307, 71);
            this.labelClockTemp2.Name = "labelClockTemp2";
            this.labelClockTemp2.Size = new System.Drawing.Size(106, 13);
            this.labelClockTemp2.TabIndex = 11;
            this.labelClockTemp2.Text = "Clock Temperature 2";
            // 
            // labelClockTemp3
            // 
            this.labelClockTemp3.AutoSize = true;
            this.labelClockTemp3.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.labelClockTemp3.Location = new System.Drawing.Point(307, 96);
            this.labelClockTemp3.Name = "labelClockTemp3";
            this.labelClockTemp3.Size = new System.Drawing.Size(106, 13);
            this.labelClockTemp3.TabIndex = 12;
            this.labelClockTemp3.Text = "Clock Temperature 3";
            // 
            // labelClockTemp4
            // 
            this.labelClockTemp4.AutoSize = true;
            this.labelClockTemp4.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.labelClockTemp4.Location = new System.Drawing.Point(307, 121);
            this.labelClockTemp4.Name = "labelClockTemp4";
            this.labelClockTemp4.Size = new System.Drawing.Size(106, 13);
            this.labelClockTemp4.TabIndex = 13;
            this.labelClockTemp4.Text = "Clock Temperature 4";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label15.Location = new System.Drawing.Point(237, 46);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(24, 13);
            this.label15.TabIndex = 14;
            this.label15.Text = "[°C]";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label16.Location = new System.Drawing.Point(237, 71);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(24, 13);
            this.label16.TabIndex = 15;
            this.label16.Text = "[°C]";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label17.Location = new System.Drawing.Point(237, 96);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(28, 13);
            this.label17.TabIndex = 16;
            this.label17.Text = "[mA]";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label18.Location = new System.Drawing.Point(237, 121);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(28, 13);
            this.label18.TabIndex = 17;
            this.label18.Text = "[mA]";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label19.Location = new System.Drawing.Point(237, 146);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(20, 13);
            this.label19.TabIndex = 18;
            this.label19.Text = "[A]";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label20.Location = new System.Drawing.Point(237, 171);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(20, 13);
            this.label20.TabIndex = 19;
            this.label20.Text = "[V]";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label21.Location = new System.Drawing.Point(237, 196);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(20, 13);
            this.label21.TabIndex = 20;
            this.label21.Text = "[V]";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label22.Location = new System.Drawing.Point(237, 221);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(48, 13);
            this.label22.TabIndex = 21;
            this.label22.Text = "[micro A]";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label23.Location = new System.Drawing.Point(237, 246);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(20, 13);
            this.label23.TabIndex = 22;
            this.label23.Text = "[V]";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label24.Location = new System.Drawing.Point(237, 271);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(28, 13);
            this.label24.TabIndex = 23;
            this.label24.Text = "[mA]";
            // 
            // labelUnitClkTmp1
            // 
            this.labelUnitClkTmp1.AutoSize = true;
            this.labelUnitClkTmp1.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.labelUnitClkTmp1.Location = new System.Drawing.Point(517, 46);
            this.labelUnitClkTmp1.Name = "labelUnitClkTmp1";
            this.labelUnitClkTmp1.Size = new System.Drawing.Size(24, 13);
            this.labelUnitClkTmp1.TabIndex = 24;
            this.labelUnitClkTmp1.Text = "[°C]";
            // 
            // labelUnitClkTmp2
            // 
            this.labelUnitClkTmp2.AutoSize = true;
            this.labelUnitClkTmp2.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.labelUnitClkTmp2.Location = new System.Drawing.Point(517, 71);
            this.labelUnitClkTmp2.Name = "labelUnitClkTmp2";
            this.labelUnitClkTmp2.Size = new System.Drawing.Size(24, 13);
            this.labelUnitClkTmp2.TabIndex = 25;
            this.labelUnitClkTmp2.Text = "[°C]";
            // 
            // labelUnitClkTmp3
            // 
            this.labelUnitClkTmp3.AutoSize = true;
            this.labelUnitClkTmp3.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.labelUnitClkTmp3.Location = new System.Drawing.Point(517, 96);
            this.labelUnitClkTmp3.Name = "labelUnitClkTmp3";
            this.labelUnitClkTmp3.Size = new System.Drawing.Size(24, 13);
            this.labelUnitClkTmp3.TabIndex = 26;
            this.labelUnitClkTmp3.Text = "[°C]";
            // 
            // labelUnitClkTmp4
            // 
            this.labelUnitClkTmp4.AutoSize = true;
            this.labelUnitClkTmp4.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.labelUnitClkTmp4.Location = new System.Drawing.Point(517, 121);
            this.labelUnitClkTmp4.Name = "labelUnitClkTmp4";
            this.labelUnitClkTmp4.Size = new System.Drawing.Size(24, 13);
            this.labelUnitClkTmp4.TabIndex = 27;
            this.labelUnitClkTmp4.Text = "[°C]";
            // 
            // textOvenTemp1
            // 
            this.textOvenTemp1.Location = new System.Drawing.Point(149, 43);
            this.textOvenTemp1.Name = "textOvenTemp1";
            this.textOvenTemp1.ReadOnly = true;
            this.textOvenTemp1.Size = new System.Drawing.Size(82, 20);
            this.textOvenTemp1.TabIndex = 28;
            this.textOvenTemp1.Tag = eMonitorInfo.AdcOvenTemp1;
            // 
            // textOvenTemp2
            // 
            this.textOvenTemp2.Location = new System.Drawing.Point(149, 68);
            this.textOvenTemp2.Name = "textOvenTemp2";
            this.textOvenTemp2.ReadOnly = true;
            this.textOvenTemp2.Size = new System.Drawing.Size(82, 20);
            this.textOvenTemp2.TabIndex = 29;
            this.textOvenTemp2.Tag = eMonitorInfo.AdcOvenTemp2;
            // 
            // textOvenHeating
            // 
            this.textOvenHeating.Location = new System.Drawing.Point(149, 93);
            this.textOvenHeating.Name = "textOvenHeating";
            this.textOvenHeating.ReadOnly = true;
            this.textOvenHeating.Size = new System.Drawing.Size(82, 20);
            this.textOvenHeating.TabIndex = 30;
            this.textOvenHeating.Tag = eMonitorInfo.AdcOvenHeating;
            // 
            // textCField
            // 
            this.textCField.Location = new System.Drawing.Point(149, 118);
            this.textCField.Name = "textCField";
            this.textCField.ReadOnly = true;
            this.textCField.Size = new System.Drawing.Size(82, 20);
            this.textCField.TabIndex = 31;
            this.textCField.Tag = eMonitorInfo.AdcCField;
            // 
            // textHotWire
            // 
            this.textHotWire.Location = new System.Drawing.Point(149, 143);
            this.textHotWire.Name = "textHotWire";
            this.textHotWire.ReadOnly = true;
            this.textHotWire.Size = new System.Drawing.Size(82, 20);
            this.textHotWire.TabIndex = 32;
            this.textHotWire.Tag = eMonitorInfo.AdcHotWire;
            // 
            // textSpectrometer
            // 
            this.textSpectrometer.Location = new System.Drawing.Point(149, 168);
            this.textSpectrometer.Name = "textSpectrometer";
            this.textSpectrometer.ReadOnly = true;
            this.textSpectrometer.Size = new System.Drawing.Size(82, 20);
            this.textSpectrometer.TabIndex = 33;
            this.textSpectrometer.Tag = eMonitorInfo.AdcSpectrometer;
            // 
            // textDeflector
            // 
            this.textDeflector.Location = new System.Drawing.Point(149, 193);
            this.textDeflector.Name = "textDeflector";
            this.textDeflector.ReadOnly = true;
            this.textDeflector.Size = new System.Drawing.Size(82, 20);
            this.textDeflector.TabIndex = 34;
            this.textDeflector.Tag = eMonitorInfo.AdcDeflector;
            // 
            // textIonPump
            // 
            this.textIonPump.Location = new System.Drawing.Point(149, 218);
            this.textIonPump.Name = "textIonPump";
            this.textIonPump.ReadOnly = true;
            this.textIonPump.Size = new System.Drawing.Size(82, 20);
            this.textIonPump.TabIndex = 35;
            this.textIonPump.Tag = eMonitorInfo.AdcIonPump;
            // 
            // textDroCtrl
            // 
            this.textDroCtrl.Location = new System.Drawing.Point(149, 243);
            this.textDroCtrl.Name = "textDroCtrl";
            this.textDroCtrl.ReadOnly = true;
            this.textDroCtrl.Size = new System.Drawing.Size(82, 20);
            this.textDroCtrl.TabIndex = 36;
            this.textDroCtrl.Tag = eMonitorInfo.AdcDroCtrlVoltage;
            // 
            // textOcxoHeater
            // 
            this.textOcxoHeater.Location = new System.Drawing.Point(149, 268);
            this.textOcxoHeater.Name = "textOcxoHeater";
            this.textOcxoHeater.ReadOnly = true;
            this.textOcxoHeater.Size = new System.Drawing.Size(82, 20);
            this.textOcxoHeater.TabIndex = 37;
            this.textOcxoHeater.Tag = eMonitorInfo.AdcOcxoHeater;
            // 
            // textClockTemp1
            // 
            this.textClockTemp1.Location = new System.Drawing.Point(429, 43);
            this.textClockTemp1.Name = "textClockTemp1";
            this.textClockTemp1.ReadOnly = true;
            this.textClockTemp1.Size = new System.Drawing.Size(82, 20);
            this.textClockTemp1.TabIndex = 38;
            this.textClockTemp1.Tag = eMonitorInfo.AdcClockTemp1;
            // 
            // textClockTemp2
            // 
            this.textClockTemp2.Location = new System.Drawing.Point(429, 68);
            this.textClockTemp2.Name = "textClockTemp2";
            this.textClockTemp2.ReadOnly = true;
            this.textClockTemp2.Size = new System.Drawing.Size(82, 20);
            this.textClockTemp2.TabIndex = 39;
            this.textClockTemp2.Tag = eMonitorInfo.AdcClockTemp2;
            // 
            // textClockTemp3
            // 
            this.textClockTemp3.Location = new System.Drawing.Point(429, 93);
            this.textClockTemp3.Name = "textClockTemp3";
            this.textClockTemp3.ReadOnly = true;
            this.textClockTemp3.Size = new System.Drawing.Size(82, 20);
            this.textClockTemp3.TabIndex = 40;
            this.textClockTemp3.Tag = eMonitorInfo.AdcClockTemp3;
            // 
            // textClockTemp4
            // 
            this.textClockTemp4.Location = new System.Drawing.Point(429, 118);
            this.textClockTemp4.Name = "textClockTemp4";
            this.textClockTemp4.ReadOnly = true;
            this.textClockTemp4.Size = new System.Drawing.Size(82, 20);
            this.textClockTemp4.TabIndex = 41;
            this.textClockTemp4.Tag = eMonitorInfo.AdcClockTemp4;
            // 
            // ngGroup2
            // 
            this.ngGroup2.BackColor = System.Drawing.SystemColors.Control;
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(550, 320);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CtrlState.Normal;
            this.ngGroup2.TabIndex = 42;
            this.ngGroup2.Text = "ADC";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(448, 338);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(114, 23);
            this.buttonRefresh.TabIndex = 43;
            this.buttonRefresh.Text = "Refresh All Values";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.OnRefresh);
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 375);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(577, 22);
            this.statusStrip.TabIndex = 44;
            this.statusStrip.Text = "statusStrip";
            // 
            // textVtuneOcxo
            // 
            this.textVtuneOcxo.Location = new System.Drawing.Point(149, 294);
            this.textVtuneOcxo.Name = "textVtuneOcxo";
            this.textVtuneOcxo.ReadOnly = true;
            this.textVtuneOcxo.Size = new System.Drawing.Size(82, 20);
            this.textVtuneOcxo.TabIndex = 47;
            this.textVtuneOcxo.Tag = eMonitorInfo.AdcOcxoHeater;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label11.Location = new System.Drawing.Point(237, 297);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(20, 13);
            this.label11.TabIndex = 46;
            this.label11.Text = "[V]";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label12.Location = new System.Drawing.Point(27, 297);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 13);
            this.label12.TabIndex = 45;
            this.label12.Text = "Vtune OCXO";
            // 
            // AdcDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(577, 397);
            this.Controls.Add(this.textVtuneOcxo);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.textClockTemp4);
            this.Controls.Add(this.textClockTemp3);
            this.Controls.Add(this.textClockTemp2);
            this.Controls.Add(this.textClockTemp1);
            this.Controls.Add(this.textOcxoHeater);
            this.Controls.Add(this.textDroCtrl);
            this.Controls.Add(this.textIonPump);
            this.Controls.Add(this.textDeflector);
            this.Controls.Add(this.textSpectrometer);
            this.Controls.Add(this.textHotWire);
            this.Controls.Add(this.textCField);
            this.Controls.Add(this.textOvenHeating);
            this.Controls.Add(this.textOvenTemp2);
            this.Controls.Add(this.textOvenTemp1);
            this.Controls.Add(this.labelUnitClkTmp4);
            this.Controls.Add(this.labelUnitClkTmp3);
            this.Controls.Add(this.labelUnitClkTmp2);
            this.Controls.Add(this.labelUnitClkTmp1);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.labelClockTemp4);
            this.Controls.Add(this.labelClockTemp3);
            this.Controls.Add(this.labelClockTemp2);
            this.Controls.Add(this.labelClockTemp1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AdcDetails";
            this.Text = "ADC Details";
            this.Load += new EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region private

        /// <summary>
        /// Parameterless signature matching UpdateWindow, as required for the BeginInvoke call that
        /// marshals it.
        /// </summary>
        private delegate void DelUpdateWindow();
        #endregion
    }
}
