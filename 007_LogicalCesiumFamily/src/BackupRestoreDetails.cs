/*
 * Provides a fixed dialog that backs up to, or restores from, a .bkp file, and shows the stored
 * information of a chosen backup file. A backup or restore builds a new BackupRestore from the
 * mib's model, communication link and user mode. It subscribes to that object's progress and
 * finish events and disables the buttons and the Informations menu item until the finish handler
 * runs. Each event handler first re-posts itself to the UI thread through BeginInvoke before
 * touching any control. The bkp field holds the latest operation, and closing the form is refused
 * while it reports IsRunning.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CYMETRA;

namespace LogicalCesiumFamily
{
	public class BackupRestoreDetails : AdvForm
	{
		/// <summary>
		/// These delegate types match the event handler signatures, so each handler can re-post
		/// itself to the UI thread; the instances are built once in the constructor and reused on
		/// every cross-thread call.
		/// </summary>
		private delegate void DelProgression (object sender, BackupRestoreEventArgs e);
		private delegate void DelBackupFinished (object sender, BackupRestoreEventArgs e);
		private delegate void DelRestoreFinished (object sender, BackupRestoreEventArgs e);

		//	P R I V A T E   V A R I A B L E S
		private DelProgression dProgression;
		private DelBackupFinished dBackupFinished;
		private DelRestoreFinished dRestoreFinished;

		private ICesiumMib mib;
		/// <summary>
		/// The BackupRestore of the latest operation, null until the first backup or restore and
		/// replaced by each new one; the finish handlers unsubscribe from it and OnClosing polls
		/// it.
		/// </summary>
		private IBackupRestore bkp;
		/// <summary>
		/// Tracks the InformationDetails window opened from this form so it can be reused and
		/// closed together with this form.
		/// </summary>
		private IListWindow listWindow;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonBackup;
		private System.Windows.Forms.Button buttonRestore;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label labelStatus;
		private NGGroup ngGroup2;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem informationsToolStripMenuItem;
		
		//	C O N S T R U C T O R
		public BackupRestoreDetails (ICesiumMib mib, IDebugLog debugLog) : base (debugLog)
		{
			InitializeComponent();
			dProgression = new DelProgression (Progression);
			dBackupFinished = new DelBackupFinished (BackupFinished);
			dRestoreFinished = new DelRestoreFinished (RestoreFinished);

			this.mib = mib;
			this.listWindow = new ListWindow (1);

			this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(120, 156, 176);
			this.buttonBackup.ForeColor = AdvForm.TextColor;
			this.buttonBackup.BackColor = AdvForm.DarkBackColor;
			this.buttonRestore.ForeColor = AdvForm.TextColor;
			this.buttonRestore.BackColor = AdvForm.DarkBackColor;
		}

		//	M E T H O D S
		private IListWindow GetListWindow()
		{
			return listWindow;
		}

		private void OnLoad (object sender, EventArgs e)
		{
			// The Informations item is enabled only in FULL_CONTROL mode; the same rule is
			// reapplied whenever an operation ends or fails to start.
			if (mib.UserMode == eUserMode.FULL_CONTROL)
				informationsToolStripMenuItem.Enabled = true;
			else
				informationsToolStripMenuItem.Enabled = false;
		}

		private void OnBackup(object sender, System.EventArgs e)
		{
			using (SaveFileDialog dialog1 = new SaveFileDialog()) 
			{
				dialog1.FileName = "Backup.bkp"; 
				dialog1.AddExtension = true;
				dialog1.Filter = "Backup files (*.bkp)|*.bkp";
				dialog1.FilterIndex = 0 ;
				dialog1.OverwritePrompt = true;
				dialog1.RestoreDirectory = true;

				if (dialog1.ShowDialog() == DialogResult.OK) 
				{
					BackupWithFile(dialog1.FileName);
				}
			}
		}

		private void BackupWithFile(string filePath)
		{
			// Controls are disabled before starting so a second operation cannot be launched over
			// a running one; they come back either below on a failed start or in BackupFinished.
			buttonBackup.Enabled = false;
			buttonRestore.Enabled = false;
			informationsToolStripMenuItem.Enabled = false;
			// Backup passes no confirmation callback, unlike RestoreWithFile, which passes
			// ConfirmContinue.
			bkp = new BackupRestore(this.mib.Model, this.mib.GetComm(), this.mib.UserMode, base.debugLog, null);
			// Handlers are attached before Backup is called so no event raised once it starts is
			// missed.
			bkp.BackupFinished += new BackupFinishedEventHandler (BackupFinished);
			bkp.Progression += new BackupRestoreProgressionEventHandler (Progression);

			// False means the operation never started, so no finish event will arrive and the UI
			// has to be restored here.
			if (bkp.Backup(filePath) == false)
			{
				buttonBackup.Enabled = true;
				buttonRestore.Enabled = true;
				informationsToolStripMenuItem.Enabled = (mib.UserMode == eUserMode.FULL_CONTROL);
				ShowMessageBox("Error when starting backup", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return;
		}

		private void OnRestore(object sender, System.EventArgs e)
		{
			using (OpenFileDialog dialog1 = new OpenFileDialog()) 
			{
				dialog1.Multiselect = false;
				dialog1.RestoreDirectory = true;
				dialog1.CheckFileExists = true;
				dialog1.CheckPathExists = true;
				dialog1.FileName = "Backup.bkp"; 
				dialog1.DefaultExt = "bkp" ;
				dialog1.Filter = "Backup files (*.bkp)|*.bkp|All Files (*.*)|*.*";
				dialog1.FilterIndex = 0 ;

				if (dialog1.ShowDialog() == DialogResult.OK) 
				{
					RestoreWithFile(dialog1.FileName);
				}
			}
		}

		private void RestoreWithFile(string filePath)
		{
			buttonBackup.Enabled = false;
			buttonRestore.Enabled = false;
			informationsToolStripMenuItem.Enabled = false;
			// Lets the restore ask the user through a Yes/No box whether to go on.
			BackupRestore.DelConfirmContinue d = new BackupRestore.DelConfirmContinue (ConfirmContinue);
			bkp = new BackupRestore(this.mib.Model, this.mib.GetComm(), this.mib.UserMode, base.debugLog, d);
			bkp.RestoreFinished += new RestoreFinishedEventHandler (RestoreFinished);
			bkp.Progression += new BackupRestoreProgressionEventHandler (Progression);

			if (bkp.Restore(filePath) == false)
			{
				buttonBackup.Enabled = true;
				buttonRestore.Enabled = true;
				informationsToolStripMenuItem.Enabled = (mib.UserMode == eUserMode.FULL_CONTROL);
				labelStatus.Text = "Ready";
				progressBar.Value = 0;
				ShowMessageBox("Error when starting restore", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return;
		}

		/// <summary>
		/// Joins every line with a trailing newline, so ["A", "B"] becomes "A\nB\n", and returns
		/// true only when the user answers Yes.
		/// </summary>
		private bool ConfirmContinue (List<string> msg)
		{
			StringBuilder sb = new StringBuilder();
			for (int i=0; i < msg.Count; i++)
			{
				sb.Append(msg[i]);
				sb.Append(Environment.NewLine);
			}
			if (ShowMessageBox (sb.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				return true;
			return false;
		}
		
		private void Progression(object sender, BackupRestoreEventArgs e)
		{
			// When called from a worker thread, BeginInvoke queues this same handler with the same
			// arguments on the UI thread and returns without waiting; the queued call then skips
			// this branch.
			if (progressBar.InvokeRequired)
			{
				this.BeginInvoke (dProgression, new object[]{sender, e});
				return;
			}
			// Clamps the percent because assigning a Value outside Minimum..Maximum throws; with
			// the default 0..100 range, 120 shows as 100 and -5 as 0.
			if (e.Percent < progressBar.Minimum)
				progressBar.Value = progressBar.Minimum;
			else
				if (e.Percent > progressBar.Maximum)
					progressBar.Value = progressBar.Maximum;
				else
					progressBar.Value = e.Percent;
			labelStatus.Text = e.Message;
		}

		private void BackupFinished (object sender, BackupRestoreEventArgs e)
		{
			if (progressBar.InvokeRequired)
			{
				this.BeginInvoke (dBackupFinished, new object[]{sender, e});
				return;
			}
			
			// Removing with a new delegate instance works because delegates compare equal by
			// target and method; this stops this form from receiving further events from this bkp.
			bkp.BackupFinished -= new BackupFinishedEventHandler (BackupFinished);
			bkp.Progression -= new BackupRestoreProgressionEventHandler (Progression);
			if (e.Success == true)
			{
				ShowMessageBox ("Backup Successfull", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				// Lists each error on its own line under the heading, which needs ErrorList to be
				// non-null whenever Success is false.
				string s = "Backup Failed" + Environment.NewLine;
				for (int i=0; i < e.ErrorList.Count; i++)
				{
					s = s + e.ErrorList[i] + Environment.NewLine;
				}
				ShowMessageBox (s, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Returns the UI to the same idle state as the failed-start path in BackupWithFile.
			buttonBackup.Enabled = true;
			buttonRestore.Enabled = true;
			informationsToolStripMenuItem.Enabled = (mib.UserMode == eUserMode.FULL_CONTROL);
			labelStatus.Text = "Ready";
			progressBar.Value = 0;
		}

		private void RestoreFinished (object sender, BackupRestoreEventArgs e)
		{
			if (progressBar.InvokeRequired)
			{
				this.BeginInvoke (dRestoreFinished, new object[]{sender, e});
				return;
			}
			bkp.RestoreFinished -= new RestoreFinishedEventHandler (RestoreFinished);
			bkp.Progression -= new BackupRestoreProgressionEventHandler (Progression);
			
			if (e.Success == true)
			{
				ShowMessageBox ("Restore Successfull", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				// Unlike a failed backup, a failed restore shows no error list.
				ShowMessageBox ("Restore Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			buttonBackup.Enabled = true;
			buttonRestore.Enabled = true;
			informationsToolStripMenuItem.Enabled = (mib.UserMode == eUserMode.FULL_CONTROL);
			labelStatus.Text = "Ready";
			progressBar.Value = 0;
		}

		private void OnClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Cancelling the close while running keeps the form alive for the pending BeginInvoke
			// calls from the worker.
			if (bkp != null && bkp.IsRunning == true)
			{
				e.Cancel = true;
				return;
			}
			// Closes any information window opened from this form.
			GetListWindow().CloseAllWindow();
			return;
		}

		private void OnFileInformations(object sender, EventArgs e)
		{
			string filePath = string.Empty;
			BackupData bkpData;

			using (OpenFileDialog dialog1 = new OpenFileDialog()) 
			{
				dialog1.Multiselect = false;
				dialog1.RestoreDirectory = true;
				dialog1.CheckFileExists = true;
				dialog1.CheckPathExists = true;
				dialog1.Filter = "Backup files (*.bkp)|*.bkp|All Files (*.*)|*.*";
				dialog1.DefaultExt = "bkp" ;
				dialog1.FilterIndex = 0 ;

				// Cancelling the picker leaves without reading any file.
				if (dialog1.ShowDialog() != DialogResult.OK) 
				{
					return;
				}
				filePath = dialog1.FileName;
			}

			// A false result means the file could not be read as a backup, so nothing is opened.
			if (BackupRestore.GetInformations (filePath, out bkpData) == false)
			{
				ShowMessageBox ("Invalid backup file !", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			int key;
			InformationDetails frmInformation;

			// A single key means only one information window exists; if it is already open, it is
			// refreshed with the new data instead of a second one being created.
			key = eWindowBackupKey.INFO_DETAILS_KEY.GetHashCode();
			frmInformation = GetListWindow().GetForm(key) as InformationDetails;
			if (frmInformation == null)
			{
				frmInformation = new InformationDetails(bkpData);
				GetListWindow().AddForm(frmInformation, key);
			}
			else
			{
				frmInformation.UpdateWithData(bkpData);
			}

			// Runs for both a new and a reused window so the result is always visible on top.
			frmInformation.BringToFront();
			frmInformation.Show();
		}

		//	D I S P O S E
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not from a finalizer.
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
			this.buttonBackup = new System.Windows.Forms.Button();
			this.buttonRestore = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.labelStatus = new System.Windows.Forms.Label();
			this.ngGroup2 = new CYMETRA.NGGroup();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.informationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonBackup
			// 
			this.buttonBackup.Location = new System.Drawing.Point(217, 128);
			this.buttonBackup.Name = "buttonBackup";
			this.buttonBackup.Size = new System.Drawing.Size(75, 23);
			this.buttonBackup.TabIndex = 0;
			this.buttonBackup.Text = "Backup";
			this.buttonBackup.UseVisualStyleBackColor = true;
			this.buttonBackup.Click += new System.EventHandler(this.OnBackup);
			// 
			// buttonRestore
			// 
			this.buttonRestore.Location = new System.Drawing.Point(298, 128);
			this.buttonRestore.Name = "buttonRestore";
			this.buttonRestore.Size = new System.Drawing.Size(75, 23);
			this.buttonRestore.TabIndex = 1;
			this.buttonRestore.Text = "Restore";
			this.buttonRestore.UseVisualStyleBackColor = true;
			this.buttonRestore.Click += new System.EventHandler(this.OnRestore);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(27, 84);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(333, 23);
			this.progressBar.TabIndex = 2;
			// 
			// labelStatus
			// 
			this.labelStatus.AutoSize = true;
			this.labelStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
			this.labelStatus.Location = new System.Drawing.Point(24, 66);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(38, 13);
			this.labelStatus.TabIndex = 3;
			this.labelStatus.Text = "Ready";
			// 
			// ngGroup2
			// 
			this.ngGroup2.BackColor = System.Drawing.SystemColors.Control;
			this.ngGroup2.Highlight = false;
			this.ngGroup2.Location = new System.Drawing.Point(11, 36);
			this.ngGroup2.Name = "ngGroup2";
			this.ngGroup2.Size = new System.Drawing.Size(362, 86);
			this.ngGroup2.Small = false;
			this.ngGroup2.State = CYMETRA.CtrlState.CTRL_DISABLE;
			this.ngGroup2.TabIndex = 18;
			this.ngGroup2.Text = "Backup / Restore";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(385, 24);
			this.menuStrip1.TabIndex = 19;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.informationsToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// informationsToolStripMenuItem
			// 
			this.informationsToolStripMenuItem.Name = "informationsToolStripMenuItem";
			this.informationsToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.informationsToolStripMenuItem.Text = "Informations";
			this.informationsToolStripMenuItem.Click += new System.EventHandler(this.OnFileInformations);
			// 
			// BackupRestoreDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
			this.ClientSize = new System.Drawing.Size(385, 163);
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.buttonRestore);
			this.Controls.Add(this.buttonBackup);
			this.Controls.Add(this.ngGroup2);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "BackupRestoreDetails";
			this.Text = "Backup / Restore";
			this.Load += new System.EventHandler(this.OnLoad);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
