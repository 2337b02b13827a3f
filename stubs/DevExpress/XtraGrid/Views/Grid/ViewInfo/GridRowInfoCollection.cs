// Stand-in for the DevExpress GridRowInfoCollection: the rows a grid view shows.
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridRowInfoCollection : List<GridRowInfo>
    {
        /// <summary>The first row shown in the scrolled area (null when no row is shown).</summary>
        public GridRowInfo GetFirstScrollableRow(GridView aView)
        {
            return Count > 0 ? this[0] : null;
        }
    }
}
