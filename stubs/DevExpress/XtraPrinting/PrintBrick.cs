// Part of the DevExpress printing stand-in: one thing drawn on a page (a text or an image), in hundredths
// of an inch; recorded when the document is made and drawn on each print or preview.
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
        public bool WordWrap { get; set; } = true;
        public Image Image { get; set; }
        #endregion

        #region Methods
        public PrintBrick Offset(float aX, float aY)
        {
            PrintBrick vCopy = (PrintBrick)MemberwiseClone();
            vCopy.Bounds = new RectangleF(Bounds.X + aX, Bounds.Y + aY, Bounds.Width, Bounds.Height);
            return vCopy;
        }

        public void Draw(Graphics aGraphics)
        {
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
            if (!string.IsNullOrEmpty(Text))
            {
                using (StringFormat vFormat = new StringFormat())
                using (SolidBrush vBrush = new SolidBrush(ForeColor.IsEmpty ? Color.Black : ForeColor))
                {
                    if (!WordWrap)
                    {
                        vFormat.FormatFlags |= StringFormatFlags.NoWrap;
                    }
                    aGraphics.DrawString(Text, Font ?? SystemFonts.DefaultFont, vBrush, Bounds, vFormat);
                }
            }
        }
        #endregion
    }
}
