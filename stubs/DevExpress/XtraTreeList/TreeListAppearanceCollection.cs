// Stand-in for the DevExpress TreeListAppearanceCollection: the Appearance settings of a tree list's parts.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Holds eleven appearances only; DevExpress also has EvenRow, OddRow, FocusedRow and
    /// SelectedRow, absent here.
    /// </summary>
    public class TreeListAppearanceCollection
    {
        #region Properties
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject TreeLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        #endregion
    }
}
