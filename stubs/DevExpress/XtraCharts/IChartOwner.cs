// Part of the DevExpress chart stand-in: what a chart (control or report chart) offers its series.
namespace DevExpress.XtraCharts
{
    internal interface IChartOwner
    {
        void OnChartChanged();
    }
}
