// Stand-in for the DevExpress AdvBandedGridView: a banded grid view (shown like BandedGridView) whose columns keep
// their widths (no column auto width) unless told otherwise.
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class AdvBandedGridView : BandedGridView
    {
        public AdvBandedGridView()
        {
            // unlike the other views it does not fit its columns to its width unless told to
            OptionsView.ColumnAutoWidth = false;
        }

        protected override GridViewInfo CreateViewInfo()
        {
            return new AdvBandedGridViewInfo();
        }
    }
}
