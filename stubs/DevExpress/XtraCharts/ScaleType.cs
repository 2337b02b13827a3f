// Stand-in for the DevExpress ScaleType: how a series' arguments or values are scaled.
namespace DevExpress.XtraCharts
{
    public enum ScaleType
    {
        Numerical,
        DateTime
    }
}
