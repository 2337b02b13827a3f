// Stand-in for the DevExpress TopMarginBand: the top page margin of a report.
namespace DevExpress.XtraReports.UI
{
    public class TopMarginBand : Band
    {
    }
}
