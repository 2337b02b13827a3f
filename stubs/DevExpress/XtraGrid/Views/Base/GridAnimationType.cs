// Stand-in for the DevExpress enum GridAnimationType.
namespace DevExpress.XtraGrid.Views.Base
{
    public enum GridAnimationType
    {
        Default, NeverAnimate, AnimateAllContent, AnimateFocusedItem
    }
}
