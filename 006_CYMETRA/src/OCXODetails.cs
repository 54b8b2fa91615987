/*
 * Dialog that shows the OCXO's actual mode and real Tau and lets the user edit the requested mode
 * and Tau. The isChanged flag links the parts. Choosing a mode or typing in Tau sets it. While it
 * is set, UpdateWindow leaves the two editable fields alone. ApplyChange clears it after a
 * successful send, and OnRefresh clears it before re-reading. Loading the form triggers a refresh,
 * so the fields start from the device's configuration.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace CYMETRA
{
    /// <summary>
    /// The OCXO: the operating mode the user asks for (automatic or holdover) and the one it is in,
    /// the user time constant (Tau) and the one in use.
    /// </summary>
    public class OCXODetails : AdvForm
    {
        private ICommonMib mib;
        private ComboBox comboMode;
        private TextBox textMode;
        private TextBox textTau;
        private TextBox textRealTau;
        /// <summary>
        /// True while the user has unsent edits in the mode box or the Tau box.
        /// </summary>
        private bool isChanged;

        public OCXODetails(ICommonMib mib)
        {
            this.mib = mib;
            Text = "OCXO";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            ClientSize = new Size(342, 170);

            Controls.Add(new Label { Text = "Operating Mode", Location = new Point(12, 17), AutoSize = true });
            comboMode = new ComboBox { Location = new Point(170, 14), Width = 100, DropDownStyle = ComboBoxStyle.DropDownList };
            comboMode.Items.AddRange(new object[] { "Automatic", "Holdover" });
            comboMode.SelectionChangeCommitted += delegate { isChanged = true; };
            Controls.Add(comboMode);
            Controls.Add(new Label { Text = "Actual Mode", Location = new Point(12, 47), AutoSize = true });
            textMode = new TextBox { Location = new Point(170, 44), Width = 100, ReadOnly = true, Text = "-" };
            Controls.Add(textMode);
            Controls.Add(new Label { Text = "Tau", Location = new Point(12, 77), AutoSize = true });
            textTau = new TextBox { Location = new Point(170, 74), Width = 100 };
            textTau.KeyDown += delegate { isChanged = true; };
            Controls.Add(textTau);
            Controls.Add(new Label { Text = "[s]", Location = new Point(276, 77), AutoSize = true });
            Controls.Add(new Label { Text = "Real Tau", Location = new Point(12, 107), AutoSize = true });
            textRealTau = new TextBox { Location = new Point(170, 104), Width = 100, ReadOnly = true };
            Controls.Add(textRealTau);
            Controls.Add(new Label { Text = "[s]", Location = new Point(276, 107), AutoSize = true });
            // OK closes only when ApplyChange succeeds, and Apply does the same work but keeps the
            // dialog open.
            AddButton("OK", 12, delegate { if (ApplyChange()) Close(); });
            AddButton("Cancel", 93, delegate { Close(); });
            AddButton("Apply", 174, delegate { ApplyChange(); });
            AddButton("Refresh", 255, delegate { OnRefresh(); });

            Load += delegate { OnRefresh(); };
            ApplySelmevoControlFormat(this);
        }

        /// <summary>
        /// Shows the model's OCXO values; the fields being edited keep the user's entry.
        /// </summary>
        public void UpdateWindow()
        {
            IOcxInfos ocx = mib.Model.OCX;
            textMode.Text = ModeText(ocx.OperatingMode);
            textRealTau.Text = ocx.TauReal.ToString(CultureInfo.InvariantCulture);
            // Returns here so a refresh of read-only values does not overwrite what the user is
            // editing.
            if (isChanged)
                return;
            // A user mode other than these two leaves the combo box on its previous selection.
            if (ocx.OperatingModeUser == eOperatingMode.Automatic)
                comboMode.SelectedIndex = 0;
            else if (ocx.OperatingModeUser == eOperatingMode.Holdover)
                comboMode.SelectedIndex = 1;
            textTau.Text = ocx.TauUser.ToString(CultureInfo.InvariantCulture);
        }

        private void AddButton(string text, int x, EventHandler click)
        {
            // All buttons share row 138 with width 75, and the x steps of 81 (12, 93, 174, 255)
            // leave 6-pixel gaps.
            Button button = new Button { Text = text, Location = new Point(x, 138), Size = new Size(75, 23) };
            button.Click += click;
            Controls.Add(button);
        }

        /// <summary>
        /// Sends the mode and Tau the user changed; true when nothing was changed or all was sent.
        /// </summary>
        private bool ApplyChange()
        {
            // Nothing edited means nothing to send, and this counts as success.
            if (!isChanged)
                return true;

            int tau;
            // Tau is checked before any command, so an invalid Tau sends neither mode nor Tau.
            if (!MibConvert.ConvertToInt(textTau.Text, out tau))
            {
                ShowMessageBox("Invalid Tau", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            Cursor.Current = Cursors.WaitCursor;
            CmdResult res = null;
            // With no selection (index -1) no mode is sent and res stays null.
            if (comboMode.SelectedIndex == 0)
                res = mib.SendMode(eOperatingMode.Automatic);
            else if (comboMode.SelectedIndex == 1)
                res = mib.SendMode(eOperatingMode.Holdover);
            // Tau goes out only when no mode was sent or the mode was accepted; a rejected mode
            // skips Tau and its error is shown.
            if (res == null || !res.HasError())
                res = mib.SendTau(tau);
            Cursor.Current = Cursors.Default;
            if (res.HasError())
            {
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // The flag is cleared only after success, so after a failure the user's entry survives
            // later window updates.
            isChanged = false;
            return true;
        }

        private void OnRefresh()
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult res = mib.RetrieveConfiguration();
            Cursor.Current = Cursors.Default;
            if (res.HasError())
            {
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // A refresh discards unsent edits so that UpdateWindow shows the device's values in
            // every field.
            isChanged = false;
            UpdateWindow();
        }

        private static string ModeText(eOperatingMode mode)
        {
            switch (mode)
            {
                case eOperatingMode.Init: return "Initialization";
                case eOperatingMode.WarmUp: return "Warm Up";
                case eOperatingMode.Fast: return "Tracked Fast";
                case eOperatingMode.Tracked: return "Tracked";
                case eOperatingMode.Holdover: return "Holdover";
                case eOperatingMode.Squelched: return "Squelched";
                case eOperatingMode.Automatic: return "Automatic";
                case eOperatingMode.FreeRun: return "Free Run";
                // Any unlisted mode shows "-", the same text the field starts with.
                default: return "-";
            }
        }
    }
}
