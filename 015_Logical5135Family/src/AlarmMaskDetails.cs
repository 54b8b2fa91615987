/*
 * Shows a device's 11 alarm-mask flags as check boxes and writes edits back through the mib
 * interface. Loading the form calls OnRefresh, which asks the device for the mask with
 * RetrieveAlarmMask and then reads each slot 0 to 10 from mib.Model into its box. A checked box
 * stands for a slot value of Off, so both directions invert the flag. User clicks set IsChanged,
 * and OK or Apply call ApplyChange, which sends the whole array only when that flag is set; Cancel
 * closes without sending.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical5135Family
{
	public class AlarmMaskDetails : AdvForm
	{
		/// <summary>
		/// Device access: RetrieveAlarmMask and Model.GetAlarmMask feed the boxes, and
		/// SendAlarmMask takes the edited array.
		/// </summary>
		private IGPS5135Mib mib;

		/// <summary>
		/// Dirty flag. Only user clicks set it, and only a successful refresh or send clears it.
		/// </summary>
		private bool IsChanged;

		private IContainer components;

		private Button buttonRefresh;

		private Button buttonApply;

		private Button buttonCancel;

		private Button buttonOK;

		private CheckBox checkOOLOnInput;

		private CheckBox checkEROnInput;

		private CheckBox checkLFAOnInput;

		private CheckBox checkAISOnInput;

		private CheckBox checkLOSOnInput;

		private CheckBox checkOutputsSquelched;

		private CheckBox checkOCXOFailure;

		private CheckBox checkTrackedFast;

		private CheckBox checkHoldover;

		private CheckBox checkInitWarmUp;

		private NGGroup ngGroup2;
		private CheckBox checkExternalAmplifierFailure;

		/// <summary>
		/// InitializeComponent must run first because it creates the controls the later lines
		/// colour.
		/// </summary>
		public AlarmMaskDetails(IGPS5135Mib mib)
		{
			this.InitializeComponent();
			this.mib = mib;
			this.IsChanged = false;
			this.checkInitWarmUp.BackColor = Color.FromArgb(180, 197, 207);
			this.checkHoldover.BackColor = Color.FromArgb(180, 197, 207);
			this.checkTrackedFast.BackColor = Color.FromArgb(180, 197, 207);
			this.checkOCXOFailure.BackColor = Color.FromArgb(180, 197, 207);
			this.checkLOSOnInput.BackColor = Color.FromArgb(180, 197, 207);
			this.checkAISOnInput.BackColor = Color.FromArgb(180, 197, 207);
			this.checkLFAOnInput.BackColor = Color.FromArgb(180, 197, 207);
			this.checkEROnInput.BackColor = Color.FromArgb(180, 197, 207);
			this.checkOOLOnInput.BackColor = Color.FromArgb(180, 197, 207);
			this.checkOutputsSquelched.BackColor = Color.FromArgb(180, 197, 207);
            this.checkExternalAmplifierFailure.BackColor = Color.FromArgb(180, 197, 207);
			this.buttonOK.ForeColor = AdvForm.TextColor;
			this.buttonCancel.ForeColor = AdvForm.TextColor;
			this.buttonApply.ForeColor = AdvForm.TextColor;
			this.buttonRefresh.ForeColor = AdvForm.TextColor;
			this.buttonOK.BackColor = AdvForm.DarkBackColor;
			this.buttonCancel.BackColor = AdvForm.DarkBackColor;
			this.buttonApply.BackColor = AdvForm.DarkBackColor;
			this.buttonRefresh.BackColor = AdvForm.DarkBackColor;
		}

		/// <summary>
		/// The dialog stays open when sending fails, so the user can retry or cancel.
		/// </summary>
		private void OnOK(object sender, EventArgs e)
		{
			if (this.ApplyChange())
			{
				this.Close();
			}
		}

		private void OnCancel(object sender, EventArgs e)
		{
			this.Close();
		}

		private void OnApply(object sender, EventArgs e)
		{
			this.ApplyChange();
		}

		/// <summary>
		/// Slot index to box: 0 init/warm-up, 1 holdover, 2 tracked fast, 3 OCXO, 4 OOL, 5 LOS, 6
		/// AIS, 7 LFA, 8 ER, 9 outputs squelched, 10 amplifier. ApplyChange must keep the same
		/// order.
		/// </summary>
		private void OnRefresh(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			CmdResult err = this.mib.RetrieveAlarmMask();
			if (!err.HasError())
			{
                // Inverted mapping: a slot value of Off checks the box. For example,
                // GetAlarmMask(1) == Off leaves Holdover ticked.
                if (mib.Model.GetAlarmMask(0) == eOnOff.Off)
                {
					this.checkInitWarmUp.Checked = true;
				}
				else
				{
					this.checkInitWarmUp.Checked = false;
				}

				if (mib.Model.GetAlarmMask(1) == eOnOff.Off)
				{
					this.checkHoldover.Checked = true;
				}
				else
				{
					this.checkHoldover.Checked = false;
				}
                if (mib.Model.GetAlarmMask(2) == eOnOff.Off)
				{
					this.checkTrackedFast.Checked = true;
				}
				else
				{
					this.checkTrackedFast.Checked = false;
				}

                if (mib.Model.GetAlarmMask(3) == eOnOff.Off)
				{
					this.checkOCXOFailure.Checked = true;
				}
				else
				{
					this.checkOCXOFailure.Checked = false;
				}
                if (mib.Model.GetAlarmMask(4) == eOnOff.Off)
				{
					this.checkOOLOnInput.Checked = true;
				}
				else
				{
					this.checkOOLOnInput.Checked = false;
				}
                if (mib.Model.GetAlarmMask(5) == eOnOff.Off)
				{
					this.checkLOSOnInput.Checked = true;
				}
				else
				{
					this.checkLOSOnInput.Checked = false;
				}
                if (mib.Model.GetAlarmMask(6) == eOnOff.Off)
				{
					this.checkAISOnInput.Checked = true;
				}
				else
				{
					this.checkAISOnInput.Checked = false;
				}

                if (mib.Model.GetAlarmMask(7) == eOnOff.Off)
				{
					this.checkLFAOnInput.Checked = true;
				}
				else
				{
					this.checkLFAOnInput.Checked = false;
				}
                if (mib.Model.GetAlarmMask(8) == eOnOff.Off)
				{
					this.checkEROnInput.Checked = true;
				}
				else
				{
					this.checkEROnInput.Checked = false;
				}
                if (mib.Model.GetAlarmMask(9) == eOnOff.Off)
				{
					this.checkOutputsSquelched.Checked = true;
				}
				else
				{
					this.checkOutputsSquelched.Checked = false;
				}
                if (mib.Model.GetAlarmMask(10) == eOnOff.Off)
				{
                    this.checkExternalAmplifierFailure.Checked = true;
				}
				else
				{
                    this.checkExternalAmplifierFailure.Checked = false;
				}
				// Setting Checked from code does not raise Click, so the loop above leaves the
				// flag alone. Clearing it here discards edits the refresh just overwrote.
				this.IsChanged = false;
				Cursor.Current = Cursors.Default;
			}
			else
			{
				Cursor.Current = Cursors.Default;
				AdvForm.ShowMessageBox(err.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void OnLoad(object sender, EventArgs e)
		{
			this.OnRefresh(sender, e);
		}

		/// <summary>
		/// Wired to every check box's Click event. Any click counts as a change, even one that
		/// toggles a box back.
		/// </summary>
		private void OnChange(object sender, EventArgs e)
		{
			this.IsChanged = true;
		}

		/// <summary>
		/// Returns true when there is nothing to send or the send succeeds. Callers use this to
		/// decide whether to close.
		/// </summary>
		private bool ApplyChange()
		{
			// Without edits the device is not contacted at all.
			if (!this.IsChanged)
			{
				return true;
			}
			// The array is sized by the enum's Na member, so that value must be at least 11 for
			// indices 0 to 10. A checked box writes Off, so ticking Holdover sends values[1] =
			// Off.
			eOnOff[] values = new eOnOff[(int)eAlarmKey5135.Na];
			if (this.checkInitWarmUp.Checked)
			{
				values[0] = eOnOff.Off;
			}
			else
			{
				values[0] = eOnOff.On;
			}
			if (this.checkHoldover.Checked)
			{
				values[1] = eOnOff.Off;
			}
			else
			{
				values[1] = eOnOff.On;
			}
			if (this.checkTrackedFast.Checked)
			{
				values[2] = eOnOff.Off;
			}
			else
			{
				values[2] = eOnOff.On;
			}
			if (this.checkOCXOFailure.Checked)
			{
				values[3] = eOnOff.Off;
			}
			else
			{
				values[3] = eOnOff.On;
			}
			if (this.checkOOLOnInput.Checked)
			{
				values[4] = eOnOff.Off;
			}
			else
			{
				values[4] = eOnOff.On;
			}
			if (this.checkLOSOnInput.Checked)
			{
				values[5] = eOnOff.Off;
			}
			else
			{
				values[5] = eOnOff.On;
			}
			if (this.checkAISOnInput.Checked)
			{
				values[6] = eOnOff.Off;
			}
			else
			{
				values[6] = eOnOff.On;
			}
			if (this.checkLFAOnInput.Checked)
			{
				values[7] = eOnOff.Off;
			}
			else
			{
				values[7] = eOnOff.On;
			}
			if (this.checkEROnInput.Checked)
			{
				values[8] = eOnOff.Off;
			}
			else
			{
				values[8] = eOnOff.On;
			}
			if (this.checkOutputsSquelched.Checked)
			{
				values[9] = eOnOff.Off;
			}
			else
			{
				values[9] = eOnOff.On;
			}

            if (this.checkExternalAmplifierFailure.Checked)
			{
				values[10] = eOnOff.Off;
			}
			else
			{
                values[10] = eOnOff.On;
			}
			// The cursor is reset on both paths before any message box appears.
			Cursor.Current = Cursors.WaitCursor;
			CmdResult err = this.mib.SendAlarmMask(values);
			if (!err.HasError())
			{
				Cursor.Current = Cursors.Default;
				// After a failed send the flag stays set, so a later Apply or OK sends the same
				// edits again.
				this.IsChanged = false;
				return true;
			}
			Cursor.Current = Cursors.Default;
			AdvForm.ShowMessageBox(err.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each check box's Click event goes to OnChange, the four buttons go to OnOK, OnCancel,
		/// OnApply and OnRefresh, and the form's Load event goes to OnLoad.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonRefresh = new Button();
			this.buttonApply = new Button();
			this.buttonCancel = new Button();
			this.buttonOK = new Button();
			this.checkOOLOnInput = new CheckBox();
			this.checkEROnInput = new CheckBox();
			this.checkLFAOnInput = new CheckBox();
			this.checkAISOnInput = new CheckBox();
			this.checkLOSOnInput = new CheckBox();
			this.checkOutputsSquelched = new CheckBox();
			this.checkOCXOFailure = new CheckBox();
			this.checkTrackedFast = new CheckBox();
			this.checkHoldover = new CheckBox();
			this.checkInitWarmUp = new CheckBox();
			this.ngGroup2 = new NGGroup();
            this.checkExternalAmplifierFailure = new System.Windows.Forms.CheckBox();
			base.SuspendLayout();
			this.buttonRefresh.Location = new Point(255, 310);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new Size(75, 23);
			this.buttonRefresh.TabIndex = 56;
			this.buttonRefresh.Text = "Refresh";
			this.buttonRefresh.UseVisualStyleBackColor = true;
			this.buttonRefresh.Click += new EventHandler(this.OnRefresh);
			this.buttonApply.Location = new Point(174, 310);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new Size(75, 23);
			this.buttonApply.TabIndex = 55;
			this.buttonApply.Text = "Apply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new EventHandler(this.OnApply);
			this.buttonCancel.Location = new Point(93, 310);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.TabIndex = 54;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new EventHandler(this.OnCancel);
			this.buttonOK.Location = new Point(12, 310);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.TabIndex = 53;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new EventHandler(this.OnOK);
			this.checkOOLOnInput.AutoSize = true;
			this.checkOOLOnInput.Location = new Point(70, 132);
			this.checkOOLOnInput.Name = "checkOOLOnInput";
			this.checkOOLOnInput.Size = new Size(90, 17);
			this.checkOOLOnInput.TabIndex = 52;
			this.checkOOLOnInput.Text = "OOL on Input";
			this.checkOOLOnInput.UseVisualStyleBackColor = true;
			this.checkOOLOnInput.Click += new EventHandler(this.OnChange);
			this.checkEROnInput.AutoSize = true;
			this.checkEROnInput.Location = new Point(70, 224);
			this.checkEROnInput.Name = "checkEROnInput";
			this.checkEROnInput.Size = new Size(83, 17);
			this.checkEROnInput.TabIndex = 51;
			this.checkEROnInput.Text = "ER on Input";
			this.checkEROnInput.UseVisualStyleBackColor = true;
			this.checkEROnInput.Click += new EventHandler(this.OnChange);
			this.checkLFAOnInput.AutoSize = true;
			this.checkLFAOnInput.Location = new Point(70, 201);
			this.checkLFAOnInput.Name = "checkLFAOnInput";
			this.checkLFAOnInput.Size = new Size(87, 17);
			this.checkLFAOnInput.TabIndex = 50;
			this.checkLFAOnInput.Text = "LFA on Input";
			this.checkLFAOnInput.UseVisualStyleBackColor = true;
			this.checkLFAOnInput.Click += new EventHandler(this.OnChange);
			this.checkAISOnInput.AutoSize = true;
			this.checkAISOnInput.Location = new Point(70, 178);
			this.checkAISOnInput.Name = "checkAISOnInput";
			this.checkAISOnInput.Size = new Size(85, 17);
			this.checkAISOnInput.TabIndex = 49;
			this.checkAISOnInput.Text = "AIS on Input";
			this.checkAISOnInput.UseVisualStyleBackColor = true;
			this.checkAISOnInput.Click += new EventHandler(this.OnChange);
			this.checkLOSOnInput.AutoSize = true;
			this.checkLOSOnInput.Location = new Point(70, 155);
			this.checkLOSOnInput.Name = "checkLOSOnInput";
			this.checkLOSOnInput.Size = new Size(89, 17);
			this.checkLOSOnInput.TabIndex = 48;
			this.checkLOSOnInput.Text = "LOS on Input";
			this.checkLOSOnInput.UseVisualStyleBackColor = true;
			this.checkLOSOnInput.Click += new EventHandler(this.OnChange);
			this.checkOutputsSquelched.AutoSize = true;
			this.checkOutputsSquelched.Location = new Point(70, 247);
			this.checkOutputsSquelched.Name = "checkOutputsSquelched";
			this.checkOutputsSquelched.Size = new Size(117, 17);
			this.checkOutputsSquelched.TabIndex = 47;
			this.checkOutputsSquelched.Text = "Outputs Squelched";
			this.checkOutputsSquelched.UseVisualStyleBackColor = true;
			this.checkOutputsSquelched.Click += new EventHandler(this.OnChange);
			this.checkOCXOFailure.AutoSize = true;
			this.checkOCXOFailure.Location = new Point(70, 109);
			this.checkOCXOFailure.Name = "checkOCXOFailure";
			this.checkOCXOFailure.Size = new Size(90, 17);
			this.checkOCXOFailure.TabIndex = 46;
			this.checkOCXOFailure.Text = "OCXO Failure";
			this.checkOCXOFailure.UseVisualStyleBackColor = true;
			this.checkOCXOFailure.Click += new EventHandler(this.OnChange);
			this.checkTrackedFast.AutoSize = true;
			this.checkTrackedFast.Location = new Point(70, 86);
			this.checkTrackedFast.Name = "checkTrackedFast";
			this.checkTrackedFast.Size = new Size(89, 17);
			this.checkTrackedFast.TabIndex = 45;
			this.checkTrackedFast.Text = "Tracked Fast";
			this.checkTrackedFast.UseVisualStyleBackColor = true;
			this.checkTrackedFast.Click += new EventHandler(this.OnChange);
			this.checkHoldover.AutoSize = true;
			this.checkHoldover.Location = new Point(70, 63);
			this.checkHoldover.Name = "checkHoldover";
			this.checkHoldover.Size = new Size(69, 17);
			this.checkHoldover.TabIndex = 44;
			this.checkHoldover.Text = "Holdover";
			this.checkHoldover.UseVisualStyleBackColor = true;
			this.checkHoldover.Click += new EventHandler(this.OnChange);
			this.checkInitWarmUp.AutoSize = true;
			this.checkInitWarmUp.Location = new Point(70, 40);
			this.checkInitWarmUp.Name = "checkInitWarmUp";
			this.checkInitWarmUp.Size = new Size(149, 17);
			this.checkInitWarmUp.TabIndex = 43;
			this.checkInitWarmUp.Text = "Initialisation and Warm-Up";
			this.checkInitWarmUp.UseVisualStyleBackColor = true;
			this.checkInitWarmUp.Click += new EventHandler(this.OnChange);
			this.ngGroup2.Highlight = false;
			this.ngGroup2.Location = new Point(12, 12);
			this.ngGroup2.Name = "ngGroup2";
			this.ngGroup2.Size = new Size(318, 292);
			this.ngGroup2.Small = false;
			this.ngGroup2.State = CtrlState.Enable;
			this.ngGroup2.TabIndex = 42;
			this.ngGroup2.Text = "Alarm Mask";
            this.checkExternalAmplifierFailure.AutoSize = true;
            this.checkExternalAmplifierFailure.Location = new System.Drawing.Point(70, 270);
            this.checkExternalAmplifierFailure.Name = "checkExternalAmplifierFailure";
            this.checkExternalAmplifierFailure.Size = new System.Drawing.Size(140, 17);
            this.checkExternalAmplifierFailure.TabIndex = 57;
            this.checkExternalAmplifierFailure.Text = "External Amplifier Failure";
            this.checkExternalAmplifierFailure.UseVisualStyleBackColor = true;
            this.checkExternalAmplifierFailure.Click += new System.EventHandler(this.OnChange);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(344, 347);
            base.Controls.Add(this.checkExternalAmplifierFailure);
			base.Controls.Add(this.buttonRefresh);
			base.Controls.Add(this.buttonApply);
			base.Controls.Add(this.buttonCancel);
			base.Controls.Add(this.buttonOK);
			base.Controls.Add(this.checkOOLOnInput);
			base.Controls.Add(this.checkEROnInput);
			base.Controls.Add(this.checkLFAOnInput);
			base.Controls.Add(this.checkAISOnInput);
			base.Controls.Add(this.checkLOSOnInput);
			base.Controls.Add(this.checkOutputsSquelched);
			base.Controls.Add(this.checkOCXOFailure);
			base.Controls.Add(this.checkTrackedFast);
			base.Controls.Add(this.checkHoldover);
			base.Controls.Add(this.checkInitWarmUp);
			base.Controls.Add(this.ngGroup2);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.Name = "AlarmMaskDetails";
			this.Text = "Alarm Mask Details";
			base.Load += new EventHandler(this.OnLoad);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
