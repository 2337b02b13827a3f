/*
 * Turns lab actions from the UI into XML command requests for the SQL Server tuning engine and
 * routes the replies back to the UI. ProcessUIRequest runs in three stages. First it builds a
 * request by serializing the message and wrapping it with AttachtoXMLCommand, or hands the action
 * to another controller and returns. Then it scans the engine's XML replies for a COM error and
 * reports it to the UI. Finally it parses the replies into TuningSessions and picks what to
 * return. The one shared instance comes from getSQLLabController, and its constructor wires up the
 * dispatcher queue map and the connection-profile check.
 */
using System;
using System.Collections.Generic;

using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.Common.Business.DebugLog;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;

using System.Xml;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class TSQLLabController : TWinBaseController
    {
        #region Constants/readonly variables

        /// <summary>
        /// Root element name of every request built by AttachtoXMLCommand. C_CommandName and
        /// C_CommandType name its attributes, and C_CommandSQLSvr is the value always written into
        /// the type attribute.
        /// </summary>
        private const string C_Command = "Command";
        private const string C_CommandName = "Name";
        private const string C_CommandType = "Type";
        private const string C_CommandSQLSvr = "MSSQL";

        #endregion
        #region Private Instance var(s)

        /// <summary>
        /// Shared instance, created on the first call to getSQLLabController and returned unchanged
        /// after that.
        /// </summary>
        private static TSQLLabController FSQLLabController; // Singleton

        #endregion
        /// <summary>
        /// Built in the constructor with AddDispatcherQueue as its int-returning callback. Dispose
        /// releases it and sets it to null.
        /// </summary>
        private TMapLabToDispatcherQueues MapLabToDispatcherQueues;
        /// <summary>
        /// Set after the first Dispose call so the queue map is released at most once.
        /// </summary>
        private bool disposed;

        #region Private constructor

        /// <summary>
        /// Private, so getSQLLabController is the only way to get an instance.
        /// </summary>
        private TSQLLabController(TExecuteInUI aExecuteInUI)
            : base(TMessageLocation.SQLLabController, aExecuteInUI, 1)
        {
            MapLabToDispatcherQueues = new TMapLabToDispatcherQueues(
                     new TMapLabToDispatcherQueues.delegate_ReturnInt_NoArgument(AddDispatcherQueue)
            );
            // Gives the base controller TConnectionManager.CheckConnProfile as its delegate for
            // checking connection profiles.
            SetDispatcherProfileCheckDelegate(
                new TDispatcherOraProfileCheckDelegate(TConnectionManager.CheckConnProfile)
            );
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Releases the queue map only when disposing is true and only on the first call.
        /// base.Dispose still runs on every call, and the flag is set after it.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (MapLabToDispatcherQueues != null)
                    {
                        MapLabToDispatcherQueues.Dispose();
                        // Cleared so that any later Dispose path finds nothing to release.
                        MapLabToDispatcherQueues = null;
                    }
                }
            }
            base.Dispose(disposing);
            disposed = true;
        }
        #endregion


        #region Public
        /// <summary>
        /// Lazily creates the instance. aExecuteInUI is used only on the call that creates it;
        /// arguments on later calls are ignored.
        /// </summary>
        public static TSQLLabController getSQLLabController(TExecuteInUI aExecuteInUI)
        {
            if (FSQLLabController == null)
            {
                FSQLLabController = new TSQLLabController(aExecuteInUI);
            }
            return FSQLLabController;
        }
        #endregion

        #region helper Funtions

        /// <summary>
        /// Same as the three-argument overload with an empty RequestID, so no RequestId element is
        /// written.
        /// </summary>
        private String AttachtoXMLCommand(Object aCommand, String aXML)
        {
            return AttachtoXMLCommand(aCommand, aXML, "");
        }

        /// <summary>
        /// Example: aXML "&lt;X&gt;1&lt;/X&gt;" and RequestID "7" give &lt;Command Name="…"
        /// Type="MSSQL"&gt;&lt;RequestId&gt;7&lt;/RequestId&gt;&lt;X&gt;1&lt;/X&gt;&lt;/Command&gt;.
        /// The Name attribute appears only for a recognised TSQLLabUIActions command.
        /// </summary>
        private String AttachtoXMLCommand(Object aCommand, String aXML, String RequestID)
        {
            String Result = "";

            XmlDocument cXMLDocReq = null;
            XmlElement cXMLDocNewElement;
            XmlNode XMLReqNode = null;

            // Only an exactly empty string skips parsing. Text that is not well-formed makes
            // LoadXml throw an XmlException.
            if (aXML != "")
            {
                cXMLDocReq = new XmlDocument();
                // With a null resolver, external resources such as DTDs are not fetched while the
                // request text is parsed.
                cXMLDocReq.XmlResolver = null;
                cXMLDocReq.LoadXml(aXML);
                // Keeps only the parsed root element. A node belongs to the document that created
                // it, so it must be imported below once the new document replaces this one.
                XMLReqNode = cXMLDocReq.DocumentElement;
            }


            //Create a new XML Document
            cXMLDocReq = new XmlDocument();

            cXMLDocNewElement = cXMLDocReq.CreateElement(C_Command);
            cXMLDocReq.AppendChild(cXMLDocNewElement);

            // When the command does not pass SQLLabCommon.IsActually, the element gets only the
            // Type attribute.
            if (SQLLabCommon.IsActually<TSQLLabUIActions>(aCommand))
            {
                TSQLLabUIActions IntCommand = SQLLabCommon.GetTheCommandPartOf<TSQLLabUIActions>(aCommand);

                cXMLDocNewElement.SetAttribute(C_CommandName, SQLLabCommon.ToCommandName(IntCommand));
            }
            cXMLDocNewElement.SetAttribute(C_CommandType, C_CommandSQLSvr);

            //Add RequestID
            if (!String.IsNullOrEmpty(RequestID))
            {
                // The RequestId child is appended before the imported payload, so it comes first
                // inside Command.
                XmlElement RequestIDElement = cXMLDocReq.CreateElement("RequestId");
                RequestIDElement.InnerText = RequestID;
                cXMLDocNewElement.AppendChild(RequestIDElement);
            }

            //Add XMLREQ if it's not null
            if (XMLReqNode != null)
            {
                // ImportNode with deep = true copies the whole request subtree into the new
                // document before appending it.
                cXMLDocNewElement.AppendChild(cXMLDocReq.ImportNode(XMLReqNode, true));
            }

            Result = cXMLDocReq.OuterXml;

            return Result;
        }

        private void GenerateVirtualIndex(Object aCommand, Object message)
        {
            string[] ConnProfileNames;
            object[] s;

            // message must be a TuningSession, or the cast throws InvalidCastException. Its single
            // connection profile becomes a one-element profile array for the dispatcher.
            ConnProfileNames = new string[] { ((TuningSession)message).ConnectionProfile };
            s = new object[] { aCommand };
            ExecuteInDispatcher(ConnProfileNames, s, new object[] { message }, true);
        }

        /// <summary>
        /// Check if the XML contain the TunDeleteScenarioError tag.
        /// </summary>
        /// <param name="aXML"></param>
        /// <returns></returns>
        private TTunDeleteScenarioError IsTunDeleteErrorMessage(String aXML)
        {
            // Returns the loaded error object when loadXML accepts aXML and null otherwise, so
            // callers test the result for null.
            TTunDeleteScenarioError TunDeleteError = new TTunDeleteScenarioError();

            if (TunDeleteError.loadXML(aXML))
            {
                return TunDeleteError;
            }
            else
            {

              return null;
            }
        }
        #endregion

        #region Handle TuningSession(s), instead of XML as message

        public override TSQLTuningBaseCOMWrapper[] ProcessCreateActualCOM()
        {
            // Supplies a one-element array holding the engine returned by TSQLabEng.getSQLLabEng.
            return new TSQLTuningBaseCOMWrapper[] { ZenmeMex.SQLSvr.SQLLab.TSQLabEng.getSQLLabEng() };
        }


        /// <summary>
        /// Returns null when the action is forwarded, unknown, gets an empty reply, reports a COM
        /// error, or has no result case. Otherwise it returns a parsed TuningSession or the
        /// caller's own aMessage. aCommand must hold a TSQLLabUIActions value for the cast below.
        /// </summary>
        public override Object ProcessUIRequest(Object aCommand, Object aMessage)
        {
            TSQLLabUIActions DispatchCommand = (TSQLLabUIActions)aCommand;
            String XMLReq = ""; //Add XMLReq to the message for dispatcher to filter
            String FullXML = "";

            TBaseLogMessage.SendLog(LogCategory.SQLLab, "ProcessUIRequest -- aCommand = " + DispatchCommand.ToString());

            List<String> cXMLList = null;

            // Builds FullXML for commands that go to the engine. Commands handled elsewhere or not
            // listed return here without calling the engine.
            switch (DispatchCommand)
            {
                //New Tuning Lab
                case TSQLLabUIActions.LabCreateNewLab:
                //Set Connection
                case TSQLLabUIActions.LabSetConnection:
                //Show scenario Detail
                case TSQLLabUIActions.LabLoadScenarioDetail:
                case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText:
                case TSQLLabUIActions.LabLoadScenarioDetailOnlyPlan:
                case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText_Plan:
                case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText_Plan_PlanGuide:
                //Change scenario status
                case TSQLLabUIActions.LabChangeScenarioStatus:
                //Delete Lab
                case TSQLLabUIActions.LabDeleteLab:
                //Close Lab
                case TSQLLabUIActions.LabCloseLab:
                //Modify Lab
                case TSQLLabUIActions.LabModifyLab:
                case TSQLLabUIActions.LabModifyScenario:
                //Create UserDefinedAlternative
                case TSQLLabUIActions.LabCreateUserDefinedAlternative:
                //Get List of Objects
                case TSQLLabUIActions.LabGetListOfObjects:
                //Get Scenario Plan
                case TSQLLabUIActions.LabGetScenarioPlan:
                //Set Default Bind Var
                case TSQLLabUIActions.LabSetDefaultBindVar:
                //Reset Original Scenario
                case TSQLLabUIActions.LabResetOriginalScenario:
                //Restart Lab 
                case TSQLLabUIActions.LabRestartLabKeepOriginal:
                case TSQLLabUIActions.LabRestartLabClearOriginal:
                //Save Lab
                case TSQLLabUIActions.LabSaveLab:
                //Modify Bind Var
                case TSQLLabUIActions.LabModifyBindVarList:
                case TSQLLabUIActions.LabModifyFileGroup:
                case TSQLLabUIActions.LabGetIDOfScenariosWithoutActualPlan:
                case TSQLLabUIActions.LabLoadTempTables:
                case TSQLLabUIActions.LabModifyTempTables:
                case TSQLLabUIActions.LabCheckValidScenario:
                case TSQLLabUIActions.LabModifyIndex:
                case TSQLLabUIActions.LabModifyIndexStatus:
                case TSQLLabUIActions.LabNewIndex:
                case TSQLLabUIActions.LabAddIndex:
                case TSQLLabUIActions.LabDeleteIndex:
                case TSQLLabUIActions.LabUnlinkIndex:
                case TSQLLabUIActions.LabRefreshDescDetail:
                case TSQLLabUIActions.LabGenerateIndexScripts:
                case TSQLLabUIActions.LabGetConnectionHandle:
                case TSQLLabUIActions.LabDeployPlanGuide:
                case TSQLLabUIActions.LabLoadDeployPlanGuideResult:
                case TSQLLabUIActions.LabGenDeployPlanGuideScripts:
                case TSQLLabUIActions.LabGetTableIndexs:
                case TSQLLabUIActions.LabGetObjDLLScript:
                case TSQLLabUIActions.LabLoadDeployPlanGuideInfo:
                case TSQLLabUIActions.LabGetBatchRunCriteria:
                case TSQLLabUIActions.LabGetDefaultBatchRunCriteria:
                case TSQLLabUIActions.LabModifyBatchRunCriteria:
                    LabMode LabMode;

                    LabMode = ((TuningSession)aMessage).Mode;

                    // For every action in this group aMessage must be a TuningSession. It is
                    // wrapped in a TuningSessions collection and serialized for this specific
                    // command.
                    XMLReq = new TuningSessions((TuningSession)aMessage).ToXML(DispatchCommand);
                    FullXML = AttachtoXMLCommand(aCommand, XMLReq);
                    break;
                // An abort needs the ID of the run being stopped. The lookup tries the all-records
                // run for the session's mode first, plan guide or optimize, and then the
                // first-record run.
                case TSQLLabUIActions.LabAutoOptimizeAbortOneOfTheExecution:
                    String ReqId = String.Empty;
                    if (((TuningSession)aMessage).Mode == LabMode.LabModePlanGuide)
                    {
                        ReqId = GetStatusIDFor(TSQLLabUIActions.LabAutoPlanGuideAllRecords, (TuningSession)aMessage, MatchAutoOptimizeRequest);
                    }
                    else
                    {
                        ReqId = GetStatusIDFor(TSQLLabUIActions.LabAutoOptimizeAllRecords, (TuningSession)aMessage, MatchAutoOptimizeRequest);
                    }

                    // When an all-records run is found, its ID goes into the RequestId element of
                    // the abort request.
                    if (!String.IsNullOrEmpty(ReqId))
                    {
                        XMLReq = new TuningSessions((TuningSession)aMessage).ToXML(DispatchCommand);
                        FullXML = AttachtoXMLCommand(DispatchCommand, XMLReq, ReqId);
                    }
                    else
                    {
                        if (((TuningSession)aMessage).Mode == LabMode.LabModePlanGuide)
                        {
                            ReqId = GetStatusIDFor(TSQLLabUIActions.LabAutoPlanGuideFirstRecord, (TuningSession)aMessage, MatchAutoOptimizeRequest);
                        }
                        else
                        {
                            ReqId = GetStatusIDFor(TSQLLabUIActions.LabAutoOptimizeFirstRecord, (TuningSession)aMessage, MatchAutoOptimizeRequest);                        
                        }

                        if (!String.IsNullOrEmpty(ReqId))
                        {
                            XMLReq = new TuningSessions((TuningSession)aMessage).ToXML(DispatchCommand);
                            FullXML = AttachtoXMLCommand(DispatchCommand, XMLReq, ReqId);
                        }
                        else
                        {
                            // When neither run is found there is nothing to abort, so the method
                            // returns null without contacting the engine.
                            return null;
                        }
                    }
                    break;
                case TSQLLabUIActions.Lab_CloseSession_SendBackToQueue:
                    // Handed straight to the workflow controller with the original message. The
                    // engine is not involved and the method returns null.
                    ExecuteInControllerImmediately(TMessageLocation.WorkflowController, WorkflowControllerCommandType.ReorgCloseSession, aMessage);
                    return null;
                case TSQLLabUIActions.LabRebarDataIntegration:
                    // Here aMessage is a LabRebarData, which serializes itself instead of going
                    // through TuningSessions.
                    XMLReq = ((LabRebarData)aMessage).toXML();
                    FullXML = AttachtoXMLCommand(DispatchCommand, XMLReq);
                    break;
                case TSQLLabUIActions.LabActuveTuningLab:
                    // Forwarded to the ECM controller with no message, and the method returns
                    // null.
                    ExecuteInControllerImmediately(TMessageLocation.ECMController, WorkflowControllerCommandType.ActiveTuningLab, null);
                    return null;
                case TSQLLabUIActions.ShowOptionWindow:
                    ExecuteInControllerImmediately(TMessageLocation.ECMController, WorkflowControllerCommandType.OpenTunSettingWindow, null);
                    return null;
                default:
                    // Any action not listed above sends nothing and returns null.
                    return null;
                    
            }


            // The engine answers with a list of XML strings. An empty list ends the request with
            // null, before the error scan or parsing.
            cXMLList = (List<String>)ExecuteInEngine(aCommand, aMessage, FullXML);

            if (cXMLList.Count <= 0)
            {
                return null;
            }

            TCOMError cCOMError = new TCOMError();

            // Scans the replies for a COM error. Actions missing from this list, such as
            // LabResetOriginalScenario, LabModifyBindVarList and LabGetConnectionHandle, skip the
            // scan and go straight to parsing.
            switch (DispatchCommand)
            {
                //New Tuning Lab
                case TSQLLabUIActions.LabCreateNewLab:
                //Set Connection
                case TSQLLabUIActions.LabSetConnection:
                //Show scenario Detail
                case TSQLLabUIActions.LabLoadScenarioDetail:
                case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText:
                case TSQLLabUIActions.LabLoadScenarioDetailOnlyPlan:
                case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText_Plan:
                case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText_Plan_PlanGuide:
                //Change scenario status
                case TSQLLabUIActions.LabChangeScenarioStatus:
                //Delete Lab
                case TSQLLabUIActions.LabDeleteLab:
                //Close Lab
                case TSQLLabUIActions.LabCloseLab:
                //Modify Lab
                case TSQLLabUIActions.LabModifyLab:
                case TSQLLabUIActions.LabModifyScenario:
                //Create UserDefinedAlternative
                case TSQLLabUIActions.LabCreateUserDefinedAlternative:
                //Get List of Objects
                case TSQLLabUIActions.LabGetListOfObjects:
                //Get Scenario Plan
                case TSQLLabUIActions.LabGetScenarioPlan:
                //Set Default Bind Var
                case TSQLLabUIActions.LabSetDefaultBindVar:
                //Restart Lab 
                case TSQLLabUIActions.LabRestartLabKeepOriginal:
                case TSQLLabUIActions.LabRestartLabClearOriginal:
                //Save Lab
                case TSQLLabUIActions.LabSaveLab:
                case TSQLLabUIActions.LabModifyFileGroup:
                case TSQLLabUIActions.LabGetIDOfScenariosWithoutActualPlan:
                case TSQLLabUIActions.LabLoadTempTables:
                case TSQLLabUIActions.LabModifyTempTables:
                case TSQLLabUIActions.LabRebarDataIntegration:
                case TSQLLabUIActions.LabCheckValidScenario:
                case TSQLLabUIActions.LabModifyIndex:
                case TSQLLabUIActions.LabModifyIndexStatus:
                case TSQLLabUIActions.LabNewIndex:
                case TSQLLabUIActions.LabAddIndex:
                case TSQLLabUIActions.LabDeleteIndex:
                case TSQLLabUIActions.LabUnlinkIndex:
                case TSQLLabUIActions.LabRefreshDescDetail:
                case TSQLLabUIActions.LabGenerateIndexScripts:
                case TSQLLabUIActions.LabDeployPlanGuide:
                case TSQLLabUIActions.LabLoadDeployPlanGuideResult:
                case TSQLLabUIActions.LabGenDeployPlanGuideScripts:
                case TSQLLabUIActions.LabGetTableIndexs:
                case TSQLLabUIActions.LabGetBatchRunCriteria:
                case TSQLLabUIActions.LabGetDefaultBatchRunCriteria:
                case TSQLLabUIActions.LabModifyBatchRunCriteria:
                    foreach (String XMLData in cXMLList)
                    {
                        // The first reply that loads as a COM error stops the scan. Replies after
                        // it are not looked at, and nothing is parsed into sessions.
                        if (cCOMError.loadXML(XMLData))
                        {
                            //Got a COMError
                            TuningSession ExportedTuningSession = new TuningSession(XMLData);
                            // An STS import sends its file's path, not a session: the reply's session carries the message.
                            TuningSession localTuningSession = aMessage as TuningSession ?? ExportedTuningSession;
                            // The `as` fallback covers messages that are not TuningSession, such
                            // as the LabRebarData of LabRebarDataIntegration. The UI then gets the
                            // session parsed from the error reply.
                            localTuningSession.Message = ExportedTuningSession.Message;

                            //Switch Tab of LabMain
                            ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabFocusLabSession, TSQLLabMidUIs.SQLLabSessionTab), localTuningSession);
                            // The session tab is focused first. Then the error action, mapped from
                            // the command by MapCommandToTLabControllerActionsError, is posted to
                            // the lab main UI with the same session.
                            ExecuteInUI(new TCommandWithCallerID(MapCommandToTLabControllerActionsError(DispatchCommand), TSQLLabMidUIs.SQLLabMain), localTuningSession);

                            return null;
                        }
                    }                  
                    break;
            }

            // Every remaining reply is parsed into one TuningSessions collection, in reply order.
            TuningSessions cTuningSessions = new TuningSessions(cXMLList);

            switch (DispatchCommand)
            {
                //New Tuning Lab
                case TSQLLabUIActions.LabCreateNewLab:
                //Set Connection
                case TSQLLabUIActions.LabSetConnection:
                //Show scenario Detail
                case TSQLLabUIActions.LabLoadScenarioDetail:
                case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText:
                case TSQLLabUIActions.LabLoadScenarioDetailOnlyPlan:
                case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText_Plan:
                case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText_Plan_PlanGuide:
                //Change scenario status
                case TSQLLabUIActions.LabChangeScenarioStatus:
                //Delete Lab
                case TSQLLabUIActions.LabDeleteLab:
                //Close Lab
                case TSQLLabUIActions.LabCloseLab:
                //Modify Lab
                case TSQLLabUIActions.LabModifyLab:
                case TSQLLabUIActions.LabModifyScenario:
                //Create UserDefinedAlternative
                case TSQLLabUIActions.LabCreateUserDefinedAlternative:
                //Get List of Objects
                case TSQLLabUIActions.LabGetListOfObjects:
                //Get Scenario Plan
                case TSQLLabUIActions.LabGetScenarioPlan:
                //Set Default Bind Var
                case TSQLLabUIActions.LabSetDefaultBindVar:
                //Restart Lab 
                case TSQLLabUIActions.LabRestartLabKeepOriginal:
                case TSQLLabUIActions.LabRestartLabClearOriginal:
                //Save Lab
                case TSQLLabUIActions.LabSaveLab:
                //Modify Bind Var
                case TSQLLabUIActions.LabModifyBindVarList:
                case TSQLLabUIActions.LabModifyFileGroup:
                case TSQLLabUIActions.LabGetIDOfScenariosWithoutActualPlan:
                case TSQLLabUIActions.LabLoadTempTables:
                case TSQLLabUIActions.LabModifyTempTables:
                case TSQLLabUIActions.LabRebarDataIntegration:
                case TSQLLabUIActions.LabCheckValidScenario:
                case TSQLLabUIActions.LabModifyIndex:
                case TSQLLabUIActions.LabModifyIndexStatus:
                case TSQLLabUIActions.LabNewIndex:
                case TSQLLabUIActions.LabAddIndex:
                case TSQLLabUIActions.LabDeleteIndex:
                case TSQLLabUIActions.LabUnlinkIndex:
                case TSQLLabUIActions.LabRefreshDescDetail:
                case TSQLLabUIActions.LabGenerateIndexScripts:
                case TSQLLabUIActions.LabGetConnectionHandle:
                case TSQLLabUIActions.LabDeployPlanGuide:
                case TSQLLabUIActions.LabLoadDeployPlanGuideResult:
                case TSQLLabUIActions.LabGenDeployPlanGuideScripts:
                case TSQLLabUIActions.LabGetTableIndexs:
                case TSQLLabUIActions.LabGetObjDLLScript:
                case TSQLLabUIActions.LabLoadDeployPlanGuideInfo:
                case TSQLLabUIActions.LabGetBatchRunCriteria:
                case TSQLLabUIActions.LabGetDefaultBatchRunCriteria:
                case TSQLLabUIActions.LabModifyBatchRunCriteria:
                    // Every parsed session whose status is not Default is sent to the session tab
                    // as a status update. The first session is the result.
                    if (cTuningSessions.Sessions.Count > 0)
                    {
                        foreach (TuningSession TS_Session in cTuningSessions.Sessions)
                        {
                            if (TS_Session.LabSessionStatus != TLabSessionStatus.Default)
                            {
                                ExecuteInUI(new TCommandWithCallerID(TLabControllerActions.LabUpdateSessionStatus, TSQLLabMidUIs.SQLLabSessionTab), TS_Session);
                            }	
                        }

                        return cTuningSessions.Sessions[0];
                    }
                    else
                    {
                        // With no parsed sessions, refresh-description and valid-scenario checks
                        // return null. The other actions return the caller's message unchanged.
                        if (DispatchCommand == TSQLLabUIActions.LabRefreshDescDetail || DispatchCommand == TSQLLabUIActions.LabCheckValidScenario)
                        {
                            return null;
                        }
                        else
                        {
                            return aMessage;
                        }
                    }                   
                case TSQLLabUIActions.LabResetOriginalScenario:
                    if (cTuningSessions.Sessions.Count > 0)
                    {
                        // Merges the scenario details of every later session into the first. For
                        // example, three replies update session 0 with session 1 and then session
                        // 2, and session 0 is returned. No status updates are sent for this
                        // action.
                        for (int i = 1; i < cTuningSessions.Sessions.Count; i++)
                        {
                            TuningSession XMLSession = cTuningSessions.Sessions[i];
                            cTuningSessions.Sessions[0].UpdateTunSessionWithScenarioDetail(XMLSession);
                        }

                        return cTuningSessions.Sessions[0];
                    }
                    else
                        return aMessage;
                default:
                    // Actions that reach the engine but have no case here return null after the
                    // call, for example LabAutoOptimizeAbortOneOfTheExecution.
                    return null;
            }
        }
        #endregion
    }
}
