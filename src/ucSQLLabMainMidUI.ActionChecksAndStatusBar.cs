#region Using Directives
using System;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;


using System.Collections.Generic;
using System.Xml.Schema;

using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using TSqlsvrCommon = ZenmeMex.SQLSvr.Common.TSqlsvrCommon;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;

using ZenmeMex.Preferences;
using ZenmeMex.MessageBox;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ShowMessage = ZenmeMex.MessageBox.ShowMessage;

using ZenmeMex.Common.Business.Concurrent;
#endregion 

namespace ZenmeMex.SQLSvr.SQLLab
{
	/// <summary>
	/// Summary description for ucSQLLabMainMidUI - SQL Lab.
	/// </summary>
	public partial class ucSQLLabMainMidUI : AsyncOnSizeChangedBaseUserControlMidLvl, ucSQLLabBaseUI.ISQLLabStatusBarShowable
	{

		#region Network & other processing stuff

		#region IsActionAllowed
		private ConcurrentSearchingRtn IsActionAllowed(TAction aActionWantToPerform, List<List<string>> Keys, ref List<TConcurrentSearchingObj> aSearchingObjList)
		{
			// The caller's list is always replaced. Only DeleteLabSession fills it, with one entry
			// per key, so that all sessions are checked in a single ConcurrentManipulation call.
			aSearchingObjList = new List<TConcurrentSearchingObj>();
			ConcurrentSearchingRtn rtn = ConcurrentSearchingRtn.RtnOK;

			// With no keys there is nothing to check, so the result is treated as the other
			// session closing. In that case no warning is shown and the search list stays empty.
			if (Keys.Count <= 0)
			{
				rtn = ConcurrentSearchingRtn.RtnOtherSessionClosing;
				return rtn;
			}
			else{
			switch (aActionWantToPerform)
			{
				case TAction.CloseLabSession:
					rtn = this.Concurrent(Keys, TLabProcessing.CloseLab, null, ConcurrentAction.ActionCloseLab);

					break;
				case TAction.SetConnection:
					rtn = this.Concurrent(Keys, TLabProcessing.setConnection, null, ConcurrentAction.ActionCloseLab);
					
					break;
				case TAction.DeleteLabSession:
					for (int i = 0; i < Keys.Count; i++)
					{
						TConcurrentObj aobj = new TConcurrentObj(Keys[i], TLabProcessing.CloseLab ,null);
						TConcurrentSearchingObj bobj = new TConcurrentSearchingObj(aobj, ConcurrentAction.ActionCloseLab);
						aSearchingObjList.Add(bobj);
					}
					rtn = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
					break;
			}
			// Both conflict results show the same warning. Every other result is returned without
			// a message.
			if (rtn == ConcurrentSearchingRtn.RtnOtherSessionLockyou)
			{
				ShowMessage.Warning(rcString.CheckConcurrentError_Content, rcString.CheckConcurrentError_Head, MessageBoxButtons.OK);
			}
			if (rtn == ConcurrentSearchingRtn.RtnOtherSessionClosing)
			{
				ShowMessage.Warning(rcString.CheckConcurrentError_Content, rcString.CheckConcurrentError_Head, MessageBoxButtons.OK);
			}
			return rtn;
			}
		}

		#endregion

