// Stand-in for the DevExpress SeriesLabelBase: the value labels of a series' points.
using System.ComponentModel;
using System.Drawing;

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
        public Color TextColor { get; set; } = Color.Empty;
        public Font Font { get; set; }
        #endregion

        #region Methods
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
        #endregion
    }
}
