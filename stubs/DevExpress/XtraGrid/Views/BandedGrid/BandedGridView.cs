// Stand-in for the DevExpress BandedGridView: a grid view whose columns sit in captioned bands; the grid control
// shows the band captions above the column headers and orders the columns band by band.
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : GridView
    {
        private readonly GridBandCollection FBands;

        public BandedGridView()
        {
            FBands = new GridBandCollection(this);
        }

        public GridBandCollection Bands { get { return FBands; } }
        public object Images { get; set; }

        public event BandHeaderCustomDrawEventHandler CustomDrawBandHeader;

        internal void OnBandsChanged()
        {
            OnColumnsChanged();
        }

        /// <summary>The visible columns band by band (bands in order, columns in band order), then any band-less ones.</summary>
        protected internal override List<GridColumn> GetVisibleColumns()
        {
            List<GridColumn> vOrdered = base.GetVisibleColumns();
            List<GridColumn> vResult = new List<GridColumn>();
            foreach (GridBand vBand in FBands)
            {
                if (!vBand.Visible)
                {
                    continue;
                }
                List<GridColumn> vBandColumns = new List<GridColumn>();
                foreach (BandedGridColumn vColumn in vBand.Columns)
                {
                    if (vColumn.Visible && Columns.Contains(vColumn))
                    {
                        vBandColumns.Add(vColumn);
                    }
                }
                vBandColumns.Sort(delegate(GridColumn a, GridColumn b) { return vOrdered.IndexOf(a).CompareTo(vOrdered.IndexOf(b)); });
                vResult.AddRange(vBandColumns);
            }
            foreach (GridColumn vColumn in vOrdered)
            {
                BandedGridColumn vBanded = vColumn as BandedGridColumn;
                if (vBanded == null || vBanded.OwnerBand == null || !FBands.Contains(vBanded.OwnerBand))
                {
                    vResult.Add(vColumn);
                }
            }
            return vResult;
        }

        protected override GridViewInfo CreateViewInfo()
        {
            return new BandedGridViewInfo();
        }

        internal void RaiseCustomDrawBandHeader(BandHeaderCustomDrawEventArgs e)
        {
            if (CustomDrawBandHeader != null)
            {
                CustomDrawBandHeader(this, e);
            }
        }
    }
}
