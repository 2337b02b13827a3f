// Stand-in for the DevExpress BarItems collection: the items a bar manager owns.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    public class BarItems : Collection<BarItem>
    {
        #region Fields
        private readonly BarManager FManager;
        #endregion

        internal BarItems(BarManager aManager)
        {
            FManager = aManager;
        }

        #region Methods
        public void AddRange(BarItem[] aItems)
        {
            foreach (BarItem vItem in aItems)
            {
                Add(vItem);
            }
        }

        protected override void InsertItem(int index, BarItem item)
        {
            base.InsertItem(index, item);
            item.Manager = FManager;
        }
        #endregion
    }
}
