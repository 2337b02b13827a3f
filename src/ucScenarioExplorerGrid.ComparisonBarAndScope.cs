#region Using Directives

//USING_BEGIN
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using ZenmeMex.Common;
using ZenmeMex.Preferences;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.SQLSvr.SQLLab.Properties;

//USING_END

#endregion

#region NameSpace
namespace ZenmeMex.SQLSvr.SQLLab
{
#endregion

    public partial class ucScenarioExplorerGrid : BaseXtraUserControl
    {
        /// <summary>
        /// Points the three comparison columns (the bar, the plain value column and the second bar)
        /// at the given value column, and keeps the comparison list selection in step with it.
        /// </summary>
        private void SetFocusColumn(GridColumn aValueColumn)
        {
            // The selection moves whenever it differs from the column's field name or sits on a
            // header entry, and it must be set before the caption is read, because the bar caption
            // is taken from the list's displayed Text.
            if ((lbcComparisonList.SelectedValue.ToString() != aValueColumn.FieldName) ||
                (lbcComparisonList.SelectedValue.ToString().Equals(C_All)) ||
                (lbcComparisonList.SelectedValue.ToString().Equals(C_First)))
                lbcComparisonList.SelectedValue = aValueColumn.FieldName;

            // Field names carrying the first-record suffix show the first-record goal icon; every
            // other field shows the all-records icon.
            if (aValueColumn.FieldName.Contains(C_FirstSuffix))
            {
                grdColComparisonBar.ImageIndex = OptGoalFirst;
            }
            else
            {
                grdColComparisonBar.ImageIndex = OptGoalAll;
            }

            grdColComparisonBar.Caption = lbcComparisonList.Text.Trim();
            // All three comparison columns share one field name, so they show the same value; the
            // drawing code tells them apart by comparing e.Column, not by field.
            grdColComparisonBar.FieldName = aValueColumn.FieldName;
            grdColComparisonBar.ToolTip = string.Format(rcString.cComparisonBar, aValueColumn.Caption);

            grdColComparisonColumn.Caption = aValueColumn.Caption;
            grdColComparisonColumn.FieldName = aValueColumn.FieldName;

            grdColComparisonBar2.Caption = string.Format(rcString.cComparisonBar2, aValueColumn.Caption);
            grdColComparisonBar2.FieldName = aValueColumn.FieldName;
            
        }
        /// <summary>
        /// Selects every row of the given scenario type and moves the focus so that it follows the
        /// grid's current sort order.
        /// </summary>
        private void SelectByType(TScenarioType aType)
        {
            // change to use focus way to follow sorting
            ClearGridAllSelected();
            // BeginSelection/EndSelection batch the focus change and the many SelectRow calls into
            // one selection update.
            grdViewScenarioExplorer.BeginSelection();
            int toPre = grdViewScenarioExplorer.FocusedRowHandle;
            Scenario preScenario = grdViewScenarioExplorer.GetRow(toPre) as Scenario;
            // Focus moves only when the focused row is not already a scenario of this type; it
            // goes to the first matching row in view order, and the loop stops there.
            if (preScenario == null || preScenario.GeneratedType != aType)
            {
                for (int i = 0; i < grdViewScenarioExplorer.RowCount; i++)
                {
                    Scenario theScenario = grdViewScenarioExplorer.GetRow(i) as Scenario;
                    if (theScenario != null && theScenario.GeneratedType == aType)
                    {
                        grdViewScenarioExplorer.FocusedRowHandle = i;
                        // Takes the previously focused row out of the selection, because that row
                        // is not a scenario of this type.
                        grdViewScenarioExplorer.UnselectRow(toPre);
                        break;
                    }
                }
            }
            // Visible row handles 0 to RowCount-1 are walked in display order; rows that do not
            // come back as a Scenario are skipped.
            for (int i = 0; i < grdViewScenarioExplorer.RowCount; i++)
            {
                Scenario theScenario = grdViewScenarioExplorer.GetRow(i) as Scenario;
                if (theScenario != null && theScenario.GeneratedType == aType)
                {
                    grdViewScenarioExplorer.SelectRow(i);
                }
            }
            grdViewScenarioExplorer.EndSelection();
        }

