/*
 * Shows a dialog listing visible and tracked GPS satellites from the mib model, and lets the user
 * read and set the receiver elevation mask. Loading zeroes the mask box and runs the refresh path,
 * which reads the mask into the box and rebuilds both lists from mib.Model.GPS. OK and Apply send
 * the box value only when IsChanged has been set by the box's ValueChanged event. UpdateSatDetails
 * can be called from other threads and moves the list rebuild onto the form's thread.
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
	public class GPSSatDetails : AdvForm
	{
		private delegate void DelUpdateSatDetails();
		/// <summary>
		/// Created once so UpdateSatDetails can pass the same delegate to BeginInvoke on every
		/// cross-thread call.
		/// </summary>
		private DelUpdateSatDetails dUpdateSatDetails;

		private ICommonMib mib;
		/// <summary>
		/// Set by OnChange and cleared only after a successful mask read; ApplyChange sends nothing
		/// while it is false.
		/// </summary>
		private bool IsChanged;

		public GPSSatDetails(ICommonMib mib)
		{
			InitializeComponent();

			this.mib = mib;
			IsChanged = false;

			AdvForm.ApplySelmevoControlFormat(this);

			dUpdateSatDetails = new DelUpdateSatDetails(UpdateSatDetails);
		}

#region "OnButton Event Handlers".

		/// <summary>
		/// Closes only when ApplyChange reports success, so a failed send leaves the dialog open
		/// with the error shown.
		/// </summary>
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

		private bool ApplyChange()
		{
			// With no edit there is nothing to send, so this counts as success and OK closes
			// without a device command.
			if(!IsChanged)
				return true;

			Cursor.Current = Cursors.WaitCursor;

			// The decimal box value is truncated to int for the command.
			CmdResult res = mib.SendElevationMask((int)numericElevMask.Value);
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

			CmdResult res = mib.RetrieveElevationMask();
			if(!res.HasError())
			{
				int iVal = mib.Model.GPS.ElevationMask;
				// Setting Value raises ValueChanged and so OnChange; IsChanged is cleared on the
				// next line, after that handler has run, so a freshly read mask is not treated as
				// an edit.
				numericElevMask.Value = (decimal)iVal;
				IsChanged = false;
			}
			else
			{
				Cursor.Current = Cursors.Default;
				ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// The lists are rebuilt from the model even when the mask read fails.
			UpdateListViews();

			Cursor.Current = Cursors.Default;
		}

		private void OnLoad(object sender, EventArgs e)
		{
			numericElevMask.Value = decimal.Zero;
			OnRefresh(sender, e);
		}

		private void OnChange(object sender, EventArgs e)
		{
			IsChanged = true;
		}

#endregion

		/// <summary>
		/// Rebuilds both lists from the model without querying the device. NbVis counts the rows
		/// actually added, so Items[NbVis] is always the row just added even when entries are
		/// skipped.
		/// </summary>
		private void UpdateListViews()
		{
			listViewVisSat.Items.Clear();
			listViewTrackedSat.Items.Clear();

			int i;

			int ID;
			int PN;
			int Azimuth;
			int Elevation;
			int SignalNoiseDensity;
			string SatelliteStatus;

			int NbVis = 0;
			// The count is re-read from the model on each pass; an entry whose read fails or whose
			// PN is 0 gets no row.
			for(i = 0; i < mib.Model.GPS.GetNbVisibleSat(); i++)
			{
				if(!mib.Model.GPS.GetVisibleSatInfoV1(i, out PN, out Azimuth, out Elevation,
					out SignalNoiseDensity, out SatelliteStatus))
					continue;

				if(PN == 0)
					continue;
		
				listViewVisSat.Items.Add(PN.ToString(CultureInfo.InvariantCulture));
				listViewVisSat.Items[NbVis].SubItems.Add(Azimuth.ToString(CultureInfo.InvariantCulture));
				listViewVisSat.Items[NbVis].SubItems.Add(SignalNoiseDensity.ToString(CultureInfo.InvariantCulture));
				listViewVisSat.Items[NbVis].SubItems.Add(Elevation.ToString(CultureInfo.InvariantCulture));
				listViewVisSat.Items[NbVis].SubItems.Add(SatelliteStatus.ToString(CultureInfo.InvariantCulture));

				if(mib.Model.GPS.IsSatellitesTrackedV1(PN))
					listViewVisSat.Items[NbVis].ForeColor = Color.Green;
				else
					listViewVisSat.Items[NbVis].ForeColor = Color.Red;

				NbVis++;
			}

			labelNbVisSat.Text = Utilities.Format("Visible Satellites ({0})", NbVis);

			// NbVis is reused as the tracked list's row index. The label counts only rows whose
			// status is exactly "Available For Position": 5 rows with 3 such give "Tracked
			// Satellites (3)".
			NbVis = 0;
			int NbTrackedAfP = 0;
			for(i = 0; i < mib.Model.GPS.GetNbTrackedSat(); i++)
			{
				if(!mib.Model.GPS.GetTrackedSatInfoV1(i, out ID, out SignalNoiseDensity, out SatelliteStatus))
					continue;

				if(ID == 0)
					continue;
		
				listViewTrackedSat.Items.Add(ID.ToString(CultureInfo.InvariantCulture));
				listViewTrackedSat.Items[NbVis].SubItems.Add(SignalNoiseDensity.ToString(CultureInfo.InvariantCulture));
				listViewTrackedSat.Items[NbVis].SubItems.Add(SatelliteStatus.ToString(CultureInfo.InvariantCulture));
				if(SatelliteStatus == "Available For Position")
				   	listViewTrackedSat.Items[NbVis].ForeColor = Color.Green;
				else
				   	listViewTrackedSat.Items[NbVis].ForeColor = Color.Red;
				NbVis++;

				if(SatelliteStatus == "Available For Position")
					NbTrackedAfP++;
			}

			labelNbTrackedSat.Text = Utilities.Format("Tracked Satellites ({0})", NbTrackedAfP);
		}

		/// <summary>
		/// Off the UI thread this queues itself with BeginInvoke and returns at once; the queued
		/// call runs on the UI thread and rebuilds the lists.
		/// </summary>
		public void UpdateSatDetails()
		{
			// check if the calling thread is different 
			// from the thread of the object which invokes the event
			if(listViewVisSat.InvokeRequired)
			{
				// delegates its processing in its own thread
			   	this.BeginInvoke(dUpdateSatDetails);
			}
			else
				// if processing is done in the same thread, we call the function 
				UpdateListViews();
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
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.ngGroup2 = new NGGroup();
			this.numericElevMask = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.ngGroup1 = new NGGroup();
			this.labelNbTrackedSat = new System.Windows.Forms.Label();
			this.labelNbVisSat = new System.Windows.Forms.Label();
			this.listViewTrackedSat = new System.Windows.Forms.ListView();
			this.columnHeaderTraID = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderNoise = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMode = new System.Windows.Forms.ColumnHeader();
			this.listViewVisSat = new System.Windows.Forms.ListView();
			this.columnHeaderID = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDoppler = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderElevation = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAzimuth = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
			((System.ComponentModel.ISupportInitialize)(this.numericElevMask)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Location = new System.Drawing.Point(277, 470);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
			this.buttonRefresh.TabIndex = 4;
			this.buttonRefresh.Text = "Refresh";
			this.buttonRefresh.UseVisualStyleBackColor = true;
			this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(12, 470);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 8;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.OnOK);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(99, 470);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(187, 470);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.TabIndex = 10;
			this.buttonApply.Text = "Apply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.OnApply);
			// 
			// ngGroup2
			// 
			this.ngGroup2.Highlight = false;
			this.ngGroup2.Location = new System.Drawing.Point(12, 410);
			this.ngGroup2.Name = "ngGroup2";
			this.ngGroup2.Size = new System.Drawing.Size(340, 56);
			this.ngGroup2.Small = false;
			this.ngGroup2.State = CYMETRA.CtrlState.Inactive;
			this.ngGroup2.TabIndex = 19;
			this.ngGroup2.Text = "Elevation Mask";
			// 
			// numericElevMask
			// 
			this.numericElevMask.Location = new System.Drawing.Point(152, 437);
			this.numericElevMask.Name = "numericElevMask";
			this.numericElevMask.Size = new System.Drawing.Size(74, 20);
			this.numericElevMask.TabIndex = 22;
			this.numericElevMask.ValueChanged += new System.EventHandler(this.OnChange);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(232, 439);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(45, 13);
			this.label4.TabIndex = 21;
			this.label4.Text = "degrees";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(66, 439);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 13);
			this.label3.TabIndex = 20;
			this.label3.Text = "Elevation Mask";
			// 
			// ngGroup1
			// 
			this.ngGroup1.Highlight = false;
			this.ngGroup1.Location = new System.Drawing.Point(12, 12);
			this.ngGroup1.Name = "ngGroup1";
			this.ngGroup1.Size = new System.Drawing.Size(339, 393);
			this.ngGroup1.Small = false;
			this.ngGroup1.State = CYMETRA.CtrlState.Inactive;
			this.ngGroup1.TabIndex = 23;
			this.ngGroup1.Text = "Satellites";
			// 
			// labelNbTrackedSat
			// 
			this.labelNbTrackedSat.AutoSize = true;
			this.labelNbTrackedSat.Location = new System.Drawing.Point(16, 253);
			this.labelNbTrackedSat.Name = "labelNbTrackedSat";
			this.labelNbTrackedSat.Size = new System.Drawing.Size(92, 13);
			this.labelNbTrackedSat.TabIndex = 27;
			this.labelNbTrackedSat.Text = "Tracked Satellites";
			// 
			// labelNbVisSat
			// 
			this.labelNbVisSat.AutoSize = true;
			this.labelNbVisSat.Location = new System.Drawing.Point(17, 38);
			this.labelNbVisSat.Name = "labelNbVisSat";
			this.labelNbVisSat.Size = new System.Drawing.Size(91, 13);
			this.labelNbVisSat.TabIndex = 26;
			this.labelNbVisSat.Text = "Visible Satellites ()";
			// 
			// listViewTrackedSat
			// 
			this.listViewTrackedSat.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTraID,
            this.columnHeaderNoise,
            this.columnHeaderMode});
			this.listViewTrackedSat.FullRowSelect = true;
			this.listViewTrackedSat.GridLines = true;
			this.listViewTrackedSat.Location = new System.Drawing.Point(12, 270);
			this.listViewTrackedSat.Name = "listViewTrackedSat";
			this.listViewTrackedSat.Size = new System.Drawing.Size(340, 135);
			this.listViewTrackedSat.TabIndex = 25;
			this.listViewTrackedSat.UseCompatibleStateImageBehavior = false;
			this.listViewTrackedSat.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderTraID
			// 
			this.columnHeaderTraID.Text = "ID";
			this.columnHeaderTraID.Width = 28;
			// 
			// columnHeaderNoise
			// 
			this.columnHeaderNoise.Text = "Noise Density";
			this.columnHeaderNoise.Width = 80;
			// 
			// columnHeaderMode
			// 
			this.columnHeaderMode.Text = "Mode";
			this.columnHeaderMode.Width = 204;
			// 
			// listViewVisSat
			// 
			this.listViewVisSat.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderID,
            this.columnHeaderDoppler,
            this.columnHeaderElevation,
            this.columnHeaderAzimuth,
            this.columnHeaderStatus});
			this.listViewVisSat.FullRowSelect = true;
			this.listViewVisSat.GridLines = true;
			this.listViewVisSat.Location = new System.Drawing.Point(12, 55);
			this.listViewVisSat.Name = "listViewVisSat";
			this.listViewVisSat.Size = new System.Drawing.Size(339, 192);
			this.listViewVisSat.TabIndex = 24;
			this.listViewVisSat.UseCompatibleStateImageBehavior = false;
			this.listViewVisSat.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderID
			// 
			this.columnHeaderID.Text = "ID";
			this.columnHeaderID.Width = 27;
			// 
			// columnHeaderDoppler
			// 
			this.columnHeaderDoppler.Text = "Doppler";
			this.columnHeaderDoppler.Width = 49;
			// 
			// columnHeaderElevation
			// 
			this.columnHeaderElevation.Text = "Elevation";
			this.columnHeaderElevation.Width = 57;
			// 
			// columnHeaderAzimuth
			// 
			this.columnHeaderAzimuth.Text = "Azimuth";
			this.columnHeaderAzimuth.Width = 50;
			// 
			// columnHeaderStatus
			// 
			this.columnHeaderStatus.Text = "Status";
			this.columnHeaderStatus.Width = 130;
			// 
			// GPSSatDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(362, 502);
			this.Controls.Add(this.labelNbTrackedSat);
			this.Controls.Add(this.labelNbVisSat);
			this.Controls.Add(this.listViewTrackedSat);
			this.Controls.Add(this.listViewVisSat);
			this.Controls.Add(this.ngGroup1);
			this.Controls.Add(this.numericElevMask);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.ngGroup2);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonRefresh);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "GPSSatDetails";
			this.Text = "Details of Visible and Tracked Satellites";
			this.Load += new System.EventHandler(this.OnLoad);
			((System.ComponentModel.ISupportInitialize)(this.numericElevMask)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private NGGroup ngGroup2;
		private NumericUpDown numericElevMask;
		private Label label4;
		private Label label3;
		private NGGroup ngGroup1;
		private Label labelNbTrackedSat;
		private Label labelNbVisSat;
		private ListView listViewTrackedSat;
		private Button buttonRefresh;
		private Button buttonOK;
		private Button buttonCancel;
		private Button buttonApply;
		private ColumnHeader columnHeaderTraID;
		private ColumnHeader columnHeaderNoise;
		private ColumnHeader columnHeaderMode;
		private ListView listViewVisSat;
		private ColumnHeader columnHeaderID;
		private ColumnHeader columnHeaderDoppler;
		private ColumnHeader columnHeaderElevation;
		private ColumnHeader columnHeaderAzimuth;
		private ColumnHeader columnHeaderStatus;

		private IContainer components = null;
		#endregion
	}
}
