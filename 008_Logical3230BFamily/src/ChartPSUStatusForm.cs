using System.Windows.Forms;
using CYMETRA;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Logical3230BFamily
{
    public partial class ChartPSUStatusForm : AdvForm
    {
        #region class PrivateMethods


        #endregion
    }
}
