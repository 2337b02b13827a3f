/*
 * Event handlers for the scenario explorer grid view, covering row filtering, the status image
 * column, the cursor over status cells, the column filter popup, focus tracking, the context menu
 * and editor gating. CustomRowFilter decides row visibility from JustShowFasterAlternative, and
 * for timing columns also from FCurrentElapsedTimeFilterMode compared against the formatted cell
 * text. ShowFilterPopupListBox records FilterColumn, which CustomRowFilter and ColumnFilterChanged
 * then read, so the popup must have opened for a column before those handlers act on it.
 * FocusedRowChanged keeps FCurrentScenarioID in step with the focused row and raises the selection
 * and detail-clearing events.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.BandedGrid;
using ZenmeMex.MessageBox;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.SQLLab;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.SQLWorkload;
using ZenmeMex.SQLSvr.SQLWorkload;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucScenarioExplorerGrid : BaseXtraUserControl
    {
        /// <summary>
        /// Runs once per list row while the grid filters. Setting e.Handled to true makes e.Visible
        /// final, so the grid's own column filter is not applied to that row; leaving Handled false
        /// lets the grid's normal criteria decide. The mode branches run first, and the block at
        /// the end can still override their result.
        /// </summary>
        private void grdViewScenarioExplorer_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            // FasterAlt hides every generated scenario that IsBestThanOriginal reports as not
            // better than the original for the lab's OptimizationGoal; the original SQL row is
            // never hidden here.
            if (JustShowFasterAlternative == CustomShowAlternative.FasterAlt)
            {
                if (FCurrentLab != null && FCurrentLab.ScenarioList.Count > 0 && FCurrentLab.ScenarioList[e.ListSourceRow].GeneratedType != SQLSvr.Common.TScenarioType.OrignalSQL && !FCurrentLab.IsBestThanOriginal(FCurrentLab.ScenarioList[e.ListSourceRow], FCurrentLab.OptimizationGoal))
                {
                    e.Visible = false;
                    e.Handled = true;
                }
            }
            else if (JustShowFasterAlternative == CustomShowAlternative.Pameterater)
            {
                // The two parameter branches act only in Compare mode. Pameterater hides rows
                // that are parameterized (ParameterType set), and NonPameterater hides all the others.
                if (FCurrentLab != null && FCurrentLab.Mode == LabMode.Compare && FCurrentLab.ScenarioList.Count > 0 && FCurrentLab.ScenarioList[e.ListSourceRow].ParameterType != TParameterizationType.NotAssigned)
                {
                    e.Visible = false;
                    e.Handled = true;
                }
            }
            else if (JustShowFasterAlternative == CustomShowAlternative.NonPameterater)
            {
                if (FCurrentLab != null && FCurrentLab.Mode == LabMode.Compare && FCurrentLab.ScenarioList.Count > 0 && FCurrentLab.ScenarioList[e.ListSourceRow].ParameterType == TParameterizationType.NotAssigned)
                {
                    e.Visible = false;
                    e.Handled = true;
                }
            }
            else if (JustShowFasterAlternative == CustomShowAlternative.All)
            {
                // In All mode, only the ten timing columns get custom filtering. Any other
                // FilterColumn, or a null one, leaves Handled false, so the grid's standard filter
                // applies as usual.
                if (FCurrentLab != null)
                {
                    string sday = string.Empty;
                    switch (FilterColumn)
                    {
                        case "TotalElapsedTime":
                        case "CompileCPUTime":
                        case "CompileElapsedTime":
                        case "ExecutionCPUTime":
                        case "ExecutionElapsedTime":
                        case "TotalElapsedTime_FirstRecord":
                        case "CompileCPUTime_FirstRecord":
                        case "CompileElapsedTime_FirstRecord":
                        case "ExecutionCPUTime_FirstRecord":
                        case "ExecutionElapsedTime_FirstRecord":
                            // sday is the text DrawFormateDateTimeStr produces for this scenario
                            // and column. Every comparison below works on that text, not on a
                            // numeric duration.
                            sday = DrawFormateDateTimeStr(FCurrentLab.ScenarioList[e.ListSourceRow], FilterColumn);
                            switch (FCurrentElapsedTimeFilterMode)
                            {
                                // Blank keeps only rows whose text is null or empty. Every handled
                                // mode below sets Handled to true on both outcomes, so a hidden
                                // row stays hidden whatever the grid's filter says.
                                case TElapsedTimeFilterMode.Blank:
                                    {
                                        if (string.IsNullOrEmpty(sday))
                                        {
                                            e.Visible = true;
                                            e.Handled = true;
                                        }
                                        else
                                        {
                                            e.Visible = false;
                                        }
                                        e.Handled = true;
                                        break;
                                    }
                                case TElapsedTimeFilterMode.NotBlank:
                                    {
                                        if (!string.IsNullOrEmpty(sday))
                                        {
                                            e.Visible = true;
                                            e.Handled = true;
                                        }
                                        else
                                        {
                                            e.Visible = false;
                                        }
                                        e.Handled = true;
                                        break;
                                    }
                                // CustomEqual compares against FilterStringForElapsed, while Equal
                                // and the other operators use FCurrentCompareValue.
                                case TElapsedTimeFilterMode.CustomEqual:
                                    {
                                        if (sday.Equals(FilterStringForElapsed))
                                        {
                                            e.Visible = true;
                                            e.Handled = true;
                                        }
                                        else
                                        {
                                            e.Visible = false;
                                        }
                                        e.Handled = true;
                                        break;
                                    }
                                // string.Equals is an exact, case-sensitive ordinal match. A null
                                // FCurrentCompareValue never matches, so every row is hidden.
                                case TElapsedTimeFilterMode.Equal:
                                    {
                                        if (sday.Equals(FCurrentCompareValue))
                                        {
                                            e.Visible = true;
                                            e.Handled = true;
                                        }
                                        else
                                        {
                                            e.Visible = false;
                                        }
                                        e.Handled = true;
                                        break;
                                    }
                                // NotEqual is the exact inverse of Equal: with a null compare
                                // value, every row is shown.
                                case TElapsedTimeFilterMode.NotEqual:
                                    {
                                        if (!sday.Equals(FCurrentCompareValue))
                                        {
                                            e.Visible = true;
                                        }
                                        else
                                        {
                                            e.Visible = false;
                                        }
                                        e.Handled = true;
                                        break;
                                    }
                                // Comparer<string>.Default compares text using the current
                                // culture, so the order is alphabetical. For example, "9" sorts
                                // after "10", so Greater than "10" keeps "9". The order matches
                                // duration order only when both strings have the same fixed
                                // layout.
                                case TElapsedTimeFilterMode.Greater:
                                    {
                                        if (Comparer<string>.Default.Compare(sday, FCurrentCompareValue) > 0)
                                        {
                                            e.Visible = true;
                                            e.Handled = true;
                                        }
                                        else
                                        {
                                            e.Visible = false;
                                        }
                                        e.Handled = true;
                                        break;
                                    }
                                // Same text ordering as Greater, but a row whose text equals the
                                // compare value is also kept.
                                case TElapsedTimeFilterMode.GreaterOrEqual:
                                    {
                                        if (Comparer<string>.Default.Compare(sday, FCurrentCompareValue) >= 0)
                                        {
                                            e.Visible = true;
                                            e.Handled = true;
                                        }
                                        else
                                        {
                                            e.Visible = false;
                                        }
                                        e.Handled = true;
                                        break;
                                    }
                                // Less keeps rows whose text sorts before the compare value, again
                                // in culture text order and not by duration.
                                case TElapsedTimeFilterMode.Less:
                                    {
                                        if (Comparer<string>.Default.Compare(sday, FCurrentCompareValue) < 0)
                                        {
                                            e.Visible = true;
                                            e.Handled = true;
                                        }
                                        else
                                        {
                                            e.Visible = false;
                                        }
                                        e.Handled = true;
                                        break;
                                    }
                                // LessOrEqual is the mirror of GreaterOrEqual: equal text is kept.
                                case TElapsedTimeFilterMode.LessOrEqual:
                                    {
                                        if (Comparer<string>.Default.Compare(sday, FCurrentCompareValue) <= 0)
                                        {
                                            e.Visible = true;
                                            e.Handled = true;
                                        }
                                        else
                                        {
                                            e.Visible = false;
                                        }
                                        e.Handled = true;
                                        break;
                                    }
                                // Like is a substring test through IndexOf. An empty compare value
                                // is found at index 0, so it matches every row.
                                case TElapsedTimeFilterMode.Like:
                                    {
                                        if (sday.IndexOf(FCurrentCompareValue) >= 0)
                                        {
                                            e.Visible = true;
                                            e.Handled = true;
                                        }
                                        else
                                        {
                                            e.Visible = false;
                                        }
                                        e.Handled = true;
                                        break;
                                    }
                                // NotLike keeps only rows whose text does not contain the compare
                                // value. An empty compare value therefore hides every row.
                                case TElapsedTimeFilterMode.NotLike:
                                    {
                                        if (sday.IndexOf(FCurrentCompareValue) < 0)
                                        {
                                            e.Visible = true;
                                            e.Handled = true;
                                        }
                                        else
                                        {
                                            e.Visible = false;
                                        }
                                        e.Handled = true;
                                        break;
                                    }
                                // None and any mode not listed above leave the decision to the
                                // grid's own filter.
                                default:
                                    e.Handled = false;
                                    break;
                            }
                            break;
                    }
                }
            }
            // Applied after all modes, so the original SQL scenario stays visible under every
            // filter. This check also bounds e.ListSourceRow against the list count before
            // indexing.
            if (FCurrentLab != null && FCurrentLab.ScenarioList.Count > 0 && FCurrentLab.ScenarioList.Count > e.ListSourceRow && FCurrentLab.ScenarioList[e.ListSourceRow].GeneratedType == SQLSvr.Common.TScenarioType.OrignalSQL)
            {
                e.Visible = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Supplies the value of the unbound status image column. Rows that are not Scenario
        /// objects are left untouched. When no status image exists, the transparent GIF bytes are
        /// used, so the cell always receives an image value.
        /// </summary>
        private void grdViewScenarioExplorer_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            Scenario curSce = e.Row as Scenario;
            if (curSce == null) { return; }
            byte[] img = GetStatusImageByteArray(curSce);
            if (img != null)
            {
                e.Value = img;
            }
            else { e.Value = SQLLabCommon.TransparentGifInByteArray; }
        }

        /// <summary>
        /// Shows a hand cursor over the status cell only when the scenario's status has extra
        /// detail behind it. Everywhere else, including outside the status column or over rows with
        /// negative handles such as group rows, the cursor goes back to Default.
        /// </summary>
        private void grdViewScenarioExplorer_MouseMove(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = grdViewScenarioExplorer.CalcHitInfo(new Point(e.X, e.Y));

            if (hitInfo.InRow && hitInfo.Column == grdColStatus && hitInfo.RowHandle > -1)
            {
                // The cast assumes every data row of this view is a Scenario.
                Scenario sc = (Scenario)grdViewScenarioExplorer.GetRow(hitInfo.RowHandle);
                switch (sc.Status)
                {
                    #region  ExecEnd
                    case TLabScenarioStatus.GetPlanError:
                    case TLabScenarioStatus.GetVirtualPlanError:
                    case TLabScenarioStatus.DetectingBindVarsError:
                    case TLabScenarioStatus.ExeError_AllRecords:
                    case TLabScenarioStatus.AutoOptExeError_AllRecords:
                    case TLabScenarioStatus.AutoOptExeError_FirstRecord:
                    case TLabScenarioStatus.CreatTempTableError:
                        // Error statuses show the hand only when Remark or ErrorDetails holds
                        // text. Both are compared with string.Empty, so a null value also counts
                        // as having text.
                        if (sc.Remark != string.Empty || sc.ErrorDetails != string.Empty)
                            Cursor = System.Windows.Forms.Cursors.Hand;
                        else Cursor = System.Windows.Forms.Cursors.Default;
                        break;
                    // Result mismatch statuses always show the hand, whatever other fields hold.
                    case TLabScenarioStatus.ExecutionResultMisMatch_AllRecords:
                    case TLabScenarioStatus.AutoOptExecutionResultMisMatch_AllRecords:
                    case TLabScenarioStatus.AutoOptExecutionResultMisMatch_FirstRecord:
                    case TLabScenarioStatus.ExecutionResultMisMatch_FirstRecord:
                        Cursor = System.Windows.Forms.Cursors.Hand;
                        break;

                    // An abort before start needs only an abort time. DateTime.MinValue is treated
                    // as unset.
                    case TLabScenarioStatus.ExecutingAbortedBeforeStarted_AllRecords:
                    case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_AllRecords:
                        if (sc.AbortedAt_AllRecords != DateTime.MinValue)
                            Cursor = System.Windows.Forms.Cursors.Hand;
                        else Cursor = System.Windows.Forms.Cursors.Default;
                        break;
                    // A normal abort needs both its abort time and its start time to be set.
                    case TLabScenarioStatus.ExecAborted_AllRecords:
                    case TLabScenarioStatus.AutoOptExecAborted_AllRecords:
                        if (sc.AbortedAt_AllRecords != DateTime.MinValue && sc.StartedAt_AllRecords != DateTime.MinValue)
                            Cursor = System.Windows.Forms.Cursors.Hand;
                        else Cursor = System.Windows.Forms.Cursors.Default;
                        break;

                    // Finished runs show the hand only if at least one run was counted, so
                    // NumberOfRun of 0 falls back to Default.
                    case TLabScenarioStatus.ExecEnd_AllRecords:
                    case TLabScenarioStatus.AutoOptExecEnd_AllRecords:
                        if (sc.NumberOfRun > 0)
                            Cursor = System.Windows.Forms.Cursors.Hand;
                        else Cursor = System.Windows.Forms.Cursors.Default;
                        break;
                    #endregion

                    #region ExecEnd_FirstRecord
                    // The first-record error case applies the same Remark/ErrorDetails rule as the
                    // all-records errors above.
                    case TLabScenarioStatus.ExeError_FirstRecord:
                        if (sc.Remark != string.Empty || sc.ErrorDetails != string.Empty)
                            Cursor = System.Windows.Forms.Cursors.Hand;
                        else Cursor = System.Windows.Forms.Cursors.Default;
                        break;

                    // Uses the first-record abort time rather than the all-records one.
                    case TLabScenarioStatus.ExecutingAbortedBeforeStarted_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_FirstRecord:
                        if (sc.AbortedAt_FirstRecord != DateTime.MinValue)
                            Cursor = System.Windows.Forms.Cursors.Hand;
                        else Cursor = System.Windows.Forms.Cursors.Default;
                        break;

                    case TLabScenarioStatus.ExecAborted_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecAborted_FirstRecord:
                        if (sc.AbortedAt_FirstRecord != DateTime.MinValue && sc.StartedAt_FirstRecord != DateTime.MinValue)
                            Cursor = System.Windows.Forms.Cursors.Hand;
                        else Cursor = System.Windows.Forms.Cursors.Default;
                        break;

                    // The first-record finished states share the NumberOfRun rule with the
                    // all-records finished states.
                    case TLabScenarioStatus.ExecEnd_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecEnd_FirstRecord:
                        if (sc.NumberOfRun > 0)
                            Cursor = System.Windows.Forms.Cursors.Hand;
                        else Cursor = System.Windows.Forms.Cursors.Default;
                        break;
                    #endregion

                    #region AllRecords
                    // The #region lines do not end a case group. All labels from here down through
                    // the first-record block stack onto the single Default assignment, so
                    // in-progress and benchmark-exceeded states never show the hand.
                    case TLabScenarioStatus.ExecAborting_AllRecords:
                    case TLabScenarioStatus.ExecutingAbortingBeforeStarted_AllRecords:
                    case TLabScenarioStatus.ExecutionAbortingExceedBenchmark_AllRecords:
                    case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_AllRecords:
                    case TLabScenarioStatus.AutoOptExecAborting_AllRecords:
                    case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_AllRecords:
                    case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_AllRecords:
                    case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_AllRecords:
                    case TLabScenarioStatus.DetectingBindVars:
                    #endregion

                    #region FirstRecords
                    case TLabScenarioStatus.ExecAborting_FirstRecord:
                    case TLabScenarioStatus.ExecutingAbortingBeforeStarted_FirstRecord:
                    case TLabScenarioStatus.ExecutionAbortingExceedBenchmark_FirstRecord:
                    case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecAborting_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_FirstRecord:
                        #endregion
                        Cursor = System.Windows.Forms.Cursors.Default;
                        break;
                    default:
                        Cursor = System.Windows.Forms.Cursors.Default;
                        break;
                }
            }
            else
                Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Once the user clears the filter on the column whose popup was last opened, the custom
        /// elapsed-time mode is reset to None. RefreshData then makes CustomRowFilter run again,
        /// and rows it hid are handed back to the grid's own filter. Before any popup opens,
        /// FilterColumn is null and nothing happens.
        /// </summary>
        private void grdViewScenarioExplorer_ColumnFilterChanged(object sender, EventArgs e)
        {
            if (this.FilterColumn == null)
            {
                return;
            }
            // Only the column recorded in FilterColumn is checked. Clearing the filter on another
            // column leaves the custom mode untouched.
            ColumnFilterType cft = grdViewScenarioExplorer.Columns[FilterColumn].FilterInfo.Type;
            if (cft == ColumnFilterType.None )
            {
                FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.None;
                grdViewScenarioExplorer.RefreshData();
            }
        }

        /// <summary>
        /// Prepares the value list of a column filter popup. It switches the column to filter on
        /// display text, records the column in FilterColumn for the other handlers, and attaches or
        /// detaches box_EditValueChanging depending on the column.
        /// </summary>
        private void grdViewScenarioExplorer_ShowFilterPopupListBox(object sender, FilterPopupListBoxEventArgs e)
        {
            e.Column.FilterMode = ColumnFilterMode.DisplayText;
            FilterColumn = e.Column.FieldName;
            RepositoryItemComboBox box = e.ComboBox;
            if (box != null)
            {
                // Select, ScenarioName and StatusDisplayText get the handler removed; every other
                // column gets it added.
                if (e.Column.FieldName == "Select" || e.Column.FieldName == "ScenarioName" || e.Column.FieldName == "StatusDisplayText")
                {
                    box.EditValueChanging -= new ChangingEventHandler(box_EditValueChanging);
                }
                else
                {
                    box.EditValueChanging += new ChangingEventHandler(box_EditValueChanging);
                }
                // The loop walks backwards so RemoveAt does not shift items that have not been
                // checked yet. string.Concat turns a null item into an empty string, so null
                // entries are removed by the empty-string test.
                for (int i = box.Items.Count - 1; i >= 0; i--)
                {
                    string v = string.Concat(box.Items[i]);
                    // Items whose text equals LabXML.DefaultTimeSpan, the text "-1", or empty text
                    // are dropped from the list.
                    if (LabXML.DefaultTimeSpan.ToString().Equals(v))
                    {
                        box.Items.RemoveAt(i);
                    }
                    else if ((-1).ToString().Equals(v))
                    {
                        box.Items.RemoveAt(i);
                    }
                    else if (string.IsNullOrEmpty(v))
                    {
                        box.Items.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// For data rows, this reads the ScenarioID cell into FCurrentScenarioID. The cast requires
        /// that cell to hold a boxed int. Rows of any other kind, apart from group rows, leave the
        /// state unchanged.
        /// </summary>
        private void grdViewScenarioExplorer_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (grdViewScenarioExplorer.IsDataRow(e.FocusedRowHandle))
            {
                object curValue = null;
                #region 获得FocusedRowHandle的值
                curValue = grdViewScenarioExplorer.GetRowCellValue(e.FocusedRowHandle, "ScenarioID");
                #endregion
                FCurrentScenarioID = (int)curValue;
                // The first focus change, when PrevFocusedRowHandle is int.MinValue (rows came into
                // an empty grid), does not call OnSelectedRowChange. Only focus moves after that are reported.
                if (e.PrevFocusedRowHandle != int.MinValue)
                {
                    if (OnSelectedRowChange != null)
                    {
                        OnSelectedRowChange(FCurrentScenarioID);
                    }
                }
            }
            else if (grdViewScenarioExplorer.IsGroupRow(e.FocusedRowHandle))
            {
                // Focusing a group row clears the current scenario, but only for the SQLDetails
                // popup style. OnDeleteSQLDetail runs only when focus came from a data row, so moving between
                // group rows does not call it again.
                if (FPopupStyle == TPopupMenuStyle.SQLDetails)
                {
                    FCurrentScenarioID = -1;
                    if (grdViewScenarioExplorer.IsDataRow(e.PrevFocusedRowHandle) && OnDeleteSQLDetail != null)
                    { OnDeleteSQLDetail(); }
                }
            }
        }

        /// <summary>
        /// Chooses the context menu from FPopupStyle and shows it at the current mouse position:
        /// popCompareScenario in ScenarioComparison style, popScenarioExplorer in every other
        /// style.
        /// </summary>
        private void grdViewScenarioExplorer_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            if (FPopupStyle == TPopupMenuStyle.ScenarioComparison)
            {
                TCommonPopupActions.GridView.ShowGridMenu(sender, e, popCompareScenario, Control.MousePosition, false, false);
            }
            else
            {
                TCommonPopupActions.GridView.ShowGridMenu(sender, e, popScenarioExplorer, Control.MousePosition, false, false);
            }
        }

        /// <summary>
        /// Attaches ActiveEditor_MouseUp to the active editor only when its exact type is
        /// CheckEdit. The GetType comparison excludes subclasses of CheckEdit.
        /// </summary>
        private void grdViewScenarioExplorer_ShownEditor(object sender, EventArgs e)
        {
            BaseEdit edit = ((GridView)sender).ActiveEditor;
            if (edit != null && edit.GetType() == typeof(CheckEdit))
            {
                edit.MouseUp += new MouseEventHandler(ActiveEditor_MouseUp);
            }
        }

        /// <summary>
        /// Decides whether the Remark cell may open an editor. Other columns, and a focused row
        /// with no Scenario, leave e.Cancel as the grid set it.
        /// </summary>
        private void grdViewScenarioExplorer_ShowingEditor(object sender, CancelEventArgs e)
        {
            Scenario sc = (Scenario)grdViewScenarioExplorer.GetRow(grdViewScenarioExplorer.FocusedRowHandle);
            if (sc != null)
            {
                if (grdViewScenarioExplorer.FocusedColumn == grdColRemark)
                {
                    switch (sc.Status)
                    {
                        #region ExecEnd || FirstRecord
                        // Remark is editable only in finished or aborted states, first-record or
                        // all-records. Even then, at least one of the six start, abort or exceed
                        // timestamps must differ from LabXML.DefaultDateTime, so that the row has
                        // actually recorded timing.
                        case TLabScenarioStatus.ExecEnd_AllRecords:
                        case TLabScenarioStatus.ExecAborted_AllRecords:
                        case TLabScenarioStatus.ExecutingAbortedBeforeStarted_AllRecords:
                        case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_AllRecords:
                        case TLabScenarioStatus.AutoOptExecEnd_AllRecords:
                        case TLabScenarioStatus.AutoOptExecAborted_AllRecords:
                        case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_AllRecords:
                        case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_AllRecords:
                        case TLabScenarioStatus.ExecEnd_FirstRecord:
                        case TLabScenarioStatus.ExecAborted_FirstRecord:
                        case TLabScenarioStatus.ExecutingAbortedBeforeStarted_FirstRecord:
                        case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_FirstRecord:
                        case TLabScenarioStatus.AutoOptExecEnd_FirstRecord:
                        case TLabScenarioStatus.AutoOptExecAborted_FirstRecord:
                        case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_FirstRecord:
                        case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_FirstRecord:
                            if (sc.AbortedAt_AllRecords != LabXML.DefaultDateTime ||
                            sc.StartedAt_AllRecords != LabXML.DefaultDateTime ||
                            sc.ExceedTime_AllRecords != LabXML.DefaultDateTime ||
                            sc.AbortedAt_FirstRecord != LabXML.DefaultDateTime ||
                            sc.StartedAt_FirstRecord != LabXML.DefaultDateTime ||
                            sc.ExceedTime_FirstRecord != LabXML.DefaultDateTime)
                                e.Cancel = false;
                            else e.Cancel = true;
                            break;

                        #endregion

                        // Every other status, including errors and in-progress states, blocks
                        // editing of Remark.
                        default:
                            e.Cancel = true;
                            break;
                    }
                }
            }
        }
    }
}
