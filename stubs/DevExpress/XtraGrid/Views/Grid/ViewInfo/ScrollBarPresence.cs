// Stand-in for the DevExpress enum ScrollBarPresence.

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum ScrollBarPresence
    {
        Calculate,
        Hidden,
        Visible
    }
}
