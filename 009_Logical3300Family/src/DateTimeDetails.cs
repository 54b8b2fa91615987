/*
 * Shows a fixed-size dialog with the device's system time, time source, UTC offset and DST
 * settings. On load it asks the mib to retrieve date and time, NTP state, UTC offset and DST, then
 * fills the labels from mib.Model. After that, a one-second timer repaints the labels from the
 * model without retrieving again.
 */
using System;
using CYMETRA;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Logical3300Family
{
	/// <summary>
	/// Summary description for DateTimeDetails.
	/// </summary>
	public class DateTimeDetails : AdvForm
	{
		private ITorvalix33xxMib mib;
		private NGGroup ngGroup2;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
        private Label label5;
		private Label labelTimeSource;
        private Label labelSysTime;
        private Label labelUtcOffSet;
        private Label labelDSTControl;
        private Label labelDSTOffSet;
        private Label label6;
        private Timer timer1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Appends a non-empty element name in brackets to the caption: for example "System Time"
        /// with "Unit1" gives "System Time [Unit1]".
        /// </summary>
        public DateTimeDetails(string windowText, ITorvalix33xxMib mib, string elementName)
		{
			InitializeComponent(); 
			this.Text = windowText;
			this.mib = mib;
			if (!string.IsNullOrEmpty(elementName))
                this.Text += " [" + elementName + "]";
			ApplySelmevoControlFormat(this);
            this.Select();
		}
		
		private void OnLoad(object sender, System.EventArgs e)
		{
            // The timer is switched on first, and its ticks follow every 1000 ms once this handler
            // returns.
            this.timer1.Enabled = true;
            this.OnRefresh(sender, e);
		}

		private void OnCancel(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The retrievals run before RefreshCourrent so the labels show the values just fetched;
		/// the wait cursor covers the device calls.
		/// </summary>
		private void OnRefresh(object sender, System.EventArgs e)
		{
		    Cursor.Current = Cursors.WaitCursor;
			CmdResult res;
			res = mib.RetrieveDateTime();
            res = mib.RetrieveNTPAdmState();
            res = mib.RetrieveUTCOffset();
            res = mib.RetrieveDSTAll();
            Cursor.Current = Cursors.Default;
            RefreshCourrent();
		}

        private void RefreshCourrent()
        {
            // Requires mib.Model to be a Model33xx; every label below reads from it.
            Model33xx model = mib.Model as Model33xx;
            this.labelSysTime.Text = String.Format("{0} {1}", 
                model.SysTimeInfo.SysTime.ToLongDateString(),
                model.SysTimeInfo.SysTime.ToLongTimeString());

            bool rtcNotSynchronized = model.AlarmHistory.IsActive(Alarm33xxIds.RtcNotSynchronized);
            // Shows NTP only when NTP is enabled and the RTC alarm is not active; in every
            // other case it shows LOCAL.
            this.labelTimeSource.Text = (model.SysTimeInfo.NTPEnabled ==  eSTATUS.ENABLED) ? 
                (rtcNotSynchronized ?  "LOCAL" : "NTP") : "LOCAL";
            this.labelUtcOffSet.Text = model.SysTimeInfo.UtcOffset.StrTimeOffset;
            this.labelDSTOffSet.Text = model.SysTimeInfo.Dst.Offset.StrTimeOffset;
            this.labelDSTControl.Text = model.SysTimeInfo.DstEnabled.ToString();
        }

        /// <summary>
        /// Repaints from the model only; Retrieve methods are called only in OnRefresh.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            RefreshCourrent();
        }

		#region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelTimeSource = new System.Windows.Forms.Label();
            this.labelSysTime = new System.Windows.Forms.Label();
            this.labelUtcOffSet = new System.Windows.Forms.Label();
            this.labelDSTControl = new System.Windows.Forms.Label();
            this.labelDSTOffSet = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // ngGroup2
            // 
            this.ngGroup2.BackColor = System.Drawing.SystemColors.Control;
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(5, 4);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(349, 181);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Disabled;
            this.ngGroup2.TabIndex = 43;
            this.ngGroup2.Text = "System Time";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 51;
            this.label1.Text = "Time Source";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label2.Location = new System.Drawing.Point(37, 162);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 52;
            this.label2.Text = "DST Offset :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label3.Location = new System.Drawing.Point(32, 133);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 53;
            this.label3.Text = "DST Control :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label4.Location = new System.Drawing.Point(37, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 54;
            this.label4.Text = "UTC Offset :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label5.Location = new System.Drawing.Point(30, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 55;
            this.label5.Text = "Time Source :";
            // 
            // labelTimeSource
            // 
            this.labelTimeSource.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelTimeSource.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labelTimeSource.Location = new System.Drawing.Point(122, 48);
            this.labelTimeSource.Name = "labelTimeSource";
            this.labelTimeSource.Size = new System.Drawing.Size(83, 13);
            this.labelTimeSource.TabIndex = 57;
            this.labelTimeSource.Text = "NTP/LOCAL";
            // 
            // labelSysTime
            // 
            this.labelSysTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelSysTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labelSysTime.Location = new System.Drawing.Point(122, 77);
            this.labelSysTime.Name = "labelSysTime";
            this.labelSysTime.Size = new System.Drawing.Size(229, 13);
            this.labelSysTime.TabIndex = 59;
            this.labelSysTime.Text = "Time";
            // 
            // labelUtcOffSet
            // 
            this.labelUtcOffSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelUtcOffSet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labelUtcOffSet.Location = new System.Drawing.Point(122, 106);
            this.labelUtcOffSet.Name = "labelUtcOffSet";
            this.labelUtcOffSet.Size = new System.Drawing.Size(62, 13);
            this.labelUtcOffSet.TabIndex = 60;
            this.labelUtcOffSet.Text = "-01:00";
            // 
            // labelDSTControl
            // 
            this.labelDSTControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelDSTControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labelDSTControl.Location = new System.Drawing.Point(122, 135);
            this.labelDSTControl.Name = "labelDSTControl";
            this.labelDSTControl.Size = new System.Drawing.Size(116, 13);
            this.labelDSTControl.TabIndex = 61;
            this.labelDSTControl.Text = "ENABLED/DISABLED";
            // 
            // labelDSTOffSet
            // 
            this.labelDSTOffSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelDSTOffSet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labelDSTOffSet.Location = new System.Drawing.Point(122, 164);
            this.labelDSTOffSet.Name = "labelDSTOffSet";
            this.labelDSTOffSet.Size = new System.Drawing.Size(62, 13);
            this.labelDSTOffSet.TabIndex = 62;
            this.labelDSTOffSet.Text = "+02:01";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label6.Location = new System.Drawing.Point(30, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 13);
            this.label6.TabIndex = 63;
            this.label6.Text = "System Time :";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DateTimeDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 189);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labelDSTOffSet);
            this.Controls.Add(this.labelDSTControl);
            this.Controls.Add(this.labelUtcOffSet);
            this.Controls.Add(this.labelSysTime);
            this.Controls.Add(this.labelTimeSource);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DateTimeDetails";
            this.Text = "System Time";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
