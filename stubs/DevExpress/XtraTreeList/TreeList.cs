// Stand-in for the DevExpress TreeList: a Windows Forms TreeView whose nodes carry one value per column and
// show the visible columns' values as their text. Nodes come from AppendNode, or from DataSource: a virtual
// source (TreeList.IVirtualTreeListData, asked for children and cell values, children loaded on expand) or a
// flat list; a virtual source's child lists that tell of added or removed records have the tree built again.
// A click on a cell of the focused node edits it in place (a text or combo box over the cell).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Nodes are drawn as TreeView rows with no column header row above them, unlike DevExpress,
    /// which shows column headers by default.
    /// </summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        #region Nested types
        /// <summary>A data source that answers the tree's questions itself: children and cell values of a record.</summary>
        public interface IVirtualTreeListData
        {
            void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info);
            void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info);
            void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info);
        }
        #endregion

        #region Fields
        private const string C_CellSeparator = "   ";
        private readonly TreeListColumnCollection FColumns;
        private readonly TreeListAppearanceCollection FAppearance = new TreeListAppearanceCollection();
        private readonly TreeListOptionsView FOptionsView = new TreeListOptionsView();
        private readonly TreeListOptionsBehavior FOptionsBehavior = new TreeListOptionsBehavior();
        private readonly TreeListOptionsSelection FOptionsSelection = new TreeListOptionsSelection();
        private readonly RepositoryItemCollection FRepositoryItems = new RepositoryItemCollection();
        private TreeListNodes FNodes;
        private object FDataSource;
        private readonly List<IBindingList> FHookedLists = new List<IBindingList>();
        private object FStateImageList;
        private int FNextId;
        private int FInitCount;
        private TreeListNode FLastFocused;
        private CustomDrawNodeCellEventHandler FCustomDrawNodeCell;
        private Control FEditor;
        private TreeListNode FEditNode;
        private TreeListColumn FEditColumn;
        private bool FClickedFocused;
        #endregion

        public TreeList()
        {
            FColumns = new TreeListColumnCollection(this);
            HideSelection = false;
            FullRowSelect = true;
        }

        #region Properties
        public TreeListColumnCollection Columns { get { return FColumns; } }
        public TreeListAppearanceCollection Appearance { get { return FAppearance; } }
        /// <summary>
        /// Nothing in this stub reads OptionsView, OptionsSelection or Appearance, and of
        /// OptionsBehavior it reads only Editable, so settings that change the look or the
        /// selection rules of a DevExpress tree list change nothing here.
        /// </summary>
        public TreeListOptionsView OptionsView { get { return FOptionsView; } }
        public TreeListOptionsBehavior OptionsBehavior { get { return FOptionsBehavior; } }
        public TreeListOptionsSelection OptionsSelection { get { return FOptionsSelection; } }
        public RepositoryItemCollection RepositoryItems { get { return FRepositoryItems; } }
        /// <summary>
        /// The controller is only stored and never shows a tooltip, unlike DevExpress, where it
        /// supplies the tree list's tooltips.
        /// </summary>
        public ToolTipController ToolTipController { get; set; }

        /// <summary>NoBorder takes the TreeView's border away; any other style keeps a single line.</summary>
        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            // DevExpress keeps each border style it is given, but here any style other than
            // NoBorder becomes a single line and reads back as Default.
            set
            {
                base.BorderStyle = value == BorderStyles.NoBorder
                    ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public new TreeListNodes Nodes
        {
            get
            {
                if (FNodes == null)
                {
                    FNodes = new TreeListNodes(this, null, base.Nodes);
                }
                return FNodes;
            }
        }

        public TreeListNode FocusedNode
        {
            get { return SelectedNode as TreeListNode; }
            set { SelectedNode = value; }
        }

        /// <summary>The records the tree shows: a TreeList.IVirtualTreeListData, or a list, DataTable or DataView.</summary>
        public object DataSource
        {
            get { return FDataSource; }
            set
            {
                FDataSource = value;
                LoadFromDataSource();
            }
        }

        /// <summary>The ImageCollection or ImageList that GetStateImage's NodeImageIndex points into.</summary>
        public new object StateImageList
        {
            get { return FStateImageList; }
            set
            {
                FStateImageList = value;
                // The state images become the TreeView's ordinary ImageList, and GetStateImage's
                // index is used as the node's ImageIndex and SelectedImageIndex, so a state image
                // takes the place of the node image; DevExpress shows the state image in its own
                // place, beside the select image.
                ImageList = ToImageList(value);
            }
        }
        #endregion

        #region Events
        public new event BeforeExpandEventHandler BeforeExpand;
        public new event NodeEventHandler AfterExpand;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event GetStateImageEventHandler GetStateImage;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event CancelEventHandler ShowingEditor;

        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell
        {
            add
            {
                FCustomDrawNodeCell += value;
                DrawMode = TreeViewDrawMode.OwnerDrawText;
            }
            remove
            {
                FCustomDrawNodeCell -= value;
            }
        }
        #endregion

        #region Methods
        void ISupportInitialize.BeginInit()
        {
            FInitCount++;
        }

        void ISupportInitialize.EndInit()
        {
            if (FInitCount > 0)
            {
                FInitCount--;
            }
            RefreshNodeTexts();
        }

        public TreeListNode AppendNode(object aNodeData, TreeListNode aParentNode)
        {
            TreeListNode vNode = NewNode();
            vNode.SetValues(ToValues(aNodeData));
            if (aParentNode == null)
            {
                base.Nodes.Add(vNode);
            }
            else
            {
                aParentNode.RemovePlaceholder();
                ((TreeNode)aParentNode).Nodes.Add(vNode);
            }
            ApplyStateImage(vNode);
            return vNode;
        }

        public TreeListNode AppendNode(object aNodeData, int aParentNodeId)
        {
            return AppendNode(aNodeData, aParentNodeId < 0 ? null : FindNodeByID(aParentNodeId));
        }

        public void ClearNodes()
        {
            base.Nodes.Clear();
            FLastFocused = null;
        }

        public TreeListNode FindNodeByID(int aId)
        {
            return FindNode(base.Nodes, delegate(TreeListNode aNode) { return aNode.Id == aId; });
        }

        /// <summary>The record of DataSource a node shows (null for a node made by AppendNode).</summary>
        public object GetDataRecordByNode(TreeListNode aNode)
        {
            return aNode == null ? null : aNode.DataRecord;
        }

        public TreeListNode GetNodeByVisibleIndex(int aIndex)
        {
            int vIndex = 0;
            TreeNode vNode = base.Nodes.Count > 0 ? base.Nodes[0] : null;
            while (vNode != null)
            {
                if (vNode is TreeListNode)
                {
                    if (vIndex == aIndex)
                    {
                        return (TreeListNode)vNode;
                    }
                    vIndex++;
                }
                vNode = vNode.NextVisibleNode;
            }
            return null;
        }

        public void SetFocusedNode(TreeListNode aNode)
        {
            SelectedNode = aNode;
        }

        public TreeListHitInfo CalcHitInfo(Point aPoint)
        {
            TreeViewHitTestInfo vInfo = HitTest(aPoint);
            TreeListNode vNode = vInfo.Node as TreeListNode;
            if (vNode == null)
            {
                // below the last node is an empty row; beside the nodes, empty space
                bool vBelow = aPoint.Y >= 0 && aPoint.Y < ClientSize.Height && aPoint.X >= 0 && aPoint.X < ClientSize.Width;
                return new TreeListHitInfo(null, null, vBelow ? HitInfoType.EmptyRow : HitInfoType.None, Rectangle.Empty);
            }
            switch (vInfo.Location)
            {
                // The expand button, the node images and the state images all give
                // HitInfoType.None here, while DevExpress reports them as their own hit types,
                // such as Button, StateImage and SelectImage.
                case TreeViewHitTestLocations.PlusMinus:
                    return new TreeListHitInfo(vNode, null, HitInfoType.None, vNode.Bounds);
                case TreeViewHitTestLocations.Image:
                case TreeViewHitTestLocations.StateImage:
                    return new TreeListHitInfo(vNode, null, HitInfoType.None, vNode.Bounds);
                case TreeViewHitTestLocations.Label:
                case TreeViewHitTestLocations.RightOfLabel:
                    Rectangle vBounds;
                    TreeListColumn vColumn = ColumnAt(vNode, aPoint.X, out vBounds);
                    return new TreeListHitInfo(vNode, vColumn, HitInfoType.Cell, vBounds);
                default:
                    return new TreeListHitInfo(vNode, null, HitInfoType.None, vNode.Bounds);
            }
        }

        /// <summary>Builds the nodes again from DataSource, keeping expanded and focused records.</summary>
        public void RefreshDataSource()
        {
            LoadFromDataSource();
        }

        internal void RefreshNodeTexts()
        {
            if (FInitCount > 0)
            {
                return;
            }
            DrawMode = VisibleColumns().Count > 1 || FCustomDrawNodeCell != null ? TreeViewDrawMode.OwnerDrawText : TreeViewDrawMode.Normal;
            BeginUpdate();
            ForEachNode(base.Nodes, delegate(TreeListNode aNode) { aNode.UpdateText(); });
            EndUpdate();
        }

        internal string GetNodeText(TreeListNode aNode)
        {
            List<string> vTexts = new List<string>();
            foreach (TreeListColumn vColumn in VisibleColumns())
            {
                object vValue = aNode.GetValue(vColumn);
                string vText = vValue == null ? string.Empty : vValue.ToString();
                if (vText.Length > 0)
                {
                    vTexts.Add(vText);
                }
            }
            if (FColumns.Count == 0)
            {
                object vValue = aNode.GetValue(0);
                return vValue == null ? string.Empty : vValue.ToString();
            }
            return string.Join(C_CellSeparator, vTexts.ToArray());
        }

        internal void OnSetValue(TreeListNode aNode, TreeListColumn aColumn, object aValue)
        {
            IVirtualTreeListData vVirtual = FDataSource as IVirtualTreeListData;
            if (vVirtual != null && aNode.DataRecord != null)
            {
                vVirtual.VirtualTreeSetCellValue(new VirtualTreeSetCellValueInfo(aNode.DataRecord, aColumn, aValue));
                // the source may keep the value in its own form; the cell shows what it keeps
                VirtualTreeGetCellValueInfo vInfo = new VirtualTreeGetCellValueInfo(aNode.DataRecord, aColumn);
                vVirtual.VirtualTreeGetCellValue(vInfo);
                aNode.SetValue(aColumn.AbsoluteIndex, vInfo.CellData);
            }
        }

        internal void OnNodeVisibleChanged(TreeListNode aNode)
        {
            if (!aNode.Visible && aNode.TreeView != null)
            {
                aNode.HomeNodes = aNode.Parent == null ? base.Nodes : aNode.Parent.Nodes;
                aNode.HomeIndex = aNode.Index;
                aNode.Remove();
            }
            else if (aNode.Visible && aNode.TreeView == null && aNode.HomeNodes != null)
            {
                aNode.HomeNodes.Insert(Math.Min(aNode.HomeIndex, aNode.HomeNodes.Count), aNode);
            }
        }

        private List<TreeListColumn> VisibleColumns()
        {
            List<TreeListColumn> vColumns = new List<TreeListColumn>();
            foreach (TreeListColumn vColumn in FColumns)
            {
                if (vColumn.Visible)
                {
                    vColumns.Add(vColumn);
                }
            }
            vColumns.Sort(delegate(TreeListColumn a, TreeListColumn b) { return a.VisibleIndex.CompareTo(b.VisibleIndex); });
            return vColumns;
        }

        /// <summary>The column whose cell in aNode's row is at aX, and the rectangle of that cell.</summary>
        private TreeListColumn ColumnAt(TreeListNode aNode, int aX, out Rectangle aBounds)
        {
            aBounds = aNode.Bounds;
            TreeListColumn vLast = null;
            foreach (KeyValuePair<TreeListColumn, Rectangle> vCell in CellLayout(aNode, aNode.Bounds, null))
            {
                vLast = vCell.Key;
                aBounds = vCell.Value;
                if (aX < vCell.Value.Right)
                {
                    return vCell.Key;
                }
            }
            return vLast;
        }

        /// <summary>
        /// The cells of aNode's row: the first column from the node's label to the first column's width, the others
        /// side by side at their Widths from the control's left edge (never over the text before them).
        /// </summary>
        private List<KeyValuePair<TreeListColumn, Rectangle>> CellLayout(TreeListNode aNode, Rectangle aLabel, Graphics aGraphics)
        {
            List<KeyValuePair<TreeListColumn, Rectangle>> vCells = new List<KeyValuePair<TreeListColumn, Rectangle>>();
            List<TreeListColumn> vColumns = VisibleColumns();
            int vGrid = 0;
            int vRight = aLabel.Left;
            for (int i = 0; i < vColumns.Count; i++)
            {
                TreeListColumn vColumn = vColumns[i];
                string vText = aNode.GetDisplayText(vColumn);
                int vTextWidth = (aGraphics == null ? TextRenderer.MeasureText(vText, Font) : TextRenderer.MeasureText(aGraphics, vText, Font)).Width + 6;
                int vLeft = i == 0 ? aLabel.Left : Math.Max(vGrid, vRight);
                int vWidth = i == 0 ? Math.Max(vColumn.Width - vLeft, vTextWidth) : Math.Max(vColumn.Width, vTextWidth);
                if (vColumns.Count == 1)
                {
                    vWidth = Math.Max(vTextWidth, ClientSize.Width - vLeft);
                }
                Rectangle vCell = new Rectangle(vLeft, aLabel.Top, vWidth, aLabel.Height);
                vCells.Add(new KeyValuePair<TreeListColumn, Rectangle>(vColumn, vCell));
                vGrid += vColumn.Width;
                vRight = vCell.Right;
            }
            return vCells;
        }

        private static DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo NewEditViewInfo(RepositoryItem aEdit)
        {
            DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo vInfo = new DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo();
            vInfo.Item = aEdit;
            return vInfo;
        }

        private TreeListNode NewNode()
        {
            return new TreeListNode(this, FNextId++);
        }

        private object[] ToValues(object aNodeData)
        {
            if (aNodeData == null)
            {
                return new object[0];
            }
            object[] vValues = aNodeData as object[];
            if (vValues != null)
            {
                return (object[])vValues.Clone();
            }
            System.Data.DataRow vRow = aNodeData as System.Data.DataRow;
            if (vRow != null)
            {
                return vRow.ItemArray;
            }
            return new object[] { aNodeData };
        }

        /// <summary>
        /// GetStateImage is raised only once, when a node is added, so a handler whose answer
        /// changes later leaves the old image; DevExpress asks again as nodes are displayed.
        /// </summary>
        private void ApplyStateImage(TreeListNode aNode)
        {
            if (GetStateImage == null)
            {
                return;
            }
            GetStateImageEventArgs vArgs = new GetStateImageEventArgs(aNode);
            GetStateImage(this, vArgs);
            aNode.ImageIndex = vArgs.NodeImageIndex;
            aNode.SelectedImageIndex = vArgs.NodeImageIndex;
        }

        private static ImageList ToImageList(object aImages)
        {
            ImageList vList = aImages as ImageList;
            if (vList != null)
            {
                return vList;
            }
            ImageCollection vCollection = aImages as ImageCollection;
            if (vCollection == null)
            {
                return null;
            }
            vList = new ImageList();
            vList.ColorDepth = ColorDepth.Depth32Bit;
            if (!vCollection.ImageSize.IsEmpty)
            {
                vList.ImageSize = vCollection.ImageSize;
            }
            for (int i = 0; i < vCollection.Images.Count; i++)
            {
                Image vImage = vCollection.Images[i];
                vList.Images.Add(vImage ?? new Bitmap(vList.ImageSize.Width, vList.ImageSize.Height));
            }
            return vList;
        }

        private static TreeListNode FindNode(TreeNodeCollection aNodes, Predicate<TreeListNode> aMatch)
        {
            foreach (TreeNode vNode in aNodes)
            {
                TreeListNode vListNode = vNode as TreeListNode;
                if (vListNode == null)
                {
                    continue;
                }
                if (aMatch(vListNode))
                {
                    return vListNode;
                }
                TreeListNode vFound = FindNode(vNode.Nodes, aMatch);
                if (vFound != null)
                {
                    return vFound;
                }
            }
            return null;
        }

        private static void ForEachNode(TreeNodeCollection aNodes, Action<TreeListNode> aAction)
        {
            foreach (TreeNode vNode in aNodes)
            {
                TreeListNode vListNode = vNode as TreeListNode;
                if (vListNode != null)
                {
                    aAction(vListNode);
                    ForEachNode(vNode.Nodes, aAction);
                }
            }
        }
        #endregion

        #region Data source
        private void LoadFromDataSource()
        {
            foreach (IBindingList vList in FHookedLists)
            {
                vList.ListChanged -= VirtualList_ListChanged;
            }
            FHookedLists.Clear();
            HashSet<object> vExpanded = new HashSet<object>();
            ForEachNode(base.Nodes, delegate(TreeListNode aNode)
            {
                if (aNode.IsExpanded && aNode.DataRecord != null)
                {
                    vExpanded.Add(aNode.DataRecord);
                }
            });
            object vFocused = FocusedNode == null ? null : FocusedNode.DataRecord;
            BeginUpdate();
            try
            {
                base.Nodes.Clear();
                FLastFocused = null;
                if (FDataSource is IVirtualTreeListData)
                {
                    AddVirtualChildren(FDataSource, null);
                }
                else if (FDataSource != null)
                {
                    AddListRecords();
                }
                ForEachNode(base.Nodes, delegate(TreeListNode aNode)
                {
                    if (aNode.DataRecord != null && vExpanded.Contains(aNode.DataRecord))
                    {
                        aNode.Expand();
                    }
                });
            }
            finally
            {
                EndUpdate();
            }
            if (vFocused != null)
            {
                TreeListNode vNode = FindNode(base.Nodes, delegate(TreeListNode aNode) { return aNode.DataRecord == vFocused; });
                if (vNode != null)
                {
                    SelectedNode = vNode;
                }
            }
        }

        private IList GetVirtualChildren(object aRecord)
        {
            IVirtualTreeListData vVirtual = FDataSource as IVirtualTreeListData;
            if (vVirtual == null || aRecord == null)
            {
                return null;
            }
            VirtualTreeGetChildNodesInfo vInfo = new VirtualTreeGetChildNodesInfo(aRecord);
            vVirtual.VirtualTreeGetChildNodes(vInfo);
            IBindingList vBindingList = vInfo.Children as IBindingList;
            if (vBindingList != null && !FHookedLists.Exists(l => object.ReferenceEquals(l, vBindingList)))
            {
                vBindingList.ListChanged += VirtualList_ListChanged;
                FHookedLists.Add(vBindingList);
            }
            return vInfo.Children;
        }

        /// <summary>Records added to or removed from a child list the tree showed: the tree is built again.</summary>
        private void VirtualList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged)
            {
                LoadFromDataSource();
            }
        }

        private void AddVirtualChildren(object aRecord, TreeListNode aParent)
        {
            IList vChildren = GetVirtualChildren(aRecord);
            if (vChildren == null)
            {
                return;
            }
            IVirtualTreeListData vVirtual = (IVirtualTreeListData)FDataSource;
            foreach (object vChild in vChildren)
            {
                TreeListNode vNode = NewNode();
                vNode.DataRecord = vChild;
                object[] vValues = new object[FColumns.Count];
                for (int i = 0; i < FColumns.Count; i++)
                {
                    VirtualTreeGetCellValueInfo vInfo = new VirtualTreeGetCellValueInfo(vChild, FColumns[i]);
                    vVirtual.VirtualTreeGetCellValue(vInfo);
                    vValues[i] = vInfo.CellData;
                }
                vNode.SetValues(vValues);
                if (aParent == null)
                {
                    base.Nodes.Add(vNode);
                }
                else
                {
                    ((TreeNode)aParent).Nodes.Add(vNode);
                }
                IList vGrandChildren = vChild == aRecord ? null : GetVirtualChildren(vChild);
                if (vGrandChildren != null && vGrandChildren.Count > 0)
                {
                    vNode.HasChildren = true;
                }
                ApplyStateImage(vNode);
            }
        }

        private void AddListRecords()
        {
            IList vList = ListBindingHelper.GetList(FDataSource) as IList;
            if (vList == null)
            {
                return;
            }
            PropertyDescriptorCollection vProperties = ListBindingHelper.GetListItemProperties(FDataSource);
            foreach (object vRecord in vList)
            {
                TreeListNode vNode = NewNode();
                vNode.DataRecord = vRecord;
                object[] vValues = new object[FColumns.Count];
                for (int i = 0; i < FColumns.Count; i++)
                {
                    PropertyDescriptor vProperty = vProperties.Find(FColumns[i].FieldName, true);
                    vValues[i] = vProperty == null ? null : vProperty.GetValue(vRecord);
                }
                vNode.SetValues(vValues);
                // Every record of a flat list becomes a root node, whereas DevExpress builds a
                // hierarchy from a list's key and parent fields.
                base.Nodes.Add(vNode);
                ApplyStateImage(vNode);
            }
        }
        #endregion

        #region TreeView events
        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            TreeListNode vNode = e.Node as TreeListNode;
            if (vNode == null)
            {
                return;
            }
            BeforeExpandEventArgs vArgs = new BeforeExpandEventArgs(vNode);
            if (BeforeExpand != null)
            {
                // The handler's answer is not read, so the node expands anyway, unlike DevExpress,
                // where setting CanExpand to false stops the expansion.
                BeforeExpand(this, vArgs);
            }
            if (vNode.HasPlaceholder && FDataSource is IVirtualTreeListData)
            {
                vNode.RemovePlaceholder();
                AddVirtualChildren(vNode.DataRecord, vNode);
                vNode.ChildrenLoaded = true;
            }
            else if (vNode.HasPlaceholder && !vNode.ChildrenLoaded && vNode.Nodes.Count > 0)
            {
                vNode.RemovePlaceholder();
            }
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            TreeListNode vNode = e.Node as TreeListNode;
            if (vNode != null && AfterExpand != null)
            {
                AfterExpand(this, new NodeEventArgs(vNode));
            }
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            if (BeforeFocusNode != null && e.Node is TreeListNode)
            {
                BeforeFocusNodeEventArgs vArgs = new BeforeFocusNodeEventArgs((TreeListNode)e.Node);
                BeforeFocusNode(this, vArgs);
                e.Cancel = !vArgs.CanFocus;
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            TreeListNode vOld = FLastFocused;
            FLastFocused = e.Node as TreeListNode;
            if (FocusedNodeChanged != null && vOld != FLastFocused)
            {
                // The arguments carry only the newly focused node, while DevExpress's
                // FocusedNodeChangedEventArgs also give the OldNode.
                FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(FLastFocused));
            }
        }

        /// <summary>A left click on a cell of the node that already has the focus opens the cell's editor.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            TreeListNode vFocused = FocusedNode;
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left || vFocused == null || !FOptionsBehavior.Editable)
            {
                return;
            }
            TreeListHitInfo vHit = CalcHitInfo(e.Location);
            // An editor opens only on a left click on a cell of the node that already had the
            // focus; keys such as F2 or typing open no editor here, as they do in DevExpress.
            if (vHit.Node == vFocused && vHit.Column != null && vHit.HitInfoType == HitInfoType.Cell && FClickedFocused)
            {
                ShowEditor(vHit.Node, vHit.Column, vHit.Bounds);
            }
        }

        /// <summary>
        /// Raises ShowingEditor and, unless cancelled or the column is read-only, puts a text box (or a combo box
        /// for a combo box editor) over the cell; Enter or leaving it stores the value with SetValue, Escape drops it.
        /// </summary>
        private void ShowEditor(TreeListNode aNode, TreeListColumn aColumn, Rectangle aBounds)
        {
            CloseEditor(false);
            if (!aColumn.OptionsColumn.AllowEdit || aColumn.OptionsColumn.ReadOnly)
            {
                return;
            }
            CancelEventArgs vArgs = new CancelEventArgs();
            if (ShowingEditor != null)
            {
                ShowingEditor(this, vArgs);
            }
            if (vArgs.Cancel)
            {
                return;
            }
            RepositoryItem vEdit = null;
            if (CustomNodeCellEdit != null)
            {
                GetCustomNodeCellEditEventArgs vEditArgs = new GetCustomNodeCellEditEventArgs(aNode, aColumn, null);
                CustomNodeCellEdit(this, vEditArgs);
                vEdit = vEditArgs.RepositoryItem;
            }
            // Only a combo box or a text box is ever shown, and a hyperlink or read-only item
            // gives no editor at all, whereas DevExpress opens the editor that the repository item
            // describes.
            if (vEdit is RepositoryItemHyperLinkEdit || (vEdit != null && vEdit.ReadOnly))
            {
                return;
            }
            string vText = aNode.GetDisplayText(aColumn);
            RepositoryItemComboBox vCombo = vEdit as RepositoryItemComboBox;
            if (vCombo != null)
            {
                ComboBox vBox = new ComboBox();
                foreach (object vItem in vCombo.Items)
                {
                    vBox.Items.Add(vItem);
                }
                vBox.Text = vText;
                vBox.SelectionChangeCommitted += delegate { BeginInvoke(new Action<bool>(CloseEditor), true); };
                FEditor = vBox;
            }
            else
            {
                TextBox vBox = new TextBox();
                vBox.Text = vText;
                FEditor = vBox;
            }
            FEditNode = aNode;
            FEditColumn = aColumn;
            FEditor.Font = Font;
            FEditor.Bounds = new Rectangle(aBounds.Left, aBounds.Top, Math.Max(60, aBounds.Width), Math.Max(aBounds.Height, FEditor.Height));
            FEditor.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    e.Handled = true;
                    CloseEditor(e.KeyCode == Keys.Enter);
                }
            };
            FEditor.Leave += delegate { CloseEditor(true); };
            Controls.Add(FEditor);
            FEditor.Focus();
        }

        private void CloseEditor(bool aSave)
        {
            Control vEditor = FEditor;
            if (vEditor == null)
            {
                return;
            }
            FEditor = null;
            if (aSave && FEditNode != null && FEditColumn != null && FEditNode.TreeView == this)
            {
                // What is stored is always the editor's text, a string, even for combo box items
                // that are other objects, while DevExpress stores the editor's EditValue.
                FEditNode.SetValue(FEditColumn, vEditor.Text);
            }
            Controls.Remove(vEditor);
            vEditor.Dispose();
            Focus();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            FClickedFocused = FocusedNode != null && GetNodeAt(e.Location) == FocusedNode;
            if (e.Button == MouseButtons.Right)
            {
                TreeNode vNode = GetNodeAt(e.Location);
                if (vNode != null)
                {
                    SelectedNode = vNode;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            TreeListNode vNode = e.Node as TreeListNode;
            if (vNode == null || e.Bounds.IsEmpty || e.Bounds.Width <= 0)
            {
                e.DrawDefault = true;
                base.OnDrawNode(e);
                return;
            }
            bool vSelected = (e.State & TreeNodeStates.Selected) != 0;
            List<KeyValuePair<TreeListColumn, Rectangle>> vCells = CellLayout(vNode, e.Bounds, e.Graphics);
            int vRowRight = vCells.Count > 0 ? vCells[vCells.Count - 1].Value.Right : e.Bounds.Right;
            Rectangle vRow = Rectangle.FromLTRB(e.Bounds.Left, e.Bounds.Top, Math.Max(e.Bounds.Right, vRowRight), e.Bounds.Bottom);
            using (SolidBrush vBrush = new SolidBrush(vSelected ? SystemColors.Highlight : BackColor))
            {
                e.Graphics.FillRectangle(vBrush, vRow);
            }
            foreach (KeyValuePair<TreeListColumn, Rectangle> vCell in vCells)
            {
                TreeListColumn vColumn = vCell.Key;
                object vValue = vNode.GetValue(vColumn);
                AppearanceObject vAppearance = new AppearanceObject();
                vAppearance.ForeColor = vColumn.AppearanceCell.ForeColor;
                RepositoryItem vEdit = null;
                if (CustomNodeCellEdit != null)
                {
                    GetCustomNodeCellEditEventArgs vEditArgs = new GetCustomNodeCellEditEventArgs(vNode, vColumn, vEdit);
                    CustomNodeCellEdit(this, vEditArgs);
                    vEdit = vEditArgs.RepositoryItem;
                }
                DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo vViewInfo = NewEditViewInfo(vEdit);
                if (FCustomDrawNodeCell != null)
                {
                    FCustomDrawNodeCell(this, new CustomDrawNodeCellEventArgs(vNode, vColumn, vAppearance, vViewInfo));
                }
                // Of what the CustomDrawNodeCell handler sets, only the appearance's ForeColor is
                // used, and the cell's text is drawn after the handler whatever it does; in
                // DevExpress a handler that sets Handled draws the cell itself.
                Color vFore = vSelected ? SystemColors.HighlightText
                    : !vAppearance.ForeColor.IsEmpty ? vAppearance.ForeColor
                    : !vViewInfo.Item.Appearance.ForeColor.IsEmpty ? vViewInfo.Item.Appearance.ForeColor : ForeColor;
                TextFormatFlags vFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
                if (vColumn.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far)
                {
                    vFlags |= TextFormatFlags.Right;
                }
                else if (vColumn.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Center)
                {
                    vFlags |= TextFormatFlags.HorizontalCenter;
                }
                Rectangle vText = new Rectangle(vCell.Value.Left + 2, vCell.Value.Top, Math.Max(0, vCell.Value.Width - 4), vCell.Value.Height);
                TextRenderer.DrawText(e.Graphics, vValue == null ? string.Empty : vValue.ToString(), Font, vText, vFore, vFlags);
            }
        }
        #endregion
    }
}
