// Stand-in for the DevExpress BaseEditViewInfo: the geometry of an editor as shown.
namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
    }
}
