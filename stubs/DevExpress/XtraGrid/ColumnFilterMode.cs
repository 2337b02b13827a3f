// Stand-in for the DevExpress enum ColumnFilterMode.
namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode
    {
        Value, DisplayText
    }
}
