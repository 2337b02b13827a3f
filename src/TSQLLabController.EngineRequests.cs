/*
 * Builds the SQL Lab controller's requests to the engine and handles the replies and aborts. A UI
 * command arrives as a TCommandWithCallerID: its ActionCommand holds a TSQLLabUIActions value, and
 * its UserControlID names the UI that asked. Most messages are TuningSessions, and the code acts
 * on the first session. ProcessGetPreProcInfo marks that session with a new status and returns a
 * LabChangeScenarioStatus pre-command; ProcessHandlePrePrcess takes that command's reply and
 * pushes the statuses to the UI. ProcessGetXML turns a command and its message into XML, and
 * ProcessEngineRequest passes each engine reply to a per-action DispatchReturn method.
 * ProcessAbortRequest flags dispatchers to stop, and ProcessAbortHandle reports the affected
 * scenarios as aborted.
 */
using System;
using System.Collections.Generic;

using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLWorkload;


namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class TSQLLabController : TWinBaseController
    {

        /// <summary>
        /// Builds the XML text for a command. aGetXMLType picks the direction: Out wraps the
        /// session as a LabChangeScenarioStatus request, and In serialises it under its own action.
        /// Any action with no case here returns an empty string.
        /// </summary>
        public override string ProcessGetXML(object aCommand, object aMessage, TGetXMLType aGetXMLType)
        {
            // Stays empty for actions with no case and for any aGetXMLType other than In or Out.
            string sXMLReturn = "";

            // The cast fails unless aCommand is a TCommandWithCallerID whose ActionCommand holds a
            // TSQLLabUIActions value.
            TSQLLabUIActions i_UIAction = (TSQLLabUIActions)((TCommandWithCallerID)aCommand).ActionCommand;

            switch (i_UIAction)
            {
                // All actions in this large group share one path. The message must be a
                // TuningSessions whose Sessions[0] exists, because both branches read or write it.
                case TSQLLabUIActions.LabGetListOfScenarios:
                case TSQLLabUIActions.LabGetScenarioPlan:
                case TSQLLabUIActions.LabGetScenarioVirtualPlan:
                case TSQLLabUIActions.LabRefreshAllPlan:
                case TSQLLabUIActions.LabFillMissingPlan:
                case TSQLLabUIActions.LabOptimizing:
                case TSQLLabUIActions.LabGenPlanGuide:
                case TSQLLabUIActions.LabAutoPlanGuideAllRecords:
                case TSQLLabUIActions.LabAutoPlanGuideFirstRecord:

                case TSQLLabUIActions.LabGetScenarioPlanThenCreateUserAlt:
                case TSQLLabUIActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult:
                case TSQLLabUIActions.LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability:
                case TSQLLabUIActions.LabExecuteScenarioFirstRecord:
                case TSQLLabUIActions.LabExecuteScenarioAllRecords:
                case TSQLLabUIActions.LabGaussianExeOrderFirstRecord:
                case TSQLLabUIActions.LabGaussianExeOrderAllRecords:
                case TSQLLabUIActions.LabAutoOptimizeFirstRecord:
                case TSQLLabUIActions.LabAutoOptimizeAllRecords:
                case TSQLLabUIActions.LabOptimizeAndIndexOptimizeStage:
                case TSQLLabUIActions.LabOptimizeAndIndexIndexStage:
                case TSQLLabUIActions.LabBatchExeScenarioFirstRecord:
                case TSQLLabUIActions.LabBatchExeScenarioAllRecords:
                case TSQLLabUIActions.LabIndexAdvice:
                case TSQLLabUIActions.LabLoadLab:
                case TSQLLabUIActions.LabFormat:

                case TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeAllRecords:
                case TSQLLabUIActions.LabGetBindVarListAndThenRunResult:
                case TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoAllRecords:
                case TSQLLabUIActions.LabGetBindVarListAndTestForScalability:
                case TSQLLabUIActions.LabGetBindVarListAndThenGetPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenGetVirtualPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenFillMissingPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenRefreshAllPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenExecuteFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenExecuteAllRecords:
                case TSQLLabUIActions.LabGetBindVarListAndThenRewrite:
                case TSQLLabUIActions.LabGetBindVarListAndThenGenerateVirtualIndex:
                case TSQLLabUIActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage:
                case TSQLLabUIActions.LabGetBindVarListAndThenGenPlanGuide:
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords:
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenCreateUserAlt:
                case TSQLLabUIActions.LabRequestFileGroupAndThenExecuteFirstRecord:
                case TSQLLabUIActions.LabRequestFileGroupAndThenExecuteAllRecords:
                case TSQLLabUIActions.LabRequestFileGroupAndThenRefreshAllPlan:
                case TSQLLabUIActions.LabRequestFileGroupAndThenFillMissingPlan:
                case TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunFirstRecord:
                case TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunAllRecords:
                case TSQLLabUIActions.LabRequestFileGroupAndThenGetPlan:
                case TSQLLabUIActions.LabRequestFileGroupAndThenGetVirtualPlan:
                case TSQLLabUIActions.LabTempTableBindVarReq:
                case TSQLLabUIActions.LabGetRunSQLTestThenRunResult:
                case TSQLLabUIActions.LabGetRunSQLTestThenTestForScalability:

                    // Holds the same object as aMessage. Status changes made through it below
                    // therefore change the caller's message as well.
                    TuningSessions aMessageSend = (TuningSessions)aMessage;

                    // In the Out direction the session is always sent as a LabChangeScenarioStatus
                    // request. For execute, Gaussian and batch actions, the first session is first
                    // marked as aborted before it started, split by first record or all records.
                    // Every other action in the group sends its current status unchanged.
                    if (aGetXMLType == TGetXMLType.Out)
                    {
                        switch (i_UIAction)
                        {
                            case TSQLLabUIActions.LabExecuteScenarioFirstRecord:
                            case TSQLLabUIActions.LabGaussianExeOrderFirstRecord:
                            case TSQLLabUIActions.LabBatchExeScenarioFirstRecord:
                                aMessageSend.Sessions[0].SetStatus(TLabScenarioStatus.ExecutingAbortedBeforeStarted_FirstRecord);
                                break;
                            case TSQLLabUIActions.LabExecuteScenarioAllRecords:
                            case TSQLLabUIActions.LabGaussianExeOrderAllRecords:
                            case TSQLLabUIActions.LabBatchExeScenarioAllRecords:
                                aMessageSend.Sessions[0].SetStatus(TLabScenarioStatus.ExecutingAbortedBeforeStarted_AllRecords);
                                break;
                            case TSQLLabUIActions.LabGetListOfLab:
                                break;
                        }

                        // The payload is built with the same LabChangeScenarioStatus action as the
                        // wrapper, so the command and its body agree.
                        sXMLReturn = AttachtoXMLCommand(
                                TSQLLabUIActions.LabChangeScenarioStatus
                                , aMessageSend.ToXML(TSQLLabUIActions.LabChangeScenarioStatus)
                                );
                    }
                    else if (aGetXMLType == TGetXMLType.In)
                    {
                        // Batch runs are checked for a multiple-run option. If
                        // LookForAnyBatchRunMultipleOption returns anything non-null, the request
                        // goes out as LabBatchMultipleExeScenarioFirstRecord instead of the plain
                        // batch action.
                        if (i_UIAction == TSQLLabUIActions.LabBatchExeScenarioFirstRecord)
                        {
                            if (((TuningSessions)aMessage).Sessions[0].LookForAnyBatchRunMultipleOption() != null)
                            {
                                TuningSessions xMessageSend = (TuningSessions)aMessage;
                                sXMLReturn = AttachtoXMLCommand(
                                        TSQLLabUIActions.LabBatchMultipleExeScenarioFirstRecord,
                                        xMessageSend.ToXML(TSQLLabUIActions.LabBatchMultipleExeScenarioFirstRecord));
                            }
                            else
                            {                                
                                // No multiple-run option was found, so the batch first-record
                                // request is sent as asked.
                                sXMLReturn = AttachtoXMLCommand(
                                    TSQLLabUIActions.LabBatchExeScenarioFirstRecord
                                    , ((TuningSessions)aMessage).ToXML(TSQLLabUIActions.LabBatchExeScenarioFirstRecord)
                                );                                
                            }
                        }
                        else if (i_UIAction == TSQLLabUIActions.LabBatchExeScenarioAllRecords)
                        {
                            if (((TuningSessions)aMessage).Sessions[0].LookForAnyBatchRunMultipleOption() != null) /* Scan for Get Multiple Response before starting ExecuteBatchAllRecords Loop */
                            {
                                TuningSessions xMessageSend = (TuningSessions)aMessage;
                                sXMLReturn = AttachtoXMLCommand(
                                        TSQLLabUIActions.LabBatchMultipleExeScenarioAllRecords,
                                        xMessageSend.ToXML(TSQLLabUIActions.LabBatchMultipleExeScenarioAllRecords));
                            }
                            else
                            {                                
                                sXMLReturn = AttachtoXMLCommand(
                                    TSQLLabUIActions.LabBatchExeScenarioAllRecords
                                    , ((TuningSessions)aMessage).ToXML(TSQLLabUIActions.LabBatchExeScenarioAllRecords)
                                );
                            }
                        }
                        else
                        {
                            // Every other In action is serialised under its own action value, both
                            // in the command wrapper and in ToXML.
                            sXMLReturn = AttachtoXMLCommand(
                                i_UIAction
                                , ((TuningSessions)aMessage).ToXML(i_UIAction)
                            );
                        }
                    }
                    break;

                // Status changes, scans, dummy bind-variable requests and the scenario-delete
                // actions ignore aGetXMLType. They always serialise the message under their own
                // action.
                case TSQLLabUIActions.LabChangeScenarioStatus:
                case TSQLLabUIActions.LabScan:
                case TSQLLabUIActions.LabReqDummyBindVar:
                case TSQLLabUIActions.LabDeleteScenario:
                case TSQLLabUIActions.LabOptimizeAndIndexDeleteScenarios:
                case TSQLLabUIActions.LabAutoOptimizeDeleteScenariosFirstRecord:
                case TSQLLabUIActions.LabAutoOptimizeDeleteScenariosAllRecords:
                case TSQLLabUIActions.LabOptimizeDeleteScenarios:
                case TSQLLabUIActions.LabIndexDeleteScenarios:
                case TSQLLabUIActions.LabPlanGuideDeleteScenarios:
                case TSQLLabUIActions.LabAutoPlanGuideDeleteScenariosFirstRecord:
                case TSQLLabUIActions.LabAutoPlanGuideDeleteScenariosAllRecords:
                    sXMLReturn = AttachtoXMLCommand(
                        i_UIAction, ((TuningSessions)aMessage).ToXML(i_UIAction)
                    );
                    break;

                // Listing labs sends an empty payload, so its message is never cast or read here.
                case TSQLLabUIActions.LabGetListOfLab:
                    sXMLReturn = AttachtoXMLCommand(
                        i_UIAction, ""
                    );
                    break;

            }

            // Returns an empty string when no case matched.
            return sXMLReturn;
        }


        /// <summary>
        /// Chooses a step to run before the main request. For most covered actions it sets a status
        /// on the first session and returns LabChangeScenarioStatus with that session as the
        /// pre-message. For any action with no case, both out values are null.
        /// </summary>
        public override void ProcessGetPreProcInfo(object aCommand, object aMessage, out object aPreCommand, out object aPreMessage)
        {

            // The UserControlID read here is copied into each pre-command, so the status reply can
            // reach the UI that made the request.
            TCommandWithCallerID xCommandGet = (TCommandWithCallerID)aCommand;
            TSQLLabUIActions thisCmd = (TSQLLabUIActions)xCommandGet.ActionCommand;

            // Only one of these two locals is filled, depending on whether the case wraps a single
            // session or passes the whole message on.
            TuningSessions thisMessageSessions = null;
            TuningSession thisMessageSession = null;

            switch (thisCmd)
            {
                // Plan requests, and requests that fetch a file group first, mark the first
                // session WaitingForGetPlan. They pass it on inside a new TuningSessions that
                // holds only that session.
                case TSQLLabUIActions.LabGetScenarioPlan:
                case TSQLLabUIActions.LabGetScenarioVirtualPlan:
                case TSQLLabUIActions.LabRefreshAllPlan:
                case TSQLLabUIActions.LabFillMissingPlan:
                case TSQLLabUIActions.LabGetScenarioPlanThenCreateUserAlt:
                case TSQLLabUIActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult:
                case TSQLLabUIActions.LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability:
                case TSQLLabUIActions.LabRequestFileGroupAndThenExecuteFirstRecord:
                case TSQLLabUIActions.LabRequestFileGroupAndThenExecuteAllRecords:
                case TSQLLabUIActions.LabRequestFileGroupAndThenRefreshAllPlan:
                case TSQLLabUIActions.LabRequestFileGroupAndThenFillMissingPlan:
                case TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunFirstRecord:
                case TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunAllRecords:
                case TSQLLabUIActions.LabRequestFileGroupAndThenGetPlan:
                case TSQLLabUIActions.LabRequestFileGroupAndThenGetVirtualPlan:

                    aPreCommand = new TCommandWithCallerID(TSQLLabUIActions.LabChangeScenarioStatus, xCommandGet.UserControlID);

                    // SetStatus acts on the session taken from aMessage, so the main request's
                    // message shows WaitingForGetPlan too.
                    thisMessageSession = ((TuningSessions)aMessage).Sessions[0];
                    thisMessageSession.SetStatus(TLabScenarioStatus.WaitingForGetPlan);

                    aPreMessage = new TuningSessions(thisMessageSession);

                    return;

                // This bind-variable group marks the first session DetectingBindVars. It also sets
                // OmitScenarioInXML to false, so the pre-message can include the scenarios when
                // serialised.
                case TSQLLabUIActions.LabGetBindVarListAndThenRunResult:
                case TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoAllRecords:
                case TSQLLabUIActions.LabGetBindVarListAndTestForScalability:
                case TSQLLabUIActions.LabGetBindVarListAndThenGetPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenGetVirtualPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenFillMissingPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenRefreshAllPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenExecuteFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenExecuteAllRecords:

                    aPreCommand = new TCommandWithCallerID(TSQLLabUIActions.LabChangeScenarioStatus, xCommandGet.UserControlID);

                    thisMessageSession = ((TuningSessions)aMessage).Sessions[0];
                    thisMessageSession.SetStatus(TLabScenarioStatus.DetectingBindVars);

                    thisMessageSession.OmitScenarioInXML = false;

                    aPreMessage = new TuningSessions(thisMessageSession);

                    return;

                // First-record execute and Gaussian-order actions set
                // ExecWaitingToStart_FirstRecord on the first session. They pass the whole
                // original message on as the pre-message instead of wrapping it.
                case TSQLLabUIActions.LabExecuteScenarioFirstRecord:
                case TSQLLabUIActions.LabGaussianExeOrderFirstRecord:

                    aPreCommand = new TCommandWithCallerID(TSQLLabUIActions.LabChangeScenarioStatus, xCommandGet.UserControlID);

                    thisMessageSessions = (TuningSessions)aMessage;
                    thisMessageSessions.Sessions[0].SetStatus(TLabScenarioStatus.ExecWaitingToStart_FirstRecord);


                    // aPreMessage is the same object as aMessage. Later changes to either one show
                    // in both.
                    aPreMessage = thisMessageSessions;

                    return;

                // Same as the first-record case above, but the status is
                // ExecWaitingToStart_AllRecords.
                case TSQLLabUIActions.LabExecuteScenarioAllRecords:
                case TSQLLabUIActions.LabGaussianExeOrderAllRecords:

                    aPreCommand = new TCommandWithCallerID(TSQLLabUIActions.LabChangeScenarioStatus, xCommandGet.UserControlID);

                    thisMessageSessions = (TuningSessions)aMessage;
                    thisMessageSessions.Sessions[0].SetStatus(TLabScenarioStatus.ExecWaitingToStart_AllRecords);

                    aPreMessage = thisMessageSessions;

                    return;

                // This bind-variable group leaves the first session's status alone. The
                // pre-message holds the result of CloneWithoutScenarioButAddCloneInstead, called
                // with a new Scenario that has ID 0, type UIInfo and status DetectingBindVars.
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeAllRecords:
                case TSQLLabUIActions.LabGetBindVarListAndThenRewrite:
                case TSQLLabUIActions.LabGetBindVarListAndThenGenerateVirtualIndex:
                case TSQLLabUIActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage:
                case TSQLLabUIActions.LabGetBindVarListAndThenGenPlanGuide:
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords:
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenCreateUserAlt:

                    aPreCommand = new TCommandWithCallerID(TSQLLabUIActions.LabChangeScenarioStatus, xCommandGet.UserControlID);
                    thisMessageSession = ((TuningSessions)aMessage).Sessions[0].CloneWithoutScenarioButAddCloneInstead(new Scenario(0, TScenarioType.UIInfo, TLabScenarioStatus.DetectingBindVars));

                    aPreMessage = new TuningSessions(thisMessageSession);

                    return;

                // A temp-table bind-variable request sends its first session as
                // LabChangeScenarioStatus without setting any status first.
                case TSQLLabUIActions.LabTempTableBindVarReq:

                    aPreCommand = new TCommandWithCallerID(TSQLLabUIActions.LabChangeScenarioStatus, xCommandGet.UserControlID);

                    thisMessageSession = ((TuningSessions)aMessage).Sessions[0];
                    
                    aPreMessage = new TuningSessions(thisMessageSession);

                    return;

                // Any action with no case returns null for both out values.
                default:
                    aPreCommand = null;
                    aPreMessage = null;
                    return;

            }
        }


        /// <summary>
        /// Handles the reply to a pre-command. Only LabChangeScenarioStatus is handled; any other
        /// command returns without doing anything.
        /// </summary>
        public override void ProcessHandlePrePrcess(object aCommand, object aMessage, object aMsgRtn)
        {

            // GetTheCommandPartOf reads the TSQLLabUIActions value from aCommand. The cast to
            // TCommandWithCallerID further down assumes aCommand is that type.
            TSQLLabUIActions thisCommand = SQLLabCommon.GetTheCommandPartOf<TSQLLabUIActions>(aCommand);

            switch (thisCommand)
            {
                case TSQLLabUIActions.LabChangeScenarioStatus:

                    // The reply must be a List<string>, from which TuningSessions rebuilds the
                    // returned sessions.
                    TuningSessions retSessionHolder = new TuningSessions((List<string>)aMsgRtn);

                    // The Count check guards the Sessions[0] read below. An empty reply leaves the
                    // UI untouched.
                    if (retSessionHolder.Count > 0)
                    {
                        foreach (TuningSession thisSession in retSessionHolder.Sessions)
                        {
                            // A session whose LabSessionStatus is Default sends no session-status
                            // update. Any other status goes to both the main UI and the session
                            // tab.
                            if (thisSession.LabSessionStatus != TLabSessionStatus.Default)
                            {
#region Update Session Status in MainUI and SessionTab
                                this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabMain)
                                    , thisSession
                                );

                                this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabSessionTab)
                                    , thisSession
                                );
#endregion
                            }
                        }

