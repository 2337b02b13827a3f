/*
 * Restores and saves the layout of the SQL detail control's docked tool windows, statistics tree,
 * schema and plan views, main toolbar and scenario grid. The toolbar and grid layouts are picked
 * by the session's lab mode, with one set for PlanGuide and one set shared by Virtual and Rewrite.
 * Per-session UI state goes through FGeneralProcInUI: it builds a key from the session ID, a child
 * control's name and a UIMember, then reads, merges or removes the value under that key. SaveUI
 * writes entries that LoadUI and LoadUIWhenComplete read back, and RemoveUI drops entries for one
 * session. The toolbar item handlers forward to Action_OnGrid with an action, a row scope and
 * sometimes an optimize-for option.
 */
namespace ZenmeMex.SQLSvr.SQLLab
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using ZenmeMex.Common;
    using ZenmeMex.SQLSvr.Business.Common;
    using ZenmeMex.SQLSvr.Common;
    using ZenmeMex.SQLSvr.Common.CommonCtrls;
    using ZenmeMex.SQLSvr.Domain.Common;

    using TTraceSvr = ZenmeMex.Common.TCommonTrace;
    using TPerfCounterSvr = ZenmeMex.Common.TCommonPerfCounter;
    using ActiproSoftware.UIStudio;


    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Columns;
    using ZenmeMex.SQLSvr.SQLWorkload;
    using ZenmeMex.SQLSvr.Business;

    #endregion

    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region Save Load Layout

        /// <summary>
        /// Scope All restores the dock manager, statistics tree, schema and plan views, plus the
        /// mode-dependent toolbar and grid. LabModeRelatedOnly restores only the toolbar and grid
        /// for the current mode. The tool window captions are set at the end for either scope.
        /// </summary>
        internal void LoadLayout(TLabSaveLoadLayoutScope aScope)
        {
            // Every Load call below reads its stored layout from this resource manager, using the
            // named layout key it is given.
            System.Resources.ResourceManager rm = rcLayouts.ResourceManager;

            // With no open session this falls back to Rewrite, so the rewrite toolbar and grid
            // layouts and the non-PlanGuide captions are applied.
            LabMode currentMode = LabMode.Rewrite;
            if (FCurrentSession != null)
                currentMode = FCurrentSession.Mode;

            switch (aScope)
            {
                case TLabSaveLoadLayoutScope.All:

                    // Layout is suspended on the control, on each tool window and on each tool
                    // window's children. This keeps the restores below from relaying out and
                    // repainting piece by piece. The loop at the end resumes them in reverse
                    // order.
                    this.SuspendLayout();
                    for (int i = 0; i < dockManager1.ToolWindows.Count; i++)
                    {
                        dockManager1.ToolWindows[i].SuspendPainting();
                        dockManager1.ToolWindows[i].SuspendLayout();

                        for (int j = 0; j < dockManager1.ToolWindows[i].Controls.Count; j++)
                        {
                            dockManager1.ToolWindows[i].Controls[j].SuspendLayout();
                        }
                    }

                    // The dock layout is restored first, while the tool windows are suspended. The
                    // tree, schema and plan restores then run inside those windows.
                    ZenmeMex.Common.SaveLoadLayout.LoadDockManager(rm, dockManager1, TuningSQLDetailDock);
                    ZenmeMex.Common.SaveLoadLayout.LoadTreeList(rm, ucExecStatis.StatistaicTreeList,
                                                                    TuningSQLDetailStatistic);
                    // The schema and plan child views each restore their own layout.
                    this.ucSchema.LoadLayout();
                    LoadPlanLayout();

                    try
                    {
                        // BeginRestoreLayout is paired with EndRestroeLayout in the finally block,
                        // so the grid leaves its restore state even if a load below throws.
                        ScenarioExplorerGrid.ScenarioExplorerGridView.BeginRestoreLayout();

                        // Only PlanGuide, Virtual and Rewrite load a toolbar and grid layout. Any
                        // other mode value leaves them as they are.
                        switch (currentMode)
                        {
                            case LabMode.PlanGuide:
                                // In PlanGuide mode the parameter type column can be shown or
                                // hidden by the user. Virtual and Rewrite turn that off below.
                                ScenarioExplorerGrid.ParameterTypeColumn.OptionsColumn.AllowShowHide = true;
                                SaveLoadLayout.LoadBarManager(rm, barMainTools, TuningSQLDetailMainBar_PlanGuide);
                                SaveLoadLayout.LoadBandGridView(rm, ScenarioExplorerGrid.ScenarioExplorerGridView,
                                                                TuningSQLDetailGridPlanControl);
                                // The show-caption state is refreshed against the optimize button
                                // that belongs to the mode: btnOptimizePlanGuide here, btnOptimize
                                // for Virtual and Rewrite.
                                TCommonPopupActions.ToolBar.RefreshShowCaptionState(btnShowCaptionMain,
                                                                                    btnOptimizePlanGuide.Links[0]);
                                break;
                            // Virtual shares the Rewrite toolbar and grid layout keys.
                            case LabMode.Virtual:
                            case LabMode.Rewrite:
                                ScenarioExplorerGrid.ParameterTypeColumn.OptionsColumn.AllowShowHide = false;
                                SaveLoadLayout.LoadBarManager(rm, barMainTools, TuningSQLDetailMainBar);
                                SaveLoadLayout.LoadBandGridView(rm, ScenarioExplorerGrid.ScenarioExplorerGridView,
                                                                TuningSQLDetailGridRewrite);
                                TCommonPopupActions.ToolBar.RefreshShowCaptionState(btnShowCaptionMain, btnOptimize.Links[0]);
                                break;
                        }

                        //In case that docktoolwindow is visible = false during the loading of layout.
                        for (int i = (dockManager1.ToolWindows.Count - 1); i >= 0; i--)
                        {
                            // Children are resumed before their tool window, which reverses the
                            // suspend order used above.
                            for (int j = (dockManager1.ToolWindows[i].Controls.Count - 1); j >= 0; j--)
                            {
                                dockManager1.ToolWindows[i].Controls[j].ResumeLayout();
                            }

                            // Only windows already flagged Active are activated again.
                            if (dockManager1.ToolWindows[i].Active)
                                dockManager1.ToolWindows[i].Activate();
                            dockManager1.ToolWindows[i].ResumeLayout();
                            dockManager1.ToolWindows[i].ResumePainting();
                        }

                        this.ResumeLayout();
                    }
                    finally
                    {
                        ScenarioExplorerGrid.ScenarioExplorerGridView.EndRestroeLayout();
                    }

                    break;
                // This scope does not suspend layout and leaves the dock, tree, schema and plan
                // layouts untouched. It swaps only the toolbar and the scenario grid band layout
                // for the current mode.
                case TLabSaveLoadLayoutScope.LabModeRelatedOnly:
                    switch (currentMode)
                    {
                        case LabMode.PlanGuide:
                            ScenarioExplorerGrid.ParameterTypeColumn.OptionsColumn.AllowShowHide = true;
                            SaveLoadLayout.LoadBarManager(rm, barMainTools, TuningSQLDetailMainBar_PlanGuide);
                            SaveLoadLayout.LoadBandGridView(rm, ScenarioExplorerGrid.ScenarioExplorerGridView,
                                                            TuningSQLDetailGridPlanControl);
                            TCommonPopupActions.ToolBar.RefreshShowCaptionState(btnShowCaptionMain,
                                                                                btnOptimizePlanGuide.Links[0]);
                            break;
                        case LabMode.Virtual:
                        case LabMode.Rewrite:
                            ScenarioExplorerGrid.ParameterTypeColumn.OptionsColumn.AllowShowHide = false;
                            SaveLoadLayout.LoadBarManager(rm, barMainTools, TuningSQLDetailMainBar);
                            SaveLoadLayout.LoadBandGridView(rm, ScenarioExplorerGrid.ScenarioExplorerGridView,
                                                            TuningSQLDetailGridRewrite);
                            TCommonPopupActions.ToolBar.RefreshShowCaptionState(btnShowCaptionMain, btnOptimize.Links[0]);
                            break;
                    }
                    break;
            }

            // This runs for both scopes. PlanGuide gets plan captions; every other mode, including
            // the Rewrite default used when there is no session, gets the alternative captions.
            switch (currentMode)
            {
                case LabMode.PlanGuide:
                    tlwSQLText.Text = "Original SQL";
                    tlwScenarioExplorer.Text = "Plans";
                    tlwCursorAndVariables.Text = "Bind Variables";
                    break;
                default:
                    tlwSQLText.Text = "Alternative Details";
                    tlwScenarioExplorer.Text = "Alternatives";
                    tlwCursorAndVariables.Text = "Cursor Settings and Bind Variables";
                    break;
            }
        }

        /// <summary>
        /// Mirrors LoadLayout using the same layout keys per mode. Unlike loading, there is no
        /// Rewrite default: with no session, the grid and toolbar layouts are not saved at all.
        /// </summary>
        internal void SaveLayout(TLabSaveLoadLayoutScope aScope)
        {
            switch (aScope)
            {
                case TLabSaveLoadLayoutScope.All:
                    if (FCurrentSession != null)
                    {
                        switch (FCurrentSession.Mode)
                        {
                            case LabMode.PlanGuide:
                                ZenmeMex.Common.SaveLoadLayout.SaveBandGridView(ScenarioExplorerGrid.ScenarioExplorerGridView,
                                                                                   TuningSQLDetailGridPlanControl);
                                ZenmeMex.Common.SaveLoadLayout.SaveBarManager(barMainTools,
                                                                                 TuningSQLDetailMainBar_PlanGuide);
                                break;
                            case LabMode.Virtual:
                            case LabMode.Rewrite:
                                ZenmeMex.Common.SaveLoadLayout.SaveBandGridView(ScenarioExplorerGrid.ScenarioExplorerGridView,
                                                                                    TuningSQLDetailGridRewrite);
                                ZenmeMex.Common.SaveLoadLayout.SaveBarManager(barMainTools,
                                                                                    TuningSQLDetailMainBar);
                                break;
                        }
                    }
                    // The dock, tree, schema and plan layouts are saved whether or not a session
                    // exists.
                    ZenmeMex.Common.SaveLoadLayout.SaveDockManager(dockManager1, TuningSQLDetailDock);
                    ZenmeMex.Common.SaveLoadLayout.SaveTreeList(ucExecStatis.StatistaicTreeList,
                                                                    TuningSQLDetailStatistic);
                    this.ucSchema.SaveLayout();
                    // The plan layout is saved for the plan type the plan view is currently
                    // showing.
                    SavePlanLayout(ucPlan.CurrentPlanType);
                    break;
                // Saves only the mode-dependent grid and toolbar layouts, matching the
                // LabModeRelatedOnly branch of LoadLayout.
                case TLabSaveLoadLayoutScope.LabModeRelatedOnly:
                    if (FCurrentSession != null)
                    {
                        switch (FCurrentSession.Mode)
                        {
                            case LabMode.PlanGuide:
                                SaveLoadLayout.SaveBarManager(barMainTools, TuningSQLDetailMainBar_PlanGuide);
                                SaveLoadLayout.SaveBandGridView(ScenarioExplorerGrid.ScenarioExplorerGridView,
                                                                TuningSQLDetailGridPlanControl);
                                break;
                            case LabMode.Virtual:
                            case LabMode.Rewrite:
                                SaveLoadLayout.SaveBandGridView(ScenarioExplorerGrid.ScenarioExplorerGridView,
                                                                TuningSQLDetailGridRewrite);
                                SaveLoadLayout.SaveBarManager(barMainTools, TuningSQLDetailMainBar);
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Restores per-session state into the child controls. FCurrentSession must be non-null,
        /// since its SessionID is read first. Each step builds a key, then asks the store to apply
        /// the stored value to the given control. A false result means nothing was stored, and the
        /// step then sets a default instead.
        /// </summary>
        private void LoadUI()
        {
            String strSessionGuid = FCurrentSession.SessionID.ToString();
            String sKey = null;

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, ucScenarioMode.Name, UIMember.StateLayout).ToString();
            if (!((Boolean)FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetValue, sKey, ucScenarioMode)))
            {
                // With no stored scenario-mode state, RestartOptimize(false) is called on the
                // scenario mode control.
                ucScenarioMode.RestartOptimize(false);
            }

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, ScenarioExplorerGrid.Name, UIMember.ScenarioGridBarLayout).ToString();
            if (!((Boolean)FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetValue, sKey, ScenarioExplorerGrid)))
            {
                // With no stored grid bar layout, both ShowAllRecords and ShowFirstRecord are
                // turned on.
                ScenarioExplorerGrid.ShowAllRecords = true;
                ScenarioExplorerGrid.ShowFirstRecord = true;
            }

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, ucSchema.Name, UIMember.SelectNodeID).ToString();
            if (!((Boolean)FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetValue, sKey, ucSchema)))
            {
                // With no stored selection, SelectNodeID is set to -1.
                ucSchema.SelectNodeID = -1;
            }

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, ucSchema.Name, UIMember.IsValidConnecton).ToString();
            if (!((Boolean)FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetValue, sKey, ucSchema)))
            {
                ucSchema.IsValidConnecton = false;
            }

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, ucSchema.Name, UIMember.labStatisticText).ToString();
            if (!((Boolean)FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetValue, sKey, ucSchema)))
            {
                // The default statistic label text is the SchemaInfo_SummaryDetails resource
                // string.
                ucSchema.labStatisticText = rcString.SchemaInfo_SummaryDetails;
            }


            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, ucSchema.Name, UIMember.RtfStatisticText).ToString();
            // The RTF statistic text is applied if stored. Its result is not checked, so no
            // default is set.
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetValue, sKey, ucSchema);

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, ucSchema.Name, UIMember.SavedList).ToString();
            // SavedList is read with the key only, not a target control. The result is an object
            // array or null. SaveUI stores this entry as ucSchema.SavedList.ToArray(), which is
            // what the TSQLRelatedDBObject[] cast below relies on.
            object[] values = (Object[])FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetValue, new object[] { sKey });

            if (values == null)
            {
                // A null result empties the existing saved list instead of replacing it.
                if (ucSchema != null && ucSchema.SavedList != null)
                {
                    ucSchema.SavedList.Clear();
                }
            }
            else
            {
                // The stored array is copied into a new list before being handed to SetSavedList.
                ucSchema.SetSavedList(new List<TSQLRelatedDBObject>((TSQLRelatedDBObject[])values));
            }

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, ucSchema.Name, UIMember.StatisticStruct).ToString();
            // With no stored statistic structure, the current one is emptied of both its rows and
            // its columns.
            if (!((Boolean)FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetValue, sKey, ucSchema)))
            {
                if (ucSchema.StatisticStruct != null)
                {
                    ucSchema.StatisticStruct.Clear();
                    ucSchema.StatisticStruct.Columns.Clear();
                }
            }
        }

        /// <summary>
        /// Passes the session ID and member names straight to RemoveKey. It removes the eight
        /// entries listed here; other entries written by SaveUI, such as SQL text, selected index
        /// and comparison fields, are not removed by this method.
        /// </summary>
        public void RemoveUI(String sessionID)
        {
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_RemoveKey, sessionID, ucScenarioMode.Name, UIMember.StateLayout);
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_RemoveKey, sessionID, ScenarioExplorerGrid.Name, UIMember.ScenarioGridBarLayout);
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_RemoveKey, sessionID, ucSchema.Name, UIMember.SelectNodeID);
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_RemoveKey, sessionID, ucSchema.Name, UIMember.IsValidConnecton);
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_RemoveKey, sessionID, ucSchema.Name, UIMember.labStatisticText);
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_RemoveKey, sessionID, ucSchema.Name, UIMember.RtfStatisticText);
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_RemoveKey, sessionID, ucSchema.Name, UIMember.SavedList);
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_RemoveKey, sessionID, ucSchema.Name, UIMember.StatisticStruct);
        }

        /// <summary>
        /// A one-shot restore of the SQL text scenario. FCanLoadUI is cleared before anything is
        /// read, so later calls do nothing until the flag is set to true again.
        /// </summary>
        private void LoadUIWhenComplete()
        {
            if (FCanLoadUI)
            {
                FCanLoadUI = false;
                String strSessionGuid = FCurrentSession.SessionID.ToString();
                String sKey = null;

                // The stored SQL text is applied to ucSQLTextScenario, and then the stored
                // selected index is applied to its SQLNavigator.
                sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, ucSQLTextScenario.Name, UIMember.SQLText).ToString();
                FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetValue, sKey, ucSQLTextScenario);

                sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, ucSQLTextScenario.Name, UIMember.SelectedIndex).ToString();
                FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetValue, sKey, ucSQLTextScenario.SQLNavigator);
            }
        }

        /// <summary>
        /// Merges the current state of the child controls into the store under keys built from this
        /// session's ID. A null session returns before anything is written.
        /// </summary>
        internal void SaveUI(TuningSession aSession)
        {
            string strSessionGuid = string.Empty;

            if (aSession == null)
                return;
            strSessionGuid = aSession.SessionID.ToString();

            string sKey = string.Empty;
            // Each Merge call gets the key, the control to read from, and the member name as a
            // string.
            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, ucSQLTextScenario.Name, UIMember.SelectedIndex).ToString();
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, sKey, ucSQLTextScenario.SQLNavigator,
                                   UIMember.SelectedIndex.ToString());

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, ucSQLTextScenario.Name, UIMember.SQLText).ToString();
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, sKey, ucSQLTextScenario, UIMember.SQLText.ToString());

            // The three comparison field entries are merged here but are not read back by LoadUI
            // or LoadUIWhenComplete.
            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, ScenarioExplorerGrid.Name, UIMember.ComparisonColumnField).ToString();
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, sKey, ScenarioExplorerGrid,
                                   UIMember.ComparisonColumnField.ToString());

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, ScenarioExplorerGrid.Name, UIMember.ComparisonBarField).ToString();
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, sKey, ScenarioExplorerGrid,
                                   UIMember.ComparisonBarField.ToString());

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, ScenarioExplorerGrid.Name, UIMember.ComparisonBar2Field).ToString();
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, sKey, ScenarioExplorerGrid,
                                   UIMember.ComparisonBar2Field.ToString());

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, this.ucScenarioMode.Name, UIMember.StateLayout).ToString();
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, sKey, ucScenarioMode,
                                   UIMember.StateLayout.ToString());

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, ScenarioExplorerGrid.Name, UIMember.ScenarioGridBarLayout).ToString();
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, sKey, ScenarioExplorerGrid,
                                   UIMember.ScenarioGridBarLayout.ToString());

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, this.ucSchema.Name, UIMember.SelectNodeID).ToString();
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, sKey, ucSchema, UIMember.SelectNodeID.ToString());

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, this.ucSchema.Name, UIMember.IsValidConnecton).ToString();
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, sKey, ucSchema, UIMember.IsValidConnecton.ToString());

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, this.ucSchema.Name, UIMember.SavedList).ToString();
            // SavedList uses a different argument order: the member name comes first, then a
            // snapshot array of the list. LoadUI reads this array back and casts it to
            // TSQLRelatedDBObject[].
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, sKey, UIMember.SavedList.ToString(), ucSchema.SavedList.ToArray());

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, this.ucSchema.Name, UIMember.StatisticStruct).ToString();
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, sKey, ucSchema, UIMember.StatisticStruct.ToString());

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, this.ucSchema.Name, UIMember.labStatisticText).ToString();
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, sKey, ucSchema, UIMember.labStatisticText.ToString());

            sKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, strSessionGuid, this.ucSchema.Name, UIMember.RtfStatisticText).ToString();
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, sKey, ucSchema, UIMember.RtfStatisticText.ToString());
        }

        #endregion

        #region Code Framework
        private void timerWorking_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Most handlers below only map a toolbar item to an action and row scope for
        /// Action_OnGrid. The ones noted also pass an optimize-for option or check the selection
        /// first.
        /// </summary>
        private void btnOptimize_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.Rewrite, TSqlsvrCommon.TActionScope.Selected);
        }

        private void btnOptimizePlanGuide_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.GenPlanGuide, TSqlsvrCommon.TActionScope.Selected);
        }

        private void btnGenerateVirtualIndex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.GenerateVirtualIndex, TSqlsvrCommon.TActionScope.Selected);
        }

        private void btnUserIndex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Runs on the selected rows plus the original, creating an index-type user-defined
            // plan. The index tab is shown only when Action_OnGrid returns a non-null result.
            if (Action_OnGrid(TAction.CreateUserDefined, TSqlsvrCommon.TActionScope.SelectedPlusOriginal, TActionUserDefinedPlan.Index) != null)
            {
                ucSQLTextScenario.ShowIndexTab();
            }
        }

        private void btnOptimizeAndIndex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.RewriteAndIndex, TSqlsvrCommon.TActionScope.Selected);
        }

        private void btnCreateUserDefined_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Works on the original row only, with no user-defined plan type assigned.
            Action_OnGrid(TAction.CreateUserDefined, TSqlsvrCommon.TActionScope.Original, TActionUserDefinedPlan.NotAssigned);
        }

        private void btnExecute_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // When WarningSingleOnly returns true for the current grid selection, the handler
            // stops without executing.
            if (TSqlsvrCommon.WarningSingleOnly(ScenarioExplorerGrid.ScenarioExplorerGridView, rcString.TLabWarning_ProcessScenario))
                return;

            // This does the same as btnExecute_All_ItemClick: it executes for all records.
            Action_OnGrid(TAction.Execute_AllRecords, TSqlsvrCommon.TActionScope.Selected, TActionOptimizeFor.AllRecords);
        }

        /**
         * <summary>
         * In case that we render execute menu with custom mode,user has to choose "All" first when they want to switch optimize mode.
         * </summary>
         */
        private void btnExecute_First_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (TSqlsvrCommon.WarningSingleOnly(ScenarioExplorerGrid.ScenarioExplorerGridView, rcString.TLabWarning_ProcessScenario))
                return;

            // Executes optimized for the first record, using the same selection check as the other
            // execute handlers.
            Action_OnGrid(TAction.Execute_FirstRecord, TSqlsvrCommon.TActionScope.Selected, TActionOptimizeFor.FirstRecord);
        }

        private void btnExecute_All_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (TSqlsvrCommon.WarningSingleOnly(ScenarioExplorerGrid.ScenarioExplorerGridView, rcString.TLabWarning_ProcessScenario))
                return;

            Action_OnGrid(TAction.Execute_AllRecords, TSqlsvrCommon.TActionScope.Selected, TActionOptimizeFor.AllRecords);
        }

        private void btnAutoOptimize_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This does the same as btnAutoOptimize_All_ItemClick.
            Action_OnGrid(TAction.AutoOptimize_AllRecords, TSqlsvrCommon.TActionScope.Selected, TActionOptimizeFor.AllRecords);
        }

        private void btnAutoOptimize_First_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.AutoOptimize_FirstRecord, TSqlsvrCommon.TActionScope.Selected, TActionOptimizeFor.FirstRecord);
        }

        private void btnAutoOptimize_All_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.AutoOptimize_AllRecords, TSqlsvrCommon.TActionScope.Selected, TActionOptimizeFor.AllRecords);
        }

        private void btnAutoOptimziePlanControl_All_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The auto plan-guide handlers differ only in the action and in all-records versus
            // first-record optimization.
            Action_OnGrid(TAction.AutoPlanGuide_AllRecords, TSqlsvrCommon.TActionScope.Selected, TActionOptimizeFor.AllRecords);
        }

        private void btnAutoOptimziePlanControl_First_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.AutoPlanGuide_FirstRecord, TSqlsvrCommon.TActionScope.Selected, TActionOptimizeFor.FirstRecord);
        }

        private void btnGetPlan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A wait cursor is shown while Action_OnGrid fetches plans for the selected rows, then
            // the cursor is reset to the default.
            this.Cursor = Cursors.WaitCursor;
            Action_OnGrid(TAction.GetPlan, TSqlsvrCommon.TActionScope.Selected);
            this.Cursor = Cursors.Default;
        }

        private void btnGetPlanCurrent_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Delegates to btnGetPlan_ItemClick, so both items fetch plans for the selected rows.
            btnGetPlan_ItemClick(sender, e);
        }

        private void btnGetPlanAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Refreshes plans for every valid row in the grid, not just the selected ones.
            Action_OnGrid(TAction.RefreshAllPlan, TSqlsvrCommon.TActionScope.AllValidRecord);
            this.Cursor = Cursors.Default;
        }

        #endregion
    }
}
