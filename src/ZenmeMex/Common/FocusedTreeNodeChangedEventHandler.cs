/*
 * Handler signature taking the sender and the FocusedTreeNodeChangedEventArgs of a focused-node
 * change.
 */
namespace ZenmeMex.Common
{
    public delegate void FocusedTreeNodeChangedEventHandler(object sender, FocusedTreeNodeChangedEventArgs e);
}
