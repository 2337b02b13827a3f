// Stand-in for the DevExpress LayoutControl: a panel whose controls are placed by the items of its Root
// group; it lays them out again when resized, scrolls when they need more room, paints the visible item
// captions (empty space items' too) and hides the controls of its hidden items.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    public class LayoutControl : Panel, ISupportInitialize
    {
        #region Fields
        private LayoutControlGroup FRoot;
        private readonly HiddenItemsCollection FHiddenItems = new HiddenItemsCollection();
        private readonly CustomizationFormOptions FOptionsCustomizationForm = new CustomizationFormOptions();
        private int FInitCount;
        #endregion

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        #region Properties
        /// <summary>
        /// This is stored only: this stub shows no customization menu, whereas DevExpress offers
        /// one on right-click when this is true.
        /// </summary>
        public bool AllowCustomizationMenu { get; set; } = true;
        public HiddenItemsCollection HiddenItems { get { return FHiddenItems; } }
        public CustomizationFormOptions OptionsCustomizationForm { get { return FOptionsCustomizationForm; } }

        public LayoutControlGroup Root
        {
            get
            {
                if (FRoot == null)
                {
                    Root = new LayoutControlGroup();
                }
                return FRoot;
            }
            set
            {
                FRoot = value;
                if (value != null)
                {
                    value.LayoutControl = this;
                }
                UpdateLayout();
            }
        }
        #endregion

        #region Methods
        void ISupportInitialize.BeginInit()
        {
            FInitCount++;
        }

        void ISupportInitialize.EndInit()
        {
            if (FInitCount > 0)
            {
                FInitCount--;
            }
            UpdateLayout();
        }

        internal void UpdateLayout()
        {
            if (FInitCount > 0 || FRoot == null)
            {
                return;
            }
            Arrange();
            // the controls of the items kept out of the layout are not shown
            foreach (BaseLayoutItem vHidden in FHiddenItems)
            {
                LayoutControlItem vItem = vHidden as LayoutControlItem;
                if (vItem != null && vItem.Control != null)
                {
                    vItem.Control.Visible = false;
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Places the items in the client area; where their minimum heights need more room than it
        /// has, the control scrolls.
        /// </summary>
        private void Arrange()
        {
            Rectangle vClient = ClientRectangle;
            vClient.Offset(AutoScrollPosition);
            FRoot.Arrange(vClient);
            int vNeeded = 0;
            foreach (BaseLayoutItem vItem in FRoot.Items)
            {
                if (vItem.IsShown)
                {
                    vNeeded = Math.Max(vNeeded, vItem.Bounds.Bottom - vClient.Top + FRoot.Padding.Bottom);
                }
            }
            // Only a minimum scroll height is set here (width 0), so the stub never scrolls
            // sideways; DevExpress also scrolls horizontally when the items need more width than
            // the client area.
            Size vMinSize = vNeeded > ClientSize.Height ? new Size(0, vNeeded) : Size.Empty;
            if (AutoScrollMinSize != vMinSize)
            {
                AutoScroll = vMinSize != Size.Empty;
                AutoScrollMinSize = vMinSize;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (FInitCount == 0 && FRoot != null)
            {
                Arrange();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            BaseLayoutItem vItem = ItemAt(FRoot, e.Location);
            if (vItem != null)
            {
                vItem.RaiseClick();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (FRoot != null)
            {
                // Only item captions are painted, as plain text through TextRenderer; DevExpress
                // also paints the skin, group borders and group captions, none of which this stub
                // draws.
                PaintCaptions(e.Graphics, FRoot);
            }
        }

        private void PaintCaptions(Graphics aGraphics, LayoutControlGroup aGroup)
        {
            foreach (BaseLayoutItem vItem in aGroup.Items)
            {
                if (!vItem.IsShown)
                {
                    continue;
                }
                if (vItem is LayoutControlGroup)
                {
                    PaintCaptions(aGraphics, (LayoutControlGroup)vItem);
                }
                else if (vItem.TextVisible && vItem.Text.Length > 0)
                {
                    Rectangle vBounds = vItem.Bounds;
                    int vWidth = vItem.TextSize.Width > 0 ? vItem.TextSize.Width : TextRenderer.MeasureText(vItem.Text, vItem.AppearanceItemCaption.Font).Width;
                    Rectangle vText = new Rectangle(vBounds.Left + vItem.Padding.Left, vBounds.Top + vItem.Padding.Top, vWidth,
                        Math.Max(0, vBounds.Height - vItem.Padding.Top - vItem.Padding.Bottom));
                    Color vColor = vItem.AppearanceItemCaption.ForeColor.IsEmpty ? ForeColor : vItem.AppearanceItemCaption.ForeColor;
                    TextRenderer.DrawText(aGraphics, vItem.Text, vItem.AppearanceItemCaption.Font, vText, vColor,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                }
            }
        }

        private static BaseLayoutItem ItemAt(LayoutControlGroup aGroup, Point aPoint)
        {
            if (aGroup == null)
            {
                return null;
            }
            foreach (BaseLayoutItem vItem in aGroup.Items)
            {
                if (vItem.IsShown && vItem.Bounds.Contains(aPoint))
                {
                    LayoutControlGroup vGroup = vItem as LayoutControlGroup;
                    return vGroup != null ? ItemAt(vGroup, aPoint) ?? vGroup : vItem;
                }
            }
            return null;
        }
        #endregion

        #region Nested types
        /// <summary>The HiddenItems of a layout control: items kept out of the layout.</summary>
        public class HiddenItemsCollection : Collection<BaseLayoutItem>
        {
            public void AddRange(BaseLayoutItem[] aItems)
            {
                foreach (BaseLayoutItem vItem in aItems)
                {
                    Add(vItem);
                }
            }
        }

        /// <summary>The OptionsCustomizationForm settings.</summary>
        public class CustomizationFormOptions
        {
            public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
        }
        #endregion
    }
}
