// Stand-in for the DevExpress FocusedRowChangedEventArgs: the focused row of a view changed.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int aPrevFocusedRowHandle, int aFocusedRowHandle)
        {
            PrevFocusedRowHandle = aPrevFocusedRowHandle;
            FocusedRowHandle = aFocusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }
}
