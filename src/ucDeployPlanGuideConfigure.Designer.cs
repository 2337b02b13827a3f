namespace ZenmeMex.SQLSvr.SQLLab
{
    partial class ucDeployPlanGuideConfigure
    {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region component
        private DevExpress.XtraEditors.GroupControl grpSQLSource;
        private DevExpress.XtraEditors.GroupControl grpQueryText;
        private ZenmeMex.Common.DevExpressSplitterControl splitBathAndQueryText;
        private DevExpress.XtraEditors.LabelControl lblQueryText;
        private DevExpress.XtraEditors.LabelControl lblWhere;
        private DevExpress.XtraEditors.CheckEdit radDatabaseObject;
        private DevExpress.XtraEditors.CheckEdit radTransactSQL;
        private DevExpress.XtraEditors.CheckEdit radSingleSQL;
        private DevExpress.XtraEditors.GroupControl grpBatchSQL;
        private DevExpress.XtraEditors.GroupControl grdName;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtPlanGuideName;
        private DevExpress.XtraEditors.LabelControl lblNormalPlanGuide;
        private DevExpress.XtraEditors.LabelControl lblTemplateName;
        private DevExpress.XtraEditors.HyperLinkEdit hyperEdit;
        private DevExpress.XtraEditors.PictureEdit picEditName;
        private DevExpress.XtraEditors.TextEdit txtTempPGName;
        private ZenmeMex.Common.SQLTextEditorCtrl sqlGuideQueryText;
        private DevExpress.XtraEditors.LabelControl lblBatchMessage;		
        private ZenmeMex.Common.SQLTextEditorCtrl sqlGuideBatch;
        private DevExpress.XtraEditors.PanelControl pnlBody;
        private System.Windows.Forms.TableLayoutPanel tbTransactHeader;
        private DevExpress.XtraEditors.LabelControl lblPaste;
        private DevExpress.XtraEditors.LabelControl lblOpenFile;
        private DevExpress.XtraEditors.LabelControl lblBrowserObject;
        private DevExpress.XtraEditors.LabelControl lblHeardMessage;
        private ZenmeMex.Common.ucPopupTreeEdit ucPopupTreeEdit1;
        private ZenmeMex.Common.DevExpressHyperLinkEdit hplInnerEditor;
		private System.Windows.Forms.ImageList DBObjectImageList;
        private DevExpress.XtraEditors.PanelControl pnlHeader;
        private DevExpress.XtraEditors.PanelControl pnlBottom;
        private DevExpress.XtraEditors.PictureEdit picSingleEditType;
        private DevExpress.Utils.ToolTipController toltipName;
        private DevExpress.Utils.ToolTipController toltipType;
        private DevExpress.XtraEditors.PanelControl pnlBrowser;
        private DevExpress.XtraEditors.PictureEdit picDatabaseEditType;
        private DevExpress.XtraEditors.PictureEdit picTransactEditType;
        private System.Windows.Forms.TableLayoutPanel tblNormalName;
        private System.Windows.Forms.TableLayoutPanel tblTemplateName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblWarning;
        private DevExpress.Utils.ToolTipController toolTipObjNotExist;
        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDeployPlanGuideConfigure));
            this.grpSQLSource = new DevExpress.XtraEditors.GroupControl();
            this.picDatabaseEditType = new DevExpress.XtraEditors.PictureEdit();
            this.toltipType = new DevExpress.Utils.ToolTipController(this.components);
            this.picTransactEditType = new DevExpress.XtraEditors.PictureEdit();
            this.picSingleEditType = new DevExpress.XtraEditors.PictureEdit();
            this.radDatabaseObject = new DevExpress.XtraEditors.CheckEdit();
            this.radTransactSQL = new DevExpress.XtraEditors.CheckEdit();
            this.radSingleSQL = new DevExpress.XtraEditors.CheckEdit();
            this.lblWhere = new DevExpress.XtraEditors.LabelControl();
            this.grpQueryText = new DevExpress.XtraEditors.GroupControl();
            this.sqlGuideQueryText = new ZenmeMex.Common.SQLTextEditorCtrl();
            this.lblQueryText = new DevExpress.XtraEditors.LabelControl();
            this.splitBathAndQueryText = new ZenmeMex.Common.DevExpressSplitterControl();
            this.grpBatchSQL = new DevExpress.XtraEditors.GroupControl();
            this.sqlGuideBatch = new ZenmeMex.Common.SQLTextEditorCtrl();
            this.tbTransactHeader = new System.Windows.Forms.TableLayoutPanel();
            this.pnlBrowser = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblWarning = new DevExpress.XtraEditors.LabelControl();
            this.toolTipObjNotExist = new DevExpress.Utils.ToolTipController(this.components);
            this.lblBrowserObject = new DevExpress.XtraEditors.LabelControl();
            this.ucPopupTreeEdit1 = new ZenmeMex.Common.ucPopupTreeEdit();
            this.hplInnerEditor = new ZenmeMex.Common.DevExpressHyperLinkEdit(this.components);
            this.DBObjectImageList = new System.Windows.Forms.ImageList(this.components);
            this.lblPaste = new DevExpress.XtraEditors.LabelControl();
            this.lblOpenFile = new DevExpress.XtraEditors.LabelControl();
            this.lblHeardMessage = new DevExpress.XtraEditors.LabelControl();
            this.lblBatchMessage = new DevExpress.XtraEditors.LabelControl();
            this.grdName = new DevExpress.XtraEditors.GroupControl();
            this.tblTemplateName = new System.Windows.Forms.TableLayoutPanel();
            this.txtTempPGName = new DevExpress.XtraEditors.TextEdit();
            this.picEditName = new DevExpress.XtraEditors.PictureEdit();
            this.toltipName = new DevExpress.Utils.ToolTipController(this.components);
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.lblTemplateName = new DevExpress.XtraEditors.LabelControl();
            this.hyperEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.tblNormalName = new System.Windows.Forms.TableLayoutPanel();
            this.lblNormalPlanGuide = new DevExpress.XtraEditors.LabelControl();
            this.txtPlanGuideName = new DevExpress.XtraEditors.TextEdit();
            this.pnlBody = new DevExpress.XtraEditors.PanelControl();
            this.pnlHeader = new DevExpress.XtraEditors.PanelControl();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpSQLSource)).BeginInit();
            this.grpSQLSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDatabaseEditType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTransactEditType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSingleEditType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDatabaseObject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTransactSQL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSingleSQL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpQueryText)).BeginInit();
            this.grpQueryText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBatchSQL)).BeginInit();
            this.grpBatchSQL.SuspendLayout();
            this.tbTransactHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBrowser)).BeginInit();
            this.pnlBrowser.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucPopupTreeEdit1.InnerHyperProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucPopupTreeEdit1.InnerPopupProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucPopupTreeEdit1.InnerTree)).BeginInit();
            this.ucPopupTreeEdit1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hplInnerEditor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdName)).BeginInit();
            this.grdName.SuspendLayout();
            this.tblTemplateName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTempPGName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperEdit.Properties)).BeginInit();
            this.tblNormalName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlanGuideName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBody)).BeginInit();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSQLSource
            // 
            this.grpSQLSource.Appearance.BackColor = System.Drawing.Color.White;
            this.grpSQLSource.Appearance.Options.UseBackColor = true;
            this.grpSQLSource.Controls.Add(this.picDatabaseEditType);
            this.grpSQLSource.Controls.Add(this.picTransactEditType);
            this.grpSQLSource.Controls.Add(this.picSingleEditType);
            this.grpSQLSource.Controls.Add(this.radDatabaseObject);
            this.grpSQLSource.Controls.Add(this.radTransactSQL);
            this.grpSQLSource.Controls.Add(this.radSingleSQL);
            this.grpSQLSource.Controls.Add(this.lblWhere);
            this.grpSQLSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSQLSource.Location = new System.Drawing.Point(0, 0);
            this.grpSQLSource.Name = "grpSQLSource";
            this.grpSQLSource.Size = new System.Drawing.Size(858, 123);
            this.grpSQLSource.TabIndex = 0;
            this.grpSQLSource.Text = "SQL Source";
            // 
            // picDatabaseEditType
            // 
            this.picDatabaseEditType.EditValue = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_Information;
            this.picDatabaseEditType.Location = new System.Drawing.Point(232, 90);
            this.picDatabaseEditType.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.picDatabaseEditType.Name = "picDatabaseEditType";
            this.picDatabaseEditType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picDatabaseEditType.Properties.Appearance.Options.UseBackColor = true;
            this.picDatabaseEditType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picDatabaseEditType.Size = new System.Drawing.Size(19, 26);
            this.picDatabaseEditType.TabIndex = 39;
            this.picDatabaseEditType.ToolTipController = this.toltipType;
            this.picDatabaseEditType.Visible = false;
            this.picDatabaseEditType.MouseHover += new System.EventHandler(this.picDatabaseEditType_MouseHover);
            // 
            // toltipType
            // 
            this.toltipType.AutoPopDelay = 600000;
            this.toltipType.InitialDelay = 600000;
            // 
            // picTransactEditType
            // 
            this.picTransactEditType.EditValue = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_Information;
            this.picTransactEditType.Location = new System.Drawing.Point(221, 65);
            this.picTransactEditType.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.picTransactEditType.Name = "picTransactEditType";
            this.picTransactEditType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picTransactEditType.Properties.Appearance.Options.UseBackColor = true;
            this.picTransactEditType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picTransactEditType.Size = new System.Drawing.Size(19, 26);
            this.picTransactEditType.TabIndex = 38;
            this.picTransactEditType.ToolTipController = this.toltipType;
            this.picTransactEditType.Visible = false;
            this.picTransactEditType.MouseHover += new System.EventHandler(this.picTransactEditType_MouseHover);
            // 
            // picSingleEditType
            // 
            this.picSingleEditType.EditValue = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_Information;
            this.picSingleEditType.Location = new System.Drawing.Point(135, 40);
            this.picSingleEditType.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.picSingleEditType.Name = "picSingleEditType";
            this.picSingleEditType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picSingleEditType.Properties.Appearance.Options.UseBackColor = true;
            this.picSingleEditType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picSingleEditType.Size = new System.Drawing.Size(19, 26);
            this.picSingleEditType.TabIndex = 37;
            this.picSingleEditType.ToolTipController = this.toltipType;
            this.picSingleEditType.Visible = false;
            this.picSingleEditType.MouseHover += new System.EventHandler(this.picEditType_MouseHover);
            // 
            // radDatabaseObject
            // 
            this.radDatabaseObject.Location = new System.Drawing.Point(27, 94);
            this.radDatabaseObject.Name = "radDatabaseObject";
            this.radDatabaseObject.Properties.Caption = "It is embedded in a &database object";
            this.radDatabaseObject.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radDatabaseObject.Properties.RadioGroupIndex = 1;
            this.radDatabaseObject.Size = new System.Drawing.Size(202, 19);
            this.radDatabaseObject.TabIndex = 3;
            this.radDatabaseObject.TabStop = false;
            this.radDatabaseObject.CheckedChanged += new System.EventHandler(this.radDatabaseObject_CheckedChanged);
            // 
            // radTransactSQL
            // 
            this.radTransactSQL.Location = new System.Drawing.Point(27, 69);
            this.radTransactSQL.Name = "radTransactSQL";
            this.radTransactSQL.Properties.Caption = "It is part of a Transact-SQL &batch";
            this.radTransactSQL.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radTransactSQL.Properties.RadioGroupIndex = 1;
            this.radTransactSQL.Size = new System.Drawing.Size(191, 19);
            this.radTransactSQL.TabIndex = 2;
            this.radTransactSQL.TabStop = false;
            this.radTransactSQL.CheckedChanged += new System.EventHandler(this.radTransactSQL_CheckedChanged);
            // 
            // radSingleSQL
            // 
            this.radSingleSQL.EditValue = true;
            this.radSingleSQL.Location = new System.Drawing.Point(27, 44);
            this.radSingleSQL.Name = "radSingleSQL";
            this.radSingleSQL.Properties.Caption = "It is a &single SQL";
            this.radSingleSQL.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radSingleSQL.Properties.RadioGroupIndex = 1;
            this.radSingleSQL.Size = new System.Drawing.Size(105, 19);
            this.radSingleSQL.TabIndex = 1;
            this.radSingleSQL.CheckedChanged += new System.EventHandler(this.radSingleSQL_CheckedChanged);
            // 
            // lblWhere
            // 
            this.lblWhere.Location = new System.Drawing.Point(12, 25);
            this.lblWhere.Name = "lblWhere";
            this.lblWhere.Size = new System.Drawing.Size(256, 13);
            this.lblWhere.TabIndex = 0;
            this.lblWhere.Text = "Where is your orginal SQL statement extracted from?";
            // 
            // grpQueryText
            // 
            this.grpQueryText.Appearance.BackColor = System.Drawing.Color.White;
            this.grpQueryText.Appearance.Options.UseBackColor = true;
            this.grpQueryText.AutoSize = true;
            this.grpQueryText.Controls.Add(this.sqlGuideQueryText);
            this.grpQueryText.Controls.Add(this.lblQueryText);
            this.grpQueryText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpQueryText.Location = new System.Drawing.Point(453, 0);
            this.grpQueryText.Name = "grpQueryText";
            this.grpQueryText.Size = new System.Drawing.Size(405, 332);
            this.grpQueryText.TabIndex = 3;
            this.grpQueryText.Text = "Query Text";
            // 
            // sqlGuideQueryText
            // 
            this.sqlGuideQueryText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqlGuideQueryText.Location = new System.Drawing.Point(2, 61);
            this.sqlGuideQueryText.Modified = false;
            this.sqlGuideQueryText.Name = "sqlGuideQueryText";
            this.sqlGuideQueryText.ReadOnly = false;
            this.sqlGuideQueryText.ShowMenuBar = false;
            this.sqlGuideQueryText.ShowOpenInSQLInspectorMenuItem = false;
            this.sqlGuideQueryText.ShowOptimizeBatchMenuItem = false;
            this.sqlGuideQueryText.ShowOptimizeGroupMenuItem = false;
            this.sqlGuideQueryText.ShowOptimizeInQueueBtn = false;
            this.sqlGuideQueryText.ShowOptimizeInSQLabBtn = false;
            this.sqlGuideQueryText.ShowSavetoRepositoryBtn = false;
            this.sqlGuideQueryText.ShowToolBar = false;
            this.sqlGuideQueryText.Size = new System.Drawing.Size(401, 269);
            this.sqlGuideQueryText.SQLText = "";
            this.sqlGuideQueryText.TabIndex = 14;
            this.sqlGuideQueryText.WordWapVisibility = DevExpress.XtraBars.BarItemVisibility.Always;
            this.sqlGuideQueryText.Leave += new System.EventHandler(this.sqlGuideQueryText_Leave);
            this.sqlGuideQueryText.DocumentTextChanged += new ActiproSoftware.SyntaxEditor.DocumentModificationEventHandler(this.sqlGuideQueryText_DocumentTextChanged);
            // 
            // lblQueryText
            // 
            this.lblQueryText.Appearance.Image = rcImages.qso_warning_16;
            this.lblQueryText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblQueryText.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblQueryText.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter; 
            this.lblQueryText.Location = new System.Drawing.Point(2, 22);
            this.lblQueryText.Name = "lblQueryText";
            this.lblQueryText.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.lblQueryText.Size = new System.Drawing.Size(401, 39);
            this.lblQueryText.TabIndex = 0;
            this.lblQueryText.Text = "Please verify the query text below is exactly the same as the SQL text which you " +
                "used in your program script. Incorrect Query Text will lead to unable use of the" +
                " deployed plan guides.";
            // 
            // splitBathAndQueryText
            // 
            this.splitBathAndQueryText.LayOutFileName = null;
            this.splitBathAndQueryText.Location = new System.Drawing.Point(448, 0);
            this.splitBathAndQueryText.Margin = new System.Windows.Forms.Padding(0);
            this.splitBathAndQueryText.Name = "splitBathAndQueryText";
            this.splitBathAndQueryText.Size = new System.Drawing.Size(5, 332);
            this.splitBathAndQueryText.TabIndex = 2;
            this.splitBathAndQueryText.TabStop = false;
            this.splitBathAndQueryText.Visible = false;
            // 
            // grpBatchSQL
            // 
            this.grpBatchSQL.Appearance.BackColor = System.Drawing.Color.White;
            this.grpBatchSQL.Appearance.Options.UseBackColor = true;
            this.grpBatchSQL.Controls.Add(this.sqlGuideBatch);
            this.grpBatchSQL.Controls.Add(this.tbTransactHeader);
            this.grpBatchSQL.Controls.Add(this.lblBatchMessage);
            this.grpBatchSQL.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpBatchSQL.Location = new System.Drawing.Point(0, 0);
            this.grpBatchSQL.Name = "grpBatchSQL";
            this.grpBatchSQL.Size = new System.Drawing.Size(448, 332);
            this.grpBatchSQL.TabIndex = 2;
            this.grpBatchSQL.Text = "Transact-SQL Batch";
            this.grpBatchSQL.Visible = false;
            // 
            // sqlGuideBatch
            // 
            this.sqlGuideBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqlGuideBatch.Location = new System.Drawing.Point(2, 61);
            this.sqlGuideBatch.Modified = false;
            this.sqlGuideBatch.Name = "sqlGuideBatch";
            this.sqlGuideBatch.ReadOnly = false;
            this.sqlGuideBatch.ShowMenuBar = false;
            this.sqlGuideBatch.ShowOpenInSQLInspectorMenuItem = false;
            this.sqlGuideBatch.ShowOptimizeBatchMenuItem = false;
            this.sqlGuideBatch.ShowOptimizeGroupMenuItem = false;
            this.sqlGuideBatch.ShowOptimizeInQueueBtn = false;
            this.sqlGuideBatch.ShowOptimizeInSQLabBtn = false;
            this.sqlGuideBatch.ShowSavetoRepositoryBtn = false;
            this.sqlGuideBatch.ShowToolBar = false;
            this.sqlGuideBatch.Size = new System.Drawing.Size(444, 269);
            this.sqlGuideBatch.SQLText = "";
            this.sqlGuideBatch.TabIndex = 18;
            this.sqlGuideBatch.WordWapVisibility = DevExpress.XtraBars.BarItemVisibility.Always;
            this.sqlGuideBatch.Leave += new System.EventHandler(this.sqlGuideBatch_Leave);
            this.sqlGuideBatch.DocumentTextChanged += new ActiproSoftware.SyntaxEditor.DocumentModificationEventHandler(this.sqlGuideBatch_DocumentTextChanged);
            // 
            // tbTransactHeader
            // 
            this.tbTransactHeader.AutoSize = true;
            this.tbTransactHeader.ColumnCount = 4;
            this.tbTransactHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbTransactHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbTransactHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbTransactHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbTransactHeader.Controls.Add(this.pnlBrowser, 2, 0);
            this.tbTransactHeader.Controls.Add(this.lblPaste, 1, 0);
            this.tbTransactHeader.Controls.Add(this.lblOpenFile, 0, 0);
            this.tbTransactHeader.Controls.Add(this.lblHeardMessage, 3, 0);
            this.tbTransactHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbTransactHeader.Location = new System.Drawing.Point(2, 35);
            this.tbTransactHeader.Name = "tbTransactHeader";
            this.tbTransactHeader.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.tbTransactHeader.RowCount = 1;
            this.tbTransactHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbTransactHeader.Size = new System.Drawing.Size(444, 26);
            this.tbTransactHeader.TabIndex = 19;
            // 
            // pnlBrowser
            // 
            this.pnlBrowser.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlBrowser.Appearance.Options.UseBackColor = true;
            this.pnlBrowser.AutoSize = true;
            this.pnlBrowser.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBrowser.Controls.Add(this.tableLayoutPanel1);
            this.pnlBrowser.Controls.Add(this.ucPopupTreeEdit1);
            this.pnlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBrowser.Location = new System.Drawing.Point(158, 3);
            this.pnlBrowser.MaximumSize = new System.Drawing.Size(0, 20);
            this.pnlBrowser.Name = "pnlBrowser";
            this.pnlBrowser.Size = new System.Drawing.Size(196, 20);
            this.pnlBrowser.TabIndex = 38;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblWarning, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblBrowserObject, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(196, 20);
            this.tableLayoutPanel1.TabIndex = 22;
            // 
            // lblWarning
            // 
            this.lblWarning.Appearance.Image = rcImages.qso_warning_16;
            this.lblWarning.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.lblWarning.Location = new System.Drawing.Point(175, 0);
            this.lblWarning.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(21, 20);
            this.lblWarning.TabIndex = 21;
            this.lblWarning.ToolTipController = this.toolTipObjNotExist;
            this.lblWarning.Visible = false;
            // 
            // toolTipObjNotExist
            // 
            this.toolTipObjNotExist.AutoPopDelay = 600000;
            this.toolTipObjNotExist.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // lblBrowserObject
            // 
            this.lblBrowserObject.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblBrowserObject.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblBrowserObject.Appearance.Image")));
            this.lblBrowserObject.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblBrowserObject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBrowserObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBrowserObject.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter; 
            this.lblBrowserObject.Location = new System.Drawing.Point(0, 0);
            this.lblBrowserObject.Margin = new System.Windows.Forms.Padding(0);
            this.lblBrowserObject.Name = "lblBrowserObject";
            this.lblBrowserObject.Size = new System.Drawing.Size(172, 20);
            this.lblBrowserObject.TabIndex = 2;
            this.lblBrowserObject.Text = "<Browse the database object>";
            this.lblBrowserObject.TextChanged += new System.EventHandler(this.lblBrowserObject_TextChanged);
            this.lblBrowserObject.Click += new System.EventHandler(this.lblBrowserObject_Click);
            // 
            // ucPopupTreeEdit1
            // 
            this.ucPopupTreeEdit1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ucPopupTreeEdit1.Appearance.Options.UseBackColor = true;
            this.ucPopupTreeEdit1.Controls.Add(this.hplInnerEditor);
            this.ucPopupTreeEdit1.CustomPopupFormButtonStyle = ZenmeMex.Common.PopupFormButtonStyle.OK_Cancel;
            this.ucPopupTreeEdit1.Editable = true;
            this.ucPopupTreeEdit1.EditValue = "";
            this.ucPopupTreeEdit1.InnerHyperProperties.Appearance.BackColor = System.Drawing.Color.White;
            this.ucPopupTreeEdit1.InnerHyperProperties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.ucPopupTreeEdit1.InnerHyperProperties.Appearance.Options.UseBackColor = true;
            this.ucPopupTreeEdit1.InnerHyperProperties.Appearance.Options.UseFont = true;
            this.ucPopupTreeEdit1.InnerHyperProperties.Appearance.Options.UseForeColor = true;
            this.ucPopupTreeEdit1.InnerHyperProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ucPopupTreeEdit1.InnerHyperProperties.LinkColor = System.Drawing.Color.Black;
            this.ucPopupTreeEdit1.InnerHyperProperties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.ucPopupTreeEdit1.InnerHyperProperties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.ucPopupTreeEdit1.InnerPopupProperties.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.ucPopupTreeEdit1_InnerPopupProperties_Closed);
            this.ucPopupTreeEdit1.InnerTree.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.ucPopupTreeEdit1.InnerTree.Appearance.Row.Options.UseFont = true;
            this.ucPopupTreeEdit1.InnerTree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ucPopupTreeEdit1.InnerTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPopupTreeEdit1.InnerTree.Location = new System.Drawing.Point(0, 0);
            this.ucPopupTreeEdit1.InnerTree.Name = "trlInnerTree";
            this.ucPopupTreeEdit1.InnerTree.OptionsBehavior.AutoFocusNewNode = true;
            this.ucPopupTreeEdit1.InnerTree.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ucPopupTreeEdit1.InnerTree.OptionsView.ShowColumns = false;
            this.ucPopupTreeEdit1.InnerTree.OptionsView.ShowHorzLines = false;
            this.ucPopupTreeEdit1.InnerTree.OptionsView.ShowIndicator = false;
            this.ucPopupTreeEdit1.InnerTree.OptionsView.ShowVertLines = false;
            this.ucPopupTreeEdit1.InnerTree.Size = new System.Drawing.Size(100, 100);
            this.ucPopupTreeEdit1.InnerTree.StateImageList = this.DBObjectImageList;
            this.ucPopupTreeEdit1.InnerTree.TabIndex = 0;
            this.ucPopupTreeEdit1.Location = new System.Drawing.Point(0, 0); 
            this.ucPopupTreeEdit1.Margin = new System.Windows.Forms.Padding(0);
            this.ucPopupTreeEdit1.Name = "ucPopupTreeEdit1";
            this.ucPopupTreeEdit1.Size = new System.Drawing.Size(10, 20);
            this.ucPopupTreeEdit1.StateImageList = this.DBObjectImageList;
            this.ucPopupTreeEdit1.TabIndex = 20;
            this.ucPopupTreeEdit1.Visible = false;
            this.ucPopupTreeEdit1.GetStateImage += new ZenmeMex.Common.GetTreeStateImageEventHandler(this.ucPopupTreeEdit1_GetStateImage);
            this.ucPopupTreeEdit1.FocusedNodeChanged += new ZenmeMex.Common.FocusedTreeNodeChangedEventHandler(this.ucPopupTreeEdit1_FocusedNodeChanged);
            // 
            // hplInnerEditor
            // 
            this.hplInnerEditor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hplInnerEditor.DisplayMode = ZenmeMex.Common.TDisplayMode.Full;
            this.hplInnerEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hplInnerEditor.EditValue = "";
            this.hplInnerEditor.FontLineStyle = ZenmeMex.Common.TFontLineStyle.Underline;
            this.hplInnerEditor.Location = new System.Drawing.Point(0, 0);
            this.hplInnerEditor.Name = "hplInnerEditor";
            this.hplInnerEditor.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.hplInnerEditor.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.hplInnerEditor.Properties.Appearance.Options.UseBackColor = true;
            this.hplInnerEditor.Properties.Appearance.Options.UseFont = true;
            this.hplInnerEditor.Properties.Appearance.Options.UseForeColor = true;
            this.hplInnerEditor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.hplInnerEditor.Properties.LinkColor = System.Drawing.Color.Black;
            this.hplInnerEditor.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplInnerEditor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.hplInnerEditor.ShowUnderLineWhenEdit = false;
            this.hplInnerEditor.Size = new System.Drawing.Size(10, 20);
            this.hplInnerEditor.TabIndex = 0;
            this.hplInnerEditor.UnderLineForeColor = System.Drawing.Color.Black;
            // 
            // DBObjectImageList
            // 
            this.DBObjectImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("DBObjectImageList.ImageStream")));
            this.DBObjectImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.DBObjectImageList.Images.SetKeyName(0, "Schema.png");
            this.DBObjectImageList.Images.SetKeyName(1, "qso_Folder.png");
            this.DBObjectImageList.Images.SetKeyName(2, "qso_open.png");
            this.DBObjectImageList.Images.SetKeyName(3, "Inline Functions.png");
            this.DBObjectImageList.Images.SetKeyName(4, "Procedures.png");
            this.DBObjectImageList.Images.SetKeyName(5, "Triggers.png");
            this.DBObjectImageList.Images.SetKeyName(6, "view.png");
            this.DBObjectImageList.Images.SetKeyName(7, "Scalar Functions.png");
            this.DBObjectImageList.Images.SetKeyName(8, "table function.png");
            // 
            // lblPaste
            // 
            this.lblPaste.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblPaste.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblPaste.Appearance.Image")));
            this.lblPaste.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblPaste.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPaste.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPaste.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter; 
            this.lblPaste.Location = new System.Drawing.Point(104, 3);
            this.lblPaste.Name = "lblPaste";
            this.lblPaste.Size = new System.Drawing.Size(48, 20);
            this.lblPaste.TabIndex = 1;
            this.lblPaste.Text = "Paste";
            this.lblPaste.Click += new System.EventHandler(this.lblPaste_Click);
            // 
            // lblOpenFile
            // 
            this.lblOpenFile.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblOpenFile.Appearance.Image = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_open;
            this.lblOpenFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblOpenFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOpenFile.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter; 
            this.lblOpenFile.Location = new System.Drawing.Point(9, 3);
            this.lblOpenFile.Name = "lblOpenFile";
            this.lblOpenFile.Size = new System.Drawing.Size(89, 20);
            this.lblOpenFile.TabIndex = 0;
            this.lblOpenFile.Text = "Open from file";
            this.lblOpenFile.Click += new System.EventHandler(this.lblOpenFile_Click);
            // 
            // lblHeardMessage
            // 
            this.lblHeardMessage.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblHeardMessage.Appearance.Image = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_error;
            this.lblHeardMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblHeardMessage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblHeardMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeardMessage.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblHeardMessage.Location = new System.Drawing.Point(360, 3);
            this.lblHeardMessage.Name = "lblHeardMessage";
            this.lblHeardMessage.Size = new System.Drawing.Size(248, 20);
            this.lblHeardMessage.TabIndex = 3;
            this.lblHeardMessage.Text = "No matched Query Text in the source";
            // 
            // lblBatchMessage
            // 
            this.lblBatchMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblBatchMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBatchMessage.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblBatchMessage.Location = new System.Drawing.Point(2, 22);
            this.lblBatchMessage.Name = "lblBatchMessage";
            this.lblBatchMessage.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.lblBatchMessage.Size = new System.Drawing.Size(444, 13);
            this.lblBatchMessage.TabIndex = 0;
            this.lblBatchMessage.Text = "Add the Transact-SQL batch which include the Query Text as shown in righ-hand-side";
            // 
            // grdName
            // 
            this.grdName.Appearance.BackColor = System.Drawing.Color.White;
            this.grdName.Appearance.Options.UseBackColor = true;
            this.grdName.AutoSize = true;
            this.grdName.Controls.Add(this.tblTemplateName);
            this.grdName.Controls.Add(this.tblNormalName);
            this.grdName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdName.Location = new System.Drawing.Point(0, 0);
            this.grdName.Margin = new System.Windows.Forms.Padding(0);
            this.grdName.Name = "grdName";
            this.grdName.Size = new System.Drawing.Size(858, 62);
            this.grdName.TabIndex = 3;
            this.grdName.Text = "Plan Guide Name";
            // 
            // tblTemplateName
            // 
            this.tblTemplateName.AutoSize = true;
            this.tblTemplateName.BackColor = System.Drawing.Color.Transparent;
            this.tblTemplateName.ColumnCount = 5;
            this.tblTemplateName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tblTemplateName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTemplateName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTemplateName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTemplateName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 263F));
            this.tblTemplateName.Controls.Add(this.txtTempPGName, 2, 0);
            this.tblTemplateName.Controls.Add(this.picEditName, 4, 0);
            this.tblTemplateName.Controls.Add(this.lblName, 0, 0);
            this.tblTemplateName.Controls.Add(this.lblTemplateName, 1, 0);
            this.tblTemplateName.Controls.Add(this.hyperEdit, 3, 0);
            this.tblTemplateName.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblTemplateName.Location = new System.Drawing.Point(2, 54);
            this.tblTemplateName.Name = "tblTemplateName";
            this.tblTemplateName.RowCount = 1;
            this.tblTemplateName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTemplateName.Size = new System.Drawing.Size(854, 29);
            this.tblTemplateName.TabIndex = 8;
            // 
            // txtTempPGName
            // 
            this.txtTempPGName.EditValue = "fggfgfgfgfgfg gfgfgfgfgf";
            this.txtTempPGName.Location = new System.Drawing.Point(308, 3);
            this.txtTempPGName.Name = "txtTempPGName";
            this.txtTempPGName.Properties.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTempPGName_Properties_KeyPress);
            this.txtTempPGName.Properties.Leave += new System.EventHandler(this.txtPGName_Properties_Leave);
            this.txtTempPGName.Size = new System.Drawing.Size(217, 20);
            this.txtTempPGName.TabIndex = 6;
            this.txtTempPGName.Visible = false;
            this.txtTempPGName.VisibleChanged += new System.EventHandler(this.txtTempPGName_VisibleChanged);
            this.txtTempPGName.Leave += new System.EventHandler(this.txtTempPGName_Leave);
            this.txtTempPGName.TextChanged += new System.EventHandler(this.txtTempPGName_TextChanged);
            // 
            // picEditName
            // 
            this.picEditName.EditValue = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_Information;
            this.picEditName.Location = new System.Drawing.Point(594, 0);
            this.picEditName.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.picEditName.Name = "picEditName";
            this.picEditName.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picEditName.Properties.Appearance.Options.UseBackColor = true;
            this.picEditName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picEditName.Size = new System.Drawing.Size(18, 26);
            this.picEditName.TabIndex = 5;
            this.picEditName.ToolTipController = this.toltipName;
            this.picEditName.MouseHover += new System.EventHandler(this.picEditName_MouseHover);
            // 
            // toltipName
            // 
            this.toltipName.AutoPopDelay = 600000;
            this.toltipName.InitialDelay = 600000;
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblName.Location = new System.Drawing.Point(8, 3);
            this.lblName.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.lblName.Name = "lblName";
            this.lblName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblName.Size = new System.Drawing.Size(129, 18);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Template plan guide name:";
            // 
            // lblTemplateName
            // 
            this.lblTemplateName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblTemplateName.Location = new System.Drawing.Point(147, 3);
            this.lblTemplateName.Name = "lblTemplateName";
            this.lblTemplateName.Padding = new System.Windows.Forms.Padding(2, 5, 0, 0);
            this.lblTemplateName.Size = new System.Drawing.Size(155, 18);
            this.lblTemplateName.TabIndex = 3;
            this.lblTemplateName.Text = "system defauthgfgfghdfdfdfdfd";
            this.lblTemplateName.TextChanged += new System.EventHandler(this.lblTemplateName_TextChanged);
            // 
            // hyperEdit
            // 
            this.hyperEdit.EditValue = "<rename>";
            this.hyperEdit.Location = new System.Drawing.Point(528, 4);
            this.hyperEdit.Margin = new System.Windows.Forms.Padding(0, 4, 3, 3);
            this.hyperEdit.Name = "hyperEdit";
            this.hyperEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.hyperEdit.Properties.Appearance.Options.UseBackColor = true;
            this.hyperEdit.Properties.Appearance.Options.UseForeColor = true;
            this.hyperEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperEdit.Size = new System.Drawing.Size(60, 18);
            this.hyperEdit.TabIndex = 4;
            this.hyperEdit.Click += new System.EventHandler(this.hyperEdit_Click);
            // 
            // tblNormalName
            // 
            this.tblNormalName.AutoScroll = true;
            this.tblNormalName.AutoSize = true;
            this.tblNormalName.BackColor = System.Drawing.Color.Transparent;
            this.tblNormalName.ColumnCount = 2;
            this.tblNormalName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblNormalName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblNormalName.Controls.Add(this.lblNormalPlanGuide, 0, 0);
            this.tblNormalName.Controls.Add(this.txtPlanGuideName, 1, 0);
            this.tblNormalName.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblNormalName.Location = new System.Drawing.Point(2, 22);
            this.tblNormalName.MaximumSize = new System.Drawing.Size(0, 36);
            this.tblNormalName.Name = "tblNormalName";
            this.tblNormalName.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tblNormalName.RowCount = 1;
            this.tblNormalName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblNormalName.Size = new System.Drawing.Size(854, 32);
            this.tblNormalName.TabIndex = 7;
            // 
            // lblNormalPlanGuide
            // 
            this.lblNormalPlanGuide.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNormalPlanGuide.Location = new System.Drawing.Point(10, 6);
            this.lblNormalPlanGuide.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.lblNormalPlanGuide.Name = "lblNormalPlanGuide";
            this.lblNormalPlanGuide.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblNormalPlanGuide.Size = new System.Drawing.Size(31, 16);
            this.lblNormalPlanGuide.TabIndex = 0;
            this.lblNormalPlanGuide.Text = "Name:";
            // 
            // txtPlanGuideName
            // 
            this.txtPlanGuideName.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtPlanGuideName.EditValue = "QSOSS Plan guide";
            this.txtPlanGuideName.Location = new System.Drawing.Point(47, 6);
            this.txtPlanGuideName.MaximumSize = new System.Drawing.Size(500, 30);
            this.txtPlanGuideName.Name = "txtPlanGuideName";
            this.txtPlanGuideName.Size = new System.Drawing.Size(217, 20);
            this.txtPlanGuideName.TabIndex = 1;
            this.txtPlanGuideName.Leave += new System.EventHandler(this.txtPlanGuideName_Leave);
            this.txtPlanGuideName.TextChanged += new System.EventHandler(this.txtPlanGuideName_TextChanged);
            // 
            // pnlBody
            // 
            this.pnlBody.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlBody.Appearance.Options.UseBackColor = true;
            this.pnlBody.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBody.Controls.Add(this.grpQueryText);
            this.pnlBody.Controls.Add(this.splitBathAndQueryText);
            this.pnlBody.Controls.Add(this.grpBatchSQL);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 126);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.pnlBody.Size = new System.Drawing.Size(858, 335);
            this.pnlBody.TabIndex = 4;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlHeader.Controls.Add(this.grpSQLSource);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.pnlHeader.Size = new System.Drawing.Size(858, 126);
            this.pnlHeader.TabIndex = 37;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBottom.Controls.Add(this.grdName);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 461);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(858, 62);
            this.pnlBottom.TabIndex = 8;
            // 
            // ucDeployPlanGuideConfigure
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlHeader);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucDeployPlanGuideConfigure";
            this.Size = new System.Drawing.Size(858, 523);
            ((System.ComponentModel.ISupportInitialize)(this.grpSQLSource)).EndInit();
            this.grpSQLSource.ResumeLayout(false);
            this.grpSQLSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDatabaseEditType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTransactEditType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSingleEditType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDatabaseObject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTransactSQL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSingleSQL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpQueryText)).EndInit();
            this.grpQueryText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpBatchSQL)).EndInit();
            this.grpBatchSQL.ResumeLayout(false);
            this.grpBatchSQL.PerformLayout();
            this.tbTransactHeader.ResumeLayout(false);
            this.tbTransactHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBrowser)).EndInit();
            this.pnlBrowser.ResumeLayout(false);
            this.pnlBrowser.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucPopupTreeEdit1.InnerHyperProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucPopupTreeEdit1.InnerPopupProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucPopupTreeEdit1.InnerTree)).EndInit();
            this.ucPopupTreeEdit1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hplInnerEditor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdName)).EndInit();
            this.grdName.ResumeLayout(false);
            this.grdName.PerformLayout();
            this.tblTemplateName.ResumeLayout(false);
            this.tblTemplateName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTempPGName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperEdit.Properties)).EndInit();
            this.tblNormalName.ResumeLayout(false);
            this.tblNormalName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlanGuideName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBody)).EndInit();
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
