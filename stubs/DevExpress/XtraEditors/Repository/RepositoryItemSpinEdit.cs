// Stand-in for the DevExpress RepositoryItemSpinEdit: the settings of the matching editor.

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Buttons starts empty here; DevExpress gives spin settings a default up-down button.
    /// </summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal FMinValue;
        private decimal FMaxValue;
        private decimal FIncrement = 1;
        private bool FIsFloatValue = true;

        public decimal MinValue
        {
            get { return FMinValue; }
            set { FMinValue = value; OnPropertiesChanged(); }
        }

        public decimal MaxValue
        {
            get { return FMaxValue; }
            set { FMaxValue = value; OnPropertiesChanged(); }
        }

        public decimal Increment
        {
            get { return FIncrement; }
            set { FIncrement = value; OnPropertiesChanged(); }
        }

        public bool IsFloatValue
        {
            get { return FIsFloatValue; }
            set { FIsFloatValue = value; OnPropertiesChanged(); }
        }
    }
}
