// Stand-in for the DevExpress XYDiagram: a plot area with an argument axis (X) and a value axis (Y).
namespace DevExpress.XtraCharts
{
    public class XYDiagram : Diagram
    {
        #region Fields
        private readonly AxisX FAxisX = new AxisX();
        private readonly AxisY FAxisY = new AxisY();
        #endregion

        #region Properties
        public AxisX AxisX { get { return FAxisX; } }
        public AxisY AxisY { get { return FAxisY; } }
        #endregion
    }
}
