/*
 * Sends SQL lab tuning requests to a dispatcher and turns the XML replies into UI commands. Each
 * ...Dispatch method wraps one command and one TuningSessions group in single-element arrays for
 * ExecuteInDispatcher. It passes either the first session's connection profile or an empty string.
 * Each ...DispatchReturn method reads the message type from the reply XML. For Wait, Invalid and
 * Complete it echoes what was sent back to the calling control. For Content it either focuses the
 * session tab and reports an error, or parses the reply into sessions, sends a content action, and
 * then sends status updates to both the main view and the session tab when the status is not
 * Default.
 */
using System;
using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class TSQLLabController : TWinBaseController
    {
        /// <summary>
        /// Handles replies to the lab list request. Unlike the other return handlers, it uses fixed
        /// LabGetListOfLab actions instead of mapping them from the command. For Wait, Invalid,
        /// Error and Complete it hands the UI the whole sent group rather than a single session.
        /// aCommand must be a TCommandWithCallerID: the as-cast yields null otherwise, and reading
        /// UserControlID then throws.
        /// </summary>
        private void LabGetListOfLabDispatchReturn(object aCommand, object aGroupSent, string aXMLreturn)
        {
            Exception lException;
            // The message type picks the branch. There is no default case, so a type not matched
            // below sends nothing to the UI.
            TMessageType lMessageType = TXMLOperator.getMessageType(aXMLreturn);

            switch (lMessageType)
            {
                case TMessageType.Wait:
                    // Wait and Invalid only notify the calling control; the reply XML is not
                    // parsed on these branches.
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabGetListOfLab_Wait, 
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent);

                    break;

                case TMessageType.Invalid:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabGetListOfLab_Invalid,
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent);

                    break;

                case TMessageType.Content:
                    // A non-null exception marks the Content reply as an error instead of data.
                    // The exception is only tested here; it is neither thrown nor passed to the
                    // UI.
                    lException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);

                    if (lException != null)
                    {
                        // Two UI commands are sent in order. Focus goes to the session tab by its
                        // fixed ID, not to the caller. The error action then goes to the calling
                        // control.
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession,
                            TSQLLabMidUIs.SQLLabSessionTab), aGroupSent);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabGetListOfLab_Error,
                            (aCommand as TCommandWithCallerID).UserControlID), aGroupSent);
                    }
                    else
                    {
                        // The reply can hold several sessions, and each becomes its own Content
                        // command. For example, a reply with three sessions yields three
                        // LabGetListOfLab_Content calls, each carrying one TuningSession. A reply
                        // with none yields no Content call at all.
                        TuningSessions lGroup = new TuningSessions(aXMLreturn);
                        foreach (TuningSession lS in lGroup.Sessions)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabGetListOfLab_Content,
                                (aCommand as TCommandWithCallerID).UserControlID), lS);
                        }
                    }

                    break;

                case TMessageType.Complete:
                    // Complete, like Wait and Invalid, passes the sent group unchanged; only
                    // Content parses the reply.
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabGetListOfLab_Complete,
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent);

                    break;

            }
        }

        /// <summary>
        /// Sends a delete request. It is the only dispatch here that passes true as the last
        /// argument. Like the auto and execute dispatches, it passes an empty string in place of a
        /// connection profile, so it reads nothing from aGroup.
        /// </summary>
        private void LabDeleteScenarioDispatch(object aCommand, TuningSessions aGroup)
        {
            ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, true);
        }

        /// <summary>
        /// Handles delete replies. Wait, Invalid and Complete echo the first sent session to the
        /// caller under an action that MapCommandToTLabControllerActions chooses from the command
        /// part and the message type. The sent group must therefore hold at least one session.
        /// </summary>
        private void LabDeleteScenarioDispatchReturn(object aCommand, TuningSessions aGroupSent, string aXMLreturn)
        {
            Exception lException;
            TMessageType lMessageType = TXMLOperator.getMessageType(aXMLreturn);
            // The command part extracted here drives every mapped action below. The error branch
            // and the status updates use fixed actions instead.
            TSQLLabUIActions lAction = SQLLabCommon.GetTheCommandPartOf<TSQLLabUIActions>(aCommand);

            switch (lMessageType)
            {
                case TMessageType.Wait:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    break;

                case TMessageType.Invalid:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    break;

                case TMessageType.Content:
                    lException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);

                    if (lException != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession,
                            TSQLLabMidUIs.SQLLabSessionTab), aGroupSent.Sessions[0]);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabDeleteScenario_Error,
                            (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    }
                    else
                    {
                        // On success the reply is parsed as a single TuningSession, not a group.
                        // From here on the UI receives that parsed object, not the one that was
                        // sent.
                        TuningSession lGroup = new TuningSession(aXMLreturn);

                        ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                            (aCommand as TCommandWithCallerID).UserControlID), lGroup);

                        #region Update Session Status for both Main and Tab

                        // Status updates are skipped when the parsed status is Default. Any other
                        // status is sent twice with the same session object: first to the main
                        // view, then to the session tab.
                        if (lGroup.LabSessionStatus != TLabSessionStatus.Default)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus,
                                TSQLLabMidUIs.SQLLabMain), lGroup);
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus,
                                TSQLLabMidUIs.SQLLabSessionTab), lGroup);
                        }

                        #endregion

                    }
                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    break;
            }
        }

        /// <summary>
        /// Sends an optimize request routed by the first session's connection profile, so aGroup
        /// must hold at least one session. LabGenPlanGuideDispatch below makes the identical call,
        /// so the two differ only in the command they carry.
        /// </summary>
        private void LabOptimizeDispatch(object aCommand, TuningSessions aGroup)
        {
            ExecuteInDispatcher(new string[] { aGroup.Sessions[0].ConnectionProfile }, new object[] 
            { aCommand }, new object[] { aGroup }, false);
        }

        private void LabGenPlanGuideDispatch(object aCommand, TuningSessions aGroup)
        {
            ExecuteInDispatcher(new string[] { aGroup.Sessions[0].ConnectionProfile }, new object[] 
            { aCommand }, new object[] { aGroup }, false);
        }

        /// <summary>
        /// Handles optimize replies. Besides the common Wait, Invalid and Complete echo, a
        /// successful Content reply can trigger up to four UI commands in this order: a plan
        /// update, one content or delete action, then the two status updates.
        /// </summary>
        private void LabOptimizeDispatchReturn(object aCommand, TuningSessions aGroupSent, string aXMLreturn)
        {
            Exception lException;
            TMessageType lMessageType = TXMLOperator.getMessageType(aXMLreturn);
            TSQLLabUIActions lAction = SQLLabCommon.GetTheCommandPartOf<TSQLLabUIActions>(aCommand);

            switch (lMessageType)
            {
                case TMessageType.Wait:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    break;

                case TMessageType.Invalid:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    break;

                case TMessageType.Content:
                    lException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);

                    if (lException != null)
                    {
                        // On error, unlike the delete handler, the error action comes from
                        // MapCommandToTLabControllerActionsError, so it depends on which command
                        // was sent. Focus still goes to the session tab by its fixed ID.
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession,
                            TSQLLabMidUIs.SQLLabSessionTab), aGroupSent.Sessions[0]);
                        ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActionsError(lAction),
                            (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);
                    }
                    else
                    {
                        TuningSession lGroup = new TuningSession(aXMLreturn);

                        #region Update Plan
                        // The Count check guards the [0] index, and only the first scenario is
                        // inspected. A plan update is sent if that scenario has an actual or
                        // virtual plan, or if its status is one of the four listed errors. For
                        // example, a first scenario with status GetPlanError and no plan still
                        // triggers LabUpdatePlan. One with neither a plan nor a listed error
                        // status does not.
                        if (lGroup.ScenarioList.Count > 0)
                        {
                            if (lGroup.ScenarioList[0].HasActualPlan() || lGroup.ScenarioList[0].HasVirtualPlan() ||
                                lGroup.ScenarioList[0].Status == TLabScenarioStatus.GetPlanError ||
                                lGroup.ScenarioList[0].Status == TLabScenarioStatus.GetVirtualPlanError ||
                                lGroup.ScenarioList[0].Status == TLabScenarioStatus.DetectingBindVarsError ||
                                lGroup.ScenarioList[0].Status == TLabScenarioStatus.CreatTempTableError)
                            {
                                ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdatePlan,
                                    (aCommand as TCommandWithCallerID).UserControlID), lGroup);
                            }
                        }
                        #endregion

                        // to delete rec automatically
                        if (lGroup.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.DeleteScenario))
                        {
                            // When any scenario in the parsed session carries the DeleteScenario
                            // UI action, the delete content action replaces the usual mapped
                            // content action. The two are exclusive, so the caller's control
                            // receives exactly one of them, always after any plan update.
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabDeleteScenario_Content,
                                (aCommand as TCommandWithCallerID).UserControlID), lGroup);
                        }
                        else
                        {
                            // This is the fallback when no scenario asks for deletion: the mapped
                            // Content action for the command that was sent.
                            ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                                (aCommand as TCommandWithCallerID).UserControlID), lGroup);
                        }

                        #region Update Session Status for both Main and Tab

                        // The status rule matches the other handlers: nothing is sent for Default;
                        // otherwise the main view is updated, then the session tab.
                        if (lGroup.LabSessionStatus != TLabSessionStatus.Default)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus,
                                TSQLLabMidUIs.SQLLabMain), lGroup);
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus,
                                TSQLLabMidUIs.SQLLabSessionTab), lGroup);
                        }

                        #endregion
                    }
                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    break;
                
            }
        }

        /// <summary>
        /// Sends an auto-optimize request with an empty string in place of a connection profile.
        /// Unlike LabOptimizeDispatch, it reads nothing from aGroup, which travels only as the
        /// payload. LabAutoPlanGuideDispatch below makes the identical call.
        /// </summary>
        private void LabAutoOptimizeDispatch(object aCommand, TuningSessions aGroup)
        {
            ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, false);
        }

        private void LabAutoPlanGuideDispatch(object aCommand, TuningSessions aGroup)
        {
            ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, false);
        }

        /// <summary>
        /// Handles auto-optimize replies. Its success path differs from LabOptimizeDispatchReturn
        /// in three ways: it copies OptimizeFor from the sent session, it sends no plan update, and
        /// it chooses among delete, clear and mapped content actions.
        /// </summary>
        private void LabAutoOptimizeDispatchReturn(object aCommand, TuningSessions aGroupSent, string aXMLreturn)
        {
            Exception lException;
            TMessageType lMessageType = TXMLOperator.getMessageType(aXMLreturn);
            TSQLLabUIActions lAction = SQLLabCommon.GetTheCommandPartOf<TSQLLabUIActions>(aCommand);

            switch (lMessageType)
            {
                case TMessageType.Wait:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    break;

                case TMessageType.Invalid:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    break;

                case TMessageType.Content:
                    lException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);

                    if (lException != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession,
                            TSQLLabMidUIs.SQLLabSessionTab), aGroupSent);
                        ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActionsError(lAction),
                            (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);
                    }
                    else
                    {
                        // OptimizeFor is copied onto the parsed session before any UI command is
                        // sent. Every command below, including the delete and clear paths,
                        // therefore carries the sent session's value.
                        TuningSession lGroup = new TuningSession(aXMLreturn);
                        // Assign the AutoOptimize For for like Plan Guide using, otherwise, it cannot known autooptimize for 
                        lGroup.OptimizeFor = aGroupSent.Sessions[0].OptimizeFor;

                        #region Delete Scenario if it is only scenario without plan
                        // to delete the only scenario without Plan
                        if (lGroup.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.DeleteScenario))
                        {
                            // The first match wins. DeleteScenario is checked before
                            // ClearScenarioWithXML, so a session carrying both gets only the
                            // delete action. The else-if after the region markers still belongs to
                            // this if, because #region and #endregion do not affect control flow.
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabDeleteScenario_Content, 
                                (aCommand as TCommandWithCallerID).UserControlID), lGroup);
                        }

                        #endregion

                        #region ClearScenario
                        else if (lGroup.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.ClearScenarioWithXML))
                        {
                            // The clear action is sent only when no scenario asks for deletion;
                            // otherwise the mapped content action is the fallback.
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabClearScenarioWithXML,
                                (aCommand as TCommandWithCallerID).UserControlID), lGroup);
                        }
                        else
                        {
                            ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                                (aCommand as TCommandWithCallerID).UserControlID), lGroup);
                        }
                        #endregion

                        #region Update Session Status for both Main and Tab

                        // This runs after whichever of the three actions was chosen, under the
                        // same Default rule.
                        if (lGroup.LabSessionStatus != TLabSessionStatus.Default)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus,
                                TSQLLabMidUIs.SQLLabMain), lGroup);
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus,
                                TSQLLabMidUIs.SQLLabSessionTab), lGroup);
                        }

                        #endregion
                    }
                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    break;
                
            }
        }

        /// <summary>
        /// Sends an execute request without a connection profile. It reads nothing from aGroup,
        /// which travels only as the payload.
        /// </summary>
        private void LabExecuteSQLDispatch(object aCommand, TuningSessions aGroup)
        {
            ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, false);
        }

        // If this method is changed, should also change LabGetScenarioPlanDispatchReturn
        private void LabExecuteScenarioDispatchReturn(object aCommand, TuningSessions aGroupSent, string aXMLreturn)
        {
            // Handles execute-scenario replies. The success path sends the same conditional plan
            // update as the optimize handler, then exactly one of four actions chosen in priority
            // order, then the status updates.
            Exception lException;
            TMessageType lMessageType = TXMLOperator.getMessageType(aXMLreturn);
            TSQLLabUIActions lAction = SQLLabCommon.GetTheCommandPartOf<TSQLLabUIActions>(aCommand);

            switch (lMessageType)
            {
                case TMessageType.Wait:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    break;

                case TMessageType.Invalid:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    break;

                case TMessageType.Content:
                    lException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);

                    if (lException != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession,
                            TSQLLabMidUIs.SQLLabSessionTab), aGroupSent.Sessions[0]);
                        ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActionsError(lAction),
                            (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);
                    }
                    else
                    {
                        TuningSession lGroup = new TuningSession(aXMLreturn);

                        #region Update Plan
                        // This is the same first-scenario test as in the optimize handler; the
                        // Count check keeps an empty ScenarioList from being indexed.
                        if (lGroup.ScenarioList.Count > 0)
                        {
                            if (lGroup.ScenarioList[0].HasActualPlan() || lGroup.ScenarioList[0].HasVirtualPlan() ||
                                lGroup.ScenarioList[0].Status == TLabScenarioStatus.GetPlanError ||
                                lGroup.ScenarioList[0].Status == TLabScenarioStatus.GetVirtualPlanError ||
                                lGroup.ScenarioList[0].Status == TLabScenarioStatus.DetectingBindVarsError ||
                                lGroup.ScenarioList[0].Status == TLabScenarioStatus.CreatTempTableError)
                            {
                                ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdatePlan,
                                    (aCommand as TCommandWithCallerID).UserControlID), lGroup);
                            }
                        }
                        #endregion

                        #region ClearScenario
                        // Priority runs ClearScenarioWithXML, then _AllRec, then _FirstRec, then
                        // the mapped content action, and only the first match is sent. For
                        // example, a session with one scenario marked _AllRec and another marked
                        // _FirstRec gets only LabClearScenarioWithXML_AllRec. Unlike the optimize
                        // handlers, DeleteScenario is not checked here.
                        if (lGroup.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.ClearScenarioWithXML))
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabClearScenarioWithXML,
                                (aCommand as TCommandWithCallerID).UserControlID), lGroup);
                        }
                        else if (lGroup.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.ClearScenarioWithXML_AllRec))
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabClearScenarioWithXML_AllRec,
                                (aCommand as TCommandWithCallerID).UserControlID), lGroup);
                        }
                        else if (lGroup.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.ClearScenarioWithXML_FirstRec))
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabClearScenarioWithXML_FirstRec,
                                (aCommand as TCommandWithCallerID).UserControlID), lGroup);
                        }
                        else
                        {
                            ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                                (aCommand as TCommandWithCallerID).UserControlID), lGroup);
                        }
                        #endregion

                        #region Update Session Status for both Main and Tab

                        // Status updates follow the chosen action, under the same Default rule.
                        if (lGroup.LabSessionStatus != TLabSessionStatus.Default)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus,
                                TSQLLabMidUIs.SQLLabMain), lGroup);
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus,
                                TSQLLabMidUIs.SQLLabSessionTab), lGroup);
                        }

                        #endregion
                    }
                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);
                    break;
            }
        }

        /// <summary>
        /// Requests an actual plan using the first session's connection profile. The virtual-plan,
        /// refresh-all and fill-missing dispatches that follow make the same call and differ only
        /// in the command they carry.
        /// </summary>
        private void LabGetScenarioPlanDispatch(object aCommand, TuningSessions aGroup)
        {
            ExecuteInDispatcher(new string[] { aGroup.Sessions[0].ConnectionProfile }, new object[] 
            { aCommand }, new object[] { aGroup }, false);
        }

        private void LabGetScenarioVirtualPlanDispatch(object aCommand, TuningSessions aGroup)
        {
            ExecuteInDispatcher(new string[] { aGroup.Sessions[0].ConnectionProfile }, new object[] 
            { aCommand }, new object[] { aGroup }, false);
        }

        private void LabRefreshAllPlanDispatch(object aCommand, TuningSessions aGroup)
        {
            ExecuteInDispatcher(new string[] { aGroup.Sessions[0].ConnectionProfile }, new object[] 
            { aCommand }, new object[] { aGroup }, false);
        }

        private void LabFillMissingPlanDispatch(object aCommand, TuningSessions aGroup)
        {
            ExecuteInDispatcher(new string[] { aGroup.Sessions[0].ConnectionProfile }, new object[] 
            { aCommand }, new object[] { aGroup }, false);
        }

        // If this method is changed, should also change LabExecuteScenarioDispatchReturn which handles just 1 recs in Actual Plan
        private void LabGetScenarioPlanDispatchReturn(object aCommand, TuningSessions aGroupSent, string aXMLreturn)
        {
            // Handles plan replies. This is the shortest success path among the mapped handlers:
            // one mapped content action followed by the status updates, with no plan-update test
            // and no delete or clear selection.
            Exception lException;
            TMessageType lMessageType = TXMLOperator.getMessageType(aXMLreturn);
            TSQLLabUIActions lAction = SQLLabCommon.GetTheCommandPartOf<TSQLLabUIActions>(aCommand);

            switch (lMessageType)
            {
                case TMessageType.Wait:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    break;

                case TMessageType.Invalid:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    break;

                case TMessageType.Content:
                    lException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);

                    if (lException != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession,
                            TSQLLabMidUIs.SQLLabSessionTab), aGroupSent.Sessions[0]);
                        ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActionsError(lAction),
                            (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);
                    }
                    else
                    {
                        // The parsed session goes to the caller before the status updates, so the
                        // content action always comes first.
                        TuningSession lGroup = new TuningSession(aXMLreturn);

                        ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                            (aCommand as TCommandWithCallerID).UserControlID), lGroup);

                        #region Update Session Status for both Main and Tab
                        
                        if (lGroup.LabSessionStatus != TLabSessionStatus.Default)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus,
                                TSQLLabMidUIs.SQLLabMain), lGroup);
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus,
                                TSQLLabMidUIs.SQLLabSessionTab), lGroup);
                        }

                        #endregion

                    }
                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActions(lAction, lMessageType),
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    break;
            }
        }


        /// <summary>
        /// Handles virtual-plan replies using fixed LabGetScenarioVirtualPlan actions instead of
        /// mapped ones, so it never extracts the command part. Like the mapped handlers, it echoes
        /// Sessions[0] for Wait, Invalid and Complete, so the sent group must hold at least one
        /// session.
        /// </summary>
        private void LabGetScenarioVirtualPlanDispatchReturn(object aCommand, TuningSessions aGroupSent, string aXMLreturn)
        {
            Exception lException;
            TMessageType lMessageType = TXMLOperator.getMessageType(aXMLreturn);

            switch (lMessageType)
            {
                case TMessageType.Wait:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabGetScenarioVirtualPlan_Wait,
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    break;

                case TMessageType.Invalid:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabGetScenarioVirtualPlan_Invalid,
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    break;

                case TMessageType.Content:
                    lException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);

                    if (lException != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession,
                            TSQLLabMidUIs.SQLLabSessionTab), aGroupSent.Sessions[0]);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabGetScenarioVirtualPlan_Error,
                            (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);
                    }
                    else
                    {
                        // The content action carries the parsed session, not the sent one. The
                        // status updates then follow under the same Default rule, main view before
                        // session tab.
                        TuningSession lGroup = new TuningSession(aXMLreturn);

                        #region Passing return group to Command

                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabGetScenarioVirtualPlan_Content,
                            (aCommand as TCommandWithCallerID).UserControlID), lGroup);

                        #endregion

                        #region Update Session Status for both Main and Tab

                        if (lGroup.LabSessionStatus != TLabSessionStatus.Default)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus,
                                TSQLLabMidUIs.SQLLabMain), lGroup);
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus,
                                TSQLLabMidUIs.SQLLabSessionTab), lGroup);
                        }

                        #endregion

                    }
                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabGetScenarioVirtualPlan_Complete,
                        (aCommand as TCommandWithCallerID).UserControlID), aGroupSent.Sessions[0]);

                    break;
            }
        }

    }
}
