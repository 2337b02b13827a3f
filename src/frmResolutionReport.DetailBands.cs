/*
 * Fills the report's detail bands just before each one prints, using the session in
 * FCurrentSession. One handler rebuilds six two-bar charts comparing the original and best
 * scenarios on first-record metrics. Two others take the current Scenario row of their detail
 * report and set the SQL or index-script panels, the statistics panel, the execution plan, the
 * cursor text and the bind-variable table. A fourth does the same for each temp table, adding its
 * dependency script. PassPlan, SetCursor, SetBindVars and setRowStyle are shared helpers, and both
 * scenario handlers write the same pnlSQLText, pnlIdxScript and lblIdxScriptContent controls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.SQLWorkload;
using System.Drawing;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.Common.DevExpressCtrls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;

namespace ZenmeMex.SQLSvr.SQLLab {
    public partial class frmResolutionReport: DevExpressXtraReport {

        /// <summary>
        /// Every point is cleared first so each print starts from empty charts. When the session,
        /// its original scenario or the best-scenario flag is missing, or either scenario is not
        /// tested by goal, the charts stay empty.
        /// </summary>
        private void DetailCompareGraph_FirstRecord_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            chtLogicalReads_First.Series[0].Points.Clear();
            chtPhysicalReads_First.Series[0].Points.Clear();
            chtAheadReads_First.Series[0].Points.Clear();
            chtScans_First.Series[0].Points.Clear();
            chtTotalTime_First.Series[0].Points.Clear();
            chtExecTimeElapsed_First.Series[0].Points.Clear();
            // FHasBestScenario is the only guard before BestScenario is read below, so that flag
            // must agree with the session.
            if (FCurrentSession != null && FCurrentSession.OriginalScenario != null && FHasBestScenario) {
                // Each chart gets exactly two points, original first and best alternative second,
                // labelled with the two scenario-name fields. The four count charts pass their
                // values through ConvertToValidData.
                if (FCurrentSession.GetTestedByGoal(FCurrentSession.OriginalScenario) && FCurrentSession.GetTestedByGoal(FCurrentSession.BestScenario)) {
                    // add valid chart
                    chtLogicalReads_First.Series[0].Points.Add(new SeriesPoint(FOriginalScenarioName, ConvertToValidData(FCurrentSession.OriginalScenario.LogicalReads_FirstRecord)));
                    chtLogicalReads_First.Series[0].Points.Add(new SeriesPoint(FBestAltScenarioName, ConvertToValidData(FCurrentSession.BestScenario.LogicalReads_FirstRecord)));

                    chtPhysicalReads_First.Series[0].Points.Add(new SeriesPoint(FOriginalScenarioName, ConvertToValidData(FCurrentSession.OriginalScenario.PhysicalReads_FirstRecord)));
                    chtPhysicalReads_First.Series[0].Points.Add(new SeriesPoint(FBestAltScenarioName, ConvertToValidData(FCurrentSession.BestScenario.PhysicalReads_FirstRecord)));

                    chtAheadReads_First.Series[0].Points.Add(new SeriesPoint(FOriginalScenarioName, ConvertToValidData(FCurrentSession.OriginalScenario.AheadReads_FirstRecord)));
                    chtAheadReads_First.Series[0].Points.Add(new SeriesPoint(FBestAltScenarioName, ConvertToValidData(FCurrentSession.BestScenario.AheadReads_FirstRecord)));

                    chtScans_First.Series[0].Points.Add(new SeriesPoint(FOriginalScenarioName, ConvertToValidData(FCurrentSession.OriginalScenario.ScanCount_FirstRecord)));
                    chtScans_First.Series[0].Points.Add(new SeriesPoint(FBestAltScenarioName, ConvertToValidData(FCurrentSession.BestScenario.ScanCount_FirstRecord)));

                    // For each time chart the axis-format helper runs before the point setter and
                    // receives only the original scenario's value; the best scenario's value
                    // reaches only SetSeriesPointValueByDateTimeUnit.
                    SetChartAxisYDisplayFormart(chtTotalTime_First, FCurrentSession.OriginalScenario.TotalElapsedTime_FirstRecord);
                    SetSeriesPointValueByDateTimeUnit(chtTotalTime_First, FCurrentSession.OriginalScenario.TotalElapsedTime_FirstRecord, FCurrentSession.BestScenario.TotalElapsedTime_FirstRecord);

                    SetChartAxisYDisplayFormart(chtExecTimeElapsed_First, FCurrentSession.OriginalScenario.ExecutionElapsedTime_FirstRecord);
                    SetSeriesPointValueByDateTimeUnit(chtExecTimeElapsed_First, FCurrentSession.OriginalScenario.ExecutionElapsedTime_FirstRecord, FCurrentSession.BestScenario.ExecutionElapsedTime_FirstRecord);
                }
            }
        }

        /// <summary>
        /// The row is cast with 'as', so a row that is not a Scenario becomes null and takes the
        /// outer else branch. The plan subreport's source is used as an rpExecutionPlan throughout.
        /// </summary>
        private void DetailOrgAndBest_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            Scenario aSenario = this.detOrgAndBest.GetCurrentRow() as Scenario;
            rpExecutionPlan planCtrl = subreportPlan.ReportSource as rpExecutionPlan;
            // Both controls are hidden up front. SetBindVars only ever turns its panel on, so
            // without this a row with no bind variables would keep the previous row's table
            // visible.
            xrPanVarOrgAndBest.Visible = false;
            xrRichCursorAndBest.Visible = false;
            // The plan control is visible only when the image-mode parameter is on, and a plan is
            // passed to it only in that case.
            planCtrl.Visible = TParaSQLab.Instance.ResolutionReportImageMode.Value;
            if (aSenario != null) {
                SyncControlWidthWithPageWidth(lblSQLTextValue);
                if (aSenario.SQL != null && !string.IsNullOrEmpty(aSenario.SQL.OriginalSQL.SQLText)) {
                    // There are three layouts: AddIndex shows only the index scripts, Both shows
                    // SQL text and index scripts, and any other type shows only the SQL text.
                    if (aSenario.GeneratedType == TScenarioType.AddIndex) {
                        List<TIndexObject> indexSriptsList = FCurrentSession.GetListOfIndexObject(aSenario);
                        StringBuilder sbList = new StringBuilder();
                        foreach (TIndexObject item in indexSriptsList) {
                            // Append puts the scripts back to back with no separator, whereas the
                            // scenario-list band below uses AppendLine.
                            sbList.Append(item.IndexScripts);
                        }
                        lblIdxScriptContent.Text = sbList.ToString();
                        pnlSQLText.Visible = false;
                        pnlIdxScript.Visible = true;
                    } else if (aSenario.GeneratedType == TScenarioType.Both) {
                        lblSQLTextValue.Text = aSenario.SQL.OriginalSQL.SQLText;
                        StringBuilder sbList = new StringBuilder();
                        List<TIndexObject> indexSriptsList = FCurrentSession.GetListOfIndexObject(aSenario);
                        foreach (TIndexObject item in indexSriptsList) {
                            sbList.Append(item.IndexScripts);
                        }
                        lblIdxScriptContent.Text = sbList.ToString();
                        pnlSQLText.Visible = true;
                        pnlIdxScript.Visible = true;
                    } else {
                        lblSQLTextValue.Text = aSenario.SQL.OriginalSQL.SQLText;
                        pnlSQLText.Visible = true;
                        pnlIdxScript.Visible = false;
                    }

                    if (planCtrl.Visible) {
                        PassPlan(aSenario, planCtrl);
                    }

                } else {
                    // With no SQL text, only the label is emptied and the plan cleared; the two
                    // panels keep the visibility the previous row gave them.
                    lblSQLTextValue.Text = string.Empty;
                    planCtrl.Clear();
                }
                // The statistics panel depends on the same SQL-text test as above. Times are
                // formatted with DataToDateFormartString and counts with DataToString. Row count
                // appears only in the all-records set.
                if (aSenario.SQL == null || string.IsNullOrEmpty(aSenario.SQL.OriginalSQL.SQLText))
                {
                    xrPanOrgandBestStatistic.Visible = false; 
                }
                else
                {
                    xrPanOrgandBestStatistic.Visible = true; 
                    xrElapsedTime_All.Text = DataToDateFormartString(aSenario.TotalElapsedTime);
                    xrExecElapsedTime_All.Text = DataToDateFormartString(aSenario.ExecutionElapsedTime);
                    xrExecCPUTime_All.Text = DataToDateFormartString(aSenario.ExecutionCPUTime);
                    xrComplieCPUTime_All.Text = DataToDateFormartString(aSenario.CompileElapsedTime);
                    xrComplieElapsedTime_All.Text = DataToDateFormartString(aSenario.CompileCPUTime);
                    xrRowCount.Text = DataToString(aSenario.RowCount);
                    xrScanCount_All.Text = DataToString(aSenario.ScanCount);

                    xrPhysicalReads_All.Text = DataToString(aSenario.PhysicalReads);
                    xrLogicalReads_All.Text = DataToString(aSenario.LogicalReads);
                    xrAheadReads_All.Text = DataToString(aSenario.AheadReads);

                    xrElapsedTime_First.Text = DataToDateFormartString(aSenario.TotalElapsedTime_FirstRecord);
                    xrExecElapsedTime_First.Text = DataToDateFormartString(aSenario.ExecutionElapsedTime_FirstRecord);
                    xrExecCPUTime_First.Text = DataToDateFormartString(aSenario.ExecutionCPUTime_FirstRecord);
                    xrComplieCPUTime_First.Text = DataToDateFormartString(aSenario.CompileElapsedTime_FirstRecord);
                    xrComplieElapsedTime_First.Text = DataToDateFormartString(aSenario.CompileCPUTime_FirstRecord);
                    xrScanCount_First.Text = DataToString(aSenario.ScanCount_FirstRecord);

                    xrPhysicalReads_First.Text = DataToString(aSenario.PhysicalReads_FirstRecord);
                    xrLogicalReads_First.Text = DataToString(aSenario.LogicalReads_FirstRecord);
                    xrAheadReads_First.Text = DataToString(aSenario.AheadReads_FirstRecord);
                }
                // Cursor text and bind variables are both looked up by ScenarioID. When the
                // session has no BindVariables collection, the panel stays hidden from the start
                // of the handler.
                SetCursor(aSenario.ScenarioID, xrRichCursorAndBest);
                if (FCurrentSession.BindVariables != null) {
                    SetBindVars(aSenario.ScenarioID.ToString(), BindVarOwnerIDType.ScenarioID, xrPanVarOrgAndBest, xrTabVarsOrgAndBest);
                }
            } else {
                lblSQLTextValue.Text = string.Empty;
                planCtrl.Clear();
                xrPanOrgandBestStatistic.Visible = false; 
            }
            // An Original row gets the original title. Any other row gets the best-alternative
            // title followed by a space and FBestAltScenarioName. A null row gets the
            // best-alternative title with no name appended.
            if (aSenario != null && aSenario.GeneratedType == TScenarioType.Original) {
                lbOriginalScenarioValue.Text = C_Original_Title;
            } else {
                lbOriginalScenarioValue.Text = C_BestAlternative_Title;
                if (aSenario != null) {
                    lbOriginalScenarioValue.Text += " " + FBestAltScenarioName;
                }
            }
        }

        /// <summary>
        /// While the temp-table report is hidden the handler returns at once and leaves every
        /// control as it was.
        /// </summary>
        private void tempTableListDetail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            if (!tempTableListReports.Visible) {
                return;
            }
            // This is a direct cast, so a row that is not a TTempTable raises InvalidCastException
            // instead of giving null.
            TTempTable currentTempTable = (TTempTable)tempTableListReports.GetCurrentRow();
            tempTableNameValue.Text = currentTempTable.Name;
            ricTexTempTableScript.Text = currentTempTable.SQLScript;
            panTempTableVars.Visible = false;
            List<TTempTable> _dependencyList = new List<TTempTable>();
            // A new list is created for each row and passed to the lookup along with the table's
            // name and step order.
            string dependencyScript = FCurrentSession.GetDependencyAllScript(currentTempTable.Name, currentTempTable.StepOrder, _dependencyList);
            // The dependency panel is shown only when the lookup returns a non-empty script.
            if (string.IsNullOrEmpty(dependencyScript)) {
                pnlDependency.Visible = false;
            } else {
                pnlDependency.Visible = true;
                ricTextDependency.Text = dependencyScript;
            }
            // Bind variables for temp tables are keyed by table name rather than by scenario ID.
            if (FCurrentSession.BindVariables != null) {
                SetBindVars(currentTempTable.Name, BindVarOwnerIDType.TempTableName, panTempTableVars, tabTempTableVars);
            }
        }

        /// <summary>
        /// An AddIndex scenario whose own PlanXML is empty is drawn from VirtualExplainPlan,
        /// wrapped in a temporary TSQL and passed with the virtual-plan caption. Every other case
        /// passes the scenario's own SQL. Both callers reach this only after checking that SQL is
        /// not null.
        /// </summary>
        private void PassPlan(Scenario aScenario, rpExecutionPlan aPlanControl) {
            if (aScenario.GeneratedType == TScenarioType.AddIndex && string.IsNullOrEmpty(aScenario.SQL.PlanXML)) {
                TSQL sql = new TSQL();
                sql.PlanXML = aScenario.VirtualExplainPlan;
                aPlanControl.PassPlan(sql, ImgMode, true, C_VirtualPlan);
            } else {
                aPlanControl.PassPlan(aScenario.SQL, ImgMode);
            }
        }

        private void SyncControlWidthWithPageWidth(DevExpress.XtraReports.UI.XRControl aControl) {
            // The width fills the printable area less a 25-unit allowance. For example, a page
            // width of 850 with margins of 100 on each side gives 850 - 100 - 100 - 25 = 625.
            aControl.Width = this.PageWidth - this.Margins.Left - this.Margins.Right - 25;
        }

        /// <summary>
        /// This follows the same pattern as DetailOrgAndBest_BeforePrint for the scenario list. It
        /// differs in several ways: it widens four controls, prints the scenario name, joins index
        /// scripts one per line, and bases the statistics panel on execution success. It also does
        /// nothing further for a null row.
        /// </summary>
        private void DeailScenarioList_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) { 
            Scenario currentSenario = detScenarioList.GetCurrentRow() as Scenario;
            rpExecutionPlan planCtrl = subreportScenarioPlan.ReportSource as rpExecutionPlan;
            xrPanBindVars.Visible = false;
            xrRichCursor.Visible = false;
            planCtrl.Visible = TParaSQLab.Instance.ResolutionReportImageMode.Value;
            if (currentSenario != null) {
                SyncControlWidthWithPageWidth(pnlSQLText); 
                SyncControlWidthWithPageWidth(lblScenarioSQL);
                SyncControlWidthWithPageWidth(pnlIdxScript);
                SyncControlWidthWithPageWidth(lblIdxScriptContent);        
                lblScenarioName.Text = currentSenario.ScenarioName;
                if (currentSenario.SQL != null && !string.IsNullOrEmpty(currentSenario.SQL.OriginalSQL.SQLText)) {
                    // The caption is replaced only in OneOff mode for non-original scenarios.
                    // Nothing here sets it back, so it keeps the replaced text for later rows.
                    if(FCurrentSession.Mode == LabMode.OneOff && currentSenario.GeneratedType != TScenarioType.Original){
                        lblSQLTextCaption.Text = rcString.Report_SQLCaption;
                    }
                    if (currentSenario.GeneratedType == TScenarioType.AddIndex) {
                        List<TIndexObject> indexSriptsList = FCurrentSession.GetListOfIndexObject(currentSenario);
                        StringBuilder sbList = new StringBuilder();
                        foreach (TIndexObject item in indexSriptsList) {
                            sbList.AppendLine(item.IndexScripts);
                        }
                        lblIdxScriptContent.Text = sbList.ToString();
                        pnlSQLText.Visible = false;
                        pnlIdxScript.Visible = true;
                    } else if (currentSenario.GeneratedType == TScenarioType.Both) {
                        lblScenarioSQL.Text = currentSenario.SQL.OriginalSQL.SQLText;
                        StringBuilder sbList = new StringBuilder();
                        List<TIndexObject> indexSriptsList = FCurrentSession.GetListOfIndexObject(currentSenario);
                        foreach (TIndexObject item in indexSriptsList) {
                            sbList.AppendLine(item.IndexScripts);
                        }
                        lblIdxScriptContent.Text = sbList.ToString();
                        pnlSQLText.Visible = true;
                        pnlIdxScript.Visible = true;
                    } else {
                        lblScenarioSQL.Text = currentSenario.SQL.OriginalSQL.SQLText;
                        pnlSQLText.Visible = true; 
                        pnlIdxScript.Visible = false;
                    }
                    if (planCtrl.Visible) {
                        PassPlan(currentSenario, planCtrl); 
                    }
                    
                } else {
                    // As in the other handler, this branch clears only the SQL label and the plan,
                    // leaving panel visibility from the previous row.
                    lblScenarioSQL.Text = string.Empty;
                    planCtrl.Clear();
                }
                // The statistics panel is hidden only when both the all-records and the
                // first-record runs failed. If either succeeded, both sets of values are written.
                if (!currentSenario.ExecuteSuccess_AllRecords && !currentSenario.ExecuteSuccess_FirstRecord) {
                    xrPanScenarioStatistic.Visible = false;
                } else {
                    xrPanScenarioStatistic.Visible = true;
                    xrTotalElapsedTime_AllRecords.Text = DataToDateFormartString(currentSenario.TotalElapsedTime);
                    xrExecutionElapsedTime_AllRecords.Text = DataToDateFormartString(currentSenario.ExecutionElapsedTime);
                    xrExecutionCPUTime_AllRecords.Text = DataToDateFormartString(currentSenario.ExecutionCPUTime);
                    xrComplieCPUTime_AllRecords.Text = DataToDateFormartString(currentSenario.CompileElapsedTime);
                    xrComplieElapsedTime_AllRecords.Text = DataToDateFormartString(currentSenario.CompileCPUTime);
                    xrRowCount_AllRecords.Text = DataToString(currentSenario.RowCount);
                    xrScanCount_AllRecords.Text = DataToString(currentSenario.ScanCount);

                    xrPhysicalReads_AllRecords.Text = DataToString(currentSenario.PhysicalReads);
                    xrLogicalReads_AllRecords.Text = DataToString(currentSenario.LogicalReads);
                    xrAheadValue_AllRecords.Text = DataToString(currentSenario.AheadReads);

                    xrTotalElapsedTime_FirstRecord.Text = DataToDateFormartString(currentSenario.TotalElapsedTime_FirstRecord);
                    xrExecutionElapsedTime_FirstRecord.Text = DataToDateFormartString(currentSenario.ExecutionElapsedTime_FirstRecord);
                    xrExecutionCPUTime_FirstRecord.Text = DataToDateFormartString(currentSenario.ExecutionCPUTime_FirstRecord);
                    xrCompileCPUTime_FirstRecord.Text = DataToDateFormartString(currentSenario.CompileElapsedTime_FirstRecord);
                    xrCompileElapsedTime_FirstRecord.Text = DataToDateFormartString(currentSenario.CompileCPUTime_FirstRecord);
                    xrScanCount_FirstRecord.Text = DataToString(currentSenario.ScanCount_FirstRecord);

                    xrPhysicalReads_FirstRecord.Text = DataToString(currentSenario.PhysicalReads_FirstRecord);
                    xrLogicalReads_FirstRecord.Text = DataToString(currentSenario.LogicalReads_FirstRecord);
                    xrAheadValue_FirstRecord.Text = DataToString(currentSenario.AheadReads_FirstRecord);
                }
                SetCursor(currentSenario.ScenarioID, xrRichCursor);
                if (FCurrentSession.BindVariables != null) {
                    SetBindVars(currentSenario.ScenarioID.ToString(), BindVarOwnerIDType.ScenarioID, xrPanBindVars, xrTabBindVars);
                }
            }

        }

        /// <summary>
        /// The scenario lookup runs only when the session's cursor list exists and is not empty;
        /// otherwise cursor stays null and the rich text is hidden.
        /// </summary>
        private void SetCursor(int aSceId, DevExpress.XtraReports.UI.XRRichText aXRich) {
            TCursorInfo cursor = null;
            if (FCurrentSession.CursorList != null && FCurrentSession.CursorList.Count > 0) {
                cursor = FCurrentSession.CursorList.GetCursorByScenarioID(aSceId);
            }
            if (cursor != null) {
                aXRich.Visible = true;

                // A cursor whose type string is empty gets the fixed no-cursor RTF. Otherwise the
                // cursor RTF template is filled with the cursor's argument string.
                if (string.IsNullOrEmpty(cursor.ToTypeString())) {
                    aXRich.Rtf = rcString.SQLDetailNoCursor_rtf;
                } else {
                    aXRich.Rtf = DevExpressRichTextEdit.RtfFormat(rcString.SQLDetailCursor_rtf, cursor.ToArgumentsString());
                }

                // Returning here keeps the hide at the end from undoing the Visible set above.
                return;
            }
            aXRich.Visible = false;
        }

        private void SetBindVars(string aId, BindVarOwnerIDType aIDType, DevExpress.XtraReports.UI.XRPanel aPanel, DevExpress.XtraReports.UI.XRTable aTable) {
            // A null result leaves the table and panel exactly as they were. Any non-null result
            // rebuilds the table from scratch.
            List<BindVariables> bindVarsList = FCurrentSession.BindVariables.GetBindVariablesByID(aId, aIDType);
            if (bindVarsList != null) {
                aTable.Rows.Clear();
                // The header row is re-added after every Clear, so the table always starts with
                // the header followed by one row per variable.
                aTable.Rows.Add(xrHeaderRow);
                if (bindVarsList != null && bindVarsList.Count > 0) {
                    // The panel is switched on only for a non-empty list. An empty list leaves a
                    // header-only table and the panel's current visibility, which the callers have
                    // already set to hidden.
                    aPanel.Visible = true;
                    for (int i = 0; i < bindVarsList.Count; ++i) {
                        // Each data row copies xrDataRow's size and cell count. Cells 0 to 3 are
                        // written below, so xrDataRow must have at least four cells.
                        aTable.Rows.Add(DevExpress.XtraReports.UI.XRTableRow.CreateRow(this.xrDataRow.Size, xrDataRow.Cells.Count));
                        setRowStyle(aTable.Rows.LastRow);
                        aTable.Rows.LastRow.Cells[0].Text = bindVarsList[i].Name;
                        aTable.Rows.LastRow.Cells[1].Text = bindVarsList[i].DataType;
                        aTable.Rows.LastRow.Cells[2].Text = bindVarsList[i].IsNull.ToString();
                        // Concatenating with string.Empty turns a null value into an empty string
                        // instead of throwing.
                        aTable.Rows.LastRow.Cells[3].Text = bindVarsList[i].Value + string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Rows built by CreateRow are styled before their text is set. The row and each of its
        /// cells are marked to use the parent style's font and text alignment.
        /// </summary>
        private void setRowStyle(DevExpress.XtraReports.UI.XRTableRow aRow) {
            aRow.ParentStyleUsing.UseFont = true;
            aRow.ParentStyleUsing.UseTextAlignment = true;
            for (int i = 0; i < aRow.Cells.Count; ++i) {
                aRow.Cells[i].ParentStyleUsing.UseFont = true;
                aRow.Cells[i].ParentStyleUsing.UseTextAlignment = true;
            }
        }

        /// <summary>
        /// Whenever a progress cell is resized, its first child is set to the cell's width minus 3.
        /// A cell with no children is left alone.
        /// </summary>
        private void ProgressCell_SizeChanged(object sender, DevExpress.XtraReports.UI.ChangeEventArgs e) {
            DevExpress.XtraReports.UI.XRControl bar = sender as DevExpress.XtraReports.UI.XRControl;
            if (bar.Controls.Count > 0 && bar.Controls[0] != null) {
                bar.Controls[0].Width = bar.Size.Width-3;
            }
        }

        /// <summary>
        /// The designer components container is released only on an explicit dispose, and the base
        /// report is always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
