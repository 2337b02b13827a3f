/*
 * Routes every command sent to the lab main mid UI. Requests from the tabs and the session tab
 * arrive on the UI thread and mostly become Action_OnLabMidUI calls, whose answers go back to the
 * sender. Controller results are split by their enum name into a request family and a stage. Each
 * stage updates the lab list, the SQL details, compare, resolution and deploy views and the
 * concurrency registry, and some Complete results start the next step of a chained request. Work
 * that touches controls goes through RunInUI, which blocks on Invoke, or through BeginInvoke,
 * which posts without waiting, so a dispatcher thread never waits on the UI thread where that
 * could stall.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZenmeMex.Common;
using ZenmeMex.Common.Business.Concurrent;
using ZenmeMex.MessageBox;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// The receiving side of the lab main mid UI (TSQLLabMidUIs.SQLLabMain): the actions its tabs
    /// and the session tab send, and the results the controller sends back.
    /// </summary>
    public partial class ucSQLLabMainMidUI : AsyncOnSizeChangedBaseUserControlMidLvl, ucSQLLabBaseUI.ISQLLabStatusBarShowable
    {
        #region ExecuteInUI

        /// <summary>
        /// Everything addressed to SQLLabMain arrives here. A TSQLLabMidUIActions comes from a tab
        /// or the session tab, on the UI thread, and its answer is returned; a
        /// TLabControllerActions is a controller result, which mostly arrives on a dispatcher
        /// thread: it is handled on that thread and each view is reached the way the surrounding
        /// code does (the Return_* methods marshal themselves, other UI work goes through Invoke).
        /// </summary>
        public override object ExecuteInUI(object aCommand, object aData)
        {
            // A command wrapped with a caller ID is reduced to its ActionCommand, so the same
            // switch handles wrapped and bare commands. The caller ID itself is not used past this
            // point.
            object lAction = aCommand is TCommandWithCallerID ? ((TCommandWithCallerID)aCommand).ActionCommand : aCommand;

            // Tab and session-tab actions are handled even before the tabs exist. Each case that
            // needs ucSQLDetails or a current session checks for it itself.
            if (lAction is TSQLLabMidUIActions)
            {
                // Whatever the action's case returns goes straight back to the sender. That is
                // often the answer of Action_OnLabMidUI, a session, or a boxed bool.
                return ExecuteMidUIAction((TSQLLabMidUIActions)lAction, aData);
            }
            // Results that arrive before Load has built the tabs have nothing to show them.
            if (lAction is TLabControllerActions && ucSQLDetails != null && !IsDisposed)
            {
                // Controller results are handled only for their side effects. Their sender always
                // gets null back.
                ExecuteControllerResult((TLabControllerActions)lAction, aData);
            }
            // Null is also the answer for any command that is neither kind of action.
            return null;
        }

        #endregion

        #region Mid UI actions

        /// <summary>
        /// The actions of the tabs (SQL details, compare, report, deploy) and the session tab.
        /// Most go to Action_OnLabMidUI with the matching TAction; its answer is returned.
        /// </summary>
        private object ExecuteMidUIAction(TSQLLabMidUIActions aAction, object aData)
        {
            // Null when aData is not a TuningSession. Every case that reads lSession checks it
            // first.
            TuningSession lSession = aData as TuningSession;
            switch (aAction)
            {
                #region Start-up, layouts and connection
                // Saves the current lab session before a session change, but only once a lab
                // session is current and the tabs have been built.
                case TSQLLabMidUIActions.Lab_BeforebeSessionChanged:
                    if (CurrentLabSession != null && ucSQLDetails != null)
                        SaveCurrentLabSession(false, false);
                    break;
                // Also runs when the tabs do not exist yet, since it only changes the z-order.
                case TSQLLabMidUIActions.BringMidUIToFront:
                    BringToFront();
                    break;
                case TSQLLabMidUIActions.BaseUILoaded:
                    // The tabs load their own layouts when they are built.
                    break;
                // Saving and loading layouts both need the tabs, so they are skipped until Load
                // has built ucSQLDetails.
                case TSQLLabMidUIActions.SaveLayouts:
                    if (ucSQLDetails != null)
                        SaveLayout(TLabSaveLoadLayoutScope.All);
                    break;
                case TSQLLabMidUIActions.LoadLayouts:
                    if (ucSQLDetails != null)
                        LoadLayout(TLabSaveLoadLayoutScope.All);
                    break;
                case TSQLLabMidUIActions.RestoreLayouts:
                    // The defaults are reset first and then loaded back, so the tabs show the
                    // default layout. The reset happens even before the tabs exist, and only the
                    // reload waits for them.
                    ResetDefaultLayout();
                    if (ucSQLDetails != null)
                        LoadLayout(TLabSaveLoadLayoutScope.All);
                    break;
                case TSQLLabMidUIActions.Lab_ConnectionConnected:
                    // A connection made elsewhere may be the one the current session waits for.
                    // It may come from the thread that made the connection: the check changes the
                    // controls, so it is posted to the UI thread (posted, so that thread is never
                    // waited on from there).
                    if (FCurrentSession != null && ucSQLDetails != null && (aData as string) == FCurrentSession.ConnectionProfile)
                    {
                        if (InvokeRequired)
                            BeginInvoke(new delegate_GeneralProc(CheckCurrentSessionConnectedStatus));
                        else
                            CheckCurrentSessionConnectedStatus();
                    }
                    break;
                case TSQLLabMidUIActions.Lab_RefreshTab:
                    // Only the connect button's tooltips of the current session are refreshed. A
                    // session from another tab, or a missing button, leaves them as they are.
                    if (FBtnConnect != null && lSession != null && IsCurrentSessionID(lSession))
                        RunInUI(new delegate_GeneralProcWithObjPara(RefreshConnectionToolTips), lSession);
                    break;
                // Yields false when no session is current or aData is not an int, so a caller's
                // cast of the boxed answer to bool never fails.
                case TSQLLabMidUIActions.Lab_DuringIgnoreOutdatedFlagProcess:
                    // Callers cast the answer to bool, so it is always one.
                    return FCurrentSession != null && aData is int && DuringIgnoreOutdatedFlagProcess((int)aData);
                case TSQLLabMidUIActions.ShowOptionWindow:
                    // Sent on to the controller through ExecuteInController rather than
                    // Action_OnLabMidUI, and its answer is returned unchanged.
                    return ExecuteInController(TSQLLabUIActions.ShowOptionWindow, aData);
                case TSQLLabMidUIActions.Lab_UpdatechedtUseCursorSetting:
                    // Sent by the next action SetCursor: the cursor setting is switched on.
                    ucSQLDetails.UpdatechedtUseCursorSetting(true);
                    break;
                #endregion

                #region Session tab: create, open, focus, save, close, delete, workflow
                // Answers null when no session is sent. Otherwise the session is put into the lab
                // list, the main UI is shown, and the answer is the session the lab list now holds
                // under that ID.
                case TSQLLabMidUIActions.Lab_NewTabNewSession:
                    if (lSession == null)
                        return null;
                    // As on a tab switch, the edits of the session being left are saved first.
                    if (FCurrentSession != null)
                        SaveCurrentLabSession(false, false);
                    UpdateTuningLabList(lSession, false);
                    ShowMainUI();
                    return TuningLabList.GetSession(lSession.SessionID);
                // The session is loaded first, so the session pages created next follow it. Then
                // the SQL details page is selected and the deploy tab is shown or hidden. The
                // answer is FCurrentSession, even when no session was sent.
                case TSQLLabMidUIActions.Lab_AfterCreateSession:
                    if (lSession != null)
                    {
                        ForceLoadSession(TuningLabList.GetSession(lSession.SessionID));
                        CreateSessionPageControls();
                        SelectSessionHeaderSQLDetailPage();
                        ToggleDeployTab();
                    }
                    return FCurrentSession;
                // Does the same as a new tab for an existing session: it saves the session being
                // left, puts the sent one into the list and shows the main UI. Unlike a new tab it
                // answers null.
                case TSQLLabMidUIActions.Lab_OpenLabSession:
                    if (lSession != null)
                    {
                        if (FCurrentSession != null)
                            SaveCurrentLabSession(false, false);
                        UpdateTuningLabList(lSession, false);
                        ShowMainUI();
                    }
                    break;
                // Both actions focus the lab list's copy of the session. Only a tab change saves
                // first, and only when it switches to a different session. If the list does not
                // hold the ID, nothing changes and the previous FCurrentSession is returned.
                case TSQLLabMidUIActions.Lab_TabLabSessionChanged:
                case TSQLLabMidUIActions.Lab_FocusSession:
                    if (lSession != null)
                    {
                        // The edits of the session being left are saved before the switch.
                        if (aAction == TSQLLabMidUIActions.Lab_TabLabSessionChanged && FCurrentSession != null && !IsCurrentSessionID(lSession))
                            SaveCurrentLabSession(false, false);
                        TuningSession lListSession = TuningLabList.GetSession(lSession.SessionID);
                        if (lListSession != null)
                        {
                            ShowMainUI();
                            ChangeFocusSession(lListSession);
                            CreateSessionPageControls();
                            ToggleDeployTab();
                        }
                    }
                    return FCurrentSession;
                // A session the lab list does not know answers null. Otherwise the edits in the
                // tabs go into the current session first, and then the controller's SaveLabSession
                // runs on the sent session.
                case TSQLLabMidUIActions.Lab_SaveLabSession:
                    if (lSession == null || TuningLabList.GetSession(lSession.SessionID) == null)
                        return null;
                    SaveCurrentLabSession(false, false);
                    return Action_OnLabMidUI(TAction.SaveLabSession, TScenarioScope.None, lSession);
                case TSQLLabMidUIActions.Lab_CloseSession:
                    // A boxed bool: true when no session is sent, since there is nothing to close,
                    // otherwise whatever CloseLab returns.
                    return lSession == null || CloseLab(lSession);
                // The lab list drops the session only when it holds it, but the SQL details UI for
                // that ID is removed either way. FCurrentSession is cleared when it was the
                // removed one, and the description page returns once no sessions remain.
                case TSQLLabMidUIActions.Lab_RemoveLabSession:
                    if (lSession != null)
                    {
                        TuningSession lListSession = TuningLabList.GetSession(lSession.SessionID);
                        if (lListSession != null)
                            RemoveLabSession(lListSession);
                        ucSQLDetails.RemoveUI(lSession.SessionID);
                        if (IsCurrentSessionID(lSession))
                            FCurrentSession = null;
                        if (SessionCount == 0)
                            ShowDesc();
                    }
                    break;
                case TSQLLabMidUIActions.Lab_DeleteLabSession:
                    return Action_OnLabMidUI(TAction.DeleteLabSession, TScenarioScope.None, lSession);
                // Expects exactly { TuningSession, TLabSQLInfoForWorkFlow }. An array of any other
                // length, or other data, is ignored, and so is a wrong element type, because
                // SetWorkflowData returns on null.
                case TSQLLabMidUIActions.Lab_WorkflowSetWorkflowData:
                    object[] lWorkflowData = aData as object[];
                    if (lWorkflowData != null && lWorkflowData.Length == 2)
                        SetWorkflowData(lWorkflowData[0] as TuningSession, lWorkflowData[1] as TLabSQLInfoForWorkFlow);
                    break;
                #endregion

                #region Lab and scenario data
                // The lab and scenario actions pass aData on unchanged. They differ only in the
                // TAction and the scenario scope, which is None, All or AllSelected.
                case TSQLLabMidUIActions.Lab_ModifyLab:
                    return Action_OnLabMidUI(TAction.ModifyLab, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_ModifyScenario:
                // A user plan guide change is sent as a plain scenario modification.
                case TSQLLabMidUIActions.Lab_PreModifyUserPlanGuide:
                    return Action_OnLabMidUI(TAction.ModifyScenario, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_GetScenarioList:
                    return Action_OnLabMidUI(TAction.GetScenarioList, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_GetScenario:
                    return Action_OnLabMidUI(TAction.GetScenario, TScenarioScope.All, aData);
                case TSQLLabMidUIActions.LabLoadScenarioDetail:
                    return Action_OnLabMidUI(TAction.LabLoadScenarioDetail, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_GetScenarioListSQLAndPlan:
                    return Action_OnLabMidUI(TAction.GetScenarioListSQLAndPlan, TScenarioScope.All, aData);
                case TSQLLabMidUIActions.Lab_FormatSQL:
                    return Action_OnLabMidUI(TAction.FormatSQL, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_DeleteScenario:
                    return Action_OnLabMidUI(TAction.DeleteScenario, TScenarioScope.AllSelected, aData);
                case TSQLLabMidUIActions.Lab_AbortRequest:
                    return Action_OnLabMidUI(TAction.AbortRequest, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_RestartLabKeepOriginal:
                    return Action_OnLabMidUI(TAction.RestartLabKeepOriginal, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_RestartLabClearOriginal:
                    return Action_OnLabMidUI(TAction.RestartLabClearOriginal, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_RefreshDescDetail:
                    return Action_OnLabMidUI(TAction.RefreshDescDetail, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_GetBatchRunCriteria:
                    return Action_OnLabMidUI(TAction.GetBatchRunCriteria, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_GetDefaultBatchRunCriteria:
                    return Action_OnLabMidUI(TAction.GetDefaultBatchRunCriteria, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_ModifyBatchRunCriteria:
                    return Action_OnLabMidUI(TAction.ModifyBatchRunCriteria, TScenarioScope.None, aData);
                #endregion

                #region Plans, runs and optimization (Pre* first fetch the bind variables)
                // From here on, each compare-tab variant maps to the same TAction as the SQL
                // details action beside it. The controller therefore sees one request, whichever
                // tab sent it.
                case TSQLLabMidUIActions.Lab_PreGetPlan:
                case TSQLLabMidUIActions.Lab_GetPlan_FromComparer:
                    return Action_OnLabMidUI(TAction.PreGetPlan, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_PreGetVirtualPlan:
                case TSQLLabMidUIActions.Lab_GetVirtualPlan_FromComparer:
                    return Action_OnLabMidUI(TAction.PreGetVirtualPlan, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_PreRefreshAllPlan:
                    return Action_OnLabMidUI(TAction.PreRefreshAllPlan, TScenarioScope.All, aData);
                case TSQLLabMidUIActions.Lab_PreFillMissingPlan:
                    return Action_OnLabMidUI(TAction.PreFillMissingPlan, TScenarioScope.All, aData);
                case TSQLLabMidUIActions.Lab_PreExecute_FirstRecord:
                case TSQLLabMidUIActions.Lab_PreExecute_FirstRecords_FromComparer:
                    // Executing runs the selected scenarios (AllSelected), while plan refresh and
                    // auto optimization take every scenario of the session (All).
                    return Action_OnLabMidUI(TAction.PreExecuteFirstRecord, TScenarioScope.AllSelected, aData);
                case TSQLLabMidUIActions.Lab_PreExecute_AllRecords:
                case TSQLLabMidUIActions.Lab_PreExecute_AllRecords_FromComparer:
                    return Action_OnLabMidUI(TAction.PreExecuteAllRecords, TScenarioScope.AllSelected, aData);
                case TSQLLabMidUIActions.Lab_PreBatchRun_FirstRecord:
                    return Action_OnLabMidUI(TAction.PreBatchRunFirstRecord, TScenarioScope.AllSelected, aData);
                case TSQLLabMidUIActions.Lab_PreBatchRun_AllRecords:
                    return Action_OnLabMidUI(TAction.PreBatchRunAllRecords, TScenarioScope.AllSelected, aData);
                case TSQLLabMidUIActions.Lab_PreAutoOptimize_FirstRecord:
                    return Action_OnLabMidUI(TAction.PreAutoOptimizeFirstRecord, TScenarioScope.All, aData);
                case TSQLLabMidUIActions.Lab_PreAutoOptimize_AllRecords:
                    return Action_OnLabMidUI(TAction.PreAutoOptimizeAllRecords, TScenarioScope.All, aData);
                case TSQLLabMidUIActions.Lab_PreRunResult:
                    return Action_OnLabMidUI(TAction.PreRunResult, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_PreTestForScalability:
                    return Action_OnLabMidUI(TAction.PreTestForScalability, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_PreOptimize:
                    // Optimize starts with the bind variable step. When that step completes,
                    // ReturnComplete carries on with the rewrite through GoOnAfterBindVarList.
                    return Action_OnLabMidUI(TAction.GetBindVarListAndThenRewrite, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_PreGenerateVirtualIndex:
                    return Action_OnLabMidUI(TAction.GetBindVarListThenGenerateVirtualIndex, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_PreRewriteAndIndex:
                    return Action_OnLabMidUI(TAction.GetBindVarListThenOptimizeAndIndexIndexStage, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_PrePlanGuide:
                    return Action_OnLabMidUI(TAction.GetBindVarListAndThenGenPlanGuide, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_PreAutoPlanGuide_AllRecords:
                    return Action_OnLabMidUI(TAction.GetBindVarListAndThenAutoPlanGuideAllRecords, TScenarioScope.All, aData);
                case TSQLLabMidUIActions.Lab_PreAutoPlanGuide_FirstRecord:
                    return Action_OnLabMidUI(TAction.GetBindVarListAndThenAutoPlanGuideFirstRecord, TScenarioScope.All, aData);
                case TSQLLabMidUIActions.Lab_CreateUserDefined:
                    return Action_OnLabMidUI(TAction.GetBindVarListAndThenCreateUserDefineAlt, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_ScanSQL:
                    return Action_OnLabMidUI(TAction.SQLScan, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_ReqDummyBindVar:
                    return Action_OnLabMidUI(TAction.ReqDummyBindVar, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_ModifyBindVarList:
                    return Action_OnLabMidUI(TAction.ModifyBindVarList, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_ResetOriginalScenario:
                    return Action_OnLabMidUI(TAction.ResetOriginalScenario, TScenarioScope.None, aData);
                #endregion

                #region Indexes and temp tables
                case TSQLLabMidUIActions.Lab_GetTableIndexList:
                    return Action_OnLabMidUI(TAction.LabGetTableIndexList, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_NewIndex:
                    return Action_OnLabMidUI(TAction.NewIndex, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_AddIndex:
                    return Action_OnLabMidUI(TAction.AddIndex, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_DeleteIndex:
                    return Action_OnLabMidUI(TAction.DeleteIndex, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_ModifyIndex:
                    return Action_OnLabMidUI(TAction.ModifyIndex, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_ModifyIndexStatus:
                    return Action_OnLabMidUI(TAction.ModifyIndexStatus, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_UnlinkIndex:
                    return Action_OnLabMidUI(TAction.UnlinkIndex, TScenarioScope.None, aData);
                // Does not go through Action_OnLabMidUI. The compare tab's unlink runs the SQL
                // details index panel's handler directly and returns that handler's answer, or
                // null when aData is not an IndexUIEventArgument.
                case TSQLLabMidUIActions.Lab_ComparerUnlinkIndex:
                    // The compare tab's index commands are those of the SQL details index panel.
                    IndexUIEventArgument lIndexArg = aData as IndexUIEventArgument;
                    return lIndexArg == null ? null : ucSQLDetails.ucSQLLabIndex1_OnIndexCommand(lIndexArg);
                // The compare tab takes the index list as its available indexes. Other data is
                // ignored, and the sender gets null.
                case TSQLLabMidUIActions.Comparer_UnLinkUpdateLab:
                    List<TIndexObject> lIndexes = aData as List<TIndexObject>;
                    if (lIndexes != null)
                        ucCompareScenario.ManageAvailableIndex(lIndexes);
                    break;
                case TSQLLabMidUIActions.Lab_LoadTempTables:
                    return Action_OnLabMidUI(TAction.LoadTempTables, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_PreModifyTempTables:
                    return Action_OnLabMidUI(TAction.PreModifyTempTables, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_ModifyTempTables:
                    return Action_OnLabMidUI(TAction.ModifyTempTables, TScenarioScope.None, aData);
                #endregion

                #region Deploy and plan guides
                case TSQLLabMidUIActions.Lab_IsDeployPageShown:
                    return Action_OnLabMidUI(TAction.IsDeployPageShow, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_SendToDeployTab:
                    return Action_OnLabMidUI(TAction.SendToDeployTab, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_DeployPlanGuide:
                    return Action_OnLabMidUI(TAction.LabDeployPlanGuide, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_GenDeployPlanGuideScript:
                    return Action_OnLabMidUI(TAction.LabGenDeployPlanGuideScripts, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_LabLoadDeployResult:
                    return Action_OnLabMidUI(TAction.LabLoadDeployPlanGuideResult, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_GetObjectDLLScript:
                    return Action_OnLabMidUI(TAction.Lab_GetObjectDLLScript, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_LoadDeployPlanGuideInfo:
                    return Action_OnLabMidUI(TAction.Lab_LoadDeployPlanGuideInfo, TScenarioScope.None, aData);
                case TSQLLabMidUIActions.Lab_SendSQLTextToManage:
                    return Action_OnLabMidUI(TAction.SendSQLTextToManagePlan, TScenarioScope.None, aData);
                // Opens the session's plan guide in the plan guide management module. Without a
                // session nothing happens.
                case TSQLLabMidUIActions.Lab_SendPGNameToManagePlan:
                    if (lSession != null)
                        OpenPGInMgrPGsModule(lSession);
                    break;
                #endregion
            }
            // The answer for every case that breaks instead of returning, and for any action
            // without a case.
            return null;
        }

        /// <summary>
        /// A lab opened by another module (workflow): takes over the connection, the SQL text, the
        /// bind variables, the caller's return handle and module id and the actions to run next,
        /// then reloads the lab; the next actions start when the load completes (HandleNextAction).
        /// aSession is the current session.
        /// </summary>
        private void SetWorkflowData(TuningSession aSession, TLabSQLInfoForWorkFlow aInfo)
        {
            // The lab list's session replaces the sent one. Workflow data is taken only for the
            // current session, so a session from another tab or one unknown to the list leaves
            // everything unchanged.
            TuningSession lSession = aSession == null ? null : TuningLabList.GetSession(aSession.SessionID);
            if (lSession == null || aInfo == null || !IsCurrentSessionID(lSession))
            {
                return;
            }

            // The workflow fields are written onto the lab list's session. The connection and SQL
            // changes below instead go through clones of FCurrentSession, which carries the same
            // session ID.
            lSession.FromProductModule = aInfo.FromProductModule;
            lSession.FromSQLText = aInfo.SQLText;
            lSession.FromTempScript = aInfo.TempTableScript;
            // The return handle is kept in its string form.
            lSession.WithReturnHandle = aInfo.WithReturnHandle.ToString();
            lSession.ModuleID = aInfo.ModuleID;
            // Bind variables already held are kept when the workflow sends no list.
            if (aInfo.BindVarsList != null)
                lSession.ScannerSendBindVariables = aInfo.BindVarsList;

            if (!string.IsNullOrEmpty(aInfo.ConnectionProfile))
            {
                // Only a non-empty connection profile switches the connection. The jobless clone
                // gets the profile, database and schema and goes to ConnOrDBUserChanged, and then
                // the current session's connection status is refreshed.
                TuningSession lConnection = (TuningSession)FCurrentSession.CloneWithoutJobs();
                lConnection.ConnectionProfile = aInfo.ConnectionProfile;
                lConnection.ParsingDatabase = aInfo.Database;
                lConnection.ParsingSchema = aInfo.Schema;
                ConnOrDBUserChanged(lConnection);
                RefreshConnectionStatus(FCurrentSession, true);
            }

            // The workflow's SQL text goes into the first scenario of a jobless clone. A clone
            // with no scenarios first gets a new Scenario(0), so index 0 always exists. The
            // controller's answer, when it is a TuningSession, replaces the session in the lab
            // list.
            if (!string.IsNullOrEmpty(aInfo.SQLText))
            {
                TuningSession lModify = (TuningSession)FCurrentSession.CloneWithoutJobs();
                if (lModify.ScenarioList.Count == 0)
                    lModify.AddScenario(new Scenario(0));
                lModify.ScenarioList[0].SetSQLText(aInfo.SQLText);
                TuningSession lModified = Action_OnLabMidUI(TAction.ModifyScenario, TScenarioScope.None, lModify) as TuningSession;
                if (lModified != null)
                    UpdateTuningLabList(lModified, false);
            }

            // A temp table script is created before the action it precedes.
            TLabNextAction lNext = aInfo.NextAction;
            // With a temp table script, a next action that has a temp table variant is swapped for
            // it. For example, GetPlan becomes CreaTempTableThenGetPlan and Rewrite becomes
            // CreaTempTableThenRewrite. Any other value, None included, stays as it was, so no
            // temp table step is queued on its own.
            if (!string.IsNullOrEmpty(aInfo.TempTableScript))
            {
                switch (lNext)
                {
                    case TLabNextAction.GetPlan: lNext = TLabNextAction.CreaTempTableThenGetPlan; break;
                    case TLabNextAction.GenerateIndex: lNext = TLabNextAction.CreaTempTableThenGenerateIndex; break;
                    case TLabNextAction.Rewrite: lNext = TLabNextAction.CreaTempTableThenRewrite; break;
                    case TLabNextAction.AutoOptimize: lNext = TLabNextAction.CreaTempTableThenAutoOptimize; break;
                    case TLabNextAction.RewriteAndIndex: lNext = TLabNextAction.CreaTempTableThenRewriteAndIndex; break;
                }
            }
            // The cursor setting always comes first. With WithCursorSetting and Rewrite the queue
            // is [SetCursor, Rewrite]. With neither, NextActions is set to null rather than to an
            // empty queue.
            Queue<TLabNextAction> lNextActions = new Queue<TLabNextAction>();
            if (aInfo.WithCursorSetting)
                lNextActions.Enqueue(TLabNextAction.SetCursor);
            if (lNext != TLabNextAction.None)
                lNextActions.Enqueue(lNext);
            lSession.NextActions = lNextActions.Count > 0 ? lNextActions : null;

            // Reloads the lab with every scenario. HandleNextAction, which ReturnComplete posts
            // when a LoadLab request completes, then takes up the queued NextActions.
            Action_OnLabMidUI(TAction.GetScenarioList, TScenarioScope.All, lSession);
        }

        #endregion

        #region Controller results

        /// <summary>
        /// A controller result: the special notifications first, then the request families by
        /// stage (Wait, Invalid, Content, Complete, Abort, Error).
        /// </summary>
        private void ExecuteControllerResult(TLabControllerActions aAction, object aData)
        {
            // A TuningSessions result is reduced to its first session. An empty one leaves
            // lSession null, so only the notifications that do not need a session still act.
            TuningSession lSession = aData as TuningSession;
            if (lSession == null && aData is TuningSessions && ((TuningSessions)aData).Sessions.Count > 0)
                lSession = ((TuningSessions)aData).Sessions[0];

            // The tabs show results of the current session only, and their Return_* methods
            // expect one; without it only the close request is acted on.
            if (FCurrentSession == null && aAction != TLabControllerActions.LabCloseAll_Request && aAction != TLabControllerActions.LabModuleClose)
                return;

            // The notifications below are handled whole and return. Every other result falls
            // through to the name parsing that follows.
            switch (aAction)
            {
                case TLabControllerActions.LabCloseAll_Request:
                case TLabControllerActions.LabModuleClose:
                    // CloseAllSessions is posted to the UI thread and its bool result is dropped.
                    // Before the control has a handle the request is ignored.
                    if (IsHandleCreated)
                        BeginInvoke(new Func<bool>(SQLLabSessionTabMideUI.CloseAllSessions));
                    return;
                case TLabControllerActions.LabUpdateSessionStatus:
                    // The status is copied on the UI thread, and only for a session the lab list
                    // still holds.
                    if (lSession != null && TuningLabList.GetSession(lSession.SessionID) != null)
                        RunInUI(new delegate_GeneralProcSendTune(UpdateSessionStatus), lSession);
                    return;
                // The lab list takes the result before the views read it. The deploy tab's
                // Return_GetPlan is the only one that needs RunInUI here, while the other two
                // Return_* methods marshal themselves.
                case TLabControllerActions.LabUpdatePlan:
                    if (lSession == null)
                        return;
                    UpdateLabListFromResult(lSession);
                    if (TuningLabList.GetSession(lSession.SessionID) != null)
                        UpdateActualObjectDataWhenGetPlanError(lSession);
                    ucSQLDetails.Return_GetPlan(lSession);
                    ucCompareScenario.Return_GetPlan(lSession);
                    RunInUI(new delegate_GeneralProcSendTune(ucDeploy.Return_GetPlan), lSession);
                    return;
                case TLabControllerActions.LabUpdateScenarioStatus:
                    if (lSession == null)
                        return;
                    // SetStatus changes the list the grids are bound to, so it runs on the UI
                    // thread.
                    RunInUI(new delegate_GeneralProcSendTune(TuningLabList.SetStatus), lSession);
                    ucSQLDetails.UpdateUIComponentsIfRelevant(lSession);
                    ucCompareScenario.UpdateUIComponentsIfRelevant(lSession);
                    return;
                case TLabControllerActions.LabUpdateScenarioFirstRecordTested:
                case TLabControllerActions.LabUpdateScenarioAllRecordsTested:
                    if (lSession == null)
                        return;
                    UpdateLabListFromResult(lSession);
                    // The bool picks the flag to set: true for first-record testing and false for
                    // all-records testing.
                    RunInUI(new delegate_GeneralProcSendTuneWithBool_NoRtn(MarkScenariosTested), lSession,
                        aAction == TLabControllerActions.LabUpdateScenarioFirstRecordTested);
                    ucSQLDetails.Return_ExecuteSQLUpdate(lSession);
                    ucCompareScenario.Return_ExecuteSQLUpdate(lSession);
                    return;
                // The XML clear and best-alternative results change which scenario is best, so
                // after the list update both grids redraw their best icons.
                case TLabControllerActions.LabClearScenarioWithXML:
                case TLabControllerActions.LabClearScenarioWithXML_AllRec:
                case TLabControllerActions.LabClearScenarioWithXML_FirstRec:
                case TLabControllerActions.LabSetBestAltForOptQ_Content:
                    if (lSession == null)
                        return;
                    UpdateLabListFromResult(lSession);
                    RunInUI(new delegate_GeneralProcSendTune(ucSQLDetails.RefreshBestIcon), lSession);
                    RunInUI(new delegate_GeneralProcSendTune(ucCompareScenario.RefreshBestIcon), lSession);
                    ucSQLDetails.UpdateUIComponentsIfRelevant(lSession);
                    return;
                // An abort that has finished releases only the Aborting kind, and the explorer
                // then shows the aborted state.
                case TLabControllerActions.Abort_Completed:
                    if (lSession == null)
                        return;
                    ReleaseProcessing(lSession, TLabProcessing.Aborting);
                    UpdateExplorerState(lSession, TLabControllerActions.Abort_Completed);
                    ucSQLDetails.UpdateUIComponentsIfRelevant(lSession);
                    ucCompareScenario.UpdateUIComponentsIfRelevant(lSession);
                    return;
                // These notifications need no action here.
                case TLabControllerActions.LabFocusLabSession:
                case TLabControllerActions.LabIsUserDontWantToQuitYet:
                case TLabControllerActions.None:
                    return;
            }

            // The name is split at its last underscore. For example,
            // LabGetBindVarListAndThenGetPlan_Complete gives the family
            // LabGetBindVarListAndThenGetPlan and the stage Complete. A name with no underscore,
            // or with one only at its start, is ignored, and so is any result without a session.
            string lName = aAction.ToString();
            int lAt = lName.LastIndexOf('_');
            if (lAt <= 0 || lSession == null)
                return;
            string lFamily = lName.Substring(0, lAt);
            string lStage = lName.Substring(lAt + 1);

            // A stage other than these six, such as a name ending in another suffix, matches no
            // case, and the result is dropped.
            switch (lStage)
            {
                case "Wait":
                    ReturnWait(aAction, lFamily, lSession);
                    break;
                case "Content":
                    ReturnContent(aAction, lFamily, lSession);
                    break;
                case "Complete":
                    ReturnComplete(aAction, lFamily, lSession);
                    break;
                case "Invalid":
                case "Abort":
                case "Error":
                    ReturnEnd(aAction, lFamily, lStage, lSession);
                    break;
            }
        }

        /// <summary>
        /// The request families, by the part of the result's name before its stage.
        /// </summary>
        private enum TResultFamily
        {
            /// <summary>
            /// Other is the family of any name that FamilyOf does not list. The stage handlers give
            /// it only their common refresh.
            /// </summary>
            Other, Plan, VirtualPlan, RefreshPlan, AutoTune, Execute, BatchOrder, LoadLab, ListOfScenarios,
            Format, DeleteScenario, RunResult, TestForScalability, CreateUserAlt, Scan, ReqDummyBindVar, TempTable
        }

        /// <summary>
        /// An exact, case-sensitive match on the family string. For example,
        /// LabRequestFileGroupAndThenGetPlan gives Plan, and LabGaussianExeOrderAllRecords gives
        /// BatchOrder. The plain execute and batch execute names count as Execute, so both share
        /// the execute views.
        /// </summary>
        private static TResultFamily FamilyOf(string aFamily)
        {
            switch (aFamily)
            {
                case "LabGetScenarioPlan":
                case "LabGetBindVarListAndThenGetPlan":
                case "LabRequestFileGroupAndThenGetPlan":
                    return TResultFamily.Plan;
                case "LabGetScenarioVirtualPlan":
                case "LabGetBindVarListAndThenGetVirtualPlan":
                case "LabRequestFileGroupAndThenGetVirtualPlan":
                    return TResultFamily.VirtualPlan;
                case "LabRefreshAllPlan":
                case "LabFillMissingPlan":
                case "LabGetBindVarListAndThenRefreshAllPlan":
                case "LabGetBindVarListAndThenFillMissingPlan":
                case "LabRequestFileGroupAndThenRefreshAllPlan":
                case "LabRequestFileGroupAndThenFillMissingPlan":
                    return TResultFamily.RefreshPlan;
                case "LabOptimize":
                case "LabGetBindVarListAndThenRewrite":
                case "LabGenPlanGuide":
                case "LabGetBindVarListAndThenGenPlanGuide":
                case "LabAutoPlanGuideAllRecords":
                case "LabAutoPlanGuideFirstRecord":
                case "LabGetBindVarListAndThenAutoPlanGuideAllRecords":
                case "LabGetBindVarListAndThenAutoPlanGuideFirstRecord":
                case "LabAutoOptimizeFirstRecord":
                case "LabAutoOptimizeAllRecords":
                case "LabGetBindVarListAndThenAutoOptimizeFirstRecord":
                case "LabGetBindVarListAndThenAutoOptimizeAllRecords":
                case "LabIndexAdvice":
                case "LabGetBindVarListAndThenGenerateVirtualIndex":
                case "LabOptimizeAndIndexOptimizeStage":
                case "LabOptimizeAndIndexIndexStage":
                case "LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage":
                    return TResultFamily.AutoTune;
                case "LabExecuteScenarioFirstRecord":
                case "LabExecuteScenarioAllRecords":
                case "LabGetBindVarListAndThenExecuteFirstRecord":
                case "LabGetBindVarListAndThenExecuteAllRecords":
                case "LabRequestFileGroupAndThenExecuteFirstRecord":
                case "LabRequestFileGroupAndThenExecuteAllRecords":
                case "LabBatchExecuteScenarioFirstRecord":
                case "LabBatchExecuteSceanrioFirstRecord":
                case "LabBatchExecuteScenarioAllRecords":
                    return TResultFamily.Execute;
                case "LabGaussianExeOrderFirstRecord":
                case "LabGaussianExeOrderAllRecords":
                case "LabGetBindVarListAndThenBatchRunAutoFirstRecord":
                case "LabGetBindVarListAndThenBatchRunAutoAllRecords":
                case "LabRequestFileGroupAndThenBatchRunFirstRecord":
                case "LabRequestFileGroupAndThenBatchRunAllRecords":
                    return TResultFamily.BatchOrder;
                case "LabLoadLab":
                    return TResultFamily.LoadLab;
                case "LabGetListOfScenarios":
                    return TResultFamily.ListOfScenarios;
                case "LabFormat":
                    return TResultFamily.Format;
                case "LabDeleteScenario":
                case "LabIndexDeleteScenarios":
                case "LabOptimizeDeleteScenarios":
                case "LabAutoOptimizeDeleteScenariosFirstRecord":
                case "LabAutoOptimizeDeleteScenariosAllRecords":
                case "LabOptimizeAndIndexDeleteScenarios":
                case "LabPlanGuideDeleteScenarios":
                case "LabAutoPlanGuideDeleteScenariosAllRecords":
                case "LabAutoPlanGuideDeleteScenariosFirstRecord":
                    return TResultFamily.DeleteScenario;
                case "LabGetBindVarListAndThenRunResult":
                case "LabGetRunSQLTextThenRunResult":
                case "LabGetScenarioPlanThenGetRunSQLTextThenRunResult":
                    return TResultFamily.RunResult;
                case "LabGetBindVarListAndTestForScalability":
                case "LabGetRunSQLTextThenTestForScalability":
                case "LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability":
                    return TResultFamily.TestForScalability;
                case "LabGetBindVarListAndThenCreateUserAlt":
                case "LabGetScenarioPlanThenCreateUserAlt":
                    return TResultFamily.CreateUserAlt;
                case "LabScan":
                    return TResultFamily.Scan;
                case "LabReqDummyBindVar":
                    return TResultFamily.ReqDummyBindVar;
                case "LabTempTableBindVarReq":
                    return TResultFamily.TempTable;
            }
            return TResultFamily.Other;
        }

        /// <summary>
        /// The processing kinds a family holds in the concurrency registry while it runs; they are
        /// released when its request ends.
        /// </summary>
        private static TLabProcessing[] ProcessingOf(string aFamily)
        {
            // The substring tests run from the most specific to the least, and the first match
            // wins, so their order decides the result.
            // LabGetBindVarListAndThenAutoPlanGuideFirstRecord contains Plan too, but it meets
            // AutoPlanGuide first. LabGetScenarioPlanThenGetRunSQLTextThenRunResult meets
            // RunResult before the final Plan test. Moving the Plan test up would release GetPlan
            // for both.
            if (aFamily.Contains("AutoPlanGuide"))
                return new TLabProcessing[] { TLabProcessing.AutoPlanGuide, TLabProcessing.AutoPlanGuideExecute, TLabProcessing.SessionAutoPlanGuide, TLabProcessing.DeleteScenario, TLabProcessing.Detecting };
            if (aFamily.Contains("AutoOptimize"))
                return new TLabProcessing[] { TLabProcessing.AutoOptimize, TLabProcessing.AutoOptimizeExecute, TLabProcessing.SessionAutoOptimize, TLabProcessing.DeleteScenario, TLabProcessing.Detecting };
            if (aFamily.Contains("OptimizeAndIndex"))
                return new TLabProcessing[] { TLabProcessing.OptimizeAndIndex, TLabProcessing.DeleteScenario, TLabProcessing.Detecting };
            if (aFamily.Contains("GenPlanGuide") || aFamily == "LabPlanGuideDeleteScenarios")
                return new TLabProcessing[] { TLabProcessing.GenPlanGuide, TLabProcessing.DeleteScenario, TLabProcessing.Detecting };
            // EndsWith catches the bind variable variant: LabGetBindVarListAndThenRewrite releases
            // Optimize, DeleteScenario and Detecting.
            if (aFamily == "LabOptimize" || aFamily.EndsWith("Rewrite") || aFamily == "LabOptimizeDeleteScenarios")
                return new TLabProcessing[] { TLabProcessing.Optimize, TLabProcessing.DeleteScenario, TLabProcessing.Detecting };
            if (aFamily == "LabIndexAdvice" || aFamily.EndsWith("GenerateVirtualIndex") || aFamily == "LabIndexDeleteScenarios")
                return new TLabProcessing[] { TLabProcessing.IndexGenerate, TLabProcessing.DeleteScenario, TLabProcessing.Detecting };
            // Batch names are tested before the general Execute test.
            // LabBatchExecuteScenarioAllRecords contains Execute, but it has to release the batch
            // kinds.
            if (aFamily.Contains("BatchRun") || aFamily.Contains("BatchExecute") || aFamily.Contains("GaussianExeOrder"))
                return new TLabProcessing[] { TLabProcessing.BatchRunOrdering, TLabProcessing.BatchRunExecuting, TLabProcessing.SessionBatchRunOrdering, TLabProcessing.SessionBatchRunExecuting, TLabProcessing.Detecting };
            if (aFamily.Contains("Execute"))
                return new TLabProcessing[] { TLabProcessing.Execute, TLabProcessing.Detecting };
            if (aFamily.Contains("RunResult") || aFamily.Contains("TestForScalability"))
                return new TLabProcessing[] { TLabProcessing.RunResult, TLabProcessing.Detecting };
            if (aFamily.Contains("CreateUserAlt"))
                return new TLabProcessing[] { TLabProcessing.CreateUserDefined, TLabProcessing.Detecting };
            // RefreshAllPlan and FillMissingPlan come before the general Plan test, since both
            // names also contain Plan.
            if (aFamily.Contains("RefreshAllPlan"))
                return new TLabProcessing[] { TLabProcessing.RefreshAllPlan, TLabProcessing.Detecting };
            if (aFamily.Contains("FillMissingPlan"))
                return new TLabProcessing[] { TLabProcessing.FillMissingPlan, TLabProcessing.Detecting };
            if (aFamily.Contains("Plan"))
                return new TLabProcessing[] { TLabProcessing.GetPlan, TLabProcessing.Detecting };
            // Only names without any of the substrings above reach this switch, such as
            // LabLoadLab, LabFormat or LabTempTableBindVarReq.
            switch (aFamily)
            {
                case "LabLoadLab": return new TLabProcessing[] { TLabProcessing.LoadLab };
                case "LabGetListOfScenarios": return new TLabProcessing[] { TLabProcessing.GetScenarioListSQLAndPlan };
                case "LabFormat": return new TLabProcessing[] { TLabProcessing.FormatSQL };
                case "LabDeleteScenario": return new TLabProcessing[] { TLabProcessing.DeleteScenario };
                case "LabScan": return new TLabProcessing[] { TLabProcessing.ScanSQL };
                case "LabReqDummyBindVar": return new TLabProcessing[] { TLabProcessing.ReqDummyBindVar };
                case "LabTempTableBindVarReq": return new TLabProcessing[] { TLabProcessing.ModifyTempTables };
            }
            // An empty array, so ReleaseProcessing removes nothing for a name it does not know.
            return new TLabProcessing[0];
        }

        /// <summary>
        /// A request has been queued and waits for the engine.
        /// </summary>
        private void ReturnWait(TLabControllerActions aAction, string aFamily, TuningSession aSession)
        {
            // Every Wait result updates the schema connection state on the UI thread first,
            // whatever its family.
            RunInUI(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateSchemaConnectionState), aSession, aAction);
            switch (FamilyOf(aFamily))
            {
                // Auto tuning, execution and load results put both the SQL details and the compare
                // views into their waiting state.
                case TResultFamily.AutoTune:
                    ucSQLDetails.Return_AutoTuneWaitToUpdate(aSession);
                    ucCompareScenario.Return_TunAutoTuneWaitToUpdate(aSession);
                    break;
                case TResultFamily.Execute:
                case TResultFamily.BatchOrder:
                    ucSQLDetails.Return_ExecuteSQLWaitToUpdate(aSession);
                    ucCompareScenario.Return_ExecuteSQLWaitToUpdate(aSession);
                    break;
                case TResultFamily.LoadLab:
                    ucSQLDetails.Return_GetScenariosWaitToUpdate(aSession);
                    ucCompareScenario.Return_GetScenariosWaitToUpdate(aSession);
                    break;
                // Scan and dummy bind variable requests are shown only by SQL details. Their
                // Return_* methods also get the action, which carries the stage.
                case TResultFamily.Scan:
                    ucSQLDetails.Return_ManualScan(aAction, aSession);
                    break;
                case TResultFamily.ReqDummyBindVar:
                    ucSQLDetails.Return_ReqDummyBindVar(aAction, aSession);
                    break;
                case TResultFamily.TempTable:
                    RunInUI(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateTempTableStatus), aSession, aAction);
                    break;
                // Any other family, Plan included, only has its SQL details components refreshed
                // while it waits.
                default:
                    ucSQLDetails.UpdateUIComponentsIfRelevant(aSession);
                    break;
            }
        }

        /// <summary>
        /// A part of the result: the session in the lab list takes it, then the views that show
        /// that family.
        /// </summary>
        private void ReturnContent(TLabControllerActions aAction, string aFamily, TuningSession aSession)
        {
            TResultFamily lFamily = FamilyOf(aFamily);
            // Deleted scenarios take their own path and return early. Neither the general list
            // update nor the family switch below runs for them.
            if (lFamily == TResultFamily.DeleteScenario)
            {
                // As LoadLab_Content does for added scenarios: the grids hold their navigator
                // updates while the session drops the scenarios, then take the removed ones out
                // of the navigators and show the first scenario.
                bool lShown = ucSQLDetails.IsCurrentSession(aSession.SessionID);
                // The grids batch only when SQL details shows this session. The lab list drops the
                // scenarios in either case.
                if (lShown)
                {
                    RunInUI(new delegate_GeneralProc(ucSQLDetails.ScenarioExplorerGrid.BeginBatchRemove));
                    RunInUI(new delegate_GeneralProc(ucCompareScenario.ScenarioExplorerGrid.BeginBatchRemove));
                }
                RunInUI(new delegate_GeneralProcSendTune(TuningLabList.DeleteScenarioInSession), aSession);
                if (lShown)
                {
                    // The result's scenario list, which holds the removed scenarios, tells each
                    // grid which navigator entries to take out.
                    RunInUI(new delegate_GeneralProcBatchRemove(ucSQLDetails.ScenarioExplorerGrid.EndBatchRemove), aSession.ScenarioList);
                    RunInUI(new delegate_GeneralProcBatchRemove(ucCompareScenario.ScenarioExplorerGrid.EndBatchRemove), aSession.ScenarioList);
                }
                ucSQLDetails.UpdateUIComponentsIfRelevant(aSession);
                ucCompareScenario.UpdateUIComponentsIfRelevant(aSession);
                return;
            }
            // A LoadLab part also returns early. The lab content, the report content and the
            // compare tab take it instead of the list update and the family switch below.
            if (lFamily == TResultFamily.LoadLab)
            {
                LoadLab_Content(aSession);
                LoadLab_UpdateReportContent(aSession);
                ucCompareScenario.Return_GetScenariosUpdate(aSession);
                return;
            }

            // The lab list takes the part before any view reads it, so the views see the merged
            // session.
            UpdateLabListFromResult(aSession);
            // Indexes the engine added or changed (index advice) go to the virtual index panes.
            if (aSession.AvailableIndex != null && aSession.AvailableIndex.Count > 0)
            {
                RunInUI(new delegate_GeneralProcSendTune(ManageAvailableIndex), aSession);
            }
            // Gets both the lab list's session for this ID, which is null when the list no longer
            // holds it, and the result as sent.
            HandleBaselineExtraReturn(aAction, TuningLabList.GetSession(aSession.SessionID), aSession);
            switch (lFamily)
            {
                // A user-defined alternative brings a plan, so it refreshes the same three plan
                // views as a plain plan request.
                case TResultFamily.Plan:
                case TResultFamily.CreateUserAlt:
                    ucSQLDetails.Return_GetPlan(aSession);
                    ucCompareScenario.Return_GetPlan(aSession);
                    RunInUI(new delegate_GeneralProcSendTune(ucDeploy.Return_GetPlan), aSession);
                    break;
                case TResultFamily.VirtualPlan:
                    // For a virtual plan, SQL details is updated through RunInUI, while compare
                    // shows it with its ordinary plan update.
                    RunInUI(new delegate_GeneralProcWithObjPara(ucSQLDetails.Return_GetVirtualPlan), aSession);
                    ucCompareScenario.Return_GetPlan(aSession);
                    break;
                case TResultFamily.RefreshPlan:
                    ucSQLDetails.Return_RefreshAllOrFillMissingPlan(aSession);
                    ucCompareScenario.Return_GetPlan(aSession);
                    break;
                // Auto tuning and execution results can change the best scenario, so both grids
                // redraw their best icons after their views update.
                case TResultFamily.AutoTune:
                    ucSQLDetails.Return_AutoTuneUpdate(aSession);
                    ucCompareScenario.Return_TunAutoTuneUpdate(aSession);
                    RunInUI(new delegate_GeneralProcSendTune(ucSQLDetails.RefreshBestIcon), aSession);
                    RunInUI(new delegate_GeneralProcSendTune(ucCompareScenario.RefreshBestIcon), aSession);
                    break;
                case TResultFamily.Execute:
                case TResultFamily.BatchOrder:
                    ucSQLDetails.Return_ExecuteSQLUpdate(aSession);
                    ucCompareScenario.Return_ExecuteSQLUpdate(aSession);
                    RunInUI(new delegate_GeneralProcSendTune(ucSQLDetails.RefreshBestIcon), aSession);
                    RunInUI(new delegate_GeneralProcSendTune(ucCompareScenario.RefreshBestIcon), aSession);
                    break;
                case TResultFamily.ListOfScenarios:
                    ucResolution.Return_GetScenarioListSQLAndPlan_Update(aSession);
                    break;
                case TResultFamily.Format:
                    ucSQLDetails.RefreshSQL(aSession);
                    break;
                case TResultFamily.Scan:
                    ucSQLDetails.Return_ManualScan(aAction, aSession);
                    break;
                case TResultFamily.ReqDummyBindVar:
                    ucSQLDetails.Return_ReqDummyBindVar(aAction, aSession);
                    break;
                case TResultFamily.TempTable:
                    // The tables the engine now knows stay with the session; the request's Complete
                    // hands on the session as it was sent.
                    TuningSession lKept = TuningLabList.GetSession(aSession.SessionID);
                    // The list keeps its temp tables when the part carries none.
                    if (lKept != null && aSession.TempTableList != null)
                        lKept.TempTableList = aSession.TempTableList;
                    RunInUI(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateTempTableStatus), aSession, aAction);
                    break;
            }
            // Every family that reaches this point ends with a refresh of the SQL details
            // components.
            ucSQLDetails.UpdateUIComponentsIfRelevant(aSession);
        }

        /// <summary>
        /// The request is done. A bind variable, file group or plan step goes on with the action
        /// it was the first step of; any other request releases its processing and refreshes the
        /// views.
        /// </summary>
        private void ReturnComplete(TLabControllerActions aAction, string aFamily, TuningSession aSession)
        {
            TResultFamily lFamily = FamilyOf(aFamily);
            // A Complete that starts a further step goes on. For example,
            // LabRequestFileGroupAndThenGetPlan goes on to the bind variable step, a
            // LabGaussianExeOrder ordering goes on to execution, and
            // LabOptimizeAndIndexOptimizeStage goes on to its index stage. Its processing is then
            // kept, so the registry still marks the session busy while the next step runs.
            bool lGoesOn = ControllerActionToNextAction(aAction) != TAction.None ||
                           aFamily.StartsWith("LabRequestFileGroupAndThen") ||
                           aFamily.StartsWith("LabGaussianExeOrder") ||
                           aFamily == "LabGetScenarioPlanThenCreateUserAlt" ||
                           aFamily == "LabOptimizeAndIndexOptimizeStage";

            // The explorer shows the Complete state whether or not the request goes on.
            UpdateExplorerState(aSession, aAction);
            if (!lGoesOn)
                ReleaseProcessing(aSession, ProcessingOf(aFamily));

            // A first step that goes on leaves the views in their running state.
            switch (lGoesOn ? TResultFamily.Other : lFamily)
            {
                // The lambda reads the selected scenario when it runs on the UI thread, not when
                // the result arrives.
                case TResultFamily.Plan:
                case TResultFamily.VirtualPlan:
                case TResultFamily.RefreshPlan:
                    // The plans brought the objects their statements read: the schema window lists
                    // those of the scenario shown.
                    RunInUI(new MethodInvoker(() => ucSQLDetails.Return_UpdateSchemaInfo(ucSQLDetails.SQLTextScenario.SelectedScenario)));
                    break;
                case TResultFamily.AutoTune:
                    ucSQLDetails.Return_AutoTuneComplete(aSession);
                    ucCompareScenario.Return_TunAutoTuneCompletUpdate(aSession);
                    ucResolution.Return_ActionComplete(aSession);
                    break;
                // The suffix of the family picks the statistics mode.
                // LabExecuteScenarioFirstRecord gives FirstRecord, and
                // LabExecuteScenarioAllRecords, or any name not ending in FirstRecord, gives
                // AllRecords.
                case TResultFamily.Execute:
                    // The statistics pane is updated directly there, so it runs on the UI thread.
                    RunInUI(new Action<TuningSession, TActionOptimizeFor>(ucSQLDetails.Return_ExecuteSQLCompleteUpdate), aSession,
                        aFamily.EndsWith("FirstRecord") ? TActionOptimizeFor.FirstRecord : TActionOptimizeFor.AllRecords);
                    ucCompareScenario.Return_ExecuteSQLCompleteUpdate(aSession);
                    ucResolution.Return_ActionComplete(aSession);
                    break;
                case TResultFamily.LoadLab:
                    ucSQLDetails.Return_GetScenariosCompleteUpdate(aSession);
                    ucCompareScenario.Return_GetScenariosCompleteUpdate(aSession);
                    ucResolution.Return_LoadLabComplete(aSession);
                    // The actions a workflow queued start once the lab is loaded.
                    if (IsHandleCreated)
                        BeginInvoke(new delegate_GeneralProcSendTune(HandleNextAction), aSession);
                    break;
                case TResultFamily.ListOfScenarios:
                    ucResolution.Return_GetScenarioListSQLAndPlan_Complete(aSession);
                    break;
                case TResultFamily.Scan:
                    ucSQLDetails.Return_ManualScan(aAction, aSession);
                    break;
                case TResultFamily.ReqDummyBindVar:
                    ucSQLDetails.Return_ReqDummyBindVar(aAction, aSession);
                    break;
                // Passes the lab list's session when it holds the temp tables kept from the
                // Content part, and the session as sent otherwise.
                case TResultFamily.TempTable:
                    RunInUI(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateTempTableStatus), TempTablesOf(aSession), aAction);
                    break;
            }

            // At most one follow-up runs, chosen in this order. The rewrite stage of Rewrite and
            // Index is checked first, so it never falls into the bind variable branch.
            if (aFamily == "LabOptimizeAndIndexOptimizeStage")
            {
                // The index stage of Rewrite and Index starts when its rewrite stage is done.
                if (IsHandleCreated)
                    BeginInvoke(new Func<TAction, TScenarioScope, object, object>(Action_OnLabMidUI), TAction.OptimizeAndIndexIndexStage, TScenarioScope.None, aSession);
            }
            else if (ControllerActionToNextAction(aAction) != TAction.None)
            {
                // The dialogs of the next step are shown on the UI thread, not on the dispatcher's.
                if (IsHandleCreated)
                    BeginInvoke(new delegate_GeneralProcSendTuneWithAction_NoRtn(GoOnAfterBindVarList), ControllerActionToOriginalAction(aAction), aSession);
            }
            else if (aFamily.StartsWith("LabRequestFileGroupAndThen"))
            {
                // The request goes on with the action the file group was fetched for. For example,
                // LabRequestFileGroupAndThenExecuteAllRecords goes on with
                // GetBindVarListAndThenExecuteAllRecords.
                if (IsHandleCreated)
                    BeginInvoke(new delegate_GeneralProcSendTuneWithAction_NoRtn(ModifyFileGroupAndGetBindVar), FileGroupNextAction(aFamily), aSession);
            }
            else if (aFamily == "LabGetScenarioPlanThenCreateUserAlt")
            {
                // Unlike the other follow-ups, this one runs at once on the current thread rather
                // than being posted.
                Action_OnLabMidUI(TAction.CreateUserDefined, TScenarioScope.None, aSession);
            }
            else if (lFamily == TResultFamily.RunResult && aFamily != "LabGetBindVarListAndThenRunResult")
            {
                // Only the run SQL text and plan variants show the result here, while the bind
                // variable variant is excluded. ShowRunResult posts the form itself.
                ShowRunResult(aSession);
            }
            else if (lFamily == TResultFamily.TestForScalability && aFamily != "LabGetBindVarListAndTestForScalability")
            {
                // The options dialog is shown on the UI thread, not on the dispatcher's.
                if (IsHandleCreated)
                    BeginInvoke(new delegate_GeneralProcSendTune(TestForScalability), aSession);
            }

            // The outdated flags are reloaded on the UI thread after every Complete, including one
            // that goes on.
            RunInUI(new delegate_GeneralProcWithControllerActionPara(LoadOutdatedFlagOf), aSession, aAction);
            ucSQLDetails.UpdateUIComponentsIfRelevant(aSession);
            ucCompareScenario.UpdateUIComponentsIfRelevant(aSession);
        }

        /// <summary>
        /// The request ended without completing (Invalid, Abort or Error): its processing is
        /// released, the explorer shows the state and an error message is shown.
        /// </summary>
        private void ReturnEnd(TLabControllerActions aAction, string aFamily, string aStage, TuningSession aSession)
        {
            // An ended request always releases its processing, whatever its stage, so a failed
            // step never leaves the session marked busy.
            ReleaseProcessing(aSession, ProcessingOf(aFamily));
            UpdateExplorerState(aSession, aAction);
            switch (aStage)
            {
                case "Invalid":
                    RunInUI(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateSchemaConnectionState), aSession, aAction);
                    RunInUI(new delegate_GeneralProcWithControllerActionPara(LoadOutdatedFlagOf), aSession, aAction);
                    break;
                case "Abort":
                    // After the explorer has shown the _Abort state, it also shows the aborted
                    // state that Abort_Completed shows.
                    UpdateExplorerState(aSession, TLabControllerActions.Abort_Completed);
                    break;
                case "Error":
                    // Only a non-empty message is shown. It is posted, so the dispatcher thread
                    // does not wait on the message box.
                    if (!string.IsNullOrEmpty(aSession.Message) && IsHandleCreated)
                        BeginInvoke(new Action<string>(ShowControllerError), aSession.Message);
                    break;
            }
            // Scan, dummy bind variable and temp table requests also tell their SQL details views
            // that they ended.
            switch (FamilyOf(aFamily))
            {
                case TResultFamily.Scan:
                    ucSQLDetails.Return_ManualScan(aAction, aSession);
                    break;
                case TResultFamily.ReqDummyBindVar:
                    ucSQLDetails.Return_ReqDummyBindVar(aAction, aSession);
                    break;
                case TResultFamily.TempTable:
                    RunInUI(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateTempTableStatus), aSession, aAction);
                    break;
            }
            ucSQLDetails.UpdateUIComponentsIfRelevant(aSession);
            ucCompareScenario.UpdateUIComponentsIfRelevant(aSession);
        }

        /// <summary>
        /// After the bind variables of a request are known: scenarios with errors or already
        /// aborting are put back, the others go on with the ModifyBindVar* step (which asks for the
        /// bind variable values), or with the SQL wizard when the SQL still needs T-SQL or temp
        /// tables. aOriginalAction is the GetBindVarList* action that started it.
        /// </summary>
        private void GoOnAfterBindVarList(TAction aOriginalAction, TuningSession aSentSession)
        {
            // The session may have been closed while the bind variables were fetched. In that case
            // the request is dropped without any further step.
            TuningSession lListSession = TuningLabList.GetSession(aSentSession.SessionID);
            if (lListSession == null)
            {
                return;
            }

            // The sent session keeps the arguments of the request; the lab list holds the bind
            // variables, temp tables and scenario states the request brought.
            TuningSession lSession = aSentSession;
            // lSession is the sent session object itself. It takes, through their Clone methods,
            // the bind variables and temp tables the lab list now holds, and it keeps its own when
            // the list has none.
            if (lListSession.BindVariables != null)
                lSession.BindVariables = lListSession.BindVariables.Clone();
            if (lListSession.TempTableList != null)
                lSession.TempTableList = lListSession.TempTableList.ConvertAll(TTempTable.Clone);
            // The lab list's versions of the sent scenarios, cloned, replace the sent ones, so the
            // screening below sees the states the bind variable step left.
            List<Scenario> lScenarios = lListSession.GetScenarios(aSentSession.ScenarioList).ConvertAll(delegate(Scenario aScenario) { return aScenario.Clone(); });
            lSession.ClearAllScenario();
            lSession.AddScenario(lScenarios);

            TuningSession lGoOn, lWithError, lToBeAborted;
            // The scenarios are split three ways: those that go on, those with errors, and those
            // already being aborted.
            ScreenSessionToGoOn(lSession, out lGoOn, out lWithError, out lToBeAborted);

            // Error scenarios get their actual object data updated before their part of the
            // original action is cancelled.
            if (lWithError.ScenarioList.Count > 0)
            {
                UpdateActualObjectDataWhenGetPlanError(lWithError);
                HandleCancelAction(aOriginalAction, lWithError);
            }
            if (lToBeAborted.ScenarioList.Count > 0)
            {
                HandleCancelAction(aOriginalAction, lToBeAborted);
            }
            // When every scenario had an error or was aborting, no next step starts.
            if (lGoOn.ScenarioList.Count == 0)
            {
                return;
            }

            TAction lNextAction = NextActionOf(aOriginalAction);
            // Only the first scenario's status is checked, and the choice applies to every
            // scenario that goes on. SQL without T-SQL, or with undefined temp tables, is scanned
            // first, and the rest go straight to the bind variable values.
            if (lGoOn.ScenarioList[0].Status == TLabScenarioStatus.DetectingBindVarsNoTSQL ||
                lGoOn.ScenarioList[0].Status == TLabScenarioStatus.DetectingBindVarsTempTableUndefined)
            {
                ScanSQLAndGetBindVar(lNextAction, lGoOn);
            }
            else
            {
                ModifyBindVarAndExecute(lNextAction, lGoOn);
            }
        }

        /// <summary>
        /// The ModifyBindVar* follow-up of a GetBindVarList* action (the inverse of
        /// ControllerActionToOriginalAction).
        /// </summary>
        private TAction NextActionOf(TAction aOriginalAction)
        {
            // Walks every enum value and stops at the first _Complete result whose original action
            // matches, then returns that result's next action. None means no result maps back to
            // the action.
            foreach (TLabControllerActions lAction in Enum.GetValues(typeof(TLabControllerActions)))
            {
                if (lAction.ToString().EndsWith("_Complete") && ControllerActionToOriginalAction(lAction) == aOriginalAction)
                {
                    return ControllerActionToNextAction(lAction);
                }
            }
            return TAction.None;
        }

        /// <summary>
        /// The action a file group request was the first step of.
        /// </summary>
        private static TAction FileGroupNextAction(string aFamily)
        {
            // LabRequestFileGroupAndThenGetPlan, and any other family not listed, falls to the
            // default GetBindVarListAndThenGetPlan.
            switch (aFamily)
            {
                case "LabRequestFileGroupAndThenExecuteFirstRecord": return TAction.GetBindVarListAndThenExecuteFirstRecord;
                case "LabRequestFileGroupAndThenExecuteAllRecords": return TAction.GetBindVarListAndThenExecuteAllRecords;
                case "LabRequestFileGroupAndThenRefreshAllPlan": return TAction.RefreshAllPlan;
                case "LabRequestFileGroupAndThenFillMissingPlan": return TAction.FillMissingPlan;
                case "LabRequestFileGroupAndThenBatchRunFirstRecord": return TAction.GetBindVarListAndThenBatchRunAutoFirstRecord;
                case "LabRequestFileGroupAndThenBatchRunAllRecords": return TAction.GetBindVarListAndThenBatchRunAutoAllRecords;
                case "LabRequestFileGroupAndThenGetVirtualPlan": return TAction.GetBindVarListAndThenGetVirtualPlan;
            }
            return TAction.GetBindVarListAndThenGetPlan;
        }

        /// <summary>
        /// Shows the run result of the first scenario: its run SQL (or its SQL text) with the
        /// values of its bind variables.
        /// </summary>
        private void ShowRunResult(TuningSession aSentSession)
        {
            // The form is posted with BeginInvoke, so without a handle nothing is shown. A request
            // without scenarios is also ignored.
            TuningSession lListSession = TuningLabList.GetSession(aSentSession.SessionID);
            if (lListSession == null || aSentSession.ScenarioList.Count == 0 || !IsHandleCreated)
            {
                return;
            }
            // Only the first sent scenario is shown, looked up in the lab list.
            Scenario lScenario = lListSession.GetScenario(aSentSession.ScenarioList[0]);
            if (lScenario == null || lScenario.SQL == null)
            {
                return;
            }
            // The run SQL is used when it has text. Otherwise, when it is null or empty, the
            // original SQL text is used.
            string lSQLText = !string.IsNullOrEmpty(lScenario.SQL.SQLForRun.SQLText) ?
                lScenario.SQL.SQLForRun.SQLText : lScenario.SQL.OriginalSQL.SQLText;

            // Only the scenario's own bind variables are used. With none, the SQL text is shown as
            // a single entry, and with some, GenerateRunResultDisplayText builds the entries into
            // lSQLs.
            List<BindVariables> lBindVars = lListSession.BindVariables == null ? new List<BindVariables>() :
                lListSession.BindVariables.GetBindVariablesByID(lScenario.ScenarioID.ToString(), BindVarOwnerIDType.BelongScenario);
            List<string> lSQLs = new List<string>();
            if (lBindVars.Count > 0)
                GenerateRunResultDisplayText(lSQLText, lBindVars, ref lSQLs);
            else
                lSQLs.Add(lSQLText);

            // The form opens on the UI thread. It gets the caption, the texts, the list session,
            // the bind variables, and the session that CloneWithoutScenarioButAddCloneInstead
            // builds for this scenario.
            BeginInvoke(new del_Run_Result_Form(ShowRunResultForm), FRetrieveFormCaption, lSQLs, lListSession, lBindVars,
                lListSession.CloneWithoutScenarioButAddCloneInstead(lScenario));
        }

        /// <summary>
        /// Tests the request's scenarios for scalability: after the options dialog (which SQL to
        /// include, user load) the load-testing component is given a command built from the
        /// session's connection, database and user, the scenarios' run SQL (or SQL text) with the
        /// kinds of SQL the options add, and their bind variables.
        /// </summary>
        private void TestForScalability(TuningSession aSentSession)
        {
            // A cancelled options dialog ends the test before anything is sent.
            TuningSession lListSession = TuningLabList.GetSession(aSentSession.SessionID);
            if (lListSession == null || ShowBMFOptionsWindow() != DialogResult.OK)
            {
                return;
            }
            TBMFOptionRec lOptions = frmBMFOptions.LastOptions;
            Scenario lOriginal = lListSession.OriginalScenario;
            List<Scenario> lScenarios = lListSession.GetScenarios(aSentSession.ScenarioList);
            // lRan holds the scenarios tested on all records and lRanFirst those tested on the
            // first record. The best and faster choices below pick from these only.
            List<Scenario> lRan = lListSession.ScenarioList.Where(s => s.TestedAllRecords).ToList();
            List<Scenario> lRanFirst = lListSession.ScenarioList.Where(s => s.TestedFirstRecord).ToList();
            // The original scenario goes first in the list.
            if (lOptions.OriginalSQLIncluded && lOriginal != null)
                lScenarios.Insert(0, lOriginal);
            if (lOptions.UserDefindSQLIncluded)
                lScenarios.AddRange(lListSession.ScenarioList.Where(s => s.GeneratedType == TScenarioType.UserDefined));
            if (lOptions.BestElapsedTimeSQLIncluded)
                lScenarios.AddRange(lRan.OrderBy(s => s.TotalElapsedTime).Take(lOptions.NumberOfBestElapsedTimeSQL));
            if (lOptions.BestResponseTimeSQLIncluded)
                lScenarios.AddRange(lRanFirst.OrderBy(s => s.TotalElapsedTime_FirstRecord).Take(lOptions.NumberOfBestResponseTimeSQL));
            // Needs an original tested on all records to compare with. Only scenarios strictly
            // faster than it are added, and the first-record option below works the same way on
            // first-record times.
            if (lOptions.AllFastElapsedSQLIncluded && lOriginal != null && lOriginal.TestedAllRecords)
                lScenarios.AddRange(lRan.Where(s => s.TotalElapsedTime < lOriginal.TotalElapsedTime));
            if (lOptions.AllFastResponseSQLIncluded && lOriginal != null && lOriginal.TestedFirstRecord)
                lScenarios.AddRange(lRanFirst.Where(s => s.TotalElapsedTime_FirstRecord < lOriginal.TotalElapsedTime_FirstRecord));

            // ReverseConnectionString fills the password, server and authentication mode from the
            // session's connection profile, and the user comes from the parsed profile.
            string lPassword = string.Empty, lServer = string.Empty;
            SQLSvrAuthMode lAuthMode = new SQLSvrAuthMode();
            TConnectionManager.ReverseConnectionString(lListSession.ConnectionProfile, ref lPassword, ref lServer, ref lAuthMode);
            // An empty parsing database falls back to the helper's current database, and an empty
            // parsing schema to its current user.
            TBMFContext lContext = new TBMFContext(ConnectionProfile.Parse(lListSession.ConnectionProfile).User, lPassword, lServer,
                string.IsNullOrEmpty(lListSession.ParsingDatabase) ? lListSession.DBAccessHelper.CurrentDatabase : lListSession.ParsingDatabase,
                string.IsNullOrEmpty(lListSession.ParsingSchema) ? lListSession.DBAccessHelper.CurrentUser : lListSession.ParsingSchema,
                lAuthMode.ToString());
            // Distinct drops a scenario that several options added, such as an original that is
            // also among the fastest, so each is sent once, as Scenario's equality judges.
            foreach (Scenario lScenario in lScenarios.Distinct())
            {
                // TSqlAlt is a struct: its fields are assigned without new, and each iteration
                // adds its own value to the list.
                TSqlAlt lSql;
                lSql.Name = lScenario.ScenarioName;
                lSql.Text = !string.IsNullOrEmpty(lScenario.SQL.SQLForRun.SQLText) ? lScenario.SQL.SQLForRun.SQLText : lScenario.SQL.OriginalSQL.SQLText;
                lContext.SQLs.Add(lSql);
                // A bind variable already held from an earlier scenario, as Contains judges, is
                // not added again.
                if (lListSession.BindVariables != null)
                    lContext.BindVars.AddRange(lListSession.BindVariables.GetBindVariablesByID(lScenario.ScenarioID.ToString(), BindVarOwnerIDType.BelongScenario)
                        .Where(b => !lContext.BindVars.Contains(b)));
            }
            TBMFProcessor.ProcessCommand(lContext.ToXML(TBMFProcessor.NewerThan57()));
        }

        #endregion

        #region Helpers
        /// <summary>
        /// Once a session is shown, the session tabs' pages load their controls, as the pages of
        /// the real tab control are all created with it: Compare then follows the session's
        /// scenarios before it is first opened. A page not in the tab strip (Deploy outside plan
        /// guide mode) loads when it is shown.
        /// </summary>
        private void CreateSessionPageControls()
        {
            // Runs over every page of the session tab control.
            foreach (DevExpress.XtraTab.XtraTabPage lPage in tabSessionHeader.TabPages)
            {
                // Only pages that are not created yet and are in the tab strip are created. A page
                // without a parent waits until it is shown.
                if (!lPage.Created && lPage.Parent != null)
                {
                    // through Control: a tab page's own Visible does not show a page not selected
                    Control lControl = lPage;
                    // The page's Visible value is saved and set back after CreateControl, so
                    // creating the page does not change whether it shows.
                    bool lVisible = lControl.Visible;
                    lControl.Visible = true;
                    lPage.CreateControl();
                    lControl.Visible = lVisible;
                }
            }
        }


        /// <summary>
        /// Runs on the UI thread: through Invoke from another thread, directly on it (or before
        /// the handle exists).
        /// </summary>
        private void RunInUI(Delegate aMethod, params object[] aArgs)
        {
            // Once the control is disposed, the work is dropped silently instead of being invoked.
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the method, so its
                // results are in place before the next line. An exception from the method reaches
                // the caller.
                Invoke(aMethod, aArgs);
            }
            else
            {
                // On the UI thread the call runs at once. DynamicInvoke wraps any exception in a
                // TargetInvocationException.
                aMethod.DynamicInvoke(aArgs);
            }
        }

        /// <summary>
        /// The session of the lab list when it holds the temp tables a content reply brought (see
        /// ReturnContent), else aSession.
        /// </summary>
        private TuningSession TempTablesOf(TuningSession aSession)
        {
            // When the Content part left temp tables in the list, the list's session is returned.
            // When the session is not in the list, or the list copy has no temp tables, the
            // session as sent is returned.
            TuningSession lKept = TuningLabList.GetSession(aSession.SessionID);
            return lKept != null && lKept.TempTableList != null ? lKept : aSession;
        }

        /// <summary>
        /// The session in the lab list takes the result (on the UI thread, as the grids are bound
        /// to it).
        /// </summary>
        private void UpdateLabListFromResult(TuningSession aSession)
        {
            // A null session, or one with an empty ID, is not merged into the list.
            if (aSession != null && !string.IsNullOrEmpty(aSession.SessionID))
            {
                RunInUI(new delegate_GeneralProcSendTune_RtnObj(TuningLabList.UpdateOrAddSession), aSession);
            }
        }

        /// <summary>
        /// The scenario mode pane of SQL details shows the state of a request (aborted for
        /// Abort_Completed and the _Abort results); it needs a current session.
        /// </summary>
        private void UpdateExplorerState(TuningSession aSession, TLabControllerActions aAction)
        {
            // Without a current session the explorer has nothing to show, so the call returns.
            if (FCurrentSession == null)
            {
                return;
            }
            // Abort_Completed gets the aborted-state update, and every other action passes itself
            // on to the state update.
            if (aAction == TLabControllerActions.Abort_Completed)
            {
                RunInUI(new delegate_GeneralProcSendTune(ucSQLDetails.UpdateScenarioExplorerAbortedState), aSession);
            }
            else
            {
                RunInUI(new delegate_GeneralProcWithControllerActionPara(ucSQLDetails.UpdateScenarioExplorerState), aSession, aAction);
            }
        }

        /// <summary>
        /// LoadOutdatedFlag for a controller result, on the UI thread (the plan panes show the
        /// flags).
        /// </summary>
        private void LoadOutdatedFlagOf(TuningSession aSession, TLabControllerActions aAction)
        {
            // Swaps the arguments into the session-then-action order of
            // delegate_GeneralProcWithControllerActionPara, so RunInUI can call LoadOutdatedFlag.
            LoadOutdatedFlag(aAction, aSession);
        }

        /// <summary>
        /// Copies the result's session status onto the lab list's session. A Default status never
        /// overwrites, and a session the list does not hold is skipped.
        /// </summary>
        private void UpdateSessionStatus(TuningSession aSession)
        {
            TuningSession lListSession = TuningLabList.GetSession(aSession.SessionID);
            if (lListSession != null && aSession.LabSessionStatus != TLabSessionStatus.Default)
            {
                lListSession.LabSessionStatus = aSession.LabSessionStatus;
            }
        }

        /// <summary>
        /// Sets only one flag per call, and only to true. A scenario that the lab list's session
        /// does not hold is skipped.
        /// </summary>
        private void MarkScenariosTested(TuningSession aSession, bool aFirstRecord)
        {
            TuningSession lListSession = TuningLabList.GetSession(aSession.SessionID);
            if (lListSession == null)
            {
                return;
            }
            foreach (Scenario lScenario in aSession.ScenarioList)
            {
                Scenario lListScenario = lListSession.GetScenario(lScenario);
                if (lListScenario == null)
                    continue;
                if (aFirstRecord)
                    lListScenario.TestedFirstRecord = true;
                else
                    lListScenario.TestedAllRecords = true;
            }
        }

        /// <summary>
        /// Releases the processing kinds on the session and on each of its scenarios.
        /// </summary>
        private void ReleaseProcessing(TuningSession aSession, params TLabProcessing[] aProcessing)
        {
            // Releases nothing without a base user control or a session.
            if (BaseUserControlObj == null || aSession == null)
            {
                return;
            }
            // Each kind is removed under the session's key, and also under the key of the session
            // with its scenarios when it has any. For an Execute family with scenarios, that is
            // Execute and Detecting, each removed twice: four calls.
            foreach (TLabProcessing lProcessing in aProcessing)
            {
                Concurrent(SQLLabCommon.ToKey(aSession), lProcessing, null, ConcurrentAction.Remove);
                if (aSession.ScenarioList.Count > 0)
                    Concurrent(SQLLabCommon.ToKey(aSession, aSession.ScenarioList), lProcessing, null, ConcurrentAction.Remove);
            }
        }

        /// <summary>
        /// Shows the controller's message as an error with an OK button. ReturnEnd reaches it
        /// through BeginInvoke.
        /// </summary>
        private void ShowControllerError(string aMessage)
        {
            ShowMessage.Error(aMessage, MessageBoxButtons.OK);
        }

        #endregion
    }
}
