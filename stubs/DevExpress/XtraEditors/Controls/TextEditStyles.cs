// Stand-in for the DevExpress enum TextEditStyles.
namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles
    {
        Standard, DisableTextEditor, HideTextEditor
    }
}
