/*
 * Builds a docked alternatives grid above two side-by-side SQL text-and-plan panes, with popup
 * layout pickers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabCompareScenario : ZenmeMex.Common.AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// Init and layout stay suspended until every property and handler is set, then resume
        /// together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraLayout.LayoutControlItem LayPicPTB;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLLabCompareScenario));
            this.picPLR = new DevExpress.XtraEditors.PictureEdit();
            this.LayViewStyle = new DevExpress.XtraLayout.LayoutControl();
            this.radPlanTB = new DevExpress.XtraEditors.CheckEdit();
            this.picPTB = new DevExpress.XtraEditors.PictureEdit();
            this.picSTB = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.radSQLTB = new DevExpress.XtraEditors.CheckEdit();
            this.picSPTB = new DevExpress.XtraEditors.PictureEdit();
            this.radSQLPlanTB = new DevExpress.XtraEditors.CheckEdit();
            this.picSLR = new DevExpress.XtraEditors.PictureEdit();
            this.radSQLPlanLR = new DevExpress.XtraEditors.CheckEdit();
            this.PicSPLR = new DevExpress.XtraEditors.PictureEdit();
            this.radSQLLR = new DevExpress.XtraEditors.CheckEdit();
            this.radPlanLR = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layTextSPTB = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layTextSPLR = new DevExpress.XtraLayout.EmptySpaceItem();
            this.LayTextPLR = new DevExpress.XtraLayout.EmptySpaceItem();
            this.LayTextSLR = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layPicSPTB = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayPicSTB = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayPicSPLR = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayPicSLR = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayPicPLR = new DevExpress.XtraLayout.LayoutControlItem();
            this.layTextPTB = new DevExpress.XtraLayout.EmptySpaceItem();
            this.LayTextSTB = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
            this.imIconList = new DevExpress.Utils.ImageCollection(this.components);
            this.tlwScenarioExplorer = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucScenarioExplorer = new ucScenarioExplorerGrid();
            this.tlwComparisionScenario = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.pccStyleSelector = new DevExpress.XtraEditors.PopupContainerControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.splitContainerControl_WholePanel = new DevExpress.XtraEditors.SplitContainerControl();
            this.ucSQLLabTextEditor_Plan = new ucSQLLabTextEditor();
            this.splitContainerControl_Vertical = new DevExpress.XtraEditors.SplitContainerControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.pccStyleSelector_PlanGuide = new DevExpress.XtraEditors.PopupContainerControl();
            this.LayViewStyle_PlanGuide = new DevExpress.XtraLayout.LayoutControl();
            this.radPlanTB_PlanGuide = new DevExpress.XtraEditors.CheckEdit();
            this.pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
            this.radSQLPlanTB_PlanGuide = new DevExpress.XtraEditors.CheckEdit();
            this.pictureEdit5 = new DevExpress.XtraEditors.PictureEdit();
            this.radPlanLR_PlanGuide = new DevExpress.XtraEditors.CheckEdit();
            this.pictureEdit6 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit7 = new DevExpress.XtraEditors.PictureEdit();
            this.radSQLPlanLR_PlanGuide = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.ucSQLTextAndPlan_Left = new ucSQLTextAndPlan();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.ucSQLTextAndPlan_Right = new ucSQLTextAndPlan();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.dockContainerContainer1 = new ActiproSoftware.UIStudio.Dock.DockContainerContainer();
            this.toolWindowContainer4 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.barMagComparison = new DevExpress.XtraBars.BarManager(this.components);
            this.barViewStyle = new DevExpress.XtraBars.Bar();
            this.barEditItemViewStyle = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemPopupContainerEdit_ViewStyle = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.barBtnSwap = new DevExpress.XtraBars.BarButtonItem();
            this.barChangeGridVisableRows = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemPopupContainerEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnGridLayout = new DevExpress.XtraBars.BarEditItem();
            LayPicPTB = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(LayPicPTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPLR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayViewStyle)).BeginInit();
            this.LayViewStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPlanTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSPTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLPlanTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSLR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLPlanLR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSPLR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLLR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPlanLR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTextSPTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTextSPLR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayTextPLR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayTextSLR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPicSPTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayPicSTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayPicSPLR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayPicSLR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayPicPLR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTextPTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayTextSTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imIconList)).BeginInit();
            this.tlwScenarioExplorer.SuspendLayout();
            this.tlwComparisionScenario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pccStyleSelector)).BeginInit();
            this.pccStyleSelector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_WholePanel)).BeginInit();
            this.splitContainerControl_WholePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Vertical)).BeginInit();
            this.splitContainerControl_Vertical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pccStyleSelector_PlanGuide)).BeginInit();
            this.pccStyleSelector_PlanGuide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LayViewStyle_PlanGuide)).BeginInit();
            this.LayViewStyle_PlanGuide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPlanTB_PlanGuide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLPlanTB_PlanGuide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPlanLR_PlanGuide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLPlanLR_PlanGuide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.toolWindowContainer3.SuspendLayout();
            this.dockContainerContainer1.SuspendLayout();
            this.toolWindowContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barMagComparison)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit_ViewStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            this.SuspendLayout();
            // 
            // LayPicPTB
            // 
            LayPicPTB.Control = this.picPLR;
            LayPicPTB.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            LayPicPTB.CustomizationFormText = "LayPicPTB";
            LayPicPTB.Location = new System.Drawing.Point(25, 74);
            LayPicPTB.Name = "LayPicPTB";
            LayPicPTB.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            LayPicPTB.Size = new System.Drawing.Size(35, 37);
            LayPicPTB.Text = "LayPicPTB";
            LayPicPTB.TextSize = new System.Drawing.Size(0, 0);
            LayPicPTB.TextToControlDistance = 0;
            LayPicPTB.TextVisible = false;
            LayPicPTB.TrimClientAreaToControl = false;
            // 
            // picPLR
            // 
            this.picPLR.EditValue = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_ViewStyle_Plan_LeftRight;
            this.picPLR.Location = new System.Drawing.Point(32, 81);
            this.picPLR.Name = "picPLR";
            this.picPLR.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picPLR.Properties.ReadOnly = true;
            this.picPLR.Size = new System.Drawing.Size(35, 37);
            this.picPLR.StyleController = this.LayViewStyle;
            this.picPLR.TabIndex = 20;
            this.picPLR.Click += new System.EventHandler(this.radPlanLR_Click);
            // 
            // LayViewStyle
            // 
            this.LayViewStyle.AllowCustomizationMenu = false;
            this.LayViewStyle.Controls.Add(this.radPlanTB);
            this.LayViewStyle.Controls.Add(this.picPTB);
            this.LayViewStyle.Controls.Add(this.picSTB);
            this.LayViewStyle.Controls.Add(this.pictureEdit1);
            this.LayViewStyle.Controls.Add(this.radSQLTB);
            this.LayViewStyle.Controls.Add(this.picSPTB);
            this.LayViewStyle.Controls.Add(this.radSQLPlanTB);
            this.LayViewStyle.Controls.Add(this.picSLR);
            this.LayViewStyle.Controls.Add(this.radSQLPlanLR);
            this.LayViewStyle.Controls.Add(this.PicSPLR);
            this.LayViewStyle.Controls.Add(this.radSQLLR);
            this.LayViewStyle.Controls.Add(this.picPLR);
            this.LayViewStyle.Controls.Add(this.radPlanLR);
            this.LayViewStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayViewStyle.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.LayViewStyle.Location = new System.Drawing.Point(0, 0);
            this.LayViewStyle.Name = "LayViewStyle";
            this.LayViewStyle.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2521, 515, 250, 350);
            this.LayViewStyle.Root = this.layoutControlGroup1;
            this.LayViewStyle.Size = new System.Drawing.Size(436, 125);
            this.LayViewStyle.TabIndex = 0;
            this.LayViewStyle.Text = "layoutControl1";
            // 
            // radPlanTB
            // 
            this.radPlanTB.Location = new System.Drawing.Point(221, 90);
            this.radPlanTB.Name = "radPlanTB";
            this.radPlanTB.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.radPlanTB.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.radPlanTB.Properties.RadioGroupIndex = 1;
            this.radPlanTB.Size = new System.Drawing.Size(25, 19);
            this.radPlanTB.StyleController = this.LayViewStyle;
            this.radPlanTB.TabIndex = 5;
            this.radPlanTB.TabStop = false;
            this.radPlanTB.Click += new System.EventHandler(this.radPlanTB_Click);
            // 
            // picPTB
            // 
            this.picPTB.EditValue = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_ViewStyle_Plan_TopBottom;
            this.picPTB.Location = new System.Drawing.Point(246, 81);
            this.picPTB.Name = "picPTB";
            this.picPTB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picPTB.Size = new System.Drawing.Size(29, 37);
            this.picPTB.StyleController = this.LayViewStyle;
            this.picPTB.TabIndex = 23;
            this.picPTB.Click += new System.EventHandler(this.radPlanTB_Click);
            // 
            // picSTB
            // 
            this.picSTB.EditValue = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_ViewStyle_SQL_TopBottom;
            this.picSTB.Location = new System.Drawing.Point(246, 44);
            this.picSTB.Name = "picSTB";
            this.picSTB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picSTB.Size = new System.Drawing.Size(29, 37);
            this.picSTB.StyleController = this.LayViewStyle;
            this.picSTB.TabIndex = 22;
            this.picSTB.Click += new System.EventHandler(this.radSQLTB_Click);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Location = new System.Drawing.Point(2, 2);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit1.Size = new System.Drawing.Size(109, 38);
            this.pictureEdit1.StyleController = this.LayViewStyle;
            this.pictureEdit1.TabIndex = 17;
            // 
            // radSQLTB
            // 
            this.radSQLTB.Location = new System.Drawing.Point(221, 53);
            this.radSQLTB.Name = "radSQLTB";
            this.radSQLTB.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.radSQLTB.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.radSQLTB.Properties.RadioGroupIndex = 1;
            this.radSQLTB.Size = new System.Drawing.Size(25, 19);
            this.radSQLTB.StyleController = this.LayViewStyle;
            this.radSQLTB.TabIndex = 3;
            this.radSQLTB.TabStop = false;
            this.radSQLTB.Click += new System.EventHandler(this.radSQLTB_Click);
            // 
            // picSPTB
            // 
            this.picSPTB.EditValue = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_ViewStyle_SQLPlan_TopBottom;
            this.picSPTB.Location = new System.Drawing.Point(246, 7);
            this.picSPTB.Name = "picSPTB";
            this.picSPTB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picSPTB.Size = new System.Drawing.Size(29, 37);
            this.picSPTB.StyleController = this.LayViewStyle;
            this.picSPTB.TabIndex = 21;
            this.picSPTB.Click += new System.EventHandler(this.radSQLPlanTB_Click);
            // 
            // radSQLPlanTB
            // 
            this.radSQLPlanTB.Location = new System.Drawing.Point(221, 16);
            this.radSQLPlanTB.Name = "radSQLPlanTB";
            this.radSQLPlanTB.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.radSQLPlanTB.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.radSQLPlanTB.Properties.RadioGroupIndex = 1;
            this.radSQLPlanTB.Size = new System.Drawing.Size(25, 19);
            this.radSQLPlanTB.StyleController = this.LayViewStyle;
            this.radSQLPlanTB.TabIndex = 4;
            this.radSQLPlanTB.TabStop = false;
            this.radSQLPlanTB.CheckStateChanged += new System.EventHandler(this.radSQLPlanTB_CheckStateChanged);
            this.radSQLPlanTB.Click += new System.EventHandler(this.radSQLPlanTB_Click);
            // 
            // picSLR
            // 
            this.picSLR.EditValue = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_ViewStyle_SQL_LeftRight;
            this.picSLR.Location = new System.Drawing.Point(32, 44);
            this.picSLR.Name = "picSLR";
            this.picSLR.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picSLR.Size = new System.Drawing.Size(35, 37);
            this.picSLR.StyleController = this.LayViewStyle;
            this.picSLR.TabIndex = 19;
            this.picSLR.Click += new System.EventHandler(this.radSQLLR_Click);
            // 
            // radSQLPlanLR
            // 
            this.radSQLPlanLR.Location = new System.Drawing.Point(7, 16);
            this.radSQLPlanLR.Name = "radSQLPlanLR";
            this.radSQLPlanLR.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.radSQLPlanLR.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.radSQLPlanLR.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.radSQLPlanLR.Properties.RadioGroupIndex = 1;
            this.radSQLPlanLR.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radSQLPlanLR.Size = new System.Drawing.Size(25, 19);
            this.radSQLPlanLR.StyleController = this.LayViewStyle;
            this.radSQLPlanLR.TabIndex = 2;
            this.radSQLPlanLR.TabStop = false;
            this.radSQLPlanLR.Click += new System.EventHandler(this.radSQLPlanLR_Click);
            // 
            // PicSPLR
            // 
            this.PicSPLR.EditValue = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_ViewStyle_SQLPlan_LeftRight;
            this.PicSPLR.Location = new System.Drawing.Point(32, 7);
            this.PicSPLR.Name = "PicSPLR";
            this.PicSPLR.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PicSPLR.Size = new System.Drawing.Size(35, 37);
            this.PicSPLR.StyleController = this.LayViewStyle;
            this.PicSPLR.TabIndex = 18;
            this.PicSPLR.Click += new System.EventHandler(this.radSQLPlanLR_Click);
            // 
            // radSQLLR
            // 
            this.radSQLLR.Location = new System.Drawing.Point(7, 53);
            this.radSQLLR.Name = "radSQLLR";
            this.radSQLLR.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.radSQLLR.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.radSQLLR.Properties.RadioGroupIndex = 1;
            this.radSQLLR.Size = new System.Drawing.Size(25, 19);
            this.radSQLLR.StyleController = this.LayViewStyle;
            this.radSQLLR.TabIndex = 1;
            this.radSQLLR.TabStop = false;
            this.radSQLLR.Click += new System.EventHandler(this.radSQLLR_Click);
            // 
            // radPlanLR
            // 
            this.radPlanLR.Location = new System.Drawing.Point(7, 90);
            this.radPlanLR.Name = "radPlanLR";
            this.radPlanLR.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.radPlanLR.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.radPlanLR.Properties.RadioGroupIndex = 1;
            this.radPlanLR.Size = new System.Drawing.Size(25, 19);
            this.radPlanLR.StyleController = this.LayViewStyle;
            this.radPlanLR.TabIndex = 1;
            this.radPlanLR.TabStop = false;
            this.radPlanLR.Click += new System.EventHandler(this.radPlanLR_Click);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.pictureEdit1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(110, 39);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layTextSPTB,
            this.layTextSPLR,
            this.LayTextPLR,
            this.LayTextSLR,
            this.layPicSPTB,
            this.LayPicSTB,
            this.LayPicSPLR,
            this.LayPicSLR,
            this.LayPicPLR,
            this.layTextPTB,
            this.LayTextSTB,
            this.layoutControlItem4,
            this.layoutControlItem7,
            LayPicPTB,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem1,
            this.layoutControlItem6});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.layoutControlGroup1.Size = new System.Drawing.Size(436, 125);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layTextSPTB
            // 
            this.layTextSPTB.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layTextSPTB.AppearanceItemCaption.Options.UseFont = true;
            this.layTextSPTB.CustomizationFormText = "emptySpaceItem2";
            this.layTextSPTB.Location = new System.Drawing.Point(268, 0);
            this.layTextSPTB.Name = "layTextSPTB";
            this.layTextSPTB.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 5, 5, 5);
            this.layTextSPTB.Size = new System.Drawing.Size(154, 37);
            this.layTextSPTB.Text = C_SQLANDPLANTB;
            this.layTextSPTB.TextSize = new System.Drawing.Size(0, 0);
            this.layTextSPTB.TextVisible = true;
            this.layTextSPTB.Click += new System.EventHandler(this.radSQLPlanTB_Click);
            // 
            // layTextSPLR
            // 
            this.layTextSPLR.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layTextSPLR.AppearanceItemCaption.Options.UseFont = true;
            this.layTextSPLR.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layTextSPLR.CustomizationFormText = C_SQLANDPLANLR;
            this.layTextSPLR.Location = new System.Drawing.Point(60, 0);
            this.layTextSPLR.MaxSize = new System.Drawing.Size(154, 37);
            this.layTextSPLR.MinSize = new System.Drawing.Size(154, 37);
            this.layTextSPLR.Name = "layTextSPLR";
            this.layTextSPLR.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 5, 5, 5);
            this.layTextSPLR.Size = new System.Drawing.Size(154, 37);
            this.layTextSPLR.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layTextSPLR.Text = C_SQLANDPLANLR;
            this.layTextSPLR.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layTextSPLR.TextSize = new System.Drawing.Size(0, 20);
            this.layTextSPLR.TextVisible = true;
            this.layTextSPLR.TrimClientAreaToControl = false;
            this.layTextSPLR.Click += new System.EventHandler(this.radSQLPlanLR_Click);
            // 
            // LayTextPLR
            // 
            this.LayTextPLR.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LayTextPLR.AppearanceItemCaption.Options.UseFont = true;
            this.LayTextPLR.CustomizationFormText = C_PLANONLYLR;
            this.LayTextPLR.Location = new System.Drawing.Point(60, 74);
            this.LayTextPLR.MinSize = new System.Drawing.Size(108, 30);
            this.LayTextPLR.Name = "LayTextPLR";
            this.LayTextPLR.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 5, 5, 5);
            this.LayTextPLR.Size = new System.Drawing.Size(154, 37);
            this.LayTextPLR.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.LayTextPLR.Text = C_PLANONLYLR;
            this.LayTextPLR.TextSize = new System.Drawing.Size(0, 0);
            this.LayTextPLR.TextVisible = true;
            this.LayTextPLR.Click += new System.EventHandler(this.radPlanLR_Click);
            // 
            // LayTextSLR
            // 
            this.LayTextSLR.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LayTextSLR.AppearanceItemCaption.Options.UseFont = true;
            this.LayTextSLR.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.LayTextSLR.CustomizationFormText = C_SQLONLYLR;
            this.LayTextSLR.Location = new System.Drawing.Point(60, 37);
            this.LayTextSLR.MaxSize = new System.Drawing.Size(154, 37);
            this.LayTextSLR.MinSize = new System.Drawing.Size(154, 37);
            this.LayTextSLR.Name = "LayTextSLR";
            this.LayTextSLR.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 5, 5, 5);
            this.LayTextSLR.Size = new System.Drawing.Size(154, 37);
            this.LayTextSLR.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.LayTextSLR.Text = C_SQLONLYLR;
            this.LayTextSLR.TextSize = new System.Drawing.Size(0, 0);
            this.LayTextSLR.TextVisible = true;
            this.LayTextSLR.Click += new System.EventHandler(this.radSQLLR_Click);
            // 
            // layPicSPTB
            // 
            this.layPicSPTB.Control = this.PicSPLR;
            this.layPicSPTB.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layPicSPTB.CustomizationFormText = "layPicSPTB";
            this.layPicSPTB.Location = new System.Drawing.Point(25, 0);
            this.layPicSPTB.Name = "layPicSPTB";
            this.layPicSPTB.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layPicSPTB.Size = new System.Drawing.Size(35, 37);
            this.layPicSPTB.Text = "layPicSPTB";
            this.layPicSPTB.TextSize = new System.Drawing.Size(0, 0);
            this.layPicSPTB.TextToControlDistance = 0;
            this.layPicSPTB.TextVisible = false;
            this.layPicSPTB.TrimClientAreaToControl = false;
            // 
            // LayPicSTB
            // 
            this.LayPicSTB.Control = this.picSLR;
            this.LayPicSTB.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.LayPicSTB.CustomizationFormText = "LayPicSTB";
            this.LayPicSTB.Location = new System.Drawing.Point(25, 37);
            this.LayPicSTB.Name = "LayPicSTB";
            this.LayPicSTB.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.LayPicSTB.Size = new System.Drawing.Size(35, 37);
            this.LayPicSTB.Text = "LayPicSTB";
            this.LayPicSTB.TextSize = new System.Drawing.Size(0, 0);
            this.LayPicSTB.TextToControlDistance = 0;
            this.LayPicSTB.TextVisible = false;
            this.LayPicSTB.TrimClientAreaToControl = false;
            // 
            // LayPicSPLR
            // 
            this.LayPicSPLR.Control = this.picSPTB;
            this.LayPicSPLR.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.LayPicSPLR.CustomizationFormText = "LayPicSPLR";
            this.LayPicSPLR.Location = new System.Drawing.Point(239, 0);
            this.LayPicSPLR.Name = "LayPicSPLR";
            this.LayPicSPLR.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.LayPicSPLR.Size = new System.Drawing.Size(29, 37);
            this.LayPicSPLR.Text = "LayPicSPLR";
            this.LayPicSPLR.TextSize = new System.Drawing.Size(0, 0);
            this.LayPicSPLR.TextToControlDistance = 0;
            this.LayPicSPLR.TextVisible = false;
            this.LayPicSPLR.TrimClientAreaToControl = false;
            // 
            // LayPicSLR
            // 
            this.LayPicSLR.Control = this.picSTB;
            this.LayPicSLR.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.LayPicSLR.CustomizationFormText = "LayPicSLR";
            this.LayPicSLR.Location = new System.Drawing.Point(239, 37);
            this.LayPicSLR.Name = "LayPicSLR";
            this.LayPicSLR.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.LayPicSLR.Size = new System.Drawing.Size(29, 37);
            this.LayPicSLR.Text = "LayPicSLR";
            this.LayPicSLR.TextSize = new System.Drawing.Size(0, 0);
            this.LayPicSLR.TextToControlDistance = 0;
            this.LayPicSLR.TextVisible = false;
            this.LayPicSLR.TrimClientAreaToControl = false;
            // 
            // LayPicPLR
            // 
            this.LayPicPLR.Control = this.picPTB;
            this.LayPicPLR.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.LayPicPLR.CustomizationFormText = "LayPicPLR";
            this.LayPicPLR.Location = new System.Drawing.Point(239, 74);
            this.LayPicPLR.Name = "LayPicPLR";
            this.LayPicPLR.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.LayPicPLR.Size = new System.Drawing.Size(29, 37);
            this.LayPicPLR.Text = "LayPicPLR";
            this.LayPicPLR.TextSize = new System.Drawing.Size(0, 0);
            this.LayPicPLR.TextToControlDistance = 0;
            this.LayPicPLR.TextVisible = false;
            this.LayPicPLR.TrimClientAreaToControl = false;
            // 
            // layTextPTB
            // 
            this.layTextPTB.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layTextPTB.AppearanceItemCaption.Options.UseFont = true;
            this.layTextPTB.CustomizationFormText = C_PLANONLYLR;
            this.layTextPTB.Location = new System.Drawing.Point(268, 74);
            this.layTextPTB.MaxSize = new System.Drawing.Size(154, 37);
            this.layTextPTB.MinSize = new System.Drawing.Size(154, 37);
            this.layTextPTB.Name = "layTextPTB";
            this.layTextPTB.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 5, 5, 5);
            this.layTextPTB.Size = new System.Drawing.Size(154, 37);
            this.layTextPTB.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layTextPTB.Text = C_PLANONLYTB;
            this.layTextPTB.TextSize = new System.Drawing.Size(0, 0);
            this.layTextPTB.TextVisible = true;
            this.layTextPTB.Click += new System.EventHandler(this.radPlanTB_Click);
            // 
            // LayTextSTB
            // 
            this.LayTextSTB.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LayTextSTB.AppearanceItemCaption.Options.UseFont = true;
            this.LayTextSTB.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.LayTextSTB.CustomizationFormText = C_SQLONLYLR;
            this.LayTextSTB.Location = new System.Drawing.Point(268, 37);
            this.LayTextSTB.MaxSize = new System.Drawing.Size(154, 37);
            this.LayTextSTB.MinSize = new System.Drawing.Size(154, 37);
            this.LayTextSTB.Name = "LayTextSTB";
            this.LayTextSTB.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 5, 5, 5);
            this.LayTextSTB.Size = new System.Drawing.Size(154, 37);
            this.LayTextSTB.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.LayTextSTB.Text = C_SQLONLYTB;
            this.LayTextSTB.TextSize = new System.Drawing.Size(0, 0);
            this.LayTextSTB.TextVisible = true;
            this.LayTextSTB.Click += new System.EventHandler(this.radSQLTB_Click);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.radSQLLR;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 37);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem4.Size = new System.Drawing.Size(25, 37);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem4.TrimClientAreaToControl = false;
            this.layoutControlItem4.Click += new System.EventHandler(this.radSQLLR_Click);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.radSQLPlanLR;
            this.layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem7.Size = new System.Drawing.Size(25, 37);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem7.TrimClientAreaToControl = false;
            this.layoutControlItem7.Click += new System.EventHandler(this.radSQLPlanLR_Click);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.radSQLPlanTB;
            this.layoutControlItem8.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(214, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 19);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(19, 19);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem8.Size = new System.Drawing.Size(25, 37);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem8.TrimClientAreaToControl = false;
            this.layoutControlItem8.Click += new System.EventHandler(this.radSQLPlanTB_Click);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.radSQLTB;
            this.layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(214, 37);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem9.Size = new System.Drawing.Size(25, 37);
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem9.TrimClientAreaToControl = false;
            this.layoutControlItem9.Click += new System.EventHandler(this.radSQLTB_Click);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.radPlanLR;
            this.layoutControlItem1.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem1.Name = "layoutControlItem11";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(25, 37);
            this.layoutControlItem1.Text = "layoutControlItem11";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem1.TrimClientAreaToControl = false;
            this.layoutControlItem1.Click += new System.EventHandler(this.radPlanLR_Click);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.radPlanTB;
            this.layoutControlItem6.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(214, 74);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem6.Size = new System.Drawing.Size(25, 37);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem6.TrimClientAreaToControl = false;
            this.layoutControlItem6.Click += new System.EventHandler(this.radPlanTB_Click);
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.Tab;
            this.dockManager1.HostContainerControl = this;
            this.dockManager1.ToolWindowDragged += new System.EventHandler(this.dockManager1_ToolWindowDragged);
            // 
            // imIconList
            // 
            this.imIconList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imIconList.ImageStream")));
            // 
            // tlwScenarioExplorer
            // 
            this.tlwScenarioExplorer.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwScenarioExplorer.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwScenarioExplorer.Controls.Add(this.ucScenarioExplorer);
            this.tlwScenarioExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlwScenarioExplorer.DockedSize = new System.Drawing.Size(1094, 35);
            this.tlwScenarioExplorer.DockManager = this.dockManager1;
            this.tlwScenarioExplorer.Key = "tlwScenarioExplorer";
            this.tlwScenarioExplorer.Location = new System.Drawing.Point(0, 20);
            this.tlwScenarioExplorer.Name = "tlwScenarioExplorer";
            this.tlwScenarioExplorer.Size = new System.Drawing.Size(1098, 15);
            this.tlwScenarioExplorer.TabIndex = 0;
            this.tlwScenarioExplorer.Text = "Alternatives";
            this.tlwScenarioExplorer.DockChanged += new System.EventHandler(this.tlwScenarioExplorer_DockChanged);
            this.tlwScenarioExplorer.Resize += new System.EventHandler(this.tlwScenarioExplorer_Resize);
            this.tlwScenarioExplorer.SizeChanged += new System.EventHandler(this.tlwScenarioExplorer_SizeChanged);
            // 
            // ucScenarioExplorer
            // 
            this.ucScenarioExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucScenarioExplorer.HasOtherScenario = false;
            this.ucScenarioExplorer.JustShowFasterAlternative = ucScenarioExplorerGrid.CustomShowAlternative.All;
            this.ucScenarioExplorer.Location = new System.Drawing.Point(0, 0);
            this.ucScenarioExplorer.Name = "ucScenarioExplorer";
            this.ucScenarioExplorer.PopupMenuStyle = ucScenarioExplorerGrid.TPopupMenuStyle.SQLDetails;
            this.ucScenarioExplorer.ScenarioGridBarLayout = "<StatisticBar><ShowAllRecords>True</ShowAllRecords><ShowFirstRecord>True</ShowFirs" +
    "tRecord></StatisticBar>";
            this.ucScenarioExplorer.ShowAllRecords = true;
            this.ucScenarioExplorer.ShowFirstRecord = true;
            this.ucScenarioExplorer.Size = new System.Drawing.Size(1098, 15);
            this.ucScenarioExplorer.StatisticBarVisible = true;
            this.ucScenarioExplorer.TabIndex = 0;
            // 
            // tlwComparisionScenario
            // 
            this.tlwComparisionScenario.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwComparisionScenario.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwComparisionScenario.Controls.Add(this.pccStyleSelector);
            this.tlwComparisionScenario.Controls.Add(this.splitContainerControl_WholePanel);
            this.tlwComparisionScenario.Controls.Add(this.barDockControl3);
            this.tlwComparisionScenario.Controls.Add(this.barDockControl4);
            this.tlwComparisionScenario.Controls.Add(this.barDockControl2);
            this.tlwComparisionScenario.Controls.Add(this.barDockControl1);
            this.tlwComparisionScenario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlwComparisionScenario.DockedSize = new System.Drawing.Size(1094, 631);
            this.tlwComparisionScenario.DockManager = this.dockManager1;
            this.tlwComparisionScenario.Key = "tlwComparisionScenario";
            this.tlwComparisionScenario.Location = new System.Drawing.Point(0, 20);
            this.tlwComparisionScenario.Name = "tlwComparisionScenario";
            this.tlwComparisionScenario.Size = new System.Drawing.Size(1098, 611);
            this.tlwComparisionScenario.TabIndex = 0;
            this.tlwComparisionScenario.Text = "Comparison";
            this.tlwComparisionScenario.DockChanged += new System.EventHandler(this.tlwComparisionScenario_DockChanged);
            this.tlwComparisionScenario.Resize += new System.EventHandler(this.tlwComparisionScenario_Resize);
            this.tlwComparisionScenario.SizeChanged += new System.EventHandler(this.tlwComparisionScenario_SizeChanged);
            // 
            // pccStyleSelector
            // 
            this.pccStyleSelector.Controls.Add(this.LayViewStyle);
            this.pccStyleSelector.Controls.Add(this.groupControl1);
            this.pccStyleSelector.Location = new System.Drawing.Point(3, 188);
            this.pccStyleSelector.Name = "pccStyleSelector";
            this.pccStyleSelector.Size = new System.Drawing.Size(436, 125);
            this.pccStyleSelector.TabIndex = 23;
            // 
            // groupControl1
            // 
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(436, 125);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Style Selector";
            // 
            // splitContainerControl_WholePanel
            // 
            this.splitContainerControl_WholePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_WholePanel.Horizontal = false;
            this.splitContainerControl_WholePanel.Location = new System.Drawing.Point(0, 31);
            this.splitContainerControl_WholePanel.Name = "splitContainerControl_WholePanel";
            // 
            // splitContainerControl_WholePanel.Panel1
            // 
            this.splitContainerControl_WholePanel.Panel1.Controls.Add(this.ucSQLLabTextEditor_Plan);
            this.splitContainerControl_WholePanel.Panel1.Text = "Panel1";
            // 
            // splitContainerControl_WholePanel.Panel2
            // 
            this.splitContainerControl_WholePanel.Panel2.Controls.Add(this.splitContainerControl_Vertical);
            this.splitContainerControl_WholePanel.Panel2.Text = "Panel2";
            this.splitContainerControl_WholePanel.Size = new System.Drawing.Size(1098, 580);
            this.splitContainerControl_WholePanel.SplitterPosition = 152;
            this.splitContainerControl_WholePanel.TabIndex = 9;
            this.splitContainerControl_WholePanel.Text = "splitContainerControl1";
            // 
            // ucSQLLabTextEditor_Plan
            // 
            this.ucSQLLabTextEditor_Plan.CursorAndTempPanelVisible = false;
            this.ucSQLLabTextEditor_Plan.DeleteCount = 0;
            this.ucSQLLabTextEditor_Plan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSQLLabTextEditor_Plan.EditorReadOnly = true;
            this.ucSQLLabTextEditor_Plan.IsDeleteIng = false;
            this.ucSQLLabTextEditor_Plan.Location = new System.Drawing.Point(0, 0);
            this.ucSQLLabTextEditor_Plan.Name = "ucSQLLabTextEditor_Plan";
            this.ucSQLLabTextEditor_Plan.SelectedScenarioIndex = -1;
            this.ucSQLLabTextEditor_Plan.SetBtnOpenAndClassVisible = false;
            this.ucSQLLabTextEditor_Plan.Size = new System.Drawing.Size(1098, 152);
            this.ucSQLLabTextEditor_Plan.SQLNavigatorVisible = false;
            this.ucSQLLabTextEditor_Plan.SQLText = "";
            this.ucSQLLabTextEditor_Plan.TabIndex = 0;
            this.ucSQLLabTextEditor_Plan.TextInputString = "No SQL Text";
            this.ucSQLLabTextEditor_Plan.TextInputType = ucSQLLabTextEditor.TTextInputTypes.Unknow;
            // 
            // splitContainerControl_Vertical
            // 
            this.splitContainerControl_Vertical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Vertical.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl_Vertical.Name = "splitContainerControl_Vertical";
            // 
            // splitContainerControl_Vertical.Panel1
            // 
            this.splitContainerControl_Vertical.Panel1.Controls.Add(this.panelControl3);
            this.splitContainerControl_Vertical.Panel1.Text = "Panel1";
            // 
            // splitContainerControl_Vertical.Panel2
            // 
            this.splitContainerControl_Vertical.Panel2.Controls.Add(this.panelControl4);
            this.splitContainerControl_Vertical.Panel2.Text = "Panel2";
            this.splitContainerControl_Vertical.Size = new System.Drawing.Size(1098, 423);
            this.splitContainerControl_Vertical.SplitterPosition = 480;
            this.splitContainerControl_Vertical.TabIndex = 1;
            this.splitContainerControl_Vertical.Text = "splitContainerControl1";
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.pccStyleSelector_PlanGuide);
            this.panelControl3.Controls.Add(this.ucSQLTextAndPlan_Left);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(480, 423);
            this.panelControl3.TabIndex = 1;
            // 
            // pccStyleSelector_PlanGuide
            // 
            this.pccStyleSelector_PlanGuide.Controls.Add(this.LayViewStyle_PlanGuide);
            this.pccStyleSelector_PlanGuide.Controls.Add(this.groupControl2);
            this.pccStyleSelector_PlanGuide.Location = new System.Drawing.Point(4, 134);
            this.pccStyleSelector_PlanGuide.Name = "pccStyleSelector_PlanGuide";
            this.pccStyleSelector_PlanGuide.Size = new System.Drawing.Size(436, 95);
            this.pccStyleSelector_PlanGuide.TabIndex = 28;
            // 
            // LayViewStyle_PlanGuide
            // 
            this.LayViewStyle_PlanGuide.AllowCustomizationMenu = false;
            this.LayViewStyle_PlanGuide.Controls.Add(this.radPlanTB_PlanGuide);
            this.LayViewStyle_PlanGuide.Controls.Add(this.pictureEdit3);
            this.LayViewStyle_PlanGuide.Controls.Add(this.radSQLPlanTB_PlanGuide);
            this.LayViewStyle_PlanGuide.Controls.Add(this.pictureEdit5);
            this.LayViewStyle_PlanGuide.Controls.Add(this.radPlanLR_PlanGuide);
            this.LayViewStyle_PlanGuide.Controls.Add(this.pictureEdit6);
            this.LayViewStyle_PlanGuide.Controls.Add(this.pictureEdit7);
            this.LayViewStyle_PlanGuide.Controls.Add(this.radSQLPlanLR_PlanGuide);
            this.LayViewStyle_PlanGuide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayViewStyle_PlanGuide.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10});
            this.LayViewStyle_PlanGuide.Location = new System.Drawing.Point(0, 0);
            this.LayViewStyle_PlanGuide.Name = "LayViewStyle_PlanGuide";
            this.LayViewStyle_PlanGuide.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2483, 230, 250, 350);
            this.LayViewStyle_PlanGuide.Root = this.layoutControlGroup2;
            this.LayViewStyle_PlanGuide.Size = new System.Drawing.Size(436, 95);
            this.LayViewStyle_PlanGuide.TabIndex = 0;
            this.LayViewStyle_PlanGuide.Text = "layoutControl1";
            // 
            // radPlanTB_PlanGuide
            // 
            this.radPlanTB_PlanGuide.Location = new System.Drawing.Point(212, 19);
            this.radPlanTB_PlanGuide.Name = "radPlanTB_PlanGuide";
            this.radPlanTB_PlanGuide.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.radPlanTB_PlanGuide.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.radPlanTB_PlanGuide.Properties.RadioGroupIndex = 1;
            this.radPlanTB_PlanGuide.Size = new System.Drawing.Size(21, 19);
            this.radPlanTB_PlanGuide.StyleController = this.LayViewStyle_PlanGuide;
            this.radPlanTB_PlanGuide.TabIndex = 4;
            this.radPlanTB_PlanGuide.TabStop = false;
            this.radPlanTB_PlanGuide.Click += new System.EventHandler(this.radPlanTB_PlanGuide_Click);
            // 
            // pictureEdit3
            // 
            this.pictureEdit3.EditValue = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_ViewStyle_SQLPlan_TopBottom2;
            this.pictureEdit3.Location = new System.Drawing.Point(233, 48);
            this.pictureEdit3.Name = "pictureEdit3";
            this.pictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit3.Size = new System.Drawing.Size(30, 38);
            this.pictureEdit3.StyleController = this.LayViewStyle_PlanGuide;
            this.pictureEdit3.TabIndex = 22;
            this.pictureEdit3.Click += new System.EventHandler(this.radSQLPlanTB_PlanGuide_Click);
            // 
            // radSQLPlanTB_PlanGuide
            // 
            this.radSQLPlanTB_PlanGuide.Location = new System.Drawing.Point(212, 57);
            this.radSQLPlanTB_PlanGuide.Name = "radSQLPlanTB_PlanGuide";
            this.radSQLPlanTB_PlanGuide.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.radSQLPlanTB_PlanGuide.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.radSQLPlanTB_PlanGuide.Properties.RadioGroupIndex = 1;
            this.radSQLPlanTB_PlanGuide.Size = new System.Drawing.Size(21, 19);
            this.radSQLPlanTB_PlanGuide.StyleController = this.LayViewStyle_PlanGuide;
            this.radSQLPlanTB_PlanGuide.TabIndex = 3;
            this.radSQLPlanTB_PlanGuide.TabStop = false;
            this.radSQLPlanTB_PlanGuide.Click += new System.EventHandler(this.radSQLPlanTB_PlanGuide_Click);
            // 
            // pictureEdit5
            // 
            this.pictureEdit5.EditValue = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_ViewStyle_Plan_TopBottom;
            this.pictureEdit5.Location = new System.Drawing.Point(233, 10);
            this.pictureEdit5.Name = "pictureEdit5";
            this.pictureEdit5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit5.Size = new System.Drawing.Size(30, 38);
            this.pictureEdit5.StyleController = this.LayViewStyle_PlanGuide;
            this.pictureEdit5.TabIndex = 21;
            this.pictureEdit5.Click += new System.EventHandler(this.radPlanTB_PlanGuide_Click);
            // 
            // radPlanLR_PlanGuide
            // 
            this.radPlanLR_PlanGuide.Location = new System.Drawing.Point(10, 19);
            this.radPlanLR_PlanGuide.Name = "radPlanLR_PlanGuide";
            this.radPlanLR_PlanGuide.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.radPlanLR_PlanGuide.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.radPlanLR_PlanGuide.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.radPlanLR_PlanGuide.Properties.RadioGroupIndex = 1;
            this.radPlanLR_PlanGuide.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radPlanLR_PlanGuide.Size = new System.Drawing.Size(23, 19);
            this.radPlanLR_PlanGuide.StyleController = this.LayViewStyle_PlanGuide;
            this.radPlanLR_PlanGuide.TabIndex = 2;
            this.radPlanLR_PlanGuide.TabStop = false;
            this.radPlanLR_PlanGuide.Click += new System.EventHandler(this.radPlanLR_PlanGuide_Click);
            // 
            // pictureEdit6
            // 
            this.pictureEdit6.EditValue = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_ViewStyle_SQLPlan_LeftRight2;
            this.pictureEdit6.Location = new System.Drawing.Point(33, 48);
            this.pictureEdit6.Name = "pictureEdit6";
            this.pictureEdit6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit6.Size = new System.Drawing.Size(33, 38);
            this.pictureEdit6.StyleController = this.LayViewStyle_PlanGuide;
            this.pictureEdit6.TabIndex = 19;
            this.pictureEdit6.Click += new System.EventHandler(this.radSQLPlanLR_PlanGuide_Click);
            // 
            // pictureEdit7
            // 
            this.pictureEdit7.EditValue = global::ZenmeMex.SQLSvr.SQLLab.Properties.Resources.qso_ViewStyle_Plan_LeftRight;
            this.pictureEdit7.Location = new System.Drawing.Point(33, 10);
            this.pictureEdit7.Name = "pictureEdit7";
            this.pictureEdit7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit7.Size = new System.Drawing.Size(33, 38);
            this.pictureEdit7.StyleController = this.LayViewStyle_PlanGuide;
            this.pictureEdit7.TabIndex = 18;
            this.pictureEdit7.Click += new System.EventHandler(this.radPlanLR_PlanGuide_Click);
            // 
            // radSQLPlanLR_PlanGuide
            // 
            this.radSQLPlanLR_PlanGuide.Location = new System.Drawing.Point(10, 57);
            this.radSQLPlanLR_PlanGuide.Name = "radSQLPlanLR_PlanGuide";
            this.radSQLPlanLR_PlanGuide.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.radSQLPlanLR_PlanGuide.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.radSQLPlanLR_PlanGuide.Properties.RadioGroupIndex = 1;
            this.radSQLPlanLR_PlanGuide.Size = new System.Drawing.Size(23, 19);
            this.radSQLPlanLR_PlanGuide.StyleController = this.LayViewStyle_PlanGuide;
            this.radSQLPlanLR_PlanGuide.TabIndex = 1;
            this.radSQLPlanLR_PlanGuide.TabStop = false;
            this.radSQLPlanLR_PlanGuide.Click += new System.EventHandler(this.radSQLPlanLR_PlanGuide_Click);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem2";
            this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem10.Size = new System.Drawing.Size(110, 39);
            this.layoutControlItem10.Text = "layoutControlItem2";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.emptySpaceItem4,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.emptySpaceItem6,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem20,
            this.layoutControlItem21});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup1";
            this.layoutControlGroup2.Size = new System.Drawing.Size(419, 96);
            this.layoutControlGroup2.Text = "layoutControlGroup1";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emptySpaceItem1.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItem1.CustomizationFormText = C_PLANONLYTB;
            this.emptySpaceItem1.Location = new System.Drawing.Point(253, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(146, 38);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(146, 38);
            this.emptySpaceItem1.Name = "layTextSPTB";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 5, 5, 5);
            this.emptySpaceItem1.Size = new System.Drawing.Size(146, 38);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = C_PLANONLYTB;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem1.TextVisible = true;
            this.emptySpaceItem1.Click += new System.EventHandler(this.radPlanTB_PlanGuide_Click);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emptySpaceItem2.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItem2.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.emptySpaceItem2.CustomizationFormText = C_PLANONLYLR;
            this.emptySpaceItem2.Location = new System.Drawing.Point(56, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(146, 38);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(146, 38);
            this.emptySpaceItem2.Name = "layTextSPLR";
            this.emptySpaceItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 5, 5, 5);
            this.emptySpaceItem2.Size = new System.Drawing.Size(146, 38);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = C_PLANONLYLR;
            this.emptySpaceItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem2.TextVisible = true;
            this.emptySpaceItem2.Click += new System.EventHandler(this.radPlanLR_PlanGuide_Click);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emptySpaceItem4.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItem4.CustomizationFormText = "SQL-Plan (Left-Right)";
            this.emptySpaceItem4.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.emptySpaceItem4.Location = new System.Drawing.Point(56, 38);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(146, 38);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(146, 38);
            this.emptySpaceItem4.Name = "LayTextSLR";
            this.emptySpaceItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 5, 5, 5);
            this.emptySpaceItem4.Size = new System.Drawing.Size(146, 38);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.Text = "SQL-Plan (Left-Right)";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem4.TextVisible = true;
            this.emptySpaceItem4.Click += new System.EventHandler(this.radSQLPlanLR_PlanGuide_Click);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.pictureEdit7;
            this.layoutControlItem12.CustomizationFormText = "layPicSPTB";
            this.layoutControlItem12.Location = new System.Drawing.Point(23, 0);
            this.layoutControlItem12.Name = "layPicSPTB";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem12.Size = new System.Drawing.Size(33, 38);
            this.layoutControlItem12.Text = "layPicSPTB";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.pictureEdit6;
            this.layoutControlItem13.CustomizationFormText = "LayPicSTB";
            this.layoutControlItem13.Location = new System.Drawing.Point(23, 38);
            this.layoutControlItem13.Name = "LayPicSTB";
            this.layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem13.Size = new System.Drawing.Size(33, 38);
            this.layoutControlItem13.Text = "LayPicSTB";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextToControlDistance = 0;
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.pictureEdit5;
            this.layoutControlItem14.CustomizationFormText = "LayPicSPLR";
            this.layoutControlItem14.Location = new System.Drawing.Point(223, 0);
            this.layoutControlItem14.Name = "LayPicSPLR";
            this.layoutControlItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem14.Size = new System.Drawing.Size(30, 38);
            this.layoutControlItem14.Text = "LayPicSPLR";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextToControlDistance = 0;
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.pictureEdit3;
            this.layoutControlItem15.CustomizationFormText = "LayPicSLR";
            this.layoutControlItem15.Location = new System.Drawing.Point(223, 38);
            this.layoutControlItem15.Name = "LayPicSLR";
            this.layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem15.Size = new System.Drawing.Size(30, 38);
            this.layoutControlItem15.Text = "LayPicSLR";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextToControlDistance = 0;
            this.layoutControlItem15.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emptySpaceItem6.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItem6.CustomizationFormText = "SQL-Plan (Top-Bottom)";
            this.emptySpaceItem6.Location = new System.Drawing.Point(253, 38);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(146, 38);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(146, 38);
            this.emptySpaceItem6.Name = "LayTextSTB";
            this.emptySpaceItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 5, 5, 5);
            this.emptySpaceItem6.Size = new System.Drawing.Size(146, 38);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.Text = "SQL-Plan (Top-Bottom)";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem6.TextVisible = true;
            this.emptySpaceItem6.Click += new System.EventHandler(this.radSQLPlanTB_PlanGuide_Click);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.radSQLPlanLR_PlanGuide;
            this.layoutControlItem17.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 38);
            this.layoutControlItem17.Name = "layoutControlItem4";
            this.layoutControlItem17.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem17.Size = new System.Drawing.Size(23, 38);
            this.layoutControlItem17.Text = "layoutControlItem4";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextToControlDistance = 0;
            this.layoutControlItem17.TextVisible = false;
            this.layoutControlItem17.TrimClientAreaToControl = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.radPlanLR_PlanGuide;
            this.layoutControlItem18.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.Name = "layoutControlItem7";
            this.layoutControlItem18.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem18.Size = new System.Drawing.Size(23, 38);
            this.layoutControlItem18.Text = "layoutControlItem7";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextToControlDistance = 0;
            this.layoutControlItem18.TextVisible = false;
            this.layoutControlItem18.TrimClientAreaToControl = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.radPlanTB_PlanGuide;
            this.layoutControlItem20.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem20.Location = new System.Drawing.Point(202, 0);
            this.layoutControlItem20.Name = "layoutControlItem8";
            this.layoutControlItem20.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem20.Size = new System.Drawing.Size(21, 38);
            this.layoutControlItem20.Text = "layoutControlItem8";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextToControlDistance = 0;
            this.layoutControlItem20.TextVisible = false;
            this.layoutControlItem20.TrimClientAreaToControl = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.radSQLPlanTB_PlanGuide;
            this.layoutControlItem21.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem21.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem21.Location = new System.Drawing.Point(202, 38);
            this.layoutControlItem21.Name = "layoutControlItem9";
            this.layoutControlItem21.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem21.Size = new System.Drawing.Size(21, 38);
            this.layoutControlItem21.Text = "layoutControlItem9";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextToControlDistance = 0;
            this.layoutControlItem21.TextVisible = false;
            this.layoutControlItem21.TrimClientAreaToControl = false;
            // 
            // groupControl2
            // 
            this.groupControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(436, 95);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "Style Selector";
            // 
            // ucSQLTextAndPlan_Left
            // 
            this.ucSQLTextAndPlan_Left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSQLTextAndPlan_Left.Location = new System.Drawing.Point(0, 0);
            this.ucSQLTextAndPlan_Left.Name = "ucSQLTextAndPlan_Left";
            this.ucSQLTextAndPlan_Left.PanelNavigatorVisible = true;
            this.ucSQLTextAndPlan_Left.Size = new System.Drawing.Size(480, 423);
            this.ucSQLTextAndPlan_Left.SplitComtailnerHorizontal = false;
            this.ucSQLTextAndPlan_Left.SplitPosition = 171;
            this.ucSQLTextAndPlan_Left.TabIndex = 0;
            this.ucSQLTextAndPlan_Left.OnExecuteFirstRecord += new System.EventHandler(this.ucSQLTextAndPlan_Left_OnExecuteFirstRecord);
            this.ucSQLTextAndPlan_Left.OnExecute += new System.EventHandler(this.ucSQLTextAndPlan_Left_OnExecute);
            this.ucSQLTextAndPlan_Left.SplitPositionChangeHandler += new System.EventHandler(this.ucSQLTextAndPlan1_SplitPositionChangeHandler);
            this.ucSQLTextAndPlan_Left.OnGetVirtualPlan += new System.EventHandler(this.ucSQLTextAndPlan_Left_OnGetVirtualPlan);
            this.ucSQLTextAndPlan_Left.OnProvideWarningPanelXML += new ZenmeMex.Common.ucExplainPlan.stringTPlanType(this.ucSQLTextAndPlan_Left_OnProvideWarningPanelXML);
            this.ucSQLTextAndPlan_Left.OnGetPlan += new System.EventHandler(this.ucSQLTextAndPlan_Left_OnGetPlan);
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.ucSQLTextAndPlan_Right);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(613, 423);
            this.panelControl4.TabIndex = 1;
            // 
            // ucSQLTextAndPlan_Right
            // 
            this.ucSQLTextAndPlan_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSQLTextAndPlan_Right.Location = new System.Drawing.Point(0, 0);
            this.ucSQLTextAndPlan_Right.Name = "ucSQLTextAndPlan_Right";
            this.ucSQLTextAndPlan_Right.PanelNavigatorVisible = true;
            this.ucSQLTextAndPlan_Right.Size = new System.Drawing.Size(613, 423);
            this.ucSQLTextAndPlan_Right.SplitComtailnerHorizontal = false;
            this.ucSQLTextAndPlan_Right.SplitPosition = 171;
            this.ucSQLTextAndPlan_Right.TabIndex = 1;
            this.ucSQLTextAndPlan_Right.OnExecuteFirstRecord += new System.EventHandler(this.ucSQLTextAndPlan_Right_OnExecuteFirstRecord);
            this.ucSQLTextAndPlan_Right.OnExecute += new System.EventHandler(this.ucSQLTextAndPlan_Right_OnExecute);
            this.ucSQLTextAndPlan_Right.SplitPositionChangeHandler += new System.EventHandler(this.ucSQLTextAndPlan2_SplitPositionChangeHandler);
            this.ucSQLTextAndPlan_Right.OnGetVirtualPlan += new System.EventHandler(this.ucSQLTextAndPlan_Right_OnGetVirtualPlan);
            this.ucSQLTextAndPlan_Right.OnProvideWarningPanelXML += new ZenmeMex.Common.ucExplainPlan.stringTPlanType(this.ucSQLTextAndPlan_Right_OnProvideWarningPanelXML);
            this.ucSQLTextAndPlan_Right.OnGetPlan += new System.EventHandler(this.ucSQLTextAndPlan_Right_OnGetPlan);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 31);
            this.barDockControl3.Size = new System.Drawing.Size(0, 580);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(1098, 31);
            this.barDockControl4.Size = new System.Drawing.Size(0, 580);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 611);
            this.barDockControl2.Size = new System.Drawing.Size(1098, 0);
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(1098, 31);
            // 
            // toolWindowContainer3
            // 
            this.toolWindowContainer3.Controls.Add(this.tlwScenarioExplorer);
            this.toolWindowContainer3.DockManager = this.dockManager1;
            this.toolWindowContainer3.Location = new System.Drawing.Point(0, 0);
            this.toolWindowContainer3.Name = "toolWindowContainer3";
            this.toolWindowContainer3.Size = new System.Drawing.Size(1098, 35);
            this.toolWindowContainer3.TabIndex = 6;
            // 
            // dockContainerContainer1
            // 
            this.dockContainerContainer1.Controls.Add(this.toolWindowContainer3);
            this.dockContainerContainer1.Controls.Add(this.toolWindowContainer4);
            this.dockContainerContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockContainerContainer1.DockManager = this.dockManager1;
            this.dockContainerContainer1.Location = new System.Drawing.Point(0, 0);
            this.dockContainerContainer1.Name = "dockContainerContainer1";
            this.dockContainerContainer1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.dockContainerContainer1.SelectedToolWindow = null;
            this.dockContainerContainer1.Size = new System.Drawing.Size(1098, 670);
            this.dockContainerContainer1.TabIndex = 8;
            // 
            // toolWindowContainer4
            // 
            this.toolWindowContainer4.Controls.Add(this.tlwComparisionScenario);
            this.toolWindowContainer4.DockManager = this.dockManager1;
            this.toolWindowContainer4.Location = new System.Drawing.Point(0, 39);
            this.toolWindowContainer4.Name = "toolWindowContainer4";
            this.toolWindowContainer4.Size = new System.Drawing.Size(1098, 631);
            this.toolWindowContainer4.TabIndex = 7;
            // 
            // barMagComparison
            // 
            this.barMagComparison.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barViewStyle});
            this.barMagComparison.DockControls.Add(this.barDockControl1);
            this.barMagComparison.DockControls.Add(this.barDockControl2);
            this.barMagComparison.DockControls.Add(this.barDockControl3);
            this.barMagComparison.DockControls.Add(this.barDockControl4);
            this.barMagComparison.Form = this.tlwComparisionScenario;
            this.barMagComparison.Images = this.imIconList;
            this.barMagComparison.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnSwap,
            this.barChangeGridVisableRows,
            this.barEditItemViewStyle});
            this.barMagComparison.MaxItemId = 5;
            this.barMagComparison.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPopupContainerEdit_ViewStyle,
            this.repositoryItemPopupContainerEdit1,
            this.repositoryItemPopupContainerEdit2});
            // 
            // barViewStyle
            // 
            this.barViewStyle.BarName = "Tools";
            this.barViewStyle.DockCol = 0;
            this.barViewStyle.DockRow = 0;
            this.barViewStyle.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barViewStyle.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItemViewStyle),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSwap),
            new DevExpress.XtraBars.LinkPersistInfo(this.barChangeGridVisableRows)});
            this.barViewStyle.OptionsBar.DisableClose = true;
            this.barViewStyle.OptionsBar.MultiLine = true;
            this.barViewStyle.OptionsBar.UseWholeRow = true;
            this.barViewStyle.Text = "Comparison Toolbar";
            // 
            // barEditItemViewStyle
            // 
            this.barEditItemViewStyle.Caption = "Layout:";
            this.barEditItemViewStyle.Edit = this.repositoryItemPopupContainerEdit_ViewStyle;
            this.barEditItemViewStyle.Id = 4;
            this.barEditItemViewStyle.ImageIndex = 10;
            this.barEditItemViewStyle.Name = "barEditItem1";
            this.barEditItemViewStyle.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.barEditItemViewStyle.Width = 145;
            // 
            // repositoryItemPopupContainerEdit_ViewStyle
            // 
            this.repositoryItemPopupContainerEdit_ViewStyle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemPopupContainerEdit_ViewStyle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemPopupContainerEdit_ViewStyle.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.repositoryItemPopupContainerEdit_ViewStyle.Appearance.Options.UseBackColor = true;
            this.repositoryItemPopupContainerEdit_ViewStyle.Appearance.Options.UseFont = true;
            this.repositoryItemPopupContainerEdit_ViewStyle.Appearance.Options.UseForeColor = true;
            this.repositoryItemPopupContainerEdit_ViewStyle.AutoHeight = false;
            this.repositoryItemPopupContainerEdit_ViewStyle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemPopupContainerEdit_ViewStyle.Name = "repositoryItemPopupContainerEdit_ViewStyle";
            this.repositoryItemPopupContainerEdit_ViewStyle.NullText = C_SQLANDPLANTB;
            this.repositoryItemPopupContainerEdit_ViewStyle.PopupControl = this.pccStyleSelector;
            this.repositoryItemPopupContainerEdit_ViewStyle.PopupSizeable = false;
            this.repositoryItemPopupContainerEdit_ViewStyle.ShowPopupCloseButton = false;
            // 
            // barBtnSwap
            // 
            this.barBtnSwap.Caption = "Swap Panes";
            this.barBtnSwap.Hint = "Swap entries in Comparison tab";
            this.barBtnSwap.Id = 2;
            this.barBtnSwap.ImageIndex = 9;
            this.barBtnSwap.Name = "barBtnSwap";
            this.barBtnSwap.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.barBtnSwap.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSwap_ItemClick);
            // 
            // barChangeGridVisableRows
            // 
            this.barChangeGridVisableRows.Caption = C_MAXIMIZE;
            this.barChangeGridVisableRows.Id = 3;
            this.barChangeGridVisableRows.ImageIndex = C_MAXIMIZE_IMG;
            this.barChangeGridVisableRows.Name = "barChangeGridVisableRows";
            this.barChangeGridVisableRows.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.barChangeGridVisableRows.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barChangeGridVisableRows_ItemClick);
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            // 
            // repositoryItemPopupContainerEdit2
            // 
            this.repositoryItemPopupContainerEdit2.AutoHeight = false;
            this.repositoryItemPopupContainerEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit2.Name = "repositoryItemPopupContainerEdit2";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(163, 158);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(1, 36);
            this.layoutControlItem11.Text = "layoutControlItem11";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // btnGridLayout
            // 
            this.btnGridLayout.Caption = "Execution Statisitcs Layout:";
            this.btnGridLayout.Edit = null;
            this.btnGridLayout.Id = 44;
            this.btnGridLayout.ImageIndex = 23;
            this.btnGridLayout.Name = "btnGridLayout";
            this.btnGridLayout.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnGridLayout.Width = 181;
            // 
            // ucSQLLabCompareScenario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dockContainerContainer1);
            this.Name = "ucSQLLabCompareScenario";
            this.Size = new System.Drawing.Size(1098, 670);
            this.Load += new System.EventHandler(this.ucSQLLabCompareScenario_Load);
            this.Resize += new System.EventHandler(this.ucSQLLabCompareScenario_Resize);
            ((System.ComponentModel.ISupportInitialize)(LayPicPTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPLR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayViewStyle)).EndInit();
            this.LayViewStyle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPlanTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSPTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLPlanTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSLR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLPlanLR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSPLR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLLR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPlanLR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTextSPTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTextSPLR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayTextPLR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayTextSLR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPicSPTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayPicSTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayPicSPLR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayPicSLR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayPicPLR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTextPTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayTextSTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imIconList)).EndInit();
            this.tlwScenarioExplorer.ResumeLayout(false);
            this.tlwComparisionScenario.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pccStyleSelector)).EndInit();
            this.pccStyleSelector.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_WholePanel)).EndInit();
            this.splitContainerControl_WholePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Vertical)).EndInit();
            this.splitContainerControl_Vertical.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pccStyleSelector_PlanGuide)).EndInit();
            this.pccStyleSelector_PlanGuide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LayViewStyle_PlanGuide)).EndInit();
            this.LayViewStyle_PlanGuide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPlanTB_PlanGuide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLPlanTB_PlanGuide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPlanLR_PlanGuide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLPlanLR_PlanGuide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.toolWindowContainer3.ResumeLayout(false);
            this.dockContainerContainer1.ResumeLayout(false);
            this.toolWindowContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barMagComparison)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit_ViewStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
