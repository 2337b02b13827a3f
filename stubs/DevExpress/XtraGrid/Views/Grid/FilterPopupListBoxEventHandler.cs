// Stand-in for the DevExpress FilterPopupListBoxEventHandler.

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void FilterPopupListBoxEventHandler(object sender, FilterPopupListBoxEventArgs e);
}
