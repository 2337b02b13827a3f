// Stand-in for the DevExpress BarStaticItem: a text on a bar, shown by a ToolStripLabel.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public class BarStaticItem : BarItem
    {
        #region Fields
        private BarStaticItemSize FAutoSize = BarStaticItemSize.None;
        private int FWidth;
        private StringAlignment FTextAlignment = StringAlignment.Near;
        #endregion

        #region Properties
        /// <summary>
        /// Only stored here; DevExpress draws this border around the static item.
        /// </summary>
        public BorderStyles Border { get; set; }
        public int LeftIndent { get; set; }

        public BarStaticItemSize AutoSize
        {
            get { return FAutoSize; }
            set { FAutoSize = value; UpdateStripItems(); }
        }

        public int Width
        {
            get { return FWidth; }
            set { FWidth = value; UpdateStripItems(); }
        }

        public StringAlignment TextAlignment
        {
            get { return FTextAlignment; }
            set { FTextAlignment = value; UpdateStripItems(); }
        }
        #endregion

        #region Methods
        internal override ToolStripItem CreateStripItem(BarItemLink aLink, bool aInMenu)
        {
            ToolStripLabel vLabel = new ToolStripLabel();
            vLabel.Click += delegate { OnClick(aLink); };
            return vLabel;
        }

        internal override void ApplyTo(ToolStripItem aStripItem, BarItemLink aLink, bool aInMenu)
        {
            base.ApplyTo(aStripItem, aLink, aInMenu);
            aStripItem.Padding = new Padding(LeftIndent, 0, 0, 0);
            // AutoSize is ignored here: a positive Width fixes the width, and otherwise the label
            // fits its text. In DevExpress, the Spring setting of AutoSize stretches the item
            // across the bar's free space.
            if (FWidth > 0)
            {
                aStripItem.AutoSize = false;
                aStripItem.Width = FWidth;
            }
            else
            {
                aStripItem.AutoSize = true;
            }
            if (FTextAlignment == StringAlignment.Center)
            {
                aStripItem.TextAlign = ContentAlignment.MiddleCenter;
            }
            else if (FTextAlignment == StringAlignment.Far)
            {
                aStripItem.TextAlign = ContentAlignment.MiddleRight;
            }
            else
            {
                aStripItem.TextAlign = ContentAlignment.MiddleLeft;
            }
        }
        #endregion
    }
}
