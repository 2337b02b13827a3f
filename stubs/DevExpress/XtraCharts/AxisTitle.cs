// Stand-in for the DevExpress AxisTitle: the title written along an axis.
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public class AxisTitle
    {
        #region Properties
        public string Text { get; set; } = string.Empty;
        public bool Visible { get; set; }
        public Font Font { get; set; }
        public Color TextColor { get; set; } = Color.Empty;
        #endregion
    }
}
