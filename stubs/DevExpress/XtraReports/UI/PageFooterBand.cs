// Stand-in for the DevExpress PageFooterBand: the band printed at the bottom of every page.
namespace DevExpress.XtraReports.UI
{
    public class PageFooterBand : Band
    {
    }
}
