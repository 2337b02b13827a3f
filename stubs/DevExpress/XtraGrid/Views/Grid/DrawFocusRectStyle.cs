// Stand-in for the DevExpress enum DrawFocusRectStyle.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle
    {
        None, CellFocus, RowFocus, RowFullFocus
    }
}