#region Update Scenario Status in the calling UI
                        // Only the first returned session goes back to the calling UI as a
                        // scenario-status update, whatever the number of sessions returned.
                        this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateScenarioStatus, ((TCommandWithCallerID)aCommand).UserControlID)
                                , retSessionHolder.Sessions[0]
                        );
#endregion
                    }

                    break;

            }

            return;
        }

        /// <summary>
        /// Pause requests are accepted and do nothing.
        /// </summary>
        public override void ProcessPauseRequest(object aCommand, object aMessage, object aDispatcherList)
        {

        }


        /// <summary>
        /// Runs after dispatchers are aborted. It gathers the scenarios from every SQL Lab
        /// dispatcher into one session and marks execute, Gaussian and batch scenarios as aborted
        /// before they started. It sends that session through ProcessUIRequest as a status change
        /// and shows the result in the main UI.
        /// </summary>
        public override void ProcessAbortHandle(object aDispatcherList)
        {
            // The "as" cast gives null for anything other than a List<ADispatcher>, and then the
            // method does nothing.
            List<ADispatcher> bDispatchers = aDispatcherList as List<ADispatcher>;
            TuningSession retSessionHandle = null;
            // Starts at Default. Each matching dispatcher overwrites it, so the command of the
            // last dispatcher with scenarios decides which UI update is sent at the end.
            TSQLLabUIActions i_UIAction = TSQLLabUIActions.Default;

            if (bDispatchers != null)
            {
                if (bDispatchers.Count > 0)
                {
                    foreach (ADispatcher bDispatcher in bDispatchers)
                    {
                        // Dispatchers whose command is not a TSQLLabUIActions value are skipped.
                        if (SQLLabCommon.IsActually<TSQLLabUIActions>(bDispatcher.Command))
                        {
                            // A null context result, or a session with no scenarios, adds nothing
                            // and leaves the recorded command unchanged.
                            TuningSession thisSession = ExtractTuningSession(bDispatcher.Context);

                            if (thisSession != null && thisSession.ScenarioList != null && thisSession.ScenarioList.Count > 0)
                            {
                                // The first qualifying session is cloned through CloneWithoutJobs
                                // as the holder. Later sessions only add their scenarios to it.
                                // For example, two all-records execute dispatchers with two
                                // scenarios each give one holder with four scenarios, all marked
                                // ExecutingAbortedBeforeStarted_AllRecords.
                                retSessionHandle = retSessionHandle ?? (TuningSession)thisSession.CloneWithoutJobs();
                                i_UIAction = SQLLabCommon.GetTheCommandPartOf<TSQLLabUIActions>(bDispatcher.Command);

                                foreach (Scenario thisScenario in thisSession.ScenarioList)
                                {

                                    // Actions other than execute, Gaussian and batch keep their
                                    // scenario status but are still collected.
                                    switch (i_UIAction)
                                    {
                                        case TSQLLabUIActions.LabExecuteScenarioFirstRecord:
                                        case TSQLLabUIActions.LabGaussianExeOrderFirstRecord:
                                        case TSQLLabUIActions.LabBatchExeScenarioFirstRecord:
                                            thisScenario.Status = TLabScenarioStatus.ExecutingAbortedBeforeStarted_FirstRecord;
                                            break;
                                        case TSQLLabUIActions.LabExecuteScenarioAllRecords:
                                        case TSQLLabUIActions.LabGaussianExeOrderAllRecords:
                                        case TSQLLabUIActions.LabBatchExeScenarioAllRecords:
                                            thisScenario.Status = TLabScenarioStatus.ExecutingAbortedBeforeStarted_AllRecords;
                                            break;
                                    }

                                    // The scenario from the dispatcher's context is added to the
                                    // holder after its Status has been set.
                                    retSessionHandle.ScenarioList.Add(thisScenario);
                                }

                            }

                        }


                    }


                    // Nothing is sent unless at least one scenario was collected.
                    if (retSessionHandle != null && retSessionHandle.ScenarioList.Count > 0)
                    {
                        // The collected statuses go through ProcessUIRequest as a
                        // LabChangeScenarioStatus request. If the result is not a TuningSession,
                        // the "as" cast gives null and the UI is not updated.
                        retSessionHandle = ProcessUIRequest(TSQLLabUIActions.LabChangeScenarioStatus, retSessionHandle) as TuningSession;

                        if (retSessionHandle != null)
                        {
                            // The main UI always gets the scenario-status update first. The
                            // tested-view update below depends on the last recorded command.
                            this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateScenarioStatus, TSQLLabMidUIs.SQLLabMain)
                                    , retSessionHandle
                            );

                            // Only the three first-record actions refresh the first-record tested
                            // view.
                            if (i_UIAction == TSQLLabUIActions.LabBatchExeScenarioFirstRecord
                                || i_UIAction == TSQLLabUIActions.LabExecuteScenarioFirstRecord
                                || i_UIAction == TSQLLabUIActions.LabGaussianExeOrderFirstRecord)
                            {
                                this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateScenarioFirstRecordTested, TSQLLabMidUIs.SQLLabMain)
                                    , retSessionHandle
                                );
                            }
                            else
                            {
                                // Any command other than the first-record ones, including
                                // plain all-records execute and batch, refreshes the all-records
                                // view.
                                this.ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateScenarioAllRecordsTested, TSQLLabMidUIs.SQLLabMain)
                                    , retSessionHandle
                                );
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Handles LabAbortRequest by setting dispatchers to ActionRequestToStop. The message is a
        /// TuningSession whose GroupID and ScenarioList say which jobs to stop. Any other action
        /// does nothing.
        /// </summary>
        public override void ProcessAbortRequest(object aCommand, object aMessage, object aDispatcherList)
        {
            // The casts assume a TCommandWithCallerID, a List<ADispatcher> and a TuningSession.
            // Any other type throws here.
            TSQLLabUIActions i_UIAction = (TSQLLabUIActions)((TCommandWithCallerID)aCommand).ActionCommand;
            List<ADispatcher> bDispatchers = (List<ADispatcher>)aDispatcherList;
            TuningSession thisSessionToFindAbortJob = (TuningSession)aMessage;
            TuningSession thisSession;
            TuningSessions thisContextSessions;

            switch (i_UIAction)
            {
                case TSQLLabUIActions.LabAbortRequest:

                    // An empty ScenarioList means the whole group. Every dispatcher whose
                    // context's first session has the same GroupID is asked to stop.
                    if (thisSessionToFindAbortJob.ScenarioList.Count == 0)
                    {
                        TuningSession thisSessionGetAbortJobEntireSession = thisSessionToFindAbortJob;
                        foreach (ADispatcher bDispatcher in bDispatchers)
                        {
                            // Dispatchers whose context is not a TuningSessions are skipped in
                            // both branches.
                            thisContextSessions = bDispatcher.Context as TuningSessions;
                            if (thisContextSessions != null)
                            {
                                thisSession = thisContextSessions.Sessions[0];

                                if (thisSessionGetAbortJobEntireSession.GroupID == thisSession.GroupID)
                                {
                                    bDispatcher.Action = TActionInDispatcher.ActionRequestToStop;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With scenarios listed, each dispatcher is checked against each listed
                        // scenario. A dispatcher stops if its first session has the same GroupID
                        // and holds a scenario with a matching ScenarioID.
                        foreach (ADispatcher bDispatcher in bDispatchers)
                        {
                            // For example, take a request for GroupID 7 with scenarios 3 and 5,
                            // and a dispatcher in group 7 that holds scenario 5. At i=0 there is
                            // no match. At i=1 the dispatcher is flagged, and the check at the top
                            // of the loop ends the loop on the next pass.
                            for (int i = 0; i <= thisSessionToFindAbortJob.ScenarioList.Count - 1; i++)
                            {
                                // Once a dispatcher is flagged, the remaining listed scenarios are
                                // skipped for it. A dispatcher already flagged before this call is
                                // skipped too.
                                if (bDispatcher.Action == TActionInDispatcher.ActionRequestToStop)
                                {
                                    break;
                                }


                                Scenario thisScenarioToFindAbortJob = thisSessionToFindAbortJob.ScenarioList[i];
                                thisContextSessions = bDispatcher.Context as TuningSessions;
                                if (thisContextSessions == null)
                                {
                                    continue;
                                }
                                thisSession = thisContextSessions.Sessions[0];

                                // A dispatcher with no scenarios in a matching group is not
                                // stopped in this branch.
                                if (thisSession.GroupID == thisSessionToFindAbortJob.GroupID && thisSession.ScenarioList.Count > 0)
                                {
                                    foreach (Scenario thisScenario in thisSession.ScenarioList)
                                    {
                                        // The inner break leaves only the inner scenario loop. The
                                        // outer loop stops on its next pass through the
                                        // ActionRequestToStop check.
                                        if (thisScenario.ScenarioID == thisScenarioToFindAbortJob.ScenarioID)
                                        {
                                            bDispatcher.Action = TActionInDispatcher.ActionRequestToStop;
                                            break;
                                        }
                                    }
                                }

                            }

                        }
                    }

                    break;
            }


            return;
        }


        /// <summary>
        /// Runs when a dispatcher finishes. For SQL Lab commands it sets aCommand and aMessage to
        /// null through their ref parameters. For any other command both are left as they are.
        /// </summary>
        public override void ProcessOnCompleteHandle(ref object aCommand, ref object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction)
        {

            if (SQLLabCommon.IsActually<TSQLLabUIActions>(aCommand))
            {
                TCommandWithCallerID xCommandGet = (TCommandWithCallerID)aCommand;
                TSQLLabUIActions thisCommand = (TSQLLabUIActions)xCommandGet.ActionCommand;

                switch (thisCommand)
                {

                    // A completed abort first tells the requesting UI through Abort_Completed,
                    // passing the original message, and then clears both references.
                    case TSQLLabUIActions.LabAbortRequest:
                        this.ExecuteInUI(
                                            new TCommandWithCallerID(TLabControllerActions.Abort_Completed, ((TCommandWithCallerID)aCommand).UserControlID),
                                            aMessage
                                        );
                        aCommand = null;
                        aMessage = null;

                        return;
                    // Every other SQL Lab command only clears both references and does not update
                    // the UI.
                    default:

                        aCommand = null;
                        aMessage = null;
                        return;
                }

            }
        }




        /// <summary>
        /// Progress notifications are accepted and do nothing.
        /// </summary>
        public override void ProcessOnProgressHandle(object aCommand, object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction)
        {

        }


        /// <summary>
        /// Sends the engine's reply for a command to the matching per-action DispatchReturn method.
        /// It always returns aMessageReturn as received, so any change made to it here comes from
        /// the handler.
        /// </summary>
        public override string ProcessEngineRequest(object aCommand, object aMessageSend, string aMessageReturn)
        {
            TCommandWithCallerID xCommandGet = (TCommandWithCallerID)aCommand;
            TSQLLabUIActions i_UIAction = (TSQLLabUIActions)xCommandGet.ActionCommand;


            // Actions with no case here, for example LabChangeScenarioStatus, call no handler and
            // just return the reply.
            switch (i_UIAction)
            {
                case TSQLLabUIActions.LabGetScenarioPlan:
                case TSQLLabUIActions.LabGetScenarioPlanThenCreateUserAlt:
                case TSQLLabUIActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult:
                case TSQLLabUIActions.LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability:
                    // The plan action and the three plan-then-follow-up actions share one handler,
                    // which receives the command and can tell them apart.
                    LabGetScenarioPlanDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;


                case TSQLLabUIActions.LabGetScenarioVirtualPlan:
                    LabGetScenarioVirtualPlanDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabRefreshAllPlan:
                    LabRefreshAllPlanDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabFillMissingPlan:
                    LabFillMissingPlanDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabOptimizing:
                case TSQLLabUIActions.LabGenPlanGuide:
                    // Optimising and plan-guide generation both use the optimise handler.
                    LabOptimizeDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabGetBindVarListAndThenRunResult:
                case TSQLLabUIActions.LabGetBindVarListAndTestForScalability:

                case TSQLLabUIActions.LabGetBindVarListAndThenGetPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenGetVirtualPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenFillMissingPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenRefreshAllPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenExecuteFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenExecuteAllRecords:

                case TSQLLabUIActions.LabGetBindVarListAndThenRewrite:
                case TSQLLabUIActions.LabGetBindVarListAndThenGenerateVirtualIndex:    
                case TSQLLabUIActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage:
                case TSQLLabUIActions.LabGetBindVarListAndThenGenPlanGuide:
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords:
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenCreateUserAlt:
                case TSQLLabUIActions.LabTempTableBindVarReq:

                case TSQLLabUIActions.LabGetRunSQLTestThenRunResult:
                case TSQLLabUIActions.LabGetRunSQLTestThenTestForScalability:
                    // Every bind-variable action listed here, plus the temp-table bind-variable
                    // request and the run-SQL-text actions, goes to
                    // LabGetBindVarListDispatchReturn.
                    LabGetBindVarListDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabScan:
                    LabScanDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabExecuteScenarioFirstRecord:
                case TSQLLabUIActions.LabExecuteScenarioAllRecords:
                    LabExecuteScenarioDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabGetListOfLab:
                    // The lab list is passed as object instead of being cast to TuningSessions,
                    // which fits the empty payload ProcessGetXML sends for it.
                    LabGetListOfLabDispatchReturn(aCommand, (object)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabGaussianExeOrderFirstRecord:
                case TSQLLabUIActions.LabGaussianExeOrderAllRecords:
                    LabGaussianExeOrderDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabDeleteScenario:
                case TSQLLabUIActions.LabOptimizeAndIndexDeleteScenarios:
                case TSQLLabUIActions.LabAutoOptimizeDeleteScenariosFirstRecord:
                case TSQLLabUIActions.LabAutoOptimizeDeleteScenariosAllRecords:
                case TSQLLabUIActions.LabOptimizeDeleteScenarios:
                case TSQLLabUIActions.LabIndexDeleteScenarios:
                case TSQLLabUIActions.LabPlanGuideDeleteScenarios:
                case TSQLLabUIActions.LabAutoPlanGuideDeleteScenariosFirstRecord:
                case TSQLLabUIActions.LabAutoPlanGuideDeleteScenariosAllRecords:
                    // The delete variants for each feature share one handler.
                    LabDeleteScenarioDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoAllRecords:
                    // Batch-run and auto-optimise bind-variable actions have cases of their own
                    // below, but they call the same bind-variable handler.
                    LabGetBindVarListDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeAllRecords:
                    LabGetBindVarListDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabAutoPlanGuideAllRecords:
                case TSQLLabUIActions.LabAutoPlanGuideFirstRecord:
                case TSQLLabUIActions.LabAutoOptimizeFirstRecord:
                case TSQLLabUIActions.LabAutoOptimizeAllRecords:
                    // Auto plan guide and auto optimise, for both first record and all records,
                    // use the auto-optimise handler.
                    LabAutoOptimizeDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabBatchExeScenarioFirstRecord:
                case TSQLLabUIActions.LabBatchExeScenarioAllRecords:
                    // A batch command that ProcessGetXML sent out as a multiple-run request still
                    // comes through here under its original action value, and goes to the batch
                    // handler.
                    LabBatchExecuteScenarioDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabIndexAdvice:
                    LabIndexAdviceDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabLoadLab:
                    LabLoadLabDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabFormat:
                    LabFormatDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabGetListOfScenarios:
                    LabGetListOfScenariosDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabRequestFileGroupAndThenExecuteFirstRecord:
                case TSQLLabUIActions.LabRequestFileGroupAndThenExecuteAllRecords:
                case TSQLLabUIActions.LabRequestFileGroupAndThenRefreshAllPlan:
                case TSQLLabUIActions.LabRequestFileGroupAndThenFillMissingPlan:
                case TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunFirstRecord:
                case TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunAllRecords:
                case TSQLLabUIActions.LabRequestFileGroupAndThenGetPlan:
                case TSQLLabUIActions.LabRequestFileGroupAndThenGetVirtualPlan:
                    // Every action that fetches a file group first uses one handler, whatever step
                    // follows.
                    LabRequestFileGroupDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabOptimizeAndIndexOptimizeStage:
                    LabOptimizeAndIndexOptimizeStageDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabOptimizeAndIndexIndexStage:
                    LabOptimizeAndIndexIndexStageDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;

                case TSQLLabUIActions.LabReqDummyBindVar:
                    LabReqDummyBindVarDispatchReturn(aCommand, (TuningSessions)aMessageSend, aMessageReturn);
                    break;
            }

            // The reply is returned as received.
            return aMessageReturn;

        }

    }
}
