/*
 * Handler signature for events reporting a clicked button through ButtonClickedEventArgs.Button.
 */
namespace ZenmeMex.Common
{
    public delegate void ButtonClickedEventHandler(object sender, ButtonClickedEventArgs e);
}
