// Stand-in for the DevExpress CustomDisplayTextEventArgs.
using System;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object aValue, string aDisplayText)
        {
            Value = aValue;
            DisplayText = aDisplayText;
        }

        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }
}
