// Stand-in for the DevExpress LineSeriesView: a series drawn as a line through its points, with markers.
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public class LineSeriesView : SeriesViewBase
    {
        #region Fields
        private readonly Marker FLineMarkerOptions = new Marker();
        #endregion

        #region Properties
        public Marker LineMarkerOptions { get { return FLineMarkerOptions; } }
        public DefaultBoolean MarkerVisibility { get; set; } = DefaultBoolean.Default;
        #endregion
    }
}
