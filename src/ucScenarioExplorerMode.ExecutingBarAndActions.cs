/*
 * Manages a scenario explorer control: it reflows the top button bar, shows the currently running
 * scenario with its run count and elapsed time, draws a bar comparing the fastest alternative with
 * the original, and turns action requests into events. RefreshControl is the entry point after a
 * page or state change: in grid mode it refreshes the buttons and then their layout, and for every
 * page it resets the scroll area. The executing bar is driven by the current executing scenario,
 * FExecutingStart and timerMain, which SetCurrentExecutingScenario, EnableExecutingBar and
 * DisableExecutingBar keep in step. ControlInit runs from AfterFirstLoaded and must store the flow
 * panels' designer maximum sizes before any layout pass reads them back from their Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.Common;
using ZenmeMex.MessageBox;
using DevExpress.Utils;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucScenarioExplorerMode : BaseXtraUserControl
    {
        #region member methods

        /// <summary>
        /// Rebuilds the top bar for the current button direction; the full size and visibility
        /// reset runs only when the direction differs from the one seen last time, while the fold
        /// button placement, heights and bar trimming run on every call.
        /// </summary>
        private void RefreshButtonLacation()
        {
            // FInRefreshButtonVisibleFun works as a reentrancy guard, because resizing controls
            // below can raise layout events that call back into this method while it is still
            // running.
            if (IsLoaded && !FInRefreshButtonVisibleFun)
            {
                // The direction is recomputed before the guard is set, so the comparison with
                // FOldButtonDirection below uses a fresh value.
                this.CheckButtonDirection();

                FInRefreshButtonVisibleFun = true;
                if (this.CurrentButtonDirection != FOldButtonDirection)
                {
                    if (CurrentButtonDirection == ButtonDirection.LeftToRight)
                    {
                        flpTopLeft.MaximumSize = FFlowControlMaxSize;
                        flpTopLeft.MinimumSize = new Size(FFlowControlMaxSize.Width, 0);

                        // The Tag holds the Size that StoreTheMaximumSize saved. If the Tag were
                        // still null, unboxing it here would throw, so ControlInit must run first.
                        flpLeftFirst.MaximumSize = (Size)flpLeftFirst.Tag;
                        // The minimum width is pinned to the maximum width with a zero minimum
                        // height, so in this layout the panel has a fixed width but can grow in
                        // height.
                        flpLeftFirst.MinimumSize = new Size(flpLeftFirst.MaximumSize.Width, 0);

                        flpLeftSecond.MaximumSize = (Size)flpLeftSecond.Tag;
                        flpLeftSecond.MinimumSize = new Size(flpLeftSecond.MaximumSize.Width, 0);

                        pnlTempBarLine.Visible = pnlTempPicLine.Visible = pnlTempCurrentFastest.Visible = true;

                        // In the side-by-side layout the first column sizes to its content. The
                        // other directions switch it to 100 percent below.
                        tlpTopBar.ColumnStyles[0].SizeType = SizeType.AutoSize;
                    }
                    else
                    {
                        // Size.Empty removes both WinForms limits, so the left panel can take
                        // whatever size the table gives it.
                        flpTopLeft.MaximumSize = flpTopLeft.MinimumSize = Size.Empty;

                        if (CurrentButtonDirection == ButtonDirection.Left)
                        {
                            // Only the Left direction also clears the inner panels' limits. Other
                            // directions that are not LeftToRight keep the sizes set by an earlier
                            // pass.
                            flpLeftFirst.MaximumSize = flpLeftFirst.MinimumSize = flpLeftSecond.MaximumSize = flpLeftSecond.MinimumSize = Size.Empty;
                        }

                        pnlTempBarLine.Visible = pnlTempPicLine.Visible = pnlTempShow.Visible = pnlTempCurrentFastest.Visible = false;

                        tlpTopBar.ColumnStyles[0].SizeType = SizeType.Percent;
                        tlpTopBar.ColumnStyles[0].Width = 100F;                        
                    }

                    pnlTempShow.Visible = tblGridLayout.Visible;
                }

                // Moving the fold button only when its parent differs avoids re-parenting it, and
                // re-running layout, on every call.
                if (this.ButtonOneLine && btnRightFold.Parent != tlpTopBar)
                {
                    btnRightFold.Parent = tlpTopBar;
                    // TableLayoutPanelCellPosition takes (column, row). On one line, the fold
                    // button sits in column 2 and the right group in column 3 of row 0, spanning
                    // one column.
                    tlpTopBar.SetCellPosition(btnRightFold, new TableLayoutPanelCellPosition(2, 0));
                    tlpTopBar.SetCellPosition(tlpTopRight, new TableLayoutPanelCellPosition(3, 0));
                    tlpTopBar.SetColumnSpan(tlpTopRight, 1);                    
                }
                else if (!this.ButtonOneLine && btnRightFold.Parent != tlpTopRight)
                {                    
                    btnRightFold.Parent = tlpTopRight;
                    // In the wrapped layout the fold button becomes the first cell of the right
                    // group, and the group moves to column 0 of row 2, spanning every column of
                    // the bar.
                    tlpTopRight.SetCellPosition(btnRightFold, new TableLayoutPanelCellPosition(0, 0));
                    tlpTopBar.SetCellPosition(tlpTopRight, new TableLayoutPanelCellPosition(0, 2));
                    tlpTopBar.SetColumnSpan(tlpTopRight, tlpTopBar.ColumnCount);
                }

                int CurrentBtnHeight = 0;
                // The height follows the taller group: TopDown always uses the right panel, and
                // LeftToRight uses the right panel only when it is taller than the left one.
                if (CurrentButtonDirection == ButtonDirection.TopDown
                    || (CurrentButtonDirection == ButtonDirection.LeftToRight && flpTopRight.TrueHeight > flpTopLeft.TrueHeight))
                {
                    // Example: with flpTopRight.TrueHeight 40 and flpTopLeft.TrueHeight 32 in
                    // LeftToRight, the buttons and the separator become 34 pixels high.
                    CurrentBtnHeight = flpTopRight.TrueHeight - 6;
                }
                else
                {
                    CurrentBtnHeight = flpTopLeft.TrueHeight - 6;
                }

                // A measured height of 6 or less gives a zero or negative result, so the left
                // panel's actual Height is used instead.
                btnLeftFold.Height = btnRightFold.Height = slVertical.Height = CurrentBtnHeight > 0 ? CurrentBtnHeight : flpTopLeft.Height;

                // A vertical separator divides the groups when they share one line. The horizontal
                // one divides them when the right group wraps below.
                slVertical.Visible = ButtonOneLine;
                slHorizontal.Visible = !ButtonOneLine;

                // The scroll minimum is computed from the bar height before the trimming below.
                // RefreshControl calls RefreshGridScrollBar again after this method returns.
                RefreshGridScrollBar();

                if (CurrentButtonDirection == ButtonDirection.TopDown)
                {
                    // The bar is only ever shrunk here, to the bottom edge of the wrapped right
                    // group, so no empty band stays beneath it.
                    if (tlpTopBar.Height > tlpTopRight.Top + tlpTopRight.Height)
                    {
                        tlpTopBar.Height = tlpTopRight.Top + tlpTopRight.Height;
                    }
                }
                else if (CurrentButtonDirection == ButtonDirection.LeftToRight)
                {
                    // Example: a 34-pixel fold button with 3-pixel top and bottom margins caps the
                    // bar at 40 pixels.
                    if (tlpTopBar.Height > btnRightFold.Height + btnRightFold.Margin.Vertical)
                    {
                        tlpTopBar.Height = btnRightFold.Height + btnRightFold.Margin.Vertical;
                    }
                }
                else if(CurrentButtonDirection == ButtonDirection.Left)
                {
                    // The Left direction does not trim the height; it forces the table to lay out
                    // again with the limits cleared above.
                    tlpTopBar.PerformLayout();
                }

                // The direction is recorded only after every step has finished, and the guard is
                // released last.
                FOldButtonDirection = CurrentButtonDirection;
                FInRefreshButtonVisibleFun = false;
            }
        }

        /// <summary>
        /// The show type passed by the grid is not used; the label text is rebuilt from the grid's
        /// own JustShowFasterAlternative.
        /// </summary>
        private void ScenarioExplorerGridOnUpdateHyperLink(ucScenarioExplorerGrid.CustomShowAlternative aShowType)
        {
            this.UpdateShowAltervativeText();
        }

        private void ScenarioExplorerGrid_OnShowLayoutChange(bool aShowAllRecord, bool aShowFirstRecord)
        {            
            UpdateShowAllorFirstRecordBtnStatus(aShowAllRecord, aShowFirstRecord);
        }

        /// <summary>
        /// Sets the layout link text from the two flags. When both are false the text is left as it
        /// was.
        /// </summary>
        private void UpdateShowAllorFirstRecordBtnStatus(bool aShowAllRecords, bool aShowFirstRecord)
        {
            if (aShowAllRecords)
            {
                if (aShowFirstRecord)
                {
                    hyperLayout.Text = rcString.LabAllRecordsAndFristRecord;
                }
                else
                {
                    hyperLayout.Text = rcString.LabAllRecords;
                }
            }
            else
            {
                if (aShowFirstRecord)
                    hyperLayout.Text = rcString.LabFirstRecord;
            }
        }

        /// <summary>
        /// Does nothing until FScrollCtl is assigned. Only the grid page scrolls; every other mode
        /// turns auto scroll off.
        /// </summary>
        private void RefreshGridScrollBar()
        {
            if (FScrollCtl == null) return;

            if (CurrentPageMode == ScenarioExplorerMode.Grid)
            {
                // The scroll minimum is C_MinWidth wide and tall enough for the bar, one display
                // row and the grid's scroll bar, scaled by the DPI factor.
                FScrollCtl.AutoScrollMinSize = DPI.Scale(new Size(C_MinWidth, tlpTopBar.Height + C_DisplayRowHeight
                                                                              + GridScrollBarHeight),
                                                         QAutoScaleFactor);
                FScrollCtl.AutoScroll = true;
                // The grid fills the tab below the top bar, so this height is only correct after
                // the bar height has been settled.
                ScenarioExplorerGrid.Height = this.tabScenarioExplorer.Height - tlpTopBar.Height;
            }
            else
            {
                FScrollCtl.AutoScrollMinSize = Size.Empty;
                FScrollCtl.AutoScroll = false;
            }
            
        }

        /// <summary>
        /// Sets the alternative filter label from the grid's current filter, with a different
        /// mapping depending on whether parameterized alternatives exist.
        /// </summary>
        private void UpdateShowAltervativeText()
        {
            if (ScenarioExplorerGrid.HasPameterizationAlt)
            {
                // When parameterized alternatives exist, each of the four filter values has its
                // own text, and the tooltip is the same for all of them.
                switch (ScenarioExplorerGrid.JustShowFasterAlternative)
                {
                    case ucScenarioExplorerGrid.CustomShowAlternative.All: 
                        {
                            lblShowOri.Text = rcString.Explorer_ShowAlternative;
                            break;
                        }
                    case ucScenarioExplorerGrid.CustomShowAlternative.FasterAlt: 
                        {
                            lblShowOri.Text = rcString.Explorer_ShowFaster;
                            break;
                        }
                    case ucScenarioExplorerGrid.CustomShowAlternative.Pameterater: 
                        {
                            lblShowOri.Text = rcString.Explorer_Show_Parameterization;
                            break;
                        }
                    case ucScenarioExplorerGrid.CustomShowAlternative.NonPameterater: 
                        {
                            lblShowOri.Text = rcString.Explorer_Show_NonParameterization;
                            break;
                        }
                }
                lblShowOri.ToolTip = rcString.Explorer_ShowChoiceMode;
            }
            else
            {
                // Without parameterization only All and FasterAlt are mapped, and the texts are
                // swapped compared with the branch above: All shows Explorer_ShowFaster here. Any
                // other value leaves both text and tooltip unchanged.
                switch (ScenarioExplorerGrid.JustShowFasterAlternative)
                {
                    case ucScenarioExplorerGrid.CustomShowAlternative.All:
                        {
                            lblShowOri.Text = rcString.Explorer_ShowFaster;
                            lblShowOri.ToolTip = rcString.Explorer_ShowFaster_Hint;
                             break;
                        }
                    case ucScenarioExplorerGrid.CustomShowAlternative.FasterAlt:
                        {
                            lblShowOri.Text = rcString.Explorer_ShowAlternative;
                            lblShowOri.ToolTip = rcString.Explorer_ShowAlternative_Hint;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// FocuseFastestSQL focuses the tuning's best alternative ID. FocuseSQL focuses the running
        /// scenario and is skipped when nothing is running.
        /// </summary>
        private void FocusScenarioByLinkAction(LinkAction aAction)
        {
            switch (aAction)
            {
                case LinkAction.FocuseFastestSQL:
                    {
                        ScenarioExplorerGrid.SetGridViewFocusedRow(this.CurrentTuning.BestAlternativeID);//Focus fastest sql
                        break;
                    }
                case LinkAction.FocuseSQL:
                    {
                        if (CurrectlyExecutingSQL != null)
                        {
                            ScenarioExplorerGrid.SetGridViewFocusedRow(CurrectlyExecutingSQL.ScenarioID);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns false as soon as any scenario is in an executing-bar status or waiting to start
        /// in one of the four waiting states. An empty scenario list returns true.
        /// </summary>
        private bool NoMoreScenarioToRun()
        {
            foreach (Scenario item in CurrentTuning.ScenarioList)
            {
                if (Array.IndexOf(ExecutingExecutingBarStatus, item.Status) >= 0
                    || item.Status == TLabScenarioStatus.ExecWaitingToStart_AllRecords
                    || item.Status == TLabScenarioStatus.AutoOptExecWaitingToStart_AllRecords
                    || item.Status == TLabScenarioStatus.ExecWaitingToStart_FirstRecord
                    || item.Status == TLabScenarioStatus.AutoOptExecWaitingToStart_FirstRecord)
                {
                    return false;
                }
            }

            return true;
        }

        private void ShowExecutingbar(bool aShow)
        {
            // Showing needs a current scenario. With none, the bar keeps its current visibility.
            if (aShow)
            {
                if (CurrectlyExecutingSQL != null)
                {
                    hplExecuting.Text = CurrectlyExecutingSQL.ScenarioName;
                    flpExecuting.Visible = true;
                }                
            }
            else
            {
                flpExecuting.Visible = false;
                // Hiding the bar also stops the timer, so the elapsed-time text stops updating.
                timerMain.Enabled = false;
            }

            // Refresh repaints at once rather than waiting for the message loop.
            flpExecuting.Refresh();
        }

        /// <summary>
        /// Only the four start-run statuses change anything. A new scenario ID replaces the current
        /// scenario, and the same ID with a run number other than -1 restarts the elapsed-time
        /// clock.
        /// </summary>
        private void SetCurrentExecutingScenario(Scenario aScenario)
        {
            Scenario OldScenario = CurrectlyExecutingSQL;//Record old current executing scenario
            if (aScenario.Status == TLabScenarioStatus.AutoOptExecStartRunSQL_AllRecords
                || aScenario.Status == TLabScenarioStatus.AutoOptExecStartRunSQL_FirstRecord
                || aScenario.Status == TLabScenarioStatus.ExecStartRunSQL_AllRecords
                || aScenario.Status == TLabScenarioStatus.ExecStartRunSQL_FirstRecord)
            {
                //Get out the scenario which will be executing
                if (OldScenario == null || OldScenario.ScenarioID != aScenario.ScenarioID)
                {
                    // Outside a state layout update, the tuning's own instance is looked up by ID,
                    // so later status reads use that object rather than the one passed in. During
                    // an update, the passed instance is used as it is.
                    if (!IsUpdatingStateLayout)
                    {
                        aScenario = this.CurrentTuning.GetScenarioById(aScenario.ScenarioID);
                    }
                    
                    // A failed lookup keeps the previous current scenario.
                    if (aScenario != null)
                    {
                        CurrectlyExecutingSQL = aScenario;
                    }
                }
                else if (OldScenario.ScenarioID == aScenario.ScenarioID && aScenario.RunNumber != -1)
                {
                    if (!IsUpdatingStateLayout)
                    {
                        // Each new run of the same scenario resets the start time, so the elapsed
                        // time counts from that run.
                        this.FExecutingStart = DateTime.Now;
                    }
                    else
                    {
                        // During a state layout update the start time is written as ticks to the
                        // state XML instead of the field.
                        UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioStartTime, DateTime.Now.Ticks.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// The abort button is enabled only while the running scenario has an executing-bar status
        /// and some run is active.
        /// </summary>
        private void EnableCurrentExecuteAbortButton()
        {
            if (CurrectlyExecutingSQL != null && Array.IndexOf(ExecutingExecutingBarStatus, CurrectlyExecutingSQL.Status) >= 0)
            {
                // During auto optimize, generated scenarios can be aborted. The original scenario
                // is enabled only when a plain execute or batch run has also started.
                if (AutoOptimizeState == SEAutoOptimizeState.Started
                    && CurrectlyExecutingSQL.GeneratedType != TScenarioType.OriginalScenario)
                {
                    btnAbortExecute.Enabled = true;
                }
                else if (ExecuteState == SEExecuteState.Started || BatchRunState == SEBatchRunState.Started)
                {
                    btnAbortExecute.Enabled = true;
                }
                else
                {
                    btnAbortExecute.Enabled = false;
                }
            }
            else
            {
                btnAbortExecute.Enabled = false;
            }
        }

        /// <summary>
        /// Scenarios whose status is in neither list leave the bar as it is. The disable list is
        /// checked first, so a status in both lists disables the bar.
        /// </summary>
        private void EnDisableExecutingBar()
        {
            if (CurrectlyExecutingSQL != null)
            {
                if (Array.IndexOf(DisableExecutingBarStatus, CurrectlyExecutingSQL.Status) >= 0)
                {
                    DisableExecutingBar();
                }
                else if(Array.IndexOf(EnableExecutingBarStatus, CurrectlyExecutingSQL.Status) >= 0)
                {
                    EnableExecutingBar();
                }
            }
        }

        /// <summary>
        /// Greys out the bar while the scenario is optimizing or indexing, as the inline comment
        /// says.
        /// </summary>
        private void DisableExecutingBar()
        {
            if (FCurrectlyExecutingSQL != null)
            {
                //Disable the execute running when the sql status is Optimizing or Indexing
                EnableCurrentExecuteAbortButton();
                // The timer's state marks a running bar, so greying and the final data refresh
                // happen once per transition. A later call with the timer already off only stops
                // it again.
                if (timerMain.Enabled)
                {
                    // This overrides what EnableCurrentExecuteAbortButton just set, so the abort
                    // button is off while the bar is grey.
                    btnAbortExecute.Enabled = false;
                    // The loading image and waiting tooltip are used only when no plain execute is
                    // running.
                    if (ExecuteState != SEExecuteState.Started)
                    {
                        picExecuting.ToolTip = rcString.Explorer_WaitingNewAlt_Tooltip;
                        picExecuting.EditValue = rcImages.qso_loading;                         
                    }

                    //Change name to gray
                    hplExecuting.ForeColor = Color.DimGray;
                    // One last refresh with the grey templates freezes the run count and elapsed
                    // time shown at the moment of disabling.
                    RefreshExecutingbarData(rcString.Explorer_ExecutingCount_GrayColor_Rtf,
                                             rcString.Explorer_ExecutingTime_GrayColor_Rtf);
                }
                timerMain.Enabled = false;
            }
        }

        /// <summary>
        /// Reverses DisableExecutingBar: the timer restarts, the abort button is recomputed, and
        /// the picture offers click-to-focus.
        /// </summary>
        private void EnableExecutingBar()
        {
            if (FCurrectlyExecutingSQL != null)
            {
                //Enable the execute running after the sql finished Optimizing or Indexing
                timerMain.Enabled = true;
                EnableCurrentExecuteAbortButton();
                picExecuting.ToolTip = rcString.Explorer_ClickToFocus_Tooltip;
                picExecuting.EditValue = rcImages.qso_working;

                //Change name to blue
                hplExecuting.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Shows the fastest scenario and a bar comparing it with the original when a best scenario
        /// exists, and hides both otherwise.
        /// </summary>
        private void RefreshBestCompareBar()
        {
            if (CurrentTuning.BestScenario != null)
            {
                Scenario CurrectBestScenario = CurrentTuning.BestScenario;
                // Any parameterization type other than NotAssigned gets the parameterization
                // trophy icon.
                if (CurrectBestScenario.ParameterType != TParameterizationType.NotAssigned)
                {
                    hplCurrentFastest.Properties.Image = ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_trophy_parameterization16;
                }
                else
                {
                    hplCurrentFastest.Properties.Image = ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_trophy_16;
                }

                bool NeedRefreshWhenChanged = false;
                // The controls are repainted right away only when this call changes their
                // visibility.
                if (!hplCurrentFastest.Visible || !pnlCompareBar.Visible)
                {
                    NeedRefreshWhenChanged = true;
                }

                hplCurrentFastest.Visible = true;
                pnlCompareBar.Visible = true;

                if (NeedRefreshWhenChanged)
                {
                    hplCurrentFastest.Refresh();
                    pnlCompareBar.Refresh();
                    flpCurrentFastest.Refresh();
                }

                hplCurrentFastest.Text = CurrentTuning.BestScenario.ScenarioName;
                // Both values are read for the tuning's current optimization goal, so the bar
                // compares like with like.
                double currentValue = CurrentTuning.GetValueByGoal(CurrentTuning.OptimizationGoal, CurrentTuning.BestScenario);
                double originalValue = CurrentTuning.GetValueByGoal(CurrentTuning.OptimizationGoal, CurrentTuning.OriginalScenario);
                // Each line's Tag stores the scenario it stands for.
                slBest.Tag = CurrentTuning.BestScenario;
                slOriginal.Tag = CurrentTuning.OriginalScenario;

                decimal Percent = TSqlsvrCommon.GetPercent(new decimal(currentValue), new decimal(originalValue));

                // The best line is the original line's width scaled by the percent. Example: a
                // factor of 0.25 on a 200-pixel line gives 50 pixels.
                slBest.Width = (int)(slOriginal.Width * Percent);
                // The int cast truncates, so a factor of 0.004 on 200 pixels gives 0. It is raised
                // to 1 so the best line stays visible.
                if (slBest.Width == 0) slBest.Width = 1;

                // The tooltip lists the goal name, the original's value, the best scenario's name
                // and its value, and both lines show the same text.
                string TooltipStr = string.Format(rcString.Explorer_Comparebar_Hint, CurrentTuning.OptimizationGoalString,
                                     CurrentTuning.GetValueStringByGoal(CurrentTuning.OptimizationGoal, originalValue),
                                     hplCurrentFastest.Text, CurrentTuning.GetValueStringByGoal(CurrentTuning.OptimizationGoal, currentValue));
                toolTipControllerMain.SetToolTip(slBest, TooltipStr);
                toolTipControllerMain.SetToolTip(slOriginal, TooltipStr);
            }
            else
            {
                bool NeedRefreshWhenChanged = false;
                if (hplCurrentFastest.Visible || pnlCompareBar.Visible)
                {
                    NeedRefreshWhenChanged = true;
                }

                hplCurrentFastest.Visible = false;
                pnlCompareBar.Visible = false;

                if (NeedRefreshWhenChanged)
                {
                    hplCurrentFastest.Refresh();
                    pnlCompareBar.Refresh();
                    flpCurrentFastest.Refresh();
                }
            }
        }

        /// <summary>
        /// Fills the run count and elapsed time into the given RTF templates.
        /// FCurrectlyExecutingSQL must not be null.
        /// </summary>
        private void RefreshExecutingbarData(string aExecutingCountRtf, string aExecutingTimeRtf)
        {
            // Negative counts, such as a RunNumber of -1 before a run starts, are shown as 0.
            lblExecutingCount.Rtf = DevExpressRichTextEdit.RtfFormat(aExecutingCountRtf,
                                    FCurrectlyExecutingSQL.RunNumber <= 0 ? 0 : FCurrectlyExecutingSQL.RunNumber,
                                    FCurrectlyExecutingSQL.TotalToRun <= 0 ? 0 : FCurrectlyExecutingSQL.TotalToRun);

            // The elapsed time is measured from FExecutingStart, which SetCurrentExecutingScenario
            // resets for each new run.
            lblExecutingTime.Rtf = DevExpressRichTextEdit.RtfFormat(aExecutingTimeRtf,
                                   TSqlsvrCommon.ConvertToFormateDateTimeStr(DateTime.Now.Subtract(FExecutingStart)));
        }

        /// <summary>
        /// One-time setup: it picks the GetSQL page, saves sizes the layout code needs, styles
        /// separators and spacers, and wires the grid.
        /// </summary>
        private void ControlInit()
        {
            tabScenarioExplorer.ShowTabHeader = DefaultBoolean.False;
            tabScenarioExplorer.SelectedTabPage = this.pageGetSQL;

            // The optimizer panel's starting size is kept in FOldPanelSize.
            FOldPanelSize = pnlOptimizer.Size;
            // The designer maximum sizes must be saved before RefreshButtonLacation clears them
            // and later reads them back.
            StoreTheMaximumSize();
                        
            MarqueeProgressBar.Text = string.Empty;
            lblBarDesc.Text = string.Empty;
            lblBarSubDesc.Text = string.Empty;

            slVertical.Margin = Padding.Empty;
            // The horizontal separator fills its cell with side margins. The vertical one has no
            // margin so it matches the button height exactly.
            slHorizontal.Margin = new Padding(3, 0, 3, 0);
            slHorizontal.Dock = DockStyle.Fill;

            if (!DesignMode)
            {
                this.ScenarioExplorerDesc = string.Empty;
                // Assigning the icon to itself runs the property's setter with its current value.
                this.ScenarioExplorerIcon = this.ScenarioExplorerIcon;
            }

            // Each call adds another subscription, so this method must run only once.
            ScenarioExplorerGrid.OnRowCountChanged += ucScenarioGrid_OnRowCountChanged;

            // The spacer panels have no border and are 1 pixel wide. RefreshButtonLacation only
            // toggles their visibility.
            pnlTempBarLine.BorderStyle = pnlTempPicLine.BorderStyle = pnlTempShow.BorderStyle = pnlTempCurrentFastest.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlTempBarLine.Width = pnlTempPicLine.Width = pnlTempShow.Width = pnlTempCurrentFastest.Width = 1;

            slOriginal.LineColor = TCommon.Color_Original;
            slBest.LineColor = TCommon.Color_BestAlternative;

            InitialState();

            if (!DesignMode)
            {
                // Every ScenarioExplorerAction value is collected by parsing its name and passed
                // to VisibleButton with false.
                string[] Temp = Enum.GetNames(typeof(ScenarioExplorerAction));
                List<ScenarioExplorerAction> CurrectState = new List<ScenarioExplorerAction>();
                for (int i = 0; i < Temp.Length; i++)
                {
                    CurrectState.Add((ScenarioExplorerAction)Enum.Parse(typeof(ScenarioExplorerAction), Temp[i]));
                }
                VisibleButton(CurrectState.ToArray(), false);
            }

            // Sets the filter label text for the grid's starting state.
            UpdateShowAltervativeText(); 
        }

        /// <summary>
        /// MaximumSize is later cleared to Size.Empty for the other directions, so these copies are
        /// the only way to restore the designer limits.
        /// </summary>
        private void StoreTheMaximumSize()
        {
            FFlowControlMaxSize = flpTopLeft.MaximumSize;
            flpLeftFirst.Tag = flpLeftFirst.MaximumSize;
            flpLeftSecond.Tag = flpLeftSecond.MaximumSize;
        }

        private void TakeAction(ScenarioExplorerAction aAction, object aSender, object aEventArgs)
        {
            // Handlers never receive null arguments. AbortCurrentExecute casts its argument to
            // Scenario, so any other argument, including this default, reaches OnModeAbortCurrentExecute as null.
            if (aEventArgs == null) aEventArgs = new EventArgs();
            // Each action raises its matching event only when it has subscribers. ShowOriginal and
            // any value not listed raise nothing.
            switch (aAction)
            {
                case ScenarioExplorerAction.PasteSQL:
                    {
                        if (OnModePasteSQL != null) OnModePasteSQL(aSender, aEventArgs as EventArgs);
                        break;
                    }
                case ScenarioExplorerAction.GetSQLFromFile:
                    {
                        if (OnModeGetSQLFromFile != null) OnModeGetSQLFromFile(aSender, aEventArgs as EventArgs);
                        break;
                    }
                case ScenarioExplorerAction.RewriteAndIndex:
                    {
                        if (OnModeRewriteAndIndexe != null) OnModeRewriteAndIndexe(aSender, aEventArgs as EventArgs);
                        break;
                    }
                case ScenarioExplorerAction.AutoOptimize_AllRecords:
                    {
                        if (OnModeAutoOptimize_AllRecords != null) OnModeAutoOptimize_AllRecords(aSender, aEventArgs as EventArgs);
                        break;
                    }
                case ScenarioExplorerAction.AutoOptimize_FirstRecord:
                    {
                        if (OnModeAutoOptimize_FirstRecord != null) OnModeAutoOptimize_FirstRecord(aSender, aEventArgs as EventArgs);
                        break;
                    }
                case ScenarioExplorerAction.Optimize:
                    {
                        if (OnModeOptimize != null) OnModeOptimize(aSender, aEventArgs as EventArgs);
                        break;
                    }
                case ScenarioExplorerAction.Index:
                    {
                        if (OnModeIndex != null) OnModeIndex(aSender, aEventArgs as EventArgs);
                        break;
                    }
                case ScenarioExplorerAction.UserDefined:
                    {
                        if (OnModeUserDefined != null) OnModeUserDefined(aSender, aEventArgs as EventArgs);
                        break;
                    }
                case ScenarioExplorerAction.DeployPlanGuide:
                    {
                        if (OnModeDeployPlanGuide != null) OnModeDeployPlanGuide(aSender, aEventArgs as EventArgs);
                        break;
                    }
                case ScenarioExplorerAction.BatchRun_AllRecords:
                    {
                        if (OnModeBatchRun_AllRecords != null) OnModeBatchRun_AllRecords(aSender, aEventArgs as EventArgs);
                        break;
                    }
                case ScenarioExplorerAction.BatchRun_FirstRecord:
                    {
                        if (OnModeBatchRun_FirstRecord != null) OnModeBatchRun_FirstRecord(aSender, aEventArgs as EventArgs);
                        break;
                    }
                case ScenarioExplorerAction.DepthOptimze:
                    {
                        if (OnModeChangeDepthOptimze != null) OnModeChangeDepthOptimze(aSender, aEventArgs as EventArgs);
                        break;
                    }
                case ScenarioExplorerAction.DepthIndex:
                    {
                        if (OnModeChangeDepthIndex != null) OnModeChangeDepthIndex(aSender, aEventArgs as EventArgs);
                        break;
                    }
                case ScenarioExplorerAction.Abort:
                    {
                        if (OnModeAbort != null) OnModeAbort(aSender, aEventArgs as EventArgs);
                        break;
                    }
                case ScenarioExplorerAction.AbortCurrentExecute:
                    {
                        // Abort of the current execute is the one event whose argument is a
                        // Scenario rather than EventArgs.
                        if (OnModeAbortCurrentExecute != null) OnModeAbortCurrentExecute(aSender, aEventArgs as Scenario);
                        break;
                    }
                case ScenarioExplorerAction.ShowOriginal:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Does nothing when the mode is unchanged. Otherwise it shows the matching tab page and
        /// runs a full RefreshControl.
        /// </summary>
        private void SetPageMode(ScenarioExplorerMode aMode)
        {
            if (FPageMode != aMode)
            {
                FPageMode = aMode;
                switch (FPageMode)
                {
                    case ScenarioExplorerMode.Grid:
                        {
                            tabScenarioExplorer.SelectedTabPage = pageScenarioExplorer;
                            break;
                        }
                    case ScenarioExplorerMode.GetSQL:
                        {
                            tabScenarioExplorer.SelectedTabPage = pageGetSQL;
                            break;
                        }
                    case ScenarioExplorerMode.OptimizerSQL:
                        {
                            tabScenarioExplorer.SelectedTabPage = pageOptimizer;
                            break;
                        }
                }

                RefreshControl();
            }
        }

        private void BeginControlRefresh()
        {
            // Set to true for the whole of RefreshControl, so code that reads FIsControlRefreshing
            // can tell refresh-driven changes apart.
            FIsControlRefreshing = true;
        }

        private void EndControlRefresh()
        {
            FIsControlRefreshing = false;
        }

        private void RefreshControl()
        {
            // Before loading, nothing is refreshed, so the begin and end calls are skipped too.
            if (IsLoaded)
            {
                BeginControlRefresh();
                switch (CurrentPageMode)
                {
                    case ScenarioExplorerMode.Grid:
                        {
                            RefreshButtonVisible();
                            // Layout runs after the visibility refresh because it measures the
                            // flow panels' TrueHeight.
                            RefreshButtonLacation();
                            break;
                        }
                    case ScenarioExplorerMode.OptimizerSQL:
                        {
                            RefreshOptimizerPageScrollBar();
                            break;
                        }
                    case ScenarioExplorerMode.GetSQL:
                        {
                            break;
                        }
                }

                // This runs for every page, so leaving the grid always turns auto scroll off.
                RefreshGridScrollBar();
                EndControlRefresh();
            }
        }

        #endregion

        #region EVENT
        /// <summary>
        /// Setup runs only at run time; in the designer the control keeps its designed state.
        /// </summary>
        protected override void AfterFirstLoaded()
        {
            if (!DesignMode)
            {
                ControlInit();
            }
        }
        #endregion
    }
}
