// Stand-in for the DevExpress GridView: a tabular view of the grid's rows (appearances, options, hit testing,
// custom drawing and menu events). Its GridControl shows it through a DataGridView.
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        #region Fields
        private readonly GridViewAppearances FAppearance = new GridViewAppearances();
        private readonly GridViewAppearances FAppearancePrint = new GridViewAppearances();
        private readonly GridOptionsView FOptionsView = new GridOptionsView();
        private readonly GridOptionsSelection FOptionsSelection = new GridOptionsSelection();
        private readonly GridOptionsBehavior FOptionsBehavior = new GridOptionsBehavior();
        private readonly GridOptionsDetail FOptionsDetail = new GridOptionsDetail();
        private readonly GridOptionsCustomization FOptionsCustomization = new GridOptionsCustomization();
        #endregion

        #region Properties
        public GridViewAppearances Appearance { get { return FAppearance; } }
        public GridViewAppearances AppearancePrint { get { return FAppearancePrint; } }
        public GridOptionsView OptionsView { get { return FOptionsView; } }
        public GridOptionsSelection OptionsSelection { get { return FOptionsSelection; } }
        public GridOptionsBehavior OptionsBehavior { get { return FOptionsBehavior; } }
        public GridOptionsDetail OptionsDetail { get { return FOptionsDetail; } }
        public GridOptionsCustomization OptionsCustomization { get { return FOptionsCustomization; } }
        public BorderStyles BorderStyle { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string PaintStyleName { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }

        protected internal override bool MultiSelectEnabled { get { return FOptionsSelection.MultiSelect; } }
        #endregion

        #region Events
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        /// <summary>
        /// No method of this stub raises CustomDrawGroupRow, so its handlers never run, whereas
        /// DevExpress raises it when it paints each group row.
        /// </summary>
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event RowStyleEventHandler RowStyle;
        public event GridMenuEventHandler ShowGridMenu;
        /// <summary>
        /// No method of this stub raises ShowFilterPopupListBox either, so a handler never gets to
        /// change a column's filter drop-down, unlike DevExpress, which raises it before that
        /// drop-down opens.
        /// </summary>
        public event FilterPopupListBoxEventHandler ShowFilterPopupListBox;
        public event DragObjectDropEventHandler DragObjectDrop;
        public event DragObjectStartEventHandler DragObjectStart;
        #endregion

        #region Methods
        /// <summary>What of the view is at a point of the grid control.</summary>
        public GridHitInfo CalcHitInfo(Point aPoint)
        {
            return GridControl == null ? new GridHitInfo() : GridControl.CalcHitInfo(this, aPoint);
        }

        /// <summary>The geometry of the view as the grid control last showed it.</summary>
        public BaseViewInfo GetViewInfo()
        {
            GridViewInfo vInfo = CreateViewInfo();
            if (GridControl != null)
            {
                GridControl.FillViewInfo(this, vInfo);
            }
            return vInfo;
        }

        protected virtual GridViewInfo CreateViewInfo()
        {
            return new GridViewInfo();
        }
        #endregion

        #region Raising (called by the grid control)
        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e)
        {
            if (CustomDrawCell != null)
            {
                CustomDrawCell(this, e);
            }
        }

        internal void RaiseRowStyle(RowStyleEventArgs e)
        {
            if (RowStyle != null)
            {
                RowStyle(this, e);
            }
        }

        internal void RaiseShowGridMenu(GridMenuEventArgs e)
        {
            if (ShowGridMenu != null)
            {
                ShowGridMenu(this, e);
            }
        }

        internal bool RaiseDragObjectStart(object aDragObject)
        {
            if (DragObjectStart == null)
            {
                return true;
            }
            DragObjectStartEventArgs vArgs = new DragObjectStartEventArgs(aDragObject);
            DragObjectStart(this, vArgs);
            return vArgs.Allow;
        }

        internal void RaiseDragObjectDrop(object aDragObject, int aIndex)
        {
            if (DragObjectDrop != null)
            {
                DragObjectDrop(this, new DragObjectDropEventArgs(aDragObject, new PositionInfo(aIndex)));
            }
        }
        #endregion
    }
}
