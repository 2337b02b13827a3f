/*
 * Recomputes the toolbar, popup-menu and scenario-panel state of the SQL details view from the
 * session shown in it. UpdateActions reads the selected scenario and the scenario grid counts,
 * then asks SQLLabMainMidUIRef which long-running actions are in progress for that scenario. From
 * those flags and FCurrentSession.Mode it sets visibility, enabled state and captions, and copies
 * a subset of them onto ucScenarioMode's buttons. It then picks the abort button's caption, icon
 * and hint from FCurrentAction and FCurrentScope, gates the scalability test, and refreshes the
 * progress bar through a concurrency check. UpdateStatusBarVisible repeats only that last step,
 * and AdjustWidth sizes a bar editor to its text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
 
using ZenmeMex.Common;

using ZenmeMex.SQLSvr.Common;
using ZenmeMex.Preferences;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using ZenmeMex.Common.Business;
using ZenmeMex.Common.Business.Concurrent;
using ZenmeMex.SQLSvr.Business;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLWorkload;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using AppException = ZenmeMex.Common.AppException;
using App_Concurrent = ZenmeMex.Common.Business.Concurrent;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {

        private void UpdateActions(TuningSession aTuningSession)
        {
            // A null session, or one that is not FCurrentSession, returns before any control is
            // touched, so updates raised for another session leave this view's buttons as they
            // are.
            if (aTuningSession == null) return;
            if (aTuningSession.SessionID != FCurrentSession.SessionID) return;
            // The in-progress flags start false and change only through the ref call below, which
            // runs only when the grid has scenarios, so an empty grid never counts anything as
            // running.
            bool IsOptimizeConcurrent = false;
            bool IsGetPlanConcurrent = false;
            bool IsExecuteConcurrent = false;
            bool IsIndexConcurrent = false;
            bool IsRewriteConcurrent = false;
            bool IsAutoOptimizeConcurrent = false;
            bool IsVerifyEqualResultConcurrent = false;
            bool IsBatchRunConcurrent = false;

            bool IsGetPlan = false;
            
            bool IsSQLTextNotBlank = false;
            
            TScenarioType currSType = TScenarioType.OriginalSQL;

            // -1 marks "no selection" for the id passed to the concurrency check; ScenarioCount
            // and selectedScenarios are always overwritten from the grid further down.
            int selectedScenarioId = -1;
            int ScenarioCount = -1;
            int selectedScenarios = -1;
            // Filled by the concurrency check; the batch-run abort branch needs it above zero
            // before it offers an abort.
            int CurrWorkerThreadOptimeCount = 0;
            // The embedded scenario editor refreshes its own actions for the same session before
            // this method reads its selection and text state.
            ucSQLTextScenario.UpdateActions(aTuningSession);

            // With no selection, currSType stays OriginalSQL and IsSQLTextNotBlank stays false, so
            // every button gated on SQL text (Get Plan, Execute, Format, Deploy and others) ends
            // up disabled.
            Scenario selectedScenario = SQLTextScenario.SelectedScenario;
            if (selectedScenario != null)
            {
                selectedScenarioId = selectedScenario.ScenarioID;
                currSType = selectedScenario.GeneratedType;
                IsSQLTextNotBlank = !SQLTextScenario.IsSQLTextBlank;
                int i = selectedScenario.IndexReferences.Count;
            }

            // The grid count drives IsGetPlan, HasScenarios and Hassql; the selected-row count
            // drives Delete, Abort Selected and the scalability test.
            ScenarioCount = ScenarioExplorerGrid.ScenarioCount;
            IsGetPlan = ScenarioCount > 0;
            selectedScenarios = ScenarioExplorerGrid.GetSelectedDataRowCount();

            bool HasScenarios = false;
            // Alternatives can be generated when there are several scenarios, or when the only
            // scenario has SQL text: an ad hoc scenario is judged by the editor text, the original
            // by its stored text or the text typed into it (SelectedScenario above keeps the editor
            // text as its AlternativeSQL). For example, one original scenario with an empty editor
            // still counts when OriginalScenario holds SQL.
            if (ScenarioCount > 1 || ((ScenarioCount == 1) && (currSType == TScenarioType.AddHocSQL) && (IsSQLTextNotBlank == true))
                || ((ScenarioCount == 1) && (currSType == TScenarioType.OriginalSQL) && (FCurrentSession.OriginalScenario.HasSQLText() || FCurrentSession.OriginalScenario.HasAlternativeSQLText())))
            {
                HasScenarios = true;
            }

            bool Hassql = false;
            // Hassql gates the batch-run buttons. For example, with nothing selected and two
            // scenarios it is true; with nothing selected and one scenario it is true only when
            // the original scenario has stored SQL text, and alternative text is not considered
            // here as it is for HasScenarios.
            if ((selectedScenario != null && IsSQLTextNotBlank == true) || (selectedScenario == null && ScenarioCount > 1)
                || (selectedScenario == null && ScenarioCount == 1 && FCurrentSession.OriginalScenario.HasSQLText() == true))
            {
                Hassql = true;
            }

            // The concurrency check runs only when the grid holds at least one scenario.
            if (IsGetPlan == true)
            {
                {
                    // Each ref flag may be set by the call to report that the matching action is
                    // running for the selected scenario id (-1 when none), and the worker count it
                    // returns feeds the batch-run abort branch.
                    SQLLabMainMidUIRef.CheckConcurrentForOngoingProcess(
                        selectedScenarioId,
                        ref CurrWorkerThreadOptimeCount,
                        ref IsGetPlanConcurrent,
                        ref IsOptimizeConcurrent,
                        ref IsIndexConcurrent,
                        ref IsRewriteConcurrent,
                        ref IsAutoOptimizeConcurrent,
                        ref IsExecuteConcurrent,
                        ref IsBatchRunConcurrent,
                        ref IsVerifyEqualResultConcurrent);
                }
            }
            


            // The chained assignment gives all seven buttons the same value: they are shown only
            // in RewriteQuery mode, so in ReplayWorkload and PlanControl they are hidden.
            btnAutoOptimize.Visibility =
            btnOptimize.Visibility =
            btnGenerateVirtualIndex.Visibility =
            btnOptimizeAndIndex.Visibility =
            btnCreateUserDefined.Visibility =
            btnTestforScalabilty.Visibility =
            btnSendBack.Visibility = (FCurrentSession.Mode == LabMode.RewriteQuery ? BarItemVisibility.Always : BarItemVisibility.Never);

            // The plan-guide buttons are shown only in PlanControl mode, the counterpart of the
            // group above.
            btnAutoOptimizePlanGuide.Visibility =
            btnOptimizePlanGuide.Visibility =
            btnCreateUserDefinedPlanGuide.Visibility =
            btnUserPlanOrg.Visibility =
            btnDeploy.Visibility = (FCurrentSession.Mode == LabMode.PlanControl ? BarItemVisibility.Always : BarItemVisibility.Never);
            

            // Keeps the Get Plan popup in step with the mode without growing on repeated calls. In
            // PlanControl the third link is removed when there are three or more; in RewriteQuery
            // the "scenario without plan" link is added back only when exactly two are present.
            // Other modes leave the menu as it is.
            switch(FCurrentSession.Mode)
            {
                case LabMode.PlanControl :
                    {
                        if (popGetPlan.LinksPersistInfo.Count >= 3)
                            popGetPlan.LinksPersistInfo.Remove(popGetPlan.LinksPersistInfo[2]);
                        break;
                    }
                case LabMode.RewriteQuery:
                    {
                        if (popGetPlan.LinksPersistInfo.Count == 2)
                            popGetPlan.LinksPersistInfo.Add(new LinkPersistInfo(this.btnGetPlanforScenarioWithouPlan));
                        break;
                    }
            }

            if (FCurrentSession.Mode == LabMode.PlanControl)
            {
                // In PlanControl the parameter button is disabled when the original SQL came from
                // a database object or a batch, and enabled otherwise.
                if ((FCurrentSession.OrgIsFromDBObjOrInBatch == true))
                    btnUserPlanParameter.Enabled = false;
                else
                    btnUserPlanParameter.Enabled = true;
            }

            // The default label shares this branch, so every mode other than PlanControl takes it:
            // Format is enabled only when there is SQL text and the editor is not read-only, and
            // the Original SQL button is hidden and disabled.
            switch (FCurrentSession.Mode)
            {
                case LabMode.RewriteQuery:
                case LabMode.ReplayWorkload:
                default:
                    btnFormatSQL.Caption = DoFormatSQL;
                    btnFormatSQL.Enabled = IsSQLTextNotBlank && !ucSQLTextScenario.EditorReadOnly;
                    btnOriginalSQL.Visibility = BarItemVisibility.Never;
                    btnOriginalSQL.Enabled = false;
                     
                    break;
                case LabMode.PlanControl:
                    // In PlanControl the Format button toggles. While unformatted text is shown
                    // (None or GetUnFormattedSQL) it offers the formatted view; after formatting
                    // it offers the original format back. Any other FormatAction value leaves the
                    // caption unchanged.
                    switch (FCurrentSession.UIFormatAction)
                    {
                        case  FormatAction.None:
                        case FormatAction.GetUnFormattedSQL :
                            btnFormatSQL.Caption = ShowFormattedSQL;
                            break;
                        case FormatAction.GetFormattedSQL :
                        case FormatAction.DoFormat :
                            btnFormatSQL.Caption = ShowOriginalFormat;
                            break;
                    }
                    // Unlike the other modes, PlanControl does not check whether the editor is
                    // read-only.
                    btnFormatSQL.Enabled = IsSQLTextNotBlank;
                    btnOriginalSQL.Visibility = BarItemVisibility.Never;

                    break;
                
            }

            // Lets the scenario editor switch between its parameter and cursor settings for the
            // current mode.
            if (ucSQLTextScenario != null)
            {
                ucSQLTextScenario.VisiblePameterORCursorSetting(FCurrentSession.Mode);
            }

            // The four Get Plan entries need SQL text and no get-plan already running for the
            // selected scenario.
            btnGetPlan.Enabled = IsSQLTextNotBlank && (!IsGetPlanConcurrent);
            btnGetPlanCurrent.Enabled = IsSQLTextNotBlank && (!IsGetPlanConcurrent);
            btnGetPlanAll.Enabled = IsSQLTextNotBlank && (!IsGetPlanConcurrent);
            btnGetPlanforScenarioWithouPlan.Enabled = IsSQLTextNotBlank && (!IsGetPlanConcurrent);
            // The optimize, index and auto-optimize entries use HasScenarios rather than the
            // selected text. Each is gated on its own in-progress flag, and Optimize and Index is
            // tied to the rewrite flag.
            btnOptimize.Enabled = HasScenarios && (!IsOptimizeConcurrent);
            btnOptimizePlanGuide.Enabled = HasScenarios && (!IsOptimizeConcurrent);
            btnOptimizeAndIndex.Enabled = HasScenarios && (!IsRewriteConcurrent);
            btnGenerateVirtualIndex.Enabled = HasScenarios && (!IsIndexConcurrent);
            btnIndex.Enabled = HasScenarios && (!IsIndexConcurrent);
            btnAutoOptimize.Enabled = HasScenarios && (!IsAutoOptimizeConcurrent);
            btnAutoOptimizePlanGuide.Enabled = HasScenarios && (!IsAutoOptimizeConcurrent);
            btnAutoOptimize_All.Enabled = HasScenarios && (!IsAutoOptimizeConcurrent);
            btnAutoOptimize_First.Enabled = HasScenarios && (!IsAutoOptimizeConcurrent);
            // All batch-run variants share one rule: Hassql and no batch run in progress.
            btnBatchRunAuto.Enabled = Hassql && (!IsBatchRunConcurrent);
            btnBatchRunAll_All.Enabled = Hassql && (!IsBatchRunConcurrent);
            btnBatchRunAll_First.Enabled = Hassql && (!IsBatchRunConcurrent);
            btnBatchRunMultipleAll_All.Enabled = Hassql && (!IsBatchRunConcurrent);
            btnBatchRunMultipleAll_First.Enabled = Hassql && (!IsBatchRunConcurrent);
            btnBatchRunSelected_All.Enabled = Hassql && (!IsBatchRunConcurrent);
            btnBatchRunSelected_First.Enabled = Hassql && (!IsBatchRunConcurrent);
            btnBatchRunMultipleSelected_All.Enabled = Hassql && (!IsBatchRunConcurrent);
            btnBatchRunMultipleSelected_First.Enabled = Hassql && (!IsBatchRunConcurrent);
            btnExecute.Enabled = IsSQLTextNotBlank && (!IsExecuteConcurrent);
            btnExecute_All.Enabled = IsSQLTextNotBlank && (!IsExecuteConcurrent);
            btnExecute_First.Enabled = IsSQLTextNotBlank && (!IsExecuteConcurrent);
            // Delete needs at least one selected grid row and nothing else.
            btnDelete.Enabled = selectedScenarios > 0;
            btnCreateUserDefined.Enabled = IsSQLTextNotBlank;
            btnCreateUserDefinedPlanGuide.Enabled = IsSQLTextNotBlank;
            // Assigned after the line above so it copies the value already computed there.
            btnUserPlanOrg.Enabled = btnCreateUserDefinedPlanGuide.Enabled;
            btnUserIndex.Enabled = IsSQLTextNotBlank;
            btnDeploy.Enabled = IsSQLTextNotBlank;
            // Send Back needs SQL text plus a return handle that is neither null, empty nor the
            // exact string "False"; String.Equals here is ordinal and case-sensitive, so "false"
            // still enables it.
            btnSendBack.Enabled = IsSQLTextNotBlank && !String.IsNullOrEmpty(FCurrentSession.WithReturnHandle ) 
                                  && !FCurrentSession.WithReturnHandle.Equals(Boolean.FalseString );
            // Both conditions must hold: a selection exists and at least one selected scenario
            // reports it can be aborted.
            btnAbortSelected.Enabled = selectedScenarios > 0 && IsAnySelectedScenarioAbortable();
            btnOpen.Enabled = ucSQLTextScenario.OpenEnabled;
            // Viewing run results is blocked while a batch run, execute or auto optimize is
            // running, and also when the selected scenario is a scalability test.
            btnRunResult.Enabled = IsSQLTextNotBlank && (!IsBatchRunConcurrent) && (!IsExecuteConcurrent) && (!IsAutoOptimizeConcurrent) && (currSType != TScenarioType.TestScalability);
            // The clear and keep actions need either text in the selected scenario or more than
            // one scenario in the grid.
            btnClearOptResults.Enabled = IsSQLTextNotBlank || ScenarioCount > 1;
            btnKeepOriginalSce.Enabled = IsSQLTextNotBlank || ScenarioCount > 1;
            btnClearOriginalSce.Enabled = IsSQLTextNotBlank || ScenarioCount > 1;
            btnClearOptResults.Enabled = IsSQLTextNotBlank || ScenarioCount > 1;
            // The "SQL from" label is hidden in RewriteQuery and ReplayWorkload; in PlanControl it
            // is shown only for batch, trigger or database-object sources. Modes not listed leave
            // it as it was.
            switch (FCurrentSession.Mode)
            {
                 
                case LabMode.RewriteQuery:
                case LabMode.ReplayWorkload:
                    ucSQLTextScenario.SQLFromVisible = false;
                    break;
                case LabMode.PlanControl:
                    if ((FCurrentSession.OrgIsFromDBObjOrInBatch == true))
                    {
                        switch (FCurrentSession.OrgFromType)
                        {
                            case SendSQLFrom.TransactBatch :
                                {
                                    ucSQLTextScenario.SQLFromText = "Transact-SQL Batch";
                                    ucSQLTextScenario.SQLFromVisible = true;
                                    break;
                                }
                            case SendSQLFrom.TriggerSQL:
                            case SendSQLFrom.DatabaseObject :
                                        
                                {
                                    // When the schema or object name is empty the label text is
                                    // not rewritten, so the label is shown with whatever text it
                                    // last held.
                                    if (!String.IsNullOrEmpty(FCurrentSession.SendSchema) && !String.IsNullOrEmpty(FCurrentSession.SendObject))
                                    {
                                        ucSQLTextScenario.SQLFromText = "Database Object - " + FCurrentSession.SendSchema + "." + FCurrentSession.SendObject;
                                    }
                                    ucSQLTextScenario.SQLFromVisible = true;                         
                                    break;
                                }
                            default :
                                {
                                    ucSQLTextScenario.SQLFromVisible = false;
                                    break;
                                  }
                        }
                    }
                    else
                    {
                        ucSQLTextScenario.SQLFromVisible = false;
                    }

                    break; 
            }
            // Refreshes the scenario panel's mode buttons and the grid's right-click Deploy item
            // for the current mode before the per-mode button setup below.
            ucScenarioMode.UpdateButtonFromMode(FCurrentSession.Mode);
            UpdateItemDeployToGridRightClickMenuVisable(FCurrentSession.Mode);
             
             
            // The scenario panel mirrors the toolbar. PlanControl hides Index and shows Deploy
            // Plan Guide; RewriteQuery does the reverse. Captions are copied from the matching
            // toolbar buttons so both places show the same wording, and other modes leave the
            // panel as it is.
            switch (FCurrentSession.Mode)
            {
                case LabMode.PlanControl:
                    {
                        ucScenarioMode.VisibleButton(ScenarioExplorerAction.Index, false);
                        ucScenarioMode.VisibleButton(ScenarioExplorerAction.DeployPlanGuide, true);
                        ucScenarioMode.UpdateRightButtonsCatpion(ScenarioExplorerAction.AutoOptimize_AllRecords, btnAutoOptimziePlanControl_All.Caption);
                        ucScenarioMode.UpdateRightButtonsCatpion(ScenarioExplorerAction.AutoOptimize_FirstRecord, btnAutoOptimziePlanControl_First.Caption);
                        ucScenarioMode.UpdateRightButtonsCatpion(ScenarioExplorerAction.UserDefined, btnCreateUserDefinedPlanGuide.Caption);
                        ucScenarioMode.UpdateRightButtonsCatpion(ScenarioExplorerAction.Optimize, btnOptimizePlanGuide.Caption);
                        break;
                    }
                case LabMode.RewriteQuery:
                    {
                        ucScenarioMode.VisibleButton(ScenarioExplorerAction.Index, true);
                        ucScenarioMode.VisibleButton(ScenarioExplorerAction.DeployPlanGuide, false);
                        ucScenarioMode.UpdateRightButtonsCatpion(ScenarioExplorerAction.AutoOptimize_AllRecords, btnAutoOptimize_All.Caption);
                        ucScenarioMode.UpdateRightButtonsCatpion(ScenarioExplorerAction.AutoOptimize_FirstRecord, btnAutoOptimize_First.Caption);
                        ucScenarioMode.UpdateRightButtonsCatpion(ScenarioExplorerAction.UserDefined, btnCreateUserDefined.Caption);
                        ucScenarioMode.UpdateRightButtonsCatpion(ScenarioExplorerAction.Optimize, btnOptimize.Caption);
                        break;
                    }
            }
            // Must run after the enabled states above are set, since it copies them. Both the
            // all-records and first-record panel buttons follow a single toolbar button
            // (btnAutoOptimize, btnBatchRunAuto).
            ucScenarioMode.EnabledButton(ScenarioExplorerAction.Optimize, btnOptimize.Enabled);
            ucScenarioMode.EnabledButton(ScenarioExplorerAction.Index, btnGenerateVirtualIndex.Enabled);
            ucScenarioMode.EnabledButton(ScenarioExplorerAction.AutoOptimize_AllRecords, btnAutoOptimize.Enabled);
            ucScenarioMode.EnabledButton(ScenarioExplorerAction.AutoOptimize_FirstRecord, btnAutoOptimize.Enabled);
            ucScenarioMode.EnabledButton(ScenarioExplorerAction.UserDefined, btnCreateUserDefined.Enabled);
            ucScenarioMode.EnabledButton(ScenarioExplorerAction.BatchRun_AllRecords, btnBatchRunAuto.Enabled);
            ucScenarioMode.EnabledButton(ScenarioExplorerAction.BatchRun_FirstRecord, btnBatchRunAuto.Enabled);
            ucScenarioMode.EnabledButton(ScenarioExplorerAction.DeployPlanGuide, btnDeploy.Enabled);
            
            // Resets the abort caption to the per-mode default unless the current action is
            // GetScenario while an auto optimize or batch run is in progress; in that case the
            // earlier caption is kept. The branches below may overwrite it.
            if(FCurrentAction != TAction.GetScenario || (!IsAutoOptimizeConcurrent && !IsBatchRunConcurrent))
            {
                switch (FCurrentSession.Mode)
                {
                    case LabMode.PlanControl:
                        {
                            btnAbortAuto.Caption = "Abort Generate Plan Guides";
                            break;
                        }
                    case LabMode.RewriteQuery:
                        {
                            btnAbortAuto.Caption = "Abort Rewrite";
                            break;
                        }
                }
            }

            // Default icon; each abort branch below that applies replaces it.
            btnAbortAuto.ImageIndex = IconIndex_AbortAutoOptimize_AllRecords;

            // Asks SQLLabCommon whether an AbortRewrite is already recorded for this session (key
            // 0). When it is, the optimize, index, rewrite and auto-optimize branches are skipped,
            // so abort is not offered twice; the batch-run branch does not check it.
            bool AlreadyAborting = SQLLabCommon.AlreadyAbortingAccordingToConcurrent(
                FConcurrentManipulation, FCurrentSession, 0, App_Concurrent.ConcurrentAction.AbortRewrite);
             
            // Hint template with a placeholder that the batch-run cases fill with "all records" or
            // "first record".
            string btnAbortAutoHitTest = FCurrentSession.Mode == LabMode.PlanControl ? rcString.PlanControlAbortBatchRun : rcString.SQLRewriteAbortBatchRun;

            // The branches are tried in priority order: batch run, optimize, index, rewrite, auto
            // optimize. Only the first match sets the abort button. For example, if a batch run
            // with workers and an optimize are both running, the batch-run caption wins. The
            // batch-run branch also needs a worker count above zero.
            if (IsBatchRunConcurrent && CurrWorkerThreadOptimeCount > 0)
            {
                switch (FCurrentAction)
                {
                    case TAction.BatchRun_AllRecords:
                        // FCurrentScope picks between the "All" and "Selected" icon and caption;
                        // any scope other than All is treated as Selected.
                        if (FCurrentScope == TSqlsvrCommon.TActionScope.All)
                        {
                            btnAbortAuto.ImageIndex = IconIndex_AbortBatchRun_AllRecords_All;
                            btnAbortAuto.Caption = "Abort Batch Run All (All Records)";
                        }
                        else
                        {
                            btnAbortAuto.ImageIndex = IconIndex_AbortBatchRun_AllRecords_Selected;
                            btnAbortAuto.Caption = "Abort Batch Run Selected (All Records)";
                        }
                         
                        btnAbortAutoHitTest = String.Format(btnAbortAutoHitTest, "all records");

                        break;
                    case TAction.BatchRunMultiple_AllRecords:
                        if (FCurrentScope == TSqlsvrCommon.TActionScope.All)
                        {
                            btnAbortAuto.ImageIndex = IconIndex_AbortBatchRun_AllRecords_MutiAll;
                            btnAbortAuto.Caption = "Abort Batch Run All Multiple (All Records)";
                        }
                        else
                        { 
                            btnAbortAuto.ImageIndex = IconIndex_AbortBatchRun_AllRecords_MutiSelected;
                            btnAbortAuto.Caption =  "Abort Batch Run Selected Multiple (All Records)";
                        }
                        btnAbortAutoHitTest = String.Format(btnAbortAutoHitTest, "all records");
                        break;
                    case TAction.BatchRun_FirstRecord:
                        if (FCurrentScope == TSqlsvrCommon.TActionScope.All)
                        {
                            btnAbortAuto.ImageIndex = IconIndex_AbortBatchRun_FirstRecord_All;
                            btnAbortAuto.Caption = "Abort Batch Run All (First Record)";
                        }
                        else
                        {
                            btnAbortAuto.ImageIndex = IconIndex_AbortBatchRun_FirstRecord_Selected;
                            btnAbortAuto.Caption = "Abort Batch Run Selected (First Record)";
                        }
                        btnAbortAutoHitTest = String.Format(btnAbortAutoHitTest, "first record");
                        break;
                    case TAction.BatchRunMultiple_FirstRecord:
                        if (FCurrentScope == TSqlsvrCommon.TActionScope.All)
                        {
                            btnAbortAuto.ImageIndex = IconIndex_AbortBatchRun_FirstRecord_MutiAll;
                            btnAbortAuto.Caption = "Abort Batch Run All Multiple (First Record)";
                        }
                        else
                        {
                            btnAbortAuto.ImageIndex = IconIndex_AbortBatchRun_FirstRecord_MutiSelected;
                            btnAbortAuto.Caption =  "Abort Batch Run Selected Multiple (First Record)";
                        }
                        btnAbortAutoHitTest = String.Format(btnAbortAutoHitTest, "first record");
                        break;
                }
                 
                btnAbortAuto.Hint = btnAbortAutoHitTest;
                
                // Enabled last, after the caption, icon and hint describe the running batch.
                btnAbortAuto.Enabled = true;   
            }   
            else if (IsOptimizeConcurrent && !AlreadyAborting)
            {
                // Optimize abort: the caption and hint depend on the mode, and other modes keep
                // the caption set earlier while still getting the optimize icon.
                btnAbortAuto.Enabled = true;
                switch(FCurrentSession.Mode)
                {
                    case LabMode.PlanControl:
                        {
                            btnAbortAuto.Caption = "Abort Generate Plan Guides";
                            btnAbortAuto.Hint = "Abort Generate Plan Guides";
                             break;
                        } 
                    case LabMode.RewriteQuery:
                        {
                            btnAbortAuto.Caption = "Abort Rewrite";
                            btnAbortAuto.Hint = "Abort Optimize and generate alternatives for the Original SQL.";
                        break;
                        }        
                }
               
                btnAbortAuto.ImageIndex = IconIndex_AbortOptimze;
            }
            else if (IsIndexConcurrent && !AlreadyAborting)
            {
                // Index abort uses fixed wording whatever the mode.
                btnAbortAuto.Enabled = true;
                btnAbortAuto.Caption = "Abort Index";
                btnAbortAuto.ImageIndex = IconIndex_AbortIndex;
                btnAbortAuto.Hint = "Abort generate indexes for the Original SQL using virtual indexes.";
            }
            else if (IsRewriteConcurrent && !AlreadyAborting)
            {
                {
                    // Rewrite abort is enabled even when neither the panel's optimize nor its
                    // index state is Started; in that case the caption, icon and hint stay as set
                    // earlier in this method.
                    btnAbortAuto.Enabled = true;
                    // The scenario panel's state decides which kind of abort the rewrite is
                    // presented as, with optimize checked first.
                    if (ucScenarioMode.OptimizeState == SEOptimizeState.Started)
                    {
                        btnAbortAuto.ImageIndex = IconIndex_AbortOptimze;
                        btnAbortAuto.Caption = "Abort Rewrite";
                        btnAbortAuto.Hint = "Abort Optimize and generate alternatives for the Original SQL.";
                    }
                    else if (ucScenarioMode.IndexState == SEIndexState.Started)
                    {
                        btnAbortAuto.ImageIndex = IconIndex_AbortIndex;
                        btnAbortAuto.Caption = "Abort Index";
                        btnAbortAuto.Hint = "Abort generate indexes for the Original SQL using virtual indexes.";
                    }
                }
            }
            else if ((FCurrentSession.GetScenarioById(0) != null) && IsAutoOptimizeConcurrent && !AlreadyAborting)
            {
                // This branch needs scenario 0 to exist in the session as well as a running auto
                // optimize. Actions other than the four auto cases leave the button enabled with
                // the earlier caption and icon.
                btnAbortAuto.Enabled = true;
                switch (FCurrentAction)
                {
                    case TAction.AutoOptimize_AllRecords:
                    case TAction.AutoPlanGuide_AllRecords:
                        {
                            btnAbortAuto.ImageIndex = IconIndex_AbortAutoOptimize_AllRecords;
                            switch (FCurrentSession.Mode)
                            {
                                case LabMode.PlanControl:
                                    {
                                        btnAbortAuto.Caption = "Abort Auto Optimize using Plan Guide (All Records)";
                                        btnAbortAuto.Hint = "Abort Auto Optimize the original SQL using Plan Guides (All Records).";
                                        break;
                                    }
                                case LabMode.RewriteQuery:
                                    {
                                        btnAbortAuto.Caption = "Abort Auto Optimize (All Records)";
                                        btnAbortAuto.Hint = "Abort Auto Optimize the Original SQL (All Records).";
                                        break;
                                    }

                            }
                            break;
                        }
                    case TAction.AutoOptimize_FirstRecord:
                    case TAction.AutoPlanGuide_FirstRecord:
                        {
                            btnAbortAuto.ImageIndex = IconIndex_AbortAutoOptimize_FirstRecords;
                            switch(FCurrentSession.Mode)
                            {
                                case LabMode.PlanControl:
                                    {
                                        btnAbortAuto.Caption = "Abort Auto Optimize using Plan Guide";
                                        btnAbortAuto.Hint = "Abort Auto Optimize the original SQL using Plan Guides (First Record).";
                                        break;
                                    }
                                case LabMode.RewriteQuery:
                                    {
                                        btnAbortAuto.Caption = "Abort Auto Optimize";
                                        btnAbortAuto.Hint = "Abort Auto Optimize the Original SQL (First Record).";
                                        break;
                                    }
                            }
                            break;
                        }
                }
            }
            else
            {
                // Nothing abortable is running, so the button is disabled with a generic hint; its
                // caption is the per-mode default from above.
                btnAbortAuto.Enabled = false;
                btnAbortAuto.Hint = "Abort currently running process";
            }
            // The scalability test needs the BMF processor installed, a selection and Hassql.
            bool BMFInstalled = TBMFProcessor.BMFInstalled();
            if (BMFInstalled)
            {
                if ((selectedScenarios > 0) && Hassql)
                {
                    bool HaveExistingIndexForTestScalability = false;
                    // Only selected scenarios are scanned, stopping at the first that is already a
                    // scalability test or a virtual-index run with at least one index object. Any
                    // such match disables the test.
                    foreach (Scenario ST in ScenarioExplorerGrid.YieldScenariosByScope(TSqlsvrCommon.TActionScope.Selected))
                    {
                        if ((ST.GeneratedType == TScenarioType.TestScalability) ||
                            ((ST.GeneratedType == TScenarioType.VirtualIndexRun) && (FCurrentSession.GetListOfIndexObject(ST).Count > 0)))
                        {
                            HaveExistingIndexForTestScalability = true;
                            break;
                        }
                    }
                    btnTestforScalabilty.Enabled = !(HaveExistingIndexForTestScalability);
                }
                else
                {
                    btnTestforScalabilty.Enabled = false;
                }
            }
            else
            {
                btnTestforScalabilty.Enabled = false;
            }

            
            // The progress bar refresh needs a created window handle and a registered callback.
            // The concurrency query checks all objects for the session key and shows the bar only
            // when it answers Has, then passes the same visibility to the callback.
            if (base.IsHandleCreated && FGeneralProcWithPara != null)
            {
                ConcurrentSearchingRtn pState = Concurrent(
                    SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.CheckProgressBar, null, App_Concurrent.ConcurrentAction.ConcurrentSearchingByAllObjects);
                SQLLabMainMidUIRef.ProgressBarVisible = (pState == ConcurrentSearchingRtn.Has);
                FGeneralProcWithPara(SQLLabMainMidUIRef.ProgressBarVisible);
            }

        }

        /// <summary>
        /// Runs the same progress-bar refresh as the end of UpdateActions, so callers can update
        /// the status bar without recomputing every button.
        /// </summary>
        public void UpdateStatusBarVisible()
        {
             
            if (base.IsHandleCreated && (FGeneralProcWithPara != null))
            {
                ConcurrentSearchingRtn pState = Concurrent(
                    SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.CheckProgressBar, null, App_Concurrent.ConcurrentAction.ConcurrentSearchingByAllObjects);
                SQLLabMainMidUIRef.ProgressBarVisible = (pState == ConcurrentSearchingRtn.Has);
                FGeneralProcWithPara(SQLLabMainMidUIRef.ProgressBarVisible);
            }

           
        }
 

        /// <summary>
        /// Sizes a bar editor to its current value. EditValue must not be null, since ToString is
        /// called on it directly.
        /// </summary>
        private void AdjustWidth(BarEditItem edt, RepositoryItemPopupContainerEdit HyperLinkEdit)
        {

            // Reading Handle creates the control's window handle if it does not exist yet, so
            // measuring works before the control is shown.
            Graphics graph = Graphics.FromHwnd(this.Handle);
            System.Drawing.SizeF siz = graph.MeasureString(edt.EditValue.ToString(), HyperLinkEdit.Appearance.Font);
            // The float width is truncated, then 5 pixels are added; for example, a measured 83.6
            // becomes 83 + 5 = 88.
            edt.Width = (int)siz.Width + 5;
        }
    }
}
