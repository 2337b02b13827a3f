// Stand-in for the DevExpress GridControl: a UserControl holding one DataGridView (in virtual mode) that shows the
// rows of the bound DataSource (a list of objects, a DataTable, ...) through the visible columns of its MainView.
// The view keeps the columns, settings, row order, focus and selection; the control renders them and turns
// what the user does into the view's events (focus, selection, sorting, editing, custom drawing, menus).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Draws through a Windows Forms DataGridView in virtual mode, unlike the DevExpress grid
    /// control, which paints its views itself, so grid rows map one to one onto the view's row
    /// handles and no group rows are drawn.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        #region Constants
        /// <summary>The handle of no row.</summary>
        internal const int InvalidRowHandle = int.MinValue;
        private const int CBaseHeaderHeight = 22;
        #endregion

        #region Fields
        private readonly GridSurface FGrid = new GridSurface();
        private readonly ViewRepositoryCollection FViewCollection;
        private readonly RepositoryItemCollection FRepositoryItems = new RepositoryItemCollection();
        private readonly UserLookAndFeel FLookAndFeel = new UserLookAndFeel();
        private BaseView FMainView;
        private object FDataSource;
        private IBindingList FBindingList;
        private ToolTipController FToolTipController;
        private int FUpdateCount;
        private bool FBuilding;
        private bool FMenuPending;
        private bool FResyncPending;
        #endregion

        public GridControl()
        {
            FViewCollection = new ViewRepositoryCollection(this);
            FGrid.Dock = DockStyle.Fill;
            FGrid.VirtualMode = true;
            FGrid.AutoGenerateColumns = false;
            FGrid.AllowUserToAddRows = false;
            FGrid.AllowUserToDeleteRows = false;
            FGrid.AllowUserToResizeRows = false;
            FGrid.AllowUserToOrderColumns = true;
            FGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            FGrid.MultiSelect = false;
            FGrid.RowHeadersWidth = 24;
            FGrid.BackgroundColor = SystemColors.Window;
            FGrid.BorderStyle = BorderStyle.None;
            FGrid.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            FGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            FGrid.ColumnHeadersHeight = CBaseHeaderHeight;
            FGrid.RowTemplate.Height = 20;
            FGrid.ShowCellToolTips = false;
            FGrid.CellValueNeeded += Grid_CellValueNeeded;
            FGrid.CellValuePushed += Grid_CellValuePushed;
            FGrid.CellPainting += Grid_CellPainting;
            FGrid.CurrentCellChanged += Grid_CurrentCellChanged;
            FGrid.SelectionChanged += Grid_SelectionChanged;
            FGrid.CurrentCellDirtyStateChanged += Grid_CurrentCellDirtyStateChanged;
            FGrid.CellBeginEdit += Grid_CellBeginEdit;
            FGrid.EditingControlShowing += delegate { ColumnView vView = FMainView as ColumnView; if (vView != null) vView.OnShownEditor(); };
            FGrid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            FGrid.ColumnWidthChanged += Grid_ColumnWidthChanged;
            FGrid.ColumnDisplayIndexChanged += Grid_ColumnDisplayIndexChanged;
            // Conversion errors of the DataGridView are dropped silently, so a bad cell value is
            // simply not taken; DevExpress by default reports an invalid cell value to the user
            // instead.
            FGrid.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            FGrid.MouseDown += Grid_MouseDown;
            FGrid.MouseUp += Grid_MouseUp;
            FGrid.MouseMove += delegate(object s, MouseEventArgs e)
            {
                MouseEventArgs vArgs = ToControl(e);
                if (FMainView != null)
                {
                    FMainView.RaiseMouseMove(vArgs);
                }
                OnMouseMove(vArgs);
            };
            FGrid.Click += delegate(object s, EventArgs e)
            {
                if (FMainView != null)
                {
                    FMainView.RaiseClick(e);
                }
                OnClick(e);
            };
            FGrid.DoubleClick += delegate(object s, EventArgs e)
            {
                if (FMainView != null)
                {
                    FMainView.RaiseDoubleClick(e);
                }
                OnDoubleClick(e);
            };
            FGrid.KeyDown += delegate(object s, KeyEventArgs e)
            {
                if (FMainView != null)
                {
                    FMainView.RaiseKeyDown(e);
                }
                OnKeyDown(e);
            };
            FGrid.Paint += delegate(object s, PaintEventArgs e) { OnPaint(e); };
            Controls.Add(FGrid);
        }

        #region Properties
        public object DataSource
        {
            get { return FDataSource; }
            set
            {
                FDataSource = value;
                BindSource();
                if (DataSourceChanged != null)
                {
                    DataSourceChanged(this, EventArgs.Empty);
                }
            }
        }

        public BaseView MainView
        {
            get { return FMainView; }
            set
            {
                FMainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    if (!FViewCollection.Contains(value))
                    {
                        FViewCollection.Add(value);
                    }
                }
                BindSource();
            }
        }

        public ViewRepositoryCollection ViewCollection { get { return FViewCollection; } }
        public ViewRepositoryCollection Views { get { return FViewCollection; } }
        public RepositoryItemCollection RepositoryItems { get { return FRepositoryItems; } }
        public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }

        public ToolTipController ToolTipController
        {
            get { return FToolTipController; }
            set
            {
                if (FToolTipController != null)
                {
                    FToolTipController.Detach(FGrid);
                }
                FToolTipController = value;
                if (value != null)
                {
                    value.Attach(this, FGrid);
                }
            }
        }
        #endregion

        public event EventHandler DataSourceChanged;

        #region Public methods
        public void BeginUpdate()
        {
            FUpdateCount++;
        }

        public void EndUpdate()
        {
            if (FUpdateCount > 0)
            {
                FUpdateCount--;
            }
            if (FUpdateCount == 0)
            {
                RebuildColumns();
            }
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        /// <summary>Re-reads the rows of the data source.</summary>
        public void RefreshDataSource()
        {
            BindSource();
        }

        /// <summary>The view shown at a point (the main view).</summary>
        public BaseView GetViewAt(Point aPoint)
        {
            // Always the main view, whatever the point; DevExpress hit-tests the point and can
            // return another view, such as a detail view, shown there.
            return FMainView;
        }
        #endregion

        #region Binding
        private void BindSource()
        {
            IList vList = ResolveList(FDataSource);
            IBindingList vBinding = vList as IBindingList;
            if (!ReferenceEquals(vBinding, FBindingList))
            {
                if (FBindingList != null)
                {
                    FBindingList.ListChanged -= Source_ListChanged;
                }
                FBindingList = vBinding;
                if (FBindingList != null)
                {
                    FBindingList.ListChanged += Source_ListChanged;
                }
            }
            foreach (BaseView vView in FViewCollection)
            {
                ColumnView vColumnView = vView as ColumnView;
                if (vColumnView != null)
                {
                    vColumnView.SetDataSource(vColumnView == FMainView ? vList : null);
                }
            }
            PopulateColumns(FMainView as ColumnView, vList);
            RebuildColumns();
        }

        /// <summary>A view with no columns bound to a list shows a column per field of the list's rows.</summary>
        private static void PopulateColumns(ColumnView aView, IList aList)
        {
            if (aView == null || aList == null || aView.Columns.Count > 0)
            {
                return;
            }
            foreach (PropertyDescriptor vField in ListBindingHelper.GetListItemProperties(aList))
            {
                GridColumn vColumn = new GridColumn();
                vColumn.Name = "col" + vField.Name;
                vColumn.FieldName = vField.Name;
                vColumn.Caption = vField.DisplayName;
                vColumn.VisibleIndex = aView.Columns.Count;
                aView.Columns.Add(vColumn);
            }
        }

        private static IList ResolveList(object aSource)
        {
            if (aSource == null)
            {
                return null;
            }
            if (aSource is DataTable)
            {
                return ((DataTable)aSource).DefaultView;
            }
            if (aSource is DataSet)
            {
                DataSet vSet = (DataSet)aSource;
                return vSet.Tables.Count > 0 ? vSet.Tables[0].DefaultView : null;
            }
            if (aSource is IListSource)
            {
                return ((IListSource)aSource).GetList();
            }
            if (aSource is IList)
            {
                return (IList)aSource;
            }
            if (aSource is IEnumerable)
            {
                ArrayList vCopy = new ArrayList();
                foreach (object vItem in (IEnumerable)aSource)
                {
                    vCopy.Add(vItem);
                }
                return vCopy;
            }
            return null;
        }

        private void Source_ListChanged(object sender, ListChangedEventArgs e)
        {
            ColumnView vView = FMainView as ColumnView;
            if (vView == null)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(vView.RefreshData));
                return;
            }
            vView.RefreshData();
        }
        #endregion

        #region Rendering (called by the views)
        /// <summary>Rebuilds the grid's columns from the main view's visible columns, then re-reads the rows.</summary>
        internal void RebuildColumns()
        {
            if (FBuilding || FUpdateCount > 0)
            {
                return;
            }
            ColumnView vView = FMainView as ColumnView;
            GridView vGridView = FMainView as GridView;
            FBuilding = true;
            try
            {
                FGrid.Columns.Clear();
                if (vView == null)
                {
                    FGrid.RowCount = 0;
                    return;
                }
                bool vEditable = vGridView == null || vGridView.OptionsBehavior.Editable;
                foreach (GridColumn vColumn in vView.GetVisibleColumns())
                {
                    DataGridViewColumn vGridColumn;
                    if (vColumn.ColumnEdit is RepositoryItemCheckEdit)
                    {
                        vGridColumn = new DataGridViewCheckBoxColumn();
                    }
                    else if (vColumn.ColumnEdit is RepositoryItemPictureEdit)
                    {
                        vGridColumn = new DataGridViewImageColumn();
                    }
                    else
                    {
                        // Every other ColumnEdit, such as a combo box, spin or lookup editor,
                        // edits here as a plain text box; DevExpress opens the column's own
                        // in-place editor.
                        vGridColumn = new DataGridViewTextBoxColumn();
                    }
                    vGridColumn.Tag = vColumn;
                    vGridColumn.Name = string.IsNullOrEmpty(vColumn.Name) ? vColumn.FieldName : vColumn.Name;
                    vGridColumn.HeaderText = vColumn.OptionsColumn.ShowCaption ? vColumn.Caption : string.Empty;
                    vGridColumn.ToolTipText = vColumn.ToolTip ?? string.Empty;
                    vGridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                    vGridColumn.Width = Math.Max(vColumn.Width, 10);
                    vGridColumn.FillWeight = Math.Max(vColumn.Width, 10);
                    vGridColumn.MinimumWidth = 10;
                    vGridColumn.Resizable = vColumn.OptionsColumn.AllowSize && !vColumn.OptionsColumn.FixedWidth
                        ? DataGridViewTriState.True : DataGridViewTriState.False;
                    vGridColumn.ReadOnly = !vEditable || !vColumn.OptionsColumn.AllowEdit || vColumn.OptionsColumn.ReadOnly;
                    if (vColumn.OptionsColumn.FixedWidth)
                    {
                        vGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }
                    FGrid.Columns.Add(vGridColumn);
                }
                if (vGridView != null)
                {
                    FGrid.RowHeadersVisible = vGridView.OptionsView.ShowIndicator;
                    FGrid.ColumnHeadersVisible = vGridView.OptionsView.ShowColumns;
                    FGrid.MultiSelect = vGridView.OptionsSelection.MultiSelect;
                    FGrid.AutoSizeColumnsMode = vGridView.OptionsView.ColumnAutoWidth
                        ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                    FGrid.CellBorderStyle = vGridView.OptionsView.ShowHorzLines && vGridView.OptionsView.ShowVertLines
                        ? DataGridViewCellBorderStyle.Single
                        : vGridView.OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal
                        : vGridView.OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical
                        : DataGridViewCellBorderStyle.None;
                }
                FGrid.ReadOnly = !vEditable;
                FGrid.ColumnHeadersHeight = ShowsBands() ? CBaseHeaderHeight * 2 : CBaseHeaderHeight;
            }
            finally
            {
                FBuilding = false;
            }
            RefreshView();
        }

        /// <summary>Re-reads the rows of the main view and shows them.</summary>
        internal void RefreshView()
        {
            ColumnView vView = FMainView as ColumnView;
            if (FBuilding || FUpdateCount > 0)
            {
                return;
            }
            FBuilding = true;
            try
            {
                int vCount = vView == null || FGrid.Columns.Count == 0 ? 0 : vView.RowCount;
                if (FGrid.RowCount != vCount)
                {
                    if (vCount == 0)
                    {
                        FGrid.Rows.Clear();
                    }
                    FGrid.RowCount = vCount;
                }
                UpdateSortGlyphs(vView);
            }
            finally
            {
                FBuilding = false;
            }
            ShowFocusedRow();
            ShowSelection();
            FGrid.Invalidate();
        }

        /// <summary>Moves the grid's current row to the view's focused row.</summary>
        internal void ShowFocusedRow()
        {
            ColumnView vView = FMainView as ColumnView;
            if (vView == null || FBuilding || FGrid.Columns.Count == 0)
            {
                return;
            }
            int vHandle = vView.FocusedRowHandle;
            if (vHandle < 0 || vHandle >= FGrid.RowCount)
            {
                return;
            }
            int vColumn = FGrid.CurrentCell != null ? FGrid.CurrentCell.ColumnIndex : FirstDisplayedColumn();
            if (vColumn < 0)
            {
                return;
            }
            FBuilding = true;
            try
            {
                if (FGrid.CurrentCell == null || FGrid.CurrentCell.RowIndex != vHandle)
                {
                    FGrid.CurrentCell = FGrid.Rows[vHandle].Cells[vColumn];
                }
            }
            catch (InvalidOperationException)
            {
                // the grid is in the middle of its own change of the current cell
            }
            catch (ArgumentOutOfRangeException)
            {
                // the grid's rows or columns are being rebuilt; the focused row shows once they are
            }
            finally
            {
                FBuilding = false;
            }
        }

        /// <summary>Shows the view's selected rows as the grid's selected rows.</summary>
        internal void ShowSelection()
        {
            ColumnView vView = FMainView as ColumnView;
            if (vView == null || FBuilding || !FGrid.MultiSelect)
            {
                FGrid.Invalidate();
                return;
            }
            FBuilding = true;
            try
            {
                for (int i = 0; i < FGrid.RowCount; i++)
                {
                    bool vSelected = vView.IsRowSelected(i);
                    if (FGrid.Rows[i].Selected != vSelected)
                    {
                        FGrid.Rows[i].Selected = vSelected;
                    }
                }
            }
            finally
            {
                FBuilding = false;
            }
        }

        internal void InvalidateRow(int aRowHandle)
        {
            if (aRowHandle >= 0 && aRowHandle < FGrid.RowCount)
            {
                FGrid.InvalidateRow(aRowHandle);
            }
        }

        private int FirstDisplayedColumn()
        {
            DataGridViewColumn vColumn = FGrid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            return vColumn == null ? -1 : vColumn.Index;
        }

        private void UpdateSortGlyphs(ColumnView aView)
        {
            foreach (DataGridViewColumn vGridColumn in FGrid.Columns)
            {
                GridColumn vColumn = (GridColumn)vGridColumn.Tag;
                vGridColumn.HeaderCell.SortGlyphDirection = vColumn.SortOrder == Data.ColumnSortOrder.Ascending ? SortOrder.Ascending
                    : vColumn.SortOrder == Data.ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            }
        }

        private GridColumn ColumnAt(int aIndex)
        {
            return aIndex >= 0 && aIndex < FGrid.Columns.Count ? FGrid.Columns[aIndex].Tag as GridColumn : null;
        }

        private int IndexOfColumn(GridColumn aColumn)
        {
            foreach (DataGridViewColumn vGridColumn in FGrid.Columns)
            {
                if (vGridColumn.Tag == aColumn)
                {
                    return vGridColumn.Index;
                }
            }
            return -1;
        }

        private bool ShowsBands()
        {
            BandedGridView vBanded = FMainView as BandedGridView;
            return vBanded != null && vBanded.Bands.Count > 0 && vBanded.OptionsView.ShowColumns;
        }
        #endregion

        #region Grid events
        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            ColumnView vView = FMainView as ColumnView;
            GridColumn vColumn = ColumnAt(e.ColumnIndex);
            if (vView == null || vColumn == null)
            {
                return;
            }
            int vSource = vView.SourceIndexOf(e.RowIndex);
            if (vSource < 0)
            {
                return;
            }
            if (vColumn.ColumnEdit is RepositoryItemCheckEdit)
            {
                object vValue = vView.GetSourceValue(vSource, vColumn);
                e.Value = vValue is bool ? vValue : (object)false;
            }
            else if (vColumn.ColumnEdit is RepositoryItemPictureEdit)
            {
                e.Value = vView.GetSourceValue(vSource, vColumn) as Image;
            }
            else
            {
                e.Value = vView.GetDisplayText(vSource, vColumn);
            }
        }

        private void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            ColumnView vView = FMainView as ColumnView;
            GridColumn vColumn = ColumnAt(e.ColumnIndex);
            if (vView == null || vColumn == null)
            {
                return;
            }
            vView.SetRowCellValue(e.RowIndex, vColumn, e.Value);
            RepositoryItem vEdit = vColumn.ColumnEdit;
            if (vEdit != null)
            {
                // the column's editor settings tell their handlers, with an editor holding the new value as sender
                BaseEdit vEditor = vEdit.CreateEditor();
                if (vEditor != null)
                {
                    vEditor.EditValue = e.Value;
                }
                vEdit.RaiseEditValueChanged(vEditor ?? (object)vView);
            }
        }

        private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (FGrid.IsCurrentCellDirty && FGrid.CurrentCell is DataGridViewCheckBoxCell)
            {
                FGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            ColumnView vView = FMainView as ColumnView;
            if (vView == null)
            {
                return;
            }
            vView.FocusedColumn = ColumnAt(e.ColumnIndex);
            e.Cancel = !vView.ShowingEditorAllowed();
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            ColumnView vView = FMainView as ColumnView;
            if (vView == null || FBuilding)
            {
                return;
            }
            if (!FGrid.InUserAction)
            {
                // the grid moved its current cell by itself (handle creation, layout): show the view's focus again
                ScheduleResync();
                return;
            }
            DataGridViewCell vCell = FGrid.CurrentCell;
            vView.FocusedColumn = vCell == null ? null : ColumnAt(vCell.ColumnIndex);
            vView.SetFocusedFromControl(vCell == null ? -1 : vCell.RowIndex);
        }

        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            ColumnView vView = FMainView as ColumnView;
            if (vView == null || FBuilding || !FGrid.MultiSelect)
            {
                return;
            }
            if (!FGrid.InUserAction)
            {
                ScheduleResync();
                return;
            }
            List<int> vHandles = new List<int>();
            foreach (DataGridViewRow vRow in FGrid.SelectedRows)
            {
                vHandles.Add(vRow.Index);
            }
            vView.SetSelectionFromControl(vHandles);
        }

        /// <summary>Shows the view's focused and selected rows again, once the grid's own change is over.</summary>
        private void ScheduleResync()
        {
            if (FResyncPending || !IsHandleCreated)
            {
                return;
            }
            FResyncPending = true;
            BeginInvoke(new MethodInvoker(delegate
            {
                FResyncPending = false;
                ShowFocusedRow();
                ShowSelection();
            }));
        }

        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ColumnView vView = FMainView as ColumnView;
            GridColumn vColumn = ColumnAt(e.ColumnIndex);
            if (vView == null || vColumn == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            if (ShowsBands() && e.Y < CBaseHeaderHeight)
            {
                return;
            }
            if (vColumn.OptionsColumn.AllowSort == DefaultBoolean.False)
            {
                return;
            }
            vView.SortByUser(vColumn, (ModifierKeys & Keys.Control) == Keys.Control);
        }

        private void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            GridColumn vColumn = e.Column.Tag as GridColumn;
            if (FBuilding || vColumn == null)
            {
                return;
            }
            FBuilding = true;
            try
            {
                vColumn.Width = e.Column.Width;
            }
            finally
            {
                FBuilding = false;
            }
            if (ShowsBands())
            {
                FGrid.Invalidate();
            }
        }

        private void Grid_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            GridView vView = FMainView as GridView;
            GridColumn vColumn = e.Column.Tag as GridColumn;
            if (FBuilding || vView == null || vColumn == null)
            {
                return;
            }
            if (!vView.RaiseDragObjectStart(vColumn))
            {
                BeginInvoke(new MethodInvoker(RebuildColumns));
                return;
            }
            FBuilding = true;
            try
            {
                foreach (DataGridViewColumn vGridColumn in FGrid.Columns)
                {
                    ((GridColumn)vGridColumn.Tag).VisibleIndex = vGridColumn.DisplayIndex;
                }
            }
            finally
            {
                FBuilding = false;
            }
            vView.RaiseDragObjectDrop(vColumn, vColumn.VisibleIndex);
            FGrid.Invalidate();
        }

        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            DXMouseEventArgs vArgs = ToControl(e);
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo vHit = FGrid.HitTest(e.X, e.Y);
                if (vHit.RowIndex >= 0 && vHit.RowIndex < FGrid.RowCount && FGrid.Columns.Count > 0)
                {
                    ColumnView vView = FMainView as ColumnView;
                    if (vView != null && !vView.IsRowSelected(vHit.RowIndex))
                    {
                        if (FGrid.MultiSelect)
                        {
                            vView.BeginSelection();
                            vView.ClearSelection();
                            vView.SelectRow(vHit.RowIndex);
                            vView.EndSelection();
                        }
                        vView.FocusedRowHandle = vHit.RowIndex;
                    }
                }
            }
            if (FMainView != null)
            {
                FMainView.RaiseMouseDown(vArgs);
            }
            OnMouseDown(vArgs);
            FMenuPending = e.Button == MouseButtons.Right && !vArgs.Handled;
        }

        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            DXMouseEventArgs vArgs = ToControl(e);
            if (FMainView != null)
            {
                FMainView.RaiseMouseUp(vArgs);
            }
            OnMouseUp(vArgs);
            GridView vView = FMainView as GridView;
            if (FMenuPending && e.Button == MouseButtons.Right && vView != null)
            {
                FMenuPending = false;
                // The menu passed is always null, so right-clicking a column header shows no
                // built-in menu; DevExpress passes and shows its own column header menu there.
                vView.RaiseShowGridMenu(new GridMenuEventArgs(null, CalcHitInfo(vView, vArgs.Location)));
            }
        }

        private DXMouseEventArgs ToControl(MouseEventArgs e)
        {
            Point vPoint = PointToClient(FGrid.PointToScreen(e.Location));
            return new DXMouseEventArgs(e.Button, e.Clicks, vPoint.X, vPoint.Y, e.Delta);
        }
        #endregion

        #region Painting
        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            GridView vView = FMainView as GridView;
            if (vView == null || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.RowIndex == -1)
            {
                PaintHeader(vView, e);
                return;
            }
            GridColumn vColumn = ColumnAt(e.ColumnIndex);
            int vSource = vView.SourceIndexOf(e.RowIndex);
            if (vColumn == null || vSource < 0)
            {
                return;
            }
            bool vSelected = (e.State & DataGridViewElementStates.Selected) != 0;
            AppearanceObject vAppearance = CellAppearance(vView, vColumn, e.RowIndex, vSelected);
            using (SolidBrush vBrush = new SolidBrush(vAppearance.BackColor))
            {
                e.Graphics.FillRectangle(vBrush, e.CellBounds);
            }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
            bool vSpecial = vColumn.ColumnEdit is RepositoryItemCheckEdit || vColumn.ColumnEdit is RepositoryItemPictureEdit;
            RowCellCustomDrawEventArgs vArgs = new RowCellCustomDrawEventArgs(new GraphicsCache(e.Graphics), e.CellBounds,
                vAppearance, e.RowIndex, vColumn, vView.GetSourceValue(vSource, vColumn),
                vSpecial ? string.Empty : vView.GetDisplayText(vSource, vColumn));
            GraphicsState vState = e.Graphics.Save();
            try
            {
                e.Graphics.SetClip(e.CellBounds);
                vView.RaiseCustomDrawCell(vArgs);
                if (!vArgs.Handled)
                {
                    if (vSpecial)
                    {
                        e.Paint(e.CellBounds, DataGridViewPaintParts.ContentForeground);
                    }
                    else if (!string.IsNullOrEmpty(vArgs.DisplayText))
                    {
                        Rectangle vText = e.CellBounds;
                        vText.Inflate(-2, 0);
                        StringFormat vFormat = vAppearance.GetStringFormat();
                        using (SolidBrush vBrush = new SolidBrush(vAppearance.ForeColor))
                        {
                            e.Graphics.DrawString(vArgs.DisplayText, vAppearance.Font, vBrush, vText, vFormat);
                        }
                    }
                }
            }
            finally
            {
                e.Graphics.Restore(vState);
            }
            e.Handled = true;
        }

        /// <summary>The appearance of a cell: row, even/odd rows, the column's cell appearance, the RowStyle event,
        /// and the selection.</summary>
        private AppearanceObject CellAppearance(GridView aView, GridColumn aColumn, int aRowHandle, bool aSelected)
        {
            AppearanceObject vAppearance = new AppearanceObject();
            vAppearance.Font = FGrid.Font;
            vAppearance.TextOptions.VAlignment = VertAlignment.Center;
            vAppearance.Combine(aView.Appearance.Row);
            if (aView.OptionsView.EnableAppearanceEvenRow && aRowHandle % 2 == 1)
            {
                vAppearance.Combine(aView.Appearance.EvenRow);
            }
            if (aView.OptionsView.EnableAppearanceOddRow && aRowHandle % 2 == 0)
            {
                vAppearance.Combine(aView.Appearance.OddRow);
            }
            vAppearance.Combine(aColumn.AppearanceCell);
            aView.RaiseRowStyle(new RowStyleEventArgs(aRowHandle, vAppearance));
            if (aSelected)
            {
                AppearanceObject vSelection = aRowHandle == aView.FocusedRowHandle ? aView.Appearance.FocusedRow : aView.Appearance.SelectedRow;
                vAppearance.BackColor = vSelection.BackColor.IsEmpty ? SystemColors.Highlight : vSelection.BackColor;
                vAppearance.ForeColor = vSelection.ForeColor.IsEmpty ? SystemColors.HighlightText : vSelection.ForeColor;
                if (vSelection.HasFont)
                {
                    vAppearance.Font = vSelection.Font;
                }
            }
            if (vAppearance.BackColor.IsEmpty || vAppearance.BackColor.A == 0)
            {
                vAppearance.BackColor = SystemColors.Window;
            }
            if (vAppearance.ForeColor.IsEmpty)
            {
                vAppearance.ForeColor = SystemColors.ControlText;
            }
            return vAppearance;
        }

        private void PaintHeader(GridView aView, DataGridViewCellPaintingEventArgs e)
        {
            GridColumn vColumn = ColumnAt(e.ColumnIndex);
            if (vColumn == null)
            {
                return;
            }
            Rectangle vBounds = e.CellBounds;
            if (ShowsBands())
            {
                Rectangle vBandArea = new Rectangle(vBounds.X, vBounds.Y, vBounds.Width, CBaseHeaderHeight);
                PaintBandPart((BandedGridView)aView, vColumn, e, vBandArea);
                vBounds = new Rectangle(vBounds.X, vBounds.Y + CBaseHeaderHeight, vBounds.Width, vBounds.Height - CBaseHeaderHeight);
            }
            AppearanceObject vAppearance = new AppearanceObject();
            vAppearance.Font = FGrid.ColumnHeadersDefaultCellStyle.Font ?? FGrid.Font;
            vAppearance.Combine(aView.Appearance.HeaderPanel);
            vAppearance.Combine(vColumn.AppearanceHeader);
            PaintHeaderBox(e.Graphics, vBounds, vAppearance, vColumn.OptionsColumn.ShowCaption ? vColumn.Caption : string.Empty,
                HeaderImage(aView, vColumn), vColumn.SortOrder);
            e.Handled = true;
        }

        private void PaintBandPart(BandedGridView aView, GridColumn aColumn, DataGridViewCellPaintingEventArgs e, Rectangle aArea)
        {
            BandedGridColumn vBanded = aColumn as BandedGridColumn;
            GridBand vBand = vBanded == null ? null : vBanded.OwnerBand;
            Rectangle vBandBounds = aArea;
            if (vBand != null)
            {
                // the band spans its shown columns: find where it starts and how wide it is
                int vStart = aArea.X;
                int vWidth = 0;
                bool vBefore = true;
                foreach (DataGridViewColumn vGridColumn in DisplayOrder())
                {
                    BandedGridColumn vOther = vGridColumn.Tag as BandedGridColumn;
                    if (vOther == null || vOther.OwnerBand != vBand)
                    {
                        continue;
                    }
                    if (vGridColumn.Index == e.ColumnIndex)
                    {
                        vBefore = false;
                    }
                    else if (vBefore)
                    {
                        vStart -= vGridColumn.Width;
                    }
                    vWidth += vGridColumn.Width;
                }
                vBandBounds = new Rectangle(vStart, aArea.Y, vWidth, aArea.Height);
            }
            GraphicsState vState = e.Graphics.Save();
            try
            {
                e.Graphics.SetClip(aArea);
                AppearanceObject vAppearance = new AppearanceObject();
                vAppearance.Font = FGrid.ColumnHeadersDefaultCellStyle.Font ?? FGrid.Font;
                vAppearance.Combine(aView.Appearance.HeaderPanel);
                vAppearance.Combine(aView.Appearance.BandPanel);
                bool vHandled = false;
                if (vBand != null)
                {
                    BandHeaderCustomDrawEventArgs vArgs = new BandHeaderCustomDrawEventArgs(new GraphicsCache(e.Graphics), vBandBounds,
                        vAppearance, vBand, new GridBandInfoArgs(vBand, vBandBounds, ObjectState.Normal));
                    aView.RaiseCustomDrawBandHeader(vArgs);
                    vHandled = vArgs.Handled;
                }
                if (!vHandled)
                {
                    PaintHeaderBox(e.Graphics, vBandBounds, vAppearance, vBand == null ? string.Empty : vBand.Caption, null,
                        Data.ColumnSortOrder.None);
                }
            }
            finally
            {
                e.Graphics.Restore(vState);
            }
        }

        private static void PaintHeaderBox(Graphics aGraphics, Rectangle aBounds, AppearanceObject aAppearance, string aText,
            Image aImage, Data.ColumnSortOrder aSortOrder)
        {
            Color vBack = aAppearance.BackColor.IsEmpty ? SystemColors.Control : aAppearance.BackColor;
            using (SolidBrush vBrush = new SolidBrush(vBack))
            {
                aGraphics.FillRectangle(vBrush, aBounds);
            }
            ControlPaint.DrawBorder(aGraphics, aBounds, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            Rectangle vText = Rectangle.Inflate(aBounds, -3, 0);
            if (aImage != null)
            {
                aGraphics.DrawImage(aImage, vText.X, aBounds.Y + (aBounds.Height - aImage.Height) / 2, aImage.Width, aImage.Height);
                vText.X += aImage.Width + 2;
                vText.Width -= aImage.Width + 2;
            }
            if (aSortOrder != Data.ColumnSortOrder.None)
            {
                vText.Width -= 12;
                string vGlyph = aSortOrder == Data.ColumnSortOrder.Ascending ? "\u25B2" : "\u25BC";
                using (Font vFont = new Font(aAppearance.Font.FontFamily, 6f))
                {
                    TextRenderer.DrawText(aGraphics, vGlyph, vFont, new Rectangle(vText.Right, aBounds.Y, 12, aBounds.Height),
                        SystemColors.ControlDark, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                }
            }
            Color vFore = aAppearance.ForeColor.IsEmpty ? SystemColors.ControlText : aAppearance.ForeColor;
            TextFormatFlags vFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            vFlags |= aAppearance.TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter
                : aAppearance.TextOptions.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            TextRenderer.DrawText(aGraphics, aText ?? string.Empty, aAppearance.Font, vText, vFore, vFlags);
        }

        private static Image HeaderImage(GridView aView, GridColumn aColumn)
        {
            BandedGridView vBanded = aView as BandedGridView;
            if (vBanded == null || aColumn.ImageIndex < 0)
            {
                return null;
            }
            if (vBanded.Images is ImageCollection)
            {
                return ((ImageCollection)vBanded.Images).Images[aColumn.ImageIndex];
            }
            ImageList vList = vBanded.Images as ImageList;
            return vList != null && aColumn.ImageIndex < vList.Images.Count ? vList.Images[aColumn.ImageIndex] : null;
        }

        private List<DataGridViewColumn> DisplayOrder()
        {
            List<DataGridViewColumn> vColumns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn vColumn in FGrid.Columns)
            {
                vColumns.Add(vColumn);
            }
            vColumns.Sort(delegate(DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
            return vColumns;
        }
        #endregion

        #region Hit testing and geometry (called by GridView)
        internal GridHitInfo CalcHitInfo(GridView aView, Point aPoint)
        {
            GridHitInfo vInfo = new GridHitInfo();
            vInfo.HitPoint = aPoint;
            if (aView != FMainView)
            {
                return vInfo;
            }
            Point vPoint = FGrid.PointToClient(PointToScreen(aPoint));
            DataGridView.HitTestInfo vHit = FGrid.HitTest(vPoint.X, vPoint.Y);
            switch (vHit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    vInfo.HitTest = GridHitTest.RowCell;
                    vInfo.RowHandle = vHit.RowIndex;
                    vInfo.Column = ColumnAt(vHit.ColumnIndex);
                    break;
                case DataGridViewHitTestType.RowHeader:
                    vInfo.HitTest = GridHitTest.RowIndicator;
                    vInfo.RowHandle = vHit.RowIndex;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    vInfo.HitTest = ShowsBands() && vPoint.Y < CBaseHeaderHeight ? GridHitTest.Band : GridHitTest.Column;
                    vInfo.Column = ColumnAt(vHit.ColumnIndex);
                    break;
                case DataGridViewHitTestType.TopLeftHeader:
                    vInfo.HitTest = GridHitTest.ColumnPanel;
                    break;
                default:
                    vInfo.HitTest = FGrid.ColumnHeadersVisible && vPoint.Y < FGrid.ColumnHeadersHeight ? GridHitTest.ColumnPanel : GridHitTest.EmptyRow;
                    break;
            }
            return vInfo;
        }

        internal void FillViewInfo(GridView aView, GridViewInfo aInfo)
        {
            aInfo.MinRowHeight = FGrid.RowTemplate.Height;
            bool vBands = aView == FMainView && ShowsBands();
            int vBandHeight = vBands ? CBaseHeaderHeight : 0;
            int vHeaderHeight = FGrid.ColumnHeadersVisible ? FGrid.ColumnHeadersHeight : 0;
            aInfo.ViewRects.BandPanel = new Rectangle(0, 0, FGrid.Width, vBandHeight);
            aInfo.ViewRects.ColumnPanel = new Rectangle(0, vBandHeight, FGrid.Width, Math.Max(0, vHeaderHeight - vBandHeight));
            // No group panel is laid out or shown, unlike a DevExpress grid view, which shows one
            // above the column headers by default.
            aInfo.ViewRects.GroupPanel = Rectangle.Empty;
            aInfo.HScrollBarPresence = ScrollBarPresence.Hidden;
            foreach (Control vChild in FGrid.Controls)
            {
                if (vChild is HScrollBar && vChild.Visible)
                {
                    aInfo.HScrollBarPresence = ScrollBarPresence.Visible;
                }
            }
            aInfo.CellBounds = delegate(int aRowHandle, GridColumn aColumn)
            {
                int vIndex = IndexOfColumn(aColumn);
                if (vIndex < 0 || aRowHandle < 0 || aRowHandle >= FGrid.RowCount)
                {
                    return Rectangle.Empty;
                }
                return ToControl(FGrid.GetCellDisplayRectangle(vIndex, aRowHandle, false));
            };
            if (aView != FMainView)
            {
                return;
            }
            foreach (DataGridViewColumn vGridColumn in DisplayOrder())
            {
                Rectangle vHeader = FGrid.GetCellDisplayRectangle(vGridColumn.Index, -1, false);
                if (vHeader.Width > 0 && vBands)
                {
                    vHeader = new Rectangle(vHeader.X, vHeader.Y + vBandHeight, vHeader.Width, vHeader.Height - vBandHeight);
                }
                aInfo.ColumnsInfo.Add(new GridColumnInfoArgs((GridColumn)vGridColumn.Tag, ToControl(vHeader)));
            }
            int vFirst = FGrid.FirstDisplayedScrollingRowIndex;
            if (vFirst >= 0)
            {
                int vShown = FGrid.DisplayedRowCount(true);
                for (int i = vFirst; i < Math.Min(FGrid.RowCount, vFirst + vShown); i++)
                {
                    aInfo.RowsInfo.Add(new GridRowInfo(i, ToControl(FGrid.GetRowDisplayRectangle(i, false))));
                }
            }
            BandedGridViewInfo vBandedInfo = aInfo as BandedGridViewInfo;
            BandedGridView vBandedView = aView as BandedGridView;
            if (vBandedInfo == null || vBandedView == null || !vBands)
            {
                return;
            }
            foreach (GridBand vBand in vBandedView.Bands)
            {
                Rectangle vBounds = Rectangle.Empty;
                foreach (DataGridViewColumn vGridColumn in FGrid.Columns)
                {
                    BandedGridColumn vColumn = vGridColumn.Tag as BandedGridColumn;
                    if (vColumn == null || vColumn.OwnerBand != vBand)
                    {
                        continue;
                    }
                    Rectangle vHeader = FGrid.GetCellDisplayRectangle(vGridColumn.Index, -1, false);
                    if (vHeader.Width > 0)
                    {
                        vHeader = new Rectangle(vHeader.X, vHeader.Y, vHeader.Width, vBandHeight);
                        vBounds = vBounds.IsEmpty ? vHeader : Rectangle.Union(vBounds, vHeader);
                    }
                }
                if (!vBounds.IsEmpty)
                {
                    vBandedInfo.BandsInfo.Add(new GridBandInfoArgs(vBand, ToControl(vBounds), ObjectState.Normal));
                }
            }
        }

        /// <summary>Whether the grid shows its vertical (aVertical) or horizontal scroll bar, for derived controls.</summary>
        protected bool ScrollBarVisible(bool aVertical)
        {
            foreach (Control vChild in FGrid.Controls)
            {
                if (vChild.Visible && (aVertical ? vChild is VScrollBar : vChild is HScrollBar))
                {
                    return true;
                }
            }
            return false;
        }

        private Rectangle ToControl(Rectangle aGridRect)
        {
            if (aGridRect.IsEmpty)
            {
                return aGridRect;
            }
            Point vPoint = PointToClient(FGrid.PointToScreen(aGridRect.Location));
            return new Rectangle(vPoint, aGridRect.Size);
        }
        #endregion

        /// <summary>The DataGridView the grid control renders through (double buffered). It tells whether a change
        /// of its current cell or selection comes from the user's mouse or keyboard.</summary>
        private class GridSurface : DataGridView
        {
            private int FUserAction;

            public GridSurface()
            {
                DoubleBuffered = true;
            }

            public bool InUserAction { get { return FUserAction > 0; } }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                FUserAction++;
                try
                {
                    base.OnMouseDown(e);
                }
                finally
                {
                    FUserAction--;
                }
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                FUserAction += e.Button == MouseButtons.Left ? 1 : 0;
                try
                {
                    base.OnMouseMove(e);
                }
                finally
                {
                    FUserAction -= e.Button == MouseButtons.Left ? 1 : 0;
                }
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                FUserAction++;
                try
                {
                    base.OnMouseUp(e);
                }
                finally
                {
                    FUserAction--;
                }
            }

            protected override bool ProcessDataGridViewKey(KeyEventArgs e)
            {
                FUserAction++;
                try
                {
                    return base.ProcessDataGridViewKey(e);
                }
                finally
                {
                    FUserAction--;
                }
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                FUserAction++;
                try
                {
                    base.OnKeyDown(e);
                }
                finally
                {
                    FUserAction--;
                }
            }
        }
    }
}
