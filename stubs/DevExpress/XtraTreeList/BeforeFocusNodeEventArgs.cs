// Stand-in for the DevExpress BeforeFocusNodeEventArgs: the node about to get the focus; CanFocus false keeps it off.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class BeforeFocusNodeEventArgs : NodeEventArgs
    {
        internal BeforeFocusNodeEventArgs(TreeListNode aNode) : base(aNode)
        {
            CanFocus = true;
        }

        #region Properties
        public bool CanFocus { get; set; }
        #endregion
    }
}
