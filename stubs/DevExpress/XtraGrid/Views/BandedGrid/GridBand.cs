// Stand-in for the DevExpress GridBand: a captioned group of columns of a banded view.
namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>
    /// Unlike DevExpress, where a band can hold nested child bands through its Children collection,
    /// bands in this stub are flat.
    /// </summary>
    public class GridBand
    {
        private readonly GridBandColumnCollection FColumns;
        private bool FVisible = true;
        private string FCaption;

        public GridBand()
        {
            FColumns = new GridBandColumnCollection(this);
        }

        public string Name { get; set; }

        public string Caption
        {
            get { return FCaption; }
            set { FCaption = value; Changed(); }
        }

        public bool Visible
        {
            get { return FVisible; }
            set { FVisible = value; Changed(); }
        }

        public int Width { get; set; }
        public int MinWidth { get; set; }
        public GridBandColumnCollection Columns { get { return FColumns; } }

        /// <summary>The view that holds the band.</summary>
        internal BandedGridView View { get; set; }

        internal void Changed()
        {
            if (View != null)
            {
                View.OnBandsChanged();
            }
        }
    }
}
