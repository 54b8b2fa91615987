/*
 * Dialog that reads and sets the receiver's GNSS constellation mode through an ICommonMib. On load
 * it may hide one checkbox based on the supported-functionality codes, then refreshes from the
 * device. A refresh calls RetrieveGnssMode and copies mib.Model.GPS.Mode into the three
 * checkboxes. Any checkbox click sets IsChanged. OK and Apply then map the checked combination to
 * an eGPSMode and send it with SendGnssMode. A successful send does not clear IsChanged, so a
 * second Apply sends again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CYMETRA
{
    public class GNSSModeForm : AdvForm
    {
        #region Private Fields

        ICommonMib mib;
        /// <summary>
        /// Set by any checkbox click and cleared only by a successful refresh; ApplyChange sends
        /// nothing while it is false.
        /// </summary>
        bool IsChanged;

        #endregion Private Fields

        private NGGroup ngGroup1;
        private CheckBox checkGPS;
        private CheckBox checkGlonass;
        private CheckBox checkSBAS;
        private Button buttonRefresh;
        private Button buttonApply;
        private Button buttonCancel;
        private Button buttonOK;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first, so the controls exist when the form is passed to
        /// ApplySelmevoControlFormat.
        /// </summary>
        public GNSSModeForm(ICommonMib mib)
        {
            InitializeComponent();
            this.mib = mib;
            this.IsChanged = false;
            AdvForm.ApplySelmevoControlFormat(this);
        }

        /// <summary>
        /// The loop stops at the first of three codes, each hiding the checkbox for the system it
        /// omits; for ["X", "GPSB"] Glonass is hidden. Other codes are skipped, and with no match
        /// all three stay visible.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            var supports = this.mib.GetMibSupportedFunctionalities();
            for (int i = 0; i < supports.Count; i++)
            {
                if (supports[i] == "GPGL")
                {
                    this.checkSBAS.Visible = false;
                    break;
                }
                else if (supports[i] == "GPSB")
                {
                    this.checkGlonass.Visible = false;
                    break;
                }
                else if (supports[i] == "GLSB")
                {
                    this.checkGPS.Visible = false;
                    break;
                }
            }
            this.OnRefresh(sender, e);
        }

        /// <summary>
        /// The dialog closes only when ApplyChange returns true; after an error it stays open.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
            if (this.ApplyChange())
                this.Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The result is ignored because ApplyChange has already shown any message.
        /// </summary>
        private void OnApply(object sender, EventArgs e)
        {
            this.ApplyChange();
        }

        /// <summary>
        /// Returns true with no command when nothing changed. Otherwise GPS or Glonass must be
        /// checked, since SBAS cannot stand alone.
        /// </summary>
        private bool ApplyChange()
        {
            if (!IsChanged)
                return true;
            else if (!this.checkGlonass.Checked && !this.checkGPS.Checked)
            {
                ShowMessageBox("Please select at least one GPS type !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            eGPSMode newMode;
            // Each of the six allowed combinations maps to one mode; for example, GPS and SBAS
            // checked with Glonass unchecked gives GPSB.
            if (this.checkGPS.Checked && this.checkGlonass.Checked && !this.checkSBAS.Checked)
                newMode = eGPSMode.GPGL;
            else if (this.checkGPS.Checked && !this.checkGlonass.Checked && !this.checkSBAS.Checked)
                newMode = eGPSMode.GP;
            else if (!this.checkGPS.Checked && this.checkGlonass.Checked && !this.checkSBAS.Checked)
                newMode = eGPSMode.GL;
            else if (this.checkGPS.Checked && this.checkGlonass.Checked && this.checkSBAS.Checked)
                newMode = eGPSMode.GPGLSB;
            else if (this.checkGPS.Checked && !this.checkGlonass.Checked && this.checkSBAS.Checked)
                newMode = eGPSMode.GPSB;
            else if (!this.checkGPS.Checked && this.checkGlonass.Checked && this.checkSBAS.Checked)
                newMode = eGPSMode.GLSB;
            else
            {
                ShowMessageBox("Please select at least one GPS type !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // The send is synchronous, so the wait cursor shows until it returns, and both
            // branches restore it.
            Cursor.Current = Cursors.WaitCursor;
            CmdResult res = this.mib.SendGnssMode(newMode);
            if (!res.HasError())
            {
                Cursor.Current = Cursors.Default;
                return true;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// The checkboxes are set from mib.Model.GPS.Mode only after RetrieveGnssMode succeeds.
        /// Setting Checked in code raises no Click, so OnChange is not triggered here.
        /// </summary>
        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult res = this.mib.RetrieveGnssMode();
            if (!res.HasError())
            {
                switch (this.mib.Model.GPS.Mode)
                {
                    case eGPSMode.GL:
                        this.checkGlonass.Checked = true;
                        this.checkGPS.Checked = false;
                        this.checkSBAS.Checked = false;
                        break;
                    case eGPSMode.GLSB:
                        this.checkGlonass.Checked = true;
                        this.checkGPS.Checked = false;
                        this.checkSBAS.Checked = true;
                        break;
                    case eGPSMode.GP:
                        this.checkGlonass.Checked = false;
                        this.checkGPS.Checked = true;
                        this.checkSBAS.Checked = false;
                        break;
                    case eGPSMode.GPGL:
                        this.checkGlonass.Checked = true;
                        this.checkGPS.Checked = true;
                        this.checkSBAS.Checked = false;
                        break;
                    case eGPSMode.GPGLSB:
                        this.checkGlonass.Checked = true;
                        this.checkGPS.Checked = true;
                        this.checkSBAS.Checked = true;
                        break;
                    case eGPSMode.GPSB:
                        this.checkGlonass.Checked = false;
                        this.checkGPS.Checked = true;
                        this.checkSBAS.Checked = true;
                        break;
                    // Any other mode clears all three boxes.
                    default:
                        this.checkGlonass.Checked = false;
                        this.checkGPS.Checked = false;
                        this.checkSBAS.Checked = false;
                        break;
                }
                // Cleared so that OK straight after a refresh closes without sending.
                IsChanged = false;
            }
            else
            {
                // On error the checkboxes and IsChanged keep their previous values.
                Cursor.Current = Cursors.Default;
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Bound to Click on all three checkboxes. Any click, even one back to the original state,
        /// marks the form changed.
        /// </summary>
        private void OnChange(object sender, EventArgs e)
        {
            this.IsChanged = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The group box is added to Controls last, so it sits behind the checkboxes drawn over its
        /// area. Load is wired to OnLoad here.
        /// </summary>
        private void InitializeComponent()
        {
            this.ngGroup1 = new NGGroup();
            this.checkGPS = new CheckBox();
            this.checkGlonass = new CheckBox();
            this.checkSBAS = new CheckBox();
            this.buttonRefresh = new Button();
            this.buttonApply = new Button();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.SuspendLayout();
            // 
            // ngGroup1
            // 
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new Point(12, 12);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new Size(318, 77);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CtrlState.Inactive;
            this.ngGroup1.TabIndex = 9;
            this.ngGroup1.Text = "Mode";
            // 
            // checkGPS
            // 
            this.checkGPS.AutoSize = true;
            this.checkGPS.Location = new Point(83, 50);
            this.checkGPS.Name = "checkGPS";
            this.checkGPS.Size = new Size(48, 17);
            this.checkGPS.TabIndex = 10;
            this.checkGPS.Text = "GPS";
            this.checkGPS.UseVisualStyleBackColor = true;
            this.checkGPS.Click += new EventHandler(this.OnChange);
            // 
            // checkGlonass
            // 
            this.checkGlonass.AutoSize = true;
            this.checkGlonass.Location = new Point(137, 50);
            this.checkGlonass.Name = "checkGlonass";
            this.checkGlonass.Size = new Size(64, 17);
            this.checkGlonass.TabIndex = 11;
            this.checkGlonass.Text = "Glonass";
            this.checkGlonass.UseVisualStyleBackColor = true;
            this.checkGlonass.Click += new EventHandler(this.OnChange);
            // 
            // checkSBAS
            // 
            this.checkSBAS.AutoSize = true;
            this.checkSBAS.Location = new Point(207, 50);
            this.checkSBAS.Name = "checkSBAS";
            this.checkSBAS.Size = new Size(54, 17);
            this.checkSBAS.TabIndex = 12;
            this.checkSBAS.Text = "SBAS";
            this.checkSBAS.UseVisualStyleBackColor = true;
            this.checkSBAS.Click += new EventHandler(this.OnChange);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new Point(255, 95);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new Size(75, 23);
            this.buttonRefresh.TabIndex = 13;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.OnRefresh);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new Point(174, 95);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new Size(75, 23);
            this.buttonApply.TabIndex = 14;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new EventHandler(this.OnApply);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(93, 95);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.OnCancel);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(12, 95);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 16;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.OnOK);
            // 
            // GNSSModeForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(344, 134);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.checkSBAS);
            this.Controls.Add(this.checkGlonass);
            this.Controls.Add(this.checkGPS);
            this.Controls.Add(this.ngGroup1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "GNSSModeForm";
            this.Text = "GNSS Mode";
            this.Load += new EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
