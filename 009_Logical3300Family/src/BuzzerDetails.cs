/*
 * Shows and sets the buzzer mode through a drop-down list that offers only eBuzzer.OnBattery and
 * eBuzzer.Off. ReadDevice retrieves the setting, ShowModel selects the value from
 * Model33xx.GetBuzzer, and WriteDevice sends the selected value.
 */
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// The buzzer: sounds on battery, or off.
    /// </summary>
    public class BuzzerDetails : DetailsDialog
    {
        private ComboBox comboBuzzer;

        public BuzzerDetails(string windowText, ITorvalix33xxMib mib, string elementName)
            : base(windowText, mib, elementName, 350, 50)
        {
            AddLabel(this, "Buzzer", 12, 15);
            comboBuzzer = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(120, 15), Size = new Size(150, 21) };
            comboBuzzer.Items.AddRange(new object[] { eBuzzer.OnBattery, eBuzzer.Off });
            Controls.Add(comboBuzzer);
        }

        protected override CmdResult ReadDevice()
        {
            return mib.RetrieveBuzzer();
        }

        protected override void ShowModel()
        {
            Model33xx model = mib.Model as Model33xx;
            comboBuzzer.SelectedItem = model.GetBuzzer();
        }

        protected override CmdResult WriteDevice()
        {
            // With nothing selected, nothing is sent and null is returned instead of a CmdResult.
            if (comboBuzzer.SelectedItem == null)
                return null;
            return mib.SendBuzzer((eBuzzer)comboBuzzer.SelectedItem);
        }
    }
}
