// Stand-in for the DevExpress ReportFooterBand: the band printed once at the end of a report.
namespace DevExpress.XtraReports.UI
{
    public class ReportFooterBand : Band
    {
    }
}
