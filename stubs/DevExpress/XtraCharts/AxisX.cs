// Stand-in for the DevExpress AxisX: the argument axis of an XY diagram.
namespace DevExpress.XtraCharts
{
    public class AxisX : Axis
    {
    }
}
