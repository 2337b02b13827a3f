// Stand-in for the DevExpress CustomDrawSeriesPointEventHandler: the handler raised before a point is drawn.
namespace DevExpress.XtraCharts
{
    public delegate void CustomDrawSeriesPointEventHandler(object sender, CustomDrawSeriesPointEventArgs e);
}
