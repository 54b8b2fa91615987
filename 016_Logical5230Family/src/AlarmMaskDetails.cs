/*
 * Dialog for viewing and editing a device's alarm mask as nineteen on/off check boxes, read from
 * and written to the IGPS5230Mib given to the constructor. On load it uses the module family and
 * the supported functionalities to decide which optional boxes are shown, then refreshes every box
 * from the device. That order matters because OnRefresh reads the display flags set during load.
 * Clicking a box marks the form as changed; Apply and OK build a 19-entry eOnOff array from the
 * boxes and send it only if something changed. Refresh reloads from the device and discards unsent
 * edits, and a failed CmdResult in either direction is shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CYMETRA;

namespace Logical5230Family
{
	public class AlarmMaskDetails: AdvForm
	{
		private System.ComponentModel.IContainer components;
		private CheckBox checkExternalAmplifierFailure;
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
		/// <summary>
		/// Device access used both to read the mask (RetrieveAlarmMask, then Model.GetAlarmMask)
		/// and to write it (SendAlarmMask).
		/// </summary>
		private IGPS5230Mib mib;
		/// <summary>
		/// Set by OnChange when the user clicks a box, and cleared after a successful send or
		/// refresh, so ApplyChange can skip sending when nothing was edited.
		/// </summary>
		private bool IsChanged;
		private CheckBox checkGPSTiming;
		private CheckBox checkAntennaFailure;
		private CheckBox checkGPSFailure;
		private CheckBox checkTrackedInitial;
		private CheckBox checkNTPLinkFailure;
		private CheckBox checkNTPCommLoss;
		private CheckBox checkNTPFailure;
		private CheckBox checkNTPNotSync;
		/// <summary>
		/// These three flags are set in OnLoad and decide whether entries 13, 14 and 15 to 18 are
		/// taken from their boxes or forced OFF, both when reading and when sending.
		/// </summary>
		private bool		DisplayExternalAmplifier;
		private bool		DisplayTrackedInitial;
		private bool		DisplayNTP;
		
		/// <summary>
		/// The mib is only stored here; nothing is read from the device until the Load event runs
		/// OnLoad.
		/// </summary>
		public AlarmMaskDetails(IGPS5230Mib mib)
		{
			InitializeComponent();
			this.mib = mib;
			this.IsChanged = false;

			// Each check box gets the same fixed background colour, which differs from the form's
			// own BackColor set in InitializeComponent.
			checkInitWarmUp.BackColor	= Color.FromArgb(180, 197, 207);
			checkHoldover.BackColor		= Color.FromArgb(180, 197, 207);
			checkTrackedFast.BackColor	= Color.FromArgb(180, 197, 207);
			checkOCXOFailure.BackColor	= Color.FromArgb(180, 197, 207);
			checkLOSOnInput.BackColor	= Color.FromArgb(180, 197, 207);
			checkAISOnInput.BackColor	= Color.FromArgb(180, 197, 207);
			checkLFAOnInput.BackColor	= Color.FromArgb(180, 197, 207);
			checkEROnInput.BackColor	= Color.FromArgb(180, 197, 207);
			checkOOLOnInput.BackColor	= Color.FromArgb(180, 197, 207);
			checkOutputsSquelched.BackColor = Color.FromArgb(180, 197, 207);
			checkGPSFailure.BackColor	   = Color.FromArgb(180, 197, 207);
			checkGPSTiming.BackColor	   = Color.FromArgb(180, 197, 207);
			checkAntennaFailure.BackColor  = Color.FromArgb(180, 197, 207);
			checkExternalAmplifierFailure.BackColor = Color.FromArgb(180, 197, 207);
			checkTrackedInitial.BackColor  = Color.FromArgb(180, 197, 207);
			checkNTPCommLoss.BackColor = Color.FromArgb(180, 197, 207);
			checkNTPFailure.BackColor = Color.FromArgb(180, 197, 207);
			checkNTPLinkFailure.BackColor = Color.FromArgb(180, 197, 207);
			checkNTPNotSync.BackColor = Color.FromArgb(180, 197, 207);

			
			// Colours
			buttonOK.ForeColor = AdvForm.TextColor;
			buttonCancel.ForeColor = AdvForm.TextColor;
			buttonApply.ForeColor = AdvForm.TextColor;
			buttonRefresh.ForeColor = AdvForm.TextColor;

			buttonOK.BackColor = AdvForm.DarkBackColor;
			buttonCancel.BackColor = AdvForm.DarkBackColor;
			buttonApply.BackColor = AdvForm.DarkBackColor;
			buttonRefresh.BackColor = AdvForm.DarkBackColor;
		}

		private void OnLoad(object sender, System.EventArgs e)
		{
			eModuleFamily Family = default(eModuleFamily);
			string DenormalizedVersion = null;

			// Only the family is used here; the version returned alongside it is ignored.
			mib.GetMibFamily(out Family, out DenormalizedVersion);

			// Families T_x5230_II and T_x5230_III show Tracked Initial and hide External Amplifier
			// Failure. Every other family does the reverse, so exactly one of the two boxes is
			// visible.
			switch (Family)
			{
				case eModuleFamily.T_x5230_II:
				case eModuleFamily.T_x5230_III:
				{
					DisplayTrackedInitial	 = true;
					DisplayExternalAmplifier = false;
				}
				break;

				default:
				{
					DisplayTrackedInitial	 = false;
					DisplayExternalAmplifier = true;
				}
				break;
			}

			checkExternalAmplifierFailure.Visible	= DisplayExternalAmplifier;
			// Hidden boxes are cleared here so a stale tick cannot linger. ApplyChange ignores
			// them anyway because of the display flags.
			checkExternalAmplifierFailure.Checked	= false;
			checkTrackedInitial.Visible				= DisplayTrackedInitial;
			checkTrackedInitial.Checked				= false;
						
			// NTP boxes are shown only if the supported-functionality list contains the entry
			// "NTP"; DisplayNTP records the same choice for ApplyChange and OnRefresh.
			if (mib.GetMibSupportedFunctionalities().Contains("NTP"))
			{				
				checkNTPCommLoss.Visible = true;
                checkNTPFailure.Visible = true;
                checkNTPLinkFailure.Visible = true;
                checkNTPNotSync.Visible = true;
                DisplayNTP = true;
			}
			else
			{
                checkNTPCommLoss.Visible = false;
                checkNTPFailure.Visible = false;
                checkNTPLinkFailure.Visible = false;
                checkNTPNotSync.Visible = false;
                DisplayNTP = false;
			}
			
			// Must run after the display flags above are set, since OnRefresh uses them to decide
			// which mask entries to read.
			OnRefresh(sender, e);
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			// The dialog closes only when ApplyChange returns true. After a send error the message
			// box is shown and the dialog stays open with the user's edits intact.
			if (this.ApplyChange())
				this.Close();
		}

		private void OnCancel(object sender, System.EventArgs e)
		{
			// Closes without sending, so any clicked but unapplied changes are dropped.
			this.Close();
		}

		private void OnApply(object sender, System.EventArgs e)
		{
			this.ApplyChange();
		}

		/// <summary>
		/// Returns true without contacting the device when IsChanged is false. Otherwise it returns
		/// whether SendAlarmMask succeeded.
		/// </summary>
		private bool ApplyChange()
		{
			if (!IsChanged)
				return true;

			// Each index is a fixed alarm position and must match the index OnRefresh passes to
			// GetAlarmMask. For example, index 10 is GPS Failure in both methods.
			eOnOff[] newAlarmMask = new CYMETRA.eOnOff[19];
			// Initialisation and Warm-Up
			if (checkInitWarmUp.Checked)
				newAlarmMask[0] = CYMETRA.eOnOff.ON;
			else
				newAlarmMask[0] = CYMETRA.eOnOff.OFF;
			// Holdover
			if (checkHoldover.Checked)
				newAlarmMask[1] = CYMETRA.eOnOff.ON;
			else
				newAlarmMask[1] = CYMETRA.eOnOff.OFF;
			// Tracked Fast
			if (checkTrackedFast.Checked)
				newAlarmMask[2] = CYMETRA.eOnOff.ON;
			else
				newAlarmMask[2] = CYMETRA.eOnOff.OFF;
			// OCXO Failure
			if (checkOCXOFailure.Checked)
				newAlarmMask[3] = CYMETRA.eOnOff.ON;
			else
				newAlarmMask[3] = CYMETRA.eOnOff.OFF;
			// LOS on Input
			if (checkLOSOnInput.Checked)
				newAlarmMask[4] = CYMETRA.eOnOff.ON;
			else
				newAlarmMask[4] = CYMETRA.eOnOff.OFF;
			// AIS on Input
			if (checkAISOnInput.Checked)
				newAlarmMask[5] = CYMETRA.eOnOff.ON;
			else
				newAlarmMask[5] = CYMETRA.eOnOff.OFF;
			// LFA on Input
			if (checkLFAOnInput.Checked)
				newAlarmMask[6] = CYMETRA.eOnOff.ON;
			else
				newAlarmMask[6] = CYMETRA.eOnOff.OFF;
			// ER on Input
			if (checkEROnInput.Checked)
				newAlarmMask[7] = CYMETRA.eOnOff.ON;
			else
				newAlarmMask[7] = CYMETRA.eOnOff.OFF;
			// OOL on Input
			if (checkOOLOnInput.Checked)
				newAlarmMask[8] = CYMETRA.eOnOff.ON;
			else
				newAlarmMask[8] = CYMETRA.eOnOff.OFF;
			// Output Squelched
			if (checkOutputsSquelched.Checked)
				newAlarmMask[9] = CYMETRA.eOnOff.ON;
			else
				newAlarmMask[9] = CYMETRA.eOnOff.OFF;
			// GPS Failure
			if (checkGPSFailure.Checked)
				newAlarmMask[10] = CYMETRA.eOnOff.ON;
			else
				newAlarmMask[10] = CYMETRA.eOnOff.OFF;
			// GPS Timing
			if (checkGPSTiming.Checked)
				newAlarmMask[11] = CYMETRA.eOnOff.ON;
			else
				newAlarmMask[11] = CYMETRA.eOnOff.OFF;
			// Antenna Failure
			if (checkAntennaFailure.Checked)
				newAlarmMask[12] = CYMETRA.eOnOff.ON;
			else
				newAlarmMask[12] = CYMETRA.eOnOff.OFF;

			// When an optional entry is hidden, it is sent as OFF whatever its box holds. For
			// example, on a T_x5230_II without NTP, entries 13 and 15 to 18 are OFF and only entry
			// 14 follows its box.
			if (DisplayExternalAmplifier)
			{
				// external amplifier Failure
				if (checkExternalAmplifierFailure.Checked)
					newAlarmMask[13] = CYMETRA.eOnOff.ON;
				else
					newAlarmMask[13] = CYMETRA.eOnOff.OFF;
			}
			else
				newAlarmMask[13] = CYMETRA.eOnOff.OFF;
			
			if (DisplayTrackedInitial)
			{
				// Tracked initial
				if (checkTrackedInitial.Checked)
					newAlarmMask[14] = CYMETRA.eOnOff.ON;
				else
					newAlarmMask[14] = CYMETRA.eOnOff.OFF;	
			}
			else
				newAlarmMask[14] = CYMETRA.eOnOff.OFF;
			
			if (DisplayNTP)
			{
				// NTP Failure
				if (checkNTPFailure.Checked)
					newAlarmMask[15] = CYMETRA.eOnOff.ON;
				else
					newAlarmMask[15] = CYMETRA.eOnOff.OFF;
				// NTP CommLoss
				if (checkNTPCommLoss.Checked)
					newAlarmMask[16] = CYMETRA.eOnOff.ON;
				else
					newAlarmMask[16] = CYMETRA.eOnOff.OFF;
				// NTP Not Synced
				if (checkNTPNotSync.Checked)
					newAlarmMask[17] = CYMETRA.eOnOff.ON;
				else
					newAlarmMask[17] = CYMETRA.eOnOff.OFF;	
				// NTP Link Failure
				if (checkNTPLinkFailure.Checked)
					newAlarmMask[18] = CYMETRA.eOnOff.ON;
				else
					newAlarmMask[18] = CYMETRA.eOnOff.OFF;	
			}
			else
			{
				newAlarmMask[15] = CYMETRA.eOnOff.OFF;
				newAlarmMask[16] = CYMETRA.eOnOff.OFF;
				newAlarmMask[17] = CYMETRA.eOnOff.OFF;
				newAlarmMask[18] = CYMETRA.eOnOff.OFF;	
			}
			
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			CmdResult result = mib.SendAlarmMask(newAlarmMask);
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			
			// Clearing IsChanged only on success means a second Apply after a failure sends the
			// mask again, while a second Apply after a success sends nothing.
			if (!result.HasError())
			{
				IsChanged = false;
				return true;
			}
			else
			{
				ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Also bound to the Refresh button, which reloads the device values over any edits that
		/// have not been applied.
		/// </summary>
		private void OnRefresh(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			CmdResult result = mib.RetrieveAlarmMask();
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			
			// A mask entry that is ON (0) is shown as checked; any other value is shown as
			// unchecked.
			if (!result.HasError())
			{
				// Initialisation and Warm-Up
				if (this.mib.Model.GetAlarmMask(0) == eOnOff.ON)
					checkInitWarmUp.Checked = true;
				else
					checkInitWarmUp.Checked = false;
				// Holdover
				if (this.mib.Model.GetAlarmMask(1) == eOnOff.ON)
					checkHoldover.Checked = true;
				else
					checkHoldover.Checked = false;
				// Tracked Fast
				if (this.mib.Model.GetAlarmMask(2) == eOnOff.ON)
					checkTrackedFast.Checked = true;
				else
					checkTrackedFast.Checked = false;
				// OCXO Failure
				if (this.mib.Model.GetAlarmMask(3) == eOnOff.ON)
					checkOCXOFailure.Checked = true;
				else
					checkOCXOFailure.Checked = false;
				// LOS on Input
				if (this.mib.Model.GetAlarmMask(4) == eOnOff.ON)
					checkLOSOnInput.Checked = true;
				else
					checkLOSOnInput.Checked = false;
				// AIS on Input
				if (this.mib.Model.GetAlarmMask(5) == eOnOff.ON)
					checkAISOnInput.Checked = true;
				else
					checkAISOnInput.Checked = false;
				// LFA on Input
				if (this.mib.Model.GetAlarmMask(6) == eOnOff.ON)
					checkLFAOnInput.Checked = true;
				else
					checkLFAOnInput.Checked = false;
				// ER on Input
				if (this.mib.Model.GetAlarmMask(7) == eOnOff.ON)
					checkEROnInput.Checked = true;
				else
					checkEROnInput.Checked = false;
				// OOL on Input
				if (this.mib.Model.GetAlarmMask(8) == eOnOff.ON)
					checkOOLOnInput.Checked = true;
				else
					checkOOLOnInput.Checked = false;
				// Output Squelched
				if (this.mib.Model.GetAlarmMask(9) == eOnOff.ON)
					checkOutputsSquelched.Checked = true;
				else
					checkOutputsSquelched.Checked = false;
				// GPS Failure
				if (this.mib.Model.GetAlarmMask(10) == eOnOff.ON)
					checkGPSFailure.Checked = true;
				else
					checkGPSFailure.Checked = false;
				// GPS Timing
				if (this.mib.Model.GetAlarmMask(11) == eOnOff.ON)
					checkGPSTiming.Checked = true;
				else
					checkGPSTiming.Checked = false;
				// Antenna Failure
				if (this.mib.Model.GetAlarmMask(12) == eOnOff.ON)
					checkAntennaFailure.Checked = true;
				else
					checkAntennaFailure.Checked = false;
				// Entries for hidden boxes are not read at all; the box is simply unchecked,
				// mirroring how ApplyChange sends those entries as OFF.
				if (DisplayExternalAmplifier)
				{
					// external amplifier Failure
					if (this.mib.Model.GetAlarmMask(13) == eOnOff.ON)
						checkExternalAmplifierFailure.Checked = true;
					else
						checkExternalAmplifierFailure.Checked = false;
				}
				else
					checkExternalAmplifierFailure.Checked = false;

				if (DisplayTrackedInitial)
				{
					// Tracked initial
					if (this.mib.Model.GetAlarmMask(14) == eOnOff.ON)
						checkTrackedInitial.Checked = true;
					else
						checkTrackedInitial.Checked = false;
				}
				else
					checkTrackedInitial.Checked = false;				
				
				if (DisplayNTP)
				{
					// NTP Failure
					if (this.mib.Model.GetAlarmMask(15) == eOnOff.ON)
						checkNTPFailure.Checked = true;
					else
						checkNTPFailure.Checked = false;
					// NTP CommLoss
					if (this.mib.Model.GetAlarmMask(16) == eOnOff.ON)
						checkNTPCommLoss.Checked = true;
					else
						checkNTPCommLoss.Checked = false;
					// NTP Not Synced
					if (this.mib.Model.GetAlarmMask(17) == eOnOff.ON)
						checkNTPNotSync.Checked = true;
					else
						checkNTPNotSync.Checked = false;
					// NTP Link Failure
					if (this.mib.Model.GetAlarmMask(18) == eOnOff.ON)
						checkNTPLinkFailure.Checked = true;
					else
						checkNTPLinkFailure.Checked = false;					
				}
				else
				{
					checkNTPFailure.Checked = false;
					checkNTPCommLoss.Checked = false;
					checkNTPNotSync.Checked = false;
					checkNTPLinkFailure.Checked = false;	
				}
				
				// Assigning Checked from code does not raise Click, so OnChange did not fire
				// during the updates above. Resetting here marks the freshly loaded state as
				// unedited. On error, neither the boxes nor IsChanged are touched.
				this.IsChanged = false;
			}
			else
				ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Wired to the Click event of every check box, so only user clicks count as changes.
		/// Clicking a box twice back to its old state still leaves the form marked as changed.
		/// </summary>
		private void OnChange(object sender, System.EventArgs e)
		{
			this.IsChanged = true;
		}

		/// <summary>
		/// Disposes the designer component container when present, then lets the base form release
		/// its controls.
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
		/// Builds the fixed layout: two columns of check boxes inside the "Alarm Mask" group, and
		/// four buttons along the bottom. Each button's Click goes to its own handler, each check
		/// box's Click goes to OnChange, and the form's Load event goes to OnLoad.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkExternalAmplifierFailure = new System.Windows.Forms.CheckBox();
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.checkOOLOnInput = new System.Windows.Forms.CheckBox();
			this.checkEROnInput = new System.Windows.Forms.CheckBox();
			this.checkLFAOnInput = new System.Windows.Forms.CheckBox();
			this.checkAISOnInput = new System.Windows.Forms.CheckBox();
			this.checkLOSOnInput = new System.Windows.Forms.CheckBox();
			this.checkOutputsSquelched = new System.Windows.Forms.CheckBox();
			this.checkOCXOFailure = new System.Windows.Forms.CheckBox();
			this.checkTrackedFast = new System.Windows.Forms.CheckBox();
			this.checkHoldover = new System.Windows.Forms.CheckBox();
			this.checkInitWarmUp = new System.Windows.Forms.CheckBox();
			this.ngGroup2 = new CYMETRA.NGGroup();
			this.checkGPSTiming = new System.Windows.Forms.CheckBox();
			this.checkAntennaFailure = new System.Windows.Forms.CheckBox();
			this.checkGPSFailure = new System.Windows.Forms.CheckBox();
			this.checkTrackedInitial = new System.Windows.Forms.CheckBox();
			this.checkNTPLinkFailure = new System.Windows.Forms.CheckBox();
			this.checkNTPCommLoss = new System.Windows.Forms.CheckBox();
			this.checkNTPFailure = new System.Windows.Forms.CheckBox();
			this.checkNTPNotSync = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// checkExternalAmplifierFailure
			// 
			this.checkExternalAmplifierFailure.AutoSize = true;
			this.checkExternalAmplifierFailure.Location = new System.Drawing.Point(176, 110);
			this.checkExternalAmplifierFailure.Name = "checkExternalAmplifierFailure";
			this.checkExternalAmplifierFailure.Size = new System.Drawing.Size(140, 17);
			this.checkExternalAmplifierFailure.TabIndex = 73;
			this.checkExternalAmplifierFailure.Text = "External Amplifier Failure";
			this.checkExternalAmplifierFailure.UseVisualStyleBackColor = true;
			this.checkExternalAmplifierFailure.Click += new System.EventHandler(this.OnChange);
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Location = new System.Drawing.Point(297, 282);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
			this.buttonRefresh.TabIndex = 72;
			this.buttonRefresh.Text = "Refresh";
			this.buttonRefresh.UseVisualStyleBackColor = true;
			this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(202, 282);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.TabIndex = 71;
			this.buttonApply.Text = "Apply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.OnApply);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(107, 282);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 70;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(12, 282);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 69;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.OnOK);
			// 
			// checkOOLOnInput
			// 
			this.checkOOLOnInput.AutoSize = true;
			this.checkOOLOnInput.Location = new System.Drawing.Point(21, 225);
			this.checkOOLOnInput.Name = "checkOOLOnInput";
			this.checkOOLOnInput.Size = new System.Drawing.Size(90, 17);
			this.checkOOLOnInput.TabIndex = 68;
			this.checkOOLOnInput.Text = "OOL on Input";
			this.checkOOLOnInput.UseVisualStyleBackColor = true;
			this.checkOOLOnInput.Click += new System.EventHandler(this.OnChange);
			// 
			// checkEROnInput
			// 
			this.checkEROnInput.AutoSize = true;
			this.checkEROnInput.Location = new System.Drawing.Point(21, 202);
			this.checkEROnInput.Name = "checkEROnInput";
			this.checkEROnInput.Size = new System.Drawing.Size(83, 17);
			this.checkEROnInput.TabIndex = 67;
			this.checkEROnInput.Text = "ER on Input";
			this.checkEROnInput.UseVisualStyleBackColor = true;
			this.checkEROnInput.Click += new System.EventHandler(this.OnChange);
			// 
			// checkLFAOnInput
			// 
			this.checkLFAOnInput.AutoSize = true;
			this.checkLFAOnInput.Location = new System.Drawing.Point(21, 179);
			this.checkLFAOnInput.Name = "checkLFAOnInput";
			this.checkLFAOnInput.Size = new System.Drawing.Size(87, 17);
			this.checkLFAOnInput.TabIndex = 66;
			this.checkLFAOnInput.Text = "LFA on Input";
			this.checkLFAOnInput.UseVisualStyleBackColor = true;
			this.checkLFAOnInput.Click += new System.EventHandler(this.OnChange);
			// 
			// checkAISOnInput
			// 
			this.checkAISOnInput.AutoSize = true;
			this.checkAISOnInput.Location = new System.Drawing.Point(21, 156);
			this.checkAISOnInput.Name = "checkAISOnInput";
			this.checkAISOnInput.Size = new System.Drawing.Size(85, 17);
			this.checkAISOnInput.TabIndex = 65;
			this.checkAISOnInput.Text = "AIS on Input";
			this.checkAISOnInput.UseVisualStyleBackColor = true;
			this.checkAISOnInput.Click += new System.EventHandler(this.OnChange);
			// 
			// checkLOSOnInput
			// 
			this.checkLOSOnInput.AutoSize = true;
			this.checkLOSOnInput.Location = new System.Drawing.Point(21, 133);
			this.checkLOSOnInput.Name = "checkLOSOnInput";
			this.checkLOSOnInput.Size = new System.Drawing.Size(89, 17);
			this.checkLOSOnInput.TabIndex = 64;
			this.checkLOSOnInput.Text = "LOS on Input";
			this.checkLOSOnInput.UseVisualStyleBackColor = true;
			this.checkLOSOnInput.Click += new System.EventHandler(this.OnChange);
			// 
			// checkOutputsSquelched
			// 
			this.checkOutputsSquelched.AutoSize = true;
			this.checkOutputsSquelched.Location = new System.Drawing.Point(21, 248);
			this.checkOutputsSquelched.Name = "checkOutputsSquelched";
			this.checkOutputsSquelched.Size = new System.Drawing.Size(117, 17);
			this.checkOutputsSquelched.TabIndex = 63;
			this.checkOutputsSquelched.Text = "Outputs Squelched";
			this.checkOutputsSquelched.UseVisualStyleBackColor = true;
			this.checkOutputsSquelched.Click += new System.EventHandler(this.OnChange);
			// 
			// checkOCXOFailure
			// 
			this.checkOCXOFailure.AutoSize = true;
			this.checkOCXOFailure.Location = new System.Drawing.Point(21, 110);
			this.checkOCXOFailure.Name = "checkOCXOFailure";
			this.checkOCXOFailure.Size = new System.Drawing.Size(90, 17);
			this.checkOCXOFailure.TabIndex = 62;
			this.checkOCXOFailure.Text = "OCXO Failure";
			this.checkOCXOFailure.UseVisualStyleBackColor = true;
			this.checkOCXOFailure.Click += new System.EventHandler(this.OnChange);
			// 
			// checkTrackedFast
			// 
			this.checkTrackedFast.AutoSize = true;
			this.checkTrackedFast.Location = new System.Drawing.Point(21, 87);
			this.checkTrackedFast.Name = "checkTrackedFast";
			this.checkTrackedFast.Size = new System.Drawing.Size(89, 17);
			this.checkTrackedFast.TabIndex = 61;
			this.checkTrackedFast.Text = "Tracked Fast";
			this.checkTrackedFast.UseVisualStyleBackColor = true;
			this.checkTrackedFast.Click += new System.EventHandler(this.OnChange);
			// 
			// checkHoldover
			// 
			this.checkHoldover.AutoSize = true;
			this.checkHoldover.Location = new System.Drawing.Point(21, 64);
			this.checkHoldover.Name = "checkHoldover";
			this.checkHoldover.Size = new System.Drawing.Size(69, 17);
			this.checkHoldover.TabIndex = 60;
			this.checkHoldover.Text = "Holdover";
			this.checkHoldover.UseVisualStyleBackColor = true;
			this.checkHoldover.Click += new System.EventHandler(this.OnChange);
			// 
			// checkInitWarmUp
			// 
			this.checkInitWarmUp.AutoSize = true;
			this.checkInitWarmUp.Location = new System.Drawing.Point(21, 41);
			this.checkInitWarmUp.Name = "checkInitWarmUp";
			this.checkInitWarmUp.Size = new System.Drawing.Size(149, 17);
			this.checkInitWarmUp.TabIndex = 59;
			this.checkInitWarmUp.Text = "Initialisation and Warm-Up";
			this.checkInitWarmUp.UseVisualStyleBackColor = true;
			this.checkInitWarmUp.Click += new System.EventHandler(this.OnChange);
			// 
			// ngGroup2
			// 
			this.ngGroup2.Highlight = false;
			this.ngGroup2.Location = new System.Drawing.Point(12, 12);
			this.ngGroup2.Name = "ngGroup2";
			this.ngGroup2.Size = new System.Drawing.Size(361, 264);
			this.ngGroup2.Small = false;
			this.ngGroup2.State = CYMETRA.CtrlState.Normal;
			this.ngGroup2.TabIndex = 58;
			this.ngGroup2.Text = "Alarm Mask";
			// 
			// checkGPSTiming
			// 
			this.checkGPSTiming.AutoSize = true;
			this.checkGPSTiming.Location = new System.Drawing.Point(176, 64);
			this.checkGPSTiming.Name = "checkGPSTiming";
			this.checkGPSTiming.Size = new System.Drawing.Size(82, 17);
			this.checkGPSTiming.TabIndex = 74;
			this.checkGPSTiming.Text = "GPS Timing";
			this.checkGPSTiming.UseVisualStyleBackColor = true;
			this.checkGPSTiming.Click += new System.EventHandler(this.OnChange);
			// 
			// checkAntennaFailure
			// 
			this.checkAntennaFailure.AutoSize = true;
			this.checkAntennaFailure.Location = new System.Drawing.Point(176, 87);
			this.checkAntennaFailure.Name = "checkAntennaFailure";
			this.checkAntennaFailure.Size = new System.Drawing.Size(100, 17);
			this.checkAntennaFailure.TabIndex = 75;
			this.checkAntennaFailure.Text = "Antenna Failure";
			this.checkAntennaFailure.UseVisualStyleBackColor = true;
			this.checkAntennaFailure.Click += new System.EventHandler(this.OnChange);
			// 
			// checkGPSFailure
			// 
			this.checkGPSFailure.AutoSize = true;
			this.checkGPSFailure.Location = new System.Drawing.Point(176, 41);
			this.checkGPSFailure.Name = "checkGPSFailure";
			this.checkGPSFailure.Size = new System.Drawing.Size(82, 17);
			this.checkGPSFailure.TabIndex = 76;
			this.checkGPSFailure.Text = "GPS Failure";
			this.checkGPSFailure.UseVisualStyleBackColor = true;
			this.checkGPSFailure.Click += new System.EventHandler(this.OnChange);
			// 
			// checkTrackedInitial
			// 
			this.checkTrackedInitial.AutoSize = true;
			this.checkTrackedInitial.Location = new System.Drawing.Point(176, 133);
			this.checkTrackedInitial.Name = "checkTrackedInitial";
			this.checkTrackedInitial.Size = new System.Drawing.Size(93, 17);
			this.checkTrackedInitial.TabIndex = 77;
			this.checkTrackedInitial.Text = "Tracked Initial";
			this.checkTrackedInitial.UseVisualStyleBackColor = true;
			this.checkTrackedInitial.Click += new System.EventHandler(this.OnChange);
			// 
			// checkNTPLinkFailure
			// 
			this.checkNTPLinkFailure.AutoSize = true;
			this.checkNTPLinkFailure.Location = new System.Drawing.Point(176, 225);
			this.checkNTPLinkFailure.Name = "checkNTPLinkFailure";
			this.checkNTPLinkFailure.Size = new System.Drawing.Size(187, 17);
			this.checkNTPLinkFailure.TabIndex = 81;
			this.checkNTPLinkFailure.Text = "NTP Ethernet Link not Connected";
			this.checkNTPLinkFailure.UseVisualStyleBackColor = true;
			this.checkNTPLinkFailure.Click += new System.EventHandler(this.OnChange);
			// 
			// checkNTPCommLoss
			// 
			this.checkNTPCommLoss.AutoSize = true;
			this.checkNTPCommLoss.Location = new System.Drawing.Point(176, 179);
			this.checkNTPCommLoss.Name = "checkNTPCommLoss";
			this.checkNTPCommLoss.Size = new System.Drawing.Size(148, 17);
			this.checkNTPCommLoss.TabIndex = 80;
			this.checkNTPCommLoss.Text = "NTP Communication Loss";
			this.checkNTPCommLoss.UseVisualStyleBackColor = true;
			this.checkNTPCommLoss.Click += new System.EventHandler(this.OnChange);
			// 
			// checkNTPFailure
			// 
			this.checkNTPFailure.AutoSize = true;
			this.checkNTPFailure.Location = new System.Drawing.Point(176, 156);
			this.checkNTPFailure.Name = "checkNTPFailure";
			this.checkNTPFailure.Size = new System.Drawing.Size(82, 17);
			this.checkNTPFailure.TabIndex = 79;
			this.checkNTPFailure.Text = "NTP Failure";
			this.checkNTPFailure.UseVisualStyleBackColor = true;
			this.checkNTPFailure.Click += new System.EventHandler(this.OnChange);
			// 
			// checkNTPNotSync
			// 
			this.checkNTPNotSync.AutoSize = true;
			this.checkNTPNotSync.Location = new System.Drawing.Point(176, 202);
			this.checkNTPNotSync.Name = "checkNTPNotSync";
			this.checkNTPNotSync.Size = new System.Drawing.Size(167, 17);
			this.checkNTPNotSync.TabIndex = 78;
			this.checkNTPNotSync.Text = "NTP Server not Synchronized";
			this.checkNTPNotSync.UseVisualStyleBackColor = true;
			this.checkNTPNotSync.Click += new System.EventHandler(this.OnChange);
			// 
			// AlarmMaskDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(156, 186, 206);
			this.ClientSize = new System.Drawing.Size(385, 316);
			this.Controls.Add(this.checkNTPLinkFailure);
			this.Controls.Add(this.checkNTPCommLoss);
			this.Controls.Add(this.checkNTPFailure);
			this.Controls.Add(this.checkNTPNotSync);
			this.Controls.Add(this.checkTrackedInitial);
			this.Controls.Add(this.checkGPSFailure);
			this.Controls.Add(this.checkAntennaFailure);
			this.Controls.Add(this.checkGPSTiming);
			this.Controls.Add(this.checkExternalAmplifierFailure);
			this.Controls.Add(this.buttonRefresh);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.checkOOLOnInput);
			this.Controls.Add(this.checkEROnInput);
			this.Controls.Add(this.checkLFAOnInput);
			this.Controls.Add(this.checkAISOnInput);
			this.Controls.Add(this.checkLOSOnInput);
			this.Controls.Add(this.checkOutputsSquelched);
			this.Controls.Add(this.checkOCXOFailure);
			this.Controls.Add(this.checkTrackedFast);
			this.Controls.Add(this.checkHoldover);
			this.Controls.Add(this.checkInitWarmUp);
			this.Controls.Add(this.ngGroup2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "AlarmMaskDetails";
			this.Text = "Alarm Mask";
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
