// Stand-in for the DevExpress FillStyle2D: the fill of a bar, marker or label.
namespace DevExpress.XtraCharts
{
    public class FillStyle2D
    {
        #region Properties
        public FillMode FillMode { get; set; } = FillMode.Solid;
        #endregion
    }
}
