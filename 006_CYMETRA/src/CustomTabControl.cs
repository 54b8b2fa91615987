using System.Windows.Forms;

namespace CYMETRA
{
    /// <summary>
    /// The tab control of the detail windows.
    /// </summary>
    public class CustomTabControl : TabControl
    {
    }
}
