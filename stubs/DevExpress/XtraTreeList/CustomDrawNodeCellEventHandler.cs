// Stand-in for the DevExpress CustomDrawNodeCellEventHandler: the handler that paints a tree list cell.
namespace DevExpress.XtraTreeList
{
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
}
