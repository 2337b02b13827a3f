using System;
using DevExpress.XtraTreeList.Nodes;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The focused node of a ucPopupTreeEdit changed: Node and NodeObject (its data record) are
    /// the new one, OldNode and OldNodeObject the one before.
    /// </summary>
    public class FocusedTreeNodeChangedEventArgs : EventArgs
    {
        public FocusedTreeNodeChangedEventArgs(TreeListNode aNode, object aNodeObject, TreeListNode aOldNode, object aOldNodeObject)
        {
            Node = aNode;
            NodeObject = aNodeObject;
            OldNode = aOldNode;
            OldNodeObject = aOldNodeObject;
        }

        public TreeListNode Node { get; private set; }

        public object NodeObject { get; private set; }

        public TreeListNode OldNode { get; private set; }

        public object OldNodeObject { get; private set; }
    }
}
