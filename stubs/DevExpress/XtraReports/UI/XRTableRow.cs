// Stand-in for the DevExpress XRTableRow: a row of a report table; its cells share its width.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRTableRow : XRControl
    {
        #region Fields
        private readonly XRTableCellCollection FCells;
        #endregion

        public XRTableRow()
        {
            FCells = new XRTableCellCollection(this);
        }

        #region Properties
        public XRTableCellCollection Cells { get { return FCells; } }
        #endregion

        #region Methods
        /// <summary>A row of aSize with aCellCount cells of equal width.</summary>
        public static XRTableRow CreateRow(Size aSize, int aCellCount)
        {
            XRTableRow vRow = new XRTableRow();
            vRow.Size = aSize;
            for (int i = 0; i < aCellCount; i++)
            {
                XRTableCell vCell = new XRTableCell();
                vCell.Size = new Size(aCellCount > 0 ? aSize.Width / aCellCount : aSize.Width, aSize.Height);
                vRow.Cells.Add(vCell);
            }
            return vRow;
        }

        /// <summary>Records the row across aBounds; answers the row height (grown to its tallest cell).</summary>
        internal float RenderRow(List<PrintBrick> aBricks, RectangleF aBounds)
        {
            PrintEventArgs vArgs = new PrintEventArgs();
            RaiseBeforePrint(vArgs);
            if (!Visible || vArgs.Cancel)
            {
                return 0;
            }
            List<XRTableCell> vCells = new List<XRTableCell>();
            double vTotal = 0;
            foreach (XRTableCell vCell in FCells)
            {
                PrintEventArgs vCellArgs = new PrintEventArgs();
                vCell.RaiseBeforePrint(vCellArgs);
                if (vCell.Visible && !vCellArgs.Cancel)
                {
                    vCells.Add(vCell);
                    vTotal += Math.Max(1, vCell.Width);
                }
            }
            float vHeight = aBounds.Height;
            List<PrintBrick> vRowBricks = new List<PrintBrick>();
            float vX = aBounds.X;
            foreach (XRTableCell vCell in vCells)
            {
                double vShare = Math.Max(1, vCell.Width) / vTotal;
                float vWidth = (float)(aBounds.Width * vShare);
                vHeight = Math.Max(vHeight, vCell.RenderCell(vRowBricks, new RectangleF(vX, aBounds.Y, vWidth, aBounds.Height)));
                vX += vWidth;
            }
            foreach (PrintBrick vBrick in vRowBricks)
            {
                if (vBrick.Bounds.Y == aBounds.Y && vBrick.Bounds.Height < vHeight && vBrick.Image == null)
                {
                    vBrick.Bounds = new RectangleF(vBrick.Bounds.X, vBrick.Bounds.Y, vBrick.Bounds.Width, vHeight);
                }
            }
            aBricks.AddRange(vRowBricks);
            return vHeight;
        }
        #endregion
    }
}
