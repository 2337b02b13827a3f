// Stand-in for the DevExpress CloseUpEventArgs.
using System;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object aValue)
        {
            Value = aValue;
        }

        public object Value { get; set; }
    }
}
