// Stand-in for the DevExpress GetStateImageEventArgs: the node and the index of its state image.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class GetStateImageEventArgs : NodeEventArgs
    {
        internal GetStateImageEventArgs(TreeListNode aNode) : base(aNode)
        {
            NodeImageIndex = -1;
        }

        #region Properties
        public int NodeImageIndex { get; set; }
        #endregion
    }
}
