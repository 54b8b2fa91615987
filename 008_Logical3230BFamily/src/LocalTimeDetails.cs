/*
 * Dialog that shows a device's local time and lets the user send a new one through the
 * ICesium5585Mib object passed in. Loading the form or pressing Refresh reads the time into a date
 * picker and a time picker, and a one-second timer keeps both moving. OK closes the dialog only
 * when sending succeeds or nothing was edited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3230BFamily
{
    public class LocalTimeDetails : AdvForm
    {
        private ICesium5585Mib mib;
        /// <summary>
        /// Set when the user enters, clicks or validates the date or time picker. While it is set, the
        /// timer stops advancing the pickers and ApplyChange sends the value. A successful refresh
        /// or send clears it.
        /// </summary>
        private bool IsChanged;

        private IContainer components;
        private DateTimePicker dateTimePickerDate;
        private DateTimePicker dateTimePickerTime;
        private NGGroup ngGroup2;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonApply;
        private Button buttonRefresh;
        private Timer timer;

        /// <summary>
        /// InitializeComponent runs first so the controls exist before the form is passed to
        /// ApplySelmevoControlFormat.
        /// </summary>
        public LocalTimeDetails(ICesium5585Mib mib)
        {
            InitializeComponent();

            this.mib = mib;

            AdvForm.ApplySelmevoControlFormat(this);
        }


        private void OnLoad(object sender, EventArgs e)
        {
            IsChanged = false;
            OnRefresh(sender, e);
        }

        private void OnOK(object sender, EventArgs e)
        {
            if (ApplyChange())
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
        /// Returns true without contacting the device when nothing was edited, so OK on an
        /// untouched dialog just closes it.
        /// </summary>
        private bool ApplyChange()
        {
            if (!IsChanged)
                return true;

            // The date comes from the date picker and the hour, minute and second from the time
            // picker; milliseconds are dropped, so 14:05:09.700 is sent as 14:05:09.
            DateTime dt = new DateTime(dateTimePickerDate.Value.Year, 
                                       dateTimePickerDate.Value.Month, 
                                       dateTimePickerDate.Value.Day,
                                       dateTimePickerTime.Value.Hour,
                                       dateTimePickerTime.Value.Minute,
                                       dateTimePickerTime.Value.Second);
            
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.SendLocalTime(dt);
            if (result.HasError()==false)
            {
                IsChanged = false;
                Cursor.Current = Cursors.Default;
                return true;
            }

            Cursor.Current = Cursors.Default;
            // On failure IsChanged stays set, so the pickers keep the user's value and a later
            // Apply retries it.
            ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.RetrieveLocalTime();
            if (result.HasError()==false)
            {
                // Both pickers take the full device time, and each shows only its own part.
                dateTimePickerDate.Value = mib.Time;
                dateTimePickerTime.Value = mib.Time;

                IsChanged = false;
                Cursor.Current = Cursors.Default;
                return;
            }

            Cursor.Current = Cursors.Default;
            ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Runs every 1000 ms. Both pickers are advanced so that a tick from 23:59:59 also moves
        /// the date picker to the next day.
        /// </summary>
        private void OnTimer(object sender, EventArgs e)
        {
            if (IsChanged == false)
            {
                TimeSpan ts = new TimeSpan(0, 0, 1);
                dateTimePickerTime.Value += ts;
                dateTimePickerDate.Value += ts;
            }
        }

        private void OnEnter(object sender, EventArgs e)
        {
            IsChanged = true;
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            IsChanged = true;
        }

        private void OnValidated(object sender, EventArgs e)
        {
            IsChanged = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.dateTimePickerDate = new DateTimePicker();
            this.dateTimePickerTime = new DateTimePicker();
            this.ngGroup2 = new NGGroup();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.buttonApply = new Button();
            this.buttonRefresh = new Button();
            this.timer = new Timer(this.components);
            this.SuspendLayout();
            // 
            // dateTimePickerDate
            // 
            this.dateTimePickerDate.Location = new Point(72, 49);
            this.dateTimePickerDate.Name = "dateTimePickerDate";
            this.dateTimePickerDate.Size = new Size(200, 20);
            this.dateTimePickerDate.TabIndex = 0;
            this.dateTimePickerDate.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.dateTimePickerDate.Validated += new EventHandler(this.OnValidated);
            this.dateTimePickerDate.Enter += new EventHandler(this.OnEnter);
            // 
            // dateTimePickerTime
            // 
            this.dateTimePickerTime.Format = DateTimePickerFormat.Time;
            this.dateTimePickerTime.Location = new Point(173, 75);
            this.dateTimePickerTime.Name = "dateTimePickerTime";
            this.dateTimePickerTime.ShowUpDown = true;
            this.dateTimePickerTime.Size = new Size(99, 20);
            this.dateTimePickerTime.TabIndex = 1;
            this.dateTimePickerTime.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.dateTimePickerTime.Validated += new EventHandler(this.OnValidated);
            this.dateTimePickerTime.Enter += new EventHandler(this.OnEnter);
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new Size(318, 106);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CtrlState.Normal;
            this.ngGroup2.TabIndex = 33;
            this.ngGroup2.Text = "Local Time";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(12, 124);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 34;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.OnOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(93, 124);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 35;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.OnCancel);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new Point(174, 124);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new Size(75, 23);
            this.buttonApply.TabIndex = 36;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new EventHandler(this.OnApply);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new Point(255, 124);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new Size(75, 23);
            this.buttonRefresh.TabIndex = 37;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.OnRefresh);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            this.timer.Tick += new EventHandler(this.OnTimer);
            // 
            // LocalTimeDetails
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(345, 160);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.dateTimePickerTime);
            this.Controls.Add(this.dateTimePickerDate);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "LocalTimeDetails";
            this.Text = "Local Time";
            this.Load += new EventHandler(this.OnLoad);
            this.ResumeLayout(false);
        }
    }
}
