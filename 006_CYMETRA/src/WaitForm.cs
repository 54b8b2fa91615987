/*
 * Shows a fixed, borderless-control dialog whose progress bar a 200 ms timer advances from 0 to
 * 100 while the form is open. The constructor sets the caption and group text from the given
 * title. Load resets the bar and starts the timer, each tick adds one step, and FormClosing stops
 * the timer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYMETRA
{
	public class WaitForm : CYMETRA.AdvForm
	{
        /// <summary>
        /// Kept as a double so the fractional steps of 100/30 add up without loss; it is cast to
        /// int only when written to the bar.
        /// </summary>
        private double iPercent;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressRestart;
        private CYMETRA.NGGroup ngGroup2;
        private System.Windows.Forms.Timer timer;

		public WaitForm(string title)
		{
			InitializeComponent();
		    this.Text = title;
            // Replaces the group's designer-set text, so the dialog shows the caller's title in
            // both places.
            this.ngGroup2.Text = title;
		    iPercent = 0;
		}

		private void OnLoad(object sender, System.EventArgs e)
		{
		    progressRestart.Minimum = 0;
		    progressRestart.Maximum = 100;
            progressRestart.Value = 0;
		    iPercent = 0;
            timer.Start();
		}

	    private void OnClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	    {
	        // Stops ticks from updating the bar once closing starts.
	        timer.Stop();
	    }

	    private void OnTimer(object sender, EventArgs e)
	    {
            // Each 200 ms tick adds 100/30, so the bar fills in 30 ticks, about 6 seconds, then
            // stays full until the form closes.
            iPercent += 100.0/30;
            // Thirty additions of 100/30 can round to just over 100, and ProgressBar.Value throws
            // above Maximum.
            if (iPercent > 100)
                iPercent = 100;
            // The cast truncates, so the first ticks show 3, 6 and then 10 (3.33, 6.67, 10.0).
            progressRestart.Value = (int)iPercent;
	    }

	    /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Windows Form Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressRestart = new System.Windows.Forms.ProgressBar();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // progressRestart
            // 
            this.progressRestart.Location = new System.Drawing.Point(30, 47);
            this.progressRestart.Name = "progressRestart";
            this.progressRestart.Size = new System.Drawing.Size(418, 23);
            this.progressRestart.TabIndex = 14;
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(453, 79);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.eHandle;
            this.ngGroup2.TabIndex = 13;
            this.ngGroup2.Text = "Restarting Equipment, please wait...";
            // 
            // timer
            // 
            this.timer.Interval = 200;
            this.timer.Tick += new System.EventHandler(this.OnTimer);
            // 
            // WaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 100);
            this.ControlBox = false;
            this.Controls.Add(this.progressRestart);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitForm";
            this.Text = "Please Wait...";
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
