// Stand-in for the DevExpress enum GridHitTest.
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest
    {
        None, Column, ColumnEdge, ColumnFilterButton, ColumnPanel, RowCell, RowIndicator, Row, GroupPanel, EmptyRow, Footer, Band
    }
}
