// Stand-in for the DevExpress XRTable: a table of a report, rows of cells across its width.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRTable : XRControl
    {
        #region Fields
        private readonly XRTableRowCollection FRows;
        #endregion

        public XRTable()
        {
            FRows = new XRTableRowCollection(this);
        }

        #region Properties
        public XRTableRowCollection Rows { get { return FRows; } }
        #endregion

        #region Methods
        internal override float RenderSelf(List<PrintBrick> aBricks, float aX, float aY)
        {
            float vY = aY + Location.Y;
            int vDefault = FRows.Count > 0 ? System.Math.Max(1, Height / FRows.Count) : Height;
            foreach (XRTableRow vRow in FRows)
            {
                int vRowHeight = vRow.Height > 0 ? vRow.Height : vDefault;
                vY += vRow.RenderRow(aBricks, new RectangleF(aX + Location.X, vY, Width, vRowHeight));
            }
            return vY - (aY + Location.Y);
        }
        #endregion
    }
}
