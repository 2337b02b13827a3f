namespace ZenmeMex.SQLSvr.SQLLab
{
    partial class ucSQLLabIndex
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.Utils.ToolTipController toolTipControllerMainlyForTableColumn;
        private DevExpress.XtraEditors.PanelControl panelRoot;
        private DevExpress.XtraTab.XtraTabControl tabcontrolRoot;
        private DevExpress.XtraTab.XtraTabPage tabpageIndexes;
        private DevExpress.XtraEditors.PanelControl panelIndexes;
        private DevExpress.XtraTab.XtraTabPage tabpageSQLText;
        private DevExpress.XtraEditors.PanelControl panelSQLText;
        private DevExpress.XtraEditors.LabelControl lblEmptyHint;
        internal ZenmeMex.Common.SQLTextEditorCtrl EditorSQLText;
        private DevExpress.XtraEditors.PanelControl pnlPLSQL;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl lblSystemIdentifiedPLSQL;
        private DevExpress.XtraEditors.CheckEdit checkEditPLSQL;
        private DevExpress.XtraTab.XtraTabPage tabpageIndexScript;
        private DevExpress.XtraEditors.PanelControl panelIndexScript;
        public ZenmeMex.Common.SQLTextEditorCtrl EditorIndexScript;
        public DevExpress.XtraEditors.PanelControl pnlIndexScriptTopHint;
        private ZenmeMex.Common.DevExpressRichTextEdit dvExprssRchTxtEdtIndexScriptHint;
        private ZenmeMex.Common.VSFlowLayoutPanel vsFlowLayoutPanelFunctionalIndexEditorButtons;
        private DevExpress.XtraEditors.SimpleButton btnFunctionIndexAdd;
        private DevExpress.XtraEditors.SimpleButton btnFunctionIndexModify;
        private DevExpress.XtraEditors.SimpleButton btnFunctionIndexCancel;
        private DevExpress.XtraEditors.PanelControl pnlFunctionIndex;
        private ZenmeMex.Common.SQLTextEditorCtrl EditorFunctionIndex;
        private DevExpress.Utils.ToolTipController toolTipForIndexList;
        private ZenmeMex.Common.DevExpressPopupContainerControl PopupHints;
        private ucSQLLabHints ucSQLLabHints1;
        private ZenmeMex.Common.DevExpressRichTextEdit sqlUsrPlan;
        private DevExpress.XtraEditors.PanelControl userPlanSqlPanel;
        private DevExpress.XtraBars.PopupMenu userPlanPopup;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnUndo;
        private DevExpress.XtraBars.BarButtonItem btnRedo;
        private DevExpress.XtraBars.BarButtonItem btnCut;
        private DevExpress.XtraBars.BarButtonItem btnCopy;
        private DevExpress.XtraBars.BarButtonItem btnPaste;
        private DevExpress.XtraBars.BarButtonItem btndelete;
        private DevExpress.XtraBars.BarButtonItem btnSelectAll;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraEditors.PanelControl pnlSpace;
        private ZenmeMex.SQLSvr.Common.ucVirtualIndex ucVirtualIdx;
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLLabIndex));
            ZenmeMex.SQLSvr.Common.TIndexOption tIndexOption1 = new ZenmeMex.SQLSvr.Common.TIndexOption();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.toolTipControllerMainlyForTableColumn = new DevExpress.Utils.ToolTipController(this.components);
            this.panelRoot = new DevExpress.XtraEditors.PanelControl();
            this.PopupHints = new ZenmeMex.Common.DevExpressPopupContainerControl(this.components);
            this.ucSQLLabHints1 = new ucSQLLabHints();
            this.tabcontrolRoot = new DevExpress.XtraTab.XtraTabControl();
            this.tabpageIndexes = new DevExpress.XtraTab.XtraTabPage();
            this.panelIndexes = new DevExpress.XtraEditors.PanelControl();
            this.ucVirtualIdx = new ZenmeMex.SQLSvr.Common.ucVirtualIndex();
            this.tabpageSQLText = new DevExpress.XtraTab.XtraTabPage();
            this.userPlanSqlPanel = new DevExpress.XtraEditors.PanelControl();
            this.sqlUsrPlan = new ZenmeMex.Common.DevExpressRichTextEdit();
            this.pnlSpace = new DevExpress.XtraEditors.PanelControl();
            this.panelSQLText = new DevExpress.XtraEditors.PanelControl();
            this.lblEmptyHint = new DevExpress.XtraEditors.LabelControl();
            this.EditorSQLText = new ZenmeMex.Common.SQLTextEditorCtrl();
            this.pnlPLSQL = new DevExpress.XtraEditors.PanelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.lblSystemIdentifiedPLSQL = new DevExpress.XtraEditors.LabelControl();
            this.checkEditPLSQL = new DevExpress.XtraEditors.CheckEdit();
            this.tabpageIndexScript = new DevExpress.XtraTab.XtraTabPage();
            this.panelIndexScript = new DevExpress.XtraEditors.PanelControl();
            this.EditorIndexScript = new ZenmeMex.Common.SQLTextEditorCtrl();
            this.pnlIndexScriptTopHint = new DevExpress.XtraEditors.PanelControl();
            this.dvExprssRchTxtEdtIndexScriptHint = new ZenmeMex.Common.DevExpressRichTextEdit();
            this.toolTipForIndexList = new DevExpress.Utils.ToolTipController(this.components);
            this.vsFlowLayoutPanelFunctionalIndexEditorButtons = new ZenmeMex.Common.VSFlowLayoutPanel(this.components);
            this.btnFunctionIndexAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnFunctionIndexModify = new DevExpress.XtraEditors.SimpleButton();
            this.btnFunctionIndexCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlFunctionIndex = new DevExpress.XtraEditors.PanelControl();
            this.EditorFunctionIndex = new ZenmeMex.Common.SQLTextEditorCtrl();
            this.userPlanPopup = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnUndo = new DevExpress.XtraBars.BarButtonItem();
            this.btnRedo = new DevExpress.XtraBars.BarButtonItem();
            this.btnCut = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopy = new DevExpress.XtraBars.BarButtonItem();
            this.btnPaste = new DevExpress.XtraBars.BarButtonItem();
            this.btndelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRoot)).BeginInit();
            this.panelRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PopupHints)).BeginInit();
            this.PopupHints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabcontrolRoot)).BeginInit();
            this.tabcontrolRoot.SuspendLayout();
            this.tabpageIndexes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelIndexes)).BeginInit();
            this.panelIndexes.SuspendLayout();
            this.tabpageSQLText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userPlanSqlPanel)).BeginInit();
            this.userPlanSqlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSQLText)).BeginInit();
            this.panelSQLText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPLSQL)).BeginInit();
            this.pnlPLSQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPLSQL.Properties)).BeginInit();
            this.tabpageIndexScript.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelIndexScript)).BeginInit();
            this.panelIndexScript.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlIndexScriptTopHint)).BeginInit();
            this.pnlIndexScriptTopHint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFunctionIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPlanPopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(8, "qso_warning_16.png");
            this.imageCollection1.Images.SetKeyName(15, "Link.png");
            this.imageCollection1.Images.SetKeyName(16, "qso_Refresh.bmp");
            this.imageCollection1.Images.SetKeyName(17, "qso_warning_16.png");
            this.imageCollection1.Images.SetKeyName(18, "qso_copy.png");
            this.imageCollection1.Images.SetKeyName(19, "qso_cut.png");
            this.imageCollection1.Images.SetKeyName(20, "qso_delete.png");
            this.imageCollection1.Images.SetKeyName(21, "qso_open.png");
            this.imageCollection1.Images.SetKeyName(22, "qso_paste.png");
            this.imageCollection1.Images.SetKeyName(23, "qso_print.png");
            this.imageCollection1.Images.SetKeyName(24, "qso_redo.png");
            this.imageCollection1.Images.SetKeyName(25, "qso_save.png");
            this.imageCollection1.Images.SetKeyName(26, "qso_undo.png");
            // 
            // toolTipControllerMainlyForTableColumn
            // 
            this.toolTipControllerMainlyForTableColumn.AutoPopDelay = 60000;
            this.toolTipControllerMainlyForTableColumn.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // panelRoot
            // 
            this.panelRoot.Controls.Add(this.PopupHints);
            this.panelRoot.Controls.Add(this.tabcontrolRoot);
            this.panelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRoot.Location = new System.Drawing.Point(0, 0);
            this.panelRoot.Name = "panelRoot";
            this.panelRoot.Size = new System.Drawing.Size(696, 455);
            this.panelRoot.TabIndex = 1;
            // 
            // PopupHints
            // 
            this.PopupHints.CloseOnLostFocus = false;
            this.PopupHints.CloseOnOuterMouseClick = false;
            this.PopupHints.Controls.Add(this.ucSQLLabHints1);
            this.PopupHints.CustomPopupFormButtonStyle = ZenmeMex.Common.PopupFormButtonStyle.Ok_Cancel;
            this.PopupHints.Location = new System.Drawing.Point(101, 68);
            this.PopupHints.Name = "PopupHints";
            this.PopupHints.OkButtonDisableWhenPopup = false;
            this.PopupHints.ShowPopupCloseButton = false;
            this.PopupHints.Size = new System.Drawing.Size(479, 329);
            this.PopupHints.TabIndex = 12;
            this.PopupHints.EmptyEditClosed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.PopupHints_EmptyEditClosed);
            // 
            // ucSQLLabHints1
            // 
            this.ucSQLLabHints1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSQLLabHints1.HintsType = ZenmeMex.SQLSvr.SQLLab.HintsType.TableHints;
            this.ucSQLLabHints1.Location = new System.Drawing.Point(0, 0);
            this.ucSQLLabHints1.Name = "ucSQLLabHints1";
            this.ucSQLLabHints1.RootNode = null;
            this.ucSQLLabHints1.Size = new System.Drawing.Size(479, 329);
            this.ucSQLLabHints1.TabIndex = 0;
            // 
            // tabcontrolRoot
            // 
            this.tabcontrolRoot.Appearance.BackColor = System.Drawing.Color.White;
            this.tabcontrolRoot.Appearance.Options.UseBackColor = true;
            this.tabcontrolRoot.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabcontrolRoot.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabcontrolRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabcontrolRoot.HeaderButtons = ((DevExpress.XtraTab.TabButtons)((DevExpress.XtraTab.TabButtons.Next | DevExpress.XtraTab.TabButtons.Prev)));
            this.tabcontrolRoot.Location = new System.Drawing.Point(2, 2);
            this.tabcontrolRoot.Name = "tabcontrolRoot";
            this.tabcontrolRoot.SelectedTabPage = this.tabpageIndexes;
            this.tabcontrolRoot.Size = new System.Drawing.Size(692, 451);
            this.tabcontrolRoot.TabIndex = 0;
            this.tabcontrolRoot.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabpageSQLText,
            this.tabpageIndexes,
            this.tabpageIndexScript});
            this.tabcontrolRoot.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabcontrolRoot_SelectedPageChanged);
            // 
            // tabpageIndexes
            // 
            this.tabpageIndexes.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.tabpageIndexes.Appearance.PageClient.Options.UseBackColor = true;
            this.tabpageIndexes.AutoScroll = true;
            this.tabpageIndexes.Controls.Add(this.panelIndexes);
            this.tabpageIndexes.Name = "tabpageIndexes";
            this.tabpageIndexes.Size = new System.Drawing.Size(686, 424);
            this.tabpageIndexes.Text = "Virtual Indexes";
            // 
            // panelIndexes
            // 
            this.panelIndexes.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.panelIndexes.Appearance.Options.UseBackColor = true;
            this.panelIndexes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelIndexes.Controls.Add(this.ucVirtualIdx);
            this.panelIndexes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIndexes.Location = new System.Drawing.Point(0, 0);
            this.panelIndexes.Name = "panelIndexes";
            this.panelIndexes.Size = new System.Drawing.Size(686, 424);
            this.panelIndexes.TabIndex = 0;
            // 
            // ucVirtualIdx
            // 
            this.ucVirtualIdx.ConnectionTablesInfo = null;
            this.ucVirtualIdx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVirtualIdx.Location = new System.Drawing.Point(0, 0);
            this.ucVirtualIdx.Name = "ucVirtualIdx";
            this.ucVirtualIdx.Size = new System.Drawing.Size(686, 424);
            this.ucVirtualIdx.TabIndex = 0;
            tIndexOption1.AllowPageLocks = ZenmeMex.SQLSvr.Common.EnumIdxAdvOptionState.False;
            tIndexOption1.AllowRowLocks = ZenmeMex.SQLSvr.Common.EnumIdxAdvOptionState.False;
            tIndexOption1.FileGroup = "";
            tIndexOption1.FillFactor = -1;
            tIndexOption1.FilterCondition = ZenmeMex.SQLSvr.Common.EnumIdxAdvOptionState.Unset;
            tIndexOption1.FilterConditionString = null;
            tIndexOption1.IgnoreDupKey = ZenmeMex.SQLSvr.Common.EnumIdxAdvOptionState.True;
            tIndexOption1.MaxDop = 0;
            tIndexOption1.Online = ZenmeMex.SQLSvr.Common.EnumIdxAdvOptionState.Unset;
            tIndexOption1.PadIndex = ZenmeMex.SQLSvr.Common.EnumIdxAdvOptionState.Unset;
            tIndexOption1.SortInTempDB = ZenmeMex.SQLSvr.Common.EnumIdxAdvOptionState.True;
            tIndexOption1.StatisticsNorecompute = ZenmeMex.SQLSvr.Common.EnumIdxAdvOptionState.Unset;
            this.ucVirtualIdx.UIIndexOption = tIndexOption1;
            // 
            // tabpageSQLText
            // 
            this.tabpageSQLText.Controls.Add(this.userPlanSqlPanel);
            this.tabpageSQLText.Controls.Add(this.panelSQLText);
            this.tabpageSQLText.Name = "tabpageSQLText";
            this.tabpageSQLText.Size = new System.Drawing.Size(686, 424);
            this.tabpageSQLText.Text = "SQL Text";
            // 
            // userPlanSqlPanel
            // 
            this.userPlanSqlPanel.Controls.Add(this.sqlUsrPlan);
            this.userPlanSqlPanel.Controls.Add(this.pnlSpace);
            this.userPlanSqlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userPlanSqlPanel.Location = new System.Drawing.Point(0, 0);
            this.userPlanSqlPanel.Name = "userPlanSqlPanel";
            this.userPlanSqlPanel.Size = new System.Drawing.Size(686, 424);
            this.userPlanSqlPanel.TabIndex = 4;
            // 
            // sqlUsrPlan
            // 
            this.sqlUsrPlan.BackColor = System.Drawing.Color.White;
            this.sqlUsrPlan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sqlUsrPlan.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.sqlUsrPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqlUsrPlan.Location = new System.Drawing.Point(14, 2);
            this.sqlUsrPlan.Name = "sqlUsrPlan";
            this.sqlUsrPlan.ReadOnly = true;
            this.sqlUsrPlan.Size = new System.Drawing.Size(670, 420);
            this.sqlUsrPlan.TabIndex = 4;
            this.sqlUsrPlan.Text = "";
            this.sqlUsrPlan.UseDefaultPopupMenuDisplayLink = false;
            this.sqlUsrPlan.ZoomFactor = 2F;
            this.sqlUsrPlan.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.sqlUsrPlan_LinkClicked);
            this.sqlUsrPlan.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sqlUsrPlan_MouseDown);
            // 
            // pnlSpace
            // 
            this.pnlSpace.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlSpace.Appearance.Options.UseBackColor = true;
            this.pnlSpace.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSpace.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSpace.Location = new System.Drawing.Point(2, 2);
            this.pnlSpace.MaximumSize = new System.Drawing.Size(12, 0);
            this.pnlSpace.MinimumSize = new System.Drawing.Size(12, 0);
            this.pnlSpace.Name = "pnlSpace";
            this.pnlSpace.Size = new System.Drawing.Size(12, 420);
            this.pnlSpace.TabIndex = 5;
            // 
            // panelSQLText
            // 
            this.panelSQLText.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSQLText.Controls.Add(this.lblEmptyHint);
            this.panelSQLText.Controls.Add(this.EditorSQLText);
            this.panelSQLText.Controls.Add(this.pnlPLSQL);
            this.panelSQLText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSQLText.Location = new System.Drawing.Point(0, 0);
            this.panelSQLText.Name = "panelSQLText";
            this.panelSQLText.Size = new System.Drawing.Size(686, 424);
            this.panelSQLText.TabIndex = 0;
            // 
            // lblEmptyHint
            // 
            this.lblEmptyHint.Appearance.BackColor = System.Drawing.Color.White;
            this.lblEmptyHint.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.lblEmptyHint.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblEmptyHint.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.lblEmptyHint.Location = new System.Drawing.Point(4, 28);
            this.lblEmptyHint.Name = "lblEmptyHint";
            this.lblEmptyHint.Size = new System.Drawing.Size(83, 13);
            this.lblEmptyHint.TabIndex = 1;
            this.lblEmptyHint.Text = "[Enter SQL here]";
            this.lblEmptyHint.Visible = false;
            this.lblEmptyHint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblEmptyHint_MouseDown);
            // 
            // EditorSQLText
            // 
            this.EditorSQLText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditorSQLText.Location = new System.Drawing.Point(0, 22);
            this.EditorSQLText.Modified = false;
            this.EditorSQLText.Name = "EditorSQLText";
            this.EditorSQLText.ReadOnly = false;
            this.EditorSQLText.ShowMenuBar = false;
            this.EditorSQLText.ShowOpenInSQLInspectorMenuItem = false;
            this.EditorSQLText.ShowOptimizeBatchMenuItem = false;
            this.EditorSQLText.ShowOptimizeGroupMenuItem = false;
            this.EditorSQLText.ShowOptimizeInQueueBtn = false;
            this.EditorSQLText.ShowOptimizeInSQLabBtn = false;
            this.EditorSQLText.ShowSavetoRepositoryBtn = false;
            this.EditorSQLText.ShowToolBar = false;
            this.EditorSQLText.Size = new System.Drawing.Size(686, 402);
            this.EditorSQLText.SQLText = "";
            this.EditorSQLText.TabIndex = 0;
            // 
            // pnlPLSQL
            // 
            this.pnlPLSQL.Controls.Add(this.panelControl5);
            this.pnlPLSQL.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPLSQL.Location = new System.Drawing.Point(0, 0);
            this.pnlPLSQL.Name = "pnlPLSQL";
            this.pnlPLSQL.Size = new System.Drawing.Size(686, 22);
            this.pnlPLSQL.TabIndex = 1;
            this.pnlPLSQL.Visible = false;
            // 
            // panelControl5
            // 
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.lblSystemIdentifiedPLSQL);
            this.panelControl5.Controls.Add(this.checkEditPLSQL);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl5.Location = new System.Drawing.Point(2, 2);
            this.panelControl5.LookAndFeel.SkinName = "Lilian";
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(682, 18);
            this.panelControl5.TabIndex = 2;
            // 
            // lblSystemIdentifiedPLSQL
            // 
            this.lblSystemIdentifiedPLSQL.Appearance.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblSystemIdentifiedPLSQL.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblSystemIdentifiedPLSQL.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblSystemIdentifiedPLSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSystemIdentifiedPLSQL.Location = new System.Drawing.Point(228, 0);
            this.lblSystemIdentifiedPLSQL.Margin = new System.Windows.Forms.Padding(0);
            this.lblSystemIdentifiedPLSQL.Name = "lblSystemIdentifiedPLSQL";
            this.lblSystemIdentifiedPLSQL.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.lblSystemIdentifiedPLSQL.Size = new System.Drawing.Size(454, 19);
            this.lblSystemIdentifiedPLSQL.TabIndex = 4;
            this.lblSystemIdentifiedPLSQL.Text = "(System Identified PL/SQL)";
            this.lblSystemIdentifiedPLSQL.Visible = false;
            // 
            // checkEditPLSQL
            // 
            this.checkEditPLSQL.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkEditPLSQL.Location = new System.Drawing.Point(0, 0);
            this.checkEditPLSQL.Name = "checkEditPLSQL";
            this.checkEditPLSQL.Properties.Caption = "This SQL is contained inside a PL/SQL block";
            this.checkEditPLSQL.Size = new System.Drawing.Size(228, 19);
            this.checkEditPLSQL.TabIndex = 0;
            this.checkEditPLSQL.ToolTip = resources.GetString("checkEditPLSQL.ToolTip");
            this.checkEditPLSQL.ToolTipController = this.toolTipControllerMainlyForTableColumn;
            // 
            // tabpageIndexScript
            // 
            this.tabpageIndexScript.Controls.Add(this.panelIndexScript);
            this.tabpageIndexScript.Name = "tabpageIndexScript";
            this.tabpageIndexScript.Size = new System.Drawing.Size(686, 424);
            this.tabpageIndexScript.Text = "Index Script";
            // 
            // panelIndexScript
            // 
            this.panelIndexScript.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelIndexScript.Controls.Add(this.EditorIndexScript);
            this.panelIndexScript.Controls.Add(this.pnlIndexScriptTopHint);
            this.panelIndexScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIndexScript.Location = new System.Drawing.Point(0, 0);
            this.panelIndexScript.Name = "panelIndexScript";
            this.panelIndexScript.Size = new System.Drawing.Size(686, 424);
            this.panelIndexScript.TabIndex = 0;
            // 
            // EditorIndexScript
            // 
            this.EditorIndexScript.Appearance.BackColor = System.Drawing.Color.White;
            this.EditorIndexScript.Appearance.Options.UseBackColor = true;
            this.EditorIndexScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditorIndexScript.Location = new System.Drawing.Point(0, 22);
            this.EditorIndexScript.Modified = false;
            this.EditorIndexScript.Name = "EditorIndexScript";
            this.EditorIndexScript.ReadOnly = true;
            this.EditorIndexScript.ShowMenuBar = false;
            this.EditorIndexScript.ShowOpenInSQLInspectorMenuItem = false;
            this.EditorIndexScript.ShowOptimizeBatchMenuItem = false;
            this.EditorIndexScript.ShowOptimizeGroupMenuItem = false;
            this.EditorIndexScript.ShowOptimizeInQueueBtn = false;
            this.EditorIndexScript.ShowOptimizeInSQLabBtn = false;
            this.EditorIndexScript.ShowSavetoRepositoryBtn = false;
            this.EditorIndexScript.ShowToolBar = false;
            this.EditorIndexScript.Size = new System.Drawing.Size(686, 402);
            this.EditorIndexScript.SQLText = "";
            this.EditorIndexScript.TabIndex = 0;
            // 
            // pnlIndexScriptTopHint
            // 
            this.pnlIndexScriptTopHint.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.pnlIndexScriptTopHint.Appearance.BackColor2 = System.Drawing.SystemColors.Info;
            this.pnlIndexScriptTopHint.Appearance.Options.UseBackColor = true;
            this.pnlIndexScriptTopHint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlIndexScriptTopHint.Controls.Add(this.dvExprssRchTxtEdtIndexScriptHint);
            this.pnlIndexScriptTopHint.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlIndexScriptTopHint.Location = new System.Drawing.Point(0, 0);
            this.pnlIndexScriptTopHint.MinimumSize = new System.Drawing.Size(11, 18);
            this.pnlIndexScriptTopHint.Name = "pnlIndexScriptTopHint";
            this.pnlIndexScriptTopHint.Size = new System.Drawing.Size(686, 22);
            this.pnlIndexScriptTopHint.TabIndex = 1;
            // 
            // dvExprssRchTxtEdtIndexScriptHint
            // 
            this.dvExprssRchTxtEdtIndexScriptHint.AllowFocus = false;
            this.dvExprssRchTxtEdtIndexScriptHint.AutoSize = true;
            this.dvExprssRchTxtEdtIndexScriptHint.BackColor = System.Drawing.SystemColors.Info;
            this.dvExprssRchTxtEdtIndexScriptHint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dvExprssRchTxtEdtIndexScriptHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvExprssRchTxtEdtIndexScriptHint.Location = new System.Drawing.Point(2, 2);
            this.dvExprssRchTxtEdtIndexScriptHint.Name = "dvExprssRchTxtEdtIndexScriptHint";
            this.dvExprssRchTxtEdtIndexScriptHint.ReadOnly = true;
            this.dvExprssRchTxtEdtIndexScriptHint.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.dvExprssRchTxtEdtIndexScriptHint.Size = new System.Drawing.Size(682, 18);
            this.dvExprssRchTxtEdtIndexScriptHint.TabIndex = 0;
            this.dvExprssRchTxtEdtIndexScriptHint.Text = "Index Script";
            this.dvExprssRchTxtEdtIndexScriptHint.UseDefaultPopupMenuDisplayLink = false;
            this.dvExprssRchTxtEdtIndexScriptHint.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.dvExprssRchTxtEdtIndexScriptHint_LinkClicked);
            // 
            // toolTipForIndexList
            // 
            this.toolTipForIndexList.AutoPopDelay = 60000;
            this.toolTipForIndexList.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // vsFlowLayoutPanelFunctionalIndexEditorButtons
            //
            this.vsFlowLayoutPanelFunctionalIndexEditorButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.vsFlowLayoutPanelFunctionalIndexEditorButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.vsFlowLayoutPanelFunctionalIndexEditorButtons.Location = new System.Drawing.Point(3, 29);
            this.vsFlowLayoutPanelFunctionalIndexEditorButtons.Name = "vsFlowLayoutPanelFunctionalIndexEditorButtons";
            this.vsFlowLayoutPanelFunctionalIndexEditorButtons.Size = new System.Drawing.Size(217, 29);
            this.vsFlowLayoutPanelFunctionalIndexEditorButtons.TabIndex = 3;
            // 
            // btnFunctionIndexAdd
            //
            this.btnFunctionIndexAdd.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnFunctionIndexAdd.Location = new System.Drawing.Point(34, 3);
            this.btnFunctionIndexAdd.Name = "btnFunctionIndexAdd";
            this.btnFunctionIndexAdd.Size = new System.Drawing.Size(56, 23);
            this.btnFunctionIndexAdd.TabIndex = 1;
            // 
            // btnFunctionIndexModify
            //
            this.btnFunctionIndexModify.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnFunctionIndexModify.Location = new System.Drawing.Point(96, 3);
            this.btnFunctionIndexModify.Name = "btnFunctionIndexModify";
            this.btnFunctionIndexModify.Size = new System.Drawing.Size(56, 23);
            this.btnFunctionIndexModify.TabIndex = 3;
            // 
            // btnFunctionIndexCancel
            //
            this.btnFunctionIndexCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnFunctionIndexCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFunctionIndexCancel.Location = new System.Drawing.Point(158, 3);
            this.btnFunctionIndexCancel.Name = "btnFunctionIndexCancel";
            this.btnFunctionIndexCancel.Size = new System.Drawing.Size(56, 23);
            this.btnFunctionIndexCancel.TabIndex = 2;
            this.btnFunctionIndexCancel.Visible = false;
            // 
            // pnlFunctionIndex
            //
            this.pnlFunctionIndex.AutoSize = true;
            this.pnlFunctionIndex.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlFunctionIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFunctionIndex.Location = new System.Drawing.Point(3, 3);
            this.pnlFunctionIndex.Name = "pnlFunctionIndex";
            this.pnlFunctionIndex.Size = new System.Drawing.Size(217, 26);
            this.pnlFunctionIndex.TabIndex = 0;
            // 
            // EditorFunctionIndex
            //
            this.EditorFunctionIndex.AutoSize = true;
            this.EditorFunctionIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditorFunctionIndex.Location = new System.Drawing.Point(0, 0);
            this.EditorFunctionIndex.MinimumSize = new System.Drawing.Size(194, 24);
            this.EditorFunctionIndex.Modified = false;
            this.EditorFunctionIndex.Name = "EditorFunctionIndex";
            this.EditorFunctionIndex.ReadOnly = true;
            this.EditorFunctionIndex.ShowMenuBar = false;
            this.EditorFunctionIndex.ShowOpenInSQLInspectorMenuItem = false;
            this.EditorFunctionIndex.ShowOptimizeBatchMenuItem = false;
            this.EditorFunctionIndex.ShowOptimizeGroupMenuItem = false;
            this.EditorFunctionIndex.ShowOptimizeInQueueBtn = false;
            this.EditorFunctionIndex.ShowOptimizeInSQLabBtn = false;
            this.EditorFunctionIndex.ShowSavetoRepositoryBtn = false;
            this.EditorFunctionIndex.ShowToolBar = false;
            this.EditorFunctionIndex.Size = new System.Drawing.Size(217, 26);
            this.EditorFunctionIndex.SQLText = "";
            this.EditorFunctionIndex.TabIndex = 0;
            // 
            // userPlanPopup
            //
            this.userPlanPopup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUndo, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRedo),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.btndelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint)});
            this.userPlanPopup.Manager = this.barManager1;
            this.userPlanPopup.Name = "userPlanPopup";
            // 
            // btnUndo
            //
            this.btnUndo.Caption = "Undo";
            this.btnUndo.Enabled = false;
            this.btnUndo.Id = 0;
            this.btnUndo.ImageIndex = 26;
            this.btnUndo.Name = "btnUndo";
            // 
            // btnRedo
            //
            this.btnRedo.Caption = "Redo";
            this.btnRedo.Enabled = false;
            this.btnRedo.Id = 1;
            this.btnRedo.ImageIndex = 24;
            this.btnRedo.Name = "btnRedo";
            // 
            // btnCut
            //
            this.btnCut.Caption = "Cut";
            this.btnCut.Enabled = false;
            this.btnCut.Id = 2;
            this.btnCut.ImageIndex = 19;
            this.btnCut.Name = "btnCut";
            // 
            // btnCopy
            //
            this.btnCopy.Caption = "Copy";
            this.btnCopy.Id = 3;
            this.btnCopy.ImageIndex = 18;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopy_ItemClick);
            // 
            // btnPaste
            //
            this.btnPaste.Caption = "Paste";
            this.btnPaste.Enabled = false;
            this.btnPaste.Id = 4;
            this.btnPaste.ImageIndex = 22;
            this.btnPaste.Name = "btnPaste";
            // 
            // btndelete
            //
            this.btndelete.Caption = "Delete";
            this.btndelete.Enabled = false;
            this.btndelete.Id = 5;
            this.btndelete.ImageIndex = 20;
            this.btndelete.Name = "btndelete";
            // 
            // btnSelectAll
            //
            this.btnSelectAll.Caption = "Select All";
            this.btnSelectAll.Id = 6;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectAll_ItemClick);
            // 
            // btnSave
            //
            this.btnSave.Caption = "Save";
            this.btnSave.Id = 7;
            this.btnSave.ImageIndex = 25;
            this.btnSave.Name = "btnSave";
            this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);
            // 
            // btnPrint
            //
            this.btnPrint.Caption = "Print";
            this.btnPrint.Id = 8;
            this.btnPrint.ImageIndex = 23;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrint_ItemClick);
            // 
            // barManager1
            //
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnUndo,
            this.btnRedo,
            this.btnCut,
            this.btnCopy,
            this.btnPaste,
            this.btndelete,
            this.btnSelectAll,
            this.btnSave,
            this.btnPrint});
            this.barManager1.MaxItemId = 9;
            // 
            // barDockControlTop
            //
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(696, 0);
            // 
            // barDockControlBottom
            //
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 455);
            this.barDockControlBottom.Size = new System.Drawing.Size(696, 0);
            // 
            // barDockControlLeft
            //
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 455);
            // 
            // barDockControlRight
            //
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(696, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 455);
            // 
            // ucSQLLabIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelRoot);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucSQLLabIndex";
            this.Size = new System.Drawing.Size(696, 455);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRoot)).EndInit();
            this.panelRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PopupHints)).EndInit();
            this.PopupHints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabcontrolRoot)).EndInit();
            this.tabcontrolRoot.ResumeLayout(false);
            this.tabpageIndexes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelIndexes)).EndInit();
            this.panelIndexes.ResumeLayout(false);
            this.tabpageSQLText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.userPlanSqlPanel)).EndInit();
            this.userPlanSqlPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSQLText)).EndInit();
            this.panelSQLText.ResumeLayout(false);
            this.panelSQLText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPLSQL)).EndInit();
            this.pnlPLSQL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPLSQL.Properties)).EndInit();
            this.tabpageIndexScript.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelIndexScript)).EndInit();
            this.panelIndexScript.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlIndexScriptTopHint)).EndInit();
            this.pnlIndexScriptTopHint.ResumeLayout(false);
            this.pnlIndexScriptTopHint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFunctionIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPlanPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
