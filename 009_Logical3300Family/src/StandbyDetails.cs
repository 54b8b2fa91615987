/*
 * Shows and edits one on/off setting, standby on loss of power, with a single checkbox. ReadDevice
 * refreshes the shared model from the device. ShowModel copies the model value into the checkbox.
 * WriteDevice sends the checkbox state back to the device.
 */
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// The standby on loss of power mode, enabled or not.
    /// </summary>
    public class StandbyDetails : DetailsDialog
    {
        private CheckBox checkStandby;

        public StandbyDetails(string windowText, ITorvalix33xxMib mib, string elementName)
            : base(windowText, mib, elementName, 350, 50)
        {
            checkStandby = new CheckBox { Text = "Standby on loss of power", Location = new Point(12, 15), Size = new Size(250, 20) };
            Controls.Add(checkStandby);
        }

        protected override CmdResult ReadDevice()
        {
            return mib.RetrieveStandby();
        }

        protected override void ShowModel()
        {
            Model33xx model = mib.Model as Model33xx;
            // Only ON checks the box, and any other value leaves it unchecked.
            checkStandby.Checked = model.GetStandby() == eOnOff.ON;
        }

        protected override CmdResult WriteDevice()
        {
            return mib.SendStandby(checkStandby.Checked);
        }
    }
}
