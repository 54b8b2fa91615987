/*
 * Shows and edits an eleven-position device alarm mask through seven check boxes, reading and
 * writing it through the IGPS4500Mib passed to the constructor. On load it runs the refresh path,
 * which asks the device for the mask, lets the mib store it in mib.Model and copies positions 0–4,
 * 9 and 10 back into the boxes. A user click on any box marks the form as changed. Apply and OK
 * build a full eleven-entry array from the boxes and send it only when something changed. OK
 * closes the dialog only after a send succeeds or when there is nothing to send.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical4500Family
{
	/// <summary>
	/// Summary description for AlarmMaskDetailsNoGPS.
	/// </summary>
	public class AlarmMaskDetailsNoGPS : AdvForm
	{
		private IGPS4500Mib		mib;
		/// <summary>
		/// Dirty flag set by OnChange and cleared after a successful send or refresh; while it is
		/// false, ApplyChange returns true without talking to the device.
		/// </summary>
		private bool			IsChanged;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox checkOperatingTemp;
		private System.Windows.Forms.CheckBox checkOutputsSquelched;
		private System.Windows.Forms.CheckBox checkOCXOFailure;
		private System.Windows.Forms.CheckBox checkTrackedFast;
		private System.Windows.Forms.CheckBox checkHoldover;
		private System.Windows.Forms.CheckBox checkInitWarmUp;
		private NGGroup ngGroup2;
		private System.Windows.Forms.Button buttonRefresh;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.CheckBox checkAuxInput;
		
		/// <summary>
		/// The mib is stored before any handler can run, because Load triggers OnRefresh, which
		/// dereferences it immediately.
		/// </summary>
		public AlarmMaskDetailsNoGPS(IGPS4500Mib mib)
		{
			InitializeComponent();
			this.mib = mib;

			IsChanged = false;

			checkHoldover.BackColor = Color.FromArgb(180, 197, 207);
			checkInitWarmUp.BackColor = Color.FromArgb(180, 197, 207);
			checkOCXOFailure.BackColor = Color.FromArgb(180, 197, 207);
			checkOperatingTemp.BackColor = Color.FromArgb(180, 197, 207);
			checkOutputsSquelched.BackColor = Color.FromArgb(180, 197, 207);
			checkTrackedFast.BackColor = Color.FromArgb(180, 197, 207);
			checkAuxInput.BackColor = Color.FromArgb(180, 197, 207);

			this.buttonOK.ForeColor = TextColor;
			this.buttonCancel.ForeColor = TextColor;
			this.buttonApply.ForeColor = TextColor;
			this.buttonRefresh.ForeColor = TextColor;
			
			this.buttonOK.BackColor = DarkBackColor;
			this.buttonCancel.BackColor = DarkBackColor;
			this.buttonApply.BackColor = DarkBackColor;
			this.buttonRefresh.BackColor = DarkBackColor;
		}

		#region Event handler

		/// <summary>
		/// ApplyChange returns false after it has shown an error box, so the dialog stays open with
		/// the user's edits intact for another try.
		/// </summary>
		private void OnOK(object sender, EventArgs e)
		{
			if(ApplyChange())
			{
				Close();
			}
		}


		private void OnCancel(object sender, EventArgs e)
		{
			Close();
		}
		

		private void OnApply(object sender, EventArgs e)
		{
			ApplyChange();
		}

		
		/// <summary>
		/// Returns true when there is nothing to send or the device accepted the mask, and false
		/// only when SendAlarmMask reported an error. Each check box maps to one fixed array index,
		/// and the same index is read back in OnRefresh.
		/// </summary>
		private bool ApplyChange()
		{
			if(!IsChanged)
			{
				return true;
			}
			
			// Eleven entries are required because SendAlarmMask rejects a null array or one
			// shorter than 11 with ParamError.
			eOnOff[]				alarmMask = new eOnOff[11];
			
			if(checkInitWarmUp.Checked)
				alarmMask[0] = eOnOff.On;
			else
				alarmMask[0] = eOnOff.Off;
			
			if(checkHoldover.Checked)
				alarmMask[1] = eOnOff.On;
			else
				alarmMask[1] = eOnOff.Off;
			
			if(checkTrackedFast.Checked)
				alarmMask[2] = eOnOff.On;
			else
				alarmMask[2] = eOnOff.Off;
			
			if(checkOCXOFailure.Checked)
				alarmMask[3] = eOnOff.On;
			else
				alarmMask[3] = eOnOff.Off;
			
			if(checkOutputsSquelched.Checked)
				alarmMask[4] = eOnOff.On;
			else
				alarmMask[4] = eOnOff.Off;
			
			// Positions 5–8 have no check box here and are always sent as Off, so after a
			// successful send the model also holds Off for them.
			alarmMask[5] = eOnOff.Off;
			alarmMask[6] = eOnOff.Off;
			alarmMask[7] = eOnOff.Off;
			alarmMask[8] = eOnOff.Off;
			
			if(checkOperatingTemp.Checked)
				alarmMask[9] = eOnOff.On;
			else
				alarmMask[9] = eOnOff.Off;
			
			if(checkAuxInput.Checked)
				alarmMask[10] = eOnOff.On;
			else
				alarmMask[10] = eOnOff.Off;

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// The wait cursor is reset on both branches below before any message box appears.
			CmdResult  res = mib.SendAlarmMask(alarmMask);
			if(!res.HasError())
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				IsChanged = false;
				return true;
			}
			else
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				// IsChanged stays true on failure, so a later Apply or OK sends the mask again.
				ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		
		/// <summary>
		/// RetrieveAlarmMask fills mib.Model, and the boxes are then read back from the model
		/// rather than from the reply. A successful refresh discards any unsent edits by clearing
		/// IsChanged.
		/// </summary>
		private void OnRefresh(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			CmdResult res = mib.RetrieveAlarmMask();
			if(!res.HasError())
			{
				if(mib.Model.GetAlarmMask(0) == eOnOff.On)
					checkInitWarmUp.Checked = true;
				else
					checkInitWarmUp.Checked = false;
				
				if(mib.Model.GetAlarmMask(1) == eOnOff.On)
					checkHoldover.Checked = true;
				else
					checkHoldover.Checked = false;
				
				if(mib.Model.GetAlarmMask(2) == eOnOff.On)
					checkTrackedFast.Checked = true;
				else
					checkTrackedFast.Checked = false;
				
				if(mib.Model.GetAlarmMask(3) == eOnOff.On)
					checkOCXOFailure.Checked = true;
				else
					checkOCXOFailure.Checked = false;
				
				if(mib.Model.GetAlarmMask(4) == eOnOff.On)
					checkOutputsSquelched.Checked = true;
				else
					checkOutputsSquelched.Checked = false;
				
				if(mib.Model.GetAlarmMask(9) == eOnOff.On)
					checkOperatingTemp.Checked = true;
				else
					checkOperatingTemp.Checked = false;
				
				if(mib.Model.GetAlarmMask(10) == eOnOff.On)
					checkAuxInput.Checked = true;
				else
					checkAuxInput.Checked = false;
				
				IsChanged = false;
			
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
			else
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		
		/// <summary>
		/// Populates the boxes from the device as soon as the form loads, so the user never starts
		/// from the designer defaults.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			OnRefresh(sender, e);
		}

	
		/// <summary>
		/// Wired to Click rather than CheckedChanged, so the programmatic Checked assignments in
		/// OnRefresh do not mark the form as changed.
		/// </summary>
		private void OnChange(object sender, EventArgs e)
		{
			IsChanged = true;
		}

		#endregion Event Handler

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			this.checkOperatingTemp = new System.Windows.Forms.CheckBox();
			this.checkOutputsSquelched = new System.Windows.Forms.CheckBox();
			this.checkOCXOFailure = new System.Windows.Forms.CheckBox();
			this.checkTrackedFast = new System.Windows.Forms.CheckBox();
			this.checkHoldover = new System.Windows.Forms.CheckBox();
			this.checkInitWarmUp = new System.Windows.Forms.CheckBox();
			this.ngGroup2 = new CYMETRA.NGGroup();
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.checkAuxInput = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// checkOperatingTemp
			// 
			this.checkOperatingTemp.AutoSize = true;
			this.checkOperatingTemp.Location = new System.Drawing.Point(70, 155);
			this.checkOperatingTemp.Name = "checkOperatingTemp";
			this.checkOperatingTemp.Size = new System.Drawing.Size(186, 17);
			this.checkOperatingTemp.TabIndex = 41;
			this.checkOperatingTemp.Text = "Operating temperature out of limits";
			this.checkOperatingTemp.UseVisualStyleBackColor = true;
			this.checkOperatingTemp.Click += new System.EventHandler(this.OnChange);
			// 
			// checkOutputsSquelched
			// 
			this.checkOutputsSquelched.AutoSize = true;
			this.checkOutputsSquelched.Location = new System.Drawing.Point(70, 132);
			this.checkOutputsSquelched.Name = "checkOutputsSquelched";
			this.checkOutputsSquelched.Size = new System.Drawing.Size(117, 17);
			this.checkOutputsSquelched.TabIndex = 36;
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
			this.checkOCXOFailure.TabIndex = 35;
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
			this.checkTrackedFast.TabIndex = 34;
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
			this.checkHoldover.TabIndex = 33;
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
			this.checkInitWarmUp.TabIndex = 32;
			this.checkInitWarmUp.Text = "Initialisation and Warm-Up";
			this.checkInitWarmUp.UseVisualStyleBackColor = true;
			this.checkInitWarmUp.Click += new System.EventHandler(this.OnChange);
			// 
			// ngGroup2
			// 
			this.ngGroup2.Highlight = false;
			this.ngGroup2.Location = new System.Drawing.Point(12, 12);
			this.ngGroup2.Name = "ngGroup2";
			this.ngGroup2.Size = new System.Drawing.Size(318, 200);
			this.ngGroup2.Small = false;
			this.ngGroup2.State = CYMETRA.CtrlState.Normal;
			this.ngGroup2.TabIndex = 31;
			this.ngGroup2.Text = "Alarm Mask";
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Location = new System.Drawing.Point(255, 218);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
			this.buttonRefresh.TabIndex = 30;
			this.buttonRefresh.Text = "Refresh";
			this.buttonRefresh.UseVisualStyleBackColor = true;
			this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(174, 218);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.TabIndex = 29;
			this.buttonApply.Text = "Apply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.OnApply);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(93, 218);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 28;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(12, 218);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 27;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.OnOK);
			// 
			// checkAuxInput
			// 
			this.checkAuxInput.AutoSize = true;
			this.checkAuxInput.Location = new System.Drawing.Point(70, 178);
			this.checkAuxInput.Name = "checkAuxInput";
			this.checkAuxInput.Size = new System.Drawing.Size(91, 17);
			this.checkAuxInput.TabIndex = 42;
			this.checkAuxInput.Text = "Auxiliary Input";
			this.checkAuxInput.UseVisualStyleBackColor = true;
			this.checkAuxInput.Click += new System.EventHandler(this.OnChange);
			// 
			// AlarmMaskDetailsNoGPS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(343, 250);
			this.Controls.Add(this.checkAuxInput);
			this.Controls.Add(this.checkOperatingTemp);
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
			this.Name = "AlarmMaskDetailsNoGPS";
			this.Text = "Alarm Mask";
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
