// Stand-in for the DevExpress TreeListColumnCollection: the columns of a tree list.
using System.Collections.ObjectModel;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        #region Fields
        private readonly TreeList FOwner;
        #endregion

        internal TreeListColumnCollection(TreeList aOwner)
        {
            FOwner = aOwner;
        }

        #region Methods
        public void AddRange(TreeListColumn[] aColumns)
        {
            foreach (TreeListColumn vColumn in aColumns)
            {
                Add(vColumn);
            }
        }

        internal TreeListColumn ColumnByFieldName(string aFieldName)
        {
            foreach (TreeListColumn vColumn in this)
            {
                if (vColumn.FieldName == aFieldName)
                {
                    return vColumn;
                }
            }
            return null;
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            item.TreeList = FOwner;
            FOwner.RefreshNodeTexts();
        }

        protected override void RemoveItem(int index)
        {
            this[index].TreeList = null;
            base.RemoveItem(index);
            FOwner.RefreshNodeTexts();
        }
        #endregion
    }
}
