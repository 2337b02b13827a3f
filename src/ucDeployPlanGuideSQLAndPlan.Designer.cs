namespace ZenmeMex.SQLSvr.SQLLab
{
    partial class ucDeployPlanGuideSQLAndPlan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        ///
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDeployPlanGuideSQLAndPlan));
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
            this.toolWindow1 = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWidExePlan = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucPlan = new ZenmeMex.SQLSvr.Common.CommonCtrls.ucExplainPlanSS();
            this.toolWinOriginal = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.sqlOrgScript = new ZenmeMex.Common.SQLTextEditorCtrl();
            this.pnlOptionsWarning = new DevExpress.XtraEditors.PanelControl();
            this.rchOptionsWarningMsg = new ZenmeMex.Common.DevExpressRichTextEdit();
            this.pnlWarningIcon = new DevExpress.XtraEditors.PanelControl();
            this.lblOptionsWarningIcon = new DevExpress.XtraEditors.LabelControl();
            this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWinEqualSQL = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.sqlEqulSQL = new ZenmeMex.Common.SQLTextEditorCtrl();
            this.lblEqualSQLMessage = new DevExpress.XtraEditors.LabelControl();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.popFormat = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnFormatted = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imgPop = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.toolWindowContainer1.SuspendLayout();
            this.toolWidExePlan.SuspendLayout();
            this.toolWinOriginal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOptionsWarning)).BeginInit();
            this.pnlOptionsWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWarningIcon)).BeginInit();
            this.pnlWarningIcon.SuspendLayout();
            this.toolWindowContainer3.SuspendLayout();
            this.toolWinEqualSQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPop)).BeginInit();
            this.SuspendLayout();
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.TabbedMdi;
            this.dockManager1.HostContainerControl = this;
            // 
            // toolWindow1
            // 
            this.toolWindow1.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow1.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolWindow1.DockManager = this.dockManager1;
            this.toolWindow1.Location = new System.Drawing.Point(0, 20);
            this.toolWindow1.Name = "toolWindow1";
            this.toolWindow1.Size = new System.Drawing.Size(200, 440);
            this.toolWindow1.TabIndex = 0;
            this.toolWindow1.Text = "toolWindow1";
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.Controls.Add(this.toolWindow1);
            this.toolWindowContainer1.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolWindowContainer1.DockManager = this.dockManager1;
            this.toolWindowContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            this.toolWindowContainer1.Size = new System.Drawing.Size(204, 460);
            this.toolWindowContainer1.TabIndex = 0;
            // 
            // toolWidExePlan
            // 
            this.toolWidExePlan.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWidExePlan.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWidExePlan.Controls.Add(this.ucPlan);
            this.toolWidExePlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolWidExePlan.DockedSize = new System.Drawing.Size(377, 553);
            this.toolWidExePlan.DockManager = this.dockManager1;
            this.toolWidExePlan.Key = "toolWidExePlan";
            this.toolWidExePlan.Location = new System.Drawing.Point(0, 0);
            this.toolWidExePlan.Name = "toolWidExePlan";
            this.toolWidExePlan.Size = new System.Drawing.Size(377, 509);
            this.toolWidExePlan.TabIndex = 0;
            this.toolWidExePlan.Text = "Execution Plan for";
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
            this.ucPlan.Size = new System.Drawing.Size(377, 509);
            this.ucPlan.TabIndex = 1;
            // 
            // toolWinOriginal
            // 
            this.toolWinOriginal.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWinOriginal.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWinOriginal.Controls.Add(this.sqlOrgScript);
            this.toolWinOriginal.Controls.Add(this.pnlOptionsWarning);
            this.toolWinOriginal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolWinOriginal.DockedSize = new System.Drawing.Size(386, 200);
            this.toolWinOriginal.DockManager = this.dockManager1;
            this.toolWinOriginal.Key = "toolWinOriginal";
            this.toolWinOriginal.Location = new System.Drawing.Point(0, 20);
            this.toolWinOriginal.Name = "toolWinOriginal";
            this.toolWinOriginal.Size = new System.Drawing.Size(386, 533);
            this.toolWinOriginal.TabIndex = 0;
            this.toolWinOriginal.Text = "Original SQL";
            // 
            // sqlOrgScript
            // 
            this.sqlOrgScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqlOrgScript.Location = new System.Drawing.Point(0, 22);
            this.sqlOrgScript.Modified = false;
            this.sqlOrgScript.Name = "sqlOrgScript";
            this.sqlOrgScript.ReadOnly = true;
            this.sqlOrgScript.ShowMenuBar = false;
            this.sqlOrgScript.ShowOpenInSQLInspectorMenuItem = false;
            this.sqlOrgScript.ShowOptimizeBatchMenuItem = false;
            this.sqlOrgScript.ShowOptimizeGroupMenuItem = false;
            this.sqlOrgScript.ShowOptimizeInQueueBtn = false;
            this.sqlOrgScript.ShowOptimizeInSQLabBtn = false;
            this.sqlOrgScript.ShowSavetoRepositoryBtn = false;
            this.sqlOrgScript.ShowToolBar = false;
            this.sqlOrgScript.Size = new System.Drawing.Size(386, 511);
            this.sqlOrgScript.SQLText = "";
            this.sqlOrgScript.TabIndex = 13;
            // 
            // pnlOptionsWarning
            // 
            this.pnlOptionsWarning.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.pnlOptionsWarning.Appearance.Options.UseBackColor = true;
            this.pnlOptionsWarning.AutoSize = true;
            this.pnlOptionsWarning.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlOptionsWarning.Controls.Add(this.rchOptionsWarningMsg);
            this.pnlOptionsWarning.Controls.Add(this.pnlWarningIcon);
            this.pnlOptionsWarning.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOptionsWarning.Location = new System.Drawing.Point(0, 0);
            this.pnlOptionsWarning.MinimumSize = new System.Drawing.Size(0, 22);
            this.pnlOptionsWarning.Name = "pnlOptionsWarning";
            this.pnlOptionsWarning.Size = new System.Drawing.Size(386, 22);
            this.pnlOptionsWarning.TabIndex = 19;
            // 
            // rchOptionsWarningMsg
            // 
            this.rchOptionsWarningMsg.AllowFocus = false;
            this.rchOptionsWarningMsg.AutoSize = true;
            this.rchOptionsWarningMsg.AutoSizeMode = ZenmeMex.Common.RichEditAutoSizeMode.GrowAndShrink;
            this.rchOptionsWarningMsg.BackColor = System.Drawing.SystemColors.Info;
            this.rchOptionsWarningMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchOptionsWarningMsg.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.rchOptionsWarningMsg.Dock = System.Windows.Forms.DockStyle.Top;
            this.rchOptionsWarningMsg.LinkFontSize = 17;
            this.rchOptionsWarningMsg.Location = new System.Drawing.Point(21, 0);
            this.rchOptionsWarningMsg.Name = "rchOptionsWarningMsg";
            this.rchOptionsWarningMsg.RowHeightMargin = 4;
            this.rchOptionsWarningMsg.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rchOptionsWarningMsg.Size = new System.Drawing.Size(365, 17);
            this.rchOptionsWarningMsg.TabIndex = 3;
            this.rchOptionsWarningMsg.Text = "The original SQL is formatted for easier reading.";
            this.rchOptionsWarningMsg.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rchOptionsWarningMsg_LinkClicked);
            this.rchOptionsWarningMsg.SizeChanged += new System.EventHandler(this.rchOptionsWarningMsg_SizeChanged);
            // 
            // pnlWarningIcon
            // 
            this.pnlWarningIcon.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.pnlWarningIcon.Appearance.Options.UseBackColor = true;
            this.pnlWarningIcon.AutoSize = true;
            this.pnlWarningIcon.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlWarningIcon.Controls.Add(this.lblOptionsWarningIcon);
            this.pnlWarningIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlWarningIcon.Location = new System.Drawing.Point(0, 0);
            this.pnlWarningIcon.Name = "pnlWarningIcon";
            this.pnlWarningIcon.Size = new System.Drawing.Size(21, 22);
            this.pnlWarningIcon.TabIndex = 2;
            // 
            // lblOptionsWarningIcon
            // 
            this.lblOptionsWarningIcon.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblOptionsWarningIcon.Appearance.Image = global::ZenmeMex.SQLSvr.SQLLab.rcImages.qso_warning_16;
            this.lblOptionsWarningIcon.Appearance.ImageIndex = 17;
            this.lblOptionsWarningIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOptionsWarningIcon.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.lblOptionsWarningIcon.Location = new System.Drawing.Point(0, 0);
            this.lblOptionsWarningIcon.Name = "lblOptionsWarningIcon";
            this.lblOptionsWarningIcon.Size = new System.Drawing.Size(21, 20);
            this.lblOptionsWarningIcon.TabIndex = 0;
            // 
            // toolWindowContainer3
            // 
            this.toolWindowContainer3.Controls.Add(this.toolWinOriginal);
            this.toolWindowContainer3.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolWindowContainer3.DockManager = this.dockManager1;
            this.toolWindowContainer3.Location = new System.Drawing.Point(0, 0);
            this.toolWindowContainer3.Name = "toolWindowContainer3";
            this.toolWindowContainer3.Size = new System.Drawing.Size(390, 553);
            this.toolWindowContainer3.TabIndex = 1;
            // 
            // toolWinEqualSQL
            // 
            this.toolWinEqualSQL.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWinEqualSQL.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWinEqualSQL.Controls.Add(this.sqlEqulSQL);
            this.toolWinEqualSQL.Controls.Add(this.lblEqualSQLMessage);
            this.toolWinEqualSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolWinEqualSQL.DockedSize = new System.Drawing.Size(377, 553);
            this.toolWinEqualSQL.DockManager = this.dockManager1;
            this.toolWinEqualSQL.Key = "toolWinEqualSQL";
            this.toolWinEqualSQL.Location = new System.Drawing.Point(0, 0);
            this.toolWinEqualSQL.Name = "toolWinEqualSQL";
            this.toolWinEqualSQL.Size = new System.Drawing.Size(377, 509);
            this.toolWinEqualSQL.TabIndex = 0;
            this.toolWinEqualSQL.Text = "Equivalent SQL for";
            // 
            // sqlEqulSQL
            // 
            this.sqlEqulSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqlEqulSQL.Location = new System.Drawing.Point(0, 52);
            this.sqlEqulSQL.Modified = false;
            this.sqlEqulSQL.Name = "sqlEqulSQL";
            this.sqlEqulSQL.ReadOnly = true;
            this.sqlEqulSQL.ShowMenuBar = false;
            this.sqlEqulSQL.ShowOpenInSQLInspectorMenuItem = false;
            this.sqlEqulSQL.ShowOptimizeBatchMenuItem = false;
            this.sqlEqulSQL.ShowOptimizeGroupMenuItem = false;
            this.sqlEqulSQL.ShowOptimizeInQueueBtn = false;
            this.sqlEqulSQL.ShowOptimizeInSQLabBtn = false;
            this.sqlEqulSQL.ShowSavetoRepositoryBtn = false;
            this.sqlEqulSQL.ShowToolBar = false;
            this.sqlEqulSQL.Size = new System.Drawing.Size(377, 457);
            this.sqlEqulSQL.SQLText = "";
            this.sqlEqulSQL.TabIndex = 15;
            // 
            // lblEqualSQLMessage
            // 
            this.lblEqualSQLMessage.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lblEqualSQLMessage.Appearance.Image = global::ZenmeMex.SQLSvr.SQLLab.rcImages.qso_warning_16;
            this.lblEqualSQLMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblEqualSQLMessage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblEqualSQLMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEqualSQLMessage.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.lblEqualSQLMessage.Location = new System.Drawing.Point(0, 0);
            this.lblEqualSQLMessage.Name = "lblEqualSQLMessage";
            this.lblEqualSQLMessage.Size = new System.Drawing.Size(377, 52);
            this.lblEqualSQLMessage.TabIndex = 16;
            this.lblEqualSQLMessage.Text = resources.GetString("lblEqualSQLMessage.Text");
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolWindowContainer2.DockManager = this.dockManager1;
            this.toolWindowContainer2.Location = new System.Drawing.Point(390, 0);
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            this.toolWindowContainer2.Size = new System.Drawing.Size(377, 553);
            this.toolWindowContainer2.TabIndex = 2;
            this.toolWindowContainer2.Controls.Add(this.toolWinEqualSQL);
            this.toolWindowContainer2.Controls.Add(this.toolWidExePlan);
            // 
            // popFormat
            // 
            this.popFormat.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFormatted)});
            this.popFormat.Manager = this.barManager1;
            this.popFormat.Name = "popFormat";
            // 
            // btnFormatted
            // 
            this.btnFormatted.Caption = "Show Formatted SQL";
            this.btnFormatted.Id = 0;
            this.btnFormatted.ImageIndex = 0;
            this.btnFormatted.Name = "btnFormatted";
            this.btnFormatted.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFormatted_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imgPop;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnFormatted});
            this.barManager1.MaxItemId = 1;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(767, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 553);
            this.barDockControlBottom.Size = new System.Drawing.Size(767, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 553);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(767, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 553);
            // 
            // imgPop
            // 
            this.imgPop.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgPop.ImageStream")));
            this.imgPop.Images.SetKeyName(0, "qso_FormatText.png");
            // 
            // ucDeployPlanGuideSQLAndPlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolWindowContainer2);
            this.Controls.Add(this.toolWindowContainer3);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucDeployPlanGuideSQLAndPlan";
            this.Size = new System.Drawing.Size(767, 553);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.toolWindowContainer1.ResumeLayout(false);
            this.toolWidExePlan.ResumeLayout(false);
            this.toolWinOriginal.ResumeLayout(false);
            this.toolWinOriginal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOptionsWarning)).EndInit();
            this.pnlOptionsWarning.ResumeLayout(false);
            this.pnlOptionsWarning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWarningIcon)).EndInit();
            this.pnlWarningIcon.ResumeLayout(false);
            this.pnlWarningIcon.PerformLayout();
            this.toolWindowContainer3.ResumeLayout(false);
            this.toolWinEqualSQL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPop)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow toolWindow1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow toolWidExePlan;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer3;
        private ActiproSoftware.UIStudio.Dock.ToolWindow toolWinOriginal;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;
        private ActiproSoftware.UIStudio.Dock.ToolWindow toolWinEqualSQL;
        private ZenmeMex.Common.SQLTextEditorCtrl sqlOrgScript;
        private ZenmeMex.SQLSvr.Common.CommonCtrls.ucExplainPlanSS ucPlan;
        private ZenmeMex.Common.SQLTextEditorCtrl sqlEqulSQL;
        private DevExpress.XtraEditors.LabelControl lblEqualSQLMessage;
        private DevExpress.XtraEditors.PanelControl pnlOptionsWarning;
        private ZenmeMex.Common.DevExpressRichTextEdit rchOptionsWarningMsg;
        private DevExpress.XtraEditors.PanelControl pnlWarningIcon;
        private DevExpress.XtraEditors.LabelControl lblOptionsWarningIcon;
        private DevExpress.XtraBars.PopupMenu popFormat;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarButtonItem btnFormatted;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.Utils.ImageCollection imgPop;

    }
}
