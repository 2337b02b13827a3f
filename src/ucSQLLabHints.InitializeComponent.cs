using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.SQLLab.Properties;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabHints : BaseXtraUserControl
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Every bar item Id must stay below barManager1.MaxItemId, which is 126 while the highest
        /// Id is 125; settings between BeginInit and EndInit apply together.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLLabHints));
            treeListHints = new DevExpressTreeList();
            treeColHints = new TreeListColumn();
            treeColHintsValue = new TreeListColumn();
            HyperLinkItemColorBlue = new RepositoryItemHyperLinkEdit();
            TextEditItem = new RepositoryItemTextEdit();
            ComboBoxItem = new RepositoryItemComboBox();
            FastSpinEdit = new RepositoryItemSpinEdit();
            MaxDropSpinEdit = new RepositoryItemSpinEdit();
            CursorSpinEdit = new RepositoryItemSpinEdit();
            HyperLinkItemColorWhite = new RepositoryItemHyperLinkEdit();
            HyperLinkItemColorWhiteIcon = new RepositoryItemHyperLinkEdit();
            HyperLinkItemColorBlueIcon = new RepositoryItemHyperLinkEdit();
            spatialWindowMaxCell = new RepositoryItemSpinEdit();
            toolTipHints = new ToolTipController(components);
            barManager1 = new BarManager(components);
            bar2 = new Bar();
            btnAddHints = new BarButtonItem();
            btnRemoveHints = new BarButtonItem();
            barAutoAddPopup = new Bar();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            imgBar = new ImageCollection(components);
            barSubItem1 = new BarSubItem();
            qryGroupHash = new BarButtonItem();
            qryGroupOrder = new BarButtonItem();
            barSubItem2 = new BarSubItem();
            qryUnionConcat = new BarButtonItem();
            qryUnionHash = new BarButtonItem();
            qryUnionMerge = new BarButtonItem();
            barSubItem3 = new BarSubItem();
            qryJoinLoop = new BarButtonItem();
            qryJoinMerge = new BarButtonItem();
            qryJoinHash = new BarButtonItem();
            qryFast = new BarButtonItem();
            qryForceOrder = new BarButtonItem();
            qryMaxDop = new BarButtonItem();
            barButtonItem14 = new BarButtonItem();
            barSubOptimizeFor = new BarSubItem();
            qryOptimizeUnknow = new BarButtonItem();
            qryOptimizeForVar = new BarButtonItem();
            qryOptimizeVar = new BarButtonItem();
            qryRecompile = new BarButtonItem();
            qryRobustPlan = new BarButtonItem();
            qryKeepPlan = new BarButtonItem();
            qryKeepFixedPlan = new BarButtonItem();
            qryExpandViews = new BarButtonItem();
            qryMaxRecursion = new BarButtonItem();
            tblFastRow = new BarButtonItem();
            tblHoldLock = new BarButtonItem();
            tblNoLock = new BarButtonItem();
            tblNoWait = new BarButtonItem();
            tblPagLock = new BarButtonItem();
            tblReadCommitted = new BarButtonItem();
            tblReadCommitLock = new BarButtonItem();
            tblReadPast = new BarButtonItem();
            tblReadUncommitted = new BarButtonItem();
            tblRepeatableRead = new BarButtonItem();
            tblRowLock = new BarButtonItem();
            tblSerializable = new BarButtonItem();
            tblTabLock = new BarButtonItem();
            tblTabLockx = new BarButtonItem();
            tblXlock = new BarButtonItem();
            tblKeepDentity = new BarButtonItem();
            tblKeepDefaults = new BarButtonItem();
            tblIgnoreConstraints = new BarButtonItem();
            tblIgnore_Triggers = new BarButtonItem();
            tblUpLock = new BarButtonItem();
            barEditItem1 = new BarEditItem();
            repositoryItemHyperLinkEdit1 = new RepositoryItemHyperLinkEdit();
            btnAddFastFirstRow = new BarButtonItem();
            btnAddHoldLock = new BarButtonItem();
            btnAddNoLock = new BarButtonItem();
            btnAddNoWait = new BarButtonItem();
            btnAddPageLock = new BarButtonItem();
            btnAddRecommitted = new BarButtonItem();
            btnAddReadComLock = new BarButtonItem();
            btnAddReadPast = new BarButtonItem();
            btnAddReadUncommitted = new BarButtonItem();
            btnAddRepeatableRead = new BarButtonItem();
            btnAddRowLock = new BarButtonItem();
            btnAddSeriablizable = new BarButtonItem();
            btnAddTabLock = new BarButtonItem();
            btnAddTaglockx = new BarButtonItem();
            btnAddXLOCK = new BarButtonItem();
            btnAddKeepidentity = new BarButtonItem();
            btnAddKeepDefaults = new BarButtonItem();
            btnAddIgnoreConstraints = new BarButtonItem();
            btnAddIgnoreTriggers = new BarButtonItem();
            btnAddUplock = new BarButtonItem();
            barButtonItem24 = new BarButtonItem();
            barSubItem4 = new BarSubItem();
            btnAddGroupHASH = new BarButtonItem();
            btnAddGroupOrder = new BarButtonItem();
            barSubItem5 = new BarSubItem();
            btnAddUnionConcat = new BarButtonItem();
            btnAddUnionHash = new BarButtonItem();
            btnAddUnionMerge = new BarButtonItem();
            barSubItem6 = new BarSubItem();
            btnAddJoinLoop = new BarButtonItem();
            btnAddJoinMerge = new BarButtonItem();
            btnAddJoinHash = new BarButtonItem();
            btnAddFast = new BarButtonItem();
            btnAddForceOrder = new BarButtonItem();
            btnAddRecompile = new BarButtonItem();
            btnAddRobustPlan = new BarButtonItem();
            btnAddKeepPlan = new BarButtonItem();
            btnAddKeepFixedPlan = new BarButtonItem();
            btnAddExpandViews = new BarButtonItem();
            btnAddMaxRecursion = new BarButtonItem();
            barButtonItem43 = new BarButtonItem();
            btnAddMaxDop = new BarButtonItem();
            btnAddOptimizeSub = new BarSubItem();
            btnAddOptimizeUnknown = new BarButtonItem();
            btnAddOptimizeVariables = new BarButtonItem();
            btnForceSeek = new BarButtonItem();
            btnAddForceSeek = new BarButtonItem();
            barSubItemIndex = new BarSubItem();
            btnIndexZero = new BarButtonItem();
            btnIndexOne = new BarButtonItem();
            tblIndex = new BarButtonItem();
            barSubAddIndex = new BarSubItem();
            btnAddIndexZero = new BarButtonItem();
            btnAddIndexOne = new BarButtonItem();
            btnAddIndexVar = new BarButtonItem();
            btnNoExpand = new BarButtonItem();
            btnAddNoExpand = new BarButtonItem();
            barSubTableHints = new BarSubItem();
            tblForceScan = new BarButtonItem();
            btnAddForceScan = new BarButtonItem();
            tblSpatialWinMaxCells = new BarButtonItem();
            btnAddSpaticalWinMaxCells = new BarButtonItem();
            qryIgnoreNonClustEredColIndex = new BarButtonItem();
            btnAddIgnoreNonClustedIndex = new BarButtonItem();
            barSubForceSeek = new BarSubItem();
            btnForceSeekIndex = new BarButtonItem();
            barButtonItem1 = new BarButtonItem();
            barSubAddForceSeek = new BarSubItem();
            btnAddForceSeekIndex = new BarButtonItem();
            popUptableHints = new PopupMenu(components);
            popUpqueryHints = new PopupMenu(components);
            popIndex = new DevExpressPopupContainerControl(components);
            ucHintsIndex1 = new Plan_Guide.ucHintsIndex();
            popOptimize = new DevExpressPopupContainerControl(components);
            ucHintsVariable1 = new ucHintsVariable();
            btnPopTableHints = new PopupMenu(components);
            btnPopQueryhints = new PopupMenu(components);
            dataSet1 = new DataSet();
            tblRelatedDB = new DataTable();
            colRelatedDBTableName = new DataColumn();
            colRelatedDBConnection = new DataColumn();
            colRelatedDatabaseName = new DataColumn();
            colRelatedDBSchema = new DataColumn();
            tblBrowseDataOutput = new DataTable();
            dataTable1 = new DataTable();
            repositoryItemSpinEdit1 = new RepositoryItemSpinEdit();
            repositoryItemSpinEdit2 = new RepositoryItemSpinEdit();
            repositoryItemSpinEdit3 = new RepositoryItemSpinEdit();
            repositoryItemSpinEdit4 = new RepositoryItemSpinEdit();
            popForceSeekIndex = new DevExpressPopupContainerControl(components);
            ucForceSeekIndex = new Plan_Guide.ucForceSeekIndex();
            ((ISupportInitialize)(treeListHints)).BeginInit();
            ((ISupportInitialize)(HyperLinkItemColorBlue)).BeginInit();
            ((ISupportInitialize)(TextEditItem)).BeginInit();
            ((ISupportInitialize)(ComboBoxItem)).BeginInit();
            ((ISupportInitialize)(FastSpinEdit)).BeginInit();
            ((ISupportInitialize)(MaxDropSpinEdit)).BeginInit();
            ((ISupportInitialize)(CursorSpinEdit)).BeginInit();
            ((ISupportInitialize)(HyperLinkItemColorWhite)).BeginInit();
            ((ISupportInitialize)(HyperLinkItemColorWhiteIcon)).BeginInit();
            ((ISupportInitialize)(HyperLinkItemColorBlueIcon)).BeginInit();
            ((ISupportInitialize)(spatialWindowMaxCell)).BeginInit();
            ((ISupportInitialize)(barManager1)).BeginInit();
            ((ISupportInitialize)(imgBar)).BeginInit();
            ((ISupportInitialize)(repositoryItemHyperLinkEdit1)).BeginInit();
            ((ISupportInitialize)(popUptableHints)).BeginInit();
            ((ISupportInitialize)(popUpqueryHints)).BeginInit();
            ((ISupportInitialize)(popIndex)).BeginInit();
            popIndex.SuspendLayout();
            ((ISupportInitialize)(popOptimize)).BeginInit();
            popOptimize.SuspendLayout();
            ((ISupportInitialize)(btnPopTableHints)).BeginInit();
            ((ISupportInitialize)(btnPopQueryhints)).BeginInit();
            ((ISupportInitialize)(dataSet1)).BeginInit();
            ((ISupportInitialize)(tblRelatedDB)).BeginInit();
            ((ISupportInitialize)(tblBrowseDataOutput)).BeginInit();
            ((ISupportInitialize)(dataTable1)).BeginInit();
            ((ISupportInitialize)(repositoryItemSpinEdit1)).BeginInit();
            ((ISupportInitialize)(repositoryItemSpinEdit2)).BeginInit();
            ((ISupportInitialize)(repositoryItemSpinEdit3)).BeginInit();
            ((ISupportInitialize)(repositoryItemSpinEdit4)).BeginInit();
            ((ISupportInitialize)(popForceSeekIndex)).BeginInit();
            popForceSeekIndex.SuspendLayout();
            SuspendLayout();
            // 
            // treeListHints
            // 
            treeListHints.Columns.AddRange(new TreeListColumn[] { treeColHints, treeColHintsValue });
            treeListHints.Dock = System.Windows.Forms.DockStyle.Fill;
            treeListHints.Location = new System.Drawing.Point(0, 60);
            treeListHints.Name = "treeListHints";
            treeListHints.OptionsSelection.EnableAppearanceFocusedCell = false;
            treeListHints.OptionsView.ShowColumns = false;
            treeListHints.OptionsView.ShowIndicator = false;
            treeListHints.RepositoryItems.AddRange(new RepositoryItem[] {
            HyperLinkItemColorBlue,
            TextEditItem,
            ComboBoxItem,
            FastSpinEdit,
            MaxDropSpinEdit,
            CursorSpinEdit,
            HyperLinkItemColorWhite,
            HyperLinkItemColorWhiteIcon,
            HyperLinkItemColorBlueIcon,
            spatialWindowMaxCell});
            treeListHints.Size = new System.Drawing.Size(527, 360);
            treeListHints.TabIndex = 0;
            treeListHints.ToolTipController = toolTipHints;
            treeListHints.MouseDown += new System.Windows.Forms.MouseEventHandler(treeListHints_MouseDown);
            treeListHints.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(treeListHints_CustomDrawNodeCell);
            treeListHints.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(treeListHints_CustomNodeCellEdit);
            treeListHints.ShowingEditor += new System.ComponentModel.CancelEventHandler(treeListHints_ShowingEditor);
            treeListHints.MouseMove += new System.Windows.Forms.MouseEventHandler(treeListHints_MouseMove);
            // 
            // treeColHints
            // 
            treeColHints.Caption = "Hints";
            treeColHints.FieldName = "Hints";
            treeColHints.Name = "treeColHints";
            treeColHints.OptionsColumn.AllowFocus = false;
            treeColHints.Visible = true;
            treeColHints.VisibleIndex = 0;
            treeColHints.Width = 245;
            // 
            // treeColHintsValue
            // 
            treeColHintsValue.Caption = "Value";
            treeColHintsValue.FieldName = "Value";
            treeColHintsValue.Name = "treeColHintsValue";
            treeColHintsValue.Visible = true;
            treeColHintsValue.VisibleIndex = 1;
            treeColHintsValue.Width = 304;
            // 
            // HyperLinkItemColorBlue
            // 
            HyperLinkItemColorBlue.Appearance.ForeColor = System.Drawing.Color.Blue;
            HyperLinkItemColorBlue.Appearance.Options.UseForeColor = true;
            HyperLinkItemColorBlue.AutoHeight = false;
            HyperLinkItemColorBlue.Name = "HyperLinkItemColorBlue";
            // 
            // TextEditItem
            // 
            TextEditItem.AutoHeight = false;
            TextEditItem.LookAndFeel.SkinName = "Caramel";
            TextEditItem.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            TextEditItem.LookAndFeel.UseDefaultLookAndFeel = false;
            TextEditItem.Name = "TextEditItem";
            // 
            // ComboBoxItem
            // 
            ComboBoxItem.AutoHeight = false;
            ComboBoxItem.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            ComboBoxItem.Name = "ComboBoxItem";
            // 
            // FastSpinEdit
            // 
            FastSpinEdit.AutoHeight = false;
            FastSpinEdit.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            FastSpinEdit.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
            FastSpinEdit.IsFloatValue = false;
            FastSpinEdit.Mask.EditMask = "N00";
            FastSpinEdit.Name = "FastSpinEdit";
            FastSpinEdit.NullText = "0";
            // 
            // MaxDropSpinEdit
            // 
            MaxDropSpinEdit.AutoHeight = false;
            MaxDropSpinEdit.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            MaxDropSpinEdit.IsFloatValue = false;
            MaxDropSpinEdit.Mask.EditMask = "N00";
            MaxDropSpinEdit.Name = "MaxDropSpinEdit";
            MaxDropSpinEdit.NullText = "0";
            // 
            // CursorSpinEdit
            // 
            CursorSpinEdit.AutoHeight = false;
            CursorSpinEdit.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            CursorSpinEdit.IsFloatValue = false;
            CursorSpinEdit.Mask.EditMask = "N00";
            CursorSpinEdit.Name = "CursorSpinEdit";
            CursorSpinEdit.NullText = "0";
            // 
            // HyperLinkItemColorWhite
            // 
            HyperLinkItemColorWhite.Appearance.ForeColor = System.Drawing.Color.White;
            HyperLinkItemColorWhite.Appearance.Options.UseForeColor = true;
            HyperLinkItemColorWhite.AutoHeight = false;
            HyperLinkItemColorWhite.Name = "HyperLinkItemColorWhite";
            // 
            // HyperLinkItemColorWhiteIcon
            // 
            HyperLinkItemColorWhiteIcon.Appearance.ForeColor = System.Drawing.Color.White;
            HyperLinkItemColorWhiteIcon.Appearance.Image = Resources.ValidateRowError;
            HyperLinkItemColorWhiteIcon.Appearance.Options.UseForeColor = true;
            HyperLinkItemColorWhiteIcon.Appearance.Options.UseImage = true;
            HyperLinkItemColorWhiteIcon.AutoHeight = false;
            HyperLinkItemColorWhiteIcon.Image = Resources.ValidateRowError;
            HyperLinkItemColorWhiteIcon.Name = "HyperLinkItemColorWhiteIcon";
            // 
            // HyperLinkItemColorBlueIcon
            // 
            HyperLinkItemColorBlueIcon.Appearance.ForeColor = System.Drawing.Color.Blue;
            HyperLinkItemColorBlueIcon.Appearance.Image = Resources.ValidateRowError;
            HyperLinkItemColorBlueIcon.Appearance.Options.UseForeColor = true;
            HyperLinkItemColorBlueIcon.Appearance.Options.UseImage = true;
            HyperLinkItemColorBlueIcon.AutoHeight = false;
            HyperLinkItemColorBlueIcon.Image = Resources.ValidateRowError;
            HyperLinkItemColorBlueIcon.Name = "HyperLinkItemColorBlueIcon";
            // 
            // spatialWindowMaxCell
            // 
            spatialWindowMaxCell.AutoHeight = false;
            spatialWindowMaxCell.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            spatialWindowMaxCell.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
            spatialWindowMaxCell.IsFloatValue = false;
            spatialWindowMaxCell.Mask.EditMask = "N00";
            spatialWindowMaxCell.Name = "spatialWindowMaxCell";
            spatialWindowMaxCell.NullText = "1";
            // 
            // toolTipHints
            // 
            toolTipHints.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(toolTipHints_GetActiveObjectInfo);
            // 
            // barManager1
            // 
            barManager1.AllowCustomization = false;
            barManager1.Bars.AddRange(new Bar[] { bar2, barAutoAddPopup });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Images = imgBar;
            barManager1.Items.AddRange(new BarItem[] {
            btnAddHints,
            btnRemoveHints,
            barSubItem1,
            barSubItem2,
            barSubItem3,
            qryGroupHash,
            qryGroupOrder,
            qryUnionConcat,
            qryUnionHash,
            qryUnionMerge,
            qryJoinLoop,
            qryJoinMerge,
            qryJoinHash,
            qryFast,
            qryForceOrder,
            qryMaxDop,
            barButtonItem14,
            barSubOptimizeFor,
            qryOptimizeUnknow,
            qryOptimizeVar,
            qryRecompile,
            qryRobustPlan,
            qryKeepPlan,
            qryKeepFixedPlan,
            qryExpandViews,
            qryMaxRecursion,
            tblFastRow,
            tblHoldLock,
            tblNoLock,
            tblNoWait,
            tblPagLock,
            tblReadCommitted,
            tblReadCommitLock,
            tblReadPast,
            tblReadUncommitted,
            tblRepeatableRead,
            tblRowLock,
            tblSerializable,
            tblTabLock,
            tblTabLockx,
            tblXlock,
            tblKeepDentity,
            tblKeepDefaults,
            tblIgnoreConstraints,
            tblIgnore_Triggers,
            tblUpLock,
            barEditItem1,
            qryOptimizeForVar,
            btnAddFastFirstRow,
            btnAddHoldLock,
            btnAddNoLock,
            btnAddNoWait,
            btnAddPageLock,
            btnAddRecommitted,
            btnAddReadComLock,
            btnAddReadPast,
            btnAddReadUncommitted,
            btnAddRepeatableRead,
            btnAddRowLock,
            btnAddSeriablizable,
            btnAddTabLock,
            btnAddTaglockx,
            btnAddXLOCK,
            btnAddKeepidentity,
            btnAddKeepDefaults,
            btnAddIgnoreConstraints,
            btnAddIgnoreTriggers,
            btnAddUplock,
            barButtonItem24,
            barSubItem4,
            barSubItem5,
            barSubItem6,
            btnAddFast,
            btnAddForceOrder,
            btnAddRecompile,
            btnAddRobustPlan,
            btnAddKeepPlan,
            btnAddKeepFixedPlan,
            btnAddExpandViews,
            btnAddMaxRecursion,
            btnAddGroupHASH,
            btnAddGroupOrder,
            btnAddUnionConcat,
            btnAddUnionHash,
            btnAddUnionMerge,
            btnAddJoinLoop,
            btnAddJoinMerge,
            btnAddJoinHash,
            barButtonItem43,
            btnAddMaxDop,
            btnAddOptimizeSub,
            btnAddOptimizeUnknown,
            btnAddOptimizeVariables,
            btnForceSeek,
            btnAddForceSeek,
            barSubItemIndex,
            btnIndexZero,
            btnIndexOne,
            tblIndex,
            barSubAddIndex,
            btnAddIndexZero,
            btnAddIndexOne,
            btnAddIndexVar,
            btnNoExpand,
            btnAddNoExpand,
            barSubTableHints,
            tblForceScan,
            btnAddForceScan,
            tblSpatialWinMaxCells,
            btnAddSpaticalWinMaxCells,
            qryIgnoreNonClustEredColIndex,
            btnAddIgnoreNonClustedIndex,
            barSubForceSeek,
            barButtonItem1,
            btnForceSeekIndex,
            barSubAddForceSeek,
            btnAddForceSeekIndex});
            barManager1.MaxItemId = 126;
            barManager1.RepositoryItems.AddRange(new RepositoryItem[] {
            repositoryItemHyperLinkEdit1});
            // 
            // bar2
            // 
            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(btnAddHints), new LinkPersistInfo(btnRemoveHints) });
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.DisableClose = true;
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.OptionsBar.MultiLine = true;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Main menu";
            // 
            // btnAddHints
            // 
            btnAddHints.Caption = "Add";
            btnAddHints.Hint = "Add Table Hints";
            btnAddHints.Id = 0;
            btnAddHints.ImageIndex = 0;
            btnAddHints.Name = "btnAddHints";
            btnAddHints.ItemClick += new ItemClickEventHandler(btnAddHints_ItemClick);
            // 
            // btnRemoveHints
            // 
            btnRemoveHints.Caption = "Remove";
            btnRemoveHints.Hint = "Remove Table Hints";
            btnRemoveHints.Id = 1;
            btnRemoveHints.ImageIndex = 1;
            btnRemoveHints.Name = "btnRemoveHints";
            btnRemoveHints.ItemClick += new ItemClickEventHandler(btnRemoveHints_ItemClick);
            // 
            // barAutoAddPopup
            // 
            barAutoAddPopup.BarName = "hideBar";
            barAutoAddPopup.DockCol = 0;
            barAutoAddPopup.DockRow = 1;
            barAutoAddPopup.DockStyle = BarDockStyle.Top;
            barAutoAddPopup.OptionsBar.AllowRename = true;
            barAutoAddPopup.OptionsBar.Hidden = true;
            barAutoAddPopup.Text = "hideBar";
            barAutoAddPopup.Visible = false;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(527, 60);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 420);
            barDockControlBottom.Size = new System.Drawing.Size(527, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 60);
            barDockControlLeft.Size = new System.Drawing.Size(0, 360);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(527, 60);
            barDockControlRight.Size = new System.Drawing.Size(0, 360);
            // 
            // imgBar
            // 
            imgBar.ImageStream = ((ImageCollectionStreamer)(resources.GetObject("imgBar.ImageStream")));
            imgBar.Images.SetKeyName(0, "add.png");
            imgBar.Images.SetKeyName(1, "del.png");
            imgBar.Images.SetKeyName(2, "error.png");
            // 
            // barSubItem1
            // 
            barSubItem1.Caption = "GROUP";
            barSubItem1.Id = 4;
            barSubItem1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(qryGroupHash), new LinkPersistInfo(qryGroupOrder) });
            barSubItem1.Name = "barSubItem1";
            // 
            // qryGroupHash
            // 
            qryGroupHash.Caption = "HASH";
            qryGroupHash.Id = 7;
            qryGroupHash.Name = "qryGroupHash";
            qryGroupHash.ItemClick += new ItemClickEventHandler(tblSubGroupMenu_ItemClick);
            // 
            // qryGroupOrder
            // 
            qryGroupOrder.Caption = "ORDER";
            qryGroupOrder.Id = 8;
            qryGroupOrder.Name = "qryGroupOrder";
            qryGroupOrder.ItemClick += new ItemClickEventHandler(tblSubGroupMenu_ItemClick);
            // 
            // barSubItem2
            // 
            barSubItem2.Caption = "UNION";
            barSubItem2.Id = 5;
            barSubItem2.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(qryUnionConcat), new LinkPersistInfo(qryUnionHash), new LinkPersistInfo(qryUnionMerge) });
            barSubItem2.Name = "barSubItem2";
            // 
            // qryUnionConcat
            // 
            qryUnionConcat.Caption = "CONCAT";
            qryUnionConcat.Id = 9;
            qryUnionConcat.Name = "qryUnionConcat";
            qryUnionConcat.ItemClick += new ItemClickEventHandler(tblSubUnionMenu_ItemClick);
            // 
            // qryUnionHash
            // 
            qryUnionHash.Caption = "HASH";
            qryUnionHash.Id = 10;
            qryUnionHash.Name = "qryUnionHash";
            qryUnionHash.ItemClick += new ItemClickEventHandler(tblSubUnionMenu_ItemClick);
            // 
            // qryUnionMerge
            // 
            qryUnionMerge.Caption = "MERGE";
            qryUnionMerge.Id = 11;
            qryUnionMerge.Name = "qryUnionMerge";
            qryUnionMerge.ItemClick += new ItemClickEventHandler(tblSubUnionMenu_ItemClick);
            // 
            // barSubItem3
            // 
            barSubItem3.Caption = "JOIN";
            barSubItem3.Id = 6;
            barSubItem3.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(qryJoinLoop), new LinkPersistInfo(qryJoinMerge), new LinkPersistInfo(qryJoinHash) });
            barSubItem3.Name = "barSubItem3";
            // 
            // qryJoinLoop
            // 
            qryJoinLoop.Caption = "LOOP";
            qryJoinLoop.Id = 12;
            qryJoinLoop.Name = "qryJoinLoop";
            qryJoinLoop.ItemClick += new ItemClickEventHandler(tblSubJoinMenu_ItemClick);
            // 
            // qryJoinMerge
            // 
            qryJoinMerge.Caption = "MERGE";
            qryJoinMerge.Id = 13;
            qryJoinMerge.Name = "qryJoinMerge";
            qryJoinMerge.ItemClick += new ItemClickEventHandler(tblSubJoinMenu_ItemClick);
            // 
            // qryJoinHash
            // 
            qryJoinHash.Caption = "HASH";
            qryJoinHash.Id = 14;
            qryJoinHash.Name = "qryJoinHash";
            qryJoinHash.ItemClick += new ItemClickEventHandler(tblSubJoinMenu_ItemClick);
            // 
            // qryFast
            // 
            qryFast.Caption = "FAST";
            qryFast.Id = 15;
            qryFast.Name = "qryFast";
            qryFast.ItemClick += new ItemClickEventHandler(queryHintWithValue);
            // 
            // qryForceOrder
            // 
            qryForceOrder.Caption = "FORCE ORDER";
            qryForceOrder.Id = 16;
            qryForceOrder.Name = "qryForceOrder";
            qryForceOrder.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // qryMaxDop
            // 
            qryMaxDop.Caption = "MAXDOP";
            qryMaxDop.Id = 17;
            qryMaxDop.Name = "qryMaxDop";
            qryMaxDop.ItemClick += new ItemClickEventHandler(queryHintWithValue);
            // 
            // barButtonItem14
            // 
            barButtonItem14.Caption = "OPTIMIZE";
            barButtonItem14.Id = 18;
            barButtonItem14.Name = "barButtonItem14";
            // 
            // barSubOptimizeFor
            // 
            barSubOptimizeFor.Caption = "OPTIMIZE FOR";
            barSubOptimizeFor.Id = 19;
            barSubOptimizeFor.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(qryOptimizeUnknow), new LinkPersistInfo(qryOptimizeForVar) });
            barSubOptimizeFor.Name = "barSubOptimizeFor";
            // 
            // qryOptimizeUnknow
            // 
            qryOptimizeUnknow.Caption = "UNKNOWN";
            qryOptimizeUnknow.Id = 20;
            qryOptimizeUnknow.Name = "qryOptimizeUnknow";
            qryOptimizeUnknow.ItemClick += new ItemClickEventHandler(qryOptimizeUnknow_ItemClick);
            // 
            // qryOptimizeForVar
            // 
            qryOptimizeForVar.Caption = "VARIABLES";
            qryOptimizeForVar.Id = 50;
            qryOptimizeForVar.Name = "qryOptimizeForVar";
            qryOptimizeForVar.ItemClick += new ItemClickEventHandler(qryOptimizeForVar_ItemClick);
            // 
            // qryOptimizeVar
            // 
            qryOptimizeVar.Caption = "OPTIMIZE FOR(@VAROABLE)";
            qryOptimizeVar.Id = 21;
            qryOptimizeVar.Name = "qryOptimizeVar";
            // 
            // qryRecompile
            // 
            qryRecompile.Caption = "RECOMPILE";
            qryRecompile.Id = 22;
            qryRecompile.Name = "qryRecompile";
            qryRecompile.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // qryRobustPlan
            // 
            qryRobustPlan.Caption = "ROBUST PLAN";
            qryRobustPlan.Id = 23;
            qryRobustPlan.Name = "qryRobustPlan";
            qryRobustPlan.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // qryKeepPlan
            // 
            qryKeepPlan.Caption = "KEEP PLAN";
            qryKeepPlan.Id = 24;
            qryKeepPlan.Name = "qryKeepPlan";
            qryKeepPlan.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // qryKeepFixedPlan
            // 
            qryKeepFixedPlan.Caption = "KEEPFIXED PLAN";
            qryKeepFixedPlan.Id = 25;
            qryKeepFixedPlan.Name = "qryKeepFixedPlan";
            qryKeepFixedPlan.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // qryExpandViews
            // 
            qryExpandViews.Caption = "EXPAND VIEWS";
            qryExpandViews.Id = 26;
            qryExpandViews.Name = "qryExpandViews";
            qryExpandViews.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // qryMaxRecursion
            // 
            qryMaxRecursion.Caption = "MAXRECURSION";
            qryMaxRecursion.Id = 27;
            qryMaxRecursion.Name = "qryMaxRecursion";
            qryMaxRecursion.ItemClick += new ItemClickEventHandler(queryHintWithValue);
            // 
            // tblFastRow
            // 
            tblFastRow.Caption = "FASTFIRSTROW";
            tblFastRow.Id = 29;
            tblFastRow.Name = "tblFastRow";
            tblFastRow.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblHoldLock
            // 
            tblHoldLock.Caption = "HOLDLOCK";
            tblHoldLock.Id = 30;
            tblHoldLock.Name = "tblHoldLock";
            tblHoldLock.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblNoLock
            // 
            tblNoLock.Caption = "NOLOCK";
            tblNoLock.Id = 31;
            tblNoLock.Name = "tblNoLock";
            tblNoLock.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblNoWait
            // 
            tblNoWait.Caption = "NOWAIT";
            tblNoWait.Id = 32;
            tblNoWait.Name = "tblNoWait";
            tblNoWait.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblPagLock
            // 
            tblPagLock.Caption = "PAGLOCK";
            tblPagLock.Id = 33;
            tblPagLock.Name = "tblPagLock";
            tblPagLock.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblReadCommitted
            // 
            tblReadCommitted.Caption = "READCOMMITTED";
            tblReadCommitted.Id = 34;
            tblReadCommitted.Name = "tblReadCommitted";
            tblReadCommitted.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblReadCommitLock
            // 
            tblReadCommitLock.Caption = "READCOMMITTEDLOCK";
            tblReadCommitLock.Id = 35;
            tblReadCommitLock.Name = "tblReadCommitLock";
            tblReadCommitLock.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblReadPast
            // 
            tblReadPast.Caption = "READPAST";
            tblReadPast.Id = 36;
            tblReadPast.Name = "tblReadPast";
            tblReadPast.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblReadUncommitted
            // 
            tblReadUncommitted.Caption = "READUNCOMMITTED";
            tblReadUncommitted.Id = 37;
            tblReadUncommitted.Name = "tblReadUncommitted";
            tblReadUncommitted.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblRepeatableRead
            // 
            tblRepeatableRead.Caption = "REPEATABLEREAD";
            tblRepeatableRead.Id = 38;
            tblRepeatableRead.Name = "tblRepeatableRead";
            tblRepeatableRead.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblRowLock
            // 
            tblRowLock.Caption = "ROWLOCK";
            tblRowLock.Id = 39;
            tblRowLock.Name = "tblRowLock";
            tblRowLock.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblSerializable
            // 
            tblSerializable.Caption = "SERIALIZABLE";
            tblSerializable.Id = 40;
            tblSerializable.Name = "tblSerializable";
            tblSerializable.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblTabLock
            // 
            tblTabLock.Caption = "TABLOCK";
            tblTabLock.Id = 41;
            tblTabLock.Name = "tblTabLock";
            tblTabLock.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblTabLockx
            // 
            tblTabLockx.Caption = "TABLOCKX";
            tblTabLockx.Id = 42;
            tblTabLockx.Name = "tblTabLockx";
            tblTabLockx.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblXlock
            // 
            tblXlock.Caption = "XLOCK";
            tblXlock.Id = 43;
            tblXlock.Name = "tblXlock";
            tblXlock.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblKeepDentity
            // 
            tblKeepDentity.Caption = "KEEPIDENTITY";
            tblKeepDentity.Id = 44;
            tblKeepDentity.Name = "tblKeepDentity";
            tblKeepDentity.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblKeepDefaults
            // 
            tblKeepDefaults.Caption = "KEEPDEFAULTS";
            tblKeepDefaults.Id = 45;
            tblKeepDefaults.Name = "tblKeepDefaults";
            tblKeepDefaults.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblIgnoreConstraints
            // 
            tblIgnoreConstraints.Caption = "IGNORE_CONSTRAINTS";
            tblIgnoreConstraints.Id = 46;
            tblIgnoreConstraints.Name = "tblIgnoreConstraints";
            tblIgnoreConstraints.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblIgnore_Triggers
            // 
            tblIgnore_Triggers.Caption = "IGNORE_TRIGGERS";
            tblIgnore_Triggers.Id = 47;
            tblIgnore_Triggers.Name = "tblIgnore_Triggers";
            tblIgnore_Triggers.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // tblUpLock
            // 
            tblUpLock.Caption = "UPDLOCK";
            tblUpLock.Id = 48;
            tblUpLock.Name = "tblUpLock";
            tblUpLock.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // barEditItem1
            // 
            barEditItem1.Caption = "OPTIMIZE FOR";
            barEditItem1.Edit = repositoryItemHyperLinkEdit1;
            barEditItem1.Id = 49;
            barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemHyperLinkEdit1
            // 
            repositoryItemHyperLinkEdit1.Appearance.BackColor = System.Drawing.Color.Transparent;
            repositoryItemHyperLinkEdit1.Appearance.ForeColor = System.Drawing.Color.Blue;
            repositoryItemHyperLinkEdit1.Appearance.Options.UseBackColor = true;
            repositoryItemHyperLinkEdit1.Appearance.Options.UseForeColor = true;
            repositoryItemHyperLinkEdit1.AutoHeight = false;
            repositoryItemHyperLinkEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            repositoryItemHyperLinkEdit1.NullText = "( click here to add variables )";
            // 
            // btnAddFastFirstRow
            // 
            btnAddFastFirstRow.Caption = "FASTFIRSTROW";
            btnAddFastFirstRow.Id = 52;
            btnAddFastFirstRow.Name = "btnAddFastFirstRow";
            btnAddFastFirstRow.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddHoldLock
            // 
            btnAddHoldLock.Caption = "HOLDLOCK";
            btnAddHoldLock.Id = 53;
            btnAddHoldLock.Name = "btnAddHoldLock";
            btnAddHoldLock.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddNoLock
            // 
            btnAddNoLock.Caption = "NOLOCK";
            btnAddNoLock.Id = 54;
            btnAddNoLock.Name = "btnAddNoLock";
            btnAddNoLock.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddNoWait
            // 
            btnAddNoWait.Caption = "NOWAIT";
            btnAddNoWait.Id = 55;
            btnAddNoWait.Name = "btnAddNoWait";
            btnAddNoWait.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddPageLock
            // 
            btnAddPageLock.Caption = "PAGLOCK";
            btnAddPageLock.Id = 56;
            btnAddPageLock.Name = "btnAddPageLock";
            btnAddPageLock.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddRecommitted
            // 
            btnAddRecommitted.Caption = "READCOMMITTED";
            btnAddRecommitted.Id = 57;
            btnAddRecommitted.Name = "btnAddRecommitted";
            btnAddRecommitted.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddReadComLock
            // 
            btnAddReadComLock.Caption = "READCOMMITTEDLOCK";
            btnAddReadComLock.Id = 58;
            btnAddReadComLock.Name = "btnAddReadComLock";
            btnAddReadComLock.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddReadPast
            // 
            btnAddReadPast.Caption = "READPAST";
            btnAddReadPast.Id = 59;
            btnAddReadPast.Name = "btnAddReadPast";
            btnAddReadPast.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddReadUncommitted
            // 
            btnAddReadUncommitted.Caption = "READUNCOMMITTED";
            btnAddReadUncommitted.Id = 60;
            btnAddReadUncommitted.Name = "btnAddReadUncommitted";
            btnAddReadUncommitted.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddRepeatableRead
            // 
            btnAddRepeatableRead.Caption = "REPEATABLEREAD";
            btnAddRepeatableRead.Id = 61;
            btnAddRepeatableRead.Name = "btnAddRepeatableRead";
            btnAddRepeatableRead.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddRowLock
            // 
            btnAddRowLock.Caption = "ROWLOCK";
            btnAddRowLock.Id = 62;
            btnAddRowLock.Name = "btnAddRowLock";
            btnAddRowLock.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddSeriablizable
            // 
            btnAddSeriablizable.Caption = "SERIALIZABLE";
            btnAddSeriablizable.Id = 63;
            btnAddSeriablizable.Name = "btnAddSeriablizable";
            btnAddSeriablizable.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddTabLock
            // 
            btnAddTabLock.Caption = "TABLOCK";
            btnAddTabLock.Id = 64;
            btnAddTabLock.Name = "btnAddTabLock";
            btnAddTabLock.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddTaglockx
            // 
            btnAddTaglockx.Caption = "TABLOCKX";
            btnAddTaglockx.Id = 65;
            btnAddTaglockx.Name = "btnAddTaglockx";
            btnAddTaglockx.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddXLOCK
            // 
            btnAddXLOCK.Caption = "XLOCK";
            btnAddXLOCK.Id = 66;
            btnAddXLOCK.Name = "btnAddXLOCK";
            btnAddXLOCK.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddKeepidentity
            // 
            btnAddKeepidentity.Caption = "KEEPIDENTITY";
            btnAddKeepidentity.Id = 67;
            btnAddKeepidentity.Name = "btnAddKeepidentity";
            btnAddKeepidentity.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddKeepDefaults
            // 
            btnAddKeepDefaults.Caption = "KEEPDEFAULTS";
            btnAddKeepDefaults.Id = 68;
            btnAddKeepDefaults.Name = "btnAddKeepDefaults";
            btnAddKeepDefaults.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddIgnoreConstraints
            // 
            btnAddIgnoreConstraints.Caption = "IGNORE_CONSTRAINTS";
            btnAddIgnoreConstraints.Id = 69;
            btnAddIgnoreConstraints.Name = "btnAddIgnoreConstraints";
            btnAddIgnoreConstraints.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddIgnoreTriggers
            // 
            btnAddIgnoreTriggers.Caption = "IGNORE_TRIGGERS";
            btnAddIgnoreTriggers.Id = 70;
            btnAddIgnoreTriggers.Name = "btnAddIgnoreTriggers";
            btnAddIgnoreTriggers.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // btnAddUplock
            // 
            btnAddUplock.Caption = "UPDLOCK";
            btnAddUplock.Id = 71;
            btnAddUplock.Name = "btnAddUplock";
            btnAddUplock.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // barButtonItem24
            // 
            barButtonItem24.Caption = "GROUP";
            barButtonItem24.Id = 72;
            barButtonItem24.Name = "barButtonItem24";
            // 
            // barSubItem4
            // 
            barSubItem4.Caption = "GROUP";
            barSubItem4.Id = 74;
            barSubItem4.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(btnAddGroupHASH), new LinkPersistInfo(btnAddGroupOrder) });
            barSubItem4.Name = "barSubItem4";
            // 
            // btnAddGroupHASH
            // 
            btnAddGroupHASH.Caption = "HASH";
            btnAddGroupHASH.Id = 86;
            btnAddGroupHASH.Name = "btnAddGroupHASH";
            btnAddGroupHASH.ItemClick += new ItemClickEventHandler(BtnAddGroupQueryHints);
            // 
            // btnAddGroupOrder
            // 
            btnAddGroupOrder.Caption = "ORDER";
            btnAddGroupOrder.Id = 87;
            btnAddGroupOrder.Name = "btnAddGroupOrder";
            btnAddGroupOrder.ItemClick += new ItemClickEventHandler(BtnAddGroupQueryHints);
            // 
            // barSubItem5
            // 
            barSubItem5.Caption = "UNION";
            barSubItem5.Id = 76;
            barSubItem5.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(btnAddUnionConcat), new LinkPersistInfo(btnAddUnionHash), new LinkPersistInfo(btnAddUnionMerge) });
            barSubItem5.Name = "barSubItem5";
            // 
            // btnAddUnionConcat
            // 
            btnAddUnionConcat.Caption = "CONCAT";
            btnAddUnionConcat.Id = 88;
            btnAddUnionConcat.Name = "btnAddUnionConcat";
            btnAddUnionConcat.ItemClick += new ItemClickEventHandler(BtnAddUnionQueryHints);
            // 
            // btnAddUnionHash
            // 
            btnAddUnionHash.Caption = "HASH";
            btnAddUnionHash.Id = 89;
            btnAddUnionHash.Name = "btnAddUnionHash";
            btnAddUnionHash.ItemClick += new ItemClickEventHandler(BtnAddUnionQueryHints);
            // 
            // btnAddUnionMerge
            // 
            btnAddUnionMerge.Caption = "MERGE";
            btnAddUnionMerge.Id = 90;
            btnAddUnionMerge.Name = "btnAddUnionMerge";
            btnAddUnionMerge.ItemClick += new ItemClickEventHandler(BtnAddUnionQueryHints);
            // 
            // barSubItem6
            // 
            barSubItem6.Caption = "JOIN";
            barSubItem6.Id = 77;
            barSubItem6.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(btnAddJoinLoop), new LinkPersistInfo(btnAddJoinMerge), new LinkPersistInfo(btnAddJoinHash) });
            barSubItem6.Name = "barSubItem6";
            // 
            // btnAddJoinLoop
            // 
            btnAddJoinLoop.Caption = "LOOP";
            btnAddJoinLoop.Id = 91;
            btnAddJoinLoop.Name = "btnAddJoinLoop";
            btnAddJoinLoop.ItemClick += new ItemClickEventHandler(BtnAddJoinQueryHints);
            // 
            // btnAddJoinMerge
            // 
            btnAddJoinMerge.Caption = "MERGE";
            btnAddJoinMerge.Id = 92;
            btnAddJoinMerge.Name = "btnAddJoinMerge";
            btnAddJoinMerge.ItemClick += new ItemClickEventHandler(BtnAddJoinQueryHints);
            // 
            // btnAddJoinHash
            // 
            btnAddJoinHash.Caption = "HASH";
            btnAddJoinHash.Id = 93;
            btnAddJoinHash.Name = "btnAddJoinHash";
            btnAddJoinHash.ItemClick += new ItemClickEventHandler(BtnAddJoinQueryHints);
            // 
            // btnAddFast
            // 
            btnAddFast.Caption = "FAST";
            btnAddFast.Id = 78;
            btnAddFast.Name = "btnAddFast";
            btnAddFast.ItemClick += new ItemClickEventHandler(BtnAddQueryHintsWithValue);
            // 
            // btnAddForceOrder
            // 
            btnAddForceOrder.Caption = "FORCE ORDER";
            btnAddForceOrder.Id = 79;
            btnAddForceOrder.Name = "btnAddForceOrder";
            btnAddForceOrder.ItemClick += new ItemClickEventHandler(BtnAddQueryHints);
            // 
            // btnAddRecompile
            // 
            btnAddRecompile.Caption = "RECOMPILE";
            btnAddRecompile.Id = 80;
            btnAddRecompile.Name = "btnAddRecompile";
            btnAddRecompile.ItemClick += new ItemClickEventHandler(BtnAddQueryHints);
            // 
            // btnAddRobustPlan
            // 
            btnAddRobustPlan.Caption = "ROBUST PLAN";
            btnAddRobustPlan.Id = 81;
            btnAddRobustPlan.Name = "btnAddRobustPlan";
            btnAddRobustPlan.ItemClick += new ItemClickEventHandler(BtnAddQueryHints);
            // 
            // btnAddKeepPlan
            // 
            btnAddKeepPlan.Caption = "KEEP PLAN";
            btnAddKeepPlan.Id = 82;
            btnAddKeepPlan.Name = "btnAddKeepPlan";
            btnAddKeepPlan.ItemClick += new ItemClickEventHandler(BtnAddQueryHints);
            // 
            // btnAddKeepFixedPlan
            // 
            btnAddKeepFixedPlan.Caption = "KEEPFIXED PLAN";
            btnAddKeepFixedPlan.Id = 83;
            btnAddKeepFixedPlan.Name = "btnAddKeepFixedPlan";
            btnAddKeepFixedPlan.ItemClick += new ItemClickEventHandler(BtnAddQueryHints);
            // 
            // btnAddExpandViews
            // 
            btnAddExpandViews.Caption = "EXPAND VIEWS";
            btnAddExpandViews.Id = 84;
            btnAddExpandViews.Name = "btnAddExpandViews";
            btnAddExpandViews.ItemClick += new ItemClickEventHandler(BtnAddQueryHints);
            // 
            // btnAddMaxRecursion
            // 
            btnAddMaxRecursion.Caption = "MAXRECURSION";
            btnAddMaxRecursion.Id = 85;
            btnAddMaxRecursion.Name = "btnAddMaxRecursion";
            btnAddMaxRecursion.ItemClick += new ItemClickEventHandler(BtnAddQueryHintsWithValue);
            // 
            // barButtonItem43
            // 
            barButtonItem43.Caption = "FORCE ORDER";
            barButtonItem43.Id = 94;
            barButtonItem43.Name = "barButtonItem43";
            // 
            // btnAddMaxDop
            // 
            btnAddMaxDop.Caption = "MAXDOP";
            btnAddMaxDop.Id = 95;
            btnAddMaxDop.Name = "btnAddMaxDop";
            btnAddMaxDop.ItemClick += new ItemClickEventHandler(BtnAddQueryHintsWithValue);
            // 
            // btnAddOptimizeSub
            // 
            btnAddOptimizeSub.Caption = "OPTIMIZE FOR";
            btnAddOptimizeSub.Id = 96;
            btnAddOptimizeSub.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(btnAddOptimizeUnknown), new LinkPersistInfo(btnAddOptimizeVariables) });
            btnAddOptimizeSub.Name = "btnAddOptimizeSub";
            // 
            // btnAddOptimizeUnknown
            // 
            btnAddOptimizeUnknown.Caption = "UNKNOWN";
            btnAddOptimizeUnknown.Id = 97;
            btnAddOptimizeUnknown.Name = "btnAddOptimizeUnknown";
            btnAddOptimizeUnknown.ItemClick += new ItemClickEventHandler(BtnAddOptimizeUnknownQueryHints);
            // 
            // btnAddOptimizeVariables
            // 
            btnAddOptimizeVariables.Caption = "VARIABLES";
            btnAddOptimizeVariables.Id = 98;
            btnAddOptimizeVariables.Name = "btnAddOptimizeVariables";
            btnAddOptimizeVariables.ItemClick += new ItemClickEventHandler(btnAddOptimizeVariables_ItemClick);
            // 
            // btnForceSeek
            // 
            btnForceSeek.Caption = "No Argument";
            btnForceSeek.Id = 100;
            btnForceSeek.Name = "btnForceSeek";
            btnForceSeek.ItemClick += new ItemClickEventHandler(btnForceSeek_ItemClick);
            // 
            // btnAddForceSeek
            // 
            btnAddForceSeek.Caption = "No Argument";
            btnAddForceSeek.Id = 101;
            btnAddForceSeek.Name = "btnAddForceSeek";
            btnAddForceSeek.ItemClick += new ItemClickEventHandler(btnAddForceSeek_ItemClick);
            // 
            // barSubItemIndex
            // 
            barSubItemIndex.Caption = C_INDEX;
            barSubItemIndex.Id = 102;
            barSubItemIndex.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(btnIndexZero), new LinkPersistInfo(btnIndexOne), new LinkPersistInfo(tblIndex, true) });
            barSubItemIndex.Name = "barSubItemIndex";
            // 
            // btnIndexZero
            // 
            btnIndexZero.Caption = "INDEX(0)";
            btnIndexZero.Id = 103;
            btnIndexZero.Name = "btnIndexZero";
            btnIndexZero.ItemClick += new ItemClickEventHandler(btnIndexZero_ItemClick);
            // 
            // btnIndexOne
            // 
            btnIndexOne.Caption = "INDEX(1)";
            btnIndexOne.Id = 104;
            btnIndexOne.Name = "btnIndexOne";
            btnIndexOne.ItemClick += new ItemClickEventHandler(btnIndexOne_ItemClick);
            // 
            // tblIndex
            // 
            tblIndex.Caption = "INDEX(<index_name,...>)";
            tblIndex.Id = 105;
            tblIndex.Name = "tblIndex";
            tblIndex.ItemClick += new ItemClickEventHandler(tblIndex_ItemClick);
            // 
            // barSubAddIndex
            // 
            barSubAddIndex.Caption = C_INDEX;
            barSubAddIndex.Id = 106;
            barSubAddIndex.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(btnAddIndexZero), new LinkPersistInfo(btnAddIndexOne), new LinkPersistInfo(btnAddIndexVar, true) });
            barSubAddIndex.Name = "barSubAddIndex";
            // 
            // btnAddIndexZero
            // 
            btnAddIndexZero.Caption = "INDEX(0)";
            btnAddIndexZero.Id = 107;
            btnAddIndexZero.Name = "btnAddIndexZero";
            btnAddIndexZero.ItemClick += new ItemClickEventHandler(btnAddIndexZero_ItemClick);
            // 
            // btnAddIndexOne
            // 
            btnAddIndexOne.Caption = "INDEX(1)";
            btnAddIndexOne.Id = 108;
            btnAddIndexOne.Name = "btnAddIndexOne";
            btnAddIndexOne.ItemClick += new ItemClickEventHandler(btnAddIndexOne_ItemClick);
            // 
            // btnAddIndexVar
            // 
            btnAddIndexVar.Caption = "INDEX(<index_name>,...)";
            btnAddIndexVar.Id = 109;
            btnAddIndexVar.Name = "btnAddIndexVar";
            btnAddIndexVar.ItemClick += new ItemClickEventHandler(btnAddIndexVar_ItemClick);
            // 
            // btnNoExpand
            // 
            btnNoExpand.Caption = "NOEXPAND";
            btnNoExpand.Id = 110;
            btnNoExpand.Name = "btnNoExpand";
            btnNoExpand.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // btnAddNoExpand
            // 
            btnAddNoExpand.Caption = "NOEXPAND";
            btnAddNoExpand.Id = 111;
            btnAddNoExpand.Name = "btnAddNoExpand";
            btnAddNoExpand.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // barSubTableHints
            // 
            barSubTableHints.Caption = "TABLE HINTS";
            barSubTableHints.Id = 113;
            barSubTableHints.Name = "barSubTableHints";
            // 
            // tblForceScan
            // 
            tblForceScan.Caption = "FORCESCAN";
            tblForceScan.Id = 115;
            tblForceScan.Name = "tblForceScan";
            tblForceScan.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // btnAddForceScan
            // 
            btnAddForceScan.Caption = "FORCESCAN";
            btnAddForceScan.Id = 116;
            btnAddForceScan.Name = "btnAddForceScan";
            btnAddForceScan.ItemClick += new ItemClickEventHandler(BtnAddTableHints);
            // 
            // tblSpatialWinMaxCells
            // 
            tblSpatialWinMaxCells.Caption = "SPATIAL_WINDOW_MAX_CELLS";
            tblSpatialWinMaxCells.Id = 117;
            tblSpatialWinMaxCells.Name = "tblSpatialWinMaxCells";
            tblSpatialWinMaxCells.ItemClick += new ItemClickEventHandler(tblSpatialWinMaxCells_ItemClick);
            // 
            // btnAddSpaticalWinMaxCells
            // 
            btnAddSpaticalWinMaxCells.Caption = "SPATIAL_WINDOW_MAX_CELLS";
            btnAddSpaticalWinMaxCells.Id = 118;
            btnAddSpaticalWinMaxCells.Name = "btnAddSpaticalWinMaxCells";
            btnAddSpaticalWinMaxCells.ItemClick += new ItemClickEventHandler(btnAddSpaticalWinMaxCells_ItemClick);
            // 
            // qryIgnoreNonClustEredColIndex
            // 
            qryIgnoreNonClustEredColIndex.Caption = "IGNORE_NONCLUSTERED_COLUMNSTORE_INDEX";
            qryIgnoreNonClustEredColIndex.Id = 119;
            qryIgnoreNonClustEredColIndex.Name = "qryIgnoreNonClustEredColIndex";
            qryIgnoreNonClustEredColIndex.ItemClick += new ItemClickEventHandler(tblFastRow_ItemClick);
            // 
            // btnAddIgnoreNonClustedIndex
            // 
            btnAddIgnoreNonClustedIndex.Caption = "IGNORE_NONCLUSTERED_COLUMNSTORE_INDEX";
            btnAddIgnoreNonClustedIndex.Id = 120;
            btnAddIgnoreNonClustedIndex.Name = "btnAddIgnoreNonClustedIndex";
            btnAddIgnoreNonClustedIndex.ItemClick += new ItemClickEventHandler(BtnAddQueryHints);
            // 
            // barSubForceSeek
            // 
            barSubForceSeek.Caption = "FORCESEEK";
            barSubForceSeek.Id = 121;
            barSubForceSeek.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(btnForceSeek), new LinkPersistInfo(btnForceSeekIndex) });
            barSubForceSeek.Name = "barSubForceSeek";
            // 
            // btnForceSeekIndex
            // 
            btnForceSeekIndex.Caption = "FORCESEEK<index_name<column_name...>>";
            btnForceSeekIndex.Id = 123;
            btnForceSeekIndex.Name = "btnForceSeekIndex";
            btnForceSeekIndex.ItemClick += new ItemClickEventHandler(btnForceSeekIndex_ItemClick);
            // 
            // barButtonItem1
            // 
            barButtonItem1.Caption = "No Argument";
            barButtonItem1.Id = 122;
            barButtonItem1.Name = "barButtonItem1";
            // 
            // barSubAddForceSeek
            // 
            barSubAddForceSeek.Caption = "FORCESEEK";
            barSubAddForceSeek.Id = 124;
            barSubAddForceSeek.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(btnAddForceSeek), new LinkPersistInfo(btnAddForceSeekIndex) });
            barSubAddForceSeek.Name = "barSubAddForceSeek";
            // 
            // btnAddForceSeekIndex
            // 
            btnAddForceSeekIndex.Caption = "FORCESEEK<index_name<column_name...>>";
            btnAddForceSeekIndex.Id = 125;
            btnAddForceSeekIndex.Name = "btnAddForceSeekIndex";
            btnAddForceSeekIndex.ItemClick += new ItemClickEventHandler(btnAddForceSeekIndex_ItemClick);
            // 
            // popUptableHints
            // 
            popUptableHints.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(btnNoExpand), new LinkPersistInfo(barSubItemIndex), new LinkPersistInfo(tblFastRow), new LinkPersistInfo(barSubForceSeek), new LinkPersistInfo(tblHoldLock), new LinkPersistInfo(tblNoLock), new LinkPersistInfo(tblNoWait), new LinkPersistInfo(tblPagLock), new LinkPersistInfo(tblReadCommitted), new LinkPersistInfo(tblReadCommitLock), new LinkPersistInfo(tblReadPast), new LinkPersistInfo(tblReadUncommitted), new LinkPersistInfo(tblRepeatableRead), new LinkPersistInfo(tblRowLock), new LinkPersistInfo(tblSerializable), new LinkPersistInfo(tblTabLock), new LinkPersistInfo(tblTabLockx), new LinkPersistInfo(tblXlock), new LinkPersistInfo(tblKeepDentity), new LinkPersistInfo(tblKeepDefaults), new LinkPersistInfo(tblIgnoreConstraints), new LinkPersistInfo(tblIgnore_Triggers), new LinkPersistInfo(tblUpLock), new LinkPersistInfo(tblForceScan), new LinkPersistInfo(tblSpatialWinMaxCells) });
            popUptableHints.Manager = barManager1;
            popUptableHints.Name = "popUptableHints";
            // 
            // popUpqueryHints
            // 
            popUpqueryHints.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barSubItem1), new LinkPersistInfo(barSubItem2), new LinkPersistInfo(barSubItem3), new LinkPersistInfo(qryFast), new LinkPersistInfo(qryForceOrder), new LinkPersistInfo(qryMaxDop), new LinkPersistInfo(barSubOptimizeFor), new LinkPersistInfo(qryRecompile), new LinkPersistInfo(qryRobustPlan), new LinkPersistInfo(qryKeepPlan), new LinkPersistInfo(qryKeepFixedPlan), new LinkPersistInfo(qryExpandViews), new LinkPersistInfo(qryMaxRecursion), new LinkPersistInfo(qryIgnoreNonClustEredColIndex) });
            popUpqueryHints.Manager = barManager1;
            popUpqueryHints.Name = "popUpqueryHints";
            // 
            // popIndex
            // 
            popIndex.Controls.Add(ucHintsIndex1);
            popIndex.CustomPopupFormButtonStyle = PopupFormButtonStyle.CommitOnClose;
            popIndex.Location = new System.Drawing.Point(0, 60);
            popIndex.Name = "popIndex";
            popIndex.OkButtonDisableWhenPopup = false;
            popIndex.ShowPopupCloseButton = false;
            popIndex.Size = new System.Drawing.Size(527, 289);
            popIndex.TabIndex = 12;
            popIndex.EmptyEditClosed += new ClosedEventHandler(popIndex_EmptyEditClosed);
            // 
            // ucHintsIndex1
            // 
            ucHintsIndex1.CurrentBaseHints = null;
            ucHintsIndex1.CurrentDataSource = null;
            ucHintsIndex1.Dock = System.Windows.Forms.DockStyle.Fill;
            ucHintsIndex1.Location = new System.Drawing.Point(0, 0);
            ucHintsIndex1.Name = "ucHintsIndex1";
            ucHintsIndex1.Size = new System.Drawing.Size(527, 289);
            ucHintsIndex1.TabIndex = 0;
            // 
            // popOptimize
            // 
            popOptimize.Controls.Add(ucHintsVariable1);
            popOptimize.CustomPopupFormButtonStyle = PopupFormButtonStyle.CommitOnClose;
            popOptimize.Location = new System.Drawing.Point(0, 60);
            popOptimize.Name = "popOptimize";
            popOptimize.OkButtonDisableWhenPopup = false;
            popOptimize.Size = new System.Drawing.Size(488, 291);
            popOptimize.TabIndex = 12;
            popOptimize.EmptyEditClosing += new PopupContainerEditCancelEventHandler(popOptimize_EmptyEditClosing);
            popOptimize.EmptyEditClosed += new ClosedEventHandler(popOptimize_EmptyEditClosed);
            // 
            // ucHintsVariable1
            // 
            ucHintsVariable1.CurrentDataSource = null;
            ucHintsVariable1.Dock = System.Windows.Forms.DockStyle.Fill;
            ucHintsVariable1.Location = new System.Drawing.Point(0, 0);
            ucHintsVariable1.Name = "ucHintsVariable1";
            ucHintsVariable1.Size = new System.Drawing.Size(488, 291);
            ucHintsVariable1.TabIndex = 0;
            // 
            // btnPopTableHints
            // 
            btnPopTableHints.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(btnAddNoExpand), new LinkPersistInfo(barSubAddIndex), new LinkPersistInfo(btnAddFastFirstRow), new LinkPersistInfo(barSubAddForceSeek), new LinkPersistInfo(btnAddHoldLock), new LinkPersistInfo(btnAddNoLock), new LinkPersistInfo(btnAddNoWait), new LinkPersistInfo(btnAddPageLock), new LinkPersistInfo(btnAddRecommitted), new LinkPersistInfo(btnAddReadComLock), new LinkPersistInfo(btnAddReadPast), new LinkPersistInfo(btnAddReadUncommitted), new LinkPersistInfo(btnAddRepeatableRead), new LinkPersistInfo(btnAddRowLock), new LinkPersistInfo(btnAddSeriablizable), new LinkPersistInfo(btnAddTabLock), new LinkPersistInfo(btnAddTaglockx), new LinkPersistInfo(btnAddXLOCK), new LinkPersistInfo(btnAddKeepidentity), new LinkPersistInfo(btnAddKeepDefaults), new LinkPersistInfo(btnAddIgnoreConstraints), new LinkPersistInfo(btnAddIgnoreTriggers), new LinkPersistInfo(btnAddUplock), new LinkPersistInfo(btnAddForceScan), new LinkPersistInfo(btnAddSpaticalWinMaxCells) });
            btnPopTableHints.Manager = barManager1;
            btnPopTableHints.Name = "btnPopTableHints";
            // 
            // btnPopQueryhints
            // 
            btnPopQueryhints.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barSubItem4), new LinkPersistInfo(barSubItem5), new LinkPersistInfo(barSubItem6), new LinkPersistInfo(btnAddFast), new LinkPersistInfo(btnAddForceOrder), new LinkPersistInfo(btnAddMaxDop), new LinkPersistInfo(btnAddOptimizeSub), new LinkPersistInfo(btnAddRecompile), new LinkPersistInfo(btnAddRobustPlan), new LinkPersistInfo(btnAddKeepPlan), new LinkPersistInfo(btnAddKeepFixedPlan), new LinkPersistInfo(btnAddExpandViews), new LinkPersistInfo(btnAddMaxRecursion), new LinkPersistInfo(btnAddIgnoreNonClustedIndex), new LinkPersistInfo(barSubTableHints) });
            btnPopQueryhints.Manager = barManager1;
            btnPopQueryhints.Name = "btnPopQueryhints";
            // 
            // dataSet1
            // 
            dataSet1.DataSetName = "NewDataSet";
            dataSet1.Tables.AddRange(new DataTable[] { tblRelatedDB, tblBrowseDataOutput, dataTable1 });
            // 
            // tblRelatedDB
            // 
            tblRelatedDB.Columns.AddRange(new DataColumn[] { colRelatedDBTableName, colRelatedDBConnection, colRelatedDatabaseName, colRelatedDBSchema });
            tblRelatedDB.TableName = "tblRelatedDB";
            // 
            // colRelatedDBTableName
            // 
            colRelatedDBTableName.ColumnName = "Database Table";
            // 
            // colRelatedDBConnection
            // 
            colRelatedDBConnection.ColumnName = "Execution Connection";
            // 
            // colRelatedDatabaseName
            // 
            colRelatedDatabaseName.ColumnName = "Execution Database";
            // 
            // colRelatedDBSchema
            // 
            colRelatedDBSchema.ColumnName = "Execution Schema";
            // 
            // tblBrowseDataOutput
            // 
            tblBrowseDataOutput.TableName = "tblBrowseDataOutput";
            // 
            // dataTable1
            // 
            dataTable1.TableName = "Table1";
            // 
            // repositoryItemSpinEdit1
            // 
            repositoryItemSpinEdit1.AutoHeight = false;
            repositoryItemSpinEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            repositoryItemSpinEdit1.IsFloatValue = false;
            repositoryItemSpinEdit1.Mask.EditMask = "N00";
            repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            repositoryItemSpinEdit1.NullText = "0";
            // 
            // repositoryItemSpinEdit2
            // 
            repositoryItemSpinEdit2.AutoHeight = false;
            repositoryItemSpinEdit2.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            repositoryItemSpinEdit2.IsFloatValue = false;
            repositoryItemSpinEdit2.Mask.EditMask = "N00";
            repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            repositoryItemSpinEdit2.NullText = "0";
            // 
            // repositoryItemSpinEdit3
            // 
            repositoryItemSpinEdit3.AutoHeight = false;
            repositoryItemSpinEdit3.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            repositoryItemSpinEdit3.IsFloatValue = false;
            repositoryItemSpinEdit3.Mask.EditMask = "N00";
            repositoryItemSpinEdit3.Name = "repositoryItemSpinEdit3";
            repositoryItemSpinEdit3.NullText = "0";
            // 
            // repositoryItemSpinEdit4
            // 
            repositoryItemSpinEdit4.AutoHeight = false;
            repositoryItemSpinEdit4.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            repositoryItemSpinEdit4.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
            repositoryItemSpinEdit4.IsFloatValue = false;
            repositoryItemSpinEdit4.Mask.EditMask = "N00";
            repositoryItemSpinEdit4.Name = "repositoryItemSpinEdit4";
            repositoryItemSpinEdit4.NullText = "0";
            // 
            // popForceSeekIndex
            // 
            popForceSeekIndex.Controls.Add(ucForceSeekIndex);
            popForceSeekIndex.CustomPopupFormButtonStyle = PopupFormButtonStyle.CommitOnClose;
            popForceSeekIndex.Location = new System.Drawing.Point(19, 65);
            popForceSeekIndex.Name = "popForceSeekIndex";
            popForceSeekIndex.OkButtonDisableWhenPopup = false;
            popForceSeekIndex.Size = new System.Drawing.Size(488, 291);
            popForceSeekIndex.TabIndex = 17;
            popForceSeekIndex.EmptyEditClosing += new PopupContainerEditCancelEventHandler(popForceSeekIndex_EmptyEditClosing);
            popForceSeekIndex.EmptyEditClosed += new ClosedEventHandler(popForceSeekIndex_EmptyEditClosed);
            // 
            // ucForceSeekIndex
            // 
            ucForceSeekIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            ucForceSeekIndex.Location = new System.Drawing.Point(0, 0);
            ucForceSeekIndex.Name = "ucForceSeekIndex";
            ucForceSeekIndex.Size = new System.Drawing.Size(488, 291);
            ucForceSeekIndex.TabIndex = 1;
            // 
            // ucSQLLabHints
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(popIndex);
            Controls.Add(popOptimize);
            Controls.Add(popForceSeekIndex);
            Controls.Add(treeListHints);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "ucSQLLabHints";
            Size = new System.Drawing.Size(527, 420);
            ((ISupportInitialize)(treeListHints)).EndInit();
            ((ISupportInitialize)(HyperLinkItemColorBlue)).EndInit();
            ((ISupportInitialize)(TextEditItem)).EndInit();
            ((ISupportInitialize)(ComboBoxItem)).EndInit();
            ((ISupportInitialize)(FastSpinEdit)).EndInit();
            ((ISupportInitialize)(MaxDropSpinEdit)).EndInit();
            ((ISupportInitialize)(CursorSpinEdit)).EndInit();
            ((ISupportInitialize)(HyperLinkItemColorWhite)).EndInit();
            ((ISupportInitialize)(HyperLinkItemColorWhiteIcon)).EndInit();
            ((ISupportInitialize)(HyperLinkItemColorBlueIcon)).EndInit();
            ((ISupportInitialize)(spatialWindowMaxCell)).EndInit();
            ((ISupportInitialize)(barManager1)).EndInit();
            ((ISupportInitialize)(imgBar)).EndInit();
            ((ISupportInitialize)(repositoryItemHyperLinkEdit1)).EndInit();
            ((ISupportInitialize)(popUptableHints)).EndInit();
            ((ISupportInitialize)(popUpqueryHints)).EndInit();
            ((ISupportInitialize)(popIndex)).EndInit();
            popIndex.ResumeLayout(false);
            ((ISupportInitialize)(popOptimize)).EndInit();
            popOptimize.ResumeLayout(false);
            ((ISupportInitialize)(btnPopTableHints)).EndInit();
            ((ISupportInitialize)(btnPopQueryhints)).EndInit();
            ((ISupportInitialize)(dataSet1)).EndInit();
            ((ISupportInitialize)(tblRelatedDB)).EndInit();
            ((ISupportInitialize)(tblBrowseDataOutput)).EndInit();
            ((ISupportInitialize)(dataTable1)).EndInit();
            ((ISupportInitialize)(repositoryItemSpinEdit1)).EndInit();
            ((ISupportInitialize)(repositoryItemSpinEdit2)).EndInit();
            ((ISupportInitialize)(repositoryItemSpinEdit3)).EndInit();
            ((ISupportInitialize)(repositoryItemSpinEdit4)).EndInit();
            ((ISupportInitialize)(popForceSeekIndex)).EndInit();
            popForceSeekIndex.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
