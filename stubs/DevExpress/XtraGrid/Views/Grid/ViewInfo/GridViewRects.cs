// Stand-in for the DevExpress GridViewRects: the areas of a grid view.
using System.Drawing;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridViewRects
    {
        public Rectangle ColumnPanel { get; internal set; }
        public Rectangle GroupPanel { get; internal set; }
        public Rectangle BandPanel { get; internal set; }
    }
}
