// Stand-in for the DevExpress AdvBandedGridViewInfo: the geometry of an advanced banded grid view.

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    public class AdvBandedGridViewInfo : BandedGridViewInfo
    {
    }
}
