// Stand-in for the DevExpress PositionInfo: where a dragged column was dropped (Index -1: out of the view).
namespace DevExpress.XtraGrid.Views.Base
{
    public class PositionInfo
    {
        public PositionInfo(int aIndex)
        {
            Index = aIndex;
        }

        public int Index { get; private set; }
    }
}
