// Stand-in for the DevExpress XRPictureBox: an image of a report.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRPictureBox : XRControl
    {
        #region Properties
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }
        #endregion

        #region Methods
        internal override float RenderSelf(List<PrintBrick> aBricks, float aX, float aY)
        {
            base.RenderSelf(aBricks, aX, aY);
            if (Image != null)
            {
                PrintBrick vBrick = new PrintBrick();
                RectangleF vBounds = new RectangleF(aX + Left, aY + Top, Width, Height);
                if (Sizing == ImageSizeMode.Normal || Sizing == ImageSizeMode.CenterImage)
                {
                    float vWidth = System.Math.Min(Width, Image.Width);
                    float vHeight = System.Math.Min(Height, Image.Height);
                    float vX = Sizing == ImageSizeMode.CenterImage ? vBounds.X + (Width - vWidth) / 2 : vBounds.X;
                    float vY = Sizing == ImageSizeMode.CenterImage ? vBounds.Y + (Height - vHeight) / 2 : vBounds.Y;
                    vBounds = new RectangleF(vX, vY, vWidth, vHeight);
                }
                vBrick.Bounds = vBounds;
                vBrick.Image = Image;
                aBricks.Add(vBrick);
            }
            return Height;
        }
        #endregion
    }
}
