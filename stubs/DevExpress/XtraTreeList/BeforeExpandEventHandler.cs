// Stand-in for the DevExpress BeforeExpandEventHandler: the handler raised before a tree list node expands.
namespace DevExpress.XtraTreeList
{
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);
}
