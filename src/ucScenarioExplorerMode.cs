/*
 * Holds the constants, fields, events and task-state properties of a scenario explorer control
 * whose pages and links follow a page mode and several task states. Each state setter works in one
 * of two ways. Normally it stores the value in its backing field and calls UpdateScenarioExplorer.
 * While IsUpdatingStateLayout is true, it instead reads and writes the value as text in a named
 * node of FStateLayoutXML and leaves the field alone. Setters ignore a value equal to the current
 * one, task states refuse to move to JustComplete from Aborting, JustAborted or JustError, and
 * OriginalSQLState cannot leave HasWork.
 */
#region Imported Namespaces

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.Preferences;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.SQLSvr.SQLWorkload;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
#endregion

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// this class provide functions to update the ui 
    /// when the datasets (explorer page, opimzer page and sql) are refreshed
    /// </summary>
    public partial class ucScenarioExplorerMode : BaseXtraUserControl
    {
        #region Contants

        const int C_DisplayRowHeight = 50;
        private const int C_MinWidth = 160;
        private const int C_ControlSpace = 3;

        /// <summary>
        /// Sentinel meaning no scenario is executing; the AutoOptimizeState setter writes it, as
        /// the text -99, into the ExecuteCurrentScenarioID node when the state changes during a
        /// staged layout update.
        /// </summary>
        const int C_NoCurrenScenarioValue = -99;

        private const int MarginLeft = 3;
        private const int MargintTop = 2;
        private const int MarginRight = 3;
        private const int MarginBottom = 2;

        /// <summary>
        /// Node names inside FStateLayoutXML; the state properties pass them to GetNodeValue and
        /// UpdateStateLayoutXMLByNode, storing each enum as its member name so Enum.Parse can turn
        /// the text back into the value.
        /// </summary>
        const string C_XML_ScenarioMode = "ScenarioMode";
        const string C_XML_OriginalSQLState = "OriginalSQLState";
        const string C_XML_AutoOptimizeState = "AutoOptimizeState";
        const string C_XML_OptimizeState = "OptimizeState";
        const string C_XML_IndexState = "IndexState";
        const string C_XML_BatchRunState = "BatchRunState";
        const string C_XML_ExecuteState = "ExecuteState";
        const string C_XML_ProgressBarPercentage = "ProgressBarPercentage";
        /// <summary>
        /// Two-placeholder path template; formatting it with ScenarioMode and IndexState, for
        /// example, gives /ScenarioMode/IndexState.
        /// </summary>
        const string C_XML_FormatStr_GetNode = @"/{0}/{1}";

        /// <summary>
        /// Node names for the scenario in progress; of these, the state setters below write only
        /// ExecuteCurrentScenarioID.
        /// </summary>
        const string C_XML_ExecuteCurrentScenarioID = "ExecuteCurrentScenarioID";
        const string C_XML_ExecuteCurrentScenarioName = "ExecuteCurrentScenarioName";
        const string C_XML_ExecuteCurrentScenarioRunCount = "ExecuteCurrentScenarioRunCount";
        const string C_XML_ExecuteCurrentScenarioTotalRun = "ExecuteCurrentScenarioTotalRun";
        const string C_XML_ExecuteCurrentScenarioStartTime = "C_XML_ExecuteCurrentScenarioStartTime";

        #endregion

        #region Fields

        private Size FFlowControlMaxSize;
        /// <summary>
        /// Current page mode; CurrentPageMode returns it, but that property's setter does not
        /// assign it and leaves the change to UpdatePageMode.
        /// </summary>
        private ScenarioExplorerMode FPageMode;
        private ScrollableControl FScrollCtl;
        /// <summary>
        /// Backing value for OriginalSQLState; its setter changes it only when no layout update is
        /// being staged.
        /// </summary>
        private SEOriginalSQLState FOriginalSQLState;
        private ButtonDirection FOldButtonDirection;
        private Font FOldShowOriFont;
        private bool FInRefreshButtonVisibleFun;
        private bool FIsOptimizerPageRefreshing;
        private bool FIsControlRefreshing;
        private ucSQLLabSQLDetails.TAction fDetailAction;
        private TSqlsvrCommon.TActionScope fAScope;
        /// <summary>
        /// Staging document for state values: while IsUpdatingStateLayout is true, the state
        /// properties read and write text nodes under its document element instead of their fields.
        /// </summary>
        private XmlDocument FStateLayoutXML;
        private Scenario FCurrectlyExecutingSQL;
        private bool FIsLoadingLab;

        #endregion

        #region Controls

        private IContainer components;
        private XtraTabControl tabScenarioExplorer;
        private XtraTabPage pageScenarioExplorer;
        private XtraTabPage pageGetSQL;
        private VSFlowLayoutPanel flpTopRight;
        private DevExpressRichTextEdit lblPicDesc;
        private MarqueeProgressBarControl proMProgress;
        private DevExpressHyperLinkEdit hplIndexing;
        private DevExpressHyperLinkEdit hplUser;
        private LabelControl lblGetSQLTitle;
        private DevExpressHyperLinkEdit hplPasteSQL;
        private DevExpressHyperLinkEdit hplSQLFile;
        private XtraTabPage pageOptimizer;
        private DevExpressHyperLinkEdit hplRewriteAndIndex;
        private DevExpressHyperLinkEdit hplAlterIndex;
        private DevExpressHyperLinkEdit hplAutoOpimizer_AllRecords_OptimizerPage;
        private LabelControl lblSQLAlter;
        private DevExpressRichTextEdit lblBarDesc;
        private ucScenarioExplorerGrid ucScenarioGrid;
        private PictureEdit picTopBarIcon;
        private VSFlowLayoutPanel flpProgressBar;
        private ProgressBarControl proProgress;
        private VSFlowLayoutPanel flpShowOri;
        private VSFlowLayoutPanel flpGetSQL;
        private VSFlowLayoutPanel flpOptPageBottom;
        private VSFlowLayoutPanel flpOptPageTop;
        private LabelControl lblToOptimize;
        private PanelControl pnlOptimizer;
        private PanelControl pnlSQL;
        private PanelControl pnlExplorer;
        private VSFlowLayoutPanel flpPicture;
        private DevExpressRichTextEdit lblBarSubDesc;
        private DevExpressHyperLinkEdit hplOptimize;
        private DevExpressHyperLinkEdit hplAutoOptimize_AllRecords;
        private DevExpressHyperLinkEdit hplDepthOptimize;
        private VSFlowLayoutPanel flpTopLeft;
        private TableLayoutPanel tlpTopRight;
        private TableLayoutPanel tlpTopBar;
        private DevExpressHyperLinkEdit hplBatchRun_AllRecords;
        private PanelControl pnlTempBarLine;
        private LabelControl lblShowOri;
        private SimpleButton btnRightFold;
        private SimpleButton btnLeftFold;
        private PanelControl pnlTempPicLine;
        private ToolTipController toolTipControllerMain;
        private PanelControl pnlTempShow;
        private SimpleLine slHorizontal;
        private SimpleLine slVertical;
        private LayoutControl lcOptimizer;
        private LayoutControlGroup lcOptimizerGroup;
        private LayoutControlItem lcItemTop;
        private LayoutControlItem lcItemBottom;
        private DevExpressHyperLinkEdit hplDepthIndex;
        private VSFlowLayoutPanel flpLeftFirst;
        private VSFlowLayoutPanel flpLeftSecond;
        private VSFlowLayoutPanel flpCurrentFastest;
        private VSFlowLayoutPanel flpExecuting;
        private DevExpressRichTextEdit lblExecutingTime;
        private Panel pnlCompareBar;
        private SimpleLine slOriginal;
        private SimpleLine slBest;
        private PanelControl pnlTempCurrentFastest;
        private DevExpressHyperLinkEdit hplCurrentFastest;
        private DevExpressHyperLinkEdit hplExecuting;
        private PictureEdit picExecuting;
        private System.Windows.Forms.Timer timerMain;
        private DevExpressRichTextEdit lblExecutingCount;
        private SimpleButton btnAbortExecute;
        private DevExpressHyperLinkEdit hplAutoOpimizer_FirstRecord_OptimizerPage;
        private DevExpressHyperLinkEdit hplAutoOptimize_FirstRecord;
        private DevExpressHyperLinkEdit hplBatchRun_FirstRecord;
        private VSFlowLayoutPanel flpOptimizerPlanControl;
        private DevExpressHyperLinkEdit hyperLinkAutoOptimizePlanControl_First;
        private LabelControl lblOptimizePlanControl;
        private DevExpressHyperLinkEdit hyperLinkAutoOptimizePlanControl_All;
        private DevExpressHyperLinkEdit hyperDeploy;
        private PictureEdit btnAbort;
        private TableLayoutPanel tblGridLayout;
        private PanelControl panelControl1;
        private HyperLinkEdit hyperLayout;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarCheckItem btnCheckAllRecords;
        private BarCheckItem btnShowFirstRecord;
        private PopupMenu popShowRecords;
        private BarCheckItem btnCheckAllandFirst;
        private BarCheckItem btnCheckShowAll;
        private PopupMenu popShowAlternative;
        private BarCheckItem btnCheckFaster;
        private BarCheckItem btnCheckParamerter;
        private BarCheckItem btnCheckNonparamter;

        #endregion

        #region Call Back Declaration (Events)

        /// <summary>
        /// Event declaration: Mode Paste SQL
        /// </summary>
        public event delegate_ButtonAction OnModePasteSQL;
        /// <summary>
        /// Event declaration: Mode Get SQL From file
        /// </summary>
        public event delegate_ButtonAction OnModeGetSQLFromFile;
        /// <summary>
        /// Event declaration: Mode Auto Optimize(all Records)
        /// </summary>
        public event delegate_ButtonAction OnModeAutoOptimize_AllRecords;
        /// <summary>
        /// Event declaration: Mode Auto Optimize (first Records)
        /// </summary>
        public event delegate_ButtonAction OnModeAutoOptimize_FirstRecord;
        /// <summary>
        /// Event declaration: Mode Optimize
        /// </summary>
        public event delegate_ButtonAction OnModeOptimize;
        /// <summary>
        /// Event declaration: Mode Index
        /// </summary>
        public event delegate_ButtonAction OnModeIndex;
        /// <summary>
        /// Event declaration: Mode Batch Run (all rows)
        /// </summary>
        public event delegate_ButtonAction OnModeBatchRun_AllRecords;
        /// <summary>
        /// Event declaration: Mode Batch Run (first rows)
        /// </summary>
        public event delegate_ButtonAction OnModeBatchRun_FirstRecord;
        /// <summary>
        /// Event declaration: Mode User Defined
        /// </summary>
        public event delegate_ButtonAction OnModeUserDefined;
        /// <summary>
        /// Event declaration: Mode Change Depth (Optimze)
        /// </summary>
        public event delegate_ButtonAction OnModeChangeDepthOptimze;
        /// <summary>
        /// Event declaration: Mode Change Depth (Index)
        /// </summary>
        public event delegate_ButtonAction OnModeChangeDepthIndex;
        /// <summary>
        /// Event declaration: Mode Rewrite And Indexe
        /// </summary>
        public event delegate_ButtonAction OnModeRewriteAndIndexe;
        /// <summary>
        /// Event declaration: Mode Abort
        /// </summary>
        public event delegate_ButtonAction OnModeAbort;
        /// <summary>
        /// Event declaration: Mode Abort Current Execution
        /// </summary>
        public event delegate_ButtonAction_WithScenario OnModeAbortCurrentExecute;
        /// <summary>
        /// Event declaration: Mode Select Scenario in Grid
        /// </summary>
        public event delegate_ButtonAction_WithScenario OnModeSelectScenario;
        /// <summary>
        /// Event declaration: Mode Deploy Plan Guide
        /// </summary>
        public event delegate_ButtonAction OnModeDeployPlanGuide;

        #endregion

        #region Public Properties

        /// <summary>
        /// CurrentPageMode is used to set the current page 
        /// </summary>
        [Browsable(true), DefaultValue(typeof(ScenarioExplorerMode), "GetSQL")]
        public ScenarioExplorerMode CurrentPageMode
        {
            // Returns the field even while a layout update is being staged, unlike the task-state
            // getters, which then read FStateLayoutXML.
            get { return FPageMode; }
            set
            {
                // The second argument is passed as false; the mode is not stored here, so the new
                // value shows through the getter only if UpdatePageMode stores it.
                UpdatePageMode(value, false);
            }

        }
        /// <summary>
        /// State of Original SQL(has record: GetSQL page, or Blank page)
        /// </summary>
        [Browsable(false), DefaultValue(SEOriginalSQLState.Blank)]
        public SEOriginalSQLState OriginalSQLState
        {
            // This getter does not consult FStateLayoutXML, so while staging it still returns the
            // live field rather than any staged value.
            get { return FOriginalSQLState; }
            set
            {
                // The comparison uses the staged value when staging and the field otherwise, so a
                // staged change is checked against what was staged before, not against the screen.
                SEOriginalSQLState curState = FOriginalSQLState;
                if (IsUpdatingStateLayout)
                {
                    // Enum.Parse throws if the node text is not the name of an SEOriginalSQLState
                    // member, so the node must already hold a valid name before staging begins.
                    curState = (SEOriginalSQLState)Enum.Parse(typeof(SEOriginalSQLState),
                        GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_OriginalSQLState));
                }

                // HasWork cannot be left: from HasWork every new value is ignored, while Blank to
                // HasWork is accepted. Assigning the current value also does nothing, so no
                // refresh runs.
                if ((curState != value) && (curState != SEOriginalSQLState.HasWork))
                {
                    if (!IsUpdatingStateLayout)
                    {
                        FOriginalSQLState = value;
                        UpdateScenarioExplorer();
                    }
                    else
                    {
                        // Only the XML node is updated; FOriginalSQLState and the screen are
                        // unchanged.
                        UpdateStateLayoutXMLByNode(C_XML_OriginalSQLState, value.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// State of AutoOptimize Task
        /// </summary>
        [Browsable(false), DefaultValue(SEAutoOptimizeState.NotStarted)]
        public SEAutoOptimizeState AutoOptimizeState
        {
            get
            {
                // While staging, the getter returns the staged value from the XML node, so code
                // reading the state mid-update sees pending changes.
                if (IsUpdatingStateLayout)
                {
                    return (SEAutoOptimizeState)Enum.Parse(typeof(SEAutoOptimizeState),
                        GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_AutoOptimizeState));
                }

                return FAutoOptimizeState;
            }
            set
            {
                // Start from the field, then swap in the staged value when staging, so the
                // no-change and JustComplete checks below compare against the value that is
                // actually current in that mode.
                SEAutoOptimizeState curState = FAutoOptimizeState;
                if (IsUpdatingStateLayout)
                {
                    curState = (SEAutoOptimizeState)Enum.Parse(typeof(SEAutoOptimizeState),
                        GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_AutoOptimizeState));
                }

                if (curState != value)
                {
                    // A completion never overwrites an abort or error: for example, with the state
                    // at Aborting, setting JustComplete returns here and the state stays Aborting.
                    // Other transitions, including from those states to NotStarted, are not
                    // blocked.
                    if (value == SEAutoOptimizeState.JustComplete)
                    {
                        if ((curState == SEAutoOptimizeState.Aborting)
                            || (curState == SEAutoOptimizeState.JustAborted)
                            || (curState == SEAutoOptimizeState.JustError))
                        {
                            return;
                        }
                    }

                    if (!IsUpdatingStateLayout)
                    {
                        // Order matters: the field is set and the executing scenario cleared
                        // before UpdateScenarioExplorer runs, so the refresh sees both changes.
                        // Any accepted state change clears the executing scenario, not just
                        // completion.
                        FAutoOptimizeState = value;
                        CurrectlyExecutingSQL = null;
                        UpdateScenarioExplorer();
                    }
                    else
                    {
                        // The staged path mirrors the direct one: besides the state, it writes
                        // C_NoCurrenScenarioValue into ExecuteCurrentScenarioID in place of
                        // setting CurrectlyExecutingSQL to null.
                        UpdateStateLayoutXMLByNode(C_XML_AutoOptimizeState, value.ToString());
                        UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioID, C_NoCurrenScenarioValue.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// State of Optimize Task
        /// </summary>
        [Browsable(false), DefaultValue(SEOptimizeState.NotStarted)]
        public SEOptimizeState OptimizeState
        {
            get
            {
                // Staged reads come from the OptimizeState node; Enum.Parse throws if its text is
                // not an SEOptimizeState member name.
                if (IsUpdatingStateLayout)
                {
                    return (SEOptimizeState)Enum.Parse(typeof(SEOptimizeState),
                        GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_OptimizeState));
                }

                return FOptimizeState;
            }
            set
            {
                SEOptimizeState curState = FOptimizeState;
                if (IsUpdatingStateLayout)
                {
                    curState = (SEOptimizeState)Enum.Parse(typeof(SEOptimizeState),
                        GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_OptimizeState));
                }


                // Same rules as AutoOptimizeState: an equal value is ignored and JustComplete
                // cannot replace Aborting, JustAborted or JustError. Unlike AutoOptimizeState,
                // this setter does not clear the executing scenario.
                if (curState != value)
                {
                    if (value == SEOptimizeState.JustComplete)
                    {
                        if ((curState == SEOptimizeState.Aborting)
                            || (curState == SEOptimizeState.JustAborted)
                            || (curState == SEOptimizeState.JustError))
                        {
                            return;
                        }
                    }

                    if (!IsUpdatingStateLayout)
                    {
                        // The field is written before UpdateScenarioExplorer runs so the refresh
                        // reads the new optimize state.
                        FOptimizeState = value;
                        UpdateScenarioExplorer();
                    }
                    else
                    {
                        // Staged change: only the OptimizeState node is written; the field keeps
                        // its old value until a direct assignment.
                        UpdateStateLayoutXMLByNode(C_XML_OptimizeState, value.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// State of Index Task
        /// </summary>
        [Browsable(false), DefaultValue(SEIndexState.NotStarted)]
        public SEIndexState IndexState
        {
            get
            {
                // Staged reads come from the IndexState node; Enum.Parse throws if its text is not
                // an SEIndexState member name.
                if (IsUpdatingStateLayout)
                {
                    return (SEIndexState)Enum.Parse(typeof(SEIndexState),
                        GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_IndexState));
                }

                return FIndexState;
            }
            set
            {
                SEIndexState curState = FIndexState;
                if (IsUpdatingStateLayout)
                {
                    curState = (SEIndexState)Enum.Parse(typeof(SEIndexState),
                        GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_IndexState));
                }

                // Equal values are ignored, and JustComplete is dropped when the current index
                // state is Aborting, JustAborted or JustError, e.g. JustError to JustComplete
                // leaves JustError in place.
                if (curState != value)
                {
                    if (value == SEIndexState.JustComplete)
                    {
                        if ((curState == SEIndexState.Aborting)
                            || (curState == SEIndexState.JustAborted)
                            || (curState == SEIndexState.JustError))
                        {
                            return;
                        }
                    }

                    if (!IsUpdatingStateLayout)
                    {
                        // Field first, then refresh, so UpdateScenarioExplorer works from the new
                        // index state.
                        FIndexState = value;
                        UpdateScenarioExplorer();
                    }
                    else
                    {
                        // Staged change: only the IndexState node is written, and the field and
                        // screen stay unchanged.
                        UpdateStateLayoutXMLByNode(C_XML_IndexState, value.ToString());
                    }
                }
            }
        }

        #endregion

    }
}
