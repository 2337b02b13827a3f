// Stand-in for the DevExpress XRLine: a horizontal line across a report control's rectangle.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRLine : XRControl
    {
        #region Properties
        public int LineWidth { get; set; } = 1;
        #endregion

        #region Methods
        internal override float RenderSelf(List<PrintBrick> aBricks, float aX, float aY)
        {
            PrintBrick vBrick = new PrintBrick();
            vBrick.IsLine = true;
            vBrick.ForeColor = ForeColor;
            vBrick.Bounds = new RectangleF(aX + Left, aY + Top, Width, Height);
            aBricks.Add(vBrick);
            return Height;
        }
        #endregion
    }
}
