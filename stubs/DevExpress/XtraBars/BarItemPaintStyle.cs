// Stand-in for the DevExpress BarItemPaintStyle: whether a bar item shows its caption, its glyph or both.
namespace DevExpress.XtraBars
{
    public enum BarItemPaintStyle
    {
        Standard,
        Caption,
        CaptionInMenu,
        CaptionGlyph
    }
}
