// Stand-in for the DevExpress TreeListCellToolTipInfo: names a tree list cell as the object a tool tip is for.
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>
    /// Equal by node and column alone; the third argument, the tool tip object in DevExpress, is
    /// dropped.
    /// </summary>
    public class TreeListCellToolTipInfo
    {
        #region Fields
        private readonly TreeListNode FNode;
        private readonly TreeListColumn FColumn;
        #endregion

        public TreeListCellToolTipInfo(TreeListNode aNode, TreeListColumn aColumn, object aObject)
        {
            FNode = aNode;
            FColumn = aColumn;
        }

        #region Methods
        public override bool Equals(object obj)
        {
            TreeListCellToolTipInfo vOther = obj as TreeListCellToolTipInfo;
            return vOther != null && vOther.FNode == FNode && vOther.FColumn == FColumn;
        }

        public override int GetHashCode()
        {
            return (FNode == null ? 0 : FNode.GetHashCode()) ^ (FColumn == null ? 0 : FColumn.GetHashCode());
        }
        #endregion
    }
}
