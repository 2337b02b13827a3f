// Stand-in for the DevExpress TabPageChangedEventHandler: the handler of a tab control's page change.
namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
}
