// Stand-in for the DevExpress SeriesViewBase: how a series is drawn (colour), the base of the views.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public class SeriesViewBase : ISupportInitialize
    {
        #region Properties
        public Color Color { get; set; } = Color.Empty;
        #endregion

        #region Methods
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
        #endregion
    }
}
