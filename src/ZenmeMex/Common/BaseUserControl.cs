using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.Common.Business.Concurrent;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The base of a module's top control (the one that sits on the dock window). It is the UI end
    /// of the controller: the controller calls ExecuteInUI, and the UI calls the controller through
    /// ExecuteInController (synchronous) and ExecuteInController_Dispatcher (queued), which the
    /// module binds to its controller. Mid-level UIs register here by id (AddUserControlToBase), so
    /// that a command addressed to an id (TCommandWithCallerID.UserControlID) reaches that UI's
    /// ExecuteInUI. The concurrency rules of the module are kept here too.
    /// </summary>
    public class BaseUserControl : XtraUserControl
    {
        #region Fields
        private readonly TMessageLocation FMessageLocation;
        private readonly Dictionary<object, Control> FUserControls = new Dictionary<object, Control>();
        private readonly object FUserControlsLock = new object();
        private readonly TConcurrentRuleManager FConcurrentRules = new TConcurrentRuleManager();
        #endregion

        #region Construct

        public BaseUserControl(TMessageLocation aMessageLocation)
        {
            FMessageLocation = aMessageLocation;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Synchronous request to the controller: object (command, message). Bound by the module to
        /// its controller's ProcessUIRequest; null until then.
        /// </summary>
        public Func<object, object, object> ExecuteInController { get; set; }

        /// <summary>
        /// Queued request to the controller: object (TCommandWithCallerID, message). Bound by the
        /// module to its controller's ProcessUIRequest_Dispatcher; null until then.
        /// </summary>
        public Func<object, object, object> ExecuteInController_Dispatcher { get; set; }

        #endregion

        #region Routing

        /// <summary>
        /// Registers a control under an id, so commands addressed to that id reach it.
        /// A later registration under the same id replaces the earlier one.
        /// </summary>
        public void AddUserControlToBase(object aID, Control aControl)
        {
            lock (FUserControlsLock)
            {
                FUserControls[aID] = aControl;
            }
        }

        /// <summary>
        /// The controller's way into the UI. The base knows no commands; the module overrides it.
        /// </summary>
        public virtual object ExecuteInUI(object aCommand, object aData)
        {
            if (aCommand is TCommandWithCallerID)
            {
                return ExecuteInUIToUserControl((TCommandWithCallerID)aCommand, aData);
            }
            return null;
        }

        /// <summary>
        /// Hands the command to the mid-level UI registered under aCommand.UserControlID and
        /// returns its answer. Runs on the caller's thread: the mid UIs marshal to the UI thread
        /// themselves where they touch controls. A command for an id nobody registered answers
        /// null.
        /// </summary>
        public object ExecuteInUIToUserControl(TCommandWithCallerID aCommand, object aData)
        {
            if (aCommand == null)
            {
                return null;
            }

            Control vTarget = null;
            lock (FUserControlsLock)
            {
                if (aCommand.UserControlID != null)
                {
                    FUserControls.TryGetValue(aCommand.UserControlID, out vTarget);
                }
            }

            BaseUserControlMidLvl vMidUI = vTarget as BaseUserControlMidLvl;
            if (vMidUI != null && !vMidUI.IsDisposed)
            {
                return vMidUI.ExecuteInUI(aCommand, aData);
            }
            return null;
        }

        #endregion

        #region Concurrency

        /// <summary>
        /// Adds the rule "aBlockedAction may not start while any action in aKeys runs"; actions
        /// in aXKeys never block it.
        /// </summary>
        public void AddConcurrentRule(object aBlockedAction, object aStatus, List<object> aKeys, List<object> aXKeys)
        {
            FConcurrentRules.AddRule(aBlockedAction, aStatus, aKeys, aXKeys);
        }

        /// <summary>
        /// Searches, adds or removes running work against the rules, as each object's request mode
        /// asks.
        /// </summary>
        public ConcurrentSearchingRtn ConcurrentManipulation(ref List<TConcurrentSearchingObj> aListOfConcurrentSearchObjs)
        {
            return FConcurrentRules.Manipulate(ref aListOfConcurrentSearchObjs);
        }

        /// <summary>
        /// Counts the running work that matches the given objects, per action.
        /// </summary>
        public ConcurrentSummary ConcurrentCountingAllProcesses(List<TConcurrentObj> aObjs, TKeyMatchStyle aKeyMatchStyle, TObjectMatchStyle aObjectMatchStyle)
        {
            return FConcurrentRules.Count(aObjs, aKeyMatchStyle, aObjectMatchStyle);
        }

        #endregion
    }
}
