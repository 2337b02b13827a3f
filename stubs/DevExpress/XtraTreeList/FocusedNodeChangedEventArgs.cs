// Stand-in for the DevExpress FocusedNodeChangedEventArgs: the node that lost and the node that got the focus.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        #region Fields
        private readonly TreeListNode FOldNode;
        #endregion

        public FocusedNodeChangedEventArgs(TreeListNode aOldNode, TreeListNode aNode) : base(aNode)
        {
            FOldNode = aOldNode;
        }

        #region Properties
        public TreeListNode OldNode { get { return FOldNode; } }
        #endregion
    }
}
