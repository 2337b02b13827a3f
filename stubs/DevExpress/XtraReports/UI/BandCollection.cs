// Stand-in for the DevExpress BandCollection: the bands of a report or detail report, in order.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public class BandCollection : Collection<Band>
    {
        #region Fields
        private readonly XtraReportBase FOwner;
        #endregion

        internal BandCollection(XtraReportBase aOwner)
        {
            FOwner = aOwner;
        }

        #region Methods
        protected override void InsertItem(int index, Band item)
        {
            base.InsertItem(index, item);
            item.Parent = FOwner;
        }

        /// <summary>The first band of type T, or null.</summary>
        internal T Find<T>() where T : Band
        {
            foreach (Band vBand in this)
            {
                if (vBand is T)
                {
                    return (T)vBand;
                }
            }
            return null;
        }
        #endregion
    }
}
