// Stand-in for the DevExpress enum LineLocation.
namespace DevExpress.XtraEditors
{
    public enum LineLocation
    {
        Default, None, Top, Bottom, Left, Right, Center
    }
}
