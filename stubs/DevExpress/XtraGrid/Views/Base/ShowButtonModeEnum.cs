// Stand-in for the DevExpress enum ShowButtonModeEnum.
namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum
    {
        Default, ShowAlways, ShowForFocusedCell, ShowForFocusedRow, ShowOnlyInEditor
    }
}
