// Stand-in for the DevExpress enum SplitPanelVisibility.
namespace DevExpress.XtraEditors
{
    public enum SplitPanelVisibility
    {
        Both, Panel1, Panel2
    }
}
