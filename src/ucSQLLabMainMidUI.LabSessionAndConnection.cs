/*
 * Loads lab session content into the Lab tab's child panels, closes and saves labs, and changes a
 * session's connection, database and user. Loaded sessions are merged into TuningLabList, and the
 * SQL details, compare and deploy panels are then rebuilt through Invoke and BeginInvoke calls.
 * Connection, database and user changes are sent to the controller with LabSetConnection. The
 * session it returns is merged into TuningLabList and FCurrentSession, and the other mid-level UIs
 * are told through ExecuteInUIToUserControl. Shared state includes FCurrentSession,
 * FConnectionChanged, FConnectionHints and the IsScenarioSQLModified dictionary of the SQL details
 * panel. HandleNextAction consumes a session's NextActions queue from its head, one action per
 * call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.MessageBox;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// The mid level UI of Lab tab
    /// </summary>
    public partial class ucSQLLabMainMidUI : AsyncOnSizeChangedBaseUserControlMidLvl, ucSQLLabBaseUI.ISQLLabStatusBarShowable
    {
        #region Private methods

        /// <summary>
        /// When a thread refresh UI, it require invoke, but Invoke will be dead lock. 
        /// Invoke(refresh UI)-->SomethingHaveLockThenTransferLockToRefreshUIThread-->
        /// --BigPart of other UI work require lock and need refresh UI--->wait refresh UI thread but it in Invoke --- BaBaBa
        /// Dead Lock.
        /// So we use loadlabsession update UI part as seprested fuction.
        /// </summary>
        /// <param name="incomingSession"></param>
        private void LoadLab_UpdateReportContent(TuningSession incomingSession)
        {
            //report + chart
            Invoke(new delegate_GeneralProcSendTune(ucResolution.Return_LoadLabContect), incomingSession);
        }

        /// <summary>
        /// HelperFunction to consolidates load lab function main portion after loading scenario.
        /// These are update scenario section
        /// </summary>
        /// <param name="incomingSession"></param>
        private void LoadLab_Content(TuningSession incomingSession)
        {
            #region SQLTextDetail,Compare & Deploy suspend UI
            // Batch adding and grid suspension start only when the SQL details panel shows this
            // session. The resume and end-batch calls further down sit behind the same test, so
            // for any other session both halves are skipped and only the lab list is updated.
            if (ucSQLDetails.IsCurrentSession(incomingSession.SessionID))
            {
                //begin batch add.
                BeginInvoke(new delegate_GeneralProc(ucSQLDetails.ScenarioExplorerGrid.BeginBatchAdd));
                // The compare grid and the deploy panel enter batch mode together with the details
                // grid, so all three receive the same scenario list when EndBatchAdd runs below.
                BeginInvoke(new delegate_GeneralProc(ucCompareScenario.ScenarioExplorerGrid.BeginBatchAdd));
                BeginInvoke(new delegate_GeneralProc(ucDeploy.BeginBatchAdd));

                // The grids are suspended only after the batch-add calls have been posted. When
                // this runs off the UI thread, posted calls run in the order they were posted.
                BeginInvoke(new delegate_GeneralProc(ucSQLDetails.SuspendGrid));
                BeginInvoke(new delegate_GeneralProc(ucCompareScenario.SuspendGrid));
            }
            #endregion

            // This call is synchronous. The lab list therefore holds the incoming session before
            // GetSession reads it back further down.
            Invoke(new delegate_GeneralProcSendTune_RtnObj(TuningLabList.UpdateOrAddSession), incomingSession);

            #region SQLTextDetail,Compare & Deploy Buidl data
            // The current-session test is repeated for the build half, so resume and end-batch run
            // only when the suspend half above also ran for the same panel state.
            if (ucSQLDetails.IsCurrentSession(incomingSession.SessionID))
            {
                // This runs on the dispatcher's thread: the controls are changed on the UI thread,
                // as the calls around it are.
                Invoke(new MethodInvoker(delegate { ucCompareScenario.InitRadButtonStatus(incomingSession.Mode); }));

                // The grids are resumed before EndBatchAdd is posted, so the batched scenarios are
                // added to grids that are already live again.
                BeginInvoke(new delegate_GeneralProc(ucCompareScenario.ResumeGrid));
                BeginInvoke(new delegate_GeneralProc(ucSQLDetails.ResumeGrid));

                //end batch add
                BeginInvoke(new delegate_GeneralProcBatchRemove(
                    ucCompareScenario.ScenarioExplorerGrid.EndBatchAdd), incomingSession.ScenarioList);
                // Each EndBatchAdd receives the incoming session's ScenarioList, not the copy
                // stored in TuningLabList.
                BeginInvoke(new delegate_GeneralProcBatchRemove(
                    ucDeploy.EndBatchAdd), incomingSession.ScenarioList);
                BeginInvoke(new delegate_GeneralProcBatchRemove(
                    ucSQLDetails.ScenarioExplorerGrid.EndBatchAdd), incomingSession.ScenarioList);

                //Check available index only when current session.
                if (CurrentLabSession.SessionID == incomingSession.SessionID)
                {
                    // This test is narrower than IsCurrentSession: ManageAvailableIndex and LoadUI
                    // run only when the loaded session is CurrentLabSession itself. LoadUI
                    // refreshes the database and user boxes.
                    Invoke(new delegate_GeneralProcSendTune(ManageAvailableIndex), incomingSession);
                    // The loaded lab brings its database and user: the boxes show them.
                    LoadUI();
                }

                // Each child control marshals its own layout call through its own Invoke, and the
                // call waits until the layout has been applied.
                ucSQLDetails.Invoke(new delegate_GeneralProcSendTune(ucSQLDetails.SetScenarioModeLayout), incomingSession);
                ucCompareScenario.Invoke(new delegate_GeneralProcSendTune(ucCompareScenario.SetScenarioBarLayout), incomingSession);

                //Load original SQL detail here
                if (incomingSession.ScenarioList.Count > 0 && incomingSession.ScenarioList[0].ScenarioID == 0 && incomingSession.ScenarioList[0].HasSQLText())
                {
                    // This runs only when the list is non-empty, the first scenario has ScenarioID
                    // 0, and that scenario has SQL text. An empty list skips it. The call is
                    // posted and does not wait.
                    ucSQLDetails.BeginInvoke(new delegate_GeneralProcSendTune(
                        ucSQLDetails.LoadScenarioDetail), incomingSession);
                }

                #region Update UI components (not in  UpdateUIComponentsIfRelevant)

                //Scenario sql box & bind value box - refresh
                //Selected scenario sql box for modification
                ucSQLDetails.Invoke(new delegate_GeneralProcSendTune(ucSQLDetails.Return_SessionUpdated), incomingSession);
                #endregion

                // The rest of the method binds the grids to the object stored in TuningLabList,
                // which may be a different instance from incomingSession. If nothing is stored,
                // binding and the deploy refresh are skipped.
                TuningSession lLabSession = TuningLabList.GetSession(incomingSession);

                if (lLabSession != null)
                {
                    // One Invoke sets the mode and all the CurrentTuningSession references
                    // together, so the two panels never point at different session objects between
                    // these steps.
                    Invoke(new MethodInvoker(delegate
                    {
                        ucSQLDetails.SetMode(lLabSession.Mode);
                        ucSQLDetails.ScenarioExplorerGrid.CurrentTuningSession = lLabSession;
                        ucSQLDetails.SQLTextScenario.CurrentTuningSession = lLabSession;

                        ucCompareScenario.ScenarioExplorerGrid.CurrentTuningSession = lLabSession;
                        // The compare panel is refreshed with the stored session, while the
                        // details panel was refreshed earlier with the incoming one.
                        ucCompareScenario.Return_SessionUpdated(lLabSession);
                    }));

                    //bindvalue, indexadvisor, deploy topbar, - refresh after <=2/3 or completed
                    ucDeploy.Invoke(new delegate_GeneralProcSendTune(ucDeploy.Return_SessionUpdated), incomingSession);

                    // Toggling the deploy tab is posted last, after the deploy panel has taken in
                    // the session update.
                    BeginInvoke(new delegate_GeneralProc(ToggleDeployTab));
                }
            }
            #endregion
        }

        /// <summary>
        /// Copies PlanCost and ActualExplainPlan from incoming scenarios into the matching
        /// scenarios of the stored session. Only scenarios whose status is GetPlanError,
        /// DetectingBindVarsError or CreatTempTableError are copied. Other scenarios, and incoming
        /// scenarios with no stored match, are left untouched.
        /// </summary>
        private void UpdateActualObjectDataWhenGetPlanError(TuningSession aSession)
        {
            TuningSession lLabSession = TuningLabList.GetSession(aSession);
            foreach (Scenario aScen in aSession.ScenarioList)
            {
                if (aScen.Status == TLabScenarioStatus.GetPlanError ||
                    aScen.Status == TLabScenarioStatus.DetectingBindVarsError ||
                    aScen.Status == TLabScenarioStatus.CreatTempTableError)
                {
                    Scenario lScenario = lLabSession.GetScenario(aScen);
                    if (lScenario != null)
                    {
                        lScenario.PlanCost = aScen.PlanCost;
                        lScenario.ActualExplainPlan = aScen.ActualExplainPlan;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the head of the stored session's NextActions queue, starts that action on the SQL
        /// details panel and dequeues it. An action not listed in the switch stays at the head and
        /// is not run. UpdateUIComponentsIfRelevant runs whenever the queue was non-empty on entry,
        /// even if nothing was dequeued.
        /// </summary>
        private void HandleNextAction(TuningSession incomingSession)
        {
            TuningSession lSession = TuningLabList.GetSession(incomingSession.SessionID);
            if (lSession != null &&
                lSession.NextActions != null &&
                lSession.NextActions.Count > 0)
            {
                TLabNextAction lNxtAction = lSession.NextActions.Peek();
                switch (lNxtAction)
                {
                    case TLabNextAction.GetPlan:
                        // GetPlan is dequeued before its start call. The other direct actions are
                        // started first and dequeued afterwards.
                        lSession.NextActions.Dequeue();
                        this.ucSQLDetails.AutoStartGetPlan(lSession);
                        break;
                    case TLabNextAction.GenerateIndex:
                        this.ucSQLDetails.AutoStartIndexing(lSession);
                        lSession.NextActions.Dequeue();
                        break;
                    case TLabNextAction.Rewrite:
                        this.ucSQLDetails.AutoStartRewrite(lSession);
                        lSession.NextActions.Dequeue();
                        break;
                    case TLabNextAction.AutoOptimize:
                        this.ucSQLDetails.AutoStartAutoOptimize(lSession);
                        lSession.NextActions.Dequeue();
                        break;
                    case TLabNextAction.RewriteAndIndex:
                        this.ucSQLDetails.AutoStartRewriteAndIndex(lSession);
                        lSession.NextActions.Dequeue();
                        break;

                    case TLabNextAction.CreaTempTableThenAutoOptimize:
                        // The temp-table variants post the temp-table manager with FromTempScript
                        // and the follow-up action as arguments. The entry is dequeued at once, so
                        // the follow-up travels as an argument, not as a queue entry.
                        this.BeginInvoke(new delegate_GeneralProcSendString(
                            this.ucSQLDetails.ShowTempTableManager), lSession.FromTempScript, TLabNextAction.AutoOptimize);
                        lSession.NextActions.Dequeue();
                        break;
                    case TLabNextAction.CreaTempTableThenGenerateIndex:
                        this.BeginInvoke(new delegate_GeneralProcSendString(
                            this.ucSQLDetails.ShowTempTableManager), lSession.FromTempScript, TLabNextAction.GenerateIndex);
                        lSession.NextActions.Dequeue();
                        break;
                    case TLabNextAction.CreaTempTableThenRewrite:
                        this.BeginInvoke(new delegate_GeneralProcSendString(
                            this.ucSQLDetails.ShowTempTableManager), lSession.FromTempScript, TLabNextAction.Rewrite);
                        lSession.NextActions.Dequeue();
                        break;
                    case TLabNextAction.CreaTempTableThenGetPlan:
                        this.BeginInvoke(new delegate_GeneralProcSendString(
                            this.ucSQLDetails.ShowTempTableManager), lSession.FromTempScript, TLabNextAction.GetPlan);
                        lSession.NextActions.Dequeue();
                        break;

                    case TLabNextAction.CreaTempTableThenRewriteAndIndex:
                        this.BeginInvoke(new delegate_GeneralProcSendString(
                            this.ucSQLDetails.ShowTempTableManager), lSession.FromTempScript, TLabNextAction.RewriteAndIndex);
                        lSession.NextActions.Dequeue();
                        break;
                    case TLabNextAction.GenPlanGuide:
                        this.ucSQLDetails.AutoStartGenPlanGuide(lSession);
                        lSession.NextActions.Dequeue();
                        break;
                    case TLabNextAction.AutoGenPlanGuide:
                        this.ucSQLDetails.AutoStartAutoGenPlanGuide(lSession);
                        lSession.NextActions.Dequeue();
                        break;
                    case TLabNextAction.RebuildPlanGuideScript:
                        this.ucSQLDetails.AutoStartRebuildPlanGuideScript(lSession);
                        lSession.NextActions.Dequeue();
                        break;
                    case TLabNextAction.SetCursor:
                        //Auto click set cursor
                        this.ucSQLDetails.AutoSetCursor(lSession);
                        lSession.NextActions.Dequeue();

                        //Recursively look for the cursor setting
                        HandleNextAction(lSession);
                        break;
                }//Switch

                //Remove the NextAction if it is empty
                if (lSession.NextActions != null &&
                    lSession.NextActions.Count == 0)
                {
                    // An empty queue is replaced by null. The guard at the top treats null and
                    // empty alike.
                    lSession.NextActions = null;
                }

                this.ucSQLDetails.UpdateUIComponentsIfRelevant(incomingSession);
            }//Next action stack not empty
        }//Handle next action

        /// <summary>
        /// Re-parents the main panel, fills it and brings it to the front. ShowDesc does the same
        /// for the description page, so whichever ran last is on top.
        /// </summary>
        private void ShowMainUI()
        {
            pnlSQLLabMain.Parent = this;
            pnlSQLLabMain.Dock = DockStyle.Fill;
            pnlSQLLabMain.BringToFront();
        }

        private void ShowDesc()
        {
            ucSQLLabDescription.Parent = this;
            ucSQLLabDescription.Dock = DockStyle.Fill;
            ucSQLLabDescription.BringToFront();
        }

        /// <summary>
        /// Shows the close prompt with the session name editable. On Yes with a changed name, a
        /// LabModifyLab request is sent. The dialog result is returned either way, so the caller
        /// decides on saving or closing.
        /// </summary>
        private DialogResult RenameSavePrompt(string aMessage, TuningSession _Tun)
        {
            using (frmCloseSessionRenamePrompt frm = new frmCloseSessionRenamePrompt(rcString.Question_CloseTuningSession_Caption,  aMessage, 
                _Tun.Name))
            {
                DialogResult result = frm.ShowDialog();
                if ((result == DialogResult.Yes)  &&
                    (_Tun.Name != frm.SessionName))
                {
                    // A fresh TuningSession carries only the ID, the new name and the optimization
                    // goal. The lab object itself is not sent.
                    TuningSession grp = new TuningSession();
                    grp.SessionID = _Tun.SessionID;
                    grp.Name = frm.SessionName;
                    grp.OptimizationGoal = _Tun.OptimizationGoal;
                    BaseUserControlObj.ExecuteInController.Invoke(TSQLLabUIActions.LabModifyLab, grp);
                }
                return result;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// this should be called when user remove the lab from the toolbar. 
        /// For New lab, call a prompt
        /// For Modified lab, call a prompt
        /// </summary>
        /// <param name="aLab"></param>
        public bool CloseLab(TuningSession aLab)
        {
            #region Transferd from HandleSessionClose

            // Saves first without forcing, so a modified SQL text of the selected scenario is
            // stored before the lab's state is read below.
            this.SaveCurrentLabSession(false,false);

            // Asks for the lab's scenarios using a clone of aLab with a new Scenario(0) in place
            // of its own. The result is folded into the stored session.
            TuningSession lClonedSession = (TuningSession)this.Action_OnLabMidUI(TAction.GetScenario, TScenarioScope.All, aLab.CloneWithoutScenarioButAddCloneInstead(new Scenario(0)));
            TuningSession lSession = TuningLabList.GetSession(aLab.SessionID);

            // If either the stored session or the scenario reply is missing, the method returns
            // false and the lab is not closed.
            if (lSession == null || lClonedSession == null)
            {
                return false;
            }

            lSession.UpdateTunSessionWithScenarioDetail(lClonedSession);

            //intialize Dialog result and closed value, used to close the session.
            DialogResult result = DialogResult.Yes;
            // Defaults to closed. Each status branch below replaces this value, or keeps it when
            // it closes without asking.
            bool closed = true;
            switch (lSession.LabSessionStatus)
            {
                case TLabSessionStatus.New:
                  
                    // A new lab prompts only when its first scenario has original SQL text.
                    // Without scenarios or text, it is discarded through SaveIfYesCloseIfNo with
                    // No.
                    if (lSession.ScenarioList.Count > 0)
                    {
                        if (!String.IsNullOrEmpty(lSession.ScenarioList[0].SQL.OriginalSQL.SQLText))
                        {
                            // The lab is activated before the rename prompt is shown.
                            ExecuteInController.Invoke(TSQLLabUIActions.LabActuveTuningLab, null);
                            result = RenameSavePrompt(ResourceStringConvert(rcString.Question_SaveNewLab_Content),  lSession);
                            closed = SaveIfYesCloseIfNo(lSession, result);
                        }
                        else
                        {
                            SaveIfYesCloseIfNo(lSession, DialogResult.No);
                            closed = true;
                        }
                    }
                    else
                    {
                        SaveIfYesCloseIfNo(lSession, DialogResult.No);
                        closed = true;
                    }
                    break;
                case TLabSessionStatus.Modified:
                    // A modified lab asks Yes/No/Cancel. SaveIfYesCloseIfNo turns the answer into
                    // the closed value.
                    result = ZenmeMex.MessageBox.ShowMessage.Question(ResourceStringConvert(rcString.Question_SaveModifyLab_Content),
                                                                                     rcString.Question_CloseTuningSession_Caption
                                                                                     , ""
                                                                                     , MessageBoxButtons.YesNoCancel);

                    closed = SaveIfYesCloseIfNo(lSession, result);
                    break;

                // A saved lab closes with no prompt and no further save.
                case TLabSessionStatus.Saved:
                    //Closing session without Prompt message boxes.
                    closed = true;
                    break;
                default:
                    // Any other status asks the new-lab question with the session name appended to
                    // the text.
                    result = ZenmeMex.MessageBox.ShowMessage.Question(ResourceStringConvert(rcString.Question_SaveNewLab_Content) + lSession.Name,
                                                                                    rcString.Question_CloseTuningSession_Caption,
                                                                                    "",
                                                                                    MessageBoxButtons.YesNoCancel);

                    closed = SaveIfYesCloseIfNo(lSession, result);

                    break;
            }

            return closed;
            #endregion
        }

        /// <summary>
        /// Public function for calling save from session tab container level
        /// </summary>
        /// <param name="aForceToSaveSession"></param>
        public void SaveCurrentLabSession(bool aForceToSaveSession,bool DirectSkipOutdatedFlag)
        {
            //Force to save (Ctrl+s)
            if (aForceToSaveSession)
            {
                //not allowing to modify z_ scenario for deployment
                if (ucSQLDetails.SQLTextScenario.SelectedScenarioType != TScenarioType.ExperimentalDeployment &&
                    ucSQLDetails.SQLTextScenario.SelectedScenarioType != TScenarioType.BaselineDeployment)
                {
                    //pops out the message to preserve the scenario text
                    ModifyScenario(DirectSkipOutdatedFlag,false);
                }
            }
            else
            {                
                //Only save silently when enabled
                bool lIsModified = false;

                // The silent path needs a current session and a scenario text control, because
                // both are part of the lookup key.
                if (CurrentLabSession != null && ucSQLDetails.SQLTextScenario != null)
                {
                    // The key joins the session ID and the selected scenario ID as strings, for
                    // example session 12 and scenario 3 give "123". A missing key leaves
                    // lIsModified false, so nothing is saved.
                    ucSQLDetails.IsScenarioSQLModified.TryGetValue(CurrentLabSession.SessionID.ToString() + ucSQLDetails.SQLTextScenario.SelectedScenarioID.ToString(), out lIsModified);

                    // Deployment scenarios are never saved from here, on either the forced or the
                    // silent path.
                    if (lIsModified &&
                        ucSQLDetails.SQLTextScenario.SelectedScenarioType != Common.TScenarioType.ExperimentalDeployment &&
                        ucSQLDetails.SQLTextScenario.SelectedScenarioType != Common.TScenarioType.BaselineDeployment)
                    {
                        //Silient save
                        ModifyScenario(DirectSkipOutdatedFlag, true);
                    }
                }
            }
            // The modified flag of the selected scenario is dropped after every call, whether or
            // not anything was saved.
            if (CurrentLabSession != null)
            {
                ucSQLDetails.IsScenarioSQLModified.Remove(CurrentLabSession.SessionID.ToString() + ucSQLDetails.SQLTextScenario.SelectedScenarioID.ToString());
            }
        }
        /// <summary>
        /// GetConnectionAndSchema
        /// </summary>
        /// <param name="aGroup"></param>
        /// <returns></returns>
        public bool GetConnectionAndSchema(ref TuningSession aGroup,bool aPromptFormOnlyIfEmptyProfileString)
        {
            // The method returns true when no dialog was needed or the controller accepted the new
            // connection. It returns false when there is no controller, the dialog was cancelled,
            // or the controller returned nothing.
            bool lResult = false;
            #region Sanity checks
            // Without the controller nothing can be verified, so the method returns false.
            if (this.BaseUserControlObj.ExecuteInController == null)
            {
                return lResult;
            }
            #endregion

            // A null session needs no connection and counts as success.
            if (aGroup != null)
            {
                // The dialog appears when the profile string is empty, or whenever
                // aPromptFormOnlyIfEmptyProfileString is false. Otherwise the existing profile is
                // accepted without prompting.
                if (aGroup.ConnectionProfile == String.Empty ||
                    aPromptFormOnlyIfEmptyProfileString == false)
                {
                    // The old profile is kept so the panel is cleared further down only when the
                    // profile string really changed.
                    String oldProfileString = aGroup.ConnectionProfile;
                    //if able to set connection, reconnect to group

                    using (frmSelectConnection dbConnForm = new frmSelectConnection(aGroup.ConnectionProfile, aGroup.ParsingDatabase, aGroup.ParsingSchema, TBaseCommon.ProductModule.TPOLoc))
                    {
                        // In Guide mode a validation handler refuses some connections before the
                        // dialog can accept them. Other modes get only a different help entry.
                        if (aGroup.Mode == SQLSvr.Business.Common.LabMode.Guide)
                        {
                            dbConnForm.InitHelp(TMessageLocation.TPO_Databse_for_tunning);
                            dbConnForm.ValidateConnection += delegate(object sender, ValidateConnectionEventArgs e)
                                {
                                    switch (e.ConnProfile.DBEdition)
                                    {
                                        // The Azure and Express editions are refused by edition,
                                        // each with its own message, before any version test runs.
                                        case DBEditions.AzureDB:
                                            e.Validation = false;
                                            e.Message = rcString.PlanGuide_NoSupport_SQLAzure;
                                            return;
                                        case DBEditions.EXP:
                                            e.Validation = false;
                                            e.Message = rcString.PlanGuide_NoSupport_SQLExpress;
                                            return;
                                        default:
                                            break;
                                    }

                                    // A version in the V2005 category is refused. The message
                                    // depends on whether it also matches V75. Versions outside
                                    // V2005 pass unchanged.
                                    if (ConnectionProfile.MatchVersionCategory(e.ConnProfile.DBVersion,
                                         DBVersionCategories.V2005))
                                    {
                                        if (ConnectionProfile.MatchVersionCategory(e.ConnProfile.DBVersion,
                                             DBVersionCategories.V75))
                                        {
                                            e.Validation = false;
                                            e.Message = rcString.PlanGuide_NoSupport;
                                        }
                                        else
                                        {
                                            e.Validation = false;
                                            e.Message = rcString.PlanGuide_NoSupport_SQLAzure;
                                        }
                                    }
                                };
                        }
                        else
                            dbConnForm.InitHelp(TMessageLocation.TPM_Databse);

                        // Only OK applies the choice. Any other dialog result leaves aGroup
                        // untouched and the result false.
                        if (dbConnForm.ShowDialog() == DialogResult.OK)
                        {
                            try
                            {
                                // The wait cursor is restored in the finally block even if the
                                // controller call throws.
                                this.Cursor = Cursors.WaitCursor;

                                //Set Connecition Result
                                aGroup.ConnectionProfile = dbConnForm.ConnectionProfiler;
                                // The profile, database and user are written into aGroup before
                                // verification, so they stay on it even when the controller
                                // returns null.
                                aGroup.ParsingDatabase = dbConnForm.DatabaseName;
                                aGroup.ParsingSchema = dbConnForm.Parsinguser;
                                //Send to controller for verification
                                TuningSession lSession = (TuningSession)ExecuteInController.Invoke(TSQLLabUIActions.LabSetConnection, aGroup);
                                // The follow-up steps run only when the controller returns a
                                // session. A null reply leaves the result false.
                                if (lSession != null)
                                {
                                    ucCompareScenario.SetConnection(aGroup);
                                    // The handle is set to -1 here, while ConnOrDBUserChanged sets
                                    // it to null.
                                    FCurrentSession.ConnHandle = -1;
                                    //This make sense, becuase this is running in the main thread
                                    ucDeploy.Requery();
                                    // The lab list is updated first, then aGroup is refreshed from
                                    // the reply. Because aGroup is passed by ref, the caller's
                                    // session sees the change.
                                    UpdateTuningLabList(lSession, false);
                                    aGroup.UpdateTunSession(lSession);

                                    //let the sqllabsessiontab know the conn is changed
                                    lResult = true;
                                    // The connection-connected notice goes out before either tab
                                    // refresh.
                                    BaseUserControlObj.ExecuteInUIToUserControl(
                                        new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ConnectionConnected, TSQLLabMidUIs.SQLLabMain), lSession.ConnectionProfile);
 
                                    //Refresh tab UI - if successfully connected
                                    BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_RefreshTab, TSQLLabMidUIs.SQLLabMain), lSession);

                                    // The session tab is refreshed with aGroup, while the main UI
                                    // above is refreshed with the reply.
                                    BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_RefreshTab, TSQLLabMidUIs.SQLLabSessionTab), aGroup);

                                    // Hints are cleared before RefreshConnectionStatus runs. That
                                    // call is marshalled only when this code runs off the UI
                                    // thread.
                                    FConnectionHints = String.Empty;
                                    if (InvokeRequired)
                                    {
                                        Invoke(new delegate_RefreshHintWithObjPara(RefreshConnectionStatus), lSession, true);
                                    }
                                    else
                                    {
                                        RefreshConnectionStatus(lSession, true);
                                    }

                                    if (oldProfileString != dbConnForm.ConnectionProfiler)
                                    {
                                        // The panel is cleared only when it has a handle, because
                                        // Invoke needs one.
                                        if (this.ucSQLDetails.IsHandleCreated)
                                        {
                                            this.ucSQLDetails.Invoke(new delegate_GeneralProcSendTune(this.ucSQLDetails.ClearUIOnConnectionChanged), lSession);
                                            
                                        }
                                    }
                                    // The outdated flag is reloaded last, after all the UI
                                    // refreshes.
                                    LoadOutdatedFlag(lSession,false);
                                }
                            }
                            finally
                            {
                                this.Cursor = Cursors.Default;
                            }

                        }
                    }
                }
                else
                {
                    //skip this time because we already have a connection string and accepct automatical sig-on
                    lResult = true;
                }
            }
            else
            {
                // A null session needs no connection, so the result is true.
                lResult = true;
            }

            return lResult;
        }
        
        /// <summary>
        /// Update intelligence level
        /// </summary>
        public void UpdateIntelligenceLevel()
        {
            // Guide mode reads the plan-guide level. A value of "Custom" shows as "Custom" instead
            // of the level.
            if (CurrentLabSession != null && CurrentLabSession.Mode == LabMode.Guide)
            {
                if (TParaOpt.Instance.CustomPlanGuideInt == "Custom")
                {
                    this.FBtnOptIntelligence.Caption = "Custom";
                    FBtnOptIntelligence.Hint = String.Format(ResourceStringConvert(rcString.Main_OptimizeIL_Hint), "Custom");
                }
                else
                {
                    this.FBtnOptIntelligence.Caption = TParaOpt.Instance.PlanGuideIntLevel.ToString();
                    FBtnOptIntelligence.Hint = String.Format(ResourceStringConvert(rcString.Main_OptimizeIL_Hint),
                                                             TParaOpt.Instance.PlanGuideIntLevel);
                }
            }
            else if (CurrentLabSession != null && CurrentLabSession.Mode == LabMode.Optimization)
            {
                // Optimization mode reads OptInt instead. With no session, or another mode, the
                // caption and hint are left as they were.
                if (TParaOpt.Instance.OptInt.Value == "Custom")
                {
                    this.FBtnOptIntelligence.Caption = "Custom";
                    FBtnOptIntelligence.Hint = String.Format(ResourceStringConvert(rcString.Main_OptimizeIL_Hint), "Custom");
                }
                else
                {
                    this.FBtnOptIntelligence.Caption = TParaOpt.Instance.OptIntLevel.ToString();
                    FBtnOptIntelligence.Hint = String.Format(ResourceStringConvert(rcString.Main_OptimizeIL_Hint),
                                                             TParaOpt.Instance.OptIntLevel);
                }
            }
            // The supertip is rebuilt in every case, from whatever caption and hint the button now
            // has.
            this.FBtnOptIntelligence.SuperTip =
                RefreshSuperToolTip(this.FBtnOptIntelligence.SuperTip, FBtnOptIntelligence.Description,
                                    FBtnOptIntelligence.Hint);

            // The index button does not depend on the session and is updated on every call.
            if (TParaIdx.Instance.IdxInt.Value == "Custom")
            {
                this.FBtnIndexIntelligence.Caption = "Custom";
                FBtnIndexIntelligence.Hint = String.Format(ResourceStringConvert(rcString.Main_IndexIL_Hint), "Custom");
            }
            else
            {
                this.FBtnIndexIntelligence.Caption = TParaIdx.Instance.IdxIntLevel.ToString();
                FBtnIndexIntelligence.Hint = String.Format(ResourceStringConvert(rcString.Main_IndexIL_Hint),
                                                           TParaIdx.Instance.IdxIntLevel);
            }
            this.FBtnIndexIntelligence.SuperTip =
                RefreshSuperToolTip(this.FBtnIndexIntelligence.SuperTip, FBtnIndexIntelligence.Description,
                                    FBtnIndexIntelligence.Hint);
        }

        /// <summary>
        /// Create a new session in the default mode, or show the description page when it is enabled.
        /// </summary>
        public void CreateDefaultSessionIfDefaultToCreate()
        {
            // When the description page is turned off, a session is created in the configured
            // default mode and added as a tab. Otherwise only the description page is shown.
            if (!TParaSQLab.Instance.ShowCreateSessionDesc)
            {
                SQLLabSessionTabMideUI.CreateNewSessionWithTabAdd(TParaSQLab.Instance.DefaultCreateTuningSessionMode);
            }
            else
            {
                ShowDesc();
            }
        }

        /// <summary>
        /// Used for load config file to identify initial column width and column order. 
        /// Specicall called after the Grid View is initialized.
        /// 
        /// Ask Sql details, Compare scenario and deploy part to load their respective layouts.
        /// </summary>
        /// <param name="aScope"></param>
        public void LoadLayout(TLabSaveLoadLayoutScope aScope)
        {
            // Layout is suspended while all three child controls load their layouts, then resumed
            // once.
            this.SuspendLayout();

            ucSQLDetails.LoadLayout(aScope);
            ucCompareScenario.LoadLayout(aScope);
            ucDeploy.LoadLayout(aScope);

            this.ResumeLayout();
        }

        /// <summary>
        /// Save layout setting of lab tab. Asking sql detail, compare scenario, deployment plan to save
        /// their layout information.
        /// </summary>
        /// <param name="aScope"></param>
        public void SaveLayout(TLabSaveLoadLayoutScope aScope)
        {
            ucSQLDetails.SaveLayout(aScope);
            ucCompareScenario.SaveLayout(aScope);
            ucDeploy.SaveLayout(aScope);
        }

        /// <summary>
        /// Delete all layout setting saved in user prefrence folder and set to current layout.
        /// - Make the lab tab reset from defalt file
        /// - Reset other tab
        /// - remember to call save lab tab after call this function.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            // Being static, this resets only the shared defaults of each child type and of the
            // load dialog.
            ucSQLLabSQLDetails.ResetDefaultLayout();
            ucSQLLabCompareScenario.ResetDefaultLayout();
            ucLabDeloyPlanGuide.ResetDefaultLayout();
            frmLoadLabSession.ResetDefaultLayout();
        }

        /// <summary>
        /// Helper function to initialize tab page - should be called in CreateSingleUI
        /// </summary>
        /// <param name="aUserControlObj"></param>
        public void SetLabSessionTabBaseUserControlObj(BaseUserControl aUserControlObj)
        {
            // The base object is assigned before the tab control is registered under
            // SQLLabSessionTab.
            ucSQLLabSessionTabMidUI1.BaseUserControlObj = aUserControlObj;
            ucSQLLabSessionTabMidUI1.AddUserControlToBase(TSQLLabMidUIs.SQLLabSessionTab, ucSQLLabSessionTabMidUI1);
        }

        #endregion

        #region Events

        /// <summary>
        /// Must disconnect from current grou and be not be in execution
        /// </summary>
        private void barBtnDefineConnection_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nothing happens when a change is not allowed.
            if (!IsAllowChangeConnection())
            {
                return;
            }
            // Passing false always opens the dialog, even when a profile already exists.
            if (FCurrentSession != null)
            {
                GetConnectionAndSchema(ref FCurrentSession, false);
            }

        }
        /// <summary>
        /// Allow to change database only when
        ///  1) In session not in unkown status
        ///  2) If not same
        /// </summary>
        private void FBtnDefineDatabase_ShowingEditor(object sender, ItemCancelEventArgs e)
        {
            // When a change is not allowed, the handler returns before the display text is
            // refreshed.
            if (!IsAllowChangeConnection())
            {
                return;
            }

            // After a connection change, the database and user lists are reloaded with a
            // connection check.
            if (FConnectionChanged)
            {
                string lPreviousDB = FCurrentSession.ParsingDatabase;
                string lPreviousSchema = FCurrentSession.ParsingSchema;
                // The reload resets the selections, so the previous database and user are put back
                // afterwards.
                if (ucDBSchema.InitialDBAndSchemaListWithCheckConnection())
                {
                    InitParsingDatabaseDropDownList();
                    InitParsingUserDropDownList();
                    FConnectionChanged = false;

                    ucDBSchema.SelectedDatabase = lPreviousDB;
                    ucDBSchema.SelectedUser = lPreviousSchema;
                }
                else
                {
                    // If the reload fails, the flag stays set, so the next opening tries again.
                    // The display text is not refreshed.
                    return;
                }
            }

            InitDatabaseAndUserDisplayText(FCurrentSession);
        }

        private void FRepLookUp_Database_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The current user is cleared before the database is selected, so the new database
                // starts with no user.
                FCurrentSession.DBAccessHelper.CurrentUser = string.Empty;
                LookUpEdit lLookUpEdit = sender as LookUpEdit;
                // A null EditValue would throw here. The cursor is still restored by the finally
                // block.
                ucDBSchema.SelectedDatabase = lLookUpEdit.EditValue.ToString();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void FRepLookUp_User_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                LookUpEdit lLookUpEdit = sender as LookUpEdit;
                // The user is applied to the schema control in the same way, under a wait cursor.
                ucDBSchema.SelectedUser = lLookUpEdit.EditValue.ToString();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void ConnOrDBUserChanged(TuningSession aGroup)
        {
            // The controller verifies the changed clone. A null reply changes nothing.
            TuningSession lSession = (TuningSession)BaseUserControlObj.ExecuteInController.Invoke(TSQLLabUIActions.LabSetConnection, aGroup);
            if (lSession != null)
            {
                //conn handle should set to disconnected
                FCurrentSession.ConnHandle = null;
                // The connection handle is reset, then the lab list is updated, then
                // FCurrentSession is updated on the UI thread.
                UpdateTuningLabList(lSession, false);
                Invoke(new delegate_GeneralProcSendTune(FCurrentSession.UpdateTunSession), lSession);

                // Hints are rebuilt from the reply, where GetConnectionAndSchema clears them
                // instead.
                FConnectionHints = GetConnectionHintsString(lSession);

                BaseUserControlObj.ExecuteInUIToUserControl(
                    new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ConnectionConnected, TSQLLabMidUIs.SQLLabMain), lSession.ConnectionProfile);

                //Refresh tab UI - if successfully connected
                BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_RefreshTab, TSQLLabMidUIs.SQLLabSessionTab), lSession);

                // The outdated flag is loaded for the clone that was sent. The deploy panel is
                // requeried after that.
                LoadOutdatedFlag(aGroup, false);
                ucDeploy.Requery();
            }
        }

        private void ucDBSchema_SelectedDBChanged(object sender, EventArgs e)
        {
            //validate database before setting
            if (String.IsNullOrEmpty(ucDBSchema.ErrorMessage))
            {
                // A null EditValue selects an empty database name.
                string lDatabaseSelected = string.Empty;
                if ((sender as LookUpEdit).EditValue != null)
                {
                    lDatabaseSelected = (sender as LookUpEdit).EditValue.ToString();
                }

                // A clone without jobs carries the change, so FCurrentSession is changed only
                // through the controller's reply.
                TuningSession lSession = (TuningSession)FCurrentSession.CloneWithoutJobs();
                lSession.ConnectionProfile = FCurrentSession.ConnectionProfile;
                lSession.ParsingDatabase = lDatabaseSelected;
                // The schema control is set to the chosen database before the controller call.
                ucDBSchema.SelectedDatabase = lDatabaseSelected;
                ConnOrDBUserChanged(lSession);

                // After the database changes, the user list is rebuilt, then tooltips and database
                // hints are refreshed from FCurrentSession.
                InitParsingUserDropDownList();

                RefreshConnectionToolTips(FCurrentSession);

                RefreshDatabaseComboxHints(FCurrentSession);
            }
            
            // The display text is refreshed even when the schema control reports an error and
            // nothing changed.
            InitDatabaseAndUserDisplayText(FCurrentSession);
        }


        private void ucDBSchema_SelectedSchemaChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(ucDBSchema.ErrorMessage))
            {
                string lSchemaSelected = string.Empty;

                // Appending an empty string turns a null EditValue into "", so null and empty both
                // give an empty schema.
                if (!String.IsNullOrEmpty((sender as LookUpEdit).EditValue + String.Empty))
                {
                    lSchemaSelected = (sender as LookUpEdit).EditValue.ToString();
                }
                TuningSession lSession = (TuningSession)FCurrentSession.CloneWithoutJobs();
                lSession.ConnectionProfile = FCurrentSession.ConnectionProfile;
                lSession.ParsingSchema = lSchemaSelected;
                ConnOrDBUserChanged(lSession);
                // The user box shows FCurrentSession's schema after the update, not the raw
                // selection.
                FBtnDefineUser.EditValue = FCurrentSession.ParsingSchema;

                RefreshConnectionToolTips(FCurrentSession);

                RefreshSchemaComboxHints(FCurrentSession);
            }
            // As with the database handler, the display text is refreshed on every call.
            InitDatabaseAndUserDisplayText(FCurrentSession);
        }

        /// <summary>
        /// Click Button OptIntelligence, when scenario in guide mode bring up OptimizePlanILOptionForm
        /// else
        /// bring up OptimizeILOptionForm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOptIntelligence_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A null session falls to the else branch and opens the general optimization option.
            if (FCurrentSession != null && FCurrentSession.Mode == LabMode.Guide)
            {
                ExecuteInController_Dispatcher(TSQLLabUIActions.LabOpenOptimizePlanControlILOption, null);
            }
            else
            {
                ExecuteInController_Dispatcher(TSQLLabUIActions.LabOpenOptimizeILOption, null);
            }
        }

        private void btnIndexIntelligence_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteInController_Dispatcher(TSQLLabUIActions.LabOpenIndexILOption, null);
        }

        /// <summary>
        /// Received event from the event bubbling when there is event from Midlvl UI sent to main middle
        /// This defines what we are going to do when the control send us following event
        /// </summary>
        private void ucSQLDetails_ShowOptimizeIL(object sender, EventArgs e)
        {
            // The click handlers ignore their event args, so null is passed.
            btnOptIntelligence_ItemClick(sender, null);
        }

        private void ucSQLDetails_ShowIndexIL(object sender, EventArgs e)
        {
            btnIndexIntelligence_ItemClick(sender, null);
        }

        private void ucSQLLabMainMidUI_SizeChanged(object sender, EventArgs e)
        {
            // Invoke needs a created handle. Before that, the resize of the docking windows is
            // skipped.
            if (IsHandleCreated)
            {
                Invoke(new delegate_GeneralProc(ucSQLDetails.ResizeDockingWindows));
                Invoke(new delegate_GeneralProc(ucCompareScenario.ResizeDockingWindows));
                Invoke(new delegate_GeneralProc(ucResolution.ResizeDockingWindows));
            }
        }

        #endregion

        #region ISQLLabStatusBarShowable Members

        public void ScenarioExplorerGrid_OnScenarioSelectedChange(int aSelectedScenarios)
        {
            // The stored count changes only when the value differs. The status bar is redrawn only
            // when the selected-scenario message is visible, but the count is stored either way.
            if (aSelectedScenarios != FSelectedScenarioCount)
            {
                FSelectedScenarioCount = aSelectedScenarios;
                if (SelectedScenarioMsgVisible)
                {
                    ((ucSQLLabBaseUI)this.BaseUserControlObj).RefreshStatusBar();
                } 
            }
        }

        #endregion
    }
}
