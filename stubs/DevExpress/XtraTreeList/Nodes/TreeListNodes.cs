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
        #endregion

        /// <summary>
        /// The tree list and parent arguments are ignored, so this collection keeps neither, while
        /// the DevExpress collection exposes its TreeList and ParentNode.
        /// </summary>
        internal TreeListNodes(TreeList aTreeList, TreeListNode aParent, TreeNodeCollection aNodes)
        {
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
        #endregion

        #region Methods
        public void Clear()
        {
            FNodes.Clear();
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
