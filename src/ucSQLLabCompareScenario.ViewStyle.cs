/*
 * Sets up and switches the layout of a scenario comparison view made of a scenario grid and two
 * SQL-text-and-plan panes, with the left pane as the comparison source and the right pane as the
 * comparison target. On load it wires the grid's events into both panes' navigators, colours the
 * two sides, and applies the saved view style for the default session mode. The radio-button
 * handlers and the mode-driven InitRadButtonStatus both end in ChangeStyle. ChangeStyle rearranges
 * the split containers and saves the chosen style separately for each session mode. LoadLayout
 * restores grid, bar and dock layouts from resources, then reapplies the view style and the grid
 * window title for the current session's mode.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ZenmeMex.SQLSvr.Common.CommonCtrls;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.SQLSvr.Domain.Common;
using System.Xml.Xsl;
using ActiproSoftware.SyntaxEditor;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabCompareScenario : AsyncOnSizeChangedBaseXtraUserControl
    {
        private void ucSQLLabCompareScenario_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so design-time loading neither reads the runtime settings
            // singletons nor subscribes to child-control events.
            if (this.DesignMode)
            {
                return;
            }

            this.InitChildrenUIEvent();
            this.BringGridToFront();
            // The comparison help provider points at the SQL help file.
            this.hlpComparison.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();

            // The single-editor plan pane hides its message rich-text area and gets the default
            // popup menu items.
            this.ucSQLLabTextEditor_Plan.PlanControlSQLMsgRichTextVisible = false;
            this.ucSQLLabTextEditor_Plan.SetDefaultPopupMenuItems(true);

            // The left pane is tinted with the comparison-source colour and the right pane with
            // the comparison-target colour. The same two colours go on each pane's navigator
            // below, so the two sides read apart everywhere.
            this.ucSQLTextAndPlan_Left.SetSQLTextSelectScneraioBackColor(TCommon.Color_ComparSource);
            this.ucSQLTextAndPlan_Right.SetSQLTextSelectScneraioBackColor(TCommon.Color_ComparWith);

            this.ucSQLTextAndPlan_Left.ICBESQLNavigator.BackColor = TCommon.Color_ComparSource;
            this.ucSQLTextAndPlan_Right.ICBESQLNavigator.BackColor = TCommon.Color_ComparWith;
            // Both plans route their missing-index help-id requests to the same handler.
            this.ucSQLTextAndPlan_Left.Plan.OnAssociateHelpId += new ucExplainPlanSS.delegate_AssociateHelpId(AssociateHelpIdForMissingIndexUI);
            this.ucSQLTextAndPlan_Right.Plan.OnAssociateHelpId += new ucExplainPlanSS.delegate_AssociateHelpId(AssociateHelpIdForMissingIndexUI);
            // The returned menu item is kept so that LoadLayout can later refresh its show-caption
            // state against the view-style bar item.
            btnShowCaptionViewStyle = TCommonPopupActions.ToolBar.AttachShowCaptionMenuItem(this.barMagComparison);
            // Applies the saved view style for the default session mode. ChangeStyle persists a
            // style only when FCurrentSession is set.
            this.InitRadButtonStatus(TParaSQLab.Instance.DefaultCreateTuningSessionMode);
            // Overwrites the caption that ChangeStyle set a moment earlier inside
            // InitRadButtonStatus. ViewStyleText has no case for None, so this falls to its
            // default and shows the SQL-and-plan left-to-right caption.
            repositoryItemPopupContainerEdit_ViewStyle.NullText = this.ViewStyleText(TComparisonSytle.None);
            // Freeze rows and graph display for the grid come from the saved comparison settings.
            this.ScenarioExplorerGrid.SetGridFreezeRowValue(TParaSQLab.Instance.ComparisonFreezeRows);
            this.ScenarioExplorerGrid.SetGridShowGraphicValue(TParaSQLab.Instance.ComparisonShowGraph.Value);
            // The heights of the two tool window containers at load time are stored in fields.
            this.FOldScenarioExplorerToolGridHeight = this.tlwScenarioExplorer.ToolWindowContainer.Height;
            this.FOldCompareToolGridHeight = this.tlwComparisionScenario.ToolWindowContainer.Height;

            // Grid selection, row colouring and optimisation-goal changes are all handled in this
            // control.
            this.ucScenarioExplorer.OnSelectedRowChange += new ucScenarioExplorerGrid.delegate_SelectedRowChange(ucScenarioExplorer_OnSelectedRowChange);
            this.ucScenarioExplorer.OnChangeRowBackColor += new RowStyleEventHandler(this.ucScenarioExplorer_OnChangeRowBackColor);
            this.ucScenarioExplorer.OnOptimizationGoalChanged += new ucScenarioExplorerGrid.delegate_OptimizationGoalChanged(ucScenarioExplorer_OnOptimizationGoalChanged);

            // Selected, focused and unfocused-selection rows all use the comparison-target colour,
            // which matches the right pane's tint.
            this.ScenarioExplorerGrid.ScenarioExplorerGridView.Appearance.HideSelectionRow.BackColor = TCommon.Color_ComparWith;
            this.ScenarioExplorerGrid.ScenarioExplorerGridView.Appearance.SelectedRow.BackColor = TCommon.Color_ComparWith;
            this.ScenarioExplorerGrid.ScenarioExplorerGridView.Appearance.FocusedRow.BackColor = TCommon.Color_ComparWith;

            // Both editors receive a delegate rather than a list, so each call returns the grid's
            // current scenario order.
            this.ucSQLTextAndPlan_Left.TextEditor.GivenScenarioOrder = new ucSQLLabTextEditor.delegate_ReturnScenarioList_NoArgument(this.ScenarioExplorerGrid.ScenarioOrderInGrid);
            this.ucSQLTextAndPlan_Right.TextEditor.GivenScenarioOrder = new ucSQLLabTextEditor.delegate_ReturnScenarioList_NoArgument(this.ScenarioExplorerGrid.ScenarioOrderInGrid);

            // A full refill goes through RefillNavigator, which also clears both panes when the
            // list is empty. Adds, removes and show-first go straight to each editor's navigator,
            // so both navigators receive the same changes in the same order.
            this.ScenarioExplorerGrid.OnRefillScenarios += new ucScenarioExplorerGrid.delegate_void_ListScenario(this.RefillNavigator);
            this.ScenarioExplorerGrid.OnAddScenarios += this.ucSQLTextAndPlan_Left.TextEditor.NavigatorAddItem;
            this.ScenarioExplorerGrid.OnAddScenarios += this.ucSQLTextAndPlan_Right.TextEditor.NavigatorAddItem;
            this.ScenarioExplorerGrid.OnRemoveScenarios += this.ucSQLTextAndPlan_Left.TextEditor.NavigatorRemoveItem;
            this.ScenarioExplorerGrid.OnRemoveScenarios += this.ucSQLTextAndPlan_Right.TextEditor.NavigatorRemoveItem;
            this.ScenarioExplorerGrid.OnNavigatorShowFirstScenario += this.ucSQLTextAndPlan_Left.TextEditor.NavigatorShowFirstScenario;
            this.ScenarioExplorerGrid.OnNavigatorShowFirstScenario += this.ucSQLTextAndPlan_Right.TextEditor.NavigatorShowFirstScenario;

            // Both editors are made read-only.
            this.ucSQLTextAndPlan_Left.TextEditor.ReadOnlyWithNoAllowCheck();
            this.ucSQLTextAndPlan_Right.TextEditor.ReadOnlyWithNoAllowCheck();

            // Warning-panel clicks and warning XML requests from each pane go to that side's own
            // handler.
            this.ucSQLTextAndPlan_Left.OnClickWarningPanel += new ucExplainPlan.voidTWarningPanelType(this.ucPlan_Left_OnClickWarningPanel);
            this.ucSQLTextAndPlan_Right.OnClickWarningPanel += new ucExplainPlan.voidTWarningPanelType(this.ucPlan_Right_OnClickWarningPanel);

            this.ucSQLTextAndPlan_Left.OnProvideWarningPanelXML += new ucExplainPlan.stringTPlanType(this.ucPlan_Left_OnProvideWarningPanelXML);
            this.ucSQLTextAndPlan_Right.Plan.OnProvideWarningPanelXML += new ucExplainPlan.stringTPlanType(this.ucPlan_Right_OnProvideWarningPanelXML);

            // Page-changing and page-changed events are likewise handled per side.
            this.ucSQLTextAndPlan_Left.OnSelectedPageChanging +=new ucSQLTextAndPlan.voidOnSelectedPageChanging(this.ucSQLTextAndPlan_Left_OnSelectedPageChanging);
            this.ucSQLTextAndPlan_Right.OnSelectedPageChanging += new ucSQLTextAndPlan.voidOnSelectedPageChanging(this.ucSQLTextAndPlan_Right_OnSelectedPageChanging);
            this.ucSQLTextAndPlan_Left.OnSelectedPageChanged += new ucSQLTextAndPlan.voidOnSelectedPageChanged(this.ucSQLTextAndPlan_Left_OnSelectedPageChanged);
            this.ucSQLTextAndPlan_Right.OnSelectedPageChanged += new ucSQLTextAndPlan.voidOnSelectedPageChanged(this.ucSQLTextAndPlan_Right_OnSelectedPageChanged);
            // Tool window status is checked once, after all the wiring above is in place.
            CheckToolWindowStatus();

            // The view-style bar item's Tag carries the handler to call before its show-caption
            // state changes.
            this.barEditItemViewStyle.Tag = new TCommonPopupActions.BeforeChangeShowCaptionEventHandler(btnCompareBoxArrangement_ShowCaptionEventHandler);

            // When focus enters the grid or the right pane, that container is recorded in
            // TriggerSelectedScenarioChangedObject.
            this.ucScenarioExplorer.Enter += new EventHandler(ucScenarioExplorer_Enter);
            this.ucSQLTextAndPlan_Right.Enter += new EventHandler(ucSQLTextAndPlan_Right_Enter);

            // Both index views ask this control for a scenario's generated type.
            this.ucSQLTextAndPlan_Left.TextEditor.SQLLabIndex.ScenarioGeneratedType += new ucSQLLabIndex.Delegate_GetScenarioGeneratedType(this.ucCompare_ScenarioGeneratedType);
            this.ucSQLTextAndPlan_Right.TextEditor.SQLLabIndex.ScenarioGeneratedType += new ucSQLLabIndex.Delegate_GetScenarioGeneratedType(this.ucCompare_ScenarioGeneratedType);

            // Plan help requests from either pane open the same explain-plan help.
            this.ucSQLTextAndPlan_Left.OnShowPlanHelp += new delegate_GeneralProc(this.ShowExplainPlanHelp);
            this.ucSQLTextAndPlan_Right.OnShowPlanHelp += new delegate_GeneralProc(this.ShowExplainPlanHelp);

        }

        /// <summary>
        /// Marks the SQL text editor container as the source of the next selected-scenario change.
        /// </summary>
        private void ucSQLTextAndPlan_Right_Enter(object sender, EventArgs e)
        {
            this.TriggerSelectedScenarioChangedObject = ucSQLLabCompareScenario.TScenarioContainer.SQLTextEditor;
        }

        /// <summary>
        /// Marks the grid as the source of the next selected-scenario change.
        /// </summary>
        private void ucScenarioExplorer_Enter(object sender, EventArgs e)
        {
            this.TriggerSelectedScenarioChangedObject = ucSQLLabCompareScenario.TScenarioContainer.Grid;
        }

        /// <summary>
        /// Handles the grid's refill event. Every UI update here goes through Control.Invoke, so
        /// the work runs on the thread that owns each control and the caller waits for it to
        /// finish. Both navigators get the same list before anything else happens.
        /// </summary>
        public void RefillNavigator(List<Scenario> listOfScenario)
        {
            this.ucSQLTextAndPlan_Left.TextEditor.Invoke(new delegate_GeneralProcSendScenList(this.ucSQLTextAndPlan_Left.TextEditor.NavigatorRefillItem), listOfScenario);
            this.ucSQLTextAndPlan_Right.TextEditor.Invoke(new delegate_GeneralProcSendScenList(this.ucSQLTextAndPlan_Right.TextEditor.NavigatorRefillItem), listOfScenario);
            // Null and a zero count are treated alike: with nothing to compare, both plans are
            // cleared and both SQL texts are emptied, so stale content does not stay on screen.
            if (listOfScenario == null || listOfScenario.Count <= 0)
            {
                this.ucSQLTextAndPlan_Left.Plan.Invoke(new delegate_GeneralProc(this.ucSQLTextAndPlan_Left.Plan.Clear));
                this.ucSQLTextAndPlan_Left.TextEditor.Invoke(new MethodInvoker(() =>
                {
                    this.ucSQLTextAndPlan_Left.TextEditor.SQLText = string.Empty;
                }));
                this.ucSQLTextAndPlan_Right.Plan.Invoke(new delegate_GeneralProc(this.ucSQLTextAndPlan_Right.Plan.Clear));
                this.ucSQLTextAndPlan_Right.TextEditor.Invoke(new MethodInvoker(() =>
                {
                    this.ucSQLTextAndPlan_Right.TextEditor.SQLText = string.Empty;
                }));
            }

            // These checks run whether or not the list was empty, always after the navigators are
            // refilled.
            this.Invoke(new delegate_GeneralProc(this.CheckToolWindowStatus));
            this.Invoke(new delegate_GeneralProc(this.ucSQLTextAndPlan_Left.CheckSameWithSQLTextEditor));
            this.Invoke(new delegate_GeneralProc(this.ucSQLTextAndPlan_Right.CheckSameWithSQLTextEditor));
        }

        /// <summary>
        /// Rearranges the comparison area in four steps: set panel visibility and split
        /// orientation, reset splitter positions, rotate the panes for the SQL-and-plan styles,
        /// then save the style and update its caption. The outer split shows both panels except in
        /// the two SQL-and-plan PlanGuide styles.
        /// </summary>
        private void ChangeStyle(TComparisonSytle aSelectStyle)
        {
            switch (aSelectStyle)
            {
                // Top-to-bottom stacks the two panes. Inside each pane the SQL/plan split takes
                // the opposite orientation from the split between the panes, here horizontal.
                case TComparisonSytle.SQLAndPlanTopToBottom:
                    this.splitContainerControl_WholePanel.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
                    this.splitContainerControl_Vertical.Horizontal = false;

                    this.ucSQLTextAndPlan_Left.SetPanelVisibility(ucSQLTextAndPlan.TPanelVisibility.Both);
                    this.ucSQLTextAndPlan_Right.SetPanelVisibility(ucSQLTextAndPlan.TPanelVisibility.Both);

                    this.ucSQLTextAndPlan_Left.SplitComtailnerHorizontal = true;
                    this.ucSQLTextAndPlan_Right.SplitComtailnerHorizontal = true;
                    break;
                // Panel2 of the outer split is hidden and each pane shows only its plan. The outer
                // split's Horizontal flag, set here, decides whether the splitter step below uses
                // width or height.
                case TComparisonSytle.SQLAndPlanTopToBottom_PlanGuide:
                    this.splitContainerControl_WholePanel.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
                    this.splitContainerControl_WholePanel.Horizontal = true;
                    this.splitContainerControl_Vertical.Horizontal = false;
                    this.ucSQLTextAndPlan_Left.SetPanelVisibility(ucSQLTextAndPlan.TPanelVisibility.PlanOnly);
                    this.ucSQLTextAndPlan_Right.SetPanelVisibility(ucSQLTextAndPlan.TPanelVisibility.PlanOnly);
                    break;
                case TComparisonSytle.SQLAndPlanLeftToRight:
                    this.splitContainerControl_WholePanel.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;

                    this.ucSQLTextAndPlan_Left.SetPanelVisibility(ucSQLTextAndPlan.TPanelVisibility.Both);
                    this.ucSQLTextAndPlan_Right.SetPanelVisibility(ucSQLTextAndPlan.TPanelVisibility.Both);
                    this.splitContainerControl_Vertical.Horizontal = true;

                    this.ucSQLTextAndPlan_Left.SplitComtailnerHorizontal = false;
                    this.ucSQLTextAndPlan_Right.SplitComtailnerHorizontal = false;
                    break;
                case TComparisonSytle.SQLAndPlanLeftToRight_PlanGuide:
                    this.splitContainerControl_WholePanel.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
                    this.splitContainerControl_WholePanel.Horizontal = false;
                    this.splitContainerControl_Vertical.Horizontal = true;
                    this.ucSQLTextAndPlan_Left.SetPanelVisibility(ucSQLTextAndPlan.TPanelVisibility.PlanOnly);
                    this.ucSQLTextAndPlan_Right.SetPanelVisibility(ucSQLTextAndPlan.TPanelVisibility.PlanOnly);
                    break;
                // The SQL-only and plan-only styles leave the outer split's Horizontal flag as the
                // previous style set it.
                case TComparisonSytle.SQLOnlyTopToBottom:
                    this.splitContainerControl_WholePanel.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
                    this.ucSQLTextAndPlan_Left.SetPanelVisibility(ucSQLTextAndPlan.TPanelVisibility.SQLTextOnly);
                    this.ucSQLTextAndPlan_Right.SetPanelVisibility(ucSQLTextAndPlan.TPanelVisibility.SQLTextOnly);
                    this.splitContainerControl_Vertical.Horizontal = false;
                    break;
                case TComparisonSytle.SQLOnlyLeftToRight:
                    this.splitContainerControl_WholePanel.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
                    this.ucSQLTextAndPlan_Left.SetPanelVisibility(ucSQLTextAndPlan.TPanelVisibility.SQLTextOnly);
                    this.ucSQLTextAndPlan_Right.SetPanelVisibility(ucSQLTextAndPlan.TPanelVisibility.SQLTextOnly);
                    this.splitContainerControl_Vertical.Horizontal = true;
                    break;
                // The PlanGuide plan-only styles share the non-PlanGuide layout; they differ only
                // in which saved setting ChangeStyle writes.
                case TComparisonSytle.PlanOnlyTopToBottom:
                case TComparisonSytle.PlanOnlyTopToBottom_PlanGuide:
                    this.splitContainerControl_WholePanel.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
                    this.ucSQLTextAndPlan_Left.SetPanelVisibility(ucSQLTextAndPlan.TPanelVisibility.PlanOnly);
                    this.ucSQLTextAndPlan_Right.SetPanelVisibility(ucSQLTextAndPlan.TPanelVisibility.PlanOnly);
                    this.splitContainerControl_Vertical.Horizontal = false;
                    break;
                case TComparisonSytle.PlanOnlyLeftToRight:
                case TComparisonSytle.PlanOnlyLeftToRight_PlanGuide:
                    this.splitContainerControl_WholePanel.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
                    this.ucSQLTextAndPlan_Left.SetPanelVisibility(ucSQLTextAndPlan.TPanelVisibility.PlanOnly);
                    this.ucSQLTextAndPlan_Right.SetPanelVisibility(ucSQLTextAndPlan.TPanelVisibility.PlanOnly);
                    this.splitContainerControl_Vertical.Horizontal = true;
                    break;
            }

            // The outer splitter is reset to one third of the split's extent along its
            // orientation, and the inner splitter to half. For example, a 900-pixel-wide
            // horizontal outer split puts its splitter at 300, and a 600-pixel-high vertical inner
            // split puts its splitter at 300. Integer division truncates, so 901 also gives 300.
            if (this.splitContainerControl_WholePanel.Horizontal)
            {
                this.splitContainerControl_WholePanel.SplitterPosition = this.splitContainerControl_WholePanel.Width / 3;
            }
            else
            {
                this.splitContainerControl_WholePanel.SplitterPosition = this.splitContainerControl_WholePanel.Height / 3;
            }

            if (this.splitContainerControl_Vertical.Horizontal)
            {
                this.splitContainerControl_Vertical.SplitterPosition = this.splitContainerControl_Vertical.Width / 2;
            }
            else
            {
                this.splitContainerControl_Vertical.SplitterPosition = this.splitContainerControl_Vertical.Height / 2;
            }

            // Only the two styles that show both SQL and plan rotate the panes. The PlanGuide
            // SQL-and-plan variants show the plan only and are skipped here.
            switch (aSelectStyle)
            {
                case TComparisonSytle.SQLAndPlanTopToBottom:
                case TComparisonSytle.SQLAndPlanLeftToRight:
                    this.ucSQLTextAndPlan_Left.Rotate();
                    this.ucSQLTextAndPlan_Right.Rotate();
                    break;
            }

            // A style is saved only when a session exists, and separately for PlanGuide and Query
            // modes. Other modes, such as ExecutionTest, are applied but not saved. The save call
            // runs only when the value changed, so reapplying the saved style, as
            // InitRadButtonStatus does, writes nothing.
            if (FCurrentSession != null)
            {
                switch (FCurrentSession.Mode)
                {
                    case LabMode.PlanGuide:
                        if (TParaSQLab.Instance.ScenarioComparisonViewStyle_PlanGuide.Value != aSelectStyle)
                        {
                            TParaSQLab.Instance.ScenarioComparisonViewStyle_PlanGuide.Value = aSelectStyle;
                            TParaSQLab.Instance.SaveComparisonViewStyleToReg();
                        }
                        break;
                    case LabMode.Query:
                        if (TParaSQLab.Instance.ScenarioComparisonViewStyle.Value != aSelectStyle)
                        {
                            TParaSQLab.Instance.ScenarioComparisonViewStyle.Value = aSelectStyle;
                            TParaSQLab.Instance.SaveComparisonViewStyleToReg();
                        }
                        break;
                }
            }

            // The popup edit's empty-text caption shows the name of the style just applied.
            repositoryItemPopupContainerEdit_ViewStyle.NullText = this.ViewStyleText(aSelectStyle);
        }

        /// <summary>
        /// Configures the view-style selector for a mode and reapplies that mode's saved style.
        /// Each mode checks its saved style's radio only on its first call, guarded by its own
        /// flag. Later calls skip the radios and go straight to the selector, the navigators and
        /// ChangeStyle. Modes other than PlanGuide and Query change nothing.
        /// </summary>
        public void InitRadButtonStatus(LabMode aMode)
        {
            switch (aMode)
            {
                case LabMode.PlanGuide:
                    if (this.FIsFirstLoadLayout_PlanGuide)
                    {
                        // Only the PlanGuide variants have a radio here, so a saved non-PlanGuide
                        // value checks none. ChangeStyle still applies that value below.
                        switch (TParaSQLab.Instance.ScenarioComparisonViewStyle_PlanGuide.Value)
                        {
                            case TComparisonSytle.SQLAndPlanTopToBottom_PlanGuide:
                                this.radSQLPlanTB_PlanGuide.Checked = true;
                                break;
                            case TComparisonSytle.SQLAndPlanLeftToRight_PlanGuide:
                                this.radSQLPlanLR_PlanGuide.Checked = true;
                                break;
                            case TComparisonSytle.PlanOnlyTopToBottom_PlanGuide:
                                this.radPlanTB_PlanGuide.Checked = true;
                                break;
                            case TComparisonSytle.PlanOnlyLeftToRight_PlanGuide:
                                this.radPlanLR_PlanGuide.Checked = true;
                                break;
                        }
                        FIsFirstLoadLayout_PlanGuide = false;
                    }

                    // PlanGuide uses the PlanGuide style selector and shows each pane's panel
                    // navigator instead of the SQL-text navigator. Query does the reverse.
                    this.repositoryItemPopupContainerEdit_ViewStyle.PopupControl = this.pccStyleSelector_PlanGuide;
                    this.ucSQLTextAndPlan_Left.PanelNavigatorVisible = true;
                    this.ucSQLTextAndPlan_Right.PanelNavigatorVisible = true;
                    this.ucSQLTextAndPlan_Left.TextEditor.SQLNavigatorVisible = false;
                    this.ucSQLTextAndPlan_Right.TextEditor.SQLNavigatorVisible = false;
                    this.ChangeStyle(TParaSQLab.Instance.ScenarioComparisonViewStyle_PlanGuide.Value);
                    break;
                case LabMode.Query:
                    if (this.FIsFirstLoadLayout)
                    {
                        switch (TParaSQLab.Instance.ScenarioComparisonViewStyle.Value)
                        {
                            case TComparisonSytle.SQLAndPlanTopToBottom:
                                this.radSQLPlanTB.Checked = true;
                                break;
                            case TComparisonSytle.SQLAndPlanLeftToRight:
                                this.radSQLPlanLR.Checked = true;
                                break;
                            case TComparisonSytle.SQLOnlyTopToBottom:
                                this.radSQLTB.Checked = true;
                                break;
                            case TComparisonSytle.SQLOnlyLeftToRight:
                                this.radSQLLR.Checked = true;
                                break;
                            case TComparisonSytle.PlanOnlyTopToBottom:
                                this.radPlanTB.Checked = true;
                                break;
                            case TComparisonSytle.PlanOnlyLeftToRight:
                                this.radPlanLR.Checked = true;
                                break;
                        }
                        FIsFirstLoadLayout = false;
                    }

                    this.repositoryItemPopupContainerEdit_ViewStyle.PopupControl = this.pccStyleSelector;
                    this.ucSQLTextAndPlan_Left.PanelNavigatorVisible = false;
                    this.ucSQLTextAndPlan_Right.PanelNavigatorVisible = false;
                    this.ucSQLTextAndPlan_Left.TextEditor.SQLNavigatorVisible = true;
                    this.ucSQLTextAndPlan_Right.TextEditor.SQLNavigatorVisible = true;
                    ChangeStyle(TParaSQLab.Instance.ScenarioComparisonViewStyle.Value);
                    break;
            }

        }

        /// <summary>
        /// Maps a style to its display caption, and each PlanGuide variant shares the caption of
        /// its non-PlanGuide counterpart. Any unlisted value, including None, gets the SQL-and-plan
        /// left-to-right caption.
        /// </summary>
        private string ViewStyleText(TComparisonSytle aStyle)
        {
            switch (aStyle)
            {
                case TComparisonSytle.SQLAndPlanLeftToRight:
                case TComparisonSytle.SQLAndPlanLeftToRight_PlanGuide:
                    return C_SQLANDPLANLR;
                case TComparisonSytle.SQLAndPlanTopToBottom:
                case TComparisonSytle.SQLAndPlanTopToBottom_PlanGuide:
                    return C_SQLANDPLANTB;
                case TComparisonSytle.SQLOnlyLeftToRight:
                    return C_SQLONLYLR;
                case TComparisonSytle.SQLOnlyTopToBottom:
                    return C_SQLONLYTB;
                case TComparisonSytle.PlanOnlyLeftToRight:
                case TComparisonSytle.PlanOnlyLeftToRight_PlanGuide:
                    return C_PLANONLYLR;
                case TComparisonSytle.PlanOnlyTopToBottom:
                case TComparisonSytle.PlanOnlyTopToBottom_PlanGuide:
                    return C_PLANONLYTB;
                default:
                    return C_SQLANDPLANLR;
            }

        }

        /// <summary>
        /// Keeps the two panes' inner splitters aligned by copying the left position to the right.
        /// A position of zero is never copied.
        /// </summary>
        private void ucSQLTextAndPlan1_SplitPositionChangeHandler(object sender, EventArgs e)
        {
            if (this.ucSQLTextAndPlan_Left.SplitPosition != 0)
            {
                this.ucSQLTextAndPlan_Right.SplitPosition = this.ucSQLTextAndPlan_Left.SplitPosition;
            }
        }

        /// <summary>
        /// Mirror of the handler above, copying the right position to the left, with zero again
        /// skipped.
        /// </summary>
        private void ucSQLTextAndPlan2_SplitPositionChangeHandler(object sender, EventArgs e)
        {
            if (this.ucSQLTextAndPlan_Right.SplitPosition != 0)
            {
                this.ucSQLTextAndPlan_Left.SplitPosition = this.ucSQLTextAndPlan_Right.SplitPosition;
            }
        }

        /// <summary>
        /// Acts only when the button becomes checked, so unchecking it as another radio is chosen
        /// does not apply a style.
        /// </summary>
        private void radSQLPlanTB_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.radSQLPlanTB.Checked)
            {
                this.ChangeStyle(TComparisonSytle.SQLAndPlanTopToBottom);
            }
        }

        /// <summary>
        /// Each click handler forces its radio checked and then calls ChangeStyle directly. The
        /// style is therefore applied even when the radio was already checked and no check-state
        /// change fires.
        /// </summary>
        private void radSQLPlanTB_Click(object sender, EventArgs e)
        {
            this.radSQLPlanTB.Checked = true;
            if (this.radSQLPlanTB.Checked)
            {
                this.ChangeStyle(TComparisonSytle.SQLAndPlanTopToBottom);
            }
        }

        private void radSQLPlanLR_Click(object sender, EventArgs e)
        {
            this.radSQLPlanLR.Checked = true;
            if (this.radSQLPlanLR.Checked)
            {
                this.ChangeStyle(TComparisonSytle.SQLAndPlanLeftToRight);
            }
        }

        private void radSQLTB_Click(object sender, EventArgs e)
        {
            this.radSQLTB.Checked = true;
            if (this.radSQLTB.Checked)
            {
                this.ChangeStyle(TComparisonSytle.SQLOnlyTopToBottom);
            }
        }

        private void radSQLLR_Click(object sender, EventArgs e)
        {
            this.radSQLLR.Checked = true;
            if (this.radSQLLR.Checked)
            {
                this.ChangeStyle(TComparisonSytle.SQLOnlyLeftToRight);
            }
        }

        private void radPlanTB_Click(object sender, EventArgs e)
        {
            this.radPlanTB.Checked = true;
            if (this.radPlanTB.Checked)
            {
                this.ChangeStyle(TComparisonSytle.PlanOnlyTopToBottom);
            }
        }

        private void radPlanLR_Click(object sender, EventArgs e)
        {
            this.radPlanLR.Checked = true;
            if (this.radPlanLR.Checked)
            {
                this.ChangeStyle(TComparisonSytle.PlanOnlyLeftToRight);
            }
        }

        #region For Load Layout purpose
        /// <summary>
        /// Restores saved layouts from the rcLayouts resources. Scope All restores the grid, bar,
        /// dock and plan layouts inside a suspended layout; LabModeRelatedOnly restores only the
        /// grid layout for the session mode.
        /// </summary>
        internal void LoadLayout(TLabSaveLoadLayoutScope aScope)
        {
            System.Resources.ResourceManager lResMan = rcLayouts.ResourceManager;
            switch (aScope)
            {
                case TLabSaveLoadLayoutScope.All:
                    this.SuspendLayout();
                    try
                    {
                        // The grid layout depends on mode. ExecutionTest and Query share one
                        // layout and lock the parameter-type column's show/hide option, while
                        // PlanGuide loads another layout and allows it. Without a session, no grid
                        // layout is loaded.
                        if (FCurrentSession != null)
                        {
                            ucScenarioExplorer.ScenarioExplorerGridView.BeginRestoreLayout();
                            switch (FCurrentSession.Mode)
                            {
                                case LabMode.ExecutionTest:
                                case LabMode.Query:
                                    ucScenarioExplorer.ParameterTypeColumn.OptionsColumn.AllowShowHide = false;
                                    SaveLoadLayout.LoadBandGridView(lResMan, ucScenarioExplorer.ScenarioExplorerGridView, TuningCompareGridRewrite);
                                    break;
                                case LabMode.PlanGuide:
                                    ucScenarioExplorer.ParameterTypeColumn.OptionsColumn.AllowShowHide = true;
                                    SaveLoadLayout.LoadBandGridView(lResMan, ucScenarioExplorer.ScenarioExplorerGridView, TuningCompareGridPlanControl);
                                    break;
                            }
                        }
                    }
                    finally
                    {
                        ucScenarioExplorer.ScenarioExplorerGridView.EndRestroeLayout();
                    }

                    SaveLoadLayout.LoadBarManager(lResMan, barMagComparison, TuningCompareViewStyleBar);
                    SaveLoadLayout.LoadDockManager(lResMan, dockManager1, TuningCompareDock);

                    // Load the show caption menu status for the View style
                    if (barEditItemViewStyle.Links.Count > 0)
                    {
                        // If the item sits on a toolbar, the state of its first link is used;
                        // otherwise the item itself is used.
                        TCommonPopupActions.ToolBar.RefreshShowCaptionState(btnShowCaptionViewStyle, barEditItemViewStyle.Links[0]);
                    }
                    else
                    {
                        TCommonPopupActions.ToolBar.RefreshShowCaptionState(btnShowCaptionViewStyle, barEditItemViewStyle);
                    }

                    // The view-style bar is reset after the bar manager has loaded. Each pane's
                    // plan layout is then reloaded for the plan type it currently shows.
                    barViewStyle.Reset();
                    this.LoadPlanLayout(ucSQLTextAndPlan_Left, ucSQLTextAndPlan_Left.Plan.CurrentPlanType);
                    this.LoadPlanLayout(ucSQLTextAndPlan_Right, ucSQLTextAndPlan_Right.Plan.CurrentPlanType);

                    // Graph display is reapplied only for the TextBeforeGraphs setting.
                    if (TParaSQLab.Instance.ComparisonShowGraph.Value == TStatisticDisplayStyle.TextBeforeGraphs)
                    {
                        this.ScenarioExplorerGrid.SetGridShowGraphicValue(TParaSQLab.Instance.ComparisonShowGraph.Value);
                    }

                    this.ResumeLayout();
                    break;
                case TLabSaveLoadLayoutScope.LabModeRelatedOnly:
                    if (FCurrentSession != null)
                    {
                        switch (FCurrentSession.Mode)
                        {
                            case LabMode.ExecutionTest:
                            case LabMode.Query:
                                ucScenarioExplorer.ParameterTypeColumn.OptionsColumn.AllowShowHide = false;
                                SaveLoadLayout.LoadBandGridView(lResMan, ucScenarioExplorer.ScenarioExplorerGridView, TuningCompareGridRewrite);
                                break;
                            case LabMode.PlanGuide:
                                ucScenarioExplorer.ParameterTypeColumn.OptionsColumn.AllowShowHide = true;
                                SaveLoadLayout.LoadBandGridView(lResMan, ucScenarioExplorer.ScenarioExplorerGridView, TuningCompareGridPlanControl);
                                break;
                        }
                    }
                    break;
            }
            // Runs for both scopes when a session exists. For Query or PlanGuide it reapplies the
            // view style and sets the grid window title; ExecutionTest changes neither.
            if (FCurrentSession != null)
            {
                switch (FCurrentSession.Mode)
                {
                    case LabMode.Query:
                        this.InitRadButtonStatus(LabMode.Query);
                        this.tlwScenarioExplorer.Text = "Alternatives";
                        break;
                    case LabMode.PlanGuide:
                        this.InitRadButtonStatus(LabMode.PlanGuide);
                        this.tlwScenarioExplorer.Text = "Plans";
                        break;
                }
            }
        }
        #endregion
    }
}
