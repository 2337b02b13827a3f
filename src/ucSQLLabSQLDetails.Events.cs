/*
 * Event handlers for the SQL details control turn toolbar clicks, scenario-mode pane events and
 * SQL text editor events into two kinds of call. One is Action_OnGrid with an action and a scope
 * (all rows, the focused row, the selected rows or an explicit list). The other is a command sent
 * through FExecuteInUIToUserControl with a TuningSession payload. Batch-run criteria are loaded,
 * shown in a dialog and saved back per session ID through three such commands. Several handlers
 * share FCurrentSession, the explorer grid's focused scenario and the text control's selected
 * scenario, and the scenario-change handler keeps these in step before refreshing the plan,
 * schema, statistics, bind variable and cursor views.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.Common.Business.Concurrent;
using ZenmeMex.MessageBox;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Common.CommonCtrls;
using ZenmeMex.SQLSvr.Domain.Common;


namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// The wait cursor is set before Action_OnGrid and reset after it, so it shows only while
        /// that call runs; the missing-plan fill covers every row in the grid.
        /// </summary>
        private void btnGetPlanforScenarioWithouPlan_ItemClick(Object sender, ItemClickEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Action_OnGrid(TAction.FillMissingPlan, TSqlsvrCommon.TActionScope.All);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The auto batch run button, like btnBatchRunAll_All, reuses the all-rows, all-records
        /// batch run.
        /// </summary>
        private void btnBatchRunAuto_ItemClick(Object sender, ItemClickEventArgs e)
        {
            btnBatchRunAll_ItemClick(sender, e);
        }
        /// <summary>
        /// The batch run handlers differ only in three arguments: the action (single or multiple
        /// run, all or first records), the scope (All or FocusedRow) and the matching
        /// TActionOptimizeFor value. For example, btnBatchRunMultipleSelected_First passes
        /// BatchRunMultiple_FirstRecord with FocusedRow and FirstRecord.
        /// </summary>
        private void btnBatchRunAll_ItemClick(Object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.BatchRun_AllRecords, TSqlsvrCommon.TActionScope.All, TActionOptimizeFor.AllRecords);
        }

        private void btnBatchRunSelected_ItemClick(Object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.BatchRun_AllRecords, TSqlsvrCommon.TActionScope.FocusedRow, TActionOptimizeFor.AllRecords);
        }

        private void btnBatchRunMultipleAll_ItemClick(Object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.BatchRunMultiple_AllRecords, TSqlsvrCommon.TActionScope.All, TActionOptimizeFor.AllRecords);
        }

        private void btnBatchRunMultipleSelected_ItemClick(Object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.BatchRunMultiple_AllRecords, TSqlsvrCommon.TActionScope.FocusedRow, TActionOptimizeFor.AllRecords);
        }

        private void btnBatchRunAll_All_ItemClick(Object sender, ItemClickEventArgs e)
        {
            btnBatchRunAll_ItemClick(sender, e);
        }

        private void btnBatchRunMultipleSelected_First_ItemClick(Object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.BatchRunMultiple_FirstRecord, TSqlsvrCommon.TActionScope.FocusedRow, TActionOptimizeFor.FirstRecord);
        }

        private void btnBatchRunMultipleAll_First_ItemClick(Object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.BatchRunMultiple_FirstRecord, TSqlsvrCommon.TActionScope.All, TActionOptimizeFor.FirstRecord);
        }

        private void btnBatchRunSelected_First_ItemClick(Object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.BatchRun_FirstRecord, TSqlsvrCommon.TActionScope.FocusedRow, TActionOptimizeFor.FirstRecord);
        }

        private void btnBatchRunAll_First_ItemClick(Object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.BatchRun_FirstRecord, TSqlsvrCommon.TActionScope.All, TActionOptimizeFor.FirstRecord);
        }

        /// <summary>
        /// Shows the batch-run criteria dialog for session aID, seeded with the stored criteria
        /// XML, the default criteria XML and the connection profile. It returns true only when the
        /// user presses OK, after the dialog's XML has been saved for aID. On cancel nothing is
        /// saved and false is returned. Both out flags are set to false at the start and this
        /// method does not change them afterwards.
        /// </summary>
        private Boolean PromptBatchRunCriteria(String aID, out Boolean IncludeOriginal, out Boolean EnsureOriginalExecuted, String aConnProfile)
        {
            IncludeOriginal = false;
            EnsureOriginalExecuted = false;

            using (var frm = new frmBatchRunCriteria())
            {
                // Help content is chosen by the current session's lab mode, so FCurrentSession
                // must be set before the prompt is shown.
                frm.InitHelp(FCurrentSession.Mode);
                // The stored criteria are passed together with the defaults, and either may be
                // null when FExecuteInUIToUserControl returns no session.
                frm.FromBatchRunCriteriaXML(LoadBatchRunCriteria(aID), LoadDefaultBatchRunCriteria(aID), aConnProfile);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Saving happens only on OK, so cancelling leaves the stored criteria as they
                    // were.
                    SaveBatchRunCriteria(aID, frm.ToBatchRunCriteriaXML());
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends a TuningSession that carries only the session ID with the Lab_GetBatchRunCriteria
        /// command, then returns the BatchRunCriteriaXML of the session that comes back.
        /// </summary>
        private String LoadBatchRunCriteria(String aID)
        {
            var aCur = new TuningSession();
            aCur.SessionID = aID;
            aCur = FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetBatchRunCriteria, TSQLLabMidUIs.SQLLabMain), aCur) as TuningSession;
            // A null or non-TuningSession result from FExecuteInUIToUserControl gives null instead of throwing.
            if (aCur == null)
            {
                return null;
            }

            return aCur.BatchRunCriteriaXML;
        }


        /// <summary>
        /// This is the same round trip as LoadBatchRunCriteria but with
        /// Lab_GetDefaultBatchRunCriteria. The defaults also arrive in BatchRunCriteriaXML, and a
        /// null or non-TuningSession reply gives null.
        /// </summary>
        private String LoadDefaultBatchRunCriteria(String aID)
        {
            var aCur = new TuningSession();
            aCur.SessionID = aID;
            aCur = FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetDefaultBatchRunCriteria, TSQLLabMidUIs.SQLLabMain), aCur) as TuningSession;
            if (aCur == null)
            {
                return null;
            }

            return aCur.BatchRunCriteriaXML;
        }

        /// <summary>
        /// Sends the session ID and the XML together with Lab_ModifyBatchRunCriteria; the command's
        /// return value is not read.
        /// </summary>
        private void SaveBatchRunCriteria(String aID, String xml)
        {
            var aCur = new TuningSession();
            aCur.SessionID = aID;
            aCur.BatchRunCriteriaXML = xml;
            FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ModifyBatchRunCriteria, TSQLLabMidUIs.SQLLabMain), aCur);
        }

        /// <summary>
        /// The checks run in a fixed order and only the first true one acts, so a session that is
        /// batch ordering is aborted as a batch run even if a later state would also match. A
        /// batch-executing session falls through to the plain abort of every row. If no state
        /// holds, the click does nothing.
        /// </summary>
        private void btnAbortAuto_ItemClick(Object sender, ItemClickEventArgs e)
        {
            if (IsSessionBatchOrdering())
            {
                Action_OnGrid(TAction.AbortBatchRunAuto, TSqlsvrCommon.TActionScope.All);
            }
            else if (IsAutoOptimizingAbortable() || IsAutoPlanGuideAbortable())
            {
                Action_OnGrid(TAction.AbortAutoOptimize, TSqlsvrCommon.TActionScope.All);
            }
            else if (IsSessionBatchExecuting())
            {
                btnAbortAll_ItemClick(sender, e);
            }
            else if (IsRewriting() || IsPlanGuide())
            {
                Action_OnGrid(TAction.AbortRewrite, TSqlsvrCommon.TActionScope.All);
            }
            else if (IsIndexing())
            {
                Action_OnGrid(TAction.AbortIndex, TSqlsvrCommon.TActionScope.All);
            }
            else if (IsRewritingAndIndexing())
            {
                Action_OnGrid(TAction.AbortRewriteAndIndex, TSqlsvrCommon.TActionScope.All);
            }
        }

        /// <summary>
        /// Abort has three scopes, each using AbortRequest: the selected rows here, every row in
        /// btnAbortAll and the focused row in btnAbortSelected.
        /// </summary>
        private void btnAbort_ItemClick(Object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.AbortRequest, TSqlsvrCommon.TActionScope.Selected);
        }

        private void btnAbortAll_ItemClick(Object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.AbortRequest, TSqlsvrCommon.TActionScope.All);
        }
        private void btnAbortSelected_ItemClick(Object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.AbortRequest, TSqlsvrCommon.TActionScope.FocusedRow);
        }
        /// <summary>
        /// Like the missing-plan fill, the scalability test of the focused row is wrapped in the
        /// wait cursor.
        /// </summary>
        private void btnTestforScalabilitySelected_ItemClick(Object sender, ItemClickEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Action_OnGrid(TAction.TestSelectedForBMF, TSqlsvrCommon.TActionScope.FocusedRow);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The button's caption doubles as its state: whichever of ShowFormattedSQL, DoFormatSQL or
        /// ShowOriginalFormat it equals selects the format action sent to the engine. A caption
        /// that matches none of them sends nothing.
        /// </summary>
        private void btnFormatSQL_ItemClick(Object sender, ItemClickEventArgs e)
        {
            if (btnFormatSQL.Caption == ShowFormattedSQL)
            {
                SendIsFormatToEngine(FormatAction.GetFormattedSQL);
            }
            else if (btnFormatSQL.Caption == DoFormatSQL)
            {
                SendIsFormatToEngine(FormatAction.DoFormat);
            }
            else if (btnFormatSQL.Caption == ShowOriginalFormat)
            {
                SendIsFormatToEngine(FormatAction.GetUnFormattedSQL);
            }
        }

        /// <summary>
        /// When WarningSingleOnly returns true, the handler stops before the run-result action is
        /// requested for the selected rows.
        /// </summary>
        private void btnRunResult_ItemClick(Object sender, ItemClickEventArgs e)
        {
            if (TSqlsvrCommon.WarningSingleOnly(ScenarioExplorerGrid.ScenarioExplorerGridView, rcString.TLabWarning_ProcessScenario))
            {
                return;
            }

            Action_OnGrid(TAction.RunResult, TSqlsvrCommon.TActionScope.Selected);
        }

        /// <summary>
        /// Opening a file, keeping the original and clearing the original are handed straight to
        /// the scenario text control.
        /// </summary>
        private void btnOpen_ItemClick(Object sender, ItemClickEventArgs e)
        {
            ucSQLTextScenario.ShowDialogForOpen();
        }

        private void btnKeepOriginalSce_ItemClick(Object sender, ItemClickEventArgs e)
        {
            ucSQLTextScenario.KeepOriginal();
        }

        private void btnClearOriginalSce_ItemClick(Object sender, ItemClickEventArgs e)
        {
            ucSQLTextScenario.ClearOriginal();
        }

        /// <summary>
        /// Sends the SQL of the scenario selected in the text control back to the calling window,
        /// wrapped in XML by ConstructReturnSQLTextXML. The same WarningSingleOnly guard as the run
        /// result applies.
        /// </summary>
        private void btnSendBack_ItemClick(Object sender, ItemClickEventArgs e)
        {
            if (TSqlsvrCommon.WarningSingleOnly(ScenarioExplorerGrid.ScenarioExplorerGridView, rcString.TLabWarning_ProcessScenario))
            {
                return;
            }

            var aData = new QAITReturnDataRequest();
            aData.FromModule = TMessageLocation.TOADSQLSrvResultsGrid;
            aData.RetType = QAITReturnType.SQL;
            aData.ModuleID = FCurrentSession.ModuleID;
            // The payload depends on the scenario type. Rewrite scenarios send the index script, a
            // CRLF, then the SQL text. Index scenarios send only the index script. Original,
            // user-defined, none and any other type send only the SQL text.
            switch (ucSQLTextScenario.SelectedScenarioType)
            {
                case TScenarioType.None:
                case TScenarioType.Original:
                case TScenarioType.UserDefine:
                    aData.ReturnData = TQPIProcessor.ConstructReturnSQLTextXML(ucSQLTextScenario.SQLText);
                    break;
                case TScenarioType.Rewrite:
                    aData.ReturnData = TQPIProcessor.ConstructReturnSQLTextXML(ucSQLTextScenario.IndexScirpt + "\r\n" + ucSQLTextScenario.SQLText);
                    break;
                case TScenarioType.Index:
                    aData.ReturnData = TQPIProcessor.ConstructReturnSQLTextXML(ucSQLTextScenario.IndexScirpt);
                    break;
                default:
                    aData.ReturnData = TQPIProcessor.ConstructReturnSQLTextXML(ucSQLTextScenario.SQLText);
                    break;
            }

            // The SQL is returned only if the receiving window still exists; otherwise an
            // information box tells the user it cannot be sent back.
            if (TCmdLineProcessor.IsRebarWindowExists(aData))
            {
                TCmdLineProcessor.ReturnSQL(aData);
            }
            else
            {
                ShowMessage.Information("The TOAD SQL Optimizer window is closed. Unable to send SQL back.", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Deletion is limited to the focused row: the scenarios for that scope are gathered from
        /// the grid and the same scope is passed on.
        /// </summary>
        private void btnDelete_ItemClick(Object sender, ItemClickEventArgs e)
        {
            DeleteScenario(ScenarioExplorerGrid.GetScenariosByScope(TSqlsvrCommon.TActionScope.FocusedRow),
                           TSqlsvrCommon.TActionScope.FocusedRow);
        }

        /// <summary>
        /// The hyperlink click and the text control's create-temp-table event both open the temp
        /// table manager with an empty name and no follow-up action.
        /// </summary>
        private void hleTempTable_Click(Object sender, EventArgs e)
        {
            ShowTempTableManager(String.Empty, TLabNextAction.None);
        }

        private void ucSQLTextScenario_OnCreateTempTable()
        {
            ShowTempTableManager(String.Empty, TLabNextAction.None);
        }

        private void ucSQLTextScenario_OnOpenOptionWindow()
        {
            FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.ShowOptionWindow, TSQLLabMidUIs.SQLLabMain), FCurrentSession.Clone());
        }

        /// <summary>
        /// Only a checked state opens the cursor setting dialog; unchecking does nothing here. The
        /// dialog starts from the cursor stored for the selected scenario ID when the session has
        /// any cursors, and from a new TCursorInfo otherwise.
        /// </summary>
        private void ucSQLTextScenario_OnCursorSettingClick(Object sender, Boolean aCheck)
        {
            if (aCheck)
            {
                using (var frm = new frmCursorSetting())
                {
                    TCursorInfo cursor = null;
                    if (FCurrentSession.CursorList != null && FCurrentSession.CursorList.Count > 0)
                    {
                        cursor = FCurrentSession.CursorList.GetCursorByScenarioID(ucSQLTextScenario.SelectedScenarioID);
                    }
                    if (cursor != null)
                    {
                        frm.CursorInfo = cursor;
                    }
                    else
                    {

                        frm.CursorInfo = new TCursorInfo();
                    }

                    // On OK the cursor is added or updated on the session for the selected
                    // scenario, and the cursor list is then pushed to the engine.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        FCurrentSession.AddOrUpdateCursor(frm.CursorInfo, ucSQLTextScenario.SelectedScenarioID);
                        UpdateCursorListToEngine();
                    }
                    else
                    {
                        // On cancel, and only when the event came from a check box, the box is
                        // unchecked again by code. FDuringCursorWindowUncheckCursorBox is raised
                        // just around that call and lowered right after it.
                        if (sender is CheckEdit)
                        {
                            FDuringCursorWindowUncheckCursorBox = true;
                            ucSQLTextScenario.UpdatechedtUseCursorSetting(false);
                            FDuringCursorWindowUncheckCursorBox = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switching the plan type applies only when the focused scenario is an index scenario.
        /// Actual shows the actual plan and Estimated shows the virtual plan; any other type or
        /// scenario is ignored.
        /// </summary>
        private void ucPlan_PlanTypeChange(TPlanType aPlanType)
        {
            if (ScenarioExplorerGrid.FocusedScenario != null && ScenarioExplorerGrid.FocusedScenario.GeneratedType == TScenarioType.Index)
            {
                if (aPlanType == TPlanType.Actual)
                {
                    ucPlan.ShowActualPlan();
                }
                else if (aPlanType == TPlanType.Estimated)
                {
                    ucPlan.ShowVirtualPlan();
                }
            }
        }

        /// <summary>
        /// Reacts to a scenario chosen in the text control. It ignores the event when there is no
        /// current session, the session ID differs or the scenario list is empty. Otherwise it
        /// moves the grid focus, when a row is focused, to the first scenario in aTune, fetches
        /// that scenario's details, clears the scenario UI and refills it.
        /// </summary>
        private void ucSQLLabTextScenario_OnSelectedSecnarioChanged(TuningSession aTune)
        {
            if (FCurrentSession == null
                || aTune == null
                || FCurrentSession.SessionID != aTune.SessionID 
                || aTune.ScenarioList.Count <= 0)
            {
                return;
            }
            if (ScenarioExplorerGrid.FocusedScenario != null)
            {
                Invoke(new delegate_RefreshFocusRow(ScenarioExplorerGrid.SetGridViewFocusedRow),
                        new Object[] { aTune.ScenarioList[0].ScenarioID });
            }
            // LoadingDetail is set to true before the fetch and back to false only in the branch
            // that refills the UI.
            SQLTextScenario.LoadingDetail = true;
            Object aScenario;
            // A row handle of -1 means the scenario is not in the grid, so it is fetched through
            // FExecuteInUIToUserControl instead of from the grid.
            if (ScenarioExplorerGrid.GetGridRowHandle(aTune.ScenarioList[0].ScenarioID) != -1)
            {
                aScenario = Action_OnGrid(TAction.GetScenario, TSqlsvrCommon.TActionScope.Selected2ofSQlText);
            }
            else
            {
                aScenario = FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetScenario, TSQLLabMidUIs.SQLLabMain), aTune);
            }

            // Layout of the control and of the plan view is suspended while the UI is cleared and
            // refilled, and both are resumed at the end.
            SuspendLayout();
            ucPlan.SuspendLayout();

            ClearUIOnScenarioChanged();
            var aCurrentSession = aScenario as TuningSession;
            // The fetched data is applied only if it is a TuningSession for the current session
            // with at least one scenario, and the grid's focused scenario still has that
            // scenario's ID. Otherwise the UI stays cleared.
            if (aCurrentSession != null
                && aCurrentSession.ScenarioList.Count > 0 
                && FCurrentSession.SessionID == aCurrentSession.SessionID
                && ScenarioExplorerGrid.FocusedScenario != null
                && ScenarioExplorerGrid.FocusedScenario.ScenarioID == aCurrentSession.ScenarioList[0].ScenarioID)
            {
                if (!aCurrentSession.ScenarioList[0].HasSQLText())
                {
                    ucSQLTextScenario.SQLText = String.Empty;
                }
                // Missing index warnings are allowed only for the original scenario. The
                // generate-indexes option is allowed only for the original scenario in indexing
                // mode.
                if (SQLTextScenario.SelectedScenario.GeneratedType == TScenarioType.Original)
                {
                    ucPlan.AllowShowMissingIndexWarning = true;
                    if (FCurrentSession.Mode == LabMode.Indexing)
                        ucPlan.AllowShowGenerateIndexes = true;
                    else
                        ucPlan.AllowShowGenerateIndexes = false;
                }
                else
                {
                    ucPlan.AllowShowMissingIndexWarning = false;
                }
                // The fetched scenario takes the generated type of the scenario selected in the
                // text control before it is passed to the update routines.
                aCurrentSession.ScenarioList[0].GeneratedType = SQLTextScenario.SelectedScenario.GeneratedType;

                // SQL text is updated directly, while schema info, execution statistics, bind
                // variables and cursors are updated through Invoke. Bind variables and cursors are
                // read from FCurrentSession, not from the fetched session.
                Return_SQLUpdated(aCurrentSession.ScenarioList[0], true);
                Invoke(new delegate_ReturnSQL(Return_UpdateSchemaInfo), new Object[] { aCurrentSession.ScenarioList[0] });
                Invoke(new delegate_ScneaioUpdate(ucExecStatis.UpdateScenarioExeStatistic), new Object[] { aCurrentSession.ScenarioList[0] });
                Invoke(new delegate_ReturnSQL(Return_BindVarUpdated), new Object[] { FCurrentSession });
                Invoke(new delegate_ReturnSQL(Return_CursorUpdated), new Object[] { FCurrentSession });
                SQLTextScenario.LoadingDetail = false;
            }
            SQLTextScenario.CheckAndSetDefaultEmptyText();
            ucPlan.ResumeLayout();
            ResumeLayout();
        }

        /// <summary>
        /// Runs on every SQL text change. FUIModifySQLText is true only while this handler runs.
        /// </summary>
        private void ucSQLTextScenario_OnSQLTextChanged(Object sender, object aItem)
        {
            
            FCurrentSession.FUIModifySQLText = true;

            // The first user edit of a scenario is recorded once, under the session ID followed
            // directly by the scenario ID; session "A" with scenario 3 gives the key "A3". Edits
            // made by code, and later edits, add nothing. After recording, IsSQLChangeByProgram is
            // set to true.
            if (ucSQLTextScenario.SelectedScenarioID > -1)
            {
                var aKey = FCurrentSession.SessionID.ToString() + ucSQLTextScenario.SelectedScenarioID.ToString();
                if (!ucSQLTextScenario.IsSQLChangeByProgram && !IsScenarioSQLModified.ContainsKey(aKey))
                {
                    IsScenarioSQLModified.Add(aKey, true);
                    ucSQLTextScenario.IsSQLChangeByProgram = true;
                }

            }
            // With no scenario selected, or with the original scenario selected, the mode pane's
            // original SQL state follows whether the text is empty.
            if (ucSQLTextScenario.SelectedScenario == null || (ucSQLTextScenario.SelectedScenario.ScenarioID == FCurrentSession.OriginalScenario.ScenarioID))
            {
                if (String.IsNullOrEmpty(ucSQLTextScenario.SQLText))
                {
                    ucScenarioMode.OriginalSQLState = SEOriginalSQLState.Blank;
                }
                else
                {
                    ucScenarioMode.OriginalSQLState = SEOriginalSQLState.NotBlank;
                }
            }

            // The schema view is cleared only when no scenario is selected and its handle exists,
            // because Control.Invoke needs a created handle.
            if (ucSQLTextScenario.SelectedScenario == null && ucSchema.IsHandleCreated)
            {
                ucSchema.Invoke(new delegate_GeneralProc(ucSchema.Clear));
            }

            if (IsHandleCreated)
            {
                Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
            }

            // The plan panel is refreshed only when the emptiness of the text changes. It is
            // marked empty only if there is no actual plan XML, so an existing actual plan keeps
            // it non-empty. For example, clearing the text while ActualPlanXml is empty sets
            // IsEmptySQLText to true.
            var aEmpty = ucSQLTextScenario.SQLText.Equals(String.Empty);
            if (ucPlan.IsEmptySQLText != aEmpty)
            {
                if (ucPlan.ActualPlanXml == string.Empty)
                {
                    ucPlan.IsEmptySQLText = aEmpty;
                }
                else
                {
                    ucPlan.IsEmptySQLText = false;
                }
                ucPlan.RefreshPlanPanel();
            }

            FCurrentSession.FUIModifySQLText = false;
        }

        private void ucSQLTextScenario_FSQLInformationDisp()
        {
            tlwLabInformation.Activate();

        }

        /// <summary>
        /// SaveSQLDetailsData is called when the text control is left, when its navigator popup
        /// closes, when the mouse moves over it and when the editor loses focus.
        /// </summary>
        private void ucSQLTextScenario_Leave(Object sender, EventArgs e)
        {
            SaveSQLDetailsData();
        }

        private void ucSQLTextScenario_NavigatorPopupClosing(Object sender, CloseUpEventArgs e)
        {
            SaveSQLDetailsData();
        }

        /// <summary>
        /// Restarting the lab, whether keeping or clearing the original, applies to every row.
        /// </summary>
        private void ucSQLTextScenario_RestartLabKeepOriginal()
        {
            Action_OnGrid(TAction.RestartLabKeepOriginal, TSqlsvrCommon.TActionScope.All);
        }

        private void ucSQLTextScenario_RestartLabClearOriginal()
        {
            Action_OnGrid(TAction.RestartLabClearOriginal, TSqlsvrCommon.TActionScope.All);
        }

        private void ucSQLTextScenario_MouseMove(Object sender, EventArgs e)
        {
            SaveSQLDetailsData();
        }

        private void Editor_LostFocus(Object sender, EventArgs e)
        {
            SaveSQLDetailsData();
        }

        /// <summary>
        /// A changed optimization goal is saved by sending the whole session with Lab_ModifyLab.
        /// </summary>
        private void ScenarioExplorerGrid_OnOptimizationGoalChanged(TuningSession aTune)
        {
            FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ModifyLab, TSQLLabMidUIs.SQLLabMain), aTune);
        }

        private Object GridScenarioDetail_FGeneralProcInUI(Object aAction, Object aData)
        {
            Object aResult = null;
            // With no FGeneralProcInUI handler attached, the result is null.
            if (FGeneralProcInUI != null)
            {
                aResult = FGeneralProcInUI(aAction, aData);
            }
            return aResult;
        }

        /// <summary>
        /// Grid selection drives the text control. The session's selected ID is stored and the text
        /// control moves to it only when it differs, while the actions are refreshed every time.
        /// </summary>
        private void GridScenarioDetail_OnSelectedRowChange(Int32 aScenariosID)
        {
            if (ucSQLTextScenario.SelectedScenarioID != aScenariosID)
            {
                ucSQLTextScenario.DictSelectedIDOfEachSession[FCurrentSession.SessionID] = aScenariosID;
                ucSQLTextScenario.SetSelecteIndexByScenarioID(aScenariosID);
            }
            UpdateActions(FCurrentSession);
        }

        /// <summary>
        /// IsDeleteIng is set on the text control before the delete action runs; it is not reset
        /// here.
        /// </summary>
        private void GridScenarioDetail_OnDeleteScenario(TSqlsvrCommon.TActionScope aScope)
        {
            ucSQLTextScenario.IsDeleteIng = true;
            Action_OnGrid(TAction.DeleteScenario, aScope);
        }

        /// <summary>
        /// A comment edit is saved only when there is a session with a session ID and a focused
        /// scenario, and the sender is a MemoExEdit. The editor text becomes the focused scenario's
        /// comment, and the lab session is then saved through SQLLabMainMidUIRef.
        /// </summary>
        private void ScenarioGrid_OnScenarioCommentModified(Object sender, EventArgs e)
        {
            if (FCurrentSession != null && FCurrentSession.SessionID != null)
            {
                if (ScenarioExplorerGrid.FocusedScenario != null)
                {
                    var aEditor = sender as MemoExEdit;
                    if (aEditor != null)
                    {
                        ScenarioExplorerGrid.FocusedScenario.UserComment = aEditor.Text;
                        SQLLabMainMidUIRef.SaveCurrentLabSession(true, false);
                    }
                }
            }
        }

        #region scenario mode events

        /// <summary>
        /// The text control is selected first, and the paste into the editor happens only when the
        /// clipboard check reports no invalid characters.
        /// </summary>
        private void ScenarioMode_OnModePasteSQL(Object sender, EventArgs e)
        {
            ucSQLTextScenario.Select();
            if (!ucSQLTextScenario.SQLLabIndex.EditorSQLText.CheckClipBoardHasInvalidCharacters())
            {
                ucSQLTextScenario.Editor.SelectedView.PasteFromClipboard();
            }
        }

        private void ScenarioMode_OnModeGetSQLFromFile(Object sender, EventArgs e)
        {
            ucSQLTextScenario.ShowDialogForOpen();
        }

        /// <summary>
        /// Most mode pane handlers call toolbar click handlers with a null sender and null
        /// arguments, so those handlers must not rely on either.
        /// </summary>
        private void ScenarioMode_OnModeAutoOptimize_AllRecords(Object sender, EventArgs e)
        {
            btnAutoOptimize_All_ItemClick(null, null);
        }

        private void ScenarioMode_OnModeAutoOptimize_FirstRecord(Object sender, EventArgs e)
        {
            btnAutoOptimize_First_ItemClick(null, null);
        }

        /// <summary>
        /// The abort goes through PerformClick, which raises btnAbortAuto's ItemClick and so runs
        /// its attached handlers.
        /// </summary>
        private void ScenarioMode_OnModeAbort(Object sender, EventArgs e)
        {
            btnAbortAuto.PerformClick();
        }

        /// <summary>
        /// Aborts only the given scenario by wrapping it in a one-item list with the SelectedList
        /// scope.
        /// </summary>
        private void ScenarioMode_OnModeAbortCurrentExecute(Object sender, Scenario e)
        {
            var scenarioList = new List<Scenario> { e };
            Action_OnGrid(TAction.AbortRequest, TSqlsvrCommon.TActionScope.SelectedList, scenarioList);
        }

        private void ucScenarioMode_OnModeSelectScenario(Object sender, Scenario e)
        {
            ScenarioExplorerGrid.SetGridViewFocusedRow(e.ScenarioID);
        }

        private void ScenarioMode_OnModeRewriteAndIndexe(Object sender, EventArgs e)
        {
            btnOptimizeAndIndex_ItemClick(null, null);
        }

        private void ucScenarioMode_OnModeDeployPlanGuide(Object sender, EventArgs e)
        {
            btnDeploy_ItemClick(null, null);
        }

        /// <summary>
        /// In plan guide mode a user-defined request means a user plan; in every other mode a
        /// user-defined scenario is created.
        /// </summary>
        private void ScenarioMode_OnModeUserDefined(Object sender, EventArgs e)
        {
            if (FCurrentSession.Mode == LabMode.PlanGuide)
            {
                btnUserPlanOrg_ItemClick(null, null);
            }
            else
            {
                btnCreateUserDefined_ItemClick(null, null);
            }
        }

        private void ScenarioMode_OnModeBatchRun_AllRecords(Object sender, EventArgs e)
        {
            btnBatchRunAll_All_ItemClick(null, null);
        }

        private void ScenarioMode_OnModeBatchRun_FirstRecord(Object sender, EventArgs e)
        {
            btnBatchRunAll_First_ItemClick(null, null);
        }

        private void ScenarioMode_OnModeIndex(Object sender, EventArgs e)
        {
            btnGenerateVirtualIndex_ItemClick(null, null);
        }

        private void ScenarioMode_OnModeOptimize(Object sender, EventArgs e)
        {
            btnOptimize_ItemClick(null, null);
        }

        private void ScenarioMode_OnModeChangeDepthOptimze(Object sender, EventArgs e)
        {
            // The mode pane's depth change is forwarded only when ShowOptimizeIL is attached.
            if(ShowOptimizeIL != null)
                ShowOptimizeIL.Invoke(sender, e);
        }

        private void ScenarioMode_OnModeChangeDepthIndex(Object sender, EventArgs e)
        {
            // Forwarded only when ShowIndexIL is attached.
            if (ShowIndexIL != null)
                ShowIndexIL.Invoke(sender, e);
        }

        #endregion scenario mode events

        /// <summary>
        /// Sends aSession with Lab_UpdatechedtUseCursorSetting; the result is not read.
        /// </summary>
        internal void AutoSetCursor(TuningSession aSession)
        {
            FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_UpdatechedtUseCursorSetting, TSQLLabMidUIs.SQLLabMain), aSession);
        }

        /// <summary>
        /// Does nothing for a null session. The master is built by
        /// CloneWithoutScenarioButAddCloneInstead with a new Scenario(0), and the plan command is
        /// sent only if the concurrency check for TLabProcessing.GetPlan with CAEqual returns
        /// CSRTrue.
        /// </summary>
        internal void AutoStartGetPlan(TuningSession aSession)
        {
            if (aSession != null)
            {
                var aMaster = aSession.CloneWithoutScenarioButAddCloneInstead(new Scenario(0));

                var aArray = new List<TConcurrentSearchingObj>();
                var aRtn = Concurrent(SQLLabCommon.ToKey(aMaster, aMaster.ScenarioList),
                                       TLabProcessing.GetPlan,
                                       null,
                                       ConcurrentAction.CAEqual,
                                       ref aArray);

                if (aRtn == ConcurrentSearchingRtn.CSRTrue)
                {
                    // DuringExecuteInUI is true only around the Lab_PreGetPlan command.
                    DuringExecuteInUI = true;
                    FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreGetPlan, TSQLLabMidUIs.SQLLabMain), aMaster);
                    DuringExecuteInUI = false;

                    // The mode pane is set to HasWork only when aSession is still the current
                    // session and ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid is false.
                    // The change runs through Invoke on the control's thread.
                    if (FCurrentSession.SessionID == aSession.SessionID && !ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid)
                    {
                        MethodInvoker aMethodInvoker = null;
                        if(aMethodInvoker == null)
                            aMethodInvoker = new MethodInvoker(() => { ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork; });
                        Invoke(aMethodInvoker);
                    }
                }
            }
        }
    }
}
