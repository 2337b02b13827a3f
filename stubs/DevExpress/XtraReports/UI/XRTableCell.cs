// Stand-in for the DevExpress XRTableCell: a cell of a report table, with its text.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRTableCell : XRControl
    {
        #region Methods
        /// <summary>Records the cell in aBounds (its place in the row); answers the height it needs.</summary>
        internal float RenderCell(List<PrintBrick> aBricks, RectangleF aBounds)
        {
            PrintBrick vBrick = TextBrick(Text, aBounds);
            aBricks.Add(vBrick);
            float vHeight = vBrick.Bounds.Height;
            foreach (XRControl vChild in Controls)
            {
                vHeight = System.Math.Max(vHeight, vChild.Location.Y + vChild.Render(aBricks, aBounds.X, aBounds.Y));
            }
            return vHeight;
        }
        #endregion
    }
}
