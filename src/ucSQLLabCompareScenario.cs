/*
 * Shows two scenarios of a tuning session side by side: a single-select scenario explorer grid
 * above a left and a right SQL text and plan pane. The host is reached only through events.
 * FGeneralProcInUI reads and writes the explorer grid's bar layout in a UI store, keyed by session
 * ID plus C_GRIDLAYOUT. FExecuteInUIToUserControl sends commands such as connect and index unlink
 * to the main lab view. CurrentSession is the shared state: most methods read it, and several act
 * only when the session passed in matches it. InitChildrenUIEvent links each pane to the other for
 * plan and index comparison, and updated scenarios flow back through Return_SQLUpdated, which
 * refreshes a pane and re-highlights text differences.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.SQLSvr.Common;
using DevExpress.XtraBars;
using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.Common;
using DevExpress.XtraGrid.Columns;
using ActiproSoftware.SyntaxEditor;
using ZenmeMex.SQLSvr.Domain.Common;
using DevExpress.XtraGrid.Views.Base;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.Common.Business;
using System.IO;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraLayout;
using ZenmeMex.Preferences;
using ActiproSoftware.UIStudio.Dock;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabCompareScenario : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region for special events
        /// <summary>
        /// Sends a TCommandWithCallerID plus one argument to the main lab view and returns its
        /// result, which callers cast as needed. It is invoked without a null check, so a handler
        /// must be attached before connect or index commands arrive.
        /// </summary>
        public event TGeneralProcInUI FExecuteInUIToUserControl;
        /// <summary>
        /// UI store channel: the first argument is a ChildrenAction (GetKey, GetValue, ExistKey,
        /// Merge, RemoveKey) and the rest are that action's parameters. Layout loading, saving and
        /// removal all depend on it.
        /// </summary>
        public event TGeneralProcInUI FGeneralProcInUI;
        /// <summary>
        /// Lets the host report how a scenario was generated. It is queried through
        /// ucCompare_ScenarioGeneratedType.
        /// </summary>
        public event Delegate_GetScenarioGeneratedType ScenarioGeneratedType;
        #endregion for special events

        #region Private const value
        //-----------------start comparison advisor tab
        private const string C_SQLNAME = "SQL Name";
        /// <summary>
        /// Column captions for the comparison advisor metrics.
        /// </summary>
        private const string C_PLANCOST = "Plan Cost";
        private const string C_CPU = "CPU";
        private const string C_ELAPSEDTIME = "Elapsed Time";
        private const string C_LOGICALREADS = "Logical Reads";
        private const string C_PHYSICALREADS = "Physical Reads";
        private const string C_AHEADREADS = "Ahead Reads";
        private const string C_SCANCOUNT = "Scan Count";
        //------------------end comparison advisor tab

        //private values
        private const string C_SQLANDPLANLR = "SQL and Plan (Left-Right)";
        private const string C_SQLANDPLANTB = "SQL and Plan (Top-Bottom)";
        private const string C_SQLONLYLR = "SQL only (Left-Right)";
        private const string C_SQLONLYTB = "SQL only (Top-Bottom)";
        private const string C_PLANONLYLR = "Plan only (Left-Right)";
        private const string C_PLANONLYTB = "Plan only (Top-Bottom)";

        /// <summary>
        /// Middle part of the UI store key for the explorer grid layout. It is combined with the
        /// session ID and UIMember.ScenarioGridBarLayout, so each session gets its own stored
        /// layout.
        /// </summary>
        private const string C_GRIDLAYOUT = "ComparePageScenarioExplorerGrid";
        /// <summary>
        /// LoadUI compares barChangeGridVisableRows.Caption with this value to pick the hint and
        /// the image.
        /// </summary>
        private const string C_MAXIMIZE = "Maximize";
        private const string C_RESTORE = "Restore";
        /// <summary>
        /// Image indices for the maximize and restore states of barChangeGridVisableRows.
        /// </summary>
        private const int C_MAXIMIZE_IMG = 11;
        private const int C_RESTORE_IMG = 12;
        private const string C_MAXIMIZE_TOOLTIP = "Maximize Comparison tab";
        private const string C_RESTORE_TOOLTIP = "Restore Comparison tab";

        /*File Name*/
        private const string TuningCompareGridRewrite = "TuningCompareGridRewrite.xml";
        private const string TuningCompareGridPlanControl = "TuningCompareGridPlanControl.xml";
        private const string TuningCompareDock = "TuningCompareDock.xml";
        private const string TuningCompareViewStyleBar = "TuningCompareViewStyleBar.xml";

        private const string TuningComparePlanLeft = "TuningComparePlanLeft.xml";
        private const string TuningComparePlanRight = "TuningComparePlanRight.xml";

        private const string TuningComparePlanLeft_ActExePlan = "TuningComparePlanLeft_ActExePlan.xml";
        private const string TuningComparePlanRight_ActExePlan = "TuningComparePlanRight_ActExePlan.xml";
        #endregion Private const value 

        #region private varables
        private ucScenarioExplorerGrid ucScenarioExplorer;
        /// <summary>
        /// Background colours for the compare source and the compare target.
        /// </summary>
        private readonly Color COLOR_COMPARSOURCE = Color.FromArgb(202, 202, 255);
        private readonly Color COLOR_COMPARWITH = Color.FromArgb(199, 234, 159);
        private TuningSession FCurrentSession;
        private BarButtonItem btnShowCaptionViewStyle;
        private int FOldCompareToolGridHeight = 0;
        private int FOldScenarioExplorerToolGridHeight = 0;
        private int _FCurrentGridHeight = 0;
        private ucSQLLabMainMidUI FSQLLabMainMidUIRef;
        /// <summary>
        /// Starts as None until a tool window style is chosen.
        /// </summary>
        private TToolWindowStyle FCurrentToolWindowStyle = TToolWindowStyle.None;
        private int FTotalHeight;

        private HelpProvider hlpComparison = new HelpProvider();
        /// <summary>
        /// The CurrentSession setter sets this back to true whenever the lab mode changes.
        /// </summary>
        private bool FIsFirstLoadLayout = true;
        private bool FIsFirstLoadLayout_PlanGuide = true;

        private System.ComponentModel.IContainer components;
        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwScenarioExplorer;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwComparisionScenario;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer3;
        private ActiproSoftware.UIStudio.Dock.DockContainerContainer dockContainerContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer4;
        private SplitContainerControl splitContainerControl_Vertical;
        private PanelControl panelControl3;
        private PanelControl panelControl4;
        private DevExpress.Utils.ImageCollection imIconList;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl1;
        private BarManager barMagComparison;
        private DevExpress.XtraBars.Bar barViewStyle;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit_ViewStyle;
        private ucSQLTextAndPlan ucSQLTextAndPlan_Left;
        private ucSQLTextAndPlan ucSQLTextAndPlan_Right;
        private LayoutControlItem layoutControlItem11;
        private PopupContainerControl pccStyleSelector;
        private LayoutControl LayViewStyle;
        private CheckEdit radPlanTB;
        private CheckEdit radPlanLR;
        private PictureEdit picPTB;
        private CheckEdit radSQLPlanTB;
        private PictureEdit picSTB;
        private PictureEdit pictureEdit1;
        private CheckEdit radSQLTB;
        private PictureEdit picSPTB;
        private PictureEdit picSLR;
        private CheckEdit radSQLPlanLR;
        private PictureEdit PicSPLR;
        private CheckEdit radSQLLR;
        private PictureEdit picPLR;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlGroup layoutControlGroup1;
        private EmptySpaceItem layTextSPTB;
        private EmptySpaceItem layTextSPLR;
        private EmptySpaceItem LayTextPLR;
        private EmptySpaceItem LayTextSLR;
        private LayoutControlItem layPicSPTB;
        private LayoutControlItem LayPicSTB;
        private LayoutControlItem LayPicSPLR;
        private LayoutControlItem LayPicSLR;
        private LayoutControlItem LayPicPLR;
        private EmptySpaceItem layTextPTB;
        private EmptySpaceItem LayTextSTB;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem6;
        private GroupControl groupControl1;
        private BarButtonItem barBtnSwap;
        private BarButtonItem barChangeGridVisableRows;
        private PopupContainerControl pccStyleSelector_PlanGuide;
        private LayoutControl LayViewStyle_PlanGuide;
        private CheckEdit radPlanTB_PlanGuide;
        private PictureEdit pictureEdit3;
        private CheckEdit radSQLPlanTB_PlanGuide;
        private PictureEdit pictureEdit5;
        private CheckEdit radPlanLR_PlanGuide;
        private CheckEdit radSQLPlanLR_PlanGuide;
        private PictureEdit pictureEdit7;
        private PictureEdit pictureEdit6;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlGroup layoutControlGroup2;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem4;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private EmptySpaceItem emptySpaceItem6;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlItem layoutControlItem20;
        private LayoutControlItem layoutControlItem21;
        private GroupControl groupControl2;
        private SplitContainerControl splitContainerControl_WholePanel;
        private ucSQLLabTextEditor ucSQLLabTextEditor_Plan;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;
        private BarEditItem barEditItemViewStyle;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private BarEditItem btnGridLayout;
        #endregion private varables

        #region Construct Function
        /// <summary>
        /// Sets up the explorer for comparison: its own popup menu, no grouping or group panel, one
        /// row at a time and a visible statistic bar. It also shows the plan tab panel in both
        /// panes.
        /// </summary>
        public ucSQLLabCompareScenario()
        {
            InitializeComponent();

            ucScenarioExplorer.PopupMenuStyle = ucScenarioExplorerGrid.TPopupMenuStyle.ScenarioComparison;
            ucScenarioExplorer.ScenarioExplorerGridView.OptionsCustomization.AllowGroup = false;
            ucScenarioExplorer.ScenarioExplorerGridView.OptionsView.ShowGroupPanel = false;
            ucScenarioExplorer.ScenarioExplorerGridView.OptionsView.ShowGroupedColumns = false;
            ucScenarioExplorer.IsMultiSelect = false;
            ucScenarioExplorer.StatisticBarVisible = true;

            ucSQLTextAndPlan_Left.Plan.PanlTabVisable = true;
            ucSQLTextAndPlan_Right.Plan.PanlTabVisable = true;
        }
        #endregion Construct Function

        #region Common Function

        #region Event Argument
        /// <summary>
        /// Holds a TScenarioContainer that is used as an event argument.
        /// </summary>
        TScenarioContainer TriggerSelectedScenarioChangedObject;
        #endregion Event Argument

        #region Operate UI Function
        /// <summary>
        /// Empties both panes and the explorer grid through ClearAllData.
        /// </summary>
        internal void Clear()
        {
            ClearAllData();
        }

        private void ClearAllData()
        {
            ucSQLTextAndPlan_Left.Clear();
            ucSQLTextAndPlan_Right.Clear();
            this.ucScenarioExplorer.Clear();
        }

        /// <summary>
        /// Clears the available index list in both text editors.
        /// </summary>
        public void ClearAvailableIndex()
        {
            ucSQLTextAndPlan_Left.TextEditor.ClearAvailableIndex();
            ucSQLTextAndPlan_Right.TextEditor.ClearAvailableIndex();
        }

        #endregion Operate UI Function

        #region Initial UI
        private void LoadUIWhenComplete()
        {
        }
        /// <summary>
        /// Sets the maximize/restore button from its caption and the dock layout, then restores the
        /// session's grid layout. FCurrentSession must already be set.
        /// </summary>
        private void LoadUI()
        {
            if (barChangeGridVisableRows.Caption == C_MAXIMIZE)
            {
                barChangeGridVisableRows.Hint = C_MAXIMIZE_TOOLTIP;
                barChangeGridVisableRows.ImageIndex = C_MAXIMIZE_IMG;

                // A comparison container at the dock origin flips the image, so with caption
                // Maximize the restore image is shown.
                if (tlwComparisionScenario.ToolWindowContainer != null && tlwComparisionScenario.ToolWindowContainer.Location == new Point(0, 0))
                {
                    barChangeGridVisableRows.ImageIndex = C_RESTORE_IMG;
                }
                else
                {
                    barChangeGridVisableRows.ImageIndex = C_MAXIMIZE_IMG;
                }
            }
            else
            {
                barChangeGridVisableRows.Hint = C_RESTORE_TOOLTIP;
                barChangeGridVisableRows.ImageIndex = C_RESTORE_IMG;
                if (tlwComparisionScenario.ToolWindowContainer != null && tlwComparisionScenario.ToolWindowContainer.Location == new Point(0, 0))
                {
                    barChangeGridVisableRows.ImageIndex = C_MAXIMIZE_IMG;
                }
                else
                {
                    barChangeGridVisableRows.ImageIndex = C_RESTORE_IMG;
                }
            }

            // The button stays enabled only when both containers exist and at least one sits at
            // (0,0). Nothing here enables it again.
            if (tlwScenarioExplorer.ToolWindowContainer == null || tlwComparisionScenario.ToolWindowContainer == null
                || (tlwComparisionScenario.ToolWindowContainer.Location != new Point(0, 0) && tlwScenarioExplorer.ToolWindowContainer.Location != new Point(0, 0)))
            {
                barChangeGridVisableRows.Enabled = false;
            }

            string sessionID = this.FCurrentSession.SessionID.ToString();
            string k1 = null;
            // The store key is built from the session ID, the grid constant and the layout member.
            // GetValue applies any stored value to the grid and reports whether one existed.
            k1 = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, sessionID, C_GRIDLAYOUT, UIMember.ScenarioGridBarLayout).ToString();
            bool rtnV = (bool)FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetValue, k1, ScenarioExplorerGrid);
            // Nothing was stored, so the grid falls back to showing all records with the first one
            // selected.
            if (!rtnV)
            {
                this.ScenarioExplorerGrid.ShowAllRecords = true;
                this.ScenarioExplorerGrid.ShowFirstRecord = true;
            }

        }

        /// <summary>
        /// Merges the grid's current bar layout into the UI store under this session's key. A null
        /// session saves nothing.
        /// </summary>
        internal void SaveUI(TuningSession aSession)
        {
            string sessionID = string.Empty;

            if (aSession == null)
            {
                return;
            }

            sessionID = aSession.SessionID.ToString();

            string k1 = string.Empty;
            k1 = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, sessionID, C_GRIDLAYOUT, UIMember.ScenarioGridBarLayout).ToString();

            MergeReturn mr_grid2 = (MergeReturn)FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, k1, this.ScenarioExplorerGrid, UIMember.ScenarioGridBarLayout.ToString());

        }

        /// <summary>
        /// Deletes the stored grid layout for the given session ID, so the next load uses defaults
        /// or user data.
        /// </summary>
        public void RemoveUI(string sessionID)
        {
            FGeneralProcInUI.Invoke(ChildrenAction.UIStore_RemoveKey, sessionID, C_GRIDLAYOUT, UIMember.ScenarioGridBarLayout);
        }

        /// <summary>
        /// Runs only when the store has no entry for the session. Then it uses the layout saved in
        /// the session's user data, or the all-records default if that is empty. An existing store
        /// entry is left for LoadUI to apply.
        /// </summary>
        public void SetScenarioBarLayout(TuningSession aTune)
        {
            string key = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, aTune.SessionID, C_GRIDLAYOUT, UIMember.ScenarioGridBarLayout).ToString();
            // The ExistKey result is turned into text and parsed with bool.Parse, so the handler
            // must return something that reads as True or False.
            bool b1 = bool.Parse(string.Concat(FGeneralProcInUI.Invoke(ChildrenAction.UIStore_ExistKey, new object[] { key })));

            if (!b1 && !string.IsNullOrEmpty(aTune.UserData.CompareScenarioGridBarLayout))
            {
                this.ScenarioExplorerGrid.ScenarioGridBarLayout = aTune.UserData.CompareScenarioGridBarLayout;
            }
            else if (!b1 && string.IsNullOrEmpty(aTune.UserData.CompareScenarioGridBarLayout))
            {
                this.ScenarioExplorerGrid.ShowAllRecords = true;
                this.ScenarioExplorerGrid.ShowFirstRecord = true;
            }

        }


        /// <summary>
        /// Returns the session's explorer bar layout as a string, from the live grid or from the UI
        /// store as described below.
        /// </summary>
        public string GetScenarioGridBarLayout(TuningSession aTune)
        {
            string k1 = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, aTune.SessionID, C_GRIDLAYOUT, UIMember.ScenarioGridBarLayout).ToString();
            
            bool b1 = bool.Parse(string.Concat(FGeneralProcInUI.Invoke(ChildrenAction.UIStore_ExistKey, new object[] { k1 })));
            string rtnV = string.Empty;
            // With no store key yet, the live grid holds the current session's layout, so it is
            // read straight from the grid. For any other session (or none yet, when the Compare
            // page was never shown) the stored value is used, and a null one comes back as an
            // empty string.
            if (!b1 && FCurrentSession != null && aTune.SessionID == FCurrentSession.SessionID)
            {
                rtnV = ScenarioExplorerGrid.ScenarioGridBarLayout;
            }
            else
            {
                rtnV = string.Concat(FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetValue, new object[] { k1 }));
            }

            return rtnV;

        }

        #endregion Initial UI

        #region Show partial detail to User Interface
        /// <summary>
        /// Asks the host for a scenario's generated type. With no handler attached it returns the
        /// enum's zero value.
        /// </summary>
        private TScenarioType ucCompare_ScenarioGeneratedType(string aSessionID, int aScenarioID)
        {
            if (ScenarioGeneratedType != null)
                return ScenarioGeneratedType(aSessionID, aScenarioID);

            return default(TScenarioType);
        }

        /// <summary>
        /// Setting a session updates help text and view style buttons only when the lab mode
        /// differs from the previous session's.
        /// </summary>
        public TuningSession CurrentSession
        {
            get
            {
                return FCurrentSession;
            }
            set
            {
                // With no previous session, LastMode stays at LabMode's zero value. A first
                // session in that mode still gets InitHelp, but the radio buttons are not
                // re-initialised, because the comparison at the end sees no change.
                LabMode LastMode = default(LabMode);
                if ((FCurrentSession != null))
                {
                    LastMode = FCurrentSession.Mode;
                    if ((value != null) && (LastMode != value.Mode))
                     InitHelp(value.Mode);
                    
                }
                else if((value != null) )
                {
                    InitHelp(value.Mode);
                }
                FCurrentSession = value;

                // A mode change also sets FIsFirstLoadLayout so the layout is treated as a first
                // load. Assigning null changes only the field.
                if ((value != null) && (LastMode != value.Mode))
                {
                    FIsFirstLoadLayout = true;
                    InitRadButtonStatus(value.Mode);
                }
            }
        }

        /// <summary>
        /// Write-only: passes the plan guide session's original SQL straight to the plan text
        /// editor.
        /// </summary>
        public string PlanGuideSessionOriginalSQLText
        {
            set
            {
                ucSQLLabTextEditor_Plan.SQLText = value;
            }
        }

        /// <summary>
        /// ID of the scenario selected in the left pane's navigator. ScenarioIDRight does the same
        /// for the right pane.
        /// </summary>
        public int ScenarioIDLeft
        {
            get
            {
                return ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioID;
            }
        }

        public int ScenarioIDRight
        {
            get
            {
                return ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID;
            }
        }

        /// <summary>
        /// Browsable(false) hides these properties from the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public ucScenarioExplorerGrid ScenarioExplorerGrid
        {
            get
            {
                return ucScenarioExplorer;
            }
        }


        [Browsable(false)]
        public ucSQLLabMainMidUI SQLLabMainMidUIRef
        {
            get { return FSQLLabMainMidUIRef; }
            set { FSQLLabMainMidUIRef = value; }
        }

        /// <summary>
        /// Only for the current session, fills whichever pane has no navigator selection (-1). The
        /// left pane gets the explorer's focused scenario and the right pane the session's original
        /// scenario, giving a focused-versus-original comparison by default.
        /// </summary>
        private void InitSQLTextFocused(TuningSession aTuningSession)
        {
            if ((aTuningSession != null) && (FCurrentSession != null) && (aTuningSession.SessionID == FCurrentSession.SessionID))
            {
                if (ucSQLTextAndPlan_Left.TextEditor.SQLNavigator.SelectedIndex == -1 && ucScenarioExplorer.FocusedScenario != null)
                {
                    ucSQLTextAndPlan_Left.FocusSelectedScenario(ucScenarioExplorer.FocusedScenario.ScenarioID);
                }
                if (ucSQLTextAndPlan_Right.TextEditor.SQLNavigator.SelectedIndex == -1 && ucScenarioExplorer.FocusedScenario != null && FCurrentSession != null)
                {
                    ucSQLTextAndPlan_Right.FocusSelectedScenario(FCurrentSession.OriginalScenario.ScenarioID);
                }
            }
        }

        /// <summary>
        /// Both plan viewers start for SQL Server and point at each other as their compare partner,
        /// and the index panes are cross-linked the same way. Each call adds another set of event
        /// subscriptions, so running it twice makes every handler fire twice.
        /// </summary>
        private void InitChildrenUIEvent()
        {
            ucSQLTextAndPlan_Right.Plan.Init(TDatabaseType.SQLServer);
            ucSQLTextAndPlan_Left.Plan.Init(TDatabaseType.SQLServer);
            ucSQLTextAndPlan_Left.Plan.ComparePlan = ucSQLTextAndPlan_Right.Plan;
            ucSQLTextAndPlan_Right.Plan.ComparePlan = ucSQLTextAndPlan_Left.Plan;

            ucSQLTextAndPlan_Left.TextEditor.SQLLabIndex.CompareSQLLabIndex = ucSQLTextAndPlan_Right.TextEditor.SQLLabIndex;
            ucSQLTextAndPlan_Right.TextEditor.SQLLabIndex.CompareSQLLabIndex = ucSQLTextAndPlan_Left.TextEditor.SQLLabIndex;

            ucSQLTextAndPlan_Right.TextEditor.OnSelectedSecnarioChanged += new ucSQLLabTextEditor.ISQLNavigatorCtrlEventHandler(SQLTextEditor_OnSelectedSecnarioChanged_Right);
            ucSQLTextAndPlan_Left.TextEditor.OnSelectedSecnarioChanged += new ucSQLLabTextEditor.ISQLNavigatorCtrlEventHandler(SQLTextEditor_OnSelectedSecnarioChanged_Left);

            ucSQLTextAndPlan_Right.TextEditor.OnConnectClick += new ucSQLLabTextEditor.voidvoid(TextEditor_OnConnectClick);
            ucSQLTextAndPlan_Left.TextEditor.OnConnectClick += new ucSQLLabTextEditor.voidvoid(TextEditor_OnConnectClick);

            ucSQLTextAndPlan_Right.TextEditor.OnIndexCommand += new ucSQLLabIndex.IndexEventMultipleReturn(TextEditor_OnIndexCommand);
            ucSQLTextAndPlan_Left.TextEditor.OnIndexCommand += new ucSQLLabIndex.IndexEventMultipleReturn(TextEditor_OnIndexCommand);

            ucScenarioExplorer.OnRowCountChanged += new EventHandler(ucScenarioExplorer_OnRowCountChanged);
        }

        /// <summary>
        /// With more than one row, moves the focus to the first row that is not the original
        /// scenario. Row handles are used as indexes, which matches the rows because grouping is
        /// turned off in the constructor.
        /// </summary>
        private void UnSelectedOriginal()
        {
            if (ucScenarioExplorer.ScenarioCount > 1)
            {
                for (int i = 0; i < ucScenarioExplorer.ScenarioCount; i++)
                {
                    Scenario tempScenario = this.ucScenarioExplorer.ScenarioExplorerGridView.GetRow(i) as Scenario;
                    if (tempScenario != null && tempScenario.GeneratedType != TScenarioType.Original)
                    {
                        // Focusing an already focused row is skipped; the selection handler is
                        // called directly so the scenario is still shown. Example: with rows
                        // [Original, S2, S3] and row 1 focused, S2 is passed straight to the
                        // handler.
                        if (ucScenarioExplorer.ScenarioExplorerGridView.FocusedRowHandle == i)
                        {
                            ucScenarioExplorer_OnSelectedRowChange(tempScenario.ScenarioID);
                        }
                        else
                        {
                            ucScenarioExplorer.SetGridViewFocusedRow(i);
                        }
                        // Only the first non-original row is used.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the right pane's selection. A real best scenario (ID other than -1), or an empty
        /// right pane with an original scenario, allows it; the row is then looked up by
        /// FCurrentSession.BestAlternativeID. Otherwise the selection is left unchanged.
        /// </summary>
        private void UpdateBestScenrioSelectedIndex()
        {
            Scenario bestScenario = null;
            if (FCurrentSession.BestScenario != null && FCurrentSession.BestScenario.ScenarioID != -1)
            {
                bestScenario = FCurrentSession.BestScenario;
            }
            else if (ucSQLTextAndPlan_Right.TextEditor.SelectedScenario == null)
            {
                bestScenario = FCurrentSession.OriginalScenario;
            }

            if (bestScenario != null)
            {
                this.ucSQLTextAndPlan_Right.TextEditor.SQLNavigator.SelectedIndex = ucSQLTextAndPlan_Right.TextEditor.GetSelecteIndexByScenarioID(FCurrentSession.BestAlternativeID);
            }
        }

        /// <summary>
        /// For the current session only, refreshes the available actions in both text editors.
        /// </summary>
        private void UpdateActions(TuningSession aTuningSession)
        {
            if ((aTuningSession != null) && (FCurrentSession != null) && (aTuningSession.SessionID == FCurrentSession.SessionID))
            {
                ucSQLTextAndPlan_Right.TextEditor.UpdateActions(FCurrentSession);
                ucSQLTextAndPlan_Left.TextEditor.UpdateActions(FCurrentSession);
            }
        }

        /// <summary>
        /// After a successful connection check, tells the main lab view that the session's
        /// connection profile is connected. A failed check does nothing.
        /// </summary>
        private void TextEditor_OnConnectClick()
        {
            if (FCurrentSession.DBAccessHelper.CheckConnection())
                this.FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ConnectionConnected, TSQLLabMidUIs.SQLLabMain), FCurrentSession.ConnectionProfile);
        }

        /// <summary>
        /// Handles index commands from either pane. The unlink result is read with as, so anything
        /// that is not a List&lt;TIndexObject&gt; becomes null, and null is passed on to the
        /// follow-up action and returned to the editor.
        /// </summary>
        private List<TIndexObject> TextEditor_OnIndexCommand(IndexUIEventArgument arg)
        {
            List<TIndexObject> returnVal = null;

            returnVal = FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ComparerUnlinkIndex, TSQLLabMidUIs.SQLLabMain), arg) as List<TIndexObject>;
            /*
             * This action require anther action"Comparer_UnLinkUpdateLab"
             */
            FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Comparer_UnLinkUpdateLab, TSQLLabMidUIs.SQLLabMain), returnVal);

            return returnVal;
        }
        #endregion Show partial detail to User Interface

        #region Other function
        /// <summary>
        /// Host callback for an updated scenario in the left pane. Return_CompareSQLUpdated does
        /// the same for the right pane.
        /// </summary>
        private void Return_SQLUpdated(object aItem)
        {
            Return_SQLUpdated(aItem, ucSQLTextAndPlan_Left, false);
        }

        private void Return_CompareSQLUpdated(object aItem)
        {
            Return_SQLUpdated(aItem, ucSQLTextAndPlan_Right, false);
        }

        /// <summary>
        /// Ignores items that are not Scenario objects and scenarios no longer selected in the
        /// target pane, so a late update cannot overwrite what the user now sees.
        /// </summary>
        private void Return_SQLUpdated(object aItem, ucSQLTextAndPlan aSQLTextAndPlan, bool reload)
        {
            Scenario tempScenario = aItem as Scenario;
            if (tempScenario == null) return; ;
            if (tempScenario.ScenarioID != aSQLTextAndPlan.TextEditor.SelectedScenarioID) return;
            
            UpdateTextAndPlan(tempScenario, aSQLTextAndPlan, reload);

            //whether the difference segment highlight
            ActiproSoftware.SyntaxEditor.SyntaxEditor editor1 = this.ucSQLTextAndPlan_Left.TextEditor.Editor;
            ActiproSoftware.SyntaxEditor.SyntaxEditor editor2 = this.ucSQLTextAndPlan_Right.TextEditor.Editor;
            // Differences are highlighted in both the SQL editors and the index script editors
            // after each update.
            SetHighlightSQLDiff(editor1, editor2);

            editor1 = this.ucSQLTextAndPlan_Left.TextEditor.EditorIndexScript;
            editor2 = this.ucSQLTextAndPlan_Right.TextEditor.EditorIndexScript;
            SetHighlightSQLDiff(editor1, editor2);

        }

        /// <summary>
        /// Passes the editor with more lines first; when counts are equal, se1 goes first. Example:
        /// left 12 lines and right 20 lines gives HighlightSQLDiff(right, left).
        /// </summary>
        public static void SetHighlightSQLDiff(SyntaxEditor se1, SyntaxEditor se2)
        {
            if (se1.Document.Lines.Count < se2.Document.Lines.Count)
            {
                SQLHighlightUtils.HighlightSQLDiff(se2, se1);
            }
            else
            {
                SQLHighlightUtils.HighlightSQLDiff(se1, se2);
            }
        }

        /// <summary>
        /// Applies the session's lab mode to each editor along with that pane's own selected
        /// scenario type. FCurrentSession must be set.
        /// </summary>
        public void SetUIMode()
        {
            ucSQLTextAndPlan_Left.TextEditor.SetUIMode(this.FCurrentSession.Mode, ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioType);
            ucSQLTextAndPlan_Right.TextEditor.SetUIMode(this.FCurrentSession.Mode, ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioType);
        }

        #endregion
        #endregion
    }
}
