using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucPrefIndexInt : ZenmeMex.Preferences.ucPrefBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrefIndexInt));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.SeriesPoint seriesPoint1 = new DevExpress.XtraCharts.SeriesPoint(((object)(1D)), new object[] {
            ((object)(30D))});
            DevExpress.XtraCharts.SeriesPoint seriesPoint2 = new DevExpress.XtraCharts.SeriesPoint(((object)(2D)), new object[] {
            ((object)(100D))});
            DevExpress.XtraCharts.SeriesPoint seriesPoint3 = new DevExpress.XtraCharts.SeriesPoint(((object)(3D)), new object[] {
            ((object)(180D))});
            DevExpress.XtraCharts.SeriesPoint seriesPoint4 = new DevExpress.XtraCharts.SeriesPoint(((object)(4D)), new object[] {
            ((object)(400D))});
            DevExpress.XtraCharts.SeriesPoint seriesPoint5 = new DevExpress.XtraCharts.SeriesPoint(((object)(5D)), new object[] {
            ((object)(1000D))});
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            this.grpIntLev = new DevExpress.XtraEditors.GroupControl();
            this.grdTrbBar = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblpre = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl3 = new DevExpress.XtraEditors.LabelControl();
            this.lbl4 = new DevExpress.XtraEditors.LabelControl();
            this.lbl5 = new DevExpress.XtraEditors.LabelControl();
            this.lbl1 = new DevExpress.XtraEditors.LabelControl();
            this.trbIndexIntLevel = new DevExpress.XtraEditors.TrackBarControl();
            this.lbl2 = new DevExpress.XtraEditors.LabelControl();
            this.chtIntelligence = new DevExpress.XtraCharts.ChartControl();
            this.rgpIdxInt = new DevExpress.XtraEditors.RadioGroup();
            this.hpIndexInt = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpIntLev)).BeginInit();
            this.grpIntLev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTrbBar)).BeginInit();
            this.grdTrbBar.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbIndexIntLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbIndexIntLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtIntelligence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgpIdxInt.Properties)).BeginInit();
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
            // 
            // pnlSpace
            // 
            resources.ApplyResources(this.pnlSpace, "pnlSpace");
            this.pnlSpace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pnlSpace.Appearance.Font")));
            this.pnlSpace.Appearance.Options.UseFont = true;
            this.hpIndexInt.SetShowHelp(this.pnlSpace, ((bool)(resources.GetObject("pnlSpace.ShowHelp"))));
            // 
            // grpIntLev
            // 
            this.grpIntLev.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpIntLev.Appearance.BackColor")));
            this.grpIntLev.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.grpIntLev, "grpIntLev");
            this.grpIntLev.Controls.Add(this.grdTrbBar);
            this.grpIntLev.Controls.Add(this.rgpIdxInt);
            this.grpIntLev.Name = "grpIntLev";
            // 
            // grdTrbBar
            // 
            this.grdTrbBar.Appearance.Options.UseFont = true;
            this.grdTrbBar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grdTrbBar.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.grdTrbBar, "grdTrbBar");
            this.grdTrbBar.Name = "grdTrbBar";
            this.grdTrbBar.ShowCaption = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblpre, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.chtIntelligence, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblpre
            // 
            this.lblpre.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblpre.Appearance.BackColor")));
            this.lblpre.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblpre.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.lblpre, "lblpre");
            this.lblpre.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblpre.LineLocation = DevExpress.XtraEditors.LineLocation.Top;
            this.lblpre.Name = "lblpre";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbl3, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl4, 6, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl5, 8, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.trbIndexIntLevel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl2, 2, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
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
            // lbl5
            // 
            this.lbl5.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lbl5.Appearance.BackColor")));
            this.lbl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.lbl5, "lbl5");
            this.lbl5.Name = "lbl5";
            // 
            // lbl1
            // 
            this.lbl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lbl1.Appearance.BackColor")));
            this.lbl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.lbl1, "lbl1");
            this.lbl1.Name = "lbl1";
            // 
            // trbIndexIntLevel
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.trbIndexIntLevel, 9);
            resources.ApplyResources(this.trbIndexIntLevel, "trbIndexIntLevel");
            this.trbIndexIntLevel.Name = "trbIndexIntLevel";
            this.trbIndexIntLevel.Properties.AllowFocused = false;
            this.trbIndexIntLevel.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("trbIndexIntLevel.Properties.Appearance.BackColor")));
            this.trbIndexIntLevel.Properties.Appearance.Options.UseBackColor = true;
            this.trbIndexIntLevel.Properties.LargeChange = 1;
            this.trbIndexIntLevel.Properties.LookAndFeel.SkinName = "Caramel";
            this.trbIndexIntLevel.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.trbIndexIntLevel.Properties.Maximum = 5;
            this.trbIndexIntLevel.Properties.Minimum = 1;
            this.trbIndexIntLevel.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbIndexIntLevel.Properties.EditValueChanged += new System.EventHandler(this.trbIndexIntLevel_ValueChanged);
            this.trbIndexIntLevel.Value = 1;
            // 
            // lbl2
            // 
            this.lbl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lbl2.Appearance.BackColor")));
            this.lbl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.lbl2, "lbl2");
            this.lbl2.Name = "lbl2";
            // 
            // chtIntelligence
            // 
            this.chtIntelligence.AppearanceNameSerializable = "In A Fog";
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
            xyDiagram1.AxisY.Range.MaxValueSerializable = "1100";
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
            // rgpIdxInt
            // 
            resources.ApplyResources(this.rgpIdxInt, "rgpIdxInt");
            this.rgpIdxInt.Name = "rgpIdxInt";
            this.rgpIdxInt.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rgpIdxInt.Properties.Appearance.BackColor")));
            this.rgpIdxInt.Properties.Appearance.Options.UseBackColor = true;
            this.rgpIdxInt.Properties.Appearance.Options.UseFont = true;
            this.rgpIdxInt.Properties.AppearanceDisabled.Options.UseFont = true;
            this.rgpIdxInt.Properties.AppearanceFocused.Options.UseFont = true;
            this.rgpIdxInt.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.rgpIdxInt.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgpIdxInt.Properties.Columns = 1;
            this.rgpIdxInt.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("rgpIdxInt.Properties.Items"), resources.GetString("rgpIdxInt.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("rgpIdxInt.Properties.Items2"), resources.GetString("rgpIdxInt.Properties.Items3"))});
            this.rgpIdxInt.SelectedIndexChanged += new System.EventHandler(this.rgpIdxInt_SelectedIndexChanged);
            // 
            // ucPrefIndexInt
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucPrefIndexInt.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grpIntLev);
            this.Name = "ucPrefIndexInt";
            this.Controls.SetChildIndex(this.grpContent, 0);
            this.Controls.SetChildIndex(this.pnlSpace, 0);
            this.Controls.SetChildIndex(this.grpIntLev, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpIntLev)).EndInit();
            this.grpIntLev.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTrbBar)).EndInit();
            this.grdTrbBar.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbIndexIntLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbIndexIntLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtIntelligence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgpIdxInt.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
        private DevExpress.XtraEditors.GroupControl grpIntLev;
        private DevExpress.XtraCharts.ChartControl chtIntelligence;
        private DevExpress.XtraEditors.RadioGroup rgpIdxInt;
        private DevExpress.XtraEditors.GroupControl grdTrbBar;
        private DevExpress.XtraEditors.LabelControl lblpre;
        private DevExpress.XtraEditors.LabelControl lbl5;
        private DevExpress.XtraEditors.LabelControl lbl4;
        private DevExpress.XtraEditors.LabelControl lbl3;
        private DevExpress.XtraEditors.LabelControl lbl2;
        private DevExpress.XtraEditors.LabelControl lbl1;
        private DevExpress.XtraEditors.TrackBarControl trbIndexIntLevel;
        private System.Windows.Forms.HelpProvider hpIndexInt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

    }
}
