// Stand-in for the DevExpress CustomDrawNodeCellEventArgs: one cell (node, column) about to be painted; the
// handler may change its appearance or paint it itself (Handled).
using System.Drawing;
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
        private readonly Graphics FGraphics;
        private readonly Rectangle FBounds;
        private readonly object FCellValue;
        private readonly BaseEditViewInfo FEditViewInfo;
        #endregion

        public CustomDrawNodeCellEventArgs(TreeListNode aNode, TreeListColumn aColumn, AppearanceObject aAppearance,
            Graphics aGraphics, Rectangle aBounds, object aCellValue, BaseEditViewInfo aEditViewInfo) : base(aNode)
        {
            FColumn = aColumn;
            FAppearance = aAppearance;
            FGraphics = aGraphics;
            FBounds = aBounds;
            FCellValue = aCellValue;
            FEditViewInfo = aEditViewInfo;
            CellText = aCellValue == null ? string.Empty : aCellValue.ToString();
        }

        #region Properties
        public TreeListColumn Column { get { return FColumn; } }
        public AppearanceObject Appearance { get { return FAppearance; } }
        public Graphics Graphics { get { return FGraphics; } }
        public Rectangle Bounds { get { return FBounds; } }
        public object CellValue { get { return FCellValue; } }
        public string CellText { get; set; }
        public BaseEditViewInfo EditViewInfo { get { return FEditViewInfo; } }
        public bool Handled { get; set; }
        #endregion
    }
}
