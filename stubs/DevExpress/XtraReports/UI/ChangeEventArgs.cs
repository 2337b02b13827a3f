// Stand-in for the DevExpress ChangeEventArgs: which property of a report control changed, from what to what.
using System;

namespace DevExpress.XtraReports.UI
{
    public class ChangeEventArgs : EventArgs
    {
        #region Fields
        private readonly string FPropName;
        private readonly object FOldValue;
        private readonly object FNewValue;
        #endregion

        public ChangeEventArgs(string aPropName, object aOldValue, object aNewValue)
        {
            FPropName = aPropName;
            FOldValue = aOldValue;
            FNewValue = aNewValue;
        }

        #region Properties
        public string PropName { get { return FPropName; } }
        public object OldValue { get { return FOldValue; } }
        public object NewValue { get { return FNewValue; } }
        #endregion
    }
}
