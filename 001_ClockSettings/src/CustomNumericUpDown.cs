/*
 * Numeric up-down whose arrows snap to multiples of Increment within Minimum and Maximum, and
 * which clamps Value to that range after each change. For example, with Increment 5, Up from 7
 * gives 10 and Down from 7 gives 5.
 */
using System;
using System.Windows.Forms;

namespace ClockSettings
{
  public partial class CustomNumericUpDown : NumericUpDown
  {
    public CustomNumericUpDown()
      : base()
    {
      InitializeComponent();
    }
    public override void UpButton()
    {

      Value = Math.Min(this.Value + (this.Increment - this.Value % this.Increment), this.Maximum);

    }

    public override void DownButton()
    {
      this.Value = Math.Max(this.Value - ((this.Value % this.Increment) == 0 ? this.Increment : (this.Value % this.Increment)), this.Minimum);
    }

    protected override void OnValueChanged(EventArgs e)
    {
      base.OnValueChanged(e);

      Value = Math.Max(Math.Min(Value, Maximum), Minimum);
    }
  }
}
