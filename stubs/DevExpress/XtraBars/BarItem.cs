// Stand-in for the DevExpress BarItem: the base of every bar item. Each link of the item in a bar, a popup
// menu or a sub item is shown by a Windows Forms ToolStripItem; the item keeps those in step with its
// caption, glyph, hint, enabled state and visibility, and raises ItemClick when one is clicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class BarItem : Component
    {
        #region Fields
        private readonly List<BarItemLink> FLinks = new List<BarItemLink>();
        private readonly AppearanceObject FAppearance = new AppearanceObject();
        private string FCaption = string.Empty;
        private string FHint = string.Empty;
        private bool FEnabled = true;
        private BarItemVisibility FVisibility = BarItemVisibility.Always;
        private BarItemPaintStyle FPaintStyle = BarItemPaintStyle.Standard;
        private BarItemLinkAlignment FAlignment = BarItemLinkAlignment.Left;
        private int FImageIndex = -1;
        private Image FGlyph;
        private SuperToolTip FSuperTip;
        private BarManager FManager;
        #endregion

        internal BarItem()
        {
            FAppearance.Changed += delegate { UpdateStripItems(); };
        }

        #region Properties
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Description { get; set; }
        public AppearanceObject Appearance { get { return FAppearance; } }

        public string Caption
        {
            get { return FCaption; }
            set { FCaption = value ?? string.Empty; UpdateStripItems(); }
        }

        public string Hint
        {
            get { return FHint; }
            set { FHint = value ?? string.Empty; UpdateStripItems(); }
        }

        public bool Enabled
        {
            get { return FEnabled; }
            set { FEnabled = value; UpdateStripItems(); }
        }

        public BarItemVisibility Visibility
        {
            get { return FVisibility; }
            set { FVisibility = value; UpdateStripItems(); }
        }

        public BarItemPaintStyle PaintStyle
        {
            get { return FPaintStyle; }
            set { FPaintStyle = value; UpdateStripItems(); }
        }

        public BarItemLinkAlignment Alignment
        {
            get { return FAlignment; }
            set { FAlignment = value; UpdateStripItems(); }
        }

        public int ImageIndex
        {
            get { return FImageIndex; }
            set { FImageIndex = value; UpdateStripItems(); }
        }

        public Image Glyph
        {
            get { return FGlyph; }
            set { FGlyph = value; UpdateStripItems(); }
        }

        public SuperToolTip SuperTip
        {
            get { return FSuperTip; }
            set { FSuperTip = value; UpdateStripItems(); }
        }

        internal BarManager Manager
        {
            get { return FManager; }
            set { FManager = value; UpdateStripItems(); }
        }

        /// <summary>The links that show this item, in the order they were made.</summary>
        public BarItemLinkCollection Links
        {
            get
            {
                BarItemLinkCollection vLinks = new BarItemLinkCollection(null);
                foreach (BarItemLink vLink in FLinks)
                {
                    vLinks.AddLink(vLink);
                }
                return vLinks;
            }
        }
        #endregion

        #region Events
        public event ItemClickEventHandler ItemClick;
        #endregion

        #region Methods
        public void PerformClick()
        {
            OnClick(FLinks.Count > 0 ? FLinks[0] : null);
        }

        internal void Refresh()
        {
            UpdateStripItems();
        }

        internal void AddLink(BarItemLink aLink)
        {
            FLinks.Add(aLink);
        }

        internal void RemoveLink(BarItemLink aLink)
        {
            FLinks.Remove(aLink);
        }

        /// <summary>Called when one of the item's ToolStripItems is clicked.</summary>
        internal virtual void OnClick(BarItemLink aLink)
        {
            RaiseItemClick(aLink);
        }

        internal void RaiseItemClick(BarItemLink aLink)
        {
            if (ItemClick != null)
            {
                ItemClick(this, new ItemClickEventArgs(this, aLink));
            }
        }

        /// <summary>Makes the ToolStripItem that shows this item in a bar (aInMenu false) or in a menu.</summary>
        internal virtual ToolStripItem CreateStripItem(BarItemLink aLink, bool aInMenu)
        {
            ToolStripItem vItem;
            if (aInMenu)
            {
                vItem = new ToolStripMenuItem();
            }
            else
            {
                vItem = new ToolStripButton();
            }
            vItem.Click += delegate { OnClick(aLink); };
            return vItem;
        }

        /// <summary>Copies the item's state onto one of its ToolStripItems.</summary>
        internal virtual void ApplyTo(ToolStripItem aStripItem, BarItemLink aLink, bool aInMenu)
        {
            aStripItem.Text = FCaption.Replace("&&", "&");
            aStripItem.Enabled = FEnabled;
            aStripItem.Available = FVisibility != BarItemVisibility.Never;
            aStripItem.ToolTipText = GetToolTipText();
            aStripItem.Tag = aLink;
            if (!aInMenu && FAlignment == BarItemLinkAlignment.Right)
            {
                aStripItem.Alignment = ToolStripItemAlignment.Right;
            }
            if (!FAppearance.ForeColor.IsEmpty)
            {
                aStripItem.ForeColor = FAppearance.ForeColor;
            }
            if (FAppearance.HasFont)
            {
                aStripItem.Font = FAppearance.Font;
            }
            Image vImage = GetImage();
            aStripItem.Image = vImage;
            // Any UserPaintStyle other than Standard overrides the item's PaintStyle here, whether
            // or not the link's UserDefine names PaintStyle. In DevExpress, a link's
            // UserPaintStyle takes effect only when its UserDefine includes
            // BarLinkUserDefines.PaintStyle.
            BarItemPaintStyle vStyle = aLink != null && aLink.UserPaintStyle != BarItemPaintStyle.Standard ? aLink.UserPaintStyle : FPaintStyle;
            if (vImage == null)
            {
                aStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            }
            else if (aInMenu || vStyle == BarItemPaintStyle.CaptionGlyph)
            {
                aStripItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }
            else if (vStyle == BarItemPaintStyle.Caption)
            {
                aStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            }
            else
            {
                aStripItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            }
        }

        /// <summary>
        /// The stub reduces a SuperTip to plain tooltip text: the Hint, or else the text of the
        /// first tooltip item that has any. DevExpress shows the whole super tooltip with its
        /// title, contents and layout.
        /// </summary>
        internal string GetToolTipText()
        {
            if (!string.IsNullOrEmpty(FHint))
            {
                return FHint;
            }
            if (FSuperTip != null)
            {
                foreach (BaseToolTipItem vTip in FSuperTip.Items)
                {
                    if (vTip != null && !string.IsNullOrEmpty(vTip.Text))
                    {
                        return vTip.Text;
                    }
                }
            }
            return string.Empty;
        }

        internal Image GetImage()
        {
            if (FGlyph != null)
            {
                return FGlyph;
            }
            if (FImageIndex >= 0 && FManager != null)
            {
                return FManager.GetImage(FImageIndex);
            }
            return null;
        }

        /// <summary>Makes the holders of the item's links render them again, so new ToolStripItems of the right kind are made.</summary>
        internal void RecreateStripItems()
        {
            List<BarItemLinkCollection> vOwners = new List<BarItemLinkCollection>();
            foreach (BarItemLink vLink in FLinks)
            {
                if (vLink.Owner != null && !vOwners.Contains(vLink.Owner))
                {
                    vOwners.Add(vLink.Owner);
                }
            }
            foreach (BarItemLinkCollection vOwner in vOwners)
            {
                vOwner.OnChanged();
            }
        }

        /// <summary>Brings every ToolStripItem of every link in step with the item.</summary>
        internal void UpdateStripItems()
        {
            foreach (BarItemLink vLink in FLinks.ToArray())
            {
                vLink.UpdateStripItems();
            }
        }

        internal bool IsDisposed { get; private set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                IsDisposed = true;
                foreach (BarItemLink vLink in FLinks.ToArray())
                {
                    vLink.ReleaseStripItems();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
