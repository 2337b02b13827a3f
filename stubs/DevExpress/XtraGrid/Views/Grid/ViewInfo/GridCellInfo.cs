// Stand-in for the DevExpress GridCellInfo: where a grid cell is drawn.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridCellInfo
    {
        public GridCellInfo(int aRowHandle, GridColumn aColumn, Rectangle aBounds)
        {
            RowHandle = aRowHandle;
            Column = aColumn;
            Bounds = aBounds;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public Rectangle Bounds { get; private set; }
    }
}
