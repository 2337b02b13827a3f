// Stand-in for the DevExpress TreeListNodes: the child nodes of a tree list or of a node.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        #region Fields
        private readonly TreeNodeCollection FNodes;
        private readonly TreeList FTreeList;
        private readonly TreeListNode FParent;
        #endregion

        internal TreeListNodes(TreeList aTreeList, TreeListNode aParent, TreeNodeCollection aNodes)
        {
            FTreeList = aTreeList;
            FParent = aParent;
            FNodes = aNodes;
        }

        #region Properties
        public int Count
        {
            get
            {
                int vCount = 0;
                foreach (TreeNode vNode in FNodes)
                {
                    if (vNode is TreeListNode)
                    {
                        vCount++;
                    }
                }
                return vCount;
            }
        }

        public TreeListNode this[int aIndex] { get { return List()[aIndex]; } }
        public TreeListNode FirstNode { get { return Count > 0 ? this[0] : null; } }
        public TreeListNode LastNode { get { return Count > 0 ? this[Count - 1] : null; } }
        public TreeListNode ParentNode { get { return FParent; } }
        public TreeList TreeList { get { return FTreeList; } }
        #endregion

        #region Methods
        public TreeListNode Add(object aNodeData)
        {
            return FTreeList.AppendNode(aNodeData, FParent);
        }

        public void Remove(TreeListNode aNode)
        {
            FNodes.Remove(aNode);
        }

        public void Clear()
        {
            FNodes.Clear();
        }

        public int IndexOf(TreeListNode aNode)
        {
            return List().IndexOf(aNode);
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return List().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private List<TreeListNode> List()
        {
            List<TreeListNode> vList = new List<TreeListNode>();
            foreach (TreeNode vNode in FNodes)
            {
                TreeListNode vListNode = vNode as TreeListNode;
                if (vListNode != null)
                {
                    vList.Add(vListNode);
                }
            }
            return vList;
        }
        #endregion
    }
}
