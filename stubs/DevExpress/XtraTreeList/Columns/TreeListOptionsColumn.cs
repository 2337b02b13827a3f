// Stand-in for the DevExpress TreeListOptionsColumn: the OptionsColumn settings of a tree list column.
namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        #region Properties
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        #endregion
    }
}
