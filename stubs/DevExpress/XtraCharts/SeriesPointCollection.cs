// Stand-in for the DevExpress SeriesPointCollection: the points of a series, in argument order.
using System.Collections.ObjectModel;

namespace DevExpress.XtraCharts
{
    public class SeriesPointCollection : Collection<SeriesPoint>
    {
        #region Fields
        private readonly Series FOwner;
        #endregion

        internal SeriesPointCollection(Series aOwner)
        {
            FOwner = aOwner;
        }

        #region Methods
        public void AddRange(SeriesPoint[] aPoints)
        {
            foreach (SeriesPoint vPoint in aPoints)
            {
                Add(vPoint);
            }
        }

        protected override void InsertItem(int index, SeriesPoint item)
        {
            base.InsertItem(index, item);
            FOwner.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            FOwner.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            FOwner.Changed();
        }
        #endregion
    }
}
