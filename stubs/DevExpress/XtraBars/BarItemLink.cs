// Stand-in for the DevExpress BarItemLink: one place (a bar, a popup menu or a sub item) where a bar item
// is shown. The holder renders each link as a ToolStripItem, with a separator before it when BeginGroup.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarItemLink
    {
        #region Fields
        private readonly BarItem FItem;
        private readonly BarItemLinkCollection FOwner;
        private readonly List<ToolStripItem> FStripItems = new List<ToolStripItem>();
        private readonly List<bool> FInMenu = new List<bool>();
        private readonly List<ToolStripSeparator> FSeparators = new List<ToolStripSeparator>();
        private bool FBeginGroup;
        private BarItemPaintStyle FUserPaintStyle = BarItemPaintStyle.Standard;
        #endregion

        internal BarItemLink(BarItem aItem, BarItemLinkCollection aOwner)
        {
            FItem = aItem;
            FOwner = aOwner;
        }

        #region Properties
        public BarItem Item { get { return FItem; } }

        /// <summary>The sub item this link is in (null for a link of a bar or popup menu).</summary>
        public BarItem OwnerItem { get { return FOwner == null ? null : FOwner.OwnerItem; } }

        public bool BeginGroup
        {
            get { return FBeginGroup; }
            set
            {
                FBeginGroup = value;
                if (FOwner != null)
                {
                    FOwner.OnChanged();
                }
            }
        }

        public BarItemPaintStyle UserPaintStyle
        {
            get { return FUserPaintStyle; }
            set { FUserPaintStyle = value; UpdateStripItems(); }
        }

        /// <summary>The screen rectangle of the first shown ToolStripItem of this link.</summary>
        public Rectangle ScreenBounds
        {
            get
            {
                foreach (ToolStripItem vItem in FStripItems)
                {
                    if (vItem.Owner != null && vItem.Visible)
                    {
                        return vItem.Owner.RectangleToScreen(vItem.Bounds);
                    }
                }
                return Rectangle.Empty;
            }
        }
        #endregion

        #region Methods
        /// <summary>Adds this link's separator (when BeginGroup) and ToolStripItem to aTarget.</summary>
        internal void RenderInto(ToolStripItemCollection aTarget, bool aInMenu)
        {
            if (FBeginGroup && aTarget.Count > 0)
            {
                ToolStripSeparator vSeparator = new ToolStripSeparator();
                if (!aInMenu && FItem.Alignment == BarItemLinkAlignment.Right)
                {
                    vSeparator.Alignment = ToolStripItemAlignment.Right;
                }
                FSeparators.Add(vSeparator);
                aTarget.Add(vSeparator);
            }
            ToolStripItem vStripItem = FItem.CreateStripItem(this, aInMenu);
            FStripItems.Add(vStripItem);
            FInMenu.Add(aInMenu);
            FItem.ApplyTo(vStripItem, this, aInMenu);
            aTarget.Add(vStripItem);
        }

        /// <summary>Forgets and disposes the ToolStripItems made for this link.</summary>
        internal void ReleaseStripItems()
        {
            ReleaseStripItems(null);
        }

        /// <summary>Forgets and disposes the ToolStripItems made for this link in aStrip (all when null).</summary>
        internal void ReleaseStripItems(ToolStrip aStrip)
        {
            for (int i = FStripItems.Count - 1; i >= 0; i--)
            {
                ToolStripItem vItem = FStripItems[i];
                if (aStrip == null || vItem.Owner == null || vItem.Owner == aStrip)
                {
                    if (vItem.Owner != null)
                    {
                        vItem.Owner.Items.Remove(vItem);
                    }
                    vItem.Dispose();
                    FStripItems.RemoveAt(i);
                    FInMenu.RemoveAt(i);
                }
            }
            for (int i = FSeparators.Count - 1; i >= 0; i--)
            {
                ToolStripSeparator vSeparator = FSeparators[i];
                if (aStrip == null || vSeparator.Owner == null || vSeparator.Owner == aStrip)
                {
                    if (vSeparator.Owner != null)
                    {
                        vSeparator.Owner.Items.Remove(vSeparator);
                    }
                    vSeparator.Dispose();
                    FSeparators.RemoveAt(i);
                }
            }
        }

        internal void UpdateStripItems()
        {
            for (int i = 0; i < FStripItems.Count; i++)
            {
                FItem.ApplyTo(FStripItems[i], this, FInMenu[i]);
            }
            if (FOwner != null)
            {
                FOwner.RefreshSeparators();
            }
            else
            {
                UpdateSeparators();
            }
        }

        /// <summary>A separator shows only with its item and after some other shown item of its strip.</summary>
        internal void UpdateSeparators()
        {
            foreach (ToolStripSeparator vSeparator in FSeparators)
            {
                bool vAfterShown = false;
                if (vSeparator.Owner != null)
                {
                    int vIndex = vSeparator.Owner.Items.IndexOf(vSeparator);
                    for (int i = 0; i < vIndex && !vAfterShown; i++)
                    {
                        ToolStripItem vItem = vSeparator.Owner.Items[i];
                        vAfterShown = !(vItem is ToolStripSeparator) && vItem.Available;
                    }
                }
                vSeparator.Available = FItem.Visibility != BarItemVisibility.Never && vAfterShown;
            }
        }

        internal IEnumerable<ToolStripItem> StripItems { get { return FStripItems; } }

        /// <summary>The links collection (bar, popup menu or sub item) this link is in.</summary>
        internal BarItemLinkCollection Owner { get { return FOwner; } }
        #endregion
    }
}
