// Stand-in for the DevExpress BarItemLinkAlignment: which end of a bar a link sits at.
namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment
    {
        Left,
        Right
    }
}
