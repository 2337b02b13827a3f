// Stand-in for the DevExpress RowFilterEventHandler.

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);
}
