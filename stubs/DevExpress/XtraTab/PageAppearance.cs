// Stand-in for the DevExpress PageAppearance: the appearance of a tab page's client area.
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class PageAppearance
    {
        #region Properties
        public AppearanceObject PageClient { get; } = new AppearanceObject();
        #endregion
    }
}