		private void ForceLoadSession(TuningSession ts)
		{
			if (ts != null)
			{
				// Important: ClearResources for the ucSQLDetails and ucCompareScenario in order to delete the lock
				ucSQLDetails.ClearAvailableIndex();
				ucCompareScenario.ClearAvailableIndex();

				//Check Mode before change
				LabMode aPreMode = LabMode.Both; 
				if (CurrentLabSession != null) {
					aPreMode = CurrentLabSession.Mode;
				}

				// The previous mode is captured before this assignment so that a change of mode
				// can be detected. It drives the intelligence-level update, the layout save here
				// and the layout reload after LoadUI.
				this.CurrentLabSession = ts;
				
				//Check current Mode for updating intelligence level
				if (aPreMode != CurrentLabSession.Mode) {
					UpdateIntelligenceLevel();
					// Only the mode-related layout is saved, and it is saved before
					// UpdateUIComponent and LoadUI rebuild the UI for the new mode. LoadLayout
					// below then restores the matching scope once the new session is in place.
					SaveLayout(TLabSaveLoadLayoutScope.LabModeRelatedOnly);
				}

				UpdateUIComponent();
				
				// The session is looked up by GroupID in the session list rather than used as
				// passed. Every later step is skipped when no session in the list has that group.
				TuningSession InteractiveSession = this.GetTuneSessionFromList(CurrentLabSession.GroupID);

				if (InteractiveSession != null)
				{
					//Jump to SQL detail tab
					if (InteractiveSession.Mode == LabMode.PlanGuide
						&& this.tabSessionHeader.SelectedPage == FDeployPage
						&& !this.CanEnterDeployTab(InteractiveSession, false))
					{
						// A plan guide session must not remain on a deploy tab it cannot enter.
						// CanEnterDeployTab is called without a prompt, so it only checks the
						// existing connection and plan guide support, and the view falls back to
						// the SQL details tab.
						this.tabSessionHeader.SelectedPage = FSQLDetailsPage;
					}

					if (this.ucSQLDetails.IsHandleCreated)
					{
						// The child controls are called through Invoke, so they are only reached
						// once their window handle exists. Invoke throws when no handle has been
						// created.
						this.ucSQLDetails.Invoke(new delegate_GeneralProcSendTune(this.ucSQLDetails.ChangeFocusedSession), new object[] { InteractiveSession });
					}

					if (ucCompareScenario.IsHandleCreated)
					{
						this.ucCompareScenario.Invoke(new delegate_GeneralProcSendTune(this.ucCompareScenario.ChangeFocusedSession), new object[] { InteractiveSession });
					}

					this.ucResolution.ChangeFocusedSession(InteractiveSession);

					this.ucDeploy.CurrentSession = this.CurrentLabSession;

					if (this.ucSQLDetails.IsHandleCreated)
					{
						// Feature 10214
						// the reason to so do is to reduce the load when loading the grid.
						// has to refresh the grid at this moment, otherwise, when showing help form, due to the fact that the grid is not yet loaded, will create empty session id link
						if (this.CurrentLabSession.FromProductModule != TBaseCommon.ProductModule.Advise || 
							this.CurrentLabSession.FromProductModule != TBaseCommon.ProductModule.Tune)
						{
							// The scenario grid is loaded here so that a help form shown next
							// finds the grid filled.
							this.ucSQLDetails.Invoke(new delegate_General(this.ucSQLDetails.ForceLoadScenarioList));		
						}
					}

					this.LoadUI();
					
					//Check current Mode for updating UI setting
					if (aPreMode != CurrentLabSession.Mode) {
						this.LoadLayout(TLabSaveLoadLayoutScope.LabModeRelatedOnly);
					}
				}
			}
		}

		private void ChangeFocusSession(TuningSession ts)
		{
			if (ts != null)
			{
				TuningSession ToBeLoadedSession = ts;
				
				// A reload only happens when the group changes. Selecting a session with the same
				// GroupID as the current one leaves the UI untouched.
				if (this.CurrentLabSession == null || this.CurrentLabSession.GroupID != ToBeLoadedSession.GroupID)
				{
					this.ForceLoadSession(ToBeLoadedSession);
				}
			}
		}

		private bool IsAllowChangeConnection()
		{
			ConcurrentSearchingRtn rtn = ConcurrentSearchingRtn.RtnOK;
			List<TConcurrentSearchingObj> lstSearchObject = new List<TConcurrentSearchingObj>();

			List<List<string>> lstKeys = new List<List<string>>();
			lstKeys.Add(SQLLabCommon.ToKey(this.FCurrentSession));

			rtn = IsActionAllowed(TAction.SetConnection, lstKeys, ref lstSearchObject);

			switch (rtn)
			{
				case ConcurrentSearchingRtn.RtnOtherSessionLockyou:
				case ConcurrentSearchingRtn.RtnOtherSessionClosing:
					return false;
				case ConcurrentSearchingRtn.RtnOK:
					return true;
				// Any result other than the two conflict codes permits the connection change.
				default:
					return true;
			}
		}

