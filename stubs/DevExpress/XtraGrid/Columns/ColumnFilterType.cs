// Stand-in for the DevExpress enum ColumnFilterType.
namespace DevExpress.XtraGrid.Columns
{
    public enum ColumnFilterType
    {
        None,
        Value,
        Custom,
        AutoFilter
    }
}
