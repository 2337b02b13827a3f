using DevExpress.XtraGrid.Views.Grid;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The program's grid view: the DevExpress GridView (stand-in) as the program's grids use it.
    /// </summary>
    public class DevExpressGridView : GridView
    {
    }
}
