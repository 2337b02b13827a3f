// Stand-in for the DevExpress GridBandInfoArgs: where a band header is drawn and in which state.
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace DevExpress.XtraGrid.Drawing
{
    public class GridBandInfoArgs
    {
        public GridBandInfoArgs(GridBand aBand, Rectangle aBounds, ObjectState aState)
        {
            Band = aBand;
            Bounds = aBounds;
            State = aState;
        }

        public GridBand Band { get; private set; }
        public Rectangle Bounds { get; private set; }
        public ObjectState State { get; private set; }
    }
}
