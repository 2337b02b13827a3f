// Stand-in for the DevExpress GridBandColumnCollection: the columns of a band, in the order they show.
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBandColumnCollection : Collection<BandedGridColumn>
    {
        private readonly GridBand FBand;

        public GridBandColumnCollection(GridBand aBand)
        {
            FBand = aBand;
        }

        protected override void InsertItem(int aIndex, BandedGridColumn aItem)
        {
            if (aItem.OwnerBand != null && aItem.OwnerBand != FBand)
            {
                aItem.OwnerBand.Columns.Remove(aItem);
            }
            aItem.OwnerBand = FBand;
            base.InsertItem(aIndex, aItem);
            FBand.Changed();
        }

        protected override void RemoveItem(int aIndex)
        {
            this[aIndex].OwnerBand = null;
            base.RemoveItem(aIndex);
            FBand.Changed();
        }
    }
}
