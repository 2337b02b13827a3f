// Stand-in for the DevExpress CustomColumnDataEventHandler.

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
}
