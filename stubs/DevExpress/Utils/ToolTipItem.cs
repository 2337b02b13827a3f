// Stand-in for the DevExpress ToolTipItem: the content line of a SuperToolTip.
namespace DevExpress.Utils
{
    public class ToolTipItem : BaseToolTipItem
    {
    }
}
