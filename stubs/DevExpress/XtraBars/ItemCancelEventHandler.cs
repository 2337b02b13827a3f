// Stand-in for the DevExpress ItemCancelEventHandler: the handler of a cancellable bar item event.
namespace DevExpress.XtraBars
{
    public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);
}
