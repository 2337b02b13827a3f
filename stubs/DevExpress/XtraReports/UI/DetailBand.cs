// Stand-in for the DevExpress DetailBand: the band printed once for each data row.
namespace DevExpress.XtraReports.UI
{
    public class DetailBand : Band
    {
    }
}
