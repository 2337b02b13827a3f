/*
 * Picks a dispatcher queue for lab commands and tells whether two auto-optimize requests match.
 * Commands may come wrapped with a caller ID or bare, and contexts may be a session collection or
 * a single session. ExtractTuningSession reduces each context to one session, and both the queue
 * choice and the match compare that session's ID.
 */
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.Business.Common;


namespace ZenmeMex.SQLSvr.SQLLab
{
	public partial class TSQLLabController : TWinBaseController
	{
		public override int ProcessGetDispatcherQueue(object aCommand, object aContext)
		{			
			TSQLLabUIActions command = TSQLLabUIActions.Default;

			// A wrapped command is unwrapped; anything else is cast directly, which throws if it
			// is not a TSQLLabUIActions value.
			if (aCommand is TCommandWithCallerID)
			{
				command = (TSQLLabUIActions)((TCommandWithCallerID)aCommand).ActionCommand;
			}
			else
			{
				command = (TSQLLabUIActions)aCommand;
			}

			TuningSession tuningSession = ExtractTuningSession(aContext);
						
			// With no session found in the context, the command goes to the common queue.
			if (tuningSession != null)
			{
				return MapLabToDispatcherQueues.ChooseDispatcherQueuesOfLab(tuningSession.SessionID, command);
			}

			return TMapLabToDispatcherQueues.CommonQueue; 
		}
		
		public override int ProcessGetEngineQueue(object aCommand, ZenmeMex.Common.Business.TSQLTuningBaseCOMWrapper[] aEngineList)
		{
			// Every engine request gets queue 0, whatever the command or engine list.
			return 0;
		}
				
		public bool MatchAutoOptimizeRequest(object command1, object command2, object context1, object context2)
		{
			if (SQLLabCommon.IsActually<TSQLLabUIActions>(command1) &&
				SQLLabCommon.IsActually<TSQLLabUIActions>(command2) &&
				SQLLabCommon.GetTheCommandPartOf<TSQLLabUIActions>(command1) == SQLLabCommon.GetTheCommandPartOf<TSQLLabUIActions>(command2))
			{
				TuningSession tuningSession1 = ExtractTuningSession(context1);
				TuningSession tuningSession2 = ExtractTuningSession(context2);
				
				// A null or unrecognised context on either side yields false, even when the
				// commands match.
				if (tuningSession1 != null && tuningSession2 != null && 
					tuningSession1.SessionID == tuningSession2.SessionID)
				{
					return true;
				}
			}

			return false;
		}

		TuningSession ExtractTuningSession(object aObject)
		{
			TuningSessions tuningSessions = aObject as TuningSessions;
			// Only the first session is used. An empty collection also fails the single-session
			// cast below, so it yields null.
			if (tuningSessions != null &&
				tuningSessions.Sessions.Count > 0)
			{
				return tuningSessions.Sessions[0];
			}

			TuningSession tuningSession = aObject as TuningSession;

			if (tuningSession != null)
			{
				return tuningSession;
			}

			return null;
		}

		void OpenPGInMgrPGs(WFSOpenPGInMgrPGs aWFStruct)
		{
			//show Local MgrPG window
			ExecuteInControllerImmediately(
				TMessageLocation.TreePane,
				WorkflowControllerCommandType.OpenLocalMgrPGsWindow,
				null);

			//open MgrPG in Local MgrPG window
			ExecuteInControllerImmediately(
				TMessageLocation.ManageProfilesPane,
				WorkflowControllerCommandType.OpenMgrProfilesInPG,
				aWFStruct);
		}
	}
}
