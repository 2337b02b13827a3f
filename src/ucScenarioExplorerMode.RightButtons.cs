/*
 * Decides which page the scenario explorer shows and which right-hand action buttons are visible,
 * enabled or captioned. UpdateScenarioExplorer derives CurrentPageMode from the state properties
 * and the current tuning's scenario list. When the result is Grid, it refreshes the left and right
 * button areas. UpdateGridRightButtonScreen builds the list of actions that the current states and
 * lab mode allow. It calls VisibleRightButtons with false, then shows the listed actions through
 * the array overload of VisibleButton. InitialState resets the state fields that these decisions
 * read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucScenarioExplorerMode : BaseXtraUserControl
    {
        #region Right Buttons visible

        /// <summary>
        /// Only Index and DeployPlanGuide are handled here, and any other action is ignored. Unlike
        /// the array overload, this sets the deploy button without checking the lab mode.
        /// </summary>
        public void VisibleButton(ScenarioExplorerAction aBtn, bool aVisible)
        {
            switch (aBtn)
            {
                case ScenarioExplorerAction.Index:
                    hplIndexing.Visible = aVisible;
                    break;
                case ScenarioExplorerAction.DeployPlanGuide:
                    hyperDeploy.Visible = aVisible;
                    break;
            }
        }

        /// <summary>
        /// Maps each action to its hyperlink control. PasteSQL, GetSQLFromFile and RewriteAndIndex
        /// have no control here and change nothing, and an empty array changes nothing either.
        /// </summary>
        private void VisibleButton(ScenarioExplorerAction[] aBtnArr, bool aVisible)
        {
            foreach (ScenarioExplorerAction aBtn in aBtnArr)
            {
                switch (aBtn)
                {
                    case ScenarioExplorerAction.PasteSQL:
                        break;
                    case ScenarioExplorerAction.GetSQLFromFile:
                        break;
                    case ScenarioExplorerAction.RewriteAndIndex:
                        break;
                    case ScenarioExplorerAction.Optimize:
                        hplOptimize.Visible = aVisible;
                        break;
                    case ScenarioExplorerAction.AutoOptimize_AllRecords:
                        hplAutoOptimize_AllRecords.Visible = aVisible;
                        break;
                    case ScenarioExplorerAction.AutoOptimize_FirstRecord:
                        hplAutoOptimize_FirstRecord.Visible = aVisible;
                        break;
                    case ScenarioExplorerAction.Index:
                        hplIndexing.Visible = aVisible;
                        break;
                    case ScenarioExplorerAction.UserDefined:
                        hplUser.Visible = aVisible;
                        break;
                    case ScenarioExplorerAction.DeployPlanGuide:
                        // continue moves on to the next action, so the deploy button keeps its
                        // current visibility when there is no tuning or the lab is not in
                        // PlanGuide mode.
                        if ((CurrentTuning == null) || (CurrentTuning.Mode != LabMode.PlanGuide)) continue;
                        hyperDeploy.Visible = aVisible;
                        break;
                    case ScenarioExplorerAction.DepthOptimze:
                        hplDepthOptimize.Visible = aVisible;
                        break;
                    case ScenarioExplorerAction.DepthIndex:
                        hplDepthIndex.Visible = aVisible;
                        break;
                    case ScenarioExplorerAction.BatchRun_AllRecords:
                        hplBatchRun_AllRecords.Visible = aVisible;
                        break;
                    case ScenarioExplorerAction.BatchRun_FirstRecord:
                        hplBatchRun_FirstRecord.Visible = aVisible;
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the text of one of four buttons; any other action is ignored. The parameter is a
        /// single action, not an array.
        /// </summary>
        public void UpdateRightButtonsCatpion(ScenarioExplorerAction aBtnArr, String aCaption)
        {
            switch (aBtnArr)
            {
                case ScenarioExplorerAction.AutoOptimize_AllRecords:
                    hplAutoOptimize_AllRecords.Text = aCaption;
                    break;
                case ScenarioExplorerAction.AutoOptimize_FirstRecord:
                    hplAutoOptimize_FirstRecord.Text = aCaption;
                    break;
                case ScenarioExplorerAction.Optimize:
                    hplOptimize.Text = aCaption;
                    break;
                case ScenarioExplorerAction.UserDefined:
                    hplUser.Text = aCaption;
                    break;
            }
        }

        /// <summary>
        /// Wraps the single action in a one-element array so both overloads share one mapping.
        /// </summary>
        public void EnabledButton(ScenarioExplorerAction aBtn, bool aEnabled)
        {
            EnabledButton(new ScenarioExplorerAction[] { aBtn }, aEnabled);
        }

        /// <summary>
        /// Uses the same action-to-control mapping as the visibility overload; the three actions
        /// without a control are skipped.
        /// </summary>
        private void EnabledButton(ScenarioExplorerAction[] aBtnArr, bool aEnabled)
        {
            foreach (ScenarioExplorerAction aBtn in aBtnArr)
            {
                switch (aBtn)
                {
                    case ScenarioExplorerAction.PasteSQL:
                        break;
                    case ScenarioExplorerAction.GetSQLFromFile:
                        break;
                    case ScenarioExplorerAction.RewriteAndIndex:
                        break;
                    case ScenarioExplorerAction.Optimize:
                        hplOptimize.Enabled = aEnabled;
                        break;
                    case ScenarioExplorerAction.AutoOptimize_AllRecords:
                        hplAutoOptimize_AllRecords.Enabled = aEnabled;
                        break;
                    case ScenarioExplorerAction.AutoOptimize_FirstRecord:
                        hplAutoOptimize_FirstRecord.Enabled = aEnabled;
                        break;
                    case ScenarioExplorerAction.Index:
                        hplIndexing.Enabled = aEnabled;
                        break;
                    case ScenarioExplorerAction.UserDefined:
                        hplUser.Enabled = aEnabled;
                        break;
                    case ScenarioExplorerAction.DepthOptimze:
                        hplDepthOptimize.Enabled = aEnabled;
                        break;
                    case ScenarioExplorerAction.DepthIndex:
                        hplDepthIndex.Enabled = aEnabled;
                        break;
                    case ScenarioExplorerAction.BatchRun_AllRecords:
                        hplBatchRun_AllRecords.Enabled = aEnabled;
                        break;
                    case ScenarioExplorerAction.BatchRun_FirstRecord:
                        hplBatchRun_FirstRecord.Enabled = aEnabled;
                        break;
                    case ScenarioExplorerAction.DeployPlanGuide:
                        // The deploy button is only touched in PlanGuide mode with a tuning
                        // loaded; otherwise its enabled state is left as it was.
                        if ((CurrentTuning != null) && (CurrentTuning.Mode == LabMode.PlanGuide))
                            hyperDeploy.Enabled = aEnabled;
                        break;
                }
            }
        }

        #endregion

        #region Scenario State control

        /// <summary>
        /// Sets five state fields to their starting values. If ExecuteState is also NotStarted,
        /// UpdateScenarioExplorer then picks GetSQL unless the scenario count forces Grid.
        /// </summary>
        private void InitialState()
        {
            FOriginalSQLState = SEOriginalSQLState.Blank;
            FAutoOptimizeState = SEAutoOptimizeState.NotStarted;
            FOptimizeState = SEOptimizeState.NotStarted;
            FIndexState = SEIndexState.NotStarted;
            FBatchRunState = SEBatchRunState.NotStarted;
        }

        /// <summary>
        /// Works in two steps: first a page mode from the state properties, then an override from
        /// the scenario count that can only move the result to Grid.
        /// </summary>
        private void UpdateScenarioExplorer()
        {
            // Everything idle and no SQL gives the SQL entry page.
            if ((OriginalSQLState == SEOriginalSQLState.Blank) && (AutoOptimizeState == SEAutoOptimizeState.NotStarted)
                && (OptimizeState == SEOptimizeState.NotStarted) && (IndexState == SEIndexState.NotStarted)
                && (BatchRunState == SEBatchRunState.NotStarted) && (ExecuteState == SEExecuteState.NotStarted))
            {
                CurrentPageMode = ScenarioExplorerMode.GetSQL;
            }
            else if ((OriginalSQLState == SEOriginalSQLState.NotBlank) && (AutoOptimizeState == SEAutoOptimizeState.NotStarted)
                && (OptimizeState == SEOptimizeState.NotStarted) && (IndexState == SEIndexState.NotStarted) && (BatchRunState == SEBatchRunState.NotStarted)
                && (ExecuteState == SEExecuteState.NotStarted))
            {
                // SQL is present but no run of any kind has started.
                CurrentPageMode = ScenarioExplorerMode.OptimizerSQL;
            }
            else
            {
                // Any state other than NotStarted, or an original SQL state other than Blank or
                // NotBlank, lands on the grid.
                CurrentPageMode = ScenarioExplorerMode.Grid;
            }

            // Example: with blank SQL and all states NotStarted, the first step gives GetSQL, but
            // a ScenarioCount of 2 switches to Grid here. The original SQL state is marked
            // HasWork.
            if (ScenarioCount > 1)
            {
                FOriginalSQLState = SEOriginalSQLState.HasWork;
                CurrentPageMode = ScenarioExplorerMode.Grid;
            }
            else if (ScenarioCount == 1)
            {
                // With exactly one scenario, CurrentTuning and its first list entry are read here,
                // so they must exist. Any status other than None counts as existing work.
                if (CurrentTuning.ScenarioList[0].Status != TLabScenarioStatus.None)
                {
                    FOriginalSQLState = SEOriginalSQLState.HasWork;
                    CurrentPageMode = ScenarioExplorerMode.Grid;
                }
                else if ((!String.IsNullOrEmpty(CurrentTuning.ScenarioList[0].ActualExplainPlan)) ||
                    (!String.IsNullOrEmpty(CurrentTuning.ScenarioList[0].VirtualExplainPlan)) ||
                    (CurrentTuning.ScenarioList[0].TestedAllRecords) ||
                    (CurrentTuning.ScenarioList[0].TestedFirstRecord)
                    )
                {
                    // A scenario whose status is still None still counts as work if it has an
                    // actual or virtual plan, or if it was tested on all records or the first
                    // record.
                    FOriginalSQLState = SEOriginalSQLState.HasWork;
                    CurrentPageMode = ScenarioExplorerMode.Grid;
                }
            }

            // The button areas are refreshed only for the grid; the other page modes leave the
            // buttons as they are here.
            if (CurrentPageMode == ScenarioExplorerMode.Grid)
            {
                UpdateGridLeftButtonScreen();
                UpdateGridRightButtonScreen();
            }
        }

        /// <summary>
        /// Collects the actions to show, then applies the list in one pass.
        /// </summary>
        private void UpdateGridRightButtonScreen()
        {
            List<ScenarioExplorerAction> viewAction = new List<ScenarioExplorerAction>();

            // Both flags stay false while FIsLoadingLab is true, so no depth, auto-optimize,
            // optimize or index action is added during loading.
            bool allowDepthOptimize = false;
            bool allowDepthIndex = false;

            if (!FIsLoadingLab)
            {
                // Depth optimization is offered only while the tuning has no scenario of type
                // Optimize; the Index check below works the same way.
                if (!CurrentTuning.HasAnyScenarioWith(TScenarioType.Optimize))
                {
                    allowDepthOptimize = true;
                }
                if (!CurrentTuning.HasAnyScenarioWith(TScenarioType.Index))
                {
                    allowDepthIndex = true;
                }
            }

            // DepthOptimze appears once auto-optimize or optimize has completed, whether just now
            // or before.
            if ((AutoOptimizeState == SEAutoOptimizeState.JustComplete) || (AutoOptimizeState == SEAutoOptimizeState.CompleteBefore)
                || (OptimizeState == SEOptimizeState.JustComplete) || (OptimizeState == SEOptimizeState.CompleteBefore))
            {
                if (allowDepthOptimize)
                {
                    viewAction.Add(ScenarioExplorerAction.DepthOptimze);
                }
            }
            if ((IndexState == SEIndexState.JustComplete) || (IndexState == SEIndexState.CompleteBefore))
            {
                if (allowDepthIndex)
                {
                    viewAction.Add(ScenarioExplorerAction.DepthIndex);
                }
            }

            // Example: if OptimizeState is Started, the auto-optimize and optimize actions are
            // left out. DepthOptimze can still be listed above if AutoOptimizeState is
            // JustComplete.
            if ((AutoOptimizeState != SEAutoOptimizeState.Started) && (AutoOptimizeState != SEAutoOptimizeState.Aborting) &&
                (OptimizeState != SEOptimizeState.Started) && (OptimizeState != SEOptimizeState.Aborting))
            {
                if (allowDepthOptimize)
                {
                    viewAction.Add(ScenarioExplorerAction.AutoOptimize_AllRecords);
                    viewAction.Add(ScenarioExplorerAction.AutoOptimize_FirstRecord);
                    viewAction.Add(ScenarioExplorerAction.Optimize);
                }
            }
            if ((IndexState != SEIndexState.Started) && (IndexState != SEIndexState.Aborting))
            {
                // The Index action also needs the lab to be in Indexing mode.
                if (allowDepthIndex && (CurrentTuning.Mode == LabMode.Indexing))
                {
                    viewAction.Add(ScenarioExplorerAction.Index);
                }
            }
            
            // These three actions are listed in every grid refresh, whatever the states.
            viewAction.Add(ScenarioExplorerAction.UserDefined);
            viewAction.Add(ScenarioExplorerAction.BatchRun_AllRecords);
            viewAction.Add(ScenarioExplorerAction.BatchRun_FirstRecord);
            // Only PlanGuide labs list the deploy action, and the array overload checks the mode
            // again before showing it.
            if (CurrentTuning.Mode == LabMode.PlanGuide)
            {
                viewAction.Add(ScenarioExplorerAction.DeployPlanGuide);
            }

            // The VisibleRightButtons call must come before showing the list, so that the listed
            // actions end up visible.
            VisibleRightButtons(false);
            VisibleButton(viewAction.ToArray(), true);

            // Called after the visibility changes.
            RefreshControl();
        }
        #endregion
    }
}
