// Stand-in for the DevExpress Band: a horizontal strip of a report (header, detail, footer...) with controls.
using System.Collections.Generic;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class Band : XRControl
    {
        internal Band()
        {
            Size = new System.Drawing.Size(650, 100);
        }

        #region Methods
        internal override float RenderSelf(List<PrintBrick> aBricks, float aX, float aY)
        {
            return Height;
        }

        /// <summary>A band's controls lie at their Locations inside the band, from the band's own top-left.</summary>
        internal float RenderBand(List<PrintBrick> aBricks)
        {
            System.Drawing.Point vSaved = Location;
            Location = System.Drawing.Point.Empty;
            try
            {
                return Render(aBricks, 0, 0);
            }
            finally
            {
                Location = vSaved;
            }
        }
        #endregion
    }
}
