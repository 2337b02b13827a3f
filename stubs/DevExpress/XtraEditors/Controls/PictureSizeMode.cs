// Stand-in for the DevExpress enum PictureSizeMode.
namespace DevExpress.XtraEditors.Controls
{
    public enum PictureSizeMode
    {
        Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical
    }
}
