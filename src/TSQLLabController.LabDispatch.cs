/*
 * Sends SQL lab requests from the UI to a background dispatcher and turns the XML replies back
 * into UI actions. Each ...Dispatch method passes ExecuteInDispatcher three things: a connection
 * string (the first session's connection profile, or an empty string for lab loading and listing),
 * the command and its session group. The matching ...DispatchReturn reads the message type from
 * the reply XML and makes one or more ExecuteInUI calls, addressed mostly to the control that sent
 * the command. An Error-type reply holds either a real error, which is reported with the session
 * that was sent, or a session document, which is parsed into a new TuningSession and delivered as
 * content. When a parsed session carries a non-default lab status, that status is also pushed to
 * both the main view and the session tab.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business;
using ZenmeMex.Common.Business;
using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class TSQLLabController : TWinBaseController
    {

		#region methods of class TSQLLabController

        /// <summary>
        /// Maps a UI command to the controller action that reports its failure. For example,
        /// LabGetBindVarListAndThenGetPlan yields LabGetBindVarListAndThenGetPlan_Error. Most pairs
        /// share a name, but a few differ (LabOptimizing gives LabOptimize_Error,
        /// LabGetIDOfScenariosWithoutActualPlan gives LabGetScenarioIDWithoutActualPlan_Error), so
        /// use this switch rather than name-based lookup. Any command not listed yields None, and
        /// LabGetBindVarListDispatchReturn passes that None to ExecuteInUI unchanged.
        /// </summary>
        private TLabControllerActions MapCommandToTLabControllerActionsError(TSQLLabUIActions aCommand)
        {
            // The cases are grouped by kind: commands that first fetch the bind-variable list,
            // then plain optimize and plan-guide commands, then lab management, abort, restart and
            // scenario-plan commands. A new UI command needs a case here to get a matching error
            // action.
            switch (aCommand)
            {
                case TSQLLabUIActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage:
                    return TLabControllerActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Error;
                case TSQLLabUIActions.LabGetBindVarListAndThenGenerateVirtualIndex:
                    return TLabControllerActions.LabGetBindVarListAndThenGenerateVirtualIndex_Error;
                case TSQLLabUIActions.LabGetBindVarListAndThenRewrite:
                    return TLabControllerActions.LabGetBindVarListAndThenRewrite_Error;
                case TSQLLabUIActions.LabGetBindVarListAndThenFillMissingPlan:
                    return TLabControllerActions.LabGetBindVarListAndThenFillMissingPlan_Error;
                case TSQLLabUIActions.LabGetBindVarListAndThenRefreshAllPlan:
                    return TLabControllerActions.LabGetBindVarListAndThenRefreshAllPlan_Error;
                case TSQLLabUIActions.LabGetBindVarListAndThenGetPlan:
                    return TLabControllerActions.LabGetBindVarListAndThenGetPlan_Error;
                case TSQLLabUIActions.LabGetBindVarListAndThenGetVirtualPlan:
                    return TLabControllerActions.LabGetBindVarListAndThenGetVirtualPlan_Error;
                case TSQLLabUIActions.LabGetBindVarListAndThenExecuteFirstRecord:
                    return TLabControllerActions.LabGetBindVarListAndThenExecuteFirstRecord_Error;
                case TSQLLabUIActions.LabGetBindVarListAndThenExecuteAllRecords:
                    return TLabControllerActions.LabGetBindVarListAndThenExecuteAllRecords_Error;
                case TSQLLabUIActions.LabGetBindVarListAndThenRunResult:
                    return TLabControllerActions.LabGetBindVarListAndThenRunResult_Error;
                case TSQLLabUIActions.LabGetBindVarListAndTestForScalability:
                    return TLabControllerActions.LabGetBindVarListAndTestForScalability_Error;
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord:
                    return TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord_Error;
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeAllRecords:
                    return TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeAllRecords_Error;
                case TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord:
                    return TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord_Error;
                case TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoAllRecords:
                    return TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoAllRecords_Error;
                case TSQLLabUIActions.LabAutoOptimizeFirstRecord:
                    return TLabControllerActions.LabAutoOptimizeFirstRecord_Error;
                case TSQLLabUIActions.LabAutoOptimizeAllRecords:
                    return TLabControllerActions.LabAutoOptimizeAllRecords_Error;
                case TSQLLabUIActions.LabExecuteScenarioFirstRecord:
                    return TLabControllerActions.LabExecuteScenarioFirstRecord_Error;
                case TSQLLabUIActions.LabExecuteScenarioAllRecords:
                    return TLabControllerActions.LabExecuteScenarioAllRecords_Error;
                case TSQLLabUIActions.LabGaussianExeOrderFirstRecord:
                    return TLabControllerActions.LabGaussianExeOrderFirstRecord_Error;
                case TSQLLabUIActions.LabGaussianExeOrderAllRecords:
                    return TLabControllerActions.LabGaussianExeOrderAllRecords_Error;
                case TSQLLabUIActions.LabBatchExeScenarioFirstRecord:
                    return TLabControllerActions.LabBatchExecuteSceanrioFirstRecord_Error;
                case TSQLLabUIActions.LabBatchExeScenarioAllRecords:
                    return TLabControllerActions.LabBatchExecuteScenarioAllRecords_Error;
                case TSQLLabUIActions.LabGetRunSQLTestThenRunResult:
                    return TLabControllerActions.LabGetRunSQLTextThenRunResult_Error;
                case TSQLLabUIActions.LabGetRunSQLTestThenTestForScalability:
                    return TLabControllerActions.LabGetRunSQLTextThenTestForScalability_Error;
                case TSQLLabUIActions.LabGetBindVarListAndThenGenPlanGuide:
                    return TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Error;
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords:
                    return TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Error;
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord:
                    return TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Error;
                    
                // Commands in this group run without the bind-variable step, yet their failures
                // are mapped by the same switch.
                case TSQLLabUIActions.LabOptimizing:
                    return TLabControllerActions.LabOptimize_Error;
                case TSQLLabUIActions.LabGenPlanGuide:
                    return TLabControllerActions.LabGenPlanGuide_Error;
                case TSQLLabUIActions.LabAutoPlanGuideAllRecords:
                    return TLabControllerActions.LabAutoPlanGuideAllRecords_Error;
                case TSQLLabUIActions.LabAutoPlanGuideFirstRecord:
                    return TLabControllerActions.LabAutoPlanGuideFirstRecord_Error;
                case TSQLLabUIActions.LabPlanGuideDeleteScenarios:
                    return TLabControllerActions.LabPlanGuideDeleteScenarios_Error;
                case TSQLLabUIActions.LabAutoPlanGuideDeleteScenariosAllRecords:
                    return TLabControllerActions.LabAutoPlanGuideDeleteScenariosAllRecords_Error;
                case TSQLLabUIActions.LabAutoPlanGuideDeleteScenariosFirstRecord:
                    return TLabControllerActions.LabAutoPlanGuideDeleteScenariosFirstRecord_Error;
                case TSQLLabUIActions.LabGetBindVarListAndThenCreateUserAlt:
                    return TLabControllerActions.LabGetBindVarListAndThenCreateUserAlt_Error;
                    
                // Lab management commands: bind-variable edits, creating, connecting, saving,
                // deleting, closing and modifying a lab.
                case TSQLLabUIActions.LabModifyBindVarList:
                    return TLabControllerActions.LabModifyBindVarList_Error;
                case TSQLLabUIActions.LabCreateNewLab:
                    return TLabControllerActions.LabCreateNewLab_Error;
                case TSQLLabUIActions.LabSetConnection:
                    return TLabControllerActions.LabSetConnection_Error;
                case TSQLLabUIActions.LabSaveLab:
                    return TLabControllerActions.LabSaveLab_Error;
                case TSQLLabUIActions.LabDeleteLab:
                    return TLabControllerActions.LabDeleteLab_Error;
                case TSQLLabUIActions.LabCloseLab:
                    return TLabControllerActions.LabCloseLab_Error;
                case TSQLLabUIActions.LabModifyLab:
                    return TLabControllerActions.LabModifyLab_Error;
                    
                case TSQLLabUIActions.LabAutoOptimizeAbortOneOfTheExecution:
                    return TLabControllerActions.LabAutoOptimizeAbortOneOfTheExecution_Error;

                case TSQLLabUIActions.LabCreateUserDefinedAlternative:
                    return TLabControllerActions.LabCreateUserDefinedAlternative_Error;
                case TSQLLabUIActions.LabRestartLabKeepOriginal:
                    return TLabControllerActions.LabRestartLabKeepOriginal_Error;
                case TSQLLabUIActions.LabRestartLabClearOriginal:
                    return TLabControllerActions.LabRestartLabClearOriginal_Error;
                    
                // The UI name and the controller name are worded differently here; the pairing is
                // defined only by this case.
                case TSQLLabUIActions.LabGetIDOfScenariosWithoutActualPlan:
                    return TLabControllerActions.LabGetScenarioIDWithoutActualPlan_Error;

                case TSQLLabUIActions.LabTempTableBindVarReq:
                    return TLabControllerActions.LabTempTableBindVarReq_Error;

                case TSQLLabUIActions.LabRebarDataIntegration:
                    return TLabControllerActions.LabRebarDataIntegration_Error;
                    
                case TSQLLabUIActions.LabCheckValidScenario:
                    return TLabControllerActions.LabCheckValidScenario_Error;

                case TSQLLabUIActions.LabGetScenarioPlan:
                    return TLabControllerActions.LabGetScenarioPlan_Error;

                case TSQLLabUIActions.LabGetScenarioPlanThenCreateUserAlt:
                    return TLabControllerActions.LabGetScenarioPlanThenCreateUserAlt_Error;

                case TSQLLabUIActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult:
                    return TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Error;
                
                case TSQLLabUIActions.LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability:
                    return TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability_Error;

                // Unlisted commands, including actions that belong to other controllers, fall
                // through to None instead of throwing.
                default:
                    return TLabControllerActions.None;
            }
        }

        #endregion
        #region  SQLLabMain

        /// <summary>
        /// Sends a bind-variable command, with the connection profile taken from the first session
        /// only, so aGroup must hold at least one session. The last argument is true, as for scan,
        /// lab load and lab listing, while scenario listing and file-group requests pass false.
        /// </summary>
        private void LabGetBindVarListDispatch(object aCommand, TuningSessions aGroup)
        {            
            ExecuteInDispatcher(new string[] { aGroup.Sessions[0].ConnectionProfile }//connection string
						, new object[] { aCommand }//XML
                                , new object[] { aGroup }, true);
        }

        /// <summary>
        /// Chooses the abort routine by scenario count. A null list, 0 or 1 scenarios use
        /// AbortAndReturn, and 2 or more use AbortAndReturnMultiple. For example, a session with 3
        /// scenarios goes to AbortAndReturnMultiple. The null check comes first, so Count is never
        /// read on a null list.
        /// </summary>
        private void LabAbortRequestDispatch(object aCommand, TuningSession aGroup)
        {
            if (aGroup.ScenarioList==null||aGroup.ScenarioList.Count <= 1)
                AbortAndReturn(aCommand, aGroup);
            else
                AbortAndReturnMultiple(aCommand, aGroup);

        }
        
        /// <summary>
        /// Handles dispatcher replies for bind-variable commands. aCommand is cast to
        /// TCommandWithCallerID in every branch to find the reply target, so it must be of that
        /// type. The command part is also extracted once to pick the mapped action.
        /// </summary>
        private void LabGetBindVarListDispatchReturn(object aCommand, TuningSessions aGroupSent, string aXMLreturn)
        {
            // The message type decides the branch. Types not handled in the switch below produce
            // no UI call.
            TMessageType wMessageType=TXMLOperator.getMessageType(aXMLreturn);
            Exception wException;
            TSQLLabUIActions wAction = SQLLabCommon.GetTheCommandPartOf<TSQLLabUIActions>(aCommand);
            TuningSession wGroup;
            switch (wMessageType)
            {
                case TMessageType.Error:
                    // Clears the omit flag on the sent session before the reply is inspected, so
                    // both the content path and the failure path below see it reset. Cancel and
                    // Return clear it too, but Complete leaves it as it is.
                    aGroupSent.Sessions[0].OmitScenarioInXML = false;

                    // A null exception means the Error message carries session XML rather than a
                    // failure; that session is passed on as the content of the request.
                    wException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);
                    if (wException == null)
                    {
                        // A content reply replaces the sent session in the UI. OptimizeFor is
                        // copied from the sent session and the omit flag is cleared on the parsed
                        // one, so the session the UI receives keeps those settings.
                        wGroup = new TuningSession(aXMLreturn);
                        wGroup.OptimizeFor = aGroupSent.Sessions[0].OptimizeFor;
                        wGroup.OmitScenarioInXML = false;

                        // An empty scenario list skips both the plan check and the auto-mode
                        // checks and goes straight to the mapped content action below.
                        if (wGroup.ScenarioList.Count > 0)
                        {
                            // Only the first scenario is examined. It counts if it has an actual
                            // or virtual plan, or if it stopped with one of four error statuses.
                            // For example, a first scenario in DetectingBindVarsError with no plan
                            // still triggers the plan update.
                            if (wGroup.ScenarioList[0].HasActualPlan() || wGroup.ScenarioList[0].HasVirtualPlan() ||
                                wGroup.ScenarioList[0].Status == TLabScenarioStatus.GetPlanError ||
                                wGroup.ScenarioList[0].Status == TLabScenarioStatus.GetVirtualPlanError ||
                                wGroup.ScenarioList[0].Status == TLabScenarioStatus.DetectingBindVarsError ||
                                wGroup.ScenarioList[0].Status == TLabScenarioStatus.CreatTempTableError)
                            {
                                // GetPlan and GetVirtualPlan are excluded from the separate plan
                                // update. For those two commands the plan reaches the UI only
                                // through the action chosen below. For all other commands, the
                                // update is sent before that action.
                                if (wAction != TSQLLabUIActions.LabGetBindVarListAndThenGetPlan &&
                                    wAction != TSQLLabUIActions.LabGetBindVarListAndThenGetVirtualPlan)
                                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdatePlan, ((TCommandWithCallerID)aCommand).UserControlID),
                                            wGroup);
                            }

                            // Checked in a fixed order: AutoOpForFirstRec, then
                            // AutoOpForAllRecords, then AutoGPFirstRecord. Only the first match is
                            // sent, and it replaces the mapped content action. For example, a
                            // group with one scenario flagged AutoOpForFirstRec and another
                            // flagged AutoOpForAllRecords gets only LabClearScenarioWithXML.
                            if (wGroup.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.AutoOpForFirstRec))
                            {
                                ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabClearScenarioWithXML, ((TCommandWithCallerID)aCommand).UserControlID),
                                            wGroup);
                            }
                            else if (wGroup.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.AutoOpForAllRecords))
                            {
                                ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabClearScenarioWithXML_AllRec, ((TCommandWithCallerID)aCommand).UserControlID),
                                            wGroup);
                            }
                            else if (wGroup.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.AutoGPFirstRecord))
                            {
                                ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabClearScenarioWithXML_FirstRec, ((TCommandWithCallerID)aCommand).UserControlID),
                                            wGroup);
                            }
                            else
                            {
                                // Mapped with TMessageType.Content rather than the reply's Error
                                // type, because this reply carries a session and not a failure.
                                ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(wAction, TMessageType.Content), ((TCommandWithCallerID)aCommand).UserControlID),
                                            wGroup);
                            }
                        }
                        else
                        {
                            ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(wAction, TMessageType.Content), ((TCommandWithCallerID)aCommand).UserControlID),
                                        wGroup);
                        }

                        // Sent after the content action, and always to the main view and the
                        // session tab rather than to the caller's control. A Default status sends
                        // nothing.
                        if (wGroup.LabSessionStatus != TLabSessionStatus.Default)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabMain),
                                        wGroup);
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabSessionTab),
                                        wGroup);
                        }

                    }
                    else
                    {
                        // No session could be parsed, so the session that was sent is used. The
                        // session tab is focused first, and then the caller's control gets the
                        // failure action from MapCommandToTLabControllerActionsError, which may be
                        // None.
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession, TSQLLabMidUIs.SQLLabSessionTab),
                                    aGroupSent.Sessions[0]);
                        ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActionsError(wAction), ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    }
                    break;
                // Complete forwards the mapped action with the sent session and leaves the omit
                // flag untouched.
                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(wAction, wMessageType), ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    break;
                // Cancel and Return both clear the omit flag and then forward the mapped action
                // with the sent session.
                case TMessageType.Cancel:
                    aGroupSent.Sessions[0].OmitScenarioInXML = false;
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(wAction, wMessageType), ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    break;
                case TMessageType.Return:
                    aGroupSent.Sessions[0].OmitScenarioInXML = false;
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(wAction, wMessageType), ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    break;
            }
        }

        /// <summary>
        /// Sends a scan command using the first session's connection profile, so aGroup must hold
        /// at least one session.
        /// </summary>
        private void LabScanDispatch(object aCommand, TuningSessions aGroup)
        {
            ExecuteInDispatcher(new string[] { aGroup.Sessions[0].ConnectionProfile }//connection string
						, new object[] { aCommand }
                                , new object[] { aGroup }, true);
        }

        /// <summary>
        /// Replies map to fixed scan actions rather than through MapCommandToTLabControllerActions:
        /// Complete gives LabScan_Wait, Cancel gives LabScan_Invalid, and Return gives
        /// LabScan_Complete. Unlike the bind-variable path, nothing clears the omit flag and no
        /// session status is pushed.
        /// </summary>
        private void LabScanDispatchReturn(object aCommand, TuningSessions aGroupSent, string aXMLreturn)
        {
            TMessageType wMessageType = TXMLOperator.getMessageType(aXMLreturn);
            Exception wException;
            TuningSession wGroup;
            switch (wMessageType)
            {
                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabScan_Wait, ((TCommandWithCallerID)aCommand).UserControlID),
                                                aGroupSent.Sessions[0]);
                    break;
                case TMessageType.Cancel:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabScan_Invalid, ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    break;
                // A real error is reported with the sent session. A session document is parsed and
                // sent as LabScan_Content to the caller's control.
                case TMessageType.Error:
                    wException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);
                    if (wException != null)
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabScan_Error, ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    else
                    {
                        wGroup = new TuningSession(aXMLreturn);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabScan_Content, ((TCommandWithCallerID)aCommand).UserControlID),
                                    wGroup);
                    }
                    break;
                case TMessageType.Return:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabScan_Complete, ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    break;

            }


        }

        /// <summary>
        /// Lab loading passes an empty connection string, so the group's connection profile is not
        /// read here.
        /// </summary>
        private void LabLoadLabDispatch(object aCommand, TuningSessions aGroup)
        {
            ExecuteInDispatcher(new string[] { "" }//connection string
						, new object[] { aCommand }
                                , new object[] { aGroup }, true);
        }

        /// <summary>
        /// Uses the same fixed mapping as scan (Complete gives _Wait, Cancel gives _Invalid, Return
        /// gives _Complete). It adds a session-tab focus on failure, plus a plan update and a
        /// status push for loaded content.
        /// </summary>
        private void LabLoadLabDispatchReturn(object aCommand, TuningSessions aGroupSent, string aXMLreturn)
        {
            TMessageType wMessageType = TXMLOperator.getMessageType(aXMLreturn);
            Exception wException;
            TuningSession wGroup;
            switch (wMessageType)
            {
                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabLoadLab_Wait, ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    break;
                case TMessageType.Cancel:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabLoadLab_Invalid, ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    break;
                case TMessageType.Error:
                    wException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);
                    if (wException != null)
                    {
                        // The session tab is focused before the error action, the same order used
                        // by the bind-variable failure path.
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession, TSQLLabMidUIs.SQLLabSessionTab),
                                    aGroupSent.Sessions[0]);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabLoadLab_Error, ((TCommandWithCallerID)aCommand).UserControlID),
                                        aGroupSent.Sessions[0]);
                    }
                    else
                    {

                        wGroup = new TuningSession(aXMLreturn);

                        if (wGroup.ScenarioList.Count>0)
                        {
                            // Same first-scenario test as the bind-variable path, but with no
                            // command exclusions. Any loaded lab whose first scenario has a plan
                            // or one of the four error statuses gets LabUpdatePlan before its
                            // content.
                            if (wGroup.ScenarioList[0].HasActualPlan() || wGroup.ScenarioList[0].HasVirtualPlan() ||
                                wGroup.ScenarioList[0].Status == TLabScenarioStatus.GetPlanError ||
                                wGroup.ScenarioList[0].Status == TLabScenarioStatus.GetVirtualPlanError ||
                                wGroup.ScenarioList[0].Status == TLabScenarioStatus.DetectingBindVarsError ||
                                wGroup.ScenarioList[0].Status == TLabScenarioStatus.CreatTempTableError)
                            {
                                ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdatePlan, ((TCommandWithCallerID)aCommand).UserControlID),
                                            wGroup);
                            }
                        }
                        // Sent for every parsed session, including one with no scenarios.
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabLoadLab_Content, ((TCommandWithCallerID)aCommand).UserControlID),
                                    wGroup);
                        // A non-default status is pushed to both fixed views after the content.
                        if (wGroup.LabSessionStatus != TLabSessionStatus.Default)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabMain),
                                        wGroup);
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabSessionTab),
                                        wGroup);
                        }
                    }
                    break;
                case TMessageType.Return:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabLoadLab_Complete, ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    break;

            }


        }

        /// <summary>
        /// Scenario listing passes an empty connection string, and its last argument is false,
        /// unlike lab loading.
        /// </summary>
        private void LabGetListOfScenariosDispatch(object aCommand, TuningSessions aGroup)
        {

            ExecuteInDispatcher(new string[] { "" }//connection string
						, new object[] { aCommand }
                        , new object[] { aGroup }, false);
        }

        /// <summary>
        /// Uses the same fixed Wait/Invalid/Error/Complete mapping as scan. A parsed session also
        /// gets a status push, but no plan update.
        /// </summary>
        private void LabGetListOfScenariosDispatchReturn(object aCommand, TuningSessions aGroupSent, string aXMLreturn)
        {
            TMessageType wMessageType=TXMLOperator.getMessageType(aXMLreturn);
            Exception wException;
            TuningSession wGroup;
            switch (wMessageType)
            {
                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabGetListOfScenarios_Wait, ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    break;
                case TMessageType.Cancel:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabGetListOfScenarios_Invalid, ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    break;
                case TMessageType.Error:
                    wException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);
                    if (wException != null)
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabGetListOfScenarios_Error, ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    else
                    {
                        wGroup = new TuningSession(aXMLreturn);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabGetListOfScenarios_Content, ((TCommandWithCallerID)aCommand).UserControlID),
                                    wGroup);
                        if (wGroup.LabSessionStatus != TLabSessionStatus.Default)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabMain),
                                        wGroup);
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabSessionTab),
                                        wGroup);
                        }
                    }

                    break;
                case TMessageType.Return:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabGetListOfScenarios_Complete, ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    break;

            }


        }

        /// <summary>
        /// Sends a file-group request using the first session's connection profile. The last
        /// argument is false.
        /// </summary>
        private void LabRequestFileGroupDispatch(object aCommand, TuningSessions aGroup)
        {
            ExecuteInDispatcher(new string[] { aGroup.Sessions[0].ConnectionProfile }//connection string
						, new object[] { aCommand }//XML
                        , new object[] { aGroup }, false);
        }

        /// <summary>
        /// Unlike scan and lab loading, every message type goes through
        /// MapCommandToTLabControllerActions, so the UI actions depend on the command part
        /// extracted below.
        /// </summary>
        private void LabRequestFileGroupDispatchReturn(object aCommand, TuningSessions aGroupSent, string aXMLreturn)
        {
            TMessageType wMessageType = TXMLOperator.getMessageType(aXMLreturn);
            Exception wException;
            TSQLLabUIActions wAction = SQLLabCommon.GetTheCommandPartOf<TSQLLabUIActions>(aCommand);

            TuningSession wGroup;
            switch (wMessageType)
            {
                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(wAction, wMessageType), ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    break;
                case TMessageType.Cancel:
                    aGroupSent.Sessions[0].OmitScenarioInXML = false;
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(wAction, wMessageType), ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    break;
                case TMessageType.Error:
                    // Cleared on the sent session before the error check, as on the bind-variable
                    // path.
                    aGroupSent.Sessions[0].OmitScenarioInXML = false;
                    wException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);
                    if (wException != null)
                    {
                        // A real error is sent twice with the same mapped action: first to
                        // SQLLabMain, then to the caller's control.
                        ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(wAction, wMessageType), TSQLLabMidUIs.SQLLabMain),
                                    aGroupSent.Sessions[0]);
                        ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(wAction, wMessageType), ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    }
                    else
                    {
                        // The parsed session gets the omit flag cleared and OptimizeFor copied
                        // from the sent session, before it is handed to the UI.
                        wGroup = new TuningSession(aXMLreturn);
                        wGroup.OmitScenarioInXML = false;
                        wGroup.OptimizeFor = aGroupSent.Sessions[0].OptimizeFor;

                        // Mapped with the reply's own type, which is Error in this branch. The UI
                        // therefore receives the same action as for a real error, and only the
                        // payload differs: here it is the parsed session, not the sent one.
                        ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(wAction, wMessageType), ((TCommandWithCallerID)aCommand).UserControlID),
                                    wGroup);
                        // Status is pushed to the main view and the session tab only when it is
                        // not Default.
                        if (wGroup.LabSessionStatus != TLabSessionStatus.Default)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabMain),
                                        wGroup);
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabSessionTab),
                                        wGroup);
                        }

                    }
                    break;
                case TMessageType.Return:
                    // Return clears the omit flag like Cancel. Complete, above, does not.
                    aGroupSent.Sessions[0].OmitScenarioInXML = false;
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(wAction, wMessageType), ((TCommandWithCallerID)aCommand).UserControlID),
                                    aGroupSent.Sessions[0]);
                    break;

            }


        }

        /// <summary>
        /// aGroup is typed as object, and no session is read, so the connection string is always
        /// empty. The last argument is true, as for lab loading.
        /// </summary>
        private void LabGetListOfLabDispatch(object aCommand, object aGroup)
        {
            ExecuteInDispatcher(new string[] { "" }//connection string
						, new object[] { aCommand }
                        , new object[] { aGroup }, true);
        }
        #endregion
    }
}
