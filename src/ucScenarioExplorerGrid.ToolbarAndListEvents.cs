/*
 * Event handlers for the scenario explorer grid. The filter edit box turns typed or chosen filter
 * text into an elapsed-time filter mode and a custom column filter on grdViewScenarioExplorer.
 * Changes to the current lab's scenario list are passed on to the row-count and navigator
 * callbacks, and FBatchListChange holds back the per-item navigator callbacks. Toolbar buttons
 * choose the graph display style, freeze rows, select rows and choose which statistic bands are
 * shown. Most settings go to TParaSQLab.Instance only when their value changes. Several actions
 * finish by raising one of the control's callbacks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using DevExpress.XtraBars;
using DevExpress.Utils;


using DevExpress.Data;
using DevExpress.Data.Filtering;


using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.SQLWorkload;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucScenarioExplorerGrid : BaseXtraUserControl
    {
        #region Local events

        /// <summary>
        /// Maps the new filter-box text for FilterColumn to FCurrentElapsedTimeFilterMode and,
        /// where needed, a new custom filter on that column, then refreshes the view. The
        /// ScenarioName, StatusDisplayText and Select columns skip the whole body, including the
        /// final RefreshData.
        /// </summary>
        private void box_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!"ScenarioName".Equals(FilterColumn) && !"StatusDisplayText".Equals(FilterColumn) && !"Select".Equals(FilterColumn))
            {
                // Adding "" turns a null NewValue into an empty string, so the string tests below
                // never see null.
                String _s = e.NewValue + "";

                // The raw text is kept in FilterStringForElapsed whatever form it takes, even when
                // it matches none of the cases below.
                FilterStringForElapsed = _s;

                // A ">" anywhere in the text marks a custom entry. Remove(0, 1) then drops the
                // first character as that marker, so ">00:00:05" leaves "00:00:05".
                if (!string.IsNullOrEmpty(_s) && (_s.IndexOf(">") >= 0))
                {
                    String _str = _s.Remove(0, 1);

                    // The remainder becomes the filter value, while both FilterBlankString
                    // arguments get the full typed text including the marker.
                    CurrentColFilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, _str, String.Format(FilterBlankString, FilterColumn, _s), String.Format(FilterBlankString, FilterColumn, _s), _s);
                    FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.CustomEqual;
                    // Only the time of day is kept, as ticks. For example, "00:00:05" gives 5 *
                    // 10,000,000 = 50,000,000 ticks. A remainder that is not yet a time, such as
                    // the marker alone while it is typed, leaves no value (-1).
                    DateTime _time;
                    FilterValueForElapsed = DateTime.TryParse(_str, out _time) ? _time.TimeOfDay.Ticks : -1;

                    // The filter goes on the column at once. The RefreshData at the end of the
                    // method makes the rows follow it.
                    grdViewScenarioExplorer.Columns[FilterColumn].FilterInfo = CurrentColFilterInfo;
                }
                else if (_s != null)
                {
                    // "(Custom)" reads the filter already on the column back into a mode, so the
                    // mode agrees with whatever the custom filter dialog built.
                    if (_s.Equals("(Custom)") && !"ScenarioName".Equals(FilterColumn) && !"StatusDisplayText".Equals(FilterColumn))
                    {
                        ColumnFilterType _FilterType = grdViewScenarioExplorer.Columns[FilterColumn].FilterInfo.Type;

                        // With no criteria on the column, the mode keeps its previous value.
                        if (grdViewScenarioExplorer.Columns[FilterColumn].FilterInfo.FilterCriteria != null)
                        {
                            if (grdViewScenarioExplorer.Columns[FilterColumn].FilterInfo.FilterCriteria is UnaryOperator)
                            {
                                UnaryOperator op = grdViewScenarioExplorer.Columns[FilterColumn].FilterInfo.FilterCriteria as UnaryOperator;
                                // A bare IsNull criterion means the column must be empty.
                                if (op.OperatorType == UnaryOperatorType.IsNull)
                                {
                                    FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.Blank;
                                }
                                else if (op.OperatorType == UnaryOperatorType.Not)
                                {
                                    // A Not wrapped around a binary comparison is read by its
                                    // right operand. An empty value means "not blank", and any
                                    // other value means "not like" that value.
                                    if (op.Operand is BinaryOperator)
                                    {
                                        // Value + "" treats a null operand value the same as an
                                        // empty string.
                                        if (string.IsNullOrEmpty(((OperandValue)((BinaryOperator)op.Operand).RightOperand).Value + ""))
                                        {
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.NotBlank;
                                        }
                                        else
                                        {
                                            // The compare text is kept for later use. For a
                                            // criterion such as Not (col Like '5'),
                                            // FCurrentCompareValue becomes "5".
                                            FCurrentCompareValue = ((OperandValue)((BinaryOperator)op.Operand).RightOperand).Value + "";
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.NotLike;
                                        }
                                    }
                                    else
                                    {
                                        // A Not over anything other than a binary operator falls
                                        // back to NotBlank.
                                        FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.NotBlank;
                                    }
                                }
                            }
                            else if (grdViewScenarioExplorer.Columns[FilterColumn].FilterInfo.FilterCriteria is BinaryOperator) // for compare value
                            {
                                BinaryOperator op = grdViewScenarioExplorer.Columns[FilterColumn].FilterInfo.FilterCriteria as BinaryOperator;

                                // The compare value is stored before the operator is examined, so
                                // it is updated even when the value turns out to be empty.
                                FCurrentCompareValue = ((OperandValue)op.RightOperand).Value + "";

                                // An empty right operand counts only for Equal (Blank) and
                                // NotEqual (NotBlank). Any other operator with an empty value
                                // leaves the mode unchanged.
                                if (string.IsNullOrEmpty(((OperandValue)op.RightOperand).Value + ""))
                                {
                                    if (op.OperatorType == BinaryOperatorType.Equal)
                                    {
                                        FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.Blank;
                                    }
                                    else if (op.OperatorType == BinaryOperatorType.NotEqual)
                                    {
                                        FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.NotBlank;
                                    }
                                }
                                else
                                {
                                    // Each comparison operator maps to the mode of the same name.
                                    // Operator types without a case here, such as bitwise or
                                    // arithmetic ones, leave the mode unchanged.
                                    switch (op.OperatorType) // Enum BinaryOperatorType
                                    {
                                        case BinaryOperatorType.Equal:
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.Equal;
                                            break;
                                        case BinaryOperatorType.NotEqual:
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.NotEqual;
                                            break;
                                        case BinaryOperatorType.Greater:
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.Greater;
                                            break;
                                        case BinaryOperatorType.GreaterOrEqual:
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.GreaterOrEqual;
                                            break;
                                        case BinaryOperatorType.Less:
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.Less;
                                            break;
                                        case BinaryOperatorType.LessOrEqual:
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.LessOrEqual;
                                            break;
                                        case BinaryOperatorType.Like:
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.Like;
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Only the two literal captions "(Blanks)" and "(Non blanks)" give blank
                        // modes. Any other text, such as a value picked from the list or an empty
                        // box, clears the mode to None.
                        if (!_s.Equals("(Blanks)") && !_s.Equals("(Non blanks)"))
                        {
                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.None;
                        }
                        else
                        {
                            if (_s.Equals("(Blanks)"))
                            {
                                FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.Blank;
                            }
                            else
                            {
                                FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.NotBlank;
                            }
                        }
                    }
                }

                if ((FilterColumn != "Select")
                    && (FilterColumn != "ScenarioName")
                    && (FilterColumn != "StatusDisplayText")
                    )
                {
                    // For the blank modes the column filter is rebuilt below. This replaces
                    // whatever filter the column had, including one just read back from
                    // "(Custom)".
                    String _Eformat = String.Empty;
                    // The placeholder value is LabXML.DefaultTimeSpan for the ten time columns,
                    // both the all-records and the _FirstRecord variants. Every other column gets
                    // "-1".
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
                            _Eformat = LabXML.DefaultTimeSpan.ToString();
                            break;
                        default:
                            _Eformat = (-1).ToString();
                            break;
                    }


                    if (FCurrentElapsedTimeFilterMode == TElapsedTimeFilterMode.Blank)
                    {
                        // In the Blank filter the placeholder is the filter value and fills the
                        // first format string. The second format string gets an empty value, and
                        // the trailing argument is empty.
                        CurrentColFilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, _Eformat, String.Format(FilterBlankString, FilterColumn, _Eformat), String.Format(FilterBlankString, FilterColumn, ""), "");

                        grdViewScenarioExplorer.Columns[FilterColumn].FilterInfo = CurrentColFilterInfo;
                    }
                    else if (FCurrentElapsedTimeFilterMode == TElapsedTimeFilterMode.NotBlank)
                    {
                        // NotBlank builds the same shape of filter as Blank, but with
                        // FilterNotBlankString.
                        CurrentColFilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, _Eformat, String.Format(FilterNotBlankString, FilterColumn, _Eformat), String.Format(FilterNotBlankString, FilterColumn, ""), "");

                        grdViewScenarioExplorer.Columns[FilterColumn].FilterInfo = CurrentColFilterInfo;
                    }
                }

                // Every path that gets past the column check ends here, so the rows are filtered
                // again after any text change, even when the mode became None.
                grdViewScenarioExplorer.RefreshData();
            }
        }

        /// <summary>
        /// Only additions and deletions are forwarded to OnRowCountChanged. Changes, resets
        /// and moves are not. Every change type still goes to the navigator handler.
        /// </summary>
        private void ScenarioList_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The row-count listener is notified before the navigator handling below runs.
            if ((e.ListChangedType == ListChangedType.ItemAdded) || (e.ListChangedType == ListChangedType.ItemDeleted))
            {
                if (OnRowCountChanged != null) // notify
                    OnRowCountChanged(sender, e);
            }

            ScenarioList_ListChanged_HandleNavigator(sender, e);
        }

        /// <summary>
        /// Only ItemAdded does any work here. Reset, ItemChanged and ItemDeleted are listed but do
        /// nothing, and other change types such as ItemMoved match no case. Removals reach the
        /// navigator through ScenarioList_OnAfterRemove instead.
        /// </summary>
        private void ScenarioList_ListChanged_HandleNavigator(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.Reset:
                case ListChangedType.ItemChanged:
                case ListChangedType.ItemDeleted:
                    break;
                case ListChangedType.ItemAdded:

                    // While FBatchListChange is set, single additions are not forwarded, so a
                    // batch operation can report its scenarios itself.
                    if (!FBatchListChange)
                    {
                        if (OnAddScenarios != null)
                        {
                            // e.NewIndex indexes the lab's ScenarioList to find the added
                            // scenario's ID. When FindNavigatorShowableScenarios gives null for
                            // that ID, nothing is sent.
                            Scenario nv = FindNavigatorShowableScenarios(FCurrentLab.ScenarioList[e.NewIndex].ScenarioID);

                            if (nv != null)
                            {
                                // The callback takes a list, so the single added scenario is
                                // wrapped in a one-element list.
                                OnAddScenarios(new List<Scenario> { nv });
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Forwards a removed scenario to OnRemoveScenarios, unless a batch change is running or
        /// the grid view shows no rows.
        /// </summary>
        private void ScenarioList_OnAfterRemove(int index, Scenario s)
        {
            if (!FBatchListChange)
            {
                if (ScenarioExplorerGridView.RowCount > 0 && OnRemoveScenarios != null)
                {
                    OnRemoveScenarios(new List<Scenario> { s });
                }
            }
        }


        #endregion

        /// <summary>
        /// Toggles the check editor when the mouse is released inside the editor but outside its
        /// check glyph. Clicks on the glyph are left to the editor itself, so they do not toggle
        /// twice.
        /// </summary>
        private void ActiveEditor_MouseUp(object sender, MouseEventArgs e)
        {
            CheckEdit aCheck = (CheckEdit)sender;
            CheckEditViewInfo mi = (CheckEditViewInfo)aCheck.GetViewInfo();
            Rectangle glyphRect = mi.CheckInfo.GlyphRect;
            // The bounds start at (0, 0) because e.Location is relative to the editor, not to the
            // grid.
            Rectangle r = new Rectangle(new Point(0, 0), aCheck.Size);
            if (!glyphRect.Contains(e.Location) && r.Contains(e.Location))
            {
                aCheck.Checked = !aCheck.Checked;
            }
        }

        /// <summary>
        /// Field names and the compare list are set up first. Then both popup menus are attached to
        /// the same grid view through the one bar manager.
        /// </summary>
        private void ucScenarioExplorerGrid_Load(object sender, EventArgs e)
        {
            InitGridFieldName();
            InitCompareList();
            TCommonPopupActions.GridView.AttachMenu(barScenarioExploer, popScenarioExplorer, grdViewScenarioExplorer);
            TCommonPopupActions.GridView.AttachMenu(barScenarioExploer, popCompareScenario, grdViewScenarioExplorer);
        }


        /// <summary>
        /// The three graph buttons act as a radio group. The clicked one is forced on, the other
        /// two are cleared, the display style is set, and the grid is repainted.
        /// </summary>
        private void btnGraphOnlyBestSQLCriterial_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnGraphOnlyBestSQLCriterial.Checked = true;
            if (btnGraphOnlyBestSQLCriterial.Checked)
            {
                bthGraphAll.Checked = false;
                btnGraphNone.Checked = false;
                StatisticDisplayStyle = TStatisticDisplayStyle.OnlyBestSQLCriterial;
                grdScenarioExplorer.Refresh();
                // The Double grid style keeps its choice in ComparisonShowGraph, and every other
                // style keeps it in SQLDetailShowGraph. Each is written to the registry only when
                // the value differs.
                if (GridStyle == TGridStyle.Double)
                {
                    if (TParaSQLab.Instance.ComparisonShowGraph.Value != StatisticDisplayStyle)
                    {
                        TParaSQLab.Instance.ComparisonShowGraph.Value = StatisticDisplayStyle;
                        TParaSQLab.Instance.SaveComparisonShowGraphToReg();
                    }
                }
                else
                {
                    if (TParaSQLab.Instance.SQLDetailShowGraph.Value != StatisticDisplayStyle) // Saved only when the value has changed.
                    {
                        TParaSQLab.Instance.SQLDetailShowGraph.Value = StatisticDisplayStyle;
                        TParaSQLab.Instance.SaveSQLDetailShowGraphToReg();
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the best-criteria button, with style TextBeforeGraphs.
        /// </summary>
        private void bthGraphAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            bthGraphAll.Checked = true;
            if (bthGraphAll.Checked)
            {
                btnGraphOnlyBestSQLCriterial.Checked = false;
                btnGraphNone.Checked = false;
                StatisticDisplayStyle = TStatisticDisplayStyle.TextBeforeGraphs;
                grdScenarioExplorer.Refresh();
                if (GridStyle == TGridStyle.Double)
                {
                    if (TParaSQLab.Instance.ComparisonShowGraph.Value != StatisticDisplayStyle)
                    {
                        TParaSQLab.Instance.ComparisonShowGraph.Value = StatisticDisplayStyle;
                        TParaSQLab.Instance.SaveComparisonShowGraphToReg();
                    }
                }
                else
                {
                    if (TParaSQLab.Instance.SQLDetailShowGraph.Value != StatisticDisplayStyle) // Saved only when the value has changed.
                    {
                        TParaSQLab.Instance.SQLDetailShowGraph.Value = StatisticDisplayStyle;
                        TParaSQLab.Instance.SaveSQLDetailShowGraphToReg();
                    }
                }

            }

        }

        /// <summary>
        /// Same pattern as the other graph buttons, with the plain Text style.
        /// </summary>
        private void btnGraphNone_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnGraphNone.Checked = true;
            if (btnGraphNone.Checked)
            {
                btnGraphOnlyBestSQLCriterial.Checked = false;
                bthGraphAll.Checked = false;
                StatisticDisplayStyle = TStatisticDisplayStyle.Text;
                grdScenarioExplorer.Refresh();
                if (GridStyle == TGridStyle.Double)
                {
                    if (TParaSQLab.Instance.ComparisonShowGraph.Value != StatisticDisplayStyle)
                    {
                        TParaSQLab.Instance.ComparisonShowGraph.Value = StatisticDisplayStyle;
                        TParaSQLab.Instance.SaveComparisonShowGraphToReg();
                    }
                }
                else
                {
                    if (TParaSQLab.Instance.SQLDetailShowGraph.Value != StatisticDisplayStyle) // Saved only when the value has changed.
                    {
                        TParaSQLab.Instance.SQLDetailShowGraph.Value = StatisticDisplayStyle;
                        TParaSQLab.Instance.SaveSQLDetailShowGraphToReg();
                    }
                }

            }
        }

        #region Freeze rows

        private void barBtnFreeze_ItemClick(object sender, ItemClickEventArgs e)
        {
            FreezeRow(true);
        }

        private void barBtnUnfreeze_ItemClick(object sender, ItemClickEventArgs e)
        {
            FreezeRow(false);
        }

        /// <summary>
        /// aFree true turns fixed rows and their divider line on, and false turns both off.
        /// </summary>
        private void FreezeRow(bool aFree)
        {
            if (GridStyle == TGridStyle.Double)
            {
                // Only the Double grid style saves the freeze choice. Other styles change the view
                // without storing anything.
                TParaSQLab.Instance.ComparisonFreezeRows = aFree;
            }
            RefreshFreeRowButton();
            grdViewScenarioExplorer.EnableFixedRows = aFree;
            grdViewScenarioExplorer.EnableDrawFixedRowLine = aFree;
            // RefreshData runs after both view flags are set, so the rows are redrawn with the new
            // fixed-row state.
            grdViewScenarioExplorer.RefreshData();
        }
        #endregion

        /// <summary>
        /// Clears any selection, then selects every row from handle 0 down to the focused row.
        /// </summary>
        private void btnSelectAllUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClearGridAllSelected();
            grdViewScenarioExplorer.SelectRange(0, grdViewScenarioExplorer.FocusedRowHandle);
        }

        /// <summary>
        /// SelectByType is given TScenarioType.ASAlter.
        /// </summary>
        private void btnSelectedAlter_ItemClick(object sender, ItemClickEventArgs e)
        {
            SelectByType(TScenarioType.ASAlter);
        }

        /// <summary>
        /// SelectByType is given TScenarioType.Full.
        /// </summary>
        private void btnSelectedAllIndexSet_ItemClick(object sender, ItemClickEventArgs e)
        {
            SelectByType(TScenarioType.Full);
        }

        /// <summary>
        /// Items whose value equals C_All or C_First are drawn by hand in bold steel blue at the
        /// item's position. Setting Handled skips the default drawing for them, while every other
        /// item is drawn normally.
        /// </summary>
        private void lbcComparisonList_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            if (lbcComparisonList.GetItemValue(e.Index).ToString() == C_All
                || lbcComparisonList.GetItemValue(e.Index).ToString() == C_First)
            {
                e.Handled = true;
                e.Graphics.DrawString(lbcComparisonList.GetItemValue(e.Index).ToString()
                    , new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold)
                    , System.Drawing.Brushes.SteelBlue, e.Bounds.Location);
            }
        }

        // Basic columns may be dragged to a new position, but their bands may not.
        private void grdViewScenarioExplorer_DragObjectStart(object sender, DragObjectStartEventArgs e)
        {
            // forbidden drag "All Records" / "First Record" / "Basic Info" column band
            if (e.DragObject == grdBandAllRecords || e.DragObject == grdBandFirstRecord || e.DragObject == grdBandBaseInfo)
            {
                // Refusing the drag keeps the three bands in place. Columns inside them can still
                // be dragged.
                e.Allow = false;
            }

        }

        /// <summary>
        /// Stores both flags and then applies them. Callers outside the control use this to set the
        /// band layout and raise OnShowLayoutChange.
        /// </summary>
        public void UpdateShowAllorFirstRecordBtnStatus(bool aShowAllRecords, bool aShowFirstRecords)
        {
            FShowAllRecords = aShowAllRecords;
            FShowFirstRecord = aShowFirstRecords;
            UpdateShowAllorFirstRecordBtnStatus();
        }

        /// <summary>
        /// Each of the three flag combinations sets the layout editor's null text, the button hint
        /// and the visibility of the two bands. With both flags false, none of these change.
        /// </summary>
        private void UpdateShowAllorFirstRecordBtnStatus()
        {
            if (FShowAllRecords && FShowFirstRecord)
            {
                repositoryItem_GridLayout.NullText = rcString.LabAllRecordsAndFristRecord;
                btnGridLayout.Hint = string.Format(C_Hint_ShowStatisticRecords, C_AllAndFirst);
                grdBandAllRecords.Visible = true;
                grdBandFirstRecord.Visible = true;
            }
            else if (FShowAllRecords && !FShowFirstRecord)
            {
                repositoryItem_GridLayout.NullText = rcString.LabAllRecords;
                btnGridLayout.Hint = string.Format(C_Hint_ShowStatisticRecords, C_All);
                grdBandAllRecords.Visible = true;
                grdBandFirstRecord.Visible = false;
            }
            else if (!FShowAllRecords && FShowFirstRecord)
            {
                repositoryItem_GridLayout.NullText = rcString.LabFirstRecord;
                btnGridLayout.Hint = string.Format(C_Hint_ShowStatisticRecords, C_First);
                grdBandAllRecords.Visible = false;
                grdBandFirstRecord.Visible = true;
            }

            // The listener is notified on every call, including when both flags are false and
            // nothing above changed.
            if (OnShowLayoutChange != null)
                OnShowLayoutChange(FShowAllRecords, FShowFirstRecord);
        }

        /// <summary>
        /// Passes the comment editor's Modified event on to OnScenarioCommentModified with the
        /// original sender.
        /// </summary>
        private void repositoryItemMemoExEdit_Comment_Modified(object sender, EventArgs e)
        {
            if (OnScenarioCommentModified != null)
                OnScenarioCommentModified(sender, e);
        }

        // Only show the "compare at" list; no need to set the optimization goal here.
        private void lbcComparisonList_Click(object sender, EventArgs e)
        {
            // Picking an item only closes the popup container. The goal itself is applied in the
            // SelectedValueChanged handler.
            pccComparisonList.ClosePopupByOwnerEdit();
        }

        /// <summary>
        /// RowSelection is given the scenarios in the selected scope, and its result goes to
        /// OnScenarioSelectedChange. OnSelectedRowChange then receives CurrentScenarioID.
        /// </summary>
        private void grdViewScenarioExplorer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int rt = RowSelection(YieldScenariosByScope(TSqlsvrCommon.TActionScope.SelectedScenarios));

            if (OnScenarioSelectedChange != null) // notify for process image
            {
                OnScenarioSelectedChange(rt);
            }

            if (OnSelectedRowChange != null) // notify
            {
                OnSelectedRowChange(CurrentScenarioID);
            }
        }
        private void lbcComparisonList_SelectedValueChanged(object sender, EventArgs e)
        {
            // A null selection or one of the header items (C_All, C_First) is not a real choice.
            // The selection is moved back to the comparison bar's current field when that field is
            // set.
            if (lbcComparisonList.SelectedValue == null || lbcComparisonList.SelectedValue.ToString().Equals(C_All) || lbcComparisonList.SelectedValue.ToString().Equals(C_First))
            {
                if (!String.IsNullOrEmpty(grdColComparisonBar.FieldName))
                {
                    lbcComparisonList.SelectedValue = grdColComparisonBar.FieldName;
                }
            }
            else
            {
                // The change applies only when the last mouse-down on the grid hit a column, no
                // comparison popup is showing, and that column is the comparison bar or the
                // comparison column.
                if (FGridMouseDownHitInfo != null && FGridMouseDownHitInfo.Column != null && !FShowingComparisonPopup)
                {
                    if (FGridMouseDownHitInfo.Column == grdColComparisonBar || FGridMouseDownHitInfo.Column == grdColComparisonColumn)
                    {
                        String titleNote = String.Empty;

                        // A field name that contains C_FirstSuffix means the first-record
                        // statistic and gets the OptGoalFirst icon. Any other name is taken as the
                        // all-records statistic.
                        if (lbcComparisonList.SelectedValue.ToString().Contains(C_FirstSuffix))
                        {
                            titleNote = String.Format(rcString.OptimizeGoalDisplay_First, lbcComparisonList.Text.Trim());
                            grdColComparisonBar.ImageIndex = OptGoalFirst;
                        }
                        else
                        {
                            titleNote = String.Format(rcString.OptimizeGoalDisplay_All, lbcComparisonList.Text.Trim());
                            grdColComparisonBar.ImageIndex = OptGoalAll;
                        }

                        // The caption and tooltip come from the list's trimmed display text.
                        // Setting FieldName rebinds the column, and SetOptimizationGoalbyFieldName
                        // is given the same field name.
                        grdColComparisonBar.Caption = lbcComparisonList.Text.Trim();
                        grdColComparisonBar.ToolTip = String.Format(rcString.cComparisonBar, titleNote);
                        grdColComparisonBar.FieldName = lbcComparisonList.SelectedValue.ToString();
                        SetOptimizationGoalbyFieldName(lbcComparisonList.SelectedValue.ToString());
                    }

                }
            }
        }


        // Supplies the tooltips for the scenario name and status icon cells.
        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            ToolTipControlInfo info = null;
            if (e.SelectedControl == grdScenarioExplorer)
            {
                // GetViewAt gives no GridView when the mouse is not over one. The handler then
                // returns without touching e.Info.
                GridView view = grdScenarioExplorer.GetViewAt(e.ControlMousePosition) as GridView;
                // get the view at the current mouse position
                if (view == null)
                {
                    return;
                }

                // get the current hit info
                GridHitInfo htInfo = view.CalcHitInfo(e.ControlMousePosition);

                // check whether the info.HitTest corresponds to a target cell
                if (htInfo.HitTest == GridHitTest.RowCell)
                {
                    // obtain the cell info for the current position
                    if (htInfo.Column == grdColScenarioName)
                    {
                        // Only rows bound to a Scenario get a tooltip in the name column.
                        Scenario s = view.GetRow(htInfo.RowHandle) as Scenario;
                        if (s != null)
                        {
                            GridViewInfo gvi = (GridViewInfo)view.GetViewInfo();
                            GridCellInfo ci = gvi.GetGridCellInfo(htInfo.RowHandle, htInfo.Column);

                            // A scenario with ID 0 shows its SQL classification title when the
                            // mouse is within the first 18 pixels of the cell, where its icon is.
                            if (s.ScenarioID == 0)
                            {
                                // check whether the mouse is over the column icon
                                if (e.ControlMousePosition.X >= ci.Bounds.X && e.ControlMousePosition.X < (ci.Bounds.X + 18))
                                {
                                    // An empty classification string or a missing SQL or
                                    // Classification object falls back to the unknown-SQL tip.
                                    if (string.IsNullOrEmpty(s.SQLClassification) || s.SQL == null || s.SQL.Classification == null)
                                    {
                                        info = new ToolTipControlInfo(s, rcString.GridCellTips_UnknownSQL);
                                    }
                                    else
                                    {
                                        info = new ToolTipControlInfo(s, s.SQL.Classification.Title);
                                    }
                                }
                            }

                            // Tooltip for the best run's badge
                            if (FCurrentLab.GetBestScerio() == s)
                            {
                                // check whether the mouse is over the column icon
                                if (e.ControlMousePosition.X >= ci.Bounds.X && e.ControlMousePosition.X < (ci.Bounds.X + 18))
                                {
                                    // The checks run in order and each match overwrites info. When
                                    // several apply, the parameterization tip wins over the
                                    // best-alternative tip, which wins over the classification
                                    // tip.
                                    info = new ToolTipControlInfo(s, rcString.GridCellTips_BestAlternative);
                                }
                            }

                            if (s.ParameterType != TParameterizationType.NotAssigned)
                            {
                                // check whether the mouse is over the column icon
                                if (e.ControlMousePosition.X >= ci.Bounds.X && e.ControlMousePosition.X < (ci.Bounds.X + 18))
                                {
                                    info = new ToolTipControlInfo(s, rcString.PG_GridParameterizationToolTip);
                                }
                            }
                        }
                    }
                    else if (htInfo.Column == grdColStatusIcon)
                    {
                        Scenario s = view.GetRow(htInfo.RowHandle) as Scenario;
                        if (s != null)
                        {
                            // The status icon cell takes its whole text from
                            // GetStatusImageToolTip.
                            info = new ToolTipControlInfo(s, GetStatusImageToolTip(s));
                        }
                    }

                }
            }
            // When no target cell matched, e.Info is left as it was.
            if (info != null)
            {
                e.Info = info;
            }
        }

        #region Toolbar buttons
        #region Plan guide deploy and record-mode buttons

        /// <summary>
        /// Passes the click straight to OnDeployPlanGuide.
        /// </summary>
        private void btnDeployPlanGuide_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (OnDeployPlanGuide != null)
            {
                OnDeployPlanGuide(sender, e);
            }
        }

        /// <summary>
        /// These three record-mode buttons each set both ShowAllRecords and ShowFirstRecord while
        /// checked. An unchecked button changes nothing.
        /// </summary>
        private void btnCheckAllRecord_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (btnCheckAllRecord.Checked)
            {
                ShowAllRecords = true;
                ShowFirstRecord = false;
            }
        }

        /// <summary>
        /// Checked means first-record statistics only.
        /// </summary>
        private void btnCheckFirstRecord_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (btnCheckFirstRecord.Checked)
            {
                ShowAllRecords = false;
                ShowFirstRecord = true;
            }
        }

        /// <summary>
        /// Checked shows both the all-records and the first-record statistics.
        /// </summary>
        private void btnCheckAllFirstRecord_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (btnCheckAllFirstRecord.Checked)
            {
                ShowAllRecords = true;
                ShowFirstRecord = true;
            }
        }
        #endregion
        #endregion

    }
}
