// Stand-in for the DevExpress TreeListOptionsBehavior: the OptionsBehavior settings of a tree list.
namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsBehavior
    {
        #region Properties
        public bool Editable { get; set; } = true;
        public bool AutoFocusNewNode { get; set; }
        #endregion
    }
}
