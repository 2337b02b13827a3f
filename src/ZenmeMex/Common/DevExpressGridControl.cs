using DevExpress.XtraGrid;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The program's grid control: the DevExpress GridControl (stand-in) that shows its MainView.
    /// </summary>
    public class DevExpressGridControl : GridControl
    {
    }
}
