// Stand-in for the DevExpress Legend: the list of series names beside a chart.
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public class Legend
    {
        #region Properties
        public Color TextColor { get; set; } = Color.Empty;
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.Center;
        #endregion
    }
}
