/*
 * Refreshes the SQL details panel when the tuning session, a scenario, its bind variables, cursor
 * or schema data changes. Most handlers take an untyped object, cast it to TuningSession or
 * Scenario, and act only when it matches FCurrentSession's session ID or the scenario selected in
 * ucSQLTextScenario. Return_SQLUpdated fills the editor and plan control, then adjusts plan flags
 * and HTML info from the scenario's status. Return_UpdateSchemaInfo either shows an error
 * description or hands off to UpdateSchemainfo, which picks what the schema control shows from the
 * stored plan XML and the connection state.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using System.Xml.XPath;

using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;

using ZenmeMex.Common.CommonUserCtrls;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;

using ZenmeMex.SQLSvr.Common.CommonCtrls;
using ZenmeMex.Common;
using ZenmeMex.Common.Business.DebugLog;
using ZenmeMex.Common.Business;

namespace ZenmeMex.SQLSvr.SQLLab
{
	public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
	{
		/// <summary>
		/// True only when the grid has at least one selected scenario and the editor holds
		/// non-blank SQL.
		/// </summary>
		private bool IsHighlightedScenarioHasText()
		{
			bool result = false;
			List<Scenario> scenarios = ScenarioExplorerGrid.GetScenariosByScope(TSqlsvrCommon.TActionScope.SelectedScenarios);
			// Trim makes whitespace-only text count as empty.
			if (scenarios.Count > 0 && !string.IsNullOrEmpty(ucSQLTextScenario.SQLText.Trim()))
				result = true;
			else
				result = false;
			return result;
		}

		/// <summary>
		/// aObj must be a TuningSession or the cast throws; the profile comes from the argument
		/// while the server version comes from FCurrentSession. Index tabs are refreshed first,
		/// then the connection is set, then schema info is rebuilt for the selected scenario.
		/// </summary>
		public void AutoUpdateSchemaAndIndexTabsInfoWhenConnected(object aObj)
		{
			string connectionProfile = ((TuningSession)aObj).ConnectionProfile;
			ucSQLTextScenario.SQLLabIndex.AutoRefreshTabList(connectionProfile);
			// Update SQL tab advisor and button states
			SQLTextScenario.SetConnection(connectionProfile, ((TDBAccessHelper)FCurrentSession.DBAccessHelper).SQLSvrVersion);
			UpdateSchemainfo(ucSQLTextScenario.SelectedScenario);

		}

		/// <summary>
		/// The current session's bind variables are replaced only when the incoming session has
		/// bind variables and the same session ID; otherwise nothing changes.
		/// </summary>
		public void Return_ModifyBindVar(object aItem)
		{
			TuningSession lTuningSession = aItem as TuningSession;
			if ((lTuningSession != null) && (lTuningSession.BindVariables != null)
				&& (lTuningSession.SessionID == FCurrentSession.SessionID))
			{
				FCurrentSession.BindVariables = lTuningSession.BindVariables.Clone();
			}
		}
		
		/// <summary>
		/// Shows just the bind variables owned by the selected scenario; a missing or empty list
		/// clears the control by assigning null.
		/// </summary>
		public void Return_BindVarUpdated(object aItem)
		{
			TBaseLogMessage.SendLog( LogCategory.Information, "Do Return_BindVarUpdated");
			TuningSession lTuningSession = aItem as TuningSession;
			if ((lTuningSession != null) && (lTuningSession.SessionID == FCurrentSession.SessionID))
			{
				if (lTuningSession.BindVariables != null)
				{
					List<BindVariables> listBindVars = lTuningSession.BindVariables.GetBindVariablesByID(ucSQLTextScenario.SelectedScenarioID.ToString(), BindVarOwnerIDType.ScenarioID );
					if ((listBindVars != null) && (listBindVars.Count > 0))
						ucCursorAndVariables.BindVars = listBindVars;
					else
						ucCursorAndVariables.BindVars = null;
				}
				else
				{
					ucCursorAndVariables.BindVars = null;
				}
			}
		}


		/// <summary>
		/// Picks one of three RTF texts: a cursor with arguments, a cursor without arguments, or
		/// the no-cursor text when no cursor entry exists or bolCursor is false.
		/// </summary>
		public void Return_CursorUpdated(object aItem)
		{
			TBaseLogMessage.SendLog( LogCategory.Information, "Do Return_CursorUpdated");
			TuningSession lTuningSession = aItem as TuningSession;
			if (lTuningSession.SessionID == FCurrentSession.SessionID)
			{
                TCursorInfo cursorInfo = null ;
                if (lTuningSession.CursorList != null && lTuningSession.CursorList.Count > 0)
                {
                    cursorInfo = lTuningSession.CursorList.GetCursorByScenarioID(ucSQLTextScenario.SelectedScenarioID) ;
                }
                if ((cursorInfo != null) && cursorInfo.bolCursor)
				{
					if (!string.IsNullOrEmpty(cursorInfo.ToArgumentsString()))
					{
						ucCursorAndVariables.CursorText = DevExpressRichTextEdit.RtfFormat(rcString.CursorWithArguments_rtf, cursorInfo.ToTypeString(), cursorInfo.ToArgumentsString());
					}
					else
					{
						ucCursorAndVariables.CursorText = DevExpressRichTextEdit.RtfFormat(rcString.CursorNoArguments_rtf, cursorInfo.ToTypeString());
					}
				}
				else
				{
					ucCursorAndVariables.CursorText = rcString.SQLDetailNoCursor_rtf;
				}

				// The editor control gets the same notification only after the cursor text is set,
				// and only for the current session.
				ucSQLTextScenario.Return_CursorUpdated(aItem);
			}
		}

		/// <summary>
		/// reload is passed through unchanged to PopulatePlan as aReload.
		/// </summary>
		private void Return_SQLUpdated(object aItem, bool reload)
		{
			TBaseLogMessage.SendLog( LogCategory.Information, "Do Return_SQLUpdated");
			Scenario tmpScenario = aItem as Scenario;
			bool bSetReadOnly = false;

			// Updates for any scenario other than the selected one are ignored.
			if ((tmpScenario != null) && tmpScenario.ScenarioID == ucSQLTextScenario.SelectedScenarioID)
			{
                ucSQLTextScenario.SessionID = FCurrentSession.SessionID;
				ucSQLTextScenario.ScenarioID = tmpScenario.ScenarioID ;
			
				if (tmpScenario.SQL.OriginalSQL.SQLText != null)
				{
					// The editor is made read-only while its text is replaced; bSetReadOnly
					// records that this method changed it, so an editor that was already read-only
					// stays so afterwards.
					if (!ucSQLTextScenario.EditorReadOnly)
					{
						ucSQLTextScenario.EditorReadOnly = true;
						bSetReadOnly = true;
					}
					// In New mode a TemplateSQL scenario shows the display form from HintAltObject
					// plus hyperlinks; every other case shows the original SQL text.
					if ((FCurrentSession != null) && (FCurrentSession.Mode == LabMode.New))
					{
						if (tmpScenario.GeneratedType == TScenarioType.TemplateSQL)
						{
							ucSQLTextScenario.SQLText =tmpScenario.HintAltObject.OrginalSQL_Disp;
							ucSQLTextScenario.FormatTemplateSQLToAddHyperLink(tmpScenario);
						}
						else
							ucSQLTextScenario.SQLText = tmpScenario.SQL.OriginalSQL.SQLText ;
					}
					else
					{
						ucSQLTextScenario.SQLText = tmpScenario.SQL.OriginalSQL.SQLText;
					}
					if (bSetReadOnly)
					{
						ucSQLTextScenario.EditorReadOnly  = false;
					}
				}
				ucSQLTextScenario.IndexReferences = FCurrentSession.GetListOfIndexReferenceByScenarioID(tmpScenario.ScenarioID);
				
				// Temporary store this variable to avoid having to call invoke upon every run of PopulatePlan method.
				bool ignoreFlag = (bool)FExecuteInUIToUserControl.Invoke((new TCommandWithCallerID( TSQLLabMidUIActions.Lab_DuringIgnoreOutdatedFlagProcess, TSQLLabMidUIs.SQLLabMain)), tmpScenario.ScenarioID);
				
				// Populate the explain plan
				SQLLabCommon.PopulatePlan(tmpScenario, ucPlan, aShowTab: null, 
										aShowIndexTab: ((ScenarioExplorerGrid.FocusedScenario.GeneratedType == TScenarioType.TemplatePlan) || 
										 ((ucSQLTextScenario.IndexReferences != null) && (ucSQLTextScenario.IndexReferences.Count > 0))),
				 						aDuringProcess: ignoreFlag,
				 						aEmptySQLText: string.IsNullOrEmpty(SQLTextScenario.SQLText),
				 						HasPlanGuidePlan: FCurrentSession.PlanGuideInUsed != null,
				 						aReload: reload);

				ucSQLTextScenario.SetTablelistIndicator(tmpScenario.TablelistIndicator, false);
				
				if (FCurrentSession.SQLRelatedDBObjsforSchemaInfo != null && tmpScenario.GeneratedType == TScenarioType.TemplateSQL)
					ucSQLTextScenario.RelatedTables = FCurrentSession.GetListOfTableObjectByScenarioID(tmpScenario.ScenarioID);
				
				// HasBaselinedPlan changes only when PlanGuideUsed has a value; the baseline popup
				// is shown unless PlanGuideNotUsed is true, so null counts as show.
				if (tmpScenario.PlanGuideUsed != null) ucPlan.HasBaselinedPlan = tmpScenario.PlanGuideUsed.Value;
				if ((tmpScenario.PlanGuideNotUsed == null) || !tmpScenario.PlanGuideNotUsed.Value) ucPlan.IsShowBaselinePopup = true;
				else ucPlan.IsShowBaselinePopup = false;

				// An error status empties the stored XML for the plan kind that failed; the
				// displayed plan is cleared and the tab refreshed only when that kind is the one
				// on screen.
				switch (tmpScenario.Status)
				{
					case TLabScenarioStatus.GetPlanError:
					case TLabScenarioStatus.DetectingBindVarsError:
					case TLabScenarioStatus.CreatTempTableError:
						ucPlan.ActualPlanXml = String.Empty;
						if (ucPlan.CurrentPlanType == TPlanType.ActualPlan)
						{
							ucPlan.Clear();
							ucPlan.UpdateTabpage();
						}
						break;
					case TLabScenarioStatus.GetVirtualPlanError:
						ucPlan.VirtualPlanXml = String.Empty;
						if (ucPlan.CurrentPlanType == TPlanType.VirtualPlan)
						{
							ucPlan.Clear();
							ucPlan.UpdateTabpage();
						}
						break;
				}

				if (tmpScenario.GeneratedType == TScenarioType.UserEdit)
				{
					if (tmpScenario.SQL != null)
					{
                        // Classification detail is replaced when the SQL carries a classification
                        // or none has been set yet, so SQL without one never overwrites an
                        // existing detail.
                        if(tmpScenario.SQL.Classification != null ||  ucHtmlLabInfo1.HTMLInformation.ClassificationDetail == null)
                        {
                            ucHtmlLabInfo1.HTMLInformation.ClassificationDetail = tmpScenario.SQL;
						}
                    }
				}
                // A null or empty alert list clears the alert display.
                if (tmpScenario.Alert != null && tmpScenario.Alert.Count > 0)
                    ucHtmlLabInfo1.HTMLInformation.Alert = tmpScenario.Alert;
                else
                    ucHtmlLabInfo1.HTMLInformation.Alert = null;

                if (tmpScenario.Ansi92Compatibility != null)
                    ucHtmlLabInfo1.HTMLInformation.ANSI92Compatibility = tmpScenario.Ansi92Compatibility.ToString();
                else
                    ucHtmlLabInfo1.HTMLInformation.ANSI92Compatibility = null;
            }
		}
		
		/// <summary>
		/// A null item clears both plan and schema and returns; a scenario with null SQL changes
		/// nothing.
		/// </summary>
		public void Return_UpdateSchemaInfo(object aItem)
		{
			if (aItem == null)
			{
				ucPlan.Clear();
				ucSchema.Clear();
				return;
			}
			Scenario tmpScenario = aItem as Scenario;
			
			if (tmpScenario.SQL != null)
			{
				switch (tmpScenario.Status)
				{
					case TLabScenarioStatus.GetPlanError:
					case TLabScenarioStatus.DetectingBindVarsError:
					case TLabScenarioStatus.CreatTempTableError:
						// For these error statuses the statistics and bind variables are
						// refreshed, the actual plan XML is emptied, and the schema control shows
						// the no-schema description; returning here skips UpdateSchemainfo.
						ucExecStatis.UpdateScenarioExeStatistic(ucSQLTextScenario.SelectedScenario);
						Return_BindVarUpdated(FCurrentSession);
						ucPlan.ActualPlanXml = String.Empty;
						// A displayed virtual plan is kept because only the actual plan failed.
						if (ucPlan.CurrentPlanType != TPlanType.VirtualPlan) ucPlan.Clear();
						ucSchema.Clear();
						ucSchema.Invoke(new ucSchemaInfo.delegate_ShowDescUI(ucSchema.ShowDescribeInfo), ucSchemaInfo.TDescribeType.ErrorContent, rcString.Schema_NoSchemaInfoDesc);
						return;
				}
				UpdateSchemainfo(tmpScenario);
			}
		}

		/// <summary>
		/// The schema list is read only when the plan XML matching the scenario kind exists: actual
		/// plan for non-TemplatePlan, virtual plan for TemplatePlan. Example: a TemplatePlan
		/// scenario with empty VirtualPlanXml but a non-empty ActualPlanXml fails the first test
		/// and also the else-if, so the schema display is left as it was.
		/// </summary>
		public void UpdateSchemainfo(object aItem)
		{
			Scenario scenario = aItem as Scenario ;
			if (scenario == null) return;
			ucSchema.CurrentScenario = scenario ;
			ucSchema.CurrentSession = FCurrentSession;
			if (scenario.SQL != null)
			{
				if ((scenario.GeneratedType != TScenarioType.TemplatePlan) &&
					 !string.IsNullOrEmpty(ucPlan.ActualPlanXml)
					 ||
					(scenario.GeneratedType == TScenarioType.TemplatePlan) &&
					 !String.IsNullOrEmpty(ucPlan.VirtualPlanXml))
				{
					CurrentScenarioSchemaList = FCurrentSession.SQLRelatedDBObjsforSchemaInfo.GetSQLRelatedObjectsByScenarioID(scenario.ScenarioID.ToString(), BindVarOwnerIDType.ScenarioID); 
				
					if ((CurrentScenarioSchemaList != null) && (CurrentScenarioSchemaList.Count > 0))
					{
						// Invoke and BeginInvoke need a window handle, so the description is only
						// updated once the control has one.
						if (ucSchema.IsHandleCreated)
						{
							if (FCurrentSession.IsConnected)
							{
								// BeginInvoke queues the description on the UI thread; the access
								// helper and source list are assigned right after queuing, without
								// waiting for it.
								ucSchema.BeginInvoke(
									new ucSchemaInfo.delegate_ShowDescUI(ucSchema.ShowDescribeInfo),
									ucSchemaInfo.TDescribeType.NormalContent,
									"");
								ucSchema.DBAccessHelper = FCurrentSession.DBAccessHelper;
								ucSchema.CurrentSourceList = CurrentScenarioSchemaList;
							}
							else
							{
								ucSchema.BeginInvoke(
									new ucSchemaInfo.delegate_ShowDescUI(ucSchema.ShowDescribeInfo),
									ucSchemaInfo.TDescribeType.ReConnection,
									rcString.Schema_NotConnectedDesc);
							}
						}
					}
					else
					{
						if (ucSchema.IsHandleCreated)
							ucSchema.Invoke(
								new ucSchemaInfo.delegate_ShowDescUI(ucSchema.ShowDescribeInfo),
								ucSchemaInfo.TDescribeType.NoContent,
								rcString.Schema_NoSchemaInfoDesc);
					}
				}
				else if (String.IsNullOrEmpty(ucPlan.ActualPlanXml))
				{
					if (ucSchema.IsHandleCreated)
						ucSchema.Invoke(
							new ucSchemaInfo.delegate_ShowDescUI(ucSchema.ShowDescribeInfo),
							ucSchemaInfo.TDescribeType.NoContent,
							rcString.Schema_NoSchemaInfoDesc);
				}
			}
			else if (String.IsNullOrEmpty(ucPlan.ActualPlanXml))
			{
				if (ucSchema.IsHandleCreated)
					ucSchema.Invoke(
						new ucSchemaInfo.delegate_ShowDescUI(ucSchema.ShowDescribeInfo), 
						ucSchemaInfo.TDescribeType.NoContent, 
						rcString.Schema_NoSchemaInfoDesc);
			}
		}

		/// <summary>
		/// Forwards to the three-argument overload with null as the last argument.
		/// </summary>
		private object Action_OnGrid(TAction aAction, TSqlsvrCommon.TActionScope aScope)
		{
			return Action_OnGrid(aAction, aScope, null);
		}

	}
}
