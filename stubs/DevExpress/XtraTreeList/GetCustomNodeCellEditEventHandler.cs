// Stand-in for the DevExpress GetCustomNodeCellEditEventHandler: the handler that picks a cell's editor.
namespace DevExpress.XtraTreeList
{
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);
}
