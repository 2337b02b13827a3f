/*
 * Shows schema details for the database objects a tuning session uses: a summary tree with a
 * statistics grid, and for a chosen table or view its columns, indexes, statistics or query text.
 * A host pushes an object list through CurrentSourceList. SetDataSource merges that list with the
 * SavedList cache and builds DataNode entries that both trees bind to, while per-table statistic
 * rows gather in FTableStatistic for the summary grid. Choosing a node first passes a concurrency
 * check; GetTableInfo then fetches missing details through DBAccessHelper and caches them on the
 * object behind its update flags, so each detail is queried once. DBAccessHelper and the session
 * should be set before data and button actions arrive. Grid column order and sort are kept in
 * per-grid lists, saved and loaded under module-based file names.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.Common.Business.Concurrent;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraEditors;
using TSqlsvrCommon = ZenmeMex.SQLSvr.Common.TSqlsvrCommon;
using DevExpress.XtraGrid.Columns;
using System.Data.Common;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace ZenmeMex.SQLSvr.SQLLab
{
	/// <summary>
	/// Meant to run on the UI thread: calls that may arrive from elsewhere are marshalled with
	/// Control.Invoke, and an Invoke made on the UI thread itself runs directly.
	/// </summary>
	public class ucSchemaInfo : BaseXtraUserControl
	{

		#region schemainfo type
		/// <summary>
		/// Column names and type strings compared against data rows and Object_Type; the child-node
		/// paths call ToUpper before comparing, so type text from the database is matched there in
		/// any case.
		/// </summary>
		private const string C_OBJECT_TYPE = "type";
		private const string C_name = "name";
		private const string C_User = "User";
		private const string C_VIEW = "VIEW";
		private const string C_TABLE = "TABLE";
        private const string C_TEMPTABLE = "TEMPTABLE";
		private const string C_User_TABLE = "USER TABLE";
		private const string C_TABLE_NAME = "TABLE_NAME";
		public const string C_COLUMN_NAME = "Column_name";
		/// <summary>
		/// Indexes into imgSchemaTypeList, used by GetTypeIcon, the GetStateImage handlers and the
		/// head button, so they must stay in step with the order of the image stream.
		/// </summary>
		private const int C_ICON_SUMMARY = 0;
		private const int C_ICON_TABLE = 1;
		private const int C_ICON_VIEW = 2;
        private const int C_ICON_MATERIALIZEDVIEW = 3;
        private const int C_ICON_SYNONYM = 4;
		#endregion
		private const string C_Progress_Text = "Retrieving Summary...";
        /// <summary>
        /// Format templates filled by GetAnalyzeOrReorgnaizeScrip: {0} of the ANALYZE text receives
        /// owner.table, and the ALTER INDEX text takes index, owner and table names that are
        /// already bracket-escaped.
        /// </summary>
        private const string C_Analyze_Command = "ANALYZE TABLE {0} COMPUTE STATISTICS;";
        private const string C_Reorgnaize_Command_ALERT = "ALTER INDEX [{0}] ON [{1}].[{2}] REBUILD;";
		private const string C_Reorgnaize_Command_DBCC = "DBCC DBREINDEX ('{0}',{1});";
        /// <summary>
        /// {0} receives the index or statistic name for the caption of the detail window.
        /// </summary>
        private const string C_StatForm_Caption = "Statistics for {0}";

		/// <summary>
		/// Id of the focused node in the popup tree, -1 when none is focused and the summary is
		/// shown; SetDataSource saves and restores it around rebinding, and SetFocusedNode uses it
		/// to refocus.
		/// </summary>
		private int FSelectNodeID = -1;
		private bool FFirstUpdate = true;

		/// <summary>
		/// File-name suffixes for persisted layouts; LoadLayout, SaveLayout and ResetDefaultLayout
		/// prefix each with the CurrentModule and CurrentSubModule text, so one control keeps
		/// separate layouts per module.
		/// </summary>
		private const string TablesGrid = "TablesGrid.xml";
		private const string IndexesGrid = "IndexesGrid.xml";
		private const string ColumnsGrid = "ColumnsGrid.xml";
		private const string TablesStats = "TablesStats.xml";
		private const string TreeTables = "TreeTables.xml";
        private const string SummaryPagelayout = "SummaryPagelayout.xml";
        private const string ViewlayPageout = "ViewlayPageout.xml";

		#region delegate 

		#region delegate for thread
		/// <summary>
		/// Raised when the user clicks the connect link in the describe panel, so the host can
		/// check or reopen the connection.
		/// </summary>
		public delegate void delegate_CheckAndGetConnection();
		public event delegate_CheckAndGetConnection OnCheckAndGetConnection;
		/// <summary>
		/// Delegate types used with Control.Invoke so the wrapped work runs on the thread that owns
		/// the control's handle.
		/// </summary>
		private delegate void delegate_SetDataSource(TSQLRelatedDBObjectList aValue);
		private delegate void delegate_GetTableInfo(DataNode<TSchemaType, TSQLRelatedDBObject> dataNode);
		private delegate void delegate_RenameViewCaption(GridView aView);
		/// <summary>
		/// Passed to SQLLabCommon.Concurrent whenever a schema-detail action is checked; its
		/// subscriber decides whether other running work blocks the action.
		/// </summary>
		public event TConcurrentManipulation ConcurrentManipulation;
		private delegate void delegate_GeneralProc();
        public delegate void delegate_GeneralProcSendTune(Scenario aValue);
		private delegate void delegate_GeneralControlVisable(TSchemaType aType);
		#endregion

		#region  ShowdesInfor
		/// <summary>
		/// Chooses the layout ShowDescribeInfo applies: NormalContent shows the normal panels,
		/// NoContent and ErrorContent show a plain message, and ReConnection shows the connect
		/// link.
		/// </summary>
		public enum TDescribeType { NoContent, ErrorContent, NormalContent, ReConnection };
		public delegate void delegate_ShowDescUI(TDescribeType aType, string aDescText);
		#endregion
		#endregion

		#region properties

		#region infomation about the current label
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string labStatisticText
		{
			get {
				return labStatistic.Text;
			}
			set {
				// The label is black only while it shows the standard summary caption; any other
				// text is drawn in red.
				if(rcString.SchemaInfo_SummaryDetails.Equals(value))
				{
					labStatistic.ForeColor = Color.Black;
				}
				else
				{
					labStatistic.ForeColor = Color.Red;
				}
				labStatistic.Text = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public string RtfStatisticText
		{
			get
			{
				// Exposes the statistics box as RTF; setting the value replaces its whole content.
				return lblStats.Rtf;
			}
			set
			{
				lblStats.Rtf = value;
			}
		}
		#endregion

		#region Select Tree Node
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public int SelectNodeID
		{
			get
			{
				return FSelectNodeID;
			}
			set
			{
				// Stored without refocusing anything; SetFocusedNode applies the value later.
				FSelectNodeID = value;
				}
		}
		#endregion

		#region Current ConnectionProfile
	    private string FConnectionProfile;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public string ConnectionProfile
		{
			get
			{
				return FConnectionProfile;
			}
			set
			{
				// Only a different profile runs ClearGridColumn, so assigning the same profile
				// string again does nothing.
				if (FConnectionProfile != value)
				{
					FConnectionProfile = value;
                    ClearGridColumn();
				}
			}
		}
		#endregion

			#region Current Database IsValid Connecton
		private bool FIsValidConnection;
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsValidConnecton
		{
			get
			{
				return FIsValidConnection;
			}
			set
			{
				FIsValidConnection = value;
			}
		}
		#endregion



		#region current DBHelper
		private TuningLabDBAccessHelper FDBAccessHelper;
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TuningLabDBAccessHelper DBAccessHelper
		{
			get { return FDBAccessHelper; }
			set 
			{
				FDBAccessHelper = value;
				// A non-null helper also pushes its ProfileString into ConnectionProfile, so
				// switching to a helper for another profile runs the profile-change step;
				// assigning null keeps the old profile.
				if (FDBAccessHelper != null)
				{
					ConnectionProfile = FDBAccessHelper.ProfileString;
				}
			}
		}
		#endregion

		#region current list
		private TSQLRelatedDBObjectList FCurrentSourceList;
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TSQLRelatedDBObjectList CurrentSourceList
		{
			get { return FCurrentSourceList; }
			set
			{
				// The new list is applied on the UI thread through Invoke. If the handle is not
				// created yet, the value is dropped and the getter keeps returning the previous
				// list.
				if (this.IsHandleCreated)
				{
					this.Invoke(new delegate_SetDataSource(SetDataSource), value);
				}
			}
		}
         #endregion

        #region current session
	    private TuningSession FCurrentSession;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public TuningSession CurrentSession
        {
            set
            {
                // The session and scenario together form the concurrency key built in
                // GetKeysToCheck; the session's Mode is also read when the reorganize dialog
                // opens, so the session must be set before that button is used.
                if (FCurrentSession != value)
                {
                    FCurrentSession = value;
                }
            }
        }
        #endregion

		#region save list
		/// <summary>
		/// Cache of every object seen since the last connection change. SetDataSource swaps each
		/// incoming object for a cached one with the same Name, User and Database, so fetched
		/// columns, indexes and statistics survive a new source list.
		/// </summary>
		private List<TSQLRelatedDBObject> FSavedList;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public List<TSQLRelatedDBObject> SavedList
		{
			get { return FSavedList; }
		}

		/// <summary>
		/// Replaces the cache reference itself, so the caller's list becomes shared with this
		/// control.
		/// </summary>
		public void SetSavedList(List<TSQLRelatedDBObject> aValue)
		{
			FSavedList = aValue;
		}
		#endregion

		#region statistic struct
		private DataTable FStatisticStruct;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public DataTable StatisticStruct
		{
			get { return FStatisticStruct; }
			set { FStatisticStruct = value; }
		}
		#endregion

		#region index columns
		/// <summary>
		/// Per-grid layout state: each Show list keeps the column order and visibility edited by
		/// drag and drop, and each Sort list keeps the sort columns; the layout methods load and
		/// save both.
		/// </summary>
		private BindingList<GridColumn> ShowIndexesColumns;
		private BindingList<GridColumn> SortIndexesColumns;
		#endregion

		#region stat columns
		private BindingList<GridColumn> ShowTablesStatsColumns;
		private BindingList<GridColumn> SortTablesStatsColumns;
		#endregion

		#region column columns
		private BindingList<GridColumn> ShowColInfoColumns;
		private BindingList<GridColumn> SortColInfoColumns;
		#endregion

		#region summary columns
		private BindingList<GridColumn> ShowTablesSummaryColumns;
		private BindingList<GridColumn> SortTablesSummaryColumns;
		#endregion

		#region statistic info
		/// <summary>
		/// FTableStatistic is the summary grid's source, holding one row per table taken from that
		/// table's own statistic row. FShowInfo mirrors the option read in SetDataSource and gates
		/// statistic loading. FNotexistObjs collects the comma-terminated names of tables whose
		/// statistics came back empty.
		/// </summary>
		private DataTable FTableStatistic;
		private bool FShowInfo;
		private string FNotexistObjs;
		#endregion

		#region nodes
		/// <summary>
		/// Top-level tree nodes shared by both trees; their order matches FCurrentSourceList, which
		/// SetDataSource relies on when it reads nodes[i].
		/// </summary>
		private DataNodes<TSchemaType, TSQLRelatedDBObject> nodes;
		#endregion

		#region Current Scenario
	    private Scenario FCurrentScenario;

	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
	    public Scenario CurrentScenario
	    {
	        set
	        {
	            if (FCurrentScenario != value)
	            {
	                FCurrentScenario = value;
	            }

	        }
	    }
        #endregion
		#endregion

		#region Constructor
		/// <summary>
		/// Controls are built first; then, outside design mode, the lists, the node collection and
		/// the handlers are set up. The inner tree's BeforeExpand handler is the same one the
		/// designer code wires to trvTables, and both trees share one tooltip controller.
		/// </summary>
		public ucSchemaInfo()
		{
			InitializeComponent();
            if (!this.DesignMode)
            {
                ucPopupTreeEdit1.InnerTree.BeforeExpand += new BeforeExpandEventHandler(ucPopupTreeEdit1_InnerTree_BeforeExpand);
                tabMain.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
                FSavedList = new List<TSQLRelatedDBObject>();
                ucPopupTreeEdit1.InnerHyperLinkEdit.ToolTipController = ucPopupTreeEdit1.InnerTree.ToolTipController;
                trvTables.ToolTipController = ucPopupTreeEdit1.InnerTree.ToolTipController;

                ShowIndexesColumns = new BindingList<GridColumn>();
                SortIndexesColumns = new BindingList<GridColumn>();
                ShowColInfoColumns = new BindingList<GridColumn>();
                SortColInfoColumns = new BindingList<GridColumn>();
                ShowTablesStatsColumns = new BindingList<GridColumn>();
                SortTablesStatsColumns = new BindingList<GridColumn>();
                ShowTablesSummaryColumns = new BindingList<GridColumn>();
                SortTablesSummaryColumns = new BindingList<GridColumn>();
                FTableStatistic = new DataTable();
                nodes = new DataNodes<TSchemaType, TSQLRelatedDBObject>();

                SelectNodeID = -1;
                ucPopupTreeEdit1.InnerContainer.Appearance.BackColor = Color.FromArgb(236, 246, 255);
                trvTables.DoubleClick += new EventHandler(trvTables_DoubleClick);
                SQLEditViewQuery.AttachCommonPopup(true);
                ZenmeMex.Common.CustomFontUtil.Subscribe(CustomFontUserType.SchemaInfo, this);
            }
		}


		#region more constructor for test create
		/// <summary>
		/// Builds the controls only: the column lists, nodes, SavedList and handler wiring made by
		/// the parameterless constructor are not created here, and aConnStr is not read.
		/// </summary>
		public ucSchemaInfo(string aConnStr)
		{
			InitializeComponent();
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// Undoes the font subscription made in the constructor before the designer components
			// are disposed.
			ZenmeMex.Common.CustomFontUtil.Unsubscribe(this);
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region process UI
		#region show ToolTip
		/// <summary>
		/// Builds tooltips for the popup's tree and its link editor. A tree cell shows Object_Type
		/// when its row is a raw object, or the TSchemaType name when the row is a DataNode. The
		/// link editor shows the type of the node held in EditValue.
		/// </summary>
		private void ucPopupTreeEdit1_ShowToolTipforNode(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			if (e.SelectedControl is TreeList)
			{
				TreeList tree = e.SelectedControl as TreeList;
				TreeListHitInfo hitInfo = tree.CalcHitInfo(e.ControlMousePosition);
				TreeListNode node = hitInfo.Node;
				string strToolTipContent = string.Empty;
                if (hitInfo.HitInfoType == HitInfoType.Cell)
                {
                    if (tree.GetDataRecordByNode(node) is TSQLRelatedDBObject)
                    {
                        strToolTipContent = (tree.GetDataRecordByNode(node) as TSQLRelatedDBObject).Object_Type;
                    }
                    else if(tree.GetDataRecordByNode(node) is DataNode<TSchemaType, TSQLRelatedDBObject>)
                    {
                        strToolTipContent = (tree.GetDataRecordByNode(node) as DataNode<TSchemaType, TSQLRelatedDBObject>).Type.ToString();
                    }
                    ToolTipControlInfo content = new ToolTipControlInfo(new TreeListCellToolTipInfo(node, hitInfo.Column, null), strToolTipContent);
                    e.Info = content;
                }
			}
            else if (e.SelectedControl is DevExpressHyperLinkEdit)
			{
				if (ucPopupTreeEdit1.InnerTree.FocusedNode != null)
				{
					ucPopupTreeEdit1.InnerHyperLinkEdit.ToolTip = (ucPopupTreeEdit1.EditValue as DataNode<TSchemaType, TSQLRelatedDBObject>).Type.ToString(); 
				}
            }
		}
		#endregion

		#region intialization
		/// <summary>
		/// Editor and node events are wired here rather than in the constructor. The insert event
		/// of the node collection drives statistic loading through nodes_OnInsertItem.
		/// </summary>
		private void ucSchemaInfo_Load(object sender, EventArgs e)
		{
            if (this.DesignMode)
            {
                return;
            }
			ucPopupTreeEdit1.BeforeFocusNode += new BeforeFocusNodeEventHandler(ucPopupTreeEdit1_BeforeFocusNode);
			ucPopupTreeEdit1.FocusedNodeChanged += new FocusedTreeNodeChangedEventHandler(ucPopupTreeEdit1_FocusedNodeChanged);
			ucPopupTreeEdit1.ShowToolTipforNode += new ToolTipControllerGetActiveObjectInfoEventHandler(ucPopupTreeEdit1_ShowToolTipforNode);
			ucPopupTreeEdit1.ButtonClick += new ButtonClickedEventHandler(ucPopupTreeEdit1_ButtonClick);
			ucPopupTreeEdit1.CustomHeadButton += new CustomHeadButtonEventHandler(ucPopupTreeEdit1_CustomHeadButton);
			ucPopupTreeEdit1.QueryPopUp += new CancelEventHandler(ucPopupTreeEdit1_QueryPopUp);
            nodes.OnInsertItem += new DataNodes<TSchemaType, TSQLRelatedDBObject>.delegate_InsertItem(nodes_OnInsertItem);
            AttachCommonPopup();
		}

        private void AttachCommonPopup()
        {
            // Gives the statistics grid the shared grid context menu, bound to this control's bar
            // manager.
            TCommonPopupActions.GridView.AttachMenu(barMag, emptyPopup, grdViewTabStats);
        }


		#endregion

		#region pop winodow must be in the view
		private void ucPopupTreeEdit1_QueryPopUp(object sender, CancelEventArgs e)
		{
			// Keeps the drop-down at least as wide as the link editor less 22 pixels: with a
			// 670-pixel editor, a 500-pixel container is widened to 648.
			if (ucPopupTreeEdit1.InnerContainer.Width < ucPopupTreeEdit1.InnerHyperLinkEdit.Width - 22)
			{
				ucPopupTreeEdit1.InnerContainer.Width = ucPopupTreeEdit1.InnerHyperLinkEdit.Width - 22;
			}
		}
		#endregion

		#region click the link button to show list
		private void ucPopupTreeEdit1_CustomHeadButton(object sender, CustomHeadButtonEventArgs e)
		{
			// With no node focused, the click gives the editor its focused look and falls back to
			// the summary; otherwise only the label background is made transparent.
			if (ucPopupTreeEdit1.InnerTree.FocusedNode == null)
			{
				(e.Editor as DevExpressHyperLinkEdit).SetToHasFocus();
				SetTopNodeInfo();
			}
			else
			{
				(e.Editor as DevExpressHyperLinkEdit).InnerLable.Appearance.BackColor = Color.Transparent;
			}
		}
		#endregion

		#region focus the top ndoe
		private void ucPopupTreeEdit1_ButtonClick(object sender, ButtonClickedEventArgs e)
		{
			// Only the first head button, the one captioned as the summary, leads back to the
			// summary page.
			if (e.Button == ucPopupTreeEdit1.HeadButtons[0])
			{
				SetTopNodeInfo();
			}
		}
		#endregion

		#endregion

		#region concurrent
		#region  action on grid
		private enum TAction
		{
			GetSchemaDetail
		}
		#endregion


	    /// <summary>
	    /// Returns whether a schema-detail load may go ahead. Exit refuses outright. ExitCheck
	    /// removes each key whose rule result was Yield and refuses if none remain. Any other
	    /// result refuses only when there were no keys. IsActionAllowed shows its warning for Exit
	    /// and ExitCheck before this switch runs.
	    /// </summary>
	    private bool Action_OnGrid(TAction aAction, object aArg)
		{
		    var CheckRtn = ConcurrentSearchingRtn.NoKeyLeftToCheck;
			List<TConcurrentSearchingObj> concurrentObjs = new List<TConcurrentSearchingObj>();

			List<List<string>> Keys = GetKeysToCheck(aAction, aArg);
			CheckRtn = IsActionAllowed(aAction, Keys, ref concurrentObjs);
			switch (CheckRtn)
			{
				case ConcurrentSearchingRtn.Exit:
					return false;

				case ConcurrentSearchingRtn.ExitCheck:
					foreach (var concomingObj in concurrentObjs)
					{
						if (concomingObj.HitConcurrentRuleRtn == ConcurrentSearchingRtn.Yield)
						{
                            // List.Remove compares List<string> instances by reference, since that
                            // type does not override Equals, so a key is dropped only when the
                            // reported Keys object is the same list instance.
                            Keys.Remove(concomingObj.ConcurrentObj.Keys);
						}
					}
					if (Keys.Count <= 0)
					{
						return false;
					}
					break;
     
				case ConcurrentSearchingRtn.NoKeyLeftToCheck:
				default:
					if (Keys.Count <= 0)
					{
						return false;
					}
					break;
			}

			return true;
		}

		#region get keys for a action
		/// <summary>
		/// GetSchemaDetail yields one key built from the current session and scenario, so for that
		/// action the list holds exactly one entry.
		/// </summary>
		private List<List<string>> GetKeysToCheck(TAction aAction, object aArg)
		{
		    var result = new List<List<string>>();
			switch (aAction)
			{
				case TAction.GetSchemaDetail:
					result.Add(SQLLabCommon.ToKey(FCurrentSession, FCurrentScenario));
					break;
			}
			return result;
		}
		#endregion

		#region check the action is allowed or not
		/// <summary>
		/// An empty key list returns ExitCheck at once, with no warning and with the out list left
		/// unchanged; otherwise a fresh list is created and filled by the contend check.
		/// </summary>
		private ConcurrentSearchingRtn IsActionAllowed(TAction aActionWantToPerform, List<List<string>> Keys, ref List<TConcurrentSearchingObj> aSearchingObjList)
		{
		    var Rtn = ConcurrentSearchingRtn.NoKeyLeftToCheck;
			if (Keys.Count <= 0)
			{
				Rtn = ConcurrentSearchingRtn.ExitCheck;
				return Rtn;
			}
			aSearchingObjList = new List<TConcurrentSearchingObj>();
			switch (aActionWantToPerform)
			{
				case TAction.GetSchemaDetail:
                    Rtn = Concurrent(Keys, TLabProcessing.GetSchemaDetail, null, ConcurrentAction.Contend, ref aSearchingObjList);
					break;
				default:
					break;
			}
			if (Rtn == ConcurrentSearchingRtn.Exit || Rtn == ConcurrentSearchingRtn.ExitCheck)
			{
				MessageBox.ShowMessage.Warning(rcString.CheckConcurrentError_Content, rcString.CheckConcurrentError_Head, MessageBoxButtons.OK);
			}

			return Rtn;
		}
		#endregion

		#region concurrent
		/// <param name="keys">the Key of Type Processed</param>
		/// <param name="action">the Type of the Operation</param>
		/// <param name="status">the destination status of the operation Processed</param>
		/// <param name="ConcurrentAction">what kind Concurrent the operation Processed</param>
        private ConcurrentSearchingRtn Concurrent(List<List<string>> keys, Object action, Object status, ConcurrentAction ConcurrentAction, ref List<TConcurrentSearchingObj> aSearchingObjList)
		{
			// Hands the host's ConcurrentManipulation handler, the keys, the action and the mode
			// to the shared helper, which fills aSearchingObjList.
			return SQLLabCommon.Concurrent(ConcurrentManipulation, keys, action, status, ConcurrentAction, ref aSearchingObjList);
		}
		#endregion
		#endregion

		#region helper function

		#region clear all data but saveList
		/// <summary>
		/// Resets the display to an empty summary without touching SavedList, so cached object
		/// details remain for the next source list. Grid columns are cleared before the sources are
		/// set to null, and each source change is wrapped in BeginUpdate/EndUpdate.
		/// </summary>
		public void Clear()
		{
			this.SuspendLayout();
			FTableStatistic.Columns.Clear();

			grdViewTables.Columns.Clear();
			grdViewTabStats.Columns.Clear();
			gridViewColumns.Columns.Clear();
			gridViewIndexes.Columns.Clear();

			//must refresh datasource, otherwise the columns may not be fully uninitialized
			trvTables.BeginUpdate();
			trvTables.DataSource = null;
			trvTables.EndUpdate();

			//must refresh datasource, otherwise the columns may not be fully uninitialized
			grdTables.BeginUpdate();
			grdTables.DataSource = null;
			grdTables.EndUpdate();

			grdColumns.BeginUpdate();
			grdColumns.DataSource = null;
			grdColumns.EndUpdate();
		
			grdIndexes.BeginUpdate();
			grdIndexes.DataSource = null;
			grdIndexes.EndUpdate();
		
			grdTabStats.BeginUpdate();
			grdTabStats.DataSource = null;
			grdTabStats.EndUpdate();

			nodes.Clear();
			FTableStatistic.Clear();

			ucPopupTreeEdit1.Clear();
			tabMain.SelectedTabPageIndex = 0;
			lblStats.Text = "";
            SQLEditViewQuery.SQLText = "";
			splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel1;
            ucPopupTreeEdit1.ShowHead = true;
			ucPopupTreeEdit1.HeadButtons[0].Caption = rcString.Schema_Summary;
			ucPopupTreeEdit1.HeadButtons[0].Image = imgSchemaTypeList.Images[C_ICON_SUMMARY];
			ucPopupTreeEdit1.InnerHyperLinkEdit.Text = rcString.Schema_Summary;
			ucPopupTreeEdit1.InnerHyperProperties.Image = imgSchemaTypeList.Images[C_ICON_SUMMARY];
			btnIndex.Enabled = false;
			btnAnalyzed.Enabled = false;
            FNotexistObjs = "";
			this.ResumeLayout();
		}

		/// Clear all data when the connection changed
        public void ClearAllDataWhenConnectionChanged()
        {
            // Only the cache is emptied here; the displayed data stays until Clear runs or a new
            // source list arrives.
            SavedList.Clear();
        }

		#region refresh list context
		/// <summary>
		/// Empties the cached dependence list and nulls the column and index tables of each object
		/// in the current list; an emptied Dependence makes the next expand query the view's
		/// dependences again. CurrentSourceList must not be null.
		/// </summary>
		public void ClearListContext()
		{
			for (int i = 0; i < CurrentSourceList.Count; i++)
			{
				CurrentSourceList[i].Dependence.Clear();
				CurrentSourceList[i].TabColumns = null;
				CurrentSourceList[i].TabIndexes = null;
			}
		}
		#endregion
        /// <summary>
        /// Switches between the normal panels and the full-size describe panel. NormalContent sets
        /// the text and shows the normal panels. NoContent and ErrorContent keep the old text when
        /// aDescText is empty. ReConnection ignores aDescText and writes the fixed not-connected
        /// text with a connect link, whose ID RichEdtSchemaInfo_LinkClicked checks.
        /// </summary>
        public void ShowDescribeInfo(TDescribeType aDescribeType, string aDescText)
        {
            switch (aDescribeType)
            {
                case TDescribeType.NormalContent:
                    {
                        pnlDescribe.Visible = false;
                        pnlTop.Visible = true;
                        pnlFill.Visible = true;
                        RichEdtSchemaInfo.Text = aDescText;
                        this.Refresh();
                        break;
                    }
                case TDescribeType.NoContent:
                case TDescribeType.ErrorContent:
                    {
                        pnlTop.Visible = false;
                        pnlFill.Visible = false;
                        pnlDescribe.Visible = true;
                        picInforType.Visible = false;
                        RichEdtSchemaInfo.ForeColor = Color.Black;
                        RichEdtSchemaInfo.Font = new Font(RichEdtSchemaInfo.Font, FontStyle.Regular);
                        pnlDescribe.Padding = new System.Windows.Forms.Padding(6);
                        if (!string.IsNullOrEmpty(aDescText))
                        {
                            RichEdtSchemaInfo.Text = aDescText;
                            this.Refresh();
                        }
                        break;
                    }
                case TDescribeType.ReConnection:
                    {
                        pnlTop.Visible = false;
                        pnlFill.Visible = false;
                        pnlDescribe.Visible = true;
                        picInforType.Visible = false;
                        pnlDescribe.Focus();
                        RichEdtSchemaInfo.ForeColor = Color.Black;
                        RichEdtSchemaInfo.Font = new Font(RichEdtSchemaInfo.Font, FontStyle.Regular);
                        RichEdtSchemaInfo.RtfFormatWithLink(rcString.Schema_NotConnectedDesc, new RichEditLink(rcString.Schema_ConnectLink, rcString.Schema_ConnectLink));
                        pnlDescribe.Padding = new System.Windows.Forms.Padding(6);
                        this.Refresh();
                        break;
                    }
            }
        }
		#endregion

        private void ClearGridColumn()
        {
        }

		#region proc

		#region get that needs Row Number380
		/// <summary>
		/// Pixel height for aRowCount rows of 15 pixels, with a count-dependent adjustment: 1 row
		/// gives 15+3=18, 2 give 30+2=32, 3 give 45, 4 give 60-2=58, and 5 give 75-4=71.
		/// </summary>
		private int GetRowVirtualHeight(int aRowCount)
		{
			int vResult = 15 * aRowCount;
			int vReduce = 0;
			if (aRowCount == 1)
			{
				vReduce = -3;
			}
			else if (aRowCount == 2)
			{
				vReduce = -2;
			}
			else if (aRowCount == 3)
			{
				vReduce = 0;
			}
			else
			{
				vReduce = aRowCount * 2 - 6;
			}
			vResult -= vReduce;

			return vResult;
		}
		#endregion

		#region sort list
		/// <summary>
		/// we need sort the list first, then send it to DevextresGridView
		/// </summary>
		/// <param name="aList"></param>
		private void SortList(TSQLRelatedDBObjectList aList)
		{
			// Copies the list to an array, sorts it with the ScenariosCompare comparer built with
			// the User key, then refills the same list instance in that order.
			TSQLRelatedDBObject[] vArr = new TSQLRelatedDBObject[aList.Count];
			aList.CopyTo(vArr, 0);
			IComparer vObjCompare = new ScenariosCompare(C_User);
			Array.Sort(vArr, vObjCompare);
			aList.Clear();
			for (int i = 0; i < vArr.Length; i++)
			{
				aList.Add(vArr[i]);
			}
		}
		#endregion

		#region get the row index
		/// <summary>
		/// Finds a summary row by its table name, owner and database columns, using case-sensitive
		/// string equality; a DBNull cell never matches. Returns -1 for a null table or when
		/// nothing matches.
		/// </summary>
		private int TableRowIndex(DataTable aDt, string aName, string aOwner, string aDatabase)
		{
			if (aDt == null)
			{
				return -1;
			}
			DataRow vDr = null;
			for (int i = 0; i < aDt.Rows.Count; i++)
			{
				vDr = aDt.Rows[i];
				if (aName.Equals(vDr[C_TABLE_NAME])
				&& aOwner.Equals(vDr["TABLE_OWNER"])
				&& aDatabase.Equals(vDr["TABLE_QUALIFIER"]))
				{
					return i;
				}
			}
			return -1;
		}
		#endregion 

		#region get the object index
		/// <summary>
		/// The same three-part match over Name, User and Database against the cache; returns the
		/// first matching index, or -1.
		/// </summary>
		private int GetObjectIndexfromList(List<TSQLRelatedDBObject> aList, string aName, string aOwner, string aDatabase)
		{
			if (aList == null)
			{
				return -1;
			}
			TSQLRelatedDBObject vObj = null;
			for (int i = 0; i < aList.Count; i++)
			{
				vObj = aList[i];
				if (aName.Equals(vObj.Name) && aOwner.Equals(vObj.User)
				&& aDatabase.Equals(vObj.Database))
				{
					return i;
				}
			}
			return -1;
		}
		#endregion

		#region get dbschemaobj by nodedata
		private TSQLRelatedDBObject GetSchemaObjByNodeData(TSQLRelatedDBObjectList aList, TSQLRelatedDBObject aCompareObj)
		{
			TSQLRelatedDBObject vObj = null;
			if (aCompareObj != null)
			{
				foreach (TSQLRelatedDBObject vObjTemp in aList)
				{
					if (vObjTemp.Name == aCompareObj.Name
					&& vObjTemp.Object_Type == aCompareObj.Object_Type
					&& vObjTemp.User == aCompareObj.User
					&& vObjTemp.Database == aCompareObj.Database)
					{
						vObj = vObjTemp;
						break;
					}
					if (vObjTemp.Dependence.Count > 0)
					{
						GetSchemaObjByNodeData(vObjTemp.Dependence, aCompareObj);
					}
				}
			}
			return vObj;
		}
		#endregion
		#endregion

		#region converter
		/// <summary>
		/// USER TABLE and TABLE map to Table and VIEW maps to View; anything else, including null,
		/// falls through to Summary.
		/// </summary>
		private TSchemaType ConvertType(string aType)
		{
			TSchemaType vResult = TSchemaType.Summary;
			switch (aType)
			{
				case C_User_TABLE:
				case C_TABLE:
					vResult = TSchemaType.Table;
					break;
				case C_VIEW:
					vResult = TSchemaType.View;
					break;
			}

			return vResult;
		}
		#endregion

		#region get treenode's image
		private int GetTypeIcon(TSchemaType aType)
		{
			int vResult = C_ICON_SUMMARY;
			switch (aType)
			{
				case TSchemaType.Table:
					vResult = C_ICON_TABLE;
					break;
				case TSchemaType.View:
					vResult = C_ICON_VIEW;
					break;

				default:
					vResult = C_ICON_SUMMARY;
					break;
			}
			return vResult;
		}
		#endregion

        #region set the selected rows
        /// <summary>
        /// Selects the rows of the columns grid whose Column_name appears anywhere in the
        /// index_keys text of the focused index. The test is a plain substring search, so with keys
        /// "OrderID, CustomerID" a column named "ID" is selected too. Empty key text leaves the
        /// current selection alone.
        /// </summary>
        private void SetColumnsViewSelectRows()
        {
            string strKeys = string.Concat(gridViewIndexes.GetFocusedRowCellValue("index_keys"));
            if (string.IsNullOrEmpty(strKeys))
            {
                return; 
            }
            gridViewColumns.ClearSelection();
            for (int i = 0; i < gridViewColumns.DataRowCount; i++)
            {
                string strColName = string.Concat(gridViewColumns.GetRowCellValue(i, C_COLUMN_NAME));
                if (strKeys.IndexOf(strColName) >= 0)
                {
                    gridViewColumns.SelectRow(i);
                }
            }
        }
        #endregion

		#region rename column caption
		/// <summary>
		/// Builds readable captions from field names. A name with underscores becomes lower-case
		/// words, then title case: TABLE_NAME gives Table Name. Otherwise a space goes before each
		/// later capital, unless the name starts with two capitals: IndexName gives Index Name,
		/// while CARDINALITY gives Cardinality. Title casing follows the current thread's culture.
		/// </summary>
		private void RenameColumnCaption(GridView aView)
		{
			for (int i = 0; i < aView.Columns.Count; i++)
			{
				GridColumn vColumn = aView.Columns[i];
				if (vColumn != null && !string.IsNullOrEmpty(vColumn.FieldName))
				{
					TextInfo vTextInfo = Thread.CurrentThread.CurrentCulture.TextInfo;
					if (vColumn.FieldName.IndexOf("_") >= 0)
					{
						string vCaption = vColumn.FieldName.Replace("_", " ").ToLower();
						vColumn.Caption = vTextInfo.ToTitleCase(vCaption);
					}
					else
					{
						char[] vChars = vColumn.FieldName.ToCharArray();
						StringBuilder vBuilder = new StringBuilder();
						bool vStartsWithAcronym = vChars.Length > 1
							&& vChars[0] >= 'A' && vChars[0] <= 'Z'
							&& vChars[1] >= 'A' && vChars[1] <= 'Z';
						for (int j = 0; j < vChars.Length; j++)
						{
							if (!vStartsWithAcronym && vChars[j] >= 'A' && vChars[j] <= 'Z' && vBuilder.Length != 0)
							{
								vBuilder.Append(' ');
							}
							vBuilder.Append(vChars[j]);
						}
						vColumn.Caption = vTextInfo.ToTitleCase(vBuilder.ToString().ToLower());
					}
				}
			}
		}
		#endregion


		#region check node
		/// <summary>
		/// Refocuses the stored node by ID in the rebuilt popup tree, or returns to the summary
		/// when the ID is -1.
		/// </summary>
		private void SetFocusedNode()
		{
			if (FSelectNodeID != -1)
			{
				ucPopupTreeEdit1.InnerTree.SetFocusedNode(ucPopupTreeEdit1.InnerTree.FindNodeByID(FSelectNodeID));
			}
			else
			{
				SetTopNodeInfo();
			}
		}
		#endregion

		#region set control visible
		/// <summary>
		/// Table shows the statistics header, the indexes and the columns with the statistics grid.
		/// View hides the header and the index panel, keeping only Panel2 with the columns tab, and
		/// shows the view-query panel in place of the statistics grid. Other types leave the layout
		/// unchanged.
		/// </summary>
		private void SetControlVisable(TSchemaType aType)
		{
			switch (aType)
			{
				case TSchemaType.Table:
					panTopStats.Visible = true;
					splitContainerControl3.PanelVisibility = SplitPanelVisibility.Both;
					tabView.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
					tabView.SelectedTabPage = tabColumnsPage;
					// Two text rows plus the spacer above the rich-text box: 32 pixels plus
					// panEmpty's height.
					panTopStats.Height = GetRowVirtualHeight(2) + panEmpty.Height;
					panView.Visible = false;
					labStatSummary.Visible = true;
					btnShowDetailStat.Visible = true;
					grdTabStats.Visible = true;
					spltforColumnandTabStats.PanelVisibility = SplitPanelVisibility.Both;
					break;
				case TSchemaType.View:
					panTopStats.Visible = false;
					splitContainerControl3.PanelVisibility = SplitPanelVisibility.Panel2;
					panView.Visible = true;
					tabView.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
					tabView.SelectedTabPage = tabColumnsPage;
					spltforColumnandTabStats.PanelVisibility = SplitPanelVisibility.Both;
					labStatSummary.Visible = false;
					btnShowDetailStat.Visible = false;
					grdTabStats.Visible = false;
					break;
			}
		}
		#endregion

		#region  set source
		/// <summary>
		/// Runs on the UI thread through the CurrentSourceList setter. It merges the incoming list
		/// with SavedList, rebuilds the shared node collection and binds it to both trees, then
		/// refreshes the summary grid, restores the focused node and updates the button state.
		/// </summary>
		private void SetDataSource(TSQLRelatedDBObjectList aValue)
		{
			FCurrentSourceList = aValue;
            FShowInfo = TParaSQLab.Instance.ShowTableStatisticInScheamInfo;
            //retrieve node id
			int vNodeID = FSelectNodeID;

			this.SuspendLayout();
			trvTables.BeginUpdate();
			try
			{
				//upate view
				nodes.Clear();
				// Only the rows are cleared; the statistic columns stay, so rows added again keep
				// the same schema.
				FTableStatistic.Clear();
				//fill list and make list save to our list
				if (CurrentSourceList != null && CurrentSourceList.Count > 0)
				{
				    ucPopupTreeEdit1.ShowHead = true;
				    ucPopupTreeEdit1.HeadButtons[0].Caption = rcString.Schema_Summary;
				    ucPopupTreeEdit1.HeadButtons[0].Image = imgSchemaTypeList.Images[C_ICON_SUMMARY];
                    // When a node is focused, the editor keeps that node's name and icon;
                    // otherwise the editor and the main tab show the summary.
                    if (ucPopupTreeEdit1.InnerTree.FocusedNode != null)
					{
						ucPopupTreeEdit1.InnerHyperLinkEdit.Text = (ucPopupTreeEdit1.EditValue as DataNode<TSchemaType, TSQLRelatedDBObject>).Name;
						ucPopupTreeEdit1.InnerHyperProperties.Image = imgSchemaTypeList.Images[GetTypeIcon((ucPopupTreeEdit1.EditValue as DataNode<TSchemaType, TSQLRelatedDBObject>).Type)];
					}
					else
					{
						ucPopupTreeEdit1.InnerHyperLinkEdit.Text = rcString.Schema_Summary;
						ucPopupTreeEdit1.InnerHyperProperties.Image = imgSchemaTypeList.Images[C_ICON_SUMMARY];
						tabMain.SelectedTabPageIndex = 0;
					}


					string vCompareName = "";
					for (int i = 0; i < FCurrentSourceList.Count; i++)
					{
						//init list saved
						int vIndex = GetObjectIndexfromList(SavedList
						, FCurrentSourceList[i].Name
						, FCurrentSourceList[i].User
						, FCurrentSourceList[i].Database);
						// A cached object replaces the incoming one in the list, keeping its
						// fetched details and flags. A new object has each load flag and its
						// script reset before it joins the cache, so its details are fetched on
						// first use.
						if (vIndex >= 0)
						{
							FCurrentSourceList[i] = SavedList[vIndex];
						}
						else
						{
							FCurrentSourceList[i].IsUpdatedColumns = false;
							FCurrentSourceList[i].IsUpdatedIndexes = false;
							FCurrentSourceList[i].IsRefreshStats = false;
							FCurrentSourceList[i].IsUpdateDependence = false;
							FCurrentSourceList[i].IsUpdateTableHelpInfo = false;
							FCurrentSourceList[i].IsUpdateTableStatisticInfo = false;
							FCurrentSourceList[i].NoTextForViewObjError = false;
							FCurrentSourceList[i].Script = "";
							SavedList.Add(FCurrentSourceList[i]);
						}
						//add node to list
						vCompareName = FCurrentSourceList[i].Database + "." + FCurrentSourceList[i].User + "." + FCurrentSourceList[i].Name;
						switch (FCurrentSourceList[i].Object_Type)
						{
							case C_User_TABLE:
                            case C_TABLE:
                            case C_TEMPTABLE:
								nodes.Add(new DataNode<TSchemaType, TSQLRelatedDBObject>(vCompareName, TSchemaType.Table, FCurrentSourceList[i]));
								break;
							case C_VIEW:
								nodes.Add(new DataNode<TSchemaType, TSQLRelatedDBObject>(vCompareName, TSchemaType.View, FCurrentSourceList[i]));
								// View nodes are marked expandable before their dependences are
								// known, so that expanding one can load them.
								nodes[i].HasChildren = true;
								break;
							default:
								// Any other type is rewritten on the object itself to USER TABLE
								// and shown as a table.
								FCurrentSourceList[i].Object_Type = C_User_TABLE;
								nodes.Add(new DataNode<TSchemaType, TSQLRelatedDBObject>(vCompareName, TSchemaType.Table, FCurrentSourceList[i]));
								break;
						}
						if (FCurrentSourceList[i] != null && FCurrentSourceList[i].Dependence.Count > 0)
						{
							// nodes[i] is the node just added, because exactly one node is added
							// per source item; its children come from the object's cached
							// dependences.
							FillChildNodesByDBSchemaList(nodes[i], nodes[i].Data.Dependence);
						}
					}
					// Both trees bind the same node collection, so they show the same objects.
					ucPopupTreeEdit1.DataSource = nodes;
					trvTables.DataSource = nodes;
				}
			}
			finally
			{
				trvTables.EndUpdate();
				// Runs in the finally block, so the summary grid is rebound even when filling
				// fails and shows whatever statistic rows were gathered.
				RefreshGridData(grdTables, FTableStatistic);
				this.ResumeLayout();
			}
			trvTables.RefreshDataSource();
			trvTables.Refresh();
			ucPopupTreeEdit1.InnerTree.RefreshDataSource();

			//restore node's ID
			FSelectNodeID = vNodeID;
			if (ucPopupTreeEdit1.IsHandleCreated)
			{
				// Refocusing and the button update go through Invoke on the owning controls, after
				// the trees have their data.
				ucPopupTreeEdit1.Invoke(new delegate_GeneralProc(this.SetFocusedNode));
			}

			//update action
			if (this.IsHandleCreated)
			{
				this.Invoke(new delegate_GeneralProc(this.UpdateAction));
			}
		}
		#endregion

		#region recursion fill list
		/// <summary>
		/// Rebuilds a node's children from cached dependence objects. USER TABLE in any case
		/// becomes a table node, and VIEW becomes a view node filled recursively from its own
		/// dependences. Other types, including plain TABLE, are skipped. Child names take the form
		/// User.Name.
		/// </summary>
		private void FillChildNodesByDBSchemaList(DataNode<TSchemaType, TSQLRelatedDBObject> aParentNode, BindingList<TSQLRelatedDBObject> aSchemaList)
		{
			if (aSchemaList == null)
			{
				return;
			}
			aParentNode.Nodes.Clear();
			string vCompareName = "";
			foreach (TSQLRelatedDBObject vObj in aSchemaList)
			{
				vCompareName = vObj.User + "." + vObj.Name;
				switch (vObj.Object_Type.ToUpper())
				{
					case C_User_TABLE:
						aParentNode.Nodes.Add(new DataNode<TSchemaType, TSQLRelatedDBObject>(vCompareName, TSchemaType.Table, vObj));
						break;
					case C_VIEW:
						aParentNode.Nodes.Add(new DataNode<TSchemaType, TSQLRelatedDBObject>(vCompareName, TSchemaType.View, vObj));
						FillChildNodesByDBSchemaList(aParentNode.Nodes[aParentNode.Nodes.Count - 1], vObj.Dependence);
						break;
					default:
						break;
				}
			}
		}
		#endregion

		/// <summary>
		/// Queries a view's dependences and appends each one both as a cached object on the view
		/// and as a child node; tables are not queried. Nested views are loaded at once by
		/// recursion, each with its own query. Does nothing without a node or a helper.
		/// </summary>
		private void GetChildNodes(DataNode<TSchemaType, TSQLRelatedDBObject> aNodeObject)
		{
			if (aNodeObject == null || DBAccessHelper == null)
			{
				return;
			}
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			DataTable dt = null;
			if (aNodeObject.Data != null)
			{
				DataNode<TSchemaType, TSQLRelatedDBObject> vNodeChild = null;
				switch (aNodeObject.Type)
				{
					case TSchemaType.View:
						dt = DBAccessHelper.GetViewDependences(aNodeObject.Data.Database, aNodeObject.Data.User, aNodeObject.Data.Name);
						break;
					case TSchemaType.Table:
						break;
				}
				if (dt != null)
				{
					string vCompareName = "";
					string vtagetDataBase;
					string vTargetMessage;
					TSQLRelatedDBObject vChildOBJ;
					foreach (DataRow vDr in dt.Rows)
					{
                        // Each returned name is split at its first dot. For "dbo.Orders", the text
                        // after the dot ("Orders") becomes the first constructor argument and the
                        // text before it ("dbo") the last, while the database comes from
                        // dataBaseName. The name must contain a dot, since the prefix length is
                        // computed as the total length minus the suffix length minus one.
                        int index = vDr[C_name].ToString().IndexOf(".");
						vtagetDataBase = vDr[C_name].ToString().Substring(index + 1);
						vTargetMessage = vDr[C_name].ToString().Substring(0, (vDr[C_name].ToString().Length - vtagetDataBase.Length - 1));
						vChildOBJ = new TSQLRelatedDBObject(vtagetDataBase, vDr[C_OBJECT_TYPE].ToString(), vDr["dataBaseName"] + "", vTargetMessage);
						aNodeObject.Data.Dependence.Add(vChildOBJ);
						// The child node keeps the full returned name as its display name.
						vCompareName = vDr[C_name].ToString();
						switch (vDr[C_OBJECT_TYPE].ToString().ToUpper())
						{
							case C_User_TABLE:
								vNodeChild = new DataNode<TSchemaType, TSQLRelatedDBObject>(vCompareName, TSchemaType.Table, vChildOBJ);
								aNodeObject.Nodes.Add(vNodeChild);
								break;
							case C_VIEW:
								vNodeChild = new DataNode<TSchemaType, TSQLRelatedDBObject>(vCompareName, TSchemaType.View, vChildOBJ);
								vNodeChild.HasChildren = true;
								aNodeObject.Nodes.Add(vNodeChild);
								GetChildNodes(vNodeChild);
								break;
							default:
								break;
						}
					}
					// Only the cached dependence list is sorted; the child nodes keep their
					// insertion order.
					SortList(aNodeObject.Data.Dependence);
				}
			}
			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		#region init statistic info
		/// <summary>
		/// Fills one object's cached help info and, for tables, its statistic row, then copies that
		/// row into FTableStatistic. Help info is fetched only while it is null and not yet marked
		/// updated, and the error text from that fetch is stored on the object.
		/// </summary>
		private void InitStatsInformation(TSQLRelatedDBObject aObj, bool aHasContent)
		{
			DataTable vTable = null;
			string vErrorMsg = "";
			if (aObj.TableHelpInfo == null
            && !aObj.IsUpdateTableHelpInfo )
            {
			        aObj.TableHelpInfo = DBAccessHelper.GetTableHelpInfo(aObj.Database, aObj.User, aObj.Name, ref vErrorMsg);
	                aObj.ErrorMsg = vErrorMsg;
		    }
            // Because && binds tighter than ||, this stops when help info was marked updated yet
            // is still null, or when this call's fetch just reported an error; no statistics are
            // read in either case.
            if (aObj.IsUpdateTableHelpInfo && (aObj.TableHelpInfo == null) || !string.IsNullOrEmpty(vErrorMsg))
			{
				return;
			}
			if (aObj.Object_Type.ToUpper() == C_User_TABLE
			|| aObj.Object_Type.ToUpper() == C_TABLE)
			{
				// Statistics are fetched only while the object has no statistic columns and is not
				// marked updated; the fetched table is disposed at the end of the using block,
				// right after UpdateTableStatistic runs.
				if ((aObj.TabTableStatistic == null || aObj.TabTableStatistic.Columns.Count <= 0)
				&& !aObj.IsUpdateTableStatisticInfo
                && DBAccessHelper != null )
                {
				    using (vTable = DBAccessHelper.GetTableStatistic(aObj.Database, aObj.User, aObj.Name))
				    {
				        aObj.UpdateTableStatistic(vTable);
				    }
                    if ((aObj.TabTableStatistic == null) || aObj.TabTableStatistic.Rows.Count <= 0)
					{
                        // An empty result appends the name with a trailing comma, building text
                        // such as "Orders,Customers,"; a non-empty result sets the summary label
                        // back to its normal black caption.
                        FNotexistObjs = FNotexistObjs + aObj.Name + ",";
					}
					else
					{
						labStatistic.ForeColor = Color.Black;
						labStatistic.Text = rcString.SchemaInfo_SummaryDetails;
                        
					}
				}
				if (FTableStatistic != null)
				{
					if (aObj.TabTableStatistic != null)
					{
						// When the first statistic arrives, or its column count differs,
						// FTableStatistic is replaced by an empty clone of this object's table,
						// which drops rows gathered before. The callers rebind the summary grid
						// afterwards because the grid still holds the old table.
						if (FTableStatistic.Columns.Count == 0 || FTableStatistic.Columns.Count != aObj.TabTableStatistic.Columns.Count)
						{
							FTableStatistic = aObj.TabTableStatistic.Clone();
						}
					}
				}
				// The first statistic row is added for a new table, or overwrites the existing row
				// with the same name, owner and database, so a table appears once however often it
				// is reloaded.
				int vIndex = TableRowIndex(FTableStatistic, aObj.Name, aObj.User, aObj.Database);
				if (aObj.TabTableStatistic != null && aObj.TabTableStatistic.Rows.Count > 0)
				{
					if (vIndex < 0)
					{
						FTableStatistic.Rows.Add(aObj.TabTableStatistic.Rows[0].ItemArray);
					}
					else
					{
						FTableStatistic.Rows[vIndex].ItemArray = aObj.TabTableStatistic.Rows[0].ItemArray;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Loads the object itself, then walks its dependences: USER TABLE children are loaded
		/// directly, and other children recurse so that tables under nested views are reached too.
		/// </summary>
		private void GetTableStatisticInfo(TSQLRelatedDBObject aObj, bool aHasContent)
		{
			InitStatsInformation(aObj, aHasContent);
			foreach (TSQLRelatedDBObject vObj in aObj.Dependence)
			{
				if (vObj.Object_Type.ToUpper() == C_User_TABLE)
				{
					InitStatsInformation(vObj, aHasContent);
				}
				else
				{
					GetTableStatisticInfo(vObj, aHasContent);
				}
			}
		}

		#region get table information
		#region refresh data
		/// <summary>
		/// Rebinding a grid raises its DataSourceChanged event, whose handler reapplies the saved
		/// column order, sort and captions to the freshly generated columns.
		/// </summary>
		private void RefreshGridData(GridControl aGrid, object aSource)
		{
			//must refresh datasource, otherwise the columns may not be fully uninitialized
			aGrid.DataSource = null;
			//must clear all columns, otherwise some column may get wrongly initialized desire to display its auto-generated columns 
			((GridView)aGrid.Views[0]).Columns.Clear();
			
            aGrid.BeginUpdate();
			aGrid.DataSource = aSource;
            aGrid.EndUpdate();
			aGrid.Refresh();
			((GridView)aGrid.Views[0]).RefreshData();
		}
		#endregion

		/// <summary>
		/// Shows one node's details on the details page. The layout is switched first. Tables then
		/// get the stats header from their first statistic row, views get their query text, and
		/// both get columns; tables also get indexes and full statistics. Each fetch happens once
		/// and is cached on the object.
		/// </summary>
		private void GetTableInfo(DataNode<TSchemaType, TSQLRelatedDBObject> aDataNode)
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			if (aDataNode.Data != null)
			{
				if (this.IsHandleCreated)
				{
					this.Invoke(new delegate_GeneralControlVisable(SetControlVisable), aDataNode.Type);
				}
               switch (aDataNode.Type)
				{
					case TSchemaType.Table:
					    string vDanamic = "";
					    string vColumnType = "";
					    string vCreatedate= "";
					    string vRow = "0";
					    string vCardinality = "0";
                        // When columns or rows are absent, the defaults stay: empty type and date,
                        // and zero for rows and cardinality.
                        if (aDataNode.Data.TabTableStatistic != null && aDataNode.Data.TabTableStatistic.Rows.Count > 0)
                        {
                            if (aDataNode.Data.TabTableStatistic.Columns.Contains("Type"))
                            {
                                vColumnType = aDataNode.Data.TabTableStatistic.Rows[0]["Type"] + "";
                            }
                            if (aDataNode.Data.TabTableStatistic.Columns.Contains("Created_datetime"))
                            {
                                vCreatedate = aDataNode.Data.TabTableStatistic.Rows[0]["Created_datetime"] + "";
                            }

						    string vStrTemp = string.Empty;
						    if (aDataNode.Data.TabTableStatistic.Columns.Contains("Rows"))
						    {
						        vStrTemp = aDataNode.Data.TabTableStatistic.Rows[0]["Rows"] + "";
						    }
						    if (!string.IsNullOrEmpty(vStrTemp))
						    {
						        vRow = vStrTemp;
						    }
						    vStrTemp = string.Empty;
						    if (aDataNode.Data.TabTableStatistic.Columns.Contains("CARDINALITY"))
						    {
						        vStrTemp = aDataNode.Data.TabTableStatistic.Rows[0]["CARDINALITY"] + "";
						    }
						    if (!string.IsNullOrEmpty(vStrTemp))
						    {
						        vCardinality = vStrTemp;
						    }

                        }
                        if (string.IsNullOrEmpty(vDanamic))
                        {
						    // Counts are shown with digit grouping, so 1234567 appears as
						    // 1,234,567 with the current culture's separator; the Rows and
						    // CARDINALITY values must parse as Int32.
						    lblStats.LoadText(DevExpressRichTextEdit.RtfFormat(rcString.SchemaInfo_TabStatsNoStatUpdate, vColumnType, vCreatedate, string.Format("{0:#,#0}", Convert.ToInt32(vRow)), string.Format("{0:#,#0}", Convert.ToInt32(vCardinality)))); 
						}
						else
						{
						    lblStats.LoadText(DevExpressRichTextEdit.RtfFormat(rcString.SchemaInfo_TabStats, vDanamic, vColumnType, vCreatedate, string.Format("{0:#,#0}", Convert.ToInt32(vRow)), string.Format("{0:#,#0}", Convert.ToInt32(vCardinality))));
						}

						break;
					case TSchemaType.View:
                        // The query text is read only while Script is empty. A failure stores the
                        // exception message in Script and sets the error flag, so later selections
                        // show that message without querying again.
                        if (DBAccessHelper != null && string.IsNullOrEmpty(aDataNode.Data.Script))
                        {
						    try
						    {
						        aDataNode.Data.Script = DBAccessHelper.GetViewText(aDataNode.Data.Database, aDataNode.Data.User, aDataNode.Data.Name);
						        aDataNode.Data.NoTextForViewObjError = false;
						        SQLEditViewQuery.SQLText = aDataNode.Data.Script;
						    }
						    catch (Exception vMessage)
						    {
						        aDataNode.Data.NoTextForViewObjError = true;
						        aDataNode.Data.Script = vMessage.Message; 
						    }
						}
					    if (aDataNode.Data.NoTextForViewObjError)
					    {
					        lblViewError.Visible = true;
					        lblViewError.Text = aDataNode.Data.Script;
					        SQLEditViewQuery.SQLText = string.Empty;
					    }
					    else
					    {
					        lblViewError.Visible = false;
					        SQLEditViewQuery.SQLText = aDataNode.Data.Script;  
					    }
                            
                        break;
				}
				if (aDataNode.Type == TSchemaType.Table
				|| aDataNode.Type == TSchemaType.View)
				{
                    // Columns come from the second table of the cached help info, copied so the
                    // grid gets its own table; they are taken only while IsUpdatedColumns is false
                    // and help info exists.
                    if (DBAccessHelper != null && aDataNode.Data != null
                    && !aDataNode.Data.IsUpdatedColumns && (aDataNode.Data.TableHelpInfo != null))
                    {
					    aDataNode.Data.TabColumns = aDataNode.Data.TableHelpInfo.Tables[1].Copy();
					}

					RefreshGridData(grdColumns, aDataNode.Data.TabColumns);
					// Having no column rows is treated as the object not existing: the not-exist
					// text is shown, the index and statistics grids are bound to whatever is
					// cached, and the method returns early.
					if (aDataNode.Data.TabColumns == null || aDataNode.Data.TabColumns.Rows.Count <= 0)
					{
					    lblStats.Visible = true;
					    lblStats.LoadText(rcString.SchemaInfo_ObjectNotExist_rtf);
						RefreshGridData(grdIndexes, aDataNode.Data.TabIndexes);
						RefreshGridData(grdTabStats, aDataNode.Data.TableStats);
						return;
					}
					if (aDataNode.Type == TSchemaType.Table)
					{
                        if (DBAccessHelper != null && aDataNode.Data != null
                        &&!aDataNode.Data.IsUpdatedIndexes)
                        {
							// Index statistics are fetched only while IsUpdatedIndexes is false;
							// the fetched table is disposed after UpdateIndexesStatistic runs.
							using (var vTable = DBAccessHelper.GetIndexStatistic(aDataNode.Data.Database, aDataNode.Data.User, aDataNode.Data.Name))
						    {
						        aDataNode.Data.UpdateIndexesStatistic(vTable);

						    }
						}

						RefreshGridData(grdIndexes, aDataNode.Data.TabIndexes);
                        if (DBAccessHelper != null && aDataNode.Data != null
                        &&!aDataNode.Data.IsRefreshStats)
                        {
							using (var vTable = DBAccessHelper.GetAllStatistic(aDataNode.Data.Database, aDataNode.Data.User, aDataNode.Data.Name))
						    {
						        // The flag is set before the null check, so a null result is not
						        // queried again; a copy is kept because the fetched table is
						        // disposed at the end of the using block.
						        aDataNode.Data.IsRefreshStats = true;
						        if (vTable != null)
						        {
						            aDataNode.Data.TableStats = vTable.Copy();
						        }
						    }
						}
						RefreshGridData(grdTabStats, aDataNode.Data.TableStats);
					}
					System.Windows.Forms.Cursor.Current = Cursors.Default;
				}
			}

		}
		#endregion

		#region update Action
		/// <summary>
		/// The statistics button is hidden in every case; the reorganize button is enabled only
		/// when data exists and the editor holds a table node.
		/// </summary>
		private void UpdateAction()
		{
			btnAnalyzed.Visibility = BarItemVisibility.Never;
			if (CurrentSourceList == null || CurrentSourceList.Count <= 0)
			{
				btnIndex.Enabled = false;
				return;
			}
			DataNode<TSchemaType, TSQLRelatedDBObject> vNode = ucPopupTreeEdit1.EditValue as DataNode<TSchemaType, TSQLRelatedDBObject>;
			if (vNode == null || vNode.Type == TSchemaType.Summary)
			{
				btnIndex.Enabled = false;
				return;
			}
			if (vNode.Type == TSchemaType.Table)
			{
				btnIndex.Enabled = true;
			}
			else if (vNode.Type == TSchemaType.View)
			{
				btnIndex.Enabled = false;
			}
		}
		#endregion

		#region top node information
		/// <summary>
		/// Clearing the focused node returns the editor to the summary entry, and the caption, icon
		/// and tooltip are set to match.
		/// </summary>
		private void SetTopNodeInfo()
		{
			ucPopupTreeEdit1.InnerTree.FocusedNode = null;
			tabMain.SelectedTabPageIndex = 0;
			ucPopupTreeEdit1.InnerHyperLinkEdit.Text = rcString.Schema_Summary;
			ucPopupTreeEdit1.InnerHyperProperties.Image = imgSchemaTypeList.Images[C_ICON_SUMMARY];
			ucPopupTreeEdit1.InnerHyperLinkEdit.ToolTip = rcString.Schema_Summary;
		}
		#endregion

		#region set column visible index sort index
		/// <summary>
		/// Keeps a grid's saved column list in step with a drag. Dropping outside the header (a
		/// negative drop index) removes the column and renumbers those after it: removing position
		/// 1 of four renumbers the last two to 1 and 2. Dropping a column not yet in the list adds
		/// a record at the drop index and renumbers from there to the end. Moving a listed column
		/// renumbers the span between its old and new positions, so a move from 4 to 1 renumbers 1
		/// to 4.
		/// </summary>
		private void SetCustomColumns(BindingList<GridColumn> aList, DragObjectDropEventArgs e)
		{
			if (e.DragObject is GridColumn)
			{
				int vIndex = SaveLoadLayout.GetColumnIndex(aList, e.DragObject as GridColumn);
				if (e.DropInfo.Index < 0)
				{
					if (vIndex >= 0)
					{
						aList.RemoveAt(vIndex);
						for (int i = vIndex; i < aList.Count; i++)
						{
							aList[i].VisibleIndex = i;
						}
					}
				}
				else
				{
					int vBegin = 0;
					int vEnd = 0;
					if (vIndex < 0)
					{
						GridColumn vGridClnNew = new GridColumn();
						vGridClnNew.Name = (e.DragObject as GridColumn).Name;
						vGridClnNew.Visible = true;
						vGridClnNew.VisibleIndex = e.DropInfo.Index;
						aList.Add(vGridClnNew);
						vBegin = e.DropInfo.Index;
						vEnd = aList.Count - 1;
						SaveLoadLayout.UpdateColumnsIndex(aList, vBegin, vEnd);
					}
					else
					{
						vBegin = e.DropInfo.Index <= vIndex ? e.DropInfo.Index : vIndex;
						vEnd = vIndex > e.DropInfo.Index ? vIndex : e.DropInfo.Index;
						SaveLoadLayout.UpdateColumnsIndex(aList, vBegin, vEnd);
					}
				}
			}
		}
		#endregion

		#region get execute reorganize script
		private enum TExecuteScriptType
		{
			AnalyzeTable,
			AnalyzeAllTables,
			ReorgnaizeIndexes
		}

		/// <summary>
		/// Builds SQL text from the node in the editor or from the summary rows; absent data yields
		/// an empty list. Reorganize output starts with a header comment holding the table name and
		/// the current time, then one ALTER INDEX ... REBUILD line per index, followed by the
		/// option text and a newline. Names are bracket-escaped by doubling "]", so index IX]A
		/// becomes [IX]]A].
		/// </summary>
		private List<string> GetAnalyzeOrReorgnaizeScrip(TExecuteScriptType aExType)
		{
			List<string> vResult = new List<string>();

			DataNode<TSchemaType, TSQLRelatedDBObject> vNode = ucPopupTreeEdit1.EditValue as DataNode<TSchemaType, TSQLRelatedDBObject>;
			string vCommand = string.Empty;
			switch (aExType)
			{
				case TExecuteScriptType.AnalyzeTable:
					if (vNode != null && vNode.Data != null)
					{
						vCommand = string.Format(C_Analyze_Command, vNode.Data.User + "." + vNode.Data.Name);
						vResult.Add(vCommand);
					}
					break;
				case TExecuteScriptType.AnalyzeAllTables:
					if (FTableStatistic != null && FTableStatistic.Rows.Count > 0)
					{
						foreach (DataRow vRow in FTableStatistic.Rows)
						{
							// Each summary row supplies owner.table from its User and TABLE_NAME
							// columns.
							vCommand = string.Format(C_Analyze_Command, vRow[C_User] + "." + vRow[C_TABLE_NAME]);
							vResult.Add(vCommand);
						}
					}
					break;
				case TExecuteScriptType.ReorgnaizeIndexes:
					if (vNode != null && vNode.Data != null
					&& vNode.Data.TabIndexes != null)
					{
						vCommand = string.Format(rcString.Schema_ReorgnaizeComment, vNode.Data.Name, DateTime.Now);
						vResult.Add(vCommand);
						foreach (DataRow vRow in vNode.Data.TabIndexes.Rows)
						{
							vCommand = string.Format(C_Reorgnaize_Command_ALERT,
								(vRow["INDEX_NAME"] + "").Replace("]", "]]"),
								(vNode.Data.User + "").Replace("]", "]]"),
								(vNode.Data.Name + "").Replace("]", "]]"));
							vCommand = vCommand + "\n" + rcString.Schema_RebuildIndex_WithOption;
						    vResult.Add(vCommand + "\n");
						}
					}
					break;
			}

			return vResult;
		}
		#endregion

		#region init grid columns
		private void InitGridColumns()
		{
			if (FTableStatistic.Columns.Count <= 0 && this.IsHandleCreated)
			{
				if (IsValidConnecton)
				{
                }
            }
        }
        #endregion
		#endregion

		#region event

		#region insert node item
		/// <summary>
		/// Handles inserted nodes. When the statistics option is on, loads statistics for the
		/// node's object tree and rebinds the summary grid, since FTableStatistic may have been
		/// replaced by a clone.
		/// </summary>
		private void nodes_OnInsertItem(DataNode<TSchemaType, TSQLRelatedDBObject> item)
		{
			if (FShowInfo)
			{
				GetTableStatisticInfo(item.Data, false);
				RefreshGridData(grdTables, FTableStatistic);
			}
		}
		#endregion

		#region double click the tree
		/// <summary>
		/// A double-click must pass the concurrency check. It then copies the row into the popup
		/// editor and runs the focus-changed handler directly with trvTables' node, so
		/// FSelectNodeID takes that node's ID.
		/// </summary>
		private void trvTables_DoubleClick(object sender, EventArgs e)
		{
			if (trvTables.FocusedNode != null && Action_OnGrid(TAction.GetSchemaDetail, null))
			{
				ucPopupTreeEdit1.EditValue = trvTables.GetDataRecordByNode(trvTables.FocusedNode);
				FocusedTreeNodeChangedEventArgs vArgs = new FocusedTreeNodeChangedEventArgs(trvTables.FocusedNode, ucPopupTreeEdit1.EditValue, trvTables.FocusedNode, ucPopupTreeEdit1.EditValue);
				ucPopupTreeEdit1_FocusedNodeChanged(sender, vArgs);
			}
		}
		#endregion

		#region before focused node
		/// <summary>
		/// Cancels focus in the popup tree whenever the concurrency check refuses the schema-detail
		/// action.
		/// </summary>
		private void ucPopupTreeEdit1_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
		{
			if (!Action_OnGrid(TAction.GetSchemaDetail, null))
			{
				e.CanFocus = false;
				return;
			}
		}
		#endregion

		#region focused node changed
		/// <summary>
		/// Records the focused node's ID and shows its name and icon. Summary nodes open the
		/// summary page; other nodes open the details page and load their info. A null node object
		/// resets the ID to -1, and the button state is updated either way.
		/// </summary>
		private void ucPopupTreeEdit1_FocusedNodeChanged(object sender, FocusedTreeNodeChangedEventArgs e)
		{
			if (e.NodeObject != null)
			{
				(ucPopupTreeEdit1.InnerHead.Controls[0] as HeadButtonInnerEditor).InnerLable.Appearance.BackColor = Color.Transparent;
				DataNode<TSchemaType, TSQLRelatedDBObject> vNode = e.NodeObject as DataNode<TSchemaType, TSQLRelatedDBObject>;
				FSelectNodeID = e.Node.Id;
				ucPopupTreeEdit1.InnerHyperLinkEdit.Text = vNode.Name;
				ucPopupTreeEdit1.InnerHyperProperties.Image = imgSchemaTypeList.Images[GetTypeIcon(vNode.Type)];
				if (vNode.Type == TSchemaType.Summary)
				{
					tabMain.SelectedTabPageIndex = 0;
				}
				else
				{
					tabMain.SelectedTabPageIndex = 1;
					GetTableInfo(vNode);
				}
			}
			else
			{
				FSelectNodeID = -1;
			}
			//update action
			if (this.IsHandleCreated)
			{
				this.Invoke(new delegate_GeneralProc(this.UpdateAction));
			}
		}
		#endregion

		#region gets the state image
		/// <summary>
		/// Copies the node's HasChildren into the tree node and picks the icon by node type.
		/// </summary>
		private void ucPopupTreeEdit1_GetStateImage(object sender, GetTreeStateImageEventArgs e)
		{
			object vobject = e.NodeObject;
			if (vobject != null)
			{
				DataNode<TSchemaType, TSQLRelatedDBObject> vNod = vobject as DataNode<TSchemaType, TSQLRelatedDBObject>;
				e.Node.HasChildren = vNod.HasChildren;
				switch (vNod.Type)
				{
					case TSchemaType.Table:
						e.NodeImageIndex = C_ICON_TABLE;
						break;
					case TSchemaType.View:
						e.NodeImageIndex = C_ICON_VIEW;
						break;
					case TSchemaType.Summary:
						e.NodeImageIndex = C_ICON_SUMMARY;
						break;

				}
			}
		}
		#endregion

		#region retrieve children of the sequence node
		/// <summary>
		/// Shared by the popup's tree and trvTables; rows that are not DataNode objects are
		/// ignored. A node with no cached dependences loads them through GetChildNodes on the
		/// sender's thread. The node then goes through nodes_OnInsertItem, so its statistics join
		/// the summary grid when the option is on.
		/// </summary>
		private void ucPopupTreeEdit1_InnerTree_BeforeExpand(object sender, BeforeExpandEventArgs e)
		{
			DataNode<TSchemaType, TSQLRelatedDBObject> vNode = (sender as TreeList).GetDataRecordByNode(e.Node) as DataNode<TSchemaType, TSQLRelatedDBObject>;
			if (vNode == null)
			{
				return;
			}
			if (vNode.Data.Dependence == null || vNode.Data.Dependence.Count <= 0)
			{
				if ((sender as TreeList).IsHandleCreated)
				{
					(sender as TreeList).Invoke(new delegate_GetTableInfo(GetChildNodes), vNode);
				}
			}
			if (grdTables.IsHandleCreated)
			{
				grdTables.Invoke(new DataNodes<TSchemaType, TSQLRelatedDBObject>.delegate_InsertItem(this.nodes_OnInsertItem), vNode);
			}
		}
		#endregion

		#region get tree node image
		/// <summary>
		/// Works like the popup handler, except that view nodes are always shown as expandable.
		/// </summary>
		private void trvTables_GetStateImage(object sender, GetStateImageEventArgs e)
		{
			DataNode<TSchemaType, TSQLRelatedDBObject> vNode = trvTables.GetDataRecordByNode(e.Node) as DataNode<TSchemaType, TSQLRelatedDBObject>;
			if (vNode != null)
			{
				e.Node.HasChildren = vNode.HasChildren;
				switch (vNode.Type)
				{
					case TSchemaType.Table:
						e.NodeImageIndex = C_ICON_TABLE;
						break;
					case TSchemaType.View:
						e.NodeImageIndex = C_ICON_VIEW;
						e.Node.HasChildren = true;
						break;
					case TSchemaType.Summary:
						e.NodeImageIndex = C_ICON_SUMMARY;
						break;

				}
			}
		}
		#endregion
		#endregion

        #region event about grid view
        #region event for index View 
        #region focus column changed
        /// <summary>
        /// Each change of index row reselects the columns that belong to that index.
        /// </summary>
        private void gridViewIndexes_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (grdColumns.IsHandleCreated)
            {
                grdColumns.Invoke(new delegate_GeneralProc(SetColumnsViewSelectRows));
            }
        }
        #endregion
        #region grid view moved column
        /// <summary>
        /// update the grid column when drag object drop 
        /// </summary>
        private void gridViewIndexes_DragObjectDrop(object sender, DragObjectDropEventArgs e)
        {
            SetCustomColumns(ShowIndexesColumns, e);
        }
        #endregion

        #region grid view multiple sort
        /// <summary>
        /// The first sorted column is recorded in the index grid's sort list, which SaveLayout
        /// writes out.
        /// </summary>
        private void gridViewIndexes_StartSorting(object sender, EventArgs e)
        {
            if (gridViewIndexes.SortedColumns.Count <= 0)
            {
                return;
            }
            GridColumn vColumn = gridViewIndexes.SortedColumns[0];
            SaveLoadLayout.AddSortColumns(gridViewIndexes, vColumn, SortIndexesColumns);
        }
        #endregion

        #region grid view defaul sort and show columns
        /// <summary>
        /// Each rebind reapplies captions, saved visible columns and sort order; for this grid,
        /// captions are renamed first.
        /// </summary>
        private void grdIndexes_DataSourceChanged(object sender, EventArgs e)
        {
            if (grdIndexes.IsHandleCreated)
            {
                grdIndexes.Invoke(new delegate_RenameViewCaption(RenameColumnCaption), gridViewIndexes);
                grdIndexes.Invoke(new delegate_SetViewColumns(SaveLoadLayout.SetViewVisableColumns), gridViewIndexes, ShowIndexesColumns);
                grdIndexes.Invoke(new delegate_SetViewSortInfo(SaveLoadLayout.SortView), gridViewIndexes, ShowIndexesColumns, SortIndexesColumns);
            }
        }
        #endregion

        #region grid view right key menu

        /// <summary>
        /// A right-click on a data row is marked handled, so the grid's default processing of the
        /// click is skipped, and the shared menu opens instead.
        /// </summary>
        private void grdIndexes_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = gridViewIndexes.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Right && hitInfo.InRow)
            {
                var argsMouse = DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e);
                if (argsMouse != null)
                {
                    argsMouse.Handled = true;
                }
                var ev = new GridMenuEventArgs(null, hitInfo);
                ShowGridMenu(gridViewIndexes, ev);
            }
        }

        #endregion 

        #endregion
        #region event for column View
        #region grid view moved column
        /// <summary>
        /// update the grid column when drag object drop 
        /// </summary>
        private void gridViewColumns_DragObjectDrop(object sender, DragObjectDropEventArgs e)
        {
            SetCustomColumns(ShowColInfoColumns, e);
        }
        #endregion

        #region grid view multiple sort
        private void gridViewColumns_StartSorting(object sender, EventArgs e)
        {
            if (gridViewColumns.SortedColumns.Count <= 0)
            {
                return;
            }
            GridColumn vColumn = gridViewColumns.SortedColumns[0];
            SaveLoadLayout.AddSortColumns(gridViewColumns, vColumn, SortColInfoColumns);
        }
        #endregion

        #region grid view defaul sort and show columns
        /// <summary>
        /// Saved column visibility and sort are applied first, then captions are renamed.
        /// </summary>
        private void grdColumns_DataSourceChanged(object sender, EventArgs e)
        {
            if (grdColumns.IsHandleCreated)
            {
                grdColumns.Invoke(new delegate_SetViewColumns(SaveLoadLayout.SetViewVisableColumns), gridViewColumns, ShowColInfoColumns);
                grdColumns.Invoke(new delegate_SetViewSortInfo(SaveLoadLayout.SortView), gridViewColumns, ShowColInfoColumns, SortColInfoColumns);
                grdColumns.Invoke(new delegate_RenameViewCaption(RenameColumnCaption), gridViewColumns);
            }
        }
        #endregion

        #region grid view right key menu

        private void grdColumns_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = gridViewColumns.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Right && hitInfo.InRow)
            {
                var argsMouse = DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e);
                if (argsMouse != null)
                {
                    argsMouse.Handled = true;
                }
                var ev = new GridMenuEventArgs(null, hitInfo);
                ShowGridMenu(gridViewColumns, ev);
            }
        }
        #endregion

        #endregion
        #region event for summary View
        #region grid view Custom Draw Cell
        /// <summary>
        /// Draws the table icon two pixels inside the TABLE_NAME cell and the name 24 pixels to its
        /// right, vertically centered; the default display text is blanked so the name is not drawn
        /// twice.
        /// </summary>
        private void grdViewTables_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == C_TABLE_NAME)
            {
                string vDisplayText = string.Concat(grdViewTables.GetDataRow(e.RowHandle)[C_TABLE_NAME]);
                Rectangle vRect = e.Bounds;
                using (StringFormat vFormat = new StringFormat())
                {
                    vFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawImageUnscaled(imgSchemaTypeList.Images[1], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                    e.DisplayText = "";
                    vRect.X = vRect.X + 24;
                    vRect.Width = vRect.Width - 24;
                    e.Appearance.DrawString(e.Cache, vDisplayText, vRect, vFormat);
                }
            }
        }
        #endregion
        #region grid view defaul sort and show columns
        /// <summary>
        /// Applies the saved visible columns and sort, then renames captions, after each rebind
        /// from RefreshGridData.
        /// </summary>
        private void grdTables_DataSourceChanged(object sender, EventArgs e)
        {
            if (grdTables.IsHandleCreated)
            {
                grdTables.Invoke(new delegate_SetViewColumns(SaveLoadLayout.SetViewVisableColumns), grdViewTables, ShowTablesSummaryColumns);
                grdTables.Invoke(new delegate_SetViewSortInfo(SaveLoadLayout.SortView), grdViewTables, ShowTablesStatsColumns, SortTablesSummaryColumns);
                grdTables.Invoke(new delegate_RenameViewCaption(RenameColumnCaption), grdViewTables);
            }
        }

        #endregion

        #region grid view multiple sort
        private void grdViewTables_StartSorting(object sender, EventArgs e)
        {
            if (grdViewTables.SortedColumns.Count <= 0)
            {
                return;
            }
            GridColumn vColumn = grdViewTables.SortedColumns[0];
            SaveLoadLayout.AddSortColumns(grdViewTables, vColumn, SortTablesSummaryColumns);
        }
        #endregion

        #region grid view moved column
        /// <summary>
        /// update the grid column when drag object drop 
        /// </summary>
        private void grdViewTables_DragObjectDrop(object sender, DragObjectDropEventArgs e)
        {
            SetCustomColumns(ShowTablesSummaryColumns, e);
        }

        #endregion

        #region grid view right key menu

        private void grdTables_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = grdViewTables.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Right && hitInfo.InRow)
            {
                var argsMouse = DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e);
                if (argsMouse != null)
                {
                    argsMouse.Handled = true;
                }
                var ev = new GridMenuEventArgs(null, hitInfo);
                ShowGridMenu(grdViewTables, ev);
            }
        }
        #endregion
        #endregion

        #region event for table stats View
        #region grid view Custom Draw Cell
        private void grdViewTabStats_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
        }

        #endregion

        #region grid view defaul sort and show columns
        /// <summary>
        /// Reapplies the saved layout and captions to the per-table statistics grid after each
        /// rebind.
        /// </summary>
        private void grdTabStats_DataSourceChanged(object sender, EventArgs e)
        {
            if (grdTabStats.IsHandleCreated)
            {
                grdTabStats.Invoke(new delegate_SetViewColumns(SaveLoadLayout.SetViewVisableColumns), grdViewTabStats, ShowTablesStatsColumns);
                grdTabStats.Invoke(new delegate_SetViewSortInfo(SaveLoadLayout.SortView), grdViewTabStats, ShowTablesStatsColumns, SortTablesStatsColumns);
                grdTabStats.Invoke(new delegate_RenameViewCaption(RenameColumnCaption), grdViewTabStats);
            }
        }
        #endregion

        #region grid view moved column
        /// <summary>
        /// update the grid column when drag object drop 
        /// </summary>
        private void grdViewTabStats_DragObjectDrop(object sender, DragObjectDropEventArgs e)
        {
            SetCustomColumns(ShowTablesStatsColumns, e);
        }
        #endregion

        #region grid view multiple sort
        private void grdViewTabStats_StartSorting(object sender, EventArgs e)
        {
            if (grdViewTabStats.SortedColumns.Count <= 0)
            {
                return;
            }
            GridColumn vColumn = grdViewTabStats.SortedColumns[0];
            SaveLoadLayout.AddSortColumns(grdViewTabStats, vColumn, SortTablesStatsColumns);
        }

        #region grid view right key menu

        private void grdTabStats_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = grdViewTabStats.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Right && hitInfo.InRow)
            {
                var argsMouse = DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e);
                if (argsMouse != null)
                {
                    argsMouse.Handled = true;
                }
                var ev = new GridMenuEventArgs(null, hitInfo);
                ShowGridMenu(grdViewTabStats, ev);
            }
        }
        #endregion 
        #endregion
        #endregion

        /// <summary>
        /// Opens the shared grid menu at the cursor position, backed by the empty popup.
        /// </summary>
        private void ShowGridMenu(GridView view, GridMenuEventArgs menuargs)
        {
            TCommonPopupActions.GridView.ShowGridMenu(view, menuargs,
                 emptyPopup,
                Control.MousePosition, false, false);
        }

        #endregion



        #region event for flush button
        /// <summary>
        /// Expands every node of trvTables; each expansion goes through the BeforeExpand handler
        /// wired in the designer code, which loads dependences and statistics. Does nothing without
        /// a source list or a helper.
        /// </summary>
        private void btnRetrieveAll_Click(object sender, EventArgs e)
        {
            if (FCurrentSourceList != null && DBAccessHelper != null)
            {
                trvTables.ExpandAll();
            }
        }
        #endregion

        #region event for index button
        /// <summary>
        /// Needs cached index rows for the node in the editor. Builds the rebuild script and opens
        /// it in a modal result window in run-and-view mode, with help set from the current
        /// session's Mode.
        /// </summary>
        private void btnIndex_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataNode<TSchemaType, TSQLRelatedDBObject> vNode = ucPopupTreeEdit1.EditValue as DataNode<TSchemaType, TSQLRelatedDBObject>;
            if (vNode != null)
            {
                if (vNode.Data.TabIndexes == null || vNode.Data.TabIndexes.Rows.Count <= 0)
                {
                    MessageBox.ShowMessage.Warning(rcString.SchemaInfoNoIndexReorganize, MessageBoxButtons.OK);
                    return;
                }
                List<string> vStr = GetAnalyzeOrReorgnaizeScrip(TExecuteScriptType.ReorgnaizeIndexes);
                frmRetrieveResult vForm = new frmRetrieveResult("Reorganize Index", vStr, DBAccessHelper);
                vForm.InitHelp(FCurrentSession.Mode);
                vForm.CurrentUIMode = frmRetrieveResult.TUIMode.RunAndView;
                vForm.TitleMessage = rcString.SchemaInfo_ReorganizeIndexes;
                vForm.WarningMessage = rcString.Schema_ReorgnaizeWaing;
                vForm.ShowDialog(this);
            }
            else
            {
                MessageBox.ShowMessage.Warning(rcString.SchemaInfoNoIndexReorganize, MessageBoxButtons.OK);
            }
        }
        #endregion

        #region event for analize button
        /// <summary>
        /// Opens a non-modal statistics window for the index focused in the index grid, filled from
        /// a copy of the fetched detail DataSet.
        /// </summary>
        private void btnAnalyzed_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataNode<TSchemaType, TSQLRelatedDBObject> vNode = ucPopupTreeEdit1.EditValue as DataNode<TSchemaType, TSQLRelatedDBObject>;
            if (vNode != null)
            {
                if (vNode.Data.TabIndexes == null || vNode.Data.TabIndexes.Rows.Count <= 0)
                {
                    MessageBox.ShowMessage.Warning(rcString.SchemaInfoNoIndexReorganize, MessageBoxButtons.OK);
                    return;
                }
                frmStatisticDetail vForm = new frmStatisticDetail();
                string strIndexName = string.Concat(gridViewIndexes.GetFocusedRowCellValue("INDEX_NAME"));
                vForm.FormCaption = string.Format(C_StatForm_Caption, strIndexName);
                DataSet vTable = DBAccessHelper.GetIndexDetailsStatistic(vNode.Data.Database, vNode.Data.User, vNode.Data.Name, strIndexName).Copy();
                vForm.FillData(vTable);
                vForm.Show(this);
            }
        }
        #endregion

        #region event for show detail statistic button
        /// <summary>
        /// Also wired to the statistics grid's double-click. Reads statistics_name from the focused
        /// statistics row and shows its detail modally, centered on screen; a node without index
        /// rows gets an information message naming the statistic instead.
        /// </summary>
        private void btnShowDetailStat_Click(object sender, EventArgs e)
        {
            DataNode<TSchemaType, TSQLRelatedDBObject> vNode = ucPopupTreeEdit1.EditValue as DataNode<TSchemaType, TSQLRelatedDBObject>;
            if (vNode != null)
            {
                string strStatName = string.Concat(grdViewTabStats.GetFocusedRowCellValue("statistics_name"));
                if (vNode.Data.TabIndexes == null || vNode.Data.TabIndexes.Rows.Count <= 0)
                {
                    MessageBox.ShowMessage.Information(string.Format(rcString.SchemaInfoNoStatisticDetail, strStatName), rcString.SchemaInfoStatisticDetail, MessageBoxButtons.OK);
                    return;
                }
                frmStatisticDetail vForm = new frmStatisticDetail();
                vForm.FormCaption = string.Format(C_StatForm_Caption, strStatName);
                DataSet vTable = DBAccessHelper.GetIndexDetailsStatistic(vNode.Data.Database, vNode.Data.User, vNode.Data.Name, strStatName).Copy();
                vForm.FillData(vTable);
                vForm.StartPosition = FormStartPosition.CenterScreen;
                vForm.ShowDialog(this);
            }
        }
        #endregion

        #region event for Analyze table button
        private void btnAnalyzeTable_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        #endregion

        #region event for Analyze all table button
        private void btnAnalyzeAllTable_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Only the popup tree editor takes the new font, and only while this control is not
        /// disposed.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font newFont)
        {
            if (!IsDisposed)
            {
                this.ucPopupTreeEdit1.Font = newFont;
            }
        }
		#region save & load layout
        /// <summary>
        /// Loads the saved column and sort lists for all four grids, plus the tree layout, from the
        /// resource set of the calling assembly. Each is keyed by the module and submodule text
        /// followed by the file name; nothing happens while either value is None.
        /// </summary>
        public void LoadLayout()
        {
            if (CurrentModule != TSqlsvrCommon.Layouts.None && CurrentSubModule != TSqlsvrCommon.TLayoutsSubName.None)
            {
                ResourceManager resourceMan = new ResourceManager("ZenmeMex.SQLSvr.SQLLab.rcLayouts", Assembly.GetCallingAssembly());
				SaveLoadLayout.LoadCustomColumnsLayout(resourceMan, CurrentModule.ToString() + CurrentSubModule.ToString() + TablesGrid, ShowTablesSummaryColumns, SortTablesSummaryColumns);
				SaveLoadLayout.LoadCustomColumnsLayout(resourceMan, CurrentModule.ToString() + CurrentSubModule.ToString() + IndexesGrid, ShowIndexesColumns, SortIndexesColumns);
				SaveLoadLayout.LoadCustomColumnsLayout(resourceMan, CurrentModule.ToString() + CurrentSubModule.ToString() + ColumnsGrid, ShowColInfoColumns, SortColInfoColumns);
				SaveLoadLayout.LoadCustomColumnsLayout(resourceMan, CurrentModule.ToString() + CurrentSubModule.ToString() + TablesStats, ShowTablesStatsColumns, SortTablesStatsColumns);
				SaveLoadLayout.LoadTreeList(resourceMan, trvTables, CurrentModule.ToString() + CurrentSubModule.ToString() + TreeTables);

            }
        }

        /// <summary>
        /// Sort lists are emptied when their grid has no sort, so a removed sort is saved as none.
        /// The popup tree layout is not written here; only its file name is set, using the same
        /// module prefix.
        /// </summary>
        public void SaveLayout()
        {
            if (CurrentModule != TSqlsvrCommon.Layouts.None && CurrentSubModule!=TSqlsvrCommon.TLayoutsSubName.None)
            {
				SaveLoadLayout.SaveTreeList(trvTables, CurrentModule.ToString() + CurrentSubModule.ToString() + TreeTables);
                if (gridViewIndexes.SortInfo.Count <= 0)
                {
                    SortIndexesColumns.Clear();
                }
                if (gridViewColumns.SortInfo.Count <= 0)
                {
                    SortColInfoColumns.Clear();
                }
                if (grdViewTabStats.SortInfo.Count <= 0)
                {
                    SortTablesStatsColumns.Clear();
                }
                if (grdViewTables.SortInfo.Count <= 0)
                {
                    SortTablesSummaryColumns.Clear();
                }
				SaveLoadLayout.SaveCustomCloumnsLayout(CurrentModule.ToString() + CurrentSubModule.ToString() + TablesGrid, ShowTablesSummaryColumns, SortTablesSummaryColumns);
				SaveLoadLayout.SaveCustomCloumnsLayout(CurrentModule.ToString() + CurrentSubModule.ToString() + IndexesGrid, ShowIndexesColumns, SortIndexesColumns);
				SaveLoadLayout.SaveCustomCloumnsLayout(CurrentModule.ToString() + CurrentSubModule.ToString() + ColumnsGrid, ShowColInfoColumns, SortColInfoColumns);
				SaveLoadLayout.SaveCustomCloumnsLayout(CurrentModule.ToString() + CurrentSubModule.ToString() + TablesStats, ShowTablesStatsColumns, SortTablesStatsColumns);
                ucPopupTreeEdit1.PopupTreeEditLayout.LayoutFileName = (CurrentModule.ToString() + CurrentSubModule.ToString())+ "PopupTreeEdit.xml";
            }
        }

        /// <summary>
        /// Deletes every layout file for the given module pair, including the summary and view page
        /// layouts and the popup tree layout kept in the common store.
        /// </summary>
        public static void ResetDefaultLayout(TSqlsvrCommon.Layouts aModule, TSqlsvrCommon.TLayoutsSubName aSubModule)
        {
			SaveLoadLayout.DeleteLayout(aModule.ToString() + aSubModule.ToString() + TablesStats);
			SaveLoadLayout.DeleteLayout(aModule.ToString() + aSubModule.ToString() + TablesGrid);
			SaveLoadLayout.DeleteLayout(aModule.ToString() + aSubModule.ToString() + IndexesGrid);
            SaveLoadLayout.DeleteLayout(aModule.ToString() + aSubModule.ToString() + ColumnsGrid);
			SaveLoadLayout.DeleteLayout(aModule.ToString() + aSubModule.ToString() + TreeTables);
            SaveLoadLayout.DeleteLayout(aModule.ToString() + aSubModule.ToString() + ViewlayPageout);
			SaveLoadLayout.DeleteLayout(aModule.ToString() + aSubModule.ToString() + SummaryPagelayout);
			SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule.ToString() + aSubModule.ToString() + "PopupTreeEdit.xml");
        }
		#endregion

		#region properties for module info
		/// <summary>
		/// Together with CurrentSubModule, forms the prefix of every layout file name; None in
		/// either one turns layout loading and saving off.
		/// </summary>
		[Category("Layout")]
		[DefaultValue(typeof(TSqlsvrCommon.Layouts), "None")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Save layout by the module name, except the module name is None.")]
		public TSqlsvrCommon.Layouts CurrentModule
		{
			get
			{
				return FCurrentModule;
			}
			set
			{
				FCurrentModule = value;
			}
		}

		[Category("Layout")]
		[DefaultValue(typeof(TSqlsvrCommon.TLayoutsSubName), "None")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Save layout by the module name, except the module name is None.")]
		public TSqlsvrCommon.TLayoutsSubName CurrentSubModule
		{
			get
			{
				return FCurrentSubModule;
			}
			set
			{
				FCurrentSubModule = value;
			}
		}

        #region current module
        private TSqlsvrCommon.Layouts FCurrentModule;
		private TSqlsvrCommon.TLayoutsSubName FCurrentSubModule;
        #endregion
		#endregion

		#region click the link show info
		/// <summary>
		/// The event args are cast to QLinkClickedEventArgs, so the box must raise that type. Only
		/// the connect link raises OnCheckAndGetConnection, and nothing happens without a
		/// subscriber.
		/// </summary>
		private void RichEdtSchemaInfo_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			QLinkClickedEventArgs args = (QLinkClickedEventArgs)e;
			if (args.LinkID == rcString.Schema_ConnectLink)
			{
				if (OnCheckAndGetConnection != null)
				{
					OnCheckAndGetConnection();
				}
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Holds designer components, which Dispose releases.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.PanelControl pnlTop;
		private DevExpress.XtraEditors.PanelControl pnlFill;
		private DevExpress.XtraTab.XtraTabControl tabMain;
		private DevExpress.XtraTab.XtraTabPage pageSummary;
		private DevExpress.XtraTab.XtraTabPage pageSchemaInfoDetails;
		private DevExpress.XtraEditors.PanelControl pnlViewFill;
		private DevExpress.XtraGrid.GridControl grdIndexes;
		private ZenmeMex.Common.DevExpressGridView gridViewIndexes;
		private DevExpress.Utils.ImageCollection imgSchemaTypeList;
		private ZenmeMex.Common.DevExpressTreeList trvTables;
		private DevExpress.XtraTreeList.Columns.TreeListColumn trvColTableName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn trvColTableType;
		private DevExpress.XtraTab.XtraTabControl tabView;
		private DevExpress.XtraTab.XtraTabPage tabColumnsPage;
		private DevExpress.XtraGrid.GridControl grdColumns;
		private ZenmeMex.Common.DevExpressGridView gridViewColumns;
		private ZenmeMex.Common.SQLTextEditorCtrl SQLEditViewQuery;
		private DevExpress.XtraEditors.PanelControl panView;
		private DevExpress.XtraEditors.LabelControl labView;
		private DevExpress.XtraGrid.GridControl grdTables;
		private ZenmeMex.Common.DevExpressGridView grdViewTables;
		private DevExpress.XtraTreeList.Columns.TreeListColumn trvColData;
		private DevExpress.XtraEditors.LabelControl labStatistic;
		private DevExpress.XtraEditors.LabelControl labSummary;
		private DevExpress.XtraEditors.PanelControl panTree;
		private DevExpress.XtraEditors.PanelControl panTable;
		private DevExpress.XtraEditors.PanelControl panTreeList;
		private DevExpress.XtraEditors.PanelControl panGridTable;
		private ZenmeMex.Common.DevExpressRichTextEdit lblStats;
		private ZenmeMex.Common.ucPopupTreeEdit ucPopupTreeEdit1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panSumaryLab;
		private DevExpress.XtraEditors.SimpleButton btnRetrieveAll;
		private System.Windows.Forms.Panel panEmpty;
		private System.Windows.Forms.Panel pnlViewTop;
		private DevExpress.XtraEditors.PanelControl panTopStats;
		private DevExpress.XtraEditors.MarqueeProgressBarControl proProgress;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DevExpress.XtraBars.PopupMenu popAnalyzeTable;
		private System.Windows.Forms.Panel pnlDescribe;
		private DevExpress.XtraBars.BarManager barMag;
		private DevExpress.XtraBars.Bar bar1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem btnIndex;
		private DevExpress.XtraBars.BarButtonItem btnAnalyzed;
		private DevExpress.XtraEditors.GroupControl grpBar;
		private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
		private DevExpress.XtraBars.BarButtonItem btnAnalyzeTable;
		private DevExpress.XtraBars.BarButtonItem btnAnalyzeAllTable;
		private DevExpress.XtraGrid.GridControl grdTabStats;
		private ZenmeMex.Common.DevExpressGridView grdViewTabStats;
		private DevExpress.XtraEditors.SplitContainerControl spltforColumnandTabStats;
		private DevExpress.XtraEditors.LabelControl labStatSummary;
		private DevExpress.XtraEditors.SimpleButton btnShowDetailStat;
		private DevExpress.XtraEditors.PictureEdit picInforType;
		private DevExpress.XtraEditors.LabelControl lblViewError;
		private ZenmeMex.Common.DevExpressRichTextEdit RichEdtSchemaInfo;
		private DevExpress.XtraBars.PopupMenu emptyPopup;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;

		/// <summary>
		/// Builds the control tree. pnlDescribe, pnlTop and pnlFill share the control, and
		/// ShowDescribeInfo shows either the describe panel or the other two. tabMain's first page
		/// holds trvTables above grdTables. Its second page holds the stats header above
		/// grdIndexes, and a tab with grdColumns over either the statistics grid or the view-query
		/// editor. The wiring here also routes trvTables' BeforeExpand to the popup tree's handler
		/// and the statistics grid's double-click to btnShowDetailStat_Click.
		/// </summary>
		private void InitializeComponent()
		{
			ZenmeMex.Common.HeadButton headButton1 = new ZenmeMex.Common.HeadButton();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSchemaInfo));
			this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
			this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.pnlTop = new DevExpress.XtraEditors.PanelControl();
			this.ucPopupTreeEdit1 = new ZenmeMex.Common.ucPopupTreeEdit();
			this.imgSchemaTypeList = new DevExpress.Utils.ImageCollection();
			this.grpBar = new DevExpress.XtraEditors.GroupControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.popAnalyzeTable = new DevExpress.XtraBars.PopupMenu();
			this.btnAnalyzeTable = new DevExpress.XtraBars.BarButtonItem();
			this.btnAnalyzeAllTable = new DevExpress.XtraBars.BarButtonItem();
			this.barMag = new DevExpress.XtraBars.BarManager();
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.btnAnalyzed = new DevExpress.XtraBars.BarButtonItem();
			this.btnIndex = new DevExpress.XtraBars.BarButtonItem();
			this.pnlFill = new DevExpress.XtraEditors.PanelControl();
			this.tabMain = new DevExpress.XtraTab.XtraTabControl();
			this.pageSummary = new DevExpress.XtraTab.XtraTabPage();
			this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
			this.panTree = new DevExpress.XtraEditors.PanelControl();
			this.panTreeList = new DevExpress.XtraEditors.PanelControl();
			this.trvTables = new ZenmeMex.Common.DevExpressTreeList();
			this.trvColTableName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.trvColTableType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.trvColData = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labSummary = new DevExpress.XtraEditors.LabelControl();
			this.panTable = new DevExpress.XtraEditors.PanelControl();
			this.panGridTable = new DevExpress.XtraEditors.PanelControl();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.grdTables = new DevExpress.XtraGrid.GridControl();
			this.grdViewTables = new ZenmeMex.Common.DevExpressGridView();
			this.panSumaryLab = new System.Windows.Forms.Panel();
			this.proProgress = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			this.btnRetrieveAll = new DevExpress.XtraEditors.SimpleButton();
			this.labStatistic = new DevExpress.XtraEditors.LabelControl();
			this.pageSchemaInfoDetails = new DevExpress.XtraTab.XtraTabPage();
			this.pnlViewFill = new DevExpress.XtraEditors.PanelControl();
			this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
			this.grdIndexes = new DevExpress.XtraGrid.GridControl();
			this.gridViewIndexes = new ZenmeMex.Common.DevExpressGridView();
			this.tabView = new DevExpress.XtraTab.XtraTabControl();
			this.tabColumnsPage = new DevExpress.XtraTab.XtraTabPage();
			this.spltforColumnandTabStats = new DevExpress.XtraEditors.SplitContainerControl();
			this.grdColumns = new DevExpress.XtraGrid.GridControl();
			this.gridViewColumns = new ZenmeMex.Common.DevExpressGridView();
			this.panView = new DevExpress.XtraEditors.PanelControl();
			this.lblViewError = new DevExpress.XtraEditors.LabelControl();
			this.SQLEditViewQuery = new ZenmeMex.Common.SQLTextEditorCtrl();
			this.labView = new DevExpress.XtraEditors.LabelControl();
			this.grdTabStats = new DevExpress.XtraGrid.GridControl();
			this.grdViewTabStats = new ZenmeMex.Common.DevExpressGridView();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.labStatSummary = new DevExpress.XtraEditors.LabelControl();
			this.btnShowDetailStat = new DevExpress.XtraEditors.SimpleButton();
			this.panTopStats = new DevExpress.XtraEditors.PanelControl();
			this.pnlViewTop = new System.Windows.Forms.Panel();
			this.lblStats = new ZenmeMex.Common.DevExpressRichTextEdit();
			this.panEmpty = new System.Windows.Forms.Panel();
			this.pnlDescribe = new System.Windows.Forms.Panel();
			this.picInforType = new DevExpress.XtraEditors.PictureEdit();
			this.RichEdtSchemaInfo = new ZenmeMex.Common.DevExpressRichTextEdit();
			this.emptyPopup = new DevExpress.XtraBars.PopupMenu();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
			this.pnlTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucPopupTreeEdit1.InnerHyperProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucPopupTreeEdit1.InnerPopupProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucPopupTreeEdit1.InnerTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgSchemaTypeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpBar)).BeginInit();
			this.grpBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popAnalyzeTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barMag)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlFill)).BeginInit();
			this.pnlFill.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
			this.tabMain.SuspendLayout();
			this.pageSummary.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
			this.splitContainerControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panTree)).BeginInit();
			this.panTree.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panTreeList)).BeginInit();
			this.panTreeList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trvTables)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panTable)).BeginInit();
			this.panTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panGridTable)).BeginInit();
			this.panGridTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdTables)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdViewTables)).BeginInit();
			this.panSumaryLab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.proProgress.Properties)).BeginInit();
			this.pageSchemaInfoDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlViewFill)).BeginInit();
			this.pnlViewFill.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
			this.splitContainerControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdIndexes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewIndexes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabView)).BeginInit();
			this.tabView.SuspendLayout();
			this.tabColumnsPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spltforColumnandTabStats)).BeginInit();
			this.spltforColumnandTabStats.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panView)).BeginInit();
			this.panView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdTabStats)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdViewTabStats)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panTopStats)).BeginInit();
			this.panTopStats.SuspendLayout();
			this.pnlViewTop.SuspendLayout();
			this.pnlDescribe.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picInforType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptyPopup)).BeginInit();
			this.SuspendLayout();
			// 
			// repositoryItemProgressBar1
			// 
			this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
			// 
			// repositoryItemTextEdit5
			// 
			this.repositoryItemTextEdit5.AutoHeight = false;
			this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
			// 
			// pnlTop
			// 
			this.pnlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlTop.Controls.Add(this.ucPopupTreeEdit1);
			this.pnlTop.Controls.Add(this.grpBar);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(704, 22);
			this.pnlTop.TabIndex = 0;
			// 
			// ucPopupTreeEdit1
			// 
			this.ucPopupTreeEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
			headButton1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			headButton1.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
			headButton1.UnderLineForeColor = System.Drawing.Color.Empty;
			this.ucPopupTreeEdit1.HeadButtons.AddRange(new ZenmeMex.Common.HeadButton[] {
            headButton1});
			this.ucPopupTreeEdit1.InnerHyperProperties.Appearance.BackColor = System.Drawing.Color.White;
			this.ucPopupTreeEdit1.InnerHyperProperties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ucPopupTreeEdit1.InnerHyperProperties.Appearance.ForeColor = System.Drawing.Color.Black;
			this.ucPopupTreeEdit1.InnerHyperProperties.Appearance.Options.UseBackColor = true;
			this.ucPopupTreeEdit1.InnerHyperProperties.Appearance.Options.UseFont = true;
			this.ucPopupTreeEdit1.InnerHyperProperties.Appearance.Options.UseForeColor = true;
			this.ucPopupTreeEdit1.InnerHyperProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
			this.ucPopupTreeEdit1.InnerHyperProperties.LinkColor = System.Drawing.Color.Black;
			this.ucPopupTreeEdit1.InnerHyperProperties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
			this.ucPopupTreeEdit1.InnerHyperProperties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.ucPopupTreeEdit1.InnerPopupProperties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
			this.ucPopupTreeEdit1.InnerPopupProperties.Appearance.Options.UseBackColor = true;
			this.ucPopupTreeEdit1.InnerPopupProperties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
			this.ucPopupTreeEdit1.InnerPopupProperties.AppearanceDisabled.Options.UseBackColor = true;
			this.ucPopupTreeEdit1.InnerPopupProperties.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
			this.ucPopupTreeEdit1.InnerPopupProperties.AppearanceDropDown.Options.UseBackColor = true;
			this.ucPopupTreeEdit1.InnerPopupProperties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
			this.ucPopupTreeEdit1.InnerPopupProperties.AppearanceFocused.Options.UseBackColor = true;
			this.ucPopupTreeEdit1.InnerPopupProperties.ShowPopupCloseButton = false;
			this.ucPopupTreeEdit1.InnerTree.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
			this.ucPopupTreeEdit1.InnerTree.Appearance.Empty.Options.UseBackColor = true;
			this.ucPopupTreeEdit1.InnerTree.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
			this.ucPopupTreeEdit1.InnerTree.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 8.5F);
			this.ucPopupTreeEdit1.InnerTree.Appearance.Row.Options.UseBackColor = true;
			this.ucPopupTreeEdit1.InnerTree.Appearance.Row.Options.UseFont = true;
			this.ucPopupTreeEdit1.InnerTree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.ucPopupTreeEdit1.InnerTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucPopupTreeEdit1.InnerTree.Location = new System.Drawing.Point(0, 18);
			this.ucPopupTreeEdit1.InnerTree.Name = "trlInnerTree";
			this.ucPopupTreeEdit1.InnerTree.OptionsBehavior.AutoFocusNewNode = true;
			this.ucPopupTreeEdit1.InnerTree.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.ucPopupTreeEdit1.InnerTree.OptionsView.ShowColumns = false;
			this.ucPopupTreeEdit1.InnerTree.OptionsView.ShowHorzLines = false;
			this.ucPopupTreeEdit1.InnerTree.OptionsView.ShowIndicator = false;
			this.ucPopupTreeEdit1.InnerTree.OptionsView.ShowVertLines = false;
			this.ucPopupTreeEdit1.InnerTree.Size = new System.Drawing.Size(100, 82);
			this.ucPopupTreeEdit1.InnerTree.StateImageList = this.imgSchemaTypeList;
			this.ucPopupTreeEdit1.InnerTree.TabIndex = 0;
			this.ucPopupTreeEdit1.Location = new System.Drawing.Point(0, 0);
			this.ucPopupTreeEdit1.Name = "ucPopupTreeEdit1";
			this.ucPopupTreeEdit1.Size = new System.Drawing.Size(670, 22);
			this.ucPopupTreeEdit1.StateImageList = this.imgSchemaTypeList;
			this.ucPopupTreeEdit1.TabIndex = 3;
			this.ucPopupTreeEdit1.GetStateImage += new ZenmeMex.Common.GetTreeStateImageEventHandler(this.ucPopupTreeEdit1_GetStateImage);
			// 
			// imgSchemaTypeList
			// 
			this.imgSchemaTypeList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgSchemaTypeList.ImageStream")));
			this.imgSchemaTypeList.TransparentColor = System.Drawing.Color.Transparent;
			this.imgSchemaTypeList.Images.SetKeyName(1, "table.png");
			this.imgSchemaTypeList.Images.SetKeyName(2, "view.png");
			this.imgSchemaTypeList.Images.SetKeyName(6, "Reorganize Index.png");
			this.imgSchemaTypeList.Images.SetKeyName(7, "Execution Statistics.png");
			this.imgSchemaTypeList.Images.SetKeyName(9, "Show Statistic Details.png");
			this.imgSchemaTypeList.Images.SetKeyName(10, "Retrieve All Data.png");
			// 
			// grpBar
			// 
			this.grpBar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grpBar.Controls.Add(this.barDockControlLeft);
			this.grpBar.Controls.Add(this.barDockControlRight);
			this.grpBar.Controls.Add(this.barDockControlBottom);
			this.grpBar.Controls.Add(this.barDockControlTop);
			this.grpBar.Dock = System.Windows.Forms.DockStyle.Right;
			this.grpBar.Location = new System.Drawing.Point(670, 0);
			this.grpBar.Name = "grpBar";
			this.grpBar.Size = new System.Drawing.Size(34, 22);
			this.grpBar.TabIndex = 4;
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 0);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(34, 31);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 22);
			this.barDockControlBottom.Size = new System.Drawing.Size(34, 0);
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(34, 31);
			// 
			// popAnalyzeTable
			// 
			this.popAnalyzeTable.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAnalyzeTable),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAnalyzeAllTable)});
			this.popAnalyzeTable.Manager = this.barMag;
			this.popAnalyzeTable.Name = "popAnalyzeTable";
			// 
			// btnAnalyzeTable
			// 
			this.btnAnalyzeTable.Caption = "Analyze Table";
			this.btnAnalyzeTable.Id = 2;
			this.btnAnalyzeTable.ImageIndex = 8;
			this.btnAnalyzeTable.Name = "btnAnalyzeTable";
			this.btnAnalyzeTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAnalyzeTable_ItemClick);
			// 
			// btnAnalyzeAllTable
			// 
			this.btnAnalyzeAllTable.Caption = "Analyze All Tables";
			this.btnAnalyzeAllTable.Id = 3;
			this.btnAnalyzeAllTable.ImageIndex = 5;
			this.btnAnalyzeAllTable.Name = "btnAnalyzeAllTable";
			this.btnAnalyzeAllTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAnalyzeAllTable_ItemClick);
			// 
			// barMag
			// 
			this.barMag.AllowCustomization = false;
			this.barMag.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
			this.barMag.DockControls.Add(this.barDockControlTop);
			this.barMag.DockControls.Add(this.barDockControlBottom);
			this.barMag.DockControls.Add(this.barDockControlLeft);
			this.barMag.DockControls.Add(this.barDockControlRight);
			this.barMag.Form = this.grpBar;
			this.barMag.Images = this.imgSchemaTypeList;
			this.barMag.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnIndex,
            this.btnAnalyzed,
            this.btnAnalyzeTable,
            this.btnAnalyzeAllTable});
			this.barMag.MaxItemId = 4;
			// 
			// bar1
			// 
			this.bar1.BarName = "Tools";
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAnalyzed),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnIndex)});
			this.bar1.OptionsBar.AllowQuickCustomization = false;
			this.bar1.OptionsBar.DisableClose = true;
			this.bar1.OptionsBar.DisableCustomization = true;
			this.bar1.OptionsBar.DrawDragBorder = false;
			this.bar1.OptionsBar.UseWholeRow = true;
			this.bar1.Text = "Tools";
			// 
			// btnAnalyzed
			// 
			this.btnAnalyzed.Hint = "Statistics for Seleted Index";
			this.btnAnalyzed.Id = 1;
			this.btnAnalyzed.ImageIndex = 5;
			this.btnAnalyzed.Name = "btnAnalyzed";
			this.btnAnalyzed.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAnalyzed_ItemClick);
			// 
			// btnIndex
			// 
			this.btnIndex.Hint = "Reorganize Index";
			this.btnIndex.Id = 0;
			this.btnIndex.ImageIndex = 6;
			this.btnIndex.Name = "btnIndex";
			this.btnIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIndex_ItemClick);
			// 
			// pnlFill
			// 
			this.pnlFill.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlFill.Controls.Add(this.tabMain);
			this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFill.Location = new System.Drawing.Point(0, 22);
			this.pnlFill.Name = "pnlFill";
			this.pnlFill.Size = new System.Drawing.Size(704, 581);
			this.pnlFill.TabIndex = 1;
			// 
			// tabMain
			// 
			this.tabMain.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabMain.Appearance.Options.UseFont = true;
			this.tabMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.tabMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tabMain.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabMain.Location = new System.Drawing.Point(0, 0);
			this.tabMain.Name = "tabMain";
			this.tabMain.PaintStyleName = "Standard";
			this.tabMain.SelectedTabPage = this.pageSummary;
			this.tabMain.Size = new System.Drawing.Size(704, 581);
			this.tabMain.TabIndex = 0;
			this.tabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageSummary,
            this.pageSchemaInfoDetails});
			// 
			// pageSummary
			// 
			this.pageSummary.Controls.Add(this.splitContainerControl2);
			this.pageSummary.Name = "pageSummary";
			this.pageSummary.Size = new System.Drawing.Size(704, 561);
			this.pageSummary.Text = "Summary";
			// 
			// splitContainerControl2
			// 
			this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl2.Horizontal = false;
			this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl2.Name = "splitContainerControl2";
			this.splitContainerControl2.Panel1.Controls.Add(this.panTree);
			this.splitContainerControl2.Panel1.Text = "Panel1";
			this.splitContainerControl2.Panel2.Controls.Add(this.panTable);
			this.splitContainerControl2.Panel2.Text = "Panel2";
			this.splitContainerControl2.Size = new System.Drawing.Size(704, 561);
			this.splitContainerControl2.SplitterPosition = 243;
			this.splitContainerControl2.TabIndex = 3;
			this.splitContainerControl2.Text = "splitContainerControl2";
			// 
			// panTree
			// 
			this.panTree.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panTree.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panTree.Appearance.Options.UseBackColor = true;
			this.panTree.Appearance.Options.UseFont = true;
			this.panTree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panTree.Controls.Add(this.panTreeList);
			this.panTree.Controls.Add(this.panel1);
			this.panTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panTree.Location = new System.Drawing.Point(0, 0);
			this.panTree.Name = "panTree";
			this.panTree.Size = new System.Drawing.Size(704, 243);
			this.panTree.TabIndex = 7;
			// 
			// panTreeList
			// 
			this.panTreeList.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panTreeList.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panTreeList.Appearance.Options.UseBackColor = true;
			this.panTreeList.Appearance.Options.UseFont = true;
			this.panTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panTreeList.Controls.Add(this.trvTables);
			this.panTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panTreeList.Location = new System.Drawing.Point(0, 22);
			this.panTreeList.Name = "panTreeList";
			this.panTreeList.Size = new System.Drawing.Size(704, 221);
			this.panTreeList.TabIndex = 3;
			// 
			// trvTables
			// 
			this.trvTables.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.trvColTableName,
            this.trvColTableType,
            this.trvColData});
			this.trvTables.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trvTables.Location = new System.Drawing.Point(0, 0);
			this.trvTables.Name = "trvTables";
			this.trvTables.OptionsBehavior.Editable = false;
			this.trvTables.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.trvTables.OptionsView.ShowColumns = false;
			this.trvTables.OptionsView.ShowHorzLines = false;
			this.trvTables.OptionsView.ShowIndicator = false;
			this.trvTables.OptionsView.ShowVertLines = false;
			this.trvTables.Size = new System.Drawing.Size(704, 221);
			this.trvTables.StateImageList = this.imgSchemaTypeList;
			this.trvTables.TabIndex = 2;
			this.trvTables.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.trvTables_GetStateImage);
			this.trvTables.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.ucPopupTreeEdit1_InnerTree_BeforeExpand);
			// 
			// trvColTableName
			// 
			this.trvColTableName.Caption = "Table_Name";
			this.trvColTableName.FieldName = "Name";
			this.trvColTableName.MinWidth = 33;
			this.trvColTableName.Name = "trvColTableName";
			this.trvColTableName.Visible = true;
			this.trvColTableName.VisibleIndex = 0;
			// 
			// trvColTableType
			// 
			this.trvColTableType.Caption = "Table_Type";
			this.trvColTableType.FieldName = "Type";
			this.trvColTableType.Name = "trvColTableType";
			// 
			// trvColData
			// 
			this.trvColData.Caption = "Data";
			this.trvColData.FieldName = "Data";
			this.trvColData.Name = "trvColData";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(233)))), ((int)(((byte)(242)))));
			this.panel1.Controls.Add(this.labSummary);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(6, 4, 0, 4);
			this.panel1.Size = new System.Drawing.Size(704, 22);
			this.panel1.TabIndex = 3;
			// 
			// labSummary
			// 
			this.labSummary.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.labSummary.Dock = System.Windows.Forms.DockStyle.Left;
			this.labSummary.Location = new System.Drawing.Point(6, 4);
			this.labSummary.Name = "labSummary";
			this.labSummary.Size = new System.Drawing.Size(92, 13);
			this.labSummary.TabIndex = 0;
			this.labSummary.Text = "Object Used in SQL";
			// 
			// panTable
			// 
			this.panTable.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panTable.Appearance.Options.UseFont = true;
			this.panTable.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panTable.Controls.Add(this.panGridTable);
			this.panTable.Controls.Add(this.panSumaryLab);
			this.panTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panTable.Location = new System.Drawing.Point(0, 0);
			this.panTable.Name = "panTable";
			this.panTable.Size = new System.Drawing.Size(704, 313);
			this.panTable.TabIndex = 6;
			// 
			// panGridTable
			// 
			this.panGridTable.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panGridTable.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panGridTable.Appearance.Options.UseBackColor = true;
			this.panGridTable.Appearance.Options.UseFont = true;
			this.panGridTable.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panGridTable.Controls.Add(this.splitContainerControl1);
			this.panGridTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panGridTable.Location = new System.Drawing.Point(0, 22);
			this.panGridTable.Name = "panGridTable";
			this.panGridTable.Size = new System.Drawing.Size(704, 291);
			this.panGridTable.TabIndex = 6;
			// 
			// splitContainerControl1
			// 
			this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl1.Horizontal = false;
			this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl1.Name = "splitContainerControl1";
			this.splitContainerControl1.Panel1.Controls.Add(this.grdTables);
			this.splitContainerControl1.Panel1.Text = "Panel1";
			this.splitContainerControl1.Panel2.Text = "Panel2";
			this.splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
			this.splitContainerControl1.Size = new System.Drawing.Size(704, 291);
			this.splitContainerControl1.SplitterPosition = 141;
			this.splitContainerControl1.TabIndex = 4;
			this.splitContainerControl1.Text = "splitContainerControl1";
			// 
			// grdTables
			// 
			this.grdTables.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdTables.Location = new System.Drawing.Point(0, 0);
			this.grdTables.MainView = this.grdViewTables;
			this.grdTables.Name = "grdTables";
			this.grdTables.Size = new System.Drawing.Size(704, 291);
			this.grdTables.TabIndex = 2;
			this.grdTables.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewTables});
			this.grdTables.DataSourceChanged += new System.EventHandler(this.grdTables_DataSourceChanged);
			this.grdTables.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdTables_MouseDown);
			// 
			// grdViewTables
			// 
			this.grdViewTables.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grdViewTables.GridControl = this.grdTables;
			this.grdViewTables.Name = "grdViewTables";
			this.grdViewTables.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.grdViewTables.OptionsView.ColumnAutoWidth = false;
			this.grdViewTables.OptionsView.ShowGroupPanel = false;
			this.grdViewTables.OptionsView.ShowIndicator = false;
			this.grdViewTables.DragObjectDrop += new DevExpress.XtraGrid.Views.Base.DragObjectDropEventHandler(this.grdViewTables_DragObjectDrop);
			this.grdViewTables.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdViewTables_CustomDrawCell);
			this.grdViewTables.StartSorting += new System.EventHandler(this.grdViewTables_StartSorting);
			// 
			// panSumaryLab
			// 
			this.panSumaryLab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(233)))), ((int)(((byte)(242)))));
			this.panSumaryLab.Controls.Add(this.proProgress);
			this.panSumaryLab.Controls.Add(this.btnRetrieveAll);
			this.panSumaryLab.Controls.Add(this.labStatistic);
			this.panSumaryLab.Dock = System.Windows.Forms.DockStyle.Top;
			this.panSumaryLab.Location = new System.Drawing.Point(0, 0);
			this.panSumaryLab.Margin = new System.Windows.Forms.Padding(0);
			this.panSumaryLab.Name = "panSumaryLab";
			this.panSumaryLab.Padding = new System.Windows.Forms.Padding(6, 4, 4, 4);
			this.panSumaryLab.Size = new System.Drawing.Size(704, 22);
			this.panSumaryLab.TabIndex = 5;
			// 
			// proProgress
			// 
			this.proProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.proProgress.EditValue = "Retrieving Summary...";
			this.proProgress.Location = new System.Drawing.Point(575, 2);
			this.proProgress.Name = "proProgress";
			this.proProgress.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.proProgress.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.proProgress.Properties.LookAndFeel.SkinName = "Blue";
			this.proProgress.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.proProgress.Properties.ShowTitle = true;
			this.proProgress.Properties.Stopped = true;
			this.proProgress.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.proProgress.Size = new System.Drawing.Size(126, 18);
			this.proProgress.TabIndex = 6;
			this.proProgress.Visible = false;
			// 
			// btnRetrieveAll
			// 
			this.btnRetrieveAll.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnRetrieveAll.ImageIndex = 10;
			this.btnRetrieveAll.ImageList = this.imgSchemaTypeList;
			this.btnRetrieveAll.Location = new System.Drawing.Point(605, 0);
			this.btnRetrieveAll.Name = "btnRetrieveAll";
			this.btnRetrieveAll.Size = new System.Drawing.Size(96, 20);
			this.btnRetrieveAll.TabIndex = 5;
			this.btnRetrieveAll.Text = "Retrieve all";
			this.btnRetrieveAll.ToolTip = "Retrieve all schema objects";
			this.btnRetrieveAll.Click += new System.EventHandler(this.btnRetrieveAll_Click);
			// 
			// labStatistic
			// 
			this.labStatistic.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.labStatistic.Dock = System.Windows.Forms.DockStyle.Left;
			this.labStatistic.Location = new System.Drawing.Point(6, 4);
			this.labStatistic.Name = "labStatistic";
			this.labStatistic.Size = new System.Drawing.Size(79, 13);
			this.labStatistic.TabIndex = 4;
			this.labStatistic.Text = "Summary Details";
			// 
			// pageSchemaInfoDetails
			// 
			this.pageSchemaInfoDetails.Controls.Add(this.pnlViewFill);
			this.pageSchemaInfoDetails.Name = "pageSchemaInfoDetails";
			this.pageSchemaInfoDetails.Size = new System.Drawing.Size(704, 561);
			this.pageSchemaInfoDetails.Text = "View";
			// 
			// pnlViewFill
			// 
			this.pnlViewFill.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlViewFill.Controls.Add(this.splitContainerControl3);
			this.pnlViewFill.Controls.Add(this.panTopStats);
			this.pnlViewFill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlViewFill.Location = new System.Drawing.Point(0, 0);
			this.pnlViewFill.Name = "pnlViewFill";
			this.pnlViewFill.Size = new System.Drawing.Size(704, 561);
			this.pnlViewFill.TabIndex = 1;
			// 
			// splitContainerControl3
			// 
			this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl3.Horizontal = false;
			this.splitContainerControl3.Location = new System.Drawing.Point(0, 62);
			this.splitContainerControl3.Name = "splitContainerControl3";
			this.splitContainerControl3.Panel1.Controls.Add(this.grdIndexes);
			this.splitContainerControl3.Panel1.Text = "Panel1";
			this.splitContainerControl3.Panel2.Controls.Add(this.tabView);
			this.splitContainerControl3.Panel2.Text = "Panel2";
			this.splitContainerControl3.Size = new System.Drawing.Size(704, 499);
			this.splitContainerControl3.SplitterPosition = 156;
			this.splitContainerControl3.TabIndex = 6;
			this.splitContainerControl3.Text = "splitContainerControl3";
			// 
			// grdIndexes
			// 
			this.grdIndexes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdIndexes.Location = new System.Drawing.Point(0, 0);
			this.grdIndexes.MainView = this.gridViewIndexes;
			this.grdIndexes.Name = "grdIndexes";
			this.grdIndexes.Size = new System.Drawing.Size(704, 156);
			this.grdIndexes.TabIndex = 2;
			this.grdIndexes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewIndexes});
			this.grdIndexes.DataSourceChanged += new System.EventHandler(this.grdIndexes_DataSourceChanged);
			this.grdIndexes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdIndexes_MouseDown);
			// 
			// gridViewIndexes
			// 
			this.gridViewIndexes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridViewIndexes.GridControl = this.grdIndexes;
			this.gridViewIndexes.Name = "gridViewIndexes";
			this.gridViewIndexes.OptionsDetail.ShowDetailTabs = false;
			this.gridViewIndexes.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateAllContent;
			this.gridViewIndexes.OptionsView.ColumnAutoWidth = false;
			this.gridViewIndexes.OptionsView.ShowGroupPanel = false;
			this.gridViewIndexes.OptionsView.ShowIndicator = false;
			this.gridViewIndexes.DragObjectDrop += new DevExpress.XtraGrid.Views.Base.DragObjectDropEventHandler(this.gridViewIndexes_DragObjectDrop);
			this.gridViewIndexes.StartSorting += new System.EventHandler(this.gridViewIndexes_StartSorting);
			this.gridViewIndexes.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewIndexes_FocusedRowChanged);
			// 
			// tabView
			// 
			this.tabView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.tabView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tabView.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tabView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabView.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
			this.tabView.Location = new System.Drawing.Point(0, 0);
			this.tabView.Name = "tabView";
			this.tabView.PaintStyleName = "PropertyView";
			this.tabView.SelectedTabPage = this.tabColumnsPage;
			this.tabView.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
			this.tabView.Size = new System.Drawing.Size(704, 338);
			this.tabView.TabIndex = 5;
			this.tabView.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabColumnsPage});
			// 
			// tabColumnsPage
			// 
			this.tabColumnsPage.Controls.Add(this.spltforColumnandTabStats);
			this.tabColumnsPage.Name = "tabColumnsPage";
			this.tabColumnsPage.Size = new System.Drawing.Size(704, 338);
			this.tabColumnsPage.Text = "Columns";
			// 
			// spltforColumnandTabStats
			// 
			this.spltforColumnandTabStats.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spltforColumnandTabStats.Horizontal = false;
			this.spltforColumnandTabStats.Location = new System.Drawing.Point(0, 0);
			this.spltforColumnandTabStats.Name = "spltforColumnandTabStats";
			this.spltforColumnandTabStats.Panel1.Controls.Add(this.grdColumns);
			this.spltforColumnandTabStats.Panel1.Text = "Panel1";
			this.spltforColumnandTabStats.Panel2.Controls.Add(this.panView);
			this.spltforColumnandTabStats.Panel2.Controls.Add(this.grdTabStats);
			this.spltforColumnandTabStats.Panel2.Controls.Add(this.tableLayoutPanel1);
			this.spltforColumnandTabStats.Panel2.Text = "Panel2";
			this.spltforColumnandTabStats.Size = new System.Drawing.Size(704, 338);
			this.spltforColumnandTabStats.SplitterPosition = 117;
			this.spltforColumnandTabStats.TabIndex = 0;
			// 
			// grdColumns
			// 
			this.grdColumns.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdColumns.Location = new System.Drawing.Point(0, 0);
			this.grdColumns.MainView = this.gridViewColumns;
			this.grdColumns.Name = "grdColumns";
			this.grdColumns.Size = new System.Drawing.Size(704, 117);
			this.grdColumns.TabIndex = 3;
			this.grdColumns.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewColumns});
			this.grdColumns.DataSourceChanged += new System.EventHandler(this.grdColumns_DataSourceChanged);
			this.grdColumns.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdColumns_MouseDown);
			// 
			// gridViewColumns
			// 
			this.gridViewColumns.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridViewColumns.GridControl = this.grdColumns;
			this.gridViewColumns.Name = "gridViewColumns";
			this.gridViewColumns.OptionsDetail.ShowDetailTabs = false;
			this.gridViewColumns.OptionsSelection.MultiSelect = true;
			this.gridViewColumns.OptionsView.ColumnAutoWidth = false;
			this.gridViewColumns.OptionsView.ShowGroupPanel = false;
			this.gridViewColumns.OptionsView.ShowIndicator = false;
			this.gridViewColumns.DragObjectDrop += new DevExpress.XtraGrid.Views.Base.DragObjectDropEventHandler(this.gridViewColumns_DragObjectDrop);
			this.gridViewColumns.StartSorting += new System.EventHandler(this.gridViewColumns_StartSorting);
			// 
			// panView
			// 
			this.panView.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panView.Appearance.Options.UseBackColor = true;
			this.panView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panView.Controls.Add(this.lblViewError);
			this.panView.Controls.Add(this.SQLEditViewQuery);
			this.panView.Controls.Add(this.labView);
			this.panView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panView.Location = new System.Drawing.Point(0, 26);
			this.panView.Margin = new System.Windows.Forms.Padding(0);
			this.panView.Name = "panView";
			this.panView.Size = new System.Drawing.Size(704, 190);
			this.panView.TabIndex = 8;
			// 
			// lblViewError
			// 
			this.lblViewError.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(233)))), ((int)(((byte)(242)))));
			this.lblViewError.Appearance.ForeColor = System.Drawing.Color.Red;
			this.lblViewError.Location = new System.Drawing.Point(73, 4);
			this.lblViewError.Name = "lblViewError";
			this.lblViewError.Size = new System.Drawing.Size(69, 13);
			this.lblViewError.TabIndex = 8;
			this.lblViewError.Text = "error Message";
			// 
			// SQLEditViewQuery
			// 
			this.SQLEditViewQuery.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SQLEditViewQuery.Appearance.Options.UseFont = true;
			this.SQLEditViewQuery.AutoScroll = true;
			this.SQLEditViewQuery.AutoSize = true;
			this.SQLEditViewQuery.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SQLEditViewQuery.Location = new System.Drawing.Point(0, 22);
			this.SQLEditViewQuery.Modified = false;
			this.SQLEditViewQuery.Name = "SQLEditViewQuery";
			this.SQLEditViewQuery.ReadOnly = true;
			this.SQLEditViewQuery.ShowMenuBar = false;
			this.SQLEditViewQuery.ShowOpenInSQLInspectorMenuItem = false;
			this.SQLEditViewQuery.ShowOptimizeBatchMenuItem = false;
			this.SQLEditViewQuery.ShowOptimizeGroupMenuItem = false;
			this.SQLEditViewQuery.ShowOptimizeInQueueBtn = false;
			this.SQLEditViewQuery.ShowOptimizeInSQLabBtn = false;
			this.SQLEditViewQuery.ShowSavetoRepositoryBtn = false;
			this.SQLEditViewQuery.ShowToolBar = false;
			this.SQLEditViewQuery.Size = new System.Drawing.Size(704, 168);
			this.SQLEditViewQuery.SQLText = "";
			this.SQLEditViewQuery.TabIndex = 7;
			// 
			// labView
			// 
			this.labView.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(233)))), ((int)(((byte)(242)))));
			this.labView.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labView.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.labView.Dock = System.Windows.Forms.DockStyle.Top;
			this.labView.Location = new System.Drawing.Point(0, 0);
			this.labView.Margin = new System.Windows.Forms.Padding(0);
			this.labView.Name = "labView";
			this.labView.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.labView.Size = new System.Drawing.Size(704, 22);
			this.labView.TabIndex = 0;
			this.labView.Text = "View's Query";
			// 
			// grdTabStats
			// 
			this.grdTabStats.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdTabStats.Location = new System.Drawing.Point(0, 26);
			this.grdTabStats.MainView = this.grdViewTabStats;
			this.grdTabStats.Name = "grdTabStats";
			this.grdTabStats.Size = new System.Drawing.Size(704, 190);
			this.grdTabStats.TabIndex = 4;
			this.grdTabStats.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewTabStats});
			this.grdTabStats.DataSourceChanged += new System.EventHandler(this.grdTabStats_DataSourceChanged);
			this.grdTabStats.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdTabStats_MouseDown);
			// 
			// grdViewTabStats
			// 
			this.grdViewTabStats.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grdViewTabStats.GridControl = this.grdTabStats;
			this.grdViewTabStats.Name = "grdViewTabStats";
			this.grdViewTabStats.OptionsBehavior.Editable = false;
			this.grdViewTabStats.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.grdViewTabStats.OptionsView.ShowGroupPanel = false;
			this.grdViewTabStats.DragObjectDrop += new DevExpress.XtraGrid.Views.Base.DragObjectDropEventHandler(this.grdViewTabStats_DragObjectDrop);
			this.grdViewTabStats.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdViewTabStats_CustomDrawCell);
			this.grdViewTabStats.StartSorting += new System.EventHandler(this.grdViewTabStats_StartSorting);
			this.grdViewTabStats.DoubleClick += new System.EventHandler(this.btnShowDetailStat_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(233)))), ((int)(((byte)(242)))));
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.labStatSummary, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnShowDetailStat, 2, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(704, 26);
			this.tableLayoutPanel1.TabIndex = 9;
			// 
			// labStatSummary
			// 
			this.labStatSummary.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(233)))), ((int)(((byte)(242)))));
			this.labStatSummary.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labStatSummary.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.labStatSummary.Dock = System.Windows.Forms.DockStyle.Top;
			this.labStatSummary.Location = new System.Drawing.Point(6, 6);
			this.labStatSummary.Margin = new System.Windows.Forms.Padding(6);
			this.labStatSummary.Name = "labStatSummary";
			this.labStatSummary.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.labStatSummary.Size = new System.Drawing.Size(95, 13);
			this.labStatSummary.TabIndex = 5;
			this.labStatSummary.Text = "Statistics Summary";
			// 
			// btnShowDetailStat
			// 
			this.btnShowDetailStat.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnShowDetailStat.Appearance.Options.UseFont = true;
			this.btnShowDetailStat.ImageIndex = 9;
			this.btnShowDetailStat.ImageList = this.imgSchemaTypeList;
			this.btnShowDetailStat.Location = new System.Drawing.Point(562, 3);
			this.btnShowDetailStat.Name = "btnShowDetailStat";
			this.btnShowDetailStat.Size = new System.Drawing.Size(139, 20);
			this.btnShowDetailStat.TabIndex = 6;
			this.btnShowDetailStat.Text = "Show Statistic Details ";
			this.btnShowDetailStat.ToolTip = "Show Selected Statistic Detail Information";
			this.btnShowDetailStat.Click += new System.EventHandler(this.btnShowDetailStat_Click);
			// 
			// panTopStats
			// 
			this.panTopStats.Controls.Add(this.pnlViewTop);
			this.panTopStats.Dock = System.Windows.Forms.DockStyle.Top;
			this.panTopStats.Location = new System.Drawing.Point(0, 0);
			this.panTopStats.Name = "panTopStats";
			this.panTopStats.Size = new System.Drawing.Size(704, 62);
			this.panTopStats.TabIndex = 2;
			// 
			// pnlViewTop
			// 
			this.pnlViewTop.BackColor = System.Drawing.Color.White;
			this.pnlViewTop.Controls.Add(this.lblStats);
			this.pnlViewTop.Controls.Add(this.panEmpty);
			this.pnlViewTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlViewTop.Location = new System.Drawing.Point(2, 2);
			this.pnlViewTop.Name = "pnlViewTop";
			this.pnlViewTop.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.pnlViewTop.Size = new System.Drawing.Size(700, 58);
			this.pnlViewTop.TabIndex = 0;
			// 
			// lblStats
			// 
			this.lblStats.BackColor = System.Drawing.Color.White;
			this.lblStats.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblStats.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStats.LinkFontSize = 17;
			this.lblStats.Location = new System.Drawing.Point(5, 6);
			this.lblStats.Name = "lblStats";
			this.lblStats.ReadOnly = true;
			this.lblStats.Size = new System.Drawing.Size(695, 52);
			this.lblStats.TabIndex = 3;
			this.lblStats.Text = "";
			// 
			// panEmpty
			// 
			this.panEmpty.BackColor = System.Drawing.Color.White;
			this.panEmpty.Dock = System.Windows.Forms.DockStyle.Top;
			this.panEmpty.Location = new System.Drawing.Point(5, 0);
			this.panEmpty.Margin = new System.Windows.Forms.Padding(0);
			this.panEmpty.Name = "panEmpty";
			this.panEmpty.Size = new System.Drawing.Size(695, 6);
			this.panEmpty.TabIndex = 4;
			// 
			// pnlDescribe
			// 
			this.pnlDescribe.BackColor = System.Drawing.Color.White;
			this.pnlDescribe.Controls.Add(this.picInforType);
			this.pnlDescribe.Controls.Add(this.RichEdtSchemaInfo);
			this.pnlDescribe.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDescribe.Location = new System.Drawing.Point(0, 0);
			this.pnlDescribe.Name = "pnlDescribe";
			this.pnlDescribe.Padding = new System.Windows.Forms.Padding(6);
			this.pnlDescribe.Size = new System.Drawing.Size(704, 603);
			this.pnlDescribe.TabIndex = 3;
			// 
			// picInforType
			// 
			this.picInforType.Location = new System.Drawing.Point(3, 3);
			this.picInforType.MenuManager = this.barMag;
			this.picInforType.Name = "picInforType";
			this.picInforType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.picInforType.Properties.Appearance.Options.UseBackColor = true;
			this.picInforType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.picInforType.Size = new System.Drawing.Size(18, 18);
			this.picInforType.TabIndex = 4;
			// 
			// RichEdtSchemaInfo
			// 
			this.RichEdtSchemaInfo.AllowFocus = false;
			this.RichEdtSchemaInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.RichEdtSchemaInfo.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.RichEdtSchemaInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RichEdtSchemaInfo.LinkFontSize = 17;
			this.RichEdtSchemaInfo.Location = new System.Drawing.Point(6, 6);
			this.RichEdtSchemaInfo.Name = "RichEdtSchemaInfo";
			this.RichEdtSchemaInfo.ReadOnly = true;
			this.RichEdtSchemaInfo.Size = new System.Drawing.Size(692, 591);
			this.RichEdtSchemaInfo.TabIndex = 5;
			this.RichEdtSchemaInfo.Text = "";
			this.RichEdtSchemaInfo.Transparent = true;
			this.RichEdtSchemaInfo.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.RichEdtSchemaInfo_LinkClicked);
			// 
			// emptyPopup
			// 
			this.emptyPopup.Manager = this.barMag;
			this.emptyPopup.Name = "emptyPopup";
			// 
			// ucSchemaInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlFill);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.pnlDescribe);
			this.Name = "ucSchemaInfo";
			this.Size = new System.Drawing.Size(704, 603);
			this.Load += new System.EventHandler(this.ucSchemaInfo_Load);
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
			this.pnlTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ucPopupTreeEdit1.InnerHyperProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucPopupTreeEdit1.InnerPopupProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucPopupTreeEdit1.InnerTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgSchemaTypeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpBar)).EndInit();
			this.grpBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.popAnalyzeTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barMag)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlFill)).EndInit();
			this.pnlFill.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
			this.tabMain.ResumeLayout(false);
			this.pageSummary.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
			this.splitContainerControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panTree)).EndInit();
			this.panTree.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panTreeList)).EndInit();
			this.panTreeList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trvTables)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panTable)).EndInit();
			this.panTable.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panGridTable)).EndInit();
			this.panGridTable.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdTables)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdViewTables)).EndInit();
			this.panSumaryLab.ResumeLayout(false);
			this.panSumaryLab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.proProgress.Properties)).EndInit();
			this.pageSchemaInfoDetails.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlViewFill)).EndInit();
			this.pnlViewFill.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
			this.splitContainerControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdIndexes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewIndexes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabView)).EndInit();
			this.tabView.ResumeLayout(false);
			this.tabColumnsPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spltforColumnandTabStats)).EndInit();
			this.spltforColumnandTabStats.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panView)).EndInit();
			this.panView.ResumeLayout(false);
			this.panView.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdTabStats)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdViewTabStats)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panTopStats)).EndInit();
			this.panTopStats.ResumeLayout(false);
			this.pnlViewTop.ResumeLayout(false);
			this.pnlDescribe.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picInforType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptyPopup)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
