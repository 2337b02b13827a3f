// Stand-in for the DevExpress BarLinkUserDefines: which setting of a link overrides its item's.
namespace DevExpress.XtraBars
{
    public enum BarLinkUserDefines
    {
        PaintStyle
    }
}
