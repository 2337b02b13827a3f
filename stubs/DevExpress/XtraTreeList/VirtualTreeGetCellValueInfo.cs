// Stand-in for the DevExpress VirtualTreeGetCellValueInfo: asks a virtual data source for a cell's value.
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList
{
    public class VirtualTreeGetCellValueInfo
    {
        #region Fields
        private readonly object FNode;
        private readonly TreeListColumn FColumn;
        #endregion

        internal VirtualTreeGetCellValueInfo(object aNode, TreeListColumn aColumn)
        {
            FNode = aNode;
            FColumn = aColumn;
        }

        #region Properties
        public object Node { get { return FNode; } }
        public TreeListColumn Column { get { return FColumn; } }
        public object CellData { get; set; }
        #endregion
    }
}
