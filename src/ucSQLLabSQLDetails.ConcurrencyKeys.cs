/*
 * Works out which concurrency keys a tuning action must be checked against, and removes an
 * action's entries from the shared concurrent table. A key is a list of strings naming a session
 * and, in most cases, one scenario. The first GetKeysToCheck overload picks scenarios from the
 * action and scope, reading FCurrentSession, the ScenarioExplorerGrid selection and the scenario
 * shown in ucSQLTextScenario. The second overload builds keys by hand from a session object it is
 * given. RemoveActionFromConcurrentTable turns such keys into Remove search objects for
 * FConcurrentManipulation, and ResetDefaultLayout deletes this control's saved layouts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.Common.Business.Concurrent;
using ZenmeMex.Common.Business.DebugLog;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.SQLSvr.Domain.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {

        #region Methods

        /// <summary>
        /// Returns one key per scenario the action touches. The action chooses the branch, and the
        /// scope then chooses which grid scenarios count. aArg is read only for Custom scope: as a
        /// List&lt;Scenario&gt; for the abort actions, and as a TuningSession for the plan, execute
        /// and default branches. Apart from the Custom case of the default branch, every key is
        /// built on FCurrentSession.
        /// </summary>
        private List<List<string>> GetKeysToCheck(TAction aAction, TSqlsvrCommon.TActionScope aScope, Object aArg)
        {
            // Outer list of keys; each inner list is one key as produced by SQLLabCommon.ToKey.
            var lKeysToCheck = new List<List<string>>();
            switch (aAction)
            {
                // Session-wide actions get a single key with no scenario ID, so they are checked
                // against every scenario of the session.
                case TAction.GetScenarioList:
                case TAction.RestartLabKeepOriginal:
                case TAction.RestartLabClearOriginal:
                case TAction.LoadTempTables:
                case TAction.ModifyTempTables:
                case TAction.DropAllTempTables:
                case TAction.ModifyTempTablesBindVars:
                    // Need check against all scenario
                    lKeysToCheck.Add(SQLLabCommon.ToKey(FCurrentSession));
                    break;

                case TAction.CreateUserDefined:             // Need check against self plus that DW will return right
                case TAction.NewIndex:                      // message when there is any new index generated
                case TAction.DeleteIndex:                   // message when there is any index deleted
                    // Custom scope keys on scenario ID 0 instead of the scenario shown in the SQL
                    // text editor.
                    if (aScope == TSqlsvrCommon.TActionScope.Custom)
                    {
                        lKeysToCheck.Add(SQLLabCommon.ToKey(FCurrentSession, 0));
                    }
                    else
                    {
                        // Example: if the editor shows scenario 5, the result is the single key
                        // for (FCurrentSession, 5).
                        lKeysToCheck.Add(SQLLabCommon.ToKey(FCurrentSession, ucSQLTextScenario.SelectedScenarioID));
                    }
                    break;

                // These actions key on scenario ID 0 whatever the scope, so any two of them in the
                // same session produce the same key.
                case TAction.Rewrite:
                case TAction.AutoOptimize_AllRecords:
                case TAction.AutoOptimize_FirstRecord:
                case TAction.RewriteAndIndex:
                case TAction.GenerateVirtualIndex:
                case TAction.AutoPlanGuide_AllRecords:
                case TAction.AutoPlanGuide_FirstRecord:
                case TAction.GenPlanGuide:
                case TAction.ScanSQL:
                case TAction.AbortAutoOptimize:
                case TAction.AbortRewrite:
                case TAction.AbortIndex:
                case TAction.AbortRewriteAndIndex:
                    lKeysToCheck.Add(SQLLabCommon.ToKey(FCurrentSession, 0));
                    break;

                // One key per scenario ID the grid yields for the scope. Scopes not listed, such
                // as Custom, add nothing, and the method then returns an empty list.
                case TAction.DeleteScenario:

                    switch (aScope)
                    {
                        case TSqlsvrCommon.TActionScope.AllGenerated:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllGenerated)));
                            break;
                        case TSqlsvrCommon.TActionScope.Selected:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.Selected)));
                            break;
                        case TSqlsvrCommon.TActionScope.AllAuto:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllAuto)));
                            break;
                        case TSqlsvrCommon.TActionScope.AllRewrite:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllRewrite)));
                            break;
                        case TSqlsvrCommon.TActionScope.AllRewriteAndIndex:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllRewriteAndIndex)));
                            break;
                        case TSqlsvrCommon.TActionScope.AllScenarioExceptOriginal:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllScenarioExceptOriginal)));
                            break;
                    }

                    // Drops a two-entry key whose scenario part is "0", so a delete is not checked
                    // against the ID-0 key used by the rewrite, optimize and abort actions above.
                    foreach (var tempKeyList in lKeysToCheck)
                    {
                        if (tempKeyList.Count == 2 && tempKeyList[1].Equals("0"))
                        {
                            // The break is needed. Removing an item from lKeysToCheck and then
                            // continuing the foreach would throw InvalidOperationException on the
                            // next iteration. As written, only the first session-plus-"0" key is
                            // dropped; any later duplicates stay in the list.
                            lKeysToCheck.Remove(tempKeyList);
                            break;
                        }
                    }
                    break;

                // Abort actions first gather Scenario objects for the scope, then keep only the
                // ones the concurrent table allows to be aborted.
                case TAction.AbortBatchRunAuto:
                case TAction.AbortRequest:
                    var _scenarioList = new List<Scenario>(0);

                    switch (aScope)
                    {
                        case TSqlsvrCommon.TActionScope.AllGenerated:
                            _scenarioList.AddRange(ScenarioExplorerGrid.GetScenariosByScope(TSqlsvrCommon.TActionScope.AllGenerated));
                            break;
                        case TSqlsvrCommon.TActionScope.Selected:
                            _scenarioList.AddRange(ScenarioExplorerGrid.GetScenariosByScope(TSqlsvrCommon.TActionScope.Selected));
                            break;
                        case TSqlsvrCommon.TActionScope.AllAuto:
                            _scenarioList.AddRange(ScenarioExplorerGrid.GetScenariosByScope(TSqlsvrCommon.TActionScope.AllAuto));
                            break;
                        case TSqlsvrCommon.TActionScope.AllRewrite:
                            _scenarioList.AddRange(ScenarioExplorerGrid.GetScenariosByScope(TSqlsvrCommon.TActionScope.AllRewrite));
                            break;
                        case TSqlsvrCommon.TActionScope.AllRewriteAndIndex:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllRewriteAndIndex)));
                            break;
                        case TSqlsvrCommon.TActionScope.AllScenarioExceptOriginal:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllScenarioExceptOriginal)));
                            break;
                        case TSqlsvrCommon.TActionScope.Custom:
                            // Custom scope takes the caller's scenario list from aArg in place of
                            // the empty list.
                            _scenarioList = aArg as List<Scenario>;
                            break;
                    }
                    // A scenario gets a key only when no Remove is already pending for it and the
                    // concurrent table reports it can be aborted. Scenarios that fail either test
                    // are left out, so the result can be empty.
                    foreach (var _scenario in _scenarioList)
                    {
                        if (!SQLLabCommon.AlreadyAbortingAccordingToConcurrent(FConcurrentManipulation, FCurrentSession, _scenario, ConcurrentAction.Remove)
                            && SQLLabCommon.CanAbortScenarioAccordingToConcurrent(FConcurrentManipulation, FCurrentSession, _scenario))
                        {
                            lKeysToCheck.Add(SQLLabCommon.ToKey(FCurrentSession, _scenario));
                        }
                    }
                    break;

                case TAction.TestForBMF:
                case TAction.TestSelectedForBMF:
                case TAction.TestAllForBMF:
                    // The scope scanned below. Scopes the switch does not map, such as Custom,
                    // keep the AllGenerated start value.
                    TSqlsvrCommon.TActionScope aActionScope = TSqlsvrCommon.TActionScope.AllGenerated;
                    switch (aScope)
                    {
                        case TSqlsvrCommon.TActionScope.AllGenerated:
                            aActionScope = TSqlsvrCommon.TActionScope.AllGenerated;
                            break;
                        case TSqlsvrCommon.TActionScope.Selected:
                            aActionScope = TSqlsvrCommon.TActionScope.Selected;
                            break;
                        case TSqlsvrCommon.TActionScope.AllAuto:
                            aActionScope = TSqlsvrCommon.TActionScope.AllAuto;
                            break;
                        case TSqlsvrCommon.TActionScope.AllRewrite:
                            aActionScope = TSqlsvrCommon.TActionScope.AllRewrite;
                            break;
                        case TSqlsvrCommon.TActionScope.AllRewriteAndIndex:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllRewriteAndIndex)));
                            break;
                        case TSqlsvrCommon.TActionScope.AllScenarioExceptOriginal:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllScenarioExceptOriginal)));
                            break;
                    }
                    // Only SuggestedIndex, Rewrite and Combination scenarios get a key; other
                    // generated types in the scope are skipped.
                    foreach (var tempScenario in ScenarioExplorerGrid.YieldScenariosByScope(aActionScope))
                    {
                        if (tempScenario.GeneratedType == TScenarioType.SuggestedIndex ||
                             tempScenario.GeneratedType == TScenarioType.Rewrite ||
                             tempScenario.GeneratedType == TScenarioType.Combination)
                        {
                            lKeysToCheck.Add(SQLLabCommon.ToKey(FCurrentSession, tempScenario));
                        }
                    }

                    break;

                case TAction.BatchRun_AllRecords:
                case TAction.BatchRunMultiple_AllRecords:
                case TAction.BatchRun_FirstRecord:
                case TAction.BatchRunMultiple_FirstRecord:
                    // Scenario IDs to batch run, turned into keys in one call after the switch.
                    var engineIDs = new List<int>(0);

                    switch (aScope)
                    {
                        case TSqlsvrCommon.TActionScope.AllGenerated:
                            engineIDs.AddRange(ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllGenerated));
                            break;
                        case TSqlsvrCommon.TActionScope.Selected:
                            engineIDs.AddRange(ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.Selected));
                            break;
                        case TSqlsvrCommon.TActionScope.AllAuto:
                            engineIDs.AddRange(ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllAuto));
                            break;
                        case TSqlsvrCommon.TActionScope.AllRewrite:
                            engineIDs.AddRange(ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllRewrite));
                            break;
                        case TSqlsvrCommon.TActionScope.AllRewriteAndIndex:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllRewriteAndIndex)));
                            break;
                        case TSqlsvrCommon.TActionScope.AllScenarioExceptOriginal:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllScenarioExceptOriginal)));
                            break;                    
                    }

                    // One key per collected ID. An empty engineIDs adds nothing here.
                    lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, engineIDs));

                    // With either setting at the value tested here, the original scenario can need
                    // a key even when it was not chosen.
                    if (TParaSQLab.Instance.CompleteExecution.Value == "CancelWhenExceed"
                        || TParaSQLab.Instance.ScnearioExecution.Value == "TwiceWithUDTime")
                    {
                        // Example: BatchRun_FirstRecord with scope AllAuto, the original scenario
                        // not among engineIDs, and TestedFirstRecord false. The original
                        // scenario's ID is added as an extra key. If it is already in engineIDs,
                        // or was already tested in that record mode, no key is added.
                        if (!engineIDs.Contains(FCurrentSession.OriginalScenario.ScenarioID))
                        {
                            if (aScope == TSqlsvrCommon.TActionScope.AllAuto || aScope == TSqlsvrCommon.TActionScope.AllRewrite)
                            {
                                if (((aAction == TAction.BatchRun_AllRecords || aAction == TAction.BatchRunMultiple_AllRecords)
                                    && !FCurrentSession.OriginalScenario.TestedAllRecords)
                                    || ((aAction == TAction.BatchRun_FirstRecord || aAction == TAction.BatchRunMultiple_FirstRecord)
                                    && !FCurrentSession.OriginalScenario.TestedFirstRecord))
                                {
                                    lKeysToCheck.Add(SQLLabCommon.ToKey(FCurrentSession, FCurrentSession.OriginalScenario.ScenarioID));
                                }
                            }
                        }
                    }

                    // Nothing matched the scope, so the batch run falls back to the scenario shown
                    // in the SQL text editor.
                    if (lKeysToCheck.Count == 0)
                    {
                        lKeysToCheck.Add(SQLLabCommon.ToKey(FCurrentSession, ucSQLTextScenario.SelectedScenarioID));
                    }
                    break;

                case TAction.GetPlan:
                case TAction.GetVirtualPlan_FromComparer:
                case TAction.Execute_AllRecords_FromComparer:
                case TAction.Execute_FirstRecords_FromComparer:
                    // Plan and comparer-execute actions. Only the scopes listed below add keys;
                    // any other scope leaves the list empty, because this branch has no general
                    // fallback.
                    switch (aScope)
                    {
                        // The selected rows of the grid; without any, the scenario shown in the
                        // SQL Text editor.
                        case TSqlsvrCommon.TActionScope.Selected:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.Selected)));
                            if (lKeysToCheck.Count == 0)
                            {
                                lKeysToCheck.Add(SQLLabCommon.ToKey(FCurrentSession, ucSQLTextScenario.SelectedScenarioID));
                            }
                            break;

                        case TSqlsvrCommon.TActionScope.AllGenerated:
                        case TSqlsvrCommon.TActionScope.AllAuto:
                            // AllGenerated and AllAuto pass the scope straight through to the
                            // grid, so no fallback applies when they yield nothing.
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(aScope)));
                            break;
                        case TSqlsvrCommon.TActionScope.Custom:
                            // Keys pair FCurrentSession with each scenario of the passed session.
                            var tempItem = aArg as TuningSession;
                            foreach (var item in tempItem.ScenarioList)
                            {
                                lKeysToCheck.Add(SQLLabCommon.ToKey(FCurrentSession, item));
                            }
                            break;
                    }
                    break;

                // Every action not listed above keys on the scenarios the scope selects, falling
                // back to the editor's scenario.
                default:

                    switch (aScope)
                    {
                        case TSqlsvrCommon.TActionScope.AllGenerated:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllGenerated)));
                            break;
                        case TSqlsvrCommon.TActionScope.Selected:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.Selected)));
                            break;
                        case TSqlsvrCommon.TActionScope.AllAuto:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllAuto)));
                            break;
                        case TSqlsvrCommon.TActionScope.AllRewrite:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllRewrite)));
                            break;
                        case TSqlsvrCommon.TActionScope.AllRewriteAndIndex:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllRewriteAndIndex)));
                            break;
                        case TSqlsvrCommon.TActionScope.AllScenarioExceptOriginal:
                            lKeysToCheck.AddRange(SQLLabCommon.ToKey(FCurrentSession, ScenarioExplorerGrid.YieldScenarioIDsByScope(TSqlsvrCommon.TActionScope.AllScenarioExceptOriginal)));
                            break;
                        case TSqlsvrCommon.TActionScope.Custom:
                            // Unlike the plan branch, these keys are built on the passed
                            // TuningSession itself, not on FCurrentSession.
                            var tempItem = aArg as TuningSession;
                            foreach (var item in tempItem.ScenarioList)
                            {
                                lKeysToCheck.Add(SQLLabCommon.ToKey(tempItem, item));
                            }
                            break;
                    }

                    // Example: Selected scope with no grid rows selected yields nothing, so the
                    // scenario shown in the SQL text editor becomes the only key.
                    if (lKeysToCheck.Count == 0)
                    {
                        lKeysToCheck.Add(SQLLabCommon.ToKey(FCurrentSession, ucSQLTextScenario.SelectedScenarioID));
                    }

                    break;

            }

            // Can be empty only for the branches that have no fallback to the editor scenario.
            return lKeysToCheck;
        }

        /// <summary>
        /// Builds keys from a caller-supplied session object instead of the grid. tuningSession
        /// stays null unless aSession is a TuningSession. Keys are string lists: the session ID
        /// alone, or the session ID followed by a scenario ID.
        /// </summary>
        private List<List<string>> GetKeysToCheck(TAction aAction, object aSession)
        {
            var key = new List<string>();
            var lKeysToCheck = new List<List<string>>();
            TuningSession tuningSession = null;
            if (aSession is TuningSession)
                tuningSession = aSession as TuningSession;

            switch (aAction)
            {
                // One-element key holding only the session ID, which covers the whole session.
                case TAction.GenerateVirtualIndex: // Need check against self
                case TAction.GetScenarioList:       // Need check against self
                    key = new List<string>();
                    key.Add(tuningSession.SessionID.ToString());
                    lKeysToCheck.Add(key);
                    break;

                // These actions ignore aSession and key on FCurrentSession with scenario ID 0,
                // matching the first overload.
                case TAction.Rewrite:
                case TAction.AutoPlanGuide_AllRecords:
                case TAction.AutoPlanGuide_FirstRecord:
                case TAction.GenPlanGuide:
                    lKeysToCheck.Add(SQLLabCommon.ToKey(FCurrentSession, 0));
                    break;

                case TAction.ModifyUserPlanGuide:
                // One key per scenario of the session. Example: session 7 with scenarios 1 and 3
                // gives ["7","1"] and ["7","3"]. An empty ScenarioList gives an empty result.
                default:                                    // Need check against all scenario
                    foreach (var tempScenario in tuningSession.ScenarioList)
                    {
                        // A fresh list on each pass, so every key added to lKeysToCheck is its own
                        // instance.
                        key = new List<string>();
                        key.Add(tuningSession.SessionID.ToString());
                        key.Add(tempScenario.ScenarioID.ToString());
                        lKeysToCheck.Add(key);
                    }
                    break;
            }

            return lKeysToCheck;
        }

        /// <summary>
        /// Builds a search object for each key, tagged with the processing kind of the action, and
        /// hands the batch to FConcurrentManipulation. Every search object is created with
        /// ConcurrentAction.Remove. Actions not listed here, and the four empty cases, return
        /// ConcurrentSearchingRtn.Null without touching FConcurrentManipulation.
        /// </summary>
        private ConcurrentSearchingRtn RemoveActionFromConcurrentTable(TAction aActionWantRemove, List<List<string>> Keys)
        {
            var objDetail = default(TConcurrentObj);
            var objSearch = default(TConcurrentSearchingObj);
            var objSearchs = new List<TConcurrentSearchingObj>();

            // Stays Null for every case that does not call FConcurrentManipulation.
            var rtn = ConcurrentSearchingRtn.Null;

            switch (aActionWantRemove)
            {
                case TAction.Rewrite:
                    
                    // Only the first key is used, and the Rewrite keys from both overloads are a
                    // single ID-0 key. An empty Keys list makes this index throw
                    // ArgumentOutOfRangeException.
                    objDetail = new TConcurrentObj(Keys[0], TTuningProcessing.Detail_Optimize);
                    objSearch = new TConcurrentSearchingObj(objDetail, ConcurrentAction.Remove);
                    objSearchs.Add(objSearch);
                    // objSearchs is passed by ref, so Invoke may leave a different list in it.
                    rtn = FConcurrentManipulation.Invoke(ref objSearchs);
                    break;

                case TAction.GetScenarioList:

                    // Removes the scenario-loading entry registered under the first key, which for
                    // GetScenarioList is the session-wide key.
                    objDetail = new TConcurrentObj(Keys[0], TTuningProcessing.Detail_LoadingScenarios);
                    objSearch = new TConcurrentSearchingObj(objDetail, ConcurrentAction.Remove);
                    objSearchs.Add(objSearch);
                    rtn = FConcurrentManipulation.Invoke(ref objSearchs);
                    break;

                case TAction.Execute_AllRecords:
                case TAction.Execute_AllRecords_FromComparer:
                case TAction.Execute_FirstRecord:
                case TAction.Execute_FirstRecords_FromComparer:
                    // Execute actions remove one entry per key, all sent to
                    // FConcurrentManipulation in a single batch.
                    for (int i = 0; i < Keys.Count; i++)
                    {
                        objDetail = new TConcurrentObj(Keys[i], TTuningProcessing.Detail_Execute);
                        objSearch = new TConcurrentSearchingObj(objDetail, ConcurrentAction.Remove);
                        objSearchs.Add(objSearch);
                    }
                    rtn = FConcurrentManipulation.Invoke(ref objSearchs);
                    break;

                case TAction.GenerateVirtualIndex:

                    // Removes the index-generation entry under the first key, which for
                    // GenerateVirtualIndex is the session ID alone in the second overload.
                    objDetail = new TConcurrentObj(Keys[0], TTuningProcessing.Detail_GenerateIndex);
                    objSearch = new TConcurrentSearchingObj(objDetail, ConcurrentAction.Remove);
                    objSearchs.Add(objSearch);
                    rtn = FConcurrentManipulation.Invoke(ref objSearchs);
                    break;

                case TAction.AutoOptimize_AllRecords:
                    break;
                case TAction.BatchRun_AllRecords:
                    break;
                case TAction.BatchRunMultiple_AllRecords:
                    break;
                case TAction.AutoOptimize_FirstRecord:
                    break;
            }

            return rtn;
        }

        #endregion

        /// <summary>
        /// Static, so it acts on the saved layout names and FCurrentModule rather than on one
        /// control instance. It deletes this control's own saved layouts, then asks the child views
        /// to reset theirs.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            try
            {
                SaveLoadLayout.DeleteLayout(TuningSQLDetailGridRewrite);
                SaveLoadLayout.DeleteLayout(TuningSQLDetailGridPlanControl);
                SaveLoadLayout.DeleteLayout(TuningSQLDetailDock);
                SaveLoadLayout.DeleteLayout(TuningSQLDetailMainBar);
                SaveLoadLayout.DeleteLayout(TuningSQLDetailMainBar_PlanGuide);
                SaveLoadLayout.DeleteLayout(TuningSQLDetailStatistic);
                // The index, explain-plan and schema-info views reset their own layouts, the plan
                // view once for each of its two layout names.
                ucSQLLabIndex.ResetDefaultLayout();
                ucExplainPlan.ResetDefaultLayout(TuningSQLDetailPlan);
                ucExplainPlan.ResetDefaultLayout(TuningSQLDetailPlan_ActExePlan);
                ucSchemaInfo.ResetDefaultLayout(TSqlsvrCommon.Layouts.SQLLab, TSqlsvrCommon.TLayoutsSubName.SchemaInfoSQLDetails);

                // The temp table manager keeps separate layouts for batch run and analysis under
                // FCurrentModule, and both are reset.
                frmTempTableManager.ResetDefaultLayout(FCurrentModule, TSqlsvrCommon.TLayoutsSubName.SQLLab_TempTableManager_BatchRun);
                frmTempTableManager.ResetDefaultLayout(FCurrentModule, TSqlsvrCommon.TLayoutsSubName.SQLLab_TempTableManager_Analysis);

            }
            catch (Exception ex)
            {
                // Any exception is logged with its message and stack trace and not rethrown, so a
                // failure part way leaves the later layouts undeleted.
                TBaseLogMessage.SendError(LogCategory.Exception, ex.Message + "\r\n\r\n" + ex.StackTrace);
            }
        }


    }
}
