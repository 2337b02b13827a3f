// Stand-in for the DevExpress TabPageChangingEventHandler: the handler of a tab control's coming page change.
namespace DevExpress.XtraTab
{
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
}
