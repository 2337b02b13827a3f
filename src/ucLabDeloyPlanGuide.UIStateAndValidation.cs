/*
 * Drives the plan-guide deploy page of this user control: it decides which panels, hint text and
 * comparison bars show for the chosen scenario, fills the SQL and plan viewer, checks concurrency
 * before deploy or format actions, and checks plan guide names and query text before building the
 * deploy argument. ToggleUI is the central path: it swaps the passed scenario for the session's
 * copy, works out a deploy state, calls PerformanceComparison once PiEditPlanDeploy visibility is
 * set, then picks the front panel and the top hint. The methods share FCurrentSession,
 * FCurrentScenaro, the combo's EditValue and FDeployPlanGuideXMLPlan. CanEnterDeployPage backs the
 * configure control's validate callback, and GetDeployPlanGuideArg copies the same editor values
 * into a clone of the current scenario.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.Common;
using ZenmeMex.Common.Business.Concurrent;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.MessageBox;
using DevExpress.XtraEditors.Controls;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucLabDeloyPlanGuide : AsyncOnSizeChangedBaseXtraUserControl
    {

        /// <summary>
        /// Reads the session's optimization-goal value for both scenarios and builds one tooltip
        /// text from the comparison state. It then either sizes the pair of bars or shows the
        /// no-comparison label, and puts the tooltip on whichever is visible and on the bar panel.
        /// </summary>
        private void PerformanceComparison(Scenario scen, Scenario orgScen)
        {
            double BestValue = FCurrentSession.GetValueByGoal(FCurrentSession.OptimizationGoal, scen);
            double OriginalValue = FCurrentSession.GetValueByGoal(FCurrentSession.OptimizationGoal, orgScen);

            string tip = "";
            string tipPre = "Criteria: " + FCurrentSession.OptimizationGoalString + "\n";
            string tipBest = scen.ScenarioName + ": ";
            // A goal value of -1 is treated as a terminated run and gets the terminated text with
            // no trailing newline; any other value is formatted for the current goal and ends with
            // a newline.
            string tipOriPost = OriginalValue == -1 ? Z_Compare_Terminated : FCurrentSession.GetValueStringByGoal(FCurrentSession.OptimizationGoal, OriginalValue) + "\n";
            string tipBestPost = BestValue == -1 ? Z_Compare_Terminated : FCurrentSession.GetValueStringByGoal(FCurrentSession.OptimizationGoal, BestValue) + "\n";

            // State is OriSelected when the scenario is the original itself; otherwise it is
            // AltTested or AltNotTested depending on whether the alternative has an execution
            // result.
            ECompareState tState = ECompareState.Default;
            if (orgScen.ScenarioID == scen.ScenarioID)
            {
                tState = ECompareState.OriSelected;

            }
            else
            {
                if (scen.HasExeResult)
                {
                    tState = ECompareState.AltTested;
                }
                else
                {
                    tState = ECompareState.AltNotTested;
                }
            }

            switch (tState)
            {
                case ECompareState.OriSelected:
                    // With the original selected there is nothing to compare, so only the
                    // original's formatted value, or the not-executed text, follows the criteria
                    // line.
                    tip = Z_Compare_NoAlt + tipPre + Z_Compare_OriginalPre + (orgScen.HasExeResult ? tipOriPost : Z_Compare_NotExed);
                    break;
                case ECompareState.AltTested:
                    if (scen.HasExeResult)
                        tip = Z_Compare_ComparisonWithOriginal + tipPre + Z_Compare_OriginalPre + tipOriPost + tipBest + tipBestPost;
                    else
                        tip = Z_Compare_OriginalNotTested + tipPre + @"Original: Not executed" + "\n" + tipBest + tipBestPost;
                    break;
                case ECompareState.AltNotTested:
                    if (scen.HasExeResult)
                    {
                        tip = Z_Compare_OriginalNotTested + tipPre + Z_Compare_OriginalPre + tipOriPost + tipBest + Z_Compare_NotExed;
                    }
                    else
                    {
                        tip = Z_Compare_BothNotTestPre + scen.ScenarioName + Z_Compare_BothNotTestPost;
                    }
                    break;
            }

            // Bars appear only when the alternative was tested and the original also has a result;
            // every other state hides both bars and moves the tooltip to the label.
            if ((tState == ECompareState.AltTested) && orgScen.HasExeResult)
            {
                slBest.Visible = true;
                slOriginal.Visible = true;
                lblNoComparison.Visible = false;

                // A terminated alternative (-1) takes the original's value, so the ratio and
                // colour are built from two equal numbers.
                BestValue = BestValue == -1 ? OriginalValue : BestValue;

                decimal percent = TSqlsvrCommon.GetPercent(new decimal(BestValue), new decimal(OriginalValue));
                // A zero original value forces percent to 100, so the Min clamp below turns it
                // into a full-width bar.
                percent = OriginalValue == 0 ? 100 : percent;

                // The original bar's width is multiplied by percent directly; for example, a width
                // of 200 and a percent of 0.4 give 80. The next two lines clamp the result to
                // between 1 and the original's width, so the best bar never outgrows the original
                // and never vanishes.
                slBest.Width = (int)(slOriginal.Width * percent);
                slBest.Width = Math.Min(slBest.Width, slOriginal.Width);
                slBest.Width = Math.Max(slBest.Width, 1);
                // A value equal to or above the original gets the slower colour, so ties count as
                // slower and only a strictly smaller goal value gets the best colour.
                slBest.LineColor = (BestValue >= OriginalValue) ? TCommon.Color_SlowerAlternative : TCommon.Color_BestAlternative;
                toolTipPiEditPlanDeploy.SetToolTip(slBest, tip);
                toolTipPiEditPlanDeploy.SetToolTip(slOriginal, tip);
            }
            else
            {
                slBest.Visible = false;
                slOriginal.Visible = false;
                lblNoComparison.Visible = true;

                lblNoComparison.ToolTip = tip;


            }

            // The bar panel gets the tooltip in both branches, so hovering the area shows the text
            // whether bars or the label are visible.
            toolTipPiEditPlanDeploy.SetToolTip(pnlCompareBar, tip);
        }

        /// <summary>
        /// Returns at once when the control is not shown. Otherwise, with both the scenario and the
        /// session's original present, it sets deploy-panel visibility, the comparison bars, the
        /// front panel, the result labels and the top hint, in that order.
        /// </summary>
        private void ToggleUI(bool aFreshDeploy, Scenario scen)
        {
            if (!IsShown())
                return;

            IsConnectionOK();

            Scenario orgScen = FCurrentSession.OriginalScenario;

            // Starts from the hint's current visibility so that states which never touch IsShow
            // keep the hint as it was.
            bool IsShow = dvExprssRchTxtEdtTopHint.Visible;

            if (scen != null)
            {
                // The caller's instance is replaced with the session's copy, so every check below
                // reads the session's data.
                scen = FCurrentSession.GetScenario(scen);
            }

            if ((scen != null) && (orgScen != null))
            {
                // Captured before any UI changes; the selector is enabled only while something is
                // selected.
                bool bEnable = imgCbbSelToDeploy.EditValue != null;

                bool hasBaseline = HasExistingPlanGuide(scen);

                DeployPlanGuides deployResult = null;
                // The parsing database wins when set; otherwise the deploy result is looked up for
                // the access helper's current database.
                if (!string.IsNullOrEmpty(FCurrentSession.ParsingDatabase))
                {
                    deployResult = scen.GetDeployPlanGuideResult(FCurrentSession.ConnectionProfile, FCurrentSession.ParsingDatabase);

                }
                else
                {
                    deployResult = scen.GetDeployPlanGuideResult(FCurrentSession.ConnectionProfile, FCurrentSession.DBAccessHelper.CurrentDatabase);
                }

                EDeployState deployState = DecideDeployState(scen, deployResult);

                // Sets PiEditPlanDeploy visibility and its warning message. For PlanError and
                // NeverDeployed, a scenario list of at most one entry shows the no-other-plans
                // warning, while a longer list hides the panel and the hint.
                switch (deployState)
                {
                    case EDeployState.PlanError:
                    case EDeployState.NeverDeployed:
                        if (FCurrentSession.ScenarioList.Count <= 1)
                        {
                            PiEditPlanDeploy.Visible = true;
                            this.FWarnImageMessage = "There are no other plans to deploy apart from the original.\r\nTo generate plans, input a SQL in the SQL Details page and click the \"Auto Optimize using Plan Guide\" button.";

                        }
                        else
                        {
                            PiEditPlanDeploy.Visible = false;
                            IsShow = false;
                        }
                        break;
                    case EDeployState.DeployedNotExist:
                        PiEditPlanDeploy.Visible = true;
                        this.FWarnImageMessage = scen.ScenarioName + " was deployed at " + deployResult.DeployDateTime.ToString() + ", but now it is not in the database any more. You may deploy it again here.";
                        break;
                    case EDeployState.DeployedSomeExist:
                        PiEditPlanDeploy.Visible = true;
                        this.FWarnImageMessage = scen.ScenarioName + " was deployed on " + deployResult.DeployDateTime.ToString() + ", but now some are not in the database and some are still in. You may drop them first then deploy it again here.";
                        break;
                    default:
                        PiEditPlanDeploy.Visible = false;
                        break;
                }

                PerformanceComparison(scen, orgScen); //after PiEditPlanDeploy.Visible is set

                imgCbbSelToDeploy.Enabled = bEnable;

                // Chooses which panel is on top: deployed states show the deploy result. No SQL
                // handle or a SQL or connection change on the actual plan shows the hide panel. A
                // scenario without an actual plan also gets the hide panel.
                if (scen.HasActualPlan())
                {
                    if ((deployState == EDeployState.DeployedSomeExist) || (deployState == EDeployState.DeployedStillExist))
                    {
                        // Both fully and partly deployed scenarios show the result panel, ahead of
                        // any outdated check.
                        pnlDeployResult.BringToFront();
                    }
                    else if ((deployState == EDeployState.NoSQLHandle) || ((FCurrentSession.GetScenario(scen).IsActualPlanOutdated & TPlanOutdateIndicator.SQLModified) == TPlanOutdateIndicator.SQLModified) || ((FCurrentSession.GetScenario(scen).IsActualPlanOutdated & TPlanOutdateIndicator.ConnModified) == TPlanOutdateIndicator.ConnModified))
                    {
                        pnlHide.BringToFront();
                    }
                    else
                    {
                        pnlMain.BringToFront();
                    }
                }
                else
                {
                    pnlHide.BringToFront();
                }

                // Fills the result label, error header or hint text for the deploy state; the
                // outdated and baseline checks after it can still overwrite the hint.
                switch (deployState)
                {
                    case EDeployState.DeployedSomeExist:
                    case EDeployState.DeployedStillExist:
                        // A fresh deploy reports success by scenario name; otherwise the stored
                        // deploy time is shown.
                        if (aFreshDeploy)
                        {
                            lblDeployResultMessage.Text = scen.ScenarioName + " was deployed successfully.";
                        }
                        else
                        {
                            lblDeployResultMessage.Text = "This plan has been deployed on " + deployResult.DeployDateTime.ToString() + ".";
                        }
                        break;
                    // A deploy error shows the rich-text header with the stored error message in
                    // red plus the error icon.
                    case EDeployState.DeployedError:
                        pnlRichTextHeader.Visible = true;
                        lblDeployMessage.Appearance.ForeColor = Color.Red;
                        iconDeployError.Visible = true;
                        lblDeployMessage.Text = deployResult.DeployErrorMessage;
                        break;
                    case EDeployState.NoSQLHandle:
                        {
                            dvExprssRchTxtEdtTopHint.RtfFormatWithLink(rcString.Z_RTF_NoSQLHandle,
                                                                new RichEditLink("here", Z_RTF_LinkID_GetOrgPlan));
                            IsShow = true;
                        }
                        break;
                    case EDeployState.NoPlan:
                        {
                            dvExprssRchTxtEdtTopHint.RtfFormatWithLink(rcString.Z_RTF_NoPlan,
                                    new RichEditLink("here", Z_RTF_LinkID_GetPlan));

                            IsShow = true;
                        }
                        break;
                    // Every other state hides the hint and the rich-text header unless a later
                    // check turns the hint back on.
                    default:
                        IsShow = false;
                        pnlRichTextHeader.Visible = false;
                        break;
                }
                // Outdated flags override the hint chosen by the switch. The SQL-modified bit is
                // tested first, so when both bits are set the SQL branch wins and the connection
                // branch is skipped.
                if ((FCurrentSession.GetScenario(scen).IsActualPlanOutdated & TPlanOutdateIndicator.SQLModified) == TPlanOutdateIndicator.SQLModified)
                {
                    // The text depends on FCurrentScenaro's generated type rather than on scen.
                    // DBA-generated scenarios get the no-plan text with the get-plan link, and the
                    // rest get the no-SQL-handle text.
                    if (this.FCurrentScenaro.GeneratedType == TScenarioType.DBA)
                    {
                        dvExprssRchTxtEdtTopHint.RtfFormatWithLink(rcString.Z_RTF_NoPlan,
                                    new RichEditLink("here", Z_RTF_LinkID_GetPlan));
                    }
                    else
                    {
                        dvExprssRchTxtEdtTopHint.RtfFormatWithLink(rcString.Z_RTF_NoSQLHandle,
                                            new RichEditLink("here", Z_RTF_LinkID_GetOrgPlan));
                    }
                    IsShow = true;
                }
                else if ((FCurrentSession.GetScenario(scen).IsActualPlanOutdated & TPlanOutdateIndicator.ConnModified) == TPlanOutdateIndicator.ConnModified)
                {
                    // For a connection change, QueryStore scenarios get the no-SQL-handle text and
                    // the rest get the no-plan text.
                    if (this.FCurrentScenaro.GeneratedType == TScenarioType.QueryStore)
                    {
                        dvExprssRchTxtEdtTopHint.RtfFormatWithLink(rcString.Z_RTF_NoSQLHandle,
                                            new RichEditLink("here", Z_RTF_LinkID_GetOrgPlan));
                    }
                    else
                    {
                        dvExprssRchTxtEdtTopHint.RtfFormatWithLink(rcString.Z_RTF_NoPlan,
                                    new RichEditLink("here", Z_RTF_LinkID_GetPlan));
                    }
                    IsShow = true;
                }

                // An existing plan guide is checked last, so its text, linking to plan guide
                // management, replaces any hint set above and always shows the hint.
                if (hasBaseline)
                {
                    IsShow = true;
                    if (deployState == EDeployState.DeployedStillExist)
                    {
                        dvExprssRchTxtEdtTopHint.RtfFormatWithLink(rcString.Z_RTF_BaselineExistDeployedExist, 
                            new RichEditLink("Manage Plan Guides", Z_RTF_LinkID_GoManagePlan));
                    }
                    else if (deployState == EDeployState.DeployedSomeExist)
                    {
                        dvExprssRchTxtEdtTopHint.RtfFormatWithLink(rcString.Z_RTF_BaselineSomeExist, scen.ScenarioName,
                            new RichEditLink("Manage Plan Guides", Z_RTF_LinkID_GoManagePlan));
                    }
                    else
                    {
                        dvExprssRchTxtEdtTopHint.RtfFormatWithLink(rcString.Z_RTF_BaselineExist,
                            new RichEditLink("Manage Plan Guides", Z_RTF_LinkID_GoManagePlan));
                    }
                }
                // Visibility is applied once at the end, after every branch has had its say.
                dvExprssRchTxtEdtTopHint.Visible = IsShow;
            }
        }

        #region CanAction
        /// <summary>
        /// Only the deploy action and the two SQL display actions run the concurrency search. Any
        /// other action returns TASK_ENABLE with the freshly created empty list, so callers always
        /// get a non-null out list.
        /// </summary>
        ConcurrentSearchingRtn IsActionAllowed(TAction aActionWantToPerform, List<List<string>> Keys, out List<TConcurrentSearchingObj> aSearchingObjList)
        {
            aSearchingObjList = new List<TConcurrentSearchingObj>();
            ConcurrentSearchingRtn rtn = ConcurrentSearchingRtn.TASK_ENABLE;

            switch (aActionWantToPerform)
            {
                case TAction.LabDeployPlanGuide:
                    rtn = Concurrent(Keys, TLabProcessing.DeployPlanGuide, null, ConcurrentAction.OraDeployPlanGuide, ref aSearchingObjList);
                    break;
                case TAction.LabShowUnformattedSQL:
                case TAction.LabShowFormattedSQL:
                    rtn = Concurrent(Keys, TLabProcessing.FormatSQL, null, ConcurrentAction.FormatSQL, ref aSearchingObjList);
                    break;
            }

            return rtn;
        }
        #endregion CanAction

        #region GetKeys
        /// <summary>
        /// The three handled actions add one key built from the session and scenario; any other
        /// action returns an empty outer list.
        /// </summary>
        List<List<string>> GetKeysToCheck(TAction aAction, Scenario sce)
        {
            List<List<string>> rtnKeys = new List<List<string>>();
            switch (aAction)
            {
                case TAction.LabDeployPlanGuide:
                case TAction.LabShowUnformattedSQL:
                case TAction.LabShowFormattedSQL:
                    rtnKeys.Add(SQLLabCommon.ToKey(FCurrentSession, sce));
                    break;
            }

            return rtnKeys;
        }
        #endregion GetKeys

        #region misc

        /// <summary>
        /// Returns the equivalent-SQL comment followed by two line breaks only when the scenario
        /// holds more than one plan guide and at least one is a Template guide. In every other
        /// case, including null DeployPlanGuides, it returns an empty string; the loop stops at the
        /// first template found.
        /// </summary>
        string ConstructScriptComment(Scenario scen)
        {
            string ret = "";
            if ((scen.DeployPlanGuides != null) && (scen.DeployPlanGuides.DeployPlanGuideList.Count > 1))
            {
                foreach (TDeployPlanGuide guide in scen.DeployPlanGuides.DeployPlanGuideList)
                {
                    if (guide.Type == PlanGuideType.Template)
                    {
                        ret = rcString.CommentForEquivalentSQLInDeployPage + "\r\n\r\n";
                        break;
                    }
                }
            }

            return ret;
        }
        #endregion misc

        #region Set UI
        /// <param name="LoadDetail">I'm loading scenario detail</param>
        private void SetSQLAndPlan(Scenario scen, bool LoadDetail)
        {
            // Acts only when the scenario matches the one this control shows; calls for any other
            // scenario change nothing.
            if (scen.ScenarioID == ScenarioID)
            {
                // The SQL with hint is preferred; an empty or null value falls back to the
                // original SQL text.
                if(!string.IsNullOrEmpty(scen.SQLDispWithHint))
                    ucDeployPlanGuideSQLAndPlan.EqualventSQLTextEditor.SQLText = scen.SQLDispWithHint;
                else
                    ucDeployPlanGuideSQLAndPlan.EqualventSQLTextEditor.SQLText = scen.SQL.OriginalSQL.SQLText;
                ucDeployPlanGuideSQLAndPlan.UpdateSQLText(scen);
                ucDeployPlanGuideSQLAndPlan.UpdatePopup(this.FCurrentSession);
                if (!string.IsNullOrEmpty(scen.ScenarioName))
                {
                    ucDeployPlanGuideSQLAndPlan.ToolWinEqualventSQLText = "Equivalent SQL for " + scen.ScenarioName;
                    ucDeployPlanGuideSQLAndPlan.ToolWinExecutionPlanText = "Execution Plan for " + scen.ScenarioName;
                }
                else
                {
                    ucDeployPlanGuideSQLAndPlan.ToolWinEqualventSQLText = "Equivalent SQL";
                    ucDeployPlanGuideSQLAndPlan.ToolWinExecutionPlanText = "Execution Plan";
                }
                // A missing actual plan clears the viewer only while loading detail; other calls
                // leave the shown plan as it is.
                if (!scen.HasActualPlan())
                {
                    if(LoadDetail)
                        ClearActualPlan();
                }

                // Asks the main SQLLab UI, through the UI handler, whether this scenario is in the
                // ignore-outdated-flag process; the boxed result is cast to bool and decides
                // whether the plan status is checked.
                bool needCheckStatus = (bool)FExecuteInUIHandler.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_DuringIgnoreOutdatedFlagProcess
                            , TSQLLabMidUIs.SQLLabMain), scen.ScenarioID);
                // The empty-SQL flag comes from the editor text set above, so this call must stay
                // after it; a non-null plan guide in use is passed as a flag.
                SQLLabCommon.PopulatePlan(scen, ucDeployPlanGuideSQLAndPlan.Plan, null, false, needCheckStatus,
                                            string.IsNullOrEmpty(ucDeployPlanGuideSQLAndPlan.EqualventSQLTextEditor.SQLText),
                                            FCurrentSession.PlanGuideInUsed != null, true);
                ucDeployPlanGuideSQLAndPlan.Plan.ShowActualPlan();
                // While a get-plan request is running, the old plan is cleared with the no-plan
                // message suppressed, then the message setting is turned back on.
                if (scen.Status == TLabScenarioStatus.GettingPlan && scen.LabScenarioUIAction == TLabSessionAndScenarioUIAction.GetPlan)
                {
                    ucDeployPlanGuideSQLAndPlan.Plan.ShowNoPlanMessage = false;
                    ClearActualPlan();
                    ucDeployPlanGuideSQLAndPlan.Plan.ShowNoPlanMessage = true;
                }
                // Only scenario ID 0 with an actual plan that is not outdated, outside a detail
                // load, triggers a requery.
                if (scen.HasActualPlan() && scen.ScenarioID == 0 && !LoadDetail)
                {
                    if (!SQLLabCommon.IsOutdated(scen.IsActualPlanOutdated))
                    {
                        Requery();
                    }
                }
                // The baseline popup is hidden only when PlanGuideNotUsed is explicitly true; null
                // or false shows it.
                if (scen.PlanGuideNotUsed.HasValue && scen.PlanGuideNotUsed.Value == true)
                {
                    ucDeployPlanGuideSQLAndPlan.Plan.IsShowBaselinePopup = false;
                }
                else
                {
                    ucDeployPlanGuideSQLAndPlan.Plan.IsShowBaselinePopup = true;
                }
                if(scen.DeployPlanGuides!=null && scen.DeployPlanGuides.DeployPlanGuideList.Count>0)
                {
                    // With a template plan guide, entry 1 is read, matching GetDeployPlanGuideArg,
                    // which gives entry 0 the template name and entry 1 the plan guide name;
                    // otherwise entry 0 is used. An empty or null list leaves an empty string.
                    FDeployPlanGuideXMLPlan = scen.DeployPlanGuides.DeployPlanGuideList[scen.HasTemplatePlanGuide ? 1 : 0].XMLPlan;
                }
                else
                {
                    FDeployPlanGuideXMLPlan = string.Empty;
                }
            }
        }
        #endregion Set UI

        #region Plan

        /// <summary>
        /// Supplies warning-panel XML for this control's scenario ID and the requested plan type.
        /// </summary>
        private string ucPlan_OnProvideWarningPanelXML(TPlanType planType)
        {
            return SQLLabCommon.GetPlanWarningPanelXML(FCurrentSession, ScenarioID, planType);
        }
        /// <summary>
        /// The plan viewer's get-plan and execute events each map to one action with no scenario
        /// argument.
        /// </summary>
        private void ucPlan_OnGetPlan(object sender, EventArgs e)
        {
            Action(TAction.LabGetPlan, null);
        }

        private void ucPlan_OnExecute(object sender, EventArgs e)
        {
            Action(TAction.LabExecuteAllRecords, null);
        }
        private void ucPlan_OnExecuteFirstRecord(object sender, EventArgs e)
        {
            Action(TAction.LabExecuteFirstRecord, null);
        }

        /// <summary>
        /// Only the ignore-outdated-flag panel is handled, sending the original scenario's plan
        /// guide name to plan management; other panel types do nothing.
        /// </summary>
        private void ucPlan_OnClickWarningPanel(TWarningPanelType warnType)
        {
            switch (warnType)
            {
                case TWarningPanelType.Plan_IgnoreOutdatedFlag:
                    Action(TAction.LabSendPGNameToManagePlan, FCurrentSession.OriginalScenario);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// The deploy link follows the configure control's highlight result, blue when enabled and
        /// grey when not. Next is always shown on the review tab and hidden on the deploy tab; on
        /// any other tab it follows the same result.
        /// </summary>
        private void ucDeployPlanGuideConfigure_OnActionIsHighlightSucess(bool aIsHighlightSucess)
        {
            linkDeploy.Enabled = aIsHighlightSucess;
            if (aIsHighlightSucess)
            {
                linkDeploy.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                linkDeploy.ForeColor = System.Drawing.SystemColors.GrayText;
            }
            if (tabContlMain.SelectedTabPage == tabReview)
            {
                btnNext.Visible = true;
            }
            else
                if (tabContlMain.SelectedTabPage == tabDeploy)
            {
                btnNext.Visible = false;
            }
            else
            {
                btnNext.Visible = aIsHighlightSucess;
            }

        }

        /// <summary>
        /// Lets the configure control run the same checks as the page change, with or without
        /// warning boxes.
        /// </summary>
        private bool ucDeployPlanGuideConfigure_OnActionValidate(bool isTemplate, bool isShowMessage)
        {
            return CanEnterDeployPage(isTemplate, isShowMessage);
        }

        /// <summary>
        /// Resets the actual plan XML and the baseline and outdated flags. Only when the viewer is
        /// showing a virtual plan is it also cleared and switched back to the actual-plan view.
        /// </summary>
        void ClearActualPlan()
        {
            ucDeployPlanGuideSQLAndPlan.Plan.ActualPlanXml = "";
            ucDeployPlanGuideSQLAndPlan.Plan.HasBaselinedPlan = false;
            ucDeployPlanGuideSQLAndPlan.Plan.ActualPlanOutdated = false;
            ucDeployPlanGuideSQLAndPlan.Plan.VirtualPlanOutdated = false;

            if (ucDeployPlanGuideSQLAndPlan.Plan.CurrentPlanType == TPlanType.VPlan)
            {
                ucDeployPlanGuideSQLAndPlan.Plan.Clear();
                ucDeployPlanGuideSQLAndPlan.Plan.ShowActualPlan();
            }
        }

        void NavigatorLoadAll()
        {
            // With nothing selected but items available, the first item is selected. Otherwise the
            // current selection is loaded and the UI refreshed.
            if (imgCbbSelToDeploy.EditValue == null && imgCbbSelToDeploy.Properties.Items.Count > 0)
            {
                NavigatorShowFirstScenario();
            }
            else
            {
                LoadCurrentScenarioFromEngineToUI();
                ToggleUI();
            }
        }

        /// <summary>
        /// With no items, the selection is cleared and an empty Scenario is sent through
        /// SetSQLAndPlan.
        /// </summary>
        void NavigatorShowFirstScenario()
        {
            if (imgCbbSelToDeploy.Properties.Items.Count > 0)
            {
                imgCbbSelToDeploy.EditValue = imgCbbSelToDeploy.Properties.Items[0];
            }
            else
            {
                imgCbbSelToDeploy.EditValue = null;
                Action(TAction.SetSQLAndPlan, new Scenario());
            }
        }

        /// <summary>
        /// Ignored until a session exists. A requery runs only while the control is shown and the
        /// connected profile string matches the session's, ignoring case.
        /// </summary>
        private void TConnectionManager_OnConnected(ConnectionProfile aProfile)
        {
            if (FCurrentSession == null)
            {
                return;
            }
            if ((IsShown()) && string.Equals(FCurrentSession.ConnectionProfile, aProfile.ProfileString, StringComparison.InvariantCultureIgnoreCase))
            {
                Requery();
            }
        }

        /// <summary>
        /// Call this in UI thread
        /// </summary>
        private void LoadCurrentScenarioFromEngineToUI()
        {
            // Loading works on a clone, so the detail and deploy-result loads read a copy and not
            // the combo item itself.
            Scenario scen = imgCbbSelToDeploy.EditValue as Scenario;
            if (scen != null)
            {
                Scenario scenClone = scen.Clone();

                LoadDetailFromEngineToUI(scenClone);
                LoadDeployResultFromEngineToUI(scenClone);
            }
        }


        #region check valid
        /// <summary>
        /// Rejects only names starting with '#'; an empty string passes here and is caught by the
        /// emptiness check that follows.
        /// </summary>
        static bool ValidCharacter(string s)
        {

            return !s.StartsWith("#");
        }

        /// <summary>
        /// Counts characters above 127 as two bytes and ASCII as one; for example, two ASCII
        /// letters plus two non-ASCII characters give 1+1+2+2 = 6, compared against max.
        /// </summary>
        static bool ValidByteSize(string s, int max)
        {
            int num = 0;
            foreach (char code in s)
            {
                if (code > 127)
                {
                    num = num + 2;
                }
                else
                {
                    num++;
                }
            }
            return (num <= max);
        }

        /// <summary>
        /// Checks the plan guide name first for a leading '#', then for byte size up to 124, then
        /// for emptiness. After that it checks either the template name in the same order plus a
        /// distinct-name rule, or the query text for the chosen source. The first failure returns
        /// false, with a warning box only when asked.
        /// </summary>
        public bool CanEnterDeployPage(bool IsTemplatePlanGuide, bool IsShowMessage)
        {
            #region check valid
            if (!ValidCharacter(ucDeployPlanGuideConfigure.PlanGuideName))
            {
                if (IsShowMessage)
                {
                    ShowMessage.Warning(Z_Warn_InvalidPlanName, MessageBoxButtons.OK);
                }
                return false;
            }
            if (!ValidByteSize(ucDeployPlanGuideConfigure.PlanGuideName, 124))
            {
                if (IsShowMessage)
                {
                    ShowMessage.Warning(Z_Warn_PlanNameLength, MessageBoxButtons.OK);
                }
                return false;
            }

            // Runs after the character and size checks, which an empty name passes, since an empty
            // string does not start with '#' and counts zero bytes.
            if (string.IsNullOrEmpty(ucDeployPlanGuideConfigure.PlanGuideName))
            {
                if (IsShowMessage)
                {
                    ShowMessage.Warning(@"Plan guide name is empty.", MessageBoxButtons.OK);
                }
                return false;
            }

            if (IsTemplatePlanGuide)
            {
                if (!ValidCharacter(ucDeployPlanGuideConfigure.TemplatePlanGuideNameEditor))
                {
                    if (IsShowMessage)
                    {
                        ShowMessage.Warning(Template_Z_Warn_InvalidPlanName, MessageBoxButtons.OK);
                    }
                    return false;
                }
                if (!ValidByteSize(ucDeployPlanGuideConfigure.TemplatePlanGuideNameEditor, 124))
                {
                    if (IsShowMessage)
                    {
                        ShowMessage.Warning(Template_Z_Warn_PlanNameLength, MessageBoxButtons.OK);
                    }
                    return false;
                }
                if (string.IsNullOrEmpty(ucDeployPlanGuideConfigure.TemplatePlanGuideNameEditor))
                {
                    if (IsShowMessage)
                    {
                        ShowMessage.Warning(@"Template plan guide name is empty.", MessageBoxButtons.OK);
                    }
                    return false;
                }
                // Plain string equality, so names that differ only in case are accepted as
                // different.
                if (ucDeployPlanGuideConfigure.TemplatePlanGuideNameEditor == ucDeployPlanGuideConfigure.PlanGuideName)
                {
                    if (IsShowMessage)
                    {
                        ShowMessage.Warning(Z_Warn_PlanName_Same, MessageBoxButtons.OK);
                    }
                    return false;
                }
            }
            else
            {
                // When none of the three source options is checked, isTextEmpty stays false and
                // the check passes.
                bool isTextEmpty = false;
                string wString = string.Empty;
                if (ucDeployPlanGuideConfigure.SingleCheck.Checked)
                {
                    isTextEmpty = string.IsNullOrEmpty(ucDeployPlanGuideConfigure.QueryTextSQLTextEditor.SQLText);
                    wString = @"Query text is empty.";
                }
                else if (ucDeployPlanGuideConfigure.TransactCheck.Checked)
                {
                    isTextEmpty = string.IsNullOrEmpty(ucDeployPlanGuideConfigure.QueryTextSQLTextEditor.SQLText) ||
                        string.IsNullOrEmpty(ucDeployPlanGuideConfigure.BatchTextSQLTextEditor.SQLText);
                    wString = @"Query text is empty or batch script is empty.";
                }
                else if (ucDeployPlanGuideConfigure.ObjectCheck.Checked)
                {
                    // The object label still holding the browse-object placeholder text counts as
                    // empty, the same as a blank label.
                    isTextEmpty = string.IsNullOrEmpty(ucDeployPlanGuideConfigure.QueryTextSQLTextEditor.SQLText) ||
                        ucDeployPlanGuideConfigure.LableObjectText.Text == rcString.DeployBrowserObjectScript
                        || string.IsNullOrEmpty(ucDeployPlanGuideConfigure.LableObjectText.Text);
                    wString = @"Query text is empty or object name is empty.";
                }
                if (isTextEmpty)
                {
                    if (IsShowMessage)
                    {
                        ShowMessage.Warning(wString, MessageBoxButtons.OK);
                    }
                    return false;
                }
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Do this in UI thread
        /// </summary>
        /// <returns></returns>
        private Scenario GetDeployPlanGuideArg()
        {
            // Returns null when there is no current scenario; otherwise it returns a clone whose
            // plan guide entries carry the names and options typed in the configure control,
            // leaving FCurrentScenaro unchanged.
            Scenario dScenario = null;
            if (FCurrentScenaro != null)
            {
                dScenario = FCurrentScenaro.Clone();
                if (dScenario != null)
                {

                    // The template layout needs exactly two entries: entry 0 gets the template
                    // name, entry 1 the plan guide name, and both get SelectIndex 0.
                    if (dScenario.HasTemplatePlanGuide && dScenario.DeployPlanGuides.DeployPlanGuideList.Count == 2)
                    {
                        dScenario.DeployPlanGuides.DeployPlanGuideList[0].Name = ucDeployPlanGuideConfigure.TemplatePlanGuideNameEditor;
                        dScenario.DeployPlanGuides.DeployPlanGuideList[1].Name = ucDeployPlanGuideConfigure.PlanGuideName;
                        dScenario.DeployPlanGuides.DeployPlanGuideList[0].SelectIndex = 0;
                        dScenario.DeployPlanGuides.DeployPlanGuideList[1].SelectIndex = 0;
                    }
                    else
                    {
                        dScenario.DeployPlanGuides.DeployPlanGuideList[0].Name = ucDeployPlanGuideConfigure.PlanGuideName;
                        // SelectIndex records the source: 0 for single SQL, 1 for a SQL batch, 2
                        // for a database object.
                        switch (ucDeployPlanGuideConfigure.DeployPlanGuideType)
                        {
                            case PlanGuideSQLFrom.SingleSQL:
                                dScenario.DeployPlanGuides.DeployPlanGuideList[0].SelectIndex = 0;
                                break;
                            case PlanGuideSQLFrom.TransactSQL:
                                dScenario.DeployPlanGuides.DeployPlanGuideList[0].SelectIndex = 1;
                                break;
                            case PlanGuideSQLFrom.DataBaseObject:
                                dScenario.DeployPlanGuides.DeployPlanGuideList[0].SelectIndex = 2;
                                break;
                        }
                        // Sets the guide type and texts: single SQL stores the query, batch SQL
                        // also stores the scope batch, and the object source stores the schema,
                        // object and plan guide object names with the Object type.
                        switch (ucDeployPlanGuideConfigure.DeployPlanGuideType)
                        {
                            case PlanGuideSQLFrom.SingleSQL:

                                dScenario.DeployPlanGuides.DeployPlanGuideList[0].Type = PlanGuideType.SQL;
                                dScenario.DeployPlanGuides.DeployPlanGuideList[0].QueryText = ucDeployPlanGuideConfigure.QueryTextSQLTextEditor.SQLText;
                                break;
                            case PlanGuideSQLFrom.TransactSQL:

                                dScenario.DeployPlanGuides.DeployPlanGuideList[0].Type = PlanGuideType.SQL;
                                dScenario.DeployPlanGuides.DeployPlanGuideList[0].ScopeBatch = ucDeployPlanGuideConfigure.BatchTextSQLTextEditor.SQLText;
                                dScenario.DeployPlanGuides.DeployPlanGuideList[0].QueryText = ucDeployPlanGuideConfigure.QueryTextSQLTextEditor.SQLText;
                                break;
                            case PlanGuideSQLFrom.DataBaseObject:

                                dScenario.DeployPlanGuides.DeployPlanGuideList[0].Type = PlanGuideType.Object;
                                dScenario.DeployPlanGuides.DeployPlanGuideList[0].DataBaseSchemaName = ucDeployPlanGuideConfigure.SchmaName;
                                dScenario.DeployPlanGuides.DeployPlanGuideList[0].QueryText = ucDeployPlanGuideConfigure.QueryTextSQLTextEditor.SQLText;
                                dScenario.DeployPlanGuides.DeployPlanGuideList[0].DataBaseObjectName = ucDeployPlanGuideConfigure.ObjectName;
                                dScenario.DeployPlanGuides.DeployPlanGuideList[0].ObjectName = ucDeployPlanGuideConfigure.PlanGuideObjectName;
                                break;
                        }
                    }
                }
            }
            return dScenario;
        }
        #endregion check valid
    }
}
