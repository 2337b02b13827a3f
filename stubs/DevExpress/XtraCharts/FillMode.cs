// Stand-in for the DevExpress FillMode: how a chart element is filled.
namespace DevExpress.XtraCharts
{
    public enum FillMode
    {
        Solid,
        Empty
    }
}
