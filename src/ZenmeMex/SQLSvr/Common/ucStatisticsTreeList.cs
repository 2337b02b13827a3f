/*
 * Shows SQL execution statistics for one scenario as a three-column tree: statistic name, the All
 * Records run and the First Record run. On Load, outside design mode, a fixed skeleton of nodes is
 * built once and kept in fields. Each later UpdateScenarioExeStatistic call blanks those nodes,
 * drops the IO rows, then fills column 1 and column 2 from the two result sets when their runs
 * succeeded. IO rows are built in two passes, one per column: the first pass appends rows and the
 * second writes into rows whose cell for its column is still empty, so both runs share one set of
 * rows. A right click on a cell opens an empty popup menu.
 */
using System;
using System.Data;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.SQLLab;
using DevExpress.XtraTreeList.Columns;

namespace ZenmeMex.SQLSvr.Common {
	public class ucStatisticsTreeList : XtraUserControl {
		/// <summary>
		/// Text shown in column 0. IO rows are later found by comparing column 0 display text with
		/// these strings, so renaming one also changes which rows match.
		/// </summary>
		private const string C_ALLRECORDS = "All Records";
		private const string C_FIRSTRECORD = "First Record";
		private const string C_TOTALELAPSEDTIME = "Total Elapsed Time";
		private const string C_COMPILENODE = "Compile";
		private const string C_EXECUTENODE = "Execute";
		private const string C_IOINFONODE = "IO Statistic";
		private const string C_CUPTIME = "CPU";
		private const string C_ELAPSEDTIME = "Elapsed Time";
		private const string C_SCANCOUNT = "Scan Count";
		/// <summary>
		/// Holds the same text as C_SCANCOUNT, so the totals rows and the per-table rows both match
		/// the same label.
		/// </summary>
		private const string C_TOTALSCANCOUNT = "Scan Count";
		private const string C_LOGICAL_READS = "Logical Reads";
		private const string C_PHYSICAL_READS = "Physical Reads";
		private const string C_AHEAD_READS = "Read-Ahead Reads";
		private const string C_WORKTABLE = "Worktable";
		private const string C_SQLINFONODE = "SQL Information";

		private TStatisticsType FStatisticsType;
		private DataRow FCurrentStatistics;

		/// <summary>
		/// Fixed nodes created once on Load and reused across updates; only their column 1 and 2
		/// cells are overwritten, the nodes are not rebuilt.
		/// </summary>
		private TreeListNode FTotalElapsedTimeNode_All;
		private TreeListNode FCompileRootNode_All;
		private TreeListNode FExecuteRootNode_All;
		private TreeListNode FIOStatisticRootNode_All;

		private TreeListNode FCompileCPUTimeNode_All;
		private TreeListNode FCompileElapsedTimeNode_All;
		private TreeListNode FExecutionCPUTimeNode_All;
		private TreeListNode FExecutionElapsedTimeNode_All;

		public ucStatisticsTreeList()
			: base() {
			InitializeComponent();
		}

		public ucStatisticsTreeList(TStatisticsType aStatisType)
			: this() {
			FStatisticsType = aStatisType;
		}

		/// <summary>
		/// Returns the inner tree itself, so callers that change its nodes act on the same nodes
		/// this control's fields point to.
		/// </summary>
		public DevExpress.XtraTreeList.TreeList StatistaicTreeList {
			get { return trlExeStatistics; }
		}

		public TStatisticsType StatisticsType {
			get { return FStatisticsType; }
			set { FStatisticsType = value; }
		}

