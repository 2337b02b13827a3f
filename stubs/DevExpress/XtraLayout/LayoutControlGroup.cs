// Stand-in for the DevExpress LayoutControlGroup: a layout item holding other items at their Locations;
// when placed in a larger or smaller rectangle it scales its items to fit, keeping each control's
// minimum and maximum height.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutControlGroup : BaseLayoutItem
    {
        #region Fields
        private readonly LayoutGroupItemCollection FItems;
        #endregion

        public LayoutControlGroup()
        {
            FItems = new LayoutGroupItemCollection(this);
        }

        #region Properties
        public LayoutGroupItemCollection Items { get { return FItems; } }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        internal LayoutControl LayoutControl { get; set; }
        #endregion

        #region Methods
        internal override void Arrange(Rectangle aBounds)
        {
            base.Arrange(aBounds);
            int vInsetLeft = GroupBordersVisible ? Padding.Left : Padding.Left;
            // A visible group caption gets a fixed 18 pixels here, whereas DevExpress takes the
            // caption height from the font and skin.
            int vInsetTop = GroupBordersVisible && TextVisible ? Padding.Top + 18 : Padding.Top;
            Rectangle vClient = new Rectangle(aBounds.Left + vInsetLeft, aBounds.Top + vInsetTop,
                aBounds.Width - vInsetLeft - Padding.Right, aBounds.Height - vInsetTop - Padding.Bottom);
            Size vDesign = DesignSize();
            float vScaleX = vDesign.Width > 0 ? (float)vClient.Width / vDesign.Width : 1f;
            float vScaleY = vDesign.Height > 0 ? (float)vClient.Height / vDesign.Height : 1f;
            Rectangle[] vAll = new Rectangle[FItems.Count];
            for (int i = 0; i < FItems.Count; i++)
            {
                BaseLayoutItem vItem = FItems[i];
                int vLeft = vClient.Left + (int)(vItem.Location.X * vScaleX);
                int vTop = vClient.Top + (int)(vItem.Location.Y * vScaleY);
                int vRight = vClient.Left + (int)((vItem.Location.X + vItem.Size.Width) * vScaleX);
                int vBottom = vClient.Top + (int)((vItem.Location.Y + vItem.Size.Height) * vScaleY);
                Rectangle vBounds = Rectangle.FromLTRB(vLeft, vTop, vRight, vBottom);
                // Only MaxSize is applied: this stub never reads the item's MinSize, whereas
                // DevExpress keeps a Custom item no smaller than its MinSize.
                if (vItem.SizeConstraintsType == SizeConstraintsType.Custom)
                {
                    if (vItem.MaxSize.Width > 0 && vBounds.Width > vItem.MaxSize.Width)
                    {
                        vBounds.Width = vItem.MaxSize.Width;
                    }
                    if (vItem.MaxSize.Height > 0 && vBounds.Height > vItem.MaxSize.Height)
                    {
                        vBounds.Height = vItem.MaxSize.Height;
                    }
                }
                vAll[i] = vBounds;
            }
            // An item whose control has a minimum or maximum height takes it; the items below it
            // move by the difference, and those that reach the group's bottom give or take it.
            for (int i = 0; i < FItems.Count; i++)
            {
                LayoutControlItem vControlItem = FItems[i] as LayoutControlItem;
                if (vControlItem == null)
                {
                    continue;
                }
                int vPadding = vControlItem.Padding.Top + vControlItem.Padding.Bottom;
                int vHeight = vAll[i].Height - vPadding;
                if (vControlItem.ControlMaxSize.Height > 0)
                {
                    vHeight = System.Math.Min(vHeight, vControlItem.ControlMaxSize.Height);
                }
                vHeight = System.Math.Max(vHeight, vControlItem.ControlMinSize.Height);
                int vDelta = vHeight + vPadding - vAll[i].Height;
                if (vDelta == 0)
                {
                    continue;
                }
                vAll[i].Height += vDelta;
                int vItemBottom = vControlItem.Location.Y + vControlItem.Size.Height;
                for (int j = 0; j < FItems.Count; j++)
                {
                    if (FItems[j].Location.Y >= vItemBottom)
                    {
                        vAll[j].Y += vDelta;
                        if (FItems[j].Location.Y + FItems[j].Size.Height >= vDesign.Height)
                        {
                            vAll[j].Height = System.Math.Max(vAll[j].Height - vDelta, 0);
                        }
                    }
                }
            }
            for (int i = 0; i < FItems.Count; i++)
            {
                FItems[i].Arrange(vAll[i]);
            }
        }

        /// <summary>The rectangle the items cover at their designed Locations and Sizes.</summary>
        private Size DesignSize()
        {
            int vWidth = 0;
            int vHeight = 0;
            foreach (BaseLayoutItem vItem in FItems)
            {
                vWidth = System.Math.Max(vWidth, vItem.Location.X + vItem.Size.Width);
                vHeight = System.Math.Max(vHeight, vItem.Location.Y + vItem.Size.Height);
            }
            return new Size(vWidth, vHeight);
        }
        #endregion
    }
}
