// Stand-in for the DevExpress enum ColumnSortMode.
namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode
    {
        Default, Value, DisplayText, Custom
    }
}
