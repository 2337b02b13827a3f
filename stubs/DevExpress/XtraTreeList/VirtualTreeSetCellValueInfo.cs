// Stand-in for the DevExpress VirtualTreeSetCellValueInfo: hands a virtual data source a cell's new value.
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Carries node, column and new value only; DevExpress also offers OldCellData and Cancel,
    /// absent here.
    /// </summary>
    public class VirtualTreeSetCellValueInfo
    {
        #region Fields
        private readonly object FNode;
        private readonly TreeListColumn FColumn;
        private readonly object FNewCellData;
        #endregion

        internal VirtualTreeSetCellValueInfo(object aNode, TreeListColumn aColumn, object aNewCellData)
        {
            FNode = aNode;
            FColumn = aColumn;
            FNewCellData = aNewCellData;
        }

        #region Properties
        public object Node { get { return FNode; } }
        public TreeListColumn Column { get { return FColumn; } }
        public object NewCellData { get { return FNewCellData; } }
        #endregion
    }
}
