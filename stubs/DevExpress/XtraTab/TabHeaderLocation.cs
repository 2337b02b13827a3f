// Stand-in for the DevExpress TabHeaderLocation: the side of a tab control its page headers sit on.
namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation
    {
        Top,
        Bottom
    }
}
