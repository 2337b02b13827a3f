// Stand-in for the DevExpress TreeListHitInfo: the node and column under a point of a tree list.
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListHitInfo
    {
        #region Fields
        private readonly TreeListNode FNode;
        private readonly TreeListColumn FColumn;
        private readonly HitInfoType FHitInfoType;
        #endregion

        internal TreeListHitInfo(TreeListNode aNode, TreeListColumn aColumn, HitInfoType aType)
        {
            FNode = aNode;
            FColumn = aColumn;
            FHitInfoType = aType;
        }

        #region Properties
        public TreeListNode Node { get { return FNode; } }
        public TreeListColumn Column { get { return FColumn; } }
        public HitInfoType HitInfoType { get { return FHitInfoType; } }
        #endregion
    }
}
