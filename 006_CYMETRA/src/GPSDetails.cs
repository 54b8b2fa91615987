/*
 * Implements a dialog that shows and edits a timing receiver's GPS settings, position and sky
 * view, reading values from the shared model behind an ICommonMib and sending edits back through
 * it. The constructor reads capability flags that decide which tabs and fields exist, and OnLoad
 * fills the pages through the Refresh*Thread methods. The selected page is loaded synchronously;
 * the others load on background threads whose results reach the controls through the Update*
 * methods, which use BeginInvoke. Edits set per-field changed flags, and ApplyGeneral sends only
 * the flagged fields and clears each flag after its value is sent. The Satellites page is drawn
 * with double buffering from parallel lists of satellite IDs, azimuths, elevations and signal
 * levels, and a timer refreshes it while that page is selected.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;

namespace CYMETRA
{
	public partial class GPSDetails : CYMETRA.AdvForm
	{
		#region Private Fields
	
		/// <summary>
		/// The tabPage argument is 1-based, so 1 selects the first tab that remains after
		/// unsupported tabs are removed.
		/// </summary>
		public GPSDetails(string windowText, ICommonMib mib, int tabPage)
		{
			// The capability flags are read before InitializeComponent, because the tab removal
			// just below and OnLoad both depend on them.
			mib.Model.GetGPSSupportedFunc(out IsPPSUserOffsetAvailable, out IsPPSCableDelayAvailable, out IsPPSCorrectionAvailable, out IsNbVisSatAvailable, 
				out IsNbTraSatAvailable, out IsUTCOffsetAvailable, out IsPositionAvailable, out IsSatellitesAvailable);
			
			InitializeComponent();
			// Removing the Position and Satellites tabs inside a suspended layout lets the tab
			// control rearrange only once.
			this.SuspendLayout();
			if(!IsPositionAvailable)
				tabControl.Controls.Remove(tabPage2);
			if(!IsSatellitesAvailable)
				tabControl.Controls.Remove(tabPage3);
			this.ResumeLayout(false);
			this.PerformLayout();
		
			// The delegates built here let UpdateStatus, UpdateGeneral and UpdatePosition re-post
			// themselves to the UI thread when a background refresh calls them.
			dState = new DelUpdateStatus(this.UpdateStatus);
			statusBar.Items.Add("Ready");
			statusBar.BackColor = Color.FromArgb(180, 197, 207);
			 
			Text = windowText;
            this.mib = mib;
            // This selection happens before OnLoad, which switches on SelectedIndex to decide
            // which page loads synchronously and whether the satellite timer starts.
            tabControl.SelectedIndex = tabPage - 1;
            IsOffsetChanged = false;
			IsPPSUserOffsetChanged = false;
			IsPPSCableDelayChanged = false;
			IsTauChanged = false;
			// All three constellation filters start checked, and OnLoad later unchecks and hides
			// Glonass or SBAS for module families that lack them.
			gPSToolStripMenuItem.Checked = true;
            glonassToolStripMenuItem.Checked = true;
            sBASToolStripMenuItem.Checked = true;
            axisPen = new Pen(Color.Black);
            // The list window holds at most one satellite detail form, in slot 0, which
            // OnSatDetails creates and reuses.
            listWindow = new ListWindow(1);
            menuStrip1.BackColor = Color.FromArgb(120, 156, 176);
            ApplySelmevoControlFormat(this);
			dUpdateGeneral = new DelUpdateGeneral(this.UpdateGeneral);
			dUpdatePosition = new DelUpdatePosition(this.UpdatePosition);
        }

		/// <summary>
		/// Takes a 1-based page number; values below 1 are ignored rather than giving a negative
		/// index.
		/// </summary>
		public void SetTabPage(int page)
		{
			if(page < 1)
				return;
			tabControl.SelectedIndex = page- 1;
		}

		/// <summary>
		/// Only the General tab has editable values, so the other tabs report success and OK can
		/// close the dialog.
		/// </summary>
		private bool ApplyChange()
		{
			if(tabControl.SelectedIndex == 0)
				return ApplyGeneral();
			else
				return true;
		}

		/// <summary>
		/// Sends each changed and supported General value to the device in turn and returns false
		/// if any value failed to parse or was rejected.
		/// </summary>
		private bool ApplyGeneral()
		{
			Cursor.Current = Cursors.WaitCursor;
            UpdateStatus("Applying changes...");
			bool hasErrorOccurred = false;
			CmdResult res;

			// A value is sent only when its text box was touched and the device supports the
			// field; its flag is cleared only on success, so a later Apply retries just the failed
			// fields.
			if(IsPPSCableDelayChanged && IsPPSCableDelayAvailable)
			{
				int ppsCableDelay;

				// Text that does not parse as an int marks the apply as failed without a message
				// box and leaves the flag set.
				if(!MibConvert.ConvertToInt(textPPSCableDelay.Text, out ppsCableDelay))
                    hasErrorOccurred = true;
				else
				{
					res = mib.SendPPSCableDelay(ppsCableDelay);
					if(res.HasError())
					{
						// The wait cursor is dropped while the error box is shown and restored
						// afterwards, because the remaining fields are still being sent.
						Cursor.Current = Cursors.Default;
						CYMETRA.AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
						Cursor.Current = Cursors.WaitCursor;
						hasErrorOccurred = true;
					}
					else
						IsPPSCableDelayChanged = false;
				}
			}

			if(IsPPSUserOffsetChanged && IsPPSUserOffsetAvailable)
			{
				int ppsUserOffset;

				if(!MibConvert.ConvertToInt(textPPSUserOffset.Text, out ppsUserOffset))
                    hasErrorOccurred = true;
				else
				{
					res = mib.SendPPSUserOffset(ppsUserOffset);
					if(res.HasError())
					{
						Cursor.Current = Cursors.Default;
                        CYMETRA.AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
						Cursor.Current = Cursors.WaitCursor;
						hasErrorOccurred = true;
					}
					else
						IsPPSUserOffsetChanged = false;
				}
			}

			if(IsPPSCorrectionChanged && IsPPSCorrectionAvailable)
			{
				int ppsCorrection;

				if(!MibConvert.ConvertToInt(textPPSCorrection.Text, out ppsCorrection))
                    hasErrorOccurred = true;
				else
				{
					res = mib.SendPPSCableDelay(ppsCorrection);
					if(res.HasError())
					{
						Cursor.Current = Cursors.Default;
                        CYMETRA.AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
						Cursor.Current = Cursors.WaitCursor;
						hasErrorOccurred = true;
					}
					else
						IsPPSCorrectionChanged = false;
				}
			}

			// Tau has no capability flag, so it is sent whenever its text box was touched.
			if(IsTauChanged)
			{
				int tau;

				if(!MibConvert.ConvertToInt(textTau.Text, out tau))
                    hasErrorOccurred = true;
				else
				{
					res = mib.SendTau(tau);
					if(res.HasError())
					{
						Cursor.Current = Cursors.Default;
                        CYMETRA.AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
						Cursor.Current = Cursors.WaitCursor;
						hasErrorOccurred = true;
					}
					else
						IsTauChanged = false;
				}
			}

			if(IsOffsetChanged && IsUTCOffsetAvailable)
			{
				bool utcSign;

				// The Positive radio button sets the sign to true, and any other state, including
				// neither button being checked, sends a negative offset.
				if(radioUTCPositive.Checked)
					utcSign = true;
				else
					utcSign = false;
				// Hours and minutes come straight from the NumericUpDown values truncated to int,
				// so the sign is carried only by the separate boolean.
				res = mib.SendUTCOffset(utcSign, (int)numericUTCOffsetHr.Value, (int)numericUTCOffsetMin.Value);
				if(res.HasError())
				{
					Cursor.Current = Cursors.Default;
                    CYMETRA.AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
					Cursor.Current = Cursors.WaitCursor;
					hasErrorOccurred = true;
				}
				else
					IsOffsetChanged = false;
			}
            // Status and cursor are reset on every path, whether or not an error occurred.
            UpdateStatus("Ready");
            Cursor.Current = Cursors.Default;
			return !hasErrorOccurred;
		}

		/// <summary>
		/// The dialog closes only when ApplyChange succeeds, so a rejected value keeps it open for
		/// correction.
		/// </summary>
		private void OnOK(object sender, EventArgs e)
		{
			if(ApplyChange())
				Close();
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
		/// The refresh runs synchronously on the UI thread for the selected page only; the index
		/// matches the tab's current position.
		/// </summary>
		private void OnRefresh(object sender, EventArgs e)
		{
			switch(tabControl.SelectedIndex)
			{
				case 0:
					RefreshGeneralThread();
					break;
				case 1:
					RefreshPositionThread();
					break;
				case 2:
					RefreshSatellitesThread();
					break;
			}
		}

		/// <summary>
		/// Runs RefreshGeneralThread on a new named thread so that loading a page that is not shown
		/// does not block the dialog.
		/// </summary>
		private void RefreshGeneral()
		{
			refreshGeneral = new System.Threading.Thread(new System.Threading.ThreadStart(RefreshGeneralThread));
			refreshGeneral.Name = "Refresh General GPS Details";
			refreshGeneral.Start();
		}

		/// <summary>
		/// Queries the device configuration and copies the tau, operating-mode, PPS and UTC-offset
		/// values from the model into the General page.
		/// </summary>
		private void RefreshGeneralThread()
		{
			Cursor.Current = Cursors.WaitCursor;
            UpdateStatus("Refreshing Configuration...");
			// The model values read below are taken only after RetrieveConfiguration succeeds; on
			// failure the page keeps its previous contents.
			CmdResult res = mib.RetrieveConfiguration();
			if(!res.HasError())
			{
				int tau = mib.Model.OCX.TauUser;
				int realTau = mib.Model.OCX.TauReal;
				eOperatingMode opMode, opModeUser;
				int ppsCableDelay, ppsUserOffset, ppsCorrection;

				opModeUser = mib.Model.OCX.OperatingModeUser;
				opMode = mib.Model.OCX.OperatingMode;
				ppsCableDelay = mib.Model.GPS.PPSCableDelay;
				ppsUserOffset = mib.Model.GPS.PPSUserOffset;
				ppsCorrection = mib.Model.GPS.PPSCorrection;

				bool utcSign = mib.Model.GPS.UTCOffsetPositive;
				int utcHour = mib.Model.GPS.UTCOffsetHour;
				int utcMin = mib.Model.GPS.UTCOffsetMinute;

				UpdateGeneral(tau, realTau, opMode, opModeUser, ppsCableDelay, ppsUserOffset, ppsCorrection, utcSign, utcHour, utcMin);
				// Writing the text boxes in UpdateGeneral raises their TextChanged handlers, which
				// set the changed flags, so they are cleared here to mark the displayed values as
				// the device's own.
				IsOffsetChanged = false;
				IsPPSCableDelayChanged = false;
				IsPPSUserOffsetChanged = false;
				IsTauChanged = false;
			}
			else
			{
				Cursor.Current = Cursors.Default;
                CYMETRA.AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
            UpdateStatus("Ready");
            Cursor.Current = Cursors.Default;
			// The reference is released so that a later RefreshGeneral can start a new thread.
			refreshGeneral = null;
		}

		private delegate void DelUpdateGeneral(int tau, int realTau, eOperatingMode opMode, eOperatingMode opModeUser,
			int ppsCableDelay, int ppsUserOffset, int ppsCorrection, bool utcSign, int utcHour, int utcMin);

		/// <summary>
		/// When called from a worker thread it re-posts itself with BeginInvoke and returns; the UI
		/// thread then runs the body with the same arguments.
		/// </summary>
		private void UpdateGeneral(int tau, int realTau, eOperatingMode opMode, eOperatingMode opModeUser,
			int ppsCableDelay, int ppsUserOffset, int ppsCorrection, bool utcSign, int utcHour, int utcMin)
		{
            if (textTau.InvokeRequired)
			{
				this.BeginInvoke(dUpdateGeneral, tau, realTau, opMode, opModeUser, ppsCableDelay, ppsUserOffset, ppsCorrection,
					utcSign, utcHour, utcMin);
				return;
			}
			textTau.Text = tau.ToString(CultureInfo.InvariantCulture);
			textRealTau.Text = realTau.ToString(CultureInfo.InvariantCulture);
			// Any operating mode without its own case, such as Automatic, is shown as "-".
			switch(opMode)
			{
				case eOperatingMode.Init:
					labelOperatingMode.Text = "Init";
					break;
				case eOperatingMode.WarmUp:
					labelOperatingMode.Text = "Warm Up";
					break;
				case eOperatingMode.Fast:
					labelOperatingMode.Text = "Tracked Fast";
					break;
				case eOperatingMode.Tracked:
					labelOperatingMode.Text = "Tracked";
					break;
				case eOperatingMode.Holdover:
					labelOperatingMode.Text = "Holdover";
					break;
				case eOperatingMode.Squelched:
					labelOperatingMode.Text = "Squelched";
					break;
				default:
					labelOperatingMode.Text = "-";
					break;
			}

			// The button text tracks the user-requested mode and is also the state that
			// OnForceFreeRun reads, so these strings must match the ones compared there.
			switch(opModeUser)
			{
				case eOperatingMode.Holdover:   
					buttonForceFreeRun.Text = "Disable Force Holdover";
					break;
				case eOperatingMode.Automatic:
				default:
					buttonForceFreeRun.Text = "Enable Force Holdover";
					break;
			}
			textPPSCableDelay.Text = ppsCableDelay.ToString(CultureInfo.InvariantCulture);
			textPPSUserOffset.Text = ppsUserOffset.ToString(CultureInfo.InvariantCulture);
			textPPSCorrection.Text = ppsCorrection.ToString(CultureInfo.InvariantCulture);

			// The UTC controls are only filled when the device supports the offset, since OnLoad
			// hides them otherwise.
			if(IsUTCOffsetAvailable)
			{
				// NumericUpDown rejects values outside its Minimum and Maximum, which the designer
				// leaves at their defaults.
				numericUTCOffsetHr.Value = utcHour;
				numericUTCOffsetMin.Value = utcMin;
				if(utcSign)
				{
					radioUTCPositive.Checked = true;
					radioUTCNegative.Checked = false;
				}
				else
				{
					radioUTCPositive.Checked = false;
					radioUTCNegative.Checked = true;
				}
			}
		}

		/// <summary>
		/// Runs RefreshPositionThread on a new named thread.
		/// </summary>
		private void RefreshPosition()
		{
			refreshPosition = new System.Threading.Thread(new System.Threading.ThreadStart(RefreshPositionThread));
			refreshPosition.Name = "Refresh Position GPS Details";
			refreshPosition.Start();
		}

		/// <summary>
		/// Queries the GPS info from the device and passes the satellite counts, position and date
		/// to UpdatePosition.
		/// </summary>
		private void RefreshPositionThread()
		{
			Cursor.Current = Cursors.WaitCursor;
            UpdateStatus("Refreshing Position...");
			CmdResult res = mib.RetrieveInfoGPS();
			if(!res.HasError())
			{
				int visSat, traSat, altitude;
				string latitude, longitude;
				DateTime date;

				mib.Model.GPS.GetInfoGPS(out visSat, out traSat, out latitude, out longitude, out altitude, out date);
				UpdatePosition(visSat, traSat, latitude, longitude, altitude, date);
			}
			else
			{
				Cursor.Current = Cursors.Default;
                CYMETRA.AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
            UpdateStatus("Ready");
            Cursor.Current = Cursors.Default;
		}

        private delegate void DelUpdatePosition(int nbVisSat, int nbTraSat, string latitude, string longitude, int altitude, DateTime date);

		/// <summary>
		/// Marshals to the UI thread like UpdateGeneral; the date is accepted but not displayed.
		/// </summary>
		private void UpdatePosition(int nbVisSat, int nbTraSat, string latitude, string longitude, int altitude, DateTime date)
		{
            if (labelLatitude.InvokeRequired)
			{
				this.BeginInvoke(dUpdatePosition, nbVisSat, nbTraSat, latitude, longitude,
					altitude, date);
				return;
			}
			labelNumberOfVisSat.Text = nbVisSat.ToString(CultureInfo.InvariantCulture);
			labelNumberOfTraSat.Text = nbTraSat.ToString(CultureInfo.InvariantCulture);
			// An all-zero coordinate string "+0:0:0" is shown as "-", and so is an altitude of
			// exactly 0, with other altitudes shown as, for example, "312 meters".
			if(latitude == "+0:0:0")
				labelLatitude.Text = "-";
			else
				labelLatitude.Text = latitude;
			if(longitude == "+0:0:0")
				labelLongitude.Text = "-";
			else
				labelLongitude.Text = longitude;
			if(altitude == 0)
				labelAltitude.Text = "-";
			else
                labelAltitude.Text = altitude.ToString(CultureInfo.InvariantCulture) + " meters";
		}

		/// <summary>
		/// Runs RefreshSatellitesThread on a new named thread.
		/// </summary>
		private void RefreshSatellites()
		{
			refreshSatellites = new System.Threading.Thread(new System.Threading.ThreadStart(RefreshSatellitesThread));
			refreshSatellites.Name = "Refresh Satellites GPS Details";
			refreshSatellites.Start();
		}

		/// <summary>
		/// Chooses the retrieval method by command version, then asks an open detail window to
		/// refresh from the updated model.
		/// </summary>
		private void RefreshSatellitesThread()
		{
			Cursor.Current = Cursors.WaitCursor;
            UpdateStatus("Refreshing Satellites...");

			if (mib.GetCmdVersion() > 1)
				RefreshSatellitesV2();
			else
				RefreshSatellitesV1();

			// Command version 2 and above use GPSSatDetailsV2; the as-casts leave satDetails null
			// when no detail window is open or it is of the other type.
			if (mib.GetCmdVersion() > 1)
			{
				GPSSatDetailsV2 satDetails = listWindow.GetForm(0) as GPSSatDetailsV2;
				if (satDetails != null)
					satDetails.UpdateSatDetails();
			}
			else
			{
				GPSSatDetails satDetails = listWindow.GetForm(0) as GPSSatDetails;
				if (satDetails != null)
					satDetails.UpdateSatDetails();
			}

            UpdateStatus("Ready");
            Cursor.Current = Cursors.Default;
        }

		/// <summary>
		/// Legacy retrieval reads the visible satellites with their azimuth and elevation, then the
		/// tracking channels with their IDs and tracking mode.
		/// </summary>
		private void RefreshSatellitesV1()
		{
			CmdResult res = mib.RetrieveInfoVisSat();
			if(!res.HasError())
			{
				// The fields are only replaced when their retrieval succeeds, so a failed query
				// keeps the previous satellite data on screen.
				VisSatID = mib.Model.GPS.IDVisSat;
				Azimuth = mib.Model.GPS.Azimuth;
				Elevation = mib.Model.GPS.Elevation;
			}
			else
                CYMETRA.AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			res = mib.RetrieveInfoChan();
			if(!res.HasError())
			{
				TraSatID = mib.Model.GPS.IDTraSat;
				Mode = mib.Model.GPS.TrackingMode;
			}
			else
                CYMETRA.AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			// One rectangle slot is made per entry of the longer list; for example, 12 visible and
			// 8 tracked satellites give 12 slots.
			if(VisSatID != null && TraSatID != null)
			{
				if(VisSatID.Count > TraSatID.Count)
					RectOfSat = new Rectangle[VisSatID.Count];
				else
					RectOfSat = new Rectangle[TraSatID.Count]; 
			}
			// Invalidate makes the Satellites page repaint through OnSatellitesPaint with the new
			// lists.
			tabPage3.Invalidate();
			GPSSatDetails satDetails = listWindow.GetForm(0) as GPSSatDetails;
			if (satDetails != null)
				satDetails.UpdateSatDetails();
		}
		/// <summary>
		/// Unlike the legacy path, the lists are copied from the model even when a retrieval fails,
		/// and signal-to-noise and health are read as well; Mode is not set here.
		/// </summary>
		private void RefreshSatellitesV2()
		{
			CmdResult res = mib.RetrieveInfoVisSat();
			if (res.HasError())
				CYMETRA.AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);

			res = mib.RetrieveInfoChan();
			if (res.HasError())
				CYMETRA.AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			
			// The lists are parallel: index i of Elevation, Azimuth, SignalNoise and Health
			// describes VisSatID[i], and DrawSatellites indexes them that way.
			VisSatID = mib.Model.GPS.IDVisSat;
			TraSatID = mib.Model.GPS.IDTraSat;
			Elevation = mib.Model.GPS.Elevation;
			Azimuth = mib.Model.GPS.Azimuth;
			SignalNoise = mib.Model.GPS.SignalNoise;
			Health = mib.Model.GPS.Health;
			
			if (VisSatID != null && TraSatID != null)
			{
				if (VisSatID.Count > TraSatID.Count)
					RectOfSat = new Rectangle[VisSatID.Count];
				else
					RectOfSat = new Rectangle[TraSatID.Count];
			}
			tabPage3.Invalidate();
			GPSSatDetails satDetails = listWindow.GetForm(0) as GPSSatDetails;
			if (satDetails != null)
				satDetails.UpdateSatDetails();
		}

		/// <summary>
		/// Hides unsupported fields, sets placeholder values, computes the sky-plot geometry, hides
		/// constellation filters by module family and starts the first data load.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			int centerX, centerY;
			eModuleFamily sFamily;
			string sModel;
			bool hasGlonass, hasWaas;

			if(!IsPPSUserOffsetAvailable)
			{
				textPPSUserOffset.Hide();
				labelPPSUserOffset.Hide();
				labelUnitPPSUserOffset.Hide();
			}
			if(!IsPPSCableDelayAvailable)
			{
				textPPSCableDelay.Hide();
				labelPPSCableDelay.Hide();
				labelUnitPPSCableDelay.Hide();
			}
			if(!IsPPSCorrectionAvailable)
			{
				textPPSCorrection.Hide();
				labelPPSCorrection.Hide();
				labelUnitPPSCorrection.Hide();
			}
			if(!IsNbVisSatAvailable)
			{
				labelNumberOfVisSat.Hide();
				label8.Hide();
			}
			if(!IsNbTraSatAvailable)
			{
				labelNumberOfTraSat.Hide();
				label9.Hide();
			}
			if(!IsUTCOffsetAvailable)
			{
				ngGroup4.Visible = false;
				label5.Visible = false;
				label6.Visible = false;
				numericUTCOffsetHr.Visible = false;
				numericUTCOffsetMin.Visible = false;
				radioUTCNegative.Visible = false;
				radioUTCPositive.Visible = false;
				// Without the UTC group, the Configured Values group is widened to the full width
				// of the Operating Mode group below it while keeping its height.
				Size tmp = ngGroup2.Size;
				ngGroup2.Size = new Size(ngGroup1.Size.Width, tmp.Height);
			}

			textTau.Text = "0";
			textRealTau.Text = "0";
			labelOperatingMode.Text = "Na";
			buttonForceFreeRun.Text = "Enable Force Holdover";
			textPPSCableDelay.Text = "0";
			textPPSUserOffset.Text = "0";
            radioUTCPositive.Checked = true;
            radioUTCNegative.Checked = false;
			numericUTCOffsetHr.Value = 0;
			numericUTCOffsetMin.Value = 0;
            // The plot centre is the middle of the Satellites page, raised 20 pixels; with the
            // designer bounds, location (4, 19) and size 377 by 341, it is (4 + 188, 19 + 170 -
            // 20) = (192, 169).
            centerX = tabPage3.Bounds.X + tabPage3.Bounds.Width / 2;
			centerY = tabPage3.Bounds.Y + tabPage3.Bounds.Height / 2 - 20;
			centerOfAxis = new Point(centerX, centerY);
			// LengthOfAxis is the radius of the 10° ring; a width of 377 gives 188 - 60 = 128
			// pixels.
			LengthOfAxis = tabPage3.Bounds.Width/2  - 60;
			legendToolStripMenuItem.Checked = true;

			mib.GetMibFamily(out sFamily, out sModel);
			hasGlonass = false;
			hasWaas = false;
			// The first group of families shows GPS only, the second adds SBAS, and the rest,
			// including any unlisted family, also show Glonass.
			switch(sFamily)
			{
				case eModuleFamily.TORVALIX4500:
				case eModuleFamily.TORVALIX4501:
				case eModuleFamily.TORVALIX4530:
				case eModuleFamily.TORVALIX4531:
				case eModuleFamily.TORVALIX4532:
				case eModuleFamily.TORVALIX4533:
				case eModuleFamily.TORVALIX4534:
				case eModuleFamily.TORVALIX4535:
					break;
				case eModuleFamily.TORVALIX4551:
				case eModuleFamily.TORVALIX4552:
				case eModuleFamily.TORVALIX4553:
				case eModuleFamily.TORVALIX4554:
					hasWaas = true;
					break;
				case eModuleFamily.TORVALIX5230:
				case eModuleFamily.TORVALIX5201:
				case eModuleFamily.TORVALIX4555:
					hasGlonass = true;
					hasWaas = true;
					break;
				default:
					hasGlonass = true;
					hasWaas = true;
					break;
			}
			if(!hasGlonass)
			{
				glonassToolStripMenuItem.Checked = false;
				glonassToolStripMenuItem.Visible = false;
			}
			if(!hasWaas)
			{
				sBASToolStripMenuItem.Checked = false;
				sBASToolStripMenuItem.Visible = false;
			}
			// The visible page loads synchronously, so it is filled before the form is shown,
			// while the other pages load on background threads.
			switch(tabControl.SelectedIndex)
			{
				case 0:
					RefreshGeneralThread();
					if(IsPositionAvailable)
						RefreshPosition();
					if(IsSatellitesAvailable)
						RefreshSatellites();
					timerSatellites.Enabled = false;
					break;
				case 1:
					RefreshGeneral();
					if(IsPositionAvailable)
						RefreshPositionThread();
					if(IsSatellitesAvailable)
						RefreshSatellites();
					timerSatellites.Enabled = false;
					break;
				case 2:
					RefreshGeneral();
					if(IsPositionAvailable)
						RefreshPosition();
					if(IsSatellitesAvailable) 
						RefreshSatellitesThread();
					// The periodic satellite refresh only runs while the Satellites page is
					// selected; OnSelectedIndexChanged keeps this in step.
					timerSatellites.Enabled = true;
					break;
			}
		}

		/// <summary>
		/// Toggles forced holdover: the current button text picks the mode to send, and the text
		/// flips only after the device accepts the mode.
		/// </summary>
		private void OnForceFreeRun(object sender, EventArgs e)
		{
			eOperatingMode opMode;

			Cursor.Current = Cursors.WaitCursor;
			if(buttonForceFreeRun.Text == "Enable Force Holdover")
			{
				opMode = eOperatingMode.Holdover;
                UpdateStatus("Enabling Forced Free Run...");
			}
			else
			{
				opMode = eOperatingMode.Automatic;
                UpdateStatus("Disabling Forced Free Run...");
			}
			CmdResult res = mib.SendMode(opMode);
			if(!res.HasError())
			{
				if(opMode == eOperatingMode.Automatic)
					buttonForceFreeRun.Text = "Enable Force Holdover";
				else
					buttonForceFreeRun.Text = "Disable Force Holdover";
			}
			else
			{
				Cursor.Current = Cursors.Default;
                CYMETRA.AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
            UpdateStatus("Ready");
            Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// These handlers only set dirty flags and are also wired to Click and Enter, so focusing a
		/// field marks it for sending on the next Apply.
		/// </summary>
		private void OnChangeOffset(object sender, EventArgs e)
		{
            IsOffsetChanged = true;
		}

		private void OnChangePPSUserOffset(object sender, EventArgs e)
		{
			IsPPSUserOffsetChanged = true;
		}

		private void OnChangePPSCableDelay(object sender, EventArgs e)
		{
			IsPPSCableDelayChanged = true;
		}

		private void OnChangePPSCorrection(object sender, EventArgs e)
		{
			IsPPSCorrectionChanged = true;
		}

		private void OnChangeTau(object sender, EventArgs e)
		{
			IsTauChanged = true;
		}

		#endregion

		#region private fields
		/// <summary>
		/// The brushes are static and shared by every instance of the dialog, so Dispose does not
		/// release them.
		/// </summary>
		private static System.Drawing.SolidBrush greenBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Green);
		private static System.Drawing.SolidBrush grayBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Gray);
		private static System.Drawing.SolidBrush redBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
		private static System.Drawing.SolidBrush yellowGreenBrush = new System.Drawing.SolidBrush(System.Drawing.Color.YellowGreen);
		private static System.Drawing.SolidBrush orangeBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Orange);
		private static System.Drawing.SolidBrush blackBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
		private static System.Drawing.SolidBrush whiteBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
		private static System.Drawing.SolidBrush BackBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(156,186,206));
		private Pen bluePen = new Pen(Color.FromArgb(8, 17, 142), 1);
		private Font NumberOfSatFont = new Font("Arial", 10, FontStyle.Bold);

		private delegate void DelUpdateStatus(string state);

		private DelUpdateStatus dState;
		private ICommonMib mib;
		private IListWindow listWindow;
		/// <summary>
		/// The changed flags record which General fields ApplyGeneral must send; they are set by
		/// the input handlers and cleared after a successful send or a refresh.
		/// </summary>
		private bool IsOffsetChanged;
		private bool IsPPSUserOffsetChanged;
		private bool IsPPSCableDelayChanged;
		private bool IsPPSCorrectionChanged;
		private bool IsTauChanged;
		/// <summary>
		/// The centre of the sky plot, computed in OnLoad and used by DrawGraphAxis and
		/// ComputePosition.
		/// </summary>
		private Point centerOfAxis;
        float LengthOfAxis;
        private Pen axisPen;
		/// <summary>
		/// These lists are replaced, not modified, by the refresh methods and UpdateForm, and
		/// DrawSatellites reads them on the UI thread.
		/// </summary>
		private List<int> TraSatID;
		private List<int> VisSatID;
		private List<int> Azimuth;
		private List<int> Elevation;
		private List<int> SignalNoise;
		private List<string> Mode;
		private List<string> Health;
		/// <summary>
		/// RectOfSat is indexed like VisSatID, and DrawSatellites fills one entry per drawn
		/// satellite; it stays null until the first satellite retrieval.
		/// </summary>
		private Rectangle[] RectOfSat = null;
		
		/// <summary>
		/// The capability flags are set once by the constructor from GetGPSSupportedFunc and decide
		/// which tabs, controls and sends are used.
		/// </summary>
		private bool IsPPSUserOffsetAvailable;
		private bool IsPPSCableDelayAvailable;
		private bool IsPPSCorrectionAvailable;
		private bool IsNbVisSatAvailable;
		private bool IsNbTraSatAvailable;
		private bool IsUTCOffsetAvailable;
		private bool IsPositionAvailable;
		private bool IsSatellitesAvailable;
		
		/// <summary>
		/// These hold the background load threads started by RefreshGeneral, RefreshPosition and
		/// RefreshSatellites.
		/// </summary>
		private System.Threading.Thread refreshGeneral;
		private System.Threading.Thread refreshPosition;
		private System.Threading.Thread refreshSatellites;

		private DelUpdateGeneral dUpdateGeneral;
		private DelUpdatePosition dUpdatePosition;
		#endregion

		#region Private Methods

		/// <summary>
		/// Called from outside the dialog to redraw from the model's cached values without sending
		/// any query to the device.
		/// </summary>
		public override void UpdateWindow()
		{
			UpdateForm();
		}

		public void UpdateForm()
		{  
			// On the General page only the live values, operating mode and real tau, are
			// refreshed, so the user's unsaved edits to the editable fields are kept.
			if (tabControl.SelectedIndex == 0)//general page
			{
				int iRealTau = mib.Model.OCX.TauReal;
				switch (mib.Model.OCX.OperatingMode)
				{
					case eOperatingMode.Init:
						labelOperatingMode.Text = "Init";
						break;
					case eOperatingMode.WarmUp:
						labelOperatingMode.Text = "Warm Up";
						break;
					case eOperatingMode.Fast:
						labelOperatingMode.Text = "Tracked Fast";
						break;
					case eOperatingMode.Tracked:
						labelOperatingMode.Text = "Tracked";
						break;
					case eOperatingMode.Holdover:
						labelOperatingMode.Text = "Holdover";
						break;
					case eOperatingMode.Squelched:
						labelOperatingMode.Text = "Squelched";
						break;
					default:
						labelOperatingMode.Text = "-";
						break;
				}
				textRealTau.Text = iRealTau.ToString(CultureInfo.InvariantCulture);
			}
			else if (tabControl.SelectedIndex == 2)//satelite page
			{
                VisSatID = mib.Model.GPS.IDVisSat;
				TraSatID = mib.Model.GPS.IDTraSat;
				Elevation = mib.Model.GPS.Elevation;
				Azimuth = mib.Model.GPS.Azimuth;
				SignalNoise = mib.Model.GPS.SignalNoise;
				Health = mib.Model.GPS.Health;
				if (VisSatID != null && TraSatID != null)
				{
					if (VisSatID.Count > TraSatID.Count)
						RectOfSat = new Rectangle[VisSatID.Count];
					else
						RectOfSat = new Rectangle[TraSatID.Count]; 
				}
				// The Satellites page is at TabPages index 2 only when no tab was removed in the
				// constructor.
				tabControl.TabPages[2].Invalidate();
			}
		}
		#endregion

		#region draw sattelites
		/// <summary>
		/// Draws 32 concentric shaded rings from the 10° elevation ring inward, then the cross axes
		/// and, if enabled, the legend leader lines.
		/// </summary>
		private void DrawGraphAxis(Graphics dc)
		{
			double Elevation = 0;
			double Length = 0;
			int TopX, TopY;
			int iWidth, i;
			Pen cyanPen;

			iWidth = 31;
			// Each step of i is 2.5°: the switch gives elevation = 87.5 - 2.5 * i, so i = 31 is
			// the outer 10° ring and i = 0 the 87.5° ring near the centre.
			for (i = iWidth; i >= 0; i--)
			{  
				int j=8;
				switch (i)
				{
					case 0:
						Elevation = 87.5;
						break;
					case 1:
						Elevation = 85;
						break;
					case 2:
						Elevation = 82.5;
						break;
					case 3:
						Elevation = 80;
						break;
					case 4:
						Elevation = 77.5;
						break;
					case 5:
						Elevation = 75;
						break;
					case 6:
						Elevation = 72.5;
						break;
					case 7:
						Elevation = 70;
						break;
					case 8:
						Elevation = 67.5;
						break;
					case 9:
						Elevation = 65;
						break;
					case 10:
						Elevation = 62.5;
						break;
					case 11:
						Elevation = 60;
						break;
					case 12:
						Elevation = 57.5;
						break;
					case 13:
						Elevation = 55;
						break;
					case 14:
						Elevation = 52.5;
						break;
					case 15:
						Elevation = 50;
						break;
					case 16:
						Elevation = 47.5;
						break;
					case 17:
						Elevation = 45;
						break;
					case 18:
						Elevation = 42.5;
						break;
					case 19:
						Elevation = 40;
						break;
					case 20:
						Elevation = 37.5;
						break;
					case 21:
						Elevation = 35;
						break;
					case 22:
						Elevation = 32.5;
						break;
					case 23:
						Elevation = 30;
						break;
					case 24:
						Elevation = 27.5;
						break;
					case 25:
						Elevation = 25;
						break;
					case 26:
						Elevation = 22.5;
						break;
					case 27:
						Elevation = 20;
						break;
					case 28:
						Elevation = 17.5;
						break;
					case 29:
						Elevation = 15;
						break;
					case 30:
						Elevation = 12.5;
						break;
					case 31:
						Elevation = 10;
						break;
				}
				// The radius falls linearly from LengthOfAxis at 10° to 0 at 90°; with a length of
				// 128, the 50° ring has radius 128 * 40 / 80 = 64.
				Length = LengthOfAxis * (90 - Elevation) / 80;
				TopX = centerOfAxis.X - (int)Length;
				TopY = centerOfAxis.Y - (int)Length;
				// The red component is 8 * i, from 0 at the centre to 248 at the outer ring,
				// giving a gradient; the rings are drawn outermost first so each inner ring is
				// painted over the previous one.
				cyanPen = new Pen(Color.FromArgb(j*i, 160, 132), 6);
				dc.DrawEllipse(cyanPen, TopX, TopY, (int)Length*2, (int)Length*2);
				cyanPen.Dispose();
			  
				// A thin black circle is drawn over the shading at the labelled elevations, such
				// as 10°, 30°, 50° and 70°.
				if ((Elevation == 10) || (Elevation == 30) || (Elevation == 50) || (Elevation == 70) || (Elevation == 90))
				{
					//draw circle
                    dc.DrawEllipse(axisPen, TopX, TopY, (int)Length * 2, (int)Length * 2);
				}
			}      
			//Draw vertical and Horizontal lines
            dc.DrawLine(axisPen, centerOfAxis.X - (LengthOfAxis + 10), centerOfAxis.Y, centerOfAxis.X + (LengthOfAxis + 10), centerOfAxis.Y);
			// The vertical axis reaches 10 pixels below the outer ring but only 5 above, leaving
			// room for the 0° azimuth label.
			dc.DrawLine(axisPen, centerOfAxis.X, centerOfAxis.Y + (LengthOfAxis + 10), centerOfAxis.X, centerOfAxis.Y - (LengthOfAxis + 5));

			// Each leader line starts at a point on a ring and runs toward the matching elevation
			// label placed by the designer, which OnDisplayLegend shows or hides with the same
			// menu item.
			if (legendToolStripMenuItem.Checked)
			{
				Point myPoint = ComputePosition(10,10);
				dc.DrawLine(bluePen, myPoint.X, myPoint.Y, myPoint.X + 10, myPoint.Y - 5);
				myPoint = ComputePosition(20,30);
				dc.DrawLine(bluePen, myPoint.X, myPoint.Y, myPoint.X + 40, myPoint.Y - 25);
				myPoint = ComputePosition(30,50);
				dc.DrawLine(bluePen, myPoint.X, myPoint.Y, myPoint.X + 70, myPoint.Y - 35);
				myPoint = ComputePosition(330,70);
				dc.DrawLine(bluePen, myPoint.X, myPoint.Y, myPoint.X - 85, myPoint.Y - 95);
				dc.DrawLine(bluePen, centerOfAxis.X, centerOfAxis.Y, centerOfAxis.X - 100, centerOfAxis.Y - 90);
			}
		}

		/// <summary>
		/// Maps azimuth and elevation in degrees to a plot point: azimuth 0 points up and 90 to the
		/// right, and elevation sets the distance from the centre as in DrawGraphAxis.
		/// </summary>
		protected Point ComputePosition(int Azimuth, int Elevation)
		{
			int XPosition, YPosition;
			// With LengthOfAxis 128, azimuth 90 and elevation 50 give radius 64, x = sin(90°) * 64
			// = 64 and y = cos(90°) * 64 ≈ 0, so the point is 64 pixels right of the centre.
			int Radius = (int)(LengthOfAxis * (90 - Elevation) / 80);
			XPosition = (int)(Math.Sin(AngleToRadian(Azimuth)) * Radius);
			YPosition = (int)(Math.Cos(AngleToRadian(Azimuth)) * Radius);
			// Y is subtracted because screen Y grows downward while azimuth 0 must point up.
			return (new Point(centerOfAxis.X + XPosition, centerOfAxis.Y - YPosition));
		}
		private static double AngleToRadian(double Angle)
		{
			return (Math.PI * Angle / 180);
		}

		/// <summary>
		/// Draws each visible satellite at its sky position, with the colour set by tracking and
		/// health, the shape by constellation, an optional signal bar and its ID.
		/// </summary>
		private void DrawSatellites(Graphics dc)
		{
			if (RectOfSat == null || VisSatID == null || TraSatID == null) return;
			Point Position;
			int i, j;
			bool IsTrackedSat = false;
			SolidBrush sBrush;
			bool sHasValidSatInfo;
			eSatelliteType sType;
			Rectangle IDRect;
			int gSignalLength;

			// All lists are indexed by i together, so each list must have at least as many entries
			// as VisSatID.
			for (i = 0; i < VisSatID.Count; i++)
			{
				// An ID of 0 marks an empty slot, and on command version 2 and above an entry
				// whose azimuth, elevation and signal are all 0 is also skipped.
				if (VisSatID[i] == 0)
					continue;
				if (Azimuth[i] == 0 && Elevation[i] == 0 && SignalNoise != null && SignalNoise[i] == 0 && mib.GetCmdVersion() > 1)
					continue;
				IsTrackedSat = false;
				for (j = 0; j < TraSatID.Count; j++)
				{
					// When the legacy tracking Mode list exists, a satellite counts as tracked
					// only if its channel reports "Available For Position"; otherwise a matching
					// ID is enough.
					if (Mode != null)
					{
						if ((TraSatID[j] == VisSatID[i]) && (Mode[j] == "Available For Position"))
						{
							IsTrackedSat = true;
							break;
						}
					}
					else
					{
						if (TraSatID[j] == VisSatID[i])
						{
							IsTrackedSat = true;
							break;
						}
					}
				}

				Position = ComputePosition(Azimuth[i], Elevation[i]);
				// The rectangle is stored even if the constellation filter hides the satellite.
				RectOfSat[i] = PointToRect(Position);
				
				// Green marks tracked satellites, gray marks untracked ones reported "Unhealthy",
				// and red marks the rest.
				if(IsTrackedSat)
					sBrush = greenBrush;
				else
				{
					if (Health != null && Health.Count > 0 && Health[i] == "Unhealthy")
						sBrush = grayBrush;
					else
						sBrush = redBrush;
				}

				sHasValidSatInfo = false;
				// The shape is a circle for Glonass, a triangle for SBAS and a square for GPS, and
				// each is drawn only when its Display menu item is checked.
				sType = GetSatelliteType(i);
				if (sType == eSatelliteType.Glonass)
				{
					if (glonassToolStripMenuItem.Checked)
					{
						sHasValidSatInfo = true;
						dc.FillEllipse(sBrush, RectOfSat[i]);
					}
				}
				else if (sType == eSatelliteType.Sbas)
				{
					if (sBASToolStripMenuItem.Checked)
					{
						sHasValidSatInfo = true;
						Point[] CrossPoints = new Point[3];
						CrossPoints[0] = new Point(RectOfSat[i].Left + RectOfSat[i].Width / 2, RectOfSat[i].Top);
						CrossPoints[1] = new Point(RectOfSat[i].Left, RectOfSat[i].Bottom);
						CrossPoints[2] = new Point(RectOfSat[i].Right, RectOfSat[i].Bottom);
						dc.FillPolygon(sBrush, CrossPoints);
					}
				}
				else
				{
					if (gPSToolStripMenuItem.Checked)
					{
						sHasValidSatInfo = true;
						dc.FillRectangle(sBrush, RectOfSat[i]);
					}
				}
				
				// IDRect is a 4-pixel strip starting 2 pixels below the symbol, used as the black
				// background of the signal bar.
				IDRect = new Rectangle(RectOfSat[i].Left, RectOfSat[i].Top + RectOfSat[i].Height + 2, RectOfSat[i].Width, 4);

				if ((SignalNoise != null) && (SignalNoise.Count > 0) && sHasValidSatInfo)
				{
					gSignalLength = RectOfSat[i].Width - 2;
					//signal coresponding to 50db-Hz
					double ratio = (double)SignalNoise[i] / 50.0;
					if (ratio > 1) ratio = 1;
					// The bar fills the 18 inner pixels of the 20-pixel symbol in proportion to
					// the signal, capped at 50; a signal of 30 gives 18 * 0.6 = 10 pixels, drawn
					// orange.
					gSignalLength = (int)((double)(gSignalLength) * ratio);
					Rectangle gSignalRect = new Rectangle(RectOfSat[i].Left + 1, RectOfSat[i].Top + RectOfSat[i].Height + 3, gSignalLength, 2);
					SolidBrush gSignalBrush;

					if (SignalNoise[i] < 25)	//Red below 25 db-Hz
						gSignalBrush = redBrush;
					else if (SignalNoise[i] >= 35) //Yellow Green from 35 db-Hz
						gSignalBrush = yellowGreenBrush;
					else   //Orange between 25 and 35 db-Hz
						gSignalBrush = orangeBrush;
					dc.FillRectangle(blackBrush, IDRect);
					dc.FillRectangle(gSignalBrush, gSignalRect);
				}

				if(sHasValidSatInfo)
				{
					// The ID text is shifted 5 pixels left for one digit and 10 for two or more,
					// so it sits roughly centred on the symbol.
					if(VisSatID[i] < 10)
						dc.DrawString(VisSatID[i].ToString(CultureInfo.InvariantCulture), NumberOfSatFont, whiteBrush, Position.X - 5, Position.Y - 7);
					else
						dc.DrawString(VisSatID[i].ToString(CultureInfo.InvariantCulture), NumberOfSatFont, whiteBrush, Position.X - 10, Position.Y - 7);
				}
			}
		}

		/// <summary>
		/// Classifies by ID range: 38 to 61 is treated as Glonass, 120 to 138 as SBAS, and every
		/// other ID as GPS.
		/// </summary>
		private eSatelliteType GetSatelliteType(int index)
		{
			if((VisSatID[index] >= 38) && (VisSatID[index] <= 61))
				return eSatelliteType.Glonass;
			else if((VisSatID[index] >= 120) && (VisSatID[index] <= 138))
				return eSatelliteType.Sbas;
			else
				return eSatelliteType.Gps;
		}

		/// <summary>
		/// Returns the 20 by 20 square centred on the point, used as each satellite's symbol
		/// bounds.
		/// </summary>
		protected static Rectangle PointToRect(Point Point) 
		{
			return new Rectangle(Point.X - 10, Point.Y - 10, 20, 20);
		}

		/// <summary>
		/// Paints the sky plot into an off-screen buffer of the form's display size and copies it
		/// to the page in one step, so the rings and satellites appear without flicker.
		/// </summary>
		private void OnSatellitesPaint(object sender, PaintEventArgs e)
		{
			System.Drawing.BufferedGraphicsContext currentContext;
			System.Drawing.BufferedGraphics myBuffer;
			// Gets a reference to the current BufferedGraphicsContext
			currentContext = System.Drawing.BufferedGraphicsManager.Current;
			// Creates a BufferedGraphics instance associated with this form, and with 
			// dimensions the same size as the drawing surface of this form.
			myBuffer = currentContext.Allocate(e.Graphics, this.DisplayRectangle);

			// Draw to the back buffer using BackBrush method
			myBuffer.Graphics.FillRectangle(BackBrush, this.DisplayRectangle);
			DrawGraphAxis(myBuffer.Graphics);
			DrawSatellites(myBuffer.Graphics);

			 myBuffer.Render(e.Graphics);
			// Releases all resources used by this object.
			myBuffer.Dispose();
		}
		#endregion draw sattelites

		/// <summary>
		/// Opens the single satellite detail window, creating the version-specific form in list
		/// slot 0 on first use and reusing it afterwards.
		/// </summary>
		private void OnSatDetails(object sender, EventArgs e)
		{
			if (mib.GetCmdVersion() > 1)
			{
				Form satDetails = listWindow.GetForm(0);
				if (satDetails == null)
				{
					satDetails = new GPSSatDetailsV2(mib, this);
					listWindow.AddForm(satDetails, 0);
				}
				satDetails.BringToFront();
				satDetails.Show();
			}
			else
			{
				Form satDetails = listWindow.GetForm(0);
				if (satDetails == null)
				{
					satDetails = new GPSSatDetails(mib);
					listWindow.AddForm(satDetails, 0);
				}
				satDetails.BringToFront();
				satDetails.Show();
			}
		}

		/// <summary>
		/// Stops the periodic satellite refresh and closes any child detail window so none outlives
		/// the dialog.
		/// </summary>
		private void OnClosing(object sender, FormClosingEventArgs e)
		{
			timerSatellites.Enabled = false;
			listWindow.CloseAllWindow();
		}

		/// <summary>
		/// May be called from background refresh threads, in which case it re-posts itself to the
		/// UI thread.
		/// </summary>
		protected void UpdateStatus(string state)
		{
			if(statusBar.InvokeRequired)
			{
				this.BeginInvoke(dState, state);
				return;
			}
			statusBar.Items[0].Text = state;
			// Update forces an immediate repaint, so the message is visible while the UI thread is
			// busy in a synchronous refresh or apply.
			statusBar.Update();
		}

		/// <summary>
		/// Set by OnKeyDown and read by the KeyPress that follows, which is how a rejected key is
		/// kept out of the numeric text boxes.
		/// </summary>
		bool nonAllowedKeyEntered;
		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			TextBox tBox = sender as TextBox;
			if(tBox == null)
				return;
			nonAllowedKeyEntered = false;
			// Accepted keys are the top-row and keypad digits, the two minus keys and Backspace;
			// any other key makes the following KeyPress discard its character.
			if(((e.KeyCode < Keys.D0) || (e.KeyCode > Keys.D9))
				&& ((e.KeyCode < Keys.NumPad0) || (e.KeyCode > Keys.NumPad9))
				&& (e.KeyCode != Keys.Subtract) && (e.KeyCode != Keys.OemMinus))
			{
				if(e.KeyCode != Keys.Back)
				{
					nonAllowedKeyEntered = true;
				}
			}
		}

		private void OnKeyPress(object sender, KeyPressEventArgs e)
		{
			if(nonAllowedKeyEntered)
				e.Handled = true;
		}

		/// <summary>
		/// Ticks every 30 seconds, as set in the designer, and refreshes synchronously on the UI
		/// thread.
		/// </summary>
		private void OnTimerRefreshSatellites(object sender, EventArgs e)
		{
			RefreshSatellitesThread();
		}

		private void OnSelectedIndexChanged(object sender, EventArgs e)
		{
			if(tabControl.SelectedIndex == 2)
				timerSatellites.Enabled = true;
			else
				timerSatellites.Enabled = false;
		}

		/// <summary>
		/// The three constellation handlers only flip their item's check mark and repaint, since
		/// DrawSatellites reads the check marks while drawing.
		/// </summary>
		private void OnDisplayGPS(object sender, EventArgs e)
		{
			ToolStripMenuItem tsi = sender as ToolStripMenuItem;
			if(tsi == null)
				return;
			tsi.Checked = !tsi.Checked;
			tabPage3.Invalidate();
		}

		private void OnDisplayGlonass(object sender, EventArgs e)
		{
			ToolStripMenuItem tsi = sender as ToolStripMenuItem;
			if(tsi == null)
				return;
			tsi.Checked = !tsi.Checked;
			tabPage3.Invalidate();
		}

		private void OnDisplaySBAS(object sender, EventArgs e)
		{
			ToolStripMenuItem tsi = sender as ToolStripMenuItem;
			if(tsi == null)
				return;
			tsi.Checked = !tsi.Checked;
			tabPage3.Invalidate();
		}

		/// <summary>
		/// The elevation labels are shown or hidden together with the leader lines that
		/// DrawGraphAxis draws when this item is checked.
		/// </summary>
		private void OnDisplayLegend(object sender, EventArgs e)
		{
			ToolStripMenuItem tsi = sender as ToolStripMenuItem;
			if(tsi == null)
				return;
			tsi.Checked = !tsi.Checked;
			if(tsi.Checked)
			{
				label10Elevation.Visible = true;
				label30Elevation.Visible = true;
				label50Elevation.Visible = true;
				label70Elevation.Visible = true;
				label90Elevation.Visible = true;
			}
			else
			{
				label10Elevation.Visible = false;
				label30Elevation.Visible = false;
				label50Elevation.Visible = false;
				label70Elevation.Visible = false;
				label90Elevation.Visible = false;
			}
			tabPage3.Invalidate();
		}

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
				// The font and pens are per-instance and are released here, along with the
				// designer components.
				if(NumberOfSatFont != null)
					NumberOfSatFont.Dispose();
				if(axisPen != null)
					axisPen.Dispose();
				if(bluePen != null)
					bluePen.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
