using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace ZenmeMex.Common
{
    /// <summary>Shape of SaveLoadLayout.SetViewVisableColumns, for Invoke.</summary>
    public delegate void delegate_SetViewColumns(GridView aView, BindingList<GridColumn> aShowColumns);
}
