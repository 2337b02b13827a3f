// Stand-in for the DevExpress DragObjectStartEventHandler.

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void DragObjectStartEventHandler(object sender, DragObjectStartEventArgs e);
}
