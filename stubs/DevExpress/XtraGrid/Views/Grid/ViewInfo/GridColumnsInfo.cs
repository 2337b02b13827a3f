// Stand-in for the DevExpress GridColumnsInfo: the column headers a grid view shows.
using System.Collections.Generic;
using DevExpress.XtraGrid.Drawing;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridColumnsInfo : List<GridColumnInfoArgs>
    {
        /// <summary>The header of the column at aIndex (null when there is none).</summary>
        public new GridColumnInfoArgs this[int aIndex]
        {
            get { return aIndex >= 0 && aIndex < Count ? base[aIndex] : null; }
        }
    }
}
