/*
 * Pairs two SQL text-and-plan panels, the left one as compare source and the right one as compare
 * with, with a scenario grid, and keeps their selections in step. The public methods pass
 * connection, index, table and optimization-goal data on to both editors. When either side selects
 * a scenario, the handlers update the grid's compare pair and focus, clear that side's plan and
 * load its index references. They then ask the main UI through FExecuteInUIToUserControl for the
 * scenario's data and hand it back on the UI thread. TriggerSelectedScenarioChangedObject records
 * which container started a selection change, so the grid and the editors do not keep
 * re-triggering each other.
 */
namespace ZenmeMex.SQLSvr.SQLLab
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraLayout;
    using ZenmeMex.Common;
    using ZenmeMex.SQLSvr.Common;
    using ZenmeMex.SQLSvr.Business.Common;
    using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
    using ZenmeMex.MessageBox;
    using System.Drawing;
    using DevExpress.XtraCharts;
	using DevExpress.XtraEditors.Controls;
    /// <summary>
    /// DexExpress control. The control has the following layout.
    /// 
    ///   SQL Navigator | SQL Navigator
    ///   SQL TextEditor (Left) | SQL TextEditor (Right)
    ///   Plan (Left) | Plan (Right)
    ///   Scenario grid
    /// 
    /// </summary>	
    /// 
	public partial class ucSQLLabCompareScenario : ZenmeMex.Common.AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// Rescales the fixed layout sizes by QAutoScaleFactor. The view-style item is scaled on
        /// width only, while each layout and empty-space item has both MinSize and MaxSize scaled.
        /// </summary>
        protected override void CustomScaleControl(SizeF aFactor, BoundsSpecified aSpecified)
        {
            //Lay the control out
            this.barEditItemViewStyle.Width = DPI.Scale(this.barEditItemViewStyle.Width, this.QAutoScaleFactor, BoundsScale.Width);
            // MinSize and MaxSize are scaled as a pair so that neither bound ends up in unscaled
            // units while the other is scaled, which would squeeze or stretch the splitter items.
            this.layTextSPLR.MinSize = DPI.Scale(this.layTextSPLR.MinSize, this.QAutoScaleFactor);
            this.layTextSPLR.MaxSize = DPI.Scale(this.layTextSPLR.MaxSize, this.QAutoScaleFactor);
            this.layTextSPTB.MinSize = DPI.Scale(this.layTextSPTB.MinSize, this.QAutoScaleFactor);
            this.layTextSPTB.MaxSize = DPI.Scale(this.layTextSPTB.MaxSize,this.QAutoScaleFactor);
            this.LayTextSLR.MinSize = DPI.Scale(this.LayTextSLR.MinSize, this.QAutoScaleFactor);
            this.LayTextSLR.MaxSize = DPI.Scale(this.LayTextSLR.MaxSize, this.QAutoScaleFactor);
            this.LayTextSTB.MinSize = DPI.Scale(this.LayTextSTB.MinSize, this.QAutoScaleFactor);
            this.LayTextSTB.MaxSize = DPI.Scale(this.LayTextSTB.MaxSize, this.QAutoScaleFactor);
            this.LayTextPLR.MinSize = DPI.Scale(this.LayTextPLR.MinSize, this.QAutoScaleFactor);
            this.LayTextPLR.MaxSize = DPI.Scale(this.LayTextPLR.MaxSize, this.QAutoScaleFactor);
            this.layTextPTB.MinSize = DPI.Scale(this.layTextPTB.MinSize, this.QAutoScaleFactor);
            this.layTextPTB.MaxSize = DPI.Scale(this.layTextPTB.MaxSize, this.QAutoScaleFactor);
            this.emptySpaceItem2.MinSize = DPI.Scale(this.emptySpaceItem2.MinSize, this.QAutoScaleFactor);
            this.emptySpaceItem2.MaxSize = DPI.Scale(this.emptySpaceItem2.MaxSize, this.QAutoScaleFactor);
            this.emptySpaceItem1.MinSize = DPI.Scale(this.emptySpaceItem1.MinSize, this.QAutoScaleFactor);
            this.emptySpaceItem1.MaxSize = DPI.Scale(this.emptySpaceItem1.MaxSize, this.QAutoScaleFactor);
            this.emptySpaceItem4.MinSize = DPI.Scale(this.emptySpaceItem4.MinSize, this.QAutoScaleFactor);
            this.emptySpaceItem4.MaxSize = DPI.Scale(this.emptySpaceItem4.MaxSize, this.QAutoScaleFactor);
            this.emptySpaceItem6.MinSize = DPI.Scale(this.emptySpaceItem6.MinSize, this.QAutoScaleFactor);
            this.emptySpaceItem6.MaxSize = DPI.Scale(this.emptySpaceItem6.MaxSize, this.QAutoScaleFactor);
        }

        /// <summary>
        /// Hides the cursor and temp-table panel in both editors at once, so the two sides always
        /// look the same.
        /// </summary>
        public void SetSQLTextCursorAndTempTablePanelUnvisible()
        {
            this.ucSQLTextAndPlan_Left.TextEditor.SetCursorAndTempTablePanelVisible(false);
            this.ucSQLTextAndPlan_Right.TextEditor.SetCursorAndTempTablePanelVisible(false);
        }
        // Description : Init Help
        public void InitHelp(LabMode aMode)
        {
            // Both single-SQL modes get the single-analysis help topic. Every other LabMode value
            // falls through to the workload topic.
            if ((aMode == LabMode.SingleSql) || (aMode == LabMode.SingleSqlWorkload))
            {
                THelpFile.AssignHelpTopic(this.hlpComparison, this, HelpTopics.Single_SQL_Analysis);
            }
            else
            {
                THelpFile.AssignHelpTopic(this.hlpComparison, this, HelpTopics.SQL_Workload_Analysis);
            }
        }
        
        /// <summary>
        /// The grid is given the session's optimization goal before the editors redraw their
        /// best-scenario icons and before the grid repaints, so both show the new goal.
        /// </summary>
        public void RefreshBestIcon(TuningSession aTune)
        {
            this.ScenarioExplorerGrid.SetSelectedOptimizeGoal(aTune.OptimizationGoal);
            

            this.ucSQLTextAndPlan_Left.TextEditor.RefreshIconForBestScenario();
            this.ucSQLTextAndPlan_Right.TextEditor.RefreshIconForBestScenario();


            this.ScenarioExplorerGrid.Refresh();
        }
        /// <summary>
        /// Both editors receive the same index collection, so either side can manage the same set
        /// of indexes.
        /// </summary>
        public void ManageAvailableIndex(IEnumerable<TIndexObject> ios)
        {
            this.ucSQLTextAndPlan_Left.TextEditor.ManageAvailableIndex(ios);
            this.ucSQLTextAndPlan_Right.TextEditor.ManageAvailableIndex(ios);
        }
        /// <summary>
        /// The same table info is shared by both editors.
        /// </summary>
        public void SetConnectionTablesInfo(TLabConnectionTablesInfos aConnectionTablesInfos)
        {
            this.ucSQLTextAndPlan_Left.TextEditor.SetConnectionTablesInfo(aConnectionTablesInfos);
            this.ucSQLTextAndPlan_Right.TextEditor.SetConnectionTablesInfo(aConnectionTablesInfos);
        }

        /// <summary>
        /// When the session is offline, DBVersions.Unknown is used, so DBAccessHelper is only cast
        /// and read for a connected session.
        /// </summary>
        public void SetConnection(TuningSession aTun)
        {
            if (aTun.IsConnected)
            {
                this.ucSQLTextAndPlan_Left.TextEditor.SetConnection(aTun.ConnectionProfile, ((TDBAccessHelper)aTun.DBAccessHelper).SQLSvrVersion);
                this.ucSQLTextAndPlan_Right.TextEditor.SetConnection(aTun.ConnectionProfile, ((TDBAccessHelper)aTun.DBAccessHelper).SQLSvrVersion);
            }
            else
            {
                this.ucSQLTextAndPlan_Left.TextEditor.SetConnection(aTun.ConnectionProfile, DBVersions.Unknown);
                this.ucSQLTextAndPlan_Right.TextEditor.SetConnection(aTun.ConnectionProfile, DBVersions.Unknown);
            }
        }

        /// <summary>
        /// The connection profile comes from the passed object, which must be a TuningSession or
        /// the cast throws. The server version is read from FCurrentSession's helper instead. Both
        /// editors get the connection before CanConnect and the index tab refresh run, so those two
        /// calls work with the new profile.
        /// </summary>
        public void AutoUpdateIndexTabsInfoWhenConnected(object aObj)
        {
            string aConnectionProfile = ((TuningSession)aObj).ConnectionProfile;
            this.ucSQLTextAndPlan_Left.TextEditor.SetConnection(aConnectionProfile, ((TDBAccessHelper)FCurrentSession.DBAccessHelper).SQLSvrVersion);
            this.ucSQLTextAndPlan_Right.TextEditor.SetConnection(aConnectionProfile, ((TDBAccessHelper)FCurrentSession.DBAccessHelper).SQLSvrVersion);
            this.ucSQLTextAndPlan_Left.TextEditor.CanConnect();
            this.ucSQLTextAndPlan_Right.TextEditor.CanConnect();
            this.ucSQLTextAndPlan_Left.TextEditor.SQLLabIndex.AutoRefreshTabList(aConnectionProfile);
            this.ucSQLTextAndPlan_Right.TextEditor.SQLLabIndex.AutoRefreshTabList(aConnectionProfile);
        }

        #region "Events Handling"

        /// <summary>
        /// Event handler for the scenario list selection changes
        /// </summary>
        private void ucScenarioExplorer_OnSelectedRowChange(int aScenariosID)
        {
            // When the change started in an editor, for example during a swap, the grid event is
            // ignored so that it does not push a selection back into the navigators.
            if (TriggerSelectedScenarioChangedObject == TScenarioContainer.SQLTextEditor)
            {
                return;
            }

            // Moves the right navigator only if it already has a scenario and shows a different
            // one. For example, if the grid selects ID 7 while the right side shows ID 3, the
            // navigator index is set to the position of scenario 7.
            if ((this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario != null)
                && (this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID != aScenariosID))
            {
                this.ucSQLTextAndPlan_Right.TextEditor.SQLNavigator.SelectedIndex =
                    this.ucSQLTextAndPlan_Right.TextEditor.GetSelecteIndexByScenarioID(aScenariosID);
            }
        }

        /// <summary>
        /// Colors the row of the left (compare-source) scenario, but only in the Double grid style.
        /// </summary>
        private void ucScenarioExplorer_OnChangeRowBackColor(object sender, RowStyleEventArgs e)
        {
            GridView aView = (GridView)sender;

            // IsDataRow excludes group and other non-data handles, whose GetRow result would not
            // cast to Scenario.
            if (aView.IsDataRow(e.RowHandle) && (this.ucScenarioExplorer.GridStyle == ucScenarioExplorerGrid.TGridStyle.Double))
            {
  				// Stays 0 when the left side has no scenario, so no row is colored unless some
  				// scenario has ID 0.
  				int LeftScenarioID = 0;

                //We check that the SelectedScenario property is set
                //This can become null causing annoying debugger exceptions
                if (ucSQLTextAndPlan_Left.TextEditor.SelectedScenario != null)
                    LeftScenarioID = ucSQLTextAndPlan_Left.TextEditor.SelectedScenario.ScenarioID;

                // Assumes every data row is bound to a Scenario object. The cast throws otherwise.
                Scenario aScenario = (Scenario)aView.GetRow(e.RowHandle);
                if (aScenario.ScenarioID == LeftScenarioID)
                {
                    e.Appearance.BackColor = ZenmeMex.Common.TCommon.Color_ComparSource;
                }
            }
        }

        private void ucScenarioExplorer_OnRowCountChanged(object sender, EventArgs e)
        {
            // Asks the main UI to refresh the status bar for this control, which keeps its row
            // count current.
            FSQLLabMainMidUIRef.RefreshStatusBar(this);
        }

        private void ucScenarioExplorer_OnOptimizationGoalChanged(TuningSession aTune)
        {
            // A goal change from the grid is forwarded to the main UI as a Lab_ModifyLab command
            // with the same session.
            FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ModifyLab, TSQLLabMidUIs.SQLLabMain), aTune);
        }

        /// <summary>
        /// When you select a new scenario from the combobox, if the scn is evaluated or cu scn and mode alone, it will display 
        /// baseline scenario in the second tab. And select a new scenario from the grid, explain plan in the left tab (if evaluated, baseline) and SQLTextEditor in baseline tab will be refreshed as well.
        /// o aTune - a new empty scenario contains the current scenario
        /// </summary>
        /// <param name="aTune"></param>
        private void SQLTextEditor_OnSelectedSecnarioChanged_Left(TuningSession aTune)
        {
            // Ignores the event when there is no current session, no session in the event, or the
            // event belongs to a different session.
            if ((this.FCurrentSession == null) || ((aTune == null) || (this.FCurrentSession.SessionID != aTune.SessionID)))
            {
                return;
            }
            
            // The compare pair is set in the grid first, then the left plan is cleared, so stale
            // plan data is not shown for the new scenario.
            DefineCompareRow();

            PlanClearData(this.ucSQLTextAndPlan_Left.Plan);

			//We check that the SelectedScenario property is set
            //This can become null causing annoying debugger exceptions
            if (ucSQLTextAndPlan_Left.TextEditor.SelectedScenario != null)
            {
                // Index references are looked up by the selected scenario's ID in the current
                // session.
                ucSQLTextAndPlan_Left.TextEditor.IndexReferences =
                    FCurrentSession.GetListOfIndexReferenceByScenarioID(ucSQLTextAndPlan_Left.TextEditor.SelectedScenario.ScenarioID);
                if (ucSQLTextAndPlan_Left.TextEditor.IndexReferences.Count > 0)
                {
                    // The plan tab is only switched on here when references exist. An empty list
                    // leaves its visibility unchanged.
                    ucSQLTextAndPlan_Left.Plan.PanlTabVisable = true;
                }

                // Focus goes back to the grid view after the editor selection changes.
                ucScenarioExplorer.ScenarioExplorerGridView.Focus();
            }

            // Get the current tuning session(new)
            TuningSession aSession = FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetScenario, TSQLLabMidUIs.SQLLabMain), aTune) as TuningSession;

            // A null reply means the main UI returned no session, and nothing is loaded. Otherwise
            // the first scenario in the reply is used, which assumes the list is not empty. Its
            // GeneratedType is copied from the current session's copy with the same ID. Invoke
            // runs Return_SQLUpdated on the control's thread and waits for it.
            if (aSession != null)
            {
                aSession.ScenarioList[0].GeneratedType = FCurrentSession.GetScenarioById(aSession.ScenarioList[0].ScenarioID).GeneratedType;
                this.Invoke(new delegate_ReturnSQL(Return_SQLUpdated), aSession.ScenarioList[0]);
            }
        }

        /// <summary>
        /// When you select a new scenario from the combobox, if the scn is evaluated or cu scn and mode alone, it will display 
        /// tuning scenario in the second tab. And select a new scenario from the grid, explain plan in the right tab (if evaluated, tuning) and SQLTextEditor in baseline tab will be refreshed as well.
        /// o aTune - a new empty scenario contains the current scenario
        /// </summary>
        /// <param name="aTune"></param>
        private void SQLTextEditor_OnSelectedSecnarioChanged_Right(TuningSession aTune)
        {
            // Same session guard as the left handler: a null or foreign session is ignored.
            if ((this.FCurrentSession == null) || ((aTune == null) || (this.FCurrentSession.SessionID != aTune.SessionID)))
            {
                return;
            }

            // When the change did not come from the grid, the grid focus is moved to the right
            // editor's scenario. This is skipped when the grid is empty, or when the first
            // scenario returned for the All scope already has that ID.
            if (TriggerSelectedScenarioChangedObject != TScenarioContainer.Grid)
            {
                // Change grid focused CompareWithingCurrentID
                List<Scenario> aScenarios = ucScenarioExplorer.GetScenariosByScope(TSqlsvrCommon.TActionScope.All);
                if ((aScenarios != null) && (aScenarios.Count > 0))
                {
                    if (aScenarios[0].ScenarioID != ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID)
                    {
                        ucScenarioExplorer.SetGridViewFocusedRow(ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID);
                    }
                }
            }

            // As on the left side, the compare pair is updated before this side's plan is cleared
            // and its index references are reloaded.
            DefineCompareRow();

            PlanClearData(this.ucSQLTextAndPlan_Right.Plan);

            if (ucSQLTextAndPlan_Right.TextEditor.SelectedScenario != null)
            {
                ucSQLTextAndPlan_Right.TextEditor.IndexReferences =
                    FCurrentSession.GetListOfIndexReferenceByScenarioID(ucSQLTextAndPlan_Right.TextEditor.SelectedScenario.ScenarioID);
                if (ucSQLTextAndPlan_Right.TextEditor.IndexReferences.Count > 0)
                {
                    // Visible only when the right scenario has index references. The tab is not
                    // hidden when the list is empty.
                    ucSQLTextAndPlan_Right.Plan.PanlTabVisable = true;
                }
                ucScenarioExplorer.ScenarioExplorerGridView.Focus();
            }
            // Get the current tuning session(new)
            TuningSession aSession = FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetScenario, TSQLLabMidUIs.SQLLabMain), aTune) as TuningSession;

            // The same reply handling as the left side applies, but the scenario goes to
            // Return_CompareSQLUpdated, the compare-with path.
            if (aSession != null)
            {
                aSession.ScenarioList[0].GeneratedType = FCurrentSession.GetScenarioById(aSession.ScenarioList[0].ScenarioID).GeneratedType;
                // Invoke waits until the compare-side update has finished on the UI thread.
                this.Invoke(new delegate_ReturnSQL(Return_CompareSQLUpdated), aSession.ScenarioList[0]);
            }
        }
        #endregion
        #region "Helper Function "
       
        /// <summary>
        /// 1,After you selected a new scenario from grid, when you change tab, the CompareWith scenario will become the selected row scenario
        /// 2,We compare the compare source scenario with selected scenario to change the background color of compare source scenario is SelectedRowScenario is not compare source scenario
        /// 3,We compare the compare with scenario with selected scenario to change the compare type, and we set the compare source scenario is always the selected scenario
        /// </summary>
        private void DefineCompareRow()
        {
            // Each side's scenario ID, or 0 when that side has nothing selected, becomes the
            // grid's compare pair.
            int aCompareSourceInstance = this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenario == null ? 0 : this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenario.ScenarioID;
            int aCompareWithInstance = this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario == null ? 0 : this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario.ScenarioID;
            this.ucScenarioExplorer.SetCompareScenario(aCompareSourceInstance, aCompareWithInstance);

            // When the grid did not start the change, the focused row follows the right editor. If
            // that editor has nothing selected, handle 0 is used. Skipping this for grid-started
            // changes keeps the row the user just clicked.
            if (TriggerSelectedScenarioChangedObject != TScenarioContainer.Grid)
            {
                DevExpress.XtraGrid.Views.Grid.GridView aView = (DevExpress.XtraGrid.Views.Grid.GridView)this.ScenarioExplorerGrid.ScenarioExplorerGridView;
                int focusedRowHandle = 0;

                if (this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario == null)
                {
                    focusedRowHandle = 0;
                }
                else
                {
                    focusedRowHandle = this.ScenarioExplorerGrid.GetGridRowHandle(this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario.ScenarioID);
                }

                aView.FocusedRowHandle = focusedRowHandle;
            }   
        }

        #endregion

        /// <summary>
        /// Switches the left plan view only for user-defined scenarios.
        /// </summary>
        private void ucSQLTextAndPlan_Left_PlanTypeChange(ZenmeMex.Common.TPlanType aPlanType)
        {
            // Actual plans go to ShowActualPlan and estimated plans to ShowVirtualPlan. Any other
            // plan type or scenario kind leaves the view as it is.
            if ((ucSQLTextAndPlan_Left.TextEditor.SelectedScenario != null) && (ucSQLTextAndPlan_Left.TextEditor.SelectedScenario.GeneratedType == TScenarioType.scUserDefined))
            {
                if (aPlanType == TPlanType.ActualExecPlan)
                    ucSQLTextAndPlan_Left.Plan.ShowActualPlan();
                else if (aPlanType == TPlanType.EstimatedExecPlan)
                    ucSQLTextAndPlan_Left.Plan.ShowVirtualPlan();
            }
        }

        /// <summary>
        /// Mirrors the left handler for the right panel.
        /// </summary>
        private void ucSQLTextAndPlan_Right_PlanTypeChange(ZenmeMex.Common.TPlanType aPlanType)
        {
            if ((ucSQLTextAndPlan_Right.TextEditor.SelectedScenario != null) && (ucSQLTextAndPlan_Right.TextEditor.SelectedScenario.GeneratedType == TScenarioType.scUserDefined))
            {
                if (aPlanType == TPlanType.ActualExecPlan)
                    ucSQLTextAndPlan_Right.Plan.ShowActualPlan();
                else if (aPlanType == TPlanType.EstimatedExecPlan)
                    ucSQLTextAndPlan_Right.Plan.ShowVirtualPlan();
            }
        }

        /// <summary>
        /// Only the PG_IN_MANAGE_PLANS warning type causes an action. Any other type does nothing.
        /// </summary>
        private void OpenPgInMgrPgsModules(TWarningPanelType aWarnType, Scenario aScen)
        {
            TuningSession aRetTuning;

            switch (aWarnType)
            {

                case TWarningPanelType.PG_IN_MANAGE_PLANS:
                    // A copy of the current session without its jobs is sent to the main UI with
                    // the Lab_SendPGNameToManagePlan command.
                    aRetTuning = (TuningSession)FCurrentSession.CloneWithoutJobs();
                    FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_SendPGNameToManagePlan, TSQLLabMidUIs.SQLLabMain),
                        aRetTuning);
                    break;
            }
        }
        /// <summary>
        /// Builds the warning-panel XML from the current session, the scenario ID and the plan
        /// type.
        /// </summary>
        private string GetWaringPlanXML(TPlanType aPlanType, int aSceId)
        {
            return SQLLabCommon.GetPlanWarningPanelXML(FCurrentSession, aSceId, aPlanType);
        }

        /// <summary>
        /// Routes a warning-panel click together with the left side's selected scenario.
        /// </summary>
        private void ucPlan_Left_OnClickWarningPanel(TWarningPanelType warnType)
        {
            OpenPgInMgrPgsModules(warnType, ucSQLTextAndPlan_Left.TextEditor.SelectedScenario);
        }

        /// <summary>
        /// Routes a warning-panel click together with the right side's selected scenario.
        /// </summary>
        private void ucPlan_Right_OnClickWarningPanel(TWarningPanelType warnType)
        {
            OpenPgInMgrPgsModules(warnType, ucSQLTextAndPlan_Right.TextEditor.SelectedScenario);
        }
        /// <summary>
        /// The plan panel pulls the warning XML for the left side's selected scenario through this
        /// callback.
        /// </summary>
        private string ucPlan_Left_OnProvideWarningPanelXML(TPlanType planType)
        {
            return GetWaringPlanXML(planType, ucSQLTextAndPlan_Left.TextEditor.SelectedScenario.ScenarioID);
        }

        /// <summary>
        /// The plan panel pulls the warning XML for the right side's selected scenario through this
        /// callback.
        /// </summary>
        private string ucPlan_Right_OnProvideWarningPanelXML(TPlanType planType)
        {
            return GetWaringPlanXML(planType, ucSQLTextAndPlan_Right.TextEditor.SelectedScenario.ScenarioID);
        }

        /// <summary>
        /// Swaps the two sides using the compare pair the grid holds. For example, with source 3
        /// and with 7, the left navigator moves to 7 and the right one to 3.
        /// </summary>
        private void barBtnSwap_ItemClick(object sender, ItemClickEventArgs e)
        {
            int compareSourceScenarioID = ScenarioExplorerGrid.GridComparSourceScenarioID;
            int compareWithScenarioID = ScenarioExplorerGrid.GridComparWithScenarioID;

            // The trigger is set to SQLTextEditor during the swap, so the grid selection handler
            // ignores the selection events that follow. The finally block restores the previous
            // value even if setting an index throws.
            TScenarioContainer tmpTScenContainer = TriggerSelectedScenarioChangedObject;
            TriggerSelectedScenarioChangedObject = TScenarioContainer.SQLTextEditor;
            try
            {
                ucSQLTextAndPlan_Left.TextEditor.SQLNavigator.SelectedIndex = this.ucSQLTextAndPlan_Left.TextEditor.GetSelecteIndexByScenarioID(compareWithScenarioID); ;
                ucSQLTextAndPlan_Right.TextEditor.SQLNavigator.SelectedIndex = this.ucSQLTextAndPlan_Right.TextEditor.GetSelecteIndexByScenarioID(compareSourceScenarioID);
            }
            finally
            {
                TriggerSelectedScenarioChangedObject = tmpTScenContainer;
            }
        }
        /// <summary>
        /// Shows caption and glyph when the caption is on, and the caption only in menus otherwise.
        /// The style is applied to every link of the bar item before Cancel is set.
        /// </summary>
        private void btnCompareBoxArrangement_ShowCaptionEventHandler(object sender, TCommonPopupActions.BarItemShowCaptionChangedEventArgs e)
        {
            BarItemPaintStyle caption = e.IsShow ? BarItemPaintStyle.CaptionGlyph : BarItemPaintStyle.CaptionInMenu;
            for (int i = 0; i < e.BarItem.Links.Count; i++)
            {
                e.BarItem.Links[i].UserPaintStyle = caption;
            }
            e.Cancel = true;
        }

        /// <summary>
        /// Every change type, including the default case, returns without changing anything.
        /// </summary>
        private void ScenarioList_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.Reset:
                    break;
                case ListChangedType.ItemAdded:
                    break;
                case ListChangedType.ItemDeleted:
                    break;
                case ListChangedType.ItemMoved:
                    break;
                case ListChangedType.ItemChanged:
                    break;
                case ListChangedType.PropertyDescriptorAdded:
                    break;
                case ListChangedType.PropertyDescriptorDeleted:
                    break;
                case ListChangedType.PropertyDescriptorChanged:
                    break;
                default:
                    break;
            }
        }
    }
}
