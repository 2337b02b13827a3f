// Stand-in for the DevExpress GridMenuEventArgs: the user asked for a context menu on the grid at HitInfo.
using System;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridMenuEventArgs : EventArgs
    {
        public GridMenuEventArgs(object aMenu, GridHitInfo aHitInfo)
        {
            HitInfo = aHitInfo;
            Allow = true;
        }

        public GridHitInfo HitInfo { get; private set; }
        public bool Allow { get; set; }
    }
}
