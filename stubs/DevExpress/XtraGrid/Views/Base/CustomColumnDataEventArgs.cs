// Stand-in for the DevExpress CustomColumnDataEventArgs: asks for (or hands over) the value of an unbound column in a row.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn aColumn, int aListSourceRowIndex, object aRow, bool aIsGetData, object aValue)
        {
            Column = aColumn;
            ListSourceRowIndex = aListSourceRowIndex;
            Row = aRow;
            IsGetData = aIsGetData;
            Value = aValue;
        }

        public GridColumn Column { get; private set; }
        internal int ListSourceRowIndex { get; private set; }
        public object Row { get; private set; }
        internal bool IsGetData { get; private set; }
        public object Value { get; set; }
    }
}
