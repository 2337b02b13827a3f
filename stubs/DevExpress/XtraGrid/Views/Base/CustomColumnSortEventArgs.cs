// Stand-in for the DevExpress CustomColumnSortEventArgs: lets a handler compare two rows of a column sorted with ColumnSortMode.Custom.
using System;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn aColumn, object aValue1, object aValue2, ColumnSortOrder aSortOrder,
            int aListSourceRowIndex1, int aListSourceRowIndex2, object aRowObject1, object aRowObject2)
        {
            Column = aColumn;
            Value1 = aValue1;
            Value2 = aValue2;
            SortOrder = aSortOrder;
            ListSourceRowIndex1 = aListSourceRowIndex1;
            ListSourceRowIndex2 = aListSourceRowIndex2;
            RowObject1 = aRowObject1;
            RowObject2 = aRowObject2;
        }

        public GridColumn Column { get; private set; }
        public object Value1 { get; private set; }
        public object Value2 { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
        public int ListSourceRowIndex1 { get; private set; }
        public int ListSourceRowIndex2 { get; private set; }
        public object RowObject1 { get; private set; }
        public object RowObject2 { get; private set; }

        /// <summary>The comparison in ascending terms (negative: row 1 first); the view reverses it for descending.</summary>
        public int Result { get; set; }
        public bool Handled { get; set; }
    }
}
