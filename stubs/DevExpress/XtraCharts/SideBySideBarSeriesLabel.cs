// Stand-in for the DevExpress SideBySideBarSeriesLabel: the labels of a bar series.
namespace DevExpress.XtraCharts
{
    public class SideBySideBarSeriesLabel : SeriesLabelBase
    {
    }
}
