/*
 * Dialog for one retiming input that reads and writes two device settings through the ICommonMib
 * object: the line code (AMI or HDB3) and a slip error rate threshold with its measurement time
 * base. On load it titles itself with the input number and calls OnRefresh, which queries the
 * device and fills the controls. Control events set two flags, IsCodeChanged for the code and
 * IsChanged for the threshold and time base. ApplyChange sends only the flagged settings and is
 * called by OK and Apply; OK closes the form only when no error occurred. Keyboard handlers limit
 * the threshold box to at most three digits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CYMETRA
{
    public class RTUDetails : AdvForm
    {
        #region Private Attributes

        private ICommonMib mib;                                          //Device access
        /// <summary>
        /// Set by the time base combo and the threshold text box; tells ApplyChange to send the
        /// slip error rate.
        /// </summary>
        private Boolean IsChanged;                                         //Changes made inside dialog box
        /// <summary>
        /// Set when a code radio button is clicked; tells ApplyChange to send the line code, and is
        /// cleared after a successful code refresh.
        /// </summary>
        private Boolean IsCodeChanged;
        private int Input;                                                //Input Number [0..2]

        /// <summary>
        /// Set by OnKeyDown and read by OnKeyPress, which follows it for the same keystroke, to
        /// suppress the typed character.
        /// </summary>
        private bool nonAllowedKeyEntered = false;

        #endregion Private Attributes

        #region Controls

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonRefresh;
        private NGGroup ngGroup1;
        private NGGroup ngGroup2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxSER;
        private System.Windows.Forms.ComboBox comboTimeBase;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioHDB3;
        private System.Windows.Forms.RadioButton radioAMI;
        private System.ComponentModel.IContainer components = null;

        #endregion Controls

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Input">Input</param>
        /// <param name="mib">Device access</param>
        public RTUDetails(int Input, ICommonMib mib)
        {
            InitializeComponent();

            this.mib = mib;
            this.Input = Input;

            IsChanged = false;
            IsCodeChanged = false;
            
            // Called after InitializeComponent, so the form's controls already exist when it runs.
            AdvForm.ApplySelmevoControlFormat(this);
        }

        #endregion Constructor

        #region Event handling

        private void OnOK(object sender, EventArgs e)
        {
            // Closes only when ApplyChange reports success, so a failed send or an invalid
            // threshold leaves the dialog open with the user's entries.
            if (ApplyChange() == true)
                Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            // Closes without sending anything, so pending changes are dropped.
            Close();
        }

        private void OnApply(object sender, EventArgs e)
        {
            ApplyChange();
        }
            
        #endregion Event handling

        #region Private Methods
               
        /// <summary>
        /// Apply changes
        /// </summary>
        /// <returns>True : changes applied. False : change failed</returns>
        private Boolean ApplyChange()
        {
            // When nothing is flagged there is nothing to send, and that counts as success.
            if (IsChanged == false && IsCodeChanged == false)
                return true;

            // Check if Slipr Error Rate field is ok
            if (!CheckValues()) return false;     // popup error message

            CmdResult result;
            bool error = false;
            Cursor.Current = Cursors.WaitCursor;
            if (IsCodeChanged)
            {
                eCode code;
                if (radioAMI.Checked)
                    code = eCode.AMI;
                else
                    code = eCode.HDB3;
                // The code is sent first; a failure is shown but does not stop the slip error rate
                // from being sent, and only the final return value reflects it.
                result = mib.SendRTUInput(Input, code);
                if (result.HasError())
                {
                    error = true;
                    Cursor.Current = Cursors.Default;
                    ShowMessageBox(result.Message,MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
            }

            // Set again because the error branch above reset the cursor to Default before showing
            // its message.
            Cursor.Current = Cursors.WaitCursor;
            if (IsChanged)
            {
                eTimeBase timeBase;
                // The index order matches the items HOUR, DAY and WEEK. Index -1 (no selection)
                // returns false without sending the rate, even though a flagged code change has
                // already been sent by then.
                switch (comboTimeBase.SelectedIndex)
                {
                    case 0:
                        timeBase = eTimeBase.Hour;
                        break;
                    case 1:
                        timeBase = eTimeBase.Day;
                        break;
                    case 2:
                        timeBase = eTimeBase.Week;
                        break;
                    default:
                        Cursor.Current = Cursors.Default;
                        return false;
                }
                int ser;
                // Parses the text again after CheckValues has validated it; a parse failure here
                // only marks an error and shows no message.
                if (MibConvert.ConvertToInt(textBoxSER.Text, out ser))
                {
                    result = mib.SendSlipErrorRate(Input, timeBase, ser);
                    if (result.HasError())
                    {
                        error = true;
                        Cursor.Current = Cursors.Default;
                        ShowMessageBox(result.Message,MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                    error = true;
            }

            Cursor.Current = Cursors.Default;
            // The change flags are left set, so pressing Apply again resends the same values.
            return !error;
        }

        /// <summary>
        /// Check if the txtSER format is OK. From 0 to 255
        /// </summary>
        /// <returns>True if it's ok. False if ivalid</returns>
        private Boolean CheckValues()
        {
            int ser = -1;

            // Text that does not parse returns false with no message; only a parsed value outside
            // 0 to 255 shows the message, for example 300.
            if (!MibConvert.ConvertToInt(textBoxSER.Text, out ser))
                return false;

            if (ser < 0 || ser > 255)
            {
                ShowMessageBox("Please enter a correct value for Slip Error Rate ! (0 - 255)", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Refresh data
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Parameters</param>
        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
           
            // The two reads are independent: a failure reading the code is reported, and the slip
            // error rate is still read.
            CmdResult result = mib.RetrieveRTUInput(Input);
            if (!result.HasError())
            {
                eCode code;
                // The code is read from the model held by mib after the retrieve has succeeded.
                mib.Model.RTU.GetInputCode(Input, out code);
                switch (code)
                {
                    case eCode.AMI:
                        radioAMI.Checked = true;
                        break;
                    case eCode.HDB3:
                    // B8ZS has no radio button of its own and is shown as HDB3; any other code
                    // leaves the radio buttons unchanged.
                    case eCode.B8ZS:
                        radioHDB3.Checked = true;
                        break;
                }
                // Only the code flag is reset here; IsChanged keeps its value.
                IsCodeChanged = false;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Cursor.Current = Cursors.WaitCursor;
            result = mib.RetrieveSlipErrorRate(Input);
            if (!result.HasError())
            {
                eTimeBase timeBase;
                int SER;

                mib.Model.RTU.GetSlipErrorRate(Input, out timeBase, out SER);
                switch (timeBase)
                {
                    case eTimeBase.Hour:
                        comboTimeBase.SelectedIndex = 0;
                        break;
                    case eTimeBase.Day:
                        comboTimeBase.SelectedIndex = 1;
                        break;
                    case eTimeBase.Week:
                        comboTimeBase.SelectedIndex = 2;
                        break;
                    default:
                        // An unrecognised time base falls back to index 0, which is HOUR.
                        comboTimeBase.SelectedIndex = 0;
                        break;
                }
                // Setting the text raises TextChanged when the value differs, which runs
                // OnChangeSer and sets IsChanged. Invariant culture writes plain digits, such as
                // 120.
                textBoxSER.Text = SER.ToString(System.Globalization.CultureInfo.InvariantCulture);
                Cursor.Current = Cursors.Default;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Initialization
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Parameter</param>
        private void OnLoad(object sender, EventArgs e)
        {
            String LoadText = Utilities.Format("Retiming Details for Channel {0}", Input);

            this.Text = LoadText;
            // Refreshing on load makes the controls show the device's current values before the
            // user edits anything.
            OnRefresh(sender, e);
        }

        private void OnChangeCode(object sender, EventArgs e)
        {
            IsCodeChanged = true;
        }
        
        private void OnChangeTimeBase(Object sender, EventArgs e)
        {
            // Hooked to the combo's Click event, so opening the drop-down flags a change even if
            // the selection stays the same; setting SelectedIndex in code does not raise Click.
            IsChanged = true;
        }

        private void OnChangeSer(object sender, EventArgs e)
        {
            IsChanged = true;
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            TextBox txt = sender as TextBox;
            if (txt == null) return;

            nonAllowedKeyEntered = false;

            //Character limitation
            if ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) && (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9))
            {
                if (e.KeyCode != Keys.Back)
                {
                    nonAllowedKeyEntered = true;
                }
            }
            else
            {
                // A digit is blocked once the text holds three characters, unless the whole text
                // is selected and would be replaced. Example: with "255", pressing 7 is blocked;
                // with all of "255" selected, 7 is accepted and the box shows "7".
                if (txt.Text.Length >= 3 && e.KeyCode != Keys.Back && txt.SelectionLength != txt.Text.Length) nonAllowedKeyEntered = true;
            }
        }

        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key press as handled keeps the character flagged by OnKeyDown out of the
            // text box.
            if (nonAllowedKeyEntered) e.Handled = true;
        }

        #endregion Private Methods

        #region Designer code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.
        ///   </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit Dispose, not during
            // finalization, and then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxSER = new System.Windows.Forms.TextBox();
            this.comboTimeBase = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radioHDB3 = new System.Windows.Forms.RadioButton();
            this.radioAMI = new System.Windows.Forms.RadioButton();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.ngGroup1 = new CYMETRA.NGGroup();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(12, 149);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(97, 149);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(182, 149);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(267, 149);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 3;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "(0 to 255)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Slip Error Rate :";
            // 
            // textBoxSER
            // 
            this.textBoxSER.Location = new System.Drawing.Point(108, 98);
            this.textBoxSER.Name = "textBoxSER";
            this.textBoxSER.Size = new System.Drawing.Size(73, 20);
            this.textBoxSER.TabIndex = 12;
            this.textBoxSER.TextChanged += new System.EventHandler(this.OnChangeSer);
            this.textBoxSER.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.textBoxSER.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // comboTimeBase
            // 
            this.comboTimeBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTimeBase.FormattingEnabled = true;
            this.comboTimeBase.Items.AddRange(new object[] {
            "HOUR",
            "DAY",
            "WEEK"});
            this.comboTimeBase.Location = new System.Drawing.Point(108, 65);
            this.comboTimeBase.Name = "comboTimeBase";
            this.comboTimeBase.Size = new System.Drawing.Size(121, 21);
            this.comboTimeBase.TabIndex = 11;
            this.comboTimeBase.Click += new System.EventHandler(this.OnChangeTimeBase);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Threshold of";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(105, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Measurement Time Base";
            // 
            // radioHDB3
            // 
            this.radioHDB3.AutoSize = true;
            this.radioHDB3.Location = new System.Drawing.Point(273, 86);
            this.radioHDB3.Name = "radioHDB3";
            this.radioHDB3.Size = new System.Drawing.Size(54, 17);
            this.radioHDB3.TabIndex = 16;
            this.radioHDB3.TabStop = true;
            this.radioHDB3.Text = "HDB3";
            this.radioHDB3.UseVisualStyleBackColor = true;
            this.radioHDB3.Click += new System.EventHandler(this.OnChangeCode);
            // 
            // radioAMI
            // 
            this.radioAMI.AutoSize = true;
            this.radioAMI.Location = new System.Drawing.Point(273, 63);
            this.radioAMI.Name = "radioAMI";
            this.radioAMI.Size = new System.Drawing.Size(44, 17);
            this.radioAMI.TabIndex = 15;
            this.radioAMI.TabStop = true;
            this.radioAMI.Text = "AMI";
            this.radioAMI.UseVisualStyleBackColor = true;
            this.radioAMI.Click += new System.EventHandler(this.OnChangeCode);
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(255, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(87, 127);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Inactive;
            this.ngGroup2.TabIndex = 8;
            this.ngGroup2.Text = "Code";
            // 
            // ngGroup1
            // 
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(12, 12);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(237, 127);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CYMETRA.CtrlState.Inactive;
            this.ngGroup1.TabIndex = 7;
            this.ngGroup1.Text = "Slip Error Rate Settings";
            // 
            // RTUDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 182);
            this.Controls.Add(this.radioHDB3);
            this.Controls.Add(this.radioAMI);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxSER);
            this.Controls.Add(this.comboTimeBase);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ngGroup2);
            this.Controls.Add(this.ngGroup1);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "RTUDetails";
            this.Text = "Retiming Details";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
