// Stand-in for the DevExpress XRLabel: a text of a report, growing downwards when it needs more lines.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRLabel : XRControl
    {
        #region Properties
        /// <summary>Whether the text may take several lines (it always wraps to the label's width here).</summary>
        public bool Multiline { get; set; }
        #endregion

        #region Methods
        internal override float RenderSelf(List<PrintBrick> aBricks, float aX, float aY)
        {
            PrintBrick vBrick = TextBrick(Text, new RectangleF(aX + Location.X, aY + Location.Y, Width, Height));
            aBricks.Add(vBrick);
            return vBrick.Bounds.Height;
        }
        #endregion
    }
}
