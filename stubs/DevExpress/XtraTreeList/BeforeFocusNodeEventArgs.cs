// Stand-in for the DevExpress BeforeFocusNodeEventArgs: the node losing and the node getting the focus.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class BeforeFocusNodeEventArgs : NodeEventArgs
    {
        #region Fields
        private readonly TreeListNode FOldNode;
        #endregion

        public BeforeFocusNodeEventArgs(TreeListNode aOldNode, TreeListNode aNode) : base(aNode)
        {
            FOldNode = aOldNode;
            CanFocus = true;
        }

        #region Properties
        public TreeListNode OldNode { get { return FOldNode; } }
        public bool CanFocus { get; set; }
        #endregion
    }
}
