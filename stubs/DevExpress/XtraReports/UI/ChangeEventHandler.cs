// Stand-in for the DevExpress ChangeEventHandler: the handler of a report control's property change.
namespace DevExpress.XtraReports.UI
{
    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
}
