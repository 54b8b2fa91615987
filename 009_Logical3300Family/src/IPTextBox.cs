using System.Windows.Forms;

namespace CYMETRA
{
    /// <summary>
    /// A text box for an IPv4 address (dotted text) with a tool tip.
    /// </summary>
    public class IPTextBox : TextBox
    {
        private ToolTip toolTip = new ToolTip();
        private string toolTipText = string.Empty;

        public IPTextBox()
        {
            MaxLength = 15;
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                toolTip.SetToolTip(this, value);
            }
        }
    }
}
