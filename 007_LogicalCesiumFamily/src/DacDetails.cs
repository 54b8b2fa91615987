/*
 * Shows and edits six converter values read from and written through an ICesiumMib. The
 * constructor binds each eMonitorInfo key to a text box and a unit label, and copies the keys into
 * dacList; OnLoad then sets the unit labels and calls OnRefresh for a first device read. After
 * that, UpdateWindow repaints only entries that are both monitored and still in dacList, while
 * OnEnter and OnLeave take the focused box out of that list and put it back. In HP mode, pressing
 * Enter in a box makes OnChange validate through CheckValueForDac, write through SendDac and queue
 * RefreshDac when monitoring will not repaint the entry. UpdateStatusBar rewrites the status
 * strip's single item from the monitor state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CYMETRA;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Dialog that lists six converter values with their unit labels and monitoring state. In
    /// expert (HP) mode, pressing Enter in a box range-checks the value and sends it to the device.
    /// </summary>
    public class DacDetails : AdvForm
    {
        /// <summary>
        /// Stored in dUpdateWindow so UpdateWindow can pass itself to BeginInvoke when it is called
        /// off the UI thread.
        /// </summary>
        private delegate void DelUpdateWindow();
        /// <summary>
        /// Stored in dRefreshDac so OnChange can queue RefreshDac with BeginInvoke instead of
        /// running it inside the key handler.
        /// </summary>
        private delegate void DelRefreshDac();

        private ICesiumMib mib;
        /// <summary>
        /// Taken from mib.Monitoring once in the constructor, so the form keeps this same object
        /// for its whole life.
        /// </summary>
        private IMonitor monitor;
        /// <summary>
        /// Both dictionaries use the same six keys. Every lookup below indexes them directly, so a
        /// key missing from either one throws.
        /// </summary>
        private Dictionary<eMonitorInfo, TextBox> dicoText;
        /// <summary>
        /// OnLoad overwrites these labels' designer texts for each key then in dacList.
        /// </summary>
        private Dictionary<eMonitorInfo, Label> dicoLabelUnit;
        /// <summary>
        /// Kept separate from the dictionaries so that removing a focused key never affects the box
        /// and label lookups.
        /// </summary>
        private List<eMonitorInfo> dacList;
        private DelUpdateWindow dUpdateWindow;
        private DelRefreshDac dRefreshDac;

        private IContainer components = null;
        private Label labelSpectrometerVoltage;
        private Label labelOffsetAmpli;
        private Label labelCField;
        private Label labelOcxoVoltage;
        private Label labelFourTemp;
        private Label labelElectronMultiplier;
        private TextBox textBoxSpectrometerVoltage;
        private TextBox textBoxOffsetAmpli;
        private TextBox textBoxCField;
        private TextBox textBoxOcxoVoltage;
        private TextBox textBoxElectronMultiplier;
        private TextBox textBoxFourTemp;
        private NGGroup ngGroup2;
        private Label labelUnitSpectro;
        private Label labelUnitPreamp;
        private Label labelUnitCField;
        private Label labelUnitOCXOVolt;
        private Label labelUnitMEVolt;
        private Label labelUnitOvenTemp;
        private NGGroup ngGroup1;
        private Label label1;
        private Button buttonRefresh;
        private StatusStrip statusStrip;

        /// <summary>
        /// InitializeComponent must run before the dictionaries are filled, because they store
        /// references to the controls it creates; before that call the control fields are still
        /// null.
        /// </summary>
        public DacDetails(string windowText,ICesiumMib mib)
        {
            InitializeComponent();
            Text = windowText;
            this.mib = mib;
            monitor = mib.Monitoring;

            dicoText = new Dictionary<eMonitorInfo, TextBox>();

            // These keys must match the Tag values set on the boxes in InitializeComponent.
            // OnChange, OnEnter and OnLeave read a key back from Tag and index the dictionaries
            // with it.
            dicoText.Add(eMonitorInfo.DacSpectroVoltage, textBoxSpectrometerVoltage);
            dicoText.Add(eMonitorInfo.DacPreampOffset, textBoxOffsetAmpli);
            dicoText.Add(eMonitorInfo.DacCField, textBoxCField);
            dicoText.Add(eMonitorInfo.DacOcxoCtrlVoltage, textBoxOcxoVoltage);
            dicoText.Add(eMonitorInfo.DacOvenTemp, textBoxFourTemp);
            dicoText.Add(eMonitorInfo.DacMEHighVoltage, textBoxElectronMultiplier);

            dicoLabelUnit = new Dictionary<eMonitorInfo, Label>();
            dicoLabelUnit.Add(eMonitorInfo.DacSpectroVoltage, labelUnitSpectro);
            dicoLabelUnit.Add(eMonitorInfo.DacPreampOffset, labelUnitPreamp);
            dicoLabelUnit.Add(eMonitorInfo.DacCField, labelUnitCField);
            dicoLabelUnit.Add(eMonitorInfo.DacOcxoCtrlVoltage, labelUnitOCXOVolt);
            dicoLabelUnit.Add(eMonitorInfo.DacOvenTemp, labelUnitOvenTemp);
            dicoLabelUnit.Add(eMonitorInfo.DacMEHighVoltage, labelUnitMEVolt);

            // Starts as a copy of the six keys. OnEnter removes and OnLeave adds back entries later,
            // which changes what OnLoad and UpdateWindow iterate.
            dacList = new List<eMonitorInfo>();
            foreach (eMonitorInfo dac in dicoLabelUnit.Keys)
            {
                dacList.Add(dac);
            }
            // The fixed status strip colour is set after the shared format is applied.
            AdvForm.ApplySelmevoControlFormat(this);
            statusStrip.BackColor = Color.FromArgb(120, 156, 176);
            // Creates the status item at index 0. UpdateStatusBar writes to Items[0], so this Add
            // must come before the UpdateStatusBar call just below.
            statusStrip.Items.Add("");
            UpdateStatusBar();
            // Both delegates are created once here and reused for every BeginInvoke.
            dUpdateWindow = UpdateWindow;
            dRefreshDac = RefreshDac;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Outside HP mode the information group is hidden. The refresh button moves to 177,
            // the hidden group's top, and the form shrinks to match.
            if (mib.UserMode != eUserMode.HP)
            {
                label1.Visible = false;
                ngGroup1.Visible = false;
                buttonRefresh.Top = 177;
                Height = 271;
            }
            // The wait cursor covers the label setup and the blocking device read in OnRefresh.
            Cursor.Current = Cursors.WaitCursor;
            for (int i = 0; i < dacList.Count; i++)
            {
                eMonitorInfo tmpMi = dacList[i];
                // The OCXO control entry is labelled as a raw converter value, whatever value type
                // ConvertDac reports for it.
                if (tmpMi == eMonitorInfo.DacOcxoCtrlVoltage)
                {
                    dicoLabelUnit[tmpMi].Text = "DAC value";
                }
                else
                {
                    // A value type without a case here shows "[?]" instead of leaving the designer
                    // text in place.
                    switch (ConvertDac.GetValueType(tmpMi))
                    {
                        case eValueType.Volt:
                            dicoLabelUnit[tmpMi].Text = "[Volt]";
                            break;
                        case eValueType.DegreesC:
                            dicoLabelUnit[tmpMi].Text = "[°C]";
                            break;
                        case eValueType.kVolt:
                            dicoLabelUnit[tmpMi].Text = "[kVolt]";
                            break;
                        case eValueType.mA:
                            dicoLabelUnit[tmpMi].Text = "[mA]";
                            break;
                        default:
                            dicoLabelUnit[tmpMi].Text = "[?]";
                            break;

                    }
                }
            }
            // The unit labels are set before the first read, so values and units appear together.
            OnRefresh(sender, e);
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// update la fenetre
        /// </summary>
        public override void UpdateWindow()
        {
            // May be called from a non-UI thread. In that case it posts itself back to the UI
            // thread and returns, and the real work runs on the second call.
            if (dicoText[eMonitorInfo.DacCField].InvokeRequired)
            {
                this.BeginInvoke(dUpdateWindow);
                return;
            }
            for (int i = 0; i < dacList.Count; i++)
            {
                // The dictionary is fetched again on every pass of the loop. It is indexed with
                // the current key, so a key missing from it throws.
                Dictionary<eMonitorInfo, Double> dico = mib.GetMibDac();
                if (monitor.MustMonitorInfo(dacList[i]))
                {
                    // InvariantCulture always writes a dot as the decimal separator: 1.5 shows as
                    // "1.5" even when the system culture uses a comma.
                    dicoText[dacList[i]].Text = dico[dacList[i]].ToString(CultureInfo.InvariantCulture);
                }
            }
            // Refreshed on each update, so changes to which entries are monitored show up without
            // reopening the dialog.
            UpdateStatusBar();
        }
        /// <summary>
        /// Builds a status line such as "Monitoring Enabled (CField,Spectro)". With monitoring on
        /// but nothing selected, it shows "Monitoring Enabled (No Value)".
        /// </summary>
        private void UpdateStatusBar()
        {
            // Names are appended in a fixed order that does not depend on dacList. Example: with
            // only CField monitored, the text grows to "Monitoring Enabled (CField,", loses the
            // comma, and ends as "Monitoring Enabled (CField)".
            StringBuilder sb = new StringBuilder();
            if (monitor.IsMonitoring())
            {
                // Records whether any name was appended, which decides between "No Value" and
                // removing the comma.
                bool determine = false;
                sb.Append("Monitoring Enabled (");

                if (monitor.MustMonitorInfo(eMonitorInfo.DacCField))
                {
                    sb.Append("CField,");
                    determine = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.DacMEHighVoltage))
                {
                    sb.Append("ME High Voltage,");
                    determine = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.DacOcxoCtrlVoltage))
                {
                    sb.Append("OCXO Ctrl,");
                    determine = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.DacOvenTemp))
                {
                    sb.Append("Oven Temp,");
                    determine = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.DacPreampOffset))
                {
                    sb.Append("Preamp Offset,");
                    determine = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.DacSpectroVoltage))
                {
                    sb.Append("Spectro,");
                    determine = true;
                }
                if (!determine)
                {
                    sb.Append("No Value");
                }
                else
                {
                    // Drops the trailing comma left by the last name appended.
                    sb.Remove(sb.Length - 1, 1);
                }
                sb.Append(")");
            }
            else
            {
                sb.Append("Monitoring Disabled");
            }
            statusStrip.Items[0].Text = sb.ToString();
        }

        /// <summary>
        /// KeyDown handler for every value box. It does nothing outside HP mode or for keys other
        /// than Enter. The box's Tag must hold its eMonitorInfo key.
        /// </summary>
        private void OnChange(object sender, KeyEventArgs e)
        {
            // Outside HP mode every key goes through untouched; typing still changes the box text,
            // but nothing is sent to the device.
            if (mib.UserMode != eUserMode.HP)
            {
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                TextBox tb = sender as TextBox;
                if (tb == null)
                {
                    return;
                }
                // This unboxing throws if a box's Tag is not an eMonitorInfo. Each of the six
                // boxes gets its key in InitializeComponent.
                eMonitorInfo dac = (eMonitorInfo)tb.Tag;
                string errMsg;

                if (!CheckValueForDac(dac, tb, out errMsg))
                {
                    string message;
                    // CheckValueForDac returns false only with exactly this text. Any other errMsg
                    // is treated as a range to show. Changing the literal in one place but not the
                    // other changes which message appears.
                    if (errMsg == "Invalid format !")
                    {
                        message = errMsg;
                    }
                    else
                    {
                        message = Utilities.Format("Please enter a value between {0}", errMsg);
                    }
                    AdvForm.ShowMessageBox(message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    double dacValue = 0;
                    // The text is parsed a second time here. A success in CheckValueForDac does
                    // not hand over the parsed value.
                    if (MibConvert.ConvertToDouble(dicoText[dac].Text, out dacValue))
                    {
                        // The typed physical value is what gets sent; the integer that
                        // CheckValueForDac computes is not passed on.
                        CmdResult result = mib.SendDac(dac, dacValue);
                        if (!result.HasError())
                        {
                            bool mustReadValue = false;
                            // A monitored entry is repainted through UpdateWindow. Otherwise
                            // nothing would show the new device value, so a read-back is queued.
                            if (!monitor.IsMonitoring())
                            {
                                mustReadValue = true;
                            }
                            else
                            {
                                // With monitoring on, only an entry that is not monitored needs
                                // the explicit read-back.
                                if (!monitor.MustMonitorInfo(dac))
                                {
                                    mustReadValue = true;
                                }
                            }
                            if (mustReadValue)
                            {
                                // BeginInvoke runs RefreshDac later on the UI thread, after this
                                // key handler has returned.
                                this.BeginInvoke(dRefreshDac);
                            }

                        }
                        else
                        {
                            AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                    else
                    {
                        // Reached only when this second parse fails even though the one in
                        // CheckValueForDac succeeded.
                        AdvForm.ShowMessageBox("Please enter a valid DAC value !", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }

            }
        }
        /// <summary>
        /// Returns false only when the text does not parse. A value beyond the converter range
        /// still returns true after an information box. That box shows the physical value at the
        /// clamped end, 4095 for the top and 0 for the bottom.
        /// </summary>
        private bool CheckValueForDac(eMonitorInfo dac, TextBox textBox,out string errMsg)
        {
            double valueToSend = 0;
            if (!MibConvert.ConvertToDouble(textBox.Text, out valueToSend))
            {
                errMsg = "Invalid format !";
                return false;
            }
            eLimitExceeded limit;
            int dacValue;

            // Built on each call from mib.GetConstants(), so every Enter converts with the
            // constants current at that moment.
            ConvertDac cd = new ConvertDac(mib.GetConstants());
            // When the conversion itself reports failure, no message is shown and the value is
            // still accepted.
            if (cd.GetDacValueFromValue(dac, valueToSend, out dacValue, out limit))
            {
                // Range messages appear only when GetDacValueFromValue returns true and sets limit
                // to one of these two values. Any other limit result falls through silently.
                if (limit == eLimitExceeded.BiggerThanMax)
                {
                    double physicalValue;
                    cd.GetPhysicalValueFromDac(dac, 4095, out physicalValue);
                    AdvForm.ShowMessageBox(Utilities.Format("Maximum DAC value is reached, {0} will be used !", physicalValue), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (limit == eLimitExceeded.SmallerThanMin)
                {
                    double physicalValue;
                    cd.GetPhysicalValueFromDac(dac, 0, out physicalValue);
                    AdvForm.ShowMessageBox(Utilities.Format("Minimum DAC value is reached {0} will be used !", physicalValue), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // An out parameter must be set on every path; the empty text means no error for
            // OnChange.
            errMsg = string.Empty;
            return true;

        }
        /// <summary>
        /// Runs on the UI thread and blocks it for 500 ms before re-reading every converter value
        /// from the device. On a read error the boxes keep their current text.
        /// </summary>
        private void RefreshDac()
        {
            Thread.Sleep(500);
            // The device is read first and the dictionary fetched afterwards, the opposite order
            // to OnRefresh.
            CmdResult res = mib.RetrieveDac();
            if (res.HasError())
            {
                return;
            }
            Dictionary<eMonitorInfo, Double> dico = mib.GetMibDac();
            foreach (eMonitorInfo dac in dicoText.Keys)
            {
                // All six boxes are rewritten here, including the one being edited, regardless of
                // dacList or monitoring.
                dicoText[dac].Text = dico[dac].ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Enter takes the focused box out of dacList, so live monitoring does not overwrite what
        /// is typed in it, and Leave puts it back. The Contains checks stop duplicates and avoid
        /// removing a missing key.
        /// </summary>
        private void OnEnter(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
            {
                return;
            }
            // A box that has focus stays out of dacList until OnLeave runs, so UpdateWindow skips
            // it for that whole time.
            eMonitorInfo dac = (eMonitorInfo)tb.Tag;
            if (dacList.Contains(dac))
            {
                dacList.Remove(dac);
            }
        }

        /// <summary>
        /// The key is appended at the end, so the order of dacList changes after focus moves. Each
        /// entry still writes only its own box.
        /// </summary>
        private void OnLeave(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
            {
                return;
            }
            eMonitorInfo dac = (eMonitorInfo)tb.Tag;
            if (!dacList.Contains(dac))
            {
                dacList.Add(dac);
            }
        }

        /// <summary>
        /// Wired to the refresh button's Click event and also called once from OnLoad.
        /// </summary>
        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Reloads all six values on demand. The cached dictionary is fetched before
            // RetrieveDac runs. If RetrieveDac fails, every box shows "-" and the error message is
            // displayed.
            Dictionary<eMonitorInfo, TextBox>.KeyCollection keys = dicoText.Keys;
            Dictionary<eMonitorInfo, Double> mibDac = mib.GetMibDac();
            CmdResult res = mib.RetrieveDac();
            if (!res.HasError())
            {
                // Unlike UpdateWindow, this writes every box, including a focused one and
                // unmonitored entries, so text being typed is replaced.
                foreach (eMonitorInfo dac in keys)
                {
                    dicoText[dac].Text = mibDac[dac].ToString(CultureInfo.InvariantCulture);
                }
            }
            else
            {
                foreach (eMonitorInfo dac in keys)
                {
                    // The "-" placeholder marks a failed read so old values are not left looking
                    // current.
                    dicoText[dac].Text = "-";
                }
                AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Disposes components only when it was created and only on an explicit dispose, then lets
        /// the base form release the controls.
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
        /// Builds the fixed layout. Each value box gets its eMonitorInfo key in Tag plus the
        /// KeyDown, Enter and Leave handlers, and the form's Load event is wired to OnLoad. The
        /// refresh button at 248 and the 304 client height are the full HP-mode layout that OnLoad
        /// shrinks for other modes.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelSpectrometerVoltage = new Label();
            this.labelOffsetAmpli = new Label();
            this.labelCField = new Label();
            this.labelOcxoVoltage = new Label();
            this.labelFourTemp = new Label();
            this.labelElectronMultiplier = new Label();
            this.textBoxSpectrometerVoltage = new TextBox();
            this.textBoxOffsetAmpli = new TextBox();
            this.textBoxCField = new TextBox();
            this.textBoxOcxoVoltage = new TextBox();
            this.textBoxElectronMultiplier = new TextBox();
            this.textBoxFourTemp = new TextBox();
            this.ngGroup2 = new NGGroup();
            this.labelUnitSpectro = new Label();
            this.labelUnitPreamp = new Label();
            this.labelUnitCField = new Label();
            this.labelUnitOCXOVolt = new Label();
            this.labelUnitMEVolt = new Label();
            this.labelUnitOvenTemp = new Label();
            this.ngGroup1 = new NGGroup();
            this.label1 = new Label();
            this.buttonRefresh = new Button();
            this.statusStrip = new StatusStrip();
            this.SuspendLayout();
            // 
            // labelSpectrometerVoltage
            // 
            this.labelSpectrometerVoltage.AutoSize = true;
            this.labelSpectrometerVoltage.BackColor = Color.FromArgb(180, 197, 207);
            this.labelSpectrometerVoltage.Location = new Point(22, 50);
            this.labelSpectrometerVoltage.Name = "labelSpectrometerVoltage";
            this.labelSpectrometerVoltage.Size = new Size(83, 13);
            this.labelSpectrometerVoltage.TabIndex = 4;
            this.labelSpectrometerVoltage.Text = "Spectro Voltage";
            // 
            // labelOffsetAmpli
            // 
            this.labelOffsetAmpli.AutoSize = true;
            this.labelOffsetAmpli.BackColor = Color.FromArgb(180, 197, 207);
            this.labelOffsetAmpli.Location = new Point(22, 80);
            this.labelOffsetAmpli.Name = "labelOffsetAmpli";
            this.labelOffsetAmpli.Size = new Size(74, 13);
            this.labelOffsetAmpli.TabIndex = 5;
            this.labelOffsetAmpli.Text = "Preamp Offset";
            // 
            // labelCField
            // 
            this.labelCField.AutoSize = true;
            this.labelCField.BackColor = Color.FromArgb(180, 197, 207);
            this.labelCField.Location = new Point(22, 110);
            this.labelCField.Name = "labelCField";
            this.labelCField.Size = new Size(39, 13);
            this.labelCField.TabIndex = 6;
            this.labelCField.Text = "C Field";
            // 
            // labelOcxoVoltage
            // 
            this.labelOcxoVoltage.AutoSize = true;
            this.labelOcxoVoltage.BackColor = Color.FromArgb(180, 197, 207);
            this.labelOcxoVoltage.Location = new Point(22, 140);
            this.labelOcxoVoltage.Name = "labelOcxoVoltage";
            this.labelOcxoVoltage.Size = new Size(94, 13);
            this.labelOcxoVoltage.TabIndex = 7;
            this.labelOcxoVoltage.Text = "OCXO Ctrl Voltage";
            // 
            // labelFourTemp
            // 
            this.labelFourTemp.AutoSize = true;
            this.labelFourTemp.BackColor = Color.FromArgb(180, 197, 207);
            this.labelFourTemp.Location = new Point(242, 50);
            this.labelFourTemp.Name = "labelFourTemp";
            this.labelFourTemp.Size = new Size(63, 13);
            this.labelFourTemp.TabIndex = 8;
            this.labelFourTemp.Text = "Oven Temp";
            // 
            // labelElectronMultiplier
            // 
            this.labelElectronMultiplier.AutoSize = true;
            this.labelElectronMultiplier.BackColor = Color.FromArgb(180, 197, 207);
            this.labelElectronMultiplier.Location = new Point(242, 80);
            this.labelElectronMultiplier.Name = "labelElectronMultiplier";
            this.labelElectronMultiplier.Size = new Size(87, 13);
            this.labelElectronMultiplier.TabIndex = 9;
            this.labelElectronMultiplier.Text = "ME High Voltage";
            // 
            // textBoxSpectrometerVoltage
            // 
            this.textBoxSpectrometerVoltage.Location = new Point(119, 47);
            this.textBoxSpectrometerVoltage.Name = "textBoxSpectrometerVoltage";
            this.textBoxSpectrometerVoltage.Size = new Size(74, 20);
            this.textBoxSpectrometerVoltage.TabIndex = 12;
            this.textBoxSpectrometerVoltage.Tag = eMonitorInfo.DacSpectroVoltage;
            this.textBoxSpectrometerVoltage.KeyDown += new KeyEventHandler(this.OnChange);
            this.textBoxSpectrometerVoltage.Leave += new EventHandler(this.OnLeave);
            this.textBoxSpectrometerVoltage.Enter += new EventHandler(this.OnEnter);
            // 
            // textBoxOffsetAmpli
            // 
            this.textBoxOffsetAmpli.Location = new Point(119, 77);
            this.textBoxOffsetAmpli.Name = "textBoxOffsetAmpli";
            this.textBoxOffsetAmpli.Size = new Size(74, 20);
            this.textBoxOffsetAmpli.TabIndex = 13;
            this.textBoxOffsetAmpli.Tag = eMonitorInfo.DacPreampOffset;
            this.textBoxOffsetAmpli.KeyDown += new KeyEventHandler(this.OnChange);
            this.textBoxOffsetAmpli.Leave += new EventHandler(this.OnLeave);
            this.textBoxOffsetAmpli.Enter += new EventHandler(this.OnEnter);
            // 
            // textBoxCField
            // 
            this.textBoxCField.Location = new Point(119, 107);
            this.textBoxCField.Name = "textBoxCField";
            this.textBoxCField.Size = new Size(74, 20);
            this.textBoxCField.TabIndex = 14;
            this.textBoxCField.Tag = eMonitorInfo.DacCField;
            this.textBoxCField.KeyDown += new KeyEventHandler(this.OnChange);
            this.textBoxCField.Leave += new EventHandler(this.OnLeave);
            this.textBoxCField.Enter += new EventHandler(this.OnEnter);
            // 
            // textBoxOcxoVoltage
            // 
            this.textBoxOcxoVoltage.Location = new Point(119, 137);
            this.textBoxOcxoVoltage.Name = "textBoxOcxoVoltage";
            this.textBoxOcxoVoltage.Size = new Size(74, 20);
            this.textBoxOcxoVoltage.TabIndex = 15;
            this.textBoxOcxoVoltage.Tag = eMonitorInfo.DacOcxoCtrlVoltage;
            this.textBoxOcxoVoltage.KeyDown += new KeyEventHandler(this.OnChange);
            this.textBoxOcxoVoltage.Leave += new EventHandler(this.OnLeave);
            this.textBoxOcxoVoltage.Enter += new EventHandler(this.OnEnter);
            // 
            // textBoxElectronMultiplier
            // 
            this.textBoxElectronMultiplier.Location = new Point(334, 77);
            this.textBoxElectronMultiplier.Name = "textBoxElectronMultiplier";
            this.textBoxElectronMultiplier.Size = new Size(74, 20);
            this.textBoxElectronMultiplier.TabIndex = 17;
            this.textBoxElectronMultiplier.Tag = eMonitorInfo.DacMEHighVoltage;
            this.textBoxElectronMultiplier.KeyDown += new KeyEventHandler(this.OnChange);
            this.textBoxElectronMultiplier.Leave += new EventHandler(this.OnLeave);
            this.textBoxElectronMultiplier.Enter += new EventHandler(this.OnEnter);
            // 
            // textBoxFourTemp
            // 
            this.textBoxFourTemp.Location = new Point(334, 47);
            this.textBoxFourTemp.Name = "textBoxFourTemp";
            this.textBoxFourTemp.Size = new Size(74, 20);
            this.textBoxFourTemp.TabIndex = 16;
            this.textBoxFourTemp.Tag = eMonitorInfo.DacOvenTemp;
            this.textBoxFourTemp.KeyDown += new KeyEventHandler(this.OnChange);
            this.textBoxFourTemp.Leave += new EventHandler(this.OnLeave);
            this.textBoxFourTemp.Enter += new EventHandler(this.OnEnter);
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new Size(438, 159);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = default(CtrlState);
            this.ngGroup2.TabIndex = 18;
            this.ngGroup2.Text = "DAC Values";
            // 
            // labelUnitSpectro
            // 
            this.labelUnitSpectro.AutoSize = true;
            this.labelUnitSpectro.BackColor = Color.FromArgb(180, 197, 207);
            this.labelUnitSpectro.Location = new Point(198, 50);
            this.labelUnitSpectro.Name = "labelUnitSpectro";
            this.labelUnitSpectro.Size = new Size(20, 13);
            this.labelUnitSpectro.TabIndex = 19;
            this.labelUnitSpectro.Text = "[V]";
            // 
            // labelUnitPreamp
            // 
            this.labelUnitPreamp.AutoSize = true;
            this.labelUnitPreamp.BackColor = Color.FromArgb(180, 197, 207);
            this.labelUnitPreamp.Location = new Point(199, 80);
            this.labelUnitPreamp.Name = "labelUnitPreamp";
            this.labelUnitPreamp.Size = new Size(20, 13);
            this.labelUnitPreamp.TabIndex = 20;
            this.labelUnitPreamp.Text = "[V]";
            // 
            // labelUnitCField
            // 
            this.labelUnitCField.AutoSize = true;
            this.labelUnitCField.BackColor = Color.FromArgb(180, 197, 207);
            this.labelUnitCField.Location = new Point(199, 110);
            this.labelUnitCField.Name = "labelUnitCField";
            this.labelUnitCField.Size = new Size(28, 13);
            this.labelUnitCField.TabIndex = 21;
            this.labelUnitCField.Text = "[mA]";
            // 
            // labelUnitOCXOVolt
            // 
            this.labelUnitOCXOVolt.AutoSize = true;
            this.labelUnitOCXOVolt.BackColor = Color.FromArgb(180, 197, 207);
            this.labelUnitOCXOVolt.Location = new Point(199, 140);
            this.labelUnitOCXOVolt.Name = "labelUnitOCXOVolt";
            this.labelUnitOCXOVolt.Size = new Size(59, 13);
            this.labelUnitOCXOVolt.TabIndex = 22;
            this.labelUnitOCXOVolt.Text = "DAC Value";
            // 
            // labelUnitMEVolt
            // 
            this.labelUnitMEVolt.AutoSize = true;
            this.labelUnitMEVolt.BackColor = Color.FromArgb(180, 197, 207);
            this.labelUnitMEVolt.Location = new Point(415, 80);
            this.labelUnitMEVolt.Name = "labelUnitMEVolt";
            this.labelUnitMEVolt.Size = new Size(20, 13);
            this.labelUnitMEVolt.TabIndex = 24;
            this.labelUnitMEVolt.Text = "[V]";
            // 
            // labelUnitOvenTemp
            // 
            this.labelUnitOvenTemp.AutoSize = true;
            this.labelUnitOvenTemp.BackColor = Color.FromArgb(180, 197, 207);
            this.labelUnitOvenTemp.Location = new Point(415, 50);
            this.labelUnitOvenTemp.Name = "labelUnitOvenTemp";
            this.labelUnitOvenTemp.Size = new Size(20, 13);
            this.labelUnitOvenTemp.TabIndex = 23;
            this.labelUnitOvenTemp.Text = "[V]";
            // 
            // ngGroup1
            // 
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new Point(10, 177);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new Size(438, 65);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = default(CtrlState);
            this.ngGroup1.TabIndex = 25;
            this.ngGroup1.Text = "Information";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.FromArgb(180, 197, 207);
            this.label1.Location = new Point(53, 211);
            this.label1.Name = "label1";
            this.label1.Size = new Size(355, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "In order to modify a value in equipment, change the value and press Enter";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new Point(334, 248);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new Size(114, 23);
            this.buttonRefresh.TabIndex = 27;
            this.buttonRefresh.Text = "Refresh All Values";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.OnRefresh);
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new Point(0, 282);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(460, 22);
            this.statusStrip.TabIndex = 28;
            this.statusStrip.Text = "statusStrip1";
            // 
            // DacDetails
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 304);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ngGroup1);
            this.Controls.Add(this.labelUnitMEVolt);
            this.Controls.Add(this.labelUnitOvenTemp);
            this.Controls.Add(this.labelUnitOCXOVolt);
            this.Controls.Add(this.labelUnitCField);
            this.Controls.Add(this.labelUnitPreamp);
            this.Controls.Add(this.labelUnitSpectro);
            this.Controls.Add(this.textBoxElectronMultiplier);
            this.Controls.Add(this.textBoxFourTemp);
            this.Controls.Add(this.textBoxOcxoVoltage);
            this.Controls.Add(this.textBoxCField);
            this.Controls.Add(this.textBoxOffsetAmpli);
            this.Controls.Add(this.textBoxSpectrometerVoltage);
            this.Controls.Add(this.labelElectronMultiplier);
            this.Controls.Add(this.labelFourTemp);
            this.Controls.Add(this.labelOcxoVoltage);
            this.Controls.Add(this.labelCField);
            this.Controls.Add(this.labelOffsetAmpli);
            this.Controls.Add(this.labelSpectrometerVoltage);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DacDetails";
            this.Text = "DAC Details";
            this.Load += new EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
