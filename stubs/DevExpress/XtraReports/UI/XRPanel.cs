// Stand-in for the DevExpress XRPanel: a box of a report holding other report controls.
namespace DevExpress.XtraReports.UI
{
    public class XRPanel : XRControl
    {
        public XRPanel()
        {
            CanGrow = true;
        }
    }
}
