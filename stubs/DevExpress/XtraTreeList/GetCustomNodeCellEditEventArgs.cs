// Stand-in for the DevExpress GetCustomNodeCellEditEventArgs: a cell (node, column) and the editor for it.
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class GetCustomNodeCellEditEventArgs : NodeEventArgs
    {
        #region Fields
        private readonly TreeListColumn FColumn;
        #endregion

        internal GetCustomNodeCellEditEventArgs(TreeListNode aNode, TreeListColumn aColumn, RepositoryItem aItem) : base(aNode)
        {
            FColumn = aColumn;
            RepositoryItem = aItem;
        }

        #region Properties
        public TreeListColumn Column { get { return FColumn; } }
        public RepositoryItem RepositoryItem { get; set; }
        #endregion
    }
}
