// Stand-in for the DevExpress OperandValue: a constant in a filter expression.
namespace DevExpress.Data.Filtering
{
    public class OperandValue : CriteriaOperator
    {
        public OperandValue(object aValue)
        {
            Value = aValue;
        }

        public object Value { get; set; }
    }
}
