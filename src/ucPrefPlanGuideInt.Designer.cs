namespace ZenmeMex.SQLSvr.SQLLab
{
  partial class ucPrefPlanGuideInt
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
      DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
      DevExpress.XtraCharts.SeriesPoint seriesPoint1 = new DevExpress.XtraCharts.SeriesPoint(1D, new object[] { ((object)(6D)) });
      DevExpress.XtraCharts.SeriesPoint seriesPoint2 = new DevExpress.XtraCharts.SeriesPoint(2D, new object[] { ((object)(150D)) });
      DevExpress.XtraCharts.SeriesPoint seriesPoint3 = new DevExpress.XtraCharts.SeriesPoint(3D, new object[] { ((object)(350D)) });
      DevExpress.XtraCharts.SeriesPoint seriesPoint4 = new DevExpress.XtraCharts.SeriesPoint(4D, new object[] { ((object)(725D)) });
      DevExpress.XtraCharts.SeriesPoint seriesPoint5 = new DevExpress.XtraCharts.SeriesPoint(5D, new object[] { ((object)(1770D)) });
      DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
      DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel2 = new DevExpress.XtraCharts.PointSeriesLabel();
      DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrefPlanGuideInt));
      this.lblCustomTotalQuotaHints = new DevExpress.XtraEditors.LabelControl();
      this.speTotalQuota = new DevExpress.XtraEditors.SpinEdit();
      this.lblTotalQuota = new DevExpress.XtraEditors.LabelControl();
      this.cbeSetName1 = new DevExpress.XtraEditors.ComboBoxEdit();
      this.tkbIntLevel = new DevExpress.XtraEditors.TrackBarControl();
      this.chartControlInt = new DevExpress.XtraCharts.ChartControl();
      this.lblDesc1 = new System.Windows.Forms.Label();
      this.rdgCustomOptzInt = new DevExpress.XtraEditors.RadioGroup();
      this.hpOptions = new System.Windows.Forms.HelpProvider();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
      this.grpContent.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.speTotalQuota.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbeSetName1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tkbIntLevel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tkbIntLevel.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chartControlInt)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rdgCustomOptzInt.Properties)).BeginInit();
      this.tableLayoutPanel1.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpContent
      // 
      this.grpContent.Controls.Add(this.tableLayoutPanel1);
      this.grpContent.Controls.Add(this.lblCustomTotalQuotaHints);
      this.grpContent.Padding = new System.Windows.Forms.Padding(0);
      this.grpContent.Size = new System.Drawing.Size(468, 432);
      this.grpContent.Text = "Intelligence";
      // 
      // pnlSpace
      // 
      this.pnlSpace.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
      this.pnlSpace.Appearance.Options.UseFont = true;
      // 
      // lblCustomTotalQuotaHints
      // 
      this.lblCustomTotalQuotaHints.Appearance.ForeColor = System.Drawing.Color.Black;
      this.lblCustomTotalQuotaHints.Location = new System.Drawing.Point(201, 49);
      this.lblCustomTotalQuotaHints.Name = "lblCustomTotalQuotaHints";
      this.lblCustomTotalQuotaHints.Size = new System.Drawing.Size(0, 13);
      this.lblCustomTotalQuotaHints.TabIndex = 32;
      this.lblCustomTotalQuotaHints.Visible = false;
      // 
      // speTotalQuota
      // 
      this.speTotalQuota.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.speTotalQuota.Location = new System.Drawing.Point(77, 36);
      this.speTotalQuota.Name = "speTotalQuota";
      this.speTotalQuota.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.speTotalQuota.Properties.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
      this.speTotalQuota.Properties.IsFloatValue = false;
      this.speTotalQuota.Properties.Mask.EditMask = "\\d{1,9}";
      this.speTotalQuota.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.speTotalQuota.Properties.MaxLength = 9;
      this.speTotalQuota.Properties.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
      this.speTotalQuota.Properties.NullValuePromptShowForEmptyValue = true;
      this.speTotalQuota.Size = new System.Drawing.Size(100, 20);
      this.speTotalQuota.TabIndex = 2;
      this.speTotalQuota.EditValueChanged += new System.EventHandler(this.speTotalQuota_EditValueChanged);
      // 
      // lblTotalQuota
      // 
      this.lblTotalQuota.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTotalQuota.Location = new System.Drawing.Point(10, 39);
      this.lblTotalQuota.Margin = new System.Windows.Forms.Padding(8, 6, 3, 3);
      this.lblTotalQuota.Name = "lblTotalQuota";
      this.lblTotalQuota.Size = new System.Drawing.Size(61, 13);
      this.lblTotalQuota.TabIndex = 30;
      this.lblTotalQuota.Text = "Total Quota:";
      // 
      // cbeSetName1
      // 
      this.cbeSetName1.Location = new System.Drawing.Point(349, 35);
      this.cbeSetName1.Margin = new System.Windows.Forms.Padding(2);
      this.cbeSetName1.Name = "cbeSetName1";
      this.cbeSetName1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cbeSetName1.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
      this.cbeSetName1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.cbeSetName1.Size = new System.Drawing.Size(107, 20);
      this.cbeSetName1.TabIndex = 28;
      this.cbeSetName1.Visible = false;
      this.cbeSetName1.SelectedIndexChanged += new System.EventHandler(this.cbeSetName1_SelectedIndexChanged);
      // 
      // tkbIntLevel
      // 
      this.tableLayoutPanel2.SetColumnSpan(this.tkbIntLevel, 9);
      this.tkbIntLevel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tkbIntLevel.EditValue = 5;
      this.tkbIntLevel.Location = new System.Drawing.Point(3, 3);
      this.tkbIntLevel.Name = "tkbIntLevel";
      this.tkbIntLevel.Properties.AllowFocused = false;
      this.tkbIntLevel.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.tkbIntLevel.Properties.Appearance.Options.UseBackColor = true;
      this.tkbIntLevel.Properties.AutoSize = false;
      this.tkbIntLevel.Properties.LargeChange = 1;
      this.tkbIntLevel.Properties.LookAndFeel.SkinName = "Caramel";
      this.tkbIntLevel.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.tkbIntLevel.Properties.Maximum = 5;
      this.tkbIntLevel.Properties.Minimum = 1;
      this.tkbIntLevel.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
      this.tkbIntLevel.Properties.EditValueChanged += new System.EventHandler(this.tkbIntLevel_Scroll);
      this.tkbIntLevel.Size = new System.Drawing.Size(444, 25);
      this.tkbIntLevel.TabIndex = 3;
      this.tkbIntLevel.Value = 5;
      // 
      // chartControlInt
      // 
      this.chartControlInt.AppearanceNameSerializable = "In A Fog";
      this.tableLayoutPanel1.SetColumnSpan(this.chartControlInt, 4);
      this.chartControlInt.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
      xyDiagram1.AxisX.GridSpacingAuto = false;
      xyDiagram1.AxisX.MinorCount = 1;
      xyDiagram1.AxisX.Range.Auto = false;
      xyDiagram1.AxisX.Range.MaxValueSerializable = "5.2";
      xyDiagram1.AxisX.Range.MinValueSerializable = "0.8";
      xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
      xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
      xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
      xyDiagram1.AxisX.Tickmarks.Visible = false;
      xyDiagram1.AxisX.Title.Font = new System.Drawing.Font("Tahoma", 8F);
      xyDiagram1.AxisX.Title.Text = "Intelligence Level";
      xyDiagram1.AxisX.Title.TextColor = System.Drawing.Color.RoyalBlue;
      xyDiagram1.AxisX.Title.Visible = true;
      xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
      xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
      xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
      xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
      xyDiagram1.AxisY.Tickmarks.Visible = false;
      xyDiagram1.AxisY.Title.Font = new System.Drawing.Font("Tahoma", 8F);
      xyDiagram1.AxisY.Title.Text = "Number of Plans Generated";
      xyDiagram1.AxisY.Title.TextColor = System.Drawing.Color.RoyalBlue;
      xyDiagram1.AxisY.Title.Visible = true;
      xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
      this.chartControlInt.Diagram = xyDiagram1;
      this.chartControlInt.Dock = System.Windows.Forms.DockStyle.Fill;
      this.chartControlInt.Enabled = false;
      this.chartControlInt.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
      this.chartControlInt.Location = new System.Drawing.Point(8, 120);
      this.chartControlInt.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      this.chartControlInt.Name = "chartControlInt";
      pointSeriesLabel1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Empty;
      pointSeriesLabel1.LineLength = 19;
      pointSeriesLabel1.LineVisible = false;
      series1.Label = pointSeriesLabel1;
      series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
      series1.Name = "Maximum plans generated";
      series1.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint1,
            seriesPoint2,
            seriesPoint3,
            seriesPoint4,
            seriesPoint5});
      lineSeriesView1.Color = System.Drawing.Color.CornflowerBlue;
      lineSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
      series1.View = lineSeriesView1;
      this.chartControlInt.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1};
      pointSeriesLabel2.LineVisible = true;
      this.chartControlInt.SeriesTemplate.Label = pointSeriesLabel2;
      this.chartControlInt.SeriesTemplate.View = lineSeriesView2;
      this.chartControlInt.Size = new System.Drawing.Size(447, 212);
      this.chartControlInt.TabIndex = 0;
      // 
      // lblDesc1
      // 
      this.lblDesc1.AutoSize = true;
      this.tableLayoutPanel1.SetColumnSpan(this.lblDesc1, 4);
      this.lblDesc1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblDesc1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDesc1.Location = new System.Drawing.Point(8, 62);
      this.lblDesc1.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      this.lblDesc1.Name = "lblDesc1";
      this.lblDesc1.Size = new System.Drawing.Size(447, 52);
      this.lblDesc1.TabIndex = 1;
      this.lblDesc1.Text = resources.GetString("lblDesc1.Text");
      // 
      // rdgCustomOptzInt
      // 
      this.tableLayoutPanel1.SetColumnSpan(this.rdgCustomOptzInt, 4);
      this.rdgCustomOptzInt.Location = new System.Drawing.Point(5, 9);
      this.rdgCustomOptzInt.Name = "rdgCustomOptzInt";
      this.rdgCustomOptzInt.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.rdgCustomOptzInt.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.rdgCustomOptzInt.Properties.Appearance.Options.UseBackColor = true;
      this.rdgCustomOptzInt.Properties.Appearance.Options.UseFont = true;
      this.rdgCustomOptzInt.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.rdgCustomOptzInt.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Predefined", "Pre&defined Settings"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(C_CUSTOM, "&Use Extended Total Quota")});
      this.rdgCustomOptzInt.Size = new System.Drawing.Size(300, 21);
      this.rdgCustomOptzInt.TabIndex = 1;
      this.rdgCustomOptzInt.SelectedIndexChanged += new System.EventHandler(this.rdgCustomOptzInt_SelectedIndexChanged);
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 4;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.chartControlInt, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.lblDesc1, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.rdgCustomOptzInt, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.lblTotalQuota, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.cbeSetName1, 3, 1);
      this.tableLayoutPanel1.Controls.Add(this.speTotalQuota, 1, 1);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 21);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(2, 6, 6, 6);
      this.tableLayoutPanel1.RowCount = 5;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.Size = new System.Drawing.Size(464, 409);
      this.tableLayoutPanel1.TabIndex = 33;
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.AutoSize = true;
      this.tableLayoutPanel2.ColumnCount = 9;
      this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 4);
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.Controls.Add(this.tkbIntLevel, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 1);
      this.tableLayoutPanel2.Controls.Add(this.labelControl3, 4, 1);
      this.tableLayoutPanel2.Controls.Add(this.labelControl2, 2, 1);
      this.tableLayoutPanel2.Controls.Add(this.labelControl4, 6, 1);
      this.tableLayoutPanel2.Controls.Add(this.labelControl5, 8, 1);
      this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 338);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 2;
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel2.Size = new System.Drawing.Size(450, 62);
      this.tableLayoutPanel2.TabIndex = 4;
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(9, 34);
      this.labelControl1.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(6, 13);
      this.labelControl1.TabIndex = 4;
      this.labelControl1.Text = "1";
      // 
      // labelControl3
      // 
      this.labelControl3.Location = new System.Drawing.Point(221, 34);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(6, 13);
      this.labelControl3.TabIndex = 6;
      this.labelControl3.Text = "3";
      // 
      // labelControl2
      // 
      this.labelControl2.Location = new System.Drawing.Point(115, 34);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(6, 13);
      this.labelControl2.TabIndex = 5;
      this.labelControl2.Text = "2";
      // 
      // labelControl4
      // 
      this.labelControl4.Location = new System.Drawing.Point(327, 34);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(6, 13);
      this.labelControl4.TabIndex = 7;
      this.labelControl4.Text = "4";
      // 
      // labelControl5
      // 
      this.labelControl5.Location = new System.Drawing.Point(433, 34);
      this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new System.Drawing.Size(6, 13);
      this.labelControl5.TabIndex = 8;
      this.labelControl5.Text = "5";
      // 
      // ucPrefPlanGuideInt
      // 
      this.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
      this.Appearance.Options.UseFont = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "ucPrefPlanGuideInt";
      ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
      this.grpContent.ResumeLayout(false);
      this.grpContent.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.speTotalQuota.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbeSetName1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tkbIntLevel.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tkbIntLevel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chartControlInt)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rdgCustomOptzInt.Properties)).EndInit();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl lblCustomTotalQuotaHints;
    private DevExpress.XtraEditors.SpinEdit speTotalQuota;
    private DevExpress.XtraEditors.LabelControl lblTotalQuota;
    private DevExpress.XtraEditors.ComboBoxEdit cbeSetName1;
    public DevExpress.XtraEditors.TrackBarControl tkbIntLevel;
    private DevExpress.XtraCharts.ChartControl chartControlInt;
    private System.Windows.Forms.Label lblDesc1;
    private DevExpress.XtraEditors.RadioGroup rdgCustomOptzInt;
    private System.Windows.Forms.HelpProvider hpOptions;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.LabelControl labelControl5;
  }
}
