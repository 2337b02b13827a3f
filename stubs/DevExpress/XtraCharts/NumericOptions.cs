// Stand-in for the DevExpress NumericOptions: how an axis writes its numbers.
namespace DevExpress.XtraCharts
{
    public class NumericOptions
    {
        #region Properties
        public NumericFormat Format { get; set; } = NumericFormat.General;
        #endregion
    }
}
