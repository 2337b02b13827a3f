/*
 * Holds the scenario explorer grid, a banded DevExpress grid whose rows are Scenario objects,
 * split into a base-information band and two statistics bands, one for all records and one for the
 * first record. Most properties read or write grdViewScenarioExplorer directly, so their values
 * always reflect the view's current state and need no separate bookkeeping. HasPameterizationAlt
 * instead scans the current tuning session's scenario list. The public events let a hosting form
 * react to selection, row colouring, goal changes, scenario list changes and layout changes, and
 * private fields track the current scenario, the compared pair and popup and style state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.Common.Business;

using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraEditors;
namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucScenarioExplorerGrid : BaseXtraUserControl
    {
        #region Declaraions

        #region Constants

        private const int BEST_SCENARIO_ICON = 8;
        private const int BEST_SCENARIO_ICON_Pameter = 10;
        private const int IndexANSI92 = 8;
        private const int C_Parameter = 9;
        /// <summary>
        /// PLAIN_TEXT_RETURN is two CRLF pairs. PLAIN_TEXT_RETURNLINE is a verbatim literal, so it
        /// holds the two characters backslash and n rather than a newline.
        /// </summary>
        public const string PLAIN_TEXT_RETURN = "\r\n\r\n";
        public const string PLAIN_TEXT_RETURNLINE = @"\n";
        public const string SINGLE_PLAIN_TEXT_RETURN = "\r\n";
        public const string SINGLE_PLAIN_TEXT_RETURN_SPACE = "\r\n ";
        /// <summary>
        /// Being verbatim, this keeps the RTF control words \par and \line intact. The surrounding
        /// spaces stop them fusing with neighbouring text.
        /// </summary>
        public const string RICH_TEXT_RETURN = @" \par\line ";

        /// <summary>
        /// Filter templates take the column name as {0} in brackets and the value as {1} in single
        /// quotes, e.g. string.Format(FilterGTString, "PlanCost", "5") gives "[PlanCost] &gt; '5'".
        /// </summary>
        private const string FilterBlankString = "[{0}] = '{1}'";
        private const string FilterNotBlankString = "[{0}] <> '{1}'";
        private const string FilterGTString = "[{0}] > '{1}'";
        private const string C_TAB = "\t";

        /// <summary>
        /// Public display captions for the statistics choices. C_AllAndFirst names the case where
        /// both statistics bands are shown.
        /// </summary>
        public const string C_All = "All Records";
        public const string C_First = "First Record";
        public const string C_AllAndFirst = "All Records and First Record";
        /// <summary>
        /// This suffix is "FirstRecord", while the first-record column fields below end in
        /// "_First", so the two are not interchangeable.
        /// </summary>
        private const string C_FirstSuffix = "FirstRecord";
        private const string C_TotalElapsedTime = "Total Elapsed Time";
        private const string C_ExeCPUTime = "Execution CPU Time";
        private const string C_ExeElapTime = "Execution Elapsed Time";
        private const string C_Physical = "Physical Reads";
        private const string C_Logical = "Logical Reads";
        private const string C_XML_ScenarioGridStatisticBar = "StatisticBar";
        private const string C_XML_ShwoAllRecords = "ShowAllRecords";
        private const string C_XML_ShowFirstRecord = "ShowFirstRecord";
        /// <summary>
        /// Builds a two-level absolute XPath, e.g. formatting it with
        /// C_XML_ScenarioGridStatisticBar and C_XML_ShowFirstRecord gives
        /// "/StatisticBar/ShowFirstRecord".
        /// </summary>
        private const string C_XML_FormatStr_GetNode = "/{0}/{1}";
        /// <summary>
        /// Formatting it with C_First gives "Show First Record Statistics".
        /// </summary>
        public const string C_Hint_ShowStatisticRecords = "Show {0} Statistics";
        #endregion

        public event delegate_SelectedRowChange OnSelectedRowChange;
        public event TGeneralProcInUI FGeneralProcInUI;
        public event RowStyleEventHandler OnChangeRowBackColor;
        public event delegate_OptimizationGoalChanged OnOptimizationGoalChanged;
        public event delegate_void_ListScenario OnRefillScenarios;
        public event delegate_void_ListScenario OnAddScenarios;
        public event delegate_void_ListScenario OnRemoveScenarios;
        public event delegate_void_void OnNavigatorShowFirstScenario;
        public event delegate_void_void OnDeleteSQLDetail;
        public event EventHandler OnRowCountChanged;
        public event EventHandler OnScenarioCommentModified;
        public event EventHandler OnDeployPlanGuide;
        public event delegate_SelectedScenarioChange OnScenarioSelectedChange;
        public event delegate_GridShowLayout OnShowLayoutChange;
        public event delegate_voidCustomShowAlternative OnUpdateHyperLink;

        #region Self control's property
        /// <summary>
        /// Reads and writes the view's selection option directly, with no backing field.
        /// DefaultValue only guides designer serialization and does not set the property.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(true)]
        public bool IsMultiSelect
        {
            get
            {
                return grdViewScenarioExplorer.OptionsSelection.MultiSelect;
            }
            set
            {
                grdViewScenarioExplorer.OptionsSelection.MultiSelect = value;
            }
        }

        [Browsable(false)]
        public int CurrentScenarioID { get { return FCurrentScenarioID; } }

        [Browsable(false)]
        public bool HasPameterizationAlt
        {
            get
            {
                // True only when a session exists, it is in Advisor mode, and at least one
                // scenario has a ParameterType other than NotAssigned. The loop returns at the
                // first match, and an empty list gives false. The FHasPameterizationAlt field is
                // not consulted here.
                if (CurrentTuningSession != null && CurrentTuningSession.Mode == LabMode.Advisor)
                {
                    for (int i = 0; i < CurrentTuningSession.ScenarioList.Count; i++)
                    {
                        if (CurrentTuningSession.ScenarioList[i].ParameterType != TParameterizationType.NotAssigned)
                            return true;
                    }
                    return false;
                }
                else
                    return false;
            }
        }

        private bool IsCurrentRowScenario(int handle)
        {
            // The as-cast yields null for any handle whose row is not a Scenario, such as an
            // invalid handle, and that case reports false instead of throwing.
            Scenario s = grdViewScenarioExplorer.GetRow(handle) as Scenario;
            if (s == null)
                return false;
            return (FCurrentScenarioID == s.ScenarioID);
        }

        /// <summary>
        /// IDs of the two scenarios involved in a grid comparison, one as the source and one as the
        /// scenario it is compared with.
        /// </summary>
        private int FGridComparSourceScenarioID, FGridComparWithScenarioID;

        [Browsable(false)]
        public int ScenarioCount
        {
            // DataRowCount counts the view's data rows, not group rows, so it can differ from the
            // length of the bound list when a filter is active.
            get { return grdViewScenarioExplorer.DataRowCount; }
        }

        private readonly int IndexOriginal = 0;
        private int FCurrentScenarioID;

        [Browsable(false)]
        public DevExpressAdvBandedGridView ScenarioExplorerGridView
        {
            get { return grdViewScenarioExplorer; }
        }

        private bool FShowingComparisonPopup = false;
        /// <summary>
        /// Row background palette: white by default, light grey (238) and a darker grey (224) for
        /// the two selection states, and blue (0, 120, 215) for the focused row.
        /// </summary>
        readonly internal Color COLOR_DEFAULT_ROW_BACKCOLOR = Color.White;
        readonly internal Color COLOR_DEFAULT_HIDESELECTIONROW_BACKCOLOR = Color.FromArgb(238, 238, 238);
        readonly internal Color COLOR_DEFAULT_SELECTEDROW_BACKCOLOR = Color.FromArgb(224, 224, 224);
        readonly internal Color COLOR_DEFAULT_FOCUSEDROW_BACKCOLOR = Color.FromArgb(0, 120, 215);

        CustomShowAlternative FJustShowFasterAlternative;
        private bool FHasOtherScenario = false;

        private bool FAlreadyBeginUpdateData;

        private TuningSession FCurrentLab;

        private GridHitInfo FGridMouseDownHitInfo;

        private TGridStyle FGridStyle = TGridStyle.Default;

        private TPopupMenuStyle FPopupStyle = TPopupMenuStyle.SQLDetails;

        private bool FHasPameterizationAlt;
        private Font FOldShowRecordFont;
        #endregion

        #endregion

        #region Constructors, Initializers and Other methods

        string FilterColumn;
        ColumnFilterInfo CurrentColFilterInfo;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int GridHeaderHeight
        {
            // The header height is the sum of the column panel, group panel and band panel heights
            // from the current view info, e.g. 24 + 0 + 22 = 46 when the group panel has zero
            // height. The cast assumes the view info is an AdvBandedGridViewInfo.
            get
            {
                AdvBandedGridViewInfo adgv = grdViewScenarioExplorer.GetViewInfo() as AdvBandedGridViewInfo;
                return adgv.ViewRects.ColumnPanel.Height + adgv.ViewRects.GroupPanel.Height + adgv.ViewRects.BandPanel.Height;
            }
        }

        #endregion

        [Browsable(false)]
        public Scenario FocusedScenario
        {
            get
            {
                // Returns null when the focused handle has no Scenario row behind it, so callers
                // must check before use.
                return grdViewScenarioExplorer.GetRow(grdViewScenarioExplorer.FocusedRowHandle) as Scenario;
            }
        }
        bool FBatchListChange;

        #region Designer fields
        private IContainer components;
        private DevExpressGridControl grdScenarioExplorer;
        private RepositoryItemMemoEdit repositoryItemMemoEdit_Remarks;
        private ListBoxControl lbcComparisonList;
        private PopupMenu popScenarioExplorer;
        private DataSet dsScenarioExplorer;
        private BarManager barScenarioExploer;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private DevExpressPopupContainerControl pccComparisonList;
        private BarButtonItem btnSelectedAlter;
        private BarButtonItem btnSelectedAllIndexSet;
        private PopupMenu popSelectedScenario;
        private ImageCollection imgIcon;
        private DataTable tblCompareList;
        private DataColumn colCompareText;
        private DataColumn colCompareValue;
        private ToolTipController toolTipController;
        private BarSubItem barShowGraph;
        private BarButtonItem barBtnFreeze;
        private BarCheckItem bthGraphAll;
        private BarCheckItem btnGraphNone;
        private BarButtonItem barBtnUnfreeze;
        private PopupMenu popCompareScenario;
        private RepositoryItemPictureEdit repositoryItemPictureEdit_Note;
        private BarButtonItem btnSelectAllUp;
        private ImageList iglSQLIcon;
        private DevExpressAdvBandedGridView grdViewScenarioExplorer;
        /// <summary>
        /// Three bands: base information, all-records statistics and first-record statistics,
        /// matching the C_All and C_First captions.
        /// </summary>
        private GridBand grdBandBaseInfo;
        private GridBand grdBandAllRecords;
        private GridBand grdBandFirstRecord;
        private BandedGridColumn grdColScenarioName;
        private BandedGridColumn grdColPlanCost;
        private BandedGridColumn grdColStatus;
        private BandedGridColumn grdColStatusIcon;
        private BandedGridColumn grdColComparisonBar;
        private BandedGridColumn grdColComparisonBar2;
        private BandedGridColumn grdColComparisonColumn;
        private BandedGridColumn grdColRecordCount;
        private BandedGridColumn grdColTotalElapsedTime;
        private BandedGridColumn grdColExecutionCPUTime;
        private BandedGridColumn grdColExecutionElapsedTime;
        private BandedGridColumn grdColCompileCPUTime;
        private BandedGridColumn grdColCompileElapsedTime;
        private BandedGridColumn grdColPhysicalReads;
        private BandedGridColumn grdColLogicalReads;
        private BandedGridColumn grdColReadAheadReads;
        private BandedGridColumn grdColScans;
        /// <summary>
        /// Each _First column mirrors the all-records column of the same name above, so a metric
        /// added to one band needs its counterpart in the other.
        /// </summary>
        private BandedGridColumn grdColTotalElapsedTime_First;
        private BandedGridColumn grdColExecutionCPUTime_First;
        private BandedGridColumn grdColExecutionElapsedTime_First;
        private BandedGridColumn grdColCompileCPUTime_First;
        private BandedGridColumn grdColCompileElapsedTime_First;
        private BandedGridColumn grdColPhysicalReads_First;
        private BandedGridColumn grdColLogicalReads_First;
        private BandedGridColumn grdColReadAheadReads_First;
        private BandedGridColumn grdColScans_First;
        private BandedGridColumn grdColUserComments;
        private BandedGridColumn grdColRemark;
        private BandedGridColumn grdColResultComparison;
        private Bar barStatistic;
        private BarCheckItem barCheckItem1;
        private BarCheckItem barCheckItem2;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpressPopupContainerControl ppcStatus;
        private RichTextBox rtbExplain;
        private MemoEdit memSQLExplain;
        private RepositoryItemPopupContainerEdit repPopupRemark;
        private RepositoryItemPopupContainerEdit repPopupEdit_OptGoal;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit_Comment;
        private BarSubItem btnSelect;
        private BarCheckItem btnGraphOnlyBestSQLCriterial;
        private BandedGridColumn grdColParameter;
        private BarButtonItem btnDeployPlanGuide;
        private BarEditItem btnGridLayout;
        private RepositoryItemPopupContainerEdit repositoryItem_GridLayout;
        /// <summary>
        /// Check items for showing all-record, first-record or both statistics, presumably shown
        /// from popShowRecord, matching the three captions C_All, C_First and C_AllAndFirst.
        /// </summary>
        private BarCheckItem btnCheckAllRecord;
        private BarCheckItem btnCheckFirstRecord;
        private PopupMenu popShowRecord;
        private BarCheckItem btnCheckAllFirstRecord;
        #endregion
    }
}