		/// <summary>
		/// Checks whether the deploy tab can be entered for the given session
		/// </summary>
		private bool CanEnterDeployTab(TuningSession aSession, bool aPrompt)
		{
			bool canEnter = false;

			if (aPrompt)
			{
				// prompt for connection
				bool success = GetConnectionAndSchema(ref aSession, true);

				if (success)
				{
					// This checks the profile of FCurrentSession, not of aSession. Both must pass
					// together with plan guide support.
					bool confirmedConnMatch = TConnectionManager.CheckConnProfile(FCurrentSession.ConnectionProfile, new String[] { });
					// aPrompt is always true on this branch, so !aPrompt passes false. The
					// no-prompt branch below passes true instead.
					canEnter = confirmedConnMatch && SQLLabCommon.SupportPlanGuide(aSession, !aPrompt);
				}
			}
			else if (TConnectionManager.IsConnected(new[] { aSession.ConnectionProfile }) && SQLLabCommon.SupportPlanGuide(aSession, true))
			{
				canEnter = true;
			}

			return canEnter;
		}

		private void ShowCreateUserAltWarning(string message)
		{
			ShowMessage.Error(message, MessageBoxButtons.OK);
		}

		/// <summary>
		///  Create the user define alternative
		/// </summary>
		/// <param name="Tun">The current session</param>
		/// <returns> the session including user define alternative</returns>
		private TuningSession CreateUserAlternative(TuningSession Tun)
		{
			TuningSession aSession = null;

			// set cursor icon to 'wait'
			this.Cursor = Cursors.WaitCursor;
			
			try
			{

				// only allow request for the first scenario have no alternative
				if (Tun.ScenarioList.Count <= 1) 
				{
					// Sanity check 1 : Can be table or index or both.
					if (Tun.Mode == LabMode.PlanGuide) 
					{
						// For plan guide mode the first scenario must exist and must reference at
						// least one table. A parameterized plan also needs a statement that can be
						// parameterized and has not been parameterized yet.
						Scenario aScenario = this.TuningLabList.GetSession(Tun).GetScenario(Tun.ScenarioList[0]);
						if (aScenario.HintAltObject.TableList.Count == 0)
						{
							// The warnings go through Invoke, which suggests this method runs off
							// the UI thread.
							this.Invoke(new delegate_PassString(this.ShowCreateUserAltWarning), new object[] { rcString.C_CreateManualPlanGuide_NoTable});
							return null;
						}

						if (Tun.CreateUserDefinedArgument.UserDefinedPlanAction == TActionUserDefinedPlan.Parameterized)
						{
							if (!aScenario.HintAltObject.Parameterizable)
							{
								this.Invoke(new delegate_PassString(this.ShowCreateUserAltWarning), new object[] { rcString.C_CreateManualPlanGuide_Not_Parameterized });
								return null;
							}

							if(aScenario.HintAltObject.Parameterizable && aScenario.HintAltObject.ParameterizationType != TParameterizationType.NotAssigned)
							{
								this.Invoke(new delegate_PassString(this.ShowCreateUserAltWarning), new object[] { rcString.C_CreateManualPlanGudie_Already_Parameterized });
								return null;
							}
						}
					}

					
					//Real action
					aSession = (TuningSession)ExecuteInController(TSQLLabUIActions.LabCreateUserDefinedAlternative, Tun); // create the user define alternative and run the complete test
					
					// Manage index selection for the AVAILABLE INDEXES link
					if (aSession != null)
					{
						// The user defined alternative was successfully created

						if ((CurrentLabSession.Mode == LabMode.RewriteSQL) || (CurrentLabSession.Mode == LabMode.Both)) 
						{
							//Important to do this first - otherwise the console gets all confused with that selected grid scenario while deleting.
							// NOTE the user defined alternative is not yet in CurrentLabSession (we are just being sent it for processing)
							ManageAvailableIndex(aSession);
						}

						// The returned session replaces or is added to the session list before the
						// child controls are refreshed. The refreshes read the session back from
						// the list through GetSession.
						this.Invoke(new delegate_GeneralProcSendTune_RtnObj(this.TuningLabList.UpdateOrAddSession), new object[] { aSession });

                        //Switch to the generated user alternative
                        this.Invoke(new delegate_GeneralProcSendTune(this.ucSQLDetails.ChangeFocusScenario), new object[] { aSession });

                        // The compare view reloads its editor after the focus moves to the new
                        // scenario.
                        this.Invoke(new delegate_GeneralProc(this.ucCompareScenario.RefreshSQLEditorData));

                        this.Invoke(new delegate_GeneralProcSendTune(this.ucSQLDetails.UpdateUIComponentsIfRelevant), new object[] { this.TuningLabList.GetSession(aSession) });
                        this.Invoke(new delegate_GeneralProcSendTune(this.ucCompareScenario.UpdateUIComponentsIfRelevant), new object[] { this.TuningLabList.GetSession(aSession) });

					}

				}

			}
			finally
			{
				// Important : Always release the scenario key locking status
				Concurrent(SQLLabCommon.ToKey(Tun), TLabProcessing.CreateUserDefined,null,ConcurrentAction.ActionAnalyseOne);
  
				// Set with the cursor back to normal
				this.Cursor = Cursors.Default;
			}

			return aSession;

		}

