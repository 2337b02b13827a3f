/*
 * Sets the scenario explorer's status banner from the control's operation states and clears
 * one-shot states once they have been shown. UpdateGridLeftButtonScreen reads five operation
 * states (auto-optimize, optimize, index, batch run, execute) and the original-SQL state, together
 * with fDetailAction, fAScope and the scenario lists on CurrentTuning. From these it picks the
 * icon, the rich-text description and sub-description, the progress bar style and visibility, the
 * abort button image and tooltip, and the executing bar. Branches are tested in a fixed priority:
 * any Aborting state first, then Started, JustAborted, JustError, JustComplete, and last an idle
 * state that still has work. ClearState turns JustAborted, JustError and JustComplete values into
 * their Before counterparts, which no banner branch tests. It works either on the live state
 * fields or, while IsUpdatingStateLayout is set, on the values held in FStateLayoutXML.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.XtraCharts;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZenmeMex.MessageBox;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLWorkload;
using ZenmeMex.SQLSvr.Domain.Common;
namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucScenarioExplorerMode : BaseXtraUserControl
    {
        /// <summary>
        /// Only the first matching branch of the long if/else chain runs, so priority follows
        /// textual order. For example, with OptimizeState Started and BatchRunState JustComplete,
        /// the started branch wins. If no branch matches, the banner keeps its previous texts and
        /// images, and only the scenario-visibility and compare-bar refreshes happen.
        /// </summary>
        private void UpdateGridLeftButtonScreen()
        {
            // Clears the sub-description tooltip up front. Only the auto-optimize Started branch
            // sets it again, so every other state shows no tooltip there.
            toolTipControllerMain.SetToolTip(lblBarSubDesc, string.Empty);
            this.lblShowOri.Visible = this.ScenarioCount > 1;
            // setPanelResize is true only on the transition from hidden to shown: more than one
            // scenario while pnlTempShow is still invisible. The two Refresh calls therefore run
            // once when the panel appears, not on every banner update.
            bool setPanelResize = false;
            if (ScenarioCount > 1 && this.pnlTempShow.Visible == false)
            {
                setPanelResize = true;
            }
            // With ScenarioCount of 0 or 1 the panel and label are hidden. With 2 or more they are
            // shown.
            this.pnlTempShow.Visible = this.ScenarioCount > 1;
            if (setPanelResize)
            {
                this.flpShowOri.Refresh();
                this.tblGridLayout.Refresh();
            }

            // cnt and importantScenarios are assigned only inside the branches that use them, and
            // neither is read after the chain.
            int cnt;
            int importantScenarios;

            // Aborting is checked before every other state, so a pending abort overrides any
            // Started or Just flag held by another operation.
            if (AutoOptimizeState == SEAutoOptimizeState.Aborting || OptimizeState == SEOptimizeState.Aborting
                || IndexState == SEIndexState.Aborting || BatchRunState == SEBatchRunState.Aborting
                || ExecuteState == SEExecuteState.Aborting)
            {
                // Within the aborting block the same fixed order applies: auto-optimize, optimize,
                // index, batch run, then execute. If fDetailAction matches none of the switch
                // cases, ScenarioExplorerIcon keeps its previous image.
                if (AutoOptimizeState == SEAutoOptimizeState.Aborting)
                {
                    // AutoOptimize and AutoPlanGuide actions share icons. Only the AllRecords
                    // versus FirstRecord split picks the image.
                    switch (fDetailAction)
                    {
                        case ucSQLLabSQLDetails.TAction.AutoOptimize_AllRecords:
                        case ucSQLLabSQLDetails.TAction.AutoPlanGuide_AllRecords:
                            this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.AbortAutoOptimize_AllRecords];
                            break;

                        case ucSQLLabSQLDetails.TAction.AutoOptimize_FirstRecord:
                        case ucSQLLabSQLDetails.TAction.AutoPlanGuide_FirstRecord:
                            this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.AbortAutoOptimize_FirstRecord];
                            break;
                    }
                }
                else if (OptimizeState == SEOptimizeState.Aborting)
                {
                    this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.AbortOptimize];
                }
                else if (IndexState == SEIndexState.Aborting)
                {
                    // Indexing takes its icon from the hplIndexing hyperlink rather than from
                    // FActionIconList, the same image the index Started branch uses.
                    this.ScenarioExplorerIcon = this.hplIndexing.Properties.Image;
                }
                else if (BatchRunState == SEBatchRunState.Aborting)
                {
                    switch (fDetailAction)
                    {
                        case ucSQLLabSQLDetails.TAction.BatchRun_AllRecords:
                            // Any scope other than TActionScope.All selects the Selected variant
                            // of the icon.
                            if (fAScope == TSqlsvrCommon.TActionScope.All)
                                this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.AbortBatchRun_AllRecords_All];
                            else
                                this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.AbortBatchRun_AllRecords_Selected];
                            break;

                        case ucSQLLabSQLDetails.TAction.BatchRunMultiple_AllRecords:
                            if (fAScope == TSqlsvrCommon.TActionScope.All)
                                this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.AbortBatchRun_AllRecords_MutiAll];
                            else
                                this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.AbortBatchRun_AllRecords_MutiSelected];
                            break;
                        case ucSQLLabSQLDetails.TAction.BatchRun_FirstRecord:
                            if (fAScope == TSqlsvrCommon.TActionScope.All)
                                this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.AbortBatchRun_FirstRecord_All];
                            else
                                this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.AbortBatchRun_FirstRecord_Selected];
                            break;

                        case ucSQLLabSQLDetails.TAction.BatchRunMultiple_FirstRecord:
                            if (fAScope == TSqlsvrCommon.TActionScope.All)
                                this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.AbortBatchRun_FirstRecord_MutiAll];
                            else
                                this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.AbortBatchRun_FirstRecord_MutiSelected];
                            break;
                    }
                }
                else if (ExecuteState == SEExecuteState.Aborting)
                {
                    switch (fDetailAction)
                    {
                        case ucSQLLabSQLDetails.TAction.Execute_AllRecords:
                            this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.AbortExecute_AllRecords];
                            break;

                        case ucSQLLabSQLDetails.TAction.Execute_FirstRecord:
                            this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.AbortExecute_FirstRecord];
                            break;
                    }
                }
                // These settings are shared by every aborting case. The abort button is hidden
                // while an abort is already pending, and a red indeterminate marquee replaces any
                // count-based progress.
                this.ScenarioExplorerDesc = rcString.Explorer_Aborting;
                this.ProgressBarSubDesc = string.Empty;
                this.btnAbort.Visible = false;
                this.ShowExecutingbar(false);
                this.CurrentProBarType = ProgrssBarType.MarqueeProgressBar_Red;
                this.ProgressBarVisible = true;
            }

            else if (AutoOptimizeState == SEAutoOptimizeState.Started)
            {
                // The tooltip is the Explorer_Aborting_ToolTip format string with the action's
                // display name substituted for its first placeholder.
                btnAbort.ToolTip = string.Format(rcString.Explorer_Aborting_ToolTip, rcString.Explorer_AutoOptimize);
                picTopBarIcon.ToolTip = rcString.Explorer_AutoOptimize;
                // Auto-optimize uses the determinate ProgressBar type, unlike the marquee used for
                // batch run and execute.
                this.CurrentProBarType = ProgrssBarType.ProgressBar;
                this.ProgressBarVisible = true;
                // Each case sets a pair: the banner icon for the running action and the matching
                // abort icon for btnAbort.
                switch (fDetailAction)
                {
                    case ucSQLLabSQLDetails.TAction.AutoOptimize_AllRecords:
                    case ucSQLLabSQLDetails.TAction.AutoPlanGuide_AllRecords:
                        this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.AutoOptimize_AllRecords];
                        this.btnAbort.Image = FActionIconList[ScenarioExplorerActionIcon.AbortAutoOptimize_AllRecords];
                        break;

                    case ucSQLLabSQLDetails.TAction.AutoOptimize_FirstRecord:
                    case ucSQLLabSQLDetails.TAction.AutoPlanGuide_FirstRecord:
                        this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.AutoOptimize_FirstRecord];
                        this.btnAbort.Image = FActionIconList[ScenarioExplorerActionIcon.AbortAutoOptimize_FirstRecord];
                        break;
                }
                this.btnAbort.Visible = true;
                this.ShowExecutingbar(true);
                // The description counts the faster scenarios found so far, so it grows as
                // CurrentTuning.FasterScenarios fills during the run.
                this.ScenarioExplorerDesc = rcString.Explorer_FasterFoundSoFarMore_Rtf.RtfFormat( CurrentTuning.FasterScenarios.Count);
                
                RefreshBestCompareBar();
                // cnt is the number of generated scenarios already executed. For example, 3
                // executed out of 10 generated is formatted as 3 and 10 in the sub-description.
                cnt = CurrentTuning.ExecutedOptimizeGeneratedScenarios.Count;
                
                this.ProgressBarSubDesc =
                    rcString.Explorer_ExecutedCount_Rtf.RtfFormat(
                        cnt, CurrentTuning.OptimizeGeneratedScenarios.Count);
                toolTipControllerMain.SetToolTip(lblBarSubDesc, rcString.Explorer_ExecutedCount_Tooltip);
            }
            else if (OptimizeState == SEOptimizeState.Started ||
                     IndexState == SEIndexState.Started)
            {
                // Optimize and index share the progress bar setup. Optimize is tested first, so if
                // both are Started, the optimize texts are shown.
                this.CurrentProBarType = ProgrssBarType.ProgressBar;
                this.ProgressBarVisible = true;
                if (OptimizeState == SEOptimizeState.Started)
                {
                    btnAbort.ToolTip = string.Format(rcString.Explorer_Aborting_ToolTip, rcString.Explorer_Optimize);
                    picTopBarIcon.ToolTip = rcString.Explorer_Optimize;
                    this.ScenarioExplorerIcon = this.hplOptimize.Properties.Image;
                    this.btnAbort.Image = FActionIconList[ScenarioExplorerActionIcon.AbortOptimize];
                    // The description shows how many alternatives the optimizer has generated so
                    // far.
                    this.ScenarioExplorerDesc = rcString.Explorer_AlternativesSofarMore_Rtf
                        .RtfFormat( CurrentTuning.OptimizeGeneratedScenarios.Count);
                }
                else if (IndexState == SEIndexState.Started)
                {
                    this.btnAbort.Image = FActionIconList[ScenarioExplorerActionIcon.AbortIndex];
                    btnAbort.ToolTip = string.Format(rcString.Explorer_Aborting_ToolTip, rcString.Explorer_Index);
                    picTopBarIcon.ToolTip = rcString.Explorer_Index;
                    this.ScenarioExplorerIcon = this.hplIndexing.Properties.Image;
                    // The description shows how many index scenarios have been generated so far.
                    this.ScenarioExplorerDesc = rcString.Explorer_IndexesSofarMore_Rtf
                        .RtfFormat(CurrentTuning.IndexGeneratedScenarios.Count);
                }
                this.btnAbort.Visible = true;
                this.ProgressBarSubDesc = string.Empty;
            }
            else if (BatchRunState == SEBatchRunState.Started)
            {
                btnAbort.ToolTip = string.Format(rcString.Explorer_Aborting_ToolTip, rcString.Explorer_BatchRun);
                picTopBarIcon.ToolTip = rcString.Explorer_BatchRun;
                // Batch run uses an indeterminate marquee, and its sub-description is cleared
                // rather than given an executed count.
                this.CurrentProBarType = ProgrssBarType.MarqueeProgressBar;
                this.ProgressBarVisible = true;
                switch (fDetailAction)
                {
                    case ucSQLLabSQLDetails.TAction.BatchRun_AllRecords:
                        // The image is chosen by two things: single versus multiple runs
                        // (fDetailAction) and All versus any other scope (fAScope). Each
                        // combination sets the banner icon and the matching abort icon together.
                        if (fAScope == TSqlsvrCommon.TActionScope.All)
                        {
                            this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.BatchRun_AllRecords_All];
                            this.btnAbort.Image = FActionIconList[ScenarioExplorerActionIcon.AbortBatchRun_AllRecords_All];
                        }
                        else
                        {
                            this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.BatchRun_AllRecords_Selected];
                            this.btnAbort.Image = FActionIconList[ScenarioExplorerActionIcon.AbortBatchRun_AllRecords_Selected];
                        }
                        break;

                    case ucSQLLabSQLDetails.TAction.BatchRunMultiple_AllRecords:
                        if (fAScope == TSqlsvrCommon.TActionScope.All)
                        {
                            this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.BatchRun_AllRecords_MutiAll];
                            this.btnAbort.Image = FActionIconList[ScenarioExplorerActionIcon.AbortBatchRun_AllRecords_MutiAll];
                        }
                        else
                        {
                            this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.BatchRun_AllRecords_MutiSelected];
                            this.btnAbort.Image = FActionIconList[ScenarioExplorerActionIcon.AbortBatchRun_AllRecords_MutiSelected];
                        }
                        break;
                    case ucSQLLabSQLDetails.TAction.BatchRun_FirstRecord:
                        if (fAScope == TSqlsvrCommon.TActionScope.All)
                        {
                            this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.BatchRun_FirstRecord_All];
                            this.btnAbort.Image = FActionIconList[ScenarioExplorerActionIcon.AbortBatchRun_FirstRecord_All];
                        }
                        else
                        {
                            this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.BatchRun_FirstRecord_Selected];
                            this.btnAbort.Image = FActionIconList[ScenarioExplorerActionIcon.AbortBatchRun_FirstRecord_Selected];
                        }
                        break;
                    case ucSQLLabSQLDetails.TAction.BatchRunMultiple_FirstRecord:
                        if (fAScope == TSqlsvrCommon.TActionScope.All)
                        {
                            this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.BatchRun_FirstRecord_MutiAll];
                            this.btnAbort.Image = FActionIconList[ScenarioExplorerActionIcon.AbortBatchRun_FirstRecord_MutiAll];
                        }
                        else
                        {
                            this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.BatchRun_FirstRecord_MutiSelected];
                            this.btnAbort.Image = FActionIconList[ScenarioExplorerActionIcon.AbortBatchRun_FirstRecord_MutiSelected];
                        }
                        break;
                }
                this.btnAbort.Visible = true;
                this.ShowExecutingbar(true);
                // With more than one scenario, the running faster-found count is shown. With a
                // single scenario there is nothing to compare, so a fixed batch-run text is used.
                if (this.ScenarioCount > 1)
                    this.ScenarioExplorerDesc = rcString.Explorer_FasterFoundSoFarMore_Rtf.RtfFormat( CurrentTuning.FasterScenarios.Count);
                else
                    this.ScenarioExplorerDesc = rcString.Explorer_BatchRunMore;
                this.ProgressBarSubDesc = string.Empty;
            }
            else if (ExecuteState == SEExecuteState.Started)
            {
                btnAbort.ToolTip = string.Format(rcString.Explorer_Aborting_ToolTip, rcString.Explorer_Executing);
                picTopBarIcon.ToolTip = rcString.Explorer_Executing;
                // If fDetailAction matches neither execute case, both the banner icon and the
                // abort image keep their previous values.
                switch (fDetailAction)
                {
                    case ucSQLLabSQLDetails.TAction.Execute_AllRecords:
                        this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.Execute_AllRecords];
                        this.btnAbort.Image = FActionIconList[ScenarioExplorerActionIcon.AbortExecute_AllRecords];
                        break;
                    case ucSQLLabSQLDetails.TAction.Execute_FirstRecord:
                        this.ScenarioExplorerIcon = FActionIconList[ScenarioExplorerActionIcon.Execute_FirstRecord];
                        this.btnAbort.Image = FActionIconList[ScenarioExplorerActionIcon.AbortExecute_FirstRecord];
                        break;
                }
                this.CurrentProBarType = ProgrssBarType.MarqueeProgressBar;
                this.ProgressBarVisible = true;
                this.btnAbort.Visible = true;
                this.ShowExecutingbar(true);
                // The description is set only when a currently executing SQL is known. Otherwise
                // the previous description stays on screen.
                if (this.CurrectlyExecutingSQL != null)
                {
                    this.ScenarioExplorerDesc = rcString.Explorer_ExecuteSQL_Rtf.RtfFormat( this.CurrectlyExecutingSQL.ScenarioName);
                }
                this.ProgressBarSubDesc = string.Empty;
            }
            else if (AutoOptimizeState == SEAutoOptimizeState.JustAborted || BatchRunState == SEBatchRunState.JustAborted || ExecuteState == SEExecuteState.JustAborted)
            {
                // JustAborted for auto-optimize, batch run or execute shows a warning icon, hides
                // the progress bar and abort button, and always uses the Aborted description.
                picTopBarIcon.ToolTip = string.Empty;
                this.ScenarioExplorerIcon = rcImages.qso_warning_16;
                this.CurrentProBarType = ProgrssBarType.ProgressBar;
                this.ProgressBarVisible = false;
                this.btnAbort.Visible = false;
                this.ShowExecutingbar(false);

                this.ScenarioExplorerDesc = rcString.Explorer_Aborted;
                // With several scenarios, the sub-description reports how many faster ones were
                // found. With one scenario, an aborted auto-optimize reports no alternatives. An
                // aborted batch run or execute prompts to auto-optimize only if none of
                // auto-optimize, optimize or index has ever started; otherwise it reports no
                // alternatives.
                if (this.ScenarioCount > 1)
                    this.ProgressBarSubDesc = rcString.Explorer_FasterFoundSoFar_Rtf.RtfFormat(CurrentTuning.FasterScenarios.Count);
                else
                {
                    if (this.AutoOptimizeState == SEAutoOptimizeState.JustAborted)
                        this.ProgressBarSubDesc = rcString.Explorer_NoAlternativesFoundFoFar;
                    else
                    {
                        if (this.BatchRunState == SEBatchRunState.JustAborted || this.ExecuteState == SEExecuteState.JustAborted)
                        {
                            if (this.AutoOptimizeState == SEAutoOptimizeState.NotStarted && this.OptimizeState == SEOptimizeState.NotStarted && this.IndexState == SEIndexState.NotStarted)
                                this.ProgressBarSubDesc = rcString.Explorer_ClickAutoOptimize;
                            else
                                this.ProgressBarSubDesc = rcString.Explorer_NoAlternativesFoundFoFar;
                        }
                    }
                }
            }
            else if (OptimizeState == SEOptimizeState.JustAborted ||
                         IndexState == SEIndexState.JustAborted)
            {
                // Optimize or index JustAborted uses the same hidden-progress warning layout as
                // the branch above.
                picTopBarIcon.ToolTip = string.Empty;
                this.ScenarioExplorerIcon = rcImages.qso_warning_16;
                this.CurrentProBarType = ProgrssBarType.ProgressBar;
                this.ProgressBarVisible = false;
                this.btnAbort.Visible = false;
                this.ShowExecutingbar(false);
                cnt = 0;
                // Optimize is tested before index, so cnt and the texts come from
                // OptimizeGeneratedScenarios when both were just aborted.
                if (OptimizeState == SEOptimizeState.JustAborted)
                {
                    cnt = CurrentTuning.OptimizeGeneratedScenarios.Count;
                    if (cnt > 0)
                        this.ScenarioExplorerDesc = rcString.Explorer_AlternativesSofar_Rtf.RtfFormat(cnt);
                    else
                        this.ProgressBarSubDesc = rcString.Explorer_NoAlternativesFoundFoFar;
                }
                else if (IndexState == SEIndexState.JustAborted)
                {
                    cnt = CurrentTuning.IndexGeneratedScenarios.Count;
                    if (cnt > 0)
                        this.ScenarioExplorerDesc = rcString.Explorer_IndexesSofar_Rtf.RtfFormat(cnt);
                    else
                        this.ProgressBarSubDesc = rcString.Explorer_NoIndexesFoundFoFar;
                }
                this.ScenarioExplorerDesc = rcString.Explorer_Aborted;
            }
            else if (AutoOptimizeState == SEAutoOptimizeState.JustError || OptimizeState == SEOptimizeState.JustError ||
                        IndexState == SEIndexState.JustError ||
                        BatchRunState == SEBatchRunState.JustError || ExecuteState == SEExecuteState.JustError)
            {
                // Every JustError state, for any of the five operations, shows the same warning
                // icon and generic error description with an empty sub-description.
                picTopBarIcon.ToolTip = string.Empty;
                this.ScenarioExplorerIcon = rcImages.qso_warning_16;
                this.CurrentProBarType = ProgrssBarType.MarqueeProgressBar;
                this.ProgressBarVisible = false;
                this.btnAbort.Visible = false;
                this.ShowExecutingbar(false);

                this.ScenarioExplorerDesc = rcString.Explorer_Error;
                this.ProgressBarSubDesc = string.Empty;
            }
            else if (AutoOptimizeState == SEAutoOptimizeState.JustComplete || BatchRunState == SEBatchRunState.JustComplete
                || ExecuteState == SEExecuteState.JustComplete)
            {
                // JustComplete for auto-optimize, batch run or execute hides the progress bar,
                // abort button and executing bar before the result texts are chosen.
                picTopBarIcon.ToolTip = string.Empty;
                this.CurrentProBarType = ProgrssBarType.ProgressBar;
                this.btnAbort.Visible = false;
                this.ProgressBarVisible = false;
                this.ShowExecutingbar(false);
                // && binds tighter than ||, so this reads as: (auto-optimize not just complete AND
                // more than one scenario) OR (auto-optimize just complete AND at least one
                // generated scenario). For example, a finished batch run over 4 scenarios takes
                // the success path, while a finished auto-optimize that generated 0 scenarios does
                // not.
                if (AutoOptimizeState != SEAutoOptimizeState.JustComplete && this.ScenarioCount > 1 || (AutoOptimizeState == SEAutoOptimizeState.JustComplete && CurrentTuning.OptimizeGeneratedScenarios.Count > 0))
                {
                    this.ScenarioExplorerIcon = rcImages.qso_completed;

                    this.ScenarioExplorerDesc = rcString.Explorer_FasterFound_Rtf.RtfFormat( CurrentTuning.FasterScenarios.Count);

                    // When every scenario has been executed, the sub-description is empty.
                    // Otherwise it shows the untested count; for example, ScenarioCount 5 with 3
                    // executed gives 2.
                    if (CurrentTuning.ExecutedScenarios.Count == ScenarioCount)
                    {
                        this.ProgressBarSubDesc = string.Empty;
                    }
                    else
                    {
                        this.ProgressBarSubDesc =
                            rcString.Explorer_NotTested_Rtf.RtfFormat((this.ScenarioCount - CurrentTuning.ExecutedScenarios.Count));
                    }
                }
                else
                {
                    this.ScenarioExplorerIcon = rcImages.qso_warning_16;
                    // Failure path. Auto-optimize that generated nothing suggests changing the
                    // search depth. A batch run or execute over a single scenario suggests
                    // auto-optimize if no optimization of any kind has started, and otherwise just
                    // reports no alternatives.
                    if (AutoOptimizeState == SEAutoOptimizeState.JustComplete)
                    {
                        this.ScenarioExplorerDesc = rcString.Explorer_NoAlternativesFound;
                        this.ProgressBarSubDesc = rcString.Explorer_ClickSearchDepth;
                    }
                    else if (BatchRunState == SEBatchRunState.JustComplete || ExecuteState == SEExecuteState.JustComplete)
                    {
                        if (this.AutoOptimizeState == SEAutoOptimizeState.NotStarted && this.OptimizeState == SEOptimizeState.NotStarted && this.IndexState == SEIndexState.NotStarted)
                        {
                            this.ScenarioExplorerDesc = rcString.Explorer_NotOptimized;
                            this.ProgressBarSubDesc = rcString.Explorer_ClickAutoOptimize;
                        }
                        else
                        {
                            this.ScenarioExplorerDesc = rcString.Explorer_NoAlternativesFound;
                            this.ProgressBarSubDesc = string.Empty;
                        }
                    }
                }
            }
            else if (OptimizeState == SEOptimizeState.JustComplete ||
                         IndexState == SEIndexState.JustComplete)
            {
                // Optimize or index JustComplete is judged by how many scenarios that operation
                // generated, not by execution results.
                picTopBarIcon.ToolTip = string.Empty;
                this.CurrentProBarType = ProgrssBarType.ProgressBar;
                this.btnAbort.Visible = false;
                this.ProgressBarVisible = false;
                this.ShowExecutingbar(false);
                // importantScenarios takes the optimize count when optimize just completed, and
                // otherwise the index count. It stays 0 if neither list has entries.
                importantScenarios = 0;
                if (OptimizeState == SEOptimizeState.JustComplete)
                {
                    importantScenarios = CurrentTuning.OptimizeGeneratedScenarios.Count;
                }
                else if (IndexState == SEIndexState.JustComplete)
                {
                    importantScenarios = CurrentTuning.IndexGeneratedScenarios.Count;
                }
                // A positive count shows the completed icon and a prompt to batch run the new
                // scenarios. A count of 0 shows a warning and the search-depth prompt.
                if (importantScenarios > 0)
                {
                    this.ScenarioExplorerIcon = rcImages.qso_completed;
                    if (OptimizeState == SEOptimizeState.JustComplete)
                        this.ScenarioExplorerDesc = rcString.Explorer_AlternativesFound_Rtf.RtfFormat( importantScenarios);
                    else if (IndexState == SEIndexState.JustComplete)
                        this.ScenarioExplorerDesc = rcString.Explorer_IndexesFound_Rtf.RtfFormat( importantScenarios);
                    this.ProgressBarSubDesc = rcString.Explorer_ClickBatchRun;
                }
                else
                {
                    this.ScenarioExplorerIcon = rcImages.qso_warning_16;
                    if (OptimizeState == SEOptimizeState.JustComplete)
                        this.ScenarioExplorerDesc = rcString.Explorer_NoAlternativesFound.RtfFormat( importantScenarios);
                    else if (IndexState == SEIndexState.JustComplete)
                        this.ScenarioExplorerDesc = rcString.Explorer_NoIndexesFound.RtfFormat( importantScenarios);
                    this.ProgressBarSubDesc = rcString.Explorer_ClickSearchDepth;
                }
            }
            else if (OriginalSQLState == SEOriginalSQLState.HasWork
                    && AutoOptimizeState == SEAutoOptimizeState.NotStarted && OptimizeState == SEOptimizeState.NotStarted &&
                    IndexState == SEIndexState.NotStarted && BatchRunState == SEBatchRunState.NotStarted && ExecuteState == SEExecuteState.NotStarted)
            {
                picTopBarIcon.ToolTip = string.Empty;
                this.ScenarioExplorerIcon = rcImages.qso_warning_16;
                this.CurrentProBarType = ProgrssBarType.MarqueeProgressBar;
                this.ProgressBarVisible = false;
                this.btnAbort.Visible = false;
                this.ShowExecutingbar(false);
                this.ScenarioExplorerDesc = rcString.Explorer_NotOptimized;
                this.ProgressBarSubDesc = rcString.Explorer_ClickAutoOptimize;
            }
            // Runs after whichever branch was taken, including when none matched. In the
            // auto-optimize Started branch the compare bar is therefore refreshed twice.
            RefreshBestCompareBar();
        }

        /// <summary>
        /// Demotes one-shot states to their Before forms so the JustAborted, JustError and
        /// JustComplete banner branches no longer match. UpdateGridLeftButtonScreen tests none of
        /// the Before states.
        /// </summary>
        public void ClearState()
        {
            // Starts from the live state properties. These locals are replaced wholesale when a
            // state layout is being updated.
            SEAutoOptimizeState UseAutoOptimizeState = this.AutoOptimizeState;
            SEOptimizeState UseOptimizeState = this.OptimizeState;
            SEIndexState UseIndexState = this.IndexState;
            SEBatchRunState UseBatchRunState = this.BatchRunState;
            SEExecuteState UseExecuteState = this.ExecuteState;
            
            // While a layout update is in progress, the states come from child nodes of
            // FStateLayoutXML's root instead. Enum.Parse is case-sensitive here and throws if a
            // node's text is not an exact member name of the enum.
            if (this.IsUpdatingStateLayout)
            {
                UseAutoOptimizeState = (SEAutoOptimizeState)Enum.Parse(typeof(SEAutoOptimizeState), GetNodeValue( this.FStateLayoutXML.DocumentElement ,C_XML_AutoOptimizeState));
                UseOptimizeState = (SEOptimizeState)Enum.Parse(typeof(SEOptimizeState), GetNodeValue(this.FStateLayoutXML.DocumentElement, C_XML_OptimizeState));
                UseIndexState = (SEIndexState)Enum.Parse(typeof(SEIndexState), GetNodeValue(this.FStateLayoutXML.DocumentElement, C_XML_IndexState));
                UseBatchRunState = (SEBatchRunState)Enum.Parse(typeof(SEBatchRunState), GetNodeValue(this.FStateLayoutXML.DocumentElement, C_XML_BatchRunState));
                UseExecuteState = (SEExecuteState)Enum.Parse(typeof(SEExecuteState), GetNodeValue(this.FStateLayoutXML.DocumentElement, C_XML_ExecuteState));
            }

            // Each of the three chains converts at most one operation. For example, if both
            // auto-optimize and batch run are JustAborted, only auto-optimize becomes
            // AbortedBefore, and batch run stays JustAborted until a later call.
            if (UseAutoOptimizeState == SEAutoOptimizeState.JustAborted)
            {
                UseAutoOptimizeState = SEAutoOptimizeState.AbortedBefore;
            }
            else if (UseOptimizeState == SEOptimizeState.JustAborted)
            {
                UseOptimizeState = SEOptimizeState.AbortedBefore;
            }
            else if (UseIndexState == SEIndexState.JustAborted)
            {
                UseIndexState = SEIndexState.AbortedBefore;
            }
            else if (UseBatchRunState == SEBatchRunState.JustAborted)
            {
                UseBatchRunState = SEBatchRunState.AbortedBefore;
            }
            else if (UseExecuteState == SEExecuteState.JustAborted)
            {
                UseExecuteState = SEExecuteState.AbortedBefore;
            }

            // The aborted, error and complete chains are independent. One operation's JustError
            // and another's JustComplete are both converted in the same call.
            if (UseAutoOptimizeState == SEAutoOptimizeState.JustError)
            {
                UseAutoOptimizeState = SEAutoOptimizeState.ErrorBefore;
            }
            else if (UseOptimizeState == SEOptimizeState.JustError)
            {
                UseOptimizeState = SEOptimizeState.ErrorBefore;
            }
            else if (UseIndexState == SEIndexState.JustError)
            {
                UseIndexState = SEIndexState.ErrorBefore;
            }
            else if (UseBatchRunState == SEBatchRunState.JustError)
            {
                UseBatchRunState = SEBatchRunState.ErrorBefore;
            }
            else if (UseExecuteState == SEExecuteState.JustError)
            {
                UseExecuteState = SEExecuteState.ErrorBefore;
            }

            // The same first-match order (auto-optimize, optimize, index, batch run, execute)
            // applies to completions.
            if (UseAutoOptimizeState == SEAutoOptimizeState.JustComplete)
            {
                UseAutoOptimizeState = SEAutoOptimizeState.CompleteBefore;
            }
            else if (UseOptimizeState == SEOptimizeState.JustComplete)
            {
                UseOptimizeState = SEOptimizeState.CompleteBefore;
            }
            else if (UseIndexState == SEIndexState.JustComplete)
            {
                UseIndexState = SEIndexState.CompleteBefore;
            }
            else if (UseBatchRunState == SEBatchRunState.JustComplete)
            {
                UseBatchRunState = SEBatchRunState.CompleteBefore;
            }
            else if (UseExecuteState == SEExecuteState.JustComplete)
            {
                UseExecuteState = SEExecuteState.CompleteBefore;
            }

            // Outside a layout update, the results go into the F-prefixed fields directly rather
            // than through the state properties read at the top. The early return leaves
            // FStateLayoutXML untouched.
            if (!this.IsUpdatingStateLayout)
            {
                this.FAutoOptimizeState = UseAutoOptimizeState;
                this.FOptimizeState = UseOptimizeState;
                this.FIndexState = UseIndexState;
                this.FBatchRunState = UseBatchRunState;
                this.FExecuteState = UseExecuteState;
            return;
            }
            // During a layout update, only the XML is rewritten and the live state fields are left
            // as they were. Each value is stored as its enum name via ToString, the same form
            // Enum.Parse reads back above.
            this.UpdateStateLayoutXMLByNode(C_XML_AutoOptimizeState, UseAutoOptimizeState.ToString());
            this.UpdateStateLayoutXMLByNode(C_XML_OptimizeState, UseOptimizeState.ToString());
            this.UpdateStateLayoutXMLByNode(C_XML_IndexState, UseIndexState.ToString());
            this.UpdateStateLayoutXMLByNode(C_XML_BatchRunState, UseBatchRunState.ToString());
            this.UpdateStateLayoutXMLByNode(C_XML_ExecuteState, UseExecuteState.ToString());           
        }
    }
}
