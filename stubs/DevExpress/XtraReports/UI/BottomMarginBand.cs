// Stand-in for the DevExpress BottomMarginBand: the bottom page margin of a report.
namespace DevExpress.XtraReports.UI
{
    public class BottomMarginBand : Band
    {
    }
}
