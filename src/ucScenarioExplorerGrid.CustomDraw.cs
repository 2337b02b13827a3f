/*
 * Custom painting and event handling for the scenario explorer grid view. The cell handler looks
 * up the Scenario behind each row from its ScenarioID through FCurrentLab, then branches on the
 * column being painted: result comparison text, status colour, the best-scenario or classification
 * icon beside the name, statistics shown as formatted text or as a comparison bar, and the remark,
 * comment and parameterization texts. Group rows get a caption built from the grouped column's
 * value through rcString.GroupPanelText. Row styling is passed to the OnChangeRowBackColor
 * delegate, and sorting is passed to CustomSortGrid. The headers of the all-records and
 * first-record bands are painted as gradient buttons.
 */
namespace ZenmeMex.SQLSvr.SQLLab
{
    #region Using Directives
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ZenmeMex.Common;
    using ZenmeMex.SQLSvr.Business.Common;
    using ZenmeMex.Preferences;
    using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
    using ZenmeMex.SQLSvr.Common;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using System.Drawing.Drawing2D;
    using ZenmeMex.SQLSvr.SQLWorkload;
    using ZenmeMex.SQLWorkload;
    #endregion
    /// <summary>
    /// A Grid shows the coarse-level information of all the executed Scenarios 
    /// </summary>
    public partial class ucScenarioExplorerGrid : BaseXtraUserControl
    {
        /// <summary>
        /// Set grid custom draw cell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdViewScenarioExplorer_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // scenario stays null unless both the lab and the row's ScenarioID exist, and a null
            // scenario ends the handler at the check below.
            Scenario scenario = null;
            object value = null;

            // The ScenarioID is read by field name, so a row handle that yields no value leaves
            // value null and the lookup is skipped.
            value = grdViewScenarioExplorer.GetRowCellValue(e.RowHandle, "ScenarioID");
                    if ((!((FCurrentLab == null))) && (!((value == null))))
                        {
                        // Convert.ToInt32 throws on a value it cannot convert, such as non-numeric
                        // text, so the cell's ID must hold a whole number.
                        scenario = FCurrentLab.GetScenarioById(Convert.ToInt32(value));
                        }

            if (scenario == null)
            {
                // Returning here changes nothing on the event arguments, so the grid paints the
                // cell in its usual way.
                return;
            }

            // The empty default means any comparison result without a label in the switch draws a
            // blank cell.
            string strDisplayNameResultCompare = "";

