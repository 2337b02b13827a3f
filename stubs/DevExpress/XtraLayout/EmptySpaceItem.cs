// Stand-in for the DevExpress EmptySpaceItem: a layout item that only keeps its rectangle free.
namespace DevExpress.XtraLayout
{
    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem()
        {
            TextVisible = false;
        }

        #region Properties
        public System.Drawing.ContentAlignment ControlAlignment { get; set; }
        public bool TrimClientAreaToControl { get; set; }
        #endregion
    }
}
