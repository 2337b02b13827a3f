// Stand-in for the DevExpress XRControl: a control of a report with a rectangle in hundredths of an inch,
// a text, a font and child controls. When the report is made it raises BeforePrint and records its bricks
// (the things it draws) for the printing system.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRControl : Component
    {
        #region Fields
        private readonly XRControlCollection FControls;
        private readonly StyleUsing FParentStyleUsing = new StyleUsing();
        private Point FLocation;
        private Size FSize = new Size(100, 25);
        private Font FFont;
        private Color FForeColor = Color.Empty;
        private string FText = string.Empty;
        #endregion

        internal XRControl()
        {
            FControls = new XRControlCollection(this);
            Visible = true;
        }

        #region Properties
        public string Name { get; set; }
        public bool Visible { get; set; }
        public bool CanGrow { get; set; } = true;
        public XRControlCollection Controls { get { return FControls; } }
        public StyleUsing ParentStyleUsing { get { return FParentStyleUsing; } }
        internal XRControl Parent { get; set; }

        public virtual string Text
        {
            get { return FText; }
            set { FText = value ?? string.Empty; }
        }

        public Point Location
        {
            get { return FLocation; }
            set { FLocation = value; }
        }

        public Size Size
        {
            get { return FSize; }
            set
            {
                Size vOld = FSize;
                FSize = value;
                if (vOld != value && SizeChanged != null)
                {
                    SizeChanged(this, new ChangeEventArgs());
                }
            }
        }

        public int Width
        {
            get { return FSize.Width; }
            set { Size = new Size(value, FSize.Height); }
        }

        public int Height
        {
            get { return FSize.Height; }
            set { Size = new Size(FSize.Width, value); }
        }

        /// <summary>The font in use: the control's own, else its parent's.</summary>
        public Font Font
        {
            get
            {
                if (FFont != null)
                {
                    return FFont;
                }
                return Parent != null ? Parent.Font : new Font("Times New Roman", 9.75f);
            }
            set { FFont = value; }
        }

        public Color ForeColor
        {
            get { return !FForeColor.IsEmpty ? FForeColor : Parent != null ? Parent.ForeColor : Color.Black; }
            set { FForeColor = value; }
        }
        #endregion

        #region Events
        public event PrintEventHandler BeforePrint;
        public event ChangeEventHandler SizeChanged;
        #endregion

        #region Methods
        /// <summary>
        /// Raises BeforePrint, then, when still visible, records this control's bricks at aX, aY and those of
        /// its children; answers the height used (more than Height when the text grows).
        /// </summary>
        internal virtual float Render(List<PrintBrick> aBricks, float aX, float aY)
        {
            PrintEventArgs vArgs = new PrintEventArgs();
            RaiseBeforePrint(vArgs);
            if (!Visible || vArgs.Cancel)
            {
                return 0;
            }
            float vHeight = RenderSelf(aBricks, aX, aY);
            return Math.Max(vHeight, RenderChildren(aBricks, aX, aY));
        }

        internal void RaiseBeforePrint(PrintEventArgs aArgs)
        {
            if (BeforePrint != null)
            {
                BeforePrint(this, aArgs);
            }
        }

        /// <summary>Records this control's own bricks; answers its height.</summary>
        internal virtual float RenderSelf(List<PrintBrick> aBricks, float aX, float aY)
        {
            return Height;
        }

        /// <summary>Records the children's bricks; answers the bottom of the lowest child.</summary>
        internal float RenderChildren(List<PrintBrick> aBricks, float aX, float aY)
        {
            float vBottom = 0;
            float vGrowth = 0;
            List<XRControl> vChildren = new List<XRControl>(FControls);
            vChildren.Sort(delegate(XRControl a, XRControl b) { return a.Location.Y.CompareTo(b.Location.Y); });
            float vLastTop = float.MinValue;
            foreach (XRControl vChild in vChildren)
            {
                // a child below a grown one moves down by the growth so far
                float vShift = vChild.Location.Y > vLastTop ? vGrowth : 0;
                float vHeight = vChild.Render(aBricks, aX + FLocation.X, aY + FLocation.Y + vShift);
                if (vHeight <= 0)
                {
                    continue;
                }
                if (vHeight > vChild.Height)
                {
                    vGrowth += vHeight - vChild.Height;
                    vLastTop = vChild.Location.Y;
                }
                vBottom = Math.Max(vBottom, vChild.Location.Y + vShift + vHeight);
            }
            return vBottom;
        }

        /// <summary>A text brick for aText in aBounds, grown downwards to fit when CanGrow.</summary>
        internal PrintBrick TextBrick(string aText, RectangleF aBounds)
        {
            PrintBrick vBrick = new PrintBrick();
            vBrick.Text = aText;
            vBrick.Font = Font;
            vBrick.ForeColor = ForeColor;
            if (CanGrow && !string.IsNullOrEmpty(aText))
            {
                float vNeeded = MeasureHeight(aText, vBrick.Font, aBounds.Width);
                if (vNeeded > aBounds.Height)
                {
                    aBounds.Height = vNeeded;
                }
            }
            vBrick.Bounds = aBounds;
            return vBrick;
        }

        private static float MeasureHeight(string aText, Font aFont, float aWidth)
        {
            using (Bitmap vBitmap = new Bitmap(1, 1))
            {
                vBitmap.SetResolution(100, 100);
                using (Graphics vGraphics = Graphics.FromImage(vBitmap))
                {
                    SizeF vSize = vGraphics.MeasureString(aText, aFont, (int)Math.Max(1, aWidth));
                    return (float)Math.Ceiling(vSize.Height) + 2;
                }
            }
        }
        #endregion
    }
}
