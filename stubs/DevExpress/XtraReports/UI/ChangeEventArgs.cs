// Stand-in for the DevExpress ChangeEventArgs: tells that a property of a report control changed.
using System;

namespace DevExpress.XtraReports.UI
{
    public class ChangeEventArgs : EventArgs
    {
        internal ChangeEventArgs()
        {
        }
    }
}
