// Stand-in for the DevExpress BarButtonStyle: a plain, check or drop-down button.
namespace DevExpress.XtraBars
{
    public enum BarButtonStyle
    {
        Default,
        Check,
        DropDown,
        CheckDropDown
    }
}
