/*
 * Handler for a head button click; e carries the button and its editor.
 */
namespace ZenmeMex.Common
{
    public delegate void CustomHeadButtonEventHandler(object sender, CustomHeadButtonEventArgs e);
}
