// Stand-in for the DevExpress AxisY: the value axis of an XY diagram.
namespace DevExpress.XtraCharts
{
    public class AxisY : Axis
    {
    }
}
