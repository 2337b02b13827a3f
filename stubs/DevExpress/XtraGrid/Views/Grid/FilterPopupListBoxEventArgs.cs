// Stand-in for the DevExpress FilterPopupListBoxEventArgs: the filter drop-down of a column is about to open.
using System;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class FilterPopupListBoxEventArgs : EventArgs
    {
        public FilterPopupListBoxEventArgs(GridColumn aColumn, RepositoryItemComboBox aComboBox)
        {
            Column = aColumn;
            ComboBox = aComboBox;
        }

        public GridColumn Column { get; private set; }
        public RepositoryItemComboBox ComboBox { get; private set; }
    }
}
