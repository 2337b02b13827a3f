// Stand-in for the DevExpress GridBandCollection: the bands of a banded view, in the order they show.
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBandCollection : Collection<GridBand>
    {
        private readonly BandedGridView FView;

        public GridBandCollection(BandedGridView aView)
        {
            FView = aView;
        }

        public void AddRange(GridBand[] aBands)
        {
            foreach (GridBand vBand in aBands)
            {
                Add(vBand);
            }
        }

        /// <summary>Moves a band to another position.</summary>
        public void MoveTo(int aNewIndex, GridBand aBand)
        {
            int vOld = IndexOf(aBand);
            if (vOld < 0)
            {
                return;
            }
            base.RemoveItem(vOld);
            base.InsertItem(System.Math.Max(0, System.Math.Min(aNewIndex, Count)), aBand);
            FView.OnBandsChanged();
        }

        protected override void InsertItem(int aIndex, GridBand aItem)
        {
            aItem.View = FView;
            base.InsertItem(aIndex, aItem);
            FView.OnBandsChanged();
        }

        protected override void RemoveItem(int aIndex)
        {
            this[aIndex].View = null;
            base.RemoveItem(aIndex);
            FView.OnBandsChanged();
        }
    }
}
