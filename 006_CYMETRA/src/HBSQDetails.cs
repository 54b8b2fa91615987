/*
 * Edits the holdover before squelch time through the mib and shows what remains of it. Refresh
 * calls RetrieveHBSQ and then shows the model's stored values. While the form is open, the model's
 * HBSQ changed event also pushes new values to the form. OK and Apply both send the box's number
 * with SendHBSQ, and OK closes the form only when the send returns no error.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace CYMETRA
{
    /// <summary>
    /// Holdover before squelch: the time the outputs stay on in holdover before they are squelched
    /// (0 disables it), and what remains of it.
    /// </summary>
    public class HBSQDetails : AdvForm
    {
        private ICommonMib mib;
        private NumericUpDown numericHBSQ;
        private TextBox textBoxRemaining;
        /// <summary>
        /// The same delegate instance is added on Load and removed on FormClosing.
        /// </summary>
        private HBSQChangedEventHandler hbsqChanged;

        public HBSQDetails(ICommonMib mib)
        {
            this.mib = mib;
            Text = "Holdover Before Squelch";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            ClientSize = new Size(342, 110);

            Controls.Add(new Label { Text = "HBSQ (0 = disabled)", Location = new Point(12, 17), AutoSize = true });
            numericHBSQ = new NumericUpDown { Location = new Point(170, 14), Width = 80, Maximum = 100000 };
            Controls.Add(numericHBSQ);
            Controls.Add(new Label { Text = "Seconds", Location = new Point(256, 17), AutoSize = true });
            Controls.Add(new Label { Text = "Remaining", Location = new Point(12, 47), AutoSize = true });
            textBoxRemaining = new TextBox { Location = new Point(170, 44), Width = 80, ReadOnly = true, Text = "-" };
            Controls.Add(textBoxRemaining);
            AddButton("OK", 12, delegate { if (ApplyChange()) Close(); });
            AddButton("Cancel", 93, delegate { Close(); });
            AddButton("Apply", 174, delegate { ApplyChange(); });
            AddButton("Refresh", 255, delegate { OnRefresh(); });

            hbsqChanged = new HBSQChangedEventHandler(HBSQChanged);
            // Subscribing in Load means the handle already exists when an event arrives, so
            // HBSQChanged can call BeginInvoke.
            Load += delegate
            {
                mib.Model.OCX.AddHBSQChangedEventHandler(hbsqChanged);
                OnRefresh();
            };
            FormClosing += delegate { mib.Model.OCX.RemoveHBSQChangedEventHandler(hbsqChanged); };
            ApplySelmevoControlFormat(this);
        }

        private void AddButton(string text, int x, EventHandler click)
        {
            Button button = new Button { Text = text, Location = new Point(x, 78), Size = new Size(75, 23) };
            button.Click += click;
            Controls.Add(button);
        }

        private bool ApplyChange()
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult res = mib.SendHBSQ((int)numericHBSQ.Value);
            Cursor.Current = Cursors.Default;
            if (res.HasError())
            {
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        private void OnRefresh()
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult res = mib.RetrieveHBSQ();
            Cursor.Current = Cursors.Default;
            if (res.HasError())
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            else
                Show(mib.Model.OCX.HBSQ, mib.Model.OCX.RemainingHBSQ);
        }

        private void HBSQChanged(object sender, HbsqEventArgs e)
        {
            // Off the form's thread, the same handler is queued with the same arguments and runs
            // again on the form's thread.
            if (InvokeRequired)
                BeginInvoke(hbsqChanged, sender, e);
            else
                Show(e.Hbsq, e.RemainingHbsq);
        }

        private void Show(int hbsq, int remaining)
        {
            // Setting Value outside 0 to Maximum throws, so the value is clamped first: 150000
            // shows as 100000 and -5 as 0.
            numericHBSQ.Value = Math.Min(Math.Max(hbsq, 0), (int)numericHBSQ.Maximum);
            // An HBSQ of 0 means the feature is disabled, so the remaining time shows "-".
            textBoxRemaining.Text = hbsq == 0 ? "-" : remaining.ToString(CultureInfo.InvariantCulture);
        }
    }
}
