using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace ZenmeMex.Common
{
    /// <summary>Shape of SaveLoadLayout.SortView, for Invoke.</summary>
    public delegate void delegate_SetViewSortInfo(GridView aView, BindingList<GridColumn> aShowColumns, BindingList<GridColumn> aSortColumns);
}
