// Stand-in for the DevExpress BarStaticItemSize: how a static bar item sizes itself.
namespace DevExpress.XtraBars
{
    public enum BarStaticItemSize
    {
        None
    }
}
