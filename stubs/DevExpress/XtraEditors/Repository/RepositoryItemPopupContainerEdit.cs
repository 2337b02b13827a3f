// Stand-in for the DevExpress RepositoryItemPopupContainerEdit: the settings of the matching editor.

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
    }
}
