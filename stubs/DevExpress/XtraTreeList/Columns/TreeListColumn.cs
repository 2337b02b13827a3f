// Stand-in for the DevExpress TreeListColumn: one column of a tree list; its FieldName names the value a
// node shows in it, and the visible columns' values, in VisibleIndex order, make the node's text.
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component
    {
        #region Fields
        private readonly AppearanceObject FAppearanceCell = new AppearanceObject();
        private readonly TreeListOptionsColumn FOptionsColumn = new TreeListOptionsColumn();
        private string FCaption = string.Empty;
        private string FFieldName = string.Empty;
        private bool FVisible;
        private int FVisibleIndex = -1;
        #endregion

        #region Properties
        public string Name { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public AppearanceObject AppearanceCell { get { return FAppearanceCell; } }
        public TreeListOptionsColumn OptionsColumn { get { return FOptionsColumn; } }
        public TreeList TreeList { get; internal set; }

        /// <summary>The position of the column in its tree list's Columns.</summary>
        internal int AbsoluteIndex { get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); } }

        public string Caption
        {
            get { return FCaption; }
            set { FCaption = value ?? string.Empty; }
        }

        public string FieldName
        {
            get { return FFieldName; }
            set { FFieldName = value ?? string.Empty; }
        }

        public bool Visible
        {
            get { return FVisible; }
            set
            {
                FVisible = value;
                // A column made visible with no VisibleIndex takes its position in Columns (0
                // outside a tree list), unlike DevExpress, which places it after the last visible
                // column.
                if (value && FVisibleIndex < 0)
                {
                    FVisibleIndex = TreeList == null ? 0 : TreeList.Columns.IndexOf(this);
                }
                Changed();
            }
        }

        public int VisibleIndex
        {
            get { return FVisible ? FVisibleIndex : -1; }
            set
            {
                FVisibleIndex = value;
                FVisible = value >= 0;
                Changed();
            }
        }
        #endregion

        #region Methods
        private void Changed()
        {
            if (TreeList != null)
            {
                TreeList.RefreshNodeTexts();
            }
        }
        #endregion
    }
}
