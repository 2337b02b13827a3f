// Stand-in for the DevExpress PopupContainerControl: a panel whose content a popup container editor drops down.
namespace DevExpress.XtraEditors
{
    public class PopupContainerControl : PanelControl
    {
    }
}
