// Stand-in for the DevExpress TreeListHitInfo: the node and column under a point of a tree list.
using System.Drawing;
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
        private readonly Rectangle FBounds;
        #endregion

        internal TreeListHitInfo(TreeListNode aNode, TreeListColumn aColumn, HitInfoType aType, Rectangle aBounds)
        {
            FNode = aNode;
            FColumn = aColumn;
            FHitInfoType = aType;
            FBounds = aBounds;
        }

        #region Properties
        public TreeListNode Node { get { return FNode; } }
        public TreeListColumn Column { get { return FColumn; } }
        public HitInfoType HitInfoType { get { return FHitInfoType; } }

        /// <summary>The rectangle (in tree list coordinates) of the cell or node part under the point.</summary>
        public Rectangle Bounds { get { return FBounds; } }
        #endregion
    }
}
