using System.Drawing;
using System.Windows.Forms;

namespace CYMETRA
{
    /// <summary>
    /// A daylight-saving change day: a week day, a comparer ("&lt;=" or "&gt;=") and a day of the
    /// month, e.g. the first Sunday on or after the 8th. Day gives it as text, e.g. "Sunday&gt;=8".
    /// </summary>
    public class DstDayControl : UserControl
    {
        private ComboBox weekDay;
        private ComboBox comparer;
        private ComboBox monthDay;

        public DstDayControl()
        {
            weekDay = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(0, 0), Size = new Size(80, 21) };
            comparer = new ComboBox { Location = new Point(82, 0), Size = new Size(40, 21) };
            comparer.Items.AddRange(new object[] { "<=", ">=" });
            monthDay = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(124, 0), Size = new Size(42, 21) };
            Controls.Add(weekDay);
            Controls.Add(comparer);
            Controls.Add(monthDay);
            Size = new Size(168, 22);
        }

        public ComboBox WeekDay { get { return weekDay; } }

        public ComboBox Comparer { get { return comparer; } }

        public ComboBox MonthDay { get { return monthDay; } }

        public string Day
        {
            get { return weekDay.Text + comparer.Text + monthDay.Text; }
        }
    }
}
