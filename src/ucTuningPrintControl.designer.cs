namespace ZenmeMex.SQLSvr.SQLLab
{
    partial class ucTuningPrintControl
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pccPrintOption = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkSummary = new DevExpress.XtraEditors.CheckEdit();
            this.chkComparisonGraph = new DevExpress.XtraEditors.CheckEdit();
            this.chkBestSQL = new DevExpress.XtraEditors.CheckEdit();
            this.chkOriSQL = new DevExpress.XtraEditors.CheckEdit();
            this.chkSessionInfo = new DevExpress.XtraEditors.CheckEdit();
            this.chkScenarioList = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.radTopN = new DevExpress.XtraEditors.CheckEdit();
            this.spnTop = new DevExpress.XtraEditors.SpinEdit();
            this.radAll = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPlanMode = new System.Windows.Forms.Label();
            this.cmbImageMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panClose = new System.Windows.Forms.Panel();
            this.btnClose = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pccPrintOption)).BeginInit();
            this.pccPrintOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSummary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkComparisonGraph.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBestSQL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOriSQL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSessionInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScenarioList.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTopN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radAll.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbImageMode.Properties)).BeginInit();
            this.panClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pccPrintOption
            // 
            this.pccPrintOption.AutoSize = true;
            this.pccPrintOption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pccPrintOption.Controls.Add(this.pnlBottom);
            this.pccPrintOption.Controls.Add(this.panClose);
            this.pccPrintOption.Location = new System.Drawing.Point(130, 156);
            this.pccPrintOption.Name = "pccPrintOption";
            this.pccPrintOption.Size = new System.Drawing.Size(360, 184);
            this.pccPrintOption.TabIndex = 8;
            this.pccPrintOption.Visible = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBottom.Controls.Add(this.tableLayoutPanel1);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottom.Location = new System.Drawing.Point(0, 0);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(360, 166);
            this.pnlBottom.TabIndex = 18;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.chkSummary, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkComparisonGraph, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkBestSQL, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkOriSQL, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkSessionInfo, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkScenarioList, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 6);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 31);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(542, 330);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // chkSummary
            // 
            this.chkSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkSummary.Location = new System.Drawing.Point(6, 6);
            this.chkSummary.Margin = new System.Windows.Forms.Padding(0);
            this.chkSummary.Name = "chkSummary";
            this.chkSummary.Properties.AutoWidth = true;
            this.chkSummary.Properties.Caption = "Resolution Summary";
            this.chkSummary.Size = new System.Drawing.Size(120, 19);
            this.chkSummary.TabIndex = 0;
            // 
            // chkComparisonGraph
            // 
            this.chkComparisonGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkComparisonGraph.Location = new System.Drawing.Point(186, 6);
            this.chkComparisonGraph.Margin = new System.Windows.Forms.Padding(0);
            this.chkComparisonGraph.Name = "chkComparisonGraph";
            this.chkComparisonGraph.Properties.AutoWidth = true;
            this.chkComparisonGraph.Properties.Caption = "Comparison Graph";
            this.chkComparisonGraph.Size = new System.Drawing.Size(111, 19);
            this.chkComparisonGraph.TabIndex = 1;
            // 
            // chkBestSQL
            // 
            this.chkBestSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkBestSQL.Location = new System.Drawing.Point(186, 25);
            this.chkBestSQL.Margin = new System.Windows.Forms.Padding(0);
            this.chkBestSQL.Name = "chkBestSQL";
            this.chkBestSQL.Properties.AutoWidth = true;
            this.chkBestSQL.Properties.Caption = "Best Alternative Scenario";
            this.chkBestSQL.Size = new System.Drawing.Size(144, 19);
            this.chkBestSQL.TabIndex = 3;
            // 
            // chkOriSQL
            // 
            this.chkOriSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOriSQL.Location = new System.Drawing.Point(6, 25);
            this.chkOriSQL.Margin = new System.Windows.Forms.Padding(0);
            this.chkOriSQL.Name = "chkOriSQL";
            this.chkOriSQL.Properties.AutoWidth = true;
            this.chkOriSQL.Properties.Caption = "Original SQL";
            this.chkOriSQL.Size = new System.Drawing.Size(81, 19);
            this.chkOriSQL.TabIndex = 2;
            // 
            // chkSessionInfo
            // 
            this.chkSessionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkSessionInfo.Location = new System.Drawing.Point(6, 44);
            this.chkSessionInfo.Margin = new System.Windows.Forms.Padding(0);
            this.chkSessionInfo.Name = "chkSessionInfo";
            this.chkSessionInfo.Properties.AutoWidth = true;
            this.chkSessionInfo.Properties.Caption = "Optimization Session Information";
            this.chkSessionInfo.Size = new System.Drawing.Size(180, 19);
            this.chkSessionInfo.TabIndex = 4;
            // 
            // chkScenarioList
            // 
            this.chkScenarioList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkScenarioList.Location = new System.Drawing.Point(6, 63);
            this.chkScenarioList.Margin = new System.Windows.Forms.Padding(0);
            this.chkScenarioList.Name = "chkScenarioList";
            this.chkScenarioList.Properties.AutoWidth = true;
            this.chkScenarioList.Properties.Caption = "Scenario List:";
            this.chkScenarioList.Size = new System.Drawing.Size(87, 19);
            this.chkScenarioList.TabIndex = 5;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.radTopN, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.spnTop, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.radAll, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 82);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(530, 39);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // radTopN
            // 
            this.radTopN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTopN.EditValue = true;
            this.radTopN.Location = new System.Drawing.Point(10, 0);
            this.radTopN.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.radTopN.Name = "radTopN";
            this.radTopN.Properties.AutoWidth = true;
            this.radTopN.Properties.Caption = "Top Scenarios by Optimization Goal:";
            this.radTopN.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radTopN.Properties.RadioGroupIndex = 2;
            this.radTopN.Size = new System.Drawing.Size(195, 19);
            this.radTopN.TabIndex = 6;
            // 
            // spnTop
            // 
            this.spnTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spnTop.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnTop.Location = new System.Drawing.Point(205, 0);
            this.spnTop.Margin = new System.Windows.Forms.Padding(0);
            this.spnTop.Name = "spnTop";
            this.spnTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnTop.Properties.IsFloatValue = false;
            this.spnTop.Properties.Mask.EditMask = "N00";
            this.spnTop.Properties.MaxValue = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.spnTop.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnTop.Properties.ValidateOnEnterKey = true;
            this.spnTop.Size = new System.Drawing.Size(62, 20);
            this.spnTop.TabIndex = 7;
            // 
            // radAll
            // 
            this.radAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radAll.Location = new System.Drawing.Point(10, 20);
            this.radAll.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.radAll.Name = "radAll";
            this.radAll.Properties.AutoWidth = true;
            this.radAll.Properties.Caption = "All Scenarios";
            this.radAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radAll.Properties.RadioGroupIndex = 2;
            this.radAll.Size = new System.Drawing.Size(83, 19);
            this.radAll.TabIndex = 8;
            this.radAll.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblPlanMode, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.cmbImageMode, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 121);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(530, 18);
            this.tableLayoutPanel3.TabIndex = 8;
            // 
            // lblPlanMode
            // 
            this.lblPlanMode.AutoSize = true;
            this.lblPlanMode.BackColor = System.Drawing.Color.Transparent;
            this.lblPlanMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPlanMode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlanMode.Location = new System.Drawing.Point(0, 2);
            this.lblPlanMode.Margin = new System.Windows.Forms.Padding(0, 2, 3, 3);
            this.lblPlanMode.Name = "lblPlanMode";
            this.lblPlanMode.Size = new System.Drawing.Size(147, 13);
            this.lblPlanMode.TabIndex = 11;
            this.lblPlanMode.Text = "Execution Plan Display Mode:";
            // 
            // cmbImageMode
            // 
            this.cmbImageMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbImageMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbImageMode.EditValue = "Text Only Mode";
            this.cmbImageMode.Location = new System.Drawing.Point(150, 0);
            this.cmbImageMode.Margin = new System.Windows.Forms.Padding(0);
            this.cmbImageMode.Name = "cmbImageMode";
            this.cmbImageMode.Properties.AllowFocused = false;
            this.cmbImageMode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cmbImageMode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbImageMode.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.cmbImageMode.Properties.Appearance.Options.UseBackColor = true;
            this.cmbImageMode.Properties.Appearance.Options.UseFont = true;
            this.cmbImageMode.Properties.Appearance.Options.UseForeColor = true;
            this.cmbImageMode.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(159)))), ((int)(((byte)(198)))));
            this.cmbImageMode.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cmbImageMode.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cmbImageMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cmbImageMode.Properties.Items.AddRange(new object[] {
            "Text Only Mode",
            "Graphic Mode (Greyscale)",
            "Graphic Mode (Full-range Color)"});
            this.cmbImageMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbImageMode.Size = new System.Drawing.Size(163, 18);
            this.cmbImageMode.TabIndex = 9;
            // 
            // panClose
            // 
            this.panClose.AutoSize = true;
            this.panClose.Controls.Add(this.btnClose);
            this.panClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panClose.Location = new System.Drawing.Point(0, 166);
            this.panClose.Name = "panClose";
            this.panClose.Size = new System.Drawing.Size(360, 18);
            this.panClose.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.EditValue = rcImages.qso_Close;
            this.btnClose.Location = new System.Drawing.Point(1, 0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Properties.AllowFocused = false;
            this.btnClose.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Properties.Appearance.Options.UseBackColor = true;
            this.btnClose.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnClose.Properties.ShowMenu = false;
            this.btnClose.Size = new System.Drawing.Size(18, 18);
            this.btnClose.TabIndex = 10;
            // 
            // ucTuningPrintControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pccPrintOption);
            this.Name = "ucTuningPrintControl";
            this.Size = new System.Drawing.Size(542, 386);
            this.Load += new System.EventHandler(this.ucTuningPrintControl_Load);
            this.Controls.SetChildIndex(this.pccPrintOption, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pccPrintOption)).EndInit();
            this.pccPrintOption.ResumeLayout(false);
            this.pccPrintOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSummary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkComparisonGraph.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBestSQL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOriSQL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSessionInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScenarioList.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTopN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radAll.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbImageMode.Properties)).EndInit();
            this.panClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.PopupControlContainer pccPrintOption;
        private DevExpress.XtraEditors.SpinEdit spnTop;
        private DevExpress.XtraEditors.CheckEdit radAll;
        private DevExpress.XtraEditors.CheckEdit radTopN;
        private DevExpress.XtraEditors.CheckEdit chkScenarioList;
        private DevExpress.XtraEditors.CheckEdit chkOriSQL;
        private DevExpress.XtraEditors.CheckEdit chkSessionInfo;
        private DevExpress.XtraEditors.CheckEdit chkBestSQL;
        private DevExpress.XtraEditors.CheckEdit chkSummary;
        private DevExpress.XtraEditors.CheckEdit chkComparisonGraph;
        private DevExpress.XtraEditors.ComboBoxEdit cmbImageMode;
        private System.Windows.Forms.Label lblPlanMode;
        private System.Windows.Forms.Panel panClose;
        private DevExpress.XtraEditors.PictureEdit btnClose;        
        private DevExpress.XtraEditors.PanelControl pnlBottom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    }
}
