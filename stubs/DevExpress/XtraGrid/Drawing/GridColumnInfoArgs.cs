// Stand-in for the DevExpress GridColumnInfoArgs: where a column header is drawn.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Drawing
{
    public class GridColumnInfoArgs
    {
        public GridColumnInfoArgs(GridColumn aColumn, Rectangle aBounds)
        {
            Column = aColumn;
            Bounds = aBounds;
        }

        public GridColumn Column { get; private set; }
        public Rectangle Bounds { get; private set; }
    }
}
