// Stand-in for the DevExpress BeforeExpandEventArgs: the node about to expand.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class BeforeExpandEventArgs : NodeEventArgs
    {
        internal BeforeExpandEventArgs(TreeListNode aNode) : base(aNode)
        {
        }
    }
}
