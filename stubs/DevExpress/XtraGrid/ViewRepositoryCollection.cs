// Stand-in for the DevExpress ViewRepositoryCollection: the views a GridControl holds.
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        private readonly GridControl FOwner;

        public ViewRepositoryCollection(GridControl aOwner)
        {
            FOwner = aOwner;
        }

        public void AddRange(BaseView[] aViews)
        {
            foreach (BaseView vView in aViews)
            {
                Add(vView);
            }
        }

        protected override void InsertItem(int aIndex, BaseView aItem)
        {
            if (Contains(aItem))
            {
                return;
            }
            aItem.GridControl = FOwner;
            base.InsertItem(aIndex, aItem);
        }
    }
}
