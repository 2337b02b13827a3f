// Stand-in for the DevExpress enum UnboundColumnType.
namespace DevExpress.Data
{
    public enum UnboundColumnType
    {
        Bound, Integer, Decimal, DateTime, String, Boolean, Object
    }
}
