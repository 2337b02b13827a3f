// Stand-in for the DevExpress GridColumnSortInfoCollection: the columns a view sorts by, first key first.
using System.Collections.ObjectModel;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        private readonly ColumnView FView;

        public GridColumnSortInfoCollection(ColumnView aView)
        {
            FView = aView;
        }

        public void AddRange(GridColumnSortInfo[] aInfos)
        {
            FView.BeginSort();
            try
            {
                foreach (GridColumnSortInfo vInfo in aInfos)
                {
                    Add(vInfo);
                }
            }
            finally
            {
                FView.EndSort();
            }
        }

        public GridColumnSortInfo Add(GridColumn aColumn, ColumnSortOrder aSortOrder)
        {
            GridColumnSortInfo vInfo = new GridColumnSortInfo(aColumn, aSortOrder);
            Add(vInfo);
            return vInfo;
        }

        public void Remove(GridColumn aColumn)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].Column == aColumn)
                {
                    RemoveAt(i);
                }
            }
        }

        internal int IndexOfColumn(GridColumn aColumn)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Column == aColumn)
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void InsertItem(int aIndex, GridColumnSortInfo aItem)
        {
            int vOld = IndexOfColumn(aItem.Column);
            if (vOld >= 0)
            {
                base.RemoveItem(vOld);
                if (vOld < aIndex)
                {
                    aIndex--;
                }
            }
            base.InsertItem(aIndex, aItem);
            FView.OnSortInfoChanged();
        }

        protected override void SetItem(int aIndex, GridColumnSortInfo aItem)
        {
            base.SetItem(aIndex, aItem);
            FView.OnSortInfoChanged();
        }

        protected override void RemoveItem(int aIndex)
        {
            base.RemoveItem(aIndex);
            FView.OnSortInfoChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            FView.OnSortInfoChanged();
        }
    }
}
