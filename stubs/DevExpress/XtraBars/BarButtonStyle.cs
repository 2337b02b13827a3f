// Stand-in for the DevExpress BarButtonStyle: a plain button, a check button (Down toggles on click) or one
// that drops a popup menu down.
namespace DevExpress.XtraBars
{
    public enum BarButtonStyle
    {
        Default,
        Check,
        DropDown
    }
}
