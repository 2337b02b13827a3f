// Stand-in for the DevExpress Axis: an axis of an XY diagram (range, title, labels, ticks).
namespace DevExpress.XtraCharts
{
    public class Axis
    {
        #region Fields
        private readonly AxisRange FRange = new AxisRange();
        private readonly AxisTitle FTitle = new AxisTitle();
        private readonly AxisLabel FLabel = new AxisLabel();
        private readonly Tickmarks FTickmarks = new Tickmarks();
        private readonly NumericOptions FNumericOptions = new NumericOptions();
        #endregion

        #region Properties
        public AxisRange Range { get { return FRange; } }
        public AxisTitle Title { get { return FTitle; } }
        public AxisLabel Label { get { return FLabel; } }
        public Tickmarks Tickmarks { get { return FTickmarks; } }
        public NumericOptions NumericOptions { get { return FNumericOptions; } }
        public bool GridSpacingAuto { get; set; } = true;
        public int MinorCount { get; set; } = 2;
        public string VisibleInPanesSerializable { get; set; }
        #endregion
    }
}
