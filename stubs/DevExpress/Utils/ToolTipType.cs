// Stand-in for the DevExpress enum ToolTipType.
namespace DevExpress.Utils
{
    public enum ToolTipType
    {
        Default, Standard, SuperTip
    }
}
