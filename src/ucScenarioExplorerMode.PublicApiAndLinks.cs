/*
 * Hosts the scenario explorer's public API, its DPI rescaling and the handlers that turn
 * hyperlink, button, timer and resize events into calls on the rest of the control. Link and
 * button handlers forward their action to TakeAction, while the host pushes in page mode,
 * progress, icons and the currently executing scenario. Phase state lives in the F…State fields
 * and the matching properties. While IsUpdatingStateLayout is set, reads and writes go through
 * FStateLayoutXML instead of the live controls. Row-count notifications from ScenarioExplorerGrid
 * can be detached and reattached around bulk grid work with the Suspend/Resume pair.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using ZenmeMex.Common;
using ZenmeMex.MessageBox;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Domain.Common;
using Timer=System.Windows.Forms.Timer;
#endregion

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucScenarioExplorerMode : BaseXtraUserControl 
    {
        #region Resize Handling for High DPI
        /// <summary>
        /// This method is used to resize the Height of the links so they can be seen when the DPI is higher than 100%
        /// </summary>
        protected override void CustomScaleControl(System.Drawing.SizeF aFactor, BoundsSpecified aSpecified)
        {
            //Hyperlink height
            hplCurrentFastest.Height = DPI.Scale(hplCurrentFastest.Height, QAutoScaleFactor, BoundsScale.Height);
            // Every height here is passed through DPI.Scale with QAutoScaleFactor on the height
            // axis, so each link keeps its designer height multiplied by the current scale.
            hplExecuting.Height = DPI.Scale(hplExecuting.Height, QAutoScaleFactor, BoundsScale.Height);
            hyperLayout.Height = DPI.Scale(hyperLayout.Height, QAutoScaleFactor, BoundsScale.Height);

            //Margins for links in Optimizer, Indexer, Batch run and User-defined actions
            System.Windows.Forms.Padding margin = new System.Windows.Forms.Padding(DPI.Scale(3, QAutoScaleFactor, BoundsScale.Width), DPI.Scale(2, QAutoScaleFactor, BoundsScale.Height), DPI.Scale(3, QAutoScaleFactor, BoundsScale.Width), DPI.Scale(2, QAutoScaleFactor, BoundsScale.Height));
            
            //Resize default links user can not change
            //Hyperlinks for Depth
            hplDepthOptimize.Height = DPI.Scale(hplDepthOptimize.Height, QAutoScaleFactor, BoundsScale.Height);
            // Padding is a struct, so each link receives its own copy of the one scaled margin;
            // horizontal sides use the width factor and vertical sides the height factor.
            hplDepthOptimize.Margin = margin;
            hplDepthIndex.Height = DPI.Scale(hplDepthIndex.Height, QAutoScaleFactor, BoundsScale.Height);
            hplDepthIndex.Margin = margin;

            //Hyperlinks for Optimize (optimize, ao 1 record, ao all records)
            hplAutoOptimize_AllRecords.Height = DPI.Scale(hplAutoOptimize_AllRecords.Height, QAutoScaleFactor, BoundsScale.Height);
            hplAutoOptimize_AllRecords.Margin = margin;
            hplAutoOptimize_FirstRecord.Height = DPI.Scale(hplAutoOptimize_FirstRecord.Height, QAutoScaleFactor, BoundsScale.Height);
            hplAutoOptimize_FirstRecord.Margin = margin;
            hplOptimize.Height = DPI.Scale(hplOptimize.Height, QAutoScaleFactor, BoundsScale.Height);
            hplOptimize.Margin = margin;

            //Hyperlinks for Index
            hplIndexing.Height = DPI.Scale(hplIndexing.Height, QAutoScaleFactor, BoundsScale.Height);
            hplIndexing.Margin = margin;

            //Hyperlinks for User
            hplUser.Height = DPI.Scale(hplUser.Height, QAutoScaleFactor, BoundsScale.Height);
            hplUser.Margin = margin;

            //Hyperlinks for Batch Run
            hplBatchRun_AllRecords.Height = DPI.Scale(hplBatchRun_AllRecords.Height, QAutoScaleFactor, BoundsScale.Height);
            hplBatchRun_AllRecords.Margin = margin;
            hplBatchRun_FirstRecord.Height = DPI.Scale(hplBatchRun_FirstRecord.Height, QAutoScaleFactor, BoundsScale.Height);
            hplBatchRun_FirstRecord.Margin = margin;

            //Hyperlinks for Deploy
            hyperDeploy.Height = DPI.Scale(hyperDeploy.Height, QAutoScaleFactor, BoundsScale.Height);
            hyperDeploy.Margin = margin;

            // Called only after every height and margin above is scaled, so the maximum it records
            // is based on the rescaled links rather than the designer sizes.
            StoreTheMaximumSize();
        }
        #endregion

        #region real event handle
        /// <summary>
        /// Detaches the grid row-count handler; removing a delegate that is not attached has no
        /// effect, so this is harmless when called without a matching Resume.
        /// </summary>
        internal void SuspendOnRowCountChanged()
        {
            ScenarioExplorerGrid.OnRowCountChanged -= new EventHandler(ucScenarioGrid_OnRowCountChanged);
        }

        /// <summary>
        /// Each call adds one subscription, so a Resume without a prior Suspend makes the handler
        /// run twice per row-count event.
        /// </summary>
        internal void ResumeOnRowCountChanged()
        {
            ScenarioExplorerGrid.OnRowCountChanged += new EventHandler(ucScenarioGrid_OnRowCountChanged);

            // Both button areas are redrawn at once because row-count changes that happened while
            // detached were not seen; Invoke runs them on the control's thread and waits for them.
            this.Invoke(new delegate_GeneralProc(UpdateGridLeftButtonScreen));
            this.Invoke(new delegate_GeneralProc(UpdateGridRightButtonScreen));
        }

        #endregion

        #region Public APIs
        /// <summary>
        /// Moves the page only forward in enum order unless aCheckLevel is false. For example, a
        /// request for a mode that sorts at or below CurrentPageMode returns false and changes
        /// nothing, while the same call with aCheckLevel false always calls SetPageMode and returns
        /// true.
        /// </summary>
        public bool UpdatePageMode(ScenarioExplorerMode aMode, bool aCheckLevel)
        {
            bool result;

            if (CurrentPageMode < aMode || !aCheckLevel)
            {
                /// change page mode
                SetPageMode(aMode);
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Always applies the forward-only level check.
        /// </summary>
        public bool UpdatePageMode(ScenarioExplorerMode aMode)
        {
            return UpdatePageMode(aMode, true);
        }

        /// <summary>
        /// Only stores the values; nothing on screen is refreshed here, so a later refresh is
        /// needed for them to show.
        /// </summary>
        public void UpdateActionAndScope(ucSQLLabSQLDetails.TAction aAction, TSqlsvrCommon.TActionScope aScope)
        {
            fAScope = aScope;
            fDetailAction = aAction;
        } 
        
        /// <summary>
        /// A null control and the control already held are both ignored, so AutoScroll is set only
        /// when a new control is taken over.
        /// </summary>
        public void InitScrollControl(ScrollableControl aScrollControl)
        {
            /// assign a object of scroll control
            if ((FScrollCtl != (Object)aScrollControl) && (aScrollControl != null))
            {
                this.FScrollCtl = aScrollControl;
                this.FScrollCtl.AutoScroll = true;
            }
        }

        public void UpdateProgress(TuningSession aTunLab)
        {
            /// use this method to update the progress bar

            UpdateProgress(aTunLab.ProgressPercentage);
        }

        /// <summary>
        /// Has two paths: the live progress bar when no state layout is being built, or the
        /// percentage node of FStateLayoutXML while IsUpdatingStateLayout is set.
        /// </summary>
        public void UpdateProgress(int aPercent)
        {
            if (!IsUpdatingStateLayout)
            {
                // For the plain progress bar a negative percentage is ignored, while other bar types
                // take any value. The bar changes only when it is visible.
                if (ProgressBarVisible && ((CurrentProBarType != ProgrssBarType.ProgressBar) || ((CurrentProBarType == ProgrssBarType.ProgressBar) && (aPercent >= 0))))
                {
                    this.ProgressBarPercent = aPercent;

                    // The left button area is redrawn after every accepted change so it stays in
                    // step with the bar.
                    this.UpdateGridLeftButtonScreen();
                }
            }
            else
            {
                // In the layout path the bar type and visibility are not checked; only a
                // non-negative value is written, as its decimal text.
                if (aPercent >= 0)
                {
                    UpdateStateLayoutXMLByNode(C_XML_ProgressBarPercentage, aPercent.ToString());
                }
            }
        }

        /// <summary>
        /// The explorer state is updated before the controls are redrawn, so the redraw sees the
        /// new state.
        /// </summary>
        public void RefreshUI()
        {
            this.UpdateScenarioExplorer();
            this.RefreshControl();
        }

        /// <summary>
        /// aKeepOriginal decides only whether the original SQL is marked NotBlank or Blank; every
        /// phase is reset regardless.
        /// </summary>
        public void RestartOptimize(bool aKeepOriginal)
        {
            if (aKeepOriginal)
            {
                FOriginalSQLState = SEOriginalSQLState.NotBlank;
            }
            else
            {
                FOriginalSQLState = SEOriginalSQLState.Blank;
            }

            // The backing fields are written directly, so none of the property setters run; the
            // single UpdateScenarioExplorer call at the end is the one UI update for the whole
            // reset.
            FAutoOptimizeState = SEAutoOptimizeState.NotStarted;
            FOptimizeState = SEOptimizeState.NotStarted;
            FIndexState = SEIndexState.NotStarted;
            FBatchRunState = SEBatchRunState.NotStarted;
            FExecuteState = SEExecuteState.NotStarted;
            FCurrectlyExecutingSQL = null;

            UpdateScenarioExplorer();
        }

        // This method is used to set the CurrentlyExecutingSQL.
        // DO NOT USE IT DIRECTLY. USE Scenario.Status CHANGED EVENT.
        public void UpdateCurrentExecutingScenario(Scenario aScenario)
        {
            // Snapshots of the live states, replaced below by the saved layout values while
            // IsUpdatingStateLayout is set.
            SEExecuteState currentExecuteState = this.ExecuteState;
            SEBatchRunState currentBatchRunState = this.BatchRunState;
            SEAutoOptimizeState currentAutoOptimizeState = this.AutoOptimizeState;

            if (IsUpdatingStateLayout)
            {
                // Enum.Parse needs the node text to be a member name of the enum and throws
                // otherwise.
                currentExecuteState = (SEExecuteState)Enum.Parse(typeof(SEExecuteState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteState));
                currentBatchRunState = (SEBatchRunState)Enum.Parse(typeof(SEBatchRunState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_BatchRunState));
                currentAutoOptimizeState = (SEAutoOptimizeState)Enum.Parse(typeof(SEAutoOptimizeState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_AutoOptimizeState));
            }

            // Branch order sets precedence: a running auto-optimize wins, then a running batch
            // run, then the aborting and just-finished states that leave the executing scenario
            // alone; only otherwise is a plain execute considered.
            if ((currentAutoOptimizeState == SEAutoOptimizeState.Started) && (currentAutoOptimizeState != SEAutoOptimizeState.Aborting))
            {
                // if we are under Auto-Optimize
                this.SetCurrentExecutingScenario(aScenario);
            }
            else if ((currentBatchRunState == SEBatchRunState.Started) && (currentBatchRunState != SEBatchRunState.Aborting))
            {
                // if we are under batch run.
                this.SetCurrentExecutingScenario(aScenario);
            }
            else if (currentBatchRunState == SEBatchRunState.Aborting || currentBatchRunState == SEBatchRunState.JustAborted || currentBatchRunState == SEBatchRunState.JustError || currentBatchRunState == SEBatchRunState.JustComplete || 
                     currentAutoOptimizeState == SEAutoOptimizeState.Started || currentAutoOptimizeState == SEAutoOptimizeState.Aborting || currentAutoOptimizeState == SEAutoOptimizeState.JustAborted || currentAutoOptimizeState == SEAutoOptimizeState.JustError || currentAutoOptimizeState == SEAutoOptimizeState.JustComplete ||
                     currentExecuteState == SEExecuteState.Aborting){
                    // these states need no executing scenario
                        ;
            }else
            {
                // there are two conditions can be confirmed that we are under Execute
                /// if we are under (running), and give us an scenario (status is execution), we can say that we are under execution
                // so we can use this condition to set the currect execution sql.
                
                if (aScenario.Status == TLabScenarioStatus.ExecStartRunSQL_AllRecords || aScenario.Status == TLabScenarioStatus.ExecStartRunSQL_FirstRecord)
                {
                    // if we are not executing or aScenario is not same with CurrectlyExecutingSQL
                    if (currentExecuteState != SEExecuteState.Started || CurrectlyExecutingSQL.ScenarioID != aScenario.ScenarioID)
                    {
                        // if we are not updating layout. re-get the scendario from the tunsession to make sure it is always into the tunsession.
                        if (!IsUpdatingStateLayout)
                        {
                            // The scenario is looked up again by ID in the live session; if the
                            // session no longer holds it the result is null and the update is
                            // skipped.
                            aScenario = CurrentTuning.GetScenarioById(aScenario.ScenarioID);
                        }

                        if (aScenario != null)
                        {
                            // State is cleared before the execute state is set, so the Started
                            // value below is not wiped by the clear.
                            ClearState();

                            if (!IsUpdatingStateLayout)
                            {
                                ExecuteState = SEExecuteState.Started;
                            }
                            else
                            {
                                // While rebuilding the layout the Started state goes only into the
                                // XML, matching where the states were read from.
                                UpdateStateLayoutXMLByNode(C_XML_ExecuteState, SEExecuteState.Started.ToString());
                            }

                            CurrectlyExecutingSQL = aScenario;
                        }
                    }
                }
            }

            // Runs on every path, including the ones that change nothing, so the executing bar
            // always reflects the current state.
            EnDisableExecutingBar();
        }
        
        /// <summary>
        /// Icons fall into three groups: some are placed only on their links, some are placed and
        /// also cached in FActionIconList, and some are only cached. Any enum value not listed
        /// throws.
        /// </summary>
        public void SetActionIcon(ScenarioExplorerActionIcon aAction, Image aIcon) 
        {
            switch (aAction) 
            {
                case ScenarioExplorerActionIcon.PasteSQL: 
                { 
                    hplPasteSQL.Properties.Image = aIcon;
                    break; 
                }
                case ScenarioExplorerActionIcon.GetSQLFromFile: 
                { 
                    hplSQLFile.Properties.Image = aIcon;
                    break; 
                }
                
                case ScenarioExplorerActionIcon.AutoOptimize_AllRecords: 
                { 
                    // The same icon is shown on the optimizer-page link and on the explorer link.
                    hplAutoOpimizer_AllRecords_OptimizerPage.Properties.Image = aIcon;
                    hplAutoOptimize_AllRecords.Properties.Image = aIcon;
                    FActionIconList.Add(aAction, aIcon);
                    break; 
                }
                case ScenarioExplorerActionIcon.AutoOptimize_FirstRecord: 
                { 
                    // use this icon for first optimize
                    hplAutoOpimizer_FirstRecord_OptimizerPage.Properties.Image = aIcon;
                    hplAutoOptimize_FirstRecord.Properties.Image = aIcon;
                    FActionIconList.Add(aAction, aIcon); 
                    break; 
                }
                case ScenarioExplorerActionIcon.AutoOptimizePlanContol_FirstRecord:
                    {
                        hyperLinkAutoOptimizePlanControl_First.Properties.Image = aIcon;
                        FActionIconList.Add(aAction, aIcon);
                        break;
                    }
                case ScenarioExplorerActionIcon.AutoOptimizePlanControl_AllRecords:
                    {
                        hyperLinkAutoOptimizePlanControl_All.Properties.Image = aIcon;
                        FActionIconList.Add(aAction, aIcon);
                        break;
                    }              
                case ScenarioExplorerActionIcon.RewriteAndIndex: 
                { 
                    hplRewriteAndIndex.Properties.Image = aIcon;
                    break; 
                }
                case ScenarioExplorerActionIcon.Optimize: 
                { 
                    hplOptimize.Properties.Image = aIcon;
                    break; 
                }
                case ScenarioExplorerActionIcon.Index: 
                { 
                    // Both index links share one icon.
                    hplAlterIndex.Properties.Image = aIcon;
                    hplIndexing.Properties.Image = aIcon;
                    break; 
                }
                case ScenarioExplorerActionIcon.DepthOptimze:
                { 
                    hplDepthOptimize.Properties.Image = aIcon;
                    break; 
                }
                case ScenarioExplorerActionIcon.DepthIndex:
                { 
                    hplDepthIndex.Properties.Image = aIcon;
                    break; 
                }
                
                case ScenarioExplorerActionIcon.BatchRun_AllRecords_All: 
                { 
                    this.hplBatchRun_AllRecords.Properties.Image = aIcon;
                    FActionIconList.Add(aAction, aIcon);
                    break; 
                }
                case ScenarioExplorerActionIcon.BatchRun_FirstRecord_All:
                {
                    this.hplBatchRun_FirstRecord.Properties.Image = aIcon;
                    FActionIconList.Add(aAction, aIcon);
                    break; 
                }
                
                case ScenarioExplorerActionIcon.UserDefined: 
                { 
                    this.hplUser.Properties.Image = aIcon;
                    break; 
                }
                case ScenarioExplorerActionIcon.DeployPlanGuide:
                { 
                    this.hyperDeploy.Properties.Image = aIcon;
                    break; 
                }
                case ScenarioExplorerActionIcon.AbortCurrentExecute: 
                { 
                    // The abort button is a plain button, so the image is set directly rather than
                    // through Properties.
                    this.btnAbortExecute.Image = aIcon; 
                    break; 
                }

                case ScenarioExplorerActionIcon.BatchRun_AllRecords_MutiAll:
                case ScenarioExplorerActionIcon.BatchRun_AllRecords_Selected:
                case ScenarioExplorerActionIcon.BatchRun_AllRecords_MutiSelected:
                case ScenarioExplorerActionIcon.BatchRun_FirstRecord_MutiAll:
                case ScenarioExplorerActionIcon.BatchRun_FirstRecord_Selected:
                case ScenarioExplorerActionIcon.BatchRun_FirstRecord_MutiSelected:
                case ScenarioExplorerActionIcon.Execute_FirstRecord:
                case ScenarioExplorerActionIcon.Execute_AllRecords:
                case ScenarioExplorerActionIcon.AbortAutoOptimize_AllRecords:
                case ScenarioExplorerActionIcon.AbortAutoOptimize_FirstRecord:
                case ScenarioExplorerActionIcon.AbortOptimize:
                case ScenarioExplorerActionIcon.AbortIndex:
                case ScenarioExplorerActionIcon.AbortBatchRun_AllRecords_All:
                case ScenarioExplorerActionIcon.AbortBatchRun_AllRecords_MutiAll:
                case ScenarioExplorerActionIcon.AbortBatchRun_AllRecords_Selected:
                case ScenarioExplorerActionIcon.AbortBatchRun_AllRecords_MutiSelected:
                case ScenarioExplorerActionIcon.AbortBatchRun_FirstRecord_All:
                case ScenarioExplorerActionIcon.AbortBatchRun_FirstRecord_MutiAll:
                case ScenarioExplorerActionIcon.AbortBatchRun_FirstRecord_Selected:
                case ScenarioExplorerActionIcon.AbortBatchRun_FirstRecord_MutiSelected:
                case ScenarioExplorerActionIcon.AbortExecute_FirstRecord:
                case ScenarioExplorerActionIcon.AbortExecute_AllRecords: 
                { 
                    // we need cache these icon for change to next style if needed
                    FActionIconList.Add(aAction, aIcon);
                    break; 
                }
                default:
                {
                    // The message carries the enum member name, so an unhandled action is easy to
                    // spot.
                    throw new System.Exception("ucScenarioExplorerMode.SetActionIcon not handle the enum action [" + aAction.ToString() + "]");
                }
            }
        }

        /// <summary>
        /// Only the left button area shows the goal, so only it is redrawn.
        /// </summary>
        public void RefreshOptimizeGoal()
        {
            this.UpdateGridLeftButtonScreen();
        }
        #endregion
        
        #region Hyper Link Events handle

        /// <summary>
        /// Each link handler forwards a fixed action plus the clicked control to TakeAction, with
        /// no scenario.
        /// </summary>
        private void hplPasteSQL_OpenLink(Object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.PasteSQL, sender, null);
        }

        private void hplSQLFile_OpenLink(Object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.GetSQLFromFile, sender, null);
        }

        /// <summary>
        /// Both this link and hplIndexing raise the same Index action.
        /// </summary>
        private void hplAlterIndex_OpenLink(Object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.Index, sender, null);
        }

        private void hplRewriteAndIndex_OpenLink(Object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.RewriteAndIndex, sender, null);
        }

        private void hplUser_OpenLink(Object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.UserDefined, sender, null);
        }

        private void hplDepthOptimize_OpenLink(Object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.DepthOptimze, sender, null);
        }

        private void hplDepthIndex_OpenLink(Object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.DepthIndex, sender, null);
        }

        private void hplAutoOptimize_AllRecords_OpenLink(Object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.AutoOptimize_AllRecords, sender, null);
        }

        private void hplAutoOptimize_FirstRecord_OpenLink(Object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.AutoOptimize_FirstRecord, sender, null);
        }

        private void hplOptimize_OpenLink(Object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.Optimize, sender, null);
        }

        private void hplIndexing_OpenLink(Object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.Index, sender, null);
        }

        private void hplBatchRun_AllRecords_OpenLink(Object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.BatchRun_AllRecords, sender, null);
        }

        private void hplBatchRun_FirstRecord_OpenLink(Object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.BatchRun_FirstRecord, sender, null);
        }

        private void btnAbortExecute_Click(Object sender, EventArgs e)
        {
            // Without an executing scenario there is nothing to abort, so the click is ignored.
            if (CurrectlyExecutingSQL != null)
            {
                TakeAction(ScenarioExplorerAction.AbortCurrentExecute, sender, CurrectlyExecutingSQL);
            }
        }

        private void hyperDeploy_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // The deploy action is sent only when a tuning session exists.
            if (CurrentTuning != null)
            {
                LabMode aMode = CurrentTuning.Mode;

                TakeAction(ScenarioExplorerAction.DeployPlanGuide, sender, null);
            }
        }

        #endregion
        
        #region FlowLayoutEvent
        
        private void btnAbort_Click(Object sender, EventArgs e)
        {
            // While an execute is running only that scenario is aborted; in any other state the
            // general Abort action is sent with no scenario.
            if (ExecuteState == SEExecuteState.Started)
            {
                TakeAction(ScenarioExplorerAction.AbortCurrentExecute, sender, CurrectlyExecutingSQL);
            }
            else
            {
                TakeAction(ScenarioExplorerAction.Abort, sender, null);
            }
        }

        private void flpGetSQL_SizeChanged(Object sender, EventArgs e)
        {
            // The GetSQL flow panel is reflowed only while that page is current, so resizes on
            // other pages cost nothing.
            if (CurrentPageMode == ScenarioExplorerMode.GetSQL)
            {
                ResetFlowStyle(sender as VSFlowLayoutPanel);
            }
        }

        private void flpOptPageBottom_SizeChanged(object sender, EventArgs e)
        {
            this.RefreshOptimizerPageFlowStyle();
        }

        private void lcOptimizer_SizeChanged(object sender, EventArgs e)
        {
            this.RefreshOptimizerPageScrollBar();
        }
        #endregion

        #region Event handler from outsider of the control
        
        private void ucScenarioGrid_OnRowCountChanged(object sender, EventArgs e)
        {
            // Invoke runs the redraw on the control's thread and blocks the caller until it
            // finishes.
            this.Invoke(new delegate_GeneralProc(this.UpdateGridLeftButtonScreen));
        }

        private void proMProgress_VisibleChanged(object sender, EventArgs e)
        {
            ProgressBarBaseControl aProMProgress = sender as ProgressBarBaseControl;
            // Keeps CurrentProgressBar as the only visible bar: any other bar that turns visible
            // is hidden at once. Hiding raises this event again, but Visible is then false, so it
            // does not recurse.
            if (aProMProgress != null && aProMProgress != CurrentProgressBar && aProMProgress.Visible)
            {
                aProMProgress.Visible = false;
            }
        }

        private void proProgress_VisibleChanged(object sender, EventArgs e)
        {
            ProgressBarBaseControl aProMProgress = sender as ProgressBarBaseControl;
            if (aProMProgress != null && aProMProgress != CurrentProgressBar && aProMProgress.Visible)
            {
                aProMProgress.Visible = false;
            }
        }

        #endregion

        #region Show Alternative Sql Handlers

        private void lblShowOri_Click(object sender, EventArgs e)
        {
            // With parameterization alternatives a four-way filter popup is shown; without them
            // the click just toggles between all and faster alternatives.
            if (ScenarioExplorerGrid.HasPameterizationAlt)
            {
                /// this case we need calulate the point and popup a menu.

                Point aLoc = lblShowOri.PointToScreen(Point.Empty);
                // Exactly one of the four check buttons ends up checked, matching the grid's
                // current filter.
                switch (ScenarioExplorerGrid.JustShowFasterAlternative)
                {
                    case (ucScenarioExplorerGrid.CustomShowAlternative.All):
                        {
                            btnCheckShowAll.Checked = true;
                            btnCheckFaster.Checked = false;
                            btnCheckParamerter.Checked = false;
                            btnCheckNonparamter.Checked = false;
                            break;
                        }
                    case (ucScenarioExplorerGrid.CustomShowAlternative.FasterAlt):
                        {
                            btnCheckFaster.Checked = true;
                            btnCheckShowAll.Checked = false;
                            btnCheckParamerter.Checked = false;
                            btnCheckNonparamter.Checked = false;
                            break;
                        }
                    case (ucScenarioExplorerGrid.CustomShowAlternative.Pameterater):
                        {
                            btnCheckParamerter.Checked = true;
                            btnCheckShowAll.Checked = false;
                            btnCheckFaster.Checked = false;
                            btnCheckNonparamter.Checked = false;
                            break;
                        }
                    case (ucScenarioExplorerGrid.CustomShowAlternative.NonPameterater):
                        {
                            btnCheckNonparamter.Checked = true;
                            btnCheckShowAll.Checked = false;
                            btnCheckFaster.Checked = false;
                            btnCheckParamerter.Checked = false;
                            break;
                        }
                }
                /// show popup
                popShowAlternative.ShowPopup(new Point(aLoc.X, aLoc.Y + lblShowOri.Height));
            }
            else
            {
                this.SQLLabShowAllOrFaster();
            }

            // Runs on both paths, so the label text matches the current filter.
            UpdateShowAltervativeText();
        }
        
        private void SQLLabShowAllOrFaster()
        {
            // Any filter other than All goes back to All. For example, Pameterater becomes All,
            // and All becomes FasterAlt.
            if (ScenarioExplorerGrid.JustShowFasterAlternative == ucScenarioExplorerGrid.CustomShowAlternative.All)
            {
                ScenarioExplorerGrid.JustShowFasterAlternative = ucScenarioExplorerGrid.CustomShowAlternative.FasterAlt;
            }
            else
            {
                ScenarioExplorerGrid.JustShowFasterAlternative = ucScenarioExplorerGrid.CustomShowAlternative.All;
            }
        }

        private void lblShowOri_MouseEnter(Object sender, EventArgs e)
        {
            // The font is saved only on the first hover, so later hovers cannot save the
            // underlined font as the original.
            if (FOldShowOriFont == null)
            {
                FOldShowOriFont = lblShowOri.Font;
            }
            // A new underlined font is built only when the current one is not already underlined.
            if (lblShowOri.Font.Underline == false)
            {
                lblShowOri.Font = new Font(lblShowOri.Font, FontStyle.Underline);
            }
        }

        private void lblShowOri_MouseLeave(Object sender, EventArgs e)
        {
            lblShowOri.Font = FOldShowOriFont;
        }

        #endregion

        #region Button right and Left
        private void btnFold_Click(Object sender, EventArgs e)
        {
            // Any direction other than Left switches to Left, and Left switches to LeftToRight.
            // Visibility is refreshed before location so the layout uses the new set of buttons.
            if (CurrentButtonDirection != ButtonDirection.Left)
            {
                CurrentButtonDirection = ButtonDirection.Left;
            }
            else
            {
                CurrentButtonDirection = ButtonDirection.LeftToRight;
            }
            RefreshButtonVisible();
            RefreshButtonLacation();
        }

        private void btnFold_MouseEnter(Object sender, EventArgs e)
        {
            // Shared by the fold buttons; the border is raised on hover and flattened again on
            // leave.
            SimpleButton aBtn = sender as SimpleButton;

            aBtn.BorderStyle = BorderStyles.Style3D;
        }

        private void btnFold_MouseLeave(Object sender, EventArgs e)
        {
            SimpleButton aBtn = sender as SimpleButton;

            aBtn.BorderStyle = BorderStyles.UltraFlat;
        }

        private void tlpTopBar_SizeChanged(Object sender, EventArgs e)
        {
            /// figure out the minimum width requried for flpTopLeft and pnlExplorer
            /// stop here is the control are under updating
            if (IsControlRefreshing)
            {
                return;
            }
            this.RefreshButtonLacation();
        }

        private void flpTopLeft_SizeChanged(Object sender, EventArgs e)
        {
            /// figure out the minimum width requried for flpTopLeft and pnlExplorer
            /// stop here is the control are under updating
            if (IsControlRefreshing)
            {
                return;
            }
            this.RefreshButtonLacation();
        }

        private void pnlExplorer_SizeChanged(Object sender, EventArgs e)
        {
            /// figure out the minimum width requried for flpTopLeft and pnlExplorer
            /// stop here is the control are under updating
            if (IsControlRefreshing)
            {
                return;
            }
            this.RefreshButtonLacation();
        }
        #endregion

        #region Link in RtfBox

        private void lblBarSubDesc_LinkClicked(Object sender, LinkClickedEventArgs e)
        {
            ;
        }

        private void lblBarSubDesc_AutoResize(Object sender, AutoResizeEventArgs e)
        {
            /// onlye resize when current is icon need to resize
            DevExpressRichTextEdit aRichLbl = sender as DevExpressRichTextEdit;
            
            // The link marker is removed before measuring so the new size fits only the visible
            // text. The fastest-SQL marker is tested first, so when both markers are present only
            // that one is stripped. Text with neither marker leaves Handled false and the default
            // sizing applies.
            if (e.Text.Contains("#" + LinkAction.FocuseFastestSQL))
            {
                String aTemp = e.Text.Replace("#" + LinkAction.FocuseFastestSQL, String.Empty);

                e.NewSize = aRichLbl.GetTextSize(aTemp);
                e.Handled = true;
            }
            else if (e.Text.Contains("#" + LinkAction.FocuseSQL))
            {
                String aTemp = e.Text.Replace("#" + LinkAction.FocuseSQL, String.Empty);

                e.NewSize = aRichLbl.GetTextSize(aTemp);
                e.Handled = true;
            }
        }
        #endregion
        
        #region Link in ExecutingBar
        
        private void picExecuting_Click(Object sender, EventArgs e)
        {
            // The picture and the executing link both focus the executing scenario; the fastest
            // link focuses the fastest one.
            FocusScenarioByLinkAction(LinkAction.FocuseSQL);
        }

        private void hplExecuting_OpenLink(Object sender, OpenLinkEventArgs e)
        {
            FocusScenarioByLinkAction(LinkAction.FocuseSQL);
        }

        private void hplCurrentFastest_OpenLink(Object sender, OpenLinkEventArgs e)
        {
            FocusScenarioByLinkAction(LinkAction.FocuseFastestSQL);
        }

        #endregion

        #region Refresh Executing Bar

        private void timerMain_Tick(Object sender, EventArgs e)
        {
            /// whatever come, aExecutingSQL always can be detected
            if (FCurrectlyExecutingSQL != null)
            {
                this.RefreshExecutingbarData(
                    rcString.Explorer_ExecutingCount_Rtf, rcString.Explorer_ExecutingTime_Rtf);
            }
        }
        #endregion

        #region access action state function groups
        
        void VisibleRightButtons(Boolean aVisible)
        {
            // CurrentTuning must be set, as its Mode picks the action list.
            LabMode aMode = CurrentTuning.Mode;

            switch (aMode)
            {
                case LabMode.SQLTuning:
                case LabMode.SQLOptimizer:
                {
                    ScenarioExplorerAction[] actions = 
                        { 
                            ScenarioExplorerAction.Optimize, 
                            ScenarioExplorerAction.AutoOptimize_AllRecords, 
                            ScenarioExplorerAction.AutoOptimize_FirstRecord, 
                            ScenarioExplorerAction.UserDefined, 
                            ScenarioExplorerAction.DepthOptimze, 
                            ScenarioExplorerAction.DepthIndex, 
                            ScenarioExplorerAction.BatchRun_AllRecords,
                            ScenarioExplorerAction.BatchRun_FirstRecord
                        };

                    VisibleButton(actions, aVisible);
                    break;
                }
                case LabMode.SQLOptimizerPlanControl:
                {
                    // Plan-control mode uses the optimizer list plus DeployPlanGuide; modes not
                    // listed change no buttons.
                    ScenarioExplorerAction[] actions = 
                        { 
                            ScenarioExplorerAction.Optimize, 
                            ScenarioExplorerAction.AutoOptimize_AllRecords, 
                            ScenarioExplorerAction.AutoOptimize_FirstRecord, 
                            ScenarioExplorerAction.UserDefined, 
                            ScenarioExplorerAction.DepthOptimze, 
                            ScenarioExplorerAction.DepthIndex, 
                            ScenarioExplorerAction.BatchRun_AllRecords,
                            ScenarioExplorerAction.BatchRun_FirstRecord,
                            ScenarioExplorerAction.DeployPlanGuide
                        };

                    VisibleButton(actions, aVisible);
                    break;
                }
            }
        }

        public void UpdateButtonFromMode(LabMode aLabMode)
        {
            // Shows either the optimizer layout or the plan-control panel; other modes leave both
            // as they were.
            switch (aLabMode)
            {
                case LabMode.SQLOptimizer:
                {
                    this.lcOptimizer.Visible = true;
                    this.flpOptimizerPlanControl.Visible = false;
                    break;
                }
                case LabMode.SQLOptimizerPlanControl:
                {
                    this.lcOptimizer.Visible = false;
                    this.flpOptimizerPlanControl.Visible = true;
                    break;
                }
            }
        }

        #endregion
    }
}
