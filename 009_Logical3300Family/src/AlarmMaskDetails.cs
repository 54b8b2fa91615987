/*
 * Lists the alarms of Model33xx.Alarmdefinition whose ShowMask is set, ticking those whose MaskOn
 * is set, and writes the ids of the ticked ones back as the new mask. The shown list holds the
 * listed AlarmInfo in the same order as the list items, which is how WriteDevice maps item i back
 * to an alarm id.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// The alarms that can be masked, checked when masked.
    /// </summary>
    public class AlarmMaskDetails : DetailsDialog
    {
        private CheckedListBox listAlarms;
        private List<AlarmInfo> shown = new List<AlarmInfo>();

        public AlarmMaskDetails(string windowText, ITorvalix33xxMib mib, string elementName)
            : base(windowText, mib, elementName, 400, 330)
        {
            AddLabel(this, "Masked alarms", 12, 5);
            listAlarms = new CheckedListBox { Location = new Point(12, 28), Size = new Size(376, 295), CheckOnClick = true };
            Controls.Add(listAlarms);
        }

        protected override CmdResult ReadDevice()
        {
            return mib.RetrieveAlarmMask();
        }

        protected override void ShowModel()
        {
            Model33xx model = mib.Model as Model33xx;
            listAlarms.Items.Clear();
            // Both lists are cleared together so that item i and shown[i] stay the same alarm
            // after every redisplay.
            shown.Clear();
            foreach (AlarmInfo ai in model.Alarmdefinition)
            {
                if (!ai.ShowMask)
                    continue;
                shown.Add(ai);
                listAlarms.Items.Add(ai.Slogan, ai.MaskOn);
            }
        }

        protected override CmdResult WriteDevice()
        {
            List<int> masks = new List<int>();
            for (int i = 0; i < shown.Count; i++)
            {
                if (listAlarms.GetItemChecked(i))
                    masks.Add(shown[i].Id);
            }
            // The whole set of masked ids is sent each time; when nothing is ticked, an empty list
            // is sent.
            return mib.SendAlarmMaskNew(masks);
        }
    }
}
