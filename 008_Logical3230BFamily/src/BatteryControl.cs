/*
 * Draws an 80×26 battery icon whose fill shows charge, worked out from the voltage and current the
 * owner sets through properties. The Paint handler picks one of three drawings from State: a gray
 * outline when no battery is present, a charging gauge, or a plain level gauge for every other
 * state. Both gauges turn a reading into a bar width inside a body outline that runs from x=5 to
 * x=70, then colour it red, orange or green by that width. If ControlVoltageAvailable is false,
 * both gauges draw a full green bar. The setters only store values and do not invalidate the
 * control, so new readings appear on the next repaint.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Logical3230BFamily
{
    public class BatteryControl : UserControl
    {
        /// <summary>
        /// These pens and brushes are static, so every instance shares the same drawing objects.
        /// </summary>
        private static Pen grayPen = new Pen(Color.Gray, 2.0f);
        private static Pen blackPen = new Pen(Color.Black, 2.0f);
        private static SolidBrush greenBrush = new SolidBrush(Color.YellowGreen);
        private static SolidBrush redBrush = new SolidBrush(Color.Red);
        private static SolidBrush orangeBrush = new SolidBrush(Color.Orange);
        private eBatteryState battState;
        private ePowerSource powerSource;
        /// <summary>
        /// 1 selects the voltage-based charging scale and 0 the current-based one. Only the IBatt
        /// setter changes it, and it stays 1 until IBatt is first set.
        /// </summary>
        private int chargeCurrentMode;
        private double vBatt;
        private double iBatt;
        private bool bControlVoltageAvailable;
        /// <summary>
        /// Below 2, the charging gauge uses the scale with offset 10.0. From 2 upward it uses the
        /// one with offset 12.85.
        /// </summary>
        private int iLayoutVersion;
        private System.ComponentModel.IContainer components;

        public BatteryControl()
        {
            InitializeComponent();

            battState = eBatteryState.NoBatt;
            powerSource = ePowerSource.Dc;
            vBatt = 0.0;
            iBatt = 0.0;
            bControlVoltageAvailable = false;
            iLayoutVersion = 1;
            chargeCurrentMode = 1;

            this.BackColor = Color.FromArgb(180, 197, 207);
        }
        public int LayoutVersion
        {
            get { return iLayoutVersion; }
            set { iLayoutVersion = value; }
        }
        public bool ControlVoltageAvailable
        {
            get { return bControlVoltageAvailable; }
            set { bControlVoltageAvailable = value; }
        }
        public eBatteryState State
        {
            get { return battState; }
            set { battState = value; }
        }
        public ePowerSource PowerSource
        {
            get { return powerSource; }
            set { powerSource = value; }
        }
        public double VBatt
        {
            get { return vBatt; }
            set { vBatt = value; }
        }
        public double IBatt
        {
            get { return iBatt; }
            set
            {
                iBatt = value;

                // Exactly 1.3 or less selects mode 0, the current-based rapid scale.
                if (iBatt > 1.3)
                    chargeCurrentMode = 1;
                else
                    chargeCurrentMode = 0;
            }
        }
        private void OnPaint(object sender, PaintEventArgs e)
        {
            switch (battState)
            {
                case eBatteryState.NoBatt:
                    DrawNoBatt(e.Graphics);
                    break;

                case eBatteryState.Charging:
                    DrawCharging(e.Graphics);
                    break;

                default:
                    DrawBattState(e.Graphics);
                    break;
            }
        }
        /// <summary>
        /// Draws the outline only, with no fill. The other two drawings repeat these body and
        /// terminal coordinates in black.
        /// </summary>
        private void DrawNoBatt(Graphics dc)
        {
            dc.DrawLine(grayPen, 5, 5, 70, 5);
            dc.DrawLine(grayPen, 5, 21, 70, 21);
            dc.DrawLine(grayPen, 5, 5, 5, 21);
            dc.DrawLine(grayPen, 70, 5, 70, 21);
            dc.DrawLine(grayPen, 70, 7, 75, 7);
            dc.DrawLine(grayPen, 70, 19, 75, 19);
            dc.DrawLine(grayPen, 75, 7, 75, 19);
        }
        private void DrawCharging(Graphics dc)
        {
            // Holds a bar width in pixels, not a percentage.
            int percent = 0;
            SolidBrush brush;

            // Normal Mode
            if (chargeCurrentMode != 0)
            {
                if (iLayoutVersion < 2)
                {
                    double vm = vBatt - 10.0;

                    if (vm < 0.0)
                        vm = 0.0;
                    // Example: with vBatt 12.225, (12.225−10.0)/4.45 = 0.5, and 47×0.5 = 23.5
                    // truncates to 23, which draws red.
                    percent = (int)(47.0 * (vm / 4.45));
                }
                else
                {
                    double vm = vBatt - 12.85;

                    if (vm < 0.0)
                        vm = 0.0;
                    // Example: with vBatt 13.65, 0.8/1.6 = 0.5, which gives 23.
                    percent = (int)(47.0 * (vm / 1.6));
                }

                if (percent < 0)
                    percent = 0;
                // The clamp to 0..47 means normal mode never reaches the green range at 48 and
                // above.
                if (percent > 47)
                    percent = 47;
            }

            // Rapid Mode
            else
            {
                // Lower current gives a longer bar: iBatt 1.3 gives 48 and 0.1 gives 65. With 0.7,
                // 48 + 0.6/1.2×17 = 56.5 truncates to 56. The clamp keeps rapid mode always green.
                percent = (int)(48.0 + (1.3 - iBatt) / (1.3 - 0.1) * (65.0 - 48.0));

                if (percent < 48)
                    percent = 48;
                if (percent > 65)
                    percent = 65;
            }

            if (percent < 30)
                brush = redBrush;
            else if (percent < 48)
                brush = orangeBrush;
            else
                brush = greenBrush;

            if (!bControlVoltageAvailable)
            {
                brush = greenBrush;
                percent = 65;
            }

            // The fill starts at the body's corner (5,5), so the maximum width of 65 ends exactly
            // at x=70. The outline is drawn afterwards so it sits on top of the fill.
            dc.FillRectangle(brush, 5, 5, percent, 16);
            dc.DrawLine(blackPen, 5, 5, 70, 5);
            dc.DrawLine(blackPen, 5, 21, 70, 21);
            dc.DrawLine(blackPen, 5, 5, 5, 21);
            dc.DrawLine(blackPen, 70, 5, 70, 21);
            dc.DrawLine(blackPen, 70, 7, 75, 7);
            dc.DrawLine(blackPen, 70, 19, 75, 19);
            dc.DrawLine(blackPen, 75, 7, 75, 19);
        }
        private void DrawBattState(Graphics dc)
        {
            int width = 5;                    // 5~65

            if (powerSource == ePowerSource.Dc)
            {
                // Spec 1.21.1
                if (vBatt < 12.736)
                    width = (int)((vBatt - 11.463) * (22.0 - 8.0) / 0.81);
                else if (vBatt < 13.199)
                    width = (int)(22.0 + (vBatt - 12.736) * 43.0 / 0.553);
                else
                    width = (int)(58.0 + (vBatt - 13.199) * (65.0 - 58.0) / 0.667);
            }
            else
            {
                // Three bands, each capped at its top, produce an amount from 0 to 100, which is
                // then scaled to 65 pixels. Example: vBatt 12.45 gives a fraction of 0.5 and an
                // amount of 83, and 83/100×65 = 53.95 truncates to 53, which draws green.
                double amount;  // 0 ~ 100

                if (vBatt >= 12.3)
                {
                    double percent = (vBatt - 12.3) / 0.3;
                    if (percent > 1.0) percent = 1.0;
                    amount = 66.0 + 34.0 * percent;
                }
                else if (vBatt >= 11.7)
                {
                    double percent = (vBatt - 11.7) / 0.6;
                    if (percent > 1.0) percent = 1.0;
                    amount = 33.0 + 33.0 * percent;
                }
                else
                {
                    // Below 9.0 the fraction goes negative; the clamp below then raises the width
                    // to 5.
                    double percent = (vBatt - 9.0) / 2.7;
                    if (percent > 1.0) percent = 1.0;
                    amount = 33.0 * percent;
                }

                width = (int)(amount / 100.0 * 65.0);
            }

            if (width < 5)
                width = 5;
            if (width > 65)
                width = 65;

            SolidBrush brush;
            // These colour thresholds are 22 and 44, unlike the charging gauge's 30 and 48.
            if (width < 22)
                brush = redBrush;
            else if (width < 44)
                brush = orangeBrush;
            else
                brush = greenBrush;

            if (!bControlVoltageAvailable)
            {
                brush = greenBrush;
                width = 65;
            }
            dc.FillRectangle(brush, 5, 5, width, 16);
            dc.DrawLine(blackPen, 5, 5, 70, 5);
            dc.DrawLine(blackPen, 5, 21, 70, 21);
            dc.DrawLine(blackPen, 5, 5, 5, 21);
            dc.DrawLine(blackPen, 70, 5, 70, 21);
            dc.DrawLine(blackPen, 70, 7, 75, 7);
            dc.DrawLine(blackPen, 70, 19, 75, 19);
            dc.DrawLine(blackPen, 75, 7, 75, 19);
        }

        #region Component Designer generated code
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
            this.SuspendLayout();
            // 
            // BatteryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BatteryControl";
            this.Size = new System.Drawing.Size(80, 26);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
