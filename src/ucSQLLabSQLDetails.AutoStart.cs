/*
 * Starts tuning jobs for a session handed in from elsewhere and wires up the lab's SQL details
 * view. Each AutoStart method clones the incoming session with a fresh Scenario(0) and claims a
 * concurrency key for its job type through Concurrent. Only when that claim returns NONE does it
 * dispatch a preparatory command synchronously through FExecuteInUIToUserControl, then marshal the
 * scenario-mode status update onto the UI thread. The auto-optimize and auto-plan-guide starts
 * also claim a whole-session key, and they release their first claim when that second one is
 * refused. The plan guide script rebuild loads the selected scenario, fills its first plan guide
 * entry from the session's manage-plan-guide fields and asks for a deploy script. The Load handler
 * connects editor, plan, schema and menu events, and the remaining handlers forward plan-panel,
 * help, dock and hint-change events into the same command dispatch and grid actions.
 */
using ActiproSoftware.UIStudio.Dock;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.Common.Business.Concurrent;
using ZenmeMex.Common.CommonUserCtrls;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Common.CommonCtrls;
using ZenmeMex.SQLSvr.Domain.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// Starts virtual index generation on a copy of aSession; a null session does nothing. The
        /// copy is built through CloneWithoutScenarioButAddCloneInstead with a new Scenario(0), and
        /// the concurrency key is taken from index 0 of that copy, not from the caller's session.
        /// </summary>
        internal void AutoStartIndexing(TuningSession aSession)
        {
            if (aSession != null)
            {
                TuningSession TSess = aSession.CloneWithoutScenarioButAddCloneInstead(new Scenario(0));

                List<TConcurrentSearchingObj> tList = new List<TConcurrentSearchingObj>();
                // Claims the IndexGenerate key with com_Add. Any result other than NONE ends the
                // method without dispatching anything or touching the UI.
                ConcurrentSearchingRtn eskiPoint = Concurrent(new List<List<string>> { SQLLabCommon.ToKey(TSess, 0) }, TLabProcessing.IndexGenerate, null, ConcurrentAction.com_Add, ref tList);
                if (eskiPoint == ConcurrentSearchingRtn.NONE)
                {
                    // DuringExecuteInUI is set only around the synchronous dispatch. It is not
                    // reset if FExecuteInUIToUserControl.Invoke throws.
                    DuringExecuteInUI = true;
                    FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreGenerateVirtualIndex, TSQLLabMidUIs.SQLLabMain), TSess);
                    DuringExecuteInUI = false;

                    // The flag is read only after the synchronous dispatch has returned. When it
                    // is true, the scenario-mode update below is skipped and the panel stays as
                    // the dispatch left it.
                    if (!ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid)
                    {
                        // The order is kept on purpose: ClearState comes after OriginalSQLState is
                        // set and before the action and its Started state are applied, so the
                        // Started state is written last.
                        MethodInvoker invoker = delegate
                        {
                            ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                            ucScenarioMode.ClearState();
                            ucScenarioMode.UpdateActionAndScope(TAction.GenerateVirtualIndex, TSqlsvrCommon.TActionScope.Current);
                            ucScenarioMode.IndexState = SEIndexState.Started;
                        };
                        // Control.Invoke runs the delegate on the thread that owns this control
                        // and blocks until it finishes, so the scenario-mode panel is only touched
                        // on the UI thread even when this method runs on another thread.
                        Invoke(invoker);
                    }
                }
            }
        }
        /// <summary>
        /// Same sequence as AutoStartIndexing. It claims the Optimize key, dispatches
        /// Lab_PreOptimize and marks OptimizeState as Started under the Rewrite action.
        /// </summary>
        internal void AutoStartRewrite(TuningSession aSession)
        {
            if (aSession != null)
            {
                TuningSession TSess = aSession.CloneWithoutScenarioButAddCloneInstead(new Scenario(0));

                List<TConcurrentSearchingObj> tList = new List<TConcurrentSearchingObj>();
                ConcurrentSearchingRtn eskiPoint = Concurrent(new List<List<string>> { SQLLabCommon.ToKey(TSess, 0) }, TLabProcessing.Optimize, null, ConcurrentAction.com_Add, ref tList);
                if (eskiPoint == ConcurrentSearchingRtn.NONE)
                {
                    DuringExecuteInUI = true;
                    FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreOptimize, TSQLLabMidUIs.SQLLabMain), TSess);
                    DuringExecuteInUI = false;

                    if (!ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid)
                    {
                        MethodInvoker invoker = delegate
                        {
                            ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                            ucScenarioMode.ClearState();
                            ucScenarioMode.UpdateActionAndScope(TAction.Rewrite, TSqlsvrCommon.TActionScope.Current);
                            ucScenarioMode.OptimizeState = SEOptimizeState.Started;
                        };
                        Invoke(invoker);
                    }
                }
            }
        }
        /// <summary>
        /// Starts auto-optimize for all records. Unlike the single-key starts, it needs two claims:
        /// the scenario key under AutoOptimize and the key of FCurrentSession under
        /// SessionAutoOptimize. Both must return NONE before anything is dispatched.
        /// </summary>
        internal void AutoStartAutoOptimize(TuningSession aSession)
        {
            if (aSession != null)
            {
                TuningSession TSess = aSession.CloneWithoutScenarioButAddCloneInstead(new Scenario(0));
                // OptimizeFor is set on the copy before its key is built and before it is
                // dispatched, so the pre-action receives AllRecords.
                TSess.OptimizeFor = TActionOptimizeFor.AllRecords;

                List<TConcurrentSearchingObj> tList = new List<TConcurrentSearchingObj>();
                ConcurrentSearchingRtn eskiPoint = Concurrent(new List<List<string>> { SQLLabCommon.ToKey(TSess, 0) }, TLabProcessing.AutoOptimize, null, ConcurrentAction.com_Add, ref tList);
                if (eskiPoint == ConcurrentSearchingRtn.NONE)
                {
                    // This claim is keyed on FCurrentSession, not on the copy of aSession, so it
                    // guards the session shown in this control. It uses the Concurrent overload
                    // without a result list.
                    eskiPoint = Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.SessionAutoOptimize, null, ConcurrentAction.com_Add);
                    if (eskiPoint == ConcurrentSearchingRtn.NONE)
                    {
                        DuringExecuteInUI = true;
                        FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreAutoOptimize_AllRecords, TSQLLabMidUIs.SQLLabMain), TSess);
                        DuringExecuteInUI = false;

                        if (!ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid)
                        {
                            MethodInvoker invoker = delegate
                            {
                                ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                                ucScenarioMode.ClearState();
                                ucScenarioMode.UpdateActionAndScope(TAction.AutoOptimize_AllRecords, TSqlsvrCommon.TActionScope.Current);
                                ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.Started;

                            };
                            Invoke(invoker);
                        }
                    }
                    else
                    {
                        // Rollback. The session-level claim was refused, so the scenario claim
                        // taken above is removed with com_Remove; otherwise it would stay held
                        // with no job running. Example: scenario claim NONE, session claim not
                        // NONE; the result is no dispatch and no key left held.
                        Concurrent(new List<List<string>> { SQLLabCommon.ToKey(TSess, 0) }, TLabProcessing.AutoOptimize, null, ConcurrentAction.com_Remove, ref tList);
                    }
                }
            }
        }
        /// <summary>
        /// Starts rewrite plus index generation for all records under the OptimizeAndIndex key. It
        /// takes a single claim, and its UI update marks IndexState as Started, not OptimizeState.
        /// </summary>
        internal void AutoStartRewriteAndIndex(TuningSession aSession)
        {
            if (aSession != null)
            {
                TuningSession TSess = aSession.CloneWithoutScenarioButAddCloneInstead(new Scenario(0));
                TSess.OptimizeFor = TActionOptimizeFor.AllRecords;

                List<TConcurrentSearchingObj> tList = new List<TConcurrentSearchingObj>();
                ConcurrentSearchingRtn eskiPoint = Concurrent(new List<List<string>> { SQLLabCommon.ToKey(TSess, 0) }, TLabProcessing.OptimizeAndIndex, null, ConcurrentAction.com_Add, ref tList);
                if (eskiPoint == ConcurrentSearchingRtn.NONE)
                {
                    DuringExecuteInUI = true;
                    FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreRewriteAndIndex, TSQLLabMidUIs.SQLLabMain), TSess);
                    DuringExecuteInUI = false;

                    if (!ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid)
                    {
                        MethodInvoker invoker = delegate
                        {
                            ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                            ucScenarioMode.ClearState();
                            ucScenarioMode.UpdateActionAndScope(TAction.RewriteAndIndex, TSqlsvrCommon.TActionScope.Current);
                            ucScenarioMode.IndexState = SEIndexState.Started;
                        };
                        Invoke(invoker);
                    }
                }
            }
        }
        /// <summary>
        /// Starts plan guide generation under the GenPlanGuide key. OptimizeFor is left as the copy
        /// had it, and the UI update marks OptimizeState as Started.
        /// </summary>
        internal void AutoStartGenPlanGuide(TuningSession aSession)
        {
            if (aSession != null)
            {
                TuningSession TSess = aSession.CloneWithoutScenarioButAddCloneInstead(new Scenario(0));

                List<TConcurrentSearchingObj> tList = new List<TConcurrentSearchingObj>();
                ConcurrentSearchingRtn eskiPoint = Concurrent(new List<List<string>> { SQLLabCommon.ToKey(TSess, 0) }, TLabProcessing.GenPlanGuide, null, ConcurrentAction.com_Add, ref tList);
                if (eskiPoint == ConcurrentSearchingRtn.NONE)
                {
                    DuringExecuteInUI = true;
                    FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PrePlanGuide, TSQLLabMidUIs.SQLLabMain), TSess);
                    DuringExecuteInUI = false;

                    if (!ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid)
                    {
                        MethodInvoker invoker = delegate
                        {
                            ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                            ucScenarioMode.ClearState();
                            ucScenarioMode.UpdateActionAndScope(TAction.GenPlanGuide, TSqlsvrCommon.TActionScope.Current);
                            ucScenarioMode.OptimizeState = SEOptimizeState.Started;
                        };
                        Invoke(invoker);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the plan guide deployment script for the scenario selected in SQLTextScenario.
        /// aSession supplies only its ManagePlanGuide values; the session that is cloned and loaded
        /// is FCurrentSession. Unlike the other starts, this method takes no concurrency claim and
        /// does not set DuringExecuteInUI.
        /// </summary>
        public void AutoStartRebuildPlanGuideScript(TuningSession aSession)
        {
            if (aSession != null)
            {
                TuningSession TSess = null;

                Scenario currentchosen = this.SQLTextScenario.SelectedScenario;

                TSess = this.FCurrentSession.CloneWithoutScenarioButAddCloneInstead(currentchosen);

                // Loads the selected scenario's detail through the dispatcher. The rest of the
                // method works on the returned session and its first scenario.
                TuningSession TSessRtn = (TuningSession)FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.LabLoadScenarioDetail, TSQLLabMidUIs.SQLLabMain), TSess);

                // Two paths follow. When the loaded scenario has plan guide entries, the first
                // entry is filled in and a deploy script is generated. Otherwise only the object
                // script is fetched and handed on.
                if (TSessRtn.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList.Count > 0)
                {
                    // The four ManagePlanGuide values are copied into the first entry before the
                    // type is chosen, so the deploy script below uses them whichever branch runs.
                    TSessRtn.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].ObjectName = aSession.ManagePlanGuideObjecName;
                    TSessRtn.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].DataBaseSchemaName = aSession.ManagePlanGuideDataBaseSchema;
                    TSessRtn.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].DataBaseObjectName = aSession.ManagePlanGuideDataBaseObjectName;
                    TSessRtn.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].ScopeBatch = aSession.ManagePlanGuideScopeBatch;

                    // Object type is chosen when an object name is given, or when both a schema
                    // and an object name are given. Example: object name empty, schema "S", object
                    // "P" gives Object with SelectIndex 2. Schema "S" alone with scope batch "B"
                    // falls to SQL with SelectIndex 1. All values empty gives SQL with SelectIndex
                    // 0.
                    if (!string.IsNullOrEmpty(aSession.ManagePlanGuideObjecName) || (!string.IsNullOrEmpty(aSession.ManagePlanGuideDataBaseSchema) && !string.IsNullOrEmpty(aSession.ManagePlanGuideDataBaseObjectName)))
                    {
                        TSessRtn.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].Type = PlanGuideType.Object;
                        TSessRtn.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].SelectIndex = 2;

                        // The schema and object are set on the scenario before
                        // Lab_GetObjectDLLScript is dispatched, so the script request names them.
                        TSessRtn.ScenarioList[0].DeployObjectSchma = aSession.ManagePlanGuideDataBaseSchema;
                        TSessRtn.ScenarioList[0].DeployObjectName = aSession.ManagePlanGuideDataBaseObjectName;
                        TuningSession TSessGetObjectScript = (TuningSession)FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetObjectDLLScript, TSQLLabMidUIs.SQLLabMain), TSessRtn);

                        // A null result or an empty scenario list skips the hand-off. The deploy
                        // script is still generated afterwards.
                        if (TSessGetObjectScript != null && TSessGetObjectScript.ScenarioList.Count > 0)
                        {
                            // The hand-off is a jobs-free copy of FCurrentSession carrying the
                            // fetched object script, object name and schema, sent as
                            // Lab_ModifyLab.
                            TuningSession TSessSendToManage = (TuningSession)FCurrentSession.CloneWithoutJobs();
                            TSessSendToManage.SendBatchObjectScript = TSessGetObjectScript.ScenarioList[0].DeployBrowserObjectScript;
                            TSessSendToManage.SendObject = aSession.ManagePlanGuideDataBaseObjectName;
                            TSessSendToManage.SendSchema = aSession.ManagePlanGuideDataBaseSchema;

                            FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ModifyLab, TSQLLabMidUIs.SQLLabMain), TSessSendToManage);
                        }
                    }
                    else if (!string.IsNullOrEmpty(aSession.ManagePlanGuideScopeBatch))
                    {
                        TSessRtn.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].Type = PlanGuideType.SQL;
                        TSessRtn.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].SelectIndex = 1;
                    }
                    else
                    {
                        TSessRtn.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].Type = PlanGuideType.SQL;
                        TSessRtn.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList[0].SelectIndex = 0;
                    }

                    // Runs for all three type choices; in the Object branch it runs after the
                    // object hand-off.
                    FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GenDeployPlanGuideScript, TSQLLabMidUIs.SQLLabMain), TSessRtn);
                }
                else
                {
                    // With no plan guide entries, only the object script is fetched and handed
                    // off, using the same steps as the Object branch.
                    TSessRtn.ScenarioList[0].DeployObjectSchma = aSession.ManagePlanGuideDataBaseSchema;
                    TSessRtn.ScenarioList[0].DeployObjectName = aSession.ManagePlanGuideDataBaseObjectName;
                    TuningSession TSessGetObjectScript = (TuningSession)FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetObjectDLLScript, TSQLLabMidUIs.SQLLabMain), TSessRtn);
                    if (TSessGetObjectScript != null && TSessGetObjectScript.ScenarioList.Count > 0)
                    {
                        TuningSession TSessSendToManage = (TuningSession)FCurrentSession.CloneWithoutJobs();
                        TSessSendToManage.SendBatchObjectScript = TSessGetObjectScript.ScenarioList[0].DeployBrowserObjectScript;
                        TSessSendToManage.SendObject = aSession.ManagePlanGuideDataBaseObjectName;
                        TSessSendToManage.SendSchema = aSession.ManagePlanGuideDataBaseSchema;

                        FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ModifyLab, TSQLLabMidUIs.SQLLabMain), TSessSendToManage);
                    }
                }
            }
        }

        /// <summary>
        /// Auto plan guide start for all records, built like AutoStartAutoOptimize. It takes a
        /// scenario claim under AutoPlanGuide, then a claim on FCurrentSession under
        /// SessionAutoPlanGuide, and removes the first claim when the second is refused. Its UI
        /// update sets AutoOptimizeState, as the auto-optimize start does.
        /// </summary>
        internal void AutoStartAutoGenPlanGuide(TuningSession aSession)
        {
            if (aSession != null)
            {
                TuningSession TSess = aSession.CloneWithoutScenarioButAddCloneInstead(new Scenario(0));
                TSess.OptimizeFor = TActionOptimizeFor.AllRecords;

                List<TConcurrentSearchingObj> tList = new List<TConcurrentSearchingObj>();
                ConcurrentSearchingRtn eskiPoint = Concurrent(new List<List<string>> { SQLLabCommon.ToKey(TSess, 0) }, TLabProcessing.AutoPlanGuide, null, ConcurrentAction.com_Add, ref tList);
                if (eskiPoint == ConcurrentSearchingRtn.NONE)
                {
                    eskiPoint = Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.SessionAutoPlanGuide, null, ConcurrentAction.com_Add);
                    if (eskiPoint == ConcurrentSearchingRtn.NONE)
                    {
                        DuringExecuteInUI = true;
                        FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreAutoPlanGuide_AllRecords, TSQLLabMidUIs.SQLLabMain), TSess);
                        DuringExecuteInUI = false;

                        if (!ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid)
                        {
                            MethodInvoker invoker = delegate
                            {
                                ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                                ucScenarioMode.ClearState();
                                ucScenarioMode.UpdateActionAndScope(TAction.AutoPlanGuide_AllRecords, TSqlsvrCommon.TActionScope.Current);
                                ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.Started;

                            };
                            Invoke(invoker);
                        }
                    }
                    else
                    {
                        // Releases the AutoPlanGuide claim because the session-level claim was
                        // refused.
                        Concurrent(new List<List<string>> { SQLLabCommon.ToKey(TSess, 0) }, TLabProcessing.AutoPlanGuide, null, ConcurrentAction.com_Remove, ref tList);
                    }
                }
            }
        }
        private void ucCursorAndVariables_ModifyVariables(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Acts only when the click came from the lab info panel. DEV mode opens one help topic,
        /// and every other mode opens the other.
        /// </summary>
        private void InnerHtmlPanel_OnHelpClick(object sender, EventArgs e)
        {
            if (ucHtmlLabInfo1.InnerHtmlPanel == sender)
            {
                if (FCurrentSession.Mode == LabMode.DEV)
                {
                    TSqlsvrCommon.ShowSqlHelpTopic(this, 1094);
                }
                else
                {
                    TSqlsvrCommon.ShowSqlHelpTopic(this, 1102);
                }
            }
        }
        /// <summary>
        /// GetConnectionAndSchema takes FCurrentSession by ref, so it can replace the field. The
        /// connected command is dispatched, with the schema control's profile, only when it returns
        /// true.
        /// </summary>
        private void ucSchema_OnCheckAndGetConnection()
        {
            if (this.SQLLabMainMidUIRef.GetConnectionAndSchema(ref FCurrentSession, false))
            {
                FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ConnectionConnected, TSQLLabMidUIs.SQLLabMain), this.ucSchema.ConnectionProfile);
            }
        }

        /// <summary>
        /// All wiring is skipped in design mode, so the designer never hooks these runtime
        /// handlers.
        /// </summary>
        private void ucSQLLabSQLDetails_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }
            // Both Leave and the editor's LostFocus are hooked, so leaving the SQL text through
            // either the control or its inner editor reaches this control.
            this.ucSQLTextScenario.Leave += new EventHandler(this.ucSQLTextScenario_Leave);
            this.ucSQLTextScenario.Editor.LostFocus += new EventHandler(this.Editor_LostFocus);

            this.ucSQLTextScenario.OnSelectedSecnarioChanged += new ucSQLLabTextEditor.ISQLNavigatorCtrlEventHandler(this.ucSQLLabTextScenario_OnSelectedSecnarioChanged);
            this.ucSQLTextScenario.OnSQLTextChanged += new ucSQLLabTextEditor.SQLTextChangedEventHandler(this.ucSQLTextScenario_OnSQLTextChanged);
            this.ucSQLTextScenario.RestartLabKeepOriginal += new ucSQLLabTextEditor.delegate_ReturnVoid_NoArgument(this.ucSQLTextScenario_RestartLabKeepOriginal);
            this.ucSQLTextScenario.RestartLabClearOriginal += new ucSQLLabTextEditor.delegate_ReturnVoid_NoArgument(this.ucSQLTextScenario_RestartLabClearOriginal);
            this.ucSQLTextScenario.Restartable(true);
            this.ucSQLTextScenario.LoadingDetail = false;
            this.ucSQLTextScenario.OpenButtonVisible = true;
            // Hands the editor a delegate that reads the scenario order from the explorer grid, so
            // the editor asks the grid for that order whenever it needs it.
            this.ucSQLTextScenario.GivenScenarioOrder = new ucSQLLabTextEditor.delegate_ReturnScenarioList_NoArgument(this.ScenarioExplorerGrid.ScenarioOrderInGrid);
            this.ucSQLTextScenario.NavigatorPopupClosing += this.ucSQLTextScenario_NavigatorPopupClosing;
            this.ucSQLTextScenario.MouseMove += this.ucSQLTextScenario_MouseMove;

            this.ucSQLTextScenario.OnConnectClick += this.ucSQLTextScenario_OnConnectClick;
            this.ucSQLTextScenario.OnIndexCommand += this.ucSQLLabIndex1_OnIndexCommand;
            this.ucSQLTextScenario.OnPlanGuideChanged += this.ucSQLTextScenario_OnPlanGuideChanged;
            this.ucSQLTextScenario.ShowUnformattedOriginalSQL += this.ucSQLTextScenario_ShowUnformattedOriginalSQL;
            // Subscribes the editor's clipboard check to the shared TCommonPopupActions.Editor
            // event rather than to a control of this view.
            TCommonPopupActions.Editor.ClipboardHasInvalidCharacters += this.ucSQLTextScenario.SQLLabIndex.EditorSQLText.CheckClipBoardHasInvalidCharacters;

            this.ucSQLTextScenario.FSQLInformationDisp += new ucSQLLabTextEditor.SQLInformationDispEventHanlder(ucSQLTextScenario_FSQLInformationDisp);

            // The plan control is set up for SQL Server first. The following lines attach the
            // warning panel, plan difference and help handlers.
            ucPlan.Init(TDatabaseType.SQLSERVER);
            ucPlan.OnClickWarningPanel += new ucExplainPlan.voidTWarningPanelType(this.ucPlan_OnClickWarningPanel);
            ucPlan.OnProvideWarningPanelXML += new ucExplainPlan.stringTPlanType(this.ucPlan_OnProvideWarningPanelXML);
            ucPlan.OnGetPlanDifferencePercentage += new ucExplainPlan.delegate_OnGetPlanDifferencePercentage(this.ucPlan_OnGetPlanDifferencePercentage);
            ucPlan.OnAssociateHelpId += new ucExplainPlanSS.delegate_AssociateHelpId(this.AssociateHelpIdForMissingIndexUI);


            this.ucCursorAndVariables.ModifyVariables += new EventHandler(this.ucCursorAndVariables_ModifyVariables);

            // Keeps the menu item returned when the show-caption item is attached to barMainTools.
            this.btnShowCaptionMain = TCommonPopupActions.ToolBar.AttachShowCaptionMenuItem(this.barMainTools);

            // The grid's graph display starts from the stored SQLDetailShowGraph parameter value.
            this.ScenarioExplorerGrid.SetGridShowGraphicValue(TParaSQLab.Instance.SQLDetailShowGraph.Value);

            this.ucSchema.CurrentModule = TSqlsvrCommon.Layouts.SQLLab;
            this.ucSchema.CurrentSubModule = TSqlsvrCommon.TLayoutsSubName.SQLLab_SQLDETAILS;

            this.ucSchema.OnCheckAndGetConnection += new ucSchemaInfo.delegate_CheckAndGetConnection(this.ucSchema_OnCheckAndGetConnection);

            // This is a plain assignment, not +=. It replaces whatever callback
            // AutoParameterizationChanged held with this editor's icon refresh.
            TParaOpt.AutoParameterizationChanged = this.ucSQLTextScenario.RefreshParameterizationIcon;

            this.AddItemToSQLTextAreaRightClickMenu();
            this.AddItemToGridRightClickMenu();

            this.hlpSQLDetail.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();

            this.ucPlan.ShowSSPlanHelp += ShowExplainPlanHelp;
        }

        #region dock related UI
        /// <summary>
        /// Refreshes the scenario mode panel when the dragged window is the scenario explorer or
        /// sits in the same tabbed container. A null focused window skips the refresh; otherwise
        /// the focused window is cast to TabbedMdiWindow for the container comparison.
        /// </summary>
        private void dockManager1_ToolWindowDragged(object sender, EventArgs e)
        {
            if (dockManager1.FocusedToolWindow!=null && (dockManager1.FocusedToolWindow == tlwScenarioExplorer ||
                    (((TabbedMdiWindow)dockManager1.FocusedToolWindow).TabbedMdiContainer) ==
                        (((TabbedMdiWindow)tlwScenarioExplorer).TabbedMdiContainer)))
            {
                ucScenarioMode.RefreshUI();
            }
        }

        /// <summary>
        /// Applies the same check when a window auto-hides, using the window carried in the event
        /// arguments.
        /// </summary>
        private void dockManager1_AutoHideToolWindowHiding(object sender, TabbedMdiWindowEventArgs e)
        {
            if (e.TabbedMdiWindow == tlwScenarioExplorer || e.TabbedMdiWindow.TabbedMdiContainer == tlwScenarioExplorer.TabbedMdiContainer)
            {
                ucScenarioMode.RefreshUI();
            }
        }
        #endregion

        #region Plan Event

        /// <summary>
        /// Handle click method
        /// </summary>
        private void ucPlan_OnExecuteFirstRecord(object sender, EventArgs e)
        {
            // Each plan panel request raises the matching toolbar button's click, so both take the
            // same handler path.
            btnExecute_First.PerformClick();
        }

        /// <summary>
        /// Handle click method
        /// </summary>
        private void ucPlan_OnExecute(object sender, EventArgs e)
        {
            btnExecute.PerformClick();
        }

        /// <summary>
        /// Handle click method- Plan date refreshing
        /// </summary>
        private void ucPlan_OnGetPlan(object sender, EventArgs e)
        {
            btnGetPlanCurrent.PerformClick();
        }

        /// <summary>
        /// Plan date refress
        /// </summary>
        private void ucPlan_OnGetVirtualPlan(object sender, EventArgs e)
        {
            // When the single-selection check returns true, nothing runs. Otherwise the virtual
            // plan is requested for the current scenario only.
            if (TSqlsvrCommon.WarningSingleOnly(this.ScenarioExplorerGrid.ScenarioExplorerGridView, rcString.TLabWarning_ProcessScenario))
            {
                return;
            }
            Action_OnGrid(ucSQLLabSQLDetails.TAction.GetVirtualPlan, TSqlsvrCommon.TActionScope.Current, null);
        }

        /// <summary>
        /// Only ViewPlanGuild acts. It sends a jobs-free copy of the session holding the scenario
        /// with the current ScenarioID as Lab_SendPGNameToManagePlan. ModifyUserPlanGuild and any
        /// other type do nothing.
        /// </summary>
        private void ucPlan_OnClickWarningPanel(TWarningPanelType warnType)
        {
            switch (warnType)
            {
                case TWarningPanelType.ViewPlanGuild:
                    {
                        TuningSession TSess = (TuningSession)FCurrentSession.CloneWithoutJobs();
                        TSess.ScenarioList.Add(FCurrentSession.GetScenarioById(ScenarioID));
                        FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_SendPGNameToManagePlan, TSQLLabMidUIs.SQLLabMain), TSess);
                    }
                    break;
                case TWarningPanelType.ModifyUserPlanGuild:
                    break;
                default:
                    break;
            }

        }

        private string ucPlan_OnProvideWarningPanelXML(TPlanType planType)
        {
            // The warning panel XML is built from the session and the current ScenarioID for the
            // requested plan type.
            return SQLLabCommon.GetPlanWarningPanelXML(FCurrentSession, ScenarioID, planType);
        }

        private void Return_Classification(TuningSession ts)
        {
            return;
        }
        #endregion


        /// <summary>
        /// Applies a changed hint to a clone of the scenario and sends it to the grid as a
        /// ModifyUserPlanGuide action on the selected scope. A query hint replaces the scenario's
        /// query hint, and a table hint is added or replaces the matching one. Any other hint type
        /// leaves the clone unchanged, but the clone is still sent.
        /// </summary>
        public object ucSQLTextScenario_OnPlanGuideChanged(object sender, PlanGuideChangedArgument e)
        {
            TuningSession TS = (FCurrentSession.CloneWithoutJobs() as TuningSession);
            // The scenario is cloned, so FCurrentSession keeps its own version until the grid
            // action returns a session.
            Scenario current = FCurrentSession.GetScenarioById(e.ScenarioID).Clone();
            if (e.NewHintSpace is TQueryHintSpace)
            {
                current.HintAltObject.QueryHint = e.NewHintSpace as TQueryHintSpace;
            }
            else if (e.NewHintSpace is TTableHintSpace)
            {
                current.HintAltObject.AddOrReplaceTableHints(e.NewHintSpace as TTableHintSpace);
            }
            TS.AddScenario(current);

            // Passing TS makes the action work on this one-scenario session. The raw result is
            // returned to the sender whatever its type.
            object action = Action_OnGrid(ucSQLLabSQLDetails.TAction.ModifyUserPlanGuide, TSqlsvrCommon.TActionScope.V_Selected, TS);

            TuningSession _Session = action as TuningSession;
            // Hyperlinks are refreshed only when the grid action returns a session; its first
            // scenario is used. The scenario takes the hinted run text the engine returned, so
            // the next change sent for it does not carry the text without the hints.
            if (_Session != null)
            {
                FCurrentSession.UpdateScenario(_Session.ScenarioList[0]);
                this.ucSQLTextScenario.FormatTemplateSQLToAddHyperLink(_Session.ScenarioList[0]);
            }

            return action;
        }

    }
}
