// Stand-in for the DevExpress ColumnFilterInfo: the filter set on a grid column (rows whose display text
// in that column contains the filter value stay visible).
using DevExpress.Data.Filtering;

namespace DevExpress.XtraGrid.Columns
{
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo()
        {
            Type = ColumnFilterType.None;
        }

        public ColumnFilterInfo(ColumnFilterType aType, object aValue, string aFilterString, string aDisplayText, string aTag)
        {
            Type = aType;
            Value = aValue;
            FilterString = aFilterString;
            DisplayText = aDisplayText;
        }

        public ColumnFilterType Type { get; private set; }
        public CriteriaOperator FilterCriteria { get; set; }

        internal object Value { get; private set; }
        internal string FilterString { get; private set; }
        internal string DisplayText { get; private set; }
    }
}
