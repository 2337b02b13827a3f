// Stand-in for the DevExpress BandedGridColumn: a column of a banded view; its band places it.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn
    {
        /// <summary>The band that holds the column.</summary>
        internal GridBand OwnerBand { get; set; }
    }
}
