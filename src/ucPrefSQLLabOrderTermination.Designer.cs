namespace ZenmeMex.SQLSvr.SQLLab
{
    partial class ucPrefSQLLabOrderTermination
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.grdRowRetrieval = new DevExpress.XtraEditors.GroupControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblSQLTerminationCriteria = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.grdRowRetrievalPanl = new DevExpress.XtraEditors.PanelControl();
            this.tblMainLayoutCtrl = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.timeUserDefined = new DevExpress.XtraEditors.TimeEdit();
            this.speCancelWhenExceed = new DevExpress.XtraEditors.SpinEdit();
            this.labExecutionExceed = new DevExpress.XtraEditors.LabelControl();
            this.lblTerminateExecution = new DevExpress.XtraEditors.LabelControl();
            this.speExecutionExceed = new DevExpress.XtraEditors.SpinEdit();
            this.rdgCompExecution = new DevExpress.XtraEditors.RadioGroup();
            this.lblExecutionOrder = new DevExpress.XtraEditors.LabelControl();
            this.rdgExecutionOrder = new DevExpress.XtraEditors.RadioGroup();
            this.lblWarningMain = new DevExpress.XtraEditors.LabelControl();
            this.hpOrderTermination = new System.Windows.Forms.HelpProvider();
            this.grpContentPanl = new DevExpress.XtraEditors.PanelControl();
            this.tblTopLayoutCtrl = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            this.grpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRowRetrieval)).BeginInit();
            this.grdRowRetrieval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRowRetrievalPanl)).BeginInit();
            this.grdRowRetrievalPanl.SuspendLayout();
            this.tblMainLayoutCtrl.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeUserDefined.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCancelWhenExceed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speExecutionExceed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgCompExecution.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgExecutionOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpContentPanl)).BeginInit();
            this.grpContentPanl.SuspendLayout();
            this.tblTopLayoutCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpContent
            // 
            this.grpContent.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpContent.Appearance.Options.UseFont = true;
            this.grpContent.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8F);
            this.grpContent.AppearanceCaption.Options.UseFont = true;
            this.grpContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpContent.Controls.Add(this.panelControl1);
            this.grpContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpContent.Padding = new System.Windows.Forms.Padding(0);
            this.grpContent.ShowCaption = false;
            this.grpContent.Size = new System.Drawing.Size(499, 120);
            this.grpContent.Text = "Execution Order";
            // 
            // pnlSpace
            // 
            this.pnlSpace.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pnlSpace.Appearance.Options.UseFont = true;
            this.pnlSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpace.Location = new System.Drawing.Point(0, 120);
            this.pnlSpace.Size = new System.Drawing.Size(499, 10);
            // 
            // grdRowRetrieval
            // 
            this.grdRowRetrieval.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdRowRetrieval.Appearance.Options.UseFont = true;
            this.grdRowRetrieval.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdRowRetrieval.AppearanceCaption.Options.UseFont = true;
            this.grdRowRetrieval.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grdRowRetrieval.Controls.Add(this.panelControl2);
            this.grdRowRetrieval.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRowRetrieval.Location = new System.Drawing.Point(0, 130);
            this.grdRowRetrieval.Name = "grdRowRetrieval";
            this.grdRowRetrieval.ShowCaption = false;
            this.grdRowRetrieval.Size = new System.Drawing.Size(499, 280);
            this.grdRowRetrieval.TabIndex = 13;
            this.grdRowRetrieval.Text = "SQL Termination Criteria";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.lblSQLTerminationCriteria);
            this.panelControl2.Controls.Add(this.groupControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(499, 280);
            this.panelControl2.TabIndex = 79;
            // 
            // lblSQLTerminationCriteria
            // 
            this.lblSQLTerminationCriteria.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSQLTerminationCriteria.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSQLTerminationCriteria.Location = new System.Drawing.Point(298, 3);
            this.lblSQLTerminationCriteria.Name = "lblSQLTerminationCriteria";
            this.lblSQLTerminationCriteria.Size = new System.Drawing.Size(196, 13);
            this.lblSQLTerminationCriteria.TabIndex = 77;
            this.lblSQLTerminationCriteria.Text = "(Cannot be modified in predefined mode)";
            this.lblSQLTerminationCriteria.Visible = false;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.grdRowRetrievalPanl);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(8, 5, 10, 5);
            this.groupControl1.Size = new System.Drawing.Size(499, 280);
            this.groupControl1.TabIndex = 81;
            this.groupControl1.Text = "SQL Termination Criteria";
            // 
            // grdRowRetrievalPanl
            // 
            this.grdRowRetrievalPanl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grdRowRetrievalPanl.Appearance.Options.UseBackColor = true;
            this.grdRowRetrievalPanl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grdRowRetrievalPanl.Controls.Add(this.tblMainLayoutCtrl);
            this.grdRowRetrievalPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRowRetrievalPanl.Location = new System.Drawing.Point(10, 27);
            this.grdRowRetrievalPanl.Name = "grdRowRetrievalPanl";
            this.grdRowRetrievalPanl.Size = new System.Drawing.Size(477, 246);
            this.grdRowRetrievalPanl.TabIndex = 80;
            // 
            // tblMainLayoutCtrl
            // 
            this.tblMainLayoutCtrl.ColumnCount = 2;
            this.tblMainLayoutCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.49546F));
            this.tblMainLayoutCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.50454F));
            this.tblMainLayoutCtrl.Controls.Add(this.tableLayoutPanel1, 1, 1);
            this.tblMainLayoutCtrl.Controls.Add(this.labExecutionExceed, 0, 2);
            this.tblMainLayoutCtrl.Controls.Add(this.lblTerminateExecution, 0, 0);
            this.tblMainLayoutCtrl.Controls.Add(this.speExecutionExceed, 1, 2);
            this.tblMainLayoutCtrl.Controls.Add(this.rdgCompExecution, 0, 1);
            this.tblMainLayoutCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMainLayoutCtrl.Location = new System.Drawing.Point(0, 0);
            this.tblMainLayoutCtrl.Name = "tblMainLayoutCtrl";
            this.tblMainLayoutCtrl.RowCount = 3;
            this.tblMainLayoutCtrl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMainLayoutCtrl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMainLayoutCtrl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMainLayoutCtrl.Size = new System.Drawing.Size(477, 246);
            this.tblMainLayoutCtrl.TabIndex = 81;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.timeUserDefined, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.speCancelWhenExceed, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(372, 19);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(102, 95);
            this.tableLayoutPanel1.TabIndex = 82;
            // 
            // timeUserDefined
            // 
            this.timeUserDefined.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.timeUserDefined.EditValue = new System.DateTime(2006, 12, 6, 0, 0, 30, 0);
            this.timeUserDefined.Location = new System.Drawing.Point(3, 49);
            this.timeUserDefined.Name = "timeUserDefined";
            this.timeUserDefined.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeUserDefined.Properties.Appearance.Options.UseFont = true;
            this.timeUserDefined.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeUserDefined.Properties.Mask.EditMask = "mm:ss";
            this.timeUserDefined.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.timeUserDefined.Size = new System.Drawing.Size(96, 20);
            this.timeUserDefined.TabIndex = 5;
            // 
            // speCancelWhenExceed
            // 
            this.speCancelWhenExceed.Dock = System.Windows.Forms.DockStyle.Top;
            this.speCancelWhenExceed.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.speCancelWhenExceed.Location = new System.Drawing.Point(3, 26);
            this.speCancelWhenExceed.Name = "speCancelWhenExceed";
            this.speCancelWhenExceed.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.speCancelWhenExceed.Properties.Appearance.Options.UseFont = true;
            this.speCancelWhenExceed.Properties.Appearance.Options.UseTextOptions = true;
            this.speCancelWhenExceed.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.speCancelWhenExceed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speCancelWhenExceed.Properties.Mask.EditMask = "n0";
            this.speCancelWhenExceed.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.speCancelWhenExceed.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.speCancelWhenExceed.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speCancelWhenExceed.Size = new System.Drawing.Size(96, 20);
            this.speCancelWhenExceed.TabIndex = 4;
            // 
            // labExecutionExceed
            // 
            this.labExecutionExceed.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labExecutionExceed.Location = new System.Drawing.Point(3, 123);
            this.labExecutionExceed.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labExecutionExceed.Name = "labExecutionExceed";
            this.labExecutionExceed.Size = new System.Drawing.Size(139, 13);
            this.labExecutionExceed.TabIndex = 27;
            this.labExecutionExceed.Text = "Cancelation delay (seconds):";
            // 
            // lblTerminateExecution
            // 
            this.lblTerminateExecution.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTerminateExecution.Location = new System.Drawing.Point(3, 3);
            this.lblTerminateExecution.Name = "lblTerminateExecution";
            this.lblTerminateExecution.Size = new System.Drawing.Size(288, 13);
            this.lblTerminateExecution.TabIndex = 79;
            this.lblTerminateExecution.Text = "Terminate execution of SQL alternative if it runs longer than";
            // 
            // speExecutionExceed
            // 
            this.speExecutionExceed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.speExecutionExceed.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.speExecutionExceed.Location = new System.Drawing.Point(375, 120);
            this.speExecutionExceed.Margin = new System.Windows.Forms.Padding(6, 3, 6, 0);
            this.speExecutionExceed.Name = "speExecutionExceed";
            this.speExecutionExceed.Properties.Appearance.Options.UseTextOptions = true;
            this.speExecutionExceed.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.speExecutionExceed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speExecutionExceed.Properties.Mask.EditMask = "n0";
            this.speExecutionExceed.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.speExecutionExceed.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.speExecutionExceed.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speExecutionExceed.Size = new System.Drawing.Size(96, 20);
            this.speExecutionExceed.TabIndex = 6;
            // 
            // rdgCompExecution
            // 
            this.rdgCompExecution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdgCompExecution.EditValue = "CancelWhenExceed";
            this.rdgCompExecution.Location = new System.Drawing.Point(3, 19);
            this.rdgCompExecution.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.rdgCompExecution.Name = "rdgCompExecution";
            this.rdgCompExecution.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdgCompExecution.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdgCompExecution.Properties.Appearance.Options.UseBackColor = true;
            this.rdgCompExecution.Properties.Appearance.Options.UseFont = true;
            this.rdgCompExecution.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdgCompExecution.Properties.Columns = 1;
            this.rdgCompExecution.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CancelBytheFast", "&Run time of fastest SQL"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CancelWhenExceed", "&This percentage of the original SQL run time:"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CancelByUserDefinedTime", "&User defined time (mins/secs):"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CompleteAll", "Ru&n without termination")});
            this.rdgCompExecution.Size = new System.Drawing.Size(363, 95);
            this.rdgCompExecution.TabIndex = 3;
            this.rdgCompExecution.SelectedIndexChanged += new System.EventHandler(this.rdgCompExecution_SelectedIndexChanged);
            // 
            // lblExecutionOrder
            // 
            this.lblExecutionOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExecutionOrder.Location = new System.Drawing.Point(3, 3);
            this.lblExecutionOrder.Name = "lblExecutionOrder";
            this.lblExecutionOrder.Size = new System.Drawing.Size(115, 13);
            this.lblExecutionOrder.TabIndex = 1;
            this.lblExecutionOrder.Text = "Execution order for SQL";
            // 
            // rdgExecutionOrder
            // 
            this.rdgExecutionOrder.Location = new System.Drawing.Point(3, 24);
            this.rdgExecutionOrder.Name = "rdgExecutionOrder";
            this.rdgExecutionOrder.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdgExecutionOrder.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdgExecutionOrder.Properties.Appearance.Options.UseBackColor = true;
            this.rdgExecutionOrder.Properties.Appearance.Options.UseFont = true;
            this.rdgExecutionOrder.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdgExecutionOrder.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("IntelligenceOrder", "&Intelligent order (Running representatives from different plan cost first)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ByPlanCost", "&Plan cost")});
            this.rdgExecutionOrder.Size = new System.Drawing.Size(425, 49);
            this.rdgExecutionOrder.TabIndex = 4;
            // 
            // lblWarningMain
            // 
            this.lblWarningMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWarningMain.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblWarningMain.Location = new System.Drawing.Point(298, 3);
            this.lblWarningMain.Name = "lblWarningMain";
            this.lblWarningMain.Size = new System.Drawing.Size(196, 13);
            this.lblWarningMain.TabIndex = 77;
            this.lblWarningMain.Text = "(Cannot be modified in predefined mode)";
            this.lblWarningMain.Visible = false;
            // 
            // grpContentPanl
            // 
            this.grpContentPanl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grpContentPanl.Appearance.Options.UseBackColor = true;
            this.grpContentPanl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpContentPanl.Controls.Add(this.tblTopLayoutCtrl);
            this.grpContentPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpContentPanl.Location = new System.Drawing.Point(10, 27);
            this.grpContentPanl.Margin = new System.Windows.Forms.Padding(0);
            this.grpContentPanl.Name = "grpContentPanl";
            this.grpContentPanl.Size = new System.Drawing.Size(479, 86);
            this.grpContentPanl.TabIndex = 78;
            // 
            // tblTopLayoutCtrl
            // 
            this.tblTopLayoutCtrl.AutoSize = true;
            this.tblTopLayoutCtrl.ColumnCount = 1;
            this.tblTopLayoutCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTopLayoutCtrl.Controls.Add(this.rdgExecutionOrder, 0, 1);
            this.tblTopLayoutCtrl.Controls.Add(this.lblExecutionOrder, 0, 0);
            this.tblTopLayoutCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTopLayoutCtrl.Location = new System.Drawing.Point(0, 0);
            this.tblTopLayoutCtrl.Name = "tblTopLayoutCtrl";
            this.tblTopLayoutCtrl.RowCount = 2;
            this.tblTopLayoutCtrl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.35211F));
            this.tblTopLayoutCtrl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 74.64789F));
            this.tblTopLayoutCtrl.Size = new System.Drawing.Size(479, 86);
            this.tblTopLayoutCtrl.TabIndex = 5;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.grpContentPanl);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Padding = new System.Windows.Forms.Padding(8, 5, 8, 5);
            this.groupControl2.Size = new System.Drawing.Size(499, 120);
            this.groupControl2.TabIndex = 79;
            this.groupControl2.Text = "Execution Order";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lblWarningMain);
            this.panelControl1.Controls.Add(this.groupControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(499, 120);
            this.panelControl1.TabIndex = 79;
            // 
            // ucPrefSQLLabOrderTermination
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdRowRetrieval);
            this.Name = "ucPrefSQLLabOrderTermination";
            this.Size = new System.Drawing.Size(499, 410);
            this.Controls.SetChildIndex(this.grpContent, 0);
            this.Controls.SetChildIndex(this.pnlSpace, 0);
            this.Controls.SetChildIndex(this.grdRowRetrieval, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            this.grpContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRowRetrieval)).EndInit();
            this.grdRowRetrieval.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdRowRetrievalPanl)).EndInit();
            this.grdRowRetrievalPanl.ResumeLayout(false);
            this.tblMainLayoutCtrl.ResumeLayout(false);
            this.tblMainLayoutCtrl.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timeUserDefined.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCancelWhenExceed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speExecutionExceed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgCompExecution.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgExecutionOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpContentPanl)).EndInit();
            this.grpContentPanl.ResumeLayout(false);
            this.grpContentPanl.PerformLayout();
            this.tblTopLayoutCtrl.ResumeLayout(false);
            this.tblTopLayoutCtrl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.GroupControl grdRowRetrieval;
        private DevExpress.XtraEditors.LabelControl lblSQLTerminationCriteria;
        private DevExpress.XtraEditors.TimeEdit timeUserDefined;
        private DevExpress.XtraEditors.SpinEdit speExecutionExceed;
        private DevExpress.XtraEditors.LabelControl labExecutionExceed;
        private DevExpress.XtraEditors.SpinEdit speCancelWhenExceed;
        private DevExpress.XtraEditors.RadioGroup rdgCompExecution;
        private DevExpress.XtraEditors.LabelControl lblWarningMain;
        private DevExpress.XtraEditors.RadioGroup rdgExecutionOrder;
        private DevExpress.XtraEditors.LabelControl lblExecutionOrder;
        private DevExpress.XtraEditors.LabelControl lblTerminateExecution;
        private System.Windows.Forms.HelpProvider hpOrderTermination;
        private DevExpress.XtraEditors.PanelControl grpContentPanl;
        private DevExpress.XtraEditors.PanelControl grdRowRetrievalPanl;
        private System.Windows.Forms.TableLayoutPanel tblTopLayoutCtrl;
        private System.Windows.Forms.TableLayoutPanel tblMainLayoutCtrl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
    }
}
