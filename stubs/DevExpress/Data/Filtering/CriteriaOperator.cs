// Stand-in for the DevExpress CriteriaOperator: a node of a filter expression.
namespace DevExpress.Data.Filtering
{
    public class CriteriaOperator
    {
    }
}
