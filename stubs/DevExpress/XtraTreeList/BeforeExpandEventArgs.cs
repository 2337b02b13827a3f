// Stand-in for the DevExpress BeforeExpandEventArgs: the node about to expand; CanExpand false stops it.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode aNode) : base(aNode)
        {
            CanExpand = true;
        }

        #region Properties
        public bool CanExpand { get; set; }
        #endregion
    }
}
