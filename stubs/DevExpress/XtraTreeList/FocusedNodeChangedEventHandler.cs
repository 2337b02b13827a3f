// Stand-in for the DevExpress FocusedNodeChangedEventHandler: the handler of a tree list focus change.
namespace DevExpress.XtraTreeList
{
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
}