            // Rectangle is a struct, so r is a copy of the cell bounds and shifting it in the name
            // branch leaves e.Bounds unchanged.
            Rectangle r = e.Bounds;
            if (e.Column == this.grdColResultComparison)
            {
                // The mapping runs only when the comparison value has non-empty text; otherwise
                // the blank default is drawn.
                if (!string.IsNullOrEmpty(scenario.ResultCompare.ToString()))
                {
                    TExecSQLResultCompare execSQLResultCompare = (TExecSQLResultCompare)scenario.ResultCompare;
                    switch (execSQLResultCompare)
                    {
                        // The unknown, original-scenario and deployed-outline results are left
                        // blank, the same as the default case.
                        case TExecSQLResultCompare.TRCUnknown:
                            strDisplayNameResultCompare = "";
                            break;
                        case TExecSQLResultCompare.TRCIdentical:
                            strDisplayNameResultCompare = "Identical";
                            break;
                        case TExecSQLResultCompare.TRCDifferentRowCount:
                            strDisplayNameResultCompare = "Row Count Different";
                            break;
                        case TExecSQLResultCompare.TRCCurrentCostHigher:
                            strDisplayNameResultCompare = "Increased Cost";
                            break;
                        case TExecSQLResultCompare.TRCCurrentCostLess:
                            strDisplayNameResultCompare = "Decreased Cost";
                            break;
                        case TExecSQLResultCompare.TRCOrgScenario:
                            strDisplayNameResultCompare = "";
                            break;
                        case TExecSQLResultCompare.TRCDeployedOutline:
                            strDisplayNameResultCompare = "";
                            break;
                        case TExecSQLResultCompare.TRCDifferentData:
                            strDisplayNameResultCompare = "Data Different";
                            break;
                        case TExecSQLResultCompare.TRCMatchOutOfOrder:
                            strDisplayNameResultCompare = "Different Order";
                            break;
                        default:
                            break;
                    }
                }

                // The display text is cleared and the label is drawn directly with the cell's
                // appearance into the full cell rectangle.
                e.DisplayText = "";
                e.Appearance.DrawString(e.Cache, strDisplayNameResultCompare, r);
            }
            else if (e.Column == this.grdColStatus)
            {
                // The status text comes from the scenario itself, and the switch below only picks
                // the foreground colour.
                e.DisplayText = scenario.GetDisplayTextByScenarioStatus();

                switch (scenario.Status)
                {
                    // Error statuses of both the all-records and first-record runs, plus plan,
                    // bind-variable and temp-table errors, are shown in red.
                    case (TLabScenarioStatus.GetPlanError):
                    case (TLabScenarioStatus.GetVirtualPlanError):
                    case (TLabScenarioStatus.DetectingBindVarsError):
                    case (TLabScenarioStatus.AutoOptExecutionResultMisMatch_AllRecords):
                    case (TLabScenarioStatus.AutoOptExecutionResultMisMatch_FirstRecord):
                    case (TLabScenarioStatus.ExecutionResultMisMatch_FirstRecord):
                    case (TLabScenarioStatus.ExeError_AllRecords):
                    case (TLabScenarioStatus.ExecutionResultMisMatch_AllRecords):
                    case (TLabScenarioStatus.AutoOptExeError_AllRecords):
                    case (TLabScenarioStatus.AutoOptExeError_FirstRecord):
                    case (TLabScenarioStatus.CreatTempTableError):
                        e.Appearance.ForeColor = Color.Red;
                        break;

                    // Statuses for runs that have ended or been aborted are shown in blue.
                    case (TLabScenarioStatus.ExecEnd_AllRecords):
                    case (TLabScenarioStatus.ExecAborted_AllRecords):
                    case (TLabScenarioStatus.ExecutingAbortedBeforeStarted_AllRecords):
                    case (TLabScenarioStatus.ExecutionAbortedExceedBenchmark_AllRecords):
                    case (TLabScenarioStatus.AutoOptExecEnd_AllRecords):
                    case (TLabScenarioStatus.AutoOptExecAborted_AllRecords):
                    case (TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_AllRecords):
                    case (TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_AllRecords):
                    case (TLabScenarioStatus.AutoOptExecEnd_FirstRecord):
                    case (TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_FirstRecord):
                    case (TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_FirstRecord):
                    case (TLabScenarioStatus.AutoOptExecAborted_FirstRecord):
                    case (TLabScenarioStatus.ExecEnd_FirstRecord):
                    case (TLabScenarioStatus.ExecAborted_FirstRecord):
                    case (TLabScenarioStatus.ExecutingAbortedBeforeStarted_FirstRecord):
                    case (TLabScenarioStatus.ExecutionAbortedExceedBenchmark_FirstRecord):
                        e.Appearance.ForeColor = Color.Blue;
                        break;

                    // Aborting statuses, bind-variable detection and any unlisted status fall
                    // through to default, which sets black only on unselected rows so that
                    // selected rows keep the selection foreground colour.
                    case TLabScenarioStatus.ExecutionAbortingExceedBenchmark_AllRecords:
                    case TLabScenarioStatus.ExecutingAbortingBeforeStarted_AllRecords:
                    case TLabScenarioStatus.ExecAborting_AllRecords:
                    case TLabScenarioStatus.DetectingBindVars:
                    case (TLabScenarioStatus.ExecutionAbortingExceedBenchmark_FirstRecord):
                    case (TLabScenarioStatus.ExecAborting_FirstRecord):
                    case (TLabScenarioStatus.ExecutingAbortingBeforeStarted_FirstRecord):
                    case (TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_FirstRecord):
                    case (TLabScenarioStatus.AutoOptExecAborting_FirstRecord):
                    case (TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_FirstRecord):
                    default:
                        if (!(grdViewScenarioExplorer.IsRowSelected(e.RowHandle)))
                        {
                            e.Appearance.ForeColor = Color.Black;
                        }
                        break;
                }
            }
            else if (e.Column == this.grdColScenarioName)
            {
                // The best scenario of the current tuning session is matched by ScenarioID, and a
                // match gets the best icon before the original or copy checks are tried.
                Scenario scenarioBest = this.CurrentTuningSession.GetBestScerio();
                if (scenarioBest != null && scenarioBest.ScenarioID == scenario.ScenarioID)
                {
                    // A parameterized best scenario takes its icon from iglSQLIcon, and a
                    // non-parameterized one takes it from imgIcon.
                    if (scenario.ParameterType != TParameterizationType.NotAssigned)
                    {
                        // Every icon in this branch is drawn unscaled at the top of the cell, 2
                        // pixels right of its left edge.
                        e.Graphics.DrawImageUnscaled(this.iglSQLIcon.Images[BEST_SCENARIO_ICON_Pameter], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                    }
                    else
                    {
                        e.Graphics.DrawImageUnscaled(this.imgIcon.Images[BEST_SCENARIO_ICON], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                    }
                }
                else if ((TScenarioType.Original == scenario.GeneratedType))
                {
                    // A classification icon is drawn only when the SQL object is present and the
                    // classification text is non-empty. A classification type outside the four
                    // cases draws no icon. An original scenario without classification gets the
                    // plain original icon.
                    if (scenario.SQL != null && scenario.SQLClassification != "")
                    {
                        switch (scenario.SQL.ClassificationType)
                        {
                            case TClassificationType.Simple:
                                e.Graphics.DrawImageUnscaled(this.iglSQLIcon.Images[IndexSimple], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                                break;
                            case TClassificationType.Complex:
                                e.Graphics.DrawImageUnscaled(this.iglSQLIcon.Images[IndexComplex], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                                break;
                            case TClassificationType.ProblemQuery:
                                e.Graphics.DrawImageUnscaled(this.iglSQLIcon.Images[IndexProblematic], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                                break;
                            case TClassificationType.InvalidSyntax:
                                e.Graphics.DrawImageUnscaled(this.iglSQLIcon.Images[IndexInvalid], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                                break;
                        }
                    }
                    else
                    {
                        e.Graphics.DrawImageUnscaled(this.iglSQLIcon.Images[IndexOriginal], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                    }
                }
                else if (((scenario.GeneratedType == TScenarioType.CopyofOriginal) ||
                   (scenario.GeneratedType == TScenarioType.CopyofOriginalCreateNew)) &&
                   ((scenario != null) && (scenario.ParameterType != TParameterizationType.NotAssigned)))
                {
                    e.Graphics.DrawImageUnscaled(this.iglSQLIcon.Images[C_Parameter], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                }
                // The name is always shifted 24 pixels right to leave room for an icon, even when
                // none was drawn. For example, a cell at X=100 with width 150 draws its name from
                // X=124 with width 126.
                e.DisplayText = "";
                r.X += 24;
                r.Width -= 24;

                // Both branches set blue, so the name is blue whether or not the row is selected.
                if (grdViewScenarioExplorer.IsRowSelected(e.RowHandle)) 
                {
                    e.Appearance.ForeColor = Color.Blue;
                }
                else
                {
                    e.Appearance.ForeColor = Color.Blue;
                }

                // The name is drawn with the shared CustomDrawCellDrawStringFormat into the
                // shifted rectangle.
                e.Appearance.DrawString(e.Cache, scenario.ScenarioName, r, this.CustomDrawCellDrawStringFormat);
            }
            else if (e.Column == this.grdColExecutionElapsedTime || e.Column == this.grdColExecutionElapsedTime_First
                || e.Column == this.grdColExecutionCPUTime || e.Column == this.grdColExecutionCPUTime_First
                || e.Column == this.grdColCompileCPUTime || e.Column == this.grdColCompileCPUTime_First
                || e.Column == this.grdColCompileElapsedTime || e.Column == this.grdColCompileElapsedTime_First
                || e.Column == this.grdColTotalElapsedTime || e.Column == this.grdColTotalElapsedTime_First
                || e.Column == this.grdColScans || e.Column == this.grdColScans_First
                || e.Column == this.grdColLogicalReads || e.Column == this.grdColLogicalReads_First
                || e.Column == this.grdColPhysicalReads || e.Column == this.grdColPhysicalReads_First
                || e.Column == this.grdColReadAheadReads || e.Column == this.grdColReadAheadReads_First)
            {
                // In Text style the figure is formatted by column kind: scan and read counts
                // become number strings, and time columns become date-time strings taken by field
                // name. Any other style replaces the figure with a comparison bar.
                if (this.StatisticDisplayStyle == TStatisticDisplayStyle.Text)//under Text Style, we rely on the Column Type
                {
                    // Scan and read counts are passed to DrawFormateNumberStr with the whole
                    // event, and that method works on the cell itself.
                    if (e.Column == this.grdColScans || e.Column == this.grdColScans_First
                        || e.Column == this.grdColLogicalReads || e.Column == this.grdColLogicalReads_First
                        || e.Column == this.grdColPhysicalReads || e.Column == this.grdColPhysicalReads_First
                        || e.Column == this.grdColReadAheadReads || e.Column == this.grdColReadAheadReads_First)
                    {
                        this.DrawFormateNumberStr(e, scenario);
                    }
                    else
                    {
                        // Time columns pass the column's field name, so DrawFormateDateTimeStr can
                        // pick the matching timing value from the scenario.
                        e.DisplayText = this.DrawFormateDateTimeStr(scenario, (e.Column.FieldName));
                    }
                }
                else//under Comparision Display Style, ignore the Column Type, and implemnet comparison bar
                {
                    ImplementComparisonBar(e, scenario);
                }
            }
            else if (e.Column == this.grdColPlanCost)
            {
                // Plan cost is always shown as number text, whatever the statistic display style.
                DrawFormateNumberStr(e, scenario);
            }
            else if (e.Column == this.grdColComparisonBar || e.Column == this.grdColComparisonBar2)
            {
                // The dedicated comparison bar columns draw a bar in every display style.
                ImplementComparisonBar(e, scenario);
            }
            else if (e.Column == this.grdColRemark)
            {
                // The remark text is built from both the scenario and the cell event by
                // DrawRemarkColumnStr.
                e.DisplayText = this.DrawRemarkColumnStr(scenario,e);
            }
            else if (e.Column == this.grdColUserComments)
            {
                // The user's comment is shown exactly as stored on the scenario.
                e.DisplayText = scenario.UserComment;
            }
            else if(e.Column == this.grdColParameter)
            {
                // Forced and Simple show the enum name and NotAssigned shows blank. Any other
                // value leaves the grid's own display text.
                switch (scenario.ParameterType)
                {
                    case TParameterizationType.Forced:
                    case TParameterizationType.Simple:
                        e.DisplayText = scenario.ParameterType.ToString();
                        break;
                    case TParameterizationType.NotAssigned:
                        e.DisplayText = string.Empty;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Every column not matched above falls back to number formatting.
                DrawFormateNumberStr(e, scenario);
            }
        }

        /// <summary>
        /// Make the Group Panel Text the right display string
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdViewScenarioExplorer_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            // The cast assumes the group row's view info is a GridGroupRowInfo.
            GridGroupRowInfo info = (GridGroupRowInfo)e.Info;
            string strDisplay = "";
            if (info.Column == this.grdColStatus)
            {
                // The status group row takes its scenario from the first data row of the group
                // through GetRow. The "click to view details" hint is stripped, since the group caption is
                // not a link.
                Scenario scenario = this.grdViewScenarioExplorer.GetRow(this.grdViewScenarioExplorer.GetDataRowHandleByGroupRowHandle(info.RowHandle)) as Scenario;
                // The scenario comes from the first data row under the group. The `as` cast yields
                // null if that row is not a Scenario.
                strDisplay = scenario.GetDisplayTextByScenarioStatus().Replace(rcString.TLabCommonMessage_ClickToViewDetails, "");
            }
            else if (info.Column == this.grdColExecutionElapsedTime || info.Column == this.grdColExecutionElapsedTime_First
                || info.Column == this.grdColExecutionCPUTime || info.Column == this.grdColExecutionCPUTime_First
                || info.Column == this.grdColCompileCPUTime || info.Column == this.grdColCompileCPUTime_First
                || info.Column == this.grdColCompileElapsedTime || info.Column == this.grdColCompileElapsedTime_First
                || info.Column == this.grdColTotalElapsedTime || info.Column == this.grdColTotalElapsedTime_First)
            {
                // Grouped time values are formatted by LabXML.GetFormateDateTimeStr rather than by
                // the cell formatter.
                strDisplay = LabXML.GetFormateDateTimeStr(info.EditValue);
            }
            else if (info.Column == this.grdColRemark)
            {
                // Unboxing with (int) throws InvalidCastException if the grouped remark value is
                // boxed as any type other than int.
                strDisplay = FormatStrByRunTime((int)info.EditValue);
            }
            else if (info.Column == this.grdColScenarioName)
            {
                // Scenario names are grouped and shown by their raw value text.
                strDisplay = info.EditValue.ToString();
            }
            else
            {
                // All other grouped columns are formatted by GetNumberStr, which is given the
                // field name to choose the format.
                strDisplay = GetNumberStr(info.EditValue, info.Column.FieldName);
            }

            // The group caption is built from the format string, with the column caption and the
            // formatted value as its two arguments.
            info.GroupText = string.Format(rcString.GroupPanelText, info.Column.Caption, strDisplay);
        }

        /// <summary>
        /// Grid Row nested event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdViewScenarioExplorer_RowCellStyle(object sender, RowStyleEventArgs e)
        {
            // Row styling is handed on to the OnChangeRowBackColor delegate when one is attached. With none
            // attached, rows keep their default style.
            if (OnChangeRowBackColor != null)
            {
                OnChangeRowBackColor(sender, e);
            }
        }

        /// <summary>
        /// Event handler on custom sort
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdViewScenarioExplorer_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // CustomSortGrid runs only when both list indexes are above -1. Otherwise the event is
            // left as it is and the grid compares the two rows in its usual way.
            if (e.ListSourceRowIndex1 > -1 && e.ListSourceRowIndex2 > -1)
            {
                CustomSortGrid(sender, e);
            }
        }

        /// <summary>
        /// Paint the headers of the record bands
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdViewScenarioExplorer_CustomDrawBandHeader(object sender, BandHeaderCustomDrawEventArgs e)
        {
            // handle band header painting
            if (e.Band == this.grdBandAllRecords || e.Band == this.grdBandFirstRecord)
            {
                // Each band gets a vertical gradient from a light tint down to its band colour.
                // The pressed brush has the same start and end colour, so its 70-degree angle
                // gives a flat fill.
                Brush brush = new LinearGradientBrush(e.Bounds, Color.FromArgb(250, 220, 255), Color_AllRecords, LinearGradientMode.Vertical);
                Brush brush1 = new LinearGradientBrush(e.Bounds, Color.FromArgb(230, 250, 255), Color_FirstRecord, LinearGradientMode.Vertical);
                Brush pushedBrush = new LinearGradientBrush(e.Bounds, Color.FromArgb(210, 214, 230), Color.FromArgb(210, 214, 230), 70f);

                // draw header as button
                Rectangle r = e.Bounds;
                // A pressed header gets the RaisedOuter border and any other state gets
                // RaisedInner, which gives the button look.
                ControlPaint.DrawBorder3D(e.Graphics, r, e.Info.State == DevExpress.Utils.Drawing.ObjectState.Pressed ? Border3DStyle.RaisedOuter : Border3DStyle.RaisedInner, Border3DSide.All);

                // Insetting 1 pixel on each side keeps the fill off the left and right border. For
                // example, bounds at X=0 with width 100 become X=1 with width 98.
                r.Inflate(-1, 0);
                if (e.Band == this.grdBandAllRecords)
                {
                    e.Graphics.FillRectangle(e.Info.State == DevExpress.Utils.Drawing.ObjectState.Pressed ? pushedBrush : brush, r);
                }
                else if (e.Band == this.grdBandFirstRecord)
                {
                    e.Graphics.FillRectangle(e.Info.State == DevExpress.Utils.Drawing.ObjectState.Pressed ? pushedBrush : brush1, r);
                }

                // now draw text
                r.Inflate(-2, 0);
                // After a further 2-pixel inset on each side (X=3, width 94 in the example), the
                // caption is drawn in black with the band's font and string format.
                e.Graphics.DrawString(e.Band.Caption, e.Appearance.Font, Brushes.Black, r, e.Appearance.GetStringFormat());

                // Setting Handled stops the grid's own painting of these two band headers. Other
                // bands are left to default painting.
                e.Handled = true;
            }
        }
    }
}
