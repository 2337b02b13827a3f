// Stand-in for the DevExpress GetStateImageEventHandler: the handler that picks a node's state image.
namespace DevExpress.XtraTreeList
{
    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);
}
