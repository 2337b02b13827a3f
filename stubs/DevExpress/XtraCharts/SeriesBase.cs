// Stand-in for the DevExpress SeriesBase: the view, labels and scales shared by series and the series template.
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public class SeriesBase : ISupportInitialize
    {
        #region Fields
        /// <summary>
        /// New series get a plain SeriesViewBase in this stub, while DevExpress starts them with a
        /// side-by-side bar view.
        /// </summary>
        private SeriesViewBase FView = new SeriesViewBase();
        private SeriesLabelBase FLabel = new SideBySideBarSeriesLabel();
        #endregion

        #region Properties
        public DefaultBoolean LabelsVisibility { get; set; } = DefaultBoolean.Default;
        public ScaleType ArgumentScaleType { get; set; }
        public ScaleType ValueScaleType { get; set; } = ScaleType.Numerical;

        public SeriesViewBase View
        {
            get { return FView; }
            set { FView = value ?? new SeriesViewBase(); Changed(); }
        }

        public SeriesLabelBase Label
        {
            get { return FLabel; }
            set { FLabel = value ?? new SideBySideBarSeriesLabel(); Changed(); }
        }
        #endregion

        #region Methods
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            Changed();
        }

        internal virtual void Changed()
        {
        }
        #endregion
    }
}