		#region init Nodes
		/// <summary>
		/// Builds the fixed tree: one root, with Compile, Execute and IO Statistic under it, and
		/// CPU and Elapsed Time rows under Compile and Execute. Each row holds {label, All Records,
		/// First Record}, and a parent of -1 makes a root node. IO children are added later, on
		/// each update.
		/// </summary>
		private void InitalExeStatistic() {
			FTotalElapsedTimeNode_All = trlExeStatistics.AppendNode(new object[] { C_TOTALELAPSEDTIME, "", "" }, -1);

			FCompileRootNode_All = trlExeStatistics.AppendNode(new object[] { C_COMPILENODE, "", "" }, FTotalElapsedTimeNode_All);
			FExecuteRootNode_All = trlExeStatistics.AppendNode(new object[] { C_EXECUTENODE, "", "" }, FTotalElapsedTimeNode_All);
			FIOStatisticRootNode_All = trlExeStatistics.AppendNode(new object[] { C_IOINFONODE, "", "" }, FTotalElapsedTimeNode_All);

			FCompileCPUTimeNode_All = trlExeStatistics.AppendNode(new object[] { C_CUPTIME, "", "" }, FCompileRootNode_All);
			FCompileElapsedTimeNode_All = trlExeStatistics.AppendNode(new object[] { C_ELAPSEDTIME, "", "" }, FCompileRootNode_All);
			FExecutionCPUTimeNode_All = trlExeStatistics.AppendNode(new object[] { C_CUPTIME, "", "" }, FExecuteRootNode_All);
			FExecutionElapsedTimeNode_All = trlExeStatistics.AppendNode(new object[] { C_ELAPSEDTIME, "", "" }, FExecuteRootNode_All);
			// Marks the IO node as expandable even though it has no rows yet.
			FIOStatisticRootNode_All.HasChildren = true;
		}

		/// <summary>
		/// Must run only after Load has built the nodes, because the node fields are null before
		/// then. Blanks both value columns of the fixed rows, so a failed run shows empty cells
		/// instead of the previous scenario's values. Removes all IO rows because they are rebuilt
		/// on each update.
		/// </summary>
		public void ClearTreeNode() {
			trlExeStatistics.FocusedNode = null;

			FTotalElapsedTimeNode_All.HasChildren = true;
			FCompileRootNode_All.HasChildren = true;
			FCompileRootNode_All.Expanded = false;
			FExecuteRootNode_All.HasChildren = true;
			FExecuteRootNode_All.Expanded = false;
			FIOStatisticRootNode_All.HasChildren = true;
			FIOStatisticRootNode_All.Expanded = false;

			FTotalElapsedTimeNode_All.SetValue(1, string.Empty);
			FCompileCPUTimeNode_All.SetValue(1, string.Empty);
			FCompileElapsedTimeNode_All.SetValue(1, string.Empty);
			FExecutionCPUTimeNode_All.SetValue(1, string.Empty);
			FExecutionElapsedTimeNode_All.SetValue(1, string.Empty);

			FTotalElapsedTimeNode_All.SetValue(2, string.Empty);
			FCompileCPUTimeNode_All.SetValue(2, string.Empty);
			FCompileElapsedTimeNode_All.SetValue(2, string.Empty);
			FExecutionCPUTimeNode_All.SetValue(2, string.Empty);
			FExecutionElapsedTimeNode_All.SetValue(2, string.Empty);
			FIOStatisticRootNode_All.Nodes.Clear();
		}
		#endregion

		#region update data

