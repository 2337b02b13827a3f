// Stand-in for the DevExpress BeforeFocusNodeEventHandler: the handler raised before a node gets the focus.
namespace DevExpress.XtraTreeList
{
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
}
