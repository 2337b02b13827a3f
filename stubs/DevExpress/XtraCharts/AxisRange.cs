// Stand-in for the DevExpress AxisRange: the value range an axis shows, automatic or fixed.
using System.Globalization;

namespace DevExpress.XtraCharts
{
    public class AxisRange
    {
        #region Fields
        private readonly ScrollingRange FScrollingRange = new ScrollingRange();
        #endregion

        #region Properties
        public bool Auto { get; set; } = true;
        public string MinValueSerializable { get; set; }
        public string MaxValueSerializable { get; set; }
        /// <summary>
        /// ChartPainter never reads this and draws no side margins.
        /// </summary>
        public bool SideMarginsEnabled { get; set; } = true;
        public ScrollingRange ScrollingRange { get { return FScrollingRange; } }

        internal double? FixedMin { get { return Auto ? null : Parse(MinValueSerializable); } }
        internal double? FixedMax { get { return Auto ? null : Parse(MaxValueSerializable); } }
        #endregion

        #region Methods
        private static double? Parse(string aText)
        {
            double vValue;
            if (!string.IsNullOrEmpty(aText) && double.TryParse(aText, NumberStyles.Float, CultureInfo.InvariantCulture, out vValue))
            {
                return vValue;
            }
            return null;
        }
        #endregion
    }
}
