// Stand-in for the DevExpress RowStyleEventArgs: lets a handler set the colours and font of a grid row.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int aRowHandle, AppearanceObject aAppearance)
        {
            RowHandle = aRowHandle;
            Appearance = aAppearance;
        }

        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }
}
