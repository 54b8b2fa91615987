/*
 * Fixed dialog showing a module's initialization percent from ICommonMib: on load it displays the
 * current value and subscribes to progress events, and on closing it unsubscribes, so the handler
 * is attached only while the form is open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYMETRA
{
	public class WaitForInit : AdvForm
	{
        private ICommonMib mib;
        private DelProgressChanged dProgressChanged; 

        public WaitForInit(ICommonMib mib)
		{
			InitializeComponent();

            dProgressChanged = OnUpdateProgress;

            this.mib = mib;		
		}
        void OnLoad(object sender, EventArgs e)
        {
            progressInit.Minimum = 0;
            progressInit.Maximum = 100;
            OnUpdateProgress(this, new ProgressEventArgs(mib.GetInitPercent()));

            mib.AddInitprogressEventHandler(OnUpdateProgress);
        }

        void OnClosing(object sender, FormClosingEventArgs e)
        {
            mib.RemoveInitprogressEventHandler(OnUpdateProgress);
        }

        void OnUpdateProgress(object sender, ProgressEventArgs e)
        {
            // Events may arrive on another thread, so the update is posted to the UI thread
            // through the cached delegate; values are clamped to 0–100, so 130 shows as 100.
            if(progressInit.InvokeRequired)
            {
                BeginInvoke(dProgressChanged, sender, e);
            }
            else
                progressInit.Value = Math.Min(progressInit.Maximum, Math.Max(progressInit.Minimum, e.Percent));
        }

        private delegate void DelProgressChanged(object sender, ProgressEventArgs e);

        #region Dispose and InitializeComponent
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
        private System.ComponentModel.IContainer components = null;
        private NGGroup ngGroup2;
        private System.Windows.Forms.ProgressBar progressInit;
		
		private void InitializeComponent()
		{
            this.ngGroup2 = new NGGroup();
            this.progressInit = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(453, 79);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CtrlState.Inactive;
            this.ngGroup2.TabIndex = 9;
            this.ngGroup2.Text = "Retrieving informations from module, please wait...";
            // 
            // progressInit
            // 
            this.progressInit.Location = new System.Drawing.Point(30, 47);
            this.progressInit.Name = "progressInit";
            this.progressInit.Size = new System.Drawing.Size(418, 23);
            this.progressInit.TabIndex = 10;
            // 
            // WaitForInit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 106);
            this.ControlBox = false;
            this.Controls.Add(this.progressInit);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitForInit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wait for init...";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.ResumeLayout(false);

		}		
		#endregion
    }
}
