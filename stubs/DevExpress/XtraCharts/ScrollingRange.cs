// Stand-in for the DevExpress ScrollingRange: the scrolling range settings of an axis.
namespace DevExpress.XtraCharts
{
    public class ScrollingRange
    {
        #region Properties
        public bool SideMarginsEnabled { get; set; }
        #endregion
    }
}
