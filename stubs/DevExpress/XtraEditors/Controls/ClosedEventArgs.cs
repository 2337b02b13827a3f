// Stand-in for the DevExpress ClosedEventArgs.
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace DevExpress.XtraEditors.Controls
{
    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode aCloseMode)
        {
            CloseMode = aCloseMode;
        }

        public PopupCloseMode CloseMode { get; private set; }
    }
}
