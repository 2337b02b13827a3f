/*
 * A DevExpress and Actipro user control that hosts the SQL Lab detail panes in docked tool windows
 * with toolbar and popup menus: scenario explorer, SQL text editor, execution plan, lab
 * information, statistics, schema objects, cursors and variables, and bind parameters. The
 * constructor builds the designer components first, then configures the child controls and
 * registers events, so the child controls have to exist before any setup runs. The current
 * TuningSession, database and user are kept as state and read by the scenario lookups. GetTSQL
 * searches the session's scenario list, and FocusScenarioInfo returns a clone of the session with
 * the editor's selected scenario added. InitHelp assigns help topics to each pane and its tool
 * window, choosing a topic set by lab mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ZenmeMex.Common;

using DevExpress.XtraBars;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;

using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Common.CommonCtrls;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Domain.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// Index of the images for all kinds of menu item.
        /// </summary>
        private const int IconIndex_AbortAutoOptimize_AllRecords = 61;          

        /// <summary>
        /// These values are positions in an image list, not identifiers, so each must stay aligned
        /// with the image order in that list; reordering the images without updating these shows
        /// the wrong icon.
        /// </summary>
        private const int IconIndex_AbortAutoOptimize_FirstRecords = 60;

        private const int IconIndex_AbortOptimze = 13;

        private const int IconIndex_AbortIndex = 15;

        private const int IconIndex_AbortRewriteAndIndex = 17;

        private const int IconIndex_AbortBatchRun_AllRecords_All = 43;        

        private const int IconIndex_AbortBatchRun_FirstRecord_All = 42;

        private const int IconIndex_AbortBatchRun_AllRecords_Selected = 45;
      
        private const int IconIndex_AbortBatchRun_FirstRecord_Selected = 44;

        private const int IconIndex_AbortBatchRun_AllRecords_MutiSelected = 49;

        private const int IconIndex_AbortBatchRun_FirstRecord_MutiSelected = 48;

        private const int IconIndex_AbortBatchRun_AllRecords_MutiAll = 47;

        private const int IconIndex_AbortBatchRun_FirstRecord_MutiAll = 46;

        private const int IconIndex_AbortExecute_FirstRecord = 59;

        private const int IconIndex_AbortExecute_AllRecord = 58;

        private const int IconIndex_AbortCurrentExecute = 1;

        private const int IconIndex_Open = 32;

        private const int IconIndex_Paste = 39;

        private const int IconIndex_IntelligenceLevelOptimze = 37;

        private const int IconIndex_IntelligenceLevelIndex = 38;

        /// <summary>
        /// Caption text; unlike the two constants below it is private, so only this class can use
        /// it.
        /// </summary>
        private const string DoFormatSQL = "Format SQL";

        /// <summary>
        /// Public, together with ShowOriginalFormat, so other types can read the same two caption
        /// strings this class uses.
        /// </summary>
        public const string ShowFormattedSQL = "Show Formatted SQL";

        public const string ShowOriginalFormat = "Show Original Format";

        /// <summary>
        /// Bare file names with no directory; where they are read from or written to is decided by
        /// the code that uses them.
        /// </summary>
        private const string TuningSQLDetailMainBar = "TuningSQLDetailMainBar.xml";

        private const string TuningSQLDetailMainBar_PlanGuide = "TuningSQLDetailMainBar_PlanGuide.xml";

        private const string TuningSQLDetailGridRewrite = "TuningSQLDetailGridRewrite.xml";

        private const string TuningSQLDetailGridPlanControl = "TuningSQLDetailGridPlanControl.xml";

        private const string TuningSQLDetailDock = "TuningSQLDetailDock.xml";

        private const string TuningSQLDetailPlan = "TuningSQLDetailPlan.xml";

        private const string TuningSQLDetailStatistic = "TuningSQLDetailStatistic.xml";

        private const string TuningSQLDetailPlan_ActExePlan = "TuningSQLDetailPlan_ActExePlan.xml";

        /// <summary>
        /// Starts with two newlines so it reads as a separate paragraph when appended after another
        /// message.
        /// </summary>
        private const string Z_Msg_AutoOptConnectionCantFlushBuffer = "\n\nSelect a different Run Time Retrieval Method in Options to continue Auto Optimize on this connection.";

        /// <summary>
        /// Because of the different product in SQLLabForm and OQE studio are not coincidence,so we need this, to create the project bar
        /// which has different style but same function.
        /// </summary>
        private BarButtonItem btnShowCaptionMain;

        /// <summary>
        /// Plain reference exposed through SQLLabMainMidUIRef; this class does not create it.
        /// </summary>
        private ucSQLLabMainMidUI FSQLLabMainMidUIRef;

        /// <summary>
        /// Only writable from outside through PopupMenuStyle, which has no getter.
        /// </summary>
        private ucScenarioExplorerGrid.TPopupMenuStyle FPopupMenuStyle;

        /// <summary>
        /// Keyed by scenario name with a modified flag as the value. The IsScenarioSQLModified
        /// setter replaces the whole instance, so a reference taken earlier through the getter
        /// keeps pointing at the old dictionary.
        /// </summary>
        private Dictionary<string, bool> FIsScenarioSQLModified =
            new Dictionary<string, bool>(0);

        /// <summary>
        /// Assigned through CompareLeftTextAndPlan, whose setter also hooks this control's handlers
        /// to it.
        /// </summary>
        private ucSQLTextAndPlan FCompareLeftTextAndPlan;

        private ucSQLTextAndPlan FCompareRightTextAndPlan;

        /// <summary>
        /// Starts as an empty string rather than null, so readers see "" until the CurrentDatabase
        /// setter runs; the setter does not block null.
        /// </summary>
        private string FCurrentDatabase = string.Empty;

        private string FCurrentUser = string.Empty;

        /// <summary>
        /// Null until assigned. GetTSQL and FocusScenarioInfo read it without a null check, so it
        /// must be set before either is used; ShowExplainPlanHelp treats null the same as a
        /// non-full-feature session.
        /// </summary>
        private TuningSession FCurrentSession;

        /// <summary>
        /// Defaults to the widest scope, All.
        /// </summary>
        private TSqlsvrCommon.TActionScope FCurrentScope =
            TSqlsvrCommon.TActionScope.All;

        /// <summary>
        /// Created when this control is constructed, and that one instance is kept for the
        /// control's lifetime.
        /// </summary>
        private frmBatchRunMultipleOption BatchRunMultipleOptionForm = new frmBatchRunMultipleOption();

        /// <summary>
        /// One provider is shared by InitHelp and AssociateHelpIdForMissingIndexUI, so all help
        /// topics for this control are registered on it.
        /// </summary>
        private HelpProvider hlpSQLDetail = new HelpProvider();

        private ucSQLLabSQLDetails.TAction FCurrentAction;

        /// <summary>
        /// Starts false, so UI loading is off until something sets it.
        /// </summary>
        private bool FCanLoadUI = false;

        private bool FIsScenarioModeXMLUpdate;

        /// <summary>
        /// Used in event in itemClick, this is to solve the problem that: when OnExecuteInUI occurre because of
        /// In-ToolbarButton, later the ConnectionInUse is reset, so the buttons are all enabled, this will trigger
        /// OnExecuteInUI to invoke again, solve this problem with FDuringExecuteInUI, not reset it until the first
        /// invokation is finished.
        /// </summary>
        /// <remarks>
        /// Since the double-invocation may also in reverse order, which means, this danger stand not only for In-Toolbar
        /// But also for the PopMenu items, so move the guard here.
        /// </remarks>
        private bool DuringExecuteInUI;

        /// <summary>
        /// Used to only invoke once the dispatcherInvalidate in the RefreshUI() in the creation phase,else double-invocation
        /// happens, and will cause the ExplorerGrid enters the state of before.
        /// </summary>
        private bool ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid;

        private TSQLRelatedDBObjectList CurrentScenarioSchemaList;

        /// <summary>
        /// Used in the KeyDown-Event to avoid the VK_DELETE Key-Event.
        /// </summary>
        private bool FDuringCursorWindowUncheckCursorBox;

        #region Event_Var_Def

        /// <summary>
        /// Null until a temp table manager form is created and stored here.
        /// </summary>
        private ZenmeMex.SQLSvr.Common.frmTempTableManager FfrmTempTableManager;

        private frmSQLActionWizard FFormSQLActionWizard;

        #endregion Event_Var_Def

        /// <summary>
        /// Designer-managed container; the fields below have no initializers and are left to the
        /// designer setup in InitializeComponent.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Actipro dock manager that holds the tool windows declared below.
        /// </summary>
        private DockManager dockManager1;
        private ToolWindow tlwSQLText;
        private ToolWindow tlwScenarioExplorer;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlTop;
        /// <summary>
        /// DevExpress bar manager that owns the toolbar, the popup menus and the bar items.
        /// </summary>
        private BarManager barMainTools;
        private Bar barMainButton;
        private RepositoryItemProgressBar repositoryItemProgressBar1;
        private BarButtonItem btnOptimize;
        private BarButtonItem btnOptimizeAndIndex;
        private BarButtonItem btnGenerateVirtualIndex;
        private BarButtonItem btnExecute;
        private BarButtonItem btnGetPlan;
        private ToolWindow tlwExecutionPlan;
        private ToolWindow tlwLabInformation;
        private ImageCollection imglstIcon;
        private PopupMenu popBatchRun;
        private PopupMenu popGetPlan;
        private BarButtonItem btnBatchRunMultipleSelected_All;
        private BarButtonItem btnBatchRunSelected_All;
        private ToolWindow tlwDescribleDetails;
        private BarButtonItem btnTestforScalabilty;
        private PopupMenu popScalability;
        private BarButtonItem btnGetPlanCurrent;
        private BarButtonItem btnGetPlanforScenarioWithouPlan;
        private BarButtonItem btnGetPlanAll;
        private BarButtonItem btnBatchRunMultipleAll_All;
        private BarButtonItem btnCreateUserDefined;
        private BarButtonItem btnAbort;
        private PopupMenu popExecuteAbort;
        private BarButtonItem btnAbortSelected;
        private ToolWindow tlwParameters;
        private CheckEdit chkPopulateSameValue;
        /// <summary>
        /// Grid of bind variables, with the SQL name, variable name, data type, is-null and value
        /// columns declared after it.
        /// </summary>
        private DevExpressGridView grdViewInputBindVar;
        private GridColumn colcolSQLName;
        private GridColumn colcolVarName;
        private GridColumn colcolDataType;
        private RepositoryItemComboBox repositoryItemComboBox_DataType;
        private GridColumn colcolIsNull;
        private RepositoryItemCheckEdit repositoryItemCheckEdit_IsNull1;
        private GridColumn colcolVarValue;
        private RepositoryItemTextEdit repositoryItemTextEdit_Value;
        private BarEditItem edtProgress;
        private ucHtmlLabInfo ucHtmlLabInfo1;
        private BarButtonItem btnDelete;
        private ucSQLLabTextEditor ucSQLTextScenario;
        private ucExplainPlanSS ucPlan;
        private ToolWindowContainer toolWindowContainer3;
        private ToolWindowContainer toolWindowContainer1;
        private ToolWindowContainer toolWindowContainer2;
        private BarButtonItem btnAutoOptimize;
        private BarButtonItem btnSendBack;
        private BarButtonItem btnBatchRunAuto;
        private ToolWindow tlwStatistics;
        private ucScenarioExplorerMode ucScenarioMode;
        private BarButtonItem btnAbortAuto;
        private BarButtonItem btnFormatSQL;
        private BarButtonItem btnRunResult;
        private BarButtonItem btnOpen;
        private BarButtonItem btnKeepOriginalSce;
        private BarButtonItem btnClearOriginalSce;
        private BarSubItem btnClearOptResults;
        private ucSchemaInfo ucSchema;
        private BarButtonItem btnExecute_All;
        private BarButtonItem btnExecute_First;
        private BarButtonItem btnAutoOptimize_All;
        private BarButtonItem btnAutoOptimize_First;
        private BarButtonItem btnBatchRunAll_First;
        private BarButtonItem btnBatchRunSelected_First;
        private BarButtonItem btnBatchRunMultipleAll_First;
        private BarButtonItem btnBatchRunMultipleSelected_First;
        private BarButtonItem btnBatchRunAll_All;
        private PopupMenu popExecute;
        private PopupMenu popAutoOptimize;
        private PanelControl pnlSQLText;
        private ToolWindow tlwCursorAndVariables;
        private ZenmeMex.Common.CommonUserCtrls.ucBindVariablesInfo ucCursorAndVariables;
        private BarButtonItem btnAutoOptimizePlanGuide;
        private BarButtonItem btnOptimizePlanGuide;
        private BarButtonItem btnDeploy;
        private BarButtonItem btnCreateUserDefinedPlanGuide;
        private BarButtonItem btnIndex;
        private BarButtonItem btnUserIndex;
        private PopupMenu popIndex;
        /// <summary>
        /// These two sub-items split the menu into the AllRecords and FirstRecord groups, matching
        /// the pairing used by the icon constants.
        /// </summary>
        private BarSubItem subItemAllRecords;
        private BarSubItem subItemFirstRecord;
        private BarButtonItem btnAutoOptimziePlanControl_All;
        private BarButtonItem btnAutoOptimziePlanControl_First;
        private PopupMenu popupAutoOptimizePlanControl;
        private ucStatisticsTreeList ucExecStatis;
        private BarButtonItem btnUserPlanOrg;
        private BarButtonItem btnUserPlanParameter;
        private PopupMenu userPlan;
        private BarButtonItem btnOriginalSQL;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private BarEditItem btnCompareBoxArrangement;
        private BarEditItem barEditItem1;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;
        private RepositoryItemPopupContainerEdit repositoryItem_GridLayout;

        #region Proper

        /// <summary>
        /// Used at SQLActionWizard-SQLAction.
        /// </summary>
        internal TuningSession FocusScenarioInfo
        {
            // Each read builds a new clone and appends the editor's selected scenario after the
            // scenarios the clone already holds. For example, a clone with two scenarios comes
            // back with three, and the selected one is last.
            get
            {
                TuningSession TuningSessionToPost = FCurrentSession.Clone();
                TuningSessionToPost.ScenarioList.Add(ucSQLTextScenario.SelectedScenario);
                return TuningSessionToPost;
            }
        }

        /// <summary>
        /// Plain pass-through to FSQLLabMainMidUIRef with no checks.
        /// </summary>
        public ucSQLLabMainMidUI SQLLabMainMidUIRef
        {
            get
            {
                return FSQLLabMainMidUIRef;
            }
            set
            {
                FSQLLabMainMidUIRef = value;
            }
        }

        /// <summary>
        /// Write-only; the value can only be read inside this class.
        /// </summary>
        public ucScenarioExplorerGrid.TPopupMenuStyle PopupMenuStyle
        {
            set
            {
                FPopupMenuStyle = value;
            }
        }

        /// <summary>
        /// To store all scenarios'SQL's modification status.
        /// </summary>
        /// <remarks>
        /// Key - scenarioName
        /// Value - isModified
        /// </remarks>
        public Dictionary<string, bool> IsScenarioSQLModified
        {
            // Returns the live dictionary rather than a copy, so callers that change it change
            // this control's state.
            get
            {
                return FIsScenarioSQLModified;
            }
            set
            {
                FIsScenarioSQLModified = value;
            }
        }

        /// <summary>
        /// Used for optimization lab SQL comparison
        /// </summary>
        public ucSQLTextAndPlan CompareLeftTextAndPlan
        {
            // Each assignment adds both handlers to the new control, and nothing here removes them
            // from a control assigned earlier. Assigning the same control twice therefore makes
            // each handler run twice per event.
            set
            {
                FCompareLeftTextAndPlan = value;
                FCompareLeftTextAndPlan.Plan.OnIsFocusGroupRow += new ucExplainPlanSS.delegate_ReturnBool(ucPlan_OnIsFocusGroupRow);
                FCompareLeftTextAndPlan.TextEditor.SQLLabIndex.OnCurrentSessionTab += new Delegate_CurrrentSessionTab(SQLLabIndex_OnCurrentSessionTab);
            }
        }

        /// <summary>
        /// Used for optimization lab SQL comparison
        /// </summary>
        public ucSQLTextAndPlan CompareRightTextAndPlan
        {
            set
            {
                FCompareRightTextAndPlan = value;
                // Mirrors the left setter, so both comparison sides feed the same two handlers on
                // this control.
                FCompareRightTextAndPlan.Plan.OnIsFocusGroupRow += new ucExplainPlanSS.delegate_ReturnBool(ucPlan_OnIsFocusGroupRow); 
                FCompareRightTextAndPlan.TextEditor.SQLLabIndex.OnCurrentSessionTab += new Delegate_CurrrentSessionTab(SQLLabIndex_OnCurrentSessionTab);
            }
        }

        /// <summary>
        /// The current database and user-scheme是用来记录进入SQLLab时查阅到的，用来作为各种小动作所需的参数，User在
        /// SQLLab中无法改变。
        /// </summary>
        internal string CurrentDatabase
        {
            // Plain field access; nothing in the getter or setter validates the value.
            get
            {
                return FCurrentDatabase;
            }
            set
            {
                FCurrentDatabase = value;
            }
        }

        /// <summary>
        /// The current database and user-scheme是用来记录进入SQLLab时查阅到的，用来作为各种小动作所需的参数，User在
        /// SQLLab中无法改变。
        /// </summary>
        internal string CurrentUser
        {
            get
            {
                return FCurrentUser;
            }
            set
            {
                FCurrentUser = value;
            }
        }

        /// <summary>
        /// Hidden from the designer's property grid. Both accessors forward to ucScenarioMode, so
        /// this control keeps no grid reference of its own.
        /// </summary>
        [Browsable(false)]
        public ucScenarioExplorerGrid ScenarioExplorerGrid
        {
            get
            {
                return ucScenarioMode.ScenarioExplorerGrid;
            }
            set
            {
                ucScenarioMode.ScenarioExplorerGrid = value;
            }
        }

        /// <summary>
        /// Exposes the child control itself, so callers work on the live instance.
        /// </summary>
        [Browsable(false)]
        public ucScenarioExplorerMode ScenarioExplorerMode
        {
            get
            {
                return ucScenarioMode;
            }
        }

        [Browsable(false)]
        public ucSchemaInfo SchemaInfo
        {
            // Returns the schema child control directly rather than a copy.
            get
            {
                return ucSchema;
            }
        }

        [Browsable(false)]
        public ucSQLLabTextEditor SQLTextScenario
        {
            get
            {
                return ucSQLTextScenario;
            }
        }

        /// <summary>
        /// Reads the editor's selection on every access rather than caching it, so the value
        /// follows the current selection.
        /// </summary>
        public int ScenarioID
        {
            get
            {
                return ucSQLTextScenario.SelectedScenarioID;
            }
        }

        #endregion Proper

        #region Event_Def

        /// <summary>
        /// Field-like events: each stays null until a handler subscribes.
        /// </summary>
        public event TGeneralProcInUI FExecuteInUIToUserControl;

        public event TConcurrentManipulation FConcurrentManipulation;

        public event TGeneralProcInUI FGeneralProcInUI;

        public event ucSQLLabSQLDetails.delegate_GeneralProcWithPara FGeneralProcWithPara;

        /// <summary>
        /// Event sent to the main ucSQLLabSQLDetails to show the Optimize Impact Level.
        /// </summary>
        public event EventHandler ShowOptimizeIL;

        public event EventHandler ShowIndexIL;

        #endregion Event_Def

        #region Help

        /// <summary>
        /// SQL Entry 需要HELP的GUI有很多，这个method把该需要得到help的GUI一起归总。
        /// </summary>
        private void InitHelp(LabMode aMode)
        {
            // Any mode other than FullFeature takes this branch. Each pane is registered twice,
            // once on the inner control and once on the tool window hosting it, so the same topic
            // is reached from either.
            if (aMode != LabMode.FullFeature)
            {
                //* SendBack & Optimize & AutoOpt & Execute & AutoOpExe Mode
                THelpFile.AssignHelpTopic(hlpSQLDetail, ucScenarioMode, HelpTopics.usp_ScenarioExplorerModeSendBackOptMode);
                THelpFile.AssignHelpTopic(hlpSQLDetail, tlwScenarioExplorer, HelpTopics.usp_ScenarioExplorerModeSendBackOptMode);

                THelpFile.AssignHelpTopic(hlpSQLDetail, ucPlan, HelpTopics.usp_ExplainPlanSendBackOptMode);
                THelpFile.AssignHelpTopic(hlpSQLDetail, tlwExecutionPlan, HelpTopics.usp_ExplainPlanSendBackOptMode);

                THelpFile.AssignHelpTopic(hlpSQLDetail, ucSQLTextScenario, HelpTopics.usp_TuningSQLDetailVeriSQLSendBackOptMode);
                THelpFile.AssignHelpTopic(hlpSQLDetail, tlwSQLText, HelpTopics.usp_TuningSQLDetailVeriSQLSendBackOptMode);

                THelpFile.AssignHelpTopic(hlpSQLDetail, ucHtmlLabInfo1, HelpTopics.usp_ExpertCommentSendBackOptMode);
                THelpFile.AssignHelpTopic(hlpSQLDetail, tlwLabInformation, HelpTopics.usp_ExpertCommentSendBackOptMode);

                THelpFile.AssignHelpTopic(hlpSQLDetail, tlwStatistics, HelpTopics.usp_TuningSQLDetailRunTimeStatisticSendBackOptMode);
                // The statistics topic is attached to the inner tree list of ucExecStatis rather
                // than to ucExecStatis itself.
                THelpFile.AssignHelpTopic(hlpSQLDetail, ucExecStatis.StatistaicTreeList, HelpTopics.usp_TuningSQLDetailRunTimeStatisticSendBackOptMode);

                THelpFile.AssignHelpTopic(hlpSQLDetail, ucSchema, HelpTopics.usp_TuningSQLDetailDBObjectsSendBackOptMode);
                THelpFile.AssignHelpTopic(hlpSQLDetail, tlwDescribleDetails, HelpTopics.usp_TuningSQLDetailDBObjectsSendBackOptMode);

                THelpFile.AssignHelpTopic(hlpSQLDetail, ucCursorAndVariables, HelpTopics.usp_TuningSQLDetailCursorandVariablesSendBackOptMode);
                THelpFile.AssignHelpTopic(hlpSQLDetail, tlwCursorAndVariables, HelpTopics.usp_TuningSQLDetailCursorandVariablesSendBackOptMode);
            }
            else
            {
                //* Full Feature Mode

                THelpFile.AssignHelpTopic(hlpSQLDetail, ucScenarioMode, HelpTopics.usp_ScenarioExplorerModeFeatureMode);
                // The full-feature branch registers the same pairs of controls as the other
                // branch, with full-feature topic names.
                THelpFile.AssignHelpTopic(hlpSQLDetail, tlwScenarioExplorer, HelpTopics.usp_ScenarioExplorerModeFeatureMode);

                THelpFile.AssignHelpTopic(hlpSQLDetail, ucPlan, HelpTopics.usp_ExplainPlanFeatureMode);
                THelpFile.AssignHelpTopic(hlpSQLDetail, tlwExecutionPlan, HelpTopics.usp_ExplainPlanFeatureMode);

                THelpFile.AssignHelpTopic(hlpSQLDetail, ucSQLTextScenario, HelpTopics.usp_TuningSQLDetailVeriSQLFeatureMode);
                THelpFile.AssignHelpTopic(hlpSQLDetail, tlwSQLText, HelpTopics.usp_TuningSQLDetailVeriSQLFeatureMode);

                // Unlike the other panes, lab information uses the plain expert-comment topic here
                // instead of a feature-mode variant.
                THelpFile.AssignHelpTopic(hlpSQLDetail, ucHtmlLabInfo1, HelpTopics.usp_ExpertComment);
                THelpFile.AssignHelpTopic(hlpSQLDetail, tlwLabInformation, HelpTopics.usp_ExpertComment);

                THelpFile.AssignHelpTopic(hlpSQLDetail, tlwStatistics, HelpTopics.usp_TuningSQLDetailRunTimeStatistic);
                THelpFile.AssignHelpTopic(hlpSQLDetail, ucExecStatis.StatistaicTreeList, HelpTopics.usp_TuningSQLDetailRunTimeStatistic);

                THelpFile.AssignHelpTopic(hlpSQLDetail, ucSchema, HelpTopics.usp_TuningSQLDetailDBObjects);
                THelpFile.AssignHelpTopic(hlpSQLDetail, tlwDescribleDetails, HelpTopics.usp_TuningSQLDetailDBObjects);

                THelpFile.AssignHelpTopic(hlpSQLDetail, ucCursorAndVariables, HelpTopics.usp_TuningSQLDetailCursorandVariables);
                THelpFile.AssignHelpTopic(hlpSQLDetail, tlwCursorAndVariables, HelpTopics.usp_TuningSQLDetailCursorandVariables);
            }
        }

        /// <summary>
        /// 在显示LabInfo时，给出XHTML体中的那些[?]图象后台实现的HELP
        /// </summary>
        private void ShowExplainPlanHelp()
        {
            // The null check comes first, so a session that is not yet assigned takes the else
            // branch instead of throwing.
            if (FCurrentSession != null && FCurrentSession.Mode == LabMode.FullFeature)
            {
                TSqlsvrCommon.ShowSqlHelpTopic(ucPlan, 1111);
            }
            else
            {
                TSqlsvrCommon.ShowSqlHelpTopic(ucPlan, 1165);
            }
        }

        /// <summary>
        /// Help for the missing index panel.
        /// </summary>
        private void AssociateHelpIdForMissingIndexUI(
            Control ctrMissIdxUI, Control ctrEdtNote)
        {
            // The missing-index panel and its note editor share one topic, so help opens the same
            // page from either control.
            THelpFile.AssignHelpTopic(hlpSQLDetail, ctrMissIdxUI, HelpTopics.SQLDetail_MissingIdx);
            THelpFile.AssignHelpTopic(hlpSQLDetail, ctrEdtNote, HelpTopics.SQLDetail_MissingIdx);
        }

        #endregion Help

        public ucSQLLabSQLDetails()
        {
            // Must run first, because the lines below dereference ucSQLTextScenario,
            // ucHtmlLabInfo1 and ucPlan, and none of those fields has an initializer.
            InitializeComponent();

            // Called before the popup menu items and events are set, so the explorer setup is in
            // place when RegEvent runs.
            this.InitScenarioExplorer();

            ucSQLTextScenario.SetPopupMenuItems(true);

            // Routes clicks on the [?] images in the lab information HTML to this control's help
            // handler.
            ucHtmlLabInfo1.InnerHtmlPanel.OnHelpClick += new EventHandler(InnerHtmlPanel_OnHelpClick);

            ucPlan.PanlTabVisable = true;

            // Called last, after every child control above has been configured.
            RegEvent();
        }

        public TSQL GetTSQL(int ScenarioID)
        {
            // Linear scan in list order that returns the first match, so a duplicate ScenarioID
            // resolves to the earlier scenario. For example, if the list holds IDs 3, 7 and 7,
            // asking for 7 returns the SQL of the second entry. Returns null when no ID matches or
            // the list is empty.
            foreach (Scenario temp in FCurrentSession.ScenarioList)
            {
                if (temp.ScenarioID == ScenarioID)
                {
                    return temp.SQL;
                }
            }
            return null;
        }

        public void AttachCommonPopup()
        {
        }
    }
}
