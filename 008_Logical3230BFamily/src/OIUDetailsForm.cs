/*
 * Provides a details dialog for one output card. It hosts a squelch control and, optionally, one
 * card-specific control that a derived constructor adds through AddCardControl, which also stores
 * the card's apply and refresh delegates. OK and Apply apply the squelch control, then the card.
 * Refresh, which also runs on Load, reads both back. The frequency form adds nothing, the E1 and
 * T1 forms add their own controls, and the CC form builds four phase fields. Derived constructors
 * run before Load, so the card is included in the first refresh.
 */
using System;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3230BFamily
{
    /// <summary>
    /// Details window of one OIU card of the 5585: hosts the existing OIUSquelchControl and, below
    /// it, the card type's own control. OK/Apply apply every control, Refresh reads them all.
    /// OIUCCDetailsForm, OIUE1DetailsForm, OIUT1DetailsForm and OIUMHzDetailsForm derive from it.
    /// </summary>
    public class OIUDetailsForm : AdvForm
    {
        /// <summary>
        /// Kept protected so derived forms can send their own card commands.
        /// </summary>
        protected ICesium5585Mib mib;
        /// <summary>
        /// Output index passed to every card command and to the controls' Init.
        /// </summary>
        protected int output;
        /// <summary>
        /// Null until AddCardControl runs. Only the delegates from the last call are kept.
        /// </summary>
        private Func<bool> applyCard;
        private Func<bool> refreshCard;
        private System.ComponentModel.IContainer components;
        private OIUSquelchControl squelchControl;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;

        public OIUDetailsForm(string windowText, int output, ICesium5585Mib mib)
        {
            InitializeComponent();

            this.Text = windowText;
            this.output = output;
            this.mib = mib;
            // The control is initialised here so that the refresh on Load has a target.
            squelchControl.Init(mib, output);

            ApplySelmevoControlFormat(this);
        }

        /// <summary>
        /// Places the card type's control below the squelch control.
        /// </summary>
        protected void AddCardControl(Control control, Func<bool> apply, Func<bool> refresh)
        {
            // The card control takes its height plus a 6 px gap. For example, the 60 px CC group
            // adds 66 px: the buttons move from 282 to 348 and the client height grows from 314 to
            // 380.
            int height = control.Height + 6;
            control.Location = new System.Drawing.Point(6, squelchControl.Bottom + 6);
            Controls.Add(control);
            buttonRefresh.Top += height;
            buttonApply.Top += height;
            buttonCancel.Top += height;
            buttonOK.Top += height;
            ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + height);
            applyCard = apply;
            refreshCard = refresh;
        }

        #region Events
        private void OnLoad(object sender, EventArgs e)
        {
            OnRefresh(sender, e);
        }

        private void OnOK(object sender, EventArgs e)
        {
            // The window stays open when any part failed, so the user sees the error and can
            // correct the values.
            if (ApplyChange())
            {
                Close();
            }
        }

        private void OnCancel(object sender, EventArgs e)
        {
            Close();
        }

        private void OnApply(object sender, EventArgs e)
        {
            ApplyChange();
        }

        private bool ApplyChange()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The card is applied even when the squelch apply failed. Either failure makes the
            // result false.
            bool result = squelchControl.ApplyControl();
            if (applyCard != null && !applyCard())
                result = false;
            Cursor.Current = Cursors.Default;
            return result;
        }

        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Refresh results are ignored here; each control reports its own errors.
            squelchControl.RefreshControl();
            if (refreshCard != null)
                refreshCard();
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.squelchControl = new OIUSquelchControl();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // squelchControl
            // 
            this.squelchControl.Location = new System.Drawing.Point(6, 6);
            this.squelchControl.Name = "squelchControl";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(335, 282);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(228, 282);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(121, 282);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(14, 282);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // OIUDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 314);
            this.Controls.Add(this.squelchControl);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "OIUDetailsForm";
            this.Text = "OIU Details";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
        }
        #endregion
    }

    /// <summary>
    /// OIU with a frequency output (1, 1.544, 2.048, 5 or 10 MHz): squelch only.
    /// </summary>
    public class OIUMHzDetailsForm : OIUDetailsForm
    {
        /// <summary>
        /// No card control is added, so both delegates stay null and only the squelch is applied or
        /// refreshed.
        /// </summary>
        public OIUMHzDetailsForm(string windowText, int output, ICesium5585Mib mib)
            : base(windowText, output, mib)
        {
        }
    }

    /// <summary>
    /// OIU-E1: squelch and the E1 settings of OIUE1Control.
    /// </summary>
    public class OIUE1DetailsForm : OIUDetailsForm
    {
        public OIUE1DetailsForm(string windowText, int output, ICesium5585Mib mib)
            : base(windowText, output, mib)
        {
            OIUE1Control control = new OIUE1Control();
            control.Init(mib, output);
            // ApplyControl and RefreshControl are passed as method groups and must match
            // Func<bool>.
            AddCardControl(control, control.ApplyControl, control.RefreshControl);
        }
    }

    /// <summary>
    /// OIU-T1: squelch and the T1 settings of OIUT1Control.
    /// </summary>
    public class OIUT1DetailsForm : OIUDetailsForm
    {
        public OIUT1DetailsForm(string windowText, int output, ICesium5585Mib mib)
            : base(windowText, output, mib)
        {
            OIUT1Control control = new OIUT1Control();
            control.Init(mib, output);
            AddCardControl(control, control.ApplyControl, control.RefreshControl);
        }
    }

    /// <summary>
    /// OIU-CC (64 kHz): squelch and the four phase bytes of the card (RetrieveOIUCCPhase /
    /// SendOIUCCPhase).
    /// </summary>
    public class OIUCCDetailsForm : OIUDetailsForm
    {
        /// <summary>
        /// Four fields, one per phase byte, each limited to 0 to 255.
        /// </summary>
        private NumericUpDown[] numericPhase;

        public OIUCCDetailsForm(string windowText, int output, ICesium5585Mib mib)
            : base(windowText, output, mib)
        {
            NGGroup group = new NGGroup();
            group.Highlight = false;
            group.Small = false;
            group.State = CtrlState.Connected;
            group.Size = new System.Drawing.Size(398, 60);
            group.Text = "Phase";
            numericPhase = new NumericUpDown[4];
            for (int i = 0; i < 4; i++)
            {
                numericPhase[i] = new NumericUpDown();
                numericPhase[i].Minimum = 0;
                numericPhase[i].Maximum = 255;
                numericPhase[i].Size = new System.Drawing.Size(60, 20);
                // The fields are spaced 90 px apart, at x = 20, 110, 200 and 290.
                numericPhase[i].Location = new System.Drawing.Point(20 + i * 90, 28);
                group.Controls.Add(numericPhase[i]);
            }
            AddCardControl(group, ApplyPhase, RefreshPhase);
        }

        private bool ApplyPhase()
        {
            int[] phase = new int[4];
            for (int i = 0; i < 4; i++)
                phase[i] = (int)numericPhase[i].Value;
            // The values are sent in field order, as one array of four.
            CmdResult result = mib.SendOIUCCPhase(output, phase);
            if (result.HasError())
            {
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning false keeps the form open after OK.
                return false;
            }
            return true;
        }

        private bool RefreshPhase()
        {
            CmdResult result = mib.RetrieveOIUCCPhase(output);
            // The fields are filled from the model even if the retrieve failed, so they show its
            // last known values.
            int[] phase = mib.GetOIU(output).Phase;
            for (int i = 0; i < 4 && i < phase.Length; i++)
                numericPhase[i].Value = Math.Max(0, Math.Min(255, phase[i]));
            if (result.HasError())
            {
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }
}
