// Stand-in for the DevExpress TextAlignModeItem: how a layout item's caption width is chosen.
namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem
    {
        UseParentOptions,
        CustomSize
    }
}
