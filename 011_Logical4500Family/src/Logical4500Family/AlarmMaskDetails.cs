/*
 * Shows a device's 11-entry alarm mask as check boxes in a fixed dialog and writes the user's
 * choices back. On load, the module family and option decide whether the auxiliary-input box is
 * shown. The Refresh handler then fetches the mask through the mib interface and sets every box.
 * Clicking a box marks the dialog as changed. OK and Apply build an on/off array from the boxes
 * and send it, and OK closes only if that send succeeds. OnRefresh and ApplyChange must use the
 * same index for each box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CYMETRA;

namespace Logical4500Family
{
    /// <summary>
    /// The dialog for the alarm mask.
    /// </summary>
    public class AlarmMaskDetails : AdvForm
    {
        #region Declaration
        /// <summary>
        /// The "Alarm Mask" group frame drawn behind the check boxes; no code reads its state.
        /// </summary>
        private CYMETRA.NGGroup ngGroup2;
        /// <summary>
        /// The device interface shared by every handler. OnLoad reads the module family from it,
        /// OnRefresh retrieves the mask and reads it through Model, and ApplyChange sends the mask
        /// back.
        /// </summary>
        private IGPS4500Mib mib;
        /// <summary>
        /// Each check box maps to one fixed mask index in both directions: InitWarmUp 0, Holdover
        /// 1, TrackedFast 2, OCXOFailure 3, OutputsSquelched 4, GPSTiming 5, GPSFailure 6,
        /// AntennaFailure 7, TrackedInitial 8, OperatingTemp 9, AuxInputFailure 10.
        /// </summary>
        private System.Windows.Forms.CheckBox checkOperatingTemp;
        private System.Windows.Forms.CheckBox checkTrackedInitial;
        private System.Windows.Forms.CheckBox checkAntennaFailure;
        private System.Windows.Forms.CheckBox checkGPSFailure;
        private System.Windows.Forms.CheckBox checkGPSTiming;
        private System.Windows.Forms.CheckBox checkOutputsSquelched;
        private System.Windows.Forms.CheckBox checkOCXOFailure;
        private System.Windows.Forms.CheckBox checkTrackedFast;
        private System.Windows.Forms.CheckBox checkHoldover;
        private System.Windows.Forms.CheckBox checkInitWarmUp;
        private System.Windows.Forms.CheckBox checkAuxInputFailure;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonRefresh;

        /// <summary>
        /// Dirty flag. Any check box click sets it, and a successful refresh or send clears it.
        /// ApplyChange skips the device call while it is false.
        /// </summary>
        private bool IsChanged;
        #endregion Declaration

        #region Construction
        /// <summary>
        /// The constructor with arguments.
        /// </summary>
        /// <param name="mib">the mib.</param>
        public AlarmMaskDetails(IGPS4500Mib mib)
        {
            // Must run before the colour assignments below, because it creates the controls those
            // lines touch.
            this.InitializeComponent();
            this.mib = mib;
            this.IsChanged = false;

            // All eleven check boxes get the same fixed background colour.
            this.checkAntennaFailure.BackColor = Color.FromArgb(180, 197, 207);
            this.checkGPSFailure.BackColor = Color.FromArgb(180, 197, 207);
            this.checkGPSTiming.BackColor = Color.FromArgb(180, 197, 207);
            this.checkHoldover.BackColor = Color.FromArgb(180, 197, 207);
            this.checkInitWarmUp.BackColor = Color.FromArgb(180, 197, 207);
            this.checkOCXOFailure.BackColor = Color.FromArgb(180, 197, 207);
            this.checkOperatingTemp.BackColor = Color.FromArgb(180, 197, 207);
            this.checkOutputsSquelched.BackColor = Color.FromArgb(180, 197, 207);
            this.checkTrackedFast.BackColor = Color.FromArgb(180, 197, 207);
            this.checkTrackedInitial.BackColor = Color.FromArgb(180, 197, 207);
            this.checkAuxInputFailure.BackColor = Color.FromArgb(180, 197, 207);

            // TextColor and DarkBackColor are not declared here, so they come from the AdvForm
            // base; the four buttons use them to match the form's theme.
            this.buttonOK.ForeColor = TextColor;
            this.buttonCancel.ForeColor = TextColor;
            this.buttonApply.ForeColor = TextColor;
            this.buttonRefresh.ForeColor = TextColor;

            this.buttonOK.BackColor = DarkBackColor;
            this.buttonCancel.BackColor = DarkBackColor;
            this.buttonApply.BackColor = DarkBackColor;
            this.buttonRefresh.BackColor = DarkBackColor;

        }
        #endregion Construction



        #region Event handler
        /// <summary>
        /// Called on form load.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLoad(object sender, EventArgs e)
        {
            // GetMibFamily returns both the family and the option string through out parameters.
            eModuleFamily moduleFamily;
            string moduleOption;
            this.mib.GetMibFamily(out moduleFamily, out moduleOption);
            // Either condition alone is enough to show the auxiliary-input box: the option string
            // equal to "GPSORAUX", or the SmartClockAux family.
            if (moduleOption == "GPSORAUX" || moduleFamily == eModuleFamily.SmartClockAux)
            {
                this.checkAuxInputFailure.Visible = true;
            }
            else
            {
                this.checkAuxInputFailure.Visible = false;
                // The box is cleared here, but the refresh below still sets it from mask index 10.
                // A hidden box can therefore end up checked and be sent as On.
                this.checkAuxInputFailure.Checked = false;
            }
            
            // Load reuses the Refresh handler, so the dialog opens showing the device's current
            // mask.
            this.OnRefresh(sender, e);
        }

        /// <summary>
        /// Called on check box changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnChange(object sender, EventArgs e)
        {
            // Wired to Click rather than CheckedChanged. Because of that, the programmatic Checked
            // assignments in OnRefresh do not mark the dialog as changed.
            this.IsChanged = true;
        }

        /// <summary>
        /// Called on 'OK' button clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOK(object sender, EventArgs e)
        {
            // The dialog closes when the send succeeds or when nothing was changed. On a send
            // error the message has already been shown, and the dialog stays open with the user's
            // edits intact.
            if (this.ApplyChange())
            {
                this.Close();
            }
        }

        /// <summary>
        /// Called on 'Cancel' button clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCancel(object sender, EventArgs e)
        {
            // Closes without sending, so any unsent edits are dropped.
            this.Close();
        }

        /// <summary>
        /// Called on 'Apply' button clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnApply(object sender, EventArgs e)
        {
            // The result is ignored here because ApplyChange already reports any error to the
            // user.
            this.ApplyChange();
        }

        /// <summary>
        /// Called on 'Refresh' button clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRefresh(object sender, EventArgs e)
        {
            // The wait cursor is restored in both branches below.
            Cursor.Current = Cursors.WaitCursor;
            // The model's mask entries are read only after RetrieveAlarmMask reports no error; on
            // failure the check boxes keep whatever they showed before.
            CmdResult result = this.mib.RetrieveAlarmMask();
            if (!result.HasError())
            {
                // Each index is compared against On, and any other value unchecks the box. For
                // example, if GetAlarmMask(3) returns On, checkOCXOFailure becomes checked.
                if (this.mib.Model.GetAlarmMask(0) == eOnOff.On)
                {
                    this.checkInitWarmUp.Checked = true;
                }
                else
                {
                    this.checkInitWarmUp.Checked = false;
                }

                if (this.mib.Model.GetAlarmMask(1) == eOnOff.On)
                {
                    this.checkHoldover.Checked = true;
                }
                else
                {
                    this.checkHoldover.Checked = false;
                }

                if (this.mib.Model.GetAlarmMask(2) == eOnOff.On)
                {
                    this.checkTrackedFast.Checked = true;
                }
                else
                {
                    this.checkTrackedFast.Checked = false;
                }

                if (this.mib.Model.GetAlarmMask(3) == eOnOff.On)
                {
                    this.checkOCXOFailure.Checked = true;
                }
                else
                {
                    this.checkOCXOFailure.Checked = false;
                }

                if (this.mib.Model.GetAlarmMask(4) == eOnOff.On)
                {
                    this.checkOutputsSquelched.Checked = true;
                }
                else
                {
                    this.checkOutputsSquelched.Checked = false;
                }

                if (this.mib.Model.GetAlarmMask(5) == eOnOff.On)
                {
                    this.checkGPSTiming.Checked = true;
                }
                else
                {
                    this.checkGPSTiming.Checked = false;
                }

                if (this.mib.Model.GetAlarmMask(6) == eOnOff.On)
                {
                    this.checkGPSFailure.Checked = true;
                }
                else
                {
                    this.checkGPSFailure.Checked = false;
                }

                if (this.mib.Model.GetAlarmMask(7) == eOnOff.On)
                {
                    this.checkAntennaFailure.Checked = true;
                }
                else
                {
                    this.checkAntennaFailure.Checked = false;
                }

                if (this.mib.Model.GetAlarmMask(8) == eOnOff.On)
                {
                    this.checkTrackedInitial.Checked = true;
                }
                else
                {
                    this.checkTrackedInitial.Checked = false;
                }

                if (this.mib.Model.GetAlarmMask(9) == eOnOff.On)
                {
                    this.checkOperatingTemp.Checked = true;
                }
                else
                {
                    this.checkOperatingTemp.Checked = false;
                }

                if (this.mib.Model.GetAlarmMask(10) == eOnOff.On)
                {
                    this.checkAuxInputFailure.Checked = true;
                }
                else
                {
                    this.checkAuxInputFailure.Checked = false;
                }

                // Cleared because the boxes now match the device, so an immediate OK closes
                // without sending anything.
                this.IsChanged = false;
                Cursor.Current = Cursors.Default;
            }
            else
            {
                // The cursor is restored before the modal message box. IsChanged is left as it
                // was, so pending edits can still be sent.
                Cursor.Current = Cursors.Default;
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion Event handler
        #region Implementation
        /// <summary>
        /// This method applies the changes.
        /// </summary>
        /// <returns>true, if the changes was successfully applied. False otherwise. </returns>
        private bool ApplyChange()
        {
            // When nothing changed this returns true without contacting the device, so OK simply
            // closes.
            if (!this.IsChanged)
            {
                return true;
            }

            // The array length of 11 matches the indices read in OnRefresh. Every slot is assigned
            // explicitly below, so no entry relies on the enum's default value.
            eOnOff[] mask = new eOnOff[11];
            if (this.checkInitWarmUp.Checked)
            {
                mask[0] = eOnOff.On;
            }
            else
            {
                mask[0] = eOnOff.Off;
            }

            if (this.checkHoldover.Checked)
            {
                mask[1] = eOnOff.On;
            }
            else
            {
                mask[1] = eOnOff.Off;
            }

            if (this.checkTrackedFast.Checked)
            {
                mask[2] = eOnOff.On;
            }
            else
            {
                mask[2] = eOnOff.Off;
            }

            if (this.checkOCXOFailure.Checked)
            {
                mask[3] = eOnOff.On;
            }
            else
            {
                mask[3] = eOnOff.Off;
            }

            if (this.checkOutputsSquelched.Checked)
            {
                mask[4] = eOnOff.On;
            }
            else
            {
                mask[4] = eOnOff.Off;
            }

            if (this.checkGPSTiming.Checked)
            {
                mask[5] = eOnOff.On;
            }
            else
            {
                mask[5] = eOnOff.Off;
            }

            if (this.checkGPSFailure.Checked)
            {
                mask[6] = eOnOff.On;
            }
            else
            {
                mask[6] = eOnOff.Off;
            }

            if (this.checkAntennaFailure.Checked)
            {
                mask[7] = eOnOff.On;
            }
            else
            {
                mask[7] = eOnOff.Off;
            }

            if (this.checkTrackedInitial.Checked)
            {
                mask[8] = eOnOff.On;
            }
            else
            {
                mask[8] = eOnOff.Off;
            }

            if (this.checkOperatingTemp.Checked)
            {
                mask[9] = eOnOff.On;
            }
            else
            {
                mask[9] = eOnOff.Off;
            }

            if (this.checkAuxInputFailure.Checked)
            {
                mask[10] = eOnOff.On;
            }
            else
            {
                mask[10] = eOnOff.Off;
            }

            Cursor.Current = Cursors.WaitCursor;
            // The whole 11-entry mask is sent, not only the entries the user changed.
            CmdResult result = this.mib.SendAlarmMask(mask);
            if (!result.HasError())
            {
                // The flag is cleared only on success, so after a failure the next OK or Apply
                // attempts the send again.
                this.IsChanged = false;
                Cursor.Current = Cursors.Default;
                return true;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning false stops OnOK from closing the dialog.
                return false;
            }
        }
        #endregion Implementation
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose and only if it was
            // created. The base form is disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Windows Form Designer generated code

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
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.checkOperatingTemp = new System.Windows.Forms.CheckBox();
            this.checkTrackedInitial = new System.Windows.Forms.CheckBox();
            this.checkAntennaFailure = new System.Windows.Forms.CheckBox();
            this.checkGPSFailure = new System.Windows.Forms.CheckBox();
            this.checkGPSTiming = new System.Windows.Forms.CheckBox();
            this.checkOutputsSquelched = new System.Windows.Forms.CheckBox();
            this.checkOCXOFailure = new System.Windows.Forms.CheckBox();
            this.checkTrackedFast = new System.Windows.Forms.CheckBox();
            this.checkHoldover = new System.Windows.Forms.CheckBox();
            this.checkInitWarmUp = new System.Windows.Forms.CheckBox();
            this.checkAuxInputFailure = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(10, 306);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(91, 306);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(172, 306);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 3;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(253, 306);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 4;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(318, 288);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Normal;
            this.ngGroup2.TabIndex = 16;
            this.ngGroup2.Text = "Alarm Mask";
            // 
            // checkOperatingTemp
            // 
            this.checkOperatingTemp.AutoSize = true;
            this.checkOperatingTemp.Location = new System.Drawing.Point(70, 247);
            this.checkOperatingTemp.Name = "checkOperatingTemp";
            this.checkOperatingTemp.Size = new System.Drawing.Size(186, 17);
            this.checkOperatingTemp.TabIndex = 26;
            this.checkOperatingTemp.Text = "Operating temperature out of limits";
            this.checkOperatingTemp.UseVisualStyleBackColor = true;
            this.checkOperatingTemp.Click += new System.EventHandler(this.OnChange);
            // 
            // checkTrackedInitial
            // 
            this.checkTrackedInitial.AutoSize = true;
            this.checkTrackedInitial.Location = new System.Drawing.Point(70, 224);
            this.checkTrackedInitial.Name = "checkTrackedInitial";
            this.checkTrackedInitial.Size = new System.Drawing.Size(92, 17);
            this.checkTrackedInitial.TabIndex = 25;
            this.checkTrackedInitial.Text = "Tracked initial";
            this.checkTrackedInitial.UseVisualStyleBackColor = true;
            this.checkTrackedInitial.Click += new System.EventHandler(this.OnChange);
            // 
            // checkAntennaFailure
            // 
            this.checkAntennaFailure.AutoSize = true;
            this.checkAntennaFailure.Location = new System.Drawing.Point(70, 201);
            this.checkAntennaFailure.Name = "checkAntennaFailure";
            this.checkAntennaFailure.Size = new System.Drawing.Size(100, 17);
            this.checkAntennaFailure.TabIndex = 24;
            this.checkAntennaFailure.Text = "Antenna Failure";
            this.checkAntennaFailure.UseVisualStyleBackColor = true;
            this.checkAntennaFailure.Click += new System.EventHandler(this.OnChange);
            // 
            // checkGPSFailure
            // 
            this.checkGPSFailure.AutoSize = true;
            this.checkGPSFailure.Location = new System.Drawing.Point(70, 178);
            this.checkGPSFailure.Name = "checkGPSFailure";
            this.checkGPSFailure.Size = new System.Drawing.Size(82, 17);
            this.checkGPSFailure.TabIndex = 23;
            this.checkGPSFailure.Text = "GPS Failure";
            this.checkGPSFailure.UseVisualStyleBackColor = true;
            this.checkGPSFailure.Click += new System.EventHandler(this.OnChange);
            // 
            // checkGPSTiming
            // 
            this.checkGPSTiming.AutoSize = true;
            this.checkGPSTiming.Location = new System.Drawing.Point(70, 155);
            this.checkGPSTiming.Name = "checkGPSTiming";
            this.checkGPSTiming.Size = new System.Drawing.Size(82, 17);
            this.checkGPSTiming.TabIndex = 22;
            this.checkGPSTiming.Text = "GPS Timing";
            this.checkGPSTiming.UseVisualStyleBackColor = true;
            this.checkGPSTiming.Click += new System.EventHandler(this.OnChange);
            // 
            // checkOutputsSquelched
            // 
            this.checkOutputsSquelched.AutoSize = true;
            this.checkOutputsSquelched.Location = new System.Drawing.Point(70, 132);
            this.checkOutputsSquelched.Name = "checkOutputsSquelched";
            this.checkOutputsSquelched.Size = new System.Drawing.Size(117, 17);
            this.checkOutputsSquelched.TabIndex = 21;
            this.checkOutputsSquelched.Text = "Outputs Squelched";
            this.checkOutputsSquelched.UseVisualStyleBackColor = true;
            this.checkOutputsSquelched.Click += new System.EventHandler(this.OnChange);
            // 
            // checkOCXOFailure
            // 
            this.checkOCXOFailure.AutoSize = true;
            this.checkOCXOFailure.Location = new System.Drawing.Point(70, 109);
            this.checkOCXOFailure.Name = "checkOCXOFailure";
            this.checkOCXOFailure.Size = new System.Drawing.Size(90, 17);
            this.checkOCXOFailure.TabIndex = 20;
            this.checkOCXOFailure.Text = "OCXO Failure";
            this.checkOCXOFailure.UseVisualStyleBackColor = true;
            this.checkOCXOFailure.Click += new System.EventHandler(this.OnChange);
            // 
            // checkTrackedFast
            // 
            this.checkTrackedFast.AutoSize = true;
            this.checkTrackedFast.Location = new System.Drawing.Point(70, 86);
            this.checkTrackedFast.Name = "checkTrackedFast";
            this.checkTrackedFast.Size = new System.Drawing.Size(89, 17);
            this.checkTrackedFast.TabIndex = 19;
            this.checkTrackedFast.Text = "Tracked Fast";
            this.checkTrackedFast.UseVisualStyleBackColor = true;
            this.checkTrackedFast.Click += new System.EventHandler(this.OnChange);
            // 
            // checkHoldover
            // 
            this.checkHoldover.AutoSize = true;
            this.checkHoldover.Location = new System.Drawing.Point(70, 63);
            this.checkHoldover.Name = "checkHoldover";
            this.checkHoldover.Size = new System.Drawing.Size(69, 17);
            this.checkHoldover.TabIndex = 18;
            this.checkHoldover.Text = "Holdover";
            this.checkHoldover.UseVisualStyleBackColor = true;
            this.checkHoldover.Click += new System.EventHandler(this.OnChange);
            // 
            // checkInitWarmUp
            // 
            this.checkInitWarmUp.AutoSize = true;
            this.checkInitWarmUp.Location = new System.Drawing.Point(70, 40);
            this.checkInitWarmUp.Name = "checkInitWarmUp";
            this.checkInitWarmUp.Size = new System.Drawing.Size(149, 17);
            this.checkInitWarmUp.TabIndex = 17;
            this.checkInitWarmUp.Text = "Initialisation and Warm-Up";
            this.checkInitWarmUp.UseVisualStyleBackColor = true;
            this.checkInitWarmUp.Click += new System.EventHandler(this.OnChange);
            // 
            // checkAuxInputFailure
            // 
            this.checkAuxInputFailure.AutoSize = true;
            this.checkAuxInputFailure.Location = new System.Drawing.Point(70, 270);
            this.checkAuxInputFailure.Name = "checkAuxInputFailure";
            this.checkAuxInputFailure.Size = new System.Drawing.Size(125, 17);
            this.checkAuxInputFailure.TabIndex = 27;
            this.checkAuxInputFailure.Text = "Auxiliary Input Failure";
            this.checkAuxInputFailure.UseVisualStyleBackColor = true;
            this.checkAuxInputFailure.Click += new System.EventHandler(this.OnChange);
            // 
            // AlarmMaskDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 341);
            this.Controls.Add(this.checkAuxInputFailure);
            this.Controls.Add(this.checkOperatingTemp);
            this.Controls.Add(this.checkTrackedInitial);
            this.Controls.Add(this.checkAntennaFailure);
            this.Controls.Add(this.checkGPSFailure);
            this.Controls.Add(this.checkGPSTiming);
            this.Controls.Add(this.checkOutputsSquelched);
            this.Controls.Add(this.checkOCXOFailure);
            this.Controls.Add(this.checkTrackedFast);
            this.Controls.Add(this.checkHoldover);
            this.Controls.Add(this.checkInitWarmUp);
            this.Controls.Add(this.ngGroup2);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AlarmMaskDetails";
            this.Text = "Alarm Mask";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows Form Designer generated code


    }
}
