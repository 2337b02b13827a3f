// Stand-in for the DevExpress TreeListOptionsView: the OptionsView settings of a tree list.
namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsView
    {
        #region Properties
        public bool ShowColumns { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        #endregion
    }
}
