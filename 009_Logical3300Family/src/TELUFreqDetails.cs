/*
 * Lets the user pick a PLL output frequency from a drop-down list. The list is filled once, in the
 * constructor, from the model's frequency list. ReadDevice refreshes the model from the device,
 * ShowModel selects the matching entry, and WriteDevice sends the selected text.
 */
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// The frequency of the telecom card's PLL output.
    /// </summary>
    public class TELUFreqDetails : DetailsDialog
    {
        private ComboBox comboFreq;

        public TELUFreqDetails(string windowText, ITorvalix33xxMib mib)
            : base(windowText, mib, null, 350, 50)
        {
            Model33xx model = mib.Model as Model33xx;
            AddLabel(this, "Frequency", 12, 15);
            comboFreq = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(120, 15), Size = new Size(150, 21) };
            comboFreq.Items.AddRange(model.Telu.DPLLFreqList.ToArray());
            Controls.Add(comboFreq);
        }

        protected override CmdResult ReadDevice()
        {
            return mib.RetrieveTELUFreq();
        }

        protected override void ShowModel()
        {
            Model33xx model = mib.Model as Model33xx;
            string freq = model.Telu.DPLLFreq;
            int index = comboFreq.FindStringExact(freq);
            // A reported frequency that is not in the list is appended so that it can still be
            // shown. A null or empty value keeps the index at -1, which clears the selection.
            if (index < 0 && !string.IsNullOrEmpty(freq))
                index = comboFreq.Items.Add(freq);
            comboFreq.SelectedIndex = index;
        }

        protected override CmdResult WriteDevice()
        {
            // When nothing is selected, nothing is sent and null is returned instead of a result.
            if (comboFreq.SelectedItem == null)
                return null;
            return mib.SendTELUFreq(comboFreq.SelectedItem.ToString());
        }
    }
}
