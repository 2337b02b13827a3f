/*
 * Declares a handler signature for events that pass a sender and PopupButtonClickEventArgs.
 */
namespace ZenmeMex.Common
{
    public delegate void BeforePopupButtonClickEventHandler(object sender, PopupButtonClickEventArgs e);
}
