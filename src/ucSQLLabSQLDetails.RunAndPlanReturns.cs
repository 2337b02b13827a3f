/*
 * Receives progress and completion callbacks from background tuning work (auto-tune, scenario
 * listing, SQL execution, plan retrieval) and applies their results to the scenario editor,
 * explorer grid, plan view and statistics panel, using Invoke to marshal onto the UI thread. Most
 * callbacks compare the incoming TuningSession's SessionID with FCurrentSession and skip results
 * from other sessions, then merge or redraw only the scenario that is currently selected.
 * Completion callbacks remove the finished action from the concurrent table before calling
 * UpdateActions, so the buttons are rebuilt against the updated table. The Is... queries ask
 * Concurrent whether a given kind of processing is active for a session or scenario key and read
 * any result other than NotFound as true. It also subscribes the explorer grid and mode panel
 * events and assigns the mode panel's action icons.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using ZenmeMex.Common.Business; // ConcurrentSearchingRtn
using DevExpress.XtraEditors.Repository;
using System.Diagnostics;
using DevExpress.XtraGrid;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.Common;
using System.Xml.Xsl;
using ZenmeMex.Common.Business.DebugLog;
using System.Windows;



using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using ZenmeMex.SQLSvr.Business;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraEditors.Repository;


using ZenmeMex.SQLSvr.SQLLab;
using ZenmeMex.MessageBox;



using System.ComponentModel.Design;
using System.Windows.Forms;
using ZenmeMex.Common.Business.Concurrent;
using ActiproSoftware.SyntaxEditor;
using DevExpress.XtraLayout;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.SQLWorkload;
using ZenmeMex.Preferences;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using System.Resources;
using System.Xml.Xsl;
using Microsoft.Win32;
using DevExpress.XtraCharts;



namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl  
    {
       

        #region Update SQL by Tunning Session update
        /// <summary>
        /// Applies a refreshed scenario from a tuning update. Only ScenarioList[0] of the incoming
        /// session is used: it is merged into FCurrentSession, and it is redrawn only when it is
        /// the scenario selected in the SQL text panel.
        /// </summary>
        internal void RefreshSQL(TuningSession tuneLab)
        {
            // A null session, no current session, a different SessionID or an empty scenario list
            // each make the method do nothing.
            if (tuneLab != null)
                if (FCurrentSession != null)
                    if (tuneLab.SessionID == FCurrentSession.SessionID)
                        if (tuneLab.ScenarioList.Count > 0)
                        {
                            // With a session of three scenarios, only index 0 is read, so callers
                            // are expected to send the one changed scenario first.
                            Scenario sc = tuneLab.ScenarioList[0];
                            FCurrentSession.UpdateScenario(sc);
                            if (sc.SQL != null)
                                if (ucSQLTextScenario.SelectedScenarioID == sc.ScenarioID)
                                {
                                    // Invoke is synchronous, so the SQL redraw finishes before the
                                    // schema info refresh starts. This path passes true as the
                                    // second argument, while the plan and execution callbacks pass
                                    // false.
                                    Invoke(new delegate_ReturnSQL_ControlUI(Return_SQLUpdated), new object[] { sc, true });
                                    Invoke(new delegate_ReturnSQL(Return_UpdateSchemaInfo), new object[] { sc });
                                }
                        }

        }

        /// <summary>
        /// Pauses row-count notifications and grid data updates while scenarios are changed in
        /// bulk. It must be paired with ResumeGrid, which undoes the two steps in reverse order.
        /// </summary>
        internal void SuspendGrid()
        {
            ucScenarioMode.SuspendOnRowCountChanged();
            ScenarioExplorerGrid.BeginDataUpdate();
        }

        internal void ResumeGrid()
        {
           
            // Ending the data update before row-count notifications resume means a notification
            // fires only once the grid holds its final rows.
            ScenarioExplorerGrid.EndDataUpdate();
            ucScenarioMode.ResumeOnRowCountChanged();
        }

        #endregion


        /// <summary>
        /// CleanUpBeforeModuleClose
        /// </summary>
        internal void CleanUpBeforeModuleClose()
        {
            // widgets, plan, table data, charts
            // clean Widgets Plan Graph and Executed Plan tabs when close "SQL Execution Plans" module
            dockManager1.CloseAllActiveToolWindows(true);

        }

        /// <summary>
        /// Halves the height of every docked tool window, using integer division (301 becomes 150).
        /// Each call halves again, so repeated calls keep shrinking the windows.
        /// </summary>
        internal void ResizeDockingWindows()
        {
            // Layout is suspended so the control is not laid out again after each single height
            // change.
            this.SuspendLayout();
            for (int i = 0; i < dockManager1.ToolWindows.Count; i++)
            {
                dockManager1.ToolWindows[i].Height =  dockManager1.ToolWindows[i].Height / 2;
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Sets the info panel's session mode and then the execute hints for the given mode. A
        /// LabMode other than Session or PlanControl matches no case and leaves the hints and plan
        /// panel message as they were.
        /// </summary>
        public void SetMode(LabMode aMode)
        {
            ucHtmlLabInfo1.SetSessionMode(HTMLFilePrefix.LangTran("HTMLFilenamePrefix_SingleOptimizer"), aMode);
            switch (aMode)
            {
                case LabMode.Session:
                    btnExecute.Hint = "Run current alternative (all records) without termination to obtain run time.";
                    btnBatchRunAuto.Hint = "Execute alternatives (all records) to find best performance.";
                    // The plan panel message flag is true for Session mode and false for
                    // PlanControl mode.
                    ucPlan.SetLabModeForPanelMessage(true);
                    break;
                case LabMode.PlanControl:
                    btnExecute.Hint = "Run current plan (all records) without termination to obtain run time.";
                    btnBatchRunAuto.Hint = "Execute plans (all records) to find best performance.";
                    ucPlan.SetLabModeForPanelMessage(false);
                    break;
            
            }
        }

        /// <summary>
        /// Copies the optimization, plan guide and index recommendation details into the HTML info
        /// panel. A null detail is skipped, so a partial update keeps the detail already shown. A
        /// null session does nothing.
        /// </summary>
        internal void Return_SessionUpdated(TuningSession aSession)
        {
            TBaseLogMessage.SendLog(LogCategory.Debug, "Do Return_SessionUpdated");
            if (aSession != null)
            {
                if (aSession.OptimizationDetail != null)
                    ucHtmlLabInfo1.HTMLInformation.OptimizationDetail = aSession.OptimizationDetail;
                if (aSession.PlanGuideDetail != null)
                    ucHtmlLabInfo1.HTMLInformation.PlanGuideDetail = aSession.PlanGuideDetail;
                if (aSession.IndexRecomDetail != null)
                    ucHtmlLabInfo1.HTMLInformation.IndexRecomDetail = aSession.IndexRecomDetail;
            }
         
        }


        #region Concurrent process control
        
        /// <summary>
        /// Builds a key from the current session and this scenario and asks Concurrent for a
        /// running batch execution. The scenario-level checks also pass ReceivedExecuteAbort, which
        /// the session-level checks below leave out.
        /// </summary>
        internal bool IsScenarioBatchExecuting(Scenario s)
        {
            return (ConcurrentSearchingRtn.NotFound != Concurrent(SQLLabCommon.ToKey(FCurrentSession, s), TLabProcessing.CheckBatchRunExecuting,null, ConcurrentAction.ReceivedExecuteAbort));

        }

        /// <summary>
        /// Same lookup as IsScenarioBatchExecuting, but it checks for batch ordering of the
        /// scenario.
        /// </summary>
        internal bool IsScenarioBatchOrdering(Scenario s)
        {
            return (ConcurrentSearchingRtn.NotFound != Concurrent(SQLLabCommon.ToKey(FCurrentSession, s), TLabProcessing.CheckBatchRunOrdering,null, ConcurrentAction.ReceivedExecuteAbort));

        }

        /// <summary>
        /// Session-level key only: true if a batch execution is registered for the session as a
        /// whole.
        /// </summary>
        internal bool IsSessionBatchExecuting()
        {
            return (ConcurrentSearchingRtn.NotFound != Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.CheckBatchRunExecuting,null));

        }

        internal bool IsRewriting()
        {
            return (ConcurrentSearchingRtn.NotFound != Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.CheckRewriting,null));

        }

        internal bool IsIndexing()
        {
            return (ConcurrentSearchingRtn.NotFound != Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.CheckIndexing,null));

        }

        /// <summary>
        /// Uses its own CheckRewritingAndIndexing kind, so it is not the same as combining
        /// IsRewriting and IsIndexing.
        /// </summary>
        internal bool IsRewritingAndIndexing()
        {
            return (ConcurrentSearchingRtn.NotFound != Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.CheckRewritingAndIndexing,null));
        }


        internal bool IsSessionBatchOrdering()
        {
            return (ConcurrentSearchingRtn.NotFound != Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.CheckSessionBatchOrdering,null));

        }

        /// <summary>
        /// True only when the session contains a scenario with ID 0, auto-optimizing is active, and
        /// FConcurrentManipulation does not already show an abort for the session. After an abort
        /// has been received, this returns false, so a second abort is not offered.
        /// </summary>
        internal bool IsAutoOptimizingAbortable()
        {
            var _s = FCurrentSession.GetScenarioById(0);
            if ((_s != null) && (IsAutoOptimizing()) && !SQLLabCommon.AlreadyAbortingAccordingToConcurrent(FConcurrentManipulation, FCurrentSession, ConcurrentAction.ReceivedExecuteAbort))
                return true;
            else
                return false;
        }

        /// <summary>
        /// True while the session key has an auto-optimizing entry of any status other than
        /// NotFound.
        /// </summary>
        internal bool IsAutoOptimizing()
        {
            return (ConcurrentSearchingRtn.NotFound != Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.CheckSessionAutoOpting,null));

        }


        /// <summary>
        /// Same three conditions as IsAutoOptimizingAbortable, with the automatic plan guide check
        /// in place of auto-optimizing.
        /// </summary>
        internal bool IsAutoPlanGuideAbortable()
        {
            var _s = FCurrentSession.GetScenarioById(0);
            if ((_s != null) && (IsAutoPlanGuide()) && !SQLLabCommon.AlreadyAbortingAccordingToConcurrent(FConcurrentManipulation, FCurrentSession, ConcurrentAction.ReceivedExecuteAbort))
                return true;
            else
                return false;
        }

        internal bool IsAutoPlanGuide()
        {
            return (ConcurrentSearchingRtn.NotFound != Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.CheckSessionAutoPlanGuide,null));

        }


        /// <summary>
        /// Checks CheckGenPlanGuide, which is separate from the automatic plan guide check in
        /// IsAutoPlanGuide.
        /// </summary>
        internal bool IsPlanGuide()
        {
            return (ConcurrentSearchingRtn.NotFound != Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.CheckGenPlanGuide,null));

        }


        /// <summary>
        /// Compares against the string form of SessionID. With no current session, the result is
        /// false for any id.
        /// </summary>
        internal bool IsCurrentSession(String id)
        {
            return (FCurrentSession != null) && (id == FCurrentSession.SessionID.ToString());
        }
        #endregion



        #region AutoTune
        /// <summary>
        /// Wait notification from auto-tune. Notifications for another session, or with no current
        /// session, are dropped. Otherwise only the action buttons are rebuilt, and only if the
        /// window handle exists.
        /// </summary>
        internal void Return_AutoTuneWaitToUpdate(TuningSession aTuningSession)
        {           
            if ((aTuningSession == null) || (FCurrentSession == null) || (FCurrentSession.SessionID != aTuningSession.SessionID))
            {
               return;
            }
            if (IsHandleCreated)
                if (aTuningSession != null)
                    Invoke(new delegate_GeneralProcSendTune(UpdateActions), new object[] { aTuningSession });
        }
        /// <summary>
        /// Progress notification from auto-tune. The progress message and the executing-scenario
        /// highlight in the explorer are updated for any session. The info panel and SQL redraw
        /// follow only when the session matches FCurrentSession.
        /// </summary>
        internal void Return_AutoTuneUpdate(object aTuningSession)
        {
            TuningSession tuneLab = aTuningSession as TuningSession;
            if (tuneLab == null)
                return;
            UpdateProgressMsg(tuneLab);
            UpdateScenarioExporerExecutingScenario(tuneLab);
            if (FCurrentSession != null && FCurrentSession.SessionID == tuneLab.SessionID)
            {
                Invoke(new delegate_GeneralProcSendTune(Return_SessionUpdated), new object[] { tuneLab });
                Scenario selectedS = ucSQLTextScenario.SelectedScenario;
                if (selectedS != null)
                {
                    // IndexOf finds the selected scenario in the incoming list by Scenario
                    // equality. A result of -1, or a scenario without SQL, means nothing is
                    // redrawn.
                    int i = tuneLab.ScenarioList.IndexOf(selectedS);
                    if ((i != -1) && (tuneLab.ScenarioList[i].SQL != null))
                        Invoke(new delegate_ReturnSQL_ControlUI(Return_SQLUpdated), new object[] { tuneLab.ScenarioList[i], false });
                }
            }
           
        

        }
        /// <summary>
        /// Completion of auto-tune. In PlanControl mode the GenPlanGuide action is removed from the
        /// concurrent table, and in any other mode the Rewrite action is removed.
        /// </summary>
        internal void Return_AutoTuneComplete(object aTuningSession)
        {
            TuningSession tuneLab = aTuningSession as TuningSession;
            if (tuneLab == null)
                return;
            if (tuneLab.Mode == LabMode.PlanControl)
                RemoveActionFromConcurrentTable(TAction.GenPlanGuide, GetKeysToCheck(TAction.GenPlanGuide, tuneLab));
            else
                RemoveActionFromConcurrentTable(TAction.Rewrite, GetKeysToCheck(TAction.Rewrite, tuneLab));
            // The concurrent table is cleared even without a window handle. Only the button
            // refresh needs the handle.
            if (IsHandleCreated)
                Invoke(new delegate_GeneralProcSendTune(UpdateActions), new object[] { tuneLab });
        }


        #endregion





        #region GetScenarios
        /// <summary>
        /// Wait notification while scenarios are being fetched. It only rebuilds the action
        /// buttons, and it does no session check.
        /// </summary>
        internal void Return_GetScenariosWaitToUpdate(TuningSession aTunLab)
        {
            if (aTunLab == null)
                return;
            if (IsHandleCreated)
                Invoke(new delegate_GeneralProcSendTune(UpdateActions), new object[] { aTunLab });
        }
        /// <summary>
        /// Completion of scenario loading. For the current session it runs LoadUIWhenComplete
        /// first, then removes GetScenarioList from the concurrent table, then rechecks write
        /// permission on the editor and rebuilds the actions.
        /// </summary>
        internal void Return_GetScenariosCompleteUpdate(TuningSession aTunSession)
        {
            if (aTunSession != null)
                if (aTunSession.SessionID == FCurrentSession.SessionID)
                   Invoke(new delegate_GeneralProc(LoadUIWhenComplete));
            // The action is removed after the UI reload, so while LoadUIWhenComplete runs the
            // table still shows the fetch as in progress.
            RemoveActionFromConcurrentTable(TAction.GetScenarioList, GetKeysToCheck(TAction.GetScenarioList, aTunSession));
            if (IsHandleCreated)
            {
                if (aTunSession != null)
                    if (aTunSession.SessionID == FCurrentSession.SessionID)
                        Invoke(new delegate_GeneralProc(ucSQLTextScenario.CanWriteWithAllowAndCheck));
                // The action buttons are rebuilt for any session. The write-permission recheck
                // above applies only to the current session.
                Invoke(new delegate_GeneralProcSendTune(UpdateActions), new object[] { aTunSession });
            }
        }
        #endregion

        #region ExecuteSQL
        /// <summary>
        /// Takes no action: execute wait notifications cause no UI change in this control.
        /// </summary>
        internal void Return_ExecuteSQLWaitToUpdate(TuningSession aTunSession)
        {
        }
        /// <summary>
        /// Progress from a SQL execution. It updates the progress message and explorer highlight,
        /// and for the selected scenario of the current session it redraws the SQL, records which
        /// runs succeeded and refreshes the statistics panel.
        /// </summary>
        internal void Return_ExecuteSQLUpdate(object aTunSession)
        {
            TuningSession tuneLab = aTunSession as TuningSession;
            if (tuneLab == null)
                return;
            if (IsHandleCreated)
            {
                UpdateProgressMsg(tuneLab);
                UpdateScenarioExporerExecutingScenario(tuneLab);
                if (FCurrentSession != null && FCurrentSession.SessionID == tuneLab.SessionID)
                    if (tuneLab.ScenarioList.Count > 0)
                    {
                        Scenario selectedS = ucSQLTextScenario.SelectedScenario;
                        if (selectedS != null)
                        {
                            int i = tuneLab.ScenarioList.IndexOf(selectedS);
                            if ((i != -1) && (tuneLab.ScenarioList[i].SQL != null))
                            {
                                Invoke(new delegate_ReturnSQL_ControlUI(Return_SQLUpdated), new object[] { tuneLab.ScenarioList[i], false });
                                // The Tested flags are set on the scenario object from the
                                // incoming session. For example, all-records success with a failed
                                // first-record run sets only TestedAllRecords and still refreshes
                                // the statistics.
                                if (tuneLab.ScenarioList[i].ExecSQLResults_AllRecords.Status == TExecuteSQLStatus.TSC_EXE_SUCCESS)
                                    tuneLab.ScenarioList[i].TestedAllRecords = true;
                                if (tuneLab.ScenarioList[i].ExecSQLResults_FirstRecord.Status == TExecuteSQLStatus.TSC_EXE_SUCCESS)
                                    tuneLab.ScenarioList[i].TestedFirstRecord = true;
                                // Statistics are refreshed when either run succeeded. If both runs
                                // failed, the panel keeps its old values.
                                if ((tuneLab.ScenarioList[i].ExecSQLResults_AllRecords.Status == TExecuteSQLStatus.TSC_EXE_SUCCESS) ||
                                    (tuneLab.ScenarioList[i].ExecSQLResults_FirstRecord.Status == TExecuteSQLStatus.TSC_EXE_SUCCESS))
                                    Invoke(new delegate_ScneaioUpdate(ucExecStatis.UpdateScenarioExeStatistic), new object[] { tuneLab.ScenarioList[i] });
                            }
                        }
                    }
            }
        }


        /// <summary>
        /// Completion of a SQL execution. FirstRecord removes Execute_FirstRecord from the
        /// concurrent table, and any other optimize target removes Execute_AllRecords.
        /// </summary>
        internal void Return_ExecuteSQLCompleteUpdate(TuningSession aTunSession, TActionOptimizeFor aOptimzeFor)
        {
            if (aTunSession == null)
                return;
            if (aOptimzeFor == TActionOptimizeFor.FirstRecord)
                RemoveActionFromConcurrentTable(TAction.Execute_FirstRecord, GetKeysToCheck(TAction.Execute_FirstRecord, aTunSession));
            else
                RemoveActionFromConcurrentTable(TAction.Execute_AllRecords, GetKeysToCheck(TAction.Execute_AllRecords, aTunSession));
            if (IsHandleCreated)
            {
                // Statistics are refreshed from the selected scenario of this control, not from
                // the completed session's list, and the grid is repainted to show the new results.
                Scenario selectedS = ucSQLTextScenario.SelectedScenario;
                if (selectedS != null)
                {
                    ucExecStatis.UpdateScenarioExeStatistic(selectedS);
                }
                ucScenarioMode.ScenarioExplorerGrid.Refresh();
                // Write permission is rechecked before the action buttons are rebuilt, both
                // through synchronous Invoke.
                Invoke(new delegate_GeneralProc(ucSQLTextScenario.CanWriteWithAllowAndCheck));
                Invoke(new delegate_GeneralProcSendTune(UpdateActions), new object[] { aTunSession });
            }
           
        }
        #endregion 

        
        #region Get plan

        /// <summary>
        /// Applies a returned plan for ScenarioList[0]. The direct cast throws for a non-null
        /// object that is not a TuningSession, while null passes through and is ignored. Unlike
        /// RefreshSQL, this does not refresh the schema info.
        /// </summary>
        internal void Return_GetPlan(Object aTuningSession)
        {
            TuningSession tuningSession = (TuningSession)aTuningSession;
            if (tuningSession != null)
                if (FCurrentSession != null)
                    if (tuningSession.SessionID == FCurrentSession.SessionID)
                        if (tuningSession.ScenarioList.Count > 0)
                        {
                            Scenario s = tuningSession.ScenarioList[0];
                            FCurrentSession.UpdateScenario(s);
                            if (s.SQL != null)
                                if (ucSQLTextScenario.SelectedScenarioID == s.ScenarioID)
                                    Invoke(new delegate_ReturnSQL_ControlUI(Return_SQLUpdated), new object[] { s, false });
                        }

        }

        /// <summary>
        /// Shows the plan-control message in the SQL editor only when the session is in PlanControl
        /// mode. Other modes leave the editor message unchanged.
        /// </summary>
        internal void UpdatePlanControlSQLTextEditorMsgInfo(object aTungingSession)
        {
            TuningSession tuningSession = (TuningSession)aTungingSession;
            if (tuningSession.Mode == LabMode.PlanControl)
            {
                SQLTextScenario.ShowSQLTextMessageForPlanControl();
            }
        }

        /// <summary>
        /// Applies a virtual plan for ScenarioList[0], but only if it is the scenario this control
        /// shows and it has left the GettingPlan status. On GetVirtualPlanError the virtual plan is
        /// cleared instead.
        /// </summary>
        internal void Return_GetVirtualPlan(Object aTuningSession)
        {
            TuningSession tuningSession = (TuningSession)aTuningSession;
            if (tuningSession != null)
                if (FCurrentSession != null)
                    if ((tuningSession.SessionID == FCurrentSession.SessionID) && (tuningSession.ScenarioList.Count > 0))
                    {
                        Scenario s = tuningSession.ScenarioList[0];
                        if ((this.ScenarioID == s.ScenarioID) && (s.Status != TLabScenarioStatus.GettingPlan))
                        {
                            if (s.Status != TLabScenarioStatus.GetVirtualPlanError)
                            {
                                if (s.SQL.OriginalSQL.SQLText != null)
                                {
                                    // If the editor was writable, it is made read-only just for
                                    // the text assignment and then restored. An editor that was
                                    // already read-only stays read-only.
                                    var modified = false;
                                    if (!ucSQLTextScenario.EditorReadOnly)
                                    {
                                        ucSQLTextScenario.EditorReadOnly = true;
                                        modified = true;
                                    }
                                    ucSQLTextScenario.SQLText = s.SQL.OriginalSQL.SQLText;
                                    if (modified)
                                    {
                                        ucSQLTextScenario.EditorReadOnly = false;
                                    }
                                }

                                // Asks the main lab UI, through the execute callback, whether this
                                // scenario is being handled with the outdated flag ignored. The
                                // result is cast straight to bool.
                                bool ignoredOutdated = (bool)FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_DuringIgnoreOutdatedFlagProcess, TSQLLabMidUIs.SQLLabMain), s.ScenarioID);
                                // The index flag is true when the focused grid scenario was
                                // generated by indexing or the editor lists index references. The
                                // other flags state whether the outdated flag is ignored, whether
                                // the SQL text is empty, and whether a plan guide is in use.
                                SQLLabCommon.PopulatePlan(s, ucPlan, null, (ScenarioExplorerGrid.FocusedScenario.GeneratedType == TScenarioType.Index) || (ucSQLTextScenario.IndexReferences != null && ucSQLTextScenario.IndexReferences.Count > 0), ignoredOutdated, String.IsNullOrEmpty(SQLTextScenario.SQLText), FCurrentSession.PlanGuideInUsed != null, false);

                                // The virtual plan XML is assigned only when non-empty, so an
                                // empty result leaves the previously shown XML in place.
                                if (!String.IsNullOrEmpty(s.VirtualExplainPlan))
                                {
                                    ucPlan.VirtualPlanXml = s.VirtualExplainPlan;
                                }
                            }
                            else
                                ClearVirtualPlan();
                        }
                    }
        }

        /// <summary>
        /// Handles a full refresh, or the filling of missing plans, for ScenarioList[0]. The
        /// incoming scenario is merged into FCurrentSession before any redraw.
        /// </summary>
        internal void Return_RefreshAllOrFillMissingPlan(Object aTuningSession)
        {

            TuningSession tuningSession = (TuningSession)aTuningSession;
            if (tuningSession != null)
                if (FCurrentSession != null)
                    if (tuningSession.SessionID == FCurrentSession.SessionID)
                        if (tuningSession.ScenarioList.Count > 0)
                        {
                            Scenario s = tuningSession.ScenarioList[0];
                            FCurrentSession.UpdateScenario(s);
                            if ((s.SQL != null) && (ucSQLTextScenario.SelectedScenarioID == s.ScenarioID))
                            {
                                // Once the plan is done, the scenario is fetched again from the
                                // main lab UI, and that fetched copy is redrawn in place of the
                                // incoming one. The fetched copy is not merged through
                                // UpdateScenario.
                                if (s.Status == TLabScenarioStatus.GetPlanDone)//For The Graph's update
                                {
                                    var resultTmp = FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetScenario, TSQLLabMidUIs.SQLLabMain), tuningSession);
                                    var updatedTuningSession = resultTmp as TuningSession;
                                    s = updatedTuningSession.ScenarioList[0];
                                }



                                Invoke(new delegate_ReturnSQL_ControlUI(Return_SQLUpdated), new object[] { s, false });
                            }
                        }
        }
        #endregion
     














        #region Scenario Explorer
        /// <summary>
        /// Subscribes the explorer grid and mode panel events, then assigns every action icon. Each
        /// call adds another subscription with +=, so a second call would make every handler run
        /// twice.
        /// </summary>
        private void InitScenarioExplorer()
        {


            ScenarioExplorerGrid.OnSelectedRowChange += new ucScenarioExplorerGrid.delegate_SelectedRowChange(GridScenarioDetail_OnSelectedRowChange);
            ScenarioExplorerGrid.FGeneralProcInUI += new TGeneralProcInUI(GridScenarioDetail_FGeneralProcInUI);
            ScenarioExplorerGrid.OnDeleteSQLDetail += new ucScenarioExplorerGrid.delegate_void_void(ClearScenarioDetail);
            ScenarioExplorerGrid.OnScenarioCommentModified += new EventHandler(ScenarioGrid_OnScenarioCommentModified);
            ScenarioExplorerGrid.OnOptimizationGoalChanged += new ucScenarioExplorerGrid.delegate_OptimizationGoalChanged(ScenarioExplorerGrid_OnOptimizationGoalChanged);

            // Refilling is handled by this control, but added and removed scenarios go straight to
            // the SQL text panel's navigator.
            ScenarioExplorerGrid.OnRefillScenarios += new ucScenarioExplorerGrid.delegate_void_ListScenario(NavigatorRefill);
            ScenarioExplorerGrid.OnAddScenarios += new ucScenarioExplorerGrid.delegate_void_ListScenario(SQLTextScenario.NavigatorAddItem);
            ScenarioExplorerGrid.OnRemoveScenarios += new ucScenarioExplorerGrid.delegate_void_ListScenario(SQLTextScenario.NavigatorRemoveItem);
            ScenarioExplorerGrid.OnNavigatorShowFirstScenario += new ucScenarioExplorerGrid.delegate_void_void(SQLTextScenario.NavigatorShowFirstScenario);
            ScenarioExplorerGrid.OnRowCountChanged += new EventHandler(ScenarioExplorerGrid_OnRowCountChanged);
            ScenarioExplorerGrid.OnDeployPlanGuide += new EventHandler(ScenarioExplorerGrid_OnDeployPlanGuide);
            


            // The mode panel buttons are bound to handlers of this control, one per action,
            // including abort and depth changes.
            ucScenarioMode.OnModePasteSQL += new delegate_ButtonAction(ScenarioMode_OnModePasteSQL);
            ucScenarioMode.OnModeGetSQLFromFile += new delegate_ButtonAction(ScenarioMode_OnModeGetSQLFromFile);
            ucScenarioMode.OnModeRewriteAndIndexe += new delegate_ButtonAction(ScenarioMode_OnModeRewriteAndIndexe);
            ucScenarioMode.OnModeAutoOptimize_AllRecords += new delegate_ButtonAction(ScenarioMode_OnModeAutoOptimize_AllRecords);
            ucScenarioMode.OnModeAutoOptimize_FirstRecord += new delegate_ButtonAction(ScenarioMode_OnModeAutoOptimize_FirstRecord);
            ucScenarioMode.OnModeOptimize += new delegate_ButtonAction(ScenarioMode_OnModeOptimize);
            ucScenarioMode.OnModeIndex += new delegate_ButtonAction(ScenarioMode_OnModeIndex);

            ucScenarioMode.OnModeBatchRun_AllRecords += new delegate_ButtonAction(ScenarioMode_OnModeBatchRun_AllRecords);
            ucScenarioMode.OnModeBatchRun_FirstRecord += new delegate_ButtonAction(ScenarioMode_OnModeBatchRun_FirstRecord);
            ucScenarioMode.OnModeUserDefined += new delegate_ButtonAction(ScenarioMode_OnModeUserDefined);
            ucScenarioMode.OnModeAbort += new delegate_ButtonAction(ScenarioMode_OnModeAbort);
            ucScenarioMode.OnModeChangeDepthOptimze += new delegate_ButtonAction(ScenarioMode_OnModeChangeDepthOptimze);
            ucScenarioMode.OnModeChangeDepthIndex += new delegate_ButtonAction(ScenarioMode_OnModeChangeDepthIndex);
            ucScenarioMode.OnModeAbortCurrentExecute += new delegate_ButtonAction_WithScenario(ScenarioMode_OnModeAbortCurrentExecute);
            ucScenarioMode.OnModeSelectScenario += new delegate_ButtonAction_WithScenario(ucScenarioMode_OnModeSelectScenario);
            ucScenarioMode.OnModeDeployPlanGuide += new delegate_ButtonAction(ucScenarioMode_OnModeDeployPlanGuide);

            // The scroll control is set up with the explorer tool window before any icon is
            // assigned.
            ucScenarioMode.InitScrollControl(tlwScenarioExplorer);
            //0
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.PasteSQL, imglstIcon.Images[IconIndex_Paste]);
            //1
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.GetSQLFromFile, imglstIcon.Images[IconIndex_Open]);
            //2
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AutoOptimize_AllRecords, imglstIcon.Images[btnAutoOptimize_All.ImageIndex]);
            //3
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AutoOptimize_FirstRecord, imglstIcon.Images[btnAutoOptimize_First.ImageIndex]);
            //4
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AutoOptimizePlanContol_FirstRecord, imglstIcon.Images[btnAutoOptimize_First.ImageIndex]);
            //5
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AutoOptimizePlanControl_AllRecords, imglstIcon.Images[btnAutoOptimize_All.ImageIndex]);
            //6
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.Optimize, imglstIcon.Images[btnOptimize.ImageIndex]);
            //7
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.Index, imglstIcon.Images[btnGenerateVirtualIndex.ImageIndex]);
            //8
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.RewriteAndIndex, imglstIcon.Images[btnOptimizeAndIndex.ImageIndex]);
            //9
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.DepthOptimze, imglstIcon.Images[IconIndex_IntelligenceLevelOptimze]);
            //10
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.DepthIndex, imglstIcon.Images[IconIndex_IntelligenceLevelIndex]);
            //11
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.BatchRun_AllRecords_All, imglstIcon.Images[btnBatchRunAll_All.ImageIndex]);
            //12
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.BatchRun_AllRecords_MutiAll, imglstIcon.Images[btnBatchRunMultipleAll_All.ImageIndex]);
            //13
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.BatchRun_AllRecords_MutiSelected, imglstIcon.Images[btnBatchRunMultipleSelected_All.ImageIndex]);
            //14
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.BatchRun_AllRecords_Selected, imglstIcon.Images[btnBatchRunSelected_All.ImageIndex]);
            //15
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.BatchRun_FirstRecord_All, imglstIcon.Images[btnBatchRunAll_First.ImageIndex]);
            //16
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.BatchRun_FirstRecord_MutiAll, imglstIcon.Images[btnBatchRunMultipleAll_First.ImageIndex]);
            //17
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.BatchRun_FirstRecord_MutiSelected, imglstIcon.Images[btnBatchRunMultipleSelected_First.ImageIndex]);
            //18
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.BatchRun_FirstRecord_Selected, imglstIcon.Images[btnBatchRunSelected_First.ImageIndex]);
            //19
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.Execute_FirstRecord, imglstIcon.Images[btnExecute_First.ImageIndex]);
            //20
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.Execute_AllRecords, imglstIcon.Images[btnExecute_All.ImageIndex]);
            //21
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.UserDefined, imglstIcon.Images[btnCreateUserDefined.ImageIndex]);
            //22
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.DepthOptimze, imglstIcon.Images[IconIndex_IntelligenceLevelOptimze]);
            //23
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.DepthIndex, imglstIcon.Images[IconIndex_IntelligenceLevelIndex]);


            //24
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AbortAutoOptimize_AllRecords, imglstIcon.Images[IconIndex_AbortAutoOptimize_AllRecords]);
            //25
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AbortAutoOptimize_FirstRecord, imglstIcon.Images[IconIndex_AbortAutoOptimize_FirstRecords]);
            //26
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AbortOptimize, imglstIcon.Images[IconIndex_AbortOptimze]);
            //27
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AbortIndex, imglstIcon.Images[IconIndex_AbortIndex]);
            //28
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AbortBatchRun_AllRecords_All, imglstIcon.Images[IconIndex_AbortBatchRun_AllRecords_All]);
            //29
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AbortBatchRun_AllRecords_Selected, imglstIcon.Images[IconIndex_AbortBatchRun_AllRecords_Selected]);
            //30
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AbortBatchRun_AllRecords_MutiAll, imglstIcon.Images[IconIndex_AbortBatchRun_AllRecords_MutiAll]);
            //31
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AbortBatchRun_AllRecords_MutiSelected, imglstIcon.Images[IconIndex_AbortBatchRun_AllRecords_MutiSelected]);
            //32
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AbortBatchRun_FirstRecord_All, imglstIcon.Images[IconIndex_AbortBatchRun_FirstRecord_All]);
            //33
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AbortBatchRun_FirstRecord_Selected, imglstIcon.Images[IconIndex_AbortBatchRun_FirstRecord_Selected]);
            //34
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AbortBatchRun_FirstRecord_MutiAll, imglstIcon.Images[IconIndex_AbortBatchRun_FirstRecord_MutiAll]);
            //35
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AbortBatchRun_FirstRecord_MutiSelected, imglstIcon.Images[IconIndex_AbortBatchRun_FirstRecord_MutiSelected]);
            //36
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AbortExecute_AllRecords, imglstIcon.Images[IconIndex_AbortExecute_AllRecord]);
            //37
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AbortExecute_FirstRecord, imglstIcon.Images[IconIndex_AbortExecute_FirstRecord]);
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.AbortCurrentExecute, imglstIcon.Images[IconIndex_AbortCurrentExecute]);
            // The deploy plan guide icon reuses the deploy button's image.
            ucScenarioMode.SetActionIcon(ScenarioExplorerActionIcon.DeployPlanGuide, imglstIcon.Images[btnDeploy.ImageIndex]);
            

        }



       

        /// <summary>
        /// Any change in the explorer row count refreshes the main lab status bar for this control.
        /// </summary>
        void ScenarioExplorerGrid_OnRowCountChanged(object sender, EventArgs e)
        {
            SQLLabMainMidUIRef.RefreshStatusBar(this);
        }
        #endregion







    }
}
