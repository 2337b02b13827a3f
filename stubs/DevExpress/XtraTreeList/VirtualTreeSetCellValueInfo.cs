// Stand-in for the DevExpress VirtualTreeSetCellValueInfo: hands a virtual data source a cell's new value.
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList
{
    public class VirtualTreeSetCellValueInfo
    {
        #region Fields
        private readonly object FNode;
        private readonly TreeListColumn FColumn;
        private readonly object FOldCellData;
        private readonly object FNewCellData;
        #endregion

        public VirtualTreeSetCellValueInfo(object aNode, TreeListColumn aColumn, object aOldCellData, object aNewCellData)
        {
            FNode = aNode;
            FColumn = aColumn;
            FOldCellData = aOldCellData;
            FNewCellData = aNewCellData;
        }

        #region Properties
        public object Node { get { return FNode; } }
        public TreeListColumn Column { get { return FColumn; } }
        public object OldCellData { get { return FOldCellData; } }
        public object NewCellData { get { return FNewCellData; } }
        public bool Cancel { get; set; }
        #endregion
    }
}
