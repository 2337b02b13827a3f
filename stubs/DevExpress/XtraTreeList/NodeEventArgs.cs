// Stand-in for the DevExpress NodeEventArgs: the tree list node an event is about.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class NodeEventArgs : EventArgs
    {
        #region Fields
        private readonly TreeListNode FNode;
        #endregion

        internal NodeEventArgs(TreeListNode aNode)
        {
            FNode = aNode;
        }

        #region Properties
        public TreeListNode Node { get { return FNode; } }
        #endregion
    }
}