        private void SetDataSourceforGrid()
        {
            // The focus handler is detached while the data source is rebound, so any focus change
            // caused by the binding does not run it; it is attached again right after.
            grdViewScenarioExplorer.FocusedRowChanged -= grdViewScenarioExplorer_FocusedRowChanged;
            grdScenarioExplorer.DataSource = FCurrentLab.ScenarioList;
            grdViewScenarioExplorer.FocusedRowChanged += grdViewScenarioExplorer_FocusedRowChanged;
        }

        /// <summary>
        /// Implement comparison bar
        /// </summary>
        private void ImplementComparisonBar(RowCellCustomDrawEventArgs e, Scenario aCurrentScenario)
        {
            // The field name of the column being painted decides which metric is compared and how
            // its text is formatted.
            string theFiledName = e.Column.FieldName;
            if (aCurrentScenario != null && FCurrentLab != null && FCurrentLab.OriginalScenario != null && !string.IsNullOrEmpty(theFiledName))
            {
                #region Variables Declare
                // The bar is inset 3 pixels on every side of the cell, so a 100x20 cell at (0,0)
                // gives a bar area of (3,3) sized 94x14; the same interval later pads the measured
                // text widths.
                int theInterval = 3;
                Rectangle theRectangle = e.Bounds;
                theRectangle.X += theInterval;
                theRectangle.Y += theInterval;
                theRectangle.Height -= theInterval * 2;
                theRectangle.Width -= theInterval * 2;
                // theP is the fraction of the available width the bar fills; it stays 1 unless a
                // comparison below changes it.
                decimal theP = 1;
                decimal theOriginal = 0;             // original value
                decimal theCurrent = 0;              // current value

                string theCellText = "";
                Brush theOriginalBarColor = new SolidBrush(TCommon.Color_Original);
                Brush theBestBarColor = new SolidBrush(TCommon.Color_BestAlternative);
                Brush theSlowerBarColor = new SolidBrush(TCommon.Color_SlowerAlternative);
                Brush theFasterBarColor = new SolidBrush(TCommon.Color_FasterAlternative);
                Brush theBarColor = null;

                // A failed execution for the goal stores -1 in place of the value; every later
                // check on theOriginal >= 0 then leaves the bar uncoloured and skips the text
                // layout.
                TExeOptimizationGoal theGoal = GetOptimizationGoalbyFieldName(theFiledName);
                bool theExecuteSuccessOriginal = FCurrentLab.CheckScenarioExecuteSuccess(FCurrentLab.OriginalScenario.ScenarioID, theGoal);
                bool theExecuteSuccessCurrent = FCurrentLab.CheckScenarioExecuteSuccess(aCurrentScenario.ScenarioID, theGoal);
                // Clearing DisplayText stops the default cell text from being drawn unless a later
                // branch sets it again.
                e.DisplayText = "";
                // decimal.TryParse sets its out value to 0 when the text does not parse, so a null
                // or non-numeric value is treated as 0.
                if (!theExecuteSuccessOriginal)
                    theOriginal = -1;
                else
                    decimal.TryParse(Convert.ToString(FCurrentLab.OriginalScenario.GetValueByFieldName(theFiledName)), out theOriginal);
                if (!theExecuteSuccessCurrent)
                    theCurrent = -1;
                else
                    decimal.TryParse(Convert.ToString(aCurrentScenario.GetValueByFieldName(theFiledName)), out theCurrent);
                #endregion
                // The original scenario is compared with itself and gets the original colour; a
                // zero original forces a full-width bar.
                if (FCurrentLab.OriginalScenario.ScenarioID == aCurrentScenario.ScenarioID)
                {
                    if (theExecuteSuccessOriginal && theOriginal >= 0)
                    {
                        theP = TSqlsvrCommon.GetPercent(theOriginal, theOriginal, ref theCellText);
                        if (theOriginal == 0)
                            theP = 1;
                        theBarColor = theOriginalBarColor;
                    }
                }
                else
                {
                    // Other rows get a bar only when they have a value and both they and the
                    // original ran successfully for this goal.
                    if (aCurrentScenario.GetValueByFieldName(theFiledName) != null)
                    {
                        if (theExecuteSuccessCurrent)
                        {

                            if (theExecuteSuccessOriginal && theOriginal >= 0)
                            {
                                // Whatever ratio GetPercent returns (it also fills theCellText) is
                                // capped at 1, so a slower scenario never draws wider than the
                                // cell.
                                theP = TSqlsvrCommon.GetPercent(theCurrent, theOriginal, ref theCellText);
                                theP = theP > 1 ? 1 : theP;

                                // Equal values or a zero original give a full bar. Because theP is
                                // then 1, the slower colour is chosen for it.
                                if (theCurrent == theOriginal || theOriginal == 0)
                                    theP = 1;
                                // The bar width is scaled by the ratio: with a 94-pixel bar area
                                // and theP 0.5 the bar is 47 pixels wide.
                                theRectangle.Width = decimal.ToInt32(Convert.ToDecimal(theRectangle.Width) * theP);

                                // A ratio of 1 or more is painted in the slower colour, and one
                                // from 0 up to 1 in the faster or best colour. A negative ratio
                                // leaves theBarColor null, so no bar is drawn.
                                if (theP >= 1)
                                {                                                                
                                    theBarColor = theSlowerBarColor;
                                }
                                else if (theP >= 0)
                                {                                    
                                    // The best colour goes only to the scenario that
                                    // GetBestScenarioByGoal returns for this goal, and only when
                                    // IsBestThanOriginal confirms it beats the original.
                                    Scenario theBestSenario = FCurrentLab.GetBestScenarioByGoal(GetOptimizationGoalbyFieldName(theFiledName));                                    
                                    if (theBestSenario != null && FCurrentLab.IsBestThanOriginal(theBestSenario, GetOptimizationGoalbyFieldName(theFiledName)) && theBestSenario.ScenarioID == aCurrentScenario.ScenarioID)
                                    {
                                        theBarColor = theBestBarColor;
                                    }
                                    else
                                    {
                                        theBarColor = theFasterBarColor;
                                    }
                                }
                            }
                        }
                    }
                }

                Rectangle theRect = e.Bounds;
                string theShowMaxStr;
                Font theCurrentFont;
                SizeF theShowMaxSize;
                int theShowMaxWidth;
                SizeF theCurrentSize;
                int theMaxValueWidth;

                // Time metrics and count metrics get their own formatted text here; any other
                // field keeps the text that GetPercent produced, or an empty string.
                switch (theFiledName)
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
                        theCellText = DrawFormateDateTimeStr(aCurrentScenario, theFiledName);
                        break;
                    case "ScanCount":
                    case "LogicalReads":
                    case "PhysicalReads":
                    case "AheadReads":
                    case "ScanCount_FirstRecord":
                    case "LogicalReads_FirstRecord":
                    case "PhysicalReads_FirstRecord":
                    case "AheadReads_FirstRecord":
                        theCellText = GetFormateNumberStr(e, aCurrentScenario);
                        break;
                    default:
                        break;
                }

                theCurrentFont = e.Appearance.Font;
                // The largest value of this field across the scenarios is measured so the count
                // text column is equally wide in every row, which makes the bars start at the same
                // x. Count values are first formatted with two decimals.
                theShowMaxStr = Convert.ToString(FCurrentLab.GetMaxByScenarioFieldName(theFiledName));
                switch (theFiledName)
                {
                    case "ScanCount":
                    case "LogicalReads":
                    case "PhysicalReads":
                    case "AheadReads":
                    case "ScanCount_FirstRecord":
                    case "LogicalReads_FirstRecord":
                    case "PhysicalReads_FirstRecord":
                    case "AheadReads_FirstRecord":
                        if (!string.IsNullOrEmpty(theShowMaxStr))
                            theShowMaxStr = Convert.ToDecimal(theShowMaxStr).ToString("F2");
                        break;
                    default:
                        break;
                }
                theShowMaxSize = e.Graphics.MeasureString(theShowMaxStr, theCurrentFont);
                // Widths are rounded away from zero and the maximum is padded by the interval; a
                // measured 41.5 becomes 42, plus 3, so 45.
                theShowMaxWidth = Convert.ToInt32(Math.Round(new decimal(theShowMaxSize.Width), MidpointRounding.AwayFromZero)) + theInterval;
                theCurrentSize = e.Graphics.MeasureString(theCellText, theCurrentFont);
                theMaxValueWidth = Convert.ToInt32(Math.Round(new decimal(theCurrentSize.Width), MidpointRounding.AwayFromZero));

                StringFormat theStringFormat = new StringFormat();
                theStringFormat.LineAlignment = StringAlignment.Far;
                theStringFormat.Alignment = StringAlignment.Far;
                
                // TextAfterGraphs draws nothing here. Graphs draws only the bar. TextInGraphs
                // draws the bar with left-aligned text laid over it, 3 pixels in from the cell
                // edge.
                switch (StatisticDisplayStyle)
                {
                    case TStatisticDisplayStyle.TextAfterGraphs:
                        break;
                    case TStatisticDisplayStyle.Graphs:
                        if (theBarColor != null)
                            e.Graphics.FillRectangle(theBarColor, theRectangle);
                        break;
                    case TStatisticDisplayStyle.TextInGraphs:
                        if (theBarColor != null)
                            e.Graphics.FillRectangle(theBarColor, theRectangle);
                        theRect = e.Bounds;
                        theRect.X += theInterval;
                        e.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
                        e.Appearance.DrawString(e.Cache, theCellText, theRect);
                        break;
                    case TStatisticDisplayStyle.Text:
                    case TStatisticDisplayStyle.TextBeforeGraphs:
                    case TStatisticDisplayStyle.OnlyBestSQLCriterial:

                        // Only TextBeforeGraphs and OnlyBestSQLCriterial reach the inner block;
                        // for the Text style DisplayText stays empty.
                        if (StatisticDisplayStyle == TStatisticDisplayStyle.TextAfterGraphs && e.Column == grdColComparisonBar ||
                            StatisticDisplayStyle == TStatisticDisplayStyle.TextBeforeGraphs || 
                            StatisticDisplayStyle == TStatisticDisplayStyle.OnlyBestSQLCriterial)
                        {
                            theRect = e.Bounds;
                            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                            // Text followed by a bar is laid out for TextBeforeGraphs in every
                            // column, but for OnlyBestSQLCriterial only in the comparison bar
                            // column; its other columns just get the text as DisplayText.
                            if (StatisticDisplayStyle == TStatisticDisplayStyle.TextBeforeGraphs ||
                                (StatisticDisplayStyle == TStatisticDisplayStyle.OnlyBestSQLCriterial && e.Column == grdColComparisonBar))
                            {
                                // With a valid original, the text box starts 11 pixels into the
                                // cell. Time fields are as wide as their own text and count fields
                                // as wide as the column maximum. The bar starts one interval past
                                // the text.
                                if (theOriginal >= 0)
                                {
                                    switch (theFiledName)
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
                                            theRect.Width = theMaxValueWidth;
                                            break;
                                        case "ScanCount":
                                        case "LogicalReads":
                                        case "PhysicalReads":
                                        case "AheadReads":
                                        case "ScanCount_FirstRecord":
                                        case "LogicalReads_FirstRecord":
                                        case "PhysicalReads_FirstRecord":
                                        case "AheadReads_FirstRecord":
                                            theRect.Width = theShowMaxWidth;
                                            break;
                                        default:
                                            break;
                                    }
                                    Rectangle theOldRect = e.Bounds;
                                    theRect.X = theOldRect.X + 11;

                                    theRectangle.X = theRect.Right + theInterval ;
                                }

                                if (theBarColor != null)
                                {
                                    Rectangle theOldRect = e.Bounds;
                                    // The bar fills the width left after the text, scaled by theP.
                                    // For a cell from x 0 to 200 with text ending at 56 and theP
                                    // 0.5, the width is (200-56-3)*0.5 = 70.5, truncated to 70.
                                    theRectangle.Width = decimal.ToInt32((Convert.ToDecimal((theOldRect.Right - theRect.Right) - theInterval) * theP));
                                    // A bar that starts past the cell's right edge gets zero
                                    // width; otherwise it is at least 1 pixel, so a tiny ratio
                                    // still shows.
                                    if (theRectangle.Left > e.Bounds.Right)
                                        theRectangle.Width = 0;
                                    else if (theRectangle.Width <= 0)
                                        theRectangle.Width = 1;
                                }

                                // Text that would overflow the cell falls back to the grid's
                                // default text drawing, and no bar is painted.
                                if (theRect.Right > e.Bounds.Right)
                                {
                                    theRect = e.Bounds;
                                    e.DisplayText = theCellText;
                                }
                                else
                                {
                                    // The bar is painted only together with non-empty text.
                                    if (theBarColor != null && !string.IsNullOrEmpty(theCellText))
                                        e.Graphics.FillRectangle(theBarColor, theRectangle);
                                    e.Appearance.DrawString(e.Cache, theCellText, theRect);
                                }
                            }
                            else
                            {
                                e.DisplayText = theCellText;
                            }
                        }

                        break;
                }
            }
        }


        /// <summary>
        /// make sure sorted by goal column ascending
        /// </summary>
        private void SortByOptimizeGoalColumn()
        {
            // Adds an ascending sort on the column selected in the comparison list, then removes
            // the sort that was previously first. BeginSort/EndSort in try/finally make this a
            // single re-sort, even if a step throws.
            GridView theGridView = grdViewScenarioExplorer;
            theGridView.BeginSort();
            try
            {
                GridColumnSortInfo theExistedInfo = null;
                if (theGridView.SortInfo.Count > 0)
                {
                    theExistedInfo = theGridView.SortInfo[0];
                }
                theGridView.SortInfo.Add(theGridView.Columns[lbcComparisonList.SelectedValue.ToString()],
                    ColumnSortOrder.Ascending);
                if (theExistedInfo != null)
                {
                    theGridView.SortInfo.Remove(theExistedInfo);
                }
            }
            finally
            {
                theGridView.EndSort();
            }
        }
        protected override void AfterFirstLoaded()
        {
            // Scales the layout button's width by the control's DPI factor once the control has
            // first loaded.
            btnGridLayout.Width = ZenmeMex.MessageBox.DPI.Scale(btnGridLayout.Width, QAutoScaleFactor);
        }

        /// <summary>
        /// Lazily yields the grid's data rows in view order (handles 0 to DataRowCount-1), skipping
        /// AI suggestion seed scenarios; the grid is read as the caller enumerates.
        /// </summary>
        internal IEnumerable<Scenario> GetNavigatorShowableScenarios()
        {
            for (int i = 0; i < grdViewScenarioExplorer.DataRowCount; i++)
            {
                Scenario theScenario = grdViewScenarioExplorer.GetRow(i) as Scenario;
                if (theScenario != null && theScenario.GeneratedType != TScenarioType.AISuggestionSeed)
                {
                    yield return theScenario;
                }
            }
        }

        /// <summary>
        /// A linear search over the showable scenarios; it returns null when the ID is absent from
        /// the grid or belongs to a seed.
        /// </summary>
        internal Scenario FindNavigatorShowableScenarios(int aScenarioID)
        {
            foreach (Scenario theScenario in GetNavigatorShowableScenarios())
            {
                if (theScenario.ScenarioID == aScenarioID && theScenario.GeneratedType != TScenarioType.AISuggestionSeed)
                {
                    return theScenario;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the scenarios in display order and sets each one's ParentSession to the current
        /// lab as a side effect.
        /// </summary>
        internal List<Scenario> ScenarioOrderInGrid()
        {
            List<Scenario> theScenarios = new List<Scenario>();
            for (int i = 0; i < grdViewScenarioExplorer.RowCount; i++)
            {
                Scenario theScenario = grdViewScenarioExplorer.GetRow(i) as Scenario;
                if (theScenario != null)
                {
                    theScenario.ParentSession = FCurrentLab;
                    theScenarios.Add(theScenario);
                }
            }
            return theScenarios;
        }

        /// <summary>
        /// With existing links, the button is inserted at the link at index, which must be in
        /// range. With an empty menu it is appended and index is ignored. BeginGroup draws a
        /// separator above it.
        /// </summary>
        internal void InsertRightClickMenuItem(DevExpress.XtraBars.BarButtonItem aBtn, int index, bool aShowBreakline)
        {
            if (popScenarioExplorer.ItemLinks.Count > 0)
            {
                popScenarioExplorer.InsertItem(popScenarioExplorer.ItemLinks[index], aBtn).BeginGroup = aShowBreakline;
            }
            else
            {
                popScenarioExplorer.AddItem(aBtn).BeginGroup = aShowBreakline;
            }
        }

        /// <summary>
        /// Plan guide and XML plan modes hide the deploy button, correctness analysis shows it, and
        /// any other mode leaves it as it is.
        /// </summary>
        public void UpdateDePloyButtonVisable(LabMode aMode)
        {
            switch (aMode)
            {
                case LabMode.GeneratePlanGuide:
                case LabMode.GenerateXMLPlan:
                    btnDeployPlanGuide.Visibility = BarItemVisibility.Never;
                    break;
                case LabMode.QueriesCorrectnessAnalyze:
                    btnDeployPlanGuide.Visibility = BarItemVisibility.Always;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// mark the beginning of a batch add
        /// </summary>
        internal void BeginBatchAdd()
        {
            // Raises the batch flag that EndBatchAdd lowers; unlike remove and restart, the focus
            // handler stays attached.
            FBatchListChange = true;
        }

        /// <summary>
        /// decrite the remove event
        /// </summary>
        internal void BeginBatchRemove()
        {
            FBatchListChange = true;
            // Detaches the focus handler until EndBatchRemove attaches it again. Begin and End
            // calls must be paired, since an End without a Begin subscribes the handler a second
            // time and it then runs twice.
            ScenarioExplorerGridView.FocusedRowChanged -= grdViewScenarioExplorer_FocusedRowChanged;
        }

        /// <summary>
        /// decrite the remove event
        /// </summary>
        internal void BeginBatchRestart()
        {
            FBatchListChange = true;
            ScenarioExplorerGridView.FocusedRowChanged -= grdViewScenarioExplorer_FocusedRowChanged;
        }

        /// <summary>
        /// refresh the add event
        /// </summary>
        /// <param name="aAddedScenarios"></param>
        internal void EndBatchAdd(IList<Scenario> aAddedScenarios)
        {
            // Each added scenario is mapped to the row object the grid shows; seeds and scenarios
            // not present in the grid are dropped. The event is raised only when at least one row
            // remains.
            FBatchListChange = false;
            List<Scenario> theAddScenarios = new List<Scenario>();
            foreach (Scenario theScenario in aAddedScenarios)
            {
                var theTypeScenario = FindNavigatorShowableScenarios(theScenario.ScenarioID);
                if (theTypeScenario != null)
                {
                    theAddScenarios.Add(theTypeScenario);
                }
            }
            if (theAddScenarios.Count > 0 && OnAddScenarios != null)
                OnAddScenarios(theAddScenarios);
        }

        /// <summary>
        /// refresh remove event
        /// </summary>
        /// <param name="aRemovedScenarios"></param>
        internal void EndBatchRemove(IList<Scenario> aRemovedScenarios)
        {
            // The removed list is copied before it is passed on, so listeners do not share the
            // caller's list. The navigator is told to show the first scenario only when the remove
            // event was raised.
            FBatchListChange = false;
            ScenarioExplorerGridView.FocusedRowChanged += grdViewScenarioExplorer_FocusedRowChanged;
            if (aRemovedScenarios.Count > 0 && OnRemoveScenarios != null)
            {
                OnRemoveScenarios(new List<Scenario>(aRemovedScenarios));
                if (OnNavigatorShowFirstScenario != null)
                    OnNavigatorShowFirstScenario();
            }
        }

        /// <summary>
        /// refresh restart event
        /// </summary>
        internal void EndBatchRestart()
        {
            FBatchListChange = false;
            ScenarioExplorerGridView.FocusedRowChanged += grdViewScenarioExplorer_FocusedRowChanged;
            // A restart always reports the full navigator list, whatever changed.
            // OnNavigatorShowFirstScenario fires only when OnRefillScenarios has a listener.
            if (OnRefillScenarios != null)
            {
                OnRefillScenarios(new List<Scenario>(GetNavigatorShowableScenarios()));
                if (OnNavigatorShowFirstScenario != null)
                    OnNavigatorShowFirstScenario();
            }
        }

        /// <summary>
        /// judge the focused row is or not equal to the ascenarioId
        /// </summary>
        public bool ISFocusedRowByScenarioId(int aScenarioId)
        {
            // A missing cell value, for example when no data row is focused, counts as no match.
            object theRowValue = grdViewScenarioExplorer.GetRowCellValue(grdViewScenarioExplorer.FocusedRowHandle, "ScenarioID");
            if (theRowValue == null)
            {
                return false;
            }
            return Convert.ToInt32(theRowValue) == aScenarioId;
        }

        /// <summary>
        /// Returns the scenario's index in the lab's list. An unknown ID or an empty lab yields 0,
        /// the index of the first scenario.
        /// </summary>
        private int GetSourceRowHandle(int aScenarioID)
        {
            int theRowHandle = 0;
            if (FCurrentLab != null && FCurrentLab.ScenarioList != null)
            {
                // The grid is refreshed when its row count differs from the list, so the list
                // index maps to a current grid row handle.
                if (FCurrentLab.ScenarioList.Count != grdViewScenarioExplorer.DataRowCount)
                    grdScenarioExplorer.RefreshDataSource();
                for (int i = 0; i < FCurrentLab.ScenarioList.Count; i++)
                {
                    Scenario theScenario = FCurrentLab.ScenarioList[i];
                    if (theScenario != null && theScenario.ScenarioID == aScenarioID)
                    {
                        return i;
                    }
                }
            }
            return theRowHandle;
        }

        public int GetGridRowHandle(int aScenarioID)
        {
            // Converts the list index into the grid row handle of that data row.
            return grdViewScenarioExplorer.GetRowHandle(GetSourceRowHandle(aScenarioID));
        }

        /// <summary>
        /// Counts by enumerating the scope, so it reads the grid the same way YieldScenariosByScope
        /// does.
        /// </summary>
        public int CountScenariosByScope(TSqlsvrCommon.TActionScope aScope)
        {
            int theResult = 0;
            foreach (var theScenario in YieldScenariosByScope(aScope))
            {
                theResult++;
            }
            return theResult;
        }

        public List<Scenario> GetScenariosByScope(TSqlsvrCommon.TActionScope aScope)
        {
            return new List<Scenario>(YieldScenariosByScope(aScope));
        }

        /// <summary>
        /// Counts the data rows per Status value; two rows with status A and one with B give {A: 2,
        /// B: 1}.
        /// </summary>
        public Dictionary<object, int> CountAllStatusFromGridView()
        {
            Scenario theScenario;
            Dictionary<object, int> theResult = new Dictionary<object, int>(0);
            for (int i = 0; i < grdViewScenarioExplorer.DataRowCount; i++)
            {
                theScenario = grdViewScenarioExplorer.GetRow(i) as Scenario;
                if (theScenario != null)
                    SQLLabCommon.CountWithDictionary<object>(ref theResult, theScenario.Status, 1);
            }
            return theResult;
        }
        /// <summary>
        /// Lazily projects the scoped scenarios to their IDs.
        /// </summary>
        public IEnumerable<int> YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope aScope)
        {
            foreach (var theScenario in YieldScenariosByScope(aScope))
            {
                yield return theScenario.ScenarioID;
            }
        }

        /// <summary>
        /// -1 in FCurrentScenarioID means no current scenario. When the stored ID is no longer in
        /// the grid it is reset to -1, so later calls return null at once.
        /// </summary>
        private Scenario GetCurrentRowScenario()
        {
            if (FCurrentScenarioID == -1)
                return null;
            // Passes itself as the GetRows callback, as YieldScenariosByScope does.
            foreach (Scenario item in TSqlsvrCommon.GetRows<Scenario>(
                        grdViewScenarioExplorer,
                        TSqlsvrCommon.TActionScope.AllRows,
                        GetCurrentRowScenario))
            {
                if (FCurrentScenarioID == item.ScenarioID)
                    return item;
            }
            FCurrentScenarioID = -1;
            return null;
        }

        /// <summary>
        /// Deferred: the grid is walked only when the result is enumerated, so the rows reflect the
        /// grid at that moment.
        /// </summary>
        public IEnumerable<Scenario> YieldScenariosByScope(TSqlsvrCommon.TActionScope aScope)
        {
            return TSqlsvrCommon.GetRows<Scenario>(grdViewScenarioExplorer,
                aScope,
                GetCurrentRowScenario);
        }

        /// <summary>
        /// Set grid view focused row, it may be not visible, but can get Current scenario
        /// </summary>
        /// <param name="scenarioId"></param>
        public void SetGridViewFocusedRow(int scenarioId)
        {
            // An unknown ID resolves to the row handle of list index 0, see GetSourceRowHandle.
            this.GridView_SelectRow(grdViewScenarioExplorer, GetGridRowHandle(scenarioId));
        }

        public bool IsFocusGroupRow
        {
            get
            {
                return grdViewScenarioExplorer.IsGroupRow(grdViewScenarioExplorer.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Get the count of selected rows in the grid view
        /// </summary>
        /// <returns></returns>
        public int GetSelectedDataRowCount()
        {
            return this.grdViewScenarioExplorer.SelectedRowsCount;
        }

        /// <summary>
        /// show graphlv
        /// level 1, SQL criterial which is important for optimization decision
        /// level 2, text only
        /// level 3, text before graph
        /// level4, graph before text
        /// </summary>
        /// <param name="aValue"></param>
        public void SetGridShowGraphicValue(TStatisticDisplayStyle aValue)
        {
            // Checks the toolbar button that matches the style; Graphs and any unlisted style
            // change no button.
            switch (aValue)
            {
                case TStatisticDisplayStyle.OnlyBestSQLCriterial:
                    btnGraphOnlyBestSQLCriterial.Checked = true;
                    break;
                case TStatisticDisplayStyle.Text:
                    btnGraphNone.Checked = true;
                    break;
                case TStatisticDisplayStyle.TextBeforeGraphs:
                    bthGraphAll.Checked = true;
                    break;
                case TStatisticDisplayStyle.Graphs:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// freeze the firstrow to lock the title row and not scroll it.
        /// </summary>
        /// <param name="aValue"></param>
        public void SetGridFreezeRowValue(bool aValue)
        {
            FreezeRow(aValue);
        }

        /// <summary>
        /// Rebuilds the comparison list as two groups. Each group has a header row whose value
        /// equals its text (C_All, C_First), followed by tab-indented metric rows whose value is
        /// the grid column's field name, the value SetFocusColumn and SortByOptimizeGoalColumn rely
        /// on.
        /// </summary>
        private void InitCompareList()
        {
            lbcComparisonList.Items.Clear();
            tblCompareList.Clear();
            //All
            tblCompareList.Rows.Add(new Object[] { C_All, C_All });
            tblCompareList.Rows.Add(new Object[] { "\tTotal Elapsed Time", grdColTotalElapsedTime.FieldName });
            tblCompareList.Rows.Add(new Object[] { "\tExecution CPU Time", grdColExecutionCPUTime.FieldName });
            tblCompareList.Rows.Add(new Object[] { "\tExecution Elapsed Time", grdColExecutionElapsedTime.FieldName });
            tblCompareList.Rows.Add(new Object[] { "\tPhysical Reads", grdColPhysicalReads.FieldName });
            tblCompareList.Rows.Add(new Object[] { "\tLogical Reads", grdColLogicalReads.FieldName });
            //First
            tblCompareList.Rows.Add(new Object[] { C_First, C_First });
            tblCompareList.Rows.Add(new Object[] { "\tTotal Elapsed Time", grdColTotalElapsedTime_First.FieldName });
            tblCompareList.Rows.Add(new Object[] { "\tExecution CPU Time", grdColExecutionCPUTime_First.FieldName });
            tblCompareList.Rows.Add(new Object[] { "\tExecution Elapsed Time", grdColExecutionElapsedTime_First.FieldName });
            tblCompareList.Rows.Add(new Object[] { "\tPhysical Reads", grdColPhysicalReads_First.FieldName });
            tblCompareList.Rows.Add(new Object[] { "\tLogical Reads", grdColLogicalReads_First.FieldName });

            // The binding is set after the table is filled, and the display and value members name
            // the text and value columns of that table.
            lbcComparisonList.DataSource = tblCompareList;
            lbcComparisonList.DisplayMember = colCompareText.ColumnName;
            lbcComparisonList.ValueMember = colCompareValue.ColumnName;
        }
    }
}
