/*
 * Keeps one debug log window for the whole program and hands it out through Instance, which
 * creates it under a lock on first use and again whenever the previous window has been disposed.
 * AddLog formats a timestamped message followed by the caller's stack trace and passes it to
 * AddEntry, which appends it to a read-only, unwrapped text box. AddEntry and ClearLog re-post
 * themselves to the window's thread with BeginInvoke when called from another thread, so worker
 * threads return without waiting.
 */
using System;
using System.Windows.Forms;

namespace ClockSettings
{
    /// <summary>
    /// The debug log window of the clock settings: one instance, filled by the parameter pages and
    /// the editor, shown from the editor's "Debug log" menu. Closing it only hides it.
    /// </summary>
    public class frmDebugLog : Form
    {
        private static frmDebugLog mInstance;
        private static readonly object padLock = new object();

        private TextBox textBoxLog;
        private Button buttonClear;

        public static frmDebugLog Instance
        {
            get
            {
                lock (padLock)
                {
                    // IsDisposed lets a later caller get a fresh window rather than a dead one.
                    if (mInstance == null || mInstance.IsDisposed)
                    {
                        mInstance = new frmDebugLog();
                    }
                    return mInstance;
                }
            }
        }

        private frmDebugLog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textBoxLog = new TextBox();
            this.buttonClear = new Button();
            this.SuspendLayout();
            //
            // textBoxLog
            //
            this.textBoxLog.Dock = DockStyle.Fill;
            this.textBoxLog.Multiline = true;
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = ScrollBars.Both;
            this.textBoxLog.WordWrap = false;
            this.textBoxLog.Name = "textBoxLog";
            //
            // buttonClear
            //
            this.buttonClear.Dock = DockStyle.Bottom;
            this.buttonClear.Text = "Clear";
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Click += new EventHandler(this.buttonClear_Click);
            //
            // frmDebugLog
            //
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.buttonClear);
            this.Name = "frmDebugLog";
            this.Text = "Debug Log";
            this.FormClosing += new FormClosingEventHandler(this.frmDebugLog_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One line: time, message, and the stack trace of the caller on the following lines.
        /// </summary>
        public void AddLog(DateTime time, string message, string stackTrace)
        {
            // The message ends the first line and the stack trace starts on the next; AddEntry
            // adds the closing newline.
            AddEntry(string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}{3}", time, message, Environment.NewLine, stackTrace));
        }

        public void AddEntry(string entry)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { AddEntry(entry); }));
                return;
            }
            textBoxLog.AppendText(entry + Environment.NewLine);
        }

        public void ClearLog()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(ClearLog));
                return;
            }
            textBoxLog.Clear();
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            ClearLog();
        }

        private void frmDebugLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is turned into hiding, so Application.Exit or a Windows
            // shutdown can still end the program.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
