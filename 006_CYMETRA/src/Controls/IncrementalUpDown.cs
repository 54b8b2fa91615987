/*
 * A NumericUpDown whose arrow buttons snap to multiples of Increment rather than adding it, and
 * which clamps every new value into the Minimum to Maximum range.
 */
using System;
using System.Windows.Forms;

namespace CYMETRA.Controls
{
    public class IncrementalUpDown : NumericUpDown
    {
        private System.ComponentModel.IContainer components = null;

        public IncrementalUpDown()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Moves to the next multiple of Increment, capped at Maximum: with Increment 10, 23
        /// becomes 23 + (10 - 3) = 30, and 30 becomes 40.
        /// </summary>
        public override void UpButton()
        {
            this.Value = Math.Min(this.Value + (Increment - this.Value % Increment), this.Maximum);
        }

        /// <summary>
        /// Moves to the previous multiple of Increment, floored at Minimum: with Increment 10, 23
        /// becomes 20, and 30 becomes 20.
        /// </summary>
        public override void DownButton()
        {
            this.Value = Math.Max(this.Value - (this.Value % Increment == 0 ? Increment : this.Value % Increment), this.Minimum);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            this.Value = Math.Max(Math.Min(this.Value, this.Maximum), this.Minimum);
        }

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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
