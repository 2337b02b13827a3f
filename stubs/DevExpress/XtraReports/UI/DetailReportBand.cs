// Stand-in for the DevExpress DetailReportBand: a nested report printed for each row of its owner, its own
// bands repeated for each row of its DataSource.
namespace DevExpress.XtraReports.UI
{
    public class DetailReportBand : XtraReportBase
    {
    }
}
