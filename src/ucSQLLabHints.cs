/*
 * Hosts a hint editor for SQL statements: a tree list of table or query hints that the user builds
 * through drop-down menus and popup editors, and that is turned back into a hint-space object.
 * InitHintsParameter loads a TBaseHintSpace, a hint type and a database version. It fills the
 * tree, prepares the menus and popups, and sets the OK-button state. CurrentSession and
 * CurrentScenario pass their values down to the variable and index child controls. GetNewHintSpace
 * then reads the children of RootNode, together with the per-table nodes recorded in
 * FAlreadyAddTableHints, and rebuilds the hint lists on a clone of FNodes, expanding index,
 * FORCESEEK and OPTIMIZE FOR entries into separate hints. The child controls call back into this
 * control for browse data, quoting and table indexes through events wired in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;


using ZenmeMex.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.Common.CommonUserCtrls;
using ZenmeMex.MessageBox;
using ZenmeMex.SQLSvr.SQLLab.Plan_Guide;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabHints : BaseXtraUserControl
    {
        #region constants
        private const string C_GROUP = " GROUP";
        private const string C_JOIN = " JOIN";
        private const string C_UNION = " UNION";
        private const string C_INDEX = "INDEX";

        /// <summary>
        /// Names under which the index and variable popups save their layouts; ResetDefaultLayout
        /// deletes the layouts stored under these same names, so changing a name here leaves any
        /// layout saved under the old name in place.
        /// </summary>
        private const string C_Index_pop_layout = "PlanGuide_HintsEditor_Index_Popup";
        private const string C_Variable_pop_layout = "PlanGuide_HintsEditor_Variables_Popup";
        /// <summary>
        /// Splitter layout files that ResetDefaultLayout removes along with the popup layouts.
        /// </summary>
        private const string C_HintIndex_Splitter = "HintIndexSpliter.xml";
        private const string C_HintVar_Splitter_H = "HintVariableSpliter_H.xml";
        private const string C_HintVar_Splitter_V = "HintVariableSpliter_V.xml";
        private const String C_SPATIIALWINDOWMAXCELLS = "1";

        private const int C_ValidImgWith = 16;
        private const int BrowseDataOffset = 100;
        #endregion

        #region field
        /// <summary>
        /// Returned by Nodes and cloned by GetNewHintSpace as the shell of its result; whatever
        /// Clone copies is kept, while the hint lists of the clone are emptied and refilled from
        /// the tree.
        /// </summary>
        private TBaseHintSpace FNodes;
        /// <summary>
        /// Only the direct children of this node are read by GetNewHintSpace; when it is null none
        /// of them are, and only the recorded table hints of a query space are rebuilt.
        /// </summary>
        private Hints FRootNode;
        private HintsType FHintsType;
        /// <summary>
        /// Created anew on each InitHintsParameter call for the hint type just stored; supplies the
        /// default hint placed in a tree whose space has no hints.
        /// </summary>
        private IHintCreator FHintCreator;
        string FTableName;
        /// <summary>
        /// Null until CurrentSession is set; the BrowserHelper getter casts its DBAccessHelper, and
        /// the Scenario overload of InitHintsParameter passes it to InitOptimizeFor, so the session
        /// has to be assigned before either is used.
        /// </summary>
        private TuningSession FCurrentSession = null;
        private System.Data.DataTable TableStruct = null;
        private DataCondition FSelectedData = null;
        private System.Data.DataTable BrowserDataOutput = new System.Data.DataTable();
        public List<CustomColumn> CustomCols = new List<CustomColumn>();
        /// <summary>
        /// Created lazily by the BrowserHelper getter and replaced there whenever the session's
        /// connection details no longer match it.
        /// </summary>
        private DataBrowserHelper FBrowserHelper = null;
        private Scenario FCurrentScenario = null;
        private TBaseHintSpace FBaseHintSpace = null;
        /// <summary>
        /// None until InitHintsParameter stores the version passed in.
        /// </summary>
        private DBVersions FDBversions = DBVersions.None;

        int PreviousTopRowIndex = -1;
        private String CurrentConnectionProfiler = ""; 
        /// <summary>
        /// Maps each table hint space to the tree node whose children hold that table's hints;
        /// GetNewHintSpace rebuilds one table per entry, and InitHintsParameter clears it before
        /// loading so entries from an earlier load do not carry over.
        /// </summary>
        private Dictionary<TTableHintSpace, Hints> FAlreadyAddTableHints = new Dictionary<TTableHintSpace, Hints>();
        #endregion

        #region controls
        private System.ComponentModel.IContainer components;
        private DevExpressTreeList treeListHints;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColHints;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColHintsValue;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem btnAddHints;
        private DevExpress.XtraBars.BarButtonItem btnRemoveHints;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ImageCollection imgBar;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.PopupMenu popUptableHints;
        private DevExpress.XtraBars.PopupMenu popUpqueryHints;
        private DevExpress.XtraBars.BarButtonItem qryGroupHash;
        private DevExpress.XtraBars.BarButtonItem qryGroupOrder;
        private DevExpress.XtraBars.BarButtonItem qryUnionConcat;
        private DevExpress.XtraBars.BarButtonItem qryUnionHash;
        private DevExpress.XtraBars.BarButtonItem qryUnionMerge;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem qryJoinLoop;
        private DevExpress.XtraBars.BarButtonItem qryJoinMerge;
        private DevExpress.XtraBars.BarButtonItem qryJoinHash;
        private DevExpress.XtraBars.BarButtonItem qryFast;
        private DevExpress.XtraBars.BarButtonItem qryForceOrder;
        private DevExpress.XtraBars.BarButtonItem qryMaxDop;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarSubItem barSubOptimizeFor;
        private DevExpress.XtraBars.BarButtonItem qryOptimizeUnknow;
        private DevExpress.XtraBars.BarButtonItem qryOptimizeVar;
        private DevExpress.XtraBars.BarButtonItem qryRecompile;
        private DevExpress.XtraBars.BarButtonItem qryRobustPlan;
        private DevExpress.XtraBars.BarButtonItem qryKeepPlan;
        private DevExpress.XtraBars.BarButtonItem qryKeepFixedPlan;
        private DevExpress.XtraBars.BarButtonItem qryExpandViews;
        private DevExpress.XtraBars.BarButtonItem qryMaxRecursion;
        private DevExpress.XtraBars.BarButtonItem tblFastRow;
        private DevExpress.XtraBars.BarButtonItem tblHoldLock;
        private DevExpress.XtraBars.BarButtonItem tblNoLock;
        private DevExpress.XtraBars.BarButtonItem tblNoWait;
        private DevExpress.XtraBars.BarButtonItem tblPagLock;
        private DevExpress.XtraBars.BarButtonItem tblReadCommitted;
        private DevExpress.XtraBars.BarButtonItem tblReadCommitLock;
        private DevExpress.XtraBars.BarButtonItem tblReadPast;
        private DevExpress.XtraBars.BarButtonItem tblReadUncommitted;
        private DevExpress.XtraBars.BarButtonItem tblRepeatableRead;
        private DevExpress.XtraBars.BarButtonItem tblRowLock;
        private DevExpress.XtraBars.BarButtonItem tblSerializable;
        private DevExpress.XtraBars.BarButtonItem tblTabLock;
        private DevExpress.XtraBars.BarButtonItem tblTabLockx;
        private DevExpress.XtraBars.BarButtonItem tblXlock;
        private DevExpress.XtraBars.BarButtonItem tblKeepDentity;
        private DevExpress.XtraBars.BarButtonItem tblKeepDefaults;
        private DevExpress.XtraBars.BarButtonItem tblIgnoreConstraints;
        private DevExpress.XtraBars.BarButtonItem tblIgnore_Triggers;
        private DevExpress.XtraBars.BarButtonItem tblUpLock;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraBars.BarButtonItem qryOptimizeForVar;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit HyperLinkItemColorBlue;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ComboBoxItem;
        private DevExpressPopupContainerControl popOptimize;
        private DevExpressPopupContainerControl popIndex;
        private ucHintsVariable ucHintsVariable1;
        private Plan_Guide.ucHintsIndex ucHintsIndex1;
        private DevExpress.XtraBars.PopupMenu btnPopTableHints;
        private DevExpress.XtraBars.PopupMenu btnPopQueryhints;
        private DevExpress.XtraBars.BarButtonItem btnAddFastFirstRow;
        private DevExpress.XtraBars.BarButtonItem btnAddHoldLock;
        private DevExpress.XtraBars.BarButtonItem btnAddNoLock;
        private DevExpress.XtraBars.BarButtonItem btnAddNoWait;
        private DevExpress.XtraBars.BarButtonItem btnAddPageLock;
        private DevExpress.XtraBars.BarButtonItem btnAddRecommitted;
        private DevExpress.XtraBars.BarButtonItem btnAddReadComLock;
        private DevExpress.XtraBars.BarButtonItem btnAddReadPast;
        private DevExpress.XtraBars.BarButtonItem btnAddReadUncommitted;
        private DevExpress.XtraBars.BarButtonItem btnAddRepeatableRead;
        private DevExpress.XtraBars.BarButtonItem btnAddRowLock;
        private DevExpress.XtraBars.BarButtonItem btnAddSeriablizable;
        private DevExpress.XtraBars.BarButtonItem btnAddTabLock;
        private DevExpress.XtraBars.BarButtonItem btnAddTaglockx;
        private DevExpress.XtraBars.BarButtonItem btnAddXLOCK;
        private DevExpress.XtraBars.BarButtonItem btnAddKeepidentity;
        private DevExpress.XtraBars.BarButtonItem btnAddKeepDefaults;
        private DevExpress.XtraBars.BarButtonItem btnAddIgnoreConstraints;
        private DevExpress.XtraBars.BarButtonItem btnAddIgnoreTriggers;
        private DevExpress.XtraBars.BarButtonItem btnAddUplock;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarButtonItem btnAddGroupHASH;
        private DevExpress.XtraBars.BarButtonItem btnAddGroupOrder;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarSubItem barSubItem6;
        private DevExpress.XtraBars.BarButtonItem btnAddFast;
        private DevExpress.XtraBars.BarButtonItem btnAddForceOrder;
        private DevExpress.XtraBars.BarButtonItem btnAddRecompile;
        private DevExpress.XtraBars.BarButtonItem btnAddRobustPlan;
        private DevExpress.XtraBars.BarButtonItem btnAddKeepPlan;
        private DevExpress.XtraBars.BarButtonItem btnAddKeepFixedPlan;
        private DevExpress.XtraBars.BarButtonItem btnAddExpandViews;
        private DevExpress.XtraBars.BarButtonItem btnAddMaxRecursion;
        private DevExpress.XtraBars.BarButtonItem btnAddUnionConcat;
        private DevExpress.XtraBars.BarButtonItem btnAddUnionHash;
        private DevExpress.XtraBars.BarButtonItem btnAddUnionMerge;
        private DevExpress.XtraBars.BarButtonItem btnAddJoinLoop;
        private DevExpress.XtraBars.BarButtonItem btnAddJoinMerge;
        private DevExpress.XtraBars.BarButtonItem btnAddJoinHash;
        private DevExpress.XtraBars.BarButtonItem barButtonItem43;
        private DevExpress.XtraBars.BarButtonItem btnAddMaxDop;
        private DevExpress.XtraBars.BarSubItem btnAddOptimizeSub;
        private DevExpress.XtraBars.BarButtonItem btnAddOptimizeUnknown;
        private DevExpress.XtraBars.BarButtonItem btnAddOptimizeVariables;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit FastSpinEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit MaxDropSpinEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit CursorSpinEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit HyperLinkItemColorWhite;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit HyperLinkItemColorWhiteIcon;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit HyperLinkItemColorBlueIcon;
        private DevExpress.Utils.ToolTipController toolTipHints;
        private DevExpress.XtraBars.BarButtonItem btnForceSeek;
        private DevExpress.XtraBars.BarButtonItem btnAddForceSeek;
        private DevExpress.XtraBars.BarSubItem barSubItemIndex;
        private DevExpress.XtraBars.BarButtonItem btnIndexZero;
        private DevExpress.XtraBars.BarButtonItem btnIndexOne;
        private DevExpress.XtraBars.BarButtonItem tblIndex;
        private DevExpress.XtraBars.BarSubItem barSubAddIndex;
        private DevExpress.XtraBars.BarButtonItem btnAddIndexZero;
        private DevExpress.XtraBars.BarButtonItem btnAddIndexOne;
        private DevExpress.XtraBars.BarButtonItem btnAddIndexVar;
        private System.Data.DataSet dataSet1;
        private System.Data.DataTable tblRelatedDB;
        private System.Data.DataColumn colRelatedDBTableName;
        private System.Data.DataColumn colRelatedDBConnection;
        private System.Data.DataColumn colRelatedDatabaseName;
        private System.Data.DataColumn colRelatedDBSchema;
        private System.Data.DataTable tblBrowseDataOutput;
        private System.Data.DataTable dataTable1;
        private DevExpress.XtraBars.BarButtonItem btnNoExpand;
        private DevExpress.XtraBars.BarButtonItem btnAddNoExpand;
        private DevExpress.XtraBars.BarSubItem barSubTableHints;
        private DevExpress.XtraBars.Bar barAutoAddPopup;
        private DevExpress.XtraBars.BarButtonItem tblForceScan;
        private DevExpress.XtraBars.BarButtonItem btnAddForceScan;
        private DevExpress.XtraBars.BarButtonItem tblSpatialWinMaxCells;
        private DevExpress.XtraBars.BarButtonItem btnAddSpaticalWinMaxCells;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit spatialWindowMaxCell;
        private DevExpress.XtraBars.BarButtonItem qryIgnoreNonClustEredColIndex;
        private DevExpress.XtraBars.BarButtonItem btnAddIgnoreNonClustedIndex;
        private DevExpress.XtraBars.BarSubItem barSubForceSeek;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem btnForceSeekIndex;
        private DevExpress.XtraBars.BarSubItem barSubAddForceSeek;
        private DevExpress.XtraBars.BarButtonItem btnAddForceSeekIndex;
        private DevExpressPopupContainerControl popForceSeekIndex;
        private Plan_Guide.ucForceSeekIndex ucForceSeekIndex;
        #endregion

        #region events
        public event delegateEnDisableOKbutton OnEnDisableOKbutton; //弹出框，OK按钮enable or disable
        #endregion

        #region Init Methods
        /// <summary>
        /// Builds the designer controls, applies the spin-edit settings, names the popup layouts
        /// and subscribes to child-control events; ucHintsIndex1 and ucForceSeekIndex share one
        /// handler, so both obtain table indexes the same way.
        /// </summary>
        public ucSQLLabHints()
            : base()
        {
            InitializeComponent();
            InitSpinEditArrage();
            this.popIndex.EditLayout.LayoutFileName = C_Index_pop_layout;
            this.popOptimize.EditLayout.LayoutFileName = C_Variable_pop_layout;
            // The variable editor calls back here when its browse table changes, when it needs
            // browse data, and when it needs a name quoted or bracketed.
            this.ucHintsVariable1.OnBrowseTableChanged += new delegate_BrowseTableChanged(ucVars_OnBrowseTableChanged);
            this.ucHintsVariable1.OnBrowseData += new delegate_BrowseDataRefresh(ucVars_OnBrowseData);
            this.ucHintsVariable1.OnGetQuotaionOrBracketString += new delegate_GetQuotaionOrBracketString(BracketString);
            this.ucHintsIndex1.OnTableIndexs += new delegate_RefreshTableIndexes(ucHintsIndex1_OnTableIndexs);
            this.ucForceSeekIndex.OnTableIndexs += new delegate_RefreshTableIndexes(ucHintsIndex1_OnTableIndexs);
        }
        

        /// <summary>
        /// Loads a hint space into the editor. The order of steps matters: the type and creator are
        /// set before the tree is built, the tree is built and FAlreadyAddTableHints cleared before
        /// hints are loaded into it, and the popups, menus and OK button are set up only once the
        /// tree holds its rows.
        /// </summary>
        public void InitHintsParameter(HintsType aHintType, TBaseHintSpace aBase , DBVersions aVersion)
        {

            //这个FBaseHintSpace ,QueryHintSpace,也假如了tablehints,在result view 需要从这里取出真实的tablehints
            //而不是从stmt里取
            FBaseHintSpace = aBase ;
            FDBversions = aVersion;

            // Goes through the property, whose setter only stores the value.
            HintsType = aHintType;
            FHintCreator = new THintCreator(aHintType);
            
            this.InitFieldName();
            this.InitializeTreeNode(aHintType, aBase);
            // Cleared after the tree is rebuilt and before any hints are loaded, so table nodes
            // from a previous call are forgotten.
            FAlreadyAddTableHints.Clear();

            // A space that already carries hints is loaded as it is; an empty one gets the
            // creator's default hint instead.
            if (aBase.HintList.Count > 0)
            {
                this.DataSoure(aBase as TBaseHintSpace);
            }
            else
            {
                // Adds the default hint, so a space with no hints still starts with one row.
                this.AddHintsNode(FHintCreator.CreateDefaultHint(), aBase);
                //如果Query HInts 含有tablehints ,需要添加
                if (aBase is TQueryHintSpace)
                {
                    TQueryHintSpace q = (aBase as TQueryHintSpace);
                    // A query space can hold table hints even when its own hint list is empty; in
                    // that case DataSoure still runs, after the default hint has been added.
                    if (q.ContainTableHints())
                    {
                        this.DataSoure(aBase as TBaseHintSpace);
                    }
                }
            }

            this.treeListHints.ExpandAll();
            this.SelectNodeByRow(1);
            this.InitAddButtonPopup(aHintType);
            this.InitPopupMenu(aVersion);
            AddTableHintsToQueryHintsPopup(aBase);


            //对于指定的类型,更新hints 菜单里的按钮
            this.UpDateButtonHints(aHintType);
            // Runs last, after the rows, popups and menus are all in place.
            this.SetOKbuttonEnDisable();
            
        }

        /// <summary>
        /// Same as the three-argument form; for a query space it then sets up OPTIMIZE FOR from
        /// FCurrentSession, which is null unless CurrentSession was assigned beforehand. The
        /// scenario argument is not read here.
        /// </summary>
        public void InitHintsParameter(HintsType aHintType, TBaseHintSpace aBase, DBVersions aVersion, Scenario currentScen)
        {
            InitHintsParameter(aHintType, aBase, aVersion);

            if (aBase is TQueryHintSpace)
            {
                InitOptimizeFor(FCurrentSession);
            }
        }

        /// <summary>
        /// Write-only; also hands the session to the variable editor, so both refer to the same
        /// session.
        /// </summary>
        public TuningSession CurrentSession
        {
            set
            {
                FCurrentSession = value;
                ucHintsVariable1.CurrentSession = FCurrentSession;
            }
        }

        /// <summary>
        /// Write-only; also passes the scenario on to the index editor.
        /// </summary>
        public Scenario CurrentScenario
        {
            set
            {
                FCurrentScenario = value;
                ucHintsIndex1.CurrentScenario = value;
            }
        }


        public HintsType HintsType
        {
            get { return FHintsType; }
            set
            {
                FHintsType = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public DataBrowserHelper BrowserHelper
        {
            // Creates the helper from the session's TDBAccessHelper on first read. Later reads
            // compare the profile string, current schema and current database with the ones the
            // existing helper holds, and build a new helper if any of them differs. For example,
            // after the session switches to another database, the next read returns a fresh
            // helper, while an unchanged session gets the same helper back. FCurrentSession must
            // be set first.
            get
            {
                if (FBrowserHelper == null)
                {
                    FBrowserHelper = new DataBrowserHelper((TDBAccessHelper)FCurrentSession.DBAccessHelper);
                }
                else
                {
                    Boolean ConnectionChanged = (FBrowserHelper.BrowerDBAccessHelper.ProfileString == ((TDBAccessHelper)FCurrentSession.DBAccessHelper).ProfileString) ? false : true;
                    Boolean SchemaChanged = (FBrowserHelper.BrowerDBAccessHelper.CurrentSchema == ((TDBAccessHelper)FCurrentSession.DBAccessHelper).CurrentSchema) ? false : true;
                    Boolean DatabaseChanged = (FBrowserHelper.BrowerDBAccessHelper.CurrentDatabase == ((TDBAccessHelper)FCurrentSession.DBAccessHelper).CurrentDatabase) ? false : true;
                    if (ConnectionChanged)
                    {
                        FBrowserHelper = new DataBrowserHelper((TDBAccessHelper)FCurrentSession.DBAccessHelper);
                    }
                    if (SchemaChanged)
                    {
                        FBrowserHelper = new DataBrowserHelper((TDBAccessHelper)FCurrentSession.DBAccessHelper);
                    }
                    if (DatabaseChanged)
                    {
                        FBrowserHelper = new DataBrowserHelper((TDBAccessHelper)FCurrentSession.DBAccessHelper);
                    }
                }
                return FBrowserHelper;
            }
            // Acts only when the value differs; assigning null also clears the variable editor's
            // browse results, while assigning a new non-null helper leaves those results as they
            // are.
            set
            {
                if (FBrowserHelper != value)
                {
                    FBrowserHelper = value;
                    if (FBrowserHelper == null)
                    {
                        ucHintsVariable1.ClearBrowseDataResult();
                    }
                }
            }
        }

        /// <summary>
        /// The public setter lets callers replace the node whose children GetNewHintSpace reads.
        /// </summary>
        public Hints RootNode
        {
            get { return FRootNode; }
            set
            { FRootNode = value; }
        }

        public TBaseHintSpace Nodes
        {
            get { return FNodes; }
        }

        /// <summary>
        /// Picks the add button's drop-down menu by hint type; any other type returns early and
        /// leaves the previous drop-down in place.
        /// </summary>
        private void InitAddButtonPopup(HintsType aHintType)
        {
            switch (aHintType)
            {
                case HintsType.TableHints:
                    btnAddHints.DropDownControl = this.btnPopTableHints;
                    break;
                case HintsType.QueryHints:
                    btnAddHints.DropDownControl = this.btnPopQueryhints;
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Static, so layouts can be reset without an instance; it removes both popup layouts from
        /// the common store and all three splitter files.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            SaveLoadLayout.DeleteLookUpEditLayoutInCommon(C_Index_pop_layout);
            SaveLoadLayout.DeleteLookUpEditLayoutInCommon(C_Variable_pop_layout);
            SaveLoadLayout.DeleteLayout(C_HintIndex_Splitter);
            SaveLoadLayout.DeleteLayout(C_HintVar_Splitter_H);
            SaveLoadLayout.DeleteLayout(C_HintVar_Splitter_V);
        }
        #endregion

        #region Setting Properties for Construct
        public event delegate_RefreshTableIndexes OnUpdateIndexs;
        #endregion

        /// <summary>
        /// Rebuilds a hint space from the tree. It clones FNodes, empties the clone's hint list and
        /// refills it from the children of FRootNode; for a query space it also rebuilds each
        /// recorded table's hints. Placeholder rows are skipped. Multi-value nodes (selected
        /// indexes, selected variables, FORCESEEK columns) become new Hints objects, while other
        /// nodes are added as the same objects, so values rewritten here also show on the tree's
        /// own nodes.
        /// </summary>
        public TBaseHintSpace GetNewHintSpace()
        {
            TBaseHintSpace aoHintSpace = FNodes.Clone();
            aoHintSpace.HintList.Clear();

            #region QueryHints
            //如果是queryhints,单独处理
            if (aoHintSpace is TQueryHintSpace)
            {
                TQueryHintSpace aoQueryHints = (aoHintSpace as TQueryHintSpace);
                // Every table's hint list is emptied first, so table hints in the result come only
                // from the copies rebuilt from FAlreadyAddTableHints below.
                foreach (TTableHintSpace o in aoQueryHints.TableHintsList)
                {
                    o.HintList.Clear();
                }
                if (FRootNode != null)
                {
                    foreach (Hints objHints in FRootNode.Nodes)
                    {
                        // The hyperlink row holding the select-hints prompt is a placeholder, not
                        // a hint.
                        if ((objHints.HintNameEditType == HintsEditType.HyperLink) && (objHints.HintsName == rcString.PlanGuide_SelectHints))
                        {
                            continue;
                        }
                        else if (objHints.HintTypeAndConvertHintsName == THintType.htOptimizeFor)
                        {
                            // The add-variable prompt text means no variable was chosen, so this
                            // node adds nothing.
                            if (objHints.HintsValue == rcString.C_ClickAddVariable)
                            {
                                continue;
                            }
                            // An empty value is replaced by a single space and the node itself is
                            // added, which keeps an OPTIMIZE FOR hint with no variables; the
                            // tree's node now holds the space as well.
                            if (string.IsNullOrEmpty(objHints.HintsValue))
                            {
                                objHints.HintsValue = " ";
                                aoQueryHints.HintList.Add(objHints);
                            }
                            else if (objHints.HintTypeAndConvertHintsName == THintType.htOptimizeFor ||
                                     objHints.HintValueEditType == HintsEditType.HyperLink)
                            {
                                // All variables taken from this node share one group id in
                                // HintPosMark. For example, a node listing @a, @b and @c with @a
                                // and @c selected adds two OPTIMIZE FOR hints keyed @a and @c with
                                // the same HintPosMark, and @b is left out.
                                int aiGroupId = GenarateVariableGroupId(aoQueryHints);
                                foreach (HintsVariable o in objHints.SelectVariable)
                                {
                                    if (o.Selected == false)
                                    {
                                        continue;
                                    }
                                    Hints aoNewHint = new Hints();
                                    aoNewHint.HintTypeAndConvertHintsName = THintType.htOptimizeFor;
                                    aoNewHint.HintsKey = o.VariableName;
                                    aoNewHint.HintPosMark = aiGroupId;
                                    // Unknown is tested before null, so a variable flagged both
                                    // ways gets the unknown marker; a variable flagged neither way
                                    // keeps its own value.
                                    if (o.IsUnknown == true)
                                    {
                                        aoNewHint.HintsValue = "__QST__OPTIMIZE__FOR__UNKNOWN__";
                                    }
                                    else if (o.IsNull == true)
                                    {
                                        aoNewHint.HintsValue = "__QST__OPTIMIZE__FOR__NULL__";
                                    }
                                    else
                                    {
                                        aoNewHint.HintsValue = o.VariableValue;
                                    }
                                    aoQueryHints.HintList.Add(aoNewHint);
                                }
                            }
                        }
                        else if (objHints.HintTypeAndConvertHintsName == THintType.htOptimizeForUnKnown)
                        {
                            // The node's name is rewritten to the fixed hint text and its value
                            // emptied before the node itself is added.
                            objHints.HintsName = "OPTIMIZE FOR UNKNOWN";
                            objHints.HintsValue = String.Empty;
                            aoQueryHints.HintList.Add(objHints);
                        }
                        else
                        {
                            // Any other query hint is added as the same object, unchanged.
                            aoQueryHints.HintList.Add(objHints);
                        }
                    }
                }

                // 添加tablehints
                foreach (TTableHintSpace aoTableHint in FAlreadyAddTableHints.Keys)
                {
                    Hints aoNode = FAlreadyAddTableHints[aoTableHint];
                    TTableHintSpace aoTable = (TTableHintSpace)(aoTableHint).Clone();
                    aoTable.HintList.Clear();
                    foreach (Hints o in aoNode.Nodes)
                    {
                        //Index Hints
                        if (o.HintTypeAndConvertHintsName == THintType.htIndex)
                        {
                            // The add-index prompt text means no index was picked for this table.
                            if (o.HintsValue == rcString.C_ClickAddIndex)
                            {
                                continue;
                            }
                            // Index lists (indexVar or None) become one htIndex hint per selected
                            // index, all sharing a group id taken from this table; a node with no
                            // selected index adds nothing.
                            if (o.IndexType == THintIndexType.indexVar || o.IndexType == THintIndexType.None)
                            {
                                int aiGroupId = GenarateIndexGroupId(aoTable);
                                if (o.SelectIndex.Count > 0)
                                {
                                    foreach (HintsIndex hp in o.SelectIndex)
                                    {
                                        if (!hp.Selected)
                                        {
                                            continue;
                                        }
                                        Hints aoNewHint = new Hints();
                                        //按照表分组
                                        aoNewHint.HintPosMark = aiGroupId;
                                        aoNewHint.HintTypeAndConvertHintsName = THintType.htIndex;
                                        aoNewHint.HintsValue = hp.IndexName;
                                        aoTable.HintList.Add(aoNewHint);
                                    }
                                }
                            }
                            else
                            {
                                // The indexOne and indexZero choices are stored as fixed marker
                                // strings in the node's value, and the node itself is added; any
                                // other index type is added with its value unchanged.
                                if (o.IndexType == THintIndexType.indexOne)
                                {
                                    o.HintsValue = "__QST__INDEX__1__";
                                }
                                else if (o.IndexType == THintIndexType.indexZero)
                                {
                                    o.HintsValue = "__QST__INDEX__0__";
                                }
                                aoTable.HintList.Add(o);
                            }
                        }
                        else if (o.HintTypeAndConvertHintsName == THintType.htForceSeek)
                        {
                            // A bare FORCESEEK node with an empty value is kept as it is. The
                            // "click to add index" text adds nothing here.
                            if (string.IsNullOrEmpty(o.HintsValue))
                            {
                                aoTable.HintList.Add(o);
                            }
                            else if (!(o.HintsValue == rcString.C_ClickAddIndex)
                                && o.HintTypeAndConvertHintsName == THintType.htForceSeek
                                && !string.IsNullOrEmpty(o.HintsValue))
                            {
                                // The selected columns are joined with CR LF between them, so
                                // columns Id and Name give "Id\r\nName". The separator test reads
                                // the builder's current text, so a separator goes before each
                                // column once the text is non-empty. The index chosen for the seek
                                // goes into HintsKey.
                                List<string> FForceSeekCol = o.FSelectColumn;
                                StringBuilder sb = new StringBuilder();
                                foreach (string strcol in FForceSeekCol)
                                {
                                    if (!string.IsNullOrEmpty(sb.ToString()))
                                    {
                                        sb.Append("\r\n");
                                    }
                                    sb.Append(strcol);
                                }
                                Hints newhi = new Hints();
                                newhi.HintTypeAndConvertHintsName = THintType.htForceSeek;
                                newhi.HintsKey = o.FSelectIndexForSeek;
                                newhi.HintsValue = sb.ToString();
                                aoTable.HintList.Add(newhi);
                            }
                        }
                        else
                        {
                            aoTable.HintList.Add(o);
                        }
                    }

                    // Puts the rebuilt table back into the query space; this runs for every
                    // recorded table, even when the rebuilt list is empty.
                    aoQueryHints.UpdateTableHintsHintsObject(aoTable);
                }

                // The same object as aoHintSpace, returned with its query and table hints rebuilt.
                return aoQueryHints;
            }
            #endregion
            else
            {
                // Table hint space: the same index and FORCESEEK handling as in the query branch,
                // but results go straight into the clone's own hint list.
                if (FRootNode != null)
                {
                    foreach (Hints objHints in FRootNode.Nodes)
                    {
                        if ((objHints.HintNameEditType == HintsEditType.HyperLink) && (objHints.HintsName == rcString.PlanGuide_SelectHints))
                        {
                            continue;
                        }

                        //Index Hints
                        if (objHints.HintTypeAndConvertHintsName == THintType.htIndex)
                        {
                            // The add-index prompt text means no index was picked, so the node
                            // adds nothing.
                            if (objHints.HintsValue == rcString.C_ClickAddIndex)
                            {
                                continue;
                            }
                            if (objHints.IndexType == THintIndexType.indexVar || objHints.IndexType == THintIndexType.None)
                            {
                                // The group id comes from the clone viewed as a table space, so
                                // every index selected in this node shares one HintPosMark.
                                TTableHintSpace aoTable = aoHintSpace as TTableHintSpace;
                                int aiGroupId = GenarateIndexGroupId(aoTable);
                                if (objHints.SelectIndex.Count > 0)
                                {
                                    foreach (HintsIndex o in objHints.SelectIndex)
                                    {
                                        if (!o.Selected)
                                        {
                                            continue;
                                        }
                                        Hints aoNewHint = new Hints();
                                        //按照表分组
                                        aoNewHint.HintPosMark = aiGroupId;
                                        aoNewHint.HintTypeAndConvertHintsName = THintType.htIndex;
                                        aoNewHint.HintsValue = o.IndexName;
                                        aoHintSpace.HintList.Add(aoNewHint);
                                    }
                                }
                            }
                            else
                            {
                                if (objHints.IndexType == THintIndexType.indexOne)
                                {
                                    objHints.HintsValue = "__QST__INDEX__1__";
                                }
                                else if (objHints.IndexType == THintIndexType.indexZero)
                                {
                                    objHints.HintsValue = "__QST__INDEX__0__";
                                }
                                aoHintSpace.HintList.Add(objHints);
                            }
                        }
                        else if (objHints.HintTypeAndConvertHintsName == THintType.htForceSeek)
                        {
                            // An empty FORCESEEK value keeps the bare node, and the add-index
                            // prompt text adds nothing, as in the query branch.
                            if (string.IsNullOrEmpty(objHints.HintsValue))
                            {
                                aoHintSpace.HintList.Add(objHints);
                            }
                            else if (!(objHints.HintsValue == rcString.C_ClickAddIndex))
                            {
                                // Columns are joined with CR LF into the value and the seek index
                                // goes into the key, as in the query branch.
                                List<string> FForceSeekCol = objHints.FSelectColumn;
                                StringBuilder sb = new StringBuilder();
                                foreach (string strcol in FForceSeekCol)
                                {
                                    if (!string.IsNullOrEmpty(sb.ToString()))
                                    {
                                        sb.Append("\r\n");
                                    }
                                    sb.Append(strcol);
                                }
                                Hints newhi = new Hints();
                                newhi.HintTypeAndConvertHintsName = THintType.htForceSeek;
                                newhi.HintsKey = objHints.FSelectIndexForSeek;
                                newhi.HintsValue = sb.ToString();
                                aoHintSpace.HintList.Add(newhi);
                            }
                        }
                        else
                        {
                            // Other table hints are added as the same node objects, unchanged.
                            aoHintSpace.HintList.Add(objHints);
                        }
                    }
                }
            }
            
            // With a null root node the clone comes back with an empty hint list.
            return aoHintSpace;
        }
    }
}
