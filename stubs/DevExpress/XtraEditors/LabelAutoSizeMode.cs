// Stand-in for the DevExpress enum LabelAutoSizeMode.
namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode
    {
        Default, None, Horizontal, Vertical
    }
}
