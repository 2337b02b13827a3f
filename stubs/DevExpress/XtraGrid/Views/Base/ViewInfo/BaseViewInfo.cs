// Stand-in for the DevExpress BaseViewInfo: the geometry of a view as last shown.

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public class BaseViewInfo
    {
    }
}
