// Helper of the DevExpress stand-ins: an item list that tells its editor when it changes.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public class ItemCollectionBase<T> : Collection<T>
    {
        private int FUpdateCount;

        internal event EventHandler Changed;

        public void AddRange(T[] aItems)
        {
            BeginUpdate();
            foreach (T vItem in aItems)
            {
                Add(vItem);
            }
            EndUpdate();
        }

        public void BeginUpdate()
        {
            FUpdateCount++;
        }

        public void EndUpdate()
        {
            if (FUpdateCount > 0)
            {
                FUpdateCount--;
            }
            OnChanged();
        }

        protected override void InsertItem(int aIndex, T aItem)
        {
            base.InsertItem(aIndex, aItem);
            OnChanged();
        }

        protected override void SetItem(int aIndex, T aItem)
        {
            base.SetItem(aIndex, aItem);
            OnChanged();
        }

        protected override void RemoveItem(int aIndex)
        {
            base.RemoveItem(aIndex);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            if (FUpdateCount == 0 && Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }
}
