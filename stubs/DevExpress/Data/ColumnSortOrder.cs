// Stand-in for the DevExpress enum ColumnSortOrder.
namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None, Ascending, Descending
    }
}
