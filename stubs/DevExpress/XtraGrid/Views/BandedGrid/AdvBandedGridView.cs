// Stand-in for the DevExpress AdvBandedGridView: a banded grid view (shown like BandedGridView).
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class AdvBandedGridView : BandedGridView
    {
        protected override GridViewInfo CreateViewInfo()
        {
            return new AdvBandedGridViewInfo();
        }
    }
}
