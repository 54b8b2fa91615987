/*
 * Edits the E1 settings of one output through an ICesium5585Mib, using alarm checkboxes, a frame
 * radio group and Sa4–Sa8/Si bit checkboxes. Init must run first, because it supplies the mib and
 * output index that every send and retrieve uses. Click handlers only set one of three dirty flags
 * (bits, frame, AIS). ApplyControl reads the widgets and sends only the dirty groups, while
 * RefreshControl retrieves each group, copies the values from the OIU object into the widgets and
 * clears the matching flag. Any command error is shown in a message box and makes the method
 * return false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CYMETRA;

namespace Logical3230BFamily
{
	/// <summary>
	/// Control for OIU E1 parameters : Alarms, Signaling Frame, SA4-SA8, SiRAF, SiRNAF, RmtAlarm
	/// </summary>
	public class OIUE1Control : UserControl
	{
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.CheckBox checkSa6;
		private System.Windows.Forms.CheckBox checkSa8;
		private System.Windows.Forms.CheckBox checkSa7;
		private System.Windows.Forms.CheckBox checkSa5;
		private System.Windows.Forms.CheckBox checkSa4;
		private System.Windows.Forms.CheckBox checkSiRaf;
		private System.Windows.Forms.CheckBox checkSiRnaf;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton radioCrc4;
		private System.Windows.Forms.RadioButton radioCAS;
		private System.Windows.Forms.RadioButton radioNone;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox checkRmtAlarm;
		private System.Windows.Forms.CheckBox checkAis;
		private CYMETRA.NGGroup ngGroup1;
		private CYMETRA.NGGroup ngGroup2;
		private CYMETRA.NGGroup ngGroup3;

		private ICesium5585Mib mib;
		private int output;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Dirty flags, one per command group; set by the Click handlers and cleared only by a
		/// successful send or retrieve of that group.
		/// </summary>
		bool isBitsChanged;
		bool isFrameChanged;
		bool isAisChanged;

		/// <summary>
		/// Constructor
		/// </summary>
		public OIUE1Control()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			panel1.BackColor = Color.FromArgb( 180, 197, 207);
			panel2.BackColor = Color.FromArgb( 180, 197, 207);
			panel3.BackColor = Color.FromArgb( 180, 197, 207);

			// event flags for changed controls
			isBitsChanged = false;
			isFrameChanged = false;
			isAisChanged = false;
		}

		/// <summary>
		/// Initialize control with cesium and output
		/// </summary>
		/// <param name="mib">ICesium5585Mib instance</param>
		/// <param name="output">output id</param>
		public void Init( ICesium5585Mib mib, int output)
		{
			this.mib = mib;
			this.output = output;
		}

		/// <summary>
		/// Apply control
		/// </summary>
		/// <returns>true if applied</returns>
		public bool ApplyControl()
		{
			// With nothing dirty, no command is sent and the call counts as a success.
			if( !isBitsChanged && !isFrameChanged && !isAisChanged)
				return true;

			bool result = true;
			CmdResult command;
			// Index i holds bit Sa(4+i), so SaBits[2] is taken from checkSa6; RefreshControl reads
			// oiu.SaBit with the same mapping.
			eOnOff[] SaBits = new eOnOff[5];
			eOnOff rmt;
			eFrame frame;
			eOnOff siRnaf;
			eOnOff siRaf;
			eOnOff Ais;

			// Rmt Alarm sits in the Alarms panel but travels with the bits command, and its
			// checkbox raises OnChangeBits rather than OnChangeAis.
			if( checkRmtAlarm.Checked)
				rmt = eOnOff.ON;
			else
				rmt = eOnOff.OFF;

			if( checkSiRnaf.Checked)
				siRnaf = eOnOff.ON;
			else
				siRnaf = eOnOff.OFF;
			if( checkSiRaf.Checked)
				siRaf = eOnOff.ON;
			else
				siRaf = eOnOff.OFF;
			for( int i=0; i<5; i++)
			{
				CheckBox chk = null;
				switch( i)
				{
					case 0: chk = checkSa4; break;
					case 1: chk = checkSa5; break;
					case 2: chk = checkSa6; break;
					case 3: chk = checkSa7; break;
					case 4: chk = checkSa8; break;
				}
				if( chk.Checked)
					SaBits[i] = eOnOff.ON;
				else
					SaBits[i] = eOnOff.OFF;
			}
			// Only the groups whose flag is set are sent; each flag is cleared only when its own
			// command succeeds, so a failed group stays pending for the next apply.
			if( isBitsChanged)
			{
				command = mib.SendOIUE1Bits( output, SaBits, rmt, siRnaf, siRaf);
				if( !command.HasError())
					isBitsChanged = false;
				else
				{
					MessageBox.Show( command.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
					result = false;
				}
			}

			if( isFrameChanged)
			{
				// If no frame radio is checked, the method returns false at once, leaving the
				// frame flag set and a pending AIS change unsent.
				if( radioCAS.Checked)
					frame = eFrame.CAS;
				else if( radioCrc4.Checked)
					frame = eFrame.CRC4;
				else if( radioNone.Checked)
					frame = eFrame.NONE;
				else
					return false;
				command = mib.SendOIUE1Frame( output, frame);
				if( !command.HasError())
					isFrameChanged = false;
				else
				{
					MessageBox.Show( command.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
					result = false;
				}
			}

			// AIS is sent last, so a bits or frame error still lets the AIS change go out, and the
			// result is false overall.
			if( checkAis.Checked)
				Ais = eOnOff.ON;
			else
				Ais = eOnOff.OFF;
			if( isAisChanged)
			{
				command = mib.SendOIUE1Ais( output, Ais);
				if( !command.HasError())
					isAisChanged = false;
				else
				{
					MessageBox.Show( command.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
					result = false;
				}
			}

			return result;
		}

		/// <summary>
		/// Refresh control
		/// </summary>
		/// <returns>true if refreshed</returns>
		public bool RefreshControl()
		{
			bool result = true;
			CmdResult command;
			// The OIU reference is taken once and its fields are read after each retrieve call
			// below.
			OIU oiu = mib.GetOIU( output);

			// Each group is retrieved independently; a failing group keeps its dirty flag and
			// shows an error, but the later groups are still refreshed.
			command = mib.RetrieveOIUE1Ais( output);
			if( !command.HasError())
			{
				if( oiu.Ais == eOnOff.ON)
					checkAis.Checked = true;
				else
					checkAis.Checked = false;
				isAisChanged = false;
			}
			else
			{
				result = false;
				MessageBox.Show( command.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			command = mib.RetrieveOIUE1Bits( output);
			if( !command.HasError())
			{
				// Same index mapping as ApplyControl: oiu.SaBit[0] drives checkSa4 and
				// oiu.SaBit[4] drives checkSa8.
				for( int i=0; i<5; i++)
				{
					CheckBox chk = null;
					switch( i)
					{
						case 0: chk = checkSa4; break;
						case 1: chk = checkSa5; break;
						case 2: chk = checkSa6; break;
						case 3: chk = checkSa7; break;
						case 4: chk = checkSa8; break;
					}
					if( oiu.SaBit[i] == eOnOff.ON)
						chk.Checked = true;
					else
						chk.Checked = false;
				}
				if( oiu.RmtAlarm == eOnOff.ON)
					checkRmtAlarm.Checked = true;
				else
					checkRmtAlarm.Checked = false;

				if( oiu.SiRAF == eOnOff.ON)
					checkSiRaf.Checked = true;
				else
					checkSiRaf.Checked = false;

				if( oiu.SiRNAF == eOnOff.ON)
					checkSiRnaf.Checked = true;
				else
					checkSiRnaf.Checked = false;
				isBitsChanged = false;
			}
			else
			{
				result = false;
				MessageBox.Show( command.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			command = mib.RetrieveOIUE1Frame( output);
			if( !command.HasError())
			{
				// Any frame value other than CAS or CRC4 is shown as NONE.
				switch( oiu.Frame)
				{
					case eFrame.CAS: radioCAS.Checked = true; break;
					case eFrame.CRC4: radioCrc4.Checked = true; break;
					default: radioNone.Checked = true; break;
				}
				isFrameChanged = false;
			}
			else
			{
				result = false;
				MessageBox.Show( command.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return result;
		}

		/// <summary>
		/// Wired only to the AIS checkbox.
		/// </summary>
		private void OnChangeAis(object sender, System.EventArgs e)
		{
			isAisChanged = true;
		}

		/// <summary>
		/// Shared by the five Sa checkboxes, both Si checkboxes and Rmt Alarm, since they all go
		/// out in one bits command.
		/// </summary>
		private void OnChangeBits(object sender, System.EventArgs e)
		{
			isBitsChanged = true;
		}

		/// <summary>
		/// Shared by the three frame radio buttons.
		/// </summary>
		private void OnChangeFrame(object sender, System.EventArgs e)
		{
			isFrameChanged = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components holds designer-created components; it is disposed only on an explicit
				// Dispose, not from a finalizer.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel3 = new System.Windows.Forms.Panel();
			this.checkSa6 = new System.Windows.Forms.CheckBox();
			this.checkSa8 = new System.Windows.Forms.CheckBox();
			this.checkSa7 = new System.Windows.Forms.CheckBox();
			this.checkSa5 = new System.Windows.Forms.CheckBox();
			this.checkSa4 = new System.Windows.Forms.CheckBox();
			this.checkSiRaf = new System.Windows.Forms.CheckBox();
			this.checkSiRnaf = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioCrc4 = new System.Windows.Forms.RadioButton();
			this.radioCAS = new System.Windows.Forms.RadioButton();
			this.radioNone = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.checkRmtAlarm = new System.Windows.Forms.CheckBox();
			this.checkAis = new System.Windows.Forms.CheckBox();
			this.ngGroup1 = new CYMETRA.NGGroup();
			this.ngGroup2 = new CYMETRA.NGGroup();
			this.ngGroup3 = new CYMETRA.NGGroup();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.checkSa6);
			this.panel3.Controls.Add(this.checkSa8);
			this.panel3.Controls.Add(this.checkSa7);
			this.panel3.Controls.Add(this.checkSa5);
			this.panel3.Controls.Add(this.checkSa4);
			this.panel3.Controls.Add(this.checkSiRaf);
			this.panel3.Controls.Add(this.checkSiRnaf);
			this.panel3.Location = new System.Drawing.Point(204, 29);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(188, 72);
			this.panel3.TabIndex = 40;
			// 
			// checkSa6
			// 
			this.checkSa6.AutoSize = true;
			this.checkSa6.Location = new System.Drawing.Point( 77, 47);
			this.checkSa6.Name = "checkSa6";
			this.checkSa6.Size = new System.Drawing.Size(48, 17);
			this.checkSa6.TabIndex = 6;
			this.checkSa6.Text = "Sa 6";
			this.checkSa6.UseVisualStyleBackColor = true;
			this.checkSa6.Click += new System.EventHandler(this.OnChangeBits);
			// 
			// checkSa8
			// 
			this.checkSa8.AutoSize = true;
			this.checkSa8.Location = new System.Drawing.Point( 131, 27);
			this.checkSa8.Name = "checkSa8";
			this.checkSa8.Size = new System.Drawing.Size(48, 17);
			this.checkSa8.TabIndex = 5;
			this.checkSa8.Text = "Sa 8";
			this.checkSa8.UseVisualStyleBackColor = true;
			this.checkSa8.Click += new System.EventHandler(this.OnChangeBits);
			// 
			// checkSa7
			// 
			this.checkSa7.AutoSize = true;
			this.checkSa7.Location = new System.Drawing.Point( 131, 7);
			this.checkSa7.Name = "checkSa7";
			this.checkSa7.Size = new System.Drawing.Size(48, 17);
			this.checkSa7.TabIndex = 4;
			this.checkSa7.Text = "Sa 7";
			this.checkSa7.UseVisualStyleBackColor = true;
			this.checkSa7.Click += new System.EventHandler(this.OnChangeBits);
			// 
			// checkSa5
			// 
			this.checkSa5.AutoSize = true;
			this.checkSa5.Location = new System.Drawing.Point( 77, 27);
			this.checkSa5.Name = "checkSa5";
			this.checkSa5.Size = new System.Drawing.Size(48, 17);
			this.checkSa5.TabIndex = 3;
			this.checkSa5.Text = "Sa 5";
			this.checkSa5.UseVisualStyleBackColor = true;
			this.checkSa5.Click += new System.EventHandler(this.OnChangeBits);
			// 
			// checkSa4
			// 
			this.checkSa4.AutoSize = true;
			this.checkSa4.Location = new System.Drawing.Point( 77, 7);
			this.checkSa4.Name = "checkSa4";
			this.checkSa4.Size = new System.Drawing.Size(48, 17);
			this.checkSa4.TabIndex = 2;
			this.checkSa4.Text = "Sa 4";
			this.checkSa4.UseVisualStyleBackColor = true;
			this.checkSa4.Click += new System.EventHandler(this.OnChangeBits);
			// 
			// checkSiRaf
			// 
			this.checkSiRaf.AutoSize = true;
			this.checkSiRaf.Location = new System.Drawing.Point( 7, 27);
			this.checkSiRaf.Name = "checkSiRaf";
			this.checkSiRaf.Size = new System.Drawing.Size(59, 17);
			this.checkSiRaf.TabIndex = 1;
			this.checkSiRaf.Text = "Si RAF";
			this.checkSiRaf.UseVisualStyleBackColor = true;
			this.checkSiRaf.Click += new System.EventHandler(this.OnChangeBits);
			// 
			// checkSiRnaf
			// 
			this.checkSiRnaf.AutoSize = true;
			this.checkSiRnaf.Location = new System.Drawing.Point( 7, 7);
			this.checkSiRnaf.Name = "checkSiRnaf";
			this.checkSiRnaf.Size = new System.Drawing.Size(67, 17);
			this.checkSiRnaf.TabIndex = 0;
			this.checkSiRnaf.Text = "Si RNAF";
			this.checkSiRnaf.UseVisualStyleBackColor = true;
			this.checkSiRnaf.Click += new System.EventHandler(this.OnChangeBits);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.radioCrc4);
			this.panel2.Controls.Add(this.radioCAS);
			this.panel2.Controls.Add(this.radioNone);
			this.panel2.Location = new System.Drawing.Point(116, 29);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(68, 72);
			this.panel2.TabIndex = 39;
			// 
			// radioCrc4
			// 
			this.radioCrc4.AutoSize = true;
			this.radioCrc4.Location = new System.Drawing.Point( 6, 47);
			this.radioCrc4.Name = "radioCrc4";
			this.radioCrc4.Size = new System.Drawing.Size(56, 17);
			this.radioCrc4.TabIndex = 2;
			this.radioCrc4.TabStop = true;
			this.radioCrc4.Text = "CRC-4";
			this.radioCrc4.UseVisualStyleBackColor = true;
			this.radioCrc4.Click += new System.EventHandler(this.OnChangeFrame);
			// 
			// radioCAS
			// 
			this.radioCAS.AutoSize = true;
			this.radioCAS.Location = new System.Drawing.Point(6, 27);
			this.radioCAS.Name = "radioCAS";
			this.radioCAS.Size = new System.Drawing.Size(46, 17);
			this.radioCAS.TabIndex = 1;
			this.radioCAS.TabStop = true;
			this.radioCAS.Text = "CAS";
			this.radioCAS.UseVisualStyleBackColor = true;
			this.radioCAS.Click += new System.EventHandler(this.OnChangeFrame);
			// 
			// radioNone
			// 
			this.radioNone.AutoSize = true;
			this.radioNone.Location = new System.Drawing.Point(6, 7);
			this.radioNone.Name = "radioNone";
			this.radioNone.Size = new System.Drawing.Size(56, 17);
			this.radioNone.TabIndex = 0;
			this.radioNone.TabStop = true;
			this.radioNone.Text = "NONE";
			this.radioNone.UseVisualStyleBackColor = true;
			this.radioNone.Click += new System.EventHandler(this.OnChangeFrame);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.checkRmtAlarm);
			this.panel1.Controls.Add(this.checkAis);
			this.panel1.Location = new System.Drawing.Point(9, 29);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(86, 72);
			this.panel1.TabIndex = 38;
			// 
			// checkRmtAlarm
			// 
			this.checkRmtAlarm.AutoSize = true;
			this.checkRmtAlarm.Location = new System.Drawing.Point(6, 37);
			this.checkRmtAlarm.Name = "checkRmtAlarm";
			this.checkRmtAlarm.Size = new System.Drawing.Size(74, 17);
			this.checkRmtAlarm.TabIndex = 1;
			this.checkRmtAlarm.Text = "Rmt Alarm";
			this.checkRmtAlarm.UseVisualStyleBackColor = true;
			this.checkRmtAlarm.Click += new System.EventHandler(this.OnChangeBits);
			// 
			// checkAis
			// 
			this.checkAis.AutoSize = true;
			this.checkAis.Location = new System.Drawing.Point( 6, 16);
			this.checkAis.Name = "checkAis";
			this.checkAis.Size = new System.Drawing.Size(43, 17);
			this.checkAis.TabIndex = 0;
			this.checkAis.Text = "AIS";
			this.checkAis.UseVisualStyleBackColor = true;
			this.checkAis.Click += new System.EventHandler(this.OnChangeAis);
			// 
			// ngGroup1
			// 
			this.ngGroup1.Highlight = false;
			this.ngGroup1.Location = new System.Drawing.Point(3, 3);
			this.ngGroup1.Name = "ngGroup1";
			this.ngGroup1.Size = new System.Drawing.Size(101, 110);
			this.ngGroup1.Small = false;
			this.ngGroup1.State = CYMETRA.CtrlState.DISABLED;
			this.ngGroup1.TabIndex = 41;
			this.ngGroup1.Text = "Alarms";
			// 
			// ngGroup2
			// 
			this.ngGroup2.Highlight = false;
			this.ngGroup2.Location = new System.Drawing.Point(110, 3);
			this.ngGroup2.Name = "ngGroup2";
			this.ngGroup2.Size = new System.Drawing.Size(82, 110);
			this.ngGroup2.Small = false;
			this.ngGroup2.State = CYMETRA.CtrlState.DISABLED;
			this.ngGroup2.TabIndex = 42;
			this.ngGroup2.Text = "Frame";
			// 
			// ngGroup3
			// 
			this.ngGroup3.Highlight = false;
			this.ngGroup3.Location = new System.Drawing.Point(198, 3);
			this.ngGroup3.Name = "ngGroup3";
			this.ngGroup3.Size = new System.Drawing.Size(202, 110);
			this.ngGroup3.Small = false;
			this.ngGroup3.State = CYMETRA.CtrlState.DISABLED;
			this.ngGroup3.TabIndex = 43;
			this.ngGroup3.Text = "Info Bits";
			// 
			// OIUE1Control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.ngGroup1);
			this.Controls.Add(this.ngGroup2);
			this.Controls.Add(this.ngGroup3);
			this.Name = "OIUE1Control";
			this.Size = new System.Drawing.Size(404, 116);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
