// Stand-in for the DevExpress OptionsColumnFilter: whether a grid column may be filtered.
namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }
}
