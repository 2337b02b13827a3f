// Stand-in for the DevExpress BarDockStyle: the side of the form a bar docks to.
namespace DevExpress.XtraBars
{
    public enum BarDockStyle
    {
        Top
    }
}
