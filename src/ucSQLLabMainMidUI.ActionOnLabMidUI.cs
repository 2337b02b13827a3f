/*
 * Turns each lab UI action into a controller request, then folds the reply back into the shared
 * session list and the child controls. One switch maps the TAction to a TSQLLabUIActions code and
 * sends it either synchronously through ExecuteInController.Invoke or through
 * ExecuteInController_Dispatcher. A TuningSession reply is usually merged into TuningLabList with
 * Invoke, and then ucSQLDetails, ucCompareScenario or ucDeploy are refreshed. Index cases also
 * write into FCurrentSession, and several cases add or remove Concurrent tracker entries under
 * keys built by SQLLabCommon.ToKey. Pre actions and some plan actions call this method again, so
 * one request can pass through two or three cases.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.Common;
using ZenmeMex.Common.Business.Concurrent;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.SQLWorkload;
using ZenmeMex.MessageBox;
using ZenmeMex.SQLSvr.SQLWorkload;
using ActiproSoftware.SyntaxEditor;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;


namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabMainMidUI : AsyncOnSizeChangedBaseUserControlMidLvl, ucSQLLabBaseUI.ISQLLabStatusBarShowable
    {
        /// <summary>
        /// Returns the controller's reply in most cases, null when no case matches, and null or
        /// aObject itself on some early exits. aScope is not read in this method, and every nested
        /// call passes TScenarioScope.None. A nested call gets the same session object as the outer
        /// one, so a scenario list narrowed by an outer case is what the inner case sends.
        /// </summary>
        private object Action_OnLabMidUI(TAction aAction, TScenarioScope aScope, object aObject)
        {
            // Stays null unless a case assigns it. Cases whose guard fails, such as a missing
            // ExecuteInController, therefore return null to the caller, and no session list update
            // takes place.
            object lResult = null;

            // Null whenever aObject is not a TuningSession. Several cases dereference this
            // variable or cast aObject directly, so those cases only work when the caller passes a
            // session.
            TuningSession lSrcSession = aObject as TuningSession;

            switch (aAction)
            {
                // The controller gets the instance held in TuningLabList, looked up by SessionID,
                // not the caller's object. This way the close works on the copy that the grid
                // shows.
                case TAction.CloseLabSession:

                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        TuningSession lSession = TuningLabList.GetSession(((TuningSession)aObject).SessionID);
                        lResult = (TuningSession)ExecuteInController.Invoke(TSQLLabUIActions.LabCloseLab, lSession);
                    }
                    // If ExecuteInController is null, lResult is still null here and the list
                    // keeps the session as it was.
                    if (lResult != null)
                        Invoke(new delegate_GeneralProcSendTune_RtnObj(TuningLabList.UpdateOrAddSession), (TuningSession)lResult);
                    break;

                case TAction.DeleteLabSession:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        // The session may be missing from the list, for example when it was never
                        // loaded. The caller's object is then used in its place, and
                        // lSessionLoaded records which one was picked so that only a loaded
                        // session can trigger the confirmation question.
                        TuningSession lActualSession = TuningLabList.GetSession(((TuningSession)aObject).SessionID);
                        bool lSessionLoaded = lActualSession != null;
                        if (lActualSession == null) lActualSession = ((TuningSession)aObject);

                        // IsActionAllowed takes a list of key lists. Here there is exactly one
                        // inner list holding only the session ID, so the check asks whether
                        // deleting this one session clashes with any work the concurrency tracker
                        // still holds for it.
                        List<string> lSQLIDList = new List<string>();
                        List<TConcurrentSearchingObj> lProcessList = new List<TConcurrentSearchingObj>();
                        ConcurrentSearchingRtn lNotAllowed = ConcurrentSearchingRtn.Allowed;
                        List<List<string>> lKeyList = new List<List<string>>();

                        lSQLIDList.Add(lActualSession.SessionID);
                        lKeyList.Add(lSQLIDList);

                        lNotAllowed = IsActionAllowed(TAction.DeleteLabSession, lKeyList, ref lProcessList);
                        // Any result other than Allowed skips both the question and the delete, so
                        // the case returns null.
                        if (lNotAllowed == ConcurrentSearchingRtn.Allowed)
                        {
                            // The confirmation is asked only for a loaded session whose first
                            // scenario carries SQL text or alternative SQL text. A session with no
                            // scenarios, or with a blank first scenario, is deleted without
                            // asking.
                            if (lSessionLoaded && lActualSession.ScenarioList.Count > 0)
                            {
                                if (lActualSession.ScenarioList[0].HasSQLText() || lActualSession.ScenarioList[0].HasAlternativeSQLText())
                                {
                                    DialogResult lDialogResult = ShowMessage.Question(String.Format(rcString.Quest_ConfirmDeleteSession_Content, "session"),
                                        String.Format(rcString.Question_DeleteSession_Caption, "Session"),
                                        String.Format(rcString.Quest_ConfirmDeleteSession_Header, "Session"),
                                        MessageBoxButtons.YesNo);
                                    // Any answer other than Yes leaves the method at once with
                                    // null, so the controller is never called and the session
                                    // stays in the list.
                                    if (lDialogResult != DialogResult.Yes)
                                    {
                                        return null;
                                    }
                                }
                            }

                            // The session is removed from the UI only after the controller returns
                            // a non-null reply. A null reply leaves the list entry where it is.
                            lResult = (TuningSession)ExecuteInController.Invoke(TSQLLabUIActions.LabDeleteLab, lActualSession);
                            if (lResult != null)
                                RemoveLabSession(lActualSession);
                        }
                    }
                    break;

                case TAction.SaveLabSession:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        // Before saving, the current scenario mode layout and both grid bar
                        // layouts are read from the two child controls into the list session's
                        // UserData. The saved session therefore carries the layout on screen, not
                        // the one it had when it was loaded.
                        TuningSession lActualSession = TuningLabList.GetSession(((TuningSession)aObject).SessionID);

                        lActualSession.UserData.ScenarioModeLayout = ucSQLDetails.GetScenarioModeLayout(lActualSession);
                        lActualSession.UserData.ScenarioGridBarLayout = ucSQLDetails.GetScenarioGridBarLayout(lActualSession);
                        lActualSession.UserData.CompareScenarioGridBarLayout = ucCompareScenario.GetScenarioGridBarLayout(lActualSession);

                        lResult = (TuningSession)ExecuteInController.Invoke(TSQLLabUIActions.LabSaveLab, lActualSession);
                    }
                    // Same merge as the close case: the saved reply replaces the list entry on the
                    // UI thread, and nothing changes when lResult is null.
                    if (lResult != null)
                        Invoke(new delegate_GeneralProcSendTune_RtnObj(TuningLabList.UpdateOrAddSession), (TuningSession)lResult);
                    break;

                case TAction.ModifyLab:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        // The caller's session is sent as is, with no lookup in TuningLabList.
                        lResult = (TuningSession)ExecuteInController.Invoke(TSQLLabUIActions.LabModifyLab, (TuningSession)aObject);
                    }
                    if (lResult != null)
                    {
                        // The session tab is told to refresh before the list merge. After the
                        // merge, the best-plan icons in both controls, the cursor view and the
                        // plan outdated flags for the scenario selected in ucSQLDetails are
                        // refreshed from the same reply.
                        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_RefreshTab, TSQLLabMidUIs.SQLLabSessionTab), lResult);
                        Invoke(new delegate_GeneralProcSendTune_RtnObj(TuningLabList.UpdateOrAddSession), (TuningSession)lResult);
                        Invoke(new delegate_GeneralProcSendTune(ucSQLDetails.RefreshBestIcon), lResult);
                        Invoke(new delegate_GeneralProcSendTune(ucSQLDetails.Return_CursorUpdated), lResult);
                        Invoke(new delegate_GeneralProcSendTune(ucCompareScenario.RefreshBestIcon), lResult);
                        LoadPlanOutdatedFlagAfterUserIndexChange((TuningSession)lResult, ucSQLDetails.ScenarioID);
                    }
                    break;

                case TAction.ModifyScenario:
                    {
                        // There is no ExecuteInController null check in this case, and the reply
                        // is kept as returned, without a cast.
                        lResult = ExecuteInController.Invoke(TSQLLabUIActions.LabModifyScenario, lSrcSession);
                        TuningSession lTuningSession = lResult as TuningSession;

                        // Check if it is changing the query text, as the Table List information need to be unloaded.
                        if (!ReferenceEquals(lResult, aObject))
                        {
                            // Return_IsSQLModified is called only for a reply that is a
                            // TuningSession with exactly one scenario whose TablelistIndicator is
                            // not None. For example, a reply with two scenarios, or with one
                            // scenario marked None, leaves the compare control untouched, but
                            // lResult is still returned.
                            if (lTuningSession == null || lTuningSession.ScenarioList.Count != 1 || lTuningSession.ScenarioList[0].TablelistIndicator == TTablelistIndicator.None)
                            {
                                // Do Nothing...
                            }
                            else
                            {
                                ucCompareScenario.Return_IsSQLModified(lResult);
                            }
                        }
                        else
                        {
                            // A reply that is the very object passed in counts as "nothing
                            // changed", and the case returns null instead of the reply.
                            return null;
                        }
                    }
                    break;

                case TAction.GetScenarioSQLText:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        // Loads only the SQL text of the scenario detail. Unlike GetScenario, the
                        // reply is not merged into TuningLabList. It is only handed back, and a
                        // reply that is not a session leaves lResult null.
                        TuningSession lLabwithSQLText = ExecuteInController.Invoke(TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText, aObject) as TuningSession;
                        if (lLabwithSQLText != null)
                            lResult = lLabwithSQLText;
                    }
                    break;

                case TAction.GetScenario:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        // Loads the full scenario detail and merges it into the list on the UI
                        // thread before returning it.
                        TuningSession lLabwithSQLText = ExecuteInController.Invoke(TSQLLabUIActions.LabLoadScenarioDetail, aObject) as TuningSession;
                        if (lLabwithSQLText != null)
                        {
                            Invoke(new delegate_GeneralProcSendTune_RtnObj(TuningLabList.UpdateOrAddSession), lLabwithSQLText);
                            lResult = lLabwithSQLText;
                        }
                    }
                    break;
                case TAction.LabLoadScenarioDetail:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        // Same shape as GetScenario, but the controller loads the SQL text
                        // together with the plan and the plan guide detail.
                        TuningSession lLabwithSQLText = ExecuteInController.Invoke(TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText_Plan_PlanGuide, aObject) as TuningSession;
                        if (lLabwithSQLText != null)
                        {
                            Invoke(new delegate_GeneralProcSendTune_RtnObj(TuningLabList.UpdateOrAddSession), lLabwithSQLText);
                            lResult = lLabwithSQLText;
                        }
                    }
                    break;
                case TAction.GetScenarioList:
                    // Nothing is loaded for a session whose SessionID is the empty string.
                    // Otherwise a LoadLab entry is written to the concurrency tracker with
                    // Override before the load request, so any earlier LoadLab entry under the
                    // same key is replaced.
                    if (BaseUserControlObj.ExecuteInController_Dispatcher != null && ((TuningSession)aObject).SessionID != String.Empty)
                    {
                        Concurrent(SQLLabCommon.ToKey((TuningSession)aObject), TLabProcessing.LoadLab, null, ConcurrentAction.Override);
                        lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabLoadLab, aObject);
                    }
                    break;

                case TAction.GetPlan:
                    // The plain plan requests go straight to the dispatcher with no null checks.
                    // The reply is cast to TuningSession, so any other reply type throws
                    // InvalidCastException.
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetScenarioPlan, aObject);
                    break;
                case TAction.GetVirtualPlan:
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetScenarioVirtualPlan, aObject);
                    break;
                case TAction.RefreshAllPlan:
                    // A session holding any scenario of the three user-defined types is routed
                    // through GetBindVarListAndThenRefreshAllPlan, which discards bind variables
                    // first, and that result is returned directly. For example, a session with one
                    // User_Defined_1 scenario and the original takes the bind-variable path, while
                    // one with only generated scenarios goes straight to LabRefreshAllPlan.
                    if (lSrcSession.HasAnyScenarioWith(TScenarioType.User_Defined) || lSrcSession.HasAnyScenarioWith(TScenarioType.User_Defined_1) || lSrcSession.HasAnyScenarioWith(TScenarioType.User_Defined_2))
                    {
                        lResult = Action_OnLabMidUI(TAction.GetBindVarListAndThenRefreshAllPlan, TScenarioScope.None, (object)lSrcSession);
                        return lResult;
                    }
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabRefreshAllPlan, aObject);
                    break;
                case TAction.FillMissingPlan:
                    // Same user-defined routing as RefreshAllPlan, ending in
                    // GetBindVarListAndThenFillMissingPlan. Otherwise LabFillMissingPlan is sent
                    // with lSrcSession, which is the same reference as aObject when this point is
                    // reached.
                    if (lSrcSession.HasAnyScenarioWith(TScenarioType.User_Defined) || lSrcSession.HasAnyScenarioWith(TScenarioType.User_Defined_1) || lSrcSession.HasAnyScenarioWith(TScenarioType.User_Defined_2))
                    {
                        lResult = Action_OnLabMidUI(TAction.GetBindVarListAndThenFillMissingPlan, TScenarioScope.None, (object)lSrcSession);
                        return lResult;
                    }
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabFillMissingPlan, lSrcSession);
                    break;
                case TAction.Optimize:
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabOptimizing, aObject);
                    break;
                case TAction.DeleteScenario:
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabDeleteScenario, aObject);
                    break;
                case TAction.AbortRequest:
                    // Picks the check that matches the mode of the current session. In PlanGuide
                    // mode it asks whether an auto plan guide run is going on, and in any other
                    // mode whether auto optimizing is going on.
                    bool lRunningAuto = FCurrentSession.Mode == LabMode.PlanGuide ? ucSQLDetails.IsAutoPlanGuide() : ucSQLDetails.IsAutoOptimizing();
                    // The per-execution abort runs only while an auto run is active, the session
                    // has scenarios, and GetScenarioById(0) finds no scenario with ID 0. Every
                    // other request, including a session that does contain scenario 0, falls to
                    // the general LabAbortRequest branch.
                    if (lRunningAuto && lSrcSession.ScenarioList.Count > 0 && lSrcSession.GetScenarioById(0) == null)
                    {
                        if (BaseUserControlObj.ExecuteInController != null)
                        {
                            // Request execution abort (only do this for the original, as you want to cancel it only once, even though the db call does both the parent and the clone)
                            foreach (Scenario lScenario in lSrcSession.ScenarioList)
                            {
                                // Cancel on the database
                                lResult = (TuningSession)ExecuteInController.Invoke(TSQLLabUIActions.LabAutoOptimizeAbortOneOfTheExecution, lSrcSession.CloneWithoutScenarioButAddCloneInstead(lScenario));

                                //To Fire Aborting need to stop or remove the run from the list
                                Concurrent(SQLLabCommon.ToKey(lSrcSession, lSrcSession.ScenarioList), TLabProcessing.AutoOptimizeExecute, null, ConcurrentAction.Remove);
                                // The Concurrent calls in this loop use a key built from the whole
                                // scenario list, so every pass removes the AutoOptimizeExecute,
                                // AutoPlanGuideExecute and Aborting entries under the same key.
                                Concurrent(SQLLabCommon.ToKey(lSrcSession, lSrcSession.ScenarioList), TLabProcessing.AutoPlanGuideExecute, null, ConcurrentAction.Remove);
                                Concurrent(SQLLabCommon.ToKey(lSrcSession, lSrcSession.ScenarioList), TLabProcessing.Aborting, null, ConcurrentAction.Remove);

                                // lResult is overwritten on each pass, so the method returns the
                                // reply for the last scenario. A null reply for one scenario skips
                                // only that scenario's UI update.
                                if (lResult != null)
                                {
                                    TuningSession lUpdatedSession = lResult as TuningSession;
                                    if (lUpdatedSession != null)
                                    {
                                        Invoke(new delegate_GeneralProcSendTune_RtnObj(TuningLabList.UpdateOrAddSession), lUpdatedSession);

                                        // The four child refreshes run only once this control has
                                        // a window handle. They go out in order: auto-tune results
                                        // in both controls, the relevant UI components, and then
                                        // the aborted state in the scenario explorer.
                                        if (IsHandleCreated)
                                        {
                                            Invoke(new delegate_GeneralProcSendTune(ucSQLDetails.Return_AutoTuneUpdate), lResult);
                                            Invoke(new delegate_GeneralProcSendTune(ucCompareScenario.Return_TunAutoTuneUpdate), lResult);
                                            Invoke(new delegate_GeneralProcSendTune(ucSQLDetails.UpdateUIComponentsIfRelevant), lResult);
                                            Invoke(new delegate_GeneralProcSendTune(ucSQLDetails.UpdateScenarioExplorerAbortedState), lResult);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // While the session's batch ordering is running, no abort is sent and
                        // lResult stays null.
                        if (!ucSQLDetails.IsSessionBatchOrdering())
                            lResult = ExecuteInController_Dispatcher(TSQLLabUIActions.LabAbortRequest, lSrcSession);
                    }
                    break;
                case TAction.CreateUserDefined:
                    // CreateUserAlternative runs on the UI thread, and Control.Invoke hands back
                    // its return value, which becomes this case's result.
                    lResult = Invoke(new delegate_GeneralProcSendTune_RtnObj(CreateUserAlternative), aObject as TuningSession);
                    break;
                case TAction.ModifyIndex:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        // After a successful reply, every index flagged Modified is copied into
                        // FCurrentSession, and indexes with any other flag are left alone. The
                        // compare control then reloads its index list and the index references of
                        // the scenario selected in ucSQLDetails, and the plan outdated flags are
                        // recalculated for that scenario.
                        lResult = BaseUserControlObj.ExecuteInController.Invoke(TSQLLabUIActions.LabModifyIndex, aObject);
                        if (lResult != null)
                        {
                            TuningSession iSession = lResult as TuningSession;

                            foreach (TIndexObject lIndex in iSession.AvailableIndex)
                            {
                                if (lIndex.UIAction == TLabSessionAndScenarioUIAction.Modified)
                                    FCurrentSession.Assign(lIndex);
                            }

                            ucCompareScenario.ManageAvailableIndex(iSession.AvailableIndex);
                            ucCompareScenario.IndexReferenceUpdated(iSession.SessionID, ucSQLDetails.ScenarioID);
                            LoadPlanOutdatedFlagAfterUserIndexChange(iSession, ucSQLDetails.ScenarioID);
                        }
                    }
                    break;

                case TAction.ModifyIndexStatus:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        // Same merge as ModifyIndex: Modified indexes are copied into
                        // FCurrentSession and the compare control is refreshed. This case does not
                        // recalculate the plan outdated flags.
                        lResult = BaseUserControlObj.ExecuteInController.Invoke(TSQLLabUIActions.LabModifyIndexStatus, aObject);
                        if (lResult != null)
                        {
                            TuningSession iSession = lResult as TuningSession;

                            foreach (TIndexObject lIndex in iSession.AvailableIndex)
                            {
                                if (lIndex.UIAction == TLabSessionAndScenarioUIAction.Modified)
                                    FCurrentSession.Assign(lIndex);
                            }

                            ucCompareScenario.ManageAvailableIndex(iSession.AvailableIndex);
                            ucCompareScenario.IndexReferenceUpdated(iSession.SessionID, ucSQLDetails.ScenarioID);
                        }
                    }
                    break;
                case TAction.NewIndex:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        // The reply must hold at least one available index and one scenario. A
                        // reference is built from the first index's ID and file group and added to
                        // the first scenario. The index and the scenario's first reference are
                        // then copied into FCurrentSession.
                        lResult = BaseUserControlObj.ExecuteInController.Invoke(TSQLLabUIActions.LabNewIndex, aObject);
                        if (lResult != null)
                        {
                            TuningSession iSession = lResult as TuningSession;
                            iSession.ScenarioList[0].IndexReferences.Add(new TIndexReference(iSession.AvailableIndex[0].ID, iSession.AvailableIndex[0].Options.FileGroup));

                            FCurrentSession.Assign(iSession.AvailableIndex[0]);
                            FCurrentSession.GetScenario(iSession.ScenarioList[0]).AssignIndex(iSession.ScenarioList[0].IndexReferences[0]);

                            ucCompareScenario.ManageAvailableIndex(iSession.AvailableIndex);
                            ucCompareScenario.IndexReferenceUpdated(iSession.SessionID, iSession.ScenarioList[0].ScenarioID);
                            LoadPlanOutdatedFlagAfterUserIndexChange(iSession, ucSQLDetails.ScenarioID);
                            // Returns the reply directly once the UI is updated. When the reply is
                            // null, control drops to the break and null is returned.
                            return iSession;
                        }
                    }
                    break;
                case TAction.AddIndex:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        // Unlike NewIndex, no reference is created here. The first index and the
                        // first reference already in the reply are copied into FCurrentSession, so
                        // the controller's reply must carry both.
                        lResult = BaseUserControlObj.ExecuteInController.Invoke(TSQLLabUIActions.LabAddIndex, aObject);
                        if (lResult != null)
                        {
                            TuningSession iSession = lResult as TuningSession;

                            FCurrentSession.Assign(iSession.AvailableIndex[0]);
                            FCurrentSession.GetScenario(iSession.ScenarioList[0]).AssignIndex(iSession.ScenarioList[0].IndexReferences[0]);

                            ucCompareScenario.ManageAvailableIndex(iSession.AvailableIndex);
                            ucCompareScenario.IndexReferenceUpdated(iSession.SessionID, iSession.ScenarioList[0].ScenarioID);
                            LoadPlanOutdatedFlagAfterUserIndexChange(iSession, ucSQLDetails.ScenarioID);
                        }
                    }
                    break;
                case TAction.DeleteIndex:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        // Each returned index is applied by its flag: Modified is copied into
                        // FCurrentSession, Delete is removed from it, and any other flag is
                        // ignored. The first scenario's references in the reply are then removed
                        // from the matching scenario of the current session.
                        lResult = BaseUserControlObj.ExecuteInController.Invoke(TSQLLabUIActions.LabDeleteIndex, aObject);
                        if (lResult != null)
                        {
                            TuningSession iSession = lResult as TuningSession;

                            foreach (TIndexObject lIndex in iSession.AvailableIndex)
                            {
                                switch (lIndex.UIAction)
                                {
                                    case TLabSessionAndScenarioUIAction.Modified:
                                        FCurrentSession.Assign(lIndex);
                                        break;
                                    case TLabSessionAndScenarioUIAction.Delete:
                                        FCurrentSession.Remove(lIndex);
                                        break;
                                }
                            }
                            FCurrentSession.GetScenario(iSession.ScenarioList[0]).RemoveIndex(iSession.ScenarioList[0].IndexReferences);
                            ucCompareScenario.ManageAvailableIndex(iSession.AvailableIndex);
                            ucCompareScenario.IndexReferenceUpdated(iSession.SessionID, iSession.ScenarioList[0].ScenarioID);
                            LoadPlanOutdatedFlagAfterUserIndexChange(iSession, ucSQLDetails.ScenarioID);
                        }
                    }
                    break;
                case TAction.UnlinkIndex:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        // Indexes flagged Modified or Add are copied into FCurrentSession, so an
                        // unlink that yields a new index also registers it.
                        lResult = BaseUserControlObj.ExecuteInController.Invoke(TSQLLabUIActions.LabUnlinkIndex, aObject);
                        if (lResult != null)
                        {
                            TuningSession iSession = lResult as TuningSession;

                            foreach (TIndexObject lIndex in iSession.AvailableIndex)
                                if (lIndex.UIAction == TLabSessionAndScenarioUIAction.Modified || lIndex.UIAction == TLabSessionAndScenarioUIAction.Add)
                                    FCurrentSession.Assign(lIndex);


                            // For each scenario flagged Modified, the reference the caller sent,
                            // taken from the first scenario of the request, is found in the
                            // current session's copy of the reply's first scenario and replaced in
                            // place by the reply's first reference. IndexOf returns -1 when no
                            // match is found, and the list is then left as it was.
                            foreach (Scenario lScenario in iSession.ScenarioList)
                            {
                                if (lScenario.LabScenarioUIAction == TLabSessionAndScenarioUIAction.Modified)
                                {
                                    Scenario lScenarioFromCurrentSession = FCurrentSession.GetScenario(iSession.ScenarioList[0]);

                                    //find index of the index reference
                                    int lIndex = lScenarioFromCurrentSession.IndexReferences.IndexOf(lSrcSession.ScenarioList[0].IndexReferences[0]);
                                    if (lIndex >= 0)
                                    {
                                        lScenarioFromCurrentSession.IndexReferences[lIndex] = iSession.ScenarioList[0].IndexReferences[0];
                                    }
                                }
                            }

                            ucCompareScenario.ManageAvailableIndex(iSession.AvailableIndex);
                            ucCompareScenario.IndexReferenceUpdated(iSession.SessionID, iSession.ScenarioList[0].ScenarioID);
                            LoadPlanOutdatedFlagAfterUserIndexChange(iSession, ucSQLDetails.ScenarioID);
                        }
                    }
                    break;

                case TAction.RefreshDescDetail:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        // Only the header information of the list entry is refreshed from the
                        // reply, not the whole session.
                        lResult = (TuningSession)BaseUserControlObj.ExecuteInController.Invoke(TSQLLabUIActions.LabRefreshDescDetail, (TuningSession)aObject);
                        if (lResult != null)
                            TuningLabList.UpdateSessionHeaderInfo(lResult as TuningSession);
                    }
                    break;
                case TAction.IsDeployPageShow:
                    // Returns a boxed bool that tells whether the deploy page is the selected tab
                    // of the session header.
                    lResult = tabSessionHeader.SelectedPage == FDeployPage;
                    break;
                case TAction.SendSQLTextToManagePlan:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        // Prepare plan guides to send to the manage plan guide tab

                        WFSOpenPGInMgrPGs lInput = new WFSOpenPGInMgrPGs();
                        lInput.PlanGuideList = new List<String>();

                        Scenario lScenarioFromCurrentSession = FCurrentSession.GetScenario(lSrcSession.ScenarioList[0]);

                        lInput.ConnectionProfile = FCurrentSession.ConnectionProfile;

                        if (!String.IsNullOrEmpty(FCurrentSession.ParsingDatabase))
                        {
                            lInput.SetDatabase = FCurrentSession.ParsingDatabase;
                        }
                        else
                        {
                            lInput.SetDatabase = ((TDBAccessHelper)FCurrentSession.DBAccessHelper).CurrentDatabase;
                        }

                        // Names are collected only when the scenario has deploy results. The owner
                        // passed to GetDeployPlanGuideResult follows the same rule as the
                        // database, but it falls back to the helper only when the helper is not
                        // null, so it can stay null or empty.
                        if (lScenarioFromCurrentSession.DeployPlanGuideResult != null && lScenarioFromCurrentSession.DeployPlanGuideResult.Count > 0)
                        {
                            string lOwner = FCurrentSession.ParsingDatabase;
                            if (String.IsNullOrEmpty(lOwner) && FCurrentSession.DBAccessHelper != null)
                            {
                                lOwner = ((TDBAccessHelper)FCurrentSession.DBAccessHelper).CurrentDatabase;
                            }

                            DeployPlanGuides lPGs = lScenarioFromCurrentSession.GetDeployPlanGuideResult(FCurrentSession.ConnectionProfile, lOwner);
                            //Collect plan guide name
                            if (lPGs != null && lPGs.DeployPlanGuideList.Count > 0)
                                foreach (TDeployPlanGuide d in lPGs.DeployPlanGuideList)
                                    lInput.PlanGuideList.Add(d.Name);
                        }

                        // The reply is not kept, so this case always returns null.
                        ExecuteInController_Dispatcher(TSQLLabUIActions.LabOpenPGInMgrPGs, lInput);
                    }
                    break;
                case TAction.SendToDeployTab:
                    // Acts only on a request that holds exactly one scenario: the deploy control
                    // selects that scenario, and then the header switches to the deploy page.
                    if (lSrcSession != null && lSrcSession.ScenarioList.Count == 1)
                    {
                        ucDeploy.ChooseScenario(lSrcSession.ScenarioList[0].ScenarioID);
                        tabSessionHeader.SelectedPage = FDeployPage;
                    }
                    break;
                // A null reply is not read here. The list entry is replaced right away only when just the original
                // SQL scenario is left.
                case TAction.RestartLabKeepOriginal:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        TuningSession lSession = (TuningSession)ExecuteInController.Invoke(TSQLLabUIActions.LabRestartLabKeepOriginal, aObject);
                        if (lSession != null && lSession.ScenarioList.Count == 1 && lSession.ScenarioList[0].GeneratedType == TScenarioType.Original_SQL)
                        {
                            Invoke(new delegate_GeneralProcSendTune_RtnObj(TuningLabList.UpdateOrAddSession), lSession);
                        }
                        if (lSession != null)
                        {
                            // The grid suspensions are queued with BeginInvoke, while the batch
                            // restart on both scenario explorers begins right away on the calling
                            // thread.
                            BeginInvoke(new delegate_GeneralProc(ucSQLDetails.SuspendGrid));
                            BeginInvoke(new delegate_GeneralProc(ucCompareScenario.SuspendGrid));
                            ucSQLDetails.ScenarioExplorerGrid.BeginBatchRestart();
                            ucCompareScenario.ScenarioExplorerGrid.BeginBatchRestart();

                            // All edits go to the list's own instance, not the reply. Its
                            // available indexes are cleared, and every scenario that the reply
                            // flags Delete is removed by ID inside one list-change bracket, before
                            // RestartKeepOrg resets what remains.
                            TuningSession lSessionInGrid = TuningLabList.GetSession(lSession);
                            lSessionInGrid.AvailableIndex.Clear();

                            //begin change for database link
                            lSessionInGrid.BeginListChange();
                            foreach (Scenario lScen in lSession.ScenarioList)
                            {
                                if (lScen.LabScenarioUIAction == TLabSessionAndScenarioUIAction.Delete)
                                {
                                    lSessionInGrid.RemoveScenario(lScen.ScenarioID);
                                }
                            }
                            lSessionInGrid.EndListChange();
                            //end change for database link 

                            lSessionInGrid.RestartKeepOrg();


                            // A stored session whose status is Default takes the caller's status. A
                            // session that was Saved becomes Modified, because the restart changed
                            // it.
                            if (lSessionInGrid.LabSessionStatus == TLabSessionStatus.Default)
                                lSessionInGrid.LabSessionStatus = ((TuningSession)aObject).LabSessionStatus;
                            if (((TuningSession)aObject).LabSessionStatus == TLabSessionStatus.Saved)
                                lSessionInGrid.LabSessionStatus = TLabSessionStatus.Modified;

                            // The batches are closed in the reverse order of opening. Index lists
                            // are cleared synchronously, while the grid resumes and the clearing
                            // of optimization and index detail are queued after the earlier
                            // BeginInvoke calls.
                            ucCompareScenario.ScenarioExplorerGrid.EndBatchRestart();
                            ucSQLDetails.ScenarioExplorerGrid.EndBatchRestart();

                            Invoke(new delegate_GeneralProc(ucSQLDetails.ClearAvailableIndex));
                            Invoke(new delegate_GeneralProc(ucCompareScenario.ClearAvailableIndex));
                            BeginInvoke(new delegate_GeneralProc(ucCompareScenario.ResumeGrid));
                            BeginInvoke(new delegate_GeneralProc(ucSQLDetails.ResumeGrid));
                            BeginInvoke(new delegate_GeneralProc(ucSQLDetails.ClearOptimizationAndIndexDetail));
                        }
                        // Runs whether or not the controller replied, so the RestartLab entry
                        // under the caller's key is removed even when the restart returned null.
                        Concurrent(SQLLabCommon.ToKey((TuningSession)aObject), TLabProcessing.RestartLab, null, ConcurrentAction.Remove);
                        if (lSession != null)
                        {
                            // Each refresh looks up the list instance again and is queued, so the
                            // SQL view and both sets of UI components see the session as restarted
                            // above.
                            BeginInvoke(new delegate_GeneralProcSendTune(ucSQLDetails.RefreshSQL), TuningLabList.GetSession(lSession));
                            BeginInvoke(new delegate_GeneralProcSendTune(ucSQLDetails.UpdateUIComponentsIfRelevant), TuningLabList.GetSession(lSession));
                            BeginInvoke(new delegate_GeneralProcSendTune(ucCompareScenario.UpdateUIComponentsIfRelevant), TuningLabList.GetSession(lSession));
                            ToggleDeployTab();
                        }
                        // An update with a copy of the session that has no jobs closes the
                        // restart. This step runs only when the controller returned a session.
                        if (IsHandleCreated && lSession != null)
                        {
                            TuningSession lNoChildSession = (TuningSession)lSession.CloneWithoutJobs();
                            Invoke(new delegate_GeneralProcSendTune_RtnObj(TuningLabList.UpdateOrAddSession), lNoChildSession);
                        }
                    }
                    break;
                case TAction.RestartLabClearOriginal:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        // Unlike the keep-original restart, this path suspends both grids
                        // synchronously with Invoke before the batch restart begins, and it also
                        // clears the session's Parameterizable value.
                        TuningSession lSession = (TuningSession)ExecuteInController.Invoke(TSQLLabUIActions.LabRestartLabClearOriginal, aObject);

                        if (lSession != null)
                        {
                            Invoke(new delegate_GeneralProc(ucSQLDetails.SuspendGrid));
                            Invoke(new delegate_GeneralProc(ucCompareScenario.SuspendGrid));
                            ucSQLDetails.ScenarioExplorerGrid.BeginBatchRestart();
                            ucCompareScenario.ScenarioExplorerGrid.BeginBatchRestart();

                            TuningSession lSessionInGrid = TuningLabList.GetSession(lSession);
                            lSessionInGrid.Parameterizable = null;
                            //begin change for database link
                            lSessionInGrid.BeginListChange();
                            foreach (Scenario lScen in lSession.ScenarioList)
                            {
                                if (lScen.LabScenarioUIAction == TLabSessionAndScenarioUIAction.Delete)
                                {
                                    lSessionInGrid.RemoveScenario(lScen.ScenarioID);
                                }
                            }
                            lSessionInGrid.EndListChange();
                            //end change for database link


                            lSessionInGrid.Restart();
                            lSessionInGrid.ScenarioList.Clear();
                            lSessionInGrid.OriginalScenario.Clear();
                            lSessionInGrid.OriginalScenario.ParentSession = FCurrentSession;
                            lSessionInGrid.AddScenario(lSession.GetScenarioById(lSession.OriginalScenario.ScenarioID));

                            // A worked case: a stored session with status Default and a caller
                            // whose status is Saved first takes Saved, and the next check then
                            // turns it into Modified. A stored Modified session with a Default
                            // caller stays Modified.
                            if (lSessionInGrid.LabSessionStatus == TLabSessionStatus.Default)
                                lSessionInGrid.LabSessionStatus = ((TuningSession)aObject).LabSessionStatus;
                            if (((TuningSession)aObject).LabSessionStatus == TLabSessionStatus.Saved)
                                lSessionInGrid.LabSessionStatus = TLabSessionStatus.Modified;

                            ucCompareScenario.ScenarioExplorerGrid.EndBatchRestart();
                            ucSQLDetails.ScenarioExplorerGrid.EndBatchRestart();

                            // Here index clearing, grid resume and clearing of execution
                            // statistics all run synchronously, so both grids are live again
                            // before the RestartLab entry is removed.
                            Invoke(new delegate_GeneralProc(ucSQLDetails.ClearAvailableIndex));
                            Invoke(new delegate_GeneralProc(ucCompareScenario.ClearAvailableIndex));
                            Invoke(new delegate_GeneralProc(ucCompareScenario.ResumeGrid));
                            Invoke(new delegate_GeneralProc(ucSQLDetails.ResumeGrid));
                            Invoke(new delegate_GeneralProc(ucSQLDetails.ClearExecutionStat));
                        }
                        Concurrent(SQLLabCommon.ToKey((TuningSession)aObject), TLabProcessing.RestartLab, null, ConcurrentAction.Remove);
                        if (lSession != null)
                        {
                            // Both controls are cleared and then fed the list's instance through
                            // each refresh in turn. The scenario explorers and the SQL text editor
                            // are pointed at that instance, so none of them keeps the session
                            // object from before the restart.
                            Invoke(new delegate_GeneralProc(ucSQLDetails.Clear));
                            Invoke(new delegate_GeneralProc(ucCompareScenario.Clear));
                            TuningSession lNewSession = TuningLabList.GetSession(lSession);
                            ucSQLDetails.Invoke(new delegate_GeneralProcSendTune(ucSQLDetails.Return_SessionUpdated), lNewSession);
                            ucSQLDetails.Invoke(new delegate_GeneralProcSendTune(ucSQLDetails.RefreshSQL), lNewSession);
                            ucSQLDetails.Invoke(new delegate_GeneralProcSendTune(ucSQLDetails.SetScenarioModeLayout), lNewSession);
                            ucCompareScenario.Invoke(new delegate_GeneralProcSendTune(ucCompareScenario.SetScenarioBarLayout), lNewSession);
                            ucSQLDetails.Invoke(new delegate_GeneralProcWithObjPara(ucSQLDetails.Return_CursorUpdated), lNewSession);
                            ucSQLDetails.Invoke(new delegate_GeneralProcWithObjPara(ucSQLDetails.Return_BindVarUpdated), lNewSession);
                            ucSQLDetails.Invoke(new delegate_GeneralProcSendTune(ucSQLDetails.UpdateTemptCount), lNewSession);
                            ucSQLDetails.ScenarioExplorerGrid.CurrentTuningSession = lNewSession;
                            ucSQLDetails.SQLTextScenario.CurrentTuningSession = lNewSession;
                            ucCompareScenario.ScenarioExplorerGrid.CurrentTuningSession = lNewSession;

                            ucSQLDetails.Invoke(new delegate_GeneralProcSendTune(ucSQLDetails.UpdateUIComponentsIfRelevant), lNewSession);
                            ucCompareScenario.Invoke(new delegate_GeneralProcSendTune(ucCompareScenario.UpdateUIComponentsIfRelevant), lNewSession);
                            ToggleDeployTab();
                            ucSQLDetails.ClearBrowserHelperAndClearData();
                        }
                        // As in the keep-original path, a copy of the reply without jobs is merged
                        // into the list once the handle exists and the controller replied.
                        if (IsHandleCreated && lSession != null)
                        {
                            TuningSession lNoChildSession = (TuningSession)lSession.CloneWithoutJobs();
                            Invoke(new delegate_GeneralProcSendTune_RtnObj(TuningLabList.UpdateOrAddSession), lNoChildSession);
                        }
                    }

                    break;
                // Each GetBindVarListAndThen case first drops the bind variables on the caller's
                // copy and, for the QueryOptimizer owner, on the list instance, along with
                // SQL-related objects, so the controller has to build the bind variable list
                // again. This one also drops the plan guide usage on both.
                case TAction.GetBindVarListAndThenGetPlan:
                    lSrcSession.DiscardBindVar();
                    lSrcSession.DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenGetPlan, aObject);
                    break;
                // The virtual plan path keeps the plan guide usage and discards only bind
                // variables and SQL-related objects.
                case TAction.GetBindVarListAndThenGetVirtualPlan:
                    lSrcSession.DiscardBindVar();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenGetVirtualPlan, aObject);
                    break;
                // Fill-missing-plan, both execute cases, run result and scalability all keep the
                // plan guide usage. They discard only bind variables and SQL-related objects on
                // both the copy and the list instance.
                case TAction.GetBindVarListAndThenFillMissingPlan:
                    lSrcSession.DiscardBindVar();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenFillMissingPlan, aObject);
                    break;
                case TAction.GetBindVarListAndThenRefreshAllPlan:
                    lSrcSession.DiscardBindVar();
                    lSrcSession.DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenRefreshAllPlan, aObject);
                    break;
                case TAction.GetBindVarListAndThenExecuteFirstRecord:
                    lSrcSession.DiscardBindVar();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenExecuteFirstRecord, aObject);
                    break;
                case TAction.GetBindVarListAndThenExecuteAllRecords:
                    lSrcSession.DiscardBindVar();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenExecuteAllRecords, aObject);
                    break;
                case TAction.GetBindVarListAndThenRunResult:
                    lSrcSession.DiscardBindVar();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenRunResult, aObject);
                    break;
                case TAction.GetBindVarListAndTestForScalability:
                    lSrcSession.DiscardBindVar();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndTestForScalability, aObject);
                    break;
                // The two batch run cases drop the plan guide usage on the caller's copy only. The
                // list instance keeps its plan guide usage but loses its bind variables and
                // SQL-related objects.
                case TAction.GetBindVarListAndThenBatchRunAutoFirstRecord:
                    lSrcSession.DiscardBindVar();
                    lSrcSession.DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord, aObject);
                    break;
                case TAction.GetBindVarListAndThenBatchRunAutoAllRecords:
                    lSrcSession.DiscardBindVar();
                    lSrcSession.DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoAllRecords, aObject);
                    break;
                // The auto optimize, rewrite, plan guide and user-defined cases drop the plan
                // guide usage on both the caller's copy and the list instance before the request.
                case TAction.GetBindVarListAndThenAutoOptimizeFirstRecord:
                    lSrcSession.DiscardBindVar();
                    lSrcSession.DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord, aObject);
                    break;
                case TAction.GetBindVarListAndThenAutoOptimizeAllRecords:
                    lSrcSession.DiscardBindVar();
                    lSrcSession.DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeAllRecords, aObject);
                    break;
                case TAction.GetBindVarListAndThenRewrite:
                    lSrcSession.DiscardBindVar();
                    lSrcSession.DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenRewrite, aObject);
                    break;
                // The virtual index case drops the plan guide usage only on the caller's copy,
                // like the batch run cases.
                case TAction.GetBindVarListThenGenerateVirtualIndex:
                    lSrcSession.DiscardBindVar();
                    lSrcSession.DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenGenerateVirtualIndex, aObject);
                    break;
                case TAction.GetBindVarListThenOptimizeAndIndexIndexStage:
                    lSrcSession.DiscardBindVar();
                    lSrcSession.DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    // The controller request sent here is
                    // LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage.
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage, aObject);
                    break;
                case TAction.GetBindVarListAndThenModifyTempTables:
                    lSrcSession.DiscardBindVar();
                    // For temp tables, only the bind variables owned by TempTable are dropped from
                    // the list instance. SQL-related objects and plan guide usage stay in place.
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(BindVarOwnerIDType.TempTable);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabTempTableBindVarReq, aObject);
                    break;
                case TAction.GetBindVarListAndThenGenPlanGuide:
                    lSrcSession.DiscardBindVar();
                    lSrcSession.DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenGenPlanGuide, aObject);
                    break;
                case TAction.GetBindVarListAndThenAutoPlanGuideAllRecords:
                    lSrcSession.DiscardBindVar();
                    lSrcSession.DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords, aObject);
                    break;
                case TAction.GetBindVarListAndThenAutoPlanGuideFirstRecord:
                    lSrcSession.DiscardBindVar();
                    lSrcSession.DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord, aObject);
                    break;
                case TAction.GetBindVarListAndThenCreateUserDefineAlt:
                    lSrcSession.DiscardBindVar();
                    lSrcSession.DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardBindVar(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    TuningLabList.GetSession(lSrcSession).DiscardPlanGuideUsed();
                    TuningLabList.GetSession(lSrcSession).DiscardSQLRelatedObj(lSrcSession, BindVarOwnerIDType.QueryOptimizer);
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetBindVarListAndThenCreateUserAlt, aObject);
                    break;
                case TAction.ModifyBindVarAndGetRunSQLTextThenRunResult:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        lSrcSession.ScenarioList[0].DiscardSQLRunText(); // will discard the runsqltext, so it will also get the new bindvalue if has any
                        TuningLabList.GetSession(lSrcSession).GetScenario(lSrcSession.ScenarioList[0]).DiscardSQLRunText(); // will discard the runsqltext, so it will also get the new bindvalue if has any
                        // Runs after both discards above, so the run text that is rebuilt picks up
                        // the edited bind values.
                        lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetRunSQLTestThenRunResult, aObject);
                    }
                    break;
                case TAction.ModifyBindVarAndGetRunSQLTextThenTestForScalability:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        // These ModifyBindVar cases check ExecuteInController but send through
                        // ExecuteInController_Dispatcher. They only dispatch the chained request,
                        // with no local discards.
                        lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetRunSQLTestThenTestForScalability, aObject);
                    }
                    break;
                case TAction.ModifyBindVarAndGetPlanAndThenCreateUserAlt:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetScenarioPlanThenCreateUserAlt, aObject);
                    }
                    break;
                case TAction.ModifyBindVarAndGetPlanAndGetRunSQLTextThenRunResult:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult, aObject);
                    }
                    break;
                case TAction.ModifyBindVarAndGetPlanAndGetRunSQLTextThenTestForScalability:
                    if (BaseUserControlObj.ExecuteInController != null)
                    {
                        lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability, aObject);
                    }
                    break;
                case TAction.ModifyBindVarAndGetPlan:
                    // After bind variables are edited, the plain plan requests are sent again
                    // unchanged, with no further discards.
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetScenarioPlan, aObject);
                    break;
                case TAction.ModifyBindVarAndGetVirtualPlan:
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetScenarioVirtualPlan, aObject);
                    break;
                case TAction.ModifyBindVarAndFillMissingPlan:
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabFillMissingPlan, aObject);
                    break;
                case TAction.ModifyBindVarAndRefreshPlan:
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabRefreshAllPlan, aObject);
                    break;
                case TAction.ModifyBindVarAndExecuteFirstRecord:
                    {
                        // A null aObject casts to null and is returned at once. Otherwise one
                        // request is sent per scenario, each with a clone of the session that
                        // holds only that scenario. With three scenarios, three requests go out,
                        // and lResult keeps the last reply.
                        TuningSession lTs = (TuningSession)aObject;
                        if (lTs == null) return aObject;

                        foreach (Scenario lScenario in lTs.ScenarioList)
                        {
                            lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabExecuteScenarioFirstRecord, lSrcSession.CloneWithoutScenarioButAddCloneInstead(lScenario));
                        }
                        break;
                    }
                case TAction.ModifyBindVarAndExecuteAllRecords:
                    {
                        TuningSession lTs = (TuningSession)aObject;
                        if (lTs == null) return aObject;

                        foreach (Scenario lScenario in lTs.ScenarioList)
                        {
                            lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabExecuteScenarioAllRecords, lSrcSession.CloneWithoutScenarioButAddCloneInstead(lScenario));
                        }
                        break;
                    }
                case TAction.ModifyBindVarAndThenBatchRunAutoFirstRecord:
                    // Each of these cases returns aObject unchanged when it is not a session.
                    // Otherwise it sends the matching controller request for the edited bind
                    // variables.
                    if (lSrcSession == null) return aObject;
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGaussianExeOrderFirstRecord, lSrcSession);
                    break;
                case TAction.ModifyBindVarAndThenBatchRunAutoAllRecords:
                    if (lSrcSession == null) return aObject;
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGaussianExeOrderAllRecords, lSrcSession);
                    break;
                case TAction.ModifyBindVarAndAutoOptimizeFirstRecord:
                    if (lSrcSession == null) return aObject;
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabAutoOptimizeFirstRecord, lSrcSession);
                    break;
                case TAction.ModifyBindVarAndAutoOptimizeAllRecords:
                    if (lSrcSession == null) return aObject;
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabAutoOptimizeAllRecords, lSrcSession);
                    break;
                case TAction.ModifyBindVarAndThenRewrite:
                    if (lSrcSession == null) return aObject;
                    // Rewrite reuses the plain LabOptimizing request, and it passes aObject, the
                    // same reference as lSrcSession here.
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabOptimizing, aObject);
                    break;
                case TAction.ModifyBindVarAndThenGenerateVirtualIndex:
                    if (lSrcSession == null) return aObject;
                    // The virtual index and optimize-stage replies are kept as returned, without
                    // the TuningSession cast used by the other cases.
                    lResult = ExecuteInController_Dispatcher(TSQLLabUIActions.LabIndexAdvice, lSrcSession);
                    break;
                case TAction.ModifyBindVarAndThenOptimizeAndIndexOptimizeStage:
                    if (lSrcSession == null) return aObject;
                    lResult = ExecuteInController_Dispatcher(TSQLLabUIActions.LabOptimizeAndIndexOptimizeStage, lSrcSession);
                    break;
                case TAction.ModifyBindVarAndThenGenPlanGuide:
                    if (lSrcSession == null) return aObject;
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGenPlanGuide, aObject);
                    break;
                case TAction.ModifyBindVarAndThenAutoPlanGuideAllRecords:
                    if (lSrcSession == null) return aObject;
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabAutoPlanGuideAllRecords, lSrcSession);
                    break;
                case TAction.ModifyBindVarAndThenAutoPlanGuideFirstRecord:
                    if (lSrcSession == null) return aObject;
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabAutoPlanGuideFirstRecord, lSrcSession);
                    break;
                case TAction.ModifyBindVarAndThenCreateUserAlt:
                    // The nested result is not kept, so this case returns null whatever
                    // CreateUserAlternative produced.
                    Action_OnLabMidUI(TAction.CreateUserDefined, TScenarioScope.None, aObject);
                    break;
                case TAction.PreGetPlan:
                case TAction.PreGetVirtualPlan:
                case TAction.PreExecuteFirstRecord:
                case TAction.PreBatchRunFirstRecord:
                case TAction.PreAutoOptimizeFirstRecord:
                case TAction.PreExecuteAllRecords:
                case TAction.PreBatchRunAllRecords:
                case TAction.PreAutoOptimizeAllRecords:
                case TAction.PreRunResult:
                case TAction.PreRefreshAllPlan:
                case TAction.PreFillMissingPlan:
                case TAction.PreTestForScalability:
                    if (lSrcSession != null)
                    {
                        // For fill-missing-plan, the caller's copy is narrowed first. The
                        // controller returns the IDs of scenarios without an actual plan, the copy
                        // is emptied, and the list's matching scenarios are added in. For example,
                        // a copy with four scenarios, two of them unplanned, leaves here holding
                        // those two.
                        if (aAction == TAction.PreFillMissingPlan)
                        {
                            TuningSession lTuningSession = (TuningSession)ExecuteInController.Invoke(TSQLLabUIActions.LabGetIDOfScenariosWithoutActualPlan, lSrcSession);
                            lSrcSession.ClearAllScenario();
                            lSrcSession.AddScenario(TuningLabList.GetSession(lSrcSession.SessionID).GetScenarios(lTuningSession.ScenarioList));
                        }

                        // Every Pre action on a session first writes a Detecting entry with
                        // Override under the session key.
                        Concurrent(SQLLabCommon.ToKey(lSrcSession), TLabProcessing.Detecting, null, ConcurrentAction.Override);

                        //Added extra condition for SearchAndOptimize Concurrency
                        if ((aAction != TAction.PreAutoOptimizeFirstRecord && aAction != TAction.PreAutoOptimizeAllRecords))
                        {
                            // When any scenario uses an index, the request goes to the matching
                            // RequestFileGroup variant, and the case returns here without the
                            // bind-variable step below. PreTestForScalability has no entry in the
                            // inner switch, so in this situation it returns null with no request
                            // sent.
                            if (lSrcSession.HasAnyScenarioUsingIndex() &&
                                aAction != TAction.PreGetVirtualPlan && aAction != TAction.PreRunResult)
                            {
                                switch (aAction)
                                {
                                    // Inside this block PreRunResult can never reach here, because
                                    // the outer check already excludes it. The auto optimize
                                    // actions are excluded by the enclosing check as well.
                                    case TAction.PreAutoOptimizeFirstRecord:
                                    case TAction.PreAutoOptimizeAllRecords:
                                    case TAction.PreRunResult:
                                        break;
                                    case TAction.PreExecuteFirstRecord:
                                        lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabRequestFileGroupAndThenExecuteFirstRecord, lSrcSession);
                                        break;
                                    case TAction.PreExecuteAllRecords:
                                        lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabRequestFileGroupAndThenExecuteAllRecords, lSrcSession);
                                        break;
                                    case TAction.PreRefreshAllPlan:
                                        lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabRequestFileGroupAndThenRefreshAllPlan, lSrcSession);
                                        break;
                                    case TAction.PreFillMissingPlan:
                                        lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabRequestFileGroupAndThenFillMissingPlan, lSrcSession);
                                        break;
                                    case TAction.PreBatchRunFirstRecord:
                                        lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunFirstRecord, lSrcSession);
                                        break;
                                    case TAction.PreBatchRunAllRecords:
                                        lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunAllRecords, lSrcSession);
                                        break;

                                    case TAction.PreGetPlan:
                                        lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabRequestFileGroupAndThenGetPlan, lSrcSession);
                                        break;

                                    default:
                                        // Nothing as we are not addressing
                                        break;
                                }
                                return lResult;
                            }

                        }

                        // With no index in use, or for the excluded actions, each Pre action calls
                        // its follow-up case. Refresh-all and fill-missing go to RefreshAllPlan
                        // and FillMissingPlan, which choose the bind-variable path only for
                        // user-defined scenarios. The nested result is not kept, so this case
                        // returns null.
                        switch (aAction)
                        {
                            case TAction.PreExecuteFirstRecord:
                                Action_OnLabMidUI(TAction.GetBindVarListAndThenExecuteFirstRecord, TScenarioScope.None, lSrcSession);
                                break;
                            case TAction.PreExecuteAllRecords:
                                Action_OnLabMidUI(TAction.GetBindVarListAndThenExecuteAllRecords, TScenarioScope.None, lSrcSession);
                                break;
                            case TAction.PreRunResult:
                                Action_OnLabMidUI(TAction.GetBindVarListAndThenRunResult, TScenarioScope.None, lSrcSession);
                                break;
                            case TAction.PreTestForScalability:
                                Action_OnLabMidUI(TAction.GetBindVarListAndTestForScalability, TScenarioScope.None, lSrcSession);
                                break;
                            case TAction.PreBatchRunFirstRecord:
                                Action_OnLabMidUI(TAction.GetBindVarListAndThenBatchRunAutoFirstRecord, TScenarioScope.None, lSrcSession);
                                break;
                            case TAction.PreBatchRunAllRecords:
                                Action_OnLabMidUI(TAction.GetBindVarListAndThenBatchRunAutoAllRecords, TScenarioScope.None, lSrcSession);
                                break;
                            case TAction.PreAutoOptimizeFirstRecord:
                                Action_OnLabMidUI(TAction.GetBindVarListAndThenAutoOptimizeFirstRecord, TScenarioScope.None, lSrcSession);
                                break;
                            case TAction.PreAutoOptimizeAllRecords:
                                Action_OnLabMidUI(TAction.GetBindVarListAndThenAutoOptimizeAllRecords, TScenarioScope.None, lSrcSession);
                                break;
                            case TAction.PreGetPlan:
                                Action_OnLabMidUI(TAction.GetBindVarListAndThenGetPlan, TScenarioScope.None, lSrcSession);
                                break;
                            case TAction.PreGetVirtualPlan:
                                Action_OnLabMidUI(TAction.GetBindVarListAndThenGetVirtualPlan, TScenarioScope.None, lSrcSession);
                                break;
                            case TAction.PreRefreshAllPlan:
                                Action_OnLabMidUI(TAction.RefreshAllPlan, TScenarioScope.None, lSrcSession);
                                break;
                            case TAction.PreFillMissingPlan:
                                Action_OnLabMidUI(TAction.FillMissingPlan, TScenarioScope.None, lSrcSession);
                                break;
                            default:
                                // Nothing as we are not addressing
                                break;
                        }
                    }
                    break;
                case TAction.FormatSQL:
                    // From here on, these cases are plain dispatches whose reply is cast to
                    // TuningSession, except the virtual index request, whose reply is kept uncast.
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabFormat, aObject);
                    break;
                case TAction.GetScenarioListSQLAndPlan:
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetListOfScenarios, aObject);
                    break;
                case TAction.OptimizeAndIndexOptimizeStage:
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabOptimizeAndIndexOptimizeStage, aObject);
                    break;
                case TAction.OptimizeAndIndexIndexStage:
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabOptimizeAndIndexIndexStage, aObject);
                    break;
                case TAction.GenerateVirtualIndex:
                    lResult = ExecuteInController_Dispatcher(TSQLLabUIActions.LabIndexAdvice, lSrcSession);
                    break;
                case TAction.OptimizeAndIndexDeleteScenarios:
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabOptimizeAndIndexDeleteScenarios, aObject);
                    break;
                case TAction.AutoOptimzeDeleteScenariosFirstRecord:
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabAutoOptimizeDeleteScenariosFirstRecord, aObject);
                    break;
                case TAction.AutoOptimzeDeleteScenariosAllRecords:
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabAutoOptimizeDeleteScenariosAllRecords, aObject);
                    break;
                case TAction.OptimizeDeleteScenarios:
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabOptimizeDeleteScenarios, aObject);
                    break;

                case TAction.PlanGuideDeleteScenarios:
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabPlanGuideDeleteScenarios, aObject);
                    break;
                case TAction.AutoPlanGuideDeleteScenariosAllRecords:
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabAutoPlanGuideDeleteScenariosAllRecords, aObject);
                    break;
                case TAction.AutoPlanGuideDeleteScenariosFirstRecord:
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabAutoPlanGuideDeleteScenariosFirstRecord, aObject);
                    break;
                case TAction.IndexDelecteScenarios:
                    lResult = (TuningSession)ExecuteInController_Dispatcher(TSQLLabUIActions.LabIndexDeleteScenarios, aObject);
                    break;
                case TAction.LoadTempTables:
                    // Temp tables load synchronously, the reply is merged on the UI thread, and
                    // then the LoadTempTables entry is removed whether or not a reply came back.
                    lResult = (TuningSession)ExecuteInController.Invoke(TSQLLabUIActions.LabLoadTempTables, aObject);
                    if (lResult != null)
                        Invoke(new delegate_GeneralProcSendTune_RtnObj(TuningLabList.UpdateOrAddSession), (TuningSession)lResult);
                    Concurrent(SQLLabCommon.ToKey((TuningSession)aObject), TLabProcessing.LoadTempTables, null, ConcurrentAction.Remove);
                    break;
                case TAction.PreModifyTempTables:
                    // Marks ModifyTempTables with Override before asking for temp-table bind
                    // variables. The ModifyTempTables case later removes this entry, so the two
                    // cases work as a pair.
                    Concurrent(SQLLabCommon.ToKey(lSrcSession), TLabProcessing.ModifyTempTables, null, ConcurrentAction.Override);
                    lResult = Action_OnLabMidUI(TAction.GetBindVarListAndThenModifyTempTables, TScenarioScope.None, lSrcSession);
                    break;
                case TAction.ModifyTempTables:
                    lResult = (TuningSession)ExecuteInController.Invoke(TSQLLabUIActions.LabModifyTempTables, aObject);
                    if (lResult != null)
                    {
                        Invoke(new delegate_GeneralProcSendTune_RtnObj(TuningLabList.UpdateOrAddSession), (TuningSession)lResult);
                        // A temp-table change can make plans stale, so the outdated flags for the
                        // selected scenario are recalculated after the merge.
                        LoadPlanOutdatedFlagAfterUserIndexChange((TuningSession)lResult, ucSQLDetails.ScenarioID);
                    }
                    Concurrent(SQLLabCommon.ToKey((TuningSession)aObject), TLabProcessing.ModifyTempTables, null, ConcurrentAction.Remove);
                    break;
                case TAction.LabDeployPlanGuide:
                    lResult = (TuningSession)ExecuteInController.Invoke(TSQLLabUIActions.LabDeployPlanGuide, lSrcSession);
                    if (lResult != null)
                    {
                        // The reply is merged directly, without Invoke, and then handed to the
                        // deploy control before the outdated flags are reloaded.
                        TuningLabList.UpdateOrAddSession(lResult as TuningSession);
                        ucDeploy.Return_Deploy(lResult as TuningSession);
                        LoadOutdatedFlag(lResult as TuningSession, 0);
                    }
                    break;
                case TAction.LabGenDeployPlanGuideScripts:
                    lResult = (TuningSession)ExecuteInController.Invoke(TSQLLabUIActions.LabGenDeployPlanGuideScripts, lSrcSession);
                    if (lResult != null)
                    {
                        // Marshals the merge onto the UI thread only when called from another
                        // thread. On the UI thread it updates the list directly.
                        if (InvokeRequired)
                        {
                            Invoke(new delegate_GeneralProcSendTune_RtnObj(TuningLabList.UpdateOrAddSession), lResult as TuningSession);
                        }
                        else
                        {
                            TuningLabList.UpdateOrAddSession(lResult as TuningSession);
                        }
                    }
                    break;
                case TAction.LabLoadDeployPlanGuideResult:
                    // The deploy plan guide result cached for this connection profile and current
                    // database is dropped on both the caller's copy and the list instance, so the
                    // reload does not reuse it. This requires a first scenario and a
                    // DBAccessHelper that is a TDBAccessHelper.
                    lSrcSession.ScenarioList[0].DiscardDeployPlanGuide(lSrcSession.ConnectionProfile, ((TDBAccessHelper)lSrcSession.DBAccessHelper).CurrentDatabase);
                    TuningLabList.GetSession(lSrcSession).GetScenario(lSrcSession.ScenarioList[0]).DiscardDeployPlanGuide(lSrcSession.ConnectionProfile, ((TDBAccessHelper)lSrcSession.DBAccessHelper).CurrentDatabase);

                    TuningSession lResultSession = ExecuteInController.Invoke(TSQLLabUIActions.LabLoadDeployPlanGuideResult, lSrcSession) as TuningSession;
                    if (lResultSession != null)
                    {
                        TuningLabList.UpdateOrAddSession(lResultSession);
                        lResult = lResultSession;
                    }
                    break;
                case TAction.LabGetTableIndexList:
                    // The table index list reply is merged into the list, and it is returned only
                    // when it is a session.
                    TuningSession lNewResult = ExecuteInController.Invoke(TSQLLabUIActions.LabGetTableIndexs, lSrcSession) as TuningSession;
                    if (lNewResult != null)
                    {
                        TuningLabList.UpdateOrAddSession(lNewResult);
                        lResult = lNewResult;
                    }
                    break;
                case TAction.Lab_GetObjectDLLScript:
                    // The remaining cases pass the request through and return the reply, or null
                    // when it is not a session. Neither merges anything into the list.
                    lResult = ExecuteInController.Invoke(TSQLLabUIActions.LabGetObjDLLScript, lSrcSession) as TuningSession;
                    break;
                case TAction.Lab_LoadDeployPlanGuideInfo:
                    lResult = ExecuteInController.Invoke(TSQLLabUIActions.LabLoadDeployPlanGuideInfo, lSrcSession) as TuningSession;
                    break;
                case TAction.ModifyBatchRunCriteria:
                    // Batch run criteria and bind variable list requests return the controller's
                    // reply uncast.
                    lResult = ExecuteInController.Invoke(TSQLLabUIActions.LabModifyBatchRunCriteria, aObject);
                    break;
                case TAction.GetBatchRunCriteria:
                    lResult = ExecuteInController.Invoke(TSQLLabUIActions.LabGetBatchRunCriteria, aObject);
                    break;
                case TAction.GetDefaultBatchRunCriteria:
                    lResult = ExecuteInController.Invoke(TSQLLabUIActions.LabGetDefaultBatchRunCriteria, aObject);
                    break;
                case TAction.SQLScan:
                    // Scan and dummy bind variable requests are dispatched without keeping the
                    // reply, so both return null.
                    ExecuteInController_Dispatcher(TSQLLabUIActions.LabScan, aObject);
                    break;
                case TAction.ReqDummyBindVar:
                    ExecuteInController_Dispatcher(TSQLLabUIActions.LabReqDummyBindVar, aObject);
                    break;
                case TAction.ModifyBindVarList:
                    lResult = ExecuteInController.Invoke(TSQLLabUIActions.LabModifyBindVarList, aObject);
                    break;
                case TAction.ResetOriginalScenario:
                    lResult = ExecuteInController.Invoke(TSQLLabUIActions.LabResetOriginalScenario, aObject);
                    break;
            }
            // Reached by every case that breaks out of the switch, and by any action with no case,
            // which returns null.
            return lResult;
        }
    }
}
