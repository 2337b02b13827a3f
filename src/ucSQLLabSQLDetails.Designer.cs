namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabSQLDetails : ZenmeMex.Common.AsyncOnSizeChangedBaseXtraUserControl
    {
        #region Methods
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridControl grdInputBindVariable;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLLabSQLDetails));
            this.grdViewInputBindVar = new ZenmeMex.Common.DevExpressGridView();
            this.colcolSQLName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcolVarName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcolDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox_DataType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colcolIsNull = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_IsNull1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colcolVarValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit_Value = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
            this.barMainTools = new DevExpress.XtraBars.BarManager(this.components);
            this.barMainButton = new DevExpress.XtraBars.Bar();
            this.btnAutoOptimize = new DevExpress.XtraBars.BarButtonItem();
            this.popAutoOptimize = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnAutoOptimize_All = new DevExpress.XtraBars.BarButtonItem();
            this.btnAutoOptimize_First = new DevExpress.XtraBars.BarButtonItem();
            this.btnAutoOptimizePlanGuide = new DevExpress.XtraBars.BarButtonItem();
            this.popupAutoOptimizePlanControl = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnAutoOptimziePlanControl_All = new DevExpress.XtraBars.BarButtonItem();
            this.btnAutoOptimziePlanControl_First = new DevExpress.XtraBars.BarButtonItem();
            this.btnGetPlan = new DevExpress.XtraBars.BarButtonItem();
            this.popGetPlan = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnGetPlanCurrent = new DevExpress.XtraBars.BarButtonItem();
            this.btnGetPlanAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnGetPlanforScenarioWithouPlan = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreateUserDefined = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreateUserDefinedPlanGuide = new DevExpress.XtraBars.BarButtonItem();
            this.userPlan = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnUserPlanOrg = new DevExpress.XtraBars.BarButtonItem();
            this.btnUserPlanParameter = new DevExpress.XtraBars.BarButtonItem();
            this.btnOptimize = new DevExpress.XtraBars.BarButtonItem();
            this.btnOptimizePlanGuide = new DevExpress.XtraBars.BarButtonItem();
            this.btnGenerateVirtualIndex = new DevExpress.XtraBars.BarButtonItem();
            this.popIndex = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnIndex = new DevExpress.XtraBars.BarButtonItem();
            this.btnUserIndex = new DevExpress.XtraBars.BarButtonItem();
            this.btnOptimizeAndIndex = new DevExpress.XtraBars.BarButtonItem();
            this.btnBatchRunAuto = new DevExpress.XtraBars.BarButtonItem();
            this.popBatchRun = new DevExpress.XtraBars.PopupMenu(this.components);
            this.subItemAllRecords = new DevExpress.XtraBars.BarSubItem();
            this.btnBatchRunAll_All = new DevExpress.XtraBars.BarButtonItem();
            this.btnBatchRunMultipleAll_All = new DevExpress.XtraBars.BarButtonItem();
            this.btnBatchRunSelected_All = new DevExpress.XtraBars.BarButtonItem();
            this.btnBatchRunMultipleSelected_All = new DevExpress.XtraBars.BarButtonItem();
            this.subItemFirstRecord = new DevExpress.XtraBars.BarSubItem();
            this.btnBatchRunAll_First = new DevExpress.XtraBars.BarButtonItem();
            this.btnBatchRunMultipleAll_First = new DevExpress.XtraBars.BarButtonItem();
            this.btnBatchRunSelected_First = new DevExpress.XtraBars.BarButtonItem();
            this.btnBatchRunMultipleSelected_First = new DevExpress.XtraBars.BarButtonItem();
            this.btnExecute = new DevExpress.XtraBars.BarButtonItem();
            this.popExecute = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnExecute_All = new DevExpress.XtraBars.BarButtonItem();
            this.btnExecute_First = new DevExpress.XtraBars.BarButtonItem();
            this.btnTestforScalabilty = new DevExpress.XtraBars.BarButtonItem();
            this.popScalability = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnAbortAuto = new DevExpress.XtraBars.BarButtonItem();
            this.btnSendBack = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeploy = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imglstIcon = new DevExpress.Utils.ImageCollection(this.components);
            this.edtProgress = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnAbort = new DevExpress.XtraBars.BarButtonItem();
            this.popExecuteAbort = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnAbortSelected = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpen = new DevExpress.XtraBars.BarButtonItem();
            this.btnClearOptResults = new DevExpress.XtraBars.BarSubItem();
            this.btnKeepOriginalSce = new DevExpress.XtraBars.BarButtonItem();
            this.btnClearOriginalSce = new DevExpress.XtraBars.BarButtonItem();
            this.btnFormatSQL = new DevExpress.XtraBars.BarButtonItem();
            this.btnRunResult = new DevExpress.XtraBars.BarButtonItem();
            this.btnOriginalSQL = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemPopupContainerEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItem_GridLayout = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.tlwSQLText = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.pnlSQLText = new DevExpress.XtraEditors.PanelControl();
            this.ucSQLTextScenario = new ZenmeMex.SQLSvr.SQLLab.ucSQLLabTextEditor();
            this.tlwScenarioExplorer = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucScenarioMode = new ZenmeMex.SQLSvr.SQLLab.ucScenarioExplorerMode();
            this.tlwExecutionPlan = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucPlan = new ZenmeMex.SQLSvr.Common.CommonCtrls.ucExplainPlanSS();
            this.tlwLabInformation = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucHtmlLabInfo1 = new ZenmeMex.SQLSvr.SQLLab.ucHtmlLabInfo();
            this.tlwDescribleDetails = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucSchema = new ZenmeMex.SQLSvr.SQLLab.ucSchemaInfo();
            this.tlwParameters = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.chkPopulateSameValue = new DevExpress.XtraEditors.CheckEdit();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.tlwStatistics = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucExecStatis = new ZenmeMex.SQLSvr.Common.ucStatisticsTreeList();
            this.tlwCursorAndVariables = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucCursorAndVariables = new ZenmeMex.Common.CommonUserCtrls.ucBindVariablesInfo();
            this.btnCompareBoxArrangement = new DevExpress.XtraBars.BarEditItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            grdInputBindVariable = new DevExpress.XtraGrid.GridControl();
            ((System.ComponentModel.ISupportInitialize)(grdInputBindVariable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewInputBindVar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_DataType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_IsNull1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMainTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popAutoOptimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupAutoOptimizePlanControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popGetPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popBatchRun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popExecute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popScalability)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imglstIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popExecuteAbort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItem_GridLayout)).BeginInit();
            this.tlwSQLText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSQLText)).BeginInit();
            this.pnlSQLText.SuspendLayout();
            this.tlwScenarioExplorer.SuspendLayout();
            this.tlwExecutionPlan.SuspendLayout();
            this.tlwLabInformation.SuspendLayout();
            this.tlwDescribleDetails.SuspendLayout();
            this.tlwParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPopulateSameValue.Properties)).BeginInit();
            this.toolWindowContainer1.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.tlwStatistics.SuspendLayout();
            this.tlwCursorAndVariables.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdInputBindVariable
            // 
            grdInputBindVariable.Dock = System.Windows.Forms.DockStyle.Fill;
            grdInputBindVariable.Location = new System.Drawing.Point(0, 0);
            grdInputBindVariable.MainView = this.grdViewInputBindVar;
            grdInputBindVariable.Name = "grdInputBindVariable";
            grdInputBindVariable.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_IsNull1,
            this.repositoryItemComboBox_DataType,
            this.repositoryItemTextEdit_Value});
            grdInputBindVariable.Size = new System.Drawing.Size(200, 432);
            grdInputBindVariable.TabIndex = 5;
            grdInputBindVariable.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewInputBindVar});
            // 
            // grdViewInputBindVar
            // 
            this.grdViewInputBindVar.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.grdViewInputBindVar.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(171)))), ((int)(((byte)(228)))));
            this.grdViewInputBindVar.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.grdViewInputBindVar.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Black;
            this.grdViewInputBindVar.Appearance.ColumnFilterButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.grdViewInputBindVar.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.grdViewInputBindVar.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.grdViewInputBindVar.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(190)))), ((int)(((byte)(243)))));
            this.grdViewInputBindVar.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.grdViewInputBindVar.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Black;
            this.grdViewInputBindVar.Appearance.ColumnFilterButtonActive.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.grdViewInputBindVar.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.grdViewInputBindVar.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.grdViewInputBindVar.Appearance.Empty.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
            this.grdViewInputBindVar.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.grdViewInputBindVar.Appearance.EvenRow.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.EvenRow.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.grdViewInputBindVar.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(171)))), ((int)(((byte)(228)))));
            this.grdViewInputBindVar.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.grdViewInputBindVar.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.grdViewInputBindVar.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.grdViewInputBindVar.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.grdViewInputBindVar.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(109)))), ((int)(((byte)(185)))));
            this.grdViewInputBindVar.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.grdViewInputBindVar.Appearance.FilterPanel.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.FilterPanel.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.grdViewInputBindVar.Appearance.FixedLine.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.grdViewInputBindVar.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.grdViewInputBindVar.Appearance.FocusedCell.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.FocusedCell.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.grdViewInputBindVar.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.grdViewInputBindVar.Appearance.FocusedRow.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.FocusedRow.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.grdViewInputBindVar.Appearance.FooterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(171)))), ((int)(((byte)(228)))));
            this.grdViewInputBindVar.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.grdViewInputBindVar.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.grdViewInputBindVar.Appearance.FooterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.grdViewInputBindVar.Appearance.FooterPanel.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.grdViewInputBindVar.Appearance.FooterPanel.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(216)))), ((int)(((byte)(247)))));
            this.grdViewInputBindVar.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(216)))), ((int)(((byte)(247)))));
            this.grdViewInputBindVar.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.grdViewInputBindVar.Appearance.GroupButton.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.GroupButton.Options.UseBorderColor = true;
            this.grdViewInputBindVar.Appearance.GroupButton.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(216)))), ((int)(((byte)(247)))));
            this.grdViewInputBindVar.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(216)))), ((int)(((byte)(247)))));
            this.grdViewInputBindVar.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.grdViewInputBindVar.Appearance.GroupFooter.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.grdViewInputBindVar.Appearance.GroupFooter.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(109)))), ((int)(((byte)(185)))));
            this.grdViewInputBindVar.Appearance.GroupPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.grdViewInputBindVar.Appearance.GroupPanel.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.GroupPanel.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(216)))), ((int)(((byte)(247)))));
            this.grdViewInputBindVar.Appearance.GroupRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(216)))), ((int)(((byte)(247)))));
            this.grdViewInputBindVar.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.grdViewInputBindVar.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.grdViewInputBindVar.Appearance.GroupRow.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.GroupRow.Options.UseBorderColor = true;
            this.grdViewInputBindVar.Appearance.GroupRow.Options.UseFont = true;
            this.grdViewInputBindVar.Appearance.GroupRow.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.grdViewInputBindVar.Appearance.HeaderPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(171)))), ((int)(((byte)(228)))));
            this.grdViewInputBindVar.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.grdViewInputBindVar.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.grdViewInputBindVar.Appearance.HeaderPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.grdViewInputBindVar.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.grdViewInputBindVar.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(153)))), ((int)(((byte)(228)))));
            this.grdViewInputBindVar.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(224)))), ((int)(((byte)(251)))));
            this.grdViewInputBindVar.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(127)))), ((int)(((byte)(196)))));
            this.grdViewInputBindVar.Appearance.HorzLine.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.grdViewInputBindVar.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.grdViewInputBindVar.Appearance.OddRow.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.OddRow.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
            this.grdViewInputBindVar.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(129)))), ((int)(((byte)(185)))));
            this.grdViewInputBindVar.Appearance.Preview.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.Preview.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.grdViewInputBindVar.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.grdViewInputBindVar.Appearance.Row.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.Row.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.grdViewInputBindVar.Appearance.RowSeparator.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(126)))), ((int)(((byte)(217)))));
            this.grdViewInputBindVar.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.grdViewInputBindVar.Appearance.SelectedRow.Options.UseBackColor = true;
            this.grdViewInputBindVar.Appearance.SelectedRow.Options.UseForeColor = true;
            this.grdViewInputBindVar.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(127)))), ((int)(((byte)(196)))));
            this.grdViewInputBindVar.Appearance.VertLine.Options.UseBackColor = true;
            this.grdViewInputBindVar.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colcolSQLName,
            this.colcolVarName,
            this.colcolDataType,
            this.colcolIsNull,
            this.colcolVarValue});
            this.grdViewInputBindVar.GridControl = grdInputBindVariable;
            this.grdViewInputBindVar.Name = "grdViewInputBindVar";
            this.grdViewInputBindVar.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdViewInputBindVar.OptionsView.EnableAppearanceEvenRow = true;
            this.grdViewInputBindVar.OptionsView.EnableAppearanceOddRow = true;
            this.grdViewInputBindVar.OptionsView.ShowIndicator = false;
            // 
            // colcolSQLName
            // 
            this.colcolSQLName.Caption = "SQL Name";
            this.colcolSQLName.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colcolSQLName.FieldName = "colSQLID";
            this.colcolSQLName.Name = "colcolSQLName";
            this.colcolSQLName.OptionsColumn.AllowEdit = false;
            this.colcolSQLName.OptionsColumn.ReadOnly = true;
            this.colcolSQLName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colcolVarName
            // 
            this.colcolVarName.Caption = "Variable Name";
            this.colcolVarName.FieldName = "colVarName";
            this.colcolVarName.Name = "colcolVarName";
            this.colcolVarName.OptionsColumn.AllowEdit = false;
            this.colcolVarName.OptionsColumn.ReadOnly = true;
            this.colcolVarName.Visible = true;
            this.colcolVarName.VisibleIndex = 0;
            this.colcolVarName.Width = 77;
            // 
            // colcolDataType
            // 
            this.colcolDataType.Caption = "Datatype";
            this.colcolDataType.ColumnEdit = this.repositoryItemComboBox_DataType;
            this.colcolDataType.FieldName = "colDataType";
            this.colcolDataType.Name = "colcolDataType";
            this.colcolDataType.Visible = true;
            this.colcolDataType.VisibleIndex = 1;
            // 
            // repositoryItemComboBox_DataType
            // 
            this.repositoryItemComboBox_DataType.AutoHeight = false;
            this.repositoryItemComboBox_DataType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_DataType.Items.AddRange(new object[] {
            "varchar"});
            this.repositoryItemComboBox_DataType.Name = "repositoryItemComboBox_DataType";
            this.repositoryItemComboBox_DataType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colcolIsNull
            // 
            this.colcolIsNull.Caption = "Null";
            this.colcolIsNull.ColumnEdit = this.repositoryItemCheckEdit_IsNull1;
            this.colcolIsNull.FieldName = "colIsNull";
            this.colcolIsNull.Name = "colcolIsNull";
            this.colcolIsNull.Visible = true;
            this.colcolIsNull.VisibleIndex = 2;
            // 
            // repositoryItemCheckEdit_IsNull1
            // 
            this.repositoryItemCheckEdit_IsNull1.Name = "repositoryItemCheckEdit_IsNull1";
            // 
            // colcolVarValue
            // 
            this.colcolVarValue.Caption = "Variable Value";
            this.colcolVarValue.ColumnEdit = this.repositoryItemTextEdit_Value;
            this.colcolVarValue.FieldName = "colVarValue";
            this.colcolVarValue.Name = "colcolVarValue";
            this.colcolVarValue.Visible = true;
            this.colcolVarValue.VisibleIndex = 3;
            // 
            // repositoryItemTextEdit_Value
            // 
            this.repositoryItemTextEdit_Value.AutoHeight = false;
            this.repositoryItemTextEdit_Value.Name = "repositoryItemTextEdit_Value";
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.Tabbed;
            this.dockManager1.HostContainerControl = this;
            this.dockManager1.ToolWindowsCanClose = false;
            this.dockManager1.ToolWindowsCanFloat = false;
            this.dockManager1.AutoHideToolWindowHiding += new ActiproSoftware.UIStudio.Dock.TabbedMdiWindowEventHandler(this.dockManager1_AutoHideToolWindowHiding);
            this.dockManager1.ToolWindowDragged += new System.EventHandler(this.dockManager1_ToolWindowDragged);
            // 
            // barMainTools
            // 
            this.barMainTools.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainButton});
            this.barMainTools.DockControls.Add(this.barDockControlTop);
            this.barMainTools.DockControls.Add(this.barDockControlBottom);
            this.barMainTools.DockControls.Add(this.barDockControlLeft);
            this.barMainTools.DockControls.Add(this.barDockControlRight);
            this.barMainTools.Form = this;
            this.barMainTools.Images = this.imglstIcon;
            this.barMainTools.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.edtProgress,
            this.btnAutoOptimize,
            this.btnAutoOptimizePlanGuide,
            this.btnAutoOptimize_All,
            this.btnAutoOptimize_First,
            this.btnGetPlan,
            this.btnGetPlanCurrent,
            this.btnGetPlanAll,
            this.btnGetPlanforScenarioWithouPlan,
            this.btnCreateUserDefined,
            this.btnCreateUserDefinedPlanGuide,
            this.btnOptimize,
            this.btnOptimizePlanGuide,
            this.btnGenerateVirtualIndex,
            this.btnOptimizeAndIndex,
            this.btnBatchRunAuto,
            this.btnBatchRunAll_All,
            this.btnBatchRunAll_First,
            this.btnBatchRunMultipleAll_All,
            this.btnBatchRunMultipleAll_First,
            this.btnBatchRunSelected_All,
            this.btnBatchRunSelected_First,
            this.btnBatchRunMultipleSelected_All,
            this.btnBatchRunMultipleSelected_First,
            this.btnExecute,
            this.btnExecute_All,
            this.btnExecute_First,
            this.btnTestforScalabilty,
            this.btnDelete,
            this.btnAbortAuto,
            this.btnAbort,
            this.btnAbortSelected,
            this.btnSendBack,
            this.btnDeploy,
            this.btnOpen,
            this.btnClearOptResults,
            this.btnKeepOriginalSce,
            this.btnClearOriginalSce,
            this.btnFormatSQL,
            this.btnRunResult,
            this.btnIndex,
            this.btnUserIndex,
            this.subItemAllRecords,
            this.subItemFirstRecord,
            this.btnAutoOptimziePlanControl_All,
            this.btnAutoOptimziePlanControl_First,
            this.btnUserPlanOrg,
            this.btnUserPlanParameter,
            this.btnOriginalSQL});
            this.barMainTools.MaxItemId = 98;
            this.barMainTools.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1,
            this.repositoryItemPopupContainerEdit1,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemPopupContainerEdit2,
            this.repositoryItem_GridLayout});
            // 
            // barMainButton
            // 
            this.barMainButton.BarName = "SQL Details Toolbar";
            this.barMainButton.DockCol = 0;
            this.barMainButton.DockRow = 0;
            this.barMainButton.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainButton.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAutoOptimize, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAutoOptimizePlanGuide),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnGetPlan, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCreateUserDefined, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCreateUserDefinedPlanGuide, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnOptimize, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOptimizePlanGuide, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnGenerateVirtualIndex, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnOptimizeAndIndex, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBatchRunAuto, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnExecute, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTestforScalabilty, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAbortAuto),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSendBack),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeploy, true)});
            this.barMainButton.OptionsBar.DisableClose = true;
            this.barMainButton.OptionsBar.MultiLine = true;
            this.barMainButton.OptionsBar.UseWholeRow = true;
            this.barMainButton.Text = "SQL Details Toolbar";
            // 
            // btnAutoOptimize
            // 
            this.btnAutoOptimize.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnAutoOptimize.Caption = "Auto Optimize (All Records)";
            this.btnAutoOptimize.DropDownControl = this.popAutoOptimize;
            this.btnAutoOptimize.Hint = "Auto Optimize the Original SQL (All Records).";
            this.btnAutoOptimize.Id = 58;
            this.btnAutoOptimize.ImageIndex = 10;
            this.btnAutoOptimize.Name = "btnAutoOptimize";
            this.btnAutoOptimize.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnAutoOptimize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAutoOptimize_ItemClick);
            // 
            // popAutoOptimize
            // 
            this.popAutoOptimize.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAutoOptimize_All),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAutoOptimize_First)});
            this.popAutoOptimize.Manager = this.barMainTools;
            this.popAutoOptimize.Name = "popAutoOptimize";
            // 
            // btnAutoOptimize_All
            // 
            this.btnAutoOptimize_All.Caption = "Auto Optimize (All Records)";
            this.btnAutoOptimize_All.Id = 72;
            this.btnAutoOptimize_All.ImageIndex = 10;
            this.btnAutoOptimize_All.Name = "btnAutoOptimize_All";
            this.btnAutoOptimize_All.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAutoOptimize_All_ItemClick);
            // 
            // btnAutoOptimize_First
            // 
            this.btnAutoOptimize_First.Caption = "Auto Optimize (First Record)";
            this.btnAutoOptimize_First.Id = 73;
            this.btnAutoOptimize_First.ImageIndex = 62;
            this.btnAutoOptimize_First.Name = "btnAutoOptimize_First";
            this.btnAutoOptimize_First.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAutoOptimize_First_ItemClick);
            // 
            // btnAutoOptimizePlanGuide
            // 
            this.btnAutoOptimizePlanGuide.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnAutoOptimizePlanGuide.Caption = "Auto Optimize using Plan Guide (All Records)";
            this.btnAutoOptimizePlanGuide.DropDownControl = this.popupAutoOptimizePlanControl;
            this.btnAutoOptimizePlanGuide.Hint = "Auto Optimize the original SQL using Plan Guides (All Records).";
            this.btnAutoOptimizePlanGuide.Id = 79;
            this.btnAutoOptimizePlanGuide.ImageIndex = 10;
            this.btnAutoOptimizePlanGuide.Name = "btnAutoOptimizePlanGuide";
            this.btnAutoOptimizePlanGuide.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnAutoOptimizePlanGuide.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnAutoOptimizePlanGuide.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAutoOptimziePlanControl_All_ItemClick);
            // 
            // popupAutoOptimizePlanControl
            // 
            this.popupAutoOptimizePlanControl.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAutoOptimziePlanControl_All),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAutoOptimziePlanControl_First)});
            this.popupAutoOptimizePlanControl.Manager = this.barMainTools;
            this.popupAutoOptimizePlanControl.Name = "popupAutoOptimizePlanControl";
            // 
            // btnAutoOptimziePlanControl_All
            // 
            this.btnAutoOptimziePlanControl_All.Caption = "Auto Optimize using Plan Guide (All Records)";
            this.btnAutoOptimziePlanControl_All.Id = 87;
            this.btnAutoOptimziePlanControl_All.ImageIndex = 10;
            this.btnAutoOptimziePlanControl_All.Name = "btnAutoOptimziePlanControl_All";
            this.btnAutoOptimziePlanControl_All.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAutoOptimziePlanControl_All_ItemClick);
            // 
            // btnAutoOptimziePlanControl_First
            // 
            this.btnAutoOptimziePlanControl_First.Caption = "Auto Optimize using Plan Guide (First Record)";
            this.btnAutoOptimziePlanControl_First.Id = 88;
            this.btnAutoOptimziePlanControl_First.ImageIndex = 62;
            this.btnAutoOptimziePlanControl_First.Name = "btnAutoOptimziePlanControl_First";
            this.btnAutoOptimziePlanControl_First.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAutoOptimziePlanControl_First_ItemClick);
            // 
            // btnGetPlan
            // 
            this.btnGetPlan.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnGetPlan.Caption = "Get Estimated Plan";
            this.btnGetPlan.DropDownControl = this.popGetPlan;
            this.btnGetPlan.Hint = "Retrieve estimated plan for the selected scenarios";
            this.btnGetPlan.Id = 6;
            this.btnGetPlan.ImageIndex = 28;
            this.btnGetPlan.Name = "btnGetPlan";
            this.btnGetPlan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGetPlan_ItemClick);
            // 
            // popGetPlan
            // 
            this.popGetPlan.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGetPlanCurrent),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGetPlanAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGetPlanforScenarioWithouPlan)});
            this.popGetPlan.Manager = this.barMainTools;
            this.popGetPlan.Name = "popGetPlan";
            // 
            // btnGetPlanCurrent
            // 
            this.btnGetPlanCurrent.Caption = "Get Estimated Plan";
            this.btnGetPlanCurrent.Hint = "Retrieve estimated plan for the selected scenario";
            this.btnGetPlanCurrent.Id = 26;
            this.btnGetPlanCurrent.ImageIndex = 28;
            this.btnGetPlanCurrent.Name = "btnGetPlanCurrent";
            this.btnGetPlanCurrent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGetPlanCurrent_ItemClick);
            // 
            // btnGetPlanAll
            // 
            this.btnGetPlanAll.Caption = "Refresh All Estimated Plans";
            this.btnGetPlanAll.Hint = "Retrieve estimated plans for all scenarios";
            this.btnGetPlanAll.Id = 27;
            this.btnGetPlanAll.ImageIndex = 27;
            this.btnGetPlanAll.Name = "btnGetPlanAll";
            this.btnGetPlanAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGetPlanAll_ItemClick);
            // 
            // btnGetPlanforScenarioWithouPlan
            // 
            this.btnGetPlanforScenarioWithouPlan.Caption = "Fill Missing Estimated Plans";
            this.btnGetPlanforScenarioWithouPlan.Hint = "Retrieve all missing estmated plans";
            this.btnGetPlanforScenarioWithouPlan.Id = 28;
            this.btnGetPlanforScenarioWithouPlan.ImageIndex = 26;
            this.btnGetPlanforScenarioWithouPlan.Name = "btnGetPlanforScenarioWithouPlan";
            this.btnGetPlanforScenarioWithouPlan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGetPlanforScenarioWithouPlan_ItemClick);
            // 
            // btnCreateUserDefined
            // 
            this.btnCreateUserDefined.Caption = "User Alternative";
            this.btnCreateUserDefined.Hint = "Add user defined alternative";
            this.btnCreateUserDefined.Id = 36;
            this.btnCreateUserDefined.ImageIndex = 18;
            this.btnCreateUserDefined.Name = "btnCreateUserDefined";
            this.btnCreateUserDefined.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCreateUserDefined_ItemClick);
            // 
            // btnCreateUserDefinedPlanGuide
            // 
            this.btnCreateUserDefinedPlanGuide.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnCreateUserDefinedPlanGuide.Caption = "User Defined Plan Guide";
            this.btnCreateUserDefinedPlanGuide.DropDownControl = this.userPlan;
            this.btnCreateUserDefinedPlanGuide.Hint = "Add user defined plan guide";
            this.btnCreateUserDefinedPlanGuide.Id = 82;
            this.btnCreateUserDefinedPlanGuide.ImageIndex = 18;
            this.btnCreateUserDefinedPlanGuide.Name = "btnCreateUserDefinedPlanGuide";
            this.btnCreateUserDefinedPlanGuide.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnCreateUserDefinedPlanGuide.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUserPlanOrg_ItemClick);
            // 
            // userPlan
            // 
            this.userPlan.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUserPlanOrg),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUserPlanParameter)});
            this.userPlan.Manager = this.barMainTools;
            this.userPlan.Name = "userPlan";
            // 
            // btnUserPlanOrg
            // 
            this.btnUserPlanOrg.Caption = "User Defined Plan Guide";
            this.btnUserPlanOrg.Id = 91;
            this.btnUserPlanOrg.ImageIndex = 18;
            this.btnUserPlanOrg.Name = "btnUserPlanOrg";
            this.btnUserPlanOrg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUserPlanOrg_ItemClick);
            // 
            // btnUserPlanParameter
            // 
            this.btnUserPlanParameter.Caption = "User Defined Plan Guide for Parameterized SQL";
            this.btnUserPlanParameter.Id = 92;
            this.btnUserPlanParameter.ImageIndex = 63;
            this.btnUserPlanParameter.Name = "btnUserPlanParameter";
            this.btnUserPlanParameter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUserPlanParameter_ItemClick);
            // 
            // btnOptimize
            // 
            this.btnOptimize.Caption = "Rewrite";
            this.btnOptimize.Hint = "Optimize and generate alternatives for the Original SQL.";
            this.btnOptimize.Id = 1;
            this.btnOptimize.ImageIndex = 12;
            this.btnOptimize.Name = "btnOptimize";
            this.btnOptimize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOptimize_ItemClick);
            // 
            // btnOptimizePlanGuide
            // 
            this.btnOptimizePlanGuide.Caption = "Generate Plan Guides";
            this.btnOptimizePlanGuide.Hint = "Generate Plan Guides for the Original SQL.";
            this.btnOptimizePlanGuide.Id = 80;
            this.btnOptimizePlanGuide.ImageIndex = 12;
            this.btnOptimizePlanGuide.Name = "btnOptimizePlanGuide";
            this.btnOptimizePlanGuide.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnOptimizePlanGuide.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnOptimizePlanGuide.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOptimizePlanGuide_ItemClick);
            // 
            // btnGenerateVirtualIndex
            // 
            this.btnGenerateVirtualIndex.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnGenerateVirtualIndex.Caption = "Index";
            this.btnGenerateVirtualIndex.DropDownControl = this.popIndex;
            this.btnGenerateVirtualIndex.Hint = "Generate indexes for the Original SQL using virtual indexes.";
            this.btnGenerateVirtualIndex.Id = 3;
            this.btnGenerateVirtualIndex.ImageIndex = 14;
            this.btnGenerateVirtualIndex.Name = "btnGenerateVirtualIndex";
            this.btnGenerateVirtualIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGenerateVirtualIndex_ItemClick);
            // 
            // popIndex
            // 
            this.popIndex.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnIndex),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUserIndex)});
            this.popIndex.Manager = this.barMainTools;
            this.popIndex.Name = "popIndex";
            // 
            // btnIndex
            // 
            this.btnIndex.Caption = "Index";
            this.btnIndex.Id = 83;
            this.btnIndex.ImageIndex = 14;
            this.btnIndex.Name = "btnIndex";
            this.btnIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGenerateVirtualIndex_ItemClick);
            // 
            // btnUserIndex
            // 
            this.btnUserIndex.Caption = "User Index";
            this.btnUserIndex.Id = 84;
            this.btnUserIndex.ImageIndex = 41;
            this.btnUserIndex.Name = "btnUserIndex";
            this.btnUserIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUserIndex_ItemClick);
            // 
            // btnOptimizeAndIndex
            // 
            this.btnOptimizeAndIndex.Caption = "Rewrite and Index";
            this.btnOptimizeAndIndex.Hint = "Optimize and Index for the original SQL";
            this.btnOptimizeAndIndex.Id = 2;
            this.btnOptimizeAndIndex.ImageIndex = 16;
            this.btnOptimizeAndIndex.Name = "btnOptimizeAndIndex";
            this.btnOptimizeAndIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOptimizeAndIndex_ItemClick);
            // 
            // btnBatchRunAuto
            // 
            this.btnBatchRunAuto.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.btnBatchRunAuto.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnBatchRunAuto.Caption = "Batch Run All (All Records)";
            this.btnBatchRunAuto.DropDownControl = this.popBatchRun;
            this.btnBatchRunAuto.Hint = "Execute all alternatives to find the best performance";
            this.btnBatchRunAuto.Id = 61;
            this.btnBatchRunAuto.ImageIndex = 20;
            this.btnBatchRunAuto.Name = "btnBatchRunAuto";
            this.btnBatchRunAuto.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnBatchRunAuto.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBatchRunAuto_ItemClick);
            // 
            // popBatchRun
            // 
            this.popBatchRun.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.subItemAllRecords, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.subItemFirstRecord)});
            this.popBatchRun.Manager = this.barMainTools;
            this.popBatchRun.Name = "popBatchRun";
            // 
            // subItemAllRecords
            // 
            this.subItemAllRecords.Caption = "All Records";
            this.subItemAllRecords.Id = 85;
            this.subItemAllRecords.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBatchRunAll_All),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBatchRunMultipleAll_All),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBatchRunSelected_All),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBatchRunMultipleSelected_All)});
            this.subItemAllRecords.Name = "subItemAllRecords";
            // 
            // btnBatchRunAll_All
            // 
            this.btnBatchRunAll_All.Caption = "Batch Run All";
            this.btnBatchRunAll_All.Id = 78;
            this.btnBatchRunAll_All.ImageIndex = 20;
            this.btnBatchRunAll_All.Name = "btnBatchRunAll_All";
            this.btnBatchRunAll_All.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBatchRunAll_All_ItemClick);
            // 
            // btnBatchRunMultipleAll_All
            // 
            this.btnBatchRunMultipleAll_All.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.btnBatchRunMultipleAll_All.Caption = "Batch Run All Multiple";
            this.btnBatchRunMultipleAll_All.Id = 31;
            this.btnBatchRunMultipleAll_All.ImageIndex = 54;
            this.btnBatchRunMultipleAll_All.Name = "btnBatchRunMultipleAll_All";
            this.btnBatchRunMultipleAll_All.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBatchRunMultipleAll_ItemClick);
            // 
            // btnBatchRunSelected_All
            // 
            this.btnBatchRunSelected_All.Caption = "Batch Run Selected";
            this.btnBatchRunSelected_All.Id = 16;
            this.btnBatchRunSelected_All.ImageIndex = 51;
            this.btnBatchRunSelected_All.Name = "btnBatchRunSelected_All";
            this.btnBatchRunSelected_All.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBatchRunSelected_ItemClick);
            // 
            // btnBatchRunMultipleSelected_All
            // 
            this.btnBatchRunMultipleSelected_All.Caption = "Batch Run Selected Multiple";
            this.btnBatchRunMultipleSelected_All.Id = 15;
            this.btnBatchRunMultipleSelected_All.ImageIndex = 56;
            this.btnBatchRunMultipleSelected_All.Name = "btnBatchRunMultipleSelected_All";
            this.btnBatchRunMultipleSelected_All.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBatchRunMultipleSelected_ItemClick);
            // 
            // subItemFirstRecord
            // 
            this.subItemFirstRecord.Caption = "First Record";
            this.subItemFirstRecord.Id = 86;
            this.subItemFirstRecord.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBatchRunAll_First),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBatchRunMultipleAll_First),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBatchRunSelected_First),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBatchRunMultipleSelected_First)});
            this.subItemFirstRecord.Name = "subItemFirstRecord";
            // 
            // btnBatchRunAll_First
            // 
            this.btnBatchRunAll_First.Caption = "Batch Run All";
            this.btnBatchRunAll_First.Id = 74;
            this.btnBatchRunAll_First.ImageIndex = 52;
            this.btnBatchRunAll_First.Name = "btnBatchRunAll_First";
            this.btnBatchRunAll_First.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBatchRunAll_First_ItemClick);
            // 
            // btnBatchRunMultipleAll_First
            // 
            this.btnBatchRunMultipleAll_First.Caption = "Batch Run All Multiple";
            this.btnBatchRunMultipleAll_First.Id = 76;
            this.btnBatchRunMultipleAll_First.ImageIndex = 53;
            this.btnBatchRunMultipleAll_First.Name = "btnBatchRunMultipleAll_First";
            this.btnBatchRunMultipleAll_First.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBatchRunMultipleAll_First_ItemClick);
            // 
            // btnBatchRunSelected_First
            // 
            this.btnBatchRunSelected_First.Caption = "Batch Run Selected";
            this.btnBatchRunSelected_First.Id = 75;
            this.btnBatchRunSelected_First.ImageIndex = 50;
            this.btnBatchRunSelected_First.Name = "btnBatchRunSelected_First";
            this.btnBatchRunSelected_First.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBatchRunSelected_First_ItemClick);
            // 
            // btnBatchRunMultipleSelected_First
            // 
            this.btnBatchRunMultipleSelected_First.Caption = "Batch Run Selected Multiple";
            this.btnBatchRunMultipleSelected_First.Id = 77;
            this.btnBatchRunMultipleSelected_First.ImageIndex = 55;
            this.btnBatchRunMultipleSelected_First.Name = "btnBatchRunMultipleSelected_First";
            this.btnBatchRunMultipleSelected_First.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBatchRunMultipleSelected_First_ItemClick);
            // 
            // btnExecute
            // 
            this.btnExecute.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnExecute.Caption = "Execute (All Records)";
            this.btnExecute.DropDownControl = this.popExecute;
            this.btnExecute.Hint = "Execute current SQL script";
            this.btnExecute.Id = 4;
            this.btnExecute.ImageIndex = 9;
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExecute_ItemClick);
            // 
            // popExecute
            // 
            this.popExecute.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExecute_All),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExecute_First)});
            this.popExecute.Manager = this.barMainTools;
            this.popExecute.Name = "popExecute";
            // 
            // btnExecute_All
            // 
            this.btnExecute_All.Caption = "Execute (All Records)";
            this.btnExecute_All.Id = 70;
            this.btnExecute_All.ImageIndex = 9;
            this.btnExecute_All.Name = "btnExecute_All";
            this.btnExecute_All.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExecute_All_ItemClick);
            // 
            // btnExecute_First
            // 
            this.btnExecute_First.Caption = "Execute (First Record)";
            this.btnExecute_First.Id = 71;
            this.btnExecute_First.ImageIndex = 57;
            this.btnExecute_First.Name = "btnExecute_First";
            this.btnExecute_First.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExecute_First_ItemClick);
            // 
            // btnTestforScalabilty
            // 
            this.btnTestforScalabilty.Caption = "Test for Scalability";
            this.btnTestforScalabilty.DropDownControl = this.popScalability;
            this.btnTestforScalabilty.Hint = "Test selected scenarios for scalability";
            this.btnTestforScalabilty.Id = 21;
            this.btnTestforScalabilty.ImageIndex = 33;
            this.btnTestforScalabilty.Name = "btnTestforScalabilty";
            this.btnTestforScalabilty.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnTestforScalabilty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTestforScalabilitySelected_ItemClick);
            // 
            // popScalability
            // 
            this.popScalability.Manager = this.barMainTools;
            this.popScalability.Name = "popScalability";
            // 
            // btnAbortAuto
            // 
            this.btnAbortAuto.Caption = "Abort Optimize";
            this.btnAbortAuto.Hint = "Abort current running process.";
            this.btnAbortAuto.Id = 62;
            this.btnAbortAuto.ImageIndex = 11;
            this.btnAbortAuto.Name = "btnAbortAuto";
            this.btnAbortAuto.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnAbortAuto.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbortAuto_ItemClick);
            // 
            // btnSendBack
            // 
            this.btnSendBack.Caption = "Send Back";
            this.btnSendBack.Hint = "Send the best SQL to the original program.";
            this.btnSendBack.Id = 59;
            this.btnSendBack.ImageIndex = 19;
            this.btnSendBack.Name = "btnSendBack";
            this.btnSendBack.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnSendBack.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSendBack_ItemClick);
            // 
            // btnDeploy
            // 
            this.btnDeploy.Caption = "Deploy Plan Guide";
            this.btnDeploy.Hint = "Deploy the plan guide";
            this.btnDeploy.Id = 81;
            this.btnDeploy.ImageIndex = 40;
            this.btnDeploy.Name = "btnDeploy";
            this.btnDeploy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnDeploy.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnDeploy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeploy_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(931, 107);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 563);
            this.barDockControlBottom.Size = new System.Drawing.Size(931, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 107);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 456);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(931, 107);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 456);
            // 
            // imglstIcon
            // 
            this.imglstIcon.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imglstIcon.ImageStream")));
            this.imglstIcon.Images.SetKeyName(0, "Abort");
            this.imglstIcon.Images.SetKeyName(1, "Abort Current");
            this.imglstIcon.Images.SetKeyName(2, "Abort All");
            this.imglstIcon.Images.SetKeyName(3, "Abort Selected");
            this.imglstIcon.Images.SetKeyName(4, "Delete Selected");
            this.imglstIcon.Images.SetKeyName(5, "qso_deleteJob.png");
            this.imglstIcon.Images.SetKeyName(6, "Delete All");
            this.imglstIcon.Images.SetKeyName(7, "Delete Current");
            this.imglstIcon.Images.SetKeyName(8, "Delete Unselected");
            this.imglstIcon.Images.SetKeyName(9, "Execute_All.png");
            this.imglstIcon.Images.SetKeyName(10, "qso_AutoOptimize_All.png");
            this.imglstIcon.Images.SetKeyName(11, "qso_AutoOptimize_All_Abort.png");
            this.imglstIcon.Images.SetKeyName(12, "Rewrite");
            this.imglstIcon.Images.SetKeyName(13, "Abort Rewrite");
            this.imglstIcon.Images.SetKeyName(14, "Index");
            this.imglstIcon.Images.SetKeyName(15, "Abort Index");
            this.imglstIcon.Images.SetKeyName(16, "Rewrite and Index");
            this.imglstIcon.Images.SetKeyName(17, "Abort Rewrite and Index");
            this.imglstIcon.Images.SetKeyName(18, "User Alternative");
            this.imglstIcon.Images.SetKeyName(19, "Send Back");
            this.imglstIcon.Images.SetKeyName(20, "qso_BatchRun_All.png");
            this.imglstIcon.Images.SetKeyName(21, "qso_BatchRun_All_Selected.png");
            this.imglstIcon.Images.SetKeyName(22, "qso_BatchRun_All.png");
            this.imglstIcon.Images.SetKeyName(23, "qso_BatchRunMulti_All_Selected.png");
            this.imglstIcon.Images.SetKeyName(24, "qso_BatchRunMulti_All.png");
            this.imglstIcon.Images.SetKeyName(25, "qso_BatchRun_All_Abort.png");
            this.imglstIcon.Images.SetKeyName(26, "Fill Missing Plans");
            this.imglstIcon.Images.SetKeyName(27, "Refresh All Plans");
            this.imglstIcon.Images.SetKeyName(28, "Get Plan");
            this.imglstIcon.Images.SetKeyName(29, "Clear Optimization Results");
            this.imglstIcon.Images.SetKeyName(30, "Run Result");
            this.imglstIcon.Images.SetKeyName(31, DoFormatSQL);
            this.imglstIcon.Images.SetKeyName(32, "Open");
            this.imglstIcon.Images.SetKeyName(33, "Test for Scalability");
            this.imglstIcon.Images.SetKeyName(34, "Test Selected for Scalability");
            this.imglstIcon.Images.SetKeyName(35, "Test All for Scalability");
            this.imglstIcon.Images.SetKeyName(36, "Test Selected for Scalability");
            this.imglstIcon.Images.SetKeyName(37, "qso_IntelligenceLevel_Optimize.png");
            this.imglstIcon.Images.SetKeyName(38, "qso_IntelligenceLevel_Index.png");
            this.imglstIcon.Images.SetKeyName(39, "qso_paste.png");
            this.imglstIcon.Images.SetKeyName(40, "qso_DeployPlan.png");
            this.imglstIcon.Images.SetKeyName(41, "qso_UserDefineIndex.png");
            this.imglstIcon.Images.SetKeyName(42, "qso_BatchRun_First_Abort.png");
            this.imglstIcon.Images.SetKeyName(43, "qso_BatchRun_All_Abort.png");
            this.imglstIcon.Images.SetKeyName(44, "qso_BatchRun_First_Selected_Abort.png");
            this.imglstIcon.Images.SetKeyName(45, "qso_BatchRun_All_Selected_Abort.png");
            this.imglstIcon.Images.SetKeyName(46, "qso_BatchRunMulti_First_Abort.png");
            this.imglstIcon.Images.SetKeyName(47, "qso_BatchRunMulti_All_Abort.png");
            this.imglstIcon.Images.SetKeyName(48, "qso_BatchRunMulti_First_Select_Abort.png");
            this.imglstIcon.Images.SetKeyName(49, "qso_BatchRunMulti_All_Selected_Abort.png");
            this.imglstIcon.Images.SetKeyName(50, "qso_BatchRun_First_Selected.png");
            this.imglstIcon.Images.SetKeyName(51, "qso_BatchRun_All_Selected.png");
            this.imglstIcon.Images.SetKeyName(52, "qso_BatchRun_First.png");
            this.imglstIcon.Images.SetKeyName(53, "qso_BatchRunMulti_First.png");
            this.imglstIcon.Images.SetKeyName(54, "qso_BatchRunMulti_All.png");
            this.imglstIcon.Images.SetKeyName(55, "qso_BatchRunMulti_First_Select.png");
            this.imglstIcon.Images.SetKeyName(56, "qso_BatchRunMulti_All_Selected.png");
            this.imglstIcon.Images.SetKeyName(57, "Execute_First.png");
            this.imglstIcon.Images.SetKeyName(58, "abort  n job.png");
            this.imglstIcon.Images.SetKeyName(59, "abort  one job.png");
            this.imglstIcon.Images.SetKeyName(60, "qso_AutoOptimize_First_Abort.png");
            this.imglstIcon.Images.SetKeyName(61, "qso_AutoOptimize_All_Abort.png");
            this.imglstIcon.Images.SetKeyName(62, "qso_AutoOptimize_First.png");
            this.imglstIcon.Images.SetKeyName(63, "qso_NewUserDefine_Parameterized.png");
            this.imglstIcon.Images.SetKeyName(64, "qso_ViewStyle.png");
            // 
            // edtProgress
            // 
            this.edtProgress.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.edtProgress.Edit = this.repositoryItemProgressBar1;
            this.edtProgress.Id = 43;
            this.edtProgress.Name = "edtProgress";
            this.edtProgress.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "Delete";
            this.btnDelete.Id = 53;
            this.btnDelete.ImageIndex = 5;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
            // 
            // btnAbort
            // 
            this.btnAbort.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnAbort.Caption = "Abort Current";
            this.btnAbort.DropDownControl = this.popExecuteAbort;
            this.btnAbort.Hint = "Abort executing";
            this.btnAbort.Id = 37;
            this.btnAbort.ImageIndex = 1;
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbort_ItemClick);
            // 
            // popExecuteAbort
            // 
            this.popExecuteAbort.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAbortAuto),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAbortSelected)});
            this.popExecuteAbort.Manager = this.barMainTools;
            this.popExecuteAbort.Name = "popExecuteAbort";
            // 
            // btnAbortSelected
            // 
            this.btnAbortSelected.Caption = "Abort Selected";
            this.btnAbortSelected.Id = 40;
            this.btnAbortSelected.ImageIndex = 2;
            this.btnAbortSelected.Name = "btnAbortSelected";
            this.btnAbortSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbortSelected_ItemClick);
            // 
            // btnOpen
            // 
            this.btnOpen.Caption = "Open";
            this.btnOpen.Id = 65;
            this.btnOpen.ImageIndex = 32;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpen_ItemClick);
            // 
            // btnClearOptResults
            // 
            this.btnClearOptResults.Caption = "Clear Optimization Results";
            this.btnClearOptResults.Id = 69;
            this.btnClearOptResults.ImageIndex = 29;
            this.btnClearOptResults.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnKeepOriginalSce),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClearOriginalSce)});
            this.btnClearOptResults.Name = "btnClearOptResults";
            // 
            // btnKeepOriginalSce
            // 
            this.btnKeepOriginalSce.Caption = "Keep Original Scenario";
            this.btnKeepOriginalSce.Id = 66;
            this.btnKeepOriginalSce.Name = "btnKeepOriginalSce";
            this.btnKeepOriginalSce.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKeepOriginalSce_ItemClick);
            // 
            // btnClearOriginalSce
            // 
            this.btnClearOriginalSce.Caption = "Clear Original Scenario";
            this.btnClearOriginalSce.Id = 67;
            this.btnClearOriginalSce.Name = "btnClearOriginalSce";
            this.btnClearOriginalSce.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnClearOriginalSce_ItemClick);
            // 
            // btnFormatSQL
            // 
            this.btnFormatSQL.Caption = DoFormatSQL;
            this.btnFormatSQL.Id = 63;
            this.btnFormatSQL.ImageIndex = 31;
            this.btnFormatSQL.Name = "btnFormatSQL";
            this.btnFormatSQL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFormatSQL_ItemClick);
            // 
            // btnRunResult
            // 
            this.btnRunResult.Caption = "Run Result";
            this.btnRunResult.Id = 64;
            this.btnRunResult.ImageIndex = 30;
            this.btnRunResult.Name = "btnRunResult";
            this.btnRunResult.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRunResult_ItemClick);
            // 
            // btnOriginalSQL
            // 
            this.btnOriginalSQL.Caption = "Show Unformatted SQL";
            this.btnOriginalSQL.Id = 93;
            this.btnOriginalSQL.Name = "btnOriginalSQL";
            this.btnOriginalSQL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOriginalSQL_ItemClick);
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // repositoryItemPopupContainerEdit2
            // 
            this.repositoryItemPopupContainerEdit2.AutoHeight = false;
            this.repositoryItemPopupContainerEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit2.Name = "repositoryItemPopupContainerEdit2";
            // 
            // repositoryItem_GridLayout
            // 
            this.repositoryItem_GridLayout.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItem_GridLayout.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItem_GridLayout.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.repositoryItem_GridLayout.Appearance.Options.UseBackColor = true;
            this.repositoryItem_GridLayout.Appearance.Options.UseFont = true;
            this.repositoryItem_GridLayout.Appearance.Options.UseForeColor = true;
            this.repositoryItem_GridLayout.AutoHeight = false;
            this.repositoryItem_GridLayout.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItem_GridLayout.Name = "repositoryItem_GridLayout";
            this.repositoryItem_GridLayout.NullText = "All Records and First Record";
            this.repositoryItem_GridLayout.PopupSizeable = false;
            this.repositoryItem_GridLayout.ShowPopupCloseButton = false;
            // 
            // tlwSQLText
            // 
            this.tlwSQLText.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSQLText.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSQLText.Controls.Add(this.pnlSQLText);
            this.tlwSQLText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlwSQLText.DockedSize = new System.Drawing.Size(341, 200);
            this.tlwSQLText.DockManager = this.dockManager1;
            this.tlwSQLText.Key = "tlwSQLText";
            this.tlwSQLText.Location = new System.Drawing.Point(0, 20);
            this.tlwSQLText.Name = "tlwSQLText";
            this.tlwSQLText.Size = new System.Drawing.Size(341, 283);
            this.tlwSQLText.TabIndex = 0;
            this.tlwSQLText.Text = "SQL Text";
            // 
            // pnlSQLText
            // 
            this.pnlSQLText.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSQLText.Controls.Add(this.ucSQLTextScenario);
            this.pnlSQLText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSQLText.Location = new System.Drawing.Point(0, 0);
            this.pnlSQLText.Name = "pnlSQLText";
            this.pnlSQLText.Size = new System.Drawing.Size(341, 283);
            this.pnlSQLText.TabIndex = 26;
            // 
            // ucSQLTextScenario
            // 
            this.ucSQLTextScenario.DeleteCount = 0;
            this.ucSQLTextScenario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSQLTextScenario.IsContainedInSQLDetails = true;
            this.ucSQLTextScenario.IsDeleteIng = false;
            this.ucSQLTextScenario.Location = new System.Drawing.Point(0, 0);
            this.ucSQLTextScenario.Name = "ucSQLTextScenario";
            this.ucSQLTextScenario.SelectedScenarioIndex = -1;
            this.ucSQLTextScenario.SetBtnOpenAndClassVisible = false;
            this.ucSQLTextScenario.Size = new System.Drawing.Size(341, 283);
            this.ucSQLTextScenario.SQLText = "";
            this.ucSQLTextScenario.TabIndex = 22;
            this.ucSQLTextScenario.TextInputString = "No SQL Text";
            this.ucSQLTextScenario.TextInputType = ZenmeMex.SQLSvr.SQLLab.ucSQLLabTextEditor.TTextInputTypes.Unknow;
            this.ucSQLTextScenario.OnRefreshDescDetail += new ZenmeMex.SQLSvr.SQLLab.ucSQLLabTextEditor.voidvoid(this.ucSQLTextScenario_OnRefreshDescDetail);
            // 
            // tlwScenarioExplorer
            // 
            this.tlwScenarioExplorer.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwScenarioExplorer.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwScenarioExplorer.Controls.Add(this.ucScenarioMode);
            this.tlwScenarioExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlwScenarioExplorer.DockedSize = new System.Drawing.Size(200, 149);
            this.tlwScenarioExplorer.DockManager = this.dockManager1;
            this.tlwScenarioExplorer.Key = "tlwScenarioExplorer";
            this.tlwScenarioExplorer.Location = new System.Drawing.Point(0, 24);
            this.tlwScenarioExplorer.Name = "tlwScenarioExplorer";
            this.tlwScenarioExplorer.Size = new System.Drawing.Size(931, 129);
            this.tlwScenarioExplorer.TabIndex = 0;
            this.tlwScenarioExplorer.Text = "Alternatives";
            // 
            // ucScenarioMode
            // 
            this.ucScenarioMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucScenarioMode.Location = new System.Drawing.Point(0, 0);
            this.ucScenarioMode.Name = "ucScenarioMode";
            this.ucScenarioMode.ProgressBarDesc = "Bar Description";
            this.ucScenarioMode.ProgressBarSubDesc = "Bar Sub Description";
            this.ucScenarioMode.Size = new System.Drawing.Size(931, 129);
            this.ucScenarioMode.TabIndex = 0;
            // 
            // tlwExecutionPlan
            // 
            this.tlwExecutionPlan.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwExecutionPlan.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwExecutionPlan.Controls.Add(this.ucPlan);
            this.tlwExecutionPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlwExecutionPlan.DockedSize = new System.Drawing.Size(586, 303);
            this.tlwExecutionPlan.DockManager = this.dockManager1;
            this.tlwExecutionPlan.Key = "tlwExecutionPlan";
            this.tlwExecutionPlan.Location = new System.Drawing.Point(0, 0);
            this.tlwExecutionPlan.Name = "tlwExecutionPlan";
            this.tlwExecutionPlan.Size = new System.Drawing.Size(586, 259);
            this.tlwExecutionPlan.TabIndex = 0;
            this.tlwExecutionPlan.Text = "Execution Plan";
            // 
            // ucPlan
            // 
            this.ucPlan.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.ucPlan.Appearance.Options.UseBackColor = true;
            this.ucPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPlan.Location = new System.Drawing.Point(0, 0);
            this.ucPlan.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.ucPlan.Name = "ucPlan";
            this.ucPlan.ShowAllPlanTablesButton = false;
            this.ucPlan.ShowAllPlanTablesChecked = false;
            this.ucPlan.ShowNoPlanMessage = true;
            this.ucPlan.Size = new System.Drawing.Size(586, 259);
            this.ucPlan.TabIndex = 1;
            this.ucPlan.OnExecuteFirstRecord += new System.EventHandler(this.ucPlan_OnExecuteFirstRecord);
            this.ucPlan.GenerateIndexClicked += new System.EventHandler(this.ucPlan_GenerateIndexClicked);
            this.ucPlan.UserDefineIndexClicked += new System.EventHandler<ZenmeMex.SQLSvr.Common.CommonCtrls.UserDefineIndexEventArgs>(this.ucPlan_UserDefineIndexClicked);
            this.ucPlan.OnProvideWarningPanelXML += new ZenmeMex.Common.ucExplainPlan.stringTPlanType(this.ucPlan_OnProvideWarningPanelXML);
            this.ucPlan.OnGetPlan += new System.EventHandler(this.ucPlan_OnGetPlan);
            this.ucPlan.OnGetVirtualPlan += new System.EventHandler(this.ucPlan_OnGetVirtualPlan);
            this.ucPlan.OnExecute += new System.EventHandler(this.ucPlan_OnExecute);
            this.ucPlan.OnExecFirstRecord += new System.EventHandler(this.ucPlan_OnExecuteFirstRecord);
            // 
            // tlwLabInformation
            // 
            this.tlwLabInformation.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwLabInformation.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwLabInformation.Controls.Add(this.ucHtmlLabInfo1);
            this.tlwLabInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlwLabInformation.DockedSize = new System.Drawing.Size(586, 303);
            this.tlwLabInformation.DockManager = this.dockManager1;
            this.tlwLabInformation.Key = "tlwLabInformation";
            this.tlwLabInformation.Location = new System.Drawing.Point(0, 0);
            this.tlwLabInformation.Name = "tlwLabInformation";
            this.tlwLabInformation.Size = new System.Drawing.Size(586, 259);
            this.tlwLabInformation.TabIndex = 0;
            this.tlwLabInformation.Text = "SQL Information";
            // 
            // ucHtmlLabInfo1
            // 
            this.ucHtmlLabInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucHtmlLabInfo1.Location = new System.Drawing.Point(0, 0);
            this.ucHtmlLabInfo1.Name = "ucHtmlLabInfo1";
            this.ucHtmlLabInfo1.Size = new System.Drawing.Size(586, 259);
            this.ucHtmlLabInfo1.TabIndex = 20;
            // 
            // tlwDescribleDetails
            // 
            this.tlwDescribleDetails.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwDescribleDetails.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwDescribleDetails.Controls.Add(this.ucSchema);
            this.tlwDescribleDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlwDescribleDetails.DockedSize = new System.Drawing.Size(586, 303);
            this.tlwDescribleDetails.DockManager = this.dockManager1;
            this.tlwDescribleDetails.Key = "tlwDescribleDetails";
            this.tlwDescribleDetails.Location = new System.Drawing.Point(0, 0);
            this.tlwDescribleDetails.Name = "tlwDescribleDetails";
            this.tlwDescribleDetails.Size = new System.Drawing.Size(586, 259);
            this.tlwDescribleDetails.TabIndex = 0;
            this.tlwDescribleDetails.Text = "Schema Information";
            // 
            // ucSchema
            // 
            this.ucSchema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSchema.Location = new System.Drawing.Point(0, 0);
            this.ucSchema.Name = "ucSchema";
            this.ucSchema.Size = new System.Drawing.Size(586, 259);
            this.ucSchema.TabIndex = 0;
            // 
            // tlwParameters
            // 
            this.tlwParameters.Controls.Add(this.chkPopulateSameValue);
            this.tlwParameters.Controls.Add(grdInputBindVariable);
            this.tlwParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlwParameters.DockManager = this.dockManager1;
            this.tlwParameters.Key = "tlwParameters";
            this.tlwParameters.Location = new System.Drawing.Point(0, 25);
            this.tlwParameters.Name = "tlwParameters";
            this.tlwParameters.Size = new System.Drawing.Size(200, 432);
            this.tlwParameters.TabIndex = 0;
            this.tlwParameters.Text = "Parameters";
            // 
            // chkPopulateSameValue
            // 
            this.chkPopulateSameValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkPopulateSameValue.EditValue = true;
            this.chkPopulateSameValue.Location = new System.Drawing.Point(0, 0);
            this.chkPopulateSameValue.Name = "chkPopulateSameValue";
            this.chkPopulateSameValue.Properties.Caption = "Populate same value for the same variable name";
            this.chkPopulateSameValue.Size = new System.Drawing.Size(200, 19);
            this.chkPopulateSameValue.TabIndex = 6;
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.Controls.Add(this.tlwSQLText);
            this.toolWindowContainer1.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolWindowContainer1.DockManager = this.dockManager1;
            this.toolWindowContainer1.Location = new System.Drawing.Point(0, 107);
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            this.toolWindowContainer1.Size = new System.Drawing.Size(345, 303);
            this.toolWindowContainer1.TabIndex = 23;
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Controls.Add(this.tlwScenarioExplorer);
            this.toolWindowContainer2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolWindowContainer2.DockManager = this.dockManager1;
            this.toolWindowContainer2.Location = new System.Drawing.Point(0, 410);
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            this.toolWindowContainer2.Size = new System.Drawing.Size(931, 153);
            this.toolWindowContainer2.TabIndex = 24;
            // 
            // toolWindowContainer3
            // 
            this.toolWindowContainer3.Controls.Add(this.tlwExecutionPlan);
            this.toolWindowContainer3.Controls.Add(this.tlwLabInformation);
            this.toolWindowContainer3.Controls.Add(this.tlwStatistics);
            this.toolWindowContainer3.Controls.Add(this.tlwDescribleDetails);
            this.toolWindowContainer3.Controls.Add(this.tlwCursorAndVariables);
            this.toolWindowContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolWindowContainer3.DockManager = this.dockManager1;
            this.toolWindowContainer3.Location = new System.Drawing.Point(345, 107);
            this.toolWindowContainer3.Name = "toolWindowContainer3";
            this.toolWindowContainer3.Size = new System.Drawing.Size(586, 303);
            this.toolWindowContainer3.TabIndex = 25;
            // 
            // tlwStatistics
            // 
            this.tlwStatistics.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwStatistics.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwStatistics.Controls.Add(this.ucExecStatis);
            this.tlwStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlwStatistics.DockedSize = new System.Drawing.Size(586, 303);
            this.tlwStatistics.DockManager = this.dockManager1;
            this.tlwStatistics.Key = "tlwStatistics";
            this.tlwStatistics.Location = new System.Drawing.Point(0, 0);
            this.tlwStatistics.Name = "tlwStatistics";
            this.tlwStatistics.Size = new System.Drawing.Size(586, 259);
            this.tlwStatistics.TabIndex = 0;
            this.tlwStatistics.Text = "Execution Statistics";
            // 
            // ucExecStatis
            // 
            this.ucExecStatis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucExecStatis.Location = new System.Drawing.Point(0, 0);
            this.ucExecStatis.Name = "ucExecStatis";
            this.ucExecStatis.Size = new System.Drawing.Size(586, 259);
            this.ucExecStatis.StatisticsType = ZenmeMex.SQLSvr.Common.TStatisticsType.StatisticsInformation;
            this.ucExecStatis.TabIndex = 0;
            // 
            // tlwCursorAndVariables
            // 
            this.tlwCursorAndVariables.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwCursorAndVariables.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwCursorAndVariables.Controls.Add(this.ucCursorAndVariables);
            this.tlwCursorAndVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlwCursorAndVariables.DockedSize = new System.Drawing.Size(586, 303);
            this.tlwCursorAndVariables.DockManager = this.dockManager1;
            this.tlwCursorAndVariables.Key = "tlwCursorAndVariables";
            this.tlwCursorAndVariables.Location = new System.Drawing.Point(0, 0);
            this.tlwCursorAndVariables.Name = "tlwCursorAndVariables";
            this.tlwCursorAndVariables.Size = new System.Drawing.Size(586, 259);
            this.tlwCursorAndVariables.TabIndex = 0;
            this.tlwCursorAndVariables.Text = "Cursor Settings and Bind Variables";
            // 
            // ucCursorAndVariables
            // 
            this.ucCursorAndVariables.CursorText = "";
            this.ucCursorAndVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCursorAndVariables.Location = new System.Drawing.Point(0, 0);
            this.ucCursorAndVariables.Name = "ucCursorAndVariables";
            this.ucCursorAndVariables.Size = new System.Drawing.Size(586, 259);
            this.ucCursorAndVariables.TabIndex = 0;
            // 
            // btnCompareBoxArrangement
            // 
            this.btnCompareBoxArrangement.Caption = "Layout:";
            this.btnCompareBoxArrangement.Edit = null;
            this.btnCompareBoxArrangement.Hint = "Change layout of panes";
            this.btnCompareBoxArrangement.Id = 1;
            this.btnCompareBoxArrangement.ImageIndex = 10;
            this.btnCompareBoxArrangement.Name = "btnCompareBoxArrangement";
            this.btnCompareBoxArrangement.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "Layout:";
            this.barEditItem1.Edit = null;
            this.barEditItem1.Hint = "Change layout of panes";
            this.barEditItem1.Id = 1;
            this.barEditItem1.ImageIndex = 10;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ucSQLLabSQLDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolWindowContainer3);
            this.Controls.Add(this.toolWindowContainer1);
            this.Controls.Add(this.toolWindowContainer2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucSQLLabSQLDetails";
            this.Size = new System.Drawing.Size(931, 563);
            this.Load += new System.EventHandler(this.ucSQLLabSQLDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(grdInputBindVariable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewInputBindVar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_DataType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_IsNull1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMainTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popAutoOptimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupAutoOptimizePlanControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popGetPlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popBatchRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popExecute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popScalability)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imglstIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popExecuteAbort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItem_GridLayout)).EndInit();
            this.tlwSQLText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSQLText)).EndInit();
            this.pnlSQLText.ResumeLayout(false);
            this.tlwScenarioExplorer.ResumeLayout(false);
            this.tlwExecutionPlan.ResumeLayout(false);
            this.tlwLabInformation.ResumeLayout(false);
            this.tlwDescribleDetails.ResumeLayout(false);
            this.tlwParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkPopulateSameValue.Properties)).EndInit();
            this.toolWindowContainer1.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.tlwStatistics.ResumeLayout(false);
            this.tlwCursorAndVariables.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
