// Stand-in for the DevExpress BandedGridViewInfo: the geometry of a banded grid view.
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    public class BandedGridViewInfo : GridViewInfo
    {
        private readonly GridBandInfoCollection FBandsInfo = new GridBandInfoCollection();

        public GridBandInfoCollection BandsInfo { get { return FBandsInfo; } }
    }
}
