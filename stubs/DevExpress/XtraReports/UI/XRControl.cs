// Stand-in for the DevExpress XRControl: a control of a report with a rectangle in hundredths of an inch,
// a text, font and colours and child controls. When the report is made it raises BeforePrint and records
// its bricks (the things it draws) for the printing system.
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
        private Color FBackColor = Color.Empty;
        private Color FBorderColor = Color.Empty;
        private TextAlignment? FTextAlignment;
        private string FText = string.Empty;
        #endregion

        public XRControl()
        {
            FControls = new XRControlCollection(this);
            Visible = true;
            WordWrap = true;
            Borders = BorderSide.None;
        }

        #region Properties
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; }
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool WordWrap { get; set; }
        public bool Multiline { get; set; }
        public BorderSide Borders { get; set; }
        public int BorderWidth { get; set; } = 1;
        public XRControlCollection Controls { get { return FControls; } }
        public StyleUsing ParentStyleUsing { get { return FParentStyleUsing; } }
        public XRControl Parent { get; internal set; }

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
                    SizeChanged(this, new ChangeEventArgs("Size", vOld, value));
                }
            }
        }

        public int Left
        {
            get { return FLocation.X; }
            set { Location = new Point(value, FLocation.Y); }
        }

        public int Top
        {
            get { return FLocation.Y; }
            set { Location = new Point(FLocation.X, value); }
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

        public Rectangle Bounds
        {
            get { return new Rectangle(FLocation, FSize); }
            set { Location = value.Location; Size = value.Size; }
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

        public Color BackColor
        {
            get { return FBackColor; }
            set { FBackColor = value; }
        }

        public Color BorderColor
        {
            get { return !FBorderColor.IsEmpty ? FBorderColor : Parent != null ? Parent.BorderColor : Color.Black; }
            set { FBorderColor = value; }
        }

        public TextAlignment TextAlignment
        {
            get { return FTextAlignment.HasValue ? FTextAlignment.Value : Parent != null ? Parent.TextAlignment : TextAlignment.TopLeft; }
            set { FTextAlignment = value; }
        }

        /// <summary>The report this control is in.</summary>
        public XtraReport RootReport
        {
            get
            {
                XRControl vControl = this;
                while (vControl.Parent != null)
                {
                    vControl = vControl.Parent;
                }
                return vControl as XtraReport;
            }
        }
        #endregion

        #region Events
        public event PrintEventHandler BeforePrint;
        public event PrintEventHandler AfterPrint;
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
            vHeight = Math.Max(vHeight, RenderChildren(aBricks, aX, aY));
            if (AfterPrint != null)
            {
                AfterPrint(this, new PrintEventArgs());
            }
            return vHeight;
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
            RectangleF vBounds = new RectangleF(aX + Left, aY + Top, Width, Height);
            if (!BackColor.IsEmpty || Borders != BorderSide.None)
            {
                PrintBrick vBox = new PrintBrick();
                vBox.Bounds = vBounds;
                vBox.BackColor = BackColor;
                vBox.BorderColor = Borders == BorderSide.None ? Color.Empty : BorderColor;
                vBox.Borders = Borders;
                aBricks.Add(vBox);
            }
            return Height;
        }

        /// <summary>Records the children's bricks; answers the bottom of the lowest child.</summary>
        internal float RenderChildren(List<PrintBrick> aBricks, float aX, float aY)
        {
            float vBottom = 0;
            float vGrowth = 0;
            List<XRControl> vChildren = new List<XRControl>(FControls);
            vChildren.Sort(delegate(XRControl a, XRControl b) { return a.Top.CompareTo(b.Top); });
            float vLastTop = float.MinValue;
            foreach (XRControl vChild in vChildren)
            {
                // a child below a grown one moves down by the growth so far
                float vShift = vChild.Top > vLastTop ? vGrowth : 0;
                int vCount = aBricks.Count;
                float vHeight = vChild.Render(aBricks, aX + Left, aY + Top + vShift);
                if (vHeight <= 0)
                {
                    continue;
                }
                if (vHeight > vChild.Height)
                {
                    vGrowth += vHeight - vChild.Height;
                    vLastTop = vChild.Top;
                }
                vBottom = Math.Max(vBottom, vChild.Top + vShift + vHeight);
            }
            return vBottom;
        }

        /// <summary>A text brick for this control's text in aBounds; grows the height to fit when CanGrow.</summary>
        internal PrintBrick TextBrick(string aText, RectangleF aBounds)
        {
            PrintBrick vBrick = new PrintBrick();
            vBrick.Text = aText;
            vBrick.Font = Font;
            vBrick.ForeColor = ForeColor;
            vBrick.BackColor = BackColor;
            vBrick.BorderColor = Borders == BorderSide.None ? Color.Empty : BorderColor;
            vBrick.Borders = Borders;
            vBrick.WordWrap = WordWrap;
            TextAlignment vAlignment = TextAlignment;
            string vName = vAlignment.ToString();
            vBrick.Alignment = vName.EndsWith("Center") ? StringAlignment.Center : vName.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Near;
            vBrick.LineAlignment = vName.StartsWith("Middle") ? StringAlignment.Center : vName.StartsWith("Bottom") ? StringAlignment.Far : StringAlignment.Near;
            if (CanGrow && !string.IsNullOrEmpty(aText))
            {
                float vNeeded = MeasureHeight(aText, vBrick.Font, aBounds.Width, WordWrap);
                if (vNeeded > aBounds.Height)
                {
                    aBounds.Height = vNeeded;
                }
            }
            vBrick.Bounds = aBounds;
            return vBrick;
        }

        private static float MeasureHeight(string aText, Font aFont, float aWidth, bool aWrap)
        {
            using (Bitmap vBitmap = new Bitmap(1, 1))
            {
                vBitmap.SetResolution(100, 100);
                using (Graphics vGraphics = Graphics.FromImage(vBitmap))
                {
                    SizeF vSize = aWrap ? vGraphics.MeasureString(aText, aFont, (int)Math.Max(1, aWidth)) : vGraphics.MeasureString(aText, aFont);
                    return (float)Math.Ceiling(vSize.Height) + 2;
                }
            }
        }
        #endregion
    }
}
