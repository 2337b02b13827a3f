/*
 * Keeps one tab per open lab session, with the tab's Tag holding its TuningSession, and keeps the
 * main mid UI (SQLLabMain) in step by sending it commands through
 * BaseUserControlObj.ExecuteInUIToUserControl. Sessions arrive from the New menu, from controller
 * workflow commands and from the open dialog. Creation and import go through ExecuteInController;
 * the saved-session list goes through ExecuteInController_Dispatcher, and its replies come back
 * through ExecuteInUI to the dialog held in FLoadSessionForm. FUpdatingTabs is raised around every
 * tab change the strip makes, so only user switches send Lab_TabLabSessionChanged. After
 * selecting, closing or deleting, the strip sends Lab_FocusSession itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// The session tab strip above the lab tabs: one tab per open lab session, with buttons to
    /// create, open, save and close sessions. It is registered as TSQLLabMidUIs.SQLLabSessionTab;
    /// the lab work itself is done by the main mid UI (TSQLLabMidUIs.SQLLabMain), which this
    /// strip tells about every session it adds, selects or closes.
    /// </summary>
    public class ucSQLLabSessionTabMidUI : AsyncOnSizeChangedBaseUserControlMidLvl
    {
        #region Fields
        // Marks the tab of a session that is new or modified and not yet saved.
        private const string C_ModifiedMark = " *";
        /// <summary>
        /// Format for default session names. {0} is the running count from NextSessionName, so the
        /// third name handed out is "Session 3".
        /// </summary>
        private const string C_NewSessionName = "Session {0}";

        /// <summary>
        /// Signature used with BeginInvoke when ExecuteInUI is called off the UI thread for a
        /// command whose result nobody reads.
        /// </summary>
        private delegate void delegate_SessionTabCommand(object aCommand, object aData);

        /// <summary>
        /// Counts the names NextSessionName has handed out. It grows even when the controller then
        /// creates no session, so numbers can skip. Closing a session never lowers it.
        /// </summary>
        private int FNewSessionCount = 0;
        // Set while the strip itself adds, removes or selects tabs, so the page change is not
        // sent to the main mid UI as a user's switch.
        private bool FUpdatingTabs = false;
        /// <summary>
        /// The open dialog while DoOpenSession shows it, otherwise null. ControllerResult forwards
        /// saved-session list replies only while this is set and not disposed.
        /// </summary>
        private frmLoadLabSession FLoadSessionForm;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each page's Tag holds its TuningSession, and FindTab matches pages by SessionID.
        /// </summary>
        private XtraTabControl tabSessions;
        private PanelControl pnlButtons;
        private SimpleButton btnNewSession;
        private SimpleButton btnOpenSession;
        private SimpleButton btnSaveSession;
        private SimpleButton btnCloseSession;
        /// <summary>
        /// Shown under btnNewSession. Its two items choose the lab mode of the new session.
        /// </summary>
        private ContextMenuStrip popNewSession;
        private ToolStripMenuItem mnuNewRewrite;
        private ToolStripMenuItem mnuNewPlanControl;
        private ToolTip tipButtons;
        #endregion

        public ucSQLLabSessionTabMidUI()
        {
            InitializeComponent();
            // No tab exists yet, so this leaves Save and Close disabled.
            UpdateActions();
        }

        #region Properties

        /// <summary>
        /// The session of the selected tab, or null when no session is open.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TuningSession CurrentSession
        {
            get
            {
                // A page whose Tag is not a TuningSession also yields null.
                XtraTabPage vPage = tabSessions.SelectedTabPage;
                return vPage == null ? null : vPage.Tag as TuningSession;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SessionCount
        {
            // Pages are only added by AddSessionTab, each with its session in the Tag, so the page
            // count is the count of open sessions.
            get { return tabSessions.TabPages.Count; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Creates a lab in the given mode through the controller, adds its tab and makes it the
        /// current session of the main mid UI. Returns the new session, or null when the controller
        /// created none (its error is shown by the controller's error path).
        /// </summary>
        public TuningSession CreateNewSessionWithTabAdd(LabMode aMode)
        {
            if (ExecuteInController == null || BaseUserControlObj == null)
            {
                // Returning before NextSessionName means a failed call uses up no session number.
                return null;
            }

            // A lab has a mode; an unset default mode creates an SQL rewrite lab.
            if (aMode == LabMode.None)
            {
                // Rewrite is substituted before the request is built, so both the controller and
                // the tab see the real mode.
                aMode = LabMode.Rewrite;
            }

            // The request carries the mode, a proposed name and New status. The controller may
            // return a different object, which is what gets the tab.
            TuningSession vRequest = new TuningSession();
            vRequest.Mode = aMode;
            vRequest.Name = NextSessionName();
            vRequest.LabSessionStatus = TLabSessionStatus.New;

            TuningSession vSession = ExecuteInController(TSQLLabUIActions.LabCreateNewLab, vRequest) as TuningSession;
            if (vSession == null)
            {
                return null;
            }
            // Gaps in the controller's session are filled from the request. For example, an empty
            // Name becomes the proposed "Session 4", and a Default status becomes New so the tab
            // shows the " *" mark.
            if (vSession.Mode == LabMode.None)
            {
                vSession.Mode = aMode;
            }
            if (string.IsNullOrEmpty(vSession.Name))
            {
                vSession.Name = vRequest.Name;
            }
            if (vSession.LabSessionStatus == TLabSessionStatus.Default)
            {
                vSession.LabSessionStatus = TLabSessionStatus.New;
            }

            // The main mid UI takes the session into its list before the tab exists, so the page
            // change of the new tab finds it there.
            ToMainMidUI(TSQLLabMidUIActions.Lab_NewTabNewSession, vSession);
            AddSessionTab(vSession);
            // Sent once the tab exists and is selected, unlike Lab_NewTabNewSession, which
            // precedes it.
            ToMainMidUI(TSQLLabMidUIActions.Lab_AfterCreateSession, vSession);
            UpdateActions();
            return vSession;
        }

        /// <summary>
        /// Shows the saved sessions (frmLoadLabSession) and opens the ones the user picks; a
        /// session that is open already gets its tab selected.
        /// </summary>
        public void DoOpenSession()
        {
            TuningSessions vSelected = null;
            // The using block disposes the dialog. FLoadSessionForm is set for exactly the time
            // the dialog is shown, so list replies can reach it.
            using (frmLoadLabSession vForm = new frmLoadLabSession(this))
            {
                FLoadSessionForm = vForm;
                try
                {
                    // The dialog raises OnGetSessionList to ask for the saved sessions, and the
                    // handler dispatches LabGetListOfLab to the controller.
                    vForm.OnGetSessionList += new frmLoadLabSession.GeneralProcWithObj(LoadSessionForm_OnGetSessionList);
                    if (ZenmeMex.MessageBox.ShowMessage.OwnerForm != null)
                    {
                        vForm.Owner = ZenmeMex.MessageBox.ShowMessage.OwnerForm;
                    }
                    // Only OK takes the selection. Any other result leaves vSelected null and
                    // nothing opens.
                    if (vForm.ShowDialog() == DialogResult.OK)
                    {
                        vSelected = vForm.SelectedLabSessions;
                    }
                }
                finally
                {
                    // Cleared in finally, so list replies arriving after the dialog has gone are
                    // dropped by ControllerResult.
                    FLoadSessionForm = null;
                }
            }

            if (vSelected == null)
            {
                return;
            }
            // Each picked session either gets a new selected tab or has its existing tab selected,
            // so the last one in the list ends up selected.
            foreach (TuningSession vSession in vSelected.Sessions)
            {
                OpenSession(vSession);
            }
            UpdateActions();
        }

        /// <summary>
        /// Deletes a saved session (called by frmLoadLabSession). An open session loses its tab.
        /// Returns the session deleted, or null when nothing was deleted.
        /// </summary>
        public TuningSession DeleteSession(TuningSession aSession)
        {
            if (aSession == null)
            {
                return null;
            }
            // The main mid UI performs the delete. A non-null reply is taken as success.
            TuningSession vDeleted = ToMainMidUI(TSQLLabMidUIActions.Lab_DeleteLabSession, aSession) as TuningSession;
            if (vDeleted != null)
            {
                // The tab is looked up by SessionID, not by reference, so a session object from
                // the dialog still finds the open tab of the same session.
                XtraTabPage vPage = FindTab(aSession.SessionID);
                if (vPage != null)
                {
                    RemoveSessionTab(vPage);

                    // As after a close, the main mid UI shows the session of the tab selected now.
                    TuningSession vNext = CurrentSession;
                    if (vNext != null)
                    {
                        ToMainMidUI(TSQLLabMidUIActions.Lab_FocusSession, vNext);
                    }
                }
                // Returns the argument, not the object the main mid UI replied with.
                return aSession;
            }
            return null;
        }

        /// <summary>
        /// Imports a session from an STS file (aData is a LabRebarData; called by
        /// frmLoadLabSession). Returns the imported session, or null.
        /// </summary>
        public TuningSession LoadSessionFromSTS(object aData)
        {
            // Data of any other type returns null without reaching the controller.
            if (ExecuteInController == null || !(aData is LabRebarData))
            {
                return null;
            }
            // No tab is added here. The imported session is only returned.
            return ExecuteInController(TSQLLabUIActions.LabRebarDataIntegration, aData) as TuningSession;
        }

        /// <summary>
        /// Saves the session of the selected tab.
        /// </summary>
        public void SaveSession()
        {
            TuningSession vSession = CurrentSession;
            if (vSession == null)
            {
                return;
            }
            // Saving is done by the main mid UI. A non-null reply refreshes the tab, which drops "
            // *" once the status is no longer New or Modified.
            TuningSession vSaved = ToMainMidUI(TSQLLabMidUIActions.Lab_SaveLabSession, vSession) as TuningSession;
            if (vSaved != null)
            {
                UpdateSessionTab(vSaved);
            }
        }

        /// <summary>
        /// Closes the session of the given tab after the main mid UI's save prompt. Returns false
        /// when the user cancelled.
        /// </summary>
        public bool CloseSession(TuningSession aSession)
        {
            // A null session, or one without a tab, counts as closed and returns true, so
            // CloseAllSessions moves on.
            XtraTabPage vPage = aSession == null ? null : FindTab(aSession.SessionID);
            if (vPage == null)
            {
                return true;
            }

            // Lab_CloseSession runs the save prompt. Only a bool false cancels; null or any other
            // reply lets the close go ahead.
            object vClosed = ToMainMidUI(TSQLLabMidUIActions.Lab_CloseSession, vPage.Tag as TuningSession);
            if (vClosed is bool && !(bool)vClosed)
            {
                return false;
            }

            // The tab is removed before the main mid UI drops the session. FUpdatingTabs keeps the
            // removal from sending Lab_TabLabSessionChanged.
            RemoveSessionTab(vPage);
            ToMainMidUI(TSQLLabMidUIActions.Lab_RemoveLabSession, aSession);

            // The main mid UI shows the session of the tab that is selected now.
            TuningSession vNext = CurrentSession;
            if (vNext != null)
            {
                ToMainMidUI(TSQLLabMidUIActions.Lab_FocusSession, vNext);
            }
            UpdateActions();
            return true;
        }

        /// <summary>
        /// Closes every open session; stops at the first one whose prompt the user cancels and
        /// returns false then.
        /// </summary>
        public bool CloseAllSessions()
        {
            // Sessions are copied out first because CloseSession removes pages from the collection
            // that would otherwise be enumerated.
            List<TuningSession> vSessions = new List<TuningSession>();
            foreach (XtraTabPage vPage in tabSessions.TabPages)
            {
                vSessions.Add(vPage.Tag as TuningSession);
            }
            foreach (TuningSession vSession in vSessions)
            {
                // Sessions closed before the cancelled one stay closed. With three tabs and a
                // cancel on the second prompt, one tab is gone and two remain.
                if (!CloseSession(vSession))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Receives what the controller and the main mid UI send to SQLLabSessionTab. Runs on the
        /// UI thread: calls from other threads are marshalled, with Invoke when the caller needs
        /// the answer and BeginInvoke otherwise.
        /// </summary>
        public override object ExecuteInUI(object aCommand, object aData)
        {
            // Dispatch uses the unwrapped action, but marshalling passes the original aCommand, so
            // the UI-thread call unwraps it again.
            object vAction = aCommand is TCommandWithCallerID ? ((TCommandWithCallerID)aCommand).ActionCommand : aCommand;

            if (InvokeRequired)
            {
                // With the control disposed or its handle not yet created, the command is dropped.
                // Even Lab_CloseSession then returns null rather than a bool.
                if (IsDisposed || !IsHandleCreated)
                {
                    return null;
                }
                if (IsAnswerNeeded(vAction))
                {
                    // Invoke blocks the calling thread until the UI thread has produced the
                    // result.
                    return Invoke(new Func<object, object, object>(ExecuteInUI), aCommand, aData);
                }
                // BeginInvoke returns at once. The caller gets null and the command runs later on
                // the UI thread.
                BeginInvoke(new delegate_SessionTabCommand(ExecuteInUINoAnswer), aCommand, aData);
                return null;
            }

            if (vAction is TLabControllerActions)
            {
                return ControllerResult((TLabControllerActions)vAction, aData);
            }
            if (vAction is TSQLLabMidUIActions)
            {
                switch ((TSQLLabMidUIActions)vAction)
                {
                    // Both commands only re-render the tab of the session passed in.
                    case TSQLLabMidUIActions.Lab_RefreshTab:
                    case TSQLLabMidUIActions.Lab_UpdateSession:
                        UpdateSessionTab(aData as TuningSession);
                        break;
                    case TSQLLabMidUIActions.Lab_FocusSession:
                        SelectSessionTab(aData as TuningSession);
                        break;
                    case TSQLLabMidUIActions.Lab_CloseSession:
                        // Null data means close everything. The result is a bool: false when the
                        // user cancelled a save prompt.
                        return aData == null ? CloseAllSessions() : CloseSession(aData as TuningSession);
                }
            }
            return null;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Matches delegate_SessionTabCommand for BeginInvoke. The result of ExecuteInUI is
        /// discarded.
        /// </summary>
        private void ExecuteInUINoAnswer(object aCommand, object aData)
        {
            ExecuteInUI(aCommand, aData);
        }

        /// <summary>
        /// True for the commands whose return value callers read: the bool from Lab_CloseSession,
        /// the session from each create workflow and the quit answer. Everything else can be posted
        /// without waiting.
        /// </summary>
        private static bool IsAnswerNeeded(object aAction)
        {
            if (aAction is TSQLLabMidUIActions)
            {
                return (TSQLLabMidUIActions)aAction == TSQLLabMidUIActions.Lab_CloseSession;
            }
            if (!(aAction is TLabControllerActions))
            {
                return false;
            }
            switch ((TLabControllerActions)aAction)
            {
                case TLabControllerActions.LabIsUserDontWantToQuitYet:
                case TLabControllerActions.LabWorkflowCreateNewLab:
                case TLabControllerActions.LabWorkflowCreatePlanControl:
                case TLabControllerActions.LabWorkflowCreateNewLabAndThenGetPlan:
                case TLabControllerActions.LabWorkflowCreateNewLabAndThenIndex:
                case TLabControllerActions.LabWorkflowCreateNewLabAndThenRewrite:
                case TLabControllerActions.LabWorkflowCreateNewLabAndThenAutoOptimize:
                case TLabControllerActions.LabWorkflowCreateNewLabAndThenRewriteAndIndex:
                case TLabControllerActions.LabWorkflowCreateNewLabAndThenGenPlanGuide:
                case TLabControllerActions.LabWorkflowCreateNewLabAndThenAutoGenPlanGuide:
                case TLabControllerActions.PlanControlWorkflowCreateNewPlanControlAndThenGetPlan:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The controller's results for this strip: focus and status of sessions, the workflows
        /// that open a lab from another module, the quit question and the saved-session list of
        /// frmLoadLabSession. Runs on the UI thread.
        /// </summary>
        private object ControllerResult(TLabControllerActions aAction, object aData)
        {
            switch (aAction)
            {
                // Selecting through SelectSessionTab also sends Lab_FocusSession, but only when
                // the tab was not already selected.
                case TLabControllerActions.LabFocusLabSession:
                    SelectSessionTab(aData as TuningSession);
                    break;
                case TLabControllerActions.LabUpdateSessionStatus:
                    UpdateSessionTab(aData as TuningSession);
                    break;

                // Another module hands SQL over: a new lab is created in the matching mode and the
                // main mid UI takes the SQL, the connection and the action to run next.
                case TLabControllerActions.LabWorkflowCreateNewLab:
                    // Each workflow maps to a lab mode and a next action. For example,
                    // AndThenIndex creates a Rewrite lab whose SQL info gets NextAction
                    // GenerateIndex.
                    return CreateWorkflowSession(LabMode.Rewrite, aData as TLabSQLInfoForWorkFlow, TLabNextAction.None);
                case TLabControllerActions.LabWorkflowCreateNewLabAndThenGetPlan:
                    return CreateWorkflowSession(LabMode.Rewrite, aData as TLabSQLInfoForWorkFlow, TLabNextAction.GetPlan);
                case TLabControllerActions.LabWorkflowCreateNewLabAndThenIndex:
                    return CreateWorkflowSession(LabMode.Rewrite, aData as TLabSQLInfoForWorkFlow, TLabNextAction.GenerateIndex);
                case TLabControllerActions.LabWorkflowCreateNewLabAndThenRewrite:
                    return CreateWorkflowSession(LabMode.Rewrite, aData as TLabSQLInfoForWorkFlow, TLabNextAction.Rewrite);
                case TLabControllerActions.LabWorkflowCreateNewLabAndThenAutoOptimize:
                    return CreateWorkflowSession(LabMode.Rewrite, aData as TLabSQLInfoForWorkFlow, TLabNextAction.AutoOptimize);
                case TLabControllerActions.LabWorkflowCreateNewLabAndThenRewriteAndIndex:
                    return CreateWorkflowSession(LabMode.Rewrite, aData as TLabSQLInfoForWorkFlow, TLabNextAction.RewriteAndIndex);
                case TLabControllerActions.LabWorkflowCreatePlanControl:
                    return CreateWorkflowSession(LabMode.PlanGuide, aData as TLabSQLInfoForWorkFlow, TLabNextAction.None);
                case TLabControllerActions.LabWorkflowCreateNewLabAndThenGenPlanGuide:
                    return CreateWorkflowSession(LabMode.PlanGuide, aData as TLabSQLInfoForWorkFlow, TLabNextAction.GenPlanGuide);
                case TLabControllerActions.LabWorkflowCreateNewLabAndThenAutoGenPlanGuide:
                    return CreateWorkflowSession(LabMode.PlanGuide, aData as TLabSQLInfoForWorkFlow, TLabNextAction.AutoGenPlanGuide);
                case TLabControllerActions.PlanControlWorkflowCreateNewPlanControlAndThenGetPlan:
                    return CreateWorkflowSession(LabMode.PlanGuide, aData as TLabSQLInfoForWorkFlow, TLabNextAction.GetPlan);

                // True keeps the program running: the user cancelled the save prompt of a session.
                case TLabControllerActions.LabIsUserDontWantToQuitYet:
                    // CloseAllSessions returns true when every session closed, so the negation
                    // returns false to let the program quit. A cancel on any prompt returns true,
                    // and the sessions closed before it stay closed.
                    return !CloseAllSessions();

                // The saved-session list asked for by frmLoadLabSession.
                case TLabControllerActions.LabGetListOfLab_Wait:
                    // The Wait reply turns on the dialog's loading state. Each Content reply adds
                    // one session to its list. Invalid, Complete and Error all turn the loading
                    // state off.
                    if (FLoadSessionForm != null && !FLoadSessionForm.IsDisposed)
                        FLoadSessionForm.LoadSessoinFromEngine(true);
                    break;
                case TLabControllerActions.LabGetListOfLab_Content:
                    if (FLoadSessionForm != null && !FLoadSessionForm.IsDisposed && aData is TuningSession)
                        FLoadSessionForm.UpdateDateSource((TuningSession)aData);
                    break;
                case TLabControllerActions.LabGetListOfLab_Invalid:
                case TLabControllerActions.LabGetListOfLab_Complete:
                case TLabControllerActions.LabGetListOfLab_Error:
                    if (FLoadSessionForm != null && !FLoadSessionForm.IsDisposed)
                        FLoadSessionForm.LoadSessoinFromEngine(false);
                    break;
            }
            return null;
        }

        /// <summary>
        /// Creates the lab for a workflow and hands its data to the main mid UI, which sets the
        /// connection and SQL text and starts aNextAction (TLabNextAction.None starts nothing).
        /// </summary>
        private TuningSession CreateWorkflowSession(LabMode aMode, TLabSQLInfoForWorkFlow aSQLInfo, TLabNextAction aNextAction)
        {
            // Returns null when creation failed, and the bare session when there is no SQL info to
            // hand over.
            TuningSession vSession = CreateNewSessionWithTabAdd(aMode);
            if (vSession == null || aSQLInfo == null)
            {
                return vSession;
            }
            // With None, whatever NextAction aSQLInfo already carries is kept rather than cleared.
            if (aNextAction != TLabNextAction.None)
            {
                aSQLInfo.NextAction = aNextAction;
            }
            // The main mid UI receives a two-element array: the session first, then the SQL info.
            ToMainMidUI(TSQLLabMidUIActions.Lab_WorkflowSetWorkflowData, new object[] { vSession, aSQLInfo });
            return vSession;
        }

        private void OpenSession(TuningSession aSession)
        {
            if (aSession == null)
            {
                return;
            }
            // Opening a session that already has a tab only selects it, so one session never gets
            // two tabs.
            XtraTabPage vPage = FindTab(aSession.SessionID);
            if (vPage != null)
            {
                SelectSessionTab(aSession);
                return;
            }
            // The main mid UI loads the session before its tab exists, and Lab_FocusSession
            // follows once the tab is selected.
            ToMainMidUI(TSQLLabMidUIActions.Lab_OpenLabSession, aSession);
            AddSessionTab(aSession);
            ToMainMidUI(TSQLLabMidUIActions.Lab_FocusSession, aSession);
        }

        private void LoadSessionForm_OnGetSessionList(object aObject)
        {
            // The form shows the loading state from the Wait reply on, and the saved sessions as
            // the Content replies arrive.
            if (ExecuteInController_Dispatcher != null)
            {
                // An empty TuningSessions is sent as the request. Replies come back later through
                // ExecuteInUI as the LabGetListOfLab_* actions.
                ExecuteInController_Dispatcher(TSQLLabUIActions.LabGetListOfLab, new TuningSessions());
            }
        }

        private object ToMainMidUI(TSQLLabMidUIActions aAction, object aData)
        {
            // Without a host every call returns null. DeleteSession then reports nothing deleted,
            // SaveSession skips the refresh, and CloseSession goes ahead with the close, since
            // null is not false.
            if (BaseUserControlObj == null)
            {
                return null;
            }
            // The caller ID SQLLabMain makes the host route the command to the main mid UI, not
            // back to this strip.
            return BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(aAction, TSQLLabMidUIs.SQLLabMain), aData);
        }

        private string NextSessionName()
        {
            FNewSessionCount++;
            return string.Format(C_NewSessionName, FNewSessionCount);
        }

        /// <summary>
        /// Linear search returning the first page whose session has the same SessionID. Pages
        /// without a session are skipped.
        /// </summary>
        private XtraTabPage FindTab(string aSessionID)
        {
            foreach (XtraTabPage vPage in tabSessions.TabPages)
            {
                TuningSession vSession = vPage.Tag as TuningSession;
                if (vSession != null && vSession.SessionID == aSessionID)
                {
                    return vPage;
                }
            }
            return null;
        }

        /// <summary>
        /// The tooltip shows the session's connection profile.
        /// </summary>
        private void AddSessionTab(TuningSession aSession)
        {
            XtraTabPage vPage = new XtraTabPage();
            vPage.Tag = aSession;
            vPage.Text = TabText(aSession);
            vPage.Tooltip = aSession.ConnectionProfile;
            // The flag spans both the add and the select, so SelectedPageChanged does not report
            // this as a user switch. The finally block resets it even if the control throws.
            FUpdatingTabs = true;
            try
            {
                tabSessions.TabPages.Add(vPage);
                tabSessions.SelectedTabPage = vPage;
            }
            finally
            {
                FUpdatingTabs = false;
            }
        }

        /// <summary>
        /// If the removed page was selected, the control selects another without notifying anyone.
        /// The callers read CurrentSession afterwards and send Lab_FocusSession themselves.
        /// </summary>
        private void RemoveSessionTab(XtraTabPage aPage)
        {
            FUpdatingTabs = true;
            try
            {
                tabSessions.TabPages.Remove(aPage);
            }
            finally
            {
                FUpdatingTabs = false;
            }
            // The page is disposed once it is out of the collection. Its Tag session is not
            // touched.
            aPage.Dispose();
            UpdateActions();
        }

        /// <summary>
        /// Selects the tab of a session and tells the main mid UI, unless it is selected already.
        /// </summary>
        private void SelectSessionTab(TuningSession aSession)
        {
            XtraTabPage vPage = aSession == null ? null : FindTab(aSession.SessionID);
            // Returning early when the tab is already selected avoids sending a second
            // Lab_FocusSession for the same session.
            if (vPage == null || tabSessions.SelectedTabPage == vPage)
            {
                return;
            }
            FUpdatingTabs = true;
            try
            {
                tabSessions.SelectedTabPage = vPage;
            }
            finally
            {
                FUpdatingTabs = false;
            }
            ToMainMidUI(TSQLLabMidUIActions.Lab_FocusSession, vPage.Tag as TuningSession);
            UpdateActions();
        }

        /// <summary>
        /// Copies name, status and connection of aSession into its tab's session and text.
        /// </summary>
        private void UpdateSessionTab(TuningSession aSession)
        {
            XtraTabPage vPage = aSession == null ? null : FindTab(aSession.SessionID);
            if (vPage == null)
            {
                return;
            }
            TuningSession vTabSession = vPage.Tag as TuningSession;
            // A different object with the same SessionID contributes only its non-empty name,
            // non-Default status and non-empty connection. When the tab's own object is passed in,
            // the tab is just re-rendered from it.
            if (vTabSession != aSession)
            {
                if (!string.IsNullOrEmpty(aSession.Name))
                    vTabSession.Name = aSession.Name;
                if (aSession.LabSessionStatus != TLabSessionStatus.Default)
                    vTabSession.LabSessionStatus = aSession.LabSessionStatus;
                if (!string.IsNullOrEmpty(aSession.ConnectionProfile))
                    vTabSession.ConnectionProfile = aSession.ConnectionProfile;
            }
            vPage.Text = TabText(vTabSession);
            vPage.Tooltip = vTabSession.ConnectionProfile;
        }

        private static string TabText(TuningSession aSession)
        {
            // An empty Name falls back to SessionID. For example, Name "Session 2" with status
            // Modified shows "Session 2 *", while the same session once saved shows "Session 2".
            string vText = string.IsNullOrEmpty(aSession.Name) ? aSession.SessionID : aSession.Name;
            if (aSession.LabSessionStatus == TLabSessionStatus.New || aSession.LabSessionStatus == TLabSessionStatus.Modified)
            {
                vText += C_ModifiedMark;
            }
            return vText;
        }

        private void UpdateActions()
        {
            // Save and Close act on the selected tab, so they are enabled only while a tab exists.
            // New and Open stay enabled.
            bool vHasSession = tabSessions.TabPages.Count > 0;
            btnSaveSession.Enabled = vHasSession;
            btnCloseSession.Enabled = vHasSession;
        }

        #endregion

        #region Events

        private void tabSessions_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Set by the strip's own adds, removes and selects, so only user clicks reach the main
            // mid UI here.
            if (FUpdatingTabs)
            {
                return;
            }
            TuningSession vSession = CurrentSession;
            if (vSession != null)
            {
                ToMainMidUI(TSQLLabMidUIActions.Lab_TabLabSessionChanged, vSession);
            }
            UpdateActions();
        }

        private void btnNewSession_Click(object sender, EventArgs e)
        {
            // Opens the mode menu just below the button.
            popNewSession.Show(btnNewSession, 0, btnNewSession.Height);
        }

        private void mnuNewRewrite_Click(object sender, EventArgs e)
        {
            CreateNewSessionWithTabAdd(LabMode.Rewrite);
        }

        private void mnuNewPlanControl_Click(object sender, EventArgs e)
        {
            CreateNewSessionWithTabAdd(LabMode.PlanGuide);
        }

        private void btnOpenSession_Click(object sender, EventArgs e)
        {
            DoOpenSession();
        }

        private void btnSaveSession_Click(object sender, EventArgs e)
        {
            SaveSession();
        }

        private void btnCloseSession_Click(object sender, EventArgs e)
        {
            // With no tab selected, CurrentSession is null and CloseSession returns true without
            // doing anything.
            CloseSession(CurrentSession);
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns popNewSession and tipButtons, which are created with it as their
                // container.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tabSessions fills the width left of pnlButtons, which docks right at 132 pixels and
        /// holds four 30-pixel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabSessions = new DevExpress.XtraTab.XtraTabControl();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnNewSession = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenSession = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveSession = new DevExpress.XtraEditors.SimpleButton();
            this.btnCloseSession = new DevExpress.XtraEditors.SimpleButton();
            this.popNewSession = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNewRewrite = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewPlanControl = new System.Windows.Forms.ToolStripMenuItem();
            this.tipButtons = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabSessions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.popNewSession.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSessions
            // 
            this.tabSessions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSessions.Location = new System.Drawing.Point(0, 0);
            this.tabSessions.Margin = new System.Windows.Forms.Padding(0);
            this.tabSessions.Name = "tabSessions";
            this.tabSessions.ShowToolTips = true;
            this.tabSessions.Size = new System.Drawing.Size(663, 26);
            this.tabSessions.TabIndex = 0;
            this.tabSessions.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabSessions_SelectedPageChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlButtons.Controls.Add(this.btnCloseSession);
            this.pnlButtons.Controls.Add(this.btnSaveSession);
            this.pnlButtons.Controls.Add(this.btnOpenSession);
            this.pnlButtons.Controls.Add(this.btnNewSession);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButtons.Location = new System.Drawing.Point(663, 0);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(132, 26);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnNewSession
            // 
            this.btnNewSession.Location = new System.Drawing.Point(2, 2);
            this.btnNewSession.Name = "btnNewSession";
            this.btnNewSession.Size = new System.Drawing.Size(30, 22);
            this.btnNewSession.TabIndex = 0;
            this.btnNewSession.Text = "+";
            this.tipButtons.SetToolTip(this.btnNewSession, "New session");
            this.btnNewSession.Click += new System.EventHandler(this.btnNewSession_Click);
            // 
            // btnOpenSession
            // 
            this.btnOpenSession.Location = new System.Drawing.Point(34, 2);
            this.btnOpenSession.Name = "btnOpenSession";
            this.btnOpenSession.Size = new System.Drawing.Size(30, 22);
            this.btnOpenSession.TabIndex = 1;
            this.btnOpenSession.Text = "...";
            this.tipButtons.SetToolTip(this.btnOpenSession, "Open saved sessions");
            this.btnOpenSession.Click += new System.EventHandler(this.btnOpenSession_Click);
            // 
            // btnSaveSession
            // 
            this.btnSaveSession.Location = new System.Drawing.Point(66, 2);
            this.btnSaveSession.Name = "btnSaveSession";
            this.btnSaveSession.Size = new System.Drawing.Size(30, 22);
            this.btnSaveSession.TabIndex = 2;
            this.btnSaveSession.Text = "S";
            this.tipButtons.SetToolTip(this.btnSaveSession, "Save session");
            this.btnSaveSession.Click += new System.EventHandler(this.btnSaveSession_Click);
            // 
            // btnCloseSession
            // 
            this.btnCloseSession.Location = new System.Drawing.Point(98, 2);
            this.btnCloseSession.Name = "btnCloseSession";
            this.btnCloseSession.Size = new System.Drawing.Size(30, 22);
            this.btnCloseSession.TabIndex = 3;
            this.btnCloseSession.Text = "x";
            this.tipButtons.SetToolTip(this.btnCloseSession, "Close session");
            this.btnCloseSession.Click += new System.EventHandler(this.btnCloseSession_Click);
            // 
            // popNewSession
            // 
            this.popNewSession.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewRewrite,
            this.mnuNewPlanControl});
            this.popNewSession.Name = "popNewSession";
            this.popNewSession.Size = new System.Drawing.Size(200, 48);
            // 
            // mnuNewRewrite
            // 
            this.mnuNewRewrite.Name = "mnuNewRewrite";
            this.mnuNewRewrite.Size = new System.Drawing.Size(199, 22);
            this.mnuNewRewrite.Text = "New SQL Rewrite Session";
            this.mnuNewRewrite.Click += new System.EventHandler(this.mnuNewRewrite_Click);
            // 
            // mnuNewPlanControl
            // 
            this.mnuNewPlanControl.Name = "mnuNewPlanControl";
            this.mnuNewPlanControl.Size = new System.Drawing.Size(199, 22);
            this.mnuNewPlanControl.Text = "New Plan Control Session";
            this.mnuNewPlanControl.Click += new System.EventHandler(this.mnuNewPlanControl_Click);
            // 
            // ucSQLLabSessionTabMidUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabSessions);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ucSQLLabSessionTabMidUI";
            this.Size = new System.Drawing.Size(795, 26);
            ((System.ComponentModel.ISupportInitialize)(this.tabSessions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.popNewSession.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
