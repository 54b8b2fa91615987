using System.Drawing;
using System.Windows.Forms;

namespace CYMETRA
{
    /// <summary>
    /// An offset in hours and minutes: two up-down boxes with a ':' between them.
    /// </summary>
    public class UtcOffsetControl : UserControl
    {
        private NumericUpDown hours;
        private Label separator;
        private NumericUpDown minutes;

        public UtcOffsetControl()
        {
            hours = new NumericUpDown { Minimum = -23, Maximum = 23, Location = new Point(0, 0), Size = new Size(42, 20) };
            separator = new Label { Text = ":", Location = new Point(43, 3), Size = new Size(10, 14), TextAlign = ContentAlignment.MiddleCenter };
            minutes = new NumericUpDown { Minimum = 0, Maximum = 59, Location = new Point(55, 0), Size = new Size(42, 20) };
            Controls.Add(hours);
            Controls.Add(separator);
            Controls.Add(minutes);
            Size = new Size(100, 20);
        }

        public NumericUpDown Hours { get { return hours; } }

        public NumericUpDown Minutes { get { return minutes; } }

        public Label Separator { get { return separator; } }
    }
}
