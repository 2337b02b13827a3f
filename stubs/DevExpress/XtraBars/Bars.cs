// Stand-in for the DevExpress Bars collection: the bars of a bar manager.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    public class Bars : Collection<Bar>
    {
        #region Fields
        private readonly BarManager FManager;
        #endregion

        internal Bars(BarManager aManager)
        {
            FManager = aManager;
        }

        #region Methods
        public void AddRange(Bar[] aBars)
        {
            foreach (Bar vBar in aBars)
            {
                Add(vBar);
            }
        }

        protected override void InsertItem(int index, Bar item)
        {
            base.InsertItem(index, item);
            item.Manager = FManager;
            FManager.LayoutBars();
        }
        #endregion
    }
}