		/// <summary>
		/// Switching Visibility for Deploy Tab by user set mode
		/// </summary>
		private void ToggleDeployTab()
		{
			bool SwitchingVis = false;

			if (this.FCurrentSession != null)
			{
				if (this.FCurrentSession.Mode == LabMode.PlanGuide)
				{
					SwitchingVis = true;
				}

			}

			// The deploy tab is only visible in plan guide mode. It is hidden when no session is
			// loaded.
			FDeployPage.PageVisible = SwitchingVis;              
		}

		private void iniHelp() 
		{
			this.hlpMainMidUI.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
			THelpFile.AssignHelpTopic(this.hlpMainMidUI, this.ucSQLLabDescription, HelpTopics.SQLLabDescription);
		}

		#endregion

        private void UpdateUIComponent()
        {
            if (FCurrentSession != null)
            {
                this.FBtnOptIntelligence.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                // The index intelligence button shows only in RewriteSQL mode, while the optimizer
                // intelligence button shows whenever a session is loaded.
                this.FBtnIndexIntelligence.Visibility = (FCurrentSession.Mode == LabMode.RewriteSQL) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                switch (FCurrentSession.Mode)
                {
                    case LabMode.RewriteSQL:
                        this.FBtnSessionModeText.Caption = rcString.SessionMode_Rewrite;
                        this.FSQLDetailsPage.Tooltip = (@"Details of the original SQL and alternatives");
                        this.FComparePage.Tooltip = "Compare alternatives";
                        break;
                    case LabMode.PlanGuide:
                        this.FBtnSessionModeText.Caption = rcString.SessionMode_PlanGuide;
                        this.FSQLDetailsPage.Tooltip = "Details of the original SQL and plans";
                        this.FComparePage.Tooltip = "Compare plans";
                        break;
                    default:

                        // For any other mode the caption comes from the default mode preference.
                        // The tooltips keep their previous values.
                        switch (TParaSQLab.Instance.DefaultCreateTuningSessionMode)
                        {
                            case LabMode.RewriteSQL:
                                this.FBtnSessionModeText.Caption = rcString.SessionMode_Rewrite;
                                break;
                            case LabMode.PlanGuide:
                                this.FBtnSessionModeText.Caption = rcString.SessionMode_PlanGuide;
                                break;
                        }
                        break;
                }
            }
        }

        #region ISQLLabStatusBarShowable Members

        public string Quantifier(int count)
        {
            // With no UI culture there is no text, so an empty string is returned. A null resource
            // is also mapped to an empty string.
            if (Thread.CurrentThread.CurrentUICulture == null)
            {
                return string.Empty;
            }

            // Only counts above 1 use the plural text, so 0 and 1 both use the singular text.
            string quantifier = count > 1 ? rcString.StatusText_ScenarioMultiple : rcString.StatusText_ScenarioSingle;
            return quantifier ?? string.Empty;
        }

