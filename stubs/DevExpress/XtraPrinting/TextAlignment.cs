// Stand-in for the DevExpress TextAlignment: where a report control's text sits in its rectangle.
namespace DevExpress.XtraPrinting
{
    public enum TextAlignment
    {
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
        TopJustify,
        MiddleJustify,
        BottomJustify
    }
}
