// Stand-in for the DevExpress SeriesBase: the view, labels and scales shared by series and the series template.
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public class SeriesBase : ISupportInitialize
    {
        #region Fields
        private SeriesViewBase FView = new SideBySideBarSeriesView();
        private SeriesLabelBase FLabel = new SideBySideBarSeriesLabel();
        #endregion

        #region Properties
        public DefaultBoolean LabelsVisibility { get; set; } = DefaultBoolean.Default;
        public ScaleType ArgumentScaleType { get; set; } = ScaleType.Auto;
        public ScaleType ValueScaleType { get; set; } = ScaleType.Numerical;
        public bool ShowInLegend { get; set; } = true;

        public SeriesViewBase View
        {
            get { return FView; }
            set { FView = value ?? new SideBySideBarSeriesView(); Changed(); }
        }

        public SeriesLabelBase Label
        {
            get { return FLabel; }
            set { FLabel = value ?? new SideBySideBarSeriesLabel(); Changed(); }
        }
        #endregion

        #region Methods
        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Changed();
        }

        internal virtual void Changed()
        {
        }
        #endregion
    }
}
