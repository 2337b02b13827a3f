// Stand-in for the DevExpress Tickmarks: the tick marks of an axis.
namespace DevExpress.XtraCharts
{
    public class Tickmarks
    {
        #region Properties
        public bool Visible { get; set; } = true;
        public bool MinorVisible { get; set; } = true;
        #endregion
    }
}
