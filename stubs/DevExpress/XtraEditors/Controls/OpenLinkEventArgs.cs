// Stand-in for the DevExpress OpenLinkEventArgs.
using System;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object aEditValue)
        {
            EditValue = aEditValue;
        }

        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
}
