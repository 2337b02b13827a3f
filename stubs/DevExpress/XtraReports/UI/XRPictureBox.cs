// Stand-in for the DevExpress XRPictureBox: an image of a report, drawn at its own size from the top-left.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRPictureBox : XRControl
    {
        #region Properties
        public Image Image { get; set; }
        #endregion

        #region Methods
        internal override float RenderSelf(List<PrintBrick> aBricks, float aX, float aY)
        {
            if (Image != null)
            {
                PrintBrick vBrick = new PrintBrick();
                vBrick.Bounds = new RectangleF(aX + Location.X, aY + Location.Y, System.Math.Min(Width, Image.Width), System.Math.Min(Height, Image.Height));
                vBrick.Image = Image;
                aBricks.Add(vBrick);
            }
            return Height;
        }
        #endregion
    }
}
