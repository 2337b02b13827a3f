// Stand-in for the DevExpress enum HighlightStyle.
namespace DevExpress.XtraEditors
{
    public enum HighlightStyle
    {
        Default,
        Standard,
        Skinned
    }
}
