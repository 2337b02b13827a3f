namespace ZenmeMex.SQLSvr.SQLLab
{
    partial class ucLabDeloyPlanGuide
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dvExprssRchTxtEdtTopHint = new ZenmeMex.Common.DevExpressRichTextEdit();
            this.tableLayoutHeader = new System.Windows.Forms.TableLayoutPanel();
            this.linkReview = new DevExpress.XtraEditors.HyperLinkEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.linkConfigure = new DevExpress.XtraEditors.HyperLinkEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.linkDeploy = new DevExpress.XtraEditors.HyperLinkEdit();
            this.simpleLine1 = new ZenmeMex.Common.SimpleLine();
            this.tabContlMain = new DevExpress.XtraTab.XtraTabControl();
            this.tabReview = new DevExpress.XtraTab.XtraTabPage();
            this.ucDeployPlanGuideSQLAndPlan = new ZenmeMex.SQLSvr.SQLLab.ucDeployPlanGuideSQLAndPlan();
            this.tabConfigure = new DevExpress.XtraTab.XtraTabPage();
            this.ucDeployPlanGuideConfigure = new ZenmeMex.SQLSvr.SQLLab.ucDeployPlanGuideConfigure();
            this.tabDeploy = new DevExpress.XtraTab.XtraTabPage();
            this.pnlBody = new DevExpress.XtraEditors.PanelControl();
            this.pnlMain = new DevExpress.XtraEditors.PanelControl();
            this.pnlRichTextEdit = new DevExpress.XtraEditors.PanelControl();
            this.sqlDeployScript = new ZenmeMex.Common.SQLTextEditorCtrl();
            this.pnlRichTextHeader = new DevExpress.XtraEditors.PanelControl();
            this.tbLayoutMessage = new System.Windows.Forms.TableLayoutPanel();
            this.iconDeployError = new DevExpress.XtraEditors.PictureEdit();
            this.lblDeployMessage = new DevExpress.XtraEditors.LabelControl();
            this.pnlDeployResult = new DevExpress.XtraEditors.PanelControl();
            this.treeListDeployPG = new ZenmeMex.Common.DevExpressTreeList();
            this.treeListColPGDeploy = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lblDeployResultMessage = new DevExpress.XtraEditors.LabelControl();
            this.pnlHide = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSelPanPloy = new DevExpress.XtraEditors.LabelControl();
            this.imgCbbSelToDeploy = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imglstPlanType = new System.Windows.Forms.ImageList(this.components);
            this.PiEditPlanDeploy = new DevExpress.XtraEditors.PictureEdit();
            this.toolTipPiEditPlanDeploy = new DevExpress.Utils.ToolTipController(this.components);
            this.lblPerComp = new DevExpress.XtraEditors.LabelControl();
            this.pnlCompareBar = new System.Windows.Forms.Panel();
            this.tbMidPanl = new System.Windows.Forms.TableLayoutPanel();
            this.slOriginal = new ZenmeMex.Common.SimpleLine();
            this.slBest = new ZenmeMex.Common.SimpleLine();
            this.lblNoComparison = new DevExpress.XtraEditors.LabelControl();
            this.sqlScriptCopy = new ZenmeMex.Common.SQLTextEditorCtrl();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.simpleLine2 = new ZenmeMex.Common.SimpleLine();
            this.pnlCopyUse = new DevExpress.XtraEditors.PanelControl();
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.btnNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeploy = new DevExpress.XtraEditors.SimpleButton();
            this.barEmpty = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popEmpty = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tableLayoutHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkReview.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkConfigure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkDeploy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabContlMain)).BeginInit();
            this.tabContlMain.SuspendLayout();
            this.tabReview.SuspendLayout();
            this.tabConfigure.SuspendLayout();
            this.tabDeploy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBody)).BeginInit();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRichTextEdit)).BeginInit();
            this.pnlRichTextEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRichTextHeader)).BeginInit();
            this.pnlRichTextHeader.SuspendLayout();
            this.tbLayoutMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconDeployError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDeployResult)).BeginInit();
            this.pnlDeployResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListDeployPG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHide)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCbbSelToDeploy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PiEditPlanDeploy.Properties)).BeginInit();
            this.pnlCompareBar.SuspendLayout();
            this.tbMidPanl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCopyUse)).BeginInit();
            this.pnlCopyUse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barEmpty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popEmpty)).BeginInit();
            this.SuspendLayout();
            // 
            // dvExprssRchTxtEdtTopHint
            // 
            this.dvExprssRchTxtEdtTopHint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this.dvExprssRchTxtEdtTopHint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dvExprssRchTxtEdtTopHint.Dock = System.Windows.Forms.DockStyle.Top;
            this.dvExprssRchTxtEdtTopHint.Location = new System.Drawing.Point(0, 0);
            this.dvExprssRchTxtEdtTopHint.Name = "dvExprssRchTxtEdtTopHint";
            this.dvExprssRchTxtEdtTopHint.ReadOnly = true;
            this.dvExprssRchTxtEdtTopHint.Size = new System.Drawing.Size(760, 23);
            this.dvExprssRchTxtEdtTopHint.TabIndex = 0;
            this.dvExprssRchTxtEdtTopHint.Text = "";
            this.dvExprssRchTxtEdtTopHint.Visible = false;
            this.dvExprssRchTxtEdtTopHint.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.dvExprssRchTxtEdtTopHint_LinkClicked);
            // 
            // tableLayoutHeader
            // 
            this.tableLayoutHeader.ColumnCount = 6;
            this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutHeader.Controls.Add(this.linkReview, 0, 0);
            this.tableLayoutHeader.Controls.Add(this.labelControl1, 1, 0);
            this.tableLayoutHeader.Controls.Add(this.linkConfigure, 2, 0);
            this.tableLayoutHeader.Controls.Add(this.labelControl2, 3, 0);
            this.tableLayoutHeader.Controls.Add(this.linkDeploy, 4, 0);
            this.tableLayoutHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutHeader.Location = new System.Drawing.Point(0, 23);
            this.tableLayoutHeader.Name = "tableLayoutHeader";
            this.tableLayoutHeader.RowCount = 1;
            this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutHeader.Size = new System.Drawing.Size(760, 26);
            this.tableLayoutHeader.TabIndex = 1;
            // 
            // linkReview
            // 
            this.linkReview.EditValue = "1. Review";
            this.linkReview.Location = new System.Drawing.Point(3, 3);
            this.linkReview.Name = "linkReview";
            this.linkReview.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.linkReview.Properties.Appearance.Options.UseFont = false;
            this.linkReview.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.linkReview.Size = new System.Drawing.Size(80, 20);
            this.linkReview.TabIndex = 0;
            this.linkReview.Click += new System.EventHandler(this.linkReview_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(89, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(12, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = ">";
            // 
            // linkConfigure
            // 
            this.linkConfigure.EditValue = "2. Configure";
            this.linkConfigure.Location = new System.Drawing.Point(107, 3);
            this.linkConfigure.Name = "linkConfigure";
            this.linkConfigure.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.linkConfigure.Properties.Appearance.Options.UseFont = true;
            this.linkConfigure.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.linkConfigure.Size = new System.Drawing.Size(90, 20);
            this.linkConfigure.TabIndex = 2;
            this.linkConfigure.Click += new System.EventHandler(this.linkConfigure_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(203, 6);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(12, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = ">";
            // 
            // linkDeploy
            // 
            this.linkDeploy.EditValue = "3. Deploy";
            this.linkDeploy.Location = new System.Drawing.Point(221, 3);
            this.linkDeploy.Name = "linkDeploy";
            this.linkDeploy.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.linkDeploy.Properties.Appearance.Options.UseFont = true;
            this.linkDeploy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.linkDeploy.Size = new System.Drawing.Size(80, 20);
            this.linkDeploy.TabIndex = 4;
            this.linkDeploy.Click += new System.EventHandler(this.linkDeploy_Click);
            // 
            // simpleLine1
            // 
            this.simpleLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleLine1.LineColor = System.Drawing.Color.Silver;
            this.simpleLine1.Location = new System.Drawing.Point(0, 49);
            this.simpleLine1.Name = "simpleLine1";
            this.simpleLine1.Size = new System.Drawing.Size(760, 1);
            this.simpleLine1.TabIndex = 2;
            // 
            // tabContlMain
            // 
            this.tabContlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabContlMain.Location = new System.Drawing.Point(0, 50);
            this.tabContlMain.Name = "tabContlMain";
            this.tabContlMain.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.tabContlMain.Size = new System.Drawing.Size(760, 412);
            this.tabContlMain.TabIndex = 3;
            this.tabContlMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabReview,
            this.tabConfigure,
            this.tabDeploy});
            this.tabContlMain.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabContlMain_SelectedPageChanged);
            this.tabContlMain.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabContlMain_SelectedPageChanging);
            // 
            // tabReview
            // 
            this.tabReview.Controls.Add(this.ucDeployPlanGuideSQLAndPlan);
            this.tabReview.Name = "tabReview";
            this.tabReview.Size = new System.Drawing.Size(760, 412);
            this.tabReview.Text = "Review";
            // 
            // ucDeployPlanGuideSQLAndPlan
            // 
            this.ucDeployPlanGuideSQLAndPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDeployPlanGuideSQLAndPlan.Location = new System.Drawing.Point(0, 0);
            this.ucDeployPlanGuideSQLAndPlan.Name = "ucDeployPlanGuideSQLAndPlan";
            this.ucDeployPlanGuideSQLAndPlan.Size = new System.Drawing.Size(760, 412);
            this.ucDeployPlanGuideSQLAndPlan.TabIndex = 0;
            // 
            // tabConfigure
            // 
            this.tabConfigure.Controls.Add(this.ucDeployPlanGuideConfigure);
            this.tabConfigure.Name = "tabConfigure";
            this.tabConfigure.Size = new System.Drawing.Size(760, 412);
            this.tabConfigure.Text = "Configure";
            // 
            // ucDeployPlanGuideConfigure
            // 
            this.ucDeployPlanGuideConfigure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDeployPlanGuideConfigure.Location = new System.Drawing.Point(0, 0);
            this.ucDeployPlanGuideConfigure.Name = "ucDeployPlanGuideConfigure";
            this.ucDeployPlanGuideConfigure.Size = new System.Drawing.Size(760, 412);
            this.ucDeployPlanGuideConfigure.TabIndex = 0;
            // 
            // tabDeploy
            // 
            this.tabDeploy.Controls.Add(this.pnlBody);
            this.tabDeploy.Controls.Add(this.tableLayoutPanel3);
            this.tabDeploy.Controls.Add(this.sqlScriptCopy);
            this.tabDeploy.Name = "tabDeploy";
            this.tabDeploy.Size = new System.Drawing.Size(760, 412);
            this.tabDeploy.Text = "Deploy";
            // 
            // pnlBody
            // 
            this.pnlBody.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBody.Controls.Add(this.pnlMain);
            this.pnlBody.Controls.Add(this.pnlDeployResult);
            this.pnlBody.Controls.Add(this.pnlHide);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 58);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(760, 354);
            this.pnlBody.TabIndex = 1;
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMain.Controls.Add(this.pnlRichTextEdit);
            this.pnlMain.Controls.Add(this.pnlRichTextHeader);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(760, 354);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlRichTextEdit
            // 
            this.pnlRichTextEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlRichTextEdit.Controls.Add(this.sqlDeployScript);
            this.pnlRichTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRichTextEdit.Location = new System.Drawing.Point(0, 24);
            this.pnlRichTextEdit.Name = "pnlRichTextEdit";
            this.pnlRichTextEdit.Size = new System.Drawing.Size(760, 330);
            this.pnlRichTextEdit.TabIndex = 1;
            // 
            // sqlDeployScript
            // 
            this.sqlDeployScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqlDeployScript.Location = new System.Drawing.Point(0, 0);
            this.sqlDeployScript.Name = "sqlDeployScript";
            this.sqlDeployScript.ReadOnly = true;
            this.sqlDeployScript.ShowMenuBar = false;
            this.sqlDeployScript.Size = new System.Drawing.Size(760, 330);
            this.sqlDeployScript.TabIndex = 0;
            // 
            // pnlRichTextHeader
            // 
            this.pnlRichTextHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlRichTextHeader.Controls.Add(this.tbLayoutMessage);
            this.pnlRichTextHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRichTextHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlRichTextHeader.Name = "pnlRichTextHeader";
            this.pnlRichTextHeader.Size = new System.Drawing.Size(760, 24);
            this.pnlRichTextHeader.TabIndex = 0;
            this.pnlRichTextHeader.Visible = false;
            this.pnlRichTextHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlRichTextHeader_Paint);
            // 
            // tbLayoutMessage
            // 
            this.tbLayoutMessage.ColumnCount = 2;
            this.tbLayoutMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tbLayoutMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbLayoutMessage.Controls.Add(this.iconDeployError, 0, 0);
            this.tbLayoutMessage.Controls.Add(this.lblDeployMessage, 1, 0);
            this.tbLayoutMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLayoutMessage.Location = new System.Drawing.Point(0, 0);
            this.tbLayoutMessage.Name = "tbLayoutMessage";
            this.tbLayoutMessage.RowCount = 1;
            this.tbLayoutMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbLayoutMessage.Size = new System.Drawing.Size(760, 24);
            this.tbLayoutMessage.TabIndex = 0;
            // 
            // iconDeployError
            // 
            this.iconDeployError.EditValue = ZenmeMex.SQLSvr.SQLLab.rcImages.qso_warning_16;
            this.iconDeployError.Location = new System.Drawing.Point(3, 3);
            this.iconDeployError.Name = "iconDeployError";
            this.iconDeployError.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.iconDeployError.Size = new System.Drawing.Size(16, 16);
            this.iconDeployError.TabIndex = 0;
            this.iconDeployError.Visible = false;
            // 
            // lblDeployMessage
            // 
            this.lblDeployMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeployMessage.Location = new System.Drawing.Point(25, 3);
            this.lblDeployMessage.Name = "lblDeployMessage";
            this.lblDeployMessage.Size = new System.Drawing.Size(732, 18);
            this.lblDeployMessage.TabIndex = 1;
            // 
            // pnlDeployResult
            // 
            this.pnlDeployResult.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDeployResult.Controls.Add(this.treeListDeployPG);
            this.pnlDeployResult.Controls.Add(this.lblDeployResultMessage);
            this.pnlDeployResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeployResult.Location = new System.Drawing.Point(0, 0);
            this.pnlDeployResult.Name = "pnlDeployResult";
            this.pnlDeployResult.Size = new System.Drawing.Size(760, 354);
            this.pnlDeployResult.TabIndex = 1;
            // 
            // treeListDeployPG
            // 
            this.treeListDeployPG.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColPGDeploy,
            this.treeListColValue});
            this.treeListDeployPG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListDeployPG.Location = new System.Drawing.Point(0, 24);
            this.treeListDeployPG.Name = "treeListDeployPG";
            this.treeListDeployPG.OptionsBehavior.Editable = false;
            this.treeListDeployPG.Size = new System.Drawing.Size(760, 330);
            this.treeListDeployPG.TabIndex = 1;
            this.treeListDeployPG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListDeployPG_MouseDown);
            // 
            // treeListColPGDeploy
            // 
            this.treeListColPGDeploy.Caption = "Plan Guide";
            this.treeListColPGDeploy.FieldName = "Plan Guide";
            this.treeListColPGDeploy.Name = "treeListColPGDeploy";
            this.treeListColPGDeploy.Visible = true;
            this.treeListColPGDeploy.VisibleIndex = 0;
            this.treeListColPGDeploy.Width = 200;
            // 
            // treeListColValue
            // 
            this.treeListColValue.Caption = "Value";
            this.treeListColValue.FieldName = "Value";
            this.treeListColValue.Name = "treeListColValue";
            this.treeListColValue.Visible = true;
            this.treeListColValue.VisibleIndex = 1;
            this.treeListColValue.Width = 540;
            // 
            // lblDeployResultMessage
            // 
            this.lblDeployResultMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDeployResultMessage.Location = new System.Drawing.Point(0, 0);
            this.lblDeployResultMessage.Name = "lblDeployResultMessage";
            this.lblDeployResultMessage.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblDeployResultMessage.Size = new System.Drawing.Size(760, 24);
            this.lblDeployResultMessage.TabIndex = 0;
            // 
            // pnlHide
            // 
            this.pnlHide.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlHide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHide.Location = new System.Drawing.Point(0, 0);
            this.pnlHide.Name = "pnlHide";
            this.pnlHide.Size = new System.Drawing.Size(760, 354);
            this.pnlHide.TabIndex = 2;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblSelPanPloy, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.imgCbbSelToDeploy, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.PiEditPlanDeploy, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblPerComp, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.pnlCompareBar, 4, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(760, 30);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // lblSelPanPloy
            // 
            this.lblSelPanPloy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSelPanPloy.Location = new System.Drawing.Point(3, 8);
            this.lblSelPanPloy.Name = "lblSelPanPloy";
            this.lblSelPanPloy.Size = new System.Drawing.Size(110, 13);
            this.lblSelPanPloy.TabIndex = 0;
            this.lblSelPanPloy.Text = "Select plan to deploy:";
            // 
            // imgCbbSelToDeploy
            // 
            this.imgCbbSelToDeploy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.imgCbbSelToDeploy.Location = new System.Drawing.Point(119, 5);
            this.imgCbbSelToDeploy.Name = "imgCbbSelToDeploy";
            this.imgCbbSelToDeploy.Properties.SmallImages = this.imglstPlanType;
            this.imgCbbSelToDeploy.Size = new System.Drawing.Size(254, 20);
            this.imgCbbSelToDeploy.TabIndex = 1;
            this.imgCbbSelToDeploy.EditValueChanged += new System.EventHandler(this.imgCbbSelToDeploy_EditValueChanged);
            // 
            // imglstPlanType
            // 
            this.imglstPlanType.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imglstPlanType.ImageSize = new System.Drawing.Size(16, 16);
            this.imglstPlanType.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // PiEditPlanDeploy
            // 
            this.PiEditPlanDeploy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PiEditPlanDeploy.EditValue = ZenmeMex.SQLSvr.SQLLab.rcImages.qso_warning_16;
            this.PiEditPlanDeploy.Location = new System.Drawing.Point(382, 7);
            this.PiEditPlanDeploy.Name = "PiEditPlanDeploy";
            this.PiEditPlanDeploy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PiEditPlanDeploy.Size = new System.Drawing.Size(16, 16);
            this.PiEditPlanDeploy.TabIndex = 2;
            this.PiEditPlanDeploy.ToolTipController = this.toolTipPiEditPlanDeploy;
            this.PiEditPlanDeploy.Visible = false;
            // 
            // toolTipPiEditPlanDeploy
            // 
            this.toolTipPiEditPlanDeploy.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipPiEditPlanDeploy_GetActiveObjectInfo);
            // 
            // lblPerComp
            // 
            this.lblPerComp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPerComp.Location = new System.Drawing.Point(406, 8);
            this.lblPerComp.Name = "lblPerComp";
            this.lblPerComp.Size = new System.Drawing.Size(127, 13);
            this.lblPerComp.TabIndex = 3;
            this.lblPerComp.Text = "Performance comparison:";
            // 
            // pnlCompareBar
            // 
            this.pnlCompareBar.Controls.Add(this.tbMidPanl);
            this.pnlCompareBar.Controls.Add(this.lblNoComparison);
            this.pnlCompareBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCompareBar.Location = new System.Drawing.Point(539, 3);
            this.pnlCompareBar.Name = "pnlCompareBar";
            this.pnlCompareBar.Size = new System.Drawing.Size(218, 24);
            this.pnlCompareBar.TabIndex = 4;
            // 
            // tbMidPanl
            // 
            this.tbMidPanl.ColumnCount = 1;
            this.tbMidPanl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbMidPanl.Controls.Add(this.slOriginal, 0, 0);
            this.tbMidPanl.Controls.Add(this.slBest, 0, 1);
            this.tbMidPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMidPanl.Location = new System.Drawing.Point(0, 0);
            this.tbMidPanl.Name = "tbMidPanl";
            this.tbMidPanl.RowCount = 2;
            this.tbMidPanl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbMidPanl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbMidPanl.Size = new System.Drawing.Size(218, 24);
            this.tbMidPanl.TabIndex = 0;
            // 
            // slOriginal
            // 
            this.slOriginal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.slOriginal.LineColor = System.Drawing.Color.Gray;
            this.slOriginal.Location = new System.Drawing.Point(0, 2);
            this.slOriginal.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.slOriginal.Name = "slOriginal";
            this.slOriginal.Size = new System.Drawing.Size(200, 8);
            this.slOriginal.TabIndex = 0;
            // 
            // slBest
            // 
            this.slBest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.slBest.LineColor = System.Drawing.Color.Green;
            this.slBest.Location = new System.Drawing.Point(0, 14);
            this.slBest.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.slBest.Name = "slBest";
            this.slBest.Size = new System.Drawing.Size(200, 8);
            this.slBest.TabIndex = 1;
            // 
            // lblNoComparison
            // 
            this.lblNoComparison.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNoComparison.Location = new System.Drawing.Point(0, 0);
            this.lblNoComparison.Name = "lblNoComparison";
            this.lblNoComparison.Size = new System.Drawing.Size(218, 24);
            this.lblNoComparison.TabIndex = 1;
            this.lblNoComparison.Text = "No comparison available";
            this.lblNoComparison.Visible = false;
            // 
            // sqlScriptCopy
            // 
            this.sqlScriptCopy.Location = new System.Drawing.Point(0, 0);
            this.sqlScriptCopy.Name = "sqlScriptCopy";
            this.sqlScriptCopy.ShowMenuBar = false;
            this.sqlScriptCopy.Size = new System.Drawing.Size(10, 10);
            this.sqlScriptCopy.TabIndex = 2;
            this.sqlScriptCopy.Visible = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBottom.Controls.Add(this.pnlCopyUse);
            this.pnlBottom.Controls.Add(this.simpleLine2);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 462);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(760, 34);
            this.pnlBottom.TabIndex = 4;
            // 
            // simpleLine2
            // 
            this.simpleLine2.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleLine2.LineColor = System.Drawing.Color.Silver;
            this.simpleLine2.Location = new System.Drawing.Point(0, 0);
            this.simpleLine2.Name = "simpleLine2";
            this.simpleLine2.Size = new System.Drawing.Size(760, 1);
            this.simpleLine2.TabIndex = 0;
            // 
            // pnlCopyUse
            // 
            this.pnlCopyUse.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCopyUse.Controls.Add(this.btnBack);
            this.pnlCopyUse.Controls.Add(this.btnNext);
            this.pnlCopyUse.Controls.Add(this.btnCopy);
            this.pnlCopyUse.Controls.Add(this.btnDeploy);
            this.pnlCopyUse.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlCopyUse.Location = new System.Drawing.Point(420, 1);
            this.pnlCopyUse.Name = "pnlCopyUse";
            this.pnlCopyUse.Size = new System.Drawing.Size(340, 33);
            this.pnlCopyUse.TabIndex = 1;
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(4, 5);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "< Back";
            this.btnBack.Visible = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(85, 5);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(166, 5);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(85, 23);
            this.btnCopy.TabIndex = 2;
            this.btnCopy.Text = "Copy Script";
            this.btnCopy.Visible = false;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnDeploy
            // 
            this.btnDeploy.Location = new System.Drawing.Point(257, 5);
            this.btnDeploy.Name = "btnDeploy";
            this.btnDeploy.Size = new System.Drawing.Size(75, 23);
            this.btnDeploy.TabIndex = 3;
            this.btnDeploy.Text = "Deploy";
            this.btnDeploy.Visible = false;
            this.btnDeploy.Click += new System.EventHandler(this.btnDeploy_Click);
            // 
            // barEmpty
            // 
            this.barEmpty.DockControls.Add(this.barDockControlTop);
            this.barEmpty.DockControls.Add(this.barDockControlBottom);
            this.barEmpty.DockControls.Add(this.barDockControlLeft);
            this.barEmpty.DockControls.Add(this.barDockControlRight);
            this.barEmpty.Form = this;
            // 
            // popEmpty
            // 
            this.popEmpty.Manager = this.barEmpty;
            this.popEmpty.Name = "popEmpty";
            // 
            // ucLabDeloyPlanGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabContlMain);
            this.Controls.Add(this.simpleLine1);
            this.Controls.Add(this.tableLayoutHeader);
            this.Controls.Add(this.dvExprssRchTxtEdtTopHint);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucLabDeloyPlanGuide";
            this.Size = new System.Drawing.Size(760, 496);
            this.Load += new System.EventHandler(this.ucLabDeloyPlanGuide_Load);
            this.tableLayoutHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.linkReview.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkConfigure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkDeploy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabContlMain)).EndInit();
            this.tabContlMain.ResumeLayout(false);
            this.tabReview.ResumeLayout(false);
            this.tabConfigure.ResumeLayout(false);
            this.tabDeploy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBody)).EndInit();
            this.pnlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlRichTextEdit)).EndInit();
            this.pnlRichTextEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlRichTextHeader)).EndInit();
            this.pnlRichTextHeader.ResumeLayout(false);
            this.tbLayoutMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconDeployError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDeployResult)).EndInit();
            this.pnlDeployResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListDeployPG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHide)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgCbbSelToDeploy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PiEditPlanDeploy.Properties)).EndInit();
            this.pnlCompareBar.ResumeLayout(false);
            this.tbMidPanl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCopyUse)).EndInit();
            this.pnlCopyUse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barEmpty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popEmpty)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
