// Stand-in for the DevExpress DrawOptions: the colour a series point is about to be drawn with.
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public class DrawOptions
    {
        #region Properties
        public Color Color { get; set; }
        #endregion
    }
}
