// Stand-in for the DevExpress ToolTipTitleItem: the title line of a SuperToolTip.
namespace DevExpress.Utils
{
    public class ToolTipTitleItem : ToolTipItem
    {
    }
}
