// Stand-in for the DevExpress Marker: the point markers of a line series.
namespace DevExpress.XtraCharts
{
    public class Marker
    {
        #region Fields
        private readonly FillStyle2D FFillStyle = new FillStyle2D();
        #endregion

        #region Properties
        public FillStyle2D FillStyle { get { return FFillStyle; } }
        #endregion
    }
}
