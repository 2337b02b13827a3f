// Stand-in for the DevExpress GridOptionsDetail: the detail (master-detail) settings of a grid view.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
    }
}