		/// <summary>
		/// A null scenario leaves the tree untouched. Column 1 is filled before column 2, and the
		/// IO row pairing in AppendIOStatsNode relies on this order so the second pass updates rows
		/// the first appended. If only the first-record run succeeded, the column 2 pass finds no
		/// rows and appends its own.
		/// </summary>
		public void UpdateScenarioExeStatistic(SQLLab.Scenario aComparSource) {
			if (aComparSource == null) {
				return;
			}
			ClearTreeNode();
			TExecSQLResults tmpAllResults = aComparSource.ExecSQLResults_AllRecords;
			TExecSQLResults tmpFirstResults = aComparSource.ExecSQLResults_FirstRecord;

			if (aComparSource.ExecuteSuccess_AllRecords) {
				FTotalElapsedTimeNode_All.SetValue(1, LabXML.GetFormateDateTimeStr(tmpAllResults.TotalElapsedTime));
				FCompileCPUTimeNode_All.SetValue(1, LabXML.GetFormateDateTimeStr(tmpAllResults.CompileStats.CpuTime));
				FCompileElapsedTimeNode_All.SetValue(1, LabXML.GetFormateDateTimeStr(tmpAllResults.CompileStats.ElapsedTime));
				FExecutionCPUTimeNode_All.SetValue(1, LabXML.GetFormateDateTimeStr(tmpAllResults.ExecutionStats.CpuTime));
				FExecutionElapsedTimeNode_All.SetValue(1, LabXML.GetFormateDateTimeStr(tmpAllResults.ExecutionStats.ElapsedTime));
				// Totals are added first, so the four totals rows are the IO root's first children
				// and the second pass finds them through FirstNode.
				AppendIOStatsNode(tmpAllResults.TotalIOStats, FIOStatisticRootNode_All, 1);
				SetIOStatsNodeValue(tmpAllResults, FIOStatisticRootNode_All, 1);
			}
			if (aComparSource.ExecuteSuccess_FirstRecord) {
				FTotalElapsedTimeNode_All.SetValue(2, LabXML.GetFormateDateTimeStr(tmpFirstResults.TotalElapsedTime));
				FCompileCPUTimeNode_All.SetValue(2, LabXML.GetFormateDateTimeStr(tmpFirstResults.CompileStats.CpuTime));
				FCompileElapsedTimeNode_All.SetValue(2, LabXML.GetFormateDateTimeStr(tmpFirstResults.CompileStats.ElapsedTime));
				FExecutionCPUTimeNode_All.SetValue(2, LabXML.GetFormateDateTimeStr(tmpFirstResults.ExecutionStats.CpuTime));
				FExecutionElapsedTimeNode_All.SetValue(2, LabXML.GetFormateDateTimeStr(tmpFirstResults.ExecutionStats.ElapsedTime));
				AppendIOStatsNode(tmpFirstResults.TotalIOStats, FIOStatisticRootNode_All, 2);
				SetIOStatsNodeValue(tmpFirstResults, FIOStatisticRootNode_All, 2);
			}
			trlExeStatistics.ExpandAll();
		}

		/// <summary>
		/// Adds or fills one table node per IOStatsList entry. An existing node is reused only when
		/// its name matches and its first child's cell in this column is still empty, meaning the
		/// other column's pass made it. Example: column 1 appends node T; column 2 finds T with an
		/// empty column-2 cell and fills it. A second entry named T in the same pass no longer
		/// matches, because that cell is now set, so it gets its own node.
		/// </summary>
		private void SetIOStatsNodeValue(TExecSQLResults tmpResults, TreeListNode aParentNode, int aColumnID) {
			TreeListNode tmpIOStatsNode = null;
			TIOStats tmpIOStats;
			for (int i = 0; i < tmpResults.IOStatsList.Count; i++) {
				tmpIOStats = tmpResults.IOStatsList[i];
				tmpIOStatsNode = null;
				foreach (TreeListNode tmpNode in aParentNode.Nodes) {
					if (tmpNode.GetDisplayText(0).Equals(tmpIOStats.TableName)) {
						// Rows that have no children, such as the totals rows, fail the FirstNode
						// check and are skipped.
						if (tmpNode.FirstNode != null && string.IsNullOrEmpty(tmpNode.FirstNode.GetValue(aColumnID) + "")) {
							tmpIOStatsNode = trlExeStatistics.FindNodeByID(tmpNode.Id);
							break;
						}
					}
				}
				if (tmpIOStatsNode == null) {
					tmpIOStatsNode = trlExeStatistics.AppendNode(new object[] { tmpIOStats.TableName, "", "" }, aParentNode);
				}
				AppendIOStatsNode(tmpIOStats, tmpIOStatsNode, aColumnID);
			}
		}

