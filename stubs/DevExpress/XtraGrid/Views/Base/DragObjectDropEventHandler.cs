// Stand-in for the DevExpress DragObjectDropEventHandler.

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void DragObjectDropEventHandler(object sender, DragObjectDropEventArgs e);
}
