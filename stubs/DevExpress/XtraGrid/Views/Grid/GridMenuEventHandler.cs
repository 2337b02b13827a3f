// Stand-in for the DevExpress GridMenuEventHandler.

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);
}
