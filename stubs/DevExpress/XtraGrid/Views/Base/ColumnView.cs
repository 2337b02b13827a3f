// Stand-in for the DevExpress ColumnView: a view with columns over the rows of the grid's data source. It keeps
// the row order (filter and sort), the focused and selected rows, reads and writes cell values and saves the
// visible state of its columns as a small XML layout.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Xml;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnView : BaseView
    {
        #region Fields
        private readonly GridColumnCollection FColumns;
        private readonly GridColumnSortInfoCollection FSortInfo;
        /// <summary>The list source index of each row handle, after filtering and sorting.</summary>
        private readonly List<int> FRows = new List<int>();
        private readonly HashSet<int> FSelected = new HashSet<int>();
        private IList FSource;
        private int FFocusedSourceRow = -1;
        private bool FRowsDirty = true;
        private int FSortLock;
        private int FSelectionLock;
        private bool FSelectionChangedPending;
        private GridColumn FFocusedColumn;
        /// <summary>The focused row handle the view last reported through FocusedRowChanged.</summary>
        private int FReportedFocus = GridControl.InvalidRowHandle;
        #endregion

        public ColumnView()
        {
            FColumns = new GridColumnCollection(this);
            FSortInfo = new GridColumnSortInfoCollection(this);
        }

        #region Properties
        public GridColumnCollection Columns { get { return FColumns; } }
        public GridColumnSortInfoCollection SortInfo { get { return FSortInfo; } }

        /// <summary>The sorted columns, first sort key first.</summary>
        public ReadOnlyCollection<GridColumn> SortedColumns
        {
            get
            {
                GridColumn[] vResult = new GridColumn[FSortInfo.Count];
                for (int i = 0; i < FSortInfo.Count; i++)
                {
                    vResult[i] = FSortInfo[i].Column;
                }
                return Array.AsReadOnly(vResult);
            }
        }

        public int RowCount { get { EnsureRows(); return FRows.Count; } }
        /// <summary>
        /// Equal to RowCount because this stub has no group rows; in DevExpress RowCount also
        /// counts group rows while DataRowCount counts only data rows.
        /// </summary>
        public int DataRowCount { get { return RowCount; } }

        public int FocusedRowHandle
        {
            get
            {
                EnsureRows();
                int vHandle = FRows.IndexOf(FFocusedSourceRow);
                return vHandle >= 0 ? vHandle : GridControl.InvalidRowHandle;
            }
            set
            {
                EnsureRows();
                int vOld = FocusedRowHandle;
                FFocusedSourceRow = value >= 0 && value < FRows.Count ? FRows[value] : -1;
                int vNew = FocusedRowHandle;
                if (GridControl != null && GridControl.MainView == this)
                {
                    GridControl.ShowFocusedRow();
                    GridControl.ShowSelection();
                }
                if (vOld != vNew)
                {
                    OnFocusedRowChanged(vOld, vNew);
                }
            }
        }

        public GridColumn FocusedColumn
        {
            get { return FFocusedColumn; }
            // Only stores the column; setting FocusedColumn in DevExpress also moves the focused
            // cell in the grid and raises FocusedColumnChanged, which this stub neither does nor
            // defines.
            set { FFocusedColumn = value; }
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        /// <summary>The editor of the cell being edited; the grid edits through Windows Forms cells, so none.</summary>
        public BaseEdit ActiveEditor { get { return null; } }
        #endregion

        #region Events
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event RowFilterEventHandler CustomRowFilter;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler StartSorting;
        #endregion

        #region Rows and values
        public object GetRow(int aRowHandle)
        {
            int vSource = SourceIndexOf(aRowHandle);
            return vSource < 0 ? null : FSource[vSource];
        }

        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        public DataRow GetDataRow(int aRowHandle)
        {
            DataRowView vView = GetRow(aRowHandle) as DataRowView;
            return vView == null ? GetRow(aRowHandle) as DataRow : vView.Row;
        }

        public object GetRowCellValue(int aRowHandle, GridColumn aColumn)
        {
            int vSource = SourceIndexOf(aRowHandle);
            return vSource < 0 || aColumn == null ? null : GetSourceValue(vSource, aColumn);
        }

        public object GetRowCellValue(int aRowHandle, string aFieldName)
        {
            int vSource = SourceIndexOf(aRowHandle);
            if (vSource < 0)
            {
                return null;
            }
            GridColumn vColumn = FColumns.ColumnByFieldName(aFieldName);
            return vColumn != null ? GetSourceValue(vSource, vColumn) : GetMemberValue(FSource[vSource], aFieldName);
        }

        public object GetFocusedRowCellValue(GridColumn aColumn)
        {
            return GetRowCellValue(FocusedRowHandle, aColumn);
        }

        public object GetFocusedRowCellValue(string aFieldName)
        {
            return GetRowCellValue(FocusedRowHandle, aFieldName);
        }

        /// <summary>
        /// Internal in this stub, whereas DevExpress makes SetRowCellValue public and raises
        /// CellValueChanged after the write; here no value-changed event is raised, and a value
        /// that cannot be converted is handed to the property unconverted.
        /// </summary>
        internal void SetRowCellValue(int aRowHandle, GridColumn aColumn, object aValue)
        {
            int vSource = SourceIndexOf(aRowHandle);
            if (vSource < 0 || aColumn == null)
            {
                return;
            }
            if (aColumn.UnboundType != UnboundColumnType.Bound)
            {
                if (CustomUnboundColumnData != null)
                {
                    CustomUnboundColumnData(this, new CustomColumnDataEventArgs(aColumn, vSource, FSource[vSource], false, aValue));
                }
            }
            else
            {
                PropertyDescriptor vProp = FindProperty(FSource[vSource], aColumn.FieldName);
                if (vProp == null || vProp.IsReadOnly)
                {
                    return;
                }
                vProp.SetValue(FSource[vSource], ConvertTo(aValue, vProp.PropertyType));
            }
            if (GridControl != null)
            {
                GridControl.InvalidateRow(aRowHandle);
            }
        }

        public bool IsDataRow(int aRowHandle)
        {
            return aRowHandle >= 0 && aRowHandle < RowCount;
        }

        public bool IsGroupRow(int aRowHandle)
        {
            // Always false in this stub, which never groups rows; in DevExpress group rows have
            // negative handles and give true here.
            return false;
        }

        public int GetDataRowHandleByGroupRowHandle(int aRowHandle)
        {
            // Returns the handle unchanged in this stub; DevExpress maps a group row handle to the
            // handle of a data row inside that group.
            return aRowHandle;
        }

        /// <summary>The row handle of a data source row (InvalidRowHandle when it is filtered out).</summary>
        public int GetRowHandle(int aListSourceIndex)
        {
            EnsureRows();
            int vHandle = FRows.IndexOf(aListSourceIndex);
            return vHandle >= 0 ? vHandle : GridControl.InvalidRowHandle;
        }

        public virtual void RefreshData()
        {
            FRowsDirty = true;
            if (GridControl != null && GridControl.MainView == this)
            {
                GridControl.RefreshView();
            }
        }

        public void BeginDataUpdate()
        {
            BeginUpdate();
        }

        public void EndDataUpdate()
        {
            EndUpdate();
        }

        protected override void OnUpdateEnded()
        {
            RefreshData();
        }
        #endregion

        #region Selection
        public int[] GetSelectedRows()
        {
            EnsureRows();
            List<int> vHandles = new List<int>();
            for (int i = 0; i < FRows.Count; i++)
            {
                if (FSelected.Contains(FRows[i]))
                {
                    vHandles.Add(i);
                }
            }
            if (vHandles.Count == 0 && FocusedRowHandle >= 0 && !MultiSelectEnabled)
            {
                vHandles.Add(FocusedRowHandle);
            }
            return vHandles.ToArray();
        }

        public bool IsRowSelected(int aRowHandle)
        {
            int vSource = SourceIndexOf(aRowHandle);
            return vSource >= 0 && (FSelected.Contains(vSource) || (!MultiSelectEnabled && aRowHandle == FocusedRowHandle));
        }

        public void SelectRow(int aRowHandle)
        {
            int vSource = SourceIndexOf(aRowHandle);
            if (vSource >= 0 && FSelected.Add(vSource))
            {
                OnSelectionChanged(CollectionChangeAction.Add, aRowHandle);
            }
        }

        public void UnselectRow(int aRowHandle)
        {
            int vSource = SourceIndexOf(aRowHandle);
            if (vSource >= 0 && FSelected.Remove(vSource))
            {
                OnSelectionChanged(CollectionChangeAction.Remove, aRowHandle);
            }
        }

        public void SelectRange(int aStartRowHandle, int aEndRowHandle)
        {
            BeginSelection();
            try
            {
                for (int i = Math.Min(aStartRowHandle, aEndRowHandle); i <= Math.Max(aStartRowHandle, aEndRowHandle); i++)
                {
                    SelectRow(i);
                }
            }
            finally
            {
                EndSelection();
            }
        }

        public void ClearSelection()
        {
            if (FSelected.Count > 0)
            {
                FSelected.Clear();
                OnSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
            }
        }

        public void BeginSelection()
        {
            FSelectionLock++;
        }

        public void EndSelection()
        {
            if (FSelectionLock > 0)
            {
                FSelectionLock--;
            }
            if (FSelectionLock == 0 && FSelectionChangedPending)
            {
                FSelectionChangedPending = false;
                OnSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
            }
        }

        /// <summary>Whether several rows may be selected (GridView answers from OptionsSelection).</summary>
        protected internal virtual bool MultiSelectEnabled { get { return false; } }

        /// <summary>Takes the selection the user made in the grid control (row handles).</summary>
        internal void SetSelectionFromControl(IList<int> aRowHandles)
        {
            EnsureRows();
            HashSet<int> vNew = new HashSet<int>();
            foreach (int vHandle in aRowHandles)
            {
                if (vHandle >= 0 && vHandle < FRows.Count)
                {
                    vNew.Add(FRows[vHandle]);
                }
            }
            if (vNew.SetEquals(FSelected))
            {
                return;
            }
            FSelected.Clear();
            FSelected.UnionWith(vNew);
            OnSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
        }

        /// <summary>Takes the row the user focused in the grid control.</summary>
        internal void SetFocusedFromControl(int aRowHandle)
        {
            EnsureRows();
            int vOld = FocusedRowHandle;
            FFocusedSourceRow = aRowHandle >= 0 && aRowHandle < FRows.Count ? FRows[aRowHandle] : -1;
            int vNew = FocusedRowHandle;
            if (vOld != vNew)
            {
                OnFocusedRowChanged(vOld, vNew);
            }
        }

        private void OnSelectionChanged(CollectionChangeAction aAction, int aRowHandle)
        {
            if (GridControl != null && GridControl.MainView == this)
            {
                GridControl.ShowSelection();
            }
            if (FSelectionLock > 0)
            {
                FSelectionChangedPending = true;
                return;
            }
            if (SelectionChanged != null)
            {
                SelectionChanged(this, new SelectionChangedEventArgs(aAction, aRowHandle));
            }
        }

        private void OnFocusedRowChanged(int aOld, int aNew)
        {
            FReportedFocus = aNew;
            if (FocusedRowChanged != null)
            {
                FocusedRowChanged(this, new FocusedRowChangedEventArgs(aOld, aNew));
            }
        }
        #endregion

        #region Sorting
        public void BeginSort()
        {
            FSortLock++;
        }

        public void EndSort()
        {
            if (FSortLock > 0)
            {
                FSortLock--;
            }
            if (FSortLock == 0)
            {
                RefreshData();
            }
        }

        internal void OnSortInfoChanged()
        {
            foreach (GridColumn vColumn in FColumns)
            {
                int vIndex = FSortInfo.IndexOfColumn(vColumn);
                vColumn.SetSortOrder(vIndex < 0 ? ColumnSortOrder.None : FSortInfo[vIndex].SortOrder);
            }
            if (FSortLock == 0)
            {
                RefreshData();
            }
        }

        internal void OnColumnSortOrderChanged(GridColumn aColumn)
        {
            if (aColumn.SortOrder == ColumnSortOrder.None)
            {
                FSortInfo.Remove(aColumn);
            }
            else
            {
                FSortInfo.Add(aColumn, aColumn.SortOrder);
            }
        }

        /// <summary>Sorts by one column when the user clicks its header (Ctrl adds it to the sort).</summary>
        internal void SortByUser(GridColumn aColumn, bool aAdd)
        {
            if (StartSorting != null)
            {
                StartSorting(this, EventArgs.Empty);
            }
            ColumnSortOrder vOrder = aColumn.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            BeginSort();
            try
            {
                if (!aAdd)
                {
                    FSortInfo.Clear();
                }
                FSortInfo.Add(aColumn, vOrder);
            }
            finally
            {
                EndSort();
            }
        }

        private int CompareRows(int aSource1, int aSource2)
        {
            foreach (GridColumnSortInfo vInfo in FSortInfo)
            {
                GridColumn vColumn = vInfo.Column;
                int vResult = 0;
                bool vHandled = false;
                object vValue1 = GetSourceValue(aSource1, vColumn);
                object vValue2 = GetSourceValue(aSource2, vColumn);
                if (vColumn.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
                {
                    CustomColumnSortEventArgs vArgs = new CustomColumnSortEventArgs(vColumn, vValue1, vValue2, vInfo.SortOrder,
                        aSource1, aSource2, FSource[aSource1], FSource[aSource2]);
                    CustomColumnSort(this, vArgs);
                    vHandled = vArgs.Handled;
                    vResult = vArgs.Result;
                }
                if (!vHandled)
                {
                    if (vColumn.SortMode == ColumnSortMode.DisplayText)
                    {
                        vResult = string.Compare(GetDisplayText(aSource1, vColumn), GetDisplayText(aSource2, vColumn), StringComparison.CurrentCultureIgnoreCase);
                    }
                    else
                    {
                        vResult = CompareValues(vValue1, vValue2);
                    }
                }
                if (vInfo.SortOrder == ColumnSortOrder.Descending)
                {
                    vResult = -vResult;
                }
                if (vResult != 0)
                {
                    return vResult;
                }
            }
            return aSource1.CompareTo(aSource2);
        }

        private static int CompareValues(object aValue1, object aValue2)
        {
            bool vNull1 = aValue1 == null || aValue1 is DBNull;
            bool vNull2 = aValue2 == null || aValue2 is DBNull;
            if (vNull1 || vNull2)
            {
                return vNull1 == vNull2 ? 0 : vNull1 ? -1 : 1;
            }
            if (aValue1 is IComparable && aValue1.GetType() == aValue2.GetType())
            {
                return ((IComparable)aValue1).CompareTo(aValue2);
            }
            return string.Compare(Convert.ToString(aValue1), Convert.ToString(aValue2), StringComparison.CurrentCultureIgnoreCase);
        }
        #endregion

        #region Columns (called by GridColumn)
        internal void OnColumnsChanged()
        {
            if (GridControl != null && GridControl.MainView == this && !IsLocked)
            {
                GridControl.RebuildColumns();
            }
        }

        internal void OnColumnVisibleIndexChanged(GridColumn aColumn)
        {
        }

        internal void OnColumnFilterChanged()
        {
            if (ColumnFilterChanged != null)
            {
                ColumnFilterChanged(this, EventArgs.Empty);
            }
            RefreshData();
        }

        /// <summary>The columns the grid shows, in the order it shows them.</summary>
        protected internal virtual List<GridColumn> GetVisibleColumns()
        {
            List<GridColumn> vResult = new List<GridColumn>();
            foreach (GridColumn vColumn in FColumns)
            {
                if (vColumn.Visible)
                {
                    vResult.Add(vColumn);
                }
            }
            vResult.Sort(delegate(GridColumn a, GridColumn b)
            {
                int vResult2 = a.VisibleIndex.CompareTo(b.VisibleIndex);
                return vResult2 != 0 ? vResult2 : FColumns.IndexOf(a).CompareTo(FColumns.IndexOf(b));
            });
            return vResult;
        }

        protected internal virtual bool ShowingEditorAllowed()
        {
            if (ShowingEditor == null)
            {
                return true;
            }
            CancelEventArgs vArgs = new CancelEventArgs();
            ShowingEditor(this, vArgs);
            return !vArgs.Cancel;
        }

        protected internal virtual void OnShownEditor()
        {
            if (ShownEditor != null)
            {
                ShownEditor(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Data (called by the grid control)
        /// <summary>Takes the rows of a new data source.</summary>
        internal void SetDataSource(IList aSource)
        {
            if (!ReferenceEquals(aSource, FSource))
            {
                FSelected.Clear();
                FFocusedSourceRow = -1;
            }
            FSource = aSource;
            FRowsDirty = true;
        }

        internal void EnsureRows()
        {
            if (!FRowsDirty)
            {
                return;
            }
            FRowsDirty = false;
            FRows.Clear();
            if (FSource == null)
            {
                return;
            }
            int vCount = FSource.Count;
            for (int i = 0; i < vCount; i++)
            {
                if (RowVisible(i))
                {
                    FRows.Add(i);
                }
            }
            if (FSortInfo.Count > 0)
            {
                FRows.Sort(CompareRows);
            }
            FSelected.RemoveWhere(delegate(int aSource) { return aSource >= vCount; });
            if (FFocusedSourceRow >= vCount || (FFocusedSourceRow >= 0 && !FRows.Contains(FFocusedSourceRow)))
            {
                FFocusedSourceRow = -1;
            }
            if (FFocusedSourceRow < 0 && FRows.Count > 0)
            {
                FFocusedSourceRow = FRows[0];
            }
            // new rows move the focus (to the first row, or to none): tell the handlers as the user's moves do
            int vHandle = FFocusedSourceRow < 0 ? GridControl.InvalidRowHandle : FRows.IndexOf(FFocusedSourceRow);
            if (vHandle != FReportedFocus && GridControl != null)
            {
                OnFocusedRowChanged(FReportedFocus, vHandle);
            }
        }

        private bool RowVisible(int aSource)
        {
            if (CustomRowFilter == null)
            {
                return true;
            }
            RowFilterEventArgs vArgs = new RowFilterEventArgs(aSource, true);
            CustomRowFilter(this, vArgs);
            return !vArgs.Handled || vArgs.Visible;
        }

        internal int SourceIndexOf(int aRowHandle)
        {
            EnsureRows();
            return aRowHandle >= 0 && aRowHandle < FRows.Count ? FRows[aRowHandle] : -1;
        }

        internal object GetSourceValue(int aSource, GridColumn aColumn)
        {
            object vRow = FSource[aSource];
            if (aColumn.UnboundType != UnboundColumnType.Bound)
            {
                if (CustomUnboundColumnData == null)
                {
                    return null;
                }
                CustomColumnDataEventArgs vArgs = new CustomColumnDataEventArgs(aColumn, aSource, vRow, true, null);
                CustomUnboundColumnData(this, vArgs);
                return vArgs.Value;
            }
            return GetMemberValue(vRow, aColumn.FieldName);
        }

        /// <summary>The text a cell shows: the column's editor or display format applied to the value.</summary>
        internal string GetDisplayText(int aSource, GridColumn aColumn)
        {
            object vValue = GetSourceValue(aSource, aColumn);
            if (aColumn.ColumnEdit != null)
            {
                return aColumn.ColumnEdit.GetDisplayText(vValue);
            }
            return aColumn.DisplayFormat.Format(vValue);
        }

        private static object GetMemberValue(object aRow, string aFieldName)
        {
            PropertyDescriptor vProp = FindProperty(aRow, aFieldName);
            return vProp == null ? null : vProp.GetValue(aRow);
        }

        private static PropertyDescriptor FindProperty(object aRow, string aFieldName)
        {
            if (aRow == null || string.IsNullOrEmpty(aFieldName))
            {
                return null;
            }
            return TypeDescriptor.GetProperties(aRow).Find(aFieldName, true);
        }

        private static object ConvertTo(object aValue, Type aType)
        {
            if (aValue == null || aValue is DBNull || aType.IsInstanceOfType(aValue))
            {
                return aValue;
            }
            Type vType = Nullable.GetUnderlyingType(aType) ?? aType;
            try
            {
                return vType.IsEnum ? Enum.Parse(vType, Convert.ToString(aValue)) : Convert.ChangeType(aValue, vType);
            }
            catch (Exception)
            {
                return aValue;
            }
        }
        #endregion

        #region Layout
        /// <summary>Writes the visible state of the columns: FieldName, Visible, VisibleIndex, Width.</summary>
        public override void SaveLayoutToStream(Stream aStream)
        {
            // Unlike DevExpress, whose saved layout also holds sorting, filtering, grouping and
            // view options in its own XML format, this stub writes only four attributes per
            // column, so its layouts cannot be read by the library and the library's layouts
            // restore nothing here.
            XmlWriterSettings vSettings = new XmlWriterSettings();
            vSettings.Indent = true;
            vSettings.Encoding = new System.Text.UTF8Encoding(false);
            using (XmlWriter vWriter = XmlWriter.Create(aStream, vSettings))
            {
                vWriter.WriteStartElement("Layout");
                foreach (GridColumn vColumn in FColumns)
                {
                    vWriter.WriteStartElement("Column");
                    vWriter.WriteAttributeString("FieldName", vColumn.FieldName);
                    vWriter.WriteAttributeString("Visible", vColumn.Visible ? "true" : "false");
                    vWriter.WriteAttributeString("VisibleIndex", vColumn.VisibleIndex.ToString());
                    vWriter.WriteAttributeString("Width", vColumn.Width.ToString());
                    vWriter.WriteEndElement();
                }
                vWriter.WriteEndElement();
            }
        }

        /// <summary>Reads a layout written by SaveLayoutToStream; an empty or unknown layout changes nothing.</summary>
        public override void RestoreLayoutFromStream(Stream aStream)
        {
            XmlDocument vDocument = new XmlDocument();
            try
            {
                vDocument.Load(aStream);
            }
            catch (XmlException)
            {
                return;
            }
            if (vDocument.DocumentElement == null)
            {
                return;
            }
            BeginUpdate();
            try
            {
                foreach (XmlNode vNode in vDocument.DocumentElement.SelectNodes("Column"))
                {
                    XmlElement vElement = (XmlElement)vNode;
                    GridColumn vColumn = FColumns.ColumnByFieldName(vElement.GetAttribute("FieldName"));
                    if (vColumn == null)
                    {
                        continue;
                    }
                    int vNumber;
                    if (int.TryParse(vElement.GetAttribute("Width"), out vNumber) && vNumber > 0)
                    {
                        vColumn.Width = vNumber;
                    }
                    if (vElement.GetAttribute("Visible") == "false")
                    {
                        vColumn.Visible = false;
                    }
                    else if (int.TryParse(vElement.GetAttribute("VisibleIndex"), out vNumber))
                    {
                        vColumn.VisibleIndex = vNumber;
                    }
                }
            }
            finally
            {
                EndUpdate();
            }
            if (GridControl != null && GridControl.MainView == this)
            {
                GridControl.RebuildColumns();
            }
        }
        #endregion
    }
}
