namespace ZenmeMex.SQLSvr.SQLLab
{
    partial class ucPrefOptIndexInt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrefOptIndexInt));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.SeriesPoint seriesPoint1 = new DevExpress.XtraCharts.SeriesPoint(1D, new object[] { ((object)(125D)) });
            DevExpress.XtraCharts.SeriesPoint seriesPoint2 = new DevExpress.XtraCharts.SeriesPoint(2D, new object[] { ((object)(1000D)) });
            DevExpress.XtraCharts.SeriesPoint seriesPoint3 = new DevExpress.XtraCharts.SeriesPoint(3D, new object[] { ((object)(5125D)) });
            DevExpress.XtraCharts.SeriesPoint seriesPoint4 = new DevExpress.XtraCharts.SeriesPoint(4D, new object[] { ((object)(28290D)) });
            DevExpress.XtraCharts.SeriesPoint seriesPoint5 = new DevExpress.XtraCharts.SeriesPoint(5D, new object[] { ((object)(67035D)) });
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            this.grpIntLev = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.rgpOptInt = new DevExpress.XtraEditors.RadioGroup();
            this.tableLayoutPanelTrabbar = new System.Windows.Forms.TableLayoutPanel();
            this.chtIntelligence = new DevExpress.XtraCharts.ChartControl();
            this.lblpre = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl5 = new DevExpress.XtraEditors.LabelControl();
            this.lbl3 = new DevExpress.XtraEditors.LabelControl();
            this.lbl4 = new DevExpress.XtraEditors.LabelControl();
            this.lbl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbl1 = new DevExpress.XtraEditors.LabelControl();
            this.trbOptIntLevel = new DevExpress.XtraEditors.TrackBarControl();
            this.hpOptInt = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            this.grpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpIntLev)).BeginInit();
            this.grpIntLev.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgpOptInt.Properties)).BeginInit();
            this.tableLayoutPanelTrabbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chtIntelligence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbOptIntLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOptIntLevel.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpContent
            // 
            this.grpContent.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("grpContent.Appearance.Font")));
            this.grpContent.Appearance.Options.UseFont = true;
            this.grpContent.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("grpContent.AppearanceCaption.Font")));
            this.grpContent.AppearanceCaption.Options.UseFont = true;
            resources.ApplyResources(this.grpContent, "grpContent");
            this.grpContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpContent.Controls.Add(this.grpIntLev);
            // 
            // pnlSpace
            // 
            this.pnlSpace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pnlSpace.Appearance.Font")));
            this.pnlSpace.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pnlSpace, "pnlSpace");
            this.hpOptInt.SetShowHelp(this.pnlSpace, ((bool)(resources.GetObject("pnlSpace.ShowHelp"))));
            // 
            // grpIntLev
            // 
            resources.ApplyResources(this.grpIntLev, "grpIntLev");
            this.grpIntLev.Controls.Add(this.tableLayoutPanel3);
            this.grpIntLev.Name = "grpIntLev";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.rgpOptInt, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanelTrabbar, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // rgpOptInt
            // 
            resources.ApplyResources(this.rgpOptInt, "rgpOptInt");
            this.rgpOptInt.Name = "rgpOptInt";
            this.rgpOptInt.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rgpOptInt.Properties.Appearance.BackColor")));
            this.rgpOptInt.Properties.Appearance.Options.UseBackColor = true;
            this.rgpOptInt.Properties.Appearance.Options.UseFont = true;
            this.rgpOptInt.Properties.AppearanceDisabled.Options.UseFont = true;
            this.rgpOptInt.Properties.AppearanceFocused.Options.UseFont = true;
            this.rgpOptInt.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.rgpOptInt.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgpOptInt.Properties.Columns = 1;
            this.rgpOptInt.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("rgpOptInt.Properties.Items"), resources.GetString("rgpOptInt.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("rgpOptInt.Properties.Items2"), resources.GetString("rgpOptInt.Properties.Items3"))});
            this.rgpOptInt.SelectedIndexChanged += new System.EventHandler(this.rgpOptInt_SelectedIndexChanged);
            // 
            // tableLayoutPanelTrabbar
            // 
            resources.ApplyResources(this.tableLayoutPanelTrabbar, "tableLayoutPanelTrabbar");
            this.tableLayoutPanelTrabbar.Controls.Add(this.chtIntelligence, 0, 2);
            this.tableLayoutPanelTrabbar.Controls.Add(this.lblpre, 0, 1);
            this.tableLayoutPanelTrabbar.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanelTrabbar.Name = "tableLayoutPanelTrabbar";
            // 
            // chtIntelligence
            // 
            this.chtIntelligence.AppearanceNameSerializable = "In A Fog";
            this.chtIntelligence.BorderOptions.Color = System.Drawing.Color.Gray;
            this.chtIntelligence.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.AxisX.GridSpacingAuto = false;
            xyDiagram1.AxisX.MinorCount = 1;
            xyDiagram1.AxisX.Range.Auto = false;
            xyDiagram1.AxisX.Range.MaxValueSerializable = "5.2";
            xyDiagram1.AxisX.Range.MinValueSerializable = "0.8";
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.Tickmarks.Visible = false;
            xyDiagram1.AxisX.Title.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            xyDiagram1.AxisX.Title.Text = resources.GetString("resource.Text");
            xyDiagram1.AxisX.Title.TextColor = System.Drawing.Color.RoyalBlue;
            xyDiagram1.AxisX.Title.Visible = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Range.Auto = false;
            xyDiagram1.AxisY.Range.MaxValueSerializable = "75000";
            xyDiagram1.AxisY.Range.MinValueSerializable = "0";
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisY.Tickmarks.Visible = false;
            xyDiagram1.AxisY.Title.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            xyDiagram1.AxisY.Title.Text = resources.GetString("resource.Text1");
            xyDiagram1.AxisY.Title.TextColor = System.Drawing.Color.RoyalBlue;
            xyDiagram1.AxisY.Title.Visible = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chtIntelligence.Diagram = xyDiagram1;
            resources.ApplyResources(this.chtIntelligence, "chtIntelligence");
            this.chtIntelligence.Legend.AlignmentHorizontal = ((DevExpress.XtraCharts.LegendAlignmentHorizontal)(resources.GetObject("chtIntelligence.Legend.AlignmentHorizontal")));
            this.chtIntelligence.Name = "chtIntelligence";
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Empty;
            pointSeriesLabel1.LineLength = 19;
            pointSeriesLabel1.LineVisible = false;
            series1.Label = pointSeriesLabel1;
            series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series1, "series1");
            series1.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint1,
            seriesPoint2,
            seriesPoint3,
            seriesPoint4,
            seriesPoint5});
            lineSeriesView1.Color = System.Drawing.Color.CornflowerBlue;
            lineSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
            series1.View = lineSeriesView1;
            this.chtIntelligence.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1};
            sideBySideBarSeriesLabel1.LineVisible = true;
            this.chtIntelligence.SeriesTemplate.Label = sideBySideBarSeriesLabel1;
            // 
            // lblpre
            // 
            this.lblpre.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblpre.Appearance.BackColor")));
            this.lblpre.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblpre.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.lblpre, "lblpre");
            this.lblpre.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblpre.LineLocation = DevExpress.XtraEditors.LineLocation.None;
            this.lblpre.Name = "lblpre";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbl5, 8, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl3, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl4, 6, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl2, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.trbOptIntLevel, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lbl5
            // 
            this.lbl5.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lbl5.Appearance.BackColor")));
            this.lbl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.lbl5, "lbl5");
            this.lbl5.Name = "lbl5";
            // 
            // lbl3
            // 
            this.lbl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lbl3.Appearance.BackColor")));
            this.lbl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.lbl3, "lbl3");
            this.lbl3.Name = "lbl3";
            // 
            // lbl4
            // 
            this.lbl4.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lbl4.Appearance.BackColor")));
            this.lbl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.lbl4, "lbl4");
            this.lbl4.Name = "lbl4";
            // 
            // lbl2
            // 
            this.lbl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lbl2.Appearance.BackColor")));
            this.lbl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.lbl2, "lbl2");
            this.lbl2.Name = "lbl2";
            // 
            // lbl1
            // 
            this.lbl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lbl1.Appearance.BackColor")));
            this.lbl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.lbl1, "lbl1");
            this.lbl1.Name = "lbl1";
            // 
            // trbOptIntLevel
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.trbOptIntLevel, 9);
            resources.ApplyResources(this.trbOptIntLevel, "trbOptIntLevel");
            this.trbOptIntLevel.Name = "trbOptIntLevel";
            this.trbOptIntLevel.Properties.AllowFocused = false;
            this.trbOptIntLevel.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("trbOptIntLevel.Properties.Appearance.BackColor")));
            this.trbOptIntLevel.Properties.Appearance.Options.UseBackColor = true;
            this.trbOptIntLevel.Properties.AutoSize = false;
            this.trbOptIntLevel.Properties.LargeChange = 1;
            this.trbOptIntLevel.Properties.LookAndFeel.SkinName = "Caramel";
            this.trbOptIntLevel.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.trbOptIntLevel.Properties.Maximum = 5;
            this.trbOptIntLevel.Properties.Minimum = 1;
            this.trbOptIntLevel.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOptIntLevel.Properties.EditValueChanged += new System.EventHandler(this.trbOptIntLevel_ValueChanged);
            this.hpOptInt.SetShowHelp(this.trbOptIntLevel, ((bool)(resources.GetObject("trbOptIntLevel.ShowHelp"))));
            this.trbOptIntLevel.Value = 5;
            // 
            // ucPrefOptIndexInt
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucPrefOptIndexInt.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Name = "ucPrefOptIndexInt";
            this.hpOptInt.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            this.grpContent.ResumeLayout(false);
            this.grpContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpIntLev)).EndInit();
            this.grpIntLev.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgpOptInt.Properties)).EndInit();
            this.tableLayoutPanelTrabbar.ResumeLayout(false);
            this.tableLayoutPanelTrabbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtIntelligence)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbOptIntLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOptIntLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grpIntLev;
        private DevExpress.XtraCharts.ChartControl chtIntelligence;
        private DevExpress.XtraEditors.RadioGroup rgpOptInt;
        private DevExpress.XtraEditors.LabelControl lbl5;
        private DevExpress.XtraEditors.LabelControl lbl4;
        private DevExpress.XtraEditors.LabelControl lbl3;
        private DevExpress.XtraEditors.LabelControl lbl2;
        private DevExpress.XtraEditors.LabelControl lbl1;
        private DevExpress.XtraEditors.LabelControl lblpre;
        private DevExpress.XtraEditors.TrackBarControl trbOptIntLevel;
        private System.Windows.Forms.HelpProvider hpOptInt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTrabbar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    }
}
