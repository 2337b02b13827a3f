// Stand-in for the DevExpress GridOptionsCustomization: what the user may rearrange in a grid view.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsCustomization
    {
        public bool AllowGroup { get; set; } = true;
    }
}
