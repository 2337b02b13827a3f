namespace ZenmeMex.SQLSvr.SQLLab
{
    partial class ucScenarioExplorerMode
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabScenarioExplorer = new DevExpress.XtraTab.XtraTabControl();
            this.pageGetSQL = new DevExpress.XtraTab.XtraTabPage();
            this.pnlSQL = new DevExpress.XtraEditors.PanelControl();
            this.flpGetSQL = new ZenmeMex.Common.VSFlowLayoutPanel();
            this.lblGetSQLTitle = new DevExpress.XtraEditors.LabelControl();
            this.hplPasteSQL = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.hplSQLFile = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.pageOptimizer = new DevExpress.XtraTab.XtraTabPage();
            this.pnlOptimizer = new DevExpress.XtraEditors.PanelControl();
            this.lcOptimizer = new DevExpress.XtraLayout.LayoutControl();
            this.flpOptPageTop = new ZenmeMex.Common.VSFlowLayoutPanel();
            this.lblToOptimize = new DevExpress.XtraEditors.LabelControl();
            this.hplAutoOpimizer_AllRecords_OptimizerPage = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.hplAutoOpimizer_FirstRecord_OptimizerPage = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.flpOptPageBottom = new ZenmeMex.Common.VSFlowLayoutPanel();
            this.lblSQLAlter = new DevExpress.XtraEditors.LabelControl();
            this.hplRewriteAndIndex = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.hplAlterIndex = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.flpOptimizerPlanControl = new ZenmeMex.Common.VSFlowLayoutPanel();
            this.lblOptimizePlanControl = new DevExpress.XtraEditors.LabelControl();
            this.hyperLinkAutoOptimizePlanControl_First = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.hyperLinkAutoOptimizePlanControl_All = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.lcOptimizerGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcItemTop = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcItemBottom = new DevExpress.XtraLayout.LayoutControlItem();
            this.pageScenarioExplorer = new DevExpress.XtraTab.XtraTabPage();
            this.pnlExplorer = new DevExpress.XtraEditors.PanelControl();
            this.ucScenarioGrid = new ZenmeMex.SQLSvr.SQLLab.ucScenarioExplorerGrid();
            this.tlpTopBar = new System.Windows.Forms.TableLayoutPanel();
            this.flpTopLeft = new ZenmeMex.Common.VSFlowLayoutPanel();
            this.btnLeftFold = new DevExpress.XtraEditors.SimpleButton();
            this.flpLeftFirst = new ZenmeMex.Common.VSFlowLayoutPanel();
            this.flpPicture = new ZenmeMex.Common.VSFlowLayoutPanel();
            this.picTopBarIcon = new DevExpress.XtraEditors.PictureEdit();
            this.lblPicDesc = new ZenmeMex.Common.DevExpressRichTextEdit();
            this.pnlTempPicLine = new DevExpress.XtraEditors.PanelControl();
            this.flpProgressBar = new ZenmeMex.Common.VSFlowLayoutPanel();
            this.proProgress = new DevExpress.XtraEditors.ProgressBarControl();
            this.proMProgress = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.lblBarDesc = new ZenmeMex.Common.DevExpressRichTextEdit();
            this.lblBarSubDesc = new ZenmeMex.Common.DevExpressRichTextEdit();
            this.pnlTempBarLine = new DevExpress.XtraEditors.PanelControl();
            this.flpLeftSecond = new ZenmeMex.Common.VSFlowLayoutPanel();
            this.flpCurrentFastest = new ZenmeMex.Common.VSFlowLayoutPanel();
            this.hplCurrentFastest = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.pnlCompareBar = new System.Windows.Forms.Panel();
            this.slOriginal = new ZenmeMex.Common.SimpleLine();
            this.slBest = new ZenmeMex.Common.SimpleLine();
            this.pnlTempCurrentFastest = new DevExpress.XtraEditors.PanelControl();
            this.flpExecuting = new ZenmeMex.Common.VSFlowLayoutPanel();
            this.picExecuting = new DevExpress.XtraEditors.PictureEdit();
            this.hplExecuting = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.lblExecutingTime = new ZenmeMex.Common.DevExpressRichTextEdit();
            this.lblExecutingCount = new ZenmeMex.Common.DevExpressRichTextEdit();
            this.btnAbortExecute = new DevExpress.XtraEditors.SimpleButton();
            this.slVertical = new ZenmeMex.Common.SimpleLine();
            this.btnRightFold = new DevExpress.XtraEditors.SimpleButton();
            this.tlpTopRight = new System.Windows.Forms.TableLayoutPanel();
            this.flpTopRight = new ZenmeMex.Common.VSFlowLayoutPanel();
            this.btnAbort = new DevExpress.XtraEditors.PictureEdit();
            this.hplOptimize = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.hplIndexing = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.hplAutoOptimize_AllRecords = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.hplAutoOptimize_FirstRecord = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.hplBatchRun_AllRecords = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.hplBatchRun_FirstRecord = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.hplUser = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.hplDepthOptimize = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.hplDepthIndex = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.hyperDeploy = new ZenmeMex.Common.DevExpressHyperLinkEdit();
            this.flpShowOri = new ZenmeMex.Common.VSFlowLayoutPanel();
            this.lblShowOri = new DevExpress.XtraEditors.LabelControl();
            this.pnlTempShow = new DevExpress.XtraEditors.PanelControl();
            this.tblGridLayout = new System.Windows.Forms.TableLayoutPanel();
            this.hyperLayout = new DevExpress.XtraEditors.HyperLinkEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.slHorizontal = new ZenmeMex.Common.SimpleLine();
            this.toolTipControllerMain = new DevExpress.Utils.ToolTipController(this.components);
            this.timerMain = new System.Windows.Forms.Timer(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnCheckAllRecords = new DevExpress.XtraBars.BarCheckItem();
            this.btnShowFirstRecord = new DevExpress.XtraBars.BarCheckItem();
            this.btnCheckAllandFirst = new DevExpress.XtraBars.BarCheckItem();
            this.btnCheckShowAll = new DevExpress.XtraBars.BarCheckItem();
            this.btnCheckFaster = new DevExpress.XtraBars.BarCheckItem();
            this.btnCheckParamerter = new DevExpress.XtraBars.BarCheckItem();
            this.btnCheckNonparamter = new DevExpress.XtraBars.BarCheckItem();
            this.popShowRecords = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popShowAlternative = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabScenarioExplorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSQL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOptimizer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcOptimizer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlExplorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTopBarIcon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTempPicLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proProgress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proMProgress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTempBarLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTempCurrentFastest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExecuting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAbort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTempShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLayout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popShowRecords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popShowAlternative)).BeginInit();
            this.tabScenarioExplorer.SuspendLayout();
            this.pageGetSQL.SuspendLayout();
            this.pnlSQL.SuspendLayout();
            this.flpGetSQL.SuspendLayout();
            this.pageOptimizer.SuspendLayout();
            this.pnlOptimizer.SuspendLayout();
            this.lcOptimizer.SuspendLayout();
            this.flpOptPageTop.SuspendLayout();
            this.flpOptPageBottom.SuspendLayout();
            this.flpOptimizerPlanControl.SuspendLayout();
            this.pageScenarioExplorer.SuspendLayout();
            this.pnlExplorer.SuspendLayout();
            this.tlpTopBar.SuspendLayout();
            this.flpTopLeft.SuspendLayout();
            this.flpLeftFirst.SuspendLayout();
            this.flpPicture.SuspendLayout();
            this.flpProgressBar.SuspendLayout();
            this.flpLeftSecond.SuspendLayout();
            this.flpCurrentFastest.SuspendLayout();
            this.pnlCompareBar.SuspendLayout();
            this.flpExecuting.SuspendLayout();
            this.tlpTopRight.SuspendLayout();
            this.flpTopRight.SuspendLayout();
            this.flpShowOri.SuspendLayout();
            this.tblGridLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabScenarioExplorer
            // 
            this.tabScenarioExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabScenarioExplorer.Location = new System.Drawing.Point(0, 0);
            this.tabScenarioExplorer.Name = "tabScenarioExplorer";
            this.tabScenarioExplorer.Size = new System.Drawing.Size(600, 300);
            this.tabScenarioExplorer.TabIndex = 0;
            this.tabScenarioExplorer.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageGetSQL,
            this.pageOptimizer,
            this.pageScenarioExplorer});
            // 
            // pageGetSQL
            // 
            this.pageGetSQL.Controls.Add(this.pnlSQL);
            this.pageGetSQL.Name = "pageGetSQL";
            this.pageGetSQL.Text = "Get SQL";
            // 
            // pnlSQL
            // 
            this.pnlSQL.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSQL.Controls.Add(this.flpGetSQL);
            this.pnlSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSQL.Name = "pnlSQL";
            this.pnlSQL.TabIndex = 0;
            // 
            // flpGetSQL
            // 
            this.flpGetSQL.Controls.Add(this.lblGetSQLTitle);
            this.flpGetSQL.Controls.Add(this.hplPasteSQL);
            this.flpGetSQL.Controls.Add(this.hplSQLFile);
            this.flpGetSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpGetSQL.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpGetSQL.Name = "flpGetSQL";
            this.flpGetSQL.TabIndex = 0;
            this.flpGetSQL.WrapContents = false;
            this.flpGetSQL.SizeChanged += new System.EventHandler(this.flpGetSQL_SizeChanged);
            // 
            // lblGetSQLTitle
            // 
            this.lblGetSQLTitle.Name = "lblGetSQLTitle";
            this.lblGetSQLTitle.TabIndex = 0;
            this.lblGetSQLTitle.Text = "Get the SQL to optimize:";
            // 
            // hplPasteSQL
            // 
            this.hplPasteSQL.EditValue = "Paste SQL text";
            this.hplPasteSQL.Name = "hplPasteSQL";
            this.hplPasteSQL.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplPasteSQL.Size = new System.Drawing.Size(122, 20);
            this.hplPasteSQL.TabIndex = 1;
            this.hplPasteSQL.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplPasteSQL_OpenLink);
            // 
            // hplSQLFile
            // 
            this.hplSQLFile.EditValue = "Open SQL from file";
            this.hplSQLFile.Name = "hplSQLFile";
            this.hplSQLFile.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplSQLFile.Size = new System.Drawing.Size(150, 20);
            this.hplSQLFile.TabIndex = 2;
            this.hplSQLFile.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplSQLFile_OpenLink);
            // 
            // pageOptimizer
            // 
            this.pageOptimizer.Controls.Add(this.pnlOptimizer);
            this.pageOptimizer.Name = "pageOptimizer";
            this.pageOptimizer.Text = "Optimizer";
            // 
            // pnlOptimizer
            // 
            this.pnlOptimizer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlOptimizer.Controls.Add(this.lcOptimizer);
            this.pnlOptimizer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOptimizer.Name = "pnlOptimizer";
            this.pnlOptimizer.TabIndex = 0;
            // 
            // lcOptimizer
            // 
            this.lcOptimizer.AllowCustomizationMenu = false;
            this.lcOptimizer.Controls.Add(this.flpOptPageTop);
            this.lcOptimizer.Controls.Add(this.flpOptPageBottom);
            this.lcOptimizer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcOptimizer.Location = new System.Drawing.Point(0, 0);
            this.lcOptimizer.Name = "lcOptimizer";
            this.lcOptimizer.Root = this.lcOptimizerGroup;
            this.lcOptimizer.Size = new System.Drawing.Size(600, 300);
            this.lcOptimizer.TabIndex = 0;
            this.lcOptimizer.Text = "lcOptimizer";
            this.lcOptimizer.SizeChanged += new System.EventHandler(this.lcOptimizer_SizeChanged);
            // 
            // flpOptPageTop
            // 
            this.flpOptPageTop.Controls.Add(this.lblToOptimize);
            this.flpOptPageTop.Controls.Add(this.hplAutoOpimizer_AllRecords_OptimizerPage);
            this.flpOptPageTop.Controls.Add(this.hplAutoOpimizer_FirstRecord_OptimizerPage);
            this.flpOptPageTop.AutoSize = true;
            this.flpOptPageTop.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flpOptPageTop.Name = "flpOptPageTop";
            this.flpOptPageTop.TabIndex = 0;
            // 
            // lblToOptimize
            // 
            this.lblToOptimize.Name = "lblToOptimize";
            this.lblToOptimize.TabIndex = 0;
            this.lblToOptimize.Text = "Optimize the SQL automatically:";
            // 
            // hplAutoOpimizer_AllRecords_OptimizerPage
            // 
            this.hplAutoOpimizer_AllRecords_OptimizerPage.EditValue = "Auto Optimize (All Records)";
            this.hplAutoOpimizer_AllRecords_OptimizerPage.Name = "hplAutoOpimizer_AllRecords_OptimizerPage";
            this.hplAutoOpimizer_AllRecords_OptimizerPage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplAutoOpimizer_AllRecords_OptimizerPage.Size = new System.Drawing.Size(213, 20);
            this.hplAutoOpimizer_AllRecords_OptimizerPage.TabIndex = 1;
            this.hplAutoOpimizer_AllRecords_OptimizerPage.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplAutoOptimize_AllRecords_OpenLink);
            // 
            // hplAutoOpimizer_FirstRecord_OptimizerPage
            // 
            this.hplAutoOpimizer_FirstRecord_OptimizerPage.EditValue = "Auto Optimize (First Record)";
            this.hplAutoOpimizer_FirstRecord_OptimizerPage.Name = "hplAutoOpimizer_FirstRecord_OptimizerPage";
            this.hplAutoOpimizer_FirstRecord_OptimizerPage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplAutoOpimizer_FirstRecord_OptimizerPage.Size = new System.Drawing.Size(220, 20);
            this.hplAutoOpimizer_FirstRecord_OptimizerPage.TabIndex = 2;
            this.hplAutoOpimizer_FirstRecord_OptimizerPage.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplAutoOptimize_FirstRecord_OpenLink);
            // 
            // flpOptPageBottom
            // 
            this.flpOptPageBottom.Controls.Add(this.lblSQLAlter);
            this.flpOptPageBottom.Controls.Add(this.hplRewriteAndIndex);
            this.flpOptPageBottom.Controls.Add(this.hplAlterIndex);
            this.flpOptPageBottom.Controls.Add(this.flpOptimizerPlanControl);
            this.flpOptPageBottom.AutoSize = true;
            this.flpOptPageBottom.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flpOptPageBottom.Name = "flpOptPageBottom";
            this.flpOptPageBottom.TabIndex = 1;
            this.flpOptPageBottom.SizeChanged += new System.EventHandler(this.flpOptPageBottom_SizeChanged);
            // 
            // lblSQLAlter
            // 
            this.lblSQLAlter.Name = "lblSQLAlter";
            this.lblSQLAlter.TabIndex = 0;
            this.lblSQLAlter.Text = "Or generate alternatives step by step:";
            // 
            // hplRewriteAndIndex
            // 
            this.hplRewriteAndIndex.EditValue = "Rewrite SQL and Generate Indexes";
            this.hplRewriteAndIndex.Name = "hplRewriteAndIndex";
            this.hplRewriteAndIndex.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplRewriteAndIndex.Size = new System.Drawing.Size(248, 20);
            this.hplRewriteAndIndex.TabIndex = 1;
            this.hplRewriteAndIndex.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplRewriteAndIndex_OpenLink);
            // 
            // hplAlterIndex
            // 
            this.hplAlterIndex.EditValue = "Generate Indexes";
            this.hplAlterIndex.Name = "hplAlterIndex";
            this.hplAlterIndex.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplAlterIndex.Size = new System.Drawing.Size(136, 20);
            this.hplAlterIndex.TabIndex = 2;
            this.hplAlterIndex.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplAlterIndex_OpenLink);
            // 
            // flpOptimizerPlanControl
            // 
            this.flpOptimizerPlanControl.Controls.Add(this.lblOptimizePlanControl);
            this.flpOptimizerPlanControl.Controls.Add(this.hyperLinkAutoOptimizePlanControl_First);
            this.flpOptimizerPlanControl.Controls.Add(this.hyperLinkAutoOptimizePlanControl_All);
            this.flpOptimizerPlanControl.AutoSize = true;
            this.flpOptimizerPlanControl.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flpOptimizerPlanControl.Name = "flpOptimizerPlanControl";
            this.flpOptimizerPlanControl.TabIndex = 3;
            // 
            // lblOptimizePlanControl
            // 
            this.lblOptimizePlanControl.Name = "lblOptimizePlanControl";
            this.lblOptimizePlanControl.TabIndex = 0;
            this.lblOptimizePlanControl.Text = "Optimize with plan guides:";
            // 
            // hyperLinkAutoOptimizePlanControl_First
            // 
            this.hyperLinkAutoOptimizePlanControl_First.EditValue = "Auto Optimize Plan (First Record)";
            this.hyperLinkAutoOptimizePlanControl_First.Name = "hyperLinkAutoOptimizePlanControl_First";
            this.hyperLinkAutoOptimizePlanControl_First.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkAutoOptimizePlanControl_First.Size = new System.Drawing.Size(255, 20);
            this.hyperLinkAutoOptimizePlanControl_First.TabIndex = 1;
            this.hyperLinkAutoOptimizePlanControl_First.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplAutoOptimize_FirstRecord_OpenLink);
            // 
            // hyperLinkAutoOptimizePlanControl_All
            // 
            this.hyperLinkAutoOptimizePlanControl_All.EditValue = "Auto Optimize Plan (All Records)";
            this.hyperLinkAutoOptimizePlanControl_All.Name = "hyperLinkAutoOptimizePlanControl_All";
            this.hyperLinkAutoOptimizePlanControl_All.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkAutoOptimizePlanControl_All.Size = new System.Drawing.Size(248, 20);
            this.hyperLinkAutoOptimizePlanControl_All.TabIndex = 2;
            this.hyperLinkAutoOptimizePlanControl_All.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplAutoOptimize_AllRecords_OpenLink);
            // 
            // lcOptimizerGroup
            // 
            this.lcOptimizerGroup.CustomizationFormText = "lcOptimizerGroup";
            this.lcOptimizerGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcOptimizerGroup.GroupBordersVisible = false;
            this.lcOptimizerGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcItemTop,
            this.lcItemBottom});
            this.lcOptimizerGroup.Location = new System.Drawing.Point(0, 0);
            this.lcOptimizerGroup.Name = "lcOptimizerGroup";
            this.lcOptimizerGroup.Size = new System.Drawing.Size(600, 300);
            this.lcOptimizerGroup.Text = "lcOptimizerGroup";
            this.lcOptimizerGroup.TextVisible = false;
            // 
            // lcItemTop
            // 
            this.lcItemTop.Control = this.flpOptPageTop;
            this.lcItemTop.CustomizationFormText = "lcItemTop";
            this.lcItemTop.Location = new System.Drawing.Point(0, 0);
            this.lcItemTop.Name = "lcItemTop";
            this.lcItemTop.Size = new System.Drawing.Size(600, 60);
            this.lcItemTop.Text = "lcItemTop";
            this.lcItemTop.TextSize = new System.Drawing.Size(0, 0);
            this.lcItemTop.TextToControlDistance = 0;
            this.lcItemTop.TextVisible = false;
            // 
            // lcItemBottom
            // 
            this.lcItemBottom.Control = this.flpOptPageBottom;
            this.lcItemBottom.CustomizationFormText = "lcItemBottom";
            this.lcItemBottom.Location = new System.Drawing.Point(0, 60);
            this.lcItemBottom.Name = "lcItemBottom";
            this.lcItemBottom.Size = new System.Drawing.Size(600, 240);
            this.lcItemBottom.Text = "lcItemBottom";
            this.lcItemBottom.TextSize = new System.Drawing.Size(0, 0);
            this.lcItemBottom.TextToControlDistance = 0;
            this.lcItemBottom.TextVisible = false;
            // 
            // pageScenarioExplorer
            // 
            this.pageScenarioExplorer.Controls.Add(this.pnlExplorer);
            this.pageScenarioExplorer.Name = "pageScenarioExplorer";
            this.pageScenarioExplorer.Text = "Alternatives";
            // 
            // pnlExplorer
            // 
            this.pnlExplorer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlExplorer.Controls.Add(this.ucScenarioGrid);
            this.pnlExplorer.Controls.Add(this.tlpTopBar);
            this.pnlExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExplorer.Name = "pnlExplorer";
            this.pnlExplorer.TabIndex = 0;
            this.pnlExplorer.SizeChanged += new System.EventHandler(this.pnlExplorer_SizeChanged);
            // 
            // ucScenarioGrid
            // 
            this.ucScenarioGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucScenarioGrid.Location = new System.Drawing.Point(0, 52);
            this.ucScenarioGrid.Name = "ucScenarioGrid";
            this.ucScenarioGrid.Size = new System.Drawing.Size(600, 248);
            this.ucScenarioGrid.TabIndex = 1;
            // 
            // tlpTopBar
            // 
            this.tlpTopBar.AutoSize = true;
            this.tlpTopBar.ColumnCount = 4;
            this.tlpTopBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTopBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTopBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTopBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTopBar.Controls.Add(this.flpTopLeft, 0, 0);
            this.tlpTopBar.Controls.Add(this.slVertical, 1, 0);
            this.tlpTopBar.Controls.Add(this.btnRightFold, 2, 0);
            this.tlpTopBar.Controls.Add(this.tlpTopRight, 3, 0);
            this.tlpTopBar.Controls.Add(this.slHorizontal, 0, 1);
            this.tlpTopBar.SetColumnSpan(this.slHorizontal, 4);
            this.tlpTopBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpTopBar.Location = new System.Drawing.Point(0, 0);
            this.tlpTopBar.Name = "tlpTopBar";
            this.tlpTopBar.RowCount = 3;
            this.tlpTopBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTopBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTopBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTopBar.Size = new System.Drawing.Size(600, 52);
            this.tlpTopBar.TabIndex = 0;
            this.tlpTopBar.SizeChanged += new System.EventHandler(this.tlpTopBar_SizeChanged);
            // 
            // flpTopLeft
            // 
            this.flpTopLeft.Controls.Add(this.btnLeftFold);
            this.flpTopLeft.Controls.Add(this.flpLeftFirst);
            this.flpTopLeft.Controls.Add(this.flpLeftSecond);
            this.flpTopLeft.AutoSize = true;
            this.flpTopLeft.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flpTopLeft.Name = "flpTopLeft";
            this.flpTopLeft.TabIndex = 0;
            this.flpTopLeft.MaximumSize = new System.Drawing.Size(420, 0);
            this.flpTopLeft.SizeChanged += new System.EventHandler(this.flpTopLeft_SizeChanged);
            // 
            // btnLeftFold
            // 
            this.btnLeftFold.Name = "btnLeftFold";
            this.btnLeftFold.Size = new System.Drawing.Size(12, 40);
            this.btnLeftFold.TabIndex = 0;
            this.btnLeftFold.Text = "<";
            this.btnLeftFold.Click += new System.EventHandler(this.btnFold_Click);
            this.btnLeftFold.MouseEnter += new System.EventHandler(this.btnFold_MouseEnter);
            this.btnLeftFold.MouseLeave += new System.EventHandler(this.btnFold_MouseLeave);
            // 
            // flpLeftFirst
            // 
            this.flpLeftFirst.Controls.Add(this.pnlTempPicLine);
            this.flpLeftFirst.Controls.Add(this.flpPicture);
            this.flpLeftFirst.Controls.Add(this.pnlTempBarLine);
            this.flpLeftFirst.Controls.Add(this.flpProgressBar);
            this.flpLeftFirst.AutoSize = true;
            this.flpLeftFirst.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flpLeftFirst.Name = "flpLeftFirst";
            this.flpLeftFirst.TabIndex = 1;
            this.flpLeftFirst.MaximumSize = new System.Drawing.Size(400, 0);
            // 
            // flpPicture
            // 
            this.flpPicture.Controls.Add(this.picTopBarIcon);
            this.flpPicture.Controls.Add(this.lblPicDesc);
            this.flpPicture.AutoSize = true;
            this.flpPicture.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flpPicture.Name = "flpPicture";
            this.flpPicture.TabIndex = 0;
            // 
            // picTopBarIcon
            // 
            this.picTopBarIcon.Name = "picTopBarIcon";
            this.picTopBarIcon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picTopBarIcon.Size = new System.Drawing.Size(32, 32);
            this.picTopBarIcon.TabIndex = 0;
            // 
            // lblPicDesc
            // 
            this.lblPicDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPicDesc.Name = "lblPicDesc";
            this.lblPicDesc.ReadOnly = true;
            this.lblPicDesc.Size = new System.Drawing.Size(150, 18);
            this.lblPicDesc.TabIndex = 1;
            this.lblPicDesc.Text = "";
            // 
            // pnlTempPicLine
            // 
            this.pnlTempPicLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTempPicLine.Name = "pnlTempPicLine";
            this.pnlTempPicLine.TabIndex = 1;
            this.pnlTempPicLine.Size = new System.Drawing.Size(1, 20);
            // 
            // flpProgressBar
            // 
            this.flpProgressBar.Controls.Add(this.proProgress);
            this.flpProgressBar.Controls.Add(this.proMProgress);
            this.flpProgressBar.Controls.Add(this.lblBarDesc);
            this.flpProgressBar.Controls.Add(this.lblBarSubDesc);
            this.flpProgressBar.AutoSize = true;
            this.flpProgressBar.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpProgressBar.Name = "flpProgressBar";
            this.flpProgressBar.TabIndex = 2;
            // 
            // proProgress
            // 
            this.proProgress.Name = "proProgress";
            this.proProgress.Size = new System.Drawing.Size(150, 12);
            this.proProgress.TabIndex = 0;
            this.proProgress.Visible = false;
            this.proProgress.VisibleChanged += new System.EventHandler(this.proProgress_VisibleChanged);
            // 
            // proMProgress
            // 
            this.proMProgress.Name = "proMProgress";
            this.proMProgress.Size = new System.Drawing.Size(150, 12);
            this.proMProgress.TabIndex = 1;
            this.proMProgress.Visible = false;
            this.proMProgress.VisibleChanged += new System.EventHandler(this.proMProgress_VisibleChanged);
            // 
            // lblBarDesc
            // 
            this.lblBarDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblBarDesc.Name = "lblBarDesc";
            this.lblBarDesc.ReadOnly = true;
            this.lblBarDesc.Size = new System.Drawing.Size(150, 18);
            this.lblBarDesc.TabIndex = 2;
            this.lblBarDesc.Text = "";
            // 
            // lblBarSubDesc
            // 
            this.lblBarSubDesc.AutoSize = true;
            this.lblBarSubDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblBarSubDesc.Name = "lblBarSubDesc";
            this.lblBarSubDesc.ReadOnly = true;
            this.lblBarSubDesc.Size = new System.Drawing.Size(150, 18);
            this.lblBarSubDesc.TabIndex = 3;
            this.lblBarSubDesc.Text = "";
            this.lblBarSubDesc.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.lblBarSubDesc_LinkClicked);
            this.lblBarSubDesc.AutoResize += new System.EventHandler<ZenmeMex.Common.AutoResizeEventArgs>(this.lblBarSubDesc_AutoResize);
            // 
            // pnlTempBarLine
            // 
            this.pnlTempBarLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTempBarLine.Name = "pnlTempBarLine";
            this.pnlTempBarLine.TabIndex = 3;
            this.pnlTempBarLine.Size = new System.Drawing.Size(1, 20);
            // 
            // flpLeftSecond
            // 
            this.flpLeftSecond.Controls.Add(this.pnlTempCurrentFastest);
            this.flpLeftSecond.Controls.Add(this.flpCurrentFastest);
            this.flpLeftSecond.Controls.Add(this.flpExecuting);
            this.flpLeftSecond.AutoSize = true;
            this.flpLeftSecond.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flpLeftSecond.Name = "flpLeftSecond";
            this.flpLeftSecond.TabIndex = 2;
            this.flpLeftSecond.MaximumSize = new System.Drawing.Size(400, 0);
            // 
            // flpCurrentFastest
            // 
            this.flpCurrentFastest.Controls.Add(this.hplCurrentFastest);
            this.flpCurrentFastest.Controls.Add(this.pnlCompareBar);
            this.flpCurrentFastest.AutoSize = true;
            this.flpCurrentFastest.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpCurrentFastest.Name = "flpCurrentFastest";
            this.flpCurrentFastest.TabIndex = 0;
            // 
            // hplCurrentFastest
            // 
            this.hplCurrentFastest.EditValue = "Current fastest";
            this.hplCurrentFastest.Name = "hplCurrentFastest";
            this.hplCurrentFastest.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplCurrentFastest.Size = new System.Drawing.Size(129, 20);
            this.hplCurrentFastest.TabIndex = 0;
            this.hplCurrentFastest.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplCurrentFastest_OpenLink);
            // 
            // pnlCompareBar
            // 
            this.pnlCompareBar.Controls.Add(this.slBest);
            this.pnlCompareBar.Controls.Add(this.slOriginal);
            this.pnlCompareBar.Name = "pnlCompareBar";
            this.pnlCompareBar.Size = new System.Drawing.Size(150, 12);
            this.pnlCompareBar.TabIndex = 1;
            // 
            // slOriginal
            // 
            this.slOriginal.Dock = System.Windows.Forms.DockStyle.Top;
            this.slOriginal.Name = "slOriginal";
            this.slOriginal.Size = new System.Drawing.Size(150, 5);
            this.slOriginal.TabIndex = 0;
            this.slOriginal.Click += new System.EventHandler(this.slOriginal_Click);
            // 
            // slBest
            // 
            this.slBest.Location = new System.Drawing.Point(0, 6);
            this.slBest.Name = "slBest";
            this.slBest.Size = new System.Drawing.Size(150, 5);
            this.slBest.TabIndex = 1;
            this.slBest.Click += new System.EventHandler(this.slBest_Click);
            // 
            // pnlTempCurrentFastest
            // 
            this.pnlTempCurrentFastest.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTempCurrentFastest.Name = "pnlTempCurrentFastest";
            this.pnlTempCurrentFastest.TabIndex = 1;
            this.pnlTempCurrentFastest.Size = new System.Drawing.Size(1, 20);
            // 
            // flpExecuting
            // 
            this.flpExecuting.Controls.Add(this.picExecuting);
            this.flpExecuting.Controls.Add(this.hplExecuting);
            this.flpExecuting.Controls.Add(this.lblExecutingTime);
            this.flpExecuting.Controls.Add(this.lblExecutingCount);
            this.flpExecuting.Controls.Add(this.btnAbortExecute);
            this.flpExecuting.AutoSize = true;
            this.flpExecuting.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flpExecuting.Name = "flpExecuting";
            this.flpExecuting.TabIndex = 2;
            this.flpExecuting.Visible = false;
            // 
            // picExecuting
            // 
            this.picExecuting.EditValue = ZenmeMex.SQLSvr.SQLLab.rcImages.qso_working;
            this.picExecuting.Name = "picExecuting";
            this.picExecuting.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picExecuting.Size = new System.Drawing.Size(16, 16);
            this.picExecuting.TabIndex = 0;
            this.picExecuting.Click += new System.EventHandler(this.picExecuting_Click);
            // 
            // hplExecuting
            // 
            this.hplExecuting.EditValue = "Executing";
            this.hplExecuting.Name = "hplExecuting";
            this.hplExecuting.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplExecuting.Size = new System.Drawing.Size(87, 20);
            this.hplExecuting.TabIndex = 1;
            this.hplExecuting.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplExecuting_OpenLink);
            // 
            // lblExecutingTime
            // 
            this.lblExecutingTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblExecutingTime.Name = "lblExecutingTime";
            this.lblExecutingTime.ReadOnly = true;
            this.lblExecutingTime.Size = new System.Drawing.Size(150, 18);
            this.lblExecutingTime.TabIndex = 2;
            this.lblExecutingTime.Text = "";
            // 
            // lblExecutingCount
            // 
            this.lblExecutingCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblExecutingCount.Name = "lblExecutingCount";
            this.lblExecutingCount.ReadOnly = true;
            this.lblExecutingCount.Size = new System.Drawing.Size(150, 18);
            this.lblExecutingCount.TabIndex = 3;
            this.lblExecutingCount.Text = "";
            // 
            // btnAbortExecute
            // 
            this.btnAbortExecute.Name = "btnAbortExecute";
            this.btnAbortExecute.Size = new System.Drawing.Size(50, 20);
            this.btnAbortExecute.TabIndex = 4;
            this.btnAbortExecute.Text = "Abort";
            this.btnAbortExecute.Click += new System.EventHandler(this.btnAbortExecute_Click);
            // 
            // slVertical
            // 
            this.slVertical.Name = "slVertical";
            this.slVertical.Size = new System.Drawing.Size(1, 40);
            this.slVertical.TabIndex = 1;
            // 
            // btnRightFold
            // 
            this.btnRightFold.Name = "btnRightFold";
            this.btnRightFold.Size = new System.Drawing.Size(12, 40);
            this.btnRightFold.TabIndex = 2;
            this.btnRightFold.Text = ">";
            this.btnRightFold.Click += new System.EventHandler(this.btnFold_Click);
            this.btnRightFold.MouseEnter += new System.EventHandler(this.btnFold_MouseEnter);
            this.btnRightFold.MouseLeave += new System.EventHandler(this.btnFold_MouseLeave);
            // 
            // tlpTopRight
            // 
            this.tlpTopRight.AutoSize = true;
            this.tlpTopRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTopRight.ColumnCount = 2;
            this.tlpTopRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTopRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTopRight.Controls.Add(this.flpTopRight, 1, 0);
            this.tlpTopRight.Name = "tlpTopRight";
            this.tlpTopRight.RowCount = 1;
            this.tlpTopRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTopRight.TabIndex = 3;
            // 
            // flpTopRight
            // 
            this.flpTopRight.Controls.Add(this.btnAbort);
            this.flpTopRight.Controls.Add(this.hplOptimize);
            this.flpTopRight.Controls.Add(this.hplIndexing);
            this.flpTopRight.Controls.Add(this.hplAutoOptimize_AllRecords);
            this.flpTopRight.Controls.Add(this.hplAutoOptimize_FirstRecord);
            this.flpTopRight.Controls.Add(this.hplBatchRun_AllRecords);
            this.flpTopRight.Controls.Add(this.hplBatchRun_FirstRecord);
            this.flpTopRight.Controls.Add(this.hplUser);
            this.flpTopRight.Controls.Add(this.hplDepthOptimize);
            this.flpTopRight.Controls.Add(this.hplDepthIndex);
            this.flpTopRight.Controls.Add(this.hyperDeploy);
            this.flpTopRight.Controls.Add(this.flpShowOri);
            this.flpTopRight.AutoSize = true;
            this.flpTopRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTopRight.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flpTopRight.Name = "flpTopRight";
            this.flpTopRight.TabIndex = 0;
            // 
            // btnAbort
            // 
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAbort.Size = new System.Drawing.Size(20, 20);
            this.btnAbort.TabIndex = 0;
            this.btnAbort.Visible = false;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // hplOptimize
            // 
            this.hplOptimize.EditValue = "Optimize";
            this.hplOptimize.Name = "hplOptimize";
            this.hplOptimize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplOptimize.Size = new System.Drawing.Size(80, 20);
            this.hplOptimize.TabIndex = 1;
            this.hplOptimize.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplOptimize_OpenLink);
            // 
            // hplIndexing
            // 
            this.hplIndexing.EditValue = "Generate Indexes";
            this.hplIndexing.Name = "hplIndexing";
            this.hplIndexing.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplIndexing.Size = new System.Drawing.Size(136, 20);
            this.hplIndexing.TabIndex = 2;
            this.hplIndexing.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplIndexing_OpenLink);
            // 
            // hplAutoOptimize_AllRecords
            // 
            this.hplAutoOptimize_AllRecords.EditValue = "Auto Optimize (All Records)";
            this.hplAutoOptimize_AllRecords.Name = "hplAutoOptimize_AllRecords";
            this.hplAutoOptimize_AllRecords.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplAutoOptimize_AllRecords.Size = new System.Drawing.Size(213, 20);
            this.hplAutoOptimize_AllRecords.TabIndex = 3;
            this.hplAutoOptimize_AllRecords.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplAutoOptimize_AllRecords_OpenLink);
            // 
            // hplAutoOptimize_FirstRecord
            // 
            this.hplAutoOptimize_FirstRecord.EditValue = "Auto Optimize (First Record)";
            this.hplAutoOptimize_FirstRecord.Name = "hplAutoOptimize_FirstRecord";
            this.hplAutoOptimize_FirstRecord.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplAutoOptimize_FirstRecord.Size = new System.Drawing.Size(220, 20);
            this.hplAutoOptimize_FirstRecord.TabIndex = 4;
            this.hplAutoOptimize_FirstRecord.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplAutoOptimize_FirstRecord_OpenLink);
            // 
            // hplBatchRun_AllRecords
            // 
            this.hplBatchRun_AllRecords.EditValue = "Batch Run (All Records)";
            this.hplBatchRun_AllRecords.Name = "hplBatchRun_AllRecords";
            this.hplBatchRun_AllRecords.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplBatchRun_AllRecords.Size = new System.Drawing.Size(185, 20);
            this.hplBatchRun_AllRecords.TabIndex = 5;
            this.hplBatchRun_AllRecords.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplBatchRun_AllRecords_OpenLink);
            // 
            // hplBatchRun_FirstRecord
            // 
            this.hplBatchRun_FirstRecord.EditValue = "Batch Run (First Record)";
            this.hplBatchRun_FirstRecord.Name = "hplBatchRun_FirstRecord";
            this.hplBatchRun_FirstRecord.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplBatchRun_FirstRecord.Size = new System.Drawing.Size(192, 20);
            this.hplBatchRun_FirstRecord.TabIndex = 6;
            this.hplBatchRun_FirstRecord.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplBatchRun_FirstRecord_OpenLink);
            // 
            // hplUser
            // 
            this.hplUser.EditValue = "Create User Defined";
            this.hplUser.Name = "hplUser";
            this.hplUser.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplUser.Size = new System.Drawing.Size(157, 20);
            this.hplUser.TabIndex = 7;
            this.hplUser.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplUser_OpenLink);
            // 
            // hplDepthOptimize
            // 
            this.hplDepthOptimize.EditValue = "Optimize Intelligence";
            this.hplDepthOptimize.Name = "hplDepthOptimize";
            this.hplDepthOptimize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplDepthOptimize.Size = new System.Drawing.Size(171, 20);
            this.hplDepthOptimize.TabIndex = 8;
            this.hplDepthOptimize.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplDepthOptimize_OpenLink);
            // 
            // hplDepthIndex
            // 
            this.hplDepthIndex.EditValue = "Index Intelligence";
            this.hplDepthIndex.Name = "hplDepthIndex";
            this.hplDepthIndex.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplDepthIndex.Size = new System.Drawing.Size(150, 20);
            this.hplDepthIndex.TabIndex = 9;
            this.hplDepthIndex.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplDepthIndex_OpenLink);
            // 
            // hyperDeploy
            // 
            this.hyperDeploy.EditValue = "Deploy Plan Guide";
            this.hyperDeploy.Name = "hyperDeploy";
            this.hyperDeploy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperDeploy.Size = new System.Drawing.Size(143, 20);
            this.hyperDeploy.TabIndex = 10;
            this.hyperDeploy.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperDeploy_OpenLink);
            // 
            // flpShowOri
            // 
            this.flpShowOri.Controls.Add(this.lblShowOri);
            this.flpShowOri.Controls.Add(this.pnlTempShow);
            this.flpShowOri.Controls.Add(this.tblGridLayout);
            this.flpShowOri.AutoSize = true;
            this.flpShowOri.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flpShowOri.Name = "flpShowOri";
            this.flpShowOri.TabIndex = 11;
            // 
            // lblShowOri
            // 
            this.lblShowOri.Name = "lblShowOri";
            this.lblShowOri.TabIndex = 0;
            this.lblShowOri.Text = "Show all alternatives";
            this.lblShowOri.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowOri.Click += new System.EventHandler(this.lblShowOri_Click);
            this.lblShowOri.MouseEnter += new System.EventHandler(this.lblShowOri_MouseEnter);
            this.lblShowOri.MouseLeave += new System.EventHandler(this.lblShowOri_MouseLeave);
            // 
            // pnlTempShow
            // 
            this.pnlTempShow.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTempShow.Name = "pnlTempShow";
            this.pnlTempShow.TabIndex = 1;
            this.pnlTempShow.Size = new System.Drawing.Size(1, 20);
            // 
            // tblGridLayout
            // 
            this.tblGridLayout.AutoSize = true;
            this.tblGridLayout.ColumnCount = 2;
            this.tblGridLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblGridLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblGridLayout.Controls.Add(this.hyperLayout, 0, 0);
            this.tblGridLayout.Controls.Add(this.panelControl1, 1, 0);
            this.tblGridLayout.Name = "tblGridLayout";
            this.tblGridLayout.RowCount = 1;
            this.tblGridLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGridLayout.TabIndex = 2;
            // 
            // hyperLayout
            // 
            this.hyperLayout.EditValue = "Show records";
            this.hyperLayout.Name = "hyperLayout";
            this.hyperLayout.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLayout.Properties.Appearance.Options.UseFont = true;
            this.hyperLayout.Size = new System.Drawing.Size(190, 20);
            this.hyperLayout.TabIndex = 0;
            this.hyperLayout.Click += new System.EventHandler(this.hyperLayout_Click);
            this.hyperLayout.MouseEnter += new System.EventHandler(this.hyperLayout_MouseEnter);
            this.hyperLayout.MouseLeave += new System.EventHandler(this.hyperLayout_MouseLeave);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.TabIndex = 1;
            this.panelControl1.Size = new System.Drawing.Size(1, 20);
            // 
            // slHorizontal
            // 
            this.slHorizontal.Name = "slHorizontal";
            this.slHorizontal.Size = new System.Drawing.Size(600, 1);
            this.slHorizontal.TabIndex = 4;
            this.slHorizontal.Visible = false;
            // 
            // timerMain
            // 
            this.timerMain.Interval = 1000;
            this.timerMain.Tick += new System.EventHandler(this.timerMain_Tick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnCheckAllRecords,
            this.btnShowFirstRecord,
            this.btnCheckAllandFirst,
            this.btnCheckShowAll,
            this.btnCheckFaster,
            this.btnCheckParamerter,
            this.btnCheckNonparamter});
            this.barManager1.MaxItemId = 7;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // btnCheckAllRecords
            // 
            this.btnCheckAllRecords.Caption = "Show All Records";
            this.btnCheckAllRecords.Id = 0;
            this.btnCheckAllRecords.Name = "btnCheckAllRecords";
            this.btnCheckAllRecords.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCheckAllRecords_CheckedChanged);
            // 
            // btnShowFirstRecord
            // 
            this.btnShowFirstRecord.Caption = "Show First Record";
            this.btnShowFirstRecord.Id = 1;
            this.btnShowFirstRecord.Name = "btnShowFirstRecord";
            this.btnShowFirstRecord.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShowFirstRecord_CheckedChanged);
            // 
            // btnCheckAllandFirst
            // 
            this.btnCheckAllandFirst.Caption = "Show All and First Records";
            this.btnCheckAllandFirst.Id = 2;
            this.btnCheckAllandFirst.Name = "btnCheckAllandFirst";
            this.btnCheckAllandFirst.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCheckAllandFirst_CheckedChanged);
            // 
            // btnCheckShowAll
            // 
            this.btnCheckShowAll.Caption = "Show All Alternatives";
            this.btnCheckShowAll.Id = 3;
            this.btnCheckShowAll.Name = "btnCheckShowAll";
            this.btnCheckShowAll.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCheckShowAll_CheckedChanged);
            // 
            // btnCheckFaster
            // 
            this.btnCheckFaster.Caption = "Show Faster Alternatives";
            this.btnCheckFaster.Id = 4;
            this.btnCheckFaster.Name = "btnCheckFaster";
            this.btnCheckFaster.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCheckFaster_CheckedChanged);
            // 
            // btnCheckParamerter
            // 
            this.btnCheckParamerter.Caption = "Show Parameterized Alternatives";
            this.btnCheckParamerter.Id = 5;
            this.btnCheckParamerter.Name = "btnCheckParamerter";
            this.btnCheckParamerter.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCheckParamerter_CheckedChanged);
            // 
            // btnCheckNonparamter
            // 
            this.btnCheckNonparamter.Caption = "Show Non-parameterized Alternatives";
            this.btnCheckNonparamter.Id = 6;
            this.btnCheckNonparamter.Name = "btnCheckNonparamter";
            this.btnCheckNonparamter.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCheckNonparamter_CheckedChanged);
            // 
            // popShowRecords
            // 
            this.popShowRecords.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCheckAllRecords),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShowFirstRecord),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCheckAllandFirst)});
            this.popShowRecords.Manager = this.barManager1;
            this.popShowRecords.Name = "popShowRecords";
            // 
            // popShowAlternative
            // 
            this.popShowAlternative.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCheckShowAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCheckFaster),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCheckParamerter),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCheckNonparamter)});
            this.popShowAlternative.Manager = this.barManager1;
            this.popShowAlternative.Name = "popShowAlternative";
            // 
            // ucScenarioExplorerMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabScenarioExplorer);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucScenarioExplorerMode";
            this.Size = new System.Drawing.Size(600, 300);
            ((System.ComponentModel.ISupportInitialize)(this.tabScenarioExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSQL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOptimizer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcOptimizer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTopBarIcon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTempPicLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proProgress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proMProgress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTempBarLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTempCurrentFastest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExecuting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAbort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTempShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLayout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popShowRecords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popShowAlternative)).EndInit();
            this.tblGridLayout.ResumeLayout(false);
            this.tblGridLayout.PerformLayout();
            this.flpShowOri.ResumeLayout(false);
            this.flpShowOri.PerformLayout();
            this.flpTopRight.ResumeLayout(false);
            this.flpTopRight.PerformLayout();
            this.tlpTopRight.ResumeLayout(false);
            this.tlpTopRight.PerformLayout();
            this.flpExecuting.ResumeLayout(false);
            this.flpExecuting.PerformLayout();
            this.pnlCompareBar.ResumeLayout(false);
            this.flpCurrentFastest.ResumeLayout(false);
            this.flpCurrentFastest.PerformLayout();
            this.flpLeftSecond.ResumeLayout(false);
            this.flpLeftSecond.PerformLayout();
            this.flpProgressBar.ResumeLayout(false);
            this.flpProgressBar.PerformLayout();
            this.flpPicture.ResumeLayout(false);
            this.flpPicture.PerformLayout();
            this.flpLeftFirst.ResumeLayout(false);
            this.flpLeftFirst.PerformLayout();
            this.flpTopLeft.ResumeLayout(false);
            this.flpTopLeft.PerformLayout();
            this.tlpTopBar.ResumeLayout(false);
            this.tlpTopBar.PerformLayout();
            this.pnlExplorer.ResumeLayout(false);
            this.pageScenarioExplorer.ResumeLayout(false);
            this.flpOptimizerPlanControl.ResumeLayout(false);
            this.flpOptimizerPlanControl.PerformLayout();
            this.flpOptPageBottom.ResumeLayout(false);
            this.flpOptPageBottom.PerformLayout();
            this.flpOptPageTop.ResumeLayout(false);
            this.flpOptPageTop.PerformLayout();
            this.lcOptimizer.ResumeLayout(false);
            this.pnlOptimizer.ResumeLayout(false);
            this.pageOptimizer.ResumeLayout(false);
            this.flpGetSQL.ResumeLayout(false);
            this.flpGetSQL.PerformLayout();
            this.pnlSQL.ResumeLayout(false);
            this.pageGetSQL.ResumeLayout(false);
            this.tabScenarioExplorer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
