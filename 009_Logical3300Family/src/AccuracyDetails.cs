/*
 * Edits the accuracy value and the altitude compensation. ReadDevice retrieves accuracy and then
 * altitude, ShowModel copies Model33xx.Accuracy into two numeric boxes, and WriteDevice sends
 * accuracy and then altitude. In both pairs the first error is returned at once, so the second
 * call runs only when the first succeeded.
 */
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// The accuracy setting and the altitude compensation.
    /// </summary>
    public class AccuracyDetails : DetailsDialog
    {
        private NumericUpDown numericAccuracy;
        private NumericUpDown numericAltitude;

        public AccuracyDetails(string windowText, ITorvalix33xxMib mib, string elementName)
            : base(windowText, mib, elementName, 350, 80)
        {
            AddLabel(this, "Accuracy", 12, 15);
            numericAccuracy = new NumericUpDown { Minimum = 0, Maximum = 1000000, Location = new Point(150, 15), Size = new Size(120, 20) };
            AddLabel(this, "Altitude [m]", 12, 45);
            numericAltitude = new NumericUpDown { Minimum = -1000, Maximum = 100000, DecimalPlaces = 1, Location = new Point(150, 45), Size = new Size(120, 20) };
            Controls.Add(numericAccuracy);
            Controls.Add(numericAltitude);
        }

        protected override CmdResult ReadDevice()
        {
            CmdResult res = mib.RetrieveAccuracy();
            if (res.HasError())
                return res;
            return mib.RetrieveAltitude();
        }

        protected override void ShowModel()
        {
            Model33xx model = mib.Model as Model33xx;
            // NumericUpDown.Value throws when given a value outside Minimum..Maximum, so both
            // values are clamped first; for example, a stored altitude of 150000 shows as 100000.0
            // and -2000 shows as -1000.0.
            numericAccuracy.Value = System.Math.Max(numericAccuracy.Minimum, System.Math.Min(numericAccuracy.Maximum, model.Accuracy.Current));
            numericAltitude.Value = System.Math.Max(numericAltitude.Minimum, System.Math.Min(numericAltitude.Maximum, (decimal)model.Accuracy.Altitude));
        }

        protected override CmdResult WriteDevice()
        {
            CmdResult res = mib.SendAccuracy((int)numericAccuracy.Value);
            if (res.HasError())
                return res;
            // The box holds the altitude as a decimal with one decimal place, converted to float
            // for the device.
            return mib.SendAltitude((float)numericAltitude.Value);
        }
    }
}
