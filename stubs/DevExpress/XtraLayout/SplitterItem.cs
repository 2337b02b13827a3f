// Stand-in for the DevExpress SplitterItem: a thin layout item between others.
namespace DevExpress.XtraLayout
{
    public class SplitterItem : BaseLayoutItem
    {
        public SplitterItem()
        {
            TextVisible = false;
        }
    }
}
