/*
 * Handler signature taking the sender and the PopupContainerEditCancelEventArgs of a pending
 * close.
 */
namespace ZenmeMex.Common
{
    public delegate void PopupContainerEditCancelEventHandler(object sender, PopupContainerEditCancelEventArgs e);
}
