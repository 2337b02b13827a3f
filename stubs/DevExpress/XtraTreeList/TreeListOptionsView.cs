// Stand-in for the DevExpress TreeListOptionsView: the OptionsView settings of a tree list.
namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsView
    {
        #region Fields
        private readonly TreeList FOwner;
        private bool FShowCheckBoxes;
        #endregion

        internal TreeListOptionsView(TreeList aOwner)
        {
            FOwner = aOwner;
        }

        #region Properties
        public bool ShowColumns { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }

        public bool ShowCheckBoxes
        {
            get { return FShowCheckBoxes; }
            set { FShowCheckBoxes = value; FOwner.CheckBoxes = value; }
        }
        #endregion
    }
}
