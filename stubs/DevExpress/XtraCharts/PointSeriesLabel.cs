// Stand-in for the DevExpress PointSeriesLabel: the labels of a point or line series.
namespace DevExpress.XtraCharts
{
    public class PointSeriesLabel : SeriesLabelBase
    {
    }
}
