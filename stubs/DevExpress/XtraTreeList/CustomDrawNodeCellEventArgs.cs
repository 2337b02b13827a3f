// Stand-in for the DevExpress CustomDrawNodeCellEventArgs: one cell (node, column) about to be painted; the
// handler may change its appearance (or its editor's).
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class CustomDrawNodeCellEventArgs : NodeEventArgs
    {
        #region Fields
        private readonly TreeListColumn FColumn;
        private readonly AppearanceObject FAppearance;
        private readonly BaseEditViewInfo FEditViewInfo;
        #endregion

        internal CustomDrawNodeCellEventArgs(TreeListNode aNode, TreeListColumn aColumn, AppearanceObject aAppearance,
            BaseEditViewInfo aEditViewInfo) : base(aNode)
        {
            FColumn = aColumn;
            FAppearance = aAppearance;
            FEditViewInfo = aEditViewInfo;
        }

        #region Properties
        public TreeListColumn Column { get { return FColumn; } }
        public AppearanceObject Appearance { get { return FAppearance; } }
        public BaseEditViewInfo EditViewInfo { get { return FEditViewInfo; } }
        #endregion
    }
}
