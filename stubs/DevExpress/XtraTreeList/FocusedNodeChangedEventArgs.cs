// Stand-in for the DevExpress FocusedNodeChangedEventArgs: the node that got the focus.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        internal FocusedNodeChangedEventArgs(TreeListNode aNode) : base(aNode)
        {
        }
    }
}
