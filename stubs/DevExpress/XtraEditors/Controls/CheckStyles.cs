// Stand-in for the DevExpress enum CheckStyles.
namespace DevExpress.XtraEditors.Controls
{
    public enum CheckStyles
    {
        Standard, Radio, Style1, Style2, UserDefined
    }
}
