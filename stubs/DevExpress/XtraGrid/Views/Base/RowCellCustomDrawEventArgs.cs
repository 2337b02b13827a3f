// Stand-in for the DevExpress RowCellCustomDrawEventArgs: lets a handler paint one grid cell (the grid then paints DisplayText unless Handled).
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache aCache, Rectangle aBounds, AppearanceObject aAppearance, int aRowHandle,
            GridColumn aColumn, object aCellValue, string aDisplayText)
        {
            Cache = aCache;
            Bounds = aBounds;
            Appearance = aAppearance;
            RowHandle = aRowHandle;
            Column = aColumn;
            CellValue = aCellValue;
            DisplayText = aDisplayText;
        }

        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
    }
}
