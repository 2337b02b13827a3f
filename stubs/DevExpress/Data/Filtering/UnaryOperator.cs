// Stand-in for the DevExpress UnaryOperator: a filter expression with one operand (Not, IsNull, ...).
namespace DevExpress.Data.Filtering
{
    public class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator(UnaryOperatorType aOperatorType, CriteriaOperator aOperand)
        {
            OperatorType = aOperatorType;
            Operand = aOperand;
        }

        public UnaryOperatorType OperatorType { get; set; }
        public CriteriaOperator Operand { get; set; }
    }
}
