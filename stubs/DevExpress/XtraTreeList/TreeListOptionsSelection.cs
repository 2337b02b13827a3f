// Stand-in for the DevExpress TreeListOptionsSelection: the OptionsSelection settings of a tree list.
namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsSelection
    {
        #region Properties
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        #endregion
    }
}
