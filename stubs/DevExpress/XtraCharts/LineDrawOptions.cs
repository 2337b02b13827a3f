// Stand-in for the DevExpress LineDrawOptions: how a line point is about to be drawn.
namespace DevExpress.XtraCharts
{
    public class LineDrawOptions : DrawOptions
    {
        #region Fields
        private readonly Marker FMarker = new Marker();
        #endregion

        #region Properties
        public Marker Marker { get { return FMarker; } }
        #endregion
    }
}
