// Stand-in for the DevExpress AxisLabel: the numbers or arguments written at an axis' ticks.
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public class AxisLabel
    {
        #region Properties
        public string EndText { get; set; } = string.Empty;
        public Color TextColor { get; set; } = Color.Empty;
        #endregion
    }
}
