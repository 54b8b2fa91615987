/*
 * A dialog shows the time-of-day state from the MIB model and the UTC time, date and offset
 * carried in live TOD messages. On load it shows the state and registers a spontaneous-message
 * handler with the MIB's comm object. On closing it removes that handler. Each message goes
 * through UpdateInfos. UpdateInfos re-posts itself to the UI thread when needed, then parses fixed
 * character positions of the raw text. UpdateWindow refreshes only the state label.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace CYMETRA
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "<Pending>")]
    public class TODDetails : AdvForm
    {
        /// <summary>
        /// Used by a thread to update the displayed TOD infos
        /// </summary>
        /// <param name="msg">Received TOD message</param>
        private delegate void DelUpdateInfos(CommEventArgs msg);
        /// <summary>
        /// Used to update the label infos
        /// </summary>
        private DelUpdateInfos dUpdateInfos;
        /// <summary>
        /// Gets or sets the Common MIB Object
        /// </summary>
        private ICommonMib mib;

        private System.ComponentModel.IContainer components = null;
        private Button buttonClose;
        private NGGroup ngGroup2;
        private NGGroup ngGroup1;
        private NGGroup ngGroup3;
        private NGGroup ngGroup4;
        private Label labelState;
        private Label label1;
        private Label labelUTCOffsetMin;
        private Label labelUTCOffsetHour;
        private Label label3;
        private Label label2;
        private Label labelUTCDate;
        private Label labelUTCTime;

        public TODDetails(ICommonMib mib, IDebugLog debugLog)
            : base(debugLog)
        {
            InitializeComponent();
            this.mib = mib;
            // Created once and reused for every BeginInvoke in UpdateInfos.
            this.dUpdateInfos = new DelUpdateInfos(UpdateInfos);
            this.AsmName = Assembly.GetExecutingAssembly().GetName().Name;
            ApplySelmevoControlFormat(this);
        }

        private void OnLoad(object sender, System.EventArgs e)
        {
            // Enable and Disable map to text. Any other state shows "-". UpdateWindow repeats this
            // same mapping.
            switch (this.mib.Model.GPS.TodState)
            {
                case eAdmState.Enable:
                    this.labelState.Text = "Enabled";
                    break;
                case eAdmState.Disable:
                    this.labelState.Text = "Disabled";
                    break;
                default:
                    this.labelState.Text = "-";
                    break;
            }

            // Register a spontaneous event handler that will be called to process TOD messages from GPS receivers
            this.mib.GetComm().AddSpontaneousEventHandler(new SpontaneousEventHandler(OnTODMessage));
        }

        private void OnClose(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Called with each spontaneous message from the comm layer. This may be on a thread other
        /// than the UI thread.
        /// </summary>
        void OnTODMessage(object sender, CommEventArgs e)
        {
            // TOD message received: update the displayed infos
            this.UpdateInfos(e);
        }

        /// <summary>
        /// Removes the handler added in OnLoad, so later messages no longer update this form.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Removes handler
            this.mib.GetComm().RemoveSpontaneousEventHandler(new SpontaneousEventHandler(OnTODMessage));
        }

        private void UpdateInfos(CommEventArgs msg)
        {
            // Off the UI thread, BeginInvoke queues this same method with the message and returns
            // at once, so the comm thread does not wait. The queued call then takes the else
            // branch.
            if (this.label1.InvokeRequired)
            {
                this.BeginInvoke(this.dUpdateInfos, new object[] { msg });
            }
            else
            {
                int day, month, year, hour, min, sec;
                bool offsetIsPlus = true;
                int offsetHour = 0;
                int offsetMin = 0;
                bool converted = true;

                // A message containing this marker anywhere resets the four value labels to "-"
                // and skips parsing. The state label is left unchanged.
                if (msg.RawMessage.IndexOf("$TOD_NOT_VALID", StringComparison.Ordinal) != -1)
                {
                    this.labelUTCTime.Text = "-";
                    this.labelUTCDate.Text = "-";
                    this.labelUTCOffsetHour.Text = "-";
                    this.labelUTCOffsetMin.Text = "-";
                    return;
                }

                // Each of the three blocks has its own try. If one block fails, its labels keep
                // their old text and the later blocks still run. A message that is too short makes
                // Substring throw, which lands in the catch.
                try
                {
                    // The hour, minute and second are two characters each, at offsets 7, 9 and 11.
                    // For example, "134502" there gives 13, 45 and 2.
                    if (!MibConvert.ConvertToInt(msg.RawMessage.Substring(7, 2), out hour)) { converted = false; }
                    if (!MibConvert.ConvertToInt(msg.RawMessage.Substring(9, 2), out min)) { converted = false; }
                    if (!MibConvert.ConvertToInt(msg.RawMessage.Substring(11, 2), out sec)) { converted = false; }

                    if (converted)
                    {
                        // The fixed date is only a carrier for formatting the time. An
                        // out-of-range value such as hour 25 makes the constructor throw, and the
                        // catch logs it.
                        DateTime time = new DateTime(2000, 1, 1, hour, min, sec);
                        labelUTCTime.Text = time.ToShortTimeString();
                    }
                }
                catch (Exception)
                {
                    this.AddDebugLog("Cannot convert time", Environment.StackTrace);
                }

                try
                {
                    // Reset so that a failed time parse does not block the date.
                    converted = true;
                    // The day starts at offset 14, the month at 17 and the four-digit year at 20,
                    // one separator character apart.
                    if (!MibConvert.ConvertToInt(msg.RawMessage.Substring(14, 2), out day)) { converted = false; }
                    if (!MibConvert.ConvertToInt(msg.RawMessage.Substring(17, 2), out month)) { converted = false; }
                    if (!MibConvert.ConvertToInt(msg.RawMessage.Substring(20, 4), out year)) { converted = false; }

                    if (converted)
                    {
                        DateTime date = new DateTime(year, month, day, 0, 0, 0);
                        labelUTCDate.Text = date.ToShortDateString();
                    }
                }
                catch (Exception)
                {
                    this.AddDebugLog("Cannot convert date", Environment.StackTrace);
                }

                try
                {
                    // Reset so that a failed date parse does not block the offset.
                    converted = true;
                    // Only "-" at offset 25 means a negative offset. Any other character is
                    // treated as positive.
                    if (msg.RawMessage.Substring(25, 1) == "-")
                        offsetIsPlus = false;
                    else
                        offsetIsPlus = true;

                    // The offset hour is at offset 26 and the offset minute at 29. Both are parsed
                    // to int, so "-05" displays as "-5".
                    if (!MibConvert.ConvertToInt(msg.RawMessage.Substring(26, 2), out offsetHour)) { converted = false; }
                    if (!MibConvert.ConvertToInt(msg.RawMessage.Substring(29, 2), out offsetMin)) { converted = false; }

                    if (converted)
                    {
                        if (offsetIsPlus)
                            this.labelUTCOffsetHour.Text = "+" + offsetHour.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        else
                            this.labelUTCOffsetHour.Text = "-" + offsetHour.ToString(System.Globalization.CultureInfo.InvariantCulture);

                        this.labelUTCOffsetMin.Text = offsetMin.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                catch (Exception)
                {
                    this.AddDebugLog("Cannot convert sign", Environment.StackTrace);
                }
            }
        }


        public override void UpdateWindow()
        {
            switch (this.mib.Model.GPS.TodState)
            {
                case eAdmState.Enable:
                    this.labelState.Text = "Enabled";
                    break;
                case eAdmState.Disable:
                    this.labelState.Text = "Disabled";
                    break;
                default:
                    this.labelState.Text = "-";
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonClose = new System.Windows.Forms.Button();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.ngGroup1 = new CYMETRA.NGGroup();
            this.ngGroup3 = new CYMETRA.NGGroup();
            this.ngGroup4 = new CYMETRA.NGGroup();
            this.labelState = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelUTCOffsetMin = new System.Windows.Forms.Label();
            this.labelUTCOffsetHour = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelUTCDate = new System.Windows.Forms.Label();
            this.labelUTCTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(121, 215);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.OnClose);
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(148, 66);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Inactive;
            this.ngGroup2.TabIndex = 14;
            this.ngGroup2.Text = "TOD State";
            // 
            // ngGroup1
            // 
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(166, 12);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(138, 66);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CYMETRA.CtrlState.Inactive;
            this.ngGroup1.TabIndex = 15;
            this.ngGroup1.Text = "Offset from UTC";
            // 
            // ngGroup3
            // 
            this.ngGroup3.Highlight = false;
            this.ngGroup3.Location = new System.Drawing.Point(12, 84);
            this.ngGroup3.Name = "ngGroup3";
            this.ngGroup3.Size = new System.Drawing.Size(292, 57);
            this.ngGroup3.Small = false;
            this.ngGroup3.State = CYMETRA.CtrlState.Inactive;
            this.ngGroup3.TabIndex = 16;
            this.ngGroup3.Text = "UTC Date";
            // 
            // ngGroup4
            // 
            this.ngGroup4.Highlight = false;
            this.ngGroup4.Location = new System.Drawing.Point(12, 147);
            this.ngGroup4.Name = "ngGroup4";
            this.ngGroup4.Size = new System.Drawing.Size(292, 59);
            this.ngGroup4.Small = false;
            this.ngGroup4.State = CYMETRA.CtrlState.Inactive;
            this.ngGroup4.TabIndex = 17;
            this.ngGroup4.Text = "UTC Time";
            // 
            // labelState
            // 
            this.labelState.AutoSize = true;
            this.labelState.Location = new System.Drawing.Point(70, 47);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(10, 13);
            this.labelState.TabIndex = 19;
            this.labelState.Text = "-";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "State :";
            // 
            // labelUTCOffsetMin
            // 
            this.labelUTCOffsetMin.AutoSize = true;
            this.labelUTCOffsetMin.Location = new System.Drawing.Point(247, 59);
            this.labelUTCOffsetMin.Name = "labelUTCOffsetMin";
            this.labelUTCOffsetMin.Size = new System.Drawing.Size(10, 13);
            this.labelUTCOffsetMin.TabIndex = 23;
            this.labelUTCOffsetMin.Text = "-";
            // 
            // labelUTCOffsetHour
            // 
            this.labelUTCOffsetHour.AutoSize = true;
            this.labelUTCOffsetHour.Location = new System.Drawing.Point(247, 37);
            this.labelUTCOffsetHour.Name = "labelUTCOffsetHour";
            this.labelUTCOffsetHour.Size = new System.Drawing.Size(10, 13);
            this.labelUTCOffsetHour.TabIndex = 22;
            this.labelUTCOffsetHour.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(192, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Minute";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(192, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Hour";
            // 
            // labelUTCDate
            // 
            this.labelUTCDate.AutoSize = true;
            this.labelUTCDate.Location = new System.Drawing.Point(134, 116);
            this.labelUTCDate.Name = "labelUTCDate";
            this.labelUTCDate.Size = new System.Drawing.Size(10, 13);
            this.labelUTCDate.TabIndex = 24;
            this.labelUTCDate.Text = "-";
            this.labelUTCDate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelUTCTime
            // 
            this.labelUTCTime.AutoSize = true;
            this.labelUTCTime.Location = new System.Drawing.Point(134, 182);
            this.labelUTCTime.Name = "labelUTCTime";
            this.labelUTCTime.Size = new System.Drawing.Size(10, 13);
            this.labelUTCTime.TabIndex = 25;
            this.labelUTCTime.Text = "-";
            this.labelUTCTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TODDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 245);
            this.Controls.Add(this.labelUTCTime);
            this.Controls.Add(this.labelUTCDate);
            this.Controls.Add(this.labelUTCOffsetMin);
            this.Controls.Add(this.labelUTCOffsetHour);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ngGroup4);
            this.Controls.Add(this.ngGroup3);
            this.Controls.Add(this.ngGroup1);
            this.Controls.Add(this.ngGroup2);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TODDetails";
            this.Text = "TOD Messages from GPS Receiver";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
