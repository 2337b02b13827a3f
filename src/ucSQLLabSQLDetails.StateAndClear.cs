/*
 * Keeps the SQL Lab detail panel in step with the focused tuning session and its scenarios.
 * Controller actions set or clear the schema control's connection flag, and abort or finish events
 * move the scenario-mode states to their final values. Scenario-mode and grid-bar layouts are read
 * from and written to a per-session UI store, which is reached through FGeneralProcInUI using a
 * key built from the session id, control name and member. The clearing methods reset the plan, SQL
 * text, HTML info, schema and cursor panes, with some calls routed onto the UI thread. When the
 * focused session changes, the panel is cleared and then reloaded for the new session, and
 * scenario detail loads only when the incoming session matches the current one.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using ZenmeMex.Common;
using ZenmeMex.Common.Business.Concurrent;
using ZenmeMex.Common.CommonUserCtrls;
using ZenmeMex.MessageBox;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Common.CommonCtrls;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.SQLWorkload;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;
namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabSQLDetails:AsyncOnSizeChangedBaseXtraUserControl
    {
        #region Public Methods

        /// <summary>
        /// Maps a controller action to the schema control's connection flag: every listed _Wait
        /// action marks the connection valid, and every listed _Invalid action marks it invalid. An
        /// action not named in the switch falls through and leaves the flag unchanged.
        /// </summary>
        public void UpdateSchemaConnectionState(TuningSession aTune, TLabControllerActions aAction)
        {

            switch (aAction)
            {
                case TLabControllerActions.LabGetScenarioPlan_Wait:
                case TLabControllerActions.LabGetScenarioVirtualPlan_Wait:
                case TLabControllerActions.LabRefreshAllPlan_Wait:
                case TLabControllerActions.LabFillMissingPlan_Wait:
                case TLabControllerActions.LabOptimize_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenRewrite_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenCreateUserAlt_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenExecuteFirstRecord_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenExecuteAllRecords_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenGetPlan_Wait:
                case TLabControllerActions.LabGenPlanGuide_Wait:
                case TLabControllerActions.LabAutoPlanGuideAllRecords_Wait:
                case TLabControllerActions.LabAutoPlanGuideFirstRecord_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenGetVirtualPlan_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenFillMissingPlan_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenRefreshAllPlan_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenRunResult_Wait:
                case TLabControllerActions.LabGetBindVarListAndTestForScalability_Wait:
                case TLabControllerActions.LabGetRunSQLTextThenRunResult_Wait:
                case TLabControllerActions.LabGetRunSQLTextThenTestForScalability_Wait:
                case TLabControllerActions.LabExecuteScenarioFirstRecord_Wait:
                case TLabControllerActions.LabExecuteScenarioAllRecords_Wait:
                case TLabControllerActions.LabGaussianExeOrderFirstRecord_Wait:
                case TLabControllerActions.LabGaussianExeOrderAllRecords_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoAllRecords_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeAllRecords_Wait:
                case TLabControllerActions.LabAutoOptimizeFirstRecord_Wait:
                case TLabControllerActions.LabAutoOptimizeAllRecords_Wait:
                case TLabControllerActions.LabBatchExecuteScenarioFirstRecord_Wait:
                case TLabControllerActions.LabBatchExecuteScenarioAllRecords_Wait:
                case TLabControllerActions.LabIndexAdvice_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenGenerateVirtualIndex_Wait:
                case TLabControllerActions.LabFormat_Wait:
                case TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Wait:
                case TLabControllerActions.LabOptimizeAndIndexIndexStage_Wait:
                case TLabControllerActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Wait:
                case TLabControllerActions.LabRequestFileGroupAndThenExecuteFirstRecord_Wait:
                case TLabControllerActions.LabRequestFileGroupAndThenExecuteAllRecords_Wait:
                case TLabControllerActions.LabRequestFileGroupAndThenRefreshAllPlan_Wait:
                case TLabControllerActions.LabRequestFileGroupAndThenFillMissingPlan_Wait:
                case TLabControllerActions.LabRequestFileGroupAndThenBatchRunFirstRecord_Wait:
                case TLabControllerActions.LabRequestFileGroupAndThenBatchRunAllRecords_Wait:
                case TLabControllerActions.LabRequestFileGroupAndThenGetPlan_Wait:
                case TLabControllerActions.LabRequestFileGroupAndThenGetVirtualPlan_Wait:
                case TLabControllerActions.LabTempTableBindVarReq_Wait:
                case TLabControllerActions.LabGetScenarioPlanThenCreateUserAlt_Wait:
                case TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Wait:
                case TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability_Wait:
                    {
                        // The flag is assigned only when it differs, so the IsValidConnecton
                        // setter runs only on a real false-to-true transition.
                        if (ucSchema.IsValidConnecton == false) ucSchema.IsValidConnecton = true;
                        break;
                    }

                case TLabControllerActions.LabGetScenarioPlan_Invalid:
                case TLabControllerActions.LabGetScenarioVirtualPlan_Invalid:
                case TLabControllerActions.LabRefreshAllPlan_Invalid:
                case TLabControllerActions.LabFillMissingPlan_Invalid:
                case TLabControllerActions.LabOptimize_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenRewrite_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenCreateUserAlt_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenExecuteFirstRecord_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenExecuteAllRecords_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenGetPlan_Invalid:
                case TLabControllerActions.LabGenPlanGuide_Invalid:
                case TLabControllerActions.LabAutoPlanGuideAllRecords_Invalid:
                case TLabControllerActions.LabAutoPlanGuideFirstRecord_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenGetVirtualPlan_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenFillMissingPlan_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenRefreshAllPlan_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenRunResult_Invalid:
                case TLabControllerActions.LabGetBindVarListAndTestForScalability_Invalid:
                case TLabControllerActions.LabGetRunSQLTextThenRunResult_Invalid:
                case TLabControllerActions.LabGetRunSQLTextThenTestForScalability_Invalid:
                case TLabControllerActions.LabExecuteScenarioFirstRecord_Invalid:
                case TLabControllerActions.LabExecuteScenarioAllRecords_Invalid:
                case TLabControllerActions.LabGaussianExeOrderFirstRecord_Invalid:
                case TLabControllerActions.LabGaussianExeOrderAllRecords_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoAllRecords_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeAllRecords_Invalid:
                case TLabControllerActions.LabAutoOptimizeFirstRecord_Invalid:
                case TLabControllerActions.LabAutoOptimizeAllRecords_Invalid:
                case TLabControllerActions.LabBatchExecuteScenarioFirstRecord_Invalid:
                case TLabControllerActions.LabBatchExecuteScenarioAllRecords_Invalid:
                case TLabControllerActions.LabIndexAdvice_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenGenerateVirtualIndex_Invalid:
                case TLabControllerActions.LabFormat_Invalid:
                case TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Invalid:
                case TLabControllerActions.LabOptimizeAndIndexIndexStage_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenExecuteFirstRecord_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenExecuteAllRecords_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenRefreshAllPlan_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenFillMissingPlan_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenBatchRunFirstRecord_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenBatchRunAllRecords_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenGetPlan_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenGetVirtualPlan_Invalid:
                case TLabControllerActions.LabTempTableBindVarReq_Invalid:
                case TLabControllerActions.LabGetScenarioPlanThenCreateUserAlt_Invalid:
                case TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Invalid:
                case TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability_Invalid:
                    {
                        // Same guard in the other direction: the setter runs only when the flag
                        // actually flips from true to false.
                        if (ucSchema.IsValidConnecton) ucSchema.IsValidConnecton = false;
                        break;
                    }

                // These Content, Complete, Error and Abort actions are named just to show they
                // leave the flag alone, the same result as any unlisted action.
                case TLabControllerActions.LabGetScenarioPlan_Content:
                case TLabControllerActions.LabGetScenarioPlan_Complete:
                case TLabControllerActions.LabGetScenarioPlan_Error:
                case TLabControllerActions.LabRefreshAllPlan_Content:
                case TLabControllerActions.LabRefreshAllPlan_Complete:
                case TLabControllerActions.LabRefreshAllPlan_Error:
                case TLabControllerActions.LabTempTableBindVarReq_Content:
                case TLabControllerActions.LabTempTableBindVarReq_Complete:
                case TLabControllerActions.LabTempTableBindVarReq_Error:
                case TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Content:
                case TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Complete:
                case TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Error:
                case TLabControllerActions.LabGetBindVarListAndThenRefreshAllPlan_Abort:
                case TLabControllerActions.LabGetBindVarListAndThenRefreshAllPlan_Complete:
                case TLabControllerActions.LabGetBindVarListAndThenRefreshAllPlan_Content:
                case TLabControllerActions.LabGetBindVarListAndThenFillMissingPlan_Error:
                case TLabControllerActions.LabGetBindVarListAndThenRefreshAllPlan_Error:
                case TLabControllerActions.LabGaussianExeOrderFirstRecord_Abort:
                case TLabControllerActions.LabGaussianExeOrderAllRecords_Abort:
                    break;
            }
        }

        /// <summary>
        /// Ends one abort at a time, checking in priority order: AutoOptimize, Optimize, Index,
        /// BatchRun, Execute. The first state found in Aborting becomes JustAborted and the rest
        /// are left as they are. For example, if Optimize and Index are both Aborting, only
        /// Optimize changes on this call. All changes sit between the Begin and End scenario-mode
        /// XML update calls.
        /// </summary>
        public void UpdateScenarioExplorerAbortedState(TuningSession aTune)
        {
            BeginScenarioModeXMLUpdate(aTune);
            if (ucScenarioMode.AutoOptimizeState == SEAutoOptimizeState.Aborting)
            {
                ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.JustAborted;
            }
            else if (ucScenarioMode.OptimizeState == SEOptimizeState.Aborting)
            {
                ucScenarioMode.OptimizeState = SEOptimizeState.JustAborted;
            }
            else if (ucScenarioMode.IndexState == SEIndexState.Aborting)
            {
                ucScenarioMode.IndexState = SEIndexState.JustAborted;
            }
            else if (ucScenarioMode.BatchRunState == SEBatchRunState.Aborting)
            {
                ucScenarioMode.BatchRunState = SEBatchRunState.JustAborted;
            }
            else if (ucScenarioMode.ExecuteState == SEExecuteState.Aborting)
            {
                ucScenarioMode.ExecuteState = SEExecuteState.JustAborted;
            }
            else if (ucScenarioMode.BatchRunState == SEBatchRunState.Started)
            {
                if (Concurrent(SQLLabCommon.ToKey(aTune), TLabProcessing.BatchRunOrdering, null, ConcurrentAction.Finished) == ConcurrentSearchingRtn.NoConcurrentEntry)
                {
                    ucScenarioMode.BatchRunState = SEBatchRunState.JustComplete;
                }
            }
            // Closes the update opened at the top of the method. Every branch falls through to
            // here, so the Begin and End calls always come as a pair.
            EndScenarioModeXMLUpdate(aTune);
        }

        /// <summary>
        /// Returns the scenario-mode layout for a session. The live control's layout is used only
        /// when the store has no entry and the session is the focused one, because the control
        /// shows only the current session. In every other case the stored value is returned, and a
        /// null result becomes an empty string through the string concatenation.
        /// </summary>
        public string GetScenarioModeLayout(TuningSession aTune)
        {
            string nKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, aTune.SessionID, this.ucScenarioMode.Name, UIMember.StateLayout).ToString();
            // The store's answer is turned into text and parsed, so it must read as True or False.
            // An empty answer would make bool.Parse throw.
            bool nKeyExist = bool.Parse(FGeneralProcInUI(ChildrenAction.UIStore_ExistKey, new object[] { nKey }) + string.Empty);
            string nLayout = string.Empty;
            if (!nKeyExist && aTune.SessionID == FCurrentSession.SessionID)
            {
                nLayout = ucScenarioMode.StateLayout;
            }
            else
            {
                nLayout = FGeneralProcInUI(ChildrenAction.UIStore_GetValue, new object[] { nKey }) + string.Empty;
            }
            return nLayout;
        }

        /// <summary>
        /// Same lookup as GetScenarioModeLayout, but for the scenario grid's bar layout: the live
        /// grid value is used only for the focused session with no stored entry.
        /// </summary>
        public string GetScenarioGridBarLayout(TuningSession aTune)
        {
            string nKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, aTune.SessionID, this.ScenarioExplorerGrid.Name, UIMember.ScenarioGridBarLayout).ToString();
            bool nKeyExist = bool.Parse(FGeneralProcInUI(ChildrenAction.UIStore_ExistKey, new object[] { nKey }) + string.Empty);
            string nLayout = string.Empty;
            if (!nKeyExist && aTune.SessionID == FCurrentSession.SessionID)
            {
                nLayout = ScenarioExplorerGrid.ScenarioGridBarLayout;
            }
            else
            {
                nLayout = FGeneralProcInUI(ChildrenAction.UIStore_GetValue, new object[] { nKey }) + string.Empty;
            }
            return nLayout;
        }

        /// <summary>
        /// Copies layouts saved in the session's UserData onto the controls, but only where the UI
        /// store has no entry for that key. A layout already held in the store therefore wins over
        /// UserData. An empty UserData layout is never applied.
        /// </summary>
        public void SetScenarioModeLayout(TuningSession aTune)
        {
            string nKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, aTune.SessionID, this.ucScenarioMode.Name, UIMember.StateLayout).ToString();
            bool nKeyExist = bool.Parse(FGeneralProcInUI(ChildrenAction.UIStore_ExistKey, new object[] { nKey }) + string.Empty);
            if (!nKeyExist && !string.IsNullOrEmpty(aTune.UserData.ScenarioModeLayout))
            {
                ucScenarioMode.StateLayout = aTune.UserData.ScenarioModeLayout;
            }
            // The key and existence flag are reused for the second lookup, this time for the
            // grid's bar layout.
            nKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, aTune.SessionID, this.ScenarioExplorerGrid.Name, UIMember.ScenarioGridBarLayout).ToString();
            nKeyExist = bool.Parse(FGeneralProcInUI(ChildrenAction.UIStore_ExistKey, new object[] { nKey }) + string.Empty);
            if (!nKeyExist && !string.IsNullOrEmpty(aTune.UserData.ScenarioGridBarLayout))
            {
                ScenarioExplorerGrid.ScenarioGridBarLayout = aTune.UserData.ScenarioGridBarLayout;
            }
            else if (!nKeyExist && string.IsNullOrEmpty(aTune.UserData.CompareScenarioGridBarLayout))
            {
                ScenarioExplorerGrid.ShowAllRecords = true;
                ScenarioExplorerGrid.ShowFirstRecord = true;
            }
        }

        /// <summary>
        /// Returns true as soon as any selected scenario can be aborted according to the
        /// concurrent-manipulation state. It returns false when there is no current session or when
        /// the selection is empty.
        /// </summary>
        public bool IsAnySelectedScenarioAbortable()
        {
            bool nResult = false;
            if (FCurrentSession != null)
            {
                List<Scenario> nScenarios = ScenarioExplorerGrid.GetScenariosByScope(TSqlsvrCommon.TActionScope.Selected);
                foreach (Scenario nEach in nScenarios)
                {
                    if (SQLLabCommon.CanAbortScenarioAccordingToConcurrent(FConcurrentManipulation, FCurrentSession, nEach))
                    {
                        nResult = true;
                        break;
                    }
                }
            }
            return nResult;
        }

        /// <summary>
        /// Same check as IsAnySelectedScenarioAbortable, limited to the focused-scenario scope,
        /// which the grid returns as a list.
        /// </summary>
        public bool IsCurrentScenarioAbortable()
        {
            bool nResult = false;
            if (FCurrentSession != null)
            {
                List<Scenario> nScenarios = ScenarioExplorerGrid.GetScenariosByScope(TSqlsvrCommon.TActionScope.Focused);
                foreach (Scenario nEach in nScenarios)
                {
                    if (SQLLabCommon.CanAbortScenarioAccordingToConcurrent(FConcurrentManipulation, FCurrentSession, nEach))
                    {
                        nResult = true;
                        break;
                    }
                }
            }
            return nResult;
        }

        /// <summary>
        /// Pushes the session's optimization goal into the grid first, so the best-scenario icon
        /// and the scenario-mode goal are refreshed against that goal. The grid repaint comes last
        /// so it shows both changes.
        /// </summary>
        public void RefreshBestIcon(TuningSession aTune)
        {
            ScenarioExplorerGrid.SetSelectedOptimizeGoal(aTune.OptimizationGoal);
            ucSQLTextScenario.RefreshIconForBestScenario();
            ucScenarioMode.RefreshOptimizeGoal();
            ScenarioExplorerGrid.Refresh();
        }

        public void ClearExecutionStat()
        {
            // Clears only the execution-statistics tree. ClearScenarioDetailInfo calls this as
            // part of its wider reset.
            ucExecStatis.ClearTreeNode();
        }
        internal void BringUIToFront()
        {
            this.BringToFront();
        }


        /// <summary>
        /// Resets the panes for a session switch. The plan control is cleared, its three plan XMLs
        /// are emptied and its outdated flags are dropped. The SQL text, HTML info, schema and
        /// cursor panes are cleared as well. ChangeFocusedSession invokes this on the UI thread
        /// before it replaces the current session.
        /// </summary>
        internal void Clear()
        {
            ucPlan.Clear();
            ucPlan.ActualPlanXml = string.Empty;
            ucPlan.VirtualPlanXml = string.Empty;
            ucPlan.ActExecutionPlanXml = string.Empty;
            ucPlan.ActualPlanOutdated = false;
            ucPlan.VirtualPlanOutdated = false;
            ucPlan.ActExecutionPlanOutdated = false;
            // Switched to the actual-plan tab only after the XML is emptied, so the visible tab
            // shows no stale plan.
            ucPlan.ShowActualPlan();

            ucSQLTextScenario.SQLText = string.Empty;
            // The HTML pane is cleared using the single-optimizer filename prefix, looked up
            // through LangTran under that resource key.
            ucHtmlLabInfo1.Clear(ZenmeMex.SQLSvr.Common.HTMLFilePrefix.LangTran("HTMLFilenamePrefix_SingleOptimizer"));
            ucHtmlLabInfo1.HTMLInformation.OptimizationDetail = null;
            ucHtmlLabInfo1.HTMLInformation.IndexRecomDetail = null;
            ucSchema.Clear();
            ucCursorAndVariables.Clear();
        }

        /// <summary>
        /// Always drops the virtual plan XML. The plan display is cleared and redrawn only when the
        /// virtual plan tab is the one showing; any other visible plan stays on screen.
        /// </summary>
        internal void ClearVirtualPlan()
        {
            ucPlan.VirtualPlanXml = "";
            if (ucPlan.CurrentPlanType == TPlanType.VirtualPlan)
            {
                ucPlan.Clear();
                ucPlan.ShowVirtualPlan();
            }
        }

        /// <summary>
        /// Resets just the HTML optimization and index-recommendation detail, matching the HTML
        /// part of Clear while leaving the other panes intact.
        /// </summary>
        internal void ClearOptimizationAndIndexDetail()
        {
            ucHtmlLabInfo1.Clear(ZenmeMex.SQLSvr.Common.HTMLFilePrefix.LangTran("HTMLFilenamePrefix_SingleOptimizer"));
            ucHtmlLabInfo1.HTMLInformation.OptimizationDetail = null;
            ucHtmlLabInfo1.HTMLInformation.IndexRecomDetail = null;
        }

        /// <summary>
        /// Wider reset than Clear, used when a scenario's detail must go. It also resets both
        /// compare panes to the actual plan, the SQL text editor value and scenario id, the index
        /// script, the execution statistics and the cursor text. This method touches controls
        /// directly, so ClearScenarioDetail routes calls here onto the UI thread.
        /// </summary>
        internal void ClearScenarioDetailInfo()
        {
            ucPlan.Clear();
            ucPlan.ActualPlanXml = "";
            ucPlan.ShowActualPlan();
            FCompareRightTextAndPlan.Plan.ShowActualPlan();
            FCompareLeftTextAndPlan.Plan.ShowActualPlan();
            ucSchema.Clear();
            SQLTextScenario.SQLText = string.Empty;
            SQLTextScenario.ClearEditValue();
            SQLTextScenario.ScenarioID = -1;
            SQLTextScenario.SQLLabIndex.ClearIndexScript();
            ClearExecutionStat();
            ucCursorAndVariables.CursorText = rcString.SQLDetailNoCursor_rtf;
            // The user-defined plan guide is cleared only in workload-analysis mode; with no
            // current session this step is skipped.
            if (FCurrentSession != null && FCurrentSession.Mode == ZenmeMex.SQLSvr.Business.Common.LabMode.WorkloadAnalysis)
            {
                SQLTextScenario.SQLLabIndex.ClearUserDefinedPlanGuide();
            }
            // Action state is recomputed last, so enabled commands reflect the now-empty detail
            // panes.
            UpdateActions(FCurrentSession);
        }

        /// <summary>
        /// Thread-safe entry point for ClearScenarioDetailInfo. Invoke blocks until the UI thread
        /// has finished clearing, so the caller continues only after the panes are reset.
        /// </summary>
        internal void ClearScenarioDetail()
        {
            if (InvokeRequired)
            {
                MethodInvoker nDelegate = delegate
                {
                    ClearScenarioDetailInfo();
                };
                Invoke(nDelegate);
            }
            else
            {
                ClearScenarioDetailInfo();
            }
        }

        internal void ClearBrowserHelperAndClearData()
        {
            SQLTextScenario.SQLLabIndex.ClearDataBrowserHelperAndData();
        }

        /// <summary>
        /// A null session leaves the schema control untouched. Otherwise the control is given the
        /// session's access helper before its data is wiped, so it holds the new connection's
        /// helper once the clear is done.
        /// </summary>
        internal void ClearUIOnConnectionChanged(TuningSession aGroup)
        {
            if (aGroup != null)
            {
                ucSchema.DBAccessHelper = aGroup.DBAccessHelper;
                ucSchema.ClearAllDataWhenConnectionChanged();
            }
        }

        /// <summary>
        /// Resets the detail panes when a different scenario is focused. This method reads
        /// FCurrentSession.Mode without a null check, so a current session must already be set;
        /// LoadScenarioDetail checks that before calling here.
        /// </summary>
        internal void ClearUIOnScenarioChanged()
        {
            // The no-plan message is turned off while the plan XML and flags are reset, and turned
            // back on only after Clear. The placeholder therefore reflects the final empty state.
            ucPlan.ShowNoPlanMessage = false;
            ucPlan.ActualPlanXml = string.Empty;
            ucPlan.VirtualPlanXml = string.Empty;
            ucPlan.ActExecutionPlanXml = string.Empty;
            ucPlan.VirtualPlanTabVisible = false;
            ucPlan.ActualPlanOutdated = false;
            ucPlan.VirtualPlanOutdated = false;
            ucPlan.ActExecutionPlanOutdated = false;
            ucPlan.Clear();
            ucPlan.ShowNoPlanMessage = true;
            // Alerts are replaced with a new empty list rather than nulled, so later code reading
            // Alert sees an empty collection.
            ucHtmlLabInfo1.HTMLInformation.Alert = new List<string>(0);
            // In workload-analysis mode the SQL text detail is kept across scenario changes; only
            // other modes clear it.
            if (FCurrentSession.Mode != ZenmeMex.SQLSvr.Business.Common.LabMode.WorkloadAnalysis)
            {
                ucSQLTextScenario.ClearDetail();
            }
            ucExecStatis.ClearTreeNode();
        }

        /// <summary>
        /// Refreshes action state only when the object is a TuningSession whose id matches the
        /// focused session; anything else is ignored. Off the UI thread, the update is invoked only
        /// once the control has a window handle, because Invoke needs one. Without a handle the
        /// update is skipped.
        /// </summary>
        internal void UpdateUIComponentsIfRelevant(object aObject)
        {
            if (aObject != null && aObject is TuningSession && FCurrentSession != null)
            {
                TuningSession nSession = (TuningSession)aObject;
                if (nSession.SessionID == FCurrentSession.SessionID)
                {
                    if (InvokeRequired)
                    {
                        if (IsHandleCreated)
                        {
                            Invoke(new delegate_UpdateItem(UpdateActions), new object[] { nSession });
                        }
                    }
                    else
                    {
                        UpdateActions(nSession);
                    }
                }
            }
        }

        internal void ForceLoadScenarioList()
        {
            // Requests a scenario-list load through the grid action path, scoped to the focused
            // scenario.
            Action_OnGrid(ucSQLLabSQLDetails.TAction.GetScenarioList, TSqlsvrCommon.TActionScope.Focused);
        }

        /// <summary>
        /// Switches the panel to a new session. RuntimeHelpers.Equals compares references and
        /// ignores any Equals override, so passing the same instance returns at once. A null new
        /// session also changes nothing. Otherwise the UI is cleared, help is re-initialised when
        /// the mode changes or there was no previous session, the session references are set on
        /// each child control, and the UI is reloaded.
        /// </summary>
        internal void ChangeFocusedSession(TuningSession aNewSession)
        {
            if (RuntimeHelpers.Equals(FCurrentSession, aNewSession))
            {
                return;
            }
            if (aNewSession != null)
            {
                // Clear runs only once the handle exists, and always before FCurrentSession is
                // replaced.
                if (IsHandleCreated)
                {
                    this.Invoke(new delegate_GeneralProc(Clear));
                }
                ZenmeMex.SQLSvr.Business.Common.LabMode nCurMode = ZenmeMex.SQLSvr.Business.Common.LabMode.Single;
                if (FCurrentSession != null)
                {
                    nCurMode = FCurrentSession.Mode;
                    if (nCurMode != aNewSession.Mode)
                    {
                        InitHelp(aNewSession.Mode);
                    }
                }
                else
                {
                    InitHelp(aNewSession.Mode);
                }
                // The new session is stored before SetConnstringForIndexUI, because that method
                // reads FCurrentSession rather than taking the session as a parameter.
                FCurrentSession = aNewSession;
                FCanLoadUI = true;
                ucSchema.DBAccessHelper = aNewSession.DBAccessHelper;
                ScenarioExplorerGrid.CurrentTuningSession = aNewSession;
                SQLTextScenario.CurrentTuningSession = aNewSession;
                SetConnstringForIndexUI();
                // The cursor pane is disabled exactly when the new session is in workload-analysis
                // mode.
                ucCursorAndVariables.DisablCursor(aNewSession.Mode == ZenmeMex.SQLSvr.Business.Common.LabMode.WorkloadAnalysis);
                // LoadUI runs on the UI thread only after every session-dependent field and child
                // control above has been given the new session.
                this.Invoke(new delegate_GeneralProc(LoadUI));
                UpdateTemptCount(aNewSession);
            }
        }

        /// <summary>
        /// Passes the current session's connection profile to the SQL text control. The server
        /// version is read from the access helper only when the session is connected; otherwise
        /// DBVersions.Unknown is passed. A current session must be set before this is called.
        /// </summary>
        public void SetConnstringForIndexUI()
        {
            if (!FCurrentSession.IsConnected)
            {
                SQLTextScenario.SetConnection(FCurrentSession.ConnectionProfile, ZenmeMex.SQLSvr.ConnectionPoolWrapper.DBVersions.Unknown);
            }
            else
            {
                SQLTextScenario.SetConnection(FCurrentSession.ConnectionProfile, FCurrentSession.DBAccessHelper.SQLSvrVersion);
            }
        }

        internal void ChangeFocusScenario(TuningSession aTune)
        {
            // Reuses the text control's selection-changed handler, so a programmatic focus change
            // follows the same path as a user selection.
            ucSQLLabTextScenario_OnSelectedSecnarioChanged(aTune);
        }

        /// <summary>
        /// Loads one scenario's detail. Nothing happens unless both sessions exist, share a session
        /// id, and the incoming list holds at least one scenario. Only ScenarioList[0] is used. Its
        /// SQL and schema are applied only when its id equals the scenario selected in the text
        /// control. For example, with ScenarioList[0] at id 7, selected id 7 loads the detail,
        /// while selected id 5 only clears the panes and runs the execution update.
        /// </summary>
        internal void LoadScenarioDetail(TuningSession aSessionWithAScenario)
        {
            if (FCurrentSession == null || aSessionWithAScenario == null || FCurrentSession.SessionID != aSessionWithAScenario.SessionID || aSessionWithAScenario.ScenarioList.Count <= 0)
            {
                return;
            }
            // LoadingDetail is raised before the panes are cleared and lowered only after the SQL
            // and schema updates on the matching path.
            SQLTextScenario.LoadingDetail = true;
            ClearUIOnScenarioChanged();
            if (FCurrentSession.SessionID == aSessionWithAScenario.SessionID && ucSQLTextScenario.SelectedScenarioID == aSessionWithAScenario.ScenarioList[0].ScenarioID)
            {
                // A scenario without SQL text empties the editor first, so the previous scenario's
                // text is not left behind.
                if (!aSessionWithAScenario.ScenarioList[0].HasSQLText())
                {
                    ucSQLTextScenario.SQLText = string.Empty;
                }
                // The grid's focused scenario supplies GeneratedType, so the scenario passed on
                // below carries the grid's value rather than whatever came with the loaded data.
                aSessionWithAScenario.ScenarioList[0].GeneratedType = ScenarioExplorerGrid.FocusedScenario.GeneratedType;
                // Both calls use Invoke, which is synchronous, so the SQL text is updated on the
                // UI thread before the schema info.
                this.Invoke(new delegate_ReturnSQL_ControlUI(Return_SQLUpdated), new object[]
				{
					aSessionWithAScenario.ScenarioList[0],
					true
				});
                this.Invoke(new delegate_ReturnSQL(Return_UpdateSchemaInfo), new object[]
				{
					aSessionWithAScenario.ScenarioList[0]
				});
                SQLTextScenario.LoadingDetail = false;
            }
            // These last two steps run after the guard passes, whether or not the first scenario
            // matched the selection.
            SQLTextScenario.CheckAndSetDefaultEmptyText();
            Return_ExecuteSQLUpdate(aSessionWithAScenario);
        }
        #endregion
    }
}
