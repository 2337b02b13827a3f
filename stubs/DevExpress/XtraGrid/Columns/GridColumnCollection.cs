// Stand-in for the DevExpress GridColumnCollection: the columns of a grid view, by index or field name.
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView FView;

        public GridColumnCollection(ColumnView aView)
        {
            FView = aView;
        }

        /// <summary>The column showing a field (null when none does).</summary>
        public GridColumn this[string aFieldName] { get { return ColumnByFieldName(aFieldName); } }

        internal GridColumn ColumnByFieldName(string aFieldName)
        {
            foreach (GridColumn vColumn in this)
            {
                if (vColumn.FieldName == aFieldName)
                {
                    return vColumn;
                }
            }
            return null;
        }

        public void AddRange(GridColumn[] aColumns)
        {
            foreach (GridColumn vColumn in aColumns)
            {
                Add(vColumn);
            }
        }

        protected override void InsertItem(int aIndex, GridColumn aItem)
        {
            if (aItem == null || Contains(aItem))
            {
                return;
            }
            aItem.View = FView;
            base.InsertItem(aIndex, aItem);
            FView.OnColumnsChanged();
        }

        protected override void RemoveItem(int aIndex)
        {
            this[aIndex].View = null;
            base.RemoveItem(aIndex);
            FView.OnColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn vColumn in this)
            {
                vColumn.View = null;
            }
            base.ClearItems();
            FView.OnColumnsChanged();
        }
    }
}
