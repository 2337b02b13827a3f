// Stand-in for the DevExpress ReportHeaderBand: the band printed once at the start of a report.
namespace DevExpress.XtraReports.UI
{
    public class ReportHeaderBand : Band
    {
    }
}
