// Stand-in for the DevExpress SeriesCollection: the series of a chart.
using System.Collections.ObjectModel;

namespace DevExpress.XtraCharts
{
    public class SeriesCollection : Collection<Series>
    {
        #region Fields
        private readonly IChartOwner FOwner;
        #endregion

        internal SeriesCollection(IChartOwner aOwner)
        {
            FOwner = aOwner;
        }

        #region Methods
        /// <summary>
        /// AddRange is internal in this stub but public in DevExpress, so code outside the library
        /// cannot call it here.
        /// </summary>
        internal void AddRange(Series[] aSeries)
        {
            foreach (Series vSeries in aSeries)
            {
                Add(vSeries);
            }
        }

        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            item.Owner = FOwner;
            FOwner.OnChartChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            FOwner.OnChartChanged();
        }

        protected override void ClearItems()
        {
            foreach (Series vSeries in this)
            {
                vSeries.Owner = null;
            }
            base.ClearItems();
            FOwner.OnChartChanged();
        }
        #endregion
    }
}
