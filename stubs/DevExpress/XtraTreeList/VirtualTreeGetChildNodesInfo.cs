// Stand-in for the DevExpress VirtualTreeGetChildNodesInfo: asks a virtual data source for a node's children.
using System.Collections;

namespace DevExpress.XtraTreeList
{
    public class VirtualTreeGetChildNodesInfo
    {
        #region Fields
        private readonly object FNode;
        #endregion

        internal VirtualTreeGetChildNodesInfo(object aNode)
        {
            FNode = aNode;
        }

        #region Properties
        public object Node { get { return FNode; } }
        public IList Children { get; set; }
        #endregion
    }
}
