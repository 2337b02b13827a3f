// Stand-in for the DevExpress BandHeaderCustomDrawEventHandler.

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public delegate void BandHeaderCustomDrawEventHandler(object sender, BandHeaderCustomDrawEventArgs e);
}
