// Stand-in for the DevExpress ProgressBarBaseControl: the base of the progress bar editors.
namespace DevExpress.XtraEditors
{
    public class ProgressBarBaseControl : BaseEdit
    {
    }
}
