// Stand-in for the DevExpress GroupFooterBand: the band printed after a group of detail rows.
namespace DevExpress.XtraReports.UI
{
    public class GroupFooterBand : Band
    {
    }
}
