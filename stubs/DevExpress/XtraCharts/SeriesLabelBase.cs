// Stand-in for the DevExpress SeriesLabelBase: the value labels of a series' points.
using System.ComponentModel;

namespace DevExpress.XtraCharts
{
    public class SeriesLabelBase : ISupportInitialize
    {
        #region Fields
        private readonly FillStyle2D FFillStyle = new FillStyle2D();
        #endregion

        #region Properties
        public FillStyle2D FillStyle { get { return FFillStyle; } }
        public int LineLength { get; set; } = 10;
        public bool LineVisible { get; set; }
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
