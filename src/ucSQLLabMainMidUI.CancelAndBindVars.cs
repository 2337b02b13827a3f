/*
 * Handles the dialogs that sit between a lab action and its execution: bind-variable entry, index
 * and filegroup options, the SQL wizard, and the run-result and BMF option windows, plus the
 * rollback when the user backs out of one. ModifyBindVarAndExecute, ModifyFileGroupAndGetBindVar
 * and ScanSQLAndGetBindVar each show a modal form. When ShowMessage.OwnerForm has a handle, the
 * form is shown through that owner's Invoke. Each then either forwards the action to
 * Action_OnLabMidUI or calls HandleCancelAction. The BVfrm and IGfrm fields are set by
 * ShowBindVarForm and ShowIndexGenerationForm and read by the callers after the dialog closes, so
 * a form must be shown before its field is read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Design;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

using ZenmeMex.Common;
using ZenmeMex.Preferences;
using ZenmeMex.MessageBox;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.SQLWorkload;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabMainMidUI : AsyncOnSizeChangedBaseUserControlMidLvl, ucSQLLabBaseUI.ISQLLabStatusBarShowable
    {
        /// <summary>
        /// Returns true when aAction is one of the listed actions and false otherwise; on false
        /// nothing is invoked and the script explorer is not refreshed. Each case covers a
        /// GetBindVarList and a ModifyBindVar variant of the same action. It tells the details pane
        /// the matching _Abort controller action, then calls Concurrent with the processing kinds
        /// the cancelled action would have used.
        /// </summary>
        private bool HandleCancelAction(TAction aAction, TuningSession aTunSession)
        {
            // Stays true unless the default case is hit; it alone decides whether
            // UpdateUIComponentsIfRelevant runs after the switch.
            bool RtnValue = true;
            // This function changes the Scenario STATUS to Idle when the UI action cancelled on ModifyBindVarAndExecute and ModifyFileGroupAndGetBindVar
            List<List<string>> sIDList = SQLLabCommon.ToKey(aTunSession, aTunSession.ScenarioList);
            List<string> tIDList = SQLLabCommon.ToKey(aTunSession);

            switch (aAction)
            {
                case TAction.GetBindVarListAndThenExecuteFirstRecord:
                case TAction.ModifyBindVarAndExecuteFirstRecord:
                    // Invoke runs UpdateScenarioExplorerState on the thread that owns this control
                    // and waits for it to finish, so the Concurrent calls below follow the
                    // explorer update.
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenExecuteFirstRecord_Abort);
                    Concurrent(sIDList, (object)(TLabProcessing.Execute), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    break;
                case TAction.GetBindVarListAndThenExecuteAllRecords:
                case TAction.ModifyBindVarAndExecuteAllRecords:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenExecuteAllRecords_Abort);
                    Concurrent(sIDList, (object)(TLabProcessing.Execute), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    break;
                case TAction.ModifyBindVarAndTestForScalability:
                case TAction.GetBindVarListAndTestForScalability:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndTestForScalability_Abort);
                    // The scalability cases pass RunResult rather than Execute as the processing
                    // kind, with the scenario keys.
                    Concurrent(sIDList, (object)(TLabProcessing.RunResult), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    break;
                case TAction.ModifyBindVarAndGetRunSQLTextThenTestForScalability:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndTestForScalability_Abort);
                    // Unlike the other scalability cases, this one uses only the session keys with
                    // Detecting, but reports the same scalability abort action.
                    Concurrent(tIDList, (object)(TLabProcessing.Detecting), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    break;
                case TAction.GetBindVarListAndThenBatchRunAutoFirstRecord:
                case TAction.ModifyBindVarAndThenBatchRunAutoFirstRecord:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord_Abort);
                    Concurrent(sIDList, (object)(TLabProcessing.BatchRunOrdering), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    // Batch runs involve both levels: the scenario keys with BatchRunOrdering
                    // first, then the session key with SessionBatchRunOrdering.
                    Concurrent(tIDList, (object)(TLabProcessing.SessionBatchRunOrdering), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    break;
                case TAction.GetBindVarListAndThenBatchRunAutoAllRecords:
                case TAction.ModifyBindVarAndThenBatchRunAutoAllRecords:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoAllRecords_Abort);
                    Concurrent(sIDList, (object)(TLabProcessing.BatchRunOrdering), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    Concurrent(tIDList, (object)(TLabProcessing.SessionBatchRunOrdering), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    break;
                case TAction.GetBindVarListAndThenAutoOptimizeFirstRecord:
                case TAction.ModifyBindVarAndAutoOptimizeFirstRecord:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord_Abort);
                    Concurrent(sIDList, (object)(TLabProcessing.AutoOptimize), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    // DeleteScenario is the only processing kind passed with
                    // NoBlockNoUpdateConcurCheck; every other call in this switch uses
                    // NoBlockWriteBlockUpdateConcur.
                    Concurrent(tIDList, (object)(TLabProcessing.DeleteScenario), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockNoUpdateConcurCheck);
                    Concurrent(tIDList, (object)(TLabProcessing.SessionAutoOptimize), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    break;
                case TAction.GetBindVarListAndThenAutoOptimizeAllRecords:
                case TAction.ModifyBindVarAndAutoOptimizeAllRecords:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeAllRecords_Abort);
                    Concurrent(sIDList, (object)(TLabProcessing.AutoOptimize), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    Concurrent(tIDList, (object)(TLabProcessing.DeleteScenario), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockNoUpdateConcurCheck);
                    Concurrent(tIDList, (object)(TLabProcessing.SessionAutoOptimize), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    break;
                case TAction.ModifyBindVarAndThenGenerateVirtualIndex:
                case TAction.GetBindVarListThenGenerateVirtualIndex:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenGenerateVirtualIndex_Abort);
                    Concurrent(sIDList, (object)(TLabProcessing.IndexGenerate), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    Concurrent(tIDList, (object)(TLabProcessing.DeleteScenario), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockNoUpdateConcurCheck);
                    break;
                case TAction.ModifyBindVarAndThenRewrite:
                case TAction.GetBindVarListAndThenRewrite:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenRewrite_Abort);
                    Concurrent(sIDList, (object)(TLabProcessing.Optimize), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    Concurrent(tIDList, (object)(TLabProcessing.DeleteScenario), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockNoUpdateConcurCheck);
                    break;
                case TAction.ModifyBindVarAndThenOptimizeAndIndexOptimizeStage:
                case TAction.GetBindVarListThenOptimizeAndIndexIndexStage:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Abort);
                    Concurrent(sIDList, (object)(TLabProcessing.OptimizeAndIndex), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    Concurrent(tIDList, (object)(TLabProcessing.DeleteScenario), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockNoUpdateConcurCheck);
                    break;
                case TAction.GetBindVarListAndThenGenPlanGuide:
                case TAction.ModifyBindVarAndThenGenPlanGuide:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Abort);
                    Concurrent(sIDList, (object)(TLabProcessing.GenPlanGuide), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    Concurrent(tIDList, (object)(TLabProcessing.DeleteScenario), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockNoUpdateConcurCheck);
                    break;
                case TAction.GetBindVarListAndThenAutoPlanGuideAllRecords:
                case TAction.ModifyBindVarAndThenAutoPlanGuideAllRecords:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Abort);
                    Concurrent(sIDList, (object)(TLabProcessing.AutoPlanGuide), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    // For plan guides the session-level SessionAutoPlanGuide call comes before
                    // DeleteScenario, whereas the auto-optimize cases call DeleteScenario before
                    // SessionAutoOptimize.
                    Concurrent(tIDList, (object)(TLabProcessing.SessionAutoPlanGuide), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    Concurrent(tIDList, (object)(TLabProcessing.DeleteScenario), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockNoUpdateConcurCheck);
                    break;
                case TAction.GetBindVarListAndThenAutoPlanGuideFirstRecord:
                case TAction.ModifyBindVarAndThenAutoPlanGuideFirstRecord:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Abort);
                    Concurrent(sIDList, (object)(TLabProcessing.AutoPlanGuide), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    Concurrent(tIDList, (object)(TLabProcessing.SessionAutoPlanGuide), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    Concurrent(tIDList, (object)(TLabProcessing.DeleteScenario), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockNoUpdateConcurCheck);
                    break;
                case TAction.GetBindVarListAndThenCreateUserDefineAlt:
                case TAction.ModifyBindVarAndThenCreateUserAlt:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenCreateUserAlt_Abort);
                    // Creating a user-defined alternative touches only the session key; no
                    // scenario-level processing kind is passed.
                    Concurrent(tIDList, (object)(TLabProcessing.CreateUserDefined), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    break;
                // The plain GetPlan action, which has no bind-variable step, shares this cancel
                // handling with its bind-variable variants.
                case TAction.GetPlan:
                case TAction.GetBindVarListAndThenGetPlan:
                case TAction.ModifyBindVarAndGetPlan:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenGetPlan_Abort);
                    Concurrent(sIDList, (object)(TLabProcessing.GetPlan), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    Concurrent(tIDList, (object)(TLabProcessing.Detecting), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    break;
                case TAction.GetVirtualPlan:
                case TAction.GetBindVarListAndThenGetVirtualPlan:
                case TAction.ModifyBindVarAndGetVirtualPlan:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenGetVirtualPlan_Abort);
                    // Virtual plans reuse the GetPlan processing kind and the session-level
                    // Detecting kind; only the abort action sent to the details pane differs from
                    // the GetPlan case.
                    Concurrent(sIDList, (object)(TLabProcessing.GetPlan), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    Concurrent(tIDList, (object)(TLabProcessing.Detecting), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    break;
                case TAction.RefreshAllPlan:
                case TAction.GetBindVarListAndThenRefreshAllPlan:
                case TAction.ModifyBindVarAndRefreshPlan:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenRefreshAllPlan_Abort);
                    Concurrent(sIDList, (object)(TLabProcessing.RefreshAllPlan), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    break;
                case TAction.FillMissingPlan:
                case TAction.GetBindVarListAndThenFillMissingPlan:
                case TAction.ModifyBindVarAndFillMissingPlan:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenFillMissingPlan_Abort);
                    Concurrent(sIDList, (object)(TLabProcessing.FillMissingPlan), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    break;
                case TAction.GetBindVarListAndThenRunResult:
                case TAction.ModifyBindVarAndRunResult:
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenRunResult_Abort);
                    Concurrent(sIDList, (object)(TLabProcessing.RunResult), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    break;
                case TAction.ModifyBindVarAndGetRunSQLTextThenRunResult:
                    // Reports the same abort as RunResult but adds a session-level Detecting call,
                    // as the GetRunSQLText scalability case does.
                    Invoke(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aTunSession, TLabControllerActions.LabGetBindVarListAndThenRunResult_Abort);
                    Concurrent(sIDList, (object)(TLabProcessing.RunResult), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    Concurrent(tIDList, (object)(TLabProcessing.Detecting), null, ZenmeMex.Common.Business.Concurrent.ConcurrentAction.NoBlockWriteBlockUpdateConcur);
                    break;
                default:
                    // Unknown actions leave the explorer state and the concurrency calls
                    // untouched.
                    RtnValue = false;
                    break;
            }

            // This will update the script explorer
            if (RtnValue) { Invoke(new delegate_GeneralProcSendTune(ucSQLDetails.UpdateUIComponentsIfRelevant), aTunSession); }

            return RtnValue;
        }

        /// <summary>
        /// Returns RtnSession, a clone of aTunSession whose bind variables are overlaid with values
        /// kept on the stored session that TuningLabList.GetSession finds for it. Which source is
        /// used depends on the action and the scenario count. The two specific actions and any
        /// multi-scenario session use LastModifyVarialbeList, matched by Id. A single-scenario
        /// session uses ScannerSendBindVariables, matched by name. Any other case returns the clone
        /// unchanged. Its result is what ModifyBindVarAndExecute passes to ShowBindVarForm on the
        /// owner-form path.
        /// </summary>
        private TuningSession UpdateBindVarsWithLastModifyBindVars(TAction aAction, TuningSession aTunSession)
        {
            // This function updates the BindVariables in aTunSession with the last modified BindVariables.
            TuningSession OrigSession = TuningLabList.GetSession(aTunSession);
            // The overlays below are written into this clone, and the clone is what the method
            // returns.
            TuningSession RtnSession = aTunSession.Clone();

            // This branch is chosen for these two actions whatever the scenario count; the
            // multi-scenario branch below runs the same Id-based copy for every other action.
            if (aAction == TAction.ModifyBindVarAndThenBatchRunAutoFirstRecord || aAction == TAction.ModifyBindVarAndAutoOptimizeAllRecords)
            {
                // This is the only scenario where we need to build the BVs List to be sent for All Scenarios in the Tuning Sessions
                // Backend (SQLWorkLoad.db) differentiates between LAB modes only for this action(Batch Run & Auto Optimize).
                for (int i = 0; i < RtnSession.BindVariables.Count; i++)
                {
                    // A bind variable is updated from the first LastModifyVarialbeList entry with
                    // the same Id, and the break stops the search there. A bind variable with no
                    // matching Id keeps its cloned value.
                    for (int j = 0; j < OrigSession.LastModifyVarialbeList.Count; j++)
                    {
                        if (RtnSession.BindVariables[i].BindVariable.Id == OrigSession.LastModifyVarialbeList[j].Id)
                        {
                            // IsNull and Value are always copied from the matching entry, while
                            // DataType is copied only in T-SQL lab mode, so other modes keep the
                            // clone's data type.
                            RtnSession.BindVariables[i].BindVariable.IsNull = OrigSession.LastModifyVarialbeList[j].IsNull;
                            if (OrigSession.Mode == LabMode.TSQLLab) // use the value and data type that user entered if LAB is in T-SQL mode
                            {
                                RtnSession.BindVariables[i].BindVariable.DataType = OrigSession.LastModifyVarialbeList[j].DataType;
                            }
                            RtnSession.BindVariables[i].BindVariable.Value = OrigSession.LastModifyVarialbeList[j].Value;
                            break;
                        }
                    }
                }
            }
            else if (RtnSession.ScenarioList.Count > 1)
            {
                // This is when we need to send the ALL the Last Modified Bind Vars for multiple scenarios but Backend needs only one scenarios execution, so updating bind vars such that backend understands that only one
                // scenario is there (else PC)
                for (int i = 0; i < RtnSession.BindVariables.Count; i++)
                {
                    // Reached only when the action is neither of the two above and the clone holds
                    // two or more scenarios; the copying is the same Id-matched overlay as the
                    // first branch.
                    for (int j = 0; j < OrigSession.LastModifyVarialbeList.Count; j++)
                    {
                        if (RtnSession.BindVariables[i].BindVariable.Id == OrigSession.LastModifyVarialbeList[j].Id)
                        {
                            RtnSession.BindVariables[i].BindVariable.IsNull = OrigSession.LastModifyVarialbeList[j].IsNull;
                            if (OrigSession.Mode == LabMode.TSQLLab) // use the value and data type that user entered if LAB is in T-SQL mode
                            {
                                RtnSession.BindVariables[i].BindVariable.DataType = OrigSession.LastModifyVarialbeList[j].DataType;
                            }
                            RtnSession.BindVariables[i].BindVariable.Value = OrigSession.LastModifyVarialbeList[j].Value;
                            break;
                        }
                    }
                }
            }
            else if (RtnSession.ScenarioList.Count == 1 && OrigSession.ScannerSendBindVariables != null && OrigSession.ScannerSendBindVariables.Count > 0)
            {
                // This is the case where None of the concurrency criteria is met and only one scenario needs to be executed in PC
                for (int i = 0; i < RtnSession.BindVariables.Count; i++)
                {
                    // Reached only with exactly one scenario and a non-empty scanner list. Names
                    // are compared after ToUpper, so a bind variable named @id matches a scanner
                    // entry @ID. Only Value is copied here; IsNull and DataType keep the clone's
                    // values.
                    for (int j = 0; j < OrigSession.ScannerSendBindVariables.Count; j++)
                    {
                        // EstimatedExecutionPlan usually do not have IDs in their bind variables, instead it uses names as the key.
                        if (RtnSession.BindVariables[i].BindVariable.Name.ToUpper() == OrigSession.ScannerSendBindVariables[j].Name.ToUpper())
                        {
                            RtnSession.BindVariables[i].BindVariable.Value = OrigSession.ScannerSendBindVariables[j].Value;
                            break;
                        }
                    }
                }
                // The scanner list is cleared on the stored session, not on the clone, so later
                // calls for this session do not apply these scanner values again.
                OrigSession.ScannerSendBindVariables.Clear();
            }

            return RtnSession;
        }

        /// <summary>
        /// If the session holds bind variables, shows the bind-variable form. On OK, the values the
        /// user entered are written into aTunSession, recorded as the last modified list and sent
        /// to the controller as ModifyBindVarList, and the controller's result is pushed to the
        /// details pane. If the dialog is not OK or the controller returns null, HandleCancelAction
        /// runs and the requested action is not sent. Sessions without bind variables go straight
        /// to the action.
        /// </summary>
        private void ModifyBindVarAndExecute(TAction aAction, TuningSession aTunSession)
        {
            // This clone is used only as a go/no-go flag, set to null on cancel; the action itself
            // is always sent with aTunSession.
            TuningSession TunSession = aTunSession.Clone();

            // No need to show BindVar Form if there is no bind var!!
            if (IsContainsBindVar(aTunSession))
            {
                // Starts as Cancel so any path that does not end in an OK dialog counts as a
                // cancel.
                DialogResult BindVarResult = DialogResult.Cancel;
                // With a live owner form, the dialog is shown on the owner's thread using the
                // session overlaid by UpdateBindVarsWithLastModifyBindVars. The fallback shows
                // aTunSession as it is, without that overlay.
                if (ShowMessage.OwnerForm != null && ShowMessage.OwnerForm.IsHandleCreated)
                {
                    BindVarResult = (DialogResult)ShowMessage.OwnerForm.Invoke(new BV_Form(this.ShowBindVarForm), new object[] { UpdateBindVarsWithLastModifyBindVars(aAction, aTunSession), string.Empty });
                }
                else
                {
                    // ShowBindVarForm returns No for a null session, an empty scenario list or
                    // null BindVariables, which the check below treats like a cancel.
                    BindVarResult = ShowBindVarForm(aTunSession, string.Empty);
                }

                object RtnObj = null;
                if (BindVarResult == DialogResult.OK)
                {
                    // BVfrm is the form that ShowBindVarForm assigned, so its BindVars are read
                    // here after the dialog has closed.
                    aTunSession.AddOrUpdateBindVariable(BVfrm.BindVars, BindVarOwnerIDType.Scenario); // add the optional variables as well, this will update the original bind variable also.
                    // Modified bind variables has to be added to LastModifyVarList
                    aTunSession.UpdateLastModifyBindVariable(BVfrm.BindVars);
                    // The controller receives a clone of aTunSession after both bind-variable
                    // updates, and its result decides success; null sends control to the cancel
                    // branch below.
                    RtnObj = (TuningSession)Action_OnLabMidUI(TAction.ModifyBindVarList, TScenarioScope.None, aTunSession.Clone());
                    if (RtnObj != null)
                    {
                        // As the SQL wizard does with its variables: the details pane and its
                        // session take the values the engine now holds.
                        ucSQLDetails.Invoke(new delegate_GeneralProcWithObjPara(ucSQLDetails.Return_BindVarUpdated), RtnObj);
                        // Both details-pane calls run through ucSQLDetails.Invoke, on the thread
                        // that owns that control, in this order with the same returned object.
                        ucSQLDetails.Invoke(new delegate_GeneralProcWithObjPara(ucSQLDetails.Return_ModifyBindVar), RtnObj);
                    }
                    if (BVfrm != null)
                    {
                        // The form is disposed through Invoke on this control's thread, and the
                        // field is cleared so no later code reads a disposed form; this only
                        // happens on the OK path.
                        Invoke(new delegate_GeneralProc(BVfrm.Dispose));
                        BVfrm = null;
                    }
                }

                // Either a non-OK dialog or a null controller result cancels; HandleCancelAction's
                // return value is not used.
                if (RtnObj == null || BindVarResult != DialogResult.OK)
                {
                    TunSession = null;
                    HandleCancelAction(aAction, aTunSession);
                }
            }
            // Now its time to send the modified BVs and perform the User Action
            if (TunSession != null)
            {
                // Only ModifyBindVarAndThenCreateUserAlt is swapped for another action before it
                // is sent; every other action goes to Action_OnLabMidUI unchanged.
                switch (aAction)
                {
                    case TAction.ModifyBindVarAndThenCreateUserAlt:
                       // This is used only for the plan cache Execution plan! Ignore this for Lab
                        Action_OnLabMidUI(TAction.ModifyBindVarAndGetPlanAndThenCreateUserAlt, TScenarioScope.None, aTunSession);
                        break;
                    default:
                        Action_OnLabMidUI(aAction, TScenarioScope.None, aTunSession);
                        break;
                }

            }
        }

        /// <summary>
        /// On servers other than SQL Azure, and only when IsContainsIndex holds for the session and
        /// action, shows the index execution options form. On OK, the form's index info is merged
        /// into the session, LabModifyFileGroup runs in the controller, and the returned session
        /// refreshes the lab list and the available indexes. A cancel, a null controller result or
        /// a ConnException runs the cancel path. That path returns without sending the action;
        /// otherwise the action is forwarded.
        /// </summary>
        private void ModifyFileGroupAndGetBindVar(TAction aAction, TuningSession aTunSession)
        {
            // TunSession refers to the same object as aTunSession, so UpdateTunSession below
            // changes the caller's session directly.
            TuningSession TunSession = aTunSession;
            bool cancelOperation = false;
            Object newTunSession = null;

            // aTunSession is the temporary TunSession, i.e., TuningLabList.FTempSession. This function is to set aTunSession from FTempSession
            try
            {
                // For SQL Azure, or when no index applies, no form is shown, cancelOperation stays
                // false and the action is forwarded directly.
                if (((TDBAccessHelper)TunSession.DBAccessHelper).SQLSvrVersion != DBVersions.SQLAzure && IsContainsIndex(aTunSession, aAction))
                {
                    // Showing the Index Generation Form!!
                    DialogResult IndexExeOptionResult = DialogResult.None;
                    if (ShowMessage.OwnerForm != null && ShowMessage.OwnerForm.IsHandleCreated)
                    {
                        IndexExeOptionResult = (DialogResult)ShowMessage.OwnerForm.Invoke(new BV_IG_Form(this.ShowIndexGenerationForm), new object[] { aTunSession, aAction });
                    }
                    else
                    {
                        // In the fallback the form is assigned to IGfrm so that the code after
                        // this block reads the index info from the same field in both paths.
                        using (frmIndexExeOption frmIndexExeOption1 = new frmIndexExeOption(aTunSession, aAction, this))
                        {
                            IGfrm = frmIndexExeOption1;
                            IndexExeOptionResult = IGfrm.ShowDialog();
                        }
                    }

                    newTunSession = null;
                    if (IndexExeOptionResult == DialogResult.OK)
                    {
                        // GetLabIndexInfo is read from IGfrm after the dialog has closed, then
                        // merged into TunSession before LabModifyFileGroup runs.
                        TuningSession TuningSession = IGfrm.GetLabIndexInfo();
                        TunSession.UpdateTunSession(TuningSession);
                        newTunSession = BaseUserControlObj.ExecuteInController(TSQLLabUIActions.LabModifyFileGroup, TunSession);
                        // The lab list is updated with the controller's session before
                        // ManageAvailableIndex sees it; both calls run on this control's thread.
                        Invoke(new delegate_GeneralProcSendTune_RtnObj(TuningLabList.UpdateOrAddSession), newTunSession);
                        Invoke(new delegate_GeneralProcSendTune(this.ManageAvailableIndex), newTunSession);
                        IGfrm = null;
                    }

                    // A null controller result is treated the same as a dialog that was not OK.
                    if (newTunSession == null || IndexExeOptionResult != DialogResult.OK)
                    {
                        cancelOperation = true;
                    }
                }
            }
            catch (ConnException)
            {
                // A ConnException is turned into a cancel; any other exception propagates to the
                // caller.
                cancelOperation = true;
            }

            if (cancelOperation)
            {
                /* 
                 * if the user cancels this, he needs to be aware, that scenario stays still in WaitingForGetPlan.
                 * */

                HandleCancelAction(aAction, aTunSession);

                // Scenarios left in WaitingForGetPlan are set back to None. A copy is made with
                // CloneWithoutJobs, and a clone of each waiting scenario is added to it.
                TuningSession TunSessionWithWaitingForGetPlanStatus = (TuningSession)(TunSession.CloneWithoutJobs());
                foreach (Scenario Scenario in TunSession.ScenarioList)
                {
                    if (Scenario.Status == TLabScenarioStatus.WaitingForGetPlan)
                    {
                        TunSessionWithWaitingForGetPlanStatus.AddScenario(Scenario.Clone());
                    }
                }

                // The status change is sent only when at least one waiting scenario was found; the
                // explorer refresh below runs either way.
                if (TunSessionWithWaitingForGetPlanStatus.ScenarioList.Count > 0)
                {
                    TunSessionWithWaitingForGetPlanStatus.SetStatus(TLabScenarioStatus.None);
                    TuningSession NewTunSession = (TuningSession)(BaseUserControlObj.ExecuteInController(TSQLLabUIActions.LabChangeScenarioStatus, TunSessionWithWaitingForGetPlanStatus));
                    // The controller's returned session, not the local copy, is what updates the
                    // statuses held in TuningLabList.
                    Invoke(new delegate_GeneralProcSendTune(TuningLabList.SetStatus), NewTunSession);
                }
                Invoke(new delegate_GeneralProcSendTune(ucSQLDetails.UpdateUIComponentsIfRelevant), aTunSession);

                // Returning here keeps the cancelled action from reaching Action_OnLabMidUI.
                return;
            }

            if (TunSession != null)
            {
                // Forwards the action with the session, which may now carry the index info merged
                // above.
                Action_OnLabMidUI(aAction, TScenarioScope.None, TunSession);
            }
        }

        /// <summary>
        /// Opens the SQL wizard at the page the first scenario's status points to. ScenarioList
        /// must hold at least one scenario, since index 0 is read. On OK, the lab list is updated
        /// from the wizard's session and the action is forwarded; otherwise HandleCancelAction
        /// runs.
        /// </summary>
        private void ScanSQLAndGetBindVar(TAction aAction, TuningSession aTunSession)
        {
            DialogResult SQLWizResult = DialogResult.Cancel;

            // Stays None unless the status is DetectingBindVarsNoTSQL, which opens the SQL page,
            // or DetectingBindVarsTempTableUndefined, which opens the temp table page.
            TMSQLPage pgToVisit = TMSQLPage.None;
            if (aTunSession.ScenarioList[0].Status == TLabScenarioStatus.DetectingBindVarsNoTSQL)
            {
                pgToVisit = TMSQLPage.SQL;
            }
            else if (aTunSession.ScenarioList[0].Status == TLabScenarioStatus.DetectingBindVarsTempTableUndefined)
            {
                pgToVisit = TMSQLPage.TempTable;
            }
            TuningSession TunSession = (TuningSession)(aTunSession.Clone());
            // The clone is passed by ref, so TunSession afterwards holds whatever session the
            // wizard leaves in it.
            SQLWizResult = ucSQLDetails.ShowSQLActionWizrd(ref TunSession, pgToVisit);

            if (SQLWizResult == DialogResult.OK)
            {
                // The wizard's session goes to UpdateTuningLabList, but the action below is sent
                // with aTunSession.
                UpdateTuningLabList(TunSession, false);
                switch (aAction)
                {
                    case TAction.ModifyBindVarAndThenCreateUserAlt:
                        // The same CreateUserAlt substitution as in ModifyBindVarAndExecute is
                        // applied here.
                        Action_OnLabMidUI(TAction.ModifyBindVarAndGetPlanAndThenCreateUserAlt, TScenarioScope.None, aTunSession);
                        break;
                    default:
                        Action_OnLabMidUI(aAction, TScenarioScope.None, aTunSession);
                        break;
                }
            }
            else
            {
                HandleCancelAction(aAction, aTunSession);
            }
        }

        /// <summary>
        /// Builds the bind-variable form from the variables owned by this session's scenarios and
        /// their jobs, and shows it modally. It stores the form in BVfrm before ShowDialog so
        /// callers can read BindVars afterwards. When reached through the owner form's Invoke, it
        /// runs on that form's thread.
        /// </summary>
        private DialogResult ShowBindVarForm(TuningSession aTunSession, string aSQLText)
        {
            if (aTunSession == null || aTunSession.ScenarioList.Count <= 0 || aTunSession.BindVariables == null) return DialogResult.No;

            // The database helper comes from FCurrentSession, not from aTunSession.
            BVfrm = new frmBindVariablesForJob(aTunSession.BindVariables.GetBindVariablesByIDList(aTunSession.GetScenarioIDs(), BindVarOwnerIDType.ScenariosAndJobs), 
                ConvertSQLRelatedObjToTDBObject(aTunSession), 
                (TDBAccessHelper)FCurrentSession.DBAccessHelper, aSQLText);

            BVfrm.InitHelp(aTunSession.Mode);
            if (ShowMessage.OwnerForm != null) { BVfrm.Owner = ShowMessage.OwnerForm; }
            // Change in data type of bind variables (scenarios) should be restricted to one scenario
            BVfrm.AllowChangeDataType = aTunSession.Mode != LabMode.PlanCache || TuningLabList.GetSession(aTunSession).ScenarioList.Count == 1;
            BVfrm.SQLTextLable = TITLE_ORIGINALSQL;
            BVfrm.GetDisplaySQLTextFromSource -= GetScenariosSQLText;
            // Removing the handler before adding it keeps GetScenariosSQLText attached at most
            // once to this form's event.
            BVfrm.GetDisplaySQLTextFromSource += GetScenariosSQLText;

            return BVfrm.ShowDialog();

        }

        /// <summary>
        /// Stores the form in IGfrm, where ModifyFileGroupAndGetBindVar reads GetLabIndexInfo once
        /// the dialog has closed; the form is not disposed here.
        /// </summary>
        private DialogResult ShowIndexGenerationForm(TuningSession aTunSession, TAction aAction)
        {
            IGfrm = new frmIndexExeOption(aTunSession, aAction, this);
            if (ShowMessage.OwnerForm != null) { IGfrm.Owner = ShowMessage.OwnerForm; }

            return IGfrm.ShowDialog();

        }

        /// <summary>
        /// Shows the run-result form modally in Lab mode for the given SQL texts and bind
        /// variables, and disposes it on close. BindVarRepromptSession is handed to the form, and
        /// its OnPromptBindVar event is routed to frm_BindVarCallback for values requested while it
        /// is open.
        /// </summary>
        private void ShowRunResultForm(string frmCaption, List<string> sqls, TuningSession aTunSession, List<BindVariables> BindVars, TuningSession BindVarRepromptSession)
        {
            using (frmRetrieveResult frm = new frmRetrieveResult(frmCaption,
                sqls, (TDBAccessHelper)aTunSession.DBAccessHelper, BindVars, BindVarRepromptSession))
            {
                frm.InitHelp(aTunSession.Mode);
                if (ShowMessage.OwnerForm != null) { frm.Owner = ShowMessage.OwnerForm; }
                frm.CurrentUIMode = frmRetrieveResult.TUIMode.Lab;
                // The handler is attached to this new form only, and it goes away with the form
                // when the using block disposes it.
                frm.OnPromptBindVar += new frmRetrieveResult.DialogResult_aListString_aListBindVar_aObject(frm_BindVarCallback);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the BMF options dialog modally, owned by ShowMessage.OwnerForm when one is set,
        /// and returns the dialog result to the caller.
        /// </summary>
        private DialogResult ShowBMFOptionsWindow()
        {
            frmBMFOptions frm = new frmBMFOptions();
            if (ShowMessage.OwnerForm != null) { frm.Owner = ShowMessage.OwnerForm; }

            return frm.ShowDialog();

        }
    }
}
