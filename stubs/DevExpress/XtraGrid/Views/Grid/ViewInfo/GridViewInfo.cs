// Stand-in for the DevExpress GridViewInfo: the geometry of a grid view as last shown by the grid control.
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridViewInfo : BaseViewInfo
    {
        #region Fields
        private readonly GridColumnsInfo FColumnsInfo = new GridColumnsInfo();
        private readonly GridRowInfoCollection FRowsInfo = new GridRowInfoCollection();
        private readonly GridViewRects FViewRects = new GridViewRects();
        #endregion

        public GridColumnsInfo ColumnsInfo { get { return FColumnsInfo; } }
        public GridRowInfoCollection RowsInfo { get { return FRowsInfo; } }
        public GridViewRects ViewRects { get { return FViewRects; } }
        public int MinRowHeight { get; internal set; }
        public ScrollBarPresence HScrollBarPresence { get; internal set; }

        /// <summary>Where the grid control shows a cell; filled in by the control.</summary>
        internal System.Func<int, GridColumn, Rectangle> CellBounds { get; set; }

        public GridCellInfo GetGridCellInfo(int aRowHandle, GridColumn aColumn)
        {
            Rectangle vBounds = CellBounds == null ? Rectangle.Empty : CellBounds(aRowHandle, aColumn);
            return new GridCellInfo(aRowHandle, aColumn, vBounds);
        }
    }
}
