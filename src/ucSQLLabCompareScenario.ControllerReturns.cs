/*
 * Keeps the left and right SQL text and plan panes of a scenario comparison view in step with one
 * tuning session, FCurrentSession. The Return_* callbacks receive a TuningSession and mostly
 * ignore it unless its SessionID matches the focused session. Before touching controls they
 * usually check IsHandleCreated and marshal work onto the UI thread with Invoke.
 * ChangeFocusedSession swaps the focused session, clears and reloads the UI, then selects the
 * original scenario on the left and the best (or current) scenario on the right. UpdateTextAndPlan
 * picks a pane's SQL text by lab mode and then calls UpdatePlan, which loads the plan XML
 * variants, clears plans on error statuses and links each plan to its compare plan.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Common.CommonCtrls;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.XtraGrid.Views.Base;
using ucSQLLabTextEditor = ZenmeMex.SQLSvr.SQLLab.ucSQLLabTextEditor;




namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabCompareScenario : 
        ZenmeMex.Common.AsyncOnSizeChangedBaseXtraUserControl
    {
        #region Update text and analysis
        /// <summary>
        /// Sets the editor's mode, session ID and scenario ID first, then its SQL text and index
        /// references, and calls UpdatePlan last. That order matters because UpdatePlan reads the
        /// editor's SQLText and IndexReferences count, not the scenario's.
        /// </summary>
        private void UpdateTextAndPlan(Scenario aScenario, ucSQLTextAndPlan aTextAndPlan, bool reload)
        {
            aTextAndPlan.TextEditor.SetUIMode(this.FCurrentSession.Mode, aTextAndPlan.TextEditor.SelectedScenarioType);
            aTextAndPlan.TextEditor.SessionID = this.FCurrentSession.SessionID;
            aTextAndPlan.TextEditor.ScenarioID = aScenario.ScenarioID;

            // Outside PlanGuide mode the scenario's own original SQL is shown. A null text leaves
            // whatever text the editor already held.
            if (this.FCurrentSession.Mode != LabMode.PlanGuide)
            {
                if (aScenario.SQL.OriginalSQL.SQLText != null)
                    aTextAndPlan.TextEditor.SQLText = aScenario.SQL.OriginalSQL.SQLText;
            }
            else
            {
                // In PlanGuide mode there are three cases. A parameterizable hint object with an
                // assigned parameterization type shows its parameterized SQL. Any other scenario
                // not generated as a hint set shows the session's original scenario SQL. Hint-set
                // scenarios show their hinted display text.
                if (aScenario != null && aScenario.HintAltObject != null && aScenario.HintAltObject.Parameterizable && aScenario.HintAltObject.ParameterizationType != TParameterizationType.NotAssigned)
                {
                    // The session's UI format action decides between the display form
                    // (GetFormattedSQL) and the plain parameterized form of the same hint object.
                    if (FCurrentSession.UIFormatAction == FormatAction.GetFormattedSQL)
                    {
                        aTextAndPlan.TextEditor.SQLText = aScenario.HintAltObject.PFormSQLText_Disp;
                    }
                    else
                    {
                        aTextAndPlan.TextEditor.SQLText = aScenario.HintAltObject.PFormSQLText;
                    }            
                }
                else if(aScenario.GeneratedType != TScenarioType.HintSets)
                {
                    aTextAndPlan.TextEditor.SQLText = FCurrentSession.OriginalScenario.SQL.OriginalSQL.SQLText;
                }
                else
                {
                    // A hint-set scenario with no hinted display text falls back to its own
                    // original SQL, so the editor is never given an empty hinted string.
                    if (string.IsNullOrEmpty(aScenario.SQLDispWithHint))
                        aTextAndPlan.TextEditor.SQLText = aScenario.SQL.OriginalSQL.SQLText;
                    else
                        aTextAndPlan.TextEditor.SQLText = aScenario.SQLDispWithHint;
                }
                
            }

            // Index references are assigned only when there is at least one, so a null or empty
            // list keeps the editor's previous references. UpdatePlan then decides its index flags
            // from the editor's count.
            if (aScenario.IndexReferences != null && aScenario.IndexReferences.Count > 0)
            {
                aTextAndPlan.TextEditor.IndexReferences = aScenario.IndexReferences;
            }            
            UpdatePlan(aScenario, aTextAndPlan, reload);            
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Exposes the two panes so other parts of the lab can reach each pane's editor and plan
        /// controls directly.
        /// </summary>
        public ucSQLTextAndPlan LeftSQLTextAndPlan { get { return this.ucSQLTextAndPlan_Left; } }
        public ucSQLTextAndPlan RightSQLTextAndPlan { get { return this.ucSQLTextAndPlan_Right; } }
        /// <summary>
        /// Reloads both panes from the scenario each editor currently has selected, right pane
        /// first. A pane with no selection is skipped by UpdatePlan's null check.
        /// </summary>
        public void UpdatePlanLeftAndRight(bool reload)
        {
            this.UpdatePlan(this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario, this.ucSQLTextAndPlan_Right, reload);
            this.UpdatePlan(this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenario, this.ucSQLTextAndPlan_Left, reload);
        }
        /// <summary>
        /// Fills one pane's plan control from a scenario. A null scenario returns before anything
        /// changes, so the pane keeps its current plan.
        /// </summary>
        private void UpdatePlan(Scenario aScenario, ucSQLTextAndPlan aTextAndPlan, bool reload)
        {
            if (aScenario == null)
            {
                return;
            }
            // Asks the main lab UI whether this scenario ID is in the ignore-outdated-flag
            // process. The result is cast to Boolean, so that command must return a boxed bool.
            // The flag tells PopulatePlan to display the plan as if not truncated.
            Boolean displayPlanAsIfNotTruncated = (Boolean)this.FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_DuringIgnoreOutdatedFlagProcess, TSQLLabMidUIs.SQLLabMain),
                aScenario.ScenarioID);
            
            // Both index-related arguments come from the editor's index reference count. Example:
            // an editor with 2 references passes true, true, while one with 0 passes false, false.
            // The empty-text and plan-guide-in-use flags are passed through alongside reload.
            SQLLabCommon.PopulatePlan(aScenario, aTextAndPlan.Plan,
                (aTextAndPlan.TextEditor.IndexReferences.Count > 0),
                (aTextAndPlan.TextEditor.IndexReferences.Count > 0),
                displayPlanAsIfNotTruncated,
                string.IsNullOrEmpty(aTextAndPlan.TextEditor.SQLText), //We should not use the trimmed version by aTextAndPlan.TextEditor.SQLTextTrimmed, because we might have uses a quote identifier in a object name, thus the detection fails.
                this.FCurrentSession.PlanGuideInUsed != null,
                reload);
            // The missing-index warning is allowed only for scenarios generated by index tuning
            // and is switched off for every other type, so it cannot carry over from a previous
            // scenario.
            if (aScenario.GeneratedType == TScenarioType.Indexes)
            {
                aTextAndPlan.Plan.AllowShowMissingIndexWarning = true;
            }
            else
            {
                aTextAndPlan.Plan.AllowShowMissingIndexWarning = false;
            }

            // Each plan XML variant (actual, execution, virtual) is copied only when the scenario
            // has SQL and a non-empty value. Otherwise it is set to empty, so a plan from the
            // previously shown scenario does not linger.
            if (aScenario.SQL != null && !string.IsNullOrEmpty(aScenario.SQL.PlanXML))
                aTextAndPlan.Plan.ActualPlanXml = aScenario.SQL.PlanXML;
            else
                aTextAndPlan.Plan.ActualPlanXml = string.Empty;

            if (aScenario.SQL != null && !string.IsNullOrEmpty(aScenario.ExecutionExplainPlan))
                aTextAndPlan.Plan.ActExecutionPlanXml = aScenario.ExecutionExplainPlan;
            else
                aTextAndPlan.Plan.ActExecutionPlanXml = string.Empty;            

            if (aScenario.SQL != null && !string.IsNullOrEmpty(aScenario.VirtualExplainPlan))
                aTextAndPlan.Plan.VirtualPlanXml = aScenario.VirtualExplainPlan;
            else
                aTextAndPlan.Plan.VirtualPlanXml = string.Empty;
            
            // HasBaselinedPlan changes only when PlanGuideUsed has a value. A null leaves the
            // pane's earlier setting in place.
            if(aScenario.PlanGuideUsed.HasValue)
                aTextAndPlan.Plan.HasBaselinedPlan = aScenario.PlanGuideUsed.Value;
            // The baseline popup is hidden only when PlanGuideNotUsed is explicitly true. A null
            // or false value shows it.
            if (aScenario.PlanGuideNotUsed.HasValue && aScenario.PlanGuideNotUsed.Value)
                aTextAndPlan.Plan.IsShowBaselinePopup = false;
            else
                aTextAndPlan.Plan.IsShowBaselinePopup = true;
            
            //if the retrieval of only the Est plan failed, we clear the Act plan so that BG won't preference to use the Act plan
            switch (aScenario.Status)
            {
                // Plan-retrieval, bind-variable detection and temp-table errors empty the actual
                // plan XML that was set above. If the actual plan is the one on screen, the view
                // is cleared and its tab page refreshed so no stale actual plan stays visible.
                case TLabScenarioStatus.GetPlanError:
                case TLabScenarioStatus.DetectingBindVarsError:
                case TLabScenarioStatus.CreatTempTableError:
                    aTextAndPlan.Plan.ActualPlanXml = string.Empty;
                    if (aTextAndPlan.Plan.CurrentPlanType == TPlanType.Actual)
                    {
                        aTextAndPlan.Plan.Clear();
                        aTextAndPlan.Plan.UpdateTabpage();
                    }
                    break;
                // A virtual-plan error does the same for the virtual plan only. Any other status
                // keeps the XML assigned earlier in this method.
                case TLabScenarioStatus.GetVirtualPlanError:
                    aTextAndPlan.Plan.VirtualPlanXml = string.Empty;
                    if (aTextAndPlan.Plan.CurrentPlanType == TPlanType.Virtual)
                    {
                        aTextAndPlan.Plan.Clear();
                        aTextAndPlan.Plan.UpdateTabpage();
                    }
                    break;
            }

            // Links each plan to the other: the main plan compares against the compare plan, and
            // the compare plan against the main plan. When the other side is empty, a plan
            // compares against its own XML. Example: an empty compare plan makes the main plan
            // compare to itself.
            if (string.IsNullOrEmpty(aTextAndPlan.Plan.ComparePlan.Xml))
                aTextAndPlan.Plan.CompareToPlanXML = aTextAndPlan.Plan.Xml;
            else
                aTextAndPlan.Plan.CompareToPlanXML = aTextAndPlan.Plan.ComparePlan.Xml;
            if (string.IsNullOrEmpty(aTextAndPlan.Plan.Xml))
                aTextAndPlan.Plan.ComparePlan.CompareToPlanXML = aTextAndPlan.Plan.ComparePlan.Xml;
            else
                aTextAndPlan.Plan.ComparePlan.CompareToPlanXML = aTextAndPlan.Plan.Xml;
            
            
        }

        /// <summary>
        /// Empties all three plan XML variants and then clears the view. This is the full reset
        /// that UpdatePlan applies to only one variant on an error status.
        /// </summary>
        internal void PlanClearData(ucExplainPlan aPlan)
        {
            aPlan.VirtualPlanXml = string.Empty;
            aPlan.ActualPlanXml = string.Empty;
            aPlan.ActExecutionPlanXml = string.Empty;
            aPlan.Clear();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Brings this whole comparison control to the front of its parent's z-order.
        /// </summary>
        internal void BringUIToFront()
        {
            this.BringToFront();
        }
        #endregion Public Methods

        #region Private methods

        /// <summary>
        /// Switches the scenario explorer grid to the double style and moves it under
        /// tlwScenarioExplorer by reparenting.
        /// </summary>
        internal void BringGridToFront()
        {
            this.ucScenarioExplorer.GridStyle = ucScenarioExplorerGrid.TGridStyle.Double;
            this.ucScenarioExplorer.Parent = this.tlwScenarioExplorer;
        }

        #endregion Private Methods
        
        #region SendTune Data End
        /// <summary>
        /// Bring session related data on UI.
        /// </summary>
        /// <param name="aNewSession"></param>
        internal void ChangeFocusedSession(TuningSession aNewSession)
        {
            #region Do null check to quick avoid all bellowing work
            // Reselecting the same session object, or passing null, returns without touching the
            // UI. A different object with the same SessionID still goes through the full reload.
            if (object.ReferenceEquals(this.FCurrentSession, aNewSession))
                return;
            if (object.ReferenceEquals(aNewSession, null))
                return;
            #endregion

            #region Clean existed UI state
            // ClearAllData runs on the UI thread, and only once the window handle exists, because
            // Invoke needs a handle to marshal to.
            if (this.IsHandleCreated)                                                                                          
                this.Invoke(new delegate_GeneralProc(ClearAllData));
            #endregion 

            #region Load new UI state
            // The new session is stored before LoadUI runs, so LoadUI and the child controls
            // assigned below all see the new session rather than the old one.
            this.CurrentSession = aNewSession;
            this.Invoke(new delegate_GeneralProc(LoadUI));

            // The explorer, both pane editors and the plan-guide editor all get the same session
            // reference, then the connection is set from it.
            this.ucScenarioExplorer.CurrentTuningSession = this.FCurrentSession;
            this.ucSQLTextAndPlan_Right.TextEditor.CurrentTuningSession = this.FCurrentSession;
            this.ucSQLTextAndPlan_Left.TextEditor.CurrentTuningSession = this.FCurrentSession;
            this.ucSQLLabTextEditor_Plan.CurrentTuningSession = this.FCurrentSession;

            SetConnection(this.FCurrentSession);
            #endregion
            // The navigator panels of both panes are shown only in PlanGuide mode and hidden in
            // every other mode.
            if (this.FCurrentSession.Mode == LabMode.PlanGuide)
            {
                this.ucSQLTextAndPlan_Left.PanelNavigatorVisible = true;
                this.ucSQLTextAndPlan_Right.PanelNavigatorVisible = true;
            }
            else
            {
                this.ucSQLTextAndPlan_Left.PanelNavigatorVisible = false;
                this.ucSQLTextAndPlan_Right.PanelNavigatorVisible = false;
            }

            // Moves the explorer grid's focused row to the scenario the right pane already shows,
            // found by its ScenarioID.
            if (ucSQLTextAndPlan_Right.TextEditor.SelectedScenario != null)
            {
                ucScenarioExplorer.ScenarioExplorerGridView.FocusedRowHandle = ucScenarioExplorer.GetGridRowHandle(this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario.ScenarioID);
            }
            // Automatic selection needs a handle, a session and at least one scenario. An empty
            // scenario list leaves both panes as they are.
            if (this.IsHandleCreated && this.FCurrentSession != null && this.FCurrentSession.ScenarioList.Count > 0)
            {
                #region Show focused scenario
                if (this.FCurrentSession.OriginalScenario != null)
                {
                    // The left pane is reloaded with the original scenario only when its text or
                    // plan is empty. If the original is already selected, the index is first set
                    // to -1, so the next assignment is a real change rather than the same value
                    // again.
                    if (string.IsNullOrEmpty(ucSQLTextAndPlan_Left.TextEditor.SQLText) || string.IsNullOrEmpty(ucSQLTextAndPlan_Left.Plan.Xml))
                    {
                        if (ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioID == this.FCurrentSession.OriginalScenario.ScenarioID)
                            this.ucSQLTextAndPlan_Left.TextEditor.SQLNavigator.SelectedIndex = -1;

                        this.ucSQLTextAndPlan_Left.TextEditor.SQLNavigator.SelectedIndex = this.ucSQLTextAndPlan_Left.TextEditor.GetSelecteIndexByScenarioID(this.FCurrentSession.OriginalScenario.ScenarioID);
                    }

                }
                // Chooses the right pane's target: the session's best scenario when its ID is not
                // -1, else the right pane's current scenario, else the original. Example: a best
                // scenario with ID -1 and an empty right pane gives the original scenario.
                Scenario bestVisible = null;
                if (this.FCurrentSession.BestScenario != null && this.FCurrentSession.BestScenario.ScenarioID != -1)
                    bestVisible = this.FCurrentSession.BestScenario;
                else
                        bestVisible = ucSQLTextAndPlan_Right.TextEditor.SelectedScenario == null ? this.FCurrentSession.OriginalScenario : ucSQLTextAndPlan_Right.TextEditor.SelectedScenario;

                if (bestVisible != null)
                {
                    // The right pane is reloaded only when its text is empty or it shows the same
                    // scenario as the left pane. This keeps a different scenario the user picked
                    // on the right. The -1 step serves the same purpose as on the left.
                    if (string.IsNullOrEmpty(ucSQLTextAndPlan_Right.TextEditor.SQLText) || ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID == ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioID)
                    {
                        if (ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID == bestVisible.ScenarioID)
                            this.ucSQLTextAndPlan_Right.TextEditor.SQLNavigator.SelectedIndex = -1;
                        this.ucSQLTextAndPlan_Right.TextEditor.SQLNavigator.SelectedIndex = this.ucSQLTextAndPlan_Right.TextEditor.GetSelecteIndexByScenarioID(bestVisible.ScenarioID);
                    }
                    
                }
                #endregion
            }
            // Best-scenario icons in both editors are refreshed on the UI thread after the
            // selections above have been made.
            this.Invoke(new delegate_GeneralProc(this.ucSQLTextAndPlan_Left.TextEditor.RefreshIconForBestScenario));
            this.Invoke(new delegate_GeneralProc(this.ucSQLTextAndPlan_Right.TextEditor.RefreshIconForBestScenario));

        }

        /// <summary>
        /// In PlanGuide mode with at least one scenario, copies the original SQL of the scenario
        /// with ID 0 into the plan editor. A missing scenario 0 leaves the editor unchanged.
        /// </summary>
        internal void Return_SessionUpdated(TuningSession aSession)
        {
            if (aSession != null && aSession.Mode == LabMode.PlanGuide && aSession.ScenarioList.Count > 0)
            {
                var orgScenario = aSession.GetScenarioById(0);
                if (orgScenario != null)
                {
                    ucSQLLabTextEditor_Plan.SQLText = orgScenario.SQL.OriginalSQL.SQLText;
                }
            }
        }

        /// <summary>
        /// The incoming session argument is not read here. Both editors refresh their best-scenario
        /// icons directly, without Invoke.
        /// </summary>
        internal void OptimizationGoalChanged(TuningSession aTune)
        {
            // Written this way to get rid of an ObjectDisposedException that made SendTune fail an
            // assert.
            this.ucSQLTextAndPlan_Right.TextEditor.RefreshIconForBestScenario();
            this.ucSQLTextAndPlan_Left.TextEditor.RefreshIconForBestScenario();
        }
        #endregion

        /// <summary>
        /// BeginDataUpdate stops the grid from reacting to data changes until ResumeGrid calls
        /// EndDataUpdate, so the two must be called in pairs.
        /// </summary>
        internal void SuspendGrid()
        {
            ucScenarioExplorer.ScenarioExplorerGridView.BeginDataUpdate();
        }

        internal void ResumeGrid()
        {
            ucScenarioExplorer.ScenarioExplorerGridView.EndDataUpdate();
        }

        /// <summary>
        /// Force-closes every active tool window in the dock manager so none stays open after the
        /// module closes.
        /// </summary>
        internal void CleanUpBeforeModuleClose()
        {
            dockManager1.CloseAllActiveToolWindows(true);
        }

        /// <summary>
        /// For each tool window, halves its height and moves the vertical splitter and both pane
        /// splitters back by one. With n windows the splitters move n positions in total. Example:
        /// 3 windows of height 200 end at 100 each, and every splitter moves back by 3. Layout is
        /// suspended so the changes apply together at ResumeLayout.
        /// </summary>
        internal void ResizeDockingWindows()
        {
            this.SuspendLayout();
            for (int i = 0; i < dockManager1.ToolWindows.Count; i++)
            {
                dockManager1.ToolWindows[i].Height = dockManager1.ToolWindows[i].Height / 2;
                this.splitContainerControl_Vertical.SplitterPosition = this.splitContainerControl_Vertical.SplitterPosition - 1;
                this.ucSQLTextAndPlan_Left.SplitPosition = this.ucSQLTextAndPlan_Left.SplitPosition - 1;
                this.ucSQLTextAndPlan_Right.SplitPosition = this.ucSQLTextAndPlan_Right.SplitPosition - 1;
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Runs UpdateActions on the UI thread, but only for the current session and only when a
        /// handle exists. Any other object or session is ignored.
        /// </summary>
        internal void Return_TunAutoTuneWaitToUpdate(object aTuningSession)
        {
            TuningSession tun = aTuningSession as TuningSession;
            if (this.IsHandleCreated && tun != null && this.FCurrentSession != null
                && tun.SessionID == this.FCurrentSession.SessionID)
            {
                Invoke(new delegate_GeneralProcSendTune(UpdateActions), new Object[] { aTuningSession });
            }
        }

        /// <summary>
        /// For the current session, updates the best scenario's selected index directly on the
        /// calling thread. There is no Invoke and no handle check here.
        /// </summary>
        internal void Return_TunAutoTuneUpdate(object aTuningSession)
        {
            TuningSession tun = aTuningSession as TuningSession;
            if (tun == null || FCurrentSession == null || tun.SessionID != this.FCurrentSession.SessionID)
                return;
            UpdateBestScenrioSelectedIndex();
        }

        /// <summary>
        /// On completion, points the right pane's navigator at the session's best alternative ID
        /// when a best scenario exists, then refreshes the actions on the UI thread with the
        /// current session.
        /// </summary>
        internal void Return_TunAutoTuneCompletUpdate(object aTuningSession)
        {
            TuningSession tun = aTuningSession as TuningSession;
            if (tun == null || FCurrentSession == null || FCurrentSession.SessionID != tun.SessionID)
                return;
            if (this.IsHandleCreated)
            {
                if(FCurrentSession != null && FCurrentSession.BestScenario != null)
                    this.ucSQLTextAndPlan_Right.TextEditor.SQLNavigator.SelectedIndex = this.ucSQLTextAndPlan_Right.TextEditor.GetSelecteIndexByScenarioID(FCurrentSession.BestAlternativeID);

                Invoke(new delegate_GeneralProcSendTune(UpdateActions), new Object[] { FCurrentSession });
            }

        }

        /// <summary>
        /// Unlike the other callbacks, this one does not compare session IDs. When a handle exists
        /// it clears all data, initializes the focused SQL text from the given session, then
        /// updates the actions, each step through Invoke and in that order.
        /// </summary>
        internal void Return_GetScenariosWaitToUpdate(TuningSession aTunLab)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_GeneralProc(this.ClearAllData));
                this.Invoke(new delegate_GeneralProcSendTune(this.InitSQLTextFocused), new Object[] { aTunLab });
                Invoke(new delegate_GeneralProcSendTune(UpdateActions), new Object[] { aTunLab });
            }

        }

        /// <summary>
        /// The backing approach is to update the plan that currently is visible on the screen.
        /// The currently visible plans are Best / Org so these two plans need updating.
        /// There is still some how an issue if they are the same plan (compare to self likely), 
        /// but we can solve that separate.
        /// 
        /// The if-else test for FCurrentsession covers the session having been lost since we finished
        /// the compare. This can happen if the user runs several compare's and cancel one, and at the same
        /// time long running SQL is finished they currentsession is reference is lost.
        /// </summary>
        /// <param name="aTunSession"></param>
        internal void Return_GetScenariosUpdate(object aTunSession)
        {
            TuningSession tun = aTunSession as TuningSession;
            if (tun == null)
            {
                return;
            }
            else if (FCurrentSession != null)
            {
                if (tun.SessionID == this.FCurrentSession.SessionID && this.IsHandleCreated && tun.ScenarioList.Count > 0 )
                {
                    // For each pane whose selected scenario has a real ID (not -1) and is found by
                    // IndexOf in the incoming list, the pane's selection-changed handler gets a
                    // session clone with a clone of that scenario added. The pane therefore loads
                    // from copies, not from the incoming objects.
                    int idx = -1;
                    if (this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenario != null && this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenario.ScenarioID != -1)
                    {
                        idx = tun.ScenarioList.IndexOf(this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenario);
                        if (idx != -1)
                        {
                            TuningSession clone = tun.Clone();
                            clone.AddScenario(tun.ScenarioList[idx].Clone());
                            this.Invoke(new ucSQLLabTextEditor.ISQLNavigatorCtrlEventHandler(this.SQLTextEditor_OnSelectedSecnarioChanged_Left), new Object[] { clone });
                        }
                    }
                    if (this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario != null && this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario.ScenarioID != -1)
                    {
                        idx = tun.ScenarioList.IndexOf(this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario);
                        if (idx != -1)
                        {
                            TuningSession clone = tun.Clone();
                            clone.AddScenario(tun.ScenarioList[idx].Clone());
                            this.Invoke(new ucSQLLabTextEditor.ISQLNavigatorCtrlEventHandler(this.SQLTextEditor_OnSelectedSecnarioChanged_Right), new Object[] { clone });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The backing approach is to update the plan that currently is visible on the screen.
        /// The currently visible plans are Best / Org so these two plans need updating.
        /// There is still some how an issue if they are the same plan (compare to self likely), 
        /// but we can solve that separate. 
        /// </summary>
        /// <param name="aTunSession"></param>
        internal void Return_GetScenariosCompleteUpdate(object aTunSession)
        {
            TuningSession tun = aTunSession as TuningSession;
            if (tun == null)
            {
                return;
            }
            // For the current session, and only with a handle, the original scenario is unselected
            // first and the completion layout is then loaded, both on the UI thread.
            if (this.IsHandleCreated && this.FCurrentSession != null && this.FCurrentSession.SessionID == tun.SessionID)
            {
                //do not check if the best plan has been retrieved. In the workspace get plan cannot be trusted since
                // it considers a completed scenario as if the handle is null.
                Invoke(new delegate_GeneralProc(this.UnSelectedOriginal));
            }
            
            // This runs only for the current session and only while the handle exists.
            if (this.IsHandleCreated && this.FCurrentSession != null && this.FCurrentSession.SessionID == tun.SessionID)
                Invoke(new delegate_GeneralProc(LoadUIWhenComplete));

           // The actions are refreshed whenever a handle exists, even when the incoming session is
           // not the current one; the current session is passed, not the incoming one.
           if (this.IsHandleCreated)
               Invoke(new delegate_GeneralProcSendTune(UpdateActions), new Object[] { this.FCurrentSession });
           

        }

        /// <summary>
        /// Refreshes the actions on the UI thread for the current session only, and only while a
        /// handle exists.
        /// </summary>
        internal void Return_ExecuteSQLWaitToUpdate(object aTunSession)
        {
            TuningSession tun = aTunSession as TuningSession;
            if (tun == null || this.FCurrentSession == null || tun.SessionID != this.FCurrentSession.SessionID)
            {
                return;
            }

            if (this.IsHandleCreated)
            {
                Invoke(new delegate_GeneralProcSendTune(UpdateActions), new object[] { tun });
            }

        }

        /// <summary>
        /// The purpose of this code is to update the plans that are visible
        /// with new plans that will contains the new actual statistics.
        ///
        /// If not visible then skip.
        /// 
        /// </summary>
        /// <param name="aTunSession"></param>
        internal void Return_ExecuteSQLUpdate(object aTunSession)
        {
            TuningSession tun = aTunSession as TuningSession;
            if (tun == null || this.FCurrentSession == null || tun.SessionID != this.FCurrentSession.SessionID)
            {
                return;
            }
            // The best scenario's index is updated first. Then every pane showing a scenario found
            // in the incoming list is reloaded from the incoming session itself, not a clone, and
            // with no check for ID -1.
            UpdateBestScenrioSelectedIndex();

            if (this.IsHandleCreated && tun.ScenarioList.Count > 0)
            {
                int idx = -1;
                if (this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenario != null)
                {
                    idx = tun.ScenarioList.IndexOf(this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenario);
                    if (idx != -1)
                        this.Invoke(new ucSQLLabTextEditor.ISQLNavigatorCtrlEventHandler(this.SQLTextEditor_OnSelectedSecnarioChanged_Left), new Object[] { tun });
                }
                if (this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario != null)
                {
                    idx = tun.ScenarioList.IndexOf(this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario);
                    if (idx != -1)
                        this.Invoke(new ucSQLLabTextEditor.ISQLNavigatorCtrlEventHandler(this.SQLTextEditor_OnSelectedSecnarioChanged_Right), new Object[] { tun });

                }
            }

        }

        /// <summary>
        /// Method is used when a test plan or actual plan has been retrieved. 
        /// When retrieved we have to update the UI to a  whole, since we can't assume
        /// anything about if the we are in this tunscenario the user will be when other scenarios have been received.
        /// </summary>
        /// <param name="aTunSession"></param>
        internal void Return_ExecuteSQLCompleteUpdate(object aTunSession)
        {
            TuningSession tun = aTunSession as TuningSession;
            if (tun == null || this.FCurrentSession == null || this.FCurrentSession.SessionID != tun.SessionID)
            {
                return;
            }
            
            
            // Refreshes the explorer. If the right pane has nothing selected and the best scenario
            // has a real ID, the right navigator is pointed at the best alternative, and the
            // actions are then refreshed on the UI thread.
            if (this.IsHandleCreated)
            {
                this.ucScenarioExplorer.Refresh();
                if (this.FCurrentSession != null && FCurrentSession.BestScenario != null && ucSQLTextAndPlan_Right.TextEditor.SelectedScenario == null && FCurrentSession.BestScenario != null && FCurrentSession.BestScenario.ScenarioID != -1)
                    this.ucSQLTextAndPlan_Right.TextEditor.SQLNavigator.SelectedIndex = this.ucSQLTextAndPlan_Right.TextEditor.GetSelecteIndexByScenarioID(FCurrentSession.BestAlternativeID);
                Invoke(new delegate_GeneralProcSendTune(UpdateActions), new Object[] { this.FCurrentSession });
            }
        }

        
        /// <summary>
        /// Any argument that is not a TuningSession is ignored. For the current session with a
        /// handle, UpdateActions runs through Invoke using the delegate_UpdateItem delegate type.
        /// </summary>
        internal void UpdateUIComponentsIfRelevant(object aObject)
        {
            {
                if (aObject != null && aObject is TuningSession && this.FCurrentSession != null)
                {
                    TuningSession tun = (TuningSession)aObject;
                    // The IsHandleCreated check keeps SendTune from trying to update the UI of a
                    // disposed user control, which failed an assert.
                    if (tun.SessionID == this.FCurrentSession.SessionID && this.IsHandleCreated)
                    {
                        Invoke(new delegate_UpdateItem(UpdateActions), new Object[] { tun });
                    }
                }
            }
        }

        internal void Return_GetPlan(object aTuningSession)
        {
            // The direct cast throws InvalidCastException for any other type, while a null
            // argument passes through and is caught by the null check below.
            TuningSession aG = (TuningSession)aTuningSession;

            if (aG != null && this.FCurrentSession != null)
            {
                // fix: if you deleted a session, dialog hang here
                if (aG.SessionID == FCurrentSession.SessionID)
                {
                    // Only the first scenario in the incoming list is handled. It is merged into
                    // the focused session with UpdateScenario before either pane is refreshed.
                    if (aG.ScenarioList.Count > 0)
                    {
                        Scenario scenario = aG.ScenarioList[0];
                        // In PlanGuide mode, when this is the original scenario, its SQL text is
                        // also kept as the plan-guide session's original SQL text.
                        if (FCurrentSession.Mode == LabMode.PlanGuide)
                        {
                            if (scenario.ScenarioID == FCurrentSession.OriginalScenario.ScenarioID)
                            {
                                this.PlanGuideSessionOriginalSQLText = scenario.SQL.OriginalSQL.SQLText;
                            }
                        }
                        FCurrentSession.UpdateScenario(scenario);

                        if (scenario.ScenarioID == this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioID
                            || scenario.ScenarioID == this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID)
                        {
                            // When the plan is done, the main UI is asked, with the incoming
                            // session, for a fresh copy through Lab_GetScenario, and the first
                            // scenario of the returned session is used. A result that is not a
                            // TuningSession comes back null from the as cast.
                            if (scenario.Status == TLabScenarioStatus.GetPlanDone)
                            {
                                TuningSession tunAfterClone = this.FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetScenario, TSQLLabMidUIs.SQLLabMain), aG) as TuningSession;
                                scenario = tunAfterClone.ScenarioList[0];
                            }

                            // Left and right are checked separately, so a scenario shown in both
                            // panes updates both, each through Invoke.
                            if (scenario.ScenarioID == this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioID)
                            {
                                Invoke(new delegate_ReturnSQL(this.Return_SQLUpdated), new Object[] { scenario });
                            }

                            if (scenario.ScenarioID == this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID)
                            {
                                Invoke(new delegate_ReturnSQL(this.Return_CompareSQLUpdated), new Object[] { scenario });
                            }
                        }
                    }
                }
            }
        }

        internal void RefreshSQLTextAsFormattedOrUnformatted(object aTuningSession)
        {
            // Acts only in PlanGuide mode and only for the current session. The argument is cast
            // with as before SessionID is read.
            if (this.FCurrentSession != null && this.FCurrentSession.Mode == LabMode.PlanGuide
                && (aTuningSession as TuningSession).SessionID == this.FCurrentSession.SessionID
                )
            {
                {
                    TuningSession streamIn;
                    int idx = -1;
                    // Each pane showing a scenario with a real ID, found in the session's list, is
                    // reloaded with a session copy holding a clone of that scenario, so its SQL
                    // text is rebuilt.
                    if (this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenario != null && this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenario.ScenarioID != -1)
                    {
                        idx = this.FCurrentSession.ScenarioList.IndexOf(this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenario);
                        if (idx != -1)
                        {
                            streamIn = this.FCurrentSession.CloneWithoutScenarioButAddCloneInstead(this.FCurrentSession.ScenarioList[idx].Clone());
                            this.Invoke(new ucSQLLabTextEditor.ISQLNavigatorCtrlEventHandler(this.SQLTextEditor_OnSelectedSecnarioChanged_Left), new Object[] { streamIn });
                        }
                    }
                    if (this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario != null && this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario.ScenarioID != -1)
                    {
                        idx = this.FCurrentSession.ScenarioList.IndexOf(this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario);
                        if (idx != -1)
                        {
                            streamIn = this.FCurrentSession.CloneWithoutScenarioButAddCloneInstead(this.FCurrentSession.ScenarioList[idx].Clone());
                            this.Invoke(new ucSQLLabTextEditor.ISQLNavigatorCtrlEventHandler(this.SQLTextEditor_OnSelectedSecnarioChanged_Right), new Object[] { streamIn });
                        }
                    }
                }

                // After both panes are reloaded, the SQL differences between the left and right
                // editors are highlighted again.
                SetHighlightSQLDiff(this.ucSQLTextAndPlan_Left.TextEditor.Editor, this.ucSQLTextAndPlan_Right.TextEditor.Editor);
            }
        }

        /// <summary>
        /// For each pane whose text or plan is empty, the navigator index is set to -1 and then
        /// back to its previous value, which reselects the same scenario and reloads the pane. If
        /// the index was already -1, both assignments are -1.
        /// </summary>
        internal void RefreshSQLEditorData()
        {
            // added the updating of the text as well
            if (string.IsNullOrEmpty(ucSQLTextAndPlan_Left.TextEditor.SQLText) || string.IsNullOrEmpty(ucSQLTextAndPlan_Left.Plan.Xml))
            {
                int selected = ucSQLTextAndPlan_Left.TextEditor.SQLNavigator.SelectedIndex;
                ucSQLTextAndPlan_Left.TextEditor.SQLNavigator.SelectedIndex = -1;
                ucSQLTextAndPlan_Left.TextEditor.SQLNavigator.SelectedIndex = selected;
            }
            if (string.IsNullOrEmpty(ucSQLTextAndPlan_Right.TextEditor.SQLText) || string.IsNullOrEmpty(ucSQLTextAndPlan_Right.Plan.Xml))
            {
                int selected = this.ucSQLTextAndPlan_Right.TextEditor.SQLNavigator.SelectedIndex;
                this.ucSQLTextAndPlan_Right.TextEditor.SQLNavigator.SelectedIndex = -1;
                this.ucSQLTextAndPlan_Right.TextEditor.SQLNavigator.SelectedIndex = selected;
            }
        }

        /// <summary>
        /// There are some serious issues with the implementation of this two methods. But I cannot see how to resolve it.
        /// 
        /// </summary>
        /// <param name="aTuningSession"></param>
        internal void Return_IsSQLModified(object aTuningSession)
        {
            // Works like Return_GetPlan, but the pane updaters are called directly, without Invoke
            // or a re-fetch. A pane is updated only when the scenario has SQL, is selected there,
            // and is not still in GettingPlan status.
            TuningSession aG = (TuningSession)aTuningSession;

            if (aG != null && this.FCurrentSession != null)
            {
                if (aG.SessionID == FCurrentSession.SessionID)
                {
                    if (aG.ScenarioList.Count > 0)
                    {
                        Scenario s = aG.ScenarioList[0];
                        FCurrentSession.UpdateScenario(s);

                        // The PlanGuide original SQL text is refreshed from the updated original
                        // scenario, as Return_GetPlan does.
                        if (FCurrentSession.Mode == LabMode.PlanGuide
                            && s.ScenarioID == FCurrentSession.OriginalScenario.ScenarioID)
                            this.PlanGuideSessionOriginalSQLText = s.SQL.OriginalSQL.SQLText;

                        // add check for existance of SQL, Since SQL IsModfiied return only SQLModified or not, not plan retrieved
                        if (s.SQL != null
                            && this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenario != null
                            && this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioID == s.ScenarioID
                            && s.Status != TLabScenarioStatus.GettingPlan)
                        {
                            Return_SQLUpdated(s);
                        }
                        // add check for existance of SQL, Since SQL IsModfiied return only SQLModified or not, not plan retrieved
                        if (s.SQL != null
                            && this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario != null
                            && this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID == s.ScenarioID
                             && s.Status != TLabScenarioStatus.GettingPlan
                            )
                        {
                            Return_CompareSQLUpdated(s);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Routes an index-reference change to whichever pane, or both panes, currently shows that
        /// scenario ID, and only for the focused session.
        /// </summary>
        internal void IndexReferenceUpdated(string aTuningSessionID, int ScenarioID)
        {
            if (aTuningSessionID != null
                && this.FCurrentSession != null
                && aTuningSessionID == this.FCurrentSession.SessionID)
            {
                if (this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenario != null
                    && this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioID == ScenarioID)
                    this.Return_SQLIndexReferenceUpdated(ScenarioID);
                if (this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario != null
                    && this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID == ScenarioID)
                    this.Return_CompareSQLIndexReferenceUpdated(ScenarioID);
            }
        }

        /// <summary>
        /// Applies the first incoming scenario's outdated flags to each pane that is showing that
        /// scenario.
        /// </summary>
        internal void ReturnPlanOutdated(TuningSession aSession)
        {
            if (aSession.SessionID == this.FCurrentSession.SessionID && aSession.ScenarioList.Count > 0)
            {
                this.ReturnPlanOutdated(this.ucSQLTextAndPlan_Left, aSession.ScenarioList[0]);
                this.ReturnPlanOutdated(this.ucSQLTextAndPlan_Right, aSession.ScenarioList[0]);
            }
        }
        /// <summary>
        /// Converts each outdated flag with SQLLabCommon.IsOutdated, then reloads the warning panel
        /// so it reflects the new flags. Panes showing another scenario are left unchanged.
        /// </summary>
        private void ReturnPlanOutdated(ucSQLTextAndPlan tap, Scenario s)
        {
            if (tap.TextEditor.SelectedScenario != null && tap.TextEditor.SelectedScenarioID == s.ScenarioID)
            {
                tap.Plan.ActualPlanOutdated = SQLLabCommon.IsOutdated(s.IsActualPlanOutdated);
                tap.Plan.VirtualPlanOutdated = SQLLabCommon.IsOutdated(s.IsVirtualPlanOutdated);
                tap.Plan.ActExecutionPlanOutdated = SQLLabCommon.IsOutdated(s.IsExecutionPlanOutdated);
                tap.Plan.ReloadWarningPanelXML();
            }
        }
    }
}
