// Stand-in for the DevExpress RowFilterEventArgs: lets a handler hide or show a data source row (Handled makes Visible count).
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int aListSourceRow, bool aVisible)
        {
            ListSourceRow = aListSourceRow;
            Visible = aVisible;
        }

        public int ListSourceRow { get; private set; }
        public bool Visible { get; set; }
        public bool Handled { get; set; }
    }
}