		/// <summary>
		/// Chooses between appending four rows and updating existing ones. If the parent's first
		/// child has an empty cell in aColumnID, the other column's pass appended the rows, and
		/// they are updated by label. Otherwise four new rows are appended, with the value in
		/// column aColumnID and the other column blank.
		/// </summary>
		private void AppendIOStatsNode(TIOStats aValue, TreeListNode aParentNode, int aColumnID) {
			bool tmpAppend = true;
			if (aParentNode != null && aParentNode.FirstNode != null && string.IsNullOrEmpty(aParentNode.FirstNode.GetValue(aColumnID) + "")) {
				tmpAppend = false;
			}
			else {
				tmpAppend = true;
			}

			string tmpScanCount = string.Empty;
			if (aParentNode == FIOStatisticRootNode_All) {
				tmpScanCount = C_TOTALSCANCOUNT;
			}
			else {
				tmpScanCount = C_SCANCOUNT;
			}
			// A value of -1 shows as an empty cell. Other counts use N0 under the current culture,
			// so 1234567 becomes "1,234,567" in en-US.
			object tmpScans = aValue.Scans == -1 ? string.Empty : aValue.Scans.ToString("N0");
			object tmpLogicReads = aValue.LogicReads == -1 ? string.Empty : aValue.LogicReads.ToString("N0");
			object tmpPhysicalReads = aValue.PhysicalReads == -1 ? string.Empty : aValue.PhysicalReads.ToString("N0");
			object tmpAheadReads = aValue.AheadReads == -1 ? string.Empty : aValue.AheadReads.ToString("N0");

			if (tmpAppend) {
				if (aColumnID == 1) {
					trlExeStatistics.AppendNode(new object[] { tmpScanCount, tmpScans, "" }, aParentNode);
					trlExeStatistics.AppendNode(new object[] { C_LOGICAL_READS, tmpLogicReads, "" }, aParentNode);
					trlExeStatistics.AppendNode(new object[] { C_PHYSICAL_READS, tmpPhysicalReads, "" }, aParentNode);
					trlExeStatistics.AppendNode(new object[] { C_AHEAD_READS, tmpAheadReads, "" }, aParentNode);
				}
				else if (aColumnID == 2) {
					trlExeStatistics.AppendNode(new object[] { tmpScanCount, "", tmpScans }, aParentNode);
					trlExeStatistics.AppendNode(new object[] { C_LOGICAL_READS, "", tmpLogicReads }, aParentNode);
					trlExeStatistics.AppendNode(new object[] { C_PHYSICAL_READS, "", tmpPhysicalReads }, aParentNode);
					trlExeStatistics.AppendNode(new object[] { C_AHEAD_READS, "", tmpAheadReads }, aParentNode);
				}
			}
			else {
				string tmpNodeText = string.Empty;
				// Matches each child by its column 0 text, so any child whose label is not one of
				// the four is left as it is.
				foreach (TreeListNode tmpNode in aParentNode.Nodes) {
					tmpNodeText = tmpNode.GetDisplayText(0);
					if (tmpNodeText.Equals(tmpScanCount)) {
						tmpNode.SetValue(aColumnID, tmpScans);
					}
					else if (tmpNodeText.Equals(C_LOGICAL_READS)) {
						tmpNode.SetValue(aColumnID, tmpLogicReads);
					}
					else if (tmpNodeText.Equals(C_PHYSICAL_READS)) {
						tmpNode.SetValue(aColumnID, tmpPhysicalReads);
					}
					else if (tmpNodeText.Equals(C_AHEAD_READS)) {
						tmpNode.SetValue(aColumnID, tmpAheadReads);
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// BeginChange and EndChange are called as a pair around bulk node changes; EndChange
		/// resumes in the reverse order from the one BeginChange used to suspend.
		/// </summary>
		private void BeginChange() {
			if (trlExeStatistics != null) {
				this.SuspendLayout();
				trlExeStatistics.SuspendLayout();
				trlExeStatistics.BeginUpdate();
			}
		}

		private void EndChange() {
			if (trlExeStatistics != null) {
				trlExeStatistics.EndUpdate();
				trlExeStatistics.ResumeLayout();
				this.ResumeLayout();
			}
		}

		/// <summary>
		/// Nodes are built here rather than in the constructor, and not in design mode, so the node
		/// fields stay null until the control loads.
		/// </summary>
		private void ucStatisticsTreeList_Load(object sender, EventArgs e) {
			if (!DesignMode) {
				BeginChange();
				InitalExeStatistic();
				EndChange();
				TCommonPopupActions.TreeList.AttachMenu(barManager, emptyPopup, trlExeStatistics);
			}
		}

		private void trlExeStatistics_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			DevExpress.XtraTreeList.TreeListHitInfo hitInfo = trlExeStatistics.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
			// Only a right click that lands on a cell shows the popup, placed at the screen cursor
			// position.
			if (e.Button == System.Windows.Forms.MouseButtons.Right && hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell) {
				TCommonPopupActions.TreeList.ShowPopupMenu(trlExeStatistics, emptyPopup, System.Windows.Forms.Control.MousePosition);
			}
		}

		#region  Component Designer generated code

		/// <summary>
		/// Releases the designer components, including barManager and emptyPopup, which were
		/// created with this.components.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// The column order set here fixes the value indexes that SetValue uses: 0 for the
		/// statistic name, 1 for All Records and 2 for First Record. The captions come from the
		/// C_ALLRECORDS and C_FIRSTRECORD constants.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.trlExeStatistics = new ZenmeMex.Common.DevExpressTreeList();
			this.trlcolStatisticItem = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.trlcolSourceofComparison = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.trlcolvalue_FirstRecord = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.emptyPopup = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.trlExeStatistics)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptyPopup)).BeginInit();
			this.SuspendLayout();
			// 
			// trlExeStatistics
			// 
			this.trlExeStatistics.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
			this.trlExeStatistics.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.trlExeStatistics.Appearance.FocusedCell.Options.UseBackColor = true;
			this.trlExeStatistics.Appearance.FocusedCell.Options.UseForeColor = true;
			this.trlExeStatistics.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
			this.trlExeStatistics.Appearance.FooterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(171)))), ((int)(((byte)(228)))));
			this.trlExeStatistics.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
			this.trlExeStatistics.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
			this.trlExeStatistics.Appearance.FooterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.trlExeStatistics.Appearance.FooterPanel.Options.UseBackColor = true;
			this.trlExeStatistics.Appearance.FooterPanel.Options.UseBorderColor = true;
			this.trlExeStatistics.Appearance.FooterPanel.Options.UseForeColor = true;
			this.trlExeStatistics.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(216)))), ((int)(((byte)(247)))));
			this.trlExeStatistics.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(216)))), ((int)(((byte)(247)))));
			this.trlExeStatistics.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
			this.trlExeStatistics.Appearance.GroupButton.Options.UseBackColor = true;
			this.trlExeStatistics.Appearance.GroupButton.Options.UseBorderColor = true;
			this.trlExeStatistics.Appearance.GroupButton.Options.UseForeColor = true;
			this.trlExeStatistics.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(216)))), ((int)(((byte)(247)))));
			this.trlExeStatistics.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(216)))), ((int)(((byte)(247)))));
			this.trlExeStatistics.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
			this.trlExeStatistics.Appearance.GroupFooter.Options.UseBackColor = true;
			this.trlExeStatistics.Appearance.GroupFooter.Options.UseBorderColor = true;
			this.trlExeStatistics.Appearance.GroupFooter.Options.UseForeColor = true;
			this.trlExeStatistics.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
			this.trlExeStatistics.Appearance.HeaderPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(171)))), ((int)(((byte)(228)))));
			this.trlExeStatistics.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
			this.trlExeStatistics.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
			this.trlExeStatistics.Appearance.HeaderPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.trlExeStatistics.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.trlExeStatistics.Appearance.HeaderPanel.Options.UseBorderColor = true;
			this.trlExeStatistics.Appearance.HeaderPanel.Options.UseForeColor = true;
			this.trlExeStatistics.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(127)))), ((int)(((byte)(196)))));
			this.trlExeStatistics.Appearance.HorzLine.Options.UseBackColor = true;
			this.trlExeStatistics.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
			this.trlExeStatistics.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(129)))), ((int)(((byte)(185)))));
			this.trlExeStatistics.Appearance.Preview.Options.UseBackColor = true;
			this.trlExeStatistics.Appearance.Preview.Options.UseForeColor = true;
			this.trlExeStatistics.Appearance.Row.BackColor = System.Drawing.Color.White;
			this.trlExeStatistics.Appearance.Row.ForeColor = System.Drawing.Color.Black;
			this.trlExeStatistics.Appearance.Row.Options.UseBackColor = true;
			this.trlExeStatistics.Appearance.Row.Options.UseForeColor = true;
			this.trlExeStatistics.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
			this.trlExeStatistics.Appearance.TreeLine.Options.UseBackColor = true;
			this.trlExeStatistics.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(127)))), ((int)(((byte)(196)))));
			this.trlExeStatistics.Appearance.VertLine.Options.UseBackColor = true;
			this.trlExeStatistics.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.trlcolStatisticItem,
            this.trlcolSourceofComparison,
            this.trlcolvalue_FirstRecord});
			this.trlExeStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trlExeStatistics.Location = new System.Drawing.Point(0, 0);
			this.trlExeStatistics.Name = "trlExeStatistics";
			this.trlExeStatistics.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.trlExeStatistics.OptionsView.EnableAppearanceEvenRow = true;
			this.trlExeStatistics.Size = new System.Drawing.Size(451, 313);
			this.trlExeStatistics.TabIndex = 18;
			this.trlExeStatistics.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trlExeStatistics_MouseDown);
			// 
			// trlcolStatisticItem
			// 
			this.trlcolStatisticItem.Caption = "Statistic Name";
			this.trlcolStatisticItem.FieldName = "Statistic Item";
			this.trlcolStatisticItem.Name = "trlcolStatisticItem";
			this.trlcolStatisticItem.OptionsColumn.AllowEdit = false;
			this.trlcolStatisticItem.OptionsColumn.AllowFocus = false;
			this.trlcolStatisticItem.OptionsColumn.FixedWidth = true;
			this.trlcolStatisticItem.Visible = true;
			this.trlcolStatisticItem.VisibleIndex = 0;
			// 
			// trlcolSourceofComparison
			// 
			this.trlcolSourceofComparison.AppearanceCell.Options.UseTextOptions = true;
			this.trlcolSourceofComparison.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.trlcolSourceofComparison.Caption = ucStatisticsTreeList.C_ALLRECORDS;
			this.trlcolSourceofComparison.FieldName = "treeListColumn2";
			this.trlcolSourceofComparison.Name = "trlcolSourceofComparison";
			this.trlcolSourceofComparison.OptionsColumn.AllowEdit = false;
			this.trlcolSourceofComparison.OptionsColumn.AllowFocus = false;
			this.trlcolSourceofComparison.OptionsColumn.FixedWidth = true;
			this.trlcolSourceofComparison.Visible = true;
			this.trlcolSourceofComparison.VisibleIndex = 1;
			// 
			// trlcolvalue_FirstRecord
			// 
			this.trlcolvalue_FirstRecord.AppearanceCell.Options.UseTextOptions = true;
			this.trlcolvalue_FirstRecord.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.trlcolvalue_FirstRecord.Caption = ucStatisticsTreeList.C_FIRSTRECORD;
			this.trlcolvalue_FirstRecord.FieldName = ucStatisticsTreeList.C_FIRSTRECORD;
			this.trlcolvalue_FirstRecord.Name = "trlcolvalue_FirstRecord";
			this.trlcolvalue_FirstRecord.OptionsColumn.AllowEdit = false;
			this.trlcolvalue_FirstRecord.OptionsColumn.AllowFocus = false;
			this.trlcolvalue_FirstRecord.OptionsColumn.FixedWidth = true;
			this.trlcolvalue_FirstRecord.OptionsColumn.ReadOnly = true;
			this.trlcolvalue_FirstRecord.Visible = true;
			this.trlcolvalue_FirstRecord.VisibleIndex = 2;
			this.trlcolvalue_FirstRecord.Width = 183;
			// 
			// barManager
			// 
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.MaxItemId = 0;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(451, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 313);
			this.barDockControlBottom.Size = new System.Drawing.Size(451, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 313);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(451, 0);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 313);
			// 
			// emptyPopup
			// 
			this.emptyPopup.Manager = this.barManager;
			this.emptyPopup.Name = "emptyPopup";
			// 
			// ucStatisticsTreeList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.trlExeStatistics);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "ucStatisticsTreeList";
			this.Size = new System.Drawing.Size(451, 313);
			this.Load += new System.EventHandler(this.ucStatisticsTreeList_Load);
			((System.ComponentModel.ISupportInitialize)(this.trlExeStatistics)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptyPopup)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		private DevExpress.XtraTreeList.Columns.TreeListColumn trlcolStatisticItem;
		private DevExpress.XtraTreeList.Columns.TreeListColumn trlcolSourceofComparison;
		private DevExpress.XtraTreeList.Columns.TreeListColumn trlcolvalue_FirstRecord;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.PopupMenu emptyPopup;
		private ZenmeMex.Common.DevExpressTreeList trlExeStatistics;
		private System.ComponentModel.IContainer components;
	}
}
