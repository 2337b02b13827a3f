// Stand-in for the DevExpress RectangularBorder: the border drawn round a chart.
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public class RectangularBorder
    {
        #region Properties
        public Color Color { get; set; } = Color.Empty;
        #endregion
    }
}
