// Stand-in for the DevExpress ItemClickEventHandler: the handler of a bar item's click.
namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
}
