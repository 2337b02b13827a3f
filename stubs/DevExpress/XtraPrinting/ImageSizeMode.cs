// Stand-in for the DevExpress ImageSizeMode: how a report picture fits its rectangle.
namespace DevExpress.XtraPrinting
{
    public enum ImageSizeMode
    {
        Normal,
        StretchImage,
        AutoSize,
        CenterImage,
        ZoomImage,
        Squeeze
    }
}
