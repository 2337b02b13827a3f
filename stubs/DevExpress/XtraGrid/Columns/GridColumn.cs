// Stand-in for the DevExpress GridColumn: a column of a grid view (the field it shows, its caption, place,
// width, editor, sorting and appearance). The grid control shows the visible columns in VisibleIndex order.
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        #region Fields
        private string FFieldName = string.Empty;
        private string FCaption;
        private int FVisibleIndex = -1;
        private int FWidth = 75;
        private RepositoryItem FColumnEdit;
        private ColumnSortOrder FSortOrder = ColumnSortOrder.None;
        private UnboundColumnType FUnboundType = UnboundColumnType.Bound;
        private ColumnFilterInfo FFilterInfo = new ColumnFilterInfo();
        private readonly OptionsColumn FOptionsColumn = new OptionsColumn();
        private readonly OptionsColumnFilter FOptionsFilter = new OptionsColumnFilter();
        private readonly FormatInfo FDisplayFormat = new FormatInfo();
        private readonly AppearanceObject FAppearanceCell = new AppearanceObject();
        private readonly AppearanceObject FAppearanceHeader = new AppearanceObject();
        #endregion

        #region Properties
        public string Name { get; set; }

        public string FieldName
        {
            get { return FFieldName; }
            set { FFieldName = value ?? string.Empty; Changed(); }
        }

        public string Caption
        {
            get { return string.IsNullOrEmpty(FCaption) ? FFieldName : FCaption; }
            set { FCaption = value; Changed(); }
        }

        public string CustomizationCaption { get; set; }
        public string ToolTip { get; set; }

        public bool Visible
        {
            get { return FVisibleIndex >= 0; }
            set
            {
                if (value == Visible)
                {
                    return;
                }
                FVisibleIndex = value ? NextVisibleIndex() : -1;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get { return FVisibleIndex; }
            set
            {
                FVisibleIndex = value < 0 ? -1 : value;
                if (View != null)
                {
                    View.OnColumnVisibleIndexChanged(this);
                }
                Changed();
            }
        }

        public int Width
        {
            get { return FWidth; }
            set { FWidth = value; Changed(); }
        }

        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }

        public RepositoryItem ColumnEdit
        {
            get { return FColumnEdit; }
            set { FColumnEdit = value; Changed(); }
        }

        public ColumnSortMode SortMode { get; set; }

        public ColumnSortOrder SortOrder
        {
            get { return FSortOrder; }
            set
            {
                FSortOrder = value;
                if (View != null)
                {
                    View.OnColumnSortOrderChanged(this);
                }
            }
        }

        public ColumnFilterMode FilterMode { get; set; }

        public ColumnFilterInfo FilterInfo
        {
            get { return FFilterInfo; }
            set
            {
                FFilterInfo = value ?? new ColumnFilterInfo();
                if (View != null)
                {
                    View.OnColumnFilterChanged();
                }
            }
        }

        public UnboundColumnType UnboundType
        {
            get { return FUnboundType; }
            set { FUnboundType = value; Changed(); }
        }

        public OptionsColumn OptionsColumn { get { return FOptionsColumn; } }
        public OptionsColumnFilter OptionsFilter { get { return FOptionsFilter; } }
        public FormatInfo DisplayFormat { get { return FDisplayFormat; } }
        public AppearanceObject AppearanceCell { get { return FAppearanceCell; } }
        public AppearanceObject AppearanceHeader { get { return FAppearanceHeader; } }
        public int ImageIndex { get; set; } = -1;
        public StringAlignment ImageAlignment { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        /// <summary>The view that holds this column.</summary>
        public ColumnView View { get; internal set; }
        #endregion

        #region Helpers
        /// <summary>Sets the sort order the view's SortInfo gives the column (no notification back).</summary>
        internal void SetSortOrder(ColumnSortOrder aOrder)
        {
            FSortOrder = aOrder;
        }

        private int NextVisibleIndex()
        {
            int vMax = -1;
            if (View != null)
            {
                foreach (GridColumn vColumn in View.Columns)
                {
                    if (vColumn != this && vColumn.FVisibleIndex > vMax)
                    {
                        vMax = vColumn.FVisibleIndex;
                    }
                }
            }
            return vMax + 1;
        }

        /// <summary>Tells the view that the columns it shows changed.</summary>
        protected void Changed()
        {
            if (View != null)
            {
                View.OnColumnsChanged();
            }
        }

        public override string ToString()
        {
            return Caption;
        }
        #endregion
    }
}
