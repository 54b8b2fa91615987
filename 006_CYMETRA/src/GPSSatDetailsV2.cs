/*
 * Shows a dialog listing the GPS satellites visible in the mib model, marks which are tracked, and
 * lets the user read and set the receiver elevation mask, with progress shown in a status strip.
 * Loading zeroes the mask box and runs the refresh path. That path reads the mask and asks mib for
 * visible-satellite and channel info. It then has the optional parent form redraw and rebuilds the
 * list from mib.Model.GPS. Each failing step shows its message and the refresh carries on. OK and
 * Apply send the box value only when IsChanged is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CYMETRA;

namespace CYMETRA
{
	public class GPSSatDetailsV2 : AdvForm
	{
		private delegate void DelUpdateStatus(string state);
		/// <summary>
		/// Lets UpdateStatus re-enter itself on the UI thread with the text as its argument.
		/// </summary>
		private DelUpdateStatus dState;

		private ICommonMib mib;
		private bool IsChanged;
		/// <summary>
		/// May be null; OnRefresh calls UpdateWindow on it only when set.
		/// </summary>
		private AdvForm parent;

		public GPSSatDetailsV2(ICommonMib mib, AdvForm parent)
		{
			InitializeComponent();
			dState = new DelUpdateStatus(UpdateStatus);
			// Creates the status item at index 0 that UpdateStatus overwrites, so it must exist
			// before any UpdateStatus call.
			statusBar.Items.Add("Ready");
			statusBar.BackColor = Color.FromArgb(180, 197, 207);
			
			this.mib = mib;
			this.parent = parent;
			IsChanged = false;

			AdvForm.ApplySelmevoControlFormat(this);
		}

#region "OnButton Event Handlers".

		private void OnOK(object sender, EventArgs e)
		{
			if(ApplyChange())
				this.Close();
		}

		private void OnCancel(object sender, EventArgs e)
		{
			this.Close();
		}

		private void OnApply(object sender, EventArgs e)
		{
			ApplyChange();
		}

		/// <summary>
		/// Returns true when nothing is edited or the send succeeds, and false after showing the
		/// command's message, which keeps OK from closing the dialog.
		/// </summary>
		private bool ApplyChange()
		{
			if(!IsChanged)
				return true;

			Cursor.Current = Cursors.WaitCursor;
			UpdateStatus("Applying elevation mask...");

			CmdResult res = mib.SendElevationMask((int)numericElevMask.Value);
			
			// The status returns to Ready before the result is checked, on both outcomes.
			UpdateStatus("Ready");
			if(!res.HasError())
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

		private void OnRefresh(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			UpdateStatus("Refreshing infos...");
		
			CmdResult res = mib.RetrieveElevationMask();
			if(!res.HasError())
			{
				int iVal = mib.Model.GPS.ElevationMask;
				// Setting Value raises ValueChanged and so OnChange; IsChanged is cleared on the
				// next line, after that handler has run, so a freshly read mask is not counted as
				// an edit.
				numericElevMask.Value = (decimal)iVal;
				IsChanged = false;
			}
			else
				ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
		
			UpdateStatus("Refreshing Satellites...");
			
			// Each retrieval failure is reported separately and does not stop the next step, so
			// the list is still rebuilt from whatever the model holds.
			res = mib.RetrieveInfoVisSat();
			if(res.HasError())
				ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);

			res = mib.RetrieveInfoChan();
			if(res.HasError())
				ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);

			// UpdateSatDetails rebuilds the list before the parent redraws, and UpdateListViews
			// rebuilds it again afterwards from the same model.
			UpdateSatDetails();
			if(parent != null)
				parent.UpdateWindow();
			
			UpdateListViews();

			UpdateStatus("Ready");
			Cursor.Current = Cursors.Default;
		}

		private void OnLoad(object sender, EventArgs e)
		{
			numericElevMask.Value = decimal.Zero;
			OnRefresh(sender, e);
		}

#endregion

		/// <summary>
		/// Rebuilds the one list from the model only and fills both count labels in the same pass.
		/// NbVis counts the rows that are added, so Items[NbVis] is the row just added.
		/// </summary>
		private void UpdateListViews()
		{
			listViewVisSat.Items.Clear();
		
			int i;

			int NbTrackedSat = 0;
			int ID;
			int Azimuth;
			int Elevation;
			int SignalNoiseDensity = 0;
			string SatelliteStatus = string.Empty;

			int NbVis = 0;
			for(i = 0; i < mib.Model.GPS.GetNbVisibleSat(); i++)
			{
				if(!mib.Model.GPS.GetVisibleSatInfoV2(i, out ID, out Elevation, out Azimuth,
					out SignalNoiseDensity, out SatelliteStatus))
					continue;

				if(ID == 0)
					continue;

				// An entry at 0 elevation and 0 azimuth gets no row and is not counted. Of four
				// entries with IDs 0, a 0/0 position, and two valid ones with one tracked, the
				// labels read Visible Satellites (2) and Tracked Satellites (1).
				if(Elevation == 0 && Azimuth == 0)
					continue;
		
				// Check if is tracked
				bool Tracked = mib.Model.GPS.IsSatellitesTrackedV2(ID);
				listViewVisSat.Items.Add(ID.ToString(CultureInfo.InvariantCulture));

				if(Tracked)
				{
					listViewVisSat.Items[NbVis].SubItems.Add("Yes");
				   	listViewVisSat.Items[NbVis].ForeColor = Color.Green;
					NbTrackedSat++;
				}
				else
				{
					listViewVisSat.Items[NbVis].SubItems.Add("No");
					// Untracked rows are black when the status is exactly "Unhealthy" and red
					// otherwise; tracked rows are green whatever their status.
					if(SatelliteStatus == "Unhealthy")
				   		listViewVisSat.Items[NbVis].ForeColor = Color.Black;
					else
				   		listViewVisSat.Items[NbVis].ForeColor = Color.Red;
				}

				listViewVisSat.Items[NbVis].SubItems.Add(Azimuth.ToString(CultureInfo.InvariantCulture));
				listViewVisSat.Items[NbVis].SubItems.Add(Elevation.ToString(CultureInfo.InvariantCulture));
				listViewVisSat.Items[NbVis].SubItems.Add(SignalNoiseDensity.ToString(CultureInfo.InvariantCulture));
				// An empty status adds no cell, so that row has one sub-item fewer.
				if(!string.IsNullOrEmpty(SatelliteStatus))
					listViewVisSat.Items[NbVis].SubItems.Add(SatelliteStatus);
				
				NbVis++;
			}

			labelNbVisSat.Text = Utilities.Format("Visible Satellites ({0})", NbVis);
			labelNbTrackedSat.Text = Utilities.Format("Tracked Satellites ({0})", NbTrackedSat);
		}

		/// <summary>
		/// Calls UpdateListViews directly with no InvokeRequired check, so callers must be on the
		/// form's thread.
		/// </summary>
		public void UpdateSatDetails()
		{
			UpdateListViews();
		}

		/// <summary>
		/// Wired to ValueChanged, Click and Enter, so just clicking or focusing the box marks the
		/// mask as changed and makes the next OK or Apply send it.
		/// </summary>
		private void OnChange(object sender, EventArgs e)
		{
			IsChanged = true;
		}

		/// <summary>
		/// Off the UI thread the text is queued with BeginInvoke and this returns before the text
		/// is shown.
		/// </summary>
		protected void UpdateStatus(string state)
		{
			// check if the calling thread is different 
			// from the thread of the object which invokes the event
			if(statusBar.InvokeRequired)
			{
				// delegates its processing in its own thread
			   	this.BeginInvoke(dState, new object[] { state });
			}
			else
			{
				// if processing is done in the same thread, we call the function 
				statusBar.Items[0].Text = state;
			   	// Forces an immediate repaint so the text shows while the UI thread is blocked in
			   	// the following device call.
			   	statusBar.Update();
			}
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
		   	if( disposing && (components != null) )
		   	{
		       	components.Dispose();
		   	}
		   	base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.labelNbVisSat = new System.Windows.Forms.Label();
			this.listViewVisSat = new System.Windows.Forms.ListView();
			this.columnHeaderID = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderIsTracked = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderElevation = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAzimuth = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSignalNoise = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderHealth = new System.Windows.Forms.ColumnHeader();
			this.labelNbTrackedSat = new System.Windows.Forms.Label();
			this.ngGroup1 = new NGGroup();
			this.ngGroup2 = new NGGroup();
			this.numericElevMask = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.statusBar = new StatusStrip();
			((System.ComponentModel.ISupportInitialize)(this.numericElevMask)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(13, 430);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.OnOK);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(142, 430);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(271, 430);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.TabIndex = 2;
			this.buttonApply.Text = "Apply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.OnApply);
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Location = new System.Drawing.Point(400, 430);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
			this.buttonRefresh.TabIndex = 3;
			this.buttonRefresh.Text = "Refresh";
			this.buttonRefresh.UseVisualStyleBackColor = true;
			this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
			// 
			// labelNbVisSat
			// 
			this.labelNbVisSat.AutoSize = true;
			this.labelNbVisSat.Location = new System.Drawing.Point(23, 40);
			this.labelNbVisSat.Name = "labelNbVisSat";
			this.labelNbVisSat.Size = new System.Drawing.Size(91, 13);
			this.labelNbVisSat.TabIndex = 15;
			this.labelNbVisSat.Text = "Visible Satellites ()";
			// 
			// listViewVisSat
			// 
			this.listViewVisSat.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderID,
            this.columnHeaderIsTracked,
            this.columnHeaderElevation,
            this.columnHeaderAzimuth,
            this.columnHeaderSignalNoise,
            this.columnHeaderHealth});
			this.listViewVisSat.FullRowSelect = true;
			this.listViewVisSat.GridLines = true;
			this.listViewVisSat.Location = new System.Drawing.Point(12, 76);
			this.listViewVisSat.Name = "listViewVisSat";
			this.listViewVisSat.Size = new System.Drawing.Size(464, 286);
			this.listViewVisSat.TabIndex = 14;
			this.listViewVisSat.UseCompatibleStateImageBehavior = false;
			this.listViewVisSat.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderID
			// 
			this.columnHeaderID.Text = "ID";
			this.columnHeaderID.Width = 27;
			// 
			// columnHeaderIsTracked
			// 
			this.columnHeaderIsTracked.Text = "Tracked";
			// 
			// columnHeaderElevation
			// 
			this.columnHeaderElevation.Text = "Elevation";
			this.columnHeaderElevation.Width = 63;
			// 
			// columnHeaderAzimuth
			// 
			this.columnHeaderAzimuth.Text = "Azimuth";
			this.columnHeaderAzimuth.Width = 56;
			// 
			// columnHeaderSignalNoise
			// 
			this.columnHeaderSignalNoise.Text = "Signal/Noise";
			this.columnHeaderSignalNoise.Width = 77;
			// 
			// columnHeaderHealth
			// 
			this.columnHeaderHealth.Text = "Health";
			this.columnHeaderHealth.Width = 158;
			// 
			// labelNbTrackedSat
			// 
			this.labelNbTrackedSat.AutoSize = true;
			this.labelNbTrackedSat.Location = new System.Drawing.Point(23, 58);
			this.labelNbTrackedSat.Name = "labelNbTrackedSat";
			this.labelNbTrackedSat.Size = new System.Drawing.Size(101, 13);
			this.labelNbTrackedSat.TabIndex = 16;
			this.labelNbTrackedSat.Text = "Tracked Satellites ()";
			// 
			// ngGroup1
			// 
			this.ngGroup1.Highlight = false;
			this.ngGroup1.Location = new System.Drawing.Point(12, 12);
			this.ngGroup1.Name = "ngGroup1";
			this.ngGroup1.Size = new System.Drawing.Size(464, 350);
			this.ngGroup1.Small = false;
			this.ngGroup1.State = CYMETRA.CtrlState.Inactive;
			this.ngGroup1.TabIndex = 17;
			this.ngGroup1.Text = "Satellites Information";
			// 
			// ngGroup2
			// 
			this.ngGroup2.Highlight = false;
			this.ngGroup2.Location = new System.Drawing.Point(12, 368);
			this.ngGroup2.Name = "ngGroup2";
			this.ngGroup2.Size = new System.Drawing.Size(464, 56);
			this.ngGroup2.Small = false;
			this.ngGroup2.State = CYMETRA.CtrlState.Inactive;
			this.ngGroup2.TabIndex = 18;
			this.ngGroup2.Text = "Elevation Mask";
			// 
			// numericElevMask
			// 
			this.numericElevMask.Location = new System.Drawing.Point(224, 395);
			this.numericElevMask.Name = "numericElevMask";
			this.numericElevMask.Size = new System.Drawing.Size(74, 20);
			this.numericElevMask.TabIndex = 21;
			this.numericElevMask.ValueChanged += new System.EventHandler(this.OnChange);
			this.numericElevMask.Click += new System.EventHandler(this.OnChange);
			this.numericElevMask.Enter += new System.EventHandler(this.OnChange);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(304, 397);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(45, 13);
			this.label4.TabIndex = 20;
			this.label4.Text = "degrees";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(138, 397);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 13);
			this.label3.TabIndex = 19;
			this.label3.Text = "Elevation Mask";
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 460);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(488, 22);
			this.statusBar.TabIndex = 22;
			this.statusBar.Text = "statusStrip1";
			// 
			// GPSSatDetailsV2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(488, 482);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.numericElevMask);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelNbTrackedSat);
			this.Controls.Add(this.labelNbVisSat);
			this.Controls.Add(this.listViewVisSat);
			this.Controls.Add(this.buttonRefresh);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.ngGroup1);
			this.Controls.Add(this.ngGroup2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "GPSSatDetailsV2";
			this.Text = "Details of Visible and Tracked Satellites";
			this.Load += new System.EventHandler(this.OnLoad);
			((System.ComponentModel.ISupportInitialize)(this.numericElevMask)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonRefresh;
		private System.Windows.Forms.Label labelNbVisSat;
		private System.Windows.Forms.ListView listViewVisSat;
		private System.Windows.Forms.ColumnHeader columnHeaderID;
		private System.Windows.Forms.ColumnHeader columnHeaderElevation;
		private System.Windows.Forms.ColumnHeader columnHeaderAzimuth;
		private System.Windows.Forms.ColumnHeader columnHeaderHealth;
		private System.Windows.Forms.Label labelNbTrackedSat;
		private System.Windows.Forms.ColumnHeader columnHeaderSignalNoise;
		private System.Windows.Forms.ColumnHeader columnHeaderIsTracked;
		private NGGroup ngGroup1;
		private NGGroup ngGroup2;
		private NumericUpDown numericElevMask;
		private Label label4;
		private Label label3;
		private IContainer components = null;
		private StatusStrip statusBar;

		#endregion
	}
}
