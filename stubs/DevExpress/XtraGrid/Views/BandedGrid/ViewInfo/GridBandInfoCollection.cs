// Stand-in for the DevExpress GridBandInfoCollection: the band headers a banded view shows.
using System.Collections.Generic;
using DevExpress.XtraGrid.Drawing;

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    public class GridBandInfoCollection : List<GridBandInfoArgs>
    {
        /// <summary>The header of a band (null when the band is not shown).</summary>
        public GridBandInfoArgs this[GridBand aBand]
        {
            get
            {
                foreach (GridBandInfoArgs vInfo in this)
                {
                    if (vInfo.Band == aBand)
                    {
                        return vInfo;
                    }
                }
                return null;
            }
        }
    }
}
