/*
 * Wires up the SQL lab's main tab control when the control loads, keeps the SQL-details,
 * comparison, resolution and deploy pages in step as the user switches tabs, and refreshes
 * per-scenario "outdated" flags after controller actions. Load builds the pages, caches their tab
 * indices and hooks the child controls' delegates back to the lookups in this class. The
 * LoadOutdatedFlag overloads reload scenarios from the controller, store the reloaded sessions in
 * TuningLabList and push the results to the details, comparison and deploy controls. The
 * action-driven path first asks DuringIgnoreOutdatedFlagProcess, which reads
 * CheckConcurrentForOngoingProcess, so that scenarios with a running plan, execution or batch run
 * are skipped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenmeMex.Common;

using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.Common.Business.Concurrent;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabMainMidUI : AsyncOnSizeChangedBaseUserControlMidLvl , ucSQLLabBaseUI.ISQLLabStatusBarShowable
    {
        #region UI Event.
        /// <summary>
        /// Runs once when the control loads. In design mode it returns at once, so the designer
        /// never builds the runtime child controls, pages or event wiring.
        /// </summary>
        private void ucSQLLabMainMidUI_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            // The schema list is created hidden and never shown here. OpenPGInMgrPGs reads its
            // SelectedDatabase and falls back to the session's current database when that is
            // empty.
            ucDBSchema = new ZenmeMex.SQLSvr.Common.ucDBSchemaList();
            ucDBSchema.Visible = false;
            this.tabSessionHeader.ImageList = this.imageCollection1;

            // always create control into layout or it will be problem in UI.
            AddSomeBarItemsIntoRightBar();
            // The pages must exist before the IndexOf lookups below, or every cached index would
            // be -1.
            AddSomeTabPages();

            // Tab indices are looked up once Load has created the pages; a page that was never
            // added gives -1, the same value the fields start with.
            this.FPageSQLDetailsIdx = tabSessionHeader.TabPages.IndexOf(FSQLDetailsPage);
            this.FPageCompareScenarioIdx = tabSessionHeader.TabPages.IndexOf(FComparePage);
            this.FPageResolutionIdx = tabSessionHeader.TabPages.IndexOf(FResolutionPage);
            this.FPageDeployIdx = tabSessionHeader.TabPages.IndexOf(FDeployPage);

            // add UI event handler
            InitChildrenUIEvent();
            iniHelp();

            // The details and comparison views are handed the same ConnectionTablesInfos object.
            ucSQLDetails.SetConnectionTablesInfo(ConnectionTablesInfos);
            ucCompareScenario.SetConnectionTablesInfo(ConnectionTablesInfos);

            //Call Dscenario when Indedx Click to determine wether the Dscenario is generated 
            this.ucSQLDetails.SQLTextScenario.SQLLabIndex.ScenarioGeneratedType += 
                new ucSQLLabIndex.Delegate_GetScenarioGeneratedType(ScenarioIsGeneratedIndex);
            // The index control asks for a session by ID through this delegate, and
            // SQLLabIndexCurrentSession answers it from TuningLabList.
            this.ucSQLDetails.SQLTextScenario.SQLLabIndex.onCurrentSession += new ucSQLLabIndex.Delegate_GetCurrentSession(SQLLabIndexCurrentSession);

            //Call Dscenario when Indedx Click to determine wether the Dscenario is generated 
            this.ucCompareScenario.ScenarioGeneratedType +=
                new Delegate_GetScenarioGeneratedType(ScenarioIsGeneratedIndex);
            
        }

        /// <summary>
        /// Switches to the SQL details page only when the tab control and page both exist and that
        /// page is not already selected, so an existing selection is never reassigned.
        /// </summary>
        public void SelectSessionHeaderSQLDetailPage()
        {
            if (tabSessionHeader != null && FSQLDetailsPage != null)
                if (tabSessionHeader.SelectedPage != FSQLDetailsPage)
                    tabSessionHeader.SelectedPage = FSQLDetailsPage;
        }

        /// <summary>
        /// Each switch first clears ucResolution.IsSelected, so it ends true only while the
        /// resolution page is showing. The first three branches compare SelectedPage, and the
        /// deploy branch compares e.Page. Whichever branch runs, the status bar is refreshed at the
        /// end.
        /// </summary>
        private void tabSessionHeader_SelectedPagChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            //only resolution page need Aggregator
            ucResolution.IsSelected = false;

            if (tabSessionHeader.SelectedPage == FComparePage)
            {

                ucCompareScenario.BringGridToFront();
                // The focused session is looked up again by the current lab session's ID before it
                // is handed to the comparison view.
                TuningSession AFocusedSession = GetTuneSessionFromList(CurrentLabSession.SessionID);

                // InitRadButtonStatus runs through Invoke on the comparison control, with the
                // current lab mode as its only argument.
                ucCompareScenario.Invoke(
                    new delegate_GeneralProcWithLabMode(this.ucCompareScenario.InitRadButtonStatus),
                    new object[] { CurrentLabSession.Mode });

                ucCompareScenario.ChangeFocusedSession(AFocusedSession);

                //show the Plan
                ucCompareScenario.SetSQLTextCursorAndTempTablePanelUnvisible();
                // The details control's grid menu switches to the comparison style while this page
                // is showing. The SQL-details branch switches it back.
                ucSQLDetails.PopupMenuStyle = ucScenarioExplorerGrid.TPopupMenuStyle.ScenarioComparison;
                this.ucCompareScenario.SetUIMode();
                ucCompareScenario.UpdatePlanLeftAndRight(true);

                if (ucSQLDetails != null)
                {
                    // Copies the details grid's show-all and first-record state into the
                    // comparison grid, so both pages show the same choice. The SQL-details branch
                    // copies it the other way.
                    ucCompareScenario.ScenarioExplorerGrid.UpdateShowAllorFirstRecordBtnStatus(
                        ucSQLDetails.ScenarioExplorerGrid.ShowAllRecords,
                        ucSQLDetails.ScenarioExplorerGrid.ShowFirstRecord);
                }
            }
            else
                if (tabSessionHeader.SelectedPage == FSQLDetailsPage)
            {
                ucSQLDetails.PopupMenuStyle = ucScenarioExplorerGrid.TPopupMenuStyle.SQLDetails;

                if (ucCompareScenario != null)
                {
                    ucSQLDetails.ScenarioExplorerGrid.UpdateShowAllorFirstRecordBtnStatus(
                        ucCompareScenario.ScenarioExplorerGrid.ShowAllRecords,
                        ucCompareScenario.ScenarioExplorerGrid.ShowFirstRecord);
                }
            }
            else
                if (tabSessionHeader.SelectedPage == FResolutionPage)
                {
                    //only resolution page need Aggregator
                    ucResolution.IsSelected = true;

                    //Only if user switch to this page, we call xml to Report. 
                    ucResolution.ShowReport();
                }
                else
                    if (e.Page == FDeployPage)
                    {
                        //plan guide management
                        if (FCurrentSession.Mode == LabMode.PlanGuide)
                        {
                            //only plan guide page need session info
                            ucDeploy.CurrentSession = CurrentLabSession;
                            // Only plan-guide sessions load the deploy page. In any other mode,
                            // selecting it leaves ucDeploy as it was.
                            ucDeploy.LoadAll();
                        }
                    }

            ((ucSQLLabBaseUI)BaseUserControlObj).RefreshStatusBar();
        }

        #region TabSelectedChanging
        /// <summary>
        /// Cancels a switch to the deploy page when CanEnterDeployTab, called with true as its
        /// second argument, refuses the current session. Switches to any other page go through.
        /// </summary>
        void tabSessionHeader_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page == this.FDeployPage)
            {
                //check if it can go deploy
                e.Cancel = !CanEnterDeployTab(FCurrentSession, true);
            }
        }
        #endregion

        /// <summary>
        /// Opens a new session tab in plan-guide mode.
        /// </summary>
        private void ucSQLLabDescription_Desc_CreateNewLab_PlanGuide()
        {
            SQLLabSessionTabMideUI.CreateNewSessionWithTabAdd(LabMode.PlanGuide);
        }

        /// <summary>
        /// Opens a new session tab in rewrite mode.
        /// </summary>
        private void ucSQLLabDescription_Desc_CreateNewLab_Rewrite()
        {
            SQLLabSessionTabMideUI.CreateNewSessionWithTabAdd(LabMode.Rewrite);
        }
        
        #endregion

        #region UI Related only.
        internal void SaveUI(TuningSession aSession)
        {
            if (aSession == null)
                return;

            if (FBtnConnect == null)
                return;
        }

        public void RemoveUI(string sessionID)
        {
        }
        #endregion

        #region Additional Methods.

        /// <summary>
        /// Refreshes the connection status for the current session, passing false as the second
        /// argument. When called off the UI thread it marshals through Invoke, otherwise it calls
        /// directly.
        /// </summary>
        void LoadUI()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(
                    new delegate_RefreshHintWithObjPara(this.RefreshConnectionStatus),
                    new object[] { FCurrentSession, false });
            }
            else
            {
                this.RefreshConnectionStatus(FCurrentSession, false);
            }
        }

        /// <summary>
        /// Returns true when an ongoing process means the outdated-flag reload for scenID should be
        /// skipped. For scenID 0, used as the session-wide sweep, planning, rewriting, indexing,
        /// rewrite-and-index, auto-optimize, execution and batch runs all block. For a specific
        /// scenario, only planning, execution or a session batch run block. For example, index
        /// generation running on scenario 5 blocks a call with 0 but not a call with 5.
        /// </summary>
        private bool DuringIgnoreOutdatedFlagProcess(int scenID)
        {
            bool vIsectingPlanning = false;
            bool vIsectingRewriting = false;
            bool vIsectingIndexing = false;
            bool vIsectingRewritingAndIndexing = false;
            bool vIsectingAutoOpting = false;
            bool vIsectingExecuting = false;
            bool vIsectingBatchRunnning = false;
            bool vIsectingFormatting = false;
            // All flags start false and the count starts at zero. CheckConcurrentForOngoingProcess
            // only ever sets flags to true, so fresh values are needed on every call.
            int vNotYetAbortedBatchRunCount = 0;

            CheckConcurrentForOngoingProcess(scenID, ref vNotYetAbortedBatchRunCount, ref vIsectingPlanning, ref vIsectingRewriting,
                ref vIsectingIndexing, ref vIsectingRewritingAndIndexing, ref vIsectingAutoOpting, ref vIsectingExecuting, ref vIsectingBatchRunnning, ref vIsectingFormatting);

            //ScenarioRun0 is also changed when the scenario is not checked
            if (scenID == 0)
            {
                if (vIsectingPlanning || vIsectingRewriting ||
                     vIsectingIndexing || vIsectingRewritingAndIndexing || vIsectingAutoOpting ||
                     vIsectingExecuting)
                {
                    return true;
                }
                return vIsectingBatchRunnning; //--TQC 00012191-- Warning message for run0 not displayed (these shud remain outside else as without that Scenariorun0 alwyz appears
            }

            // Rewriting, indexing and auto-optimize on the session do not stop a single scenario's
            // reload; only planning or execution on the scenario, or a session batch run, does.
            if (vIsectingPlanning || vIsectingExecuting)
            {
                return true;
            }
            return vIsectingBatchRunnning;
        }

        /// <summary>
        /// Fills the ref flags from three queries to the concurrency tracker. The first matches the
        /// session key exactly, for session-level auto-optimize, auto-plan-guide and batch runs.
        /// The second matches any key containing the session key, for rewrite, index and batch-run
        /// work. The third matches the session-plus-scenario key exactly, for execute, plan and
        /// format work. Flags are only ever set true, never cleared, so callers pass them in as
        /// false.
        /// </summary>
        public void CheckConcurrentForOngoingProcess(int _HighlightedID,
            ref int _NotYetAbortedBatchRunCount, ref bool _Planning, ref bool _Rewriting, 
            ref bool _Indexing, ref bool _RewritingAndIndexing, ref bool _AutoOpting, ref bool _Executing,
            ref bool _BatchRunning, ref bool _Formatting) 
        {
            // The session key is built once and reused by the first two queries. The third builds
            // its own key that includes the highlighted scenario.
            List<string> aKey = SQLLabCommon.ToKey(FCurrentSession);

            //first, check the parent
            ConcurrentSummary AnotherSummary = BaseUserControlObj.ConcurrentCountingAllProcesses(
                    new List<TConcurrentObj>{
                                        new TConcurrentObj(aKey, null, null)},
                    TKeyMatchStyle.Contain_Exactly,     //now check only SessionID match, not Session.ID = sceanrio ID
                    TObjectMatchStyle.IsDeriveOrBaseOf);

            if (AnotherSummary.ActionCount.Count > 0)
            {
                foreach (ConcurrentSummary.OneActionCount oCases in AnotherSummary.ActionCount.Values)
                {
                    // Command is unboxed as KeyValuePair<object, object>. Only entries whose Value
                    // is a TLabProcessing are classified; any other value is passed over.
                    if (((KeyValuePair<object, object>)oCases.Command).Value is TLabProcessing)
                    {
                        TLabProcessing Which = (TLabProcessing)((KeyValuePair<object, object>)oCases.Command).Value;
                        switch (Which)
                        {
                            // A session-level abort sets nothing. Values not listed in this switch
                            // also leave every flag unchanged.
                            case TLabProcessing.Aborting:
                                break;
                            case TLabProcessing.AutoOptimize:
                            case TLabProcessing.SessionAutoOptimize:
                            case TLabProcessing.AutoOptimizeExecute:
                            case TLabProcessing.AutoPlanGuide:
                            case TLabProcessing.AutoPlanGuideExecute:
                            case TLabProcessing.SessionAutoPlanGuide:
                                _AutoOpting = true;
                                break;
                            case TLabProcessing.SessionBatchRunOrdering:
                            case TLabProcessing.SessionBatchRunExecuting:
                                _BatchRunning = true;
                                break;
                        }

                    }
                }
            }

            //second, check the children,
            AnotherSummary = BaseUserControlObj.ConcurrentCountingAllProcesses(
                    new List<TConcurrentObj>{
                                        new TConcurrentObj(aKey, null, null)},      //now check sessionID contains ScenarioID
                    TKeyMatchStyle.Contain,    
                    TObjectMatchStyle.IsDeriveOrBaseOf);          //--TQC 00010929-- When SQL is edited, is it required to check running and then move to concurrent threads

            if (AnotherSummary.ActionCount.Count > 0)
            {
                foreach (ConcurrentSummary.OneActionCount oCases in AnotherSummary.ActionCount.Values)
                {
                    if (((KeyValuePair<object, object>)oCases.Command).Value is TLabProcessing)
                    {
                        TLabProcessing Which = (TLabProcessing)((KeyValuePair<object, object>)oCases.Command).Value;
                        switch (Which)
                        {
                            // Batch-run entries add one each and Aborting entries take one away.
                            // For example, one ordering entry, one executing entry and one abort
                            // give 1 + 1 - 1 = 1.
                            case TLabProcessing.BatchRunOrdering:
                            case TLabProcessing.BatchRunExecuting:
                                _NotYetAbortedBatchRunCount++;
                                break;
                            case TLabProcessing.CheckProgressBar:
                                break;
                            case TLabProcessing.Optimize:
                            case TLabProcessing.GenPlanGuide:
                                _Rewriting = true;
                                break;
                            case TLabProcessing.IndexGenerate:
                                _Indexing = true;
                                break;
                            case TLabProcessing.OptimizeAndIndex:
                                _RewritingAndIndexing = true;
                                break;
                            case TLabProcessing.Aborting:
                                _NotYetAbortedBatchRunCount--;
                                break;
                        }

                    }
                }
            }

            //third, check the scenario that is on foreground
            AnotherSummary = BaseUserControlObj.ConcurrentCountingAllProcesses(
                    new List<TConcurrentObj>{
                                        new TConcurrentObj(SQLLabCommon.ToKey(FCurrentSession, _HighlightedID), null, null)}, 
                    TKeyMatchStyle.Contain_Exactly,     //now check sessionID contains ScenarioID
                    TObjectMatchStyle.IsDeriveOrBaseOf);

            // This third query matches only the highlighted scenario's own key, so executing,
            // planning or formatting on other scenarios is not seen here.
            if (AnotherSummary.ActionCount.Count > 0)
            {
                foreach (ConcurrentSummary.OneActionCount oCases in AnotherSummary.ActionCount.Values)
                {
                    if (((KeyValuePair<object, object>)oCases.Command).Value is TLabProcessing)
                    {
                        TLabProcessing Which = (TLabProcessing)((KeyValuePair<object, object>)oCases.Command).Value;
                        switch (Which)
                        {
                            case TLabProcessing.Execute:
                                _Executing = true;
                                break;
                            case TLabProcessing.GetPlan:
                            case TLabProcessing.RefreshAllPlan:
                            case TLabProcessing.FillMissingPlan:
                                _Planning = true;
                                break;
                            // Batch-run entries on the scenario key are listed with no effect.
                            // Batch runs are only counted by the second query, and only set a flag
                            // through the first.
                            case TLabProcessing.BatchRunOrdering:
                            case TLabProcessing.BatchRunExecuting:
                                break;
                            case TLabProcessing.FormatSQL:
                                _Formatting = true;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ignores actions for any session other than the current one. Optimize, index and auto
        /// actions run a session-wide check and then reload scenario 0. Execute actions reload the
        /// session's first scenario. Plan, bind-variable and file-group actions fall through to the
        /// sweep below. Every other action returns without a reload.
        /// </summary>
        private void LoadOutdatedFlag(TLabControllerActions action, TuningSession session)
        {
            if (!IsCurrentSessionID(session))
                return;

            switch (action)
            {
                //channel Optimize, IndexAdvice, AutoOptimize and PlanGuide
                case TLabControllerActions.LabOptimize_Invalid:
                case TLabControllerActions.LabGenPlanGuide_Invalid:
                case TLabControllerActions.LabAutoPlanGuideFirstRecord_Invalid:
                case TLabControllerActions.LabAutoPlanGuideAllRecords_Invalid:
                case TLabControllerActions.LabAutoOptimizeFirstRecord_Invalid:
                case TLabControllerActions.LabAutoOptimizeAllRecords_Invalid:
                case TLabControllerActions.LabIndexAdvice_Invalid:
                case TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Invalid:
                case TLabControllerActions.LabOptimizeAndIndexIndexStage_Invalid:

                //Check Concurrent, what would be affected by so course sweep we are using
                if (DuringIgnoreOutdatedFlagProcess(0)) return;

                // The int overload reloads only when scenario 0 is shown in the details,
                // comparison or deploy view; otherwise this call does nothing.
                LoadOutdatedFlag(session, 0);
                return;

                //channel execute scenario
                case TLabControllerActions.LabExecuteScenarioFirstRecord_Invalid:
                case TLabControllerActions.LabExecuteScenarioAllRecords_Invalid:
                    //check Concurrent, only affacted by this Scenario
                    if (DuringIgnoreOutdatedFlagProcess(session.ScenarioList[0].ScenarioID)) return;

                LoadOutdatedFlag(session, session.ScenarioList[0].ScenarioID);
                return;

                //channel plan, bind variables and file groups
                case TLabControllerActions.LabGetScenarioPlan_Invalid:
                case TLabControllerActions.LabRefreshAllPlan_Invalid:
                case TLabControllerActions.LabFillMissingPlan_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenExecuteFirstRecord_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenExecuteFirstRecord_Complete:
                case TLabControllerActions.LabGetBindVarListAndThenExecuteAllRecords_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenExecuteAllRecords_Complete:
                case TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Complete:
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Complete:
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Complete:
                case TLabControllerActions.LabGetBindVarListAndThenRunResult_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenRunResult_Complete:
                case TLabControllerActions.LabGetBindVarListAndTestForScalability_Invalid:
                case TLabControllerActions.LabGetBindVarListAndTestForScalability_Complete:
                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord_Complete:
                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoAllRecords_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoAllRecords_Complete:
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord_Complete:
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeAllRecords_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeAllRecords_Complete:
                case TLabControllerActions.LabRequestFileGroupAndThenRefreshAllPlan_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenRefreshAllPlan_Complete:
                case TLabControllerActions.LabRequestFileGroupAndThenFillMissingPlan_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenFillMissingPlan_Complete:
                case TLabControllerActions.LabRequestFileGroupAndThenBatchRunFirstRecord_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenBatchRunFirstRecord_Complete:
                case TLabControllerActions.LabRequestFileGroupAndThenBatchRunAllRecords_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenBatchRunAllRecords_Complete:
                case TLabControllerActions.LabRequestFileGroupAndThenGetPlan_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenGetPlan_Complete:
                case TLabControllerActions.LabRequestFileGroupAndThenGetVirtualPlan_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenGetVirtualPlan_Complete:
                case TLabControllerActions.LabGetScenarioPlanThenCreateUserAlt_Invalid:
                case TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Invalid:
                case TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability_Invalid:
                    // Breaking out here, rather than returning, leads into the per-scenario sweep
                    // below.
                    break;

                default:
                    return;
            }

            // With no scenarios in the reply, the bool overload reloads whatever the views
            // currently show, checking concurrency for each one.
            if (session.ScenarioList.Count == 0)
            {
                LoadOutdatedFlag(session, true);
                return;
            }

            //500 scens - each scen 0.2 milisec = 1 millisec
            foreach (Scenario aScen in session.ScenarioList)
            {
                //now batch-run would be in the list no matter it's in edit state or not
				//session does not have selected and highlight on the scenario object.
				//but selectscenario checkbox, which UI control has.
                if (aScen.ScenarioID == ucSQLDetails.ScenarioID || aScen.ScenarioID == ucCompareScenario.ScenarioIDLeft || aScen.ScenarioID == ucCompareScenario.ScenarioIDRight)
                {
                    //Check Concurrent, only affacted by this Scenario
                    if (DuringIgnoreOutdatedFlagProcess(aScen.ScenarioID)) continue;

                    // The loop only considers scenarios shown in the details or comparison views,
                    // so a scenario shown only on the deploy page is not reloaded on this path.
                    LoadOutdatedFlag(session, aScen.ScenarioID);
                }
            }
        }

        /// <summary>
        /// Gathers the scenario IDs shown in the details view and on the left and right of the
        /// comparison view. -1 means nothing is shown. When CheckConcurrentToSkip is true, busy IDs
        /// are left out. The dictionary removes duplicates: if details and left both show 3 and
        /// right shows -1, scenario 3 loads once. Its SQL text and plan then go to the details view
        /// and the left comparison side, and to the deploy view when that also shows 3.
        /// </summary>
        private void LoadOutdatedFlag(TuningSession aSession, bool CheckConcurrentToSkip)
        {
            // OmitScenarioInXML is cleared on the caller's session before it is cloned for the
            // controller.
            aSession.OmitScenarioInXML = false;

            // The deploy view's ID is never added to this dictionary, so deploy is updated only
            // when it shows the same ID as one of the three views.
            Dictionary<int, TuningSession> Scens = new Dictionary<int, TuningSession>(4);

            int SelectedScenarioID = ucSQLDetails.ScenarioID;
            int LeftScenarioID = ucCompareScenario.ScenarioIDLeft;
            int RigtScenarioID = ucCompareScenario.ScenarioIDRight;
            int PlanGuideScenarioID = ucDeploy.ScenarioID;

            if (!CheckConcurrentToSkip || !DuringIgnoreOutdatedFlagProcess(SelectedScenarioID))
            {
                if (SelectedScenarioID != -1)
                    Scens[SelectedScenarioID] = null;
            }
            if (!CheckConcurrentToSkip || !DuringIgnoreOutdatedFlagProcess(LeftScenarioID))
            {
                if (LeftScenarioID != -1)
                    Scens[LeftScenarioID] = null;
            }
            if (!CheckConcurrentToSkip || !DuringIgnoreOutdatedFlagProcess(RigtScenarioID))
            {
                if (RigtScenarioID != -1)
                    Scens[RigtScenarioID] = null;
            }

            // The loop walks a copy, because assigning through the indexer while enumerating the
            // dictionary itself would invalidate its enumerator.
            foreach (KeyValuePair<int, TuningSession> oScen in (new List<KeyValuePair<int, TuningSession>>(Scens)))
            {
                    // Each request carries a clone of the session that holds only a new Scenario
                    // with this ID. The reply is stored back into TuningLabList.
                    Scens[oScen.Key] = BaseUserControlObj.ExecuteInController(TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText_Plan, aSession.CloneWithoutScenarioButAddCloneInstead(new Scenario(oScen.Key))) as TuningSession; ;
                    TuningLabList.UpdateOrAddSession(Scens[oScen.Key]);
            }

            // Each view is updated only if its ID was loaded and the reply is a session with at
            // least one scenario.
            if ((Scens.ContainsKey(SelectedScenarioID) && Scens[SelectedScenarioID] != null && Scens[SelectedScenarioID].ScenarioList.Count > 0))
            {
                ucSQLDetails.Return_IsSQLModifiedUpdated(Scens[SelectedScenarioID].ScenarioList[0], false);
            }
            if ((Scens.ContainsKey(LeftScenarioID) && Scens[LeftScenarioID] != null && Scens[LeftScenarioID].ScenarioList.Count > 0))
            {
                ucCompareScenario.Return_IsSQLModified(Scens[LeftScenarioID]);
            }
            if ((Scens.ContainsKey(RigtScenarioID) && Scens[RigtScenarioID] != null && Scens[RigtScenarioID].ScenarioList.Count > 0))
            {
                ucCompareScenario.Return_IsSQLModified(Scens[RigtScenarioID]);
            }
            if ((Scens.ContainsKey(PlanGuideScenarioID) && Scens[PlanGuideScenarioID] != null && Scens[PlanGuideScenarioID].ScenarioList.Count > 0))
            {
                ucDeploy.Return_OutdateFlag(Scens[PlanGuideScenarioID].ScenarioList[0], false);
            }
        }

        /// <summary>
        /// Reloads only the plan of one scenario, and only when that scenario is shown in the
        /// details view, on either comparison side, or on the deploy page. A reply that is null or
        /// holds no scenarios is dropped. Otherwise it goes to TuningLabList and then to all three
        /// controls, whichever of them shows the scenario.
        /// </summary>
        private void LoadOutdatedFlag(TuningSession aSession, int aScenarioID)
        {
            if (aScenarioID == ucSQLDetails.ScenarioID ||
                aScenarioID == ucCompareScenario.ScenarioIDLeft ||
                aScenarioID == ucCompareScenario.ScenarioIDRight ||
                aScenarioID == ucDeploy.ScenarioID)
            {
                aSession.OmitScenarioInXML = false;
                TuningSession Scen = BaseUserControlObj.ExecuteInController(TSQLLabUIActions.LabLoadScenarioDetailOnlyPlan, aSession.CloneWithoutScenarioButAddCloneInstead(new Scenario(aScenarioID))) as TuningSession;

                if (Scen != null && Scen.ScenarioList.Count > 0)
                {
                    TuningLabList.UpdateOrAddSession(Scen);

                    ucSQLDetails.Return_IsSQLModifiedUpdated(Scen.ScenarioList[0], false);
                    ucCompareScenario.Return_IsSQLModified(Scen);
                    ucDeploy.Return_OutdateFlag(Scen.ScenarioList[0], false);
                }
            }
        }

        /// <summary>
        /// Runs after a user index change. Reloads the plan for the given scenario without checking
        /// which view shows it, and pushes the plan-outdated state to the details and comparison
        /// views only. A null session does nothing.
        /// </summary>
        private void LoadPlanOutdatedFlagAfterUserIndexChange(TuningSession aSession, int aScenarioID)
        {
            if (aSession != null)
            {
                aSession.OmitScenarioInXML = false;

                // As in the method above, a null reply from the controller is skipped.
                TuningSession Scen = BaseUserControlObj.ExecuteInController(TSQLLabUIActions.LabLoadScenarioDetailOnlyPlan, aSession.CloneWithoutScenarioButAddCloneInstead(new Scenario(aScenarioID))) as TuningSession;

                if (Scen != null && Scen.ScenarioList.Count > 0)
                {
                    TuningLabList.UpdateOrAddSession(Scen);
                    ucSQLDetails.ReturnPlanOutdated(Scen);
                    ucCompareScenario.ReturnPlanOutdated(Scen);
                }
            }
        }

        /// <summary>
        /// Does nothing when the session has no available-index list or the list is empty.
        /// Otherwise the list is stored through TuningLabList first and then forwarded to both
        /// views.
        /// </summary>
        private void ManageAvailableIndex(TuningSession aSession)
        {
            if (aSession.AvailableIndex != null && aSession.AvailableIndex.Count > 0)
            {
                TuningLabList.ManageAvailableIndex(aSession);
                ucSQLDetails.ManageAvailableIndex(aSession.AvailableIndex);
                ucCompareScenario.ManageAvailableIndex(aSession.AvailableIndex);
            }
        }

        //SQLLabIndex Call
        public TScenarioType ScenarioIsGeneratedIndex(string aSessionID, int aScenarioID)
        {
            // Answers the index control's delegate. EditedByUser is returned when the session or
            // the scenario cannot be found, otherwise the scenario's own GeneratedType.
            ZenmeMex.SQLSvr.Common.TScenarioType IsGenerateType = ZenmeMex.SQLSvr.Common.TScenarioType.EditedByUser;
            
            TuningSession Session = TuningLabList.GetSession(aSessionID);
            if (Session != null)
            {
                Scenario CurrentScenario = Session.GetScenarioById(aScenarioID);
                if(CurrentScenario != null)
                    IsGenerateType = CurrentScenario.GeneratedType;
            }

            return IsGenerateType;
        }

        //SQLLabIndex Call
        public TuningSession SQLLabIndexCurrentSession(string aSessionID)
        {
            // Resolves the session for the index control's onCurrentSession delegate straight from
            // TuningLabList.
            return TuningLabList.GetSession(aSessionID);
        }

        /// <summary>
        /// Sends the names of the session's deployed plan guides to the plan-guide manager through
        /// the controller dispatcher. It returns without sending anything when the connection
        /// profile fails its check.
        /// </summary>
        private void OpenPGInMgrPGsModule(TuningSession aTun)
        {
            //Check the connection is vaild;
            bool IsConnectValid = TConnectionManager.CheckConnProfile(aTun.ConnectionProfile);
            if (!IsConnectValid) return;

            // This variable is used without new, so it is a value type, and every field it carries
            // is assigned below before it is passed on.
            ZenmeMex.SQLSvr.Common.WFSOpenPGInMgrPGs OpenPGs;

            OpenPGs.PlanGuideList = new List<string>();
            
            OpenPGs.ConnectionProfile = aTun.ConnectionProfile;

            // The database chosen in the hidden schema list wins. When that selection is null or
            // empty, the session's current database is used instead.
            OpenPGs.SetDatabase =
                string.IsNullOrEmpty(ucDBSchema.SelectedDatabase) ?
                aTun.DBAccessHelper.CurrentDatabase :
                ucDBSchema.SelectedDatabase;

            // Plan-guide names are added in the order of DeployPlanGuideList, and duplicates are
            // kept.
            foreach (TDeployPlanGuide oPG in aTun.PlanGuideInUsed.DeployPlanGuideList)
            {
                OpenPGs.PlanGuideList.Add(oPG.Name);
            }

            // Assign PGs to Manage PGs Db Grid
            ExecuteInController_Dispatcher(
                TSQLLabUIActions.LabOpenPGInMgrPGs, OpenPGs);
        }
        #endregion
        private void Collect_UsageStatistics_Custom_PlanControl_Optimize_Intelligence_Type()
        {
        }

        private void Collect_UsageStatistics_Custom_PlanControl_Custom_Extended_Total_Quota()
        {
        }

        private void Collect_UsageStatistics_Custom_PlanControl_Number_of_Alternatives_Generated()
        {
        }

        private void Collect_UsageStatistics_Custom_PlanControl_SQL_Classification()
        {
        }

        private void Collect_UsageStatistics_Custom_PlanControl_Percentage_of_Best_Alternative_Improvement()
        {
        }

        private void Collect_UsageStatistics_Custom_PlanControl_Batch_Run_Custom_Best_Alternative_Selection_Criteria()
        {
        }

        private void Collect_UsageStatistics_Custom_PlanControl_Batch_Run_Custom_Execution_Method()
        {
        }

        private void Collect_UsageStatistics_Custom_PlanControl_Batch_Run_Custom_SQL_Termination_Criteria()
        {
        }

        private void Collect_UsageStatistics_Custom_PlanControl_Batch_Run_Intelligence_Level()
        {
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Level()
        {
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Type()
        {
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Total_Quota()
        {
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Number_of_Hints_Selected()
        {
        }

    }
}
