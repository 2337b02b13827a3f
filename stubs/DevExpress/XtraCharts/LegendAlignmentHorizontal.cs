// Stand-in for the DevExpress LegendAlignmentHorizontal: where a chart legend sits across.
namespace DevExpress.XtraCharts
{
    public enum LegendAlignmentHorizontal
    {
        Center,
        Right
    }
}
