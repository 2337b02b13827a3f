// Stand-in for the DevExpress BarItemLinkCollection: the links of a bar, a popup menu or a sub item, in order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        #region Fields
        private readonly List<BarItemLink> FLinks = new List<BarItemLink>();
        private readonly Action FOnChanged;
        #endregion

        /// <summary>aOnChanged re-renders the holder; null for a read-only list.</summary>
        internal BarItemLinkCollection(Action aOnChanged) : this(aOnChanged, null)
        {
        }

        /// <summary>aOwnerItem: the sub item whose links these are.</summary>
        internal BarItemLinkCollection(Action aOnChanged, BarItem aOwnerItem)
        {
            FOnChanged = aOnChanged;
            OwnerItem = aOwnerItem;
        }

        #region Properties
        public int Count { get { return FLinks.Count; } }
        public BarItemLink this[int aIndex] { get { return FLinks[aIndex]; } }
        internal BarItem OwnerItem { get; private set; }
        #endregion

        #region Methods
        public BarItemLink Add(BarItem aItem)
        {
            BarItemLink vLink = NewLink(aItem);
            FLinks.Add(vLink);
            OnChanged();
            return vLink;
        }

        public void AddRange(BarItem[] aItems)
        {
            foreach (BarItem vItem in aItems)
            {
                FLinks.Add(NewLink(vItem));
            }
            OnChanged();
        }

        public void Clear()
        {
            foreach (BarItemLink vLink in FLinks)
            {
                vLink.ReleaseStripItems();
                vLink.Item.RemoveLink(vLink);
            }
            FLinks.Clear();
            OnChanged();
        }

        public IEnumerator<BarItemLink> GetEnumerator()
        {
            return FLinks.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return FLinks.GetEnumerator();
        }

        internal BarItemLink Insert(BarItemLink aBefore, BarItem aItem)
        {
            int vIndex = FLinks.IndexOf(aBefore);
            BarItemLink vLink = NewLink(aItem);
            FLinks.Insert(vIndex < 0 ? FLinks.Count : vIndex, vLink);
            OnChanged();
            return vLink;
        }

        internal void AddLink(BarItemLink aLink)
        {
            FLinks.Add(aLink);
        }

        internal void OnChanged()
        {
            if (FOnChanged != null)
            {
                FOnChanged();
            }
        }

        /// <summary>Replaces the ToolStripItems of aStrip by those of these links.</summary>
        internal void Render(ToolStrip aStrip, bool aInMenu)
        {
            foreach (BarItemLink vLink in FLinks)
            {
                vLink.ReleaseStripItems(aStrip);
            }
            aStrip.SuspendLayout();
            aStrip.Items.Clear();
            foreach (BarItemLink vLink in FLinks)
            {
                if (!vLink.Item.IsDisposed)
                {
                    vLink.RenderInto(aStrip.Items, aInMenu);
                }
            }
            RefreshSeparators();
            aStrip.ResumeLayout();
        }

        internal void RefreshSeparators()
        {
            foreach (BarItemLink vLink in FLinks)
            {
                vLink.UpdateSeparators();
            }
        }

        private BarItemLink NewLink(BarItem aItem)
        {
            BarItemLink vLink = new BarItemLink(aItem, this);
            aItem.AddLink(vLink);
            return vLink;
        }
        #endregion
    }
}
