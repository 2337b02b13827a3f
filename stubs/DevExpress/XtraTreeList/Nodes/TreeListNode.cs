// Stand-in for the DevExpress TreeListNode: a node of a tree list, on a Windows Forms TreeNode; it keeps one
// value per column and shows the visible columns' values as its text.
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// This stub's node is a Windows Forms TreeNode and keeps children that are not loaded yet
    /// behind a plain TreeNode placeholder, while a DevExpress TreeListNode is not a TreeNode at
    /// all.
    /// </summary>
    public class TreeListNode : TreeNode
    {
        #region Fields
        private readonly TreeList FTreeList;
        private readonly int FId;
        private object[] FValues = new object[0];
        private object FDataRecord;
        private TreeListNodes FNodes;
        private bool FVisible = true;
        private bool FChildrenLoaded = true;
        #endregion

        internal TreeListNode(TreeList aTreeList, int aId)
        {
            FTreeList = aTreeList;
            FId = aId;
        }

        #region Properties
        public int Id { get { return FId; } }
        public TreeListNode ParentNode { get { return Parent as TreeListNode; } }
        public new TreeListNodes Nodes
        {
            get
            {
                if (FNodes == null)
                {
                    FNodes = new TreeListNodes(FTreeList, this, base.Nodes);
                }
                return FNodes;
            }
        }

        public new TreeListNode FirstNode { get { return Nodes.Count > 0 ? Nodes[0] : null; } }

        public TreeListNode RootNode
        {
            get
            {
                TreeListNode vNode = this;
                while (vNode.ParentNode != null)
                {
                    vNode = vNode.ParentNode;
                }
                return vNode;
            }
        }

        public bool Expanded
        {
            get { return IsExpanded; }
            set
            {
                if (value)
                {
                    Expand();
                }
                else
                {
                    Collapse();
                }
            }
        }

        public bool Selected
        {
            get { return IsSelected; }
            // Setting Selected to false is ignored here, whereas setting it to false in DevExpress
            // takes the node out of the selection.
            set
            {
                if (value && TreeView != null)
                {
                    TreeView.SelectedNode = this;
                }
            }
        }

        /// <summary>Whether the node shows an expand button; true before its children are loaded on demand.</summary>
        public bool HasChildren
        {
            get { return Nodes.Count > 0 || HasPlaceholder; }
            set
            {
                if (value && Nodes.Count == 0 && !HasPlaceholder)
                {
                    base.Nodes.Add(new TreeNode());
                    FChildrenLoaded = false;
                }
                else if (!value && HasPlaceholder)
                {
                    RemovePlaceholder();
                }
            }
        }

        public bool Visible
        {
            get { return FVisible; }
            // Hiding a node here removes it from its parent's collection until it is shown again,
            // so while hidden it is missing from the parent's Nodes and its ParentNode is null; in
            // DevExpress a hidden node stays in its parent's Nodes.
            set
            {
                if (FVisible == value)
                {
                    return;
                }
                FVisible = value;
                FTreeList.OnNodeVisibleChanged(this);
            }
        }

        internal object DataRecord
        {
            get { return FDataRecord; }
            set { FDataRecord = value; }
        }

        internal bool ChildrenLoaded
        {
            get { return FChildrenLoaded; }
            set { FChildrenLoaded = value; }
        }

        internal bool HasPlaceholder
        {
            get
            {
                foreach (TreeNode vNode in base.Nodes)
                {
                    if (!(vNode is TreeListNode))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>Where a hidden node goes back to: its parent collection and index.</summary>
        internal TreeNodeCollection HomeNodes { get; set; }
        internal int HomeIndex { get; set; }
        #endregion

        #region Methods
        internal object GetValue(TreeListColumn aColumn)
        {
            return aColumn == null ? null : GetValue(aColumn.AbsoluteIndex);
        }

        public object GetValue(int aColumnIndex)
        {
            return aColumnIndex >= 0 && aColumnIndex < FValues.Length ? FValues[aColumnIndex] : null;
        }

        public object GetValue(string aFieldName)
        {
            return GetValue(FTreeList.Columns.ColumnByFieldName(aFieldName));
        }

        internal string GetDisplayText(TreeListColumn aColumn)
        {
            object vValue = GetValue(aColumn);
            return vValue == null ? string.Empty : vValue.ToString();
        }

        public string GetDisplayText(int aColumnIndex)
        {
            object vValue = GetValue(aColumnIndex);
            return vValue == null ? string.Empty : vValue.ToString();
        }

        internal void SetValue(TreeListColumn aColumn, object aValue)
        {
            if (aColumn != null)
            {
                SetValue(aColumn.AbsoluteIndex, aValue);
                FTreeList.OnSetValue(this, aColumn, aValue);
            }
        }

        public void SetValue(int aColumnIndex, object aValue)
        {
            if (aColumnIndex < 0)
            {
                return;
            }
            if (aColumnIndex >= FValues.Length)
            {
                Array.Resize(ref FValues, aColumnIndex + 1);
            }
            FValues[aColumnIndex] = aValue;
            UpdateText();
        }

        public void SetValue(string aFieldName, object aValue)
        {
            SetValue(FTreeList.Columns.ColumnByFieldName(aFieldName), aValue);
        }

        internal void SetValues(object[] aValues)
        {
            FValues = aValues ?? new object[0];
            UpdateText();
        }

        internal void RemovePlaceholder()
        {
            for (int i = base.Nodes.Count - 1; i >= 0; i--)
            {
                if (!(base.Nodes[i] is TreeListNode))
                {
                    base.Nodes.RemoveAt(i);
                }
            }
        }

        /// <summary>Shows the visible columns' values, in VisibleIndex order, as the node's text.</summary>
        internal void UpdateText()
        {
            Text = FTreeList.GetNodeText(this);
        }
        #endregion
    }
}
