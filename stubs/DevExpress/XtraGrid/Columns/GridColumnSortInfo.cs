// Stand-in for the DevExpress GridColumnSortInfo: a column the view sorts by, and the order.
using DevExpress.Data;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn aColumn, ColumnSortOrder aSortOrder)
        {
            Column = aColumn;
            SortOrder = aSortOrder;
        }

        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }
}
