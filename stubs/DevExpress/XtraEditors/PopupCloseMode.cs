// Stand-in for the DevExpress enum PopupCloseMode.
namespace DevExpress.XtraEditors
{
    public enum PopupCloseMode
    {
        Normal, Cancel, Immediate, CloseUpKey, ButtonClick
    }
}
