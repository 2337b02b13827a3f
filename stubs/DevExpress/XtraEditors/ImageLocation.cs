// Stand-in for the DevExpress enum ImageLocation.
namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight
    }
}
