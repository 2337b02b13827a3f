/*
 * Lets a DevExpress virtual tree list read and edit DataNode trees straight from a BindingList.
 * The tree calls the three explicit IVirtualTreeListData methods, and each one hands off to a
 * protected virtual hook that a subclass can override. For a root request the list answers with
 * itself; for any deeper level the answer is the node's own Nodes collection. Cell reads and
 * writes look up the column's FieldName by reflection.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using DevExpress.XtraTreeList;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// A list of DataNode that is also the data source of a virtual tree list: the tree asks it
    /// for the children of a node (the list itself for the root) and for the cell values, which
    /// are the node's Name and Type, or the like-named property of the node or of its Data.
    /// OnInsertItem is raised for each node added.
    /// </summary>
    public class DataNodes<TType, TData> : BindingList<DataNode<TType, TData>>, TreeList.IVirtualTreeListData
    {
        #region Events
        public delegate void delegate_InsertItem(DataNode<TType, TData> item);

        public event delegate_InsertItem OnInsertItem;
        #endregion

        #region List
        protected override void InsertItem(int index, DataNode<TType, TData> item)
        {
            // The base call runs first, so when handlers run the item is already in the list at
            // its index. Add and Insert both come through here.
            base.InsertItem(index, item);
            // Copying the delegate into a local means a handler removed between the null check and
            // the call cannot leave a null to invoke.
            delegate_InsertItem lHandler = OnInsertItem;
            if (lHandler != null)
            {
                lHandler(item);
            }
        }
        #endregion

        #region Virtual tree
        /// <summary>The list itself gives the root nodes; the nodes' children come from OnVirtualTreeGetChildNodes.</summary>
        void TreeList.IVirtualTreeListData.VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
        {
            // The tree passes the data source itself as the node when it wants the top level.
            if (object.ReferenceEquals(info.Node, this))
            {
                info.Children = this;
                return;
            }
            OnVirtualTreeGetChildNodes(info);
        }

        void TreeList.IVirtualTreeListData.VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
        {
            OnVirtualTreeGetCellValue(info);
        }

        void TreeList.IVirtualTreeListData.VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
        {
            OnVirtualTreeSetCellValue(info);
        }

        protected virtual void OnVirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
        {
            DataNode<TType, TData> lNode = info.Node as DataNode<TType, TData>;
            // Reading Nodes builds an empty child list the first time it is asked for, so a leaf
            // gets an empty collection. Objects that are not DataNode get null.
            info.Children = lNode == null ? null : lNode.Nodes;
        }

        protected virtual void OnVirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
        {
            DataNode<TType, TData> lNode = info.Node as DataNode<TType, TData>;
            if (lNode == null)
            {
                return;
            }
            string lField = info.Column.FieldName;
            if (lField == "Name")
            {
                info.CellData = lNode.Name;
            }
            else if (lField == "Type")
            {
                info.CellData = lNode.Type;
            }
            else
            {
                object lOwner = lNode;
                // The lookup uses the node's runtime type, so a node property wins over a Data
                // property of the same name. For example, FieldName "Selected" shows the node's
                // Selected flag.
                PropertyInfo lProperty = lNode.GetType().GetProperty(lField);
                if (lProperty == null && lNode.Data != null)
                {
                    lOwner = lNode.Data;
                    lProperty = lNode.Data.GetType().GetProperty(lField);
                }
                // When neither the node nor its Data has a readable property of that name,
                // CellData stays as the tree passed it in.
                if (lProperty != null && lProperty.CanRead)
                {
                    info.CellData = lProperty.GetValue(lOwner, null);
                }
            }
        }

        protected virtual void OnVirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
        {
            DataNode<TType, TData> lNode = info.Node as DataNode<TType, TData>;
            if (lNode == null)
            {
                return;
            }
            string lField = info.Column.FieldName;
            // A null cell becomes "" here. Type has no branch of its own, so it goes through the
            // reflection path below.
            if (lField == "Name")
            {
                lNode.Name = info.NewCellData == null ? string.Empty : info.NewCellData.ToString();
                return;
            }
            object lOwner = lNode;
            PropertyInfo lProperty = lNode.GetType().GetProperty(lField);
            if (lProperty == null && lNode.Data != null)
            {
                lOwner = lNode.Data;
                lProperty = lNode.Data.GetType().GetProperty(lField);
            }
            if (lProperty != null && lProperty.CanWrite)
            {
                // The new value is not converted, so it must already be assignable to the
                // property's type, or SetValue throws.
                lProperty.SetValue(lOwner, info.NewCellData, null);
            }
        }
        #endregion
    }
}
