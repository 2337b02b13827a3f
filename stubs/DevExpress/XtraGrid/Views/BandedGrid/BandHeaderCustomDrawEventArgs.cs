// Stand-in for the DevExpress BandHeaderCustomDrawEventArgs: lets a handler paint a band header.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Drawing;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandHeaderCustomDrawEventArgs : EventArgs
    {
        public BandHeaderCustomDrawEventArgs(GraphicsCache aCache, Rectangle aBounds, AppearanceObject aAppearance, GridBand aBand,
            GridBandInfoArgs aInfo)
        {
            Cache = aCache;
            Bounds = aBounds;
            Appearance = aAppearance;
            Band = aBand;
            Info = aInfo;
        }

        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public GridBand Band { get; private set; }
        public GridBandInfoArgs Info { get; private set; }
        public bool Handled { get; set; }
    }
}
