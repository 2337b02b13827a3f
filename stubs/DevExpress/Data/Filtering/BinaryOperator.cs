// Stand-in for the DevExpress BinaryOperator: a filter expression comparing two operands.
namespace DevExpress.Data.Filtering
{
    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(CriteriaOperator aLeftOperand, CriteriaOperator aRightOperand, BinaryOperatorType aOperatorType)
        {
            LeftOperand = aLeftOperand;
            RightOperand = aRightOperand;
            OperatorType = aOperatorType;
        }

        /// <summary>
        /// LeftOperand is internal in this stub, unlike DevExpress, where it is public.
        /// </summary>
        internal CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }
    }
}
