// Part of the DevExpress printing stand-in: one thing drawn on a page (a text, an image, a line or a box),
// in hundredths of an inch; recorded when the document is made and drawn on each print or preview.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    internal class PrintBrick
    {
        #region Properties
        public RectangleF Bounds { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public BorderSide Borders { get; set; } = BorderSide.All;
        public StringAlignment Alignment { get; set; } = StringAlignment.Near;
        public StringAlignment LineAlignment { get; set; } = StringAlignment.Near;
        public bool WordWrap { get; set; } = true;
        public Image Image { get; set; }
        public bool IsLine { get; set; }
        /// <summary>A text with {0} for the page number and {1} for the page count.</summary>
        public bool IsPageInfo { get; set; }
        #endregion

        #region Methods
        public PrintBrick Offset(float aX, float aY)
        {
            PrintBrick vCopy = (PrintBrick)MemberwiseClone();
            vCopy.Bounds = new RectangleF(Bounds.X + aX, Bounds.Y + aY, Bounds.Width, Bounds.Height);
            return vCopy;
        }

        public void Draw(Graphics aGraphics, int aPage, int aPageCount)
        {
            if (IsLine)
            {
                using (Pen vPen = new Pen(ForeColor))
                {
                    float vY = Bounds.Top + Bounds.Height / 2;
                    aGraphics.DrawLine(vPen, Bounds.Left, vY, Bounds.Right, vY);
                }
                return;
            }
            if (!BackColor.IsEmpty && BackColor.A > 0)
            {
                using (SolidBrush vBrush = new SolidBrush(BackColor))
                {
                    aGraphics.FillRectangle(vBrush, Bounds);
                }
            }
            if (Image != null)
            {
                aGraphics.DrawImage(Image, Bounds);
            }
            string vText = IsPageInfo ? string.Format(Text ?? string.Empty, aPage, aPageCount) : Text;
            if (!string.IsNullOrEmpty(vText))
            {
                using (StringFormat vFormat = new StringFormat())
                using (SolidBrush vBrush = new SolidBrush(ForeColor.IsEmpty ? Color.Black : ForeColor))
                {
                    vFormat.Alignment = Alignment;
                    vFormat.LineAlignment = LineAlignment;
                    if (!WordWrap)
                    {
                        vFormat.FormatFlags |= StringFormatFlags.NoWrap;
                    }
                    aGraphics.DrawString(vText, Font ?? SystemFonts.DefaultFont, vBrush, Bounds, vFormat);
                }
            }
            if (!BorderColor.IsEmpty && BorderColor.A > 0 && Borders != BorderSide.None)
            {
                using (Pen vPen = new Pen(BorderColor))
                {
                    if ((Borders & BorderSide.Left) != 0)
                    {
                        aGraphics.DrawLine(vPen, Bounds.Left, Bounds.Top, Bounds.Left, Bounds.Bottom);
                    }
                    if ((Borders & BorderSide.Top) != 0)
                    {
                        aGraphics.DrawLine(vPen, Bounds.Left, Bounds.Top, Bounds.Right, Bounds.Top);
                    }
                    if ((Borders & BorderSide.Right) != 0)
                    {
                        aGraphics.DrawLine(vPen, Bounds.Right, Bounds.Top, Bounds.Right, Bounds.Bottom);
                    }
                    if ((Borders & BorderSide.Bottom) != 0)
                    {
                        aGraphics.DrawLine(vPen, Bounds.Left, Bounds.Bottom, Bounds.Right, Bounds.Bottom);
                    }
                }
            }
        }
        #endregion
    }
}
