// Stand-in for the DevExpress NodeEventHandler: the handler of a tree list node event.
namespace DevExpress.XtraTreeList
{
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
}