        public List<string> KeyOfUpperLevelForConcurrentCounting
        {
            get
            {
                // The list is empty when no session is loaded, and otherwise holds just the
                // session ID.
                List<string> lst = new List<string>(0);
                if (FCurrentSession != null)
                {
                    lst.Add(this.FCurrentSession.SessionID);
                }
                return lst;
            }
        }

        public Dictionary<object, int> CountStatusFromGrid()
        {
            Dictionary<object, int> CountDict = this.ucSQLDetails.ScenarioExplorerGrid.CountAllStatusFromGridView();

            // The raw status counts from the grid are narrowed to the statuses that the base
            // control asks to be counted for this control.
            return
                SQLLabCommon.CountWantedStatus<TLabScenarioStatus>(ref CountDict,
                (TLabScenarioStatus[]) ((ucSQLLabBaseUI) BaseUserControlObj).ConcurrentStatusToBeCountedFromGrid(this));
        }
        #endregion


        #region Methods to Deal with Task Thread Interface

        internal void SetStatusText(object senderUI, List<string> aKey, string text)
        {
           ((ucSQLLabBaseUI) BaseUserControlObj).StoreStatusCustomText(aKey, text);
           ((ucSQLLabBaseUI) BaseUserControlObj).RefreshStatusBar();
        }

        internal void RefreshStatusBar(object senderUI)
        {
            // Only the currently selected control refreshes the status bar, so a background sender
            // cannot overwrite another view's status.
            if (IsCurrentlySelectedUC(senderUI))
            {
                ((ucSQLLabBaseUI) BaseUserControlObj).RefreshStatusBar();
            } 
        }

        #endregion

     


        #region ScreenSessionToGoOn
        /// <summary>
        /// splits the scenarios of a session into those to go on, those with errors and those already being aborted
        /// </summary>
        /// <param name="Original">input, the session whose scenarios are screened</param>
        /// <param name="SessionOfScenarioToGoOn">output, a session holding the scenarios to go on</param>
        /// <param name="SessionOfScenarioWithError">output, a session holding the scenarios with errors</param>
        /// <param name="SessionOfScenarioToBeAborted">output, a session holding the scenarios already being aborted</param>
        internal void ScreenSessionToGoOn(TuningSession Original, out TuningSession SessionOfScenarioToGoOn, out TuningSession SessionOfScenarioWithError, out TuningSession SessionOfScenarioToBeAborted)
        {
            // Each output starts as a copy of the original without jobs. Scenarios are then
            // distributed so that each one lands in exactly one of the three sessions.
            SessionOfScenarioToBeAborted  = (TuningSession)  Original.CloneWithoutJobs();
            SessionOfScenarioToGoOn = (TuningSession) Original.CloneWithoutJobs();
            SessionOfScenarioWithError = (TuningSession) Original.CloneWithoutJobs();

            foreach (Scenario scenario in Original.ScenarioList)
            {
                //force to stop those of error infomation
                if (scenario.Status == TLabScenarioStatus.GetPlanError || scenario.Status == TLabScenarioStatus.DetectingBindVarsError || scenario.Status == TLabScenarioStatus.CreatTempTableError)
                {
                    SessionOfScenarioWithError.AddScenario(scenario);
                    continue;
                }
               
                //adding the current scenario to SessionToBeAborted, since the scenario was already in state of to be aborting
                if (SQLLabCommon.AlreadyAbortingAccordingToConcurrent(new TConcurrentManipulation(((ucSQLLabBaseUI) BaseUserControlObj).ConcurrentManipulationWithCounting), Original, scenario, ConcurrentAction.ActionAbort))
                {
                    SessionOfScenarioToBeAborted.AddScenario(scenario);
                    continue;
                }
                //adding the current scenario to SessionToGoOn
                if (scenario.Status == TLabScenarioStatus.DetectingBindVarsNoTSQL || scenario.Status == TLabScenarioStatus.DetectingBindVarsTempTableUndefined)
                {
                    SessionOfScenarioToGoOn.AddScenario(scenario);
                    continue;
                }
                SessionOfScenarioToGoOn.AddScenario(scenario);    //leave when do create, set undefined
            }
        }

        #endregion
    }
}
