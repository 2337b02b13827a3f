using System;
using DevExpress.XtraTreeList.Nodes;

namespace ZenmeMex.Common
{
    /// <summary>
    /// A ucPopupTreeEdit asks for the image of Node, whose data record is NodeObject; the handler
    /// sets NodeImageIndex (an index into the tree's StateImageList, -1 for none).
    /// </summary>
    public class GetTreeStateImageEventArgs : EventArgs
    {
        public GetTreeStateImageEventArgs(TreeListNode aNode, object aNodeObject, int aNodeImageIndex)
        {
            Node = aNode;
            NodeObject = aNodeObject;
            NodeImageIndex = aNodeImageIndex;
        }

        public TreeListNode Node { get; private set; }

        public object NodeObject { get; private set; }

        public int NodeImageIndex { get; set; }
    }
}
