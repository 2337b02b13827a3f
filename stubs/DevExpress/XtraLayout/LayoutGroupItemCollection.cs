// Stand-in for the DevExpress LayoutGroupItemCollection: the items of a layout group.
using System.Collections.ObjectModel;

namespace DevExpress.XtraLayout
{
    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        #region Fields
        private readonly LayoutControlGroup FOwner;
        #endregion

        internal LayoutGroupItemCollection(LayoutControlGroup aOwner)
        {
            FOwner = aOwner;
        }

        #region Methods
        public void AddRange(BaseLayoutItem[] aItems)
        {
            foreach (BaseLayoutItem vItem in aItems)
            {
                Add(vItem);
            }
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            base.InsertItem(index, item);
            item.Parent = FOwner;
            FOwner.Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            FOwner.Changed();
        }
        #endregion
    }
}
