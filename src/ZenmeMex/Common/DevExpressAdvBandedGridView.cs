using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The banded grid view of the scenario grids, with fixed rows: the row handles in
    /// FixedRowsList (the scenarios being compared) are marked while EnableFixedRows is on, and
    /// with EnableDrawFixedRowLine their rows are painted in FixedRowLineColor's light tint so
    /// they stand out from the others.
    /// </summary>
    public class DevExpressAdvBandedGridView : AdvBandedGridView
    {
        #region Fields
        private readonly List<int> FFixedRowsList = new List<int>();
        private Color FFixedRowLineColor = Color.Red;
        #endregion

        #region Construct

        public DevExpressAdvBandedGridView()
        {
            RowStyle += new RowStyleEventHandler(FixedRows_RowStyle);
        }

        #endregion

        #region Properties

        public List<int> FixedRowsList
        {
            get { return FFixedRowsList; }
        }

        public bool EnableFixedRows { get; set; }

        public bool EnableDrawFixedRowLine { get; set; }

        public Color FixedRowLineColor
        {
            get { return FFixedRowLineColor; }
            set { FFixedRowLineColor = value; }
        }

        #endregion

        #region Methods

        private void FixedRows_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (EnableFixedRows && EnableDrawFixedRowLine && FFixedRowsList.Contains(e.RowHandle))
            {
                Color vLine = FFixedRowLineColor;
                e.Appearance.BackColor = Color.FromArgb(255, (vLine.R + 3 * 255) / 4, (vLine.G + 3 * 255) / 4, (vLine.B + 3 * 255) / 4);
            }
        }

        #endregion
    }
}
