// Stand-in for the DevExpress NumericFormat: how axis numbers are written.
namespace DevExpress.XtraCharts
{
    public enum NumericFormat
    {
        General
    }
}
