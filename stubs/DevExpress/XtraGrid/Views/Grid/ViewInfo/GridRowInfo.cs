// Stand-in for the DevExpress GridRowInfo: where a grid row is drawn.
using System.Drawing;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridRowInfo
    {
        public GridRowInfo(int aRowHandle, Rectangle aBounds)
        {
            RowHandle = aRowHandle;
            Bounds = aBounds;
        }

        public int RowHandle { get; private set; }
        public Rectangle Bounds { get; private set; }
        public int RowLineHeight { get { return Bounds.Height; } }
    }
}
