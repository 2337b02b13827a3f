/*
 * Routes SQL lab requests to the code that carries them out. ProcessUIRequest_Dispatcher reads the
 * lab action out of a TCommandWithCallerID and logs it. It then passes the request to a per-action
 * dispatch method, usually with the single TuningSession wrapped in a new TuningSessions, and many
 * chained "then" actions share one dispatch method. ProcessControllerRequest answers workflow
 * commands from other modules: it reports whether termination is allowed, or copies an incoming
 * workflow message into a TLabSQLInfoForWorkFlow and asks the UI to open a lab or plan control
 * session. A QAIT request passes through ProcessControllerRequest twice: the first pass picks a
 * mode, through a modal dialog when none is saved, and re-enters with a more specific command that
 * builds the session. ProcessUpdateActiveTab finds the sessions behind a tab's XML in the
 * returned, abort and pause dispatcher queues, in that order, and focuses the first one.
 */
using System;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using System.Diagnostics;
using System.Windows.Forms;
using ZenmeMex.Common.Business.DebugLog;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Controller class of SQLLab module.
    /// </summary>
    public partial class TSQLLabController : ZenmeMex.Common.TWinBaseController
    {
        #region override methods.
        /// <summary>
        /// Handles every UI-side lab request. aCommand must be a TCommandWithCallerID and, for most
        /// actions, aMessage must be a TuningSession; any other type throws InvalidCastException at
        /// the cast. Always returns null, so any result has to come back through the dispatch
        /// methods rather than through this return value.
        /// </summary>
        override public Object ProcessUIRequest_Dispatcher(Object aCommand, Object aMessage)
        {
            // Only the action is used for routing, but the whole aCommand is still passed on
            // below, so each dispatch method receives the caller ID together with the action.
            TSQLLabUIActions rBaseUIActionCommand = (TSQLLabUIActions)((TCommandWithCallerID)aCommand).ActionCommand;

            // Logged before the switch, so the request is recorded even when the cast or the
            // dispatch that follows throws.
            TBaseLogMessage.SendLog(LogCategory.AutomationProcMsgQueue, "ProcessUIRequest_Dispatcher -- aCommand = " + rBaseUIActionCommand.ToString());

            switch (rBaseUIActionCommand)
            {
                #region Get execution plan
                // These four plan actions go to one dispatch method. The requested follow-up (run
                // result, scalability test, user alternative or none) stays inside aCommand for
                // that method to read.
                case TSQLLabUIActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult:
                case TSQLLabUIActions.LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability:
                case TSQLLabUIActions.LabGetScenarioPlanThenCreateUserAlt:
                case TSQLLabUIActions.LabGetScenarioPlan:
                    // Every call builds a new TuningSessions around the one TuningSession. A
                    // dispatch method therefore always gets a collection, here of a single
                    // session.
                    this.LabGetScenarioPlanDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion

                #region Get virtual plan
                case TSQLLabUIActions.LabGetScenarioVirtualPlan:
                    this.LabGetScenarioVirtualPlanDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion
                #region Refresh all plan
                case TSQLLabUIActions.LabRefreshAllPlan:
                    this.LabRefreshAllPlanDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion
                #region Fill in missing plan
                case TSQLLabUIActions.LabFillMissingPlan:
                    this.LabFillMissingPlanDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion

                #region Optimize
                case TSQLLabUIActions.LabOptimizing:
                    this.LabOptimizeDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion

                #region get bind variable list
                // Every "get bind variable list and then ..." action shares one entry point, as do
                // the temp-table bind variable request and both RunSQLTest actions. The step that
                // comes after the bind variables is carried only by the action inside aCommand.
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeAllRecords:                
                case TSQLLabUIActions.LabGetBindVarListAndThenExecuteAllRecords:
                case TSQLLabUIActions.LabGetBindVarListAndThenGetVirtualPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenRefreshAllPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenFillMissingPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenRunResult:
                case TSQLLabUIActions.LabGetBindVarListAndThenGetPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord:                
                case TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoAllRecords:
                case TSQLLabUIActions.LabGetBindVarListAndThenExecuteFirstRecord: 
                case TSQLLabUIActions.LabGetBindVarListAndTestForScalability:                
                case TSQLLabUIActions.LabGetBindVarListAndThenGenerateVirtualIndex:
                case TSQLLabUIActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage:
                case TSQLLabUIActions.LabGetBindVarListAndThenRewrite:
                case TSQLLabUIActions.LabGetBindVarListAndThenGenPlanGuide:
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords:
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenCreateUserAlt:
                case TSQLLabUIActions.LabTempTableBindVarReq:
                case TSQLLabUIActions.LabGetRunSQLTestThenRunResult:
                case TSQLLabUIActions.LabGetRunSQLTestThenTestForScalability:
                    this.LabGetBindVarListDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion
                #region user request Scan
                // Scan goes through the same wrapping as the other session requests.
                case TSQLLabUIActions.LabScan:
                    this.LabScanDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion
                #region Execute Sql
                // First-record and all-records execution share one dispatch method; the action in
                // aCommand tells them apart.
                case TSQLLabUIActions.LabExecuteScenarioFirstRecord:
                case TSQLLabUIActions.LabExecuteScenarioAllRecords:
                    this.LabExecuteSQLDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion Execute Sql
                #region Request for list of Lab (result = list of xml)
                // Unlike most cases, the message is passed through unwrapped and uncast, so it
                // need not be a TuningSession.
                case TSQLLabUIActions.LabGetListOfLab:
                    this.LabGetListOfLabDispatch(aCommand, aMessage);
                    break;
                #endregion Request for list of Lab
                #region Delete
                // Plain delete and every workflow-specific delete variant (auto optimize,
                // optimize, index, plan guide) end in one dispatch method.
                case TSQLLabUIActions.LabDeleteScenario:
                case TSQLLabUIActions.LabAutoOptimizeDeleteScenariosFirstRecord:
                case TSQLLabUIActions.LabAutoOptimizeDeleteScenariosAllRecords:
                case TSQLLabUIActions.LabOptimizeDeleteScenarios:
                case TSQLLabUIActions.LabIndexDeleteScenarios:
                case TSQLLabUIActions.LabOptimizeAndIndexDeleteScenarios:
                case TSQLLabUIActions.LabPlanGuideDeleteScenarios:
                case TSQLLabUIActions.LabAutoPlanGuideDeleteScenariosFirstRecord:
                case TSQLLabUIActions.LabAutoPlanGuideDeleteScenariosAllRecords:
                    this.LabDeleteScenarioDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion
                #region Abort Request
                // Abort gets the bare TuningSession with no TuningSessions wrapper, unlike the
                // other session requests.
                case TSQLLabUIActions.LabAbortRequest:
                    this.LabAbortRequestDispatch(aCommand, (TuningSession)aMessage);
                    break;
                #endregion
                #region Request file group
                // All the "request file group and then ..." actions share one dispatch method,
                // which reads the follow-up step from aCommand.
                case TSQLLabUIActions.LabRequestFileGroupAndThenExecuteFirstRecord:
                case TSQLLabUIActions.LabRequestFileGroupAndThenExecuteAllRecords:
                case TSQLLabUIActions.LabRequestFileGroupAndThenRefreshAllPlan:
                case TSQLLabUIActions.LabRequestFileGroupAndThenFillMissingPlan:
                case TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunFirstRecord:
                case TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunAllRecords:
                case TSQLLabUIActions.LabRequestFileGroupAndThenGetPlan:
                case TSQLLabUIActions.LabRequestFileGroupAndThenGetVirtualPlan:
                    this.LabRequestFileGroupDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion Request file group
                #region AutoOptimize
                // Auto optimize for the first record and for all records share one dispatch
                // method.
                case TSQLLabUIActions.LabAutoOptimizeFirstRecord:
                case TSQLLabUIActions.LabAutoOptimizeAllRecords:
                    this.LabAutoOptimizeDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion

                #region Profiling
                // Both Gaussian execution-order actions go to the same dispatch method.
                case TSQLLabUIActions.LabGaussianExeOrderFirstRecord:
                case TSQLLabUIActions.LabGaussianExeOrderAllRecords:
                    this.LabGaussianExeOrderDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion Profiling

                #region LabBatchExecute
                // Single batch execution; the case below for multiple batch execution calls this
                // same method.
                case TSQLLabUIActions.LabBatchExeScenarioFirstRecord:
                case TSQLLabUIActions.LabBatchExeScenarioAllRecords:
                    this.LabBatchExecuteSQLDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion LabBatchExecute
                #region LabMultipleBatchExecute
                // Multiple batch execution reuses LabBatchExecuteSQLDispatch, so that method must
                // handle both the single and the multiple batch actions.
                case TSQLLabUIActions.LabBatchMultipleExeScenarioFirstRecord:
                case TSQLLabUIActions.LabBatchMultipleExeScenarioAllRecords:
                    this.LabBatchExecuteSQLDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion LabMultipleBatchExecute
                #region Index advice
                // Index advice; the index stage of optimize-and-index also comes through this
                // method.
                case TSQLLabUIActions.LabIndexAdvice:
                    this.LabIndexAdviceDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion Index advice
                #region Load Session
                // Loading a lab goes through the same TuningSessions wrapping as the other session
                // requests.
                case TSQLLabUIActions.LabLoadLab:
                    this.LabLoadLabDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion Load Session
                #region Format SQL statement
                // Formatting the SQL statement is dispatched the same way as the other session
                // requests.
                case TSQLLabUIActions.LabFormat:
                    this.LabFormatDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion Format SQL statement

                #region Get list of scenarios
                // Listing scenarios receives a TuningSessions wrapper like most cases.
                case TSQLLabUIActions.LabGetListOfScenarios:
                    this.LabGetListOfScenariosDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion Get list of scenarios
                #region Optimize And Index - Optimize Stage
                // The optimize stage of optimize-and-index reuses the plain optimize dispatch
                // method.
                case TSQLLabUIActions.LabOptimizeAndIndexOptimizeStage:
                    this.LabOptimizeDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion Optimize And Index - Optimize Stage
                #region Optimize And Index - Index Stage
                // The index stage of optimize-and-index reuses the index advice dispatch method.
                case TSQLLabUIActions.LabOptimizeAndIndexIndexStage:
                    this.LabIndexAdviceDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion Optimize And Index - Index Stage

                #region Open SQLOptimization Workflow
                // Usage statistics are recorded first. Then the controller at TBLSQL00000Msg is
                // told at once to open the workflow, with no message. The two cases below follow
                // the same pattern.
                case TSQLLabUIActions.LabOpenOptimizeILOption:
                    this.ProcessUsageStatisticsCollection(aCommand, aMessage);
                    this.ExecuteInControllerImmediately(TMessageLocation.TBLSQL00000Msg, (Int32)WorkflowControllerCommandType.CmdOpenOptimizeSQLWorkflow, null);
                    break;
                #endregion Open SQLOptimization Workflow

                #region Open Index Workflow
                // Same pattern as above, opening the index workflow.
                case TSQLLabUIActions.LabOpenIndexILOption:
                    this.ProcessUsageStatisticsCollection(aCommand, aMessage);
                    this.ExecuteInControllerImmediately(TMessageLocation.TBLSQL00000Msg, (Int32)WorkflowControllerCommandType.CmdOpenIndexWorkflow, null);
                    break;
                #endregion Open Index Workflow

                #region Open PlanControlProjectManager
                // Same pattern as above, opening the plan control workflow.
                case TSQLLabUIActions.LabOpenOptimizePlanControlILOption:
                    this.ProcessUsageStatisticsCollection(aCommand, aMessage);
                    this.ExecuteInControllerImmediately(TMessageLocation.TBLSQL00000Msg, (Int32)WorkflowControllerCommandType.CmdOpenPlanControlWorkflow, null);
                    break;

                // Here aMessage is cast to WFSOpenPGInMgrPGs, not to TuningSession, and no usage
                // statistics are recorded.
                case TSQLLabUIActions.LabOpenPGInMgrPGs:
                    this.OpenPGInMgrPGs((WFSOpenPGInMgrPGs)aMessage);
                    break;

                #endregion
                #region LabGenPlanGuide
                // Plan guide generation has its own dispatch method.
                case TSQLLabUIActions.LabGenPlanGuide:
                    this.LabGenPlanGuideDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion LabGenPlanGuide
                #region LabAutoPlanGuide
                // Both auto plan guide actions share one dispatch method.
                case TSQLLabUIActions.LabAutoPlanGuideAllRecords:
                case TSQLLabUIActions.LabAutoPlanGuideFirstRecord:
                    this.LabAutoPlanGuideDispatch(aCommand, new TuningSessions((TuningSession)aMessage));
                    break;
                #endregion LabAutoPlanGuide

                // Any action not listed above is handed to the generic ExecuteInDispatcher. It
                // gets three parallel one-element arrays: an empty stage name, the command and the
                // wrapped session. The message must still be a TuningSession.
                default:
                    String[] rStrStageInfo = new String[1] { "" };
                    Object[] rCmmdInfo = new Object[1] { aCommand };
                    Object[] rMsgInfo = new Object[1] { new TuningSessions((TuningSession)aMessage) };
                    this.ExecuteInDispatcher(rStrStageInfo, rCmmdInfo, rMsgInfo, false);
                    break;
            }
            // Reached after every case; requests handled here never return a value.
            return null;
        }
        #endregion

        #region Workflow
        // only one session tab active.
        override public void ProcessUpdateActiveTab(string aXML)
        {
            // Only the SQL lab location reacts to tab activation. Any other location returns
            // before the display is switched to input.
            if (this.MessageLocation != TMessageLocation.TBL_SQLLAB_Msg)
            {
                return;
            }
            // command the display setting to be at input
            this.ExecuteInControllerImmediately(TMessageLocation.TBLSQL00000Msg, (Int32)WorkflowControllerCommandType.CmdForceSwitchToInput, null);

            //find the dispatch
            Object rObjDispatcher = null;
            // Stays null unless some queue holds a dispatcher for this XML with a non-null
            // Context.
            Object rObjSessions = null;
            // Dispatchers that have returned are searched first.
            rObjDispatcher = this.SearchReturnedDispatcherByXML(aXML);
            if (rObjDispatcher != null)
            {
                rObjSessions = ((ADispatcher)rObjDispatcher).Context;
            }
            // The abort queue is searched only when no returned dispatcher was found, or the one
            // found has a null Context.
            if (rObjSessions == null)
            {
                // find the Abort dispatcher
                rObjDispatcher = this.SearchAbortDispatcherQueueByXML(aXML);
                if (rObjDispatcher != null)
                {
                    rObjSessions = ((TAbortDispatcher)rObjDispatcher).Context;
                }
            }
            // The pause queue is the last place searched, again only when nothing usable has been
            // found yet.
            if (rObjSessions == null)
            {
                // find the Pause dispatcher
                rObjDispatcher = this.SearchPauseDispatcherQueueByXML(aXML);
                if (rObjDispatcher != null)
                {
                    rObjSessions = ((TPauseDispatcher)rObjDispatcher).Context;
                }
            }
            if (rObjSessions != null)
            {
                // The "as" cast yields null when the Context is some other type. In that case, or
                // when the collection is empty, no tab is focused.
                TuningSessions rTuningSessions = rObjSessions as TuningSessions;
                if (rTuningSessions != null && rTuningSessions.Sessions.Count > 0)
                {
                    // Only the first session of the collection is focused; any other sessions in
                    // it are ignored here.
                    this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession, TSQLLabMidUIs.SQLLabSessionTab),
                    rTuningSessions.Sessions[0]);
                }
            }
        }

        // Process the Controller level request
        override public object ProcessControllerRequest(object aCommand, object aMessage)
        {
            // aCommand must be a WorkflowControllerCommandType. Returns null unless one of the
            // cases below returns a value, and unknown commands fall to the default and return
            // null.
            switch ((WorkflowControllerCommandType)aCommand)
            {
                // This command only asks the lab UI to run its close-all request; nothing is
                // copied or returned here.
                case WorkflowControllerCommandType.CmdCopyFromMemoryToClipboard:
                    this.ExecuteInUI(TLabControllerActions.LabCloseAll_Request, null);
                    break;

                // The reply comes from the SQL lab location with an empty message. Termination is
                // allowed only while no job is being processed by the base controller.
                case WorkflowControllerCommandType.CmdProgramTerminatePermission:
                    {
                        WFSProgramTerminate msg = new WFSProgramTerminate();
                        msg.MessageFrom = TMessageLocation.TBL_SQLLAB_Msg;
                        msg.Message = String.Empty;
                        msg.AllowedToTerminate = !this.IsAnyJobInProcessing_BaseController;
                        return msg;
                    }

                // The message is forwarded to the engine twice, once as is and once cast to
                // string. A message that is not a string throws InvalidCastException.
                case WorkflowControllerCommandType.CmdCalledToTerminate:
                    this.ExecuteInEngine(aCommand, aMessage, (string)aMessage);
                    break;
                // Fetching top SQL needs nothing from the lab beyond switching the display to
                // input.
                case WorkflowControllerCommandType.CmdGetTopSQL:
                    this.ExecuteInControllerImmediately(TMessageLocation.TBLSQL00000Msg, (Int32)WorkflowControllerCommandType.CmdForceSwitchToInput, null);
                    break;
                // Four sources open a plan control session. The display is switched to input
                // first, then every field is copied from the WFSSQLTOPlanControl message, and the
                // UI's result is returned to the caller.
                case WorkflowControllerCommandType.CmdPlanControlLabFromTopSQLRecPlans:
                case WorkflowControllerCommandType.CmdPlanControlLabFromDsmlzrRecPlans:
                case WorkflowControllerCommandType.CmdPlanControlLabFromIPSRecPlans:
                case WorkflowControllerCommandType.CmdPlanControlLabFromPGInMgrPGs:
                    {
                        this.ExecuteInControllerImmediately(TMessageLocation.TBLSQL00000Msg, (Int32)WorkflowControllerCommandType.CmdForceSwitchToInput, null);
                        WFSSQLTOPlanControl wfsSQLTOPlanControl = (WFSSQLTOPlanControl)aMessage;
                        TLabSQLInfoForWorkFlow sqlInfo = new TLabSQLInfoForWorkFlow();
                        sqlInfo.SQLText = wfsSQLTOPlanControl.SQLText;
                        // BatchScript is copied into ScopeBathScript a few lines below; the names
                        // differ between the two types.
                        sqlInfo.ConnectionProfile = wfsSQLTOPlanControl.ConnectionProfile;;
                        sqlInfo.Database = wfsSQLTOPlanControl.SetDatabase;
                        sqlInfo.Schema = wfsSQLTOPlanControl.SetSchema;
                        sqlInfo.TempTableScript = wfsSQLTOPlanControl.TempTableScript;
                        sqlInfo.ObjectName = wfsSQLTOPlanControl.ObjectName;
                        sqlInfo.ScopeBathScript = wfsSQLTOPlanControl.BatchScript;
                        sqlInfo.PGHints = wfsSQLTOPlanControl.PGHints;
                        sqlInfo.DatabaseSchemaName = wfsSQLTOPlanControl.DatabaseSchemaName;
                        sqlInfo.DatabaseObjectName = wfsSQLTOPlanControl.DatabaseObjectName;
                        sqlInfo.BindVarsList = wfsSQLTOPlanControl.BindVarsList;
                        sqlInfo.OriginalSQLText = wfsSQLTOPlanControl.OriginalSQLText;
                        sqlInfo.SQLFromType = wfsSQLTOPlanControl.SQLFromType;
                        // Only the four commands above reach this switch, so each of them sets a
                        // source module. For example, CmdPlanControlLabFromDsmlzrRecPlans becomes
                        // ProductModule.Deadlock.
                        switch ((WorkflowControllerCommandType)aCommand)
                        {
                            case WorkflowControllerCommandType.CmdPlanControlLabFromPGInMgrPGs:
                                sqlInfo.FromProductModule = TBaseCommon.ProductModule.PlanGuideManager;
                                break;
                            case WorkflowControllerCommandType.CmdPlanControlLabFromTopSQLRecPlans:
                                sqlInfo.FromProductModule = TBaseCommon.ProductModule.TopSQL;
                                break;
                            case WorkflowControllerCommandType.CmdPlanControlLabFromDsmlzrRecPlans:
                                sqlInfo.FromProductModule = TBaseCommon.ProductModule.Deadlock;
                                break;
                            case WorkflowControllerCommandType.CmdPlanControlLabFromIPSRecPlans:
                                sqlInfo.FromProductModule = TBaseCommon.ProductModule.IPS;
                                break;
                        }
                        // The UI creates the plan control session and then gets its plan. Whatever
                        // ExecuteInUI returns is handed back unchanged.
                        return this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.PlanControlWorkflowCreateNewPlanControlAndThenGetPlan, TSQLLabMidUIs.SQLLabSessionTab), sqlInfo);
                    }
                // Only the SQL lab location answers. The UI's result is unboxed to Boolean, so a
                // null result would throw NullReferenceException. At any other location the case
                // breaks and returns null.
                case WorkflowControllerCommandType.CmdIsUserDontWantToQuitYet:
                    if (this.MessageLocation == TMessageLocation.TBL_SQLLAB_Msg)
                    {
                        return (Boolean)this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabIsUserDontWantToQuitYet, TSQLLabMidUIs.SQLLabSessionTab), null);
                    }
                    break;

                // Six sources open an optimize session. The steps match the plan control case
                // above, except that fewer fields come from WFSSQLToLab and the cursor setting is
                // copied as well.
                case WorkflowControllerCommandType.CmdOptimizeSQLLabFromAdhoc:
                case WorkflowControllerCommandType.CmdOptimizeSQLLabFromTop:
                case WorkflowControllerCommandType.CmdOptimizeSQLLabFromIPS:
                case WorkflowControllerCommandType.CmdOptimizeSQLLabFromIndexWorkflow:
                case WorkflowControllerCommandType.CmdOptimizeSQLLabFromPGManager:
                case WorkflowControllerCommandType.CmdOptimizeSQLLabFromDSMLZR:
                    {
                        this.ExecuteInControllerImmediately(TMessageLocation.TBLSQL00000Msg, (Int32)WorkflowControllerCommandType.CmdForceSwitchToInput, null);
                        WFSSQLToLab wfsSQLToLab = (WFSSQLToLab)aMessage;
                        TLabSQLInfoForWorkFlow sqlInfo = new TLabSQLInfoForWorkFlow();
                        sqlInfo.SQLText = wfsSQLToLab.SQLText;
                        sqlInfo.ConnectionProfile = wfsSQLToLab.ConnectionProfile;;
                        sqlInfo.Database = wfsSQLToLab.SetDatabase;
                        sqlInfo.Schema = wfsSQLToLab.SetSchema;
                        sqlInfo.TempTableScript = wfsSQLToLab.TempTableScript;
                        sqlInfo.BindVarsList = wfsSQLToLab.BindVarsList;
                        sqlInfo.WithCursorSetting = wfsSQLToLab.HasCursorConvestion;
                        // Every command that reaches this switch has a case. For example,
                        // CmdOptimizeSQLLabFromIndexWorkflow becomes ProductModule.IndexOptimizer
                        // and CmdOptimizeSQLLabFromDSMLZR becomes ProductModule.Deadlock.
                        switch ((WorkflowControllerCommandType)aCommand)
                        {
                            case WorkflowControllerCommandType.CmdOptimizeSQLLabFromAdhoc:
                                sqlInfo.FromProductModule = TBaseCommon.ProductModule.AdHoc;
                                break;
                            case WorkflowControllerCommandType.CmdOptimizeSQLLabFromTop:
                                sqlInfo.FromProductModule = TBaseCommon.ProductModule.TopSQL;
                                break;
                            case WorkflowControllerCommandType.CmdOptimizeSQLLabFromIPS:
                                sqlInfo.FromProductModule = TBaseCommon.ProductModule.IPS;
                                break;
                            case WorkflowControllerCommandType.CmdOptimizeSQLLabFromDSMLZR:
                                sqlInfo.FromProductModule = TBaseCommon.ProductModule.Deadlock;
                                break;
                            case WorkflowControllerCommandType.CmdOptimizeSQLLabFromPGManager:
                                sqlInfo.FromProductModule = TBaseCommon.ProductModule.PlanGuideManager;
                                break;
                            case WorkflowControllerCommandType.CmdOptimizeSQLLabFromIndexWorkflow:
                                sqlInfo.FromProductModule = TBaseCommon.ProductModule.IndexOptimizer;
                                break;
                        }
                        // The UI creates the lab session and then gets its plan; its result is
                        // returned to the caller.
                        return this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabWorkflowCreateNewLabAndThenGetPlan, TSQLLabMidUIs.SQLLabSessionTab), sqlInfo);
                    }

                // First pass for a QAIT request: pick a command and re-enter this method through
                // ExecuteInControllerImmediately. The session itself is built in the case below,
                // and this pass always returns null.
                case WorkflowControllerCommandType.CmdOptimizeMessageFromQAIT:
                    {
                        QAITRequest reqTemp;
                        reqTemp = (QAITRequest)aMessage;
                        // Index recommendation and rewrite-and-index requests skip mode selection
                        // and always take the optimization command.
                        if (reqTemp.Action == QAITAction.RequestWithIndexRecomendationOption ||
                            reqTemp.Action == QAITAction.RequestWithRewriteAndIndexOption)
                        {
                            this.ExecuteInControllerImmediately(TMessageLocation.TBL_SQLLAB_Msg, (Int32)WorkflowControllerCommandType.CmdOptimizeMessageFromQAITWithOptimization, aMessage);
                            break;
                        }

                        // The saved selection is copied into the field that the dialog handler
                        // below writes, so a choice made in the dialog changes only this field and
                        // leaves SelectedOptimizationModule as it was.
                        TParaComm.Instance.SelectedOptimizationModuleForUIUsedNotSaveReg = TParaComm.Instance.SelectedOptimizationModule;
                        // The dialog is shown only when no mode has been saved.
                        if (TParaComm.Instance.SelectedOptimizationModule == LabMode.NotSet)
                        {
                            // Invoke runs ShowModuleSelector on the thread that owns the main form
                            // and waits for it to finish. Any result other than OK drops the
                            // request with no session created.
                            if (DialogResult.OK != (DialogResult)MainChildForm.Form.Invoke(new
                            System.Func<System.Windows.Forms.DialogResult>(this.ShowModuleSelector)))
                            {
                                break;
                            }
                        }

                        // For example, with no saved mode, the user picks OptimizeAndIndex and
                        // presses OK; the handler stores OptimizeAndIndex, so the request
                        // re-enters as CmdOptimizeIndexSelectMessageFromQAIT. Every other value,
                        // NotSet included, takes the optimization command.
                        switch (TParaComm.Instance.SelectedOptimizationModuleForUIUsedNotSaveReg)
                        {
                            case LabMode.OptimizeAndIndex:
                                this.ExecuteInControllerImmediately(TMessageLocation.TBL_SQLLAB_Msg, (Int32)WorkflowControllerCommandType.CmdOptimizeIndexSelectMessageFromQAIT, aMessage);
                                break;
                            case LabMode.Optimize:
                            default:
                                this.ExecuteInControllerImmediately(TMessageLocation.TBL_SQLLAB_Msg, (Int32)WorkflowControllerCommandType.CmdOptimizeMessageFromQAITWithOptimization, aMessage);
                                break;
                        }
                        
                        break;
                    }
                // Second pass for a QAIT request, reached from the case above or sent directly.
                // The display is switched to input, then the session info is built from the
                // QAITRequest.
                case WorkflowControllerCommandType.CmdOptimizeMessageFromQAITWithOptimization:
                case WorkflowControllerCommandType.CmdOptimizeIndexSelectMessageFromQAIT:
                    {
                        this.ExecuteInControllerImmediately(TMessageLocation.TBLSQL00000Msg, (Int32)WorkflowControllerCommandType.CmdForceSwitchToInput, null);
                        QAITRequest aQAITRequest = (QAITRequest)aMessage;
                        TLabSQLInfoForWorkFlow sqlInfo = new TLabSQLInfoForWorkFlow();
                        sqlInfo.FromProductModule = aQAITRequest.CallFrom;
                        sqlInfo.WithReturnHandle = aQAITRequest.WithReturnHandle;
                        // RequestData is turned into the SQL text through ToString, so it must not
                        // be null.
                        sqlInfo.SQLText = aQAITRequest.RequestData.ToString();
                        // The profile object is turned into a connection string. The same object
                        // also supplies the current schema and database just below.
                        sqlInfo.ConnectionProfile = TConnectionManager.BuildConnectProfileString(aQAITRequest.ConnProfile);
                        sqlInfo.Schema = aQAITRequest.ConnProfile.CurrentSchema;
                        sqlInfo.Database = aQAITRequest.ConnProfile.CurrentDatabase;
                        sqlInfo.ModuleID = aQAITRequest.LabModuleID;
                        sqlInfo.BindVarsXML = aQAITRequest.BindVarsXML;
                        // The requested follow-up step is honoured only when the profile string is
                        // non-empty and passes CheckConnProfile. Otherwise a plain session is
                        // created with no follow-up.
                        if (!String.IsNullOrEmpty(sqlInfo.ConnectionProfile) &&
                            TConnectionManager.CheckConnProfile(sqlInfo.ConnectionProfile))
                        {
                            switch ((WorkflowControllerCommandType)aCommand)
                            {
                                case WorkflowControllerCommandType.CmdOptimizeMessageFromQAITWithOptimization:
                                    // Optimization command: each QAIT action picks a
                                    // create-then-step UI action, and any other action,
                                    // optimization-only included, just creates the lab.
                                    switch (aQAITRequest.Action)
                                    {
                                        case QAITAction.RequestWithIndexRecomendationOption:
                                            return this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabWorkflowCreateNewLabAndThenIndex, TSQLLabMidUIs.SQLLabSessionTab), sqlInfo);
                                        case QAITAction.RequestWithRewriteSQLOption:
                                            return this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabWorkflowCreateNewLabAndThenRewrite, TSQLLabMidUIs.SQLLabSessionTab), sqlInfo);
                                        case QAITAction.RequestWithAutoOptimizationOption:
                                            return this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabWorkflowCreateNewLabAndThenAutoOptimize, TSQLLabMidUIs.SQLLabSessionTab), sqlInfo);
                                        case QAITAction.RequestWithRewriteAndIndexOption:
                                            return this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabWorkflowCreateNewLabAndThenRewriteAndIndex, TSQLLabMidUIs.SQLLabSessionTab), sqlInfo);
                                        case QAITAction.RequestForOptimizationOnly:
                                        default:
                                            return this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabWorkflowCreateNewLab, TSQLLabMidUIs.SQLLabSessionTab), sqlInfo);
                                    }

                                case WorkflowControllerCommandType.CmdOptimizeIndexSelectMessageFromQAIT:
                                    // Index-select command: rewrite leads to plan guide generation
                                    // and auto optimization to auto plan guide. Every other action
                                    // creates a plan control. From the first-pass case, index
                                    // recommendation and rewrite-and-index never arrive here,
                                    // since they always take the optimization command.
                                    switch (aQAITRequest.Action)
                                    {
                                        case QAITAction.RequestWithRewriteSQLOption:
                                            return this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabWorkflowCreateNewLabAndThenGenPlanGuide, TSQLLabMidUIs.SQLLabSessionTab), sqlInfo);
                                        case QAITAction.RequestWithAutoOptimizationOption:
                                            return this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabWorkflowCreateNewLabAndThenAutoGenPlanGuide, TSQLLabMidUIs.SQLLabSessionTab), sqlInfo);
                                        case QAITAction.RequestForOptimizationOnly:
                                        default:
                                            return this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabWorkflowCreatePlanControl, TSQLLabMidUIs.SQLLabSessionTab), sqlInfo);
                                    }
                            }
                        }
                        else
                        {
                            // Without a usable connection profile, the QAIT action is ignored and
                            // only a bare lab or plan control is created.
                            if ((WorkflowControllerCommandType)aCommand == WorkflowControllerCommandType.CmdOptimizeMessageFromQAITWithOptimization)
                            {
                                return this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabWorkflowCreateNewLab, TSQLLabMidUIs.SQLLabSessionTab), sqlInfo);
                            }
                            else if ((WorkflowControllerCommandType)aCommand == WorkflowControllerCommandType.CmdOptimizeIndexSelectMessageFromQAIT)
                            {
                                return this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabWorkflowCreatePlanControl, TSQLLabMidUIs.SQLLabSessionTab), sqlInfo);
                            }
                        }
                        break;
                    }                
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Must run on the UI thread; the QAIT case calls it through Invoke. Each call creates a
        /// new dialog owned by the main form and hooks its mode event to the handler below before
        /// showing it modally.
        /// </summary>
        DialogResult ShowModuleSelector()
        {
            frmQAITOptimizeSQLOption frm = new frmQAITOptimizeSQLOption();
            frm.Owner = MainChildForm.Form;
            frm.OnSelectOpenMode += this.OptimizeSQLOptionSelectSessionMode;
            return frm.ShowDialog();
        }

        /// <summary>
        /// Called by the dialog when a mode is chosen. Only OptimizeAndIndex is kept as is; every
        /// other mode, NotSet included, is stored as Optimize.
        /// </summary>
        void OptimizeSQLOptionSelectSessionMode(LabMode aMode)
        {
            switch (aMode)
            {
                case LabMode.OptimizeAndIndex:
                    TParaComm.Instance.SelectedOptimizationModuleForUIUsedNotSaveReg = LabMode.OptimizeAndIndex;
                    break;
                case LabMode.Optimize:
                default:
                    TParaComm.Instance.SelectedOptimizationModuleForUIUsedNotSaveReg = LabMode.Optimize;
                    break;
            }
        }

        /// <summary>
        /// Broadcast requests are ignored by this controller, which always answers null.
        /// </summary>
        public override object ProcessBroadcastRequest(object aCommand, object aMessage)
        {
            return null;
        }
        #endregion
    }
}
