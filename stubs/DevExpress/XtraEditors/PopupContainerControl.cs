// Stand-in for the DevExpress PopupContainerControl: a panel whose content a popup container editor drops down;
// like the real control it stays hidden where the designer put it until it is dropped down.
namespace DevExpress.XtraEditors
{
    public class PopupContainerControl : PanelControl
    {
        public PopupContainerControl()
        {
            Visible = false;
        }
    }
}
