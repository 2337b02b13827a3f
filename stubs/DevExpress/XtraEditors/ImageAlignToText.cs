// Stand-in for the DevExpress enum ImageAlignToText.
namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText
    {
        None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight
    }
}
