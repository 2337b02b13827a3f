// Stand-in for the DevExpress GridGroupRowInfo: a group row of a grid view.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridGroupRowInfo : GridRowInfo
    {
        public GridGroupRowInfo(int aRowHandle, Rectangle aBounds, GridColumn aColumn, object aEditValue)
            : base(aRowHandle, aBounds)
        {
            Column = aColumn;
            EditValue = aEditValue;
        }

        public GridColumn Column { get; private set; }
        public object EditValue { get; private set; }
        public string GroupText { get; set; }
    }
}
