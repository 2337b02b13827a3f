// Stand-in for the DevExpress enum EditValueChangedFiringMode.
namespace DevExpress.XtraEditors.Controls
{
    public enum EditValueChangedFiringMode
    {
        Default,
        Buffered
    }
}
