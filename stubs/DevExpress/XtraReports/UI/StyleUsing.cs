// Stand-in for the DevExpress StyleUsing: which style settings a report control takes from its parent.
namespace DevExpress.XtraReports.UI
{
    public class StyleUsing
    {
        #region Properties
        public bool UseFont { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        #endregion
    }
}
