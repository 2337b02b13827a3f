/*
 * Handles layout persistence, window sizing and plan requests for a control that compares two
 * scenarios side by side. SaveLayout writes the grid, bar, dock and per-side plan layouts to
 * stored preferences, and ResetDefaultLayout deletes those same keys and resets two comparison
 * preferences. A Maximize/Restore toggle resizes the scenario explorer and comparison tool
 * windows; FCurrentToolWindowStyle, the saved heights and the button caption are state shared by
 * the toggle, the Resize handlers and CheckToolWindowStatus. The left and right SQL text-and-plan
 * panes send plan, virtual plan and execute requests to the lab main UI as one-scenario session
 * copies, and IndexUpdated refreshes a pane after its index references change. When a plan page
 * changes, the layout of the page being left is saved and the layout of the new page is loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenmeMex.Common;
using ZenmeMex.Preferences;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.MessageBox;
using ActiproSoftware.UIStudio.Dock;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLWorkload;

using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using ZenmeMex.Common.Business;
using DevExpress.XtraPrinting;


namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabCompareScenario : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region User Preference
        /// <summary>
        /// Persists the current layout. With All it saves the explorer grid, the comparison bar,
        /// the dock manager and both plan panes; with LabModeRelatedOnly it saves only the grid,
        /// whose storage key depends on the session's lab mode.
        /// </summary>
        internal void SaveLayout(TLabSaveLoadLayoutScope aScope)
        {
            switch (aScope)
            {                
                case TLabSaveLoadLayoutScope.All:
                    // With no session there is no mode to choose a key from, so the grid layout is
                    // skipped but the rest of the All branch still runs.
                    if (FCurrentSession != null)
                    {
                        // Both analyze modes share the Rewrite grid key, and plan extraction uses
                        // its own key, so each mode restores its own column layout; any other mode
                        // saves no grid layout.
                        switch (FCurrentSession.Mode)
                        {
                            case LabMode.AnalyzeWorkload:
                            case LabMode.AnalyzeSql:
                                SaveLoadLayout.SaveBandGridView((DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView)ucScenarioExplorer.ScenarioExplorerGridView, TuningCompareGridRewrite);
                                break;
                            case LabMode.PlanExtraction:
                                SaveLoadLayout.SaveBandGridView((DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView)ucScenarioExplorer.ScenarioExplorerGridView, TuningCompareGridPlanControl);
                                break;
                        }
                    }

                    SaveLoadLayout.SaveBarManager(barMagComparison, TuningCompareViewStyleBar);
                    SaveLoadLayout.SaveDockManager(dockManager1, TuningCompareDock);

                    // Each side is saved under the key for the plan type it is showing now, which
                    // SavePlanLayout maps to a plain or actual-execution-plan key.
                    SavePlanLayout(ucSQLTextAndPlan_Left, ucSQLTextAndPlan_Left.Plan.CurrentPlanType);
                    SavePlanLayout(ucSQLTextAndPlan_Right, ucSQLTextAndPlan_Right.Plan.CurrentPlanType);
                    break;
                // Repeats the grid part of All without touching the bar, dock or plan layouts.
                case TLabSaveLoadLayoutScope.LabModeRelatedOnly:
                    if (FCurrentSession != null)
                    {
                        switch (FCurrentSession.Mode)
                        {
                            case LabMode.AnalyzeWorkload:
                            case LabMode.AnalyzeSql:
                                SaveLoadLayout.SaveBandGridView((DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView)ucScenarioExplorer.ScenarioExplorerGridView, TuningCompareGridRewrite);
                                break;
                            case LabMode.PlanExtraction:
                                SaveLoadLayout.SaveBandGridView((DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView)ucScenarioExplorer.ScenarioExplorerGridView, TuningCompareGridPlanControl);
                                break;
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Static, so it can run without a live control; it removes every key this control saves,
        /// including both plan keys per side, so the next load falls back to defaults.
        /// </summary>
        internal static void ResetDefaultLayout()
        {
            SaveLoadLayout.DeleteLayout(TuningCompareGridPlanControl);
            SaveLoadLayout.DeleteLayout(TuningCompareGridRewrite);
            SaveLoadLayout.DeleteLayout(TuningCompareViewStyleBar);
            SaveLoadLayout.DeleteLayout(TuningCompareDock);

            ucExplainPlan.ResetDefaultLayout(TuningComparePlanLeft);
            ucExplainPlan.ResetDefaultLayout(TuningComparePlanRight);
            ucExplainPlan.ResetDefaultLayout(TuningComparePlanLeft_ActExePlan);
            ucExplainPlan.ResetDefaultLayout(TuningComparePlanRight_ActExePlan);

            // Apart from the stored layouts, it also resets the comparison view style and the
            // statistic display order, so both return to left-to-right SQL-and-plan with text
            // before graphs.
            TParaSQLab.Instance.ScenarioComparisonViewStyle.Value = TComparisonSytle.SQLAndPlanLeftToRight;
            TParaSQLab.Instance.ComparisonShowGraph.Value = TStatisticDisplayStyle.TextBeforeGraphs;
        }



        #endregion User Preference



        /// <summary>
        /// While a Maximize or Restore is in effect, any resize of the explorer window is forced
        /// back to the height chosen by ChangeToolWindowHeight; once the style is None, resizes are
        /// left alone.
        /// </summary>
        private void tlwScenarioExplorer_Resize(object sender, EventArgs e)
        {
            if (tlwScenarioExplorer.ToolWindowContainer == null)
                return;

            // Maximize pins the height computed from the header and four rows; Restore pins the
            // height saved before maximizing.
            if (FCurrentToolWindowStyle == TToolWindowStyle.Maximize)
            {
                tlwScenarioExplorer.ToolWindowContainer.Height = _FCurrentGridHeight;
            }
            else if (FCurrentToolWindowStyle == TToolWindowStyle.Restore)
            {
                tlwScenarioExplorer.ToolWindowContainer.Height = FOldScenarioExplorerToolGridHeight;
            }
        }

        /// <summary>
        /// Only Restore is enforced here: the comparison window gets whatever the explorer does not
        /// use of the total, for example 600 - 400 = 200 pixels.
        /// </summary>
        private void tlwComparisionScenario_Resize(object sender, EventArgs e)
        {
            if (tlwComparisionScenario.ToolWindowContainer == null)
                return;

            if (FCurrentToolWindowStyle == TToolWindowStyle.Restore )
            {
                 tlwComparisionScenario.ToolWindowContainer.Height = FTotalHeight - FOldScenarioExplorerToolGridHeight;
            }
        }

        /// <summary>
        /// Flips the toggle button between its Maximize and Restore states. Going back to Maximize
        /// also clears both saved heights, so a later Restore cannot reuse values from an earlier
        /// cycle.
        /// </summary>
        private void UpdateBarChangeGridVisableRows()
        {
            if (barChangeGridVisableRows.Caption == C_MAXIMIZE)
            {
                barChangeGridVisableRows.Caption = C_RESTORE;
                barChangeGridVisableRows.ImageIndex = C_RESTORE_IMG;
                barChangeGridVisableRows.Hint = C_RESTORE_TOOLTIP;
            }
            else if (barChangeGridVisableRows.Caption == C_RESTORE)
            {
                barChangeGridVisableRows.Caption = C_MAXIMIZE;
                barChangeGridVisableRows.ImageIndex = C_MAXIMIZE_IMG;
                barChangeGridVisableRows.Hint = C_MAXIMIZE_TOOLTIP;

                FOldCompareToolGridHeight = 0;
                FOldScenarioExplorerToolGridHeight = 0;
            }
        }

        #region Window Maximize and Restore
        /// <summary>
        /// Resizes the two stacked tool windows. Maximize shrinks the explorer to its header plus
        /// four rows and gives the rest to the comparison window; Restore puts back the explorer
        /// height saved by the last Maximize. It does nothing when the grid has no rows.
        /// </summary>
        private void ChangeToolWindowHeight(string flag)
        {
            if (ScenarioExplorerGrid.ScenarioExplorerGridView.RowCount < 1)
            {
                return;
            }
            // The total is measured before any change, so the two new heights always add up to the
            // space the pair already takes.
            FTotalHeight = tlwScenarioExplorer.ToolWindowContainer.Height + tlwComparisionScenario.ToolWindowContainer.Height;
            if (flag == C_MAXIMIZE)
            {
                // The heights before maximizing are kept, and Restore depends on them; after a
                // restore the click handler sets them back to zero.
                FOldCompareToolGridHeight = tlwComparisionScenario.ToolWindowContainer.Height;
                FOldScenarioExplorerToolGridHeight = tlwScenarioExplorer.ToolWindowContainer.Height;
                
                AdvBandedGridViewInfo info = ScenarioExplorerGrid.ScenarioExplorerGridView.GetViewInfo() as AdvBandedGridViewInfo;
                // Example: a header of 20 gives 23; a minimum row height of 18 adds 4 * 18 = 72
                // for 95; with no horizontal scrollbar another 15 gives 110. With a total of 600,
                // the comparison window then gets 490.
                _FCurrentGridHeight = (ScenarioExplorerGrid.GridHeaderHeight) + 3;
                _FCurrentGridHeight += info.MinRowHeight * 4;

                bool isAvailableHsb = (info.HScrollBarPresence == ScrollBarPresence.Visible);
                if (isAvailableHsb) //more space for horizontal scrollbar
                    _FCurrentGridHeight += 30;
                else //add extra pixel for graphic rectangle of the grid control
                    _FCurrentGridHeight += 15;

                // The style is set before the heights change, so the Resize handlers enforce the
                // new heights instead of leaving them alone.
                FCurrentToolWindowStyle = TToolWindowStyle.Maximize;
                tlwScenarioExplorer.ToolWindowContainer.Height = _FCurrentGridHeight;
                tlwComparisionScenario.ToolWindowContainer.Height = FTotalHeight - _FCurrentGridHeight;
            }
            else if (flag == C_RESTORE)
            {
                // Restore reads FOldScenarioExplorerToolGridHeight, so it only gives sensible
                // heights after a Maximize has stored it.
                FCurrentToolWindowStyle = TToolWindowStyle.Restore;
                tlwScenarioExplorer.ToolWindowContainer.Height = FOldScenarioExplorerToolGridHeight;
                tlwComparisionScenario.ToolWindowContainer.Height = FTotalHeight - FOldScenarioExplorerToolGridHeight;
            }
        }

        /// <summary>
        /// Handles the Maximize/Restore toggle. It resizes through ChangeToolWindowHeight, flips
        /// the caption, picks the icon and hint for the new state, and finally sets the style to
        /// None so later user resizes are no longer forced.
        /// </summary>
        private void barChangeGridVisableRows_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Without both containers the windows are not stacked as the sizing expects, so the
            // click does nothing.
            if (tlwScenarioExplorer.ToolWindowContainer == null || tlwComparisionScenario.ToolWindowContainer == null)
            {
                return;
            }
            if (e.Item.Caption == C_MAXIMIZE)
            {
                ChangeToolWindowHeight(C_MAXIMIZE);
                e.Item.Caption = C_RESTORE;

                // When the comparison window sits at the origin, it is the upper of the two, and
                // the icons are swapped compared with the usual order; CheckToolWindowStatus uses
                // the same mapping.
                if (tlwComparisionScenario.ToolWindowContainer.Location == (new Point( 0, 0)))
                {
                    e.Item.ImageIndex = C_MAXIMIZE_IMG;
                }
                else
                {
                    e.Item.ImageIndex = C_RESTORE_IMG;
                }

                e.Item.Hint = C_RESTORE_TOOLTIP;
                
            }
            else if (e.Item.Caption == C_RESTORE)
            {
                ChangeToolWindowHeight(C_RESTORE);
                e.Item.Caption = C_MAXIMIZE;
                
                // Same swap as above, applied to the restore direction.
                if (tlwComparisionScenario.ToolWindowContainer.Location == (new Point(0, 0)))
                {
                    e.Item.ImageIndex = C_RESTORE_IMG;
                }
                else
                {
                    e.Item.ImageIndex = C_MAXIMIZE_IMG;
                }

                e.Item.Hint = C_MAXIMIZE_TOOLTIP;

                // After restoring, the saved heights are cleared so the next Maximize records
                // fresh values.
                FOldCompareToolGridHeight = 0;
                FOldScenarioExplorerToolGridHeight = 0;
            }

            //for keep the focus in current grid
            tlwScenarioExplorer.Focus();
            FCurrentToolWindowStyle = TToolWindowStyle.None;
        }
        /// <summary>
        /// Enables the toggle only when both containers exist, the grid has rows, and one container
        /// is at the origin with the other at a different Top, that is, stacked vertically; side by
        /// side or floating, it is disabled. It also fixes the icon to match the caption and the
        /// window order.
        /// </summary>
        private void CheckToolWindowStatus()
        {
            if (tlwScenarioExplorer.ToolWindowContainer == null || tlwComparisionScenario.ToolWindowContainer == null)
            {
                barChangeGridVisableRows.Enabled = false;
                return;
            }
            else
            {
                barChangeGridVisableRows.Enabled = true;
            }

            if (ScenarioExplorerGrid.ScenarioExplorerGridView.RowCount > 0)
            {
                // Explorer on top: the icon follows the caption directly.
                if (tlwScenarioExplorer.ToolWindowContainer.Location == (new Point( 0, 0)) && tlwScenarioExplorer.ToolWindowContainer.Top != tlwComparisionScenario.ToolWindowContainer.Top)
                {
                    barChangeGridVisableRows.Enabled = true;
                    if (barChangeGridVisableRows.Caption == C_MAXIMIZE)
                    {
                        barChangeGridVisableRows.ImageIndex = C_MAXIMIZE_IMG;
                    }
                    else if (barChangeGridVisableRows.Caption == C_RESTORE)
                    {
                        barChangeGridVisableRows.ImageIndex = C_RESTORE_IMG;
                    }
                }
                else if (tlwComparisionScenario.ToolWindowContainer.Location == (new Point( 0, 0)) && tlwComparisionScenario.ToolWindowContainer.Top != tlwScenarioExplorer.ToolWindowContainer.Top)
                {
                    barChangeGridVisableRows.Enabled = true;
                    if (barChangeGridVisableRows.Caption == C_MAXIMIZE)
                    {
                        barChangeGridVisableRows.ImageIndex = C_RESTORE_IMG;
                    }
                    else if (barChangeGridVisableRows.Caption == C_RESTORE)
                    {
                        barChangeGridVisableRows.ImageIndex = C_MAXIMIZE_IMG;
                    }

                }
                else
                {
                    if (barChangeGridVisableRows.Caption == C_MAXIMIZE)
                    {
                        barChangeGridVisableRows.ImageIndex = C_MAXIMIZE_IMG;
                    }
                    else if (barChangeGridVisableRows.Caption == C_RESTORE)
                    {
                        barChangeGridVisableRows.ImageIndex = C_RESTORE_IMG;
                    }
                    barChangeGridVisableRows.Enabled = false;
                }
            }
            else
            {
                barChangeGridVisableRows.Enabled = false;
            }
        }
        #endregion Window Maximize and Restore

        /// <summary>
        /// This handler and the size, dock and drag handlers below recheck the toggle state after
        /// any change that could move, resize or re-dock either tool window.
        /// </summary>
        private void ucSQLLabCompareScenario_Resize(object sender, EventArgs e)
        {
            CheckToolWindowStatus();
        }

        private void tlwComparisionScenario_SizeChanged(object sender, EventArgs e)
        {
            CheckToolWindowStatus();
        }

        private void tlwComparisionScenario_DockChanged(object sender, EventArgs e)
        {
            CheckToolWindowStatus();
        }

        private void tlwScenarioExplorer_DockChanged(object sender, EventArgs e)
        {
            CheckToolWindowStatus();
        }

        private void tlwScenarioExplorer_SizeChanged(object sender, EventArgs e)
        {
            CheckToolWindowStatus();
        }

        private void dockManager1_ToolWindowDragged(object sender, EventArgs e)
        {
            CheckToolWindowStatus();
        }

        /// <summary>
        /// Gives both controls the same index-reference help topic on the comparison help provider,
        /// so help opened from either one shows the same page.
        /// </summary>
        private void AssociateHelpIdForMissingIndexUI(System.Windows.Forms.Control ctrMissIdxUI, System.Windows.Forms.Control ctrEdtNote)
        {
            THelpFile.AssignHelpTopic(hlpComparison, ctrMissIdxUI, HelpTopics.SQLIndexReference);
            THelpFile.AssignHelpTopic(hlpComparison, ctrEdtNote, HelpTopics.SQLIndexReference);
        }

        /// <summary>
        /// Sends a get-plan request for the left pane. Empty SQL text is rejected with an error
        /// before anything is sent; otherwise a copy of the session made by CloneWithoutJobs,
        /// holding a Clone of the selected scenario, goes to the lab main UI through
        /// FExecuteInUIToUserControl. The other request handlers below follow this pattern with a
        /// different pane or action.
        /// </summary>
        private void ucSQLTextAndPlan_Left_OnGetPlan(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ucSQLTextAndPlan_Left.TextEditor.SQLText))
            {
                ShowMessage.Error(SQLLabCommon.GetErrorNoSQLTextContent(FCurrentSession.Mode), rcString.Error_NoSQLText_Head);
                return;
            }

            // The request carries its own session object with one added scenario, rather than the
            // current session itself.
            var temp = (TuningSession)FCurrentSession.CloneWithoutJobs();
            temp.ScenarioList.Add(ucSQLTextAndPlan_Left.TextEditor.SelectedScenario.Clone());

            var result = (TuningSession)FExecuteInUIToUserControl.Invoke(
                new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetPlan_FromComparer,
                TSQLLabMidUIs.SQLLabMain),
                temp);
        }

        /// <summary>
        /// Same pattern as the left get-plan request, but asks for the virtual plan.
        /// </summary>
        private void ucSQLTextAndPlan_Left_OnGetVirtualPlan(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ucSQLTextAndPlan_Left.TextEditor.SQLText))
            {
                ShowMessage.Error(SQLLabCommon.GetErrorNoSQLTextContent(FCurrentSession.Mode), rcString.Error_NoSQLText_Head);
                return;
            }

            var temp = (TuningSession)FCurrentSession.CloneWithoutJobs();
            temp.ScenarioList.Add(ucSQLTextAndPlan_Left.TextEditor.SelectedScenario.Clone());

            var result = (TuningSession)FExecuteInUIToUserControl.Invoke(
                new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetVirtualPlan_FromComparer,
                TSQLLabMidUIs.SQLLabMain),
                temp);
        }

        /// <summary>
        /// Right-pane get-plan request; it differs from the left version only in which pane
        /// supplies the SQL text and scenario.
        /// </summary>
        private void ucSQLTextAndPlan_Right_OnGetPlan(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ucSQLTextAndPlan_Right.TextEditor.SQLText))
            {
                ShowMessage.Error(SQLLabCommon.GetErrorNoSQLTextContent(FCurrentSession.Mode), rcString.Error_NoSQLText_Head);
                return;
            }

            var temp = (TuningSession)FCurrentSession.CloneWithoutJobs();
            temp.ScenarioList.Add(ucSQLTextAndPlan_Right.TextEditor.SelectedScenario.Clone());

            var result = (TuningSession)FExecuteInUIToUserControl.Invoke(
                new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetPlan_FromComparer,
                TSQLLabMidUIs.SQLLabMain),
                temp);
        }

        /// <summary>
        /// Right-pane virtual plan request.
        /// </summary>
        private void ucSQLTextAndPlan_Right_OnGetVirtualPlan(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ucSQLTextAndPlan_Right.TextEditor.SQLText))
            {
                ShowMessage.Error(SQLLabCommon.GetErrorNoSQLTextContent(FCurrentSession.Mode), rcString.Error_NoSQLText_Head);
                return;
            }

            var temp = (TuningSession)FCurrentSession.CloneWithoutJobs();
            temp.ScenarioList.Add(ucSQLTextAndPlan_Right.TextEditor.SelectedScenario.Clone());

            var result = (TuningSession)FExecuteInUIToUserControl.Invoke(
                new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetVirtualPlan_FromComparer,
                TSQLLabMidUIs.SQLLabMain),
                temp);
        }

        /// <summary>
        /// Left-pane execute request for all records.
        /// </summary>
        private void ucSQLTextAndPlan_Left_OnExecute(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ucSQLTextAndPlan_Left.TextEditor.SQLText))
            {
                ShowMessage.Error(SQLLabCommon.GetErrorNoSQLTextContent(FCurrentSession.Mode), rcString.Error_NoSQLText_Head);
                return;
            }

            var temp = (TuningSession)FCurrentSession.CloneWithoutJobs();
            temp.ScenarioList.Add(ucSQLTextAndPlan_Left.TextEditor.SelectedScenario.Clone());

            var result = (TuningSession)FExecuteInUIToUserControl.Invoke(
                new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreExecute_AllRecords_FromComparer,
                TSQLLabMidUIs.SQLLabMain),
                temp);
        }

        /// <summary>
        /// Right-pane execute request for all records.
        /// </summary>
        private void ucSQLTextAndPlan_Right_OnExecute(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ucSQLTextAndPlan_Right.TextEditor.SQLText))
            {
                ShowMessage.Error(SQLLabCommon.GetErrorNoSQLTextContent(FCurrentSession.Mode), rcString.Error_NoSQLText_Head);
                return;
            }

            var temp = (TuningSession)FCurrentSession.CloneWithoutJobs();
            temp.ScenarioList.Add(ucSQLTextAndPlan_Right.TextEditor.SelectedScenario.Clone());

            var result = (TuningSession)FExecuteInUIToUserControl.Invoke(
                new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreExecute_AllRecords_FromComparer,
                TSQLLabMidUIs.SQLLabMain),
                temp);
        }

        /// <summary>
        /// Builds the warning panel XML for the left pane from the current session, the left
        /// scenario ID and the plan type being shown.
        /// </summary>
        private string ucSQLTextAndPlan_Left_OnProvideWarningPanelXML(TPlanType planType)
        {
            return SQLLabCommon.GetPlanWarningPanelXML(FCurrentSession, ScenarioIDLeft, planType);
        }

        /// <summary>
        /// Same as the left version, using the right scenario ID.
        /// </summary>
        private string ucSQLTextAndPlan_Right_OnProvideWarningPanelXML(TPlanType planType)
        {
            return SQLLabCommon.GetPlanWarningPanelXML(FCurrentSession, ScenarioIDRight, planType);
        }

        /// <summary>
        /// Index-reference update callback for the left pane; the Compare variant below does the
        /// same for the right pane.
        /// </summary>
        private void Return_SQLIndexReferenceUpdated(int aID)
        {
            IndexUpdated(aID, ucSQLTextAndPlan_Left);
        }

        private void Return_CompareSQLIndexReferenceUpdated(int aID)
        {
            IndexUpdated(aID, ucSQLTextAndPlan_Right);
        }

        /// <summary>
        /// Refreshes a pane after the index references of a scenario change. It reloads the
        /// scenario from the session, resets the editor's mode, IDs, index references, table
        /// indicator and related tables, then decides whether the virtual plan tab shows and
        /// switches to it only when the tab has just become visible.
        /// </summary>
        private void IndexUpdated(int aScenarioID, ucSQLTextAndPlan aTextAndPlan)
        {
            var sc = FCurrentSession.GetScenarioById(aScenarioID);
            aTextAndPlan.TextEditor.SetUIMode(FCurrentSession.Mode, sc.GeneratedType);
            aTextAndPlan.TextEditor.SessionID = FCurrentSession.SessionID;
            aTextAndPlan.TextEditor.ScenarioID = sc.ScenarioID;
            aTextAndPlan.TextEditor.IndexReferences = sc.IndexReferences;
            // This assignment is the value the editor keeps: the session's index-reference list
            // for this scenario ID.
            aTextAndPlan.TextEditor.IndexReferences = FCurrentSession.GetListOfIndexReferenceByScenarioID(sc.ScenarioID);
            aTextAndPlan.TextEditor.SetTablelistIndicator(sc.TablelistIndicator,false);
            // Without an actual plan, the empty flag follows the SQL text, since a virtual plan
            // can still be produced from text; with an actual plan, the pane is never treated as
            // empty.
            if (aTextAndPlan.Plan.ActualPlanXml == string.Empty)
            {
                aTextAndPlan.Plan.IsEmptySQLText = string.IsNullOrEmpty(aTextAndPlan.TextEditor.SQLText);//virtual plan is available
            }
            else
            {
                aTextAndPlan.Plan.IsEmptySQLText = false;
            }
            aTextAndPlan.TextEditor.RelatedTables = FCurrentSession.GetListOfTableObjectByScenarioID(aScenarioID);
            // The earlier visibility is kept so a hidden-to-visible change can be detected below.
            bool oldIsVirtualPlanTabVisible = aTextAndPlan.Plan.VirtualPlanTabVisible;
            // Visible for a Workset, or for a WorkloadMember with at least one index reference.
            // Example: a WorkloadMember with 0 references is hidden, and with 2 it is shown.
            aTextAndPlan.Plan.VirtualPlanTabVisible =
                (sc.GeneratedType == TScenarioType.Workset ||
                (sc.GeneratedType == TScenarioType.WorkloadMember &&
                sc.IndexReferences.Count > 0));
            // Condition Check: the virtual plan tab has just become visible
            oldIsVirtualPlanTabVisible = (!oldIsVirtualPlanTabVisible &&
                aTextAndPlan.Plan.VirtualPlanTabVisible);
            // With no index references any old virtual plan no longer applies, so its XML is
            // cleared.
            if (sc.IndexReferences.Count == 0)
            {
                aTextAndPlan.Plan.VirtualPlanXml = string.Empty;
            }
            // The same visibility rule is applied again after the virtual plan XML may have been
            // cleared.
            aTextAndPlan.Plan.VirtualPlanTabVisible =
                (sc.GeneratedType == TScenarioType.Workset ||
                (sc.GeneratedType == TScenarioType.WorkloadMember &&
                sc.IndexReferences.Count > 0));
            // Only a tab that went from hidden to visible is brought forward; a tab that was
            // already visible keeps the user's current page.
            if (oldIsVirtualPlanTabVisible)
            {
                aTextAndPlan.Plan.ShowVirtualPlan();
            }
        }

        /// <summary>
        /// Right-pane execute request limited to the first records.
        /// </summary>
        private void ucSQLTextAndPlan_Right_OnExecuteFirstRecord(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ucSQLTextAndPlan_Right.TextEditor.SQLText))
            {
                ShowMessage.Error(SQLLabCommon.GetErrorNoSQLTextContent(FCurrentSession.Mode), rcString.Error_NoSQLText_Head);
                return;
            }

            var temp = (TuningSession)FCurrentSession.CloneWithoutJobs();
            temp.ScenarioList.Add(ucSQLTextAndPlan_Right.TextEditor.SelectedScenario.Clone());

            var result = (TuningSession)FExecuteInUIToUserControl.Invoke(
                new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreExecute_FirstRecords_FromComparer,
                TSQLLabMidUIs.SQLLabMain),
                temp);
        }

        /// <summary>
        /// Left-pane execute request limited to the first records.
        /// </summary>
        private void ucSQLTextAndPlan_Left_OnExecuteFirstRecord(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ucSQLTextAndPlan_Left.TextEditor.SQLText))
            {
                ShowMessage.Error(SQLLabCommon.GetErrorNoSQLTextContent(FCurrentSession.Mode), rcString.Error_NoSQLText_Head);
                return;
            }

            var temp = (TuningSession)FCurrentSession.CloneWithoutJobs();
            temp.ScenarioList.Add(ucSQLTextAndPlan_Left.TextEditor.SelectedScenario.Clone());

            var result = (TuningSession)FExecuteInUIToUserControl.Invoke(
                new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreExecute_FirstRecords_FromComparer,
                TSQLLabMidUIs.SQLLabMain),
                temp);
        }

        /// <summary>
        /// Each plan-guide layout radio applies its style only when it is not already checked, so
        /// clicking the selected option does not rebuild the layout.
        /// </summary>
        private void radPlanLR_PlanGuide_Click(object sender, EventArgs e)
        {
            if (!radPlanLR_PlanGuide.Checked)
            {
                radPlanLR_PlanGuide.Checked = true;
                ChangeStyle(TComparisonSytle.PlanOnlyLeftToRight_PlanGuide);
            }
        }

        /// <summary>
        /// Plan-only, top-to-bottom plan-guide layout.
        /// </summary>
        private void radPlanTB_PlanGuide_Click(object sender, EventArgs e)
        {
            if (!radPlanTB_PlanGuide.Checked)
            {
                radPlanTB_PlanGuide.Checked = true;
                ChangeStyle(TComparisonSytle.PlanOnlyTopToBottom_PlanGuide);
            }
        }

        /// <summary>
        /// SQL-and-plan, left-to-right plan-guide layout.
        /// </summary>
        private void radSQLPlanLR_PlanGuide_Click(object sender, EventArgs e)
        {
            if (!radSQLPlanLR_PlanGuide.Checked)
            {
                radSQLPlanLR_PlanGuide.Checked = true;
                ChangeStyle(TComparisonSytle.SQLAndPlanLeftToRight_PlanGuide);
            }
        }

        /// <summary>
        /// SQL-and-plan, top-to-bottom plan-guide layout.
        /// </summary>
        private void radSQLPlanTB_PlanGuide_Click(object sender, EventArgs e)
        {
            if (!radSQLPlanTB_PlanGuide.Checked)
            {
                radSQLPlanTB_PlanGuide.Checked = true;
                ChangeStyle(TComparisonSytle.SQLAndPlanTopToBottom_PlanGuide);
            }
        }

        /// <summary>
        /// Shows one help topic for plan extraction mode and another for every other case,
        /// including when there is no session.
        /// </summary>
        private void ShowExplainPlanHelp()
        {
            if (FCurrentSession != null && FCurrentSession.Mode == LabMode.PlanExtraction)
            {
                TSqlsvrCommon.ShowSqlHelpTopic(null, 1111);
            }
            else
            {
                TSqlsvrCommon.ShowSqlHelpTopic(null, 1050);
            }
        }

        /// <summary>
        /// Before the plan page changes, the layout is saved under the plan type the user last
        /// switched to, which is the page being left.
        /// </summary>
        private void ucSQLTextAndPlan_Left_OnSelectedPageChanging()
        {
            SavePlanLayout(ucSQLTextAndPlan_Left, ucSQLTextAndPlan_Left.Plan.LastUserChangedPlanType);
        }

        private void ucSQLTextAndPlan_Right_OnSelectedPageChanging()
        {
            SavePlanLayout(ucSQLTextAndPlan_Right, ucSQLTextAndPlan_Right.Plan.LastUserChangedPlanType);
        }

        /// <summary>
        /// After the page changes, the layout stored for the new current plan type is loaded, so
        /// each plan page keeps its own layout.
        /// </summary>
        private void ucSQLTextAndPlan_Left_OnSelectedPageChanged()
        {
            LoadPlanLayout(ucSQLTextAndPlan_Left, ucSQLTextAndPlan_Left.Plan.CurrentPlanType);
        }

        private void ucSQLTextAndPlan_Right_OnSelectedPageChanged()
        {
            LoadPlanLayout(ucSQLTextAndPlan_Right, ucSQLTextAndPlan_Right.Plan.CurrentPlanType);
        }

        /// <summary>
        /// Picks the storage key from the plan type and the side. Actual execution plans use the
        /// ActExePlan key for each side and every other plan type uses the plain key, so four keys
        /// exist in total, all cleared by ResetDefaultLayout. A control that is neither pane saves
        /// nothing.
        /// </summary>
        private void SavePlanLayout(ucSQLTextAndPlan aSQLTextAndPlanCtrl, TPlanType aPlanType)
        {
            switch (aPlanType)
            {
                case TPlanType.ActualExecutionPlan:
                    if (aSQLTextAndPlanCtrl == ucSQLTextAndPlan_Left)
                    {
                        aSQLTextAndPlanCtrl.Plan.SavePlanUserPreference(TuningComparePlanLeft_ActExePlan);
                    }
                    else if (aSQLTextAndPlanCtrl == ucSQLTextAndPlan_Right)
                    {
                        aSQLTextAndPlanCtrl.Plan.SavePlanUserPreference(TuningComparePlanRight_ActExePlan);
                    }
                    break;
                default:
                    if (aSQLTextAndPlanCtrl == ucSQLTextAndPlan_Left)
                    {
                        aSQLTextAndPlanCtrl.Plan.SavePlanUserPreference(TuningComparePlanLeft);
                    }
                    else if (aSQLTextAndPlanCtrl == ucSQLTextAndPlan_Right)
                    {
                        aSQLTextAndPlanCtrl.Plan.SavePlanUserPreference(TuningComparePlanRight);
                    }
                    break;
            }
        }
   }
}
