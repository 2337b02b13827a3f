/*
 * Routes each XML reply for a SQL lab request to UI actions. Each ...DispatchReturn method sorts
 * the reply with TXMLOperator.getMessageType. For Wait, Invalid and Complete it sends a matching
 * controller action to the calling control, passing the first sent session. For Content it first
 * checks the reply with TSqlsvrCommon.IsErrorMessage: on an error it focuses the session tab and
 * reports the error; otherwise it builds a TuningSession from the XML, sends content, plan or
 * scenario actions for it, and then refreshes session status. The ...Dispatch methods hand a
 * command and its group to ExecuteInDispatcher, and the Gaussian order reply starts one
 * batch-execute request per returned scenario.
 */
using System;
using System.Windows.Forms;

using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

using ZenmeMex.Preferences;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class TSQLLabController : TWinBaseController
    {

        /// <summary>
        /// Handles a reply to a refresh-all-plan request and passes it to the control that asked
        /// for it. aCommand must be a TCommandWithCallerID, because every branch casts it to read
        /// UserControlID, and aGroupSent must hold at least one session, because Sessions[0] is
        /// read in the Wait, Invalid, Complete and error branches.
        /// </summary>
        private void LabRefreshAllPlanDispatchReturn(object aCommand, TuningSessions aGroupSent, String aXMLreturn)
        {
            // Only compared with null to choose the error path; the exception object itself is not
            // passed on to the UI.
            Exception lException = null;

            // The switch has no default, so any message type other than these four is dropped
            // without any UI action.
            switch (TXMLOperator.getMessageType(aXMLreturn))
            {
                // Wait, Invalid and Complete replies build no session from the XML, so the first
                // session that was sent is what the UI receives.
                case TMessageType.Wait:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabRefreshAllPlan_Wait, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;

                case TMessageType.Invalid:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabRefreshAllPlan_Invalid, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;

                case TMessageType.Content:

                    // A Content reply may still carry an error. This check must run before the
                    // TuningSession is built, so an error reply never reaches the content,
                    // scenario or status actions below.
                    lException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);

                    if (lException != null)
                    {
                        // The session tab is focused first and the error action follows, so the
                        // error shows on the tab that was just brought forward. The focus action
                        // targets SQLLabSessionTab, while the error action goes to the calling
                        // control.
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession, TSQLLabMidUIs.SQLLabSessionTab), aGroupSent.Sessions[0]);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabRefreshAllPlan_Error, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                        break;
                    }

                    TuningSession lSessionReturned;
                    // The returned session is built from the reply XML, and from here on it
                    // replaces the sent session as the data passed to the UI.
                    lSessionReturned = new TuningSession(aXMLreturn);

                    // Content goes first and the scenario status update second. Both go to the
                    // same calling control and carry the same returned session.
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabRefreshAllPlan_Content, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);

                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateScenarioStatus, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);

                    // Session status is pushed to both the main view and the session tab, and only
                    // when the returned status is not Default. A Default status leaves both views
                    // as they were.
                    if (lSessionReturned.LabSessionStatus != TLabSessionStatus.Default)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabMain), lSessionReturned);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabSessionTab), lSessionReturned);
                    }

                    break;

                // Complete uses the sent session, just like Wait and Invalid.
                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabRefreshAllPlan_Complete, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;
            }
        }


        /// <summary>
        /// Handles a reply to a fill-missing-plan request. It follows the same steps and the same
        /// preconditions as the refresh-all-plan handler, but sends the LabFillMissingPlan_ family
        /// of actions: Wait, Invalid, Error, Content and Complete, plus the shared scenario and
        /// session status updates.
        /// </summary>
        private void LabFillMissingPlanDispatchReturn(object aCommand, TuningSessions aGroupSent, String aXMLreturn)
        {
            Exception lException = null;

            switch (TXMLOperator.getMessageType(aXMLreturn))
            {
                case TMessageType.Wait:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFillMissingPlan_Wait, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;

                case TMessageType.Invalid:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFillMissingPlan_Invalid, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;

                case TMessageType.Content:

                    // An error Content reply takes the focus-then-error path and skips building a
                    // session.
                    lException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);

                    if (lException != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession, TSQLLabMidUIs.SQLLabSessionTab), aGroupSent.Sessions[0]);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFillMissingPlan_Error, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                        break;
                    }

                    TuningSession lSessionReturned;
                    lSessionReturned = new TuningSession(aXMLreturn);

                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFillMissingPlan_Content, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);

                    // The scenario status update follows the content action for the same control,
                    // using the same returned session.
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateScenarioStatus, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);

                    if (lSessionReturned.LabSessionStatus != TLabSessionStatus.Default)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabMain), lSessionReturned);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabSessionTab), lSessionReturned);
                    }
                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFillMissingPlan_Complete, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;
            }
        }


        /// <summary>
        /// Sends a Gaussian execution order request through the dispatcher. Its reply comes back to
        /// LabGaussianExeOrderDispatchReturn.
        /// </summary>
        private void LabGaussianExeOrderDispatch(object aCommand, TuningSessions aGroup)
        {
            // Each array holds exactly one element: a string, the command and the session group.
            // This method passes an empty string where LabIndexAdviceDispatch passes the first
            // session's ConnectionProfile.
            ExecuteInDispatcher(new String[] {""}, new Object[] { aCommand }, new Object[] { aGroup }, false);
        }

        /// <summary>
        /// Handles a Gaussian execution order reply. It serves more than one UI command, so the
        /// controller action for each message type is looked up from the original command rather
        /// than fixed in code. A successful Content reply starts one batch-execute request per
        /// returned scenario.
        /// </summary>
        private void LabGaussianExeOrderDispatchReturn(object aCommand, TuningSessions aGroupSent, String aXMLreturn)
        {
            Exception lException = null;


            // Reads the TSQLLabUIActions part of the command once. Every branch below uses it,
            // both to pick the mapped action and, in the Content loop, to choose between
            // first-record and all-records execution.
            TSQLLabUIActions lLabUiActionDone = SQLLabCommon.GetTheCommandPartOf<TSQLLabUIActions>(aCommand);

            switch (TXMLOperator.getMessageType(aXMLreturn))
            {
                case TMessageType.Wait:
                    // MapCommandToTLabControllerActions turns the UI action plus the message type
                    // into the controller action sent to the caller. For example, Wait on a
                    // first-record request gets the action mapped for that pair.
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lLabUiActionDone, TMessageType.Wait), ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;

                case TMessageType.Invalid:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lLabUiActionDone, TMessageType.Invalid), ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;

                case TMessageType.Content:

                    lException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);

                    if (lException != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession, TSQLLabMidUIs.SQLLabSessionTab), aGroupSent.Sessions[0]);
                        // The error action comes from a separate mapping,
                        // MapCommandToTLabControllerActionsError, which is keyed only on the UI
                        // action because the message type here is always Content.
                        ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActionsError(lLabUiActionDone), ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                        break;
                    }


                    TuningSession lSessionReturned;
                    lSessionReturned = new TuningSession(aXMLreturn);

                    // An empty scenario list starts no batch requests and sends no content action.
                    // The session status update after this block still runs.
                    if (lSessionReturned.ScenarioList.Count > 0)
                    {
                        // Each returned scenario is matched by ScenarioID against the first sent
                        // session. The request then uses a copy of that sent session holding only
                        // a clone of the matching scenario. The data sent comes from the original
                        // session, and the reply is used only for the IDs.
                        foreach (Scenario lScenario in lSessionReturned.ScenarioList)
                        {
                            // LabGaussianExeOrderFirstRecord leads to
                            // LabBatchExeScenarioFirstRecord; any other UI action leads to
                            // LabBatchExeScenarioAllRecords.
                            if (lLabUiActionDone == TSQLLabUIActions.LabGaussianExeOrderFirstRecord)
                            {
                                // Each call goes back through ProcessUIRequest_Dispatcher as a new
                                // UI request with the same caller ID. With three returned
                                // scenarios, three separate batch requests are issued, each
                                // carrying one scenario.
                                ProcessUIRequest_Dispatcher(new TCommandWithCallerID(TSQLLabUIActions.LabBatchExeScenarioFirstRecord, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0].CloneWithoutScenarioButAddCloneInstead(aGroupSent.Sessions[0].GetScenarioById(lScenario.ScenarioID)));
                            }
                            else
                            {
                                ProcessUIRequest_Dispatcher(new TCommandWithCallerID(TSQLLabUIActions.LabBatchExeScenarioAllRecords, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0].CloneWithoutScenarioButAddCloneInstead(aGroupSent.Sessions[0].GetScenarioById(lScenario.ScenarioID)));
                            }
                        }

                        // The content action is sent only after every per-scenario request has
                        // been issued, and it carries the returned session, not the clones.
                        ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lLabUiActionDone, TMessageType.Content), ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);
                    }

                    // Runs whether or not any scenarios came back, so a status change is shown
                    // even when the scenario list is empty.
                    if (lSessionReturned.LabSessionStatus != TLabSessionStatus.Default)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabMain), lSessionReturned);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabSessionTab), lSessionReturned);
                    }

                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lLabUiActionDone, TMessageType.Complete), ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;
            }
        }


        /// <summary>
        /// Sends a batch execution request through the dispatcher in the same form as the Gaussian
        /// order dispatch, with an empty string as the single string argument. Its reply is handled
        /// by LabBatchExecuteScenarioDispatchReturn.
        /// </summary>
        private void LabBatchExecuteSQLDispatch(object aCommand, TuningSessions aGroup)
        {
            ExecuteInDispatcher(new String[] { "" }, new Object[] { aCommand }, new Object[] { aGroup }, false);
        }


        //Used for both first scen exe and all scen exe.
        private void LabBatchExecuteScenarioDispatchReturn(object aCommand, TuningSessions aGroupSent, String aXMLreturn)
        {
            Exception lException = null;

            // The same handler serves first-record and all-records execution, so the action
            // mapping depends on which of the two UI actions the command holds.
            TSQLLabUIActions lLabUiActionDone = SQLLabCommon.GetTheCommandPartOf<TSQLLabUIActions>(aCommand);

            switch (TXMLOperator.getMessageType(aXMLreturn))
            {
                case TMessageType.Wait:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lLabUiActionDone, TMessageType.Wait), ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;

                case TMessageType.Invalid:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lLabUiActionDone, TMessageType.Invalid), ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;

                case TMessageType.Content:

                    lException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);

                    if (lException != null)
                    {
                        // Error path: the session tab is focused first, and then the mapped error
                        // action is sent to the calling control with the sent session.
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession, TSQLLabMidUIs.SQLLabSessionTab), aGroupSent.Sessions[0]);
                        ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActionsError(lLabUiActionDone), ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                        break;
                    }


                    TuningSession lSessionReturned;
                    lSessionReturned = new TuningSession(aXMLreturn);

                    // Only the first returned scenario is checked for a plan update. Each batch
                    // request built by the Gaussian handler carries a single scenario.
                    if (lSessionReturned.ScenarioList.Count > 0)
                    {
                        // A plan update is sent when the first scenario has an actual or a virtual
                        // plan, or when it ended in one of the four listed error statuses. Any
                        // other status gets no LabUpdatePlan action.
                        if (lSessionReturned.ScenarioList[0].HasActualPlan()
                            || lSessionReturned.ScenarioList[0].HasVirtualPlan()
                            || lSessionReturned.ScenarioList[0].Status == TLabScenarioStatus.GetPlanError
                            || lSessionReturned.ScenarioList[0].Status == TLabScenarioStatus.GetVirtualPlanError
                            || lSessionReturned.ScenarioList[0].Status == TLabScenarioStatus.DetectingBindVarsError
                            || lSessionReturned.ScenarioList[0].Status == TLabScenarioStatus.CreatTempTableError)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdatePlan, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);
                        }
                    }


                    // Exactly one of these four actions is sent, and the first condition that
                    // matches wins. If one scenario is marked ClearScenarioWithXML and another
                    // ClearScenarioWithXML_AllRec, only LabClearScenarioWithXML is sent.
                    if (lSessionReturned.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.ClearScenarioWithXML))
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabClearScenarioWithXML, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);
                    }
                    else if (lSessionReturned.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.ClearScenarioWithXML_AllRec))
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabClearScenarioWithXML_AllRec, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);
                    }
                    else if (lSessionReturned.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.ClearScenarioWithXML_FirstRec))
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabClearScenarioWithXML_FirstRec, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);
                    }
                    else
                    {
                        // Only when no scenario asks for a clear does the reply go out as the
                        // mapped content action for the original command.
                        ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lLabUiActionDone, TMessageType.Content), ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);
                    }




                    // The session status update comes last, after the plan and content or clear
                    // actions have been sent for this reply.
                    if (lSessionReturned.LabSessionStatus != TLabSessionStatus.Default)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabMain), lSessionReturned);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabSessionTab), lSessionReturned);
                    }

                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lLabUiActionDone, TMessageType.Complete), ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;
            }
        }



        /// <summary>
        /// Sends an index advice request. This is the one dispatch here that reads Sessions[0]
        /// before dispatching, so it needs a non-empty group, and it passes that session's
        /// ConnectionProfile as the single string argument.
        /// </summary>
        private void LabIndexAdviceDispatch(object aCommand, TuningSessions aGroup)
        {
            ExecuteInDispatcher(new String[] { aGroup.Sessions[0].ConnectionProfile }, new Object[] { aCommand }, new Object[] { aGroup }, false);
        }

        /// <summary>
        /// Handles an index advice reply. Its Content handling first checks for a plan update, then
        /// chooses between showing the advice and deleting scenarios, and then updates session
        /// status. The other message types send the LabIndexAdvice_ actions with the sent session.
        /// </summary>
        private void LabIndexAdviceDispatchReturn(object aCommand, TuningSessions aGroupSent, String aXMLreturn)
        {
            Exception lException = null;

            switch (TXMLOperator.getMessageType(aXMLreturn))
            {
                case TMessageType.Wait:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabIndexAdvice_Wait, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;

                case TMessageType.Invalid:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabIndexAdvice_Invalid, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;

                case TMessageType.Content:


                    lException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);

                    if (lException != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession, TSQLLabMidUIs.SQLLabSessionTab), aGroupSent.Sessions[0]);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabIndexAdvice_Error, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                        break;
                    }


                    TuningSession lSessionReturned;
                    lSessionReturned = new TuningSession(aXMLreturn);

                    // The same first-scenario plan update check as in the batch execution handler,
                    // and it runs before the advice or delete decision.
                    if (lSessionReturned.ScenarioList.Count > 0)
                    {
                        if (lSessionReturned.ScenarioList[0].HasActualPlan()
                            || lSessionReturned.ScenarioList[0].HasVirtualPlan()
                            || lSessionReturned.ScenarioList[0].Status == TLabScenarioStatus.GetPlanError
                            || lSessionReturned.ScenarioList[0].Status == TLabScenarioStatus.GetVirtualPlanError
                            || lSessionReturned.ScenarioList[0].Status == TLabScenarioStatus.DetectingBindVarsError
                            || lSessionReturned.ScenarioList[0].Status == TLabScenarioStatus.CreatTempTableError)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdatePlan, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);
                        }
                    }


                    // If any returned scenario is marked CreatedNoIndex, the reply is sent as
                    // LabDeleteScenario_Content and no advice content is shown. Otherwise the
                    // advice content action is sent.
                    if (!lSessionReturned.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.CreatedNoIndex))
                    {
                        // An empty or null SessionID is replaced with the sent session's ID before
                        // the content action is sent. Both branches send the same action, and they
                        // differ only in that ID being filled in.
                        if (String.IsNullOrEmpty(lSessionReturned.SessionID))
                        {//This means no sessions with scenario created index..  scenario status is this case doesn't matter

                            //Copy the original session id into the session so the info can be processed by view
                            lSessionReturned.SessionID = aGroupSent.Sessions[0].SessionID;

                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabIndexAdvice_Content, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);
                        }
                        else
                        {//There are scenarios with created indexes. Each such scenario will be created in its own session
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabIndexAdvice_Content, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);
                        }
                    }
                    else
                    {//This session has at least one new scenario...  need to delete the new scenario

                        // The delete action goes to the calling control with the whole returned
                        // session, not with a single scenario.
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabDeleteScenario_Content, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);
                    }




                    // Session status is still updated on the delete path, because this check runs
                    // after either branch.
                    if (lSessionReturned.LabSessionStatus != TLabSessionStatus.Default)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabMain), lSessionReturned);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabSessionTab), lSessionReturned);
                    }

                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabIndexAdvice_Complete, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;
            }
        }


        /// <summary>
        /// Handles a reply to the index stage of optimize-and-index. Its steps match the index
        /// advice handler: error path, first-scenario plan update, CreatedNoIndex delete check,
        /// SessionID fill-in, then status update. It sends the LabOptimizeAndIndexIndexStage_
        /// actions instead.
        /// </summary>
        private void LabOptimizeAndIndexIndexStageDispatchReturn(object aCommand, TuningSessions aGroupSent, String aXMLreturn)
        {
            Exception lException = null;

            switch (TXMLOperator.getMessageType(aXMLreturn))
            {
                case TMessageType.Wait:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabOptimizeAndIndexIndexStage_Wait, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;

                case TMessageType.Invalid:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabOptimizeAndIndexIndexStage_Invalid, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;

                case TMessageType.Content:

                    lException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);

                    if (lException != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession, TSQLLabMidUIs.SQLLabSessionTab), aGroupSent.Sessions[0]);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabOptimizeAndIndexIndexStage_Error, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                        break;
                    }


                    TuningSession lSessionReturned;
                    lSessionReturned = new TuningSession(aXMLreturn);

                    if (lSessionReturned.ScenarioList.Count > 0)
                    {
                        if (lSessionReturned.ScenarioList[0].HasActualPlan()
                            || lSessionReturned.ScenarioList[0].HasVirtualPlan()
                            || lSessionReturned.ScenarioList[0].Status == TLabScenarioStatus.GetPlanError
                            || lSessionReturned.ScenarioList[0].Status == TLabScenarioStatus.GetVirtualPlanError
                            || lSessionReturned.ScenarioList[0].Status == TLabScenarioStatus.DetectingBindVarsError
                            || lSessionReturned.ScenarioList[0].Status == TLabScenarioStatus.CreatTempTableError)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdatePlan, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);
                        }
                    }


                    // Any scenario marked CreatedNoIndex sends the reply to
                    // LabDeleteScenario_Content. Otherwise the stage content is sent, with the
                    // sent session's ID copied in when the returned SessionID is null or empty.
                    if (!lSessionReturned.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.CreatedNoIndex))
                    {
                        if (String.IsNullOrEmpty(lSessionReturned.SessionID))
                        {//This means no sessions with scenario created index..  scenario status is this case doesn't matter

                            //Copy the original session id into the session so the info can be processed by view
                            lSessionReturned.SessionID = aGroupSent.Sessions[0].SessionID;

                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabOptimizeAndIndexIndexStage_Content, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);
                        }
                        else
                        {//There are scenarios with created indexes. Each such scenario will be created in its own session
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabOptimizeAndIndexIndexStage_Content, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);
                        }
                    }
                    else
                    {//This session has at least one new scenario...  need to delete the new scenario

                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabDeleteScenario_Content, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);
                    }




                    if (lSessionReturned.LabSessionStatus != TLabSessionStatus.Default)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabMain), lSessionReturned);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabSessionTab), lSessionReturned);
                    }

                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabOptimizeAndIndexIndexStage_Complete, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;
            }
        }

        /// <summary>
        /// Handles a reply to the optimize stage of optimize-and-index. It has the same error path,
        /// plan update check and CreatedNoIndex delete check as the index stage, but it never fills
        /// in a missing SessionID.
        /// </summary>
        private void LabOptimizeAndIndexOptimizeStageDispatchReturn(object aCommand, TuningSessions aGroupSent, String aXMLreturn)
        {
            Exception lException = null;

            switch (TXMLOperator.getMessageType(aXMLreturn))
            {
                case TMessageType.Wait:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Wait, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;

                case TMessageType.Invalid:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Invalid, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;

                case TMessageType.Content:

                    lException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);

                    if (lException != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession, TSQLLabMidUIs.SQLLabSessionTab), aGroupSent.Sessions[0]);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Error, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                        break;
                    }


                    TuningSession lSessionReturned;
                    lSessionReturned = new TuningSession(aXMLreturn);

                    if (lSessionReturned.ScenarioList.Count > 0)
                    {
                        if (lSessionReturned.ScenarioList[0].HasActualPlan()
                            || lSessionReturned.ScenarioList[0].HasVirtualPlan()
                            || lSessionReturned.ScenarioList[0].Status == TLabScenarioStatus.GetPlanError
                            || lSessionReturned.ScenarioList[0].Status == TLabScenarioStatus.GetVirtualPlanError
                            || lSessionReturned.ScenarioList[0].Status == TLabScenarioStatus.DetectingBindVarsError
                            || lSessionReturned.ScenarioList[0].Status == TLabScenarioStatus.CreatTempTableError)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdatePlan, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);
                        }
                    }


                    // A returned SessionID that is null or empty is passed to the UI unchanged
                    // here, unlike in the index advice and index stage handlers.
                    if (!lSessionReturned.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.CreatedNoIndex))
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Content, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);
                    }
                    else
                    {//This session has at least one new scenario...  need to delete the new scenario

                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabDeleteScenario_Content, ((TCommandWithCallerID)aCommand).UserControlID), lSessionReturned);
                    }




                    // As in every Content branch in this file, a non-Default session status is
                    // sent to the main view and then to the session tab.
                    if (lSessionReturned.LabSessionStatus != TLabSessionStatus.Default)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabMain), lSessionReturned);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabSessionTab), lSessionReturned);
                    }

                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Complete, ((TCommandWithCallerID)aCommand).UserControlID), aGroupSent.Sessions[0]);
                    break;
            }
        }
    }
}
