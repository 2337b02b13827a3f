using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
	public partial class ucScenarioExplorerGrid : BaseXtraUserControl
	{
		/// <summary>
		/// Components are configured between BeginInit and EndInit, with layout suspended, so
		/// settings apply together; Custom-sorted columns depend on the CustomColumnSort handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ucScenarioExplorerGrid));
			this.grdScenarioExplorer = new DevExpressGridControl();
			this.grdViewScenarioExplorer = new DevExpressAdvBandedGridView();
			this.grdBandBaseInfo = new GridBand();
			this.grdColStatusIcon = new BandedGridColumn();
			this.repositoryItemPictureEdit_Note = new RepositoryItemPictureEdit();
			this.grdColScenarioName = new BandedGridColumn();
			this.grdColPlanCost = new BandedGridColumn();
			this.grdColRecordCount = new BandedGridColumn();
			this.grdColStatus = new BandedGridColumn();
			this.grdColComparisonBar = new BandedGridColumn();
			this.repPopupEdit_OptGoal = new RepositoryItemPopupContainerEdit();
			this.pccComparisonList = new DevExpressPopupContainerControl(this.components);
			this.lbcComparisonList = new ListBoxControl();
			this.grdColParameter = new BandedGridColumn();
			this.grdBandAllRecords = new GridBand();
			this.grdColTotalElapsedTime = new BandedGridColumn();
			this.grdColExecutionElapsedTime = new BandedGridColumn();
			this.grdColExecutionCPUTime = new BandedGridColumn();
			this.grdColCompileElapsedTime = new BandedGridColumn();
			this.grdColCompileCPUTime = new BandedGridColumn();
			this.grdColPhysicalReads = new BandedGridColumn();
			this.grdColLogicalReads = new BandedGridColumn();
			this.grdColReadAheadReads = new BandedGridColumn();
			this.grdColScans = new BandedGridColumn();
			this.grdBandFirstRecord = new GridBand();
			this.grdColTotalElapsedTime_First = new BandedGridColumn();
			this.grdColExecutionElapsedTime_First = new BandedGridColumn();
			this.grdColExecutionCPUTime_First = new BandedGridColumn();
			this.grdColCompileElapsedTime_First = new BandedGridColumn();
			this.grdColCompileCPUTime_First = new BandedGridColumn();
			this.grdColPhysicalReads_First = new BandedGridColumn();
			this.grdColLogicalReads_First = new BandedGridColumn();
			this.grdColReadAheadReads_First = new BandedGridColumn();
			this.grdColScans_First = new BandedGridColumn();
			this.grdColComparisonBar2 = new BandedGridColumn();
			this.grdColComparisonColumn = new BandedGridColumn();
			this.grdColUserComments = new BandedGridColumn();
			this.repositoryItemMemoExEdit_Comment = new RepositoryItemMemoExEdit();
			this.grdColRemark = new BandedGridColumn();
			this.grdColResultComparison = new BandedGridColumn();
			this.imgIcon = new ImageCollection(this.components);
			this.repositoryItemMemoEdit_Remarks = new RepositoryItemMemoEdit();
			this.repPopupRemark = new RepositoryItemPopupContainerEdit();
			this.ppcStatus = new DevExpressPopupContainerControl(this.components);
			this.rtbExplain = new System.Windows.Forms.RichTextBox();
			this.memSQLExplain = new MemoEdit();
			this.toolTipController = new ToolTipController(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.dsScenarioExplorer = new DataSet();
			this.tblCompareList = new DataTable();
			this.colCompareText = new DataColumn();
			this.colCompareValue = new DataColumn();
			this.popScenarioExplorer = new PopupMenu(this.components);
			this.btnDeployPlanGuide = new BarButtonItem();
			this.barShowGraph = new BarSubItem();
			this.btnGraphOnlyBestSQLCriterial = new BarCheckItem();
			this.bthGraphAll = new BarCheckItem();
			this.btnGraphNone = new BarCheckItem();
			this.btnSelect = new BarSubItem();
			this.btnSelectAllUp = new BarButtonItem();
			this.btnSelectedAlter = new BarButtonItem();
			this.btnSelectedAllIndexSet = new BarButtonItem();
			this.barScenarioExploer = new BarManager(this.components);
			this.barStatistic = new Bar();
			this.btnGridLayout = new BarEditItem();
			this.repositoryItem_GridLayout = new RepositoryItemPopupContainerEdit();
			this.barBtnFreeze = new BarButtonItem();
			this.barBtnUnfreeze = new BarButtonItem();
			this.barCheckItem1 = new BarCheckItem();
			this.barCheckItem2 = new BarCheckItem();
			this.btnCheckAllRecord = new BarCheckItem();
			this.btnCheckFirstRecord = new BarCheckItem();
			this.btnCheckAllFirstRecord = new BarCheckItem();
			this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
			this.repositoryItemCheckEdit2 = new RepositoryItemCheckEdit();
			this.popSelectedScenario = new PopupMenu(this.components);
			this.popCompareScenario = new PopupMenu(this.components);
			this.iglSQLIcon = new ImageList(this.components);
			this.popShowRecord = new PopupMenu(this.components);
			((ISupportInitialize)this.grdScenarioExplorer).BeginInit();
			((ISupportInitialize)this.grdViewScenarioExplorer).BeginInit();
			((ISupportInitialize)this.repositoryItemPictureEdit_Note).BeginInit();
			((ISupportInitialize)this.repPopupEdit_OptGoal).BeginInit();
			((ISupportInitialize)this.pccComparisonList).BeginInit();
			this.pccComparisonList.SuspendLayout();
			((ISupportInitialize)this.lbcComparisonList).BeginInit();
			((ISupportInitialize)this.repositoryItemMemoExEdit_Comment).BeginInit();
			((ISupportInitialize)this.imgIcon).BeginInit();
			((ISupportInitialize)this.repositoryItemMemoEdit_Remarks).BeginInit();
			((ISupportInitialize)this.repPopupRemark).BeginInit();
			((ISupportInitialize)this.ppcStatus).BeginInit();
			this.ppcStatus.SuspendLayout();
			((ISupportInitialize)this.memSQLExplain.Properties).BeginInit();
			((ISupportInitialize)this.dsScenarioExplorer).BeginInit();
			((ISupportInitialize)this.tblCompareList).BeginInit();
			((ISupportInitialize)this.popScenarioExplorer).BeginInit();
			((ISupportInitialize)this.barScenarioExploer).BeginInit();
			((ISupportInitialize)this.repositoryItem_GridLayout).BeginInit();
			((ISupportInitialize)this.repositoryItemCheckEdit1).BeginInit();
			((ISupportInitialize)this.repositoryItemCheckEdit2).BeginInit();
			((ISupportInitialize)this.popSelectedScenario).BeginInit();
			((ISupportInitialize)this.popCompareScenario).BeginInit();
			((ISupportInitialize)this.popShowRecord).BeginInit();
			SuspendLayout();
			this.grdScenarioExplorer.Dock = DockStyle.Fill;
			this.grdScenarioExplorer.Location = new Point(0, 31);
			this.grdScenarioExplorer.MainView = this.grdViewScenarioExplorer;
			this.grdScenarioExplorer.Name = "grdScenarioExplorer";
			this.grdScenarioExplorer.RepositoryItems.AddRange(new RepositoryItem[]
			{
	            this.repositoryItemMemoEdit_Remarks,
	            this.repositoryItemPictureEdit_Note,
	            this.repPopupRemark,
	            this.repPopupEdit_OptGoal,
	            this.repositoryItemMemoExEdit_Comment
			});
			this.grdScenarioExplorer.Size = new Size(872, 250);
			this.grdScenarioExplorer.TabIndex = 1;
			this.grdScenarioExplorer.ToolTipController = this.toolTipController;
			this.grdScenarioExplorer.ViewCollection.AddRange(new BaseView[]
			{
	            this.grdViewScenarioExplorer
			});
			this.grdScenarioExplorer.Paint += new PaintEventHandler(this.grdScenarioExplorer_Paint);
			this.grdViewScenarioExplorer.Bands.AddRange(new GridBand[]
			{
	            this.grdBandBaseInfo,
	            this.grdBandAllRecords,
	            this.grdBandFirstRecord
			});
			this.grdViewScenarioExplorer.Columns.AddRange(new BandedGridColumn[]
			{
	            this.grdColScenarioName,
	            this.grdColPlanCost,
	            this.grdColStatus,
	            this.grdColStatusIcon,
	            this.grdColComparisonBar,
	            this.grdColComparisonBar2,
	            this.grdColComparisonColumn,
	            this.grdColRecordCount,
	            this.grdColTotalElapsedTime,
	            this.grdColExecutionCPUTime,
	            this.grdColExecutionElapsedTime,
	            this.grdColCompileCPUTime,
	            this.grdColCompileElapsedTime,
	            this.grdColPhysicalReads,
	            this.grdColLogicalReads,
	            this.grdColReadAheadReads,
	            this.grdColScans,
	            this.grdColTotalElapsedTime_First,
	            this.grdColExecutionCPUTime_First,
	            this.grdColExecutionElapsedTime_First,
	            this.grdColCompileCPUTime_First,
	            this.grdColCompileElapsedTime_First,
	            this.grdColPhysicalReads_First,
	            this.grdColLogicalReads_First,
	            this.grdColReadAheadReads_First,
	            this.grdColScans_First,
	            this.grdColUserComments,
	            this.grdColRemark,
	            this.grdColResultComparison,
	            this.grdColParameter
			});
			this.grdViewScenarioExplorer.CustomizationFormBounds = new Rectangle(959, 200, 217, 217);
			this.grdViewScenarioExplorer.FixedRowLineColor = Color.Red;
			this.grdViewScenarioExplorer.GridControl = this.grdScenarioExplorer;
			this.grdViewScenarioExplorer.Images = this.imgIcon;
			this.grdViewScenarioExplorer.Name = "grdViewScenarioExplorer";
			this.grdViewScenarioExplorer.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.grdViewScenarioExplorer.OptionsSelection.MultiSelect = true;
			this.grdViewScenarioExplorer.CustomDrawBandHeader += new BandHeaderCustomDrawEventHandler(this.grdViewScenarioExplorer_CustomDrawBandHeader);
			this.grdViewScenarioExplorer.DragObjectStart += new DragObjectStartEventHandler(this.grdViewScenarioExplorer_DragObjectStart);
			this.grdViewScenarioExplorer.CustomDrawCell += new RowCellCustomDrawEventHandler(this.grdViewScenarioExplorer_CustomDrawCell);
			this.grdViewScenarioExplorer.CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(this.grdViewScenarioExplorer_CustomDrawGroupRow);
			this.grdViewScenarioExplorer.RowStyle += new RowStyleEventHandler(this.grdViewScenarioExplorer_RowCellStyle);
			this.grdViewScenarioExplorer.ShowGridMenu += new GridMenuEventHandler(this.grdViewScenarioExplorer_ShowGridMenu);
			this.grdViewScenarioExplorer.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grdViewScenarioExplorer_SelectionChanged);
			this.grdViewScenarioExplorer.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.grdViewScenarioExplorer_ShowingEditor);
			this.grdViewScenarioExplorer.ShownEditor += new EventHandler(this.grdViewScenarioExplorer_ShownEditor);
			this.grdViewScenarioExplorer.FocusedRowChanged += new FocusedRowChangedEventHandler(this.grdViewScenarioExplorer_FocusedRowChanged);
			this.grdViewScenarioExplorer.ColumnFilterChanged += new EventHandler(this.grdViewScenarioExplorer_ColumnFilterChanged);
			this.grdViewScenarioExplorer.ShowFilterPopupListBox += new FilterPopupListBoxEventHandler(this.grdViewScenarioExplorer_ShowFilterPopupListBox);
			this.grdViewScenarioExplorer.CustomColumnSort += new CustomColumnSortEventHandler(this.grdViewScenarioExplorer_CustomColumnSort);
			this.grdViewScenarioExplorer.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.grdViewScenarioExplorer_CustomUnboundColumnData);
			this.grdViewScenarioExplorer.CustomRowFilter += new RowFilterEventHandler(this.grdViewScenarioExplorer_CustomRowFilter);
			this.grdViewScenarioExplorer.MouseDown += new MouseEventHandler(this.grdViewScenarioExplorer_MouseDown);
			this.grdViewScenarioExplorer.MouseUp += new MouseEventHandler(this.grdViewScenarioExplorer_MouseUp);
			this.grdViewScenarioExplorer.MouseMove += new MouseEventHandler(this.grdViewScenarioExplorer_MouseMove);
			this.grdBandBaseInfo.Caption = "General";
			this.grdBandBaseInfo.Columns.Add(this.grdColStatusIcon);
			this.grdBandBaseInfo.Columns.Add(this.grdColScenarioName);
			this.grdBandBaseInfo.Columns.Add(this.grdColPlanCost);
			this.grdBandBaseInfo.Columns.Add(this.grdColRecordCount);
			this.grdBandBaseInfo.Columns.Add(this.grdColStatus);
			this.grdBandBaseInfo.Columns.Add(this.grdColComparisonBar);
			this.grdBandBaseInfo.Columns.Add(this.grdColParameter);
			this.grdBandBaseInfo.MinWidth = 20;
			this.grdBandBaseInfo.Name = "grdBandBaseInfo";
			this.grdBandBaseInfo.Width = 506;
			this.grdColStatusIcon.Caption = "Status Icon";
			this.grdColStatusIcon.ColumnEdit = this.repositoryItemPictureEdit_Note;
			this.grdColStatusIcon.FieldName = "grdColStatusIcon";
			this.grdColStatusIcon.ImageAlignment = StringAlignment.Center;
			this.grdColStatusIcon.ImageIndex = 16;
			this.grdColStatusIcon.Name = "grdColStatusIcon";
			this.grdColStatusIcon.OptionsColumn.AllowEdit = false;
			this.grdColStatusIcon.OptionsColumn.AllowGroup = DefaultBoolean.False;
			this.grdColStatusIcon.OptionsColumn.AllowSize = false;
			this.grdColStatusIcon.OptionsColumn.AllowSort = DefaultBoolean.True;
			this.grdColStatusIcon.OptionsColumn.FixedWidth = true;
			this.grdColStatusIcon.OptionsColumn.ReadOnly = true;
			this.grdColStatusIcon.OptionsColumn.ShowCaption = false;
			this.grdColStatusIcon.SortMode = ColumnSortMode.Custom;
			this.grdColStatusIcon.UnboundType = DevExpress.Data.UnboundColumnType.Object;
			this.grdColStatusIcon.Visible = true;
			this.grdColStatusIcon.Width = 30;
			this.repositoryItemPictureEdit_Note.Name = "repositoryItemPictureEdit_Note";
			this.grdColScenarioName.AppearanceCell.ForeColor = Color.Blue;
			this.grdColScenarioName.AppearanceCell.Options.UseForeColor = true;
			this.grdColScenarioName.Caption = "Scenario Name";
			this.grdColScenarioName.FieldName = "ScenarioName";
			this.grdColScenarioName.Name = "grdColScenarioName";
			this.grdColScenarioName.OptionsColumn.AllowEdit = false;
			this.grdColScenarioName.SortMode = ColumnSortMode.Custom;
			this.grdColScenarioName.Visible = true;
			this.grdColScenarioName.Width = 83;
			this.grdColPlanCost.Caption = "Plan Cost";
			this.grdColPlanCost.FieldName = "PlanCost";
			this.grdColPlanCost.Name = "grdColPlanCost";
			this.grdColPlanCost.OptionsColumn.AllowEdit = false;
			this.grdColPlanCost.SortMode = ColumnSortMode.Custom;
			this.grdColPlanCost.Visible = true;
			this.grdColPlanCost.Width = 57;
			this.grdColRecordCount.Caption = "Record Count";
			this.grdColRecordCount.Name = "grdColRecordCount";
			this.grdColRecordCount.OptionsColumn.AllowEdit = false;
			this.grdColRecordCount.OptionsColumn.ReadOnly = true;
			this.grdColRecordCount.SortMode = ColumnSortMode.Custom;
			this.grdColRecordCount.Visible = true;
			this.grdColRecordCount.Width = 104;
			this.grdColStatus.Caption = "Status";
			this.grdColStatus.FieldName = "Status";
			this.grdColStatus.Name = "grdColStatus";
			this.grdColStatus.OptionsColumn.AllowEdit = false;
			this.grdColStatus.OptionsColumn.ReadOnly = true;
			this.grdColStatus.SortMode = ColumnSortMode.Custom;
			this.grdColStatus.Visible = true;
			this.grdColStatus.Width = 43;
			this.grdColComparisonBar.AppearanceHeader.Font = new Font("Tahoma", 8.25f, FontStyle.Underline);
			this.grdColComparisonBar.AppearanceHeader.ForeColor = Color.Blue;
			this.grdColComparisonBar.AppearanceHeader.Options.UseFont = true;
			this.grdColComparisonBar.AppearanceHeader.Options.UseForeColor = true;
			this.grdColComparisonBar.Caption = "Optimization Goal";
			this.grdColComparisonBar.ColumnEdit = this.repPopupEdit_OptGoal;
			this.grdColComparisonBar.ImageIndex = 19;
			this.grdColComparisonBar.Name = "grdColComparisonBar";
			this.grdColComparisonBar.OptionsColumn.AllowEdit = false;
			this.grdColComparisonBar.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.grdColComparisonBar.OptionsFilter.AllowFilter = false;
			this.grdColComparisonBar.SortMode = ColumnSortMode.Custom;
			this.grdColComparisonBar.Visible = true;
			this.grdColComparisonBar.Width = 114;
			this.repPopupEdit_OptGoal.AutoHeight = false;
			this.repPopupEdit_OptGoal.Buttons.AddRange(new EditorButton[]
			{
	            new EditorButton(ButtonPredefines.Combo)
			});
			this.repPopupEdit_OptGoal.Name = "repPopupEdit_OptGoal";
			this.repPopupEdit_OptGoal.PopupControl = this.pccComparisonList;
			this.pccComparisonList.Controls.Add(this.lbcComparisonList);
			this.pccComparisonList.Location = new Point(3, 96);
			this.pccComparisonList.Name = "pccComparisonList";
			this.pccComparisonList.Size = new Size(140, 110);
			this.pccComparisonList.TabIndex = 25;
			this.lbcComparisonList.BorderStyle = BorderStyles.NoBorder;
			this.lbcComparisonList.Dock = DockStyle.Fill;
			this.lbcComparisonList.Items.AddRange(new object[]
			{
	            C_TotalElapsedTime,
	            "Plan Cost",
	            "Total Execution Time",
	            "CPU Run Time",
	            C_TotalElapsedTime,
	            "Plan Cost",
	            "Total Execution Time",
	            "CPU Run Time"
			});
			this.lbcComparisonList.Location = new Point(0, 0);
			this.lbcComparisonList.Name = "lbcComparisonList";
			this.lbcComparisonList.Size = new Size(140, 110);
			this.lbcComparisonList.TabIndex = 24;
			this.lbcComparisonList.SelectedValueChanged += new EventHandler(this.lbcComparisonList_SelectedValueChanged);
			this.lbcComparisonList.DrawItem += new ListBoxDrawItemEventHandler(this.lbcComparisonList_DrawItem);
			this.lbcComparisonList.Click += new EventHandler(this.lbcComparisonList_Click);
			this.grdColParameter.Caption = "Parameterization";
			this.grdColParameter.Name = "grdColParameter";
			this.grdColParameter.OptionsColumn.AllowEdit = false;
			this.grdColParameter.Visible = true;
			this.grdBandAllRecords.Caption = C_All;
			this.grdBandAllRecords.Columns.Add(this.grdColTotalElapsedTime);
			this.grdBandAllRecords.Columns.Add(this.grdColExecutionElapsedTime);
			this.grdBandAllRecords.Columns.Add(this.grdColExecutionCPUTime);
			this.grdBandAllRecords.Columns.Add(this.grdColCompileElapsedTime);
			this.grdBandAllRecords.Columns.Add(this.grdColCompileCPUTime);
			this.grdBandAllRecords.Columns.Add(this.grdColPhysicalReads);
			this.grdBandAllRecords.Columns.Add(this.grdColLogicalReads);
			this.grdBandAllRecords.Columns.Add(this.grdColReadAheadReads);
			this.grdBandAllRecords.Columns.Add(this.grdColScans);
			this.grdBandAllRecords.MinWidth = 20;
			this.grdBandAllRecords.Name = "grdBandAllRecords";
			this.grdBandAllRecords.Width = 1205;
			this.grdColTotalElapsedTime.Caption = C_TotalElapsedTime;
			this.grdColTotalElapsedTime.FieldName = "TotalElapsedTime";
			this.grdColTotalElapsedTime.Name = "grdColTotalElapsedTime";
			this.grdColTotalElapsedTime.OptionsColumn.AllowEdit = false;
			this.grdColTotalElapsedTime.SortMode = ColumnSortMode.Custom;
			this.grdColTotalElapsedTime.Visible = true;
			this.grdColTotalElapsedTime.Width = 74;
			this.grdColExecutionElapsedTime.Caption = C_ExeElapTime;
			this.grdColExecutionElapsedTime.FieldName = "ExecutionElapsedTime";
			this.grdColExecutionElapsedTime.Name = "grdColExecutionElapsedTime";
			this.grdColExecutionElapsedTime.OptionsColumn.AllowEdit = false;
			this.grdColExecutionElapsedTime.SortMode = ColumnSortMode.Custom;
			this.grdColExecutionElapsedTime.Visible = true;
			this.grdColExecutionElapsedTime.Width = 124;
			this.grdColExecutionCPUTime.Caption = C_ExeCPUTime;
			this.grdColExecutionCPUTime.FieldName = "ExecutionCPUTime";
			this.grdColExecutionCPUTime.Name = "grdColExecutionCPUTime";
			this.grdColExecutionCPUTime.OptionsColumn.AllowEdit = false;
			this.grdColExecutionCPUTime.SortMode = ColumnSortMode.Custom;
			this.grdColExecutionCPUTime.Visible = true;
			this.grdColExecutionCPUTime.Width = 107;
			this.grdColCompileElapsedTime.Caption = "Compile Elapsed Time";
			this.grdColCompileElapsedTime.FieldName = "CompileElapsedTime";
			this.grdColCompileElapsedTime.Name = "grdColCompileElapsedTime";
			this.grdColCompileElapsedTime.OptionsColumn.AllowEdit = false;
			this.grdColCompileElapsedTime.SortMode = ColumnSortMode.Custom;
			this.grdColCompileElapsedTime.Visible = true;
			this.grdColCompileElapsedTime.Width = 178;
			this.grdColCompileCPUTime.Caption = "Compile CPU Time";
			this.grdColCompileCPUTime.FieldName = "CompileCPUTime";
			this.grdColCompileCPUTime.Name = "grdColCompileCPUTime";
			this.grdColCompileCPUTime.OptionsColumn.AllowEdit = false;
			this.grdColCompileCPUTime.SortMode = ColumnSortMode.Custom;
			this.grdColCompileCPUTime.Visible = true;
			this.grdColCompileCPUTime.Width = 161;
			this.grdColPhysicalReads.Caption = C_Physical;
			this.grdColPhysicalReads.FieldName = "PhysicalReads";
			this.grdColPhysicalReads.Name = "grdColPhysicalReads";
			this.grdColPhysicalReads.OptionsColumn.AllowEdit = false;
			this.grdColPhysicalReads.SortMode = ColumnSortMode.Custom;
			this.grdColPhysicalReads.Visible = true;
			this.grdColPhysicalReads.Width = 147;
			this.grdColLogicalReads.Caption = C_Logical;
			this.grdColLogicalReads.FieldName = "LogicalReads";
			this.grdColLogicalReads.Name = "grdColLogicalReads";
			this.grdColLogicalReads.OptionsColumn.AllowEdit = false;
			this.grdColLogicalReads.SortMode = ColumnSortMode.Custom;
			this.grdColLogicalReads.Visible = true;
			this.grdColLogicalReads.Width = 141;
			this.grdColReadAheadReads.Caption = "Read-Ahead Reads";
			this.grdColReadAheadReads.FieldName = "AheadReads";
			this.grdColReadAheadReads.Name = "grdColReadAheadReads";
			this.grdColReadAheadReads.OptionsColumn.AllowEdit = false;
			this.grdColReadAheadReads.SortMode = ColumnSortMode.Custom;
			this.grdColReadAheadReads.Visible = true;
			this.grdColReadAheadReads.Width = 169;
			this.grdColScans.Caption = "Scans";
			this.grdColScans.FieldName = "ScanCount";
			this.grdColScans.Name = "grdColScans";
			this.grdColScans.OptionsColumn.AllowEdit = false;
			this.grdColScans.SortMode = ColumnSortMode.Custom;
			this.grdColScans.Visible = true;
			this.grdColScans.Width = 104;
			this.grdBandFirstRecord.Caption = C_First;
			this.grdBandFirstRecord.Columns.Add(this.grdColTotalElapsedTime_First);
			this.grdBandFirstRecord.Columns.Add(this.grdColExecutionElapsedTime_First);
			this.grdBandFirstRecord.Columns.Add(this.grdColExecutionCPUTime_First);
			this.grdBandFirstRecord.Columns.Add(this.grdColCompileElapsedTime_First);
			this.grdBandFirstRecord.Columns.Add(this.grdColCompileCPUTime_First);
			this.grdBandFirstRecord.Columns.Add(this.grdColPhysicalReads_First);
			this.grdBandFirstRecord.Columns.Add(this.grdColLogicalReads_First);
			this.grdBandFirstRecord.Columns.Add(this.grdColReadAheadReads_First);
			this.grdBandFirstRecord.Columns.Add(this.grdColScans_First);
			this.grdBandFirstRecord.MinWidth = 20;
			this.grdBandFirstRecord.Name = "grdBandFirstRecord";
			this.grdBandFirstRecord.Width = 1442;
			this.grdColTotalElapsedTime_First.Caption = C_TotalElapsedTime;
			this.grdColTotalElapsedTime_First.Name = "grdColTotalElapsedTime_First";
			this.grdColTotalElapsedTime_First.OptionsColumn.AllowEdit = false;
			this.grdColTotalElapsedTime_First.OptionsColumn.ReadOnly = true;
			this.grdColTotalElapsedTime_First.SortMode = ColumnSortMode.Custom;
			this.grdColTotalElapsedTime_First.Visible = true;
			this.grdColTotalElapsedTime_First.Width = 143;
			this.grdColExecutionElapsedTime_First.Caption = C_ExeElapTime;
			this.grdColExecutionElapsedTime_First.Name = "grdColExecutionElapsedTime_First";
			this.grdColExecutionElapsedTime_First.OptionsColumn.AllowEdit = false;
			this.grdColExecutionElapsedTime_First.OptionsColumn.ReadOnly = true;
			this.grdColExecutionElapsedTime_First.SortMode = ColumnSortMode.Custom;
			this.grdColExecutionElapsedTime_First.Visible = true;
			this.grdColExecutionElapsedTime_First.Width = 193;
			this.grdColExecutionCPUTime_First.Caption = C_ExeCPUTime;
			this.grdColExecutionCPUTime_First.Name = "grdColExecutionCPUTime_First";
			this.grdColExecutionCPUTime_First.OptionsColumn.AllowEdit = false;
			this.grdColExecutionCPUTime_First.OptionsColumn.ReadOnly = true;
			this.grdColExecutionCPUTime_First.SortMode = ColumnSortMode.Custom;
			this.grdColExecutionCPUTime_First.Visible = true;
			this.grdColExecutionCPUTime_First.Width = 176;
			this.grdColCompileElapsedTime_First.Caption = "Compile Elapsed Time";
			this.grdColCompileElapsedTime_First.Name = "grdColCompileElapsedTime_First";
			this.grdColCompileElapsedTime_First.OptionsColumn.AllowEdit = false;
			this.grdColCompileElapsedTime_First.OptionsColumn.ReadOnly = true;
			this.grdColCompileElapsedTime_First.SortMode = ColumnSortMode.Custom;
			this.grdColCompileElapsedTime_First.Visible = true;
			this.grdColCompileElapsedTime_First.Width = 183;
			this.grdColCompileCPUTime_First.Caption = "Compile CPU Time";
			this.grdColCompileCPUTime_First.Name = "grdColCompileCPUTime_First";
			this.grdColCompileCPUTime_First.OptionsColumn.AllowEdit = false;
			this.grdColCompileCPUTime_First.OptionsColumn.ReadOnly = true;
			this.grdColCompileCPUTime_First.SortMode = ColumnSortMode.Custom;
			this.grdColCompileCPUTime_First.Visible = true;
			this.grdColCompileCPUTime_First.Width = 166;
			this.grdColPhysicalReads_First.Caption = C_Physical;
			this.grdColPhysicalReads_First.Name = "grdColPhysicalReads_First";
			this.grdColPhysicalReads_First.OptionsColumn.AllowEdit = false;
			this.grdColPhysicalReads_First.OptionsColumn.ReadOnly = true;
			this.grdColPhysicalReads_First.SortMode = ColumnSortMode.Custom;
			this.grdColPhysicalReads_First.Visible = true;
			this.grdColPhysicalReads_First.Width = 152;
			this.grdColLogicalReads_First.Caption = C_Logical;
			this.grdColLogicalReads_First.Name = "grdColLogicalReads_First";
			this.grdColLogicalReads_First.OptionsColumn.AllowEdit = false;
			this.grdColLogicalReads_First.OptionsColumn.ReadOnly = true;
			this.grdColLogicalReads_First.SortMode = ColumnSortMode.Custom;
			this.grdColLogicalReads_First.Visible = true;
			this.grdColLogicalReads_First.Width = 146;
			this.grdColReadAheadReads_First.Caption = "Read-Ahead Reads";
			this.grdColReadAheadReads_First.Name = "grdColReadAheadReads_First";
			this.grdColReadAheadReads_First.OptionsColumn.AllowEdit = false;
			this.grdColReadAheadReads_First.OptionsColumn.ReadOnly = true;
			this.grdColReadAheadReads_First.SortMode = ColumnSortMode.Custom;
			this.grdColReadAheadReads_First.Visible = true;
			this.grdColReadAheadReads_First.Width = 174;
			this.grdColScans_First.Caption = "Scans";
			this.grdColScans_First.Name = "grdColScans_First";
			this.grdColScans_First.OptionsColumn.AllowEdit = false;
			this.grdColScans_First.OptionsColumn.ReadOnly = true;
			this.grdColScans_First.SortMode = ColumnSortMode.Custom;
			this.grdColScans_First.Visible = true;
			this.grdColScans_First.Width = 109;
			this.grdColComparisonBar2.AppearanceHeader.Font = new Font("Tahoma", 8.25f, FontStyle.Underline);
			this.grdColComparisonBar2.AppearanceHeader.ForeColor = Color.Blue;
			this.grdColComparisonBar2.AppearanceHeader.Options.UseFont = true;
			this.grdColComparisonBar2.AppearanceHeader.Options.UseForeColor = true;
			this.grdColComparisonBar2.Caption = "Comparison Bar2";
			this.grdColComparisonBar2.Name = "grdColComparisonBar2";
			this.grdColComparisonBar2.OptionsColumn.AllowEdit = false;
			this.grdColComparisonBar2.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.grdColComparisonBar2.OptionsColumn.ShowInCustomizationForm = false;
			this.grdColComparisonBar2.OptionsFilter.AllowFilter = false;
			this.grdColComparisonBar2.SortMode = ColumnSortMode.Custom;
			this.grdColComparisonBar2.Width = 93;
			this.grdColComparisonColumn.AppearanceHeader.Font = new Font("Tahoma", 8.25f, FontStyle.Underline);
			this.grdColComparisonColumn.AppearanceHeader.ForeColor = Color.Blue;
			this.grdColComparisonColumn.AppearanceHeader.Options.UseFont = true;
			this.grdColComparisonColumn.AppearanceHeader.Options.UseForeColor = true;
			this.grdColComparisonColumn.Caption = "Comparison Column";
			this.grdColComparisonColumn.Name = "grdColComparisonColumn";
			this.grdColComparisonColumn.OptionsColumn.AllowEdit = false;
			this.grdColComparisonColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.grdColComparisonColumn.OptionsColumn.ShowInCustomizationForm = false;
			this.grdColComparisonColumn.OptionsFilter.AllowFilter = false;
			this.grdColComparisonColumn.SortMode = ColumnSortMode.Custom;
			this.grdColComparisonColumn.Width = 106;
			this.grdColUserComments.Caption = "User Comments";
			this.grdColUserComments.ColumnEdit = this.repositoryItemMemoExEdit_Comment;
			this.grdColUserComments.CustomizationCaption = "User Comments";
			this.grdColUserComments.FieldName = "Remarks";
			this.grdColUserComments.Name = "grdColUserComments";
			this.grdColUserComments.SortMode = ColumnSortMode.DisplayText;
			this.grdColUserComments.Width = 87;
			this.repositoryItemMemoExEdit_Comment.AutoHeight = false;
			this.repositoryItemMemoExEdit_Comment.Buttons.AddRange(new EditorButton[]
			{
	            new EditorButton(ButtonPredefines.Combo)
			});
			this.repositoryItemMemoExEdit_Comment.Name = "repositoryItemMemoExEdit_Comment";
			this.grdColRemark.Caption = "Executions";
			this.grdColRemark.FilterMode = ColumnFilterMode.DisplayText;
			this.grdColRemark.Name = "grdColRemark";
			this.grdColRemark.OptionsColumn.AllowEdit = false;
			this.grdColRemark.OptionsColumn.ReadOnly = true;
			this.grdColRemark.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedRow;
			this.grdColRemark.SortMode = ColumnSortMode.DisplayText;
			this.grdColRemark.Width = 96;
			this.grdColResultComparison.Caption = "Result Comparison";
			this.grdColResultComparison.FieldName = "ResultCompare";
			this.grdColResultComparison.Name = "grdColResultComparison";
			this.grdColResultComparison.OptionsColumn.AllowEdit = false;
			this.grdColResultComparison.OptionsColumn.ShowInCustomizationForm = false;
			this.grdColResultComparison.SortMode = ColumnSortMode.Custom;
			this.grdColResultComparison.Width = 101;
			this.imgIcon.ImageStream = (ImageCollectionStreamer)resources.GetObject("imgIcon.ImageStream");
			this.imgIcon.Images.SetKeyName(17, "qso_BestAlternativeCriteria_All.png");
			this.imgIcon.Images.SetKeyName(18, "qso_BestAlternativeCriteria_First.png");
			this.imgIcon.Images.SetKeyName(19, "qso_BestAlternativeCriteria_All.png");
			this.imgIcon.Images.SetKeyName(22, "qso_DeployPlan.png");
			this.imgIcon.Images.SetKeyName(23, "qso_ViewStyle.png");
			this.repositoryItemMemoEdit_Remarks.Name = "repositoryItemMemoEdit_Remarks";
			this.repPopupRemark.AutoHeight = false;
			this.repPopupRemark.Buttons.AddRange(new EditorButton[]
			{
	            new EditorButton(ButtonPredefines.Combo)
			});
			this.repPopupRemark.Name = "repPopupRemark";
			this.repPopupRemark.PopupControl = this.ppcStatus;
			this.repPopupRemark.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repPopupRemark_QueryPopUp);
			this.ppcStatus.Appearance.BackColor = Color.AliceBlue;
			this.ppcStatus.Appearance.Options.UseBackColor = true;
			this.ppcStatus.Controls.Add(this.rtbExplain);
			this.ppcStatus.Controls.Add(this.memSQLExplain);
			this.ppcStatus.Location = new Point(149, 96);
			this.ppcStatus.LookAndFeel.Style = LookAndFeelStyle.Flat;
			this.ppcStatus.LookAndFeel.UseDefaultLookAndFeel = false;
			this.ppcStatus.MinimumSize = new Size(150, 40);
			this.ppcStatus.Name = "ppcStatus";
			this.ppcStatus.Padding = new Padding(10);
			this.ppcStatus.Size = new Size(284, 182);
			this.ppcStatus.TabIndex = 27;
			this.rtbExplain.BackColor = Color.AliceBlue;
			this.rtbExplain.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtbExplain.Dock = DockStyle.Fill;
			this.rtbExplain.Location = new Point(10, 10);
			this.rtbExplain.Name = "rtbExplain";
			this.rtbExplain.ReadOnly = true;
			this.rtbExplain.Size = new Size(264, 162);
			this.rtbExplain.TabIndex = 14;
			this.rtbExplain.Text = "";
			this.memSQLExplain.Dock = DockStyle.Fill;
			this.memSQLExplain.Location = new Point(10, 10);
			this.memSQLExplain.Name = "memSQLExplain";
			this.memSQLExplain.Properties.Appearance.BackColor = Color.Transparent;
			this.memSQLExplain.Properties.Appearance.Options.UseBackColor = true;
			this.memSQLExplain.Properties.ReadOnly = true;
			this.memSQLExplain.Size = new Size(264, 162);
			this.memSQLExplain.TabIndex = 0;
			this.memSQLExplain.Visible = false;
			this.toolTipController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = DockStyle.Top;
			this.barDockControlTop.Location = new Point(0, 0);
			this.barDockControlTop.Size = new Size(872, 31);
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = DockStyle.Bottom;
			this.barDockControlBottom.Location = new Point(0, 281);
			this.barDockControlBottom.Size = new Size(872, 0);
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = DockStyle.Left;
			this.barDockControlLeft.Location = new Point(0, 31);
			this.barDockControlLeft.Size = new Size(0, 250);
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = DockStyle.Right;
			this.barDockControlRight.Location = new Point(872, 31);
			this.barDockControlRight.Size = new Size(0, 250);
			this.dsScenarioExplorer.DataSetName = "NewDataSet";
			this.dsScenarioExplorer.Tables.AddRange(new DataTable[]
			{
	            this.tblCompareList
			});
			this.tblCompareList.Columns.AddRange(new DataColumn[]
			{
	            this.colCompareText,
	            this.colCompareValue
			});
			this.tblCompareList.TableName = "tblCompareList";
			this.colCompareText.ColumnName = "colCompareText";
			this.colCompareValue.ColumnName = "colCompareValue";
			this.popScenarioExplorer.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
	            new LinkPersistInfo(this.btnDeployPlanGuide),
	            new LinkPersistInfo(this.barShowGraph),
	            new LinkPersistInfo(this.btnSelect, true)
			});
			this.popScenarioExplorer.Manager = this.barScenarioExploer;
			this.popScenarioExplorer.Name = "popScenarioExplorer";
			this.btnDeployPlanGuide.Caption = "Deploy Plan Guide";
			this.btnDeployPlanGuide.Id = 43;
			this.btnDeployPlanGuide.ImageIndex = 22;
			this.btnDeployPlanGuide.Name = "btnDeployPlanGuide";
			this.btnDeployPlanGuide.ItemClick += new ItemClickEventHandler(this.btnDeployPlanGuide_ItemClick);
			this.barShowGraph.Caption = "Show Graph";
			this.barShowGraph.Id = 20;
			this.barShowGraph.ImageIndex = 10;
			this.barShowGraph.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
	            new LinkPersistInfo(this.btnGraphOnlyBestSQLCriterial),
	            new LinkPersistInfo(this.bthGraphAll),
	            new LinkPersistInfo(this.btnGraphNone)
			});
			this.barShowGraph.Name = "barShowGraph";
			this.btnGraphOnlyBestSQLCriterial.Caption = "Best SQL Criteria Only";
			this.btnGraphOnlyBestSQLCriterial.Id = 42;
			this.btnGraphOnlyBestSQLCriterial.Name = "btnGraphOnlyBestSQLCriterial";
			this.btnGraphOnlyBestSQLCriterial.ItemClick += new ItemClickEventHandler(this.btnGraphOnlyBestSQLCriterial_ItemClick);
			this.bthGraphAll.Caption = "All";
			this.bthGraphAll.Id = 23;
			this.bthGraphAll.Name = "bthGraphAll";
			this.bthGraphAll.ItemClick += new ItemClickEventHandler(this.bthGraphAll_ItemClick);
			this.btnGraphNone.Caption = "None";
			this.btnGraphNone.Id = 24;
			this.btnGraphNone.Name = "btnGraphNone";
			this.btnGraphNone.ItemClick += new ItemClickEventHandler(this.btnGraphNone_ItemClick);
			this.btnSelect.Caption = "Select";
			this.btnSelect.Id = 40;
			this.btnSelect.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
	            new LinkPersistInfo(this.btnSelectAllUp),
	            new LinkPersistInfo(this.btnSelectedAlter),
	            new LinkPersistInfo(this.btnSelectedAllIndexSet)
			});
			this.btnSelect.Name = "btnSelect";
			this.btnSelectAllUp.Caption = "Select All Up";
			this.btnSelectAllUp.Id = 28;
			this.btnSelectAllUp.Name = "btnSelectAllUp";
			this.btnSelectAllUp.ItemClick += new ItemClickEventHandler(this.btnSelectAllUp_ItemClick);
			this.btnSelectedAlter.Caption = "Select All Rewrites";
			this.btnSelectedAlter.Id = 10;
			this.btnSelectedAlter.Name = "btnSelectedAlter";
			this.btnSelectedAlter.ItemClick += new ItemClickEventHandler(this.btnSelectedAlter_ItemClick);
			this.btnSelectedAllIndexSet.Caption = "Select All Index Sets";
			this.btnSelectedAllIndexSet.Id = 12;
			this.btnSelectedAllIndexSet.Name = "btnSelectedAllIndexSet";
			this.btnSelectedAllIndexSet.ItemClick += new ItemClickEventHandler(this.btnSelectedAllIndexSet_ItemClick);
			this.barScenarioExploer.AllowCustomization = false;
			this.barScenarioExploer.AllowMoveBarOnToolbar = false;
			this.barScenarioExploer.AllowQuickCustomization = false;
			this.barScenarioExploer.Bars.AddRange(new Bar[]
			{
	            this.barStatistic
			});
			this.barScenarioExploer.DockControls.Add(this.barDockControlTop);
			this.barScenarioExploer.DockControls.Add(this.barDockControlBottom);
			this.barScenarioExploer.DockControls.Add(this.barDockControlLeft);
			this.barScenarioExploer.DockControls.Add(this.barDockControlRight);
			this.barScenarioExploer.Form = this;
			this.barScenarioExploer.Images = this.imgIcon;
			this.barScenarioExploer.Items.AddRange(new BarItem[]
			{
	            this.btnSelectedAlter,
	            this.btnSelectedAllIndexSet,
	            this.barShowGraph,
	            this.barBtnFreeze,
	            this.bthGraphAll,
	            this.btnGraphNone,
	            this.barBtnUnfreeze,
	            this.btnSelectAllUp,
	            this.barCheckItem1,
	            this.barCheckItem2,
	            this.btnSelect,
	            this.btnGraphOnlyBestSQLCriterial,
	            this.btnDeployPlanGuide,
	            this.btnGridLayout,
	            this.btnCheckAllRecord,
	            this.btnCheckFirstRecord,
	            this.btnCheckAllFirstRecord
			});
			this.barScenarioExploer.MaxItemId = 49;
			this.barScenarioExploer.RepositoryItems.AddRange(new RepositoryItem[]
			{
	            this.repositoryItemCheckEdit1,
	            this.repositoryItemCheckEdit2,
	            this.repositoryItem_GridLayout
			});
			this.barStatistic.BarName = "Custom 2";
			this.barStatistic.DockCol = 0;
			this.barStatistic.DockRow = 0;
			this.barStatistic.DockStyle = BarDockStyle.Top;
			this.barStatistic.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
	            new LinkPersistInfo(this.btnGridLayout)
			});
			this.barStatistic.OptionsBar.AllowQuickCustomization = false;
			this.barStatistic.OptionsBar.AllowRename = true;
			this.barStatistic.OptionsBar.DisableClose = true;
			this.barStatistic.OptionsBar.DisableCustomization = true;
			this.barStatistic.OptionsBar.DrawDragBorder = false;
			this.barStatistic.OptionsBar.Hidden = true;
			this.barStatistic.OptionsBar.RotateWhenVertical = false;
			this.barStatistic.OptionsBar.UseWholeRow = true;
			this.barStatistic.Text = "Custom 3";
			this.btnGridLayout.Caption = "Execution Statisitcs Layout:";
			this.btnGridLayout.Edit = this.repositoryItem_GridLayout;
			this.btnGridLayout.Id = 44;
			this.btnGridLayout.ImageIndex = 23;
			this.btnGridLayout.Name = "btnGridLayout";
			this.btnGridLayout.PaintStyle = BarItemPaintStyle.CaptionInMenu;
			this.btnGridLayout.Width = 181;
			this.repositoryItem_GridLayout.Appearance.BackColor = Color.Transparent;
			this.repositoryItem_GridLayout.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
			this.repositoryItem_GridLayout.Appearance.ForeColor = Color.Blue;
			this.repositoryItem_GridLayout.Appearance.Options.UseBackColor = true;
			this.repositoryItem_GridLayout.Appearance.Options.UseFont = true;
			this.repositoryItem_GridLayout.Appearance.Options.UseForeColor = true;
			this.repositoryItem_GridLayout.AppearanceFocused.BackColor = Color.Transparent;
			this.repositoryItem_GridLayout.AppearanceFocused.Options.UseBackColor = true;
			this.repositoryItem_GridLayout.AutoHeight = false;
			this.repositoryItem_GridLayout.BorderStyle = BorderStyles.NoBorder;
			this.repositoryItem_GridLayout.Name = "repositoryItem_GridLayout";
			this.repositoryItem_GridLayout.NullText = "Show All Records and First Record";
			this.repositoryItem_GridLayout.PopupSizeable = false;
			this.repositoryItem_GridLayout.ShowPopupCloseButton = false;
			this.repositoryItem_GridLayout.Click += new EventHandler(this.repositoryItem_GridLayout_Click);
			this.barBtnFreeze.Caption = "Freeze Comparing Rows";
			this.barBtnFreeze.Id = 21;
			this.barBtnFreeze.ImageIndex = 11;
			this.barBtnFreeze.Name = "barBtnFreeze";
			this.barBtnFreeze.ItemClick += new ItemClickEventHandler(this.barBtnFreeze_ItemClick);
			this.barBtnUnfreeze.Caption = "Unfreeze Comparing Rows";
			this.barBtnUnfreeze.Id = 25;
			this.barBtnUnfreeze.ImageIndex = 12;
			this.barBtnUnfreeze.Name = "barBtnUnfreeze";
			this.barBtnUnfreeze.ItemClick += new ItemClickEventHandler(this.barBtnUnfreeze_ItemClick);
			this.barCheckItem1.Caption = "All Records Columns";
			this.barCheckItem1.Id = 29;
			this.barCheckItem1.Name = "barCheckItem1";
			this.barCheckItem2.Caption = "First Record Columns";
			this.barCheckItem2.Id = 30;
			this.barCheckItem2.Name = "barCheckItem2";
			this.btnCheckAllRecord.Caption = "Show All Records";
			this.btnCheckAllRecord.Id = 45;
			this.btnCheckAllRecord.Name = "btnCheckAllRecord";
			this.btnCheckAllRecord.CheckedChanged += new ItemClickEventHandler(this.btnCheckAllRecord_CheckedChanged);
			this.btnCheckFirstRecord.Caption = "Show First Record";
			this.btnCheckFirstRecord.Id = 46;
			this.btnCheckFirstRecord.Name = "btnCheckFirstRecord";
			this.btnCheckFirstRecord.CheckedChanged += new ItemClickEventHandler(this.btnCheckFirstRecord_CheckedChanged);
			this.btnCheckAllFirstRecord.Caption = "Show All Records and First Record";
			this.btnCheckAllFirstRecord.Id = 48;
			this.btnCheckAllFirstRecord.Name = "btnCheckAllFirstRecord";
			this.btnCheckAllFirstRecord.CheckedChanged += new ItemClickEventHandler(this.btnCheckAllFirstRecord_CheckedChanged);
			this.repositoryItemCheckEdit1.AllowFocused = false;
			this.repositoryItemCheckEdit1.Appearance.BackColor = Color.Transparent;
			this.repositoryItemCheckEdit1.Appearance.Options.UseBackColor = true;
			this.repositoryItemCheckEdit1.AppearanceDisabled.BackColor = Color.Transparent;
			this.repositoryItemCheckEdit1.AppearanceDisabled.Options.UseBackColor = true;
			this.repositoryItemCheckEdit1.AppearanceFocused.BackColor = Color.Transparent;
			this.repositoryItemCheckEdit1.AppearanceFocused.Options.UseBackColor = true;
			this.repositoryItemCheckEdit1.AppearanceReadOnly.BackColor = Color.Transparent;
			this.repositoryItemCheckEdit1.AppearanceReadOnly.Options.UseBackColor = true;
			this.repositoryItemCheckEdit1.AutoWidth = true;
			this.repositoryItemCheckEdit1.Caption = "";
			this.repositoryItemCheckEdit1.GlyphAlignment = HorzAlignment.Near;
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			this.repositoryItemCheckEdit2.AllowFocused = false;
			this.repositoryItemCheckEdit2.Appearance.BackColor = Color.Transparent;
			this.repositoryItemCheckEdit2.Appearance.Options.UseBackColor = true;
			this.repositoryItemCheckEdit2.AppearanceFocused.BackColor = Color.Transparent;
			this.repositoryItemCheckEdit2.AppearanceFocused.Options.UseBackColor = true;
			this.repositoryItemCheckEdit2.AutoWidth = true;
			this.repositoryItemCheckEdit2.Caption = "";
			this.repositoryItemCheckEdit2.GlyphAlignment = HorzAlignment.Default;
			this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
			this.repositoryItemCheckEdit2.UseParentBackground = true;
			this.popSelectedScenario.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
	            new LinkPersistInfo(this.btnSelectedAlter),
	            new LinkPersistInfo(this.btnSelectedAllIndexSet)
			});
			this.popSelectedScenario.Manager = this.barScenarioExploer;
			this.popSelectedScenario.Name = "popSelectedScenario";
			this.popCompareScenario.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
	            new LinkPersistInfo(this.barShowGraph),
	            new LinkPersistInfo(this.barBtnFreeze),
	            new LinkPersistInfo(this.barBtnUnfreeze)
			});
			this.popCompareScenario.Manager = this.barScenarioExploer;
			this.popCompareScenario.Name = "popCompareScenario";
			this.iglSQLIcon.ImageStream = (ImageListStreamer)resources.GetObject("iglSQLIcon.ImageStream");
			this.iglSQLIcon.TransparentColor = Color.Transparent;
			this.iglSQLIcon.Images.SetKeyName(0, "qso_note_grey.png");
			this.iglSQLIcon.Images.SetKeyName(1, "qso_Alternatives.png");
			this.iglSQLIcon.Images.SetKeyName(2, "qso_index.png");
			this.iglSQLIcon.Images.SetKeyName(3, "qso_UserDefine.png");
			this.iglSQLIcon.Images.SetKeyName(4, "qso_SQLClassificationSimple.png");
			this.iglSQLIcon.Images.SetKeyName(5, "qso_SQLClassificationComplex.png");
			this.iglSQLIcon.Images.SetKeyName(6, "qso_SQLClassificationProblematic.png");
			this.iglSQLIcon.Images.SetKeyName(7, "qso_SQLClassificationInvalid.png");
			this.iglSQLIcon.Images.SetKeyName(8, "qso_Ansi92Indicator.PNG");
			this.iglSQLIcon.Images.SetKeyName(9, "Parameterized.png");
			this.iglSQLIcon.Images.SetKeyName(BEST_SCENARIO_ICON_Pameter, "qso_trophy_parameterization16.png");
			this.popShowRecord.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
	            new LinkPersistInfo(this.btnCheckAllRecord),
	            new LinkPersistInfo(this.btnCheckFirstRecord),
	            new LinkPersistInfo(this.btnCheckAllFirstRecord)
			});
			this.popShowRecord.Manager = this.barScenarioExploer;
			this.popShowRecord.Name = "popShowRecord";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.ppcStatus);
			base.Controls.Add(this.pccComparisonList);
			base.Controls.Add(this.grdScenarioExplorer);
			base.Controls.Add(this.barDockControlLeft);
			base.Controls.Add(this.barDockControlRight);
			base.Controls.Add(this.barDockControlBottom);
			base.Controls.Add(this.barDockControlTop);
			base.Name = "ucScenarioExplorerGrid";
			base.Size = new Size(872, 281);
			base.Load += new EventHandler(this.ucScenarioExplorerGrid_Load);
			((ISupportInitialize)this.grdScenarioExplorer).EndInit();
			((ISupportInitialize)this.grdViewScenarioExplorer).EndInit();
			((ISupportInitialize)this.repositoryItemPictureEdit_Note).EndInit();
			((ISupportInitialize)this.repPopupEdit_OptGoal).EndInit();
			((ISupportInitialize)this.pccComparisonList).EndInit();
			this.pccComparisonList.ResumeLayout(false);
			((ISupportInitialize)this.lbcComparisonList).EndInit();
			((ISupportInitialize)this.repositoryItemMemoExEdit_Comment).EndInit();
			((ISupportInitialize)this.imgIcon).EndInit();
			((ISupportInitialize)this.repositoryItemMemoEdit_Remarks).EndInit();
			((ISupportInitialize)this.repPopupRemark).EndInit();
			((ISupportInitialize)this.ppcStatus).EndInit();
			this.ppcStatus.ResumeLayout(false);
			((ISupportInitialize)this.memSQLExplain.Properties).EndInit();
			((ISupportInitialize)this.dsScenarioExplorer).EndInit();
			((ISupportInitialize)this.tblCompareList).EndInit();
			((ISupportInitialize)this.popScenarioExplorer).EndInit();
			((ISupportInitialize)this.barScenarioExploer).EndInit();
			((ISupportInitialize)this.repositoryItem_GridLayout).EndInit();
			((ISupportInitialize)this.repositoryItemCheckEdit1).EndInit();
			((ISupportInitialize)this.repositoryItemCheckEdit2).EndInit();
			((ISupportInitialize)this.popSelectedScenario).EndInit();
			((ISupportInitialize)this.popCompareScenario).EndInit();
			((ISupportInitialize)this.popShowRecord).EndInit();
			ResumeLayout(false);
		}
	}
}
