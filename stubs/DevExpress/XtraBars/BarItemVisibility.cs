// Stand-in for the DevExpress BarItemVisibility: whether a bar item is shown.
namespace DevExpress.XtraBars
{
    public enum BarItemVisibility
    {
        Always,
        Never
    }
}
