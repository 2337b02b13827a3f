// Stand-in for the DevExpress BaseToolTipItem: one line of a SuperToolTip.
namespace DevExpress.Utils
{
    public class BaseToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
    }
}
