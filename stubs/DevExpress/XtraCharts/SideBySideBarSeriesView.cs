// Stand-in for the DevExpress SideBySideBarSeriesView: a series drawn as bars beside the other series' bars.
namespace DevExpress.XtraCharts
{
    public class SideBySideBarSeriesView : SeriesViewBase
    {
        #region Fields
        private readonly FillStyle2D FFillStyle = new FillStyle2D();
        #endregion

        #region Properties
        public FillStyle2D FillStyle { get { return FFillStyle; } }
        public double BarWidth { get; set; } = 0.6;
        #endregion
    }
}
