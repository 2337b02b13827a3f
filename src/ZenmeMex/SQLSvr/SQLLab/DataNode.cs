using System;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// A node of a tree shown by a virtual tree list: a name, a kind (TType), the object it stands
    /// for (TData) and its child nodes. A subclass may supply its own child list type through
    /// CreateNodesObject.
    /// </summary>
    public class DataNode<TType, TData>
    {
        #region Fields
        private string FName;
        private TType FType;
        private TData FData;
        private DataNodes<TType, TData> FNodes;
        private bool? FHasChildren;
        private bool FSelected;
        #endregion

        #region Constructors
        public DataNode()
        {
            FName = string.Empty;
        }

        public DataNode(string aName, TType aType, TData aData)
        {
            FName = aName ?? string.Empty;
            FType = aType;
            FData = aData;
        }
        #endregion

        #region Properties
        public string Name
        {
            get { return FName; }
            set { FName = value; }
        }

        public TType Type
        {
            get { return FType; }
            set { FType = value; }
        }

        public TData Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// The child nodes, made on first use by CreateNodesObject.
        /// </summary>
        public DataNodes<TType, TData> Nodes
        {
            get
            {
                if (FNodes == null)
                {
                    FNodes = CreateNodesObject();
                }
                return FNodes;
            }
        }

        /// <summary>
        /// Whether the node shows an expand button. Unless set, true when it has child nodes; set it
        /// to true before the children are loaded on demand.
        /// </summary>
        public bool HasChildren
        {
            get { return FHasChildren.HasValue ? FHasChildren.Value : (FNodes != null && FNodes.Count > 0); }
            set { FHasChildren = value; }
        }

        /// <summary>
        /// Marks the node the tree should select.
        /// </summary>
        public bool Selected
        {
            get { return FSelected; }
            set { FSelected = value; }
        }
        #endregion

        #region Methods
        protected virtual DataNodes<TType, TData> CreateNodesObject()
        {
            return new DataNodes<TType, TData>();
        }

        public override string ToString()
        {
            return FName;
        }
        #endregion
    }
}
