// Stand-in for the DevExpress XRSubreport: prints another report (ReportSource) in its place, its bands one
// under the other.
using System.Collections.Generic;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRSubreport : XRControl
    {
        #region Properties
        public XtraReport ReportSource { get; set; }
        #endregion

        #region Methods
        internal override float RenderSelf(List<PrintBrick> aBricks, float aX, float aY)
        {
            if (ReportSource == null)
            {
                return Height;
            }
            List<PrintBrick> vBricks = new List<PrintBrick>();
            float vHeight = new ReportRenderer(ReportSource).RenderFlow(vBricks);
            foreach (PrintBrick vBrick in vBricks)
            {
                aBricks.Add(vBrick.Offset(aX + Location.X, aY + Location.Y));
            }
            return System.Math.Max(vHeight, 0);
        }
        #endregion
    }
}
