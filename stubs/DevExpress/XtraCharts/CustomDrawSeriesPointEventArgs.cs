// Stand-in for the DevExpress CustomDrawSeriesPointEventArgs: a point about to be drawn, its draw options
// and label text, which the handler may change.
using System;

namespace DevExpress.XtraCharts
{
    public class CustomDrawSeriesPointEventArgs : EventArgs
    {
        #region Fields
        private readonly Series FSeries;
        private readonly SeriesPoint FSeriesPoint;
        private readonly DrawOptions FSeriesDrawOptions;
        #endregion

        internal CustomDrawSeriesPointEventArgs(Series aSeries, SeriesPoint aPoint, DrawOptions aOptions, string aLabelText)
        {
            FSeries = aSeries;
            FSeriesPoint = aPoint;
            FSeriesDrawOptions = aOptions;
            LabelText = aLabelText;
        }

        #region Properties
        public Series Series { get { return FSeries; } }
        public SeriesPoint SeriesPoint { get { return FSeriesPoint; } }
        public DrawOptions SeriesDrawOptions { get { return FSeriesDrawOptions; } }
        public string LabelText { get; set; }
        #endregion
    }
}
