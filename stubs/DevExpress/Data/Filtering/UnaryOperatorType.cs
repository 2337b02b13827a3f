// Stand-in for the DevExpress enum UnaryOperatorType.
namespace DevExpress.Data.Filtering
{
    public enum UnaryOperatorType
    {
        BitwiseNot,
        Plus,
        Minus,
        Not,
        IsNull
    }
}
