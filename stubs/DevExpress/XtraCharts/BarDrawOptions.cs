// Stand-in for the DevExpress BarDrawOptions: how a bar point is about to be drawn (colour and fill).
namespace DevExpress.XtraCharts
{
    public class BarDrawOptions : DrawOptions
    {
        #region Fields
        private readonly FillStyle2D FFillStyle = new FillStyle2D();
        #endregion

        #region Properties
        public FillStyle2D FillStyle { get { return FFillStyle; } }
        #endregion
    }
}
