// Stand-in for the DevExpress GroupHeaderBand: the band printed before a group of detail rows.
namespace DevExpress.XtraReports.UI
{
    public class GroupHeaderBand : Band
    {
    }
}
