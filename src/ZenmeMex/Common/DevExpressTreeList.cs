using DevExpress.XtraTreeList;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The program's tree list: the DevExpress TreeList (stand-in) as the program's trees use it.
    /// </summary>
    public class DevExpressTreeList : TreeList
    {
    }
}
