/*
 * Sends lab format commands to the dispatcher and turns its XML replies into UI commands, routes
 * UI actions to usage-statistics helpers by lab mode, and maps each lab session to dispatcher
 * queues. LabFormatDispatch addresses a command to the first session's connection profile.
 * LabFormatDispatchReturn and LabReqDummyBindVarDispatchReturn read the reply's message type and
 * send a matching action back to the caller's user control. That action carries either the sent
 * session or a session parsed from the reply. ProcessUsageStatisticsCollection picks its helper
 * from the action and from the Mode of the session in the message. The nested
 * TMapLabToDispatcherQueues gives each session ID three queue indices on first use and picks one
 * of them per action.
 */
namespace ZenmeMex.SQLSvr.SQLLab
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Windows.Forms;
    using ZenmeMex.Common;
    using ZenmeMex.SQLSvr.Business.Common;
    using ZenmeMex.SQLSvr.Common;
    using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
    using ZenmeMex.Common.Business;
    using ZenmeMex.MessageBox;
    using ZenmeMex.Preferences;
    using ZenmeMex.SQLSvr.Domain.Common;

    public partial class TSQLLabController : TWinBaseController
    {
        
        /// <summary>
        /// Wraps a single command for the dispatcher. aGroup must hold at least one session,
        /// because the destination and the later reply handling both read Sessions[0].
        /// </summary>
        private void LabFormatDispatch(object aCommand, TuningSessions aGroup)
        {
            // The destination list has exactly one entry, the first session's ConnectionProfile,
            // so other sessions in the group never pick a different target.
            string[] lDestination = new string[1];
            lDestination[0] = aGroup.Sessions[0].ConnectionProfile;

            // The command goes in as the only element of the message array. The group is passed
            // separately as context, so the return handler receives it as aGroupSent.
            object[] lMessage = new object[1];
            lMessage[0] = aCommand;
            // The trailing false is passed through unchanged to ExecuteInDispatcher.
            ExecuteInDispatcher(lDestination, lMessage, new object[] { aGroup }, false);
        }

        /// <summary>
        /// Turns one XML reply to a format request into UI commands. aCommand must be a
        /// TCommandWithCallerID, because each branch casts it to reach UserControlID and so reply
        /// to the control that asked. A message type that matches none of the four cases sends
        /// nothing.
        /// </summary>
        private void LabFormatDispatchReturn(object aCommand, TuningSessions aGroupSent, string aXMLreturn)
        {
            // lException is only checked for null. The exception object itself is never passed on
            // to the UI.
            Exception lException = null;
            // Stays null unless the reply is Content without an error. Only then is the session
            // rebuilt from the reply XML.
            TuningSession tuningSession = null;

            // The message type is read from the raw XML before any parsing into a TuningSession.
            // Wait, Invalid and Complete replies therefore carry the originally sent first
            // session, not reply data.
            switch (TXMLOperator.getMessageType(aXMLreturn))
            {
                
                // A Message reply becomes LabFormat_Wait for the caller, carrying
                // aGroupSent.Sessions[0].
                case TMessageType.Message:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFormat_Wait,
                                                            ((TCommandWithCallerID)aCommand).UserControlID),
                                                            aGroupSent.Sessions[0]);
                    
                    break;
                
                // A Cancel reply becomes LabFormat_Invalid, sent to the same caller control.
                case TMessageType.Cancel:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFormat_Invalid,
                                                            ((TCommandWithCallerID)aCommand).UserControlID),
                                                            aGroupSent.Sessions[0]);
                    
                    break;


                // Content may be either an error payload or a full session. The error test runs
                // first, so an error reply is never parsed as a TuningSession.
                case TMessageType.Content:
                    
                    // A non-null result means the XML is an error message. The code then takes the
                    // error path below and skips building a session.
                    lException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);

                    if (lException != null)
                    {
                        // On error, the session tab is focused first, addressed by the fixed
                        // SQLLabSessionTab ID rather than the caller ID. The caller then gets
                        // LabFormat_Error with the sent session.
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession,
                                                                TSQLLabMidUIs.SQLLabSessionTab),
                                                                aGroupSent.Sessions[0]);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFormat_Error,
                                                                ((TCommandWithCallerID)aCommand).UserControlID),
                                                                aGroupSent.Sessions[0]);
                        // Leaves the switch so that no content or status update follows an error.
                        break;
                    }
                    // Builds a fresh session from the reply. That object, not aGroupSent, is what
                    // the caller and the status views receive.
                    tuningSession = new TuningSession(aXMLreturn);

                    // The caller always gets LabFormat_Content with the parsed session, before any
                    // status refresh.
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFormat_Content,
                                                            ((TCommandWithCallerID)aCommand).UserControlID),
                                                            tuningSession);
                    // Status views are refreshed only when the returned session has a status set.
                    // The format content itself is always delivered.
                    if (tuningSession.LabSessionStatus != TLabSessionStatus.Default)
                    {
                        // The status update goes to two fixed targets, SQLLabMain and then
                        // SQLLabSessionTab, whatever control made the request.
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus,
                                                                TSQLLabMidUIs.SQLLabMain),
                                                                tuningSession);

                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus,
                                                                TSQLLabMidUIs.SQLLabSessionTab),
                                                                tuningSession);
                    }
                    
                    break;

                // A CancelReason reply is reported to the caller as LabFormat_Complete, carrying
                // the sent session.
                case TMessageType.CancelReason:

                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFormat_Complete,
                                                            ((TCommandWithCallerID)aCommand).UserControlID),
                                                            aGroupSent.Sessions[0]);
                    
                    break;
            }

        }



        /// <summary>
        /// Same dispatch pattern as LabFormatDispatchReturn, using LabReqDummyBindVar_* actions. On
        /// Content it only delivers the parsed session and sends no status update. aCommand must be
        /// a TCommandWithCallerID, and aGroupSent must hold at least one session.
        /// </summary>
        private void LabReqDummyBindVarDispatchReturn(object aCommand, TuningSessions aGroupSent, string aXMLreturn)
        {
            Exception lException = null;
            TuningSession tuningSession = null;

            // Branches on the reply's message type. A type outside these four cases produces no UI
            // command.
            switch (TXMLOperator.getMessageType(aXMLreturn))
            {
                
                // A Message reply becomes LabReqDummyBindVar_Wait for the requesting control.
                case TMessageType.Message:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabReqDummyBindVar_Wait,
                                                            ((TCommandWithCallerID)aCommand).UserControlID),
                                                            aGroupSent.Sessions[0]);
                    
                    break;
                
                // A Cancel reply becomes LabReqDummyBindVar_Invalid.
                case TMessageType.Cancel:
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabReqDummyBindVar_Invalid,
                                                            ((TCommandWithCallerID)aCommand).UserControlID),
                                                            aGroupSent.Sessions[0]);
                    
                    break;


                case TMessageType.Content:
                    
                    // Checks for an error payload before building a session, just as the format
                    // path does.
                    lException = TSqlsvrCommon.IsErrorMessage(aXMLreturn);

                    if (lException != null)
                    {
                        // Error path: the session tab is focused first, then the caller receives
                        // LabReqDummyBindVar_Error with the sent session.
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession,
                                                                TSQLLabMidUIs.SQLLabSessionTab),
                                                                aGroupSent.Sessions[0]);
                        ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabReqDummyBindVar_Error,
                                                                ((TCommandWithCallerID)aCommand).UserControlID),
                                                                aGroupSent.Sessions[0]);
                        break;
                    }
                    // Parsed only when no error was found. The new object replaces the sent
                    // session in the reply.
                    tuningSession = new TuningSession(aXMLreturn);

                    // Unlike the format reply, no LabUpdateSessionStatus follows, whatever the
                    // session's status.
                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabReqDummyBindVar_Content,
                                                            ((TCommandWithCallerID)aCommand).UserControlID),
                                                            tuningSession);
                    
                    break;

                // CancelReason is reported as LabReqDummyBindVar_Complete.
                case TMessageType.CancelReason:

                    ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabReqDummyBindVar_Complete,
                                                            ((TCommandWithCallerID)aCommand).UserControlID),
                                                            aGroupSent.Sessions[0]);
                    
                    break;
            }

        }


        /// <summary>
        /// Overrides the base hook and returns null for every command and message.
        /// </summary>
        public override object ProcessUIRequest_DispatcherLinkup(object aCommand, object aMessage)
        {
            return null;
        }
    
       

        /// <summary>
        /// Maps a UI action to one or two usage-statistics helpers. The helper is chosen from the
        /// action alone or, for several actions, also from the lab mode of the session carried in
        /// aMessage. Actions with no case here fall through the switch without calling anything.
        /// </summary>
        public override void ProcessUsageStatisticsCollection(object aCommand,
                                                                 object aMessage)
        {
            // The action is pulled out of aCommand as a TSQLLabUIActions value. Everything below
            // branches on that value.
            TSQLLabUIActions lAction = TSQLSvrCommonUtil.ExtractCommand<TSQLLabUIActions>(aCommand);
            
            // SQL_REWRITE is the fallback mode. It applies when aMessage is null, an empty
            // TuningSessions, or any other type. For example, an empty TuningSessions with
            // LabGetBindVarListAndThenGetPlan leads to the SQLRewrite helper.
            LabMode labMode = LabMode.SQL_REWRITE;
            TuningSession lSession = null;
            // A TuningSessions with Count above zero supplies its first session and that session's
            // Mode. An empty collection is not read, which avoids indexing Sessions[0].
            if (aMessage is TuningSessions && ((TuningSessions)aMessage).Count > 0)
            {
                lSession = ((TuningSessions)aMessage).Sessions[0];
                labMode = lSession.Mode;
            }
            else if (aMessage is TuningSession)
            {
                // A single TuningSession is taken directly as the session and supplies the mode.
                lSession = (TuningSession)aMessage;
                labMode = lSession.Mode;
            }

            // Several cases return early when aMessage is null. Cases without that guard, such as
            // LabDeployPlanGuide or LabNewIndex, call their helper even with no message.
            switch (lAction)
            {
                // The helper depends on both the mode and
                // CreateUserDefinedArgument.UserDefinedPlanAction. It reads lSession, so it relies
                // on aMessage having supplied a session.
                case TSQLLabUIActions.LabCreateUserDefinedAlternative:

                    if (aMessage == null)
                    {
                        return;
                    }
                    TLabCreateUserDefinedArgument lCreateUserDefinedArgument =
                        lSession.CreateUserDefinedArgument;

                    // In PLAN_CONTROL the Parameterized action picks the parameterized plan-guide
                    // helper, and every other action picks the plain one. In other modes Index
                    // picks the index helper and everything else picks CreateUserDefined.
                    if (labMode == LabMode.PLAN_CONTROL)
                    {
                        if (lCreateUserDefinedArgument.UserDefinedPlanAction ==
                            TActionUserDefinedPlan.Parameterized)
                        {
                            UsageStatistics_PlanControl_CreateUserDefinePlanGuideForParamterizedSQL();
                        }
                        else
                        {
                            UsageStatistics_PlanControl_CreateUserDefinePlanGuide();
                        }
                    }
                    else
                    {
                        if (lCreateUserDefinedArgument.UserDefinedPlanAction == TActionUserDefinedPlan.Index)
                        {
                            UsageStatistics_SQLRewrite_CreateUserDefinedIndex();
                        }
                        else
                        {
                            UsageStatistics_SQLRewrite_CreateUserDefined();
                        }
                    }

                    break;

                // These combined cases call their action-specific helper first and then a MajorUse
                // helper for the same mode.
                case TSQLLabUIActions.LabOptimizeAndIndexDeleteScenarios:
                    UsageStatistics_SQLRewrite_GenearteVirtualIndex();
                    UsageStatistics_MajorUse_SQLRewrite();
                    break;

                case TSQLLabUIActions.LabIndexDeleteScenarios:
                    UsageStatistics_SQLRewrite_GenIndex();
                    UsageStatistics_MajorUse_SQLRewrite();
                    break;

                // Each GetBindVarListAndThen* case below with a null guard picks its PlanControl
                // or SQLRewrite helper by labMode. Any mode other than PLAN_CONTROL takes the
                // SQLRewrite branch.
                case TSQLLabUIActions.LabGetBindVarListAndThenGetPlan:

                    if (aMessage == null) 
                    {
                        return;
                    }
                    if (labMode == LabMode.PLAN_CONTROL)
                    {
                        UsageStatistics_PlanControl_GetScenarioPlan();
                    }
                    else
                    {
                        UsageStatistics_SQLRewrite_GetScenarioPlan();
                    }
                    break;

                // Always takes the SQLRewrite helper, with no mode check and no null guard.
                case TSQLLabUIActions.LabGetBindVarListAndThenGetVirtualPlan:

                    UsageStatistics_SQLRewrite_GetScenarioVirtualPlan();
                    break;

                case TSQLLabUIActions.LabGetBindVarListAndThenRefreshAllPlan:

                    if (aMessage == null) 
                    {
                        return;
                    }
                    if (labMode == LabMode.PLAN_CONTROL)
                    {
                        UsageStatistics_PlanControl_RefreshAllPlan();
                    }
                    else
                    {
                        UsageStatistics_SQLRewrite_RefreshAllPlan();
                    }
                    break;

                case TSQLLabUIActions.LabGetBindVarListAndThenFillMissingPlan:

                    if (aMessage == null) 
                    {
                        return;
                    }

                    if (labMode == LabMode.PLAN_CONTROL)
                    {
                        UsageStatistics_PlanControl_FillMissingPlan();
                    }
                    else
                    {
                        UsageStatistics_SQLRewrite_FillMissingPlan();
                    }
                   
                    break;

                // The AutoOptimize actions are SQLRewrite-only and are followed by the SQLRewrite
                // MajorUse helper.
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeAllRecords:

                    UsageStatistics_SQLRewrite_AutoOptimizeAllRecords();
                    UsageStatistics_MajorUse_SQLRewrite();
                    break;

                case TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord:

                    UsageStatistics_SQLRewrite_AutoOptimizeFirstRecords();
                    UsageStatistics_MajorUse_SQLRewrite();
                    break;

                // The AutoPlanGuide actions are PlanControl-only and are followed by the
                // PlanControl MajorUse helper.
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord:
                    UsageStatistics_PlanControl_AutoOptimizeFirstRecords();
                    UsageStatistics_MajorUse_PlanControl();
                    break;

                case TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords:
                    UsageStatistics_PlanControl_AutoOptimizeAllRecords();
                    UsageStatistics_MajorUse_PlanControl();
                    break;

                case TSQLLabUIActions.LabGetBindVarListAndThenRewrite:

                    UsageStatistics_SQLRewrite_Rewrite();
                    UsageStatistics_MajorUse_SQLRewrite();
                    break;

                // Plan-guide generation counts as PlanControl major use, whatever mode the
                // message's session has.
                case TSQLLabUIActions.LabGetBindVarListAndThenGenPlanGuide:

                    UsageStatistics_PlanContorl_GenPlanGuide();
                    UsageStatistics_MajorUse_PlanControl();
                    break;


                case TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord:

                    if (aMessage == null) 
                    {
                        return;
                    }
                    if (labMode == LabMode.PLAN_CONTROL)
                    {
                        UsageStatistics_PlanControl_BatchRunFirstRecords();
                    }
                    else
                    {
                        UsageStatistics_SQLRewrite_BatchRunFirstRecords();
                    }
                    break;

                case TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoAllRecords:

                    if (aMessage == null) 
                    {
                        return;
                    }
                    if (labMode == LabMode.PLAN_CONTROL)
                    {
                        UsageStatistics_PlanControl_BatchRunAllRecords();
                    }
                    else
                    {
                        UsageStatistics_SQLRewrite_BatchRunAllRecords();
                    }
                    break;

                case TSQLLabUIActions.LabGetBindVarListAndThenExecuteAllRecords:

                    if (aMessage == null) 
                    {
                        return;
                    }
                    if (labMode == LabMode.PLAN_CONTROL)
                    {
                        UsageStatistics_PlanControl_ExecuteAllRecords();
                    }
                    else
                    {
                        UsageStatistics_SQLRewrite_ExecuteAllRecords();
                    }
                    break;

                case TSQLLabUIActions.LabGetBindVarListAndThenExecuteFirstRecord:

                    if (aMessage == null) 
                    {
                        return;
                    }
                    if (labMode == LabMode.PLAN_CONTROL)
                    {
                        UsageStatistics_PlanControl_ExecuteFirstRecords();
                    }
                    else
                    {
                        UsageStatistics_SQLRewrite_ExecuteFirstRecords();
                    }
                    break;

                // Scalability testing always takes the SQLRewrite helper and has no MajorUse call.
                case TSQLLabUIActions.LabGetBindVarListAndTestForScalability:
                    UsageStatistics_SQLRewrite_TestForScalability();

                    break;

                // Both restart actions pick a ReuseLab helper, KeepOriginal or ClearOriginal, by
                // labMode.
                case TSQLLabUIActions.LabRestartLabKeepOriginal:
                    if (aMessage == null) 
                    {
                        return; 
                    }
                    if (labMode == LabMode.PLAN_CONTROL)
                    {
                        UsageStatistics_PlanControl_ReuseLab_KeepOriginal();
                    }
                    else
                    {
                        UsageStatistics_SQLRewrite_ReuseLab_KeepOriginal();
                    }
                    break;


                case TSQLLabUIActions.LabRestartLabClearOriginal:
                    if (aMessage == null) 
                    { 
                        return;
                    }
                    if (labMode == LabMode.PLAN_CONTROL)
                    {
                        UsageStatistics_PlanControl_ReuseLab_ClearOriginal();
                    }
                    else
                    {
                        UsageStatistics_SQLRewrite_ReuseLab_ClearOriginal();
                    }

                    break;

                // These option and deploy actions each map to one fixed helper whatever the mode.
                case TSQLLabUIActions.LabDeployPlanGuide:
                    UsageStatistics_PlanControl_DeployPlanGuide();
                    break;

                case TSQLLabUIActions.LabOpenOptimizeILOption:
                    UsageStatistics_SQLRewrite_SetIntelligenceLevelOption();
                    break;

                case TSQLLabUIActions.LabOpenOptimizePlanControlILOption:
                    UsageStatistics_PlanControl_SetIntelligenceLevelOption();
                    break;

                case TSQLLabUIActions.LabOpenIndexILOption:
                    UsageStatistics_SQLRewrite_SetIntelligenceLevelOptionIndex();
                    break;

                // In PLAN_CONTROL the session's UIFormatAction decides between formatted and
                // unformatted. Any other FormatAction value calls nothing. In other modes the
                // single FormatSQL helper runs whatever UIFormatAction is. lSession must be
                // non-null here.
                case TSQLLabUIActions.LabFormat:
                    if (aMessage == null) 
                    {
                        return;
                    }
                    if (labMode == LabMode.PLAN_CONTROL)
                    {
                        if (lSession.UIFormatAction == FormatAction.GetFormattedSQL)
                        {
                            UsageStatistics_PlanControl_GetFormattedSQL();
                        }
                        else if (lSession.UIFormatAction == FormatAction.GetUnFormattedSQL)
                        {
                            UsageStatistics_PlanControl_GetUnFormattedSQL();
                        }
                    }
                    else
                    {
                        UsageStatistics_SQLRewrite_FormatSQL();
                    }
                    break;

                // Adding a new index always takes the SQLRewrite helper.
                case TSQLLabUIActions.LabNewIndex:

                    UsageStatistics_SQLRewrite_AddVirtualIndex();
                    break;


            }

        }


        
        

        /// <summary>
        /// The private helpers from here on are the targets of the switch in
        /// ProcessUsageStatisticsCollection. Each is named by mode (SQLRewrite or PlanControl) and
        /// action, and the MajorUse pair is called after certain action helpers.
        /// </summary>
        private void UsageStatistics_SQLRewrite_GenIndex()
        {
        }

        private void UsageStatistics_MajorUse_PlanControl()
        {
        }

        private void UsageStatistics_MajorUse_SQLRewrite()
        {
        }

        private void UsageStatistics_SQLRewrite_SetIntelligenceLevelOptionIndex()
        {
        }

        private void UsageStatistics_SQLRewrite_CreateUserDefinedIndex()
        {
        }

        private void UsageStatistics_SQLRewrite_AddVirtualIndex()
        {
        }

        private void UsageStatistics_SQLRewrite_FormatSQL()
        {
        }

        private void UsageStatistics_PlanControl_GetUnFormattedSQL()
        {
        }

        private void UsageStatistics_PlanControl_GetFormattedSQL()
        {
        }
        private void UsageStatistics_PlanControl_SetIntelligenceLevelOption()
        {
        }

        private void UsageStatistics_SQLRewrite_SetIntelligenceLevelOption()
        {
        }

        private void UsageStatistics_PlanControl_DeployPlanGuide()
        {
        }
                
        private void UsageStatistics_PlanControl_ReuseLab_ClearOriginal()
        {
        }
        private void UsageStatistics_SQLRewrite_ReuseLab_ClearOriginal()
        {
        }
        private void UsageStatistics_PlanControl_ReuseLab_KeepOriginal()
        {
        }


        private void UsageStatistics_SQLRewrite_ReuseLab_KeepOriginal()
        {
        }

        private void UsageStatistics_SQLRewrite_GenearteVirtualIndex()
        {

        }
        
        private void UsageStatistics_SQLRewrite_TestForScalability()
        {
        }

        private void UsageStatistics_SQLRewrite_ExecuteFirstRecords()
        {
        }

        private void UsageStatistics_PlanControl_ExecuteFirstRecords()
        {
        }

        private void UsageStatistics_SQLRewrite_ExecuteAllRecords()
        {
        }

        private void UsageStatistics_PlanControl_ExecuteAllRecords()
        {
        }
        
        private void UsageStatistics_SQLRewrite_BatchRunAllRecords()
        {
        }

        private void UsageStatistics_PlanControl_BatchRunAllRecords()
        {
        }

        private void UsageStatistics_SQLRewrite_BatchRunFirstRecords()
        {
        }

        private void UsageStatistics_PlanControl_BatchRunFirstRecords()
        {
        }
        
        private void UsageStatistics_PlanContorl_GenPlanGuide()
        {
        }
        private void UsageStatistics_SQLRewrite_Rewrite()
        {
        }
        
        private void UsageStatistics_SQLRewrite_CreateUserDefined()
        {
        }

        private void UsageStatistics_PlanControl_CreateUserDefinePlanGuideForParamterizedSQL()
        {
        }

        private void UsageStatistics_PlanControl_CreateUserDefinePlanGuide()
        {
        }

        private void UsageStatistics_PlanControl_AutoOptimizeAllRecords()
        {
        }
        private void UsageStatistics_PlanControl_AutoOptimizeFirstRecords()
        {
        }
        private void UsageStatistics_SQLRewrite_AutoOptimizeFirstRecords()
        {
        }

        private void UsageStatistics_SQLRewrite_AutoOptimizeAllRecords()
        {
        }

        
        private void UsageStatistics_SQLRewrite_FillMissingPlan()
        {
        }
        private void UsageStatistics_PlanControl_FillMissingPlan()
        {
        }

        private void UsageStatistics_SQLRewrite_RefreshAllPlan()
        {
        }
        private void UsageStatistics_PlanControl_RefreshAllPlan()
        {
        }

        private void UsageStatistics_SQLRewrite_GetScenarioVirtualPlan()
        {
        }

        private void UsageStatistics_SQLRewrite_GetScenarioPlan()
        {
        }
        private void UsageStatistics_PlanControl_GetScenarioPlan()
        {
        }

    //  ************************************ Nested Class *************************************************
        internal class TMapLabToDispatcherQueues : IDisposable
        {
            /// <summary>
            /// Keeps, for each lab session ID, the three dispatcher queue indices used for
            /// optimize, execute and other work. Those indices are obtained lazily through a
            /// delegate the owner supplies, which returns one new queue index per call.
            /// </summary>
            public delegate int delegate_ReturnInt_NoArgument();

            /// <summary>
            /// Actions that are not tied to a single lab resolve to this shared index, -1, instead
            /// of a per-session queue.
            /// </summary>
            internal static readonly int CommonQueue = -1;

            /// <summary>
            /// Called three times for each session ID seen for the first time. It is set to null by
            /// Dispose.
            /// </summary>
            private delegate_ReturnInt_NoArgument AddQueueAtDispatcher;
            #region  IDisposable Member
            /// <summary>
            /// Guards Dispose so that a second call does nothing.
            /// </summary>
            private bool disposed = false;

            #endregion

            /// <summary>
            /// Key is the session ID. Dictionary rejects a null key, so callers must pass a
            /// non-null aSessionID.
            /// </summary>
            private Dictionary<string, TLabToDispatcherQueuesInfo> DictLabToDispatcherQueuesInfo =
                new Dictionary<string, TLabToDispatcherQueuesInfo>();


            /// <summary>
            /// The delegate is stored as given. Queue creation happens only later, on the first
            /// ChooseDispatcherQueuesOfLab for each session.
            /// </summary>
            public TMapLabToDispatcherQueues(delegate_ReturnInt_NoArgument aAddQueueMethod)
            {
                this.AddQueueAtDispatcher = aAddQueueMethod;
            }

            #region IDisposable Members

            public void Dispose()
            {
                // Runs the managed cleanup path, then removes this object from finalization.
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// The flag check makes repeated calls harmless. Managed state is released only when
            /// disposing is true.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                // Check to see if Dispose has already been called. 
                if (!this.disposed)
                {
                    if (disposing)
                    {
                        // Drops the reference to the queue-allocation delegate. The session map
                        // itself is left as it is.
                        this.AddQueueAtDispatcher = null;
                    }

                    // Note disposing has been done.
                    disposed = true;

                }
            }

            #endregion


            //***********************************************************************************************
            internal int ChooseDispatcherQueuesOfLab(string aSessionID, TSQLLabUIActions aCommand)
            {
                // Returns the queue index for an action on a session, creating the session's entry
                // first when needed. For example, if a new ID "S1" makes the delegate return 4, 5
                // and 6, the entry becomes (optimize 4, execute 5, other 6).
                // LabExecuteScenarioFirstRecord then yields 5 and LabDeleteLab yields -1.
                if (!(DictLabToDispatcherQueuesInfo.ContainsKey(aSessionID)))
                {
                    // C# evaluates arguments left to right. So the first delegate result becomes
                    // the optimize queue, the second the execute queue and the third the other
                    // queue.
                    DictLabToDispatcherQueuesInfo[aSessionID]
                        = (new TLabToDispatcherQueuesInfo(AddQueueAtDispatcher(),
                                                            AddQueueAtDispatcher(),
                                                            AddQueueAtDispatcher()));
                }

                // Later calls for the same ID reuse the stored entry and never call the delegate
                // again.
                return DictLabToDispatcherQueuesInfo[aSessionID].ChooseDispatcherQueues(aCommand);
            }

            /// <summary>
            /// Forgets a session's queue mapping. An unknown ID is ignored. If the same ID is used
            /// again later, ChooseDispatcherQueuesOfLab allocates three new indices.
            /// </summary>
            internal void DiscardDispatcherQueuesOfLab(string aSessionID)
            {
                if (DictLabToDispatcherQueuesInfo.ContainsKey(aSessionID))
                {
                    DictLabToDispatcherQueuesInfo.Remove(aSessionID);
                }
            }

            //***********************************************************************************************
            public override string ToString()
            {
                // Reports only how many sessions are mapped, such as "2" after two distinct
                // session IDs have been seen.
                return (DictLabToDispatcherQueuesInfo.Count.ToString());
            }

            //*************************** TLabToDispatcherQueuesInfo START   ********************************
            private class TLabToDispatcherQueuesInfo
            {
                /// <summary>
                /// Holds one session's three queue indices. The -1 initial values are always
                /// replaced by the constructor arguments.
                /// </summary>
                private int OptimizeQueue = -1;
                private int ExecuteQueue = -1;
                private int OtherQueue = -1;


                /// <summary>
                /// Argument order matters: optimize, execute, other. This matches the three
                /// delegate calls in ChooseDispatcherQueuesOfLab.
                /// </summary>
                public TLabToDispatcherQueuesInfo(int aOptimizeQueueIndex, int aExecuteQueueIndex, int aOtherQueueIndex)
                {
                    this.OptimizeQueue = aOptimizeQueueIndex;
                    this.ExecuteQueue = aExecuteQueueIndex;
                    this.OtherQueue = aOtherQueueIndex;
                }

                /// <summary>
                /// Maps an action to one of four results: the shared CommonQueue, or this session's
                /// optimize, execute or other index.
                /// </summary>
                internal int ChooseDispatcherQueues(TSQLLabUIActions aCommand)
                {
                    switch (aCommand)
                    {
                        // Lab-level actions such as create, delete, list and abort share
                        // CommonQueue and do not use the session's own queues.
                        case TSQLLabUIActions.LabCreateNewLab:
                        case TSQLLabUIActions.LabChangeScenarioStatus:
                        case TSQLLabUIActions.LabDeleteLab:
                        case TSQLLabUIActions.LabGetListOfLab:
                        case TSQLLabUIActions.LabAbortRequest:
                        case TSQLLabUIActions.LabAutoOptimizeAbortOneOfTheExecution:
                            return TMapLabToDispatcherQueues.CommonQueue;

                        //Optimize Queue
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
                        case TSQLLabUIActions.LabAutoOptimizeFirstRecord:
                        case TSQLLabUIActions.LabAutoOptimizeAllRecords:
                        case TSQLLabUIActions.LabOptimizeAndIndexOptimizeStage:
                        case TSQLLabUIActions.LabOptimizeAndIndexIndexStage:
                        case TSQLLabUIActions.LabIndexAdvice:
                            return OptimizeQueue;

                        // Execute Queue
                        case TSQLLabUIActions.LabExecuteScenarioFirstRecord:
                        // Only the four direct scenario execution actions use the execute queue.
                        // The batch-multiple and GetBindVarList execute variants fall under the
                        // other queue.
                        case TSQLLabUIActions.LabExecuteScenarioAllRecords:
                        case TSQLLabUIActions.LabBatchExeScenarioFirstRecord:
                        case TSQLLabUIActions.LabBatchExeScenarioAllRecords:
                            return ExecuteQueue;

                        // Other Queue
                        case TSQLLabUIActions.LabSetConnection:
                        // Loading, saving, editing and every GetBindVarListAndThen* or
                        // RequestFileGroup* action go to the other queue, even when the action
                        // that follows optimizes or executes.
                        case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText:
                        case TSQLLabUIActions.LabLoadScenarioDetailOnlyPlan:
                        case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText_Plan:
                        case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText_Plan_PlanGuide:
                        case TSQLLabUIActions.LabSaveScenarios:
                        case TSQLLabUIActions.LabCloseLab:
                        case TSQLLabUIActions.ShowOptionWindow:
                        case TSQLLabUIActions.LabModifyScenario:
                        case TSQLLabUIActions.LabCreateUserDefinedAlternative:
                        case TSQLLabUIActions.LabReuseLab:
                        case TSQLLabUIActions.LabGetListOfObjects:
                        case TSQLLabUIActions.LabGetListOfScenarios:
                        case TSQLLabUIActions.LabAbortOptimizeExecution:
                        case TSQLLabUIActions.LabSetDefaultBindVar:
                        case TSQLLabUIActions.LabScan:
                        case TSQLLabUIActions.LabResetOriginalScenario:
                        case TSQLLabUIActions.LabGaussianExeOrderFirstRecord:
                        case TSQLLabUIActions.LabDeleteScenario:
                        case TSQLLabUIActions.LabOptimizeAndIndexDeleteScenarios:
                        case TSQLLabUIActions.LabAutoOptimizeDeleteScenariosAllRecords:
                        case TSQLLabUIActions.LabOptimizeDeleteScenarios:
                        case TSQLLabUIActions.LabIndexDeleteScenarios:
                        case TSQLLabUIActions.LabRequestTableSpace:
                        case TSQLLabUIActions.LabLoadLab:
                        case TSQLLabUIActions.LabFormat:
                        case TSQLLabUIActions.LabActuveTuningLab:
                        case TSQLLabUIActions.LabBatchMultipleExeScenarioFirstRecord:
                        case TSQLLabUIActions.LabBatchMultipleExeScenarioAllRecords:
                        case TSQLLabUIActions.LabRestartLabKeepOriginal:
                        case TSQLLabUIActions.LabRestartLabClearOriginal:
                        case TSQLLabUIActions.LabSaveLab:
                        case TSQLLabUIActions.LabPlanGuideDeleteScenarios:
                        case TSQLLabUIActions.LabAutoPlanGuideDeleteScenariosAllRecords:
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
                        case TSQLLabUIActions.LabModifyBindVarList:
                        case TSQLLabUIActions.CheckConnections:
                        case TSQLLabUIActions.LabOpenOptimizePlanControlILOption:
                        case TSQLLabUIActions.LabOpenIndexILOption:
                        case TSQLLabUIActions.Lab_CloseSession_SendBackToQueue:
                        case TSQLLabUIActions.LabRequestFileGroupAndThenExecuteFirstRecord:
                        case TSQLLabUIActions.LabRequestFileGroupAndThenExecuteAllRecords:
                        case TSQLLabUIActions.LabRequestFileGroupAndThenRefreshAllPlan:
                        case TSQLLabUIActions.LabRequestFileGroupAndThenFillMissingPlan:
                        case TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunFirstRecord:
                        case TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunAllRecords:
                        case TSQLLabUIActions.LabRequestFileGroupAndThenGetPlan:
                        case TSQLLabUIActions.LabRequestFileGroupAndThenGetVirtualPlan:
                        case TSQLLabUIActions.LabRequestFileGroup:
                        case TSQLLabUIActions.LabModifyFileGroup:
                        case TSQLLabUIActions.LabGetIDOfScenariosWithoutActualPlan:                        
                        case TSQLLabUIActions.LabLoadTempTables:
                        case TSQLLabUIActions.LabModifyTempTables:
                        case TSQLLabUIActions.LabTempTableBindVarReq:
                        default:
                            // The explicit cases above and any action not listed all return
                            // OtherQueue, so a new action lands here unless it is added to an
                            // earlier group.
                            return (this.OtherQueue);

                    }

                }

                //***********************************************************************************************
                public override string ToString()
                {
                    // Prints the three indices in constructor order, separated by spaces, for
                    // example "4 5 6".
                    return (OptimizeQueue + " " + ExecuteQueue + " " + OtherQueue);
                }

            }
            //*************************** TLabToDispatcherQueuesInfo END   ********************************

        }


    }
}
