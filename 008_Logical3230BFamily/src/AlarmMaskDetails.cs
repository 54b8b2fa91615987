/*
 * Shows a device's alarm mask as checkboxes, lets the user change it, and sends it back through
 * the ICesium3230BMib object given to the constructor. On load, boxes for absent hardware
 * (battery, disabled PPS inputs, missing expansion cards, early PSU layouts) are hidden, and then
 * OnRefresh reads the mask from the device. User clicks set IsChanged through OnChange.
 * ApplyChange packs the boxes into a 40-entry eOnOff array and sends it, but only when IsChanged
 * is set. OK, Apply and Refresh all go through these two methods, and OK closes the form only
 * after a successful apply.
 */
using System;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3230BFamily
{
	public class AlarmMaskDetails: CYMETRA.AdvForm
	{
		/// <summary>
		/// Device access object: RetrieveAlarmMask fills the model that GetAlarmMask reads from,
		/// and SendAlarmMask writes the array ApplyChange builds.
		/// </summary>
		private ICesium3230BMib mib;
		/// <summary>
		/// True once the user has clicked any checkbox since the last successful refresh or send;
		/// ApplyChange sends nothing while it is false.
		/// </summary>
		private bool IsChanged;
		private System.Windows.Forms.CheckBox checkBattInCharge;
		private System.Windows.Forms.CheckBox checkBattFailed;
		private System.Windows.Forms.CheckBox checkPowerOnBatt;
		private System.Windows.Forms.CheckBox checkDigPotFailure;
		private System.Windows.Forms.CheckBox checkHotwireFailure;
		private System.Windows.Forms.CheckBox checkOvenFailure;
		private System.Windows.Forms.CheckBox checkPumpFailure;
		private System.Windows.Forms.CheckBox checkOCXOFailure;
		private System.Windows.Forms.CheckBox checkClockInWarmup;
		private CYMETRA.NGGroup ngGroup2;
		private System.Windows.Forms.Button buttonRefresh;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.GroupBox groupExpCard1;
		private System.Windows.Forms.CheckBox checkExp1Out4Short;
		private System.Windows.Forms.CheckBox checkExp1Out3Short;
		private System.Windows.Forms.CheckBox checkExp1Out2Short;
		private System.Windows.Forms.CheckBox checkExp1Out1Short;
		private System.Windows.Forms.GroupBox groupExpCard2;
		private System.Windows.Forms.CheckBox checkExp2Out4Short;
		private System.Windows.Forms.CheckBox checkExp2Out3Short;
		private System.Windows.Forms.CheckBox checkExp2Out2Short;
		private System.Windows.Forms.CheckBox checkExp2Out1Short;
		private System.Windows.Forms.CheckBox checkLossPPSIn2;
		private System.Windows.Forms.CheckBox checkLossPPSIn1;
		private System.Windows.Forms.CheckBox checkRfPowerDelock;
		private System.Windows.Forms.CheckBox checkCFieldDelock;
		private System.Windows.Forms.CheckBox checkOcxoDelock;
		private System.Windows.Forms.CheckBox checkAtomicSignalDelock;
		private System.Windows.Forms.CheckBox checkClockInStandby;
		private System.Windows.Forms.CheckBox checkSinglePower;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public AlarmMaskDetails(string windowText, ICesium3230BMib mib)
		{
			InitializeComponent();

			// Assigned after InitializeComponent because that method sets Text to "Alarm Mask";
			// the caller's title replaces it.
			this.Text = windowText;

			this.mib = mib;
			this.IsChanged = false;

			AdvForm.ApplySelmevoControlFormat(this);
		}

		private void OnLoad(object sender, System.EventArgs e)
		{
			// The model is cast to Model3230B to ask for the battery state. Without a battery the
			// three battery boxes are hidden and disabled. Their Checked values are still filled
			// by OnRefresh and still written into entries 6–8 by ApplyChange.
			if ((mib.Model as Model3230B).GetBatteryState() == eBatteryState.NoBattery)
			{
				checkPowerOnBatt.Enabled = false;
				checkBattFailed.Enabled = false;
				checkBattInCharge.Enabled = false;
				checkPowerOnBatt.Visible = false;
				checkBattFailed.Visible = false;
				checkBattInCharge.Visible = false;
			}
			else
			{
				checkPowerOnBatt.Enabled = true;
				checkBattFailed.Enabled = true;
				checkBattInCharge.Enabled = true;
			}

			eInputOpState inputOpState = default(eInputOpState);
			// Inputs are numbered 1 and 2. A disabled input hides its loss-of-PPS box. The Checked
			// = false set here is overwritten when OnRefresh runs at the end of OnLoad.
			mib.Model.InOut.GetInputOpState(1, out inputOpState);
			if (inputOpState == eInputOpState.Disable)
			{
				this.checkLossPPSIn1.Enabled = false;
				this.checkLossPPSIn1.Checked = false;
				this.checkLossPPSIn1.Visible = false;
			}
			mib.Model.InOut.GetInputOpState(2, out inputOpState);
			if (inputOpState == eInputOpState.Disable)
			{
				this.checkLossPPSIn2.Enabled = false;
				this.checkLossPPSIn2.Checked = false;
				this.checkLossPPSIn2.Visible = false;
			}


			// Expansion slots are numbered 1 and 2. A missing card disables its four output boxes
			// and hides the whole group box.
			if (!mib.Model.Expansion.IsExpansionAvailable(1))
			{
				checkExp1Out1Short.Enabled = false;
				checkExp1Out2Short.Enabled = false;
				checkExp1Out3Short.Enabled = false;
				checkExp1Out4Short.Enabled = false;
				groupExpCard1.Visible = false;
			}
			if (!mib.Model.Expansion.IsExpansionAvailable(2))
			{
				checkExp2Out1Short.Enabled = false;
				checkExp2Out2Short.Enabled = false;
				checkExp2Out3Short.Enabled = false;
				checkExp2Out4Short.Enabled = false;
				groupExpCard2.Visible = false;
			}

			// The layout version defaults to 1. The inventory's name list and info list are read
			// in parallel: the index of "PSU Layout Version" in the names picks the value. A
			// missing name or a value that fails integer conversion leaves the version at 1.
			int psuLayoutVersion = 1;
			int index = mib.Model.Inventory.GetListOfInfoName().IndexOf("PSU Layout Version");
			if (index != -1)
			{
				if (!MibConvert.ConvertToInt(mib.Model.Inventory.GetListOfInfo()[index], out psuLayoutVersion))
				{
					psuLayoutVersion = 1;
				}
			}

			// For example, an inventory value of "2" shows the Single Power box, while "1", a
			// missing entry or an unparsable value hides it.
			if (psuLayoutVersion > 1)
			{
				checkSinglePower.Visible = true;
			}
			else
			{
				checkSinglePower.Visible = false;
				checkSinglePower.Checked = false;
			}

			// Runs after all visibility decisions so the first device read fills every box,
			// including the hidden ones.
			OnRefresh(sender, e);
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			// A failed send returns false, so the form stays open with the user's edits after the
			// error box.
			if (ApplyChange()) 
			{
				this.Close();
			}
		}
		private void OnCancel(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Unlike OK, the form stays open whatever the result.
		/// </summary>
		private void OnApply(object sender, System.EventArgs e)
		{
			ApplyChange();
		}
		private bool ApplyChange()
		{
			// With no user clicks since the last sync, nothing is sent and the call counts as
			// success, so OK just closes.
			if (!this.IsChanged)
			{
				return true;
			}

			// One entry per alarm position, filled below as On for a checked box and Off
			// otherwise. Positions 0–22, 29 and 37 come from checkboxes; all the others are fixed
			// Off.
			eOnOff[] value = new eOnOff[40];

			if (this.checkClockInWarmup.Checked)
			{
				value[0] = eOnOff.On;
			}
			else
			{
				value[0] = eOnOff.Off;
			}

			if (this.checkOCXOFailure.Checked)
			{
				value[1] = eOnOff.On;
			}
			else
			{
				value[1] = eOnOff.Off;
			}

			if (this.checkPumpFailure.Checked)
			{
				value[2] = eOnOff.On;
			}
			else
			{
				value[2] = eOnOff.Off;
			}

			if (this.checkOvenFailure.Checked)
			{
				value[3] = eOnOff.On;
			}
			else
			{
				value[3] = eOnOff.Off;
			}

			if (this.checkHotwireFailure.Checked)
			{
				value[4] = eOnOff.On;
			}
			else
			{
				value[4] = eOnOff.Off;
			}

			if (this.checkDigPotFailure.Checked)
			{
				value[5] = eOnOff.On;
			}
			else
			{
				value[5] = eOnOff.Off;
			}

			if (this.checkPowerOnBatt.Checked)
			{
				value[6] = eOnOff.On;
			}
			else
			{
				value[6] = eOnOff.Off;
			}

			if (this.checkBattFailed.Checked)
			{
				value[7] = eOnOff.On;
			}
			else
			{
				value[7] = eOnOff.Off;
			}

			if (this.checkBattInCharge.Checked)
			{
				value[8] = eOnOff.On;
			}
			else
			{
				value[8] = eOnOff.Off;
			}

			if (this.checkLossPPSIn1.Checked)
			{
				value[9] = eOnOff.On;
			}
			else
			{
				value[9] = eOnOff.Off;
			}

			if (this.checkLossPPSIn2.Checked)
			{
				value[10] = eOnOff.On;
			}
			else
			{
				value[10] = eOnOff.Off;
			}

			if (this.checkExp1Out1Short.Checked)
			{
				value[11] = eOnOff.On;
			}
			else
			{
				value[11] = eOnOff.Off;
			}

			if (this.checkExp1Out2Short.Checked)
			{
				value[12] = eOnOff.On;
			}
			else
			{
				value[12] = eOnOff.Off;
			}

			if (this.checkExp1Out3Short.Checked)
			{
				value[13] = eOnOff.On;
			}
			else
			{
				value[13] = eOnOff.Off;
			}

			if (this.checkExp1Out4Short.Checked)
			{
				value[14] = eOnOff.On;
			}
			else
			{
				value[14] = eOnOff.Off;
			}

			if (this.checkExp2Out1Short.Checked)
			{
				value[15] = eOnOff.On;
			}
			else
			{
				value[15] = eOnOff.Off;
			}

			if (this.checkExp2Out2Short.Checked)
			{
				value[16] = eOnOff.On;
			}
			else
			{
				value[16] = eOnOff.Off;
			}

			if (this.checkExp2Out3Short.Checked)
			{
				value[17] = eOnOff.On;
			}
			else
			{
				value[17] = eOnOff.Off;
			}

			if (this.checkExp2Out4Short.Checked)
			{
				value[18] = eOnOff.On;
			}
			else
			{
				value[18] = eOnOff.Off;
			}

			if (this.checkAtomicSignalDelock.Checked)
			{
				value[19] = eOnOff.On;
				
			}
			else
			{
				value[19] = eOnOff.Off;
			}

			if (this.checkOcxoDelock.Checked)
			{
				value[20] = eOnOff.On;
			}
			else
			{
				value[20] = eOnOff.Off;
			}

			if (this.checkCFieldDelock.Checked)
			{
				value[21] = eOnOff.On;
			}
			else
			{
				value[21] = eOnOff.Off;
			}

			if (this.checkRfPowerDelock.Checked)
			{
				value[22] = eOnOff.On;
			}
			else
			{
				value[22] = eOnOff.Off;
			}

			// Positions 23–28 have no checkbox and are always sent as Off.
			value[23] = eOnOff.Off;
			value[24] = eOnOff.Off;
			value[25] = eOnOff.Off;
			value[26] = eOnOff.Off;
			value[27] = eOnOff.Off;
			value[28] = eOnOff.Off;

			if (this.checkClockInStandby.Checked)
			{
				value[29] = eOnOff.On;
			}
			else
			{
				value[29] = eOnOff.Off;
			}

			// Positions 30–36 likewise have no checkbox and are always Off.
			value[30] = eOnOff.Off;
			value[31] = eOnOff.Off;
			value[32] = eOnOff.Off;
			value[33] = eOnOff.Off;
			value[34] = eOnOff.Off;
			value[35] = eOnOff.Off;
			value[36] = eOnOff.Off;

			if (this.checkSinglePower.Checked)
			{
				value[37] = eOnOff.On;
			}
			else
			{
				value[37] = eOnOff.Off;
			}

			// The last two positions, 38 and 39, are always Off, so all 40 entries are set before
			// sending.
			value[38] = eOnOff.Off;
			value[39] = eOnOff.Off;


			// A wait cursor is shown while SendAlarmMask runs. IsChanged is cleared only on
			// success, so after an error a later Apply or OK sends again.
			Cursor.Current = Cursors.WaitCursor;
			CmdResult result = this.mib.SendAlarmMask(value);
			if (!result.HasError())
			{
				this.IsChanged = false;
				Cursor.Current = Cursors.Default;
				return true;
			}

			Cursor.Current = Cursors.Default;
			// The cursor is restored before the message box so it does not stay busy while the
			// error is shown.
			AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}
		private void OnRefresh(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			// The device mask is fetched first, then each position is read back from the model
			// with GetAlarmMask. The positions read (0–22, 29, 37) are the same ones ApplyChange
			// fills from checkboxes.
			CmdResult result = this.mib.RetrieveAlarmMask();
			if (!result.HasError())
			{
				// A box is checked when its model entry equals 0; any non-zero value clears it.
				// For example, GetAlarmMask(0) returning 0 checks Clock in Warmup.
				if (0 == this.mib.Model.GetAlarmMask(0))
				{
					checkClockInWarmup.Checked = true;
				}
				else
				{
					checkClockInWarmup.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(1))
				{
					checkOCXOFailure.Checked = true;
				}
				else
				{
					checkOCXOFailure.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(2))
				{
					checkPumpFailure.Checked = true;
				}
				else
				{
					checkPumpFailure.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(3))
				{
					checkOvenFailure.Checked = true;
				}
				else
				{
					checkOvenFailure.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(4))
				{
					checkHotwireFailure.Checked = true;
				}
				else
				{
					checkHotwireFailure.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(5))
				{
					checkDigPotFailure.Checked = true;
				}
				else
				{
					checkDigPotFailure.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(6))
				{
					checkPowerOnBatt.Checked = true;
				}
				else
				{
					checkPowerOnBatt.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(7))
				{
					checkBattFailed.Checked = true;
				}
				else
				{
					checkBattFailed.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(8))
				{
					checkBattInCharge.Checked = true;
				}
				else
				{
					checkBattInCharge.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(9))
				{
					checkLossPPSIn1.Checked = true;
				}
				else
				{
					checkLossPPSIn1.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(10))
				{
					checkLossPPSIn2.Checked = true;
				}
				else
				{
					checkLossPPSIn2.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(11))
				{
					checkExp1Out1Short.Checked = true;
				}
				else
				{
					checkExp1Out1Short.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(12))
				{
					checkExp1Out2Short.Checked = true;
				}
				else
				{
					checkExp1Out2Short.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(13))
				{
					checkExp1Out3Short.Checked = true;
				}
				else
				{
					checkExp1Out3Short.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(14))
				{
					checkExp1Out4Short.Checked = true;
				}
				else
				{
					checkExp1Out4Short.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(15))
				{
					checkExp2Out1Short.Checked = true;
				}
				else
				{
					checkExp2Out1Short.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(16))
				{
					checkExp2Out2Short.Checked = true;
				}
				else
				{
					checkExp2Out2Short.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(17))
				{
					checkExp2Out3Short.Checked = true;
				}
				else
				{
					checkExp2Out3Short.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(18))
				{
					checkExp2Out4Short.Checked = true;
				}
				else
				{
					checkExp2Out4Short.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(19))
				{
					checkAtomicSignalDelock.Checked = true;
				}
				else
				{
					checkAtomicSignalDelock.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(20))
				{
					checkOcxoDelock.Checked = true;
				}
				else
				{
					checkOcxoDelock.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(21))
				{
					checkCFieldDelock.Checked = true;
				}
				else
				{
					checkCFieldDelock.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(22))
				{
					checkRfPowerDelock.Checked = true;
				}
				else
				{
					checkRfPowerDelock.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(29))
				{
					checkClockInStandby.Checked = true;
				}
				else
				{
					checkClockInStandby.Checked = false;
				}

				if (0 == this.mib.Model.GetAlarmMask(37))
				{
					checkSinglePower.Checked = true;
				}
				else
				{
					checkSinglePower.Checked = false;
				}

				// Setting Checked from code does not raise Click, so IsChanged is not set by the
				// assignments above. Clearing it here discards any unsent user edits, because the
				// boxes now show the device values.
				this.IsChanged = false;
				Cursor.Current = Cursors.Default;
			}
			else
			{
				Cursor.Current = Cursors.Default;
				// If the read fails, the boxes and IsChanged keep their previous values and only
				// an error is shown.
				AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Attached to the Click event of every checkbox, so only user toggles mark the form as
		/// changed; assignments made in OnLoad and OnRefresh do not.
		/// </summary>
		private void OnChange(object sender, System.EventArgs e)
		{
			this.IsChanged = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer's container is released only on an explicit dispose; the base form
			// handles the rest in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBattInCharge = new System.Windows.Forms.CheckBox();
			this.checkBattFailed = new System.Windows.Forms.CheckBox();
			this.checkPowerOnBatt = new System.Windows.Forms.CheckBox();
			this.checkDigPotFailure = new System.Windows.Forms.CheckBox();
			this.checkHotwireFailure = new System.Windows.Forms.CheckBox();
			this.checkOvenFailure = new System.Windows.Forms.CheckBox();
			this.checkPumpFailure = new System.Windows.Forms.CheckBox();
			this.checkOCXOFailure = new System.Windows.Forms.CheckBox();
			this.checkClockInWarmup = new System.Windows.Forms.CheckBox();
			this.ngGroup2 = new CYMETRA.NGGroup();
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.groupExpCard1 = new System.Windows.Forms.GroupBox();
			this.checkExp1Out4Short = new System.Windows.Forms.CheckBox();
			this.checkExp1Out3Short = new System.Windows.Forms.CheckBox();
			this.checkExp1Out2Short = new System.Windows.Forms.CheckBox();
			this.checkExp1Out1Short = new System.Windows.Forms.CheckBox();
			this.groupExpCard2 = new System.Windows.Forms.GroupBox();
			this.checkExp2Out4Short = new System.Windows.Forms.CheckBox();
			this.checkExp2Out3Short = new System.Windows.Forms.CheckBox();
			this.checkExp2Out2Short = new System.Windows.Forms.CheckBox();
			this.checkExp2Out1Short = new System.Windows.Forms.CheckBox();
			this.checkLossPPSIn2 = new System.Windows.Forms.CheckBox();
			this.checkLossPPSIn1 = new System.Windows.Forms.CheckBox();
			this.checkRfPowerDelock = new System.Windows.Forms.CheckBox();
			this.checkCFieldDelock = new System.Windows.Forms.CheckBox();
			this.checkOcxoDelock = new System.Windows.Forms.CheckBox();
			this.checkAtomicSignalDelock = new System.Windows.Forms.CheckBox();
			this.checkClockInStandby = new System.Windows.Forms.CheckBox();
			this.checkSinglePower = new System.Windows.Forms.CheckBox();
			this.groupExpCard1.SuspendLayout();
			this.groupExpCard2.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBattInCharge
			// 
			this.checkBattInCharge.AutoSize = true;
			this.checkBattInCharge.Location = new System.Drawing.Point(147, 250);
			this.checkBattInCharge.Name = "checkBattInCharge";
			this.checkBattInCharge.Size = new System.Drawing.Size(107, 17);
			this.checkBattInCharge.TabIndex = 43;
			this.checkBattInCharge.Text = "Battery in Charge";
			this.checkBattInCharge.UseVisualStyleBackColor = true;
			this.checkBattInCharge.Click += new System.EventHandler(this.OnChange);
			// 
			// checkBattFailed
			// 
			this.checkBattFailed.AutoSize = true;
			this.checkBattFailed.Location = new System.Drawing.Point(147, 227);
			this.checkBattFailed.Name = "checkBattFailed";
			this.checkBattFailed.Size = new System.Drawing.Size(90, 17);
			this.checkBattFailed.TabIndex = 42;
			this.checkBattFailed.Text = "Battery Failed";
			this.checkBattFailed.UseVisualStyleBackColor = true;
			this.checkBattFailed.Click += new System.EventHandler(this.OnChange);
			// 
			// checkPowerOnBatt
			// 
			this.checkPowerOnBatt.AutoSize = true;
			this.checkPowerOnBatt.Location = new System.Drawing.Point(147, 204);
			this.checkPowerOnBatt.Name = "checkPowerOnBatt";
			this.checkPowerOnBatt.Size = new System.Drawing.Size(109, 17);
			this.checkPowerOnBatt.TabIndex = 41;
			this.checkPowerOnBatt.Text = "Power On Battery";
			this.checkPowerOnBatt.UseVisualStyleBackColor = true;
			this.checkPowerOnBatt.Click += new System.EventHandler(this.OnChange);
			// 
			// checkDigPotFailure
			// 
			this.checkDigPotFailure.AutoSize = true;
			this.checkDigPotFailure.Location = new System.Drawing.Point(24, 158);
			this.checkDigPotFailure.Name = "checkDigPotFailure";
			this.checkDigPotFailure.Size = new System.Drawing.Size(108, 17);
			this.checkDigPotFailure.TabIndex = 40;
			this.checkDigPotFailure.Text = "Digital Pot Failure";
			this.checkDigPotFailure.UseVisualStyleBackColor = true;
			this.checkDigPotFailure.Click += new System.EventHandler(this.OnChange);
			// 
			// checkHotwireFailure
			// 
			this.checkHotwireFailure.AutoSize = true;
			this.checkHotwireFailure.Location = new System.Drawing.Point(24, 135);
			this.checkHotwireFailure.Name = "checkHotwireFailure";
			this.checkHotwireFailure.Size = new System.Drawing.Size(102, 17);
			this.checkHotwireFailure.TabIndex = 39;
			this.checkHotwireFailure.Text = "Hot Wire Failure";
			this.checkHotwireFailure.UseVisualStyleBackColor = true;
			this.checkHotwireFailure.Click += new System.EventHandler(this.OnChange);
			// 
			// checkOvenFailure
			// 
			this.checkOvenFailure.AutoSize = true;
			this.checkOvenFailure.Location = new System.Drawing.Point(24, 112);
			this.checkOvenFailure.Name = "checkOvenFailure";
			this.checkOvenFailure.Size = new System.Drawing.Size(86, 17);
			this.checkOvenFailure.TabIndex = 38;
			this.checkOvenFailure.Text = "Oven Failure";
			this.checkOvenFailure.UseVisualStyleBackColor = true;
			this.checkOvenFailure.Click += new System.EventHandler(this.OnChange);
			// 
			// checkPumpFailure
			// 
			this.checkPumpFailure.AutoSize = true;
			this.checkPumpFailure.Location = new System.Drawing.Point(24, 89);
			this.checkPumpFailure.Name = "checkPumpFailure";
			this.checkPumpFailure.Size = new System.Drawing.Size(87, 17);
			this.checkPumpFailure.TabIndex = 37;
			this.checkPumpFailure.Text = "Pump Failure";
			this.checkPumpFailure.UseVisualStyleBackColor = true;
			this.checkPumpFailure.Click += new System.EventHandler(this.OnChange);
			// 
			// checkOCXOFailure
			// 
			this.checkOCXOFailure.AutoSize = true;
			this.checkOCXOFailure.Location = new System.Drawing.Point(24, 66);
			this.checkOCXOFailure.Name = "checkOCXOFailure";
			this.checkOCXOFailure.Size = new System.Drawing.Size(90, 17);
			this.checkOCXOFailure.TabIndex = 36;
			this.checkOCXOFailure.Text = "OCXO Failure";
			this.checkOCXOFailure.UseVisualStyleBackColor = true;
			this.checkOCXOFailure.Click += new System.EventHandler(this.OnChange);
			// 
			// checkClockInWarmup
			// 
			this.checkClockInWarmup.AutoSize = true;
			this.checkClockInWarmup.Location = new System.Drawing.Point(24, 43);
			this.checkClockInWarmup.Name = "checkClockInWarmup";
			this.checkClockInWarmup.Size = new System.Drawing.Size(107, 17);
			this.checkClockInWarmup.TabIndex = 35;
			this.checkClockInWarmup.Text = "Clock in Warmup";
			this.checkClockInWarmup.UseVisualStyleBackColor = true;
			this.checkClockInWarmup.Click += new System.EventHandler(this.OnChange);
			// 
			// ngGroup2
			// 
			this.ngGroup2.Highlight = false;
			this.ngGroup2.Location = new System.Drawing.Point(12, 12);
			this.ngGroup2.Name = "ngGroup2";
			this.ngGroup2.Size = new System.Drawing.Size(425, 267);
			this.ngGroup2.Small = false;
			this.ngGroup2.State = CYMETRA.CtrlState.Unactive;
			this.ngGroup2.TabIndex = 32;
			this.ngGroup2.Text = "Alarm Mask";
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Location = new System.Drawing.Point(362, 285);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
			this.buttonRefresh.TabIndex = 31;
			this.buttonRefresh.Text = "Refresh";
			this.buttonRefresh.UseVisualStyleBackColor = true;
			this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(246, 285);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.TabIndex = 30;
			this.buttonApply.Text = "Apply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.OnApply);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(130, 285);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 29;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(14, 285);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 28;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.OnOK);
			// 
			// groupExpCard1
			// 
			this.groupExpCard1.Controls.Add(this.checkExp1Out4Short);
			this.groupExpCard1.Controls.Add(this.checkExp1Out3Short);
			this.groupExpCard1.Controls.Add(this.checkExp1Out2Short);
			this.groupExpCard1.Controls.Add(this.checkExp1Out1Short);
			this.groupExpCard1.Location = new System.Drawing.Point(300, 39);
			this.groupExpCard1.Name = "groupExpCard1";
			this.groupExpCard1.Size = new System.Drawing.Size(128, 113);
			this.groupExpCard1.TabIndex = 64;
			this.groupExpCard1.TabStop = false;
			this.groupExpCard1.Text = "Expansion Card 1";
			// 
			// checkExp1Out4Short
			// 
			this.checkExp1Out4Short.AutoSize = true;
			this.checkExp1Out4Short.Location = new System.Drawing.Point(9, 88);
			this.checkExp1Out4Short.Name = "checkExp1Out4Short";
			this.checkExp1Out4Short.Size = new System.Drawing.Size(107, 17);
			this.checkExp1Out4Short.TabIndex = 65;
			this.checkExp1Out4Short.Text = "Output 4 Shorted";
			this.checkExp1Out4Short.UseVisualStyleBackColor = true;
			this.checkExp1Out4Short.Click += new System.EventHandler(this.OnChange);
			// 
			// checkExp1Out3Short
			// 
			this.checkExp1Out3Short.AutoSize = true;
			this.checkExp1Out3Short.Location = new System.Drawing.Point(10, 65);
			this.checkExp1Out3Short.Name = "checkExp1Out3Short";
			this.checkExp1Out3Short.Size = new System.Drawing.Size(107, 17);
			this.checkExp1Out3Short.TabIndex = 64;
			this.checkExp1Out3Short.Text = "Output 3 Shorted";
			this.checkExp1Out3Short.UseVisualStyleBackColor = true;
			this.checkExp1Out3Short.Click += new System.EventHandler(this.OnChange);
			// 
			// checkExp1Out2Short
			// 
			this.checkExp1Out2Short.AutoSize = true;
			this.checkExp1Out2Short.Location = new System.Drawing.Point(10, 42);
			this.checkExp1Out2Short.Name = "checkExp1Out2Short";
			this.checkExp1Out2Short.Size = new System.Drawing.Size(107, 17);
			this.checkExp1Out2Short.TabIndex = 63;
			this.checkExp1Out2Short.Text = "Output 2 Shorted";
			this.checkExp1Out2Short.UseVisualStyleBackColor = true;
			this.checkExp1Out2Short.Click += new System.EventHandler(this.OnChange);
			// 
			// checkExp1Out1Short
			// 
			this.checkExp1Out1Short.AutoSize = true;
			this.checkExp1Out1Short.Location = new System.Drawing.Point(10, 19);
			this.checkExp1Out1Short.Name = "checkExp1Out1Short";
			this.checkExp1Out1Short.Size = new System.Drawing.Size(107, 17);
			this.checkExp1Out1Short.TabIndex = 62;
			this.checkExp1Out1Short.Text = "Output 1 Shorted";
			this.checkExp1Out1Short.UseVisualStyleBackColor = true;
			this.checkExp1Out1Short.Click += new System.EventHandler(this.OnChange);
			// 
			// groupExpCard2
			// 
			this.groupExpCard2.Controls.Add(this.checkExp2Out4Short);
			this.groupExpCard2.Controls.Add(this.checkExp2Out3Short);
			this.groupExpCard2.Controls.Add(this.checkExp2Out2Short);
			this.groupExpCard2.Controls.Add(this.checkExp2Out1Short);
			this.groupExpCard2.Location = new System.Drawing.Point(300, 157);
			this.groupExpCard2.Name = "groupExpCard2";
			this.groupExpCard2.Size = new System.Drawing.Size(128, 113);
			this.groupExpCard2.TabIndex = 65;
			this.groupExpCard2.TabStop = false;
			this.groupExpCard2.Text = "Expansion Card 2";
			// 
			// checkExp2Out4Short
			// 
			this.checkExp2Out4Short.AutoSize = true;
			this.checkExp2Out4Short.Location = new System.Drawing.Point(9, 88);
			this.checkExp2Out4Short.Name = "checkExp2Out4Short";
			this.checkExp2Out4Short.Size = new System.Drawing.Size(107, 17);
			this.checkExp2Out4Short.TabIndex = 65;
			this.checkExp2Out4Short.Text = "Output 4 Shorted";
			this.checkExp2Out4Short.UseVisualStyleBackColor = true;
			this.checkExp2Out4Short.Click += new System.EventHandler(this.OnChange);
			// 
			// checkExp2Out3Short
			// 
			this.checkExp2Out3Short.AutoSize = true;
			this.checkExp2Out3Short.Location = new System.Drawing.Point(10, 65);
			this.checkExp2Out3Short.Name = "checkExp2Out3Short";
			this.checkExp2Out3Short.Size = new System.Drawing.Size(107, 17);
			this.checkExp2Out3Short.TabIndex = 64;
			this.checkExp2Out3Short.Text = "Output 3 Shorted";
			this.checkExp2Out3Short.UseVisualStyleBackColor = true;
			this.checkExp2Out3Short.Click += new System.EventHandler(this.OnChange);
			// 
			// checkExp2Out2Short
			// 
			this.checkExp2Out2Short.AutoSize = true;
			this.checkExp2Out2Short.Location = new System.Drawing.Point(10, 42);
			this.checkExp2Out2Short.Name = "checkExp2Out2Short";
			this.checkExp2Out2Short.Size = new System.Drawing.Size(107, 17);
			this.checkExp2Out2Short.TabIndex = 63;
			this.checkExp2Out2Short.Text = "Output 2 Shorted";
			this.checkExp2Out2Short.UseVisualStyleBackColor = true;
			this.checkExp2Out2Short.Click += new System.EventHandler(this.OnChange);
			// 
			// checkExp2Out1Short
			// 
			this.checkExp2Out1Short.AutoSize = true;
			this.checkExp2Out1Short.Location = new System.Drawing.Point(10, 19);
			this.checkExp2Out1Short.Name = "checkExp2Out1Short";
			this.checkExp2Out1Short.Size = new System.Drawing.Size(107, 17);
			this.checkExp2Out1Short.TabIndex = 62;
			this.checkExp2Out1Short.Text = "Output 1 Shorted";
			this.checkExp2Out1Short.UseVisualStyleBackColor = true;
			this.checkExp2Out1Short.Click += new System.EventHandler(this.OnChange);
			// 
			// checkLossPPSIn2
			// 
			this.checkLossPPSIn2.AutoSize = true;
			this.checkLossPPSIn2.Location = new System.Drawing.Point(147, 89);
			this.checkLossPPSIn2.Name = "checkLossPPSIn2";
			this.checkLossPPSIn2.Size = new System.Drawing.Size(135, 17);
			this.checkLossPPSIn2.TabIndex = 67;
			this.checkLossPPSIn2.Text = "Loss of PPS on Input 2";
			this.checkLossPPSIn2.UseVisualStyleBackColor = true;
			this.checkLossPPSIn2.Click += new System.EventHandler(this.OnChange);
			// 
			// checkLossPPSIn1
			// 
			this.checkLossPPSIn1.AutoSize = true;
			this.checkLossPPSIn1.Location = new System.Drawing.Point(147, 66);
			this.checkLossPPSIn1.Name = "checkLossPPSIn1";
			this.checkLossPPSIn1.Size = new System.Drawing.Size(135, 17);
			this.checkLossPPSIn1.TabIndex = 66;
			this.checkLossPPSIn1.Text = "Loss of PPS on Input 1";
			this.checkLossPPSIn1.UseVisualStyleBackColor = true;
			this.checkLossPPSIn1.Click += new System.EventHandler(this.OnChange);
			// 
			// checkRfPowerDelock
			// 
			this.checkRfPowerDelock.AutoSize = true;
			this.checkRfPowerDelock.Location = new System.Drawing.Point(24, 250);
			this.checkRfPowerDelock.Name = "checkRfPowerDelock";
			this.checkRfPowerDelock.Size = new System.Drawing.Size(110, 17);
			this.checkRfPowerDelock.TabIndex = 71;
			this.checkRfPowerDelock.Text = "RF Power Delock";
			this.checkRfPowerDelock.UseVisualStyleBackColor = true;
			this.checkRfPowerDelock.Click += new System.EventHandler(this.OnChange);
			// 
			// checkCFieldDelock
			// 
			this.checkCFieldDelock.AutoSize = true;
			this.checkCFieldDelock.Location = new System.Drawing.Point(24, 227);
			this.checkCFieldDelock.Name = "checkCFieldDelock";
			this.checkCFieldDelock.Size = new System.Drawing.Size(95, 17);
			this.checkCFieldDelock.TabIndex = 70;
			this.checkCFieldDelock.Text = "C-Field Delock";
			this.checkCFieldDelock.UseVisualStyleBackColor = true;
			this.checkCFieldDelock.Click += new System.EventHandler(this.OnChange);
			// 
			// checkOcxoDelock
			// 
			this.checkOcxoDelock.AutoSize = true;
			this.checkOcxoDelock.Location = new System.Drawing.Point(24, 204);
			this.checkOcxoDelock.Name = "checkOcxoDelock";
			this.checkOcxoDelock.Size = new System.Drawing.Size(93, 17);
			this.checkOcxoDelock.TabIndex = 69;
			this.checkOcxoDelock.Text = "OCXO Delock";
			this.checkOcxoDelock.UseVisualStyleBackColor = true;
			this.checkOcxoDelock.Click += new System.EventHandler(this.OnChange);
			// 
			// checkAtomicSignalDelock
			// 
			this.checkAtomicSignalDelock.AutoSize = true;
			this.checkAtomicSignalDelock.Location = new System.Drawing.Point(24, 181);
			this.checkAtomicSignalDelock.Name = "checkAtomicSignalDelock";
			this.checkAtomicSignalDelock.Size = new System.Drawing.Size(127, 17);
			this.checkAtomicSignalDelock.TabIndex = 68;
			this.checkAtomicSignalDelock.Text = "Loss of Atomic Signal";
			this.checkAtomicSignalDelock.UseVisualStyleBackColor = true;
			this.checkAtomicSignalDelock.Click += new System.EventHandler(this.OnChange);
			// 
			// checkClockInStandby
			// 
			this.checkClockInStandby.AutoSize = true;
			this.checkClockInStandby.Location = new System.Drawing.Point(147, 43);
			this.checkClockInStandby.Name = "checkClockInStandby";
			this.checkClockInStandby.Size = new System.Drawing.Size(106, 17);
			this.checkClockInStandby.TabIndex = 72;
			this.checkClockInStandby.Text = "Clock in Standby";
			this.checkClockInStandby.UseVisualStyleBackColor = true;
			this.checkClockInStandby.Click += new System.EventHandler(this.OnChange);
			// 
			// checkSinglePower
			// 
			this.checkSinglePower.AutoSize = true;
			this.checkSinglePower.Location = new System.Drawing.Point(147, 181);
			this.checkSinglePower.Name = "checkSinglePower";
			this.checkSinglePower.Size = new System.Drawing.Size(88, 17);
			this.checkSinglePower.TabIndex = 73;
			this.checkSinglePower.Text = "Single Power";
			this.checkSinglePower.UseVisualStyleBackColor = true;
			this.checkSinglePower.Click += new System.EventHandler(this.OnChange);
			// 
			// AlarmMaskDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(451, 322);
			this.Controls.Add(this.checkSinglePower);
			this.Controls.Add(this.checkClockInStandby);
			this.Controls.Add(this.checkRfPowerDelock);
			this.Controls.Add(this.checkCFieldDelock);
			this.Controls.Add(this.checkOcxoDelock);
			this.Controls.Add(this.checkAtomicSignalDelock);
			this.Controls.Add(this.checkLossPPSIn2);
			this.Controls.Add(this.checkLossPPSIn1);
			this.Controls.Add(this.groupExpCard2);
			this.Controls.Add(this.groupExpCard1);
			this.Controls.Add(this.checkBattInCharge);
			this.Controls.Add(this.checkBattFailed);
			this.Controls.Add(this.checkPowerOnBatt);
			this.Controls.Add(this.checkDigPotFailure);
			this.Controls.Add(this.checkHotwireFailure);
			this.Controls.Add(this.checkOvenFailure);
			this.Controls.Add(this.checkPumpFailure);
			this.Controls.Add(this.checkOCXOFailure);
			this.Controls.Add(this.checkClockInWarmup);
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
			this.groupExpCard1.ResumeLayout(false);
			this.groupExpCard1.PerformLayout();
			this.groupExpCard2.ResumeLayout(false);
			this.groupExpCard2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
