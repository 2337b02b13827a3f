namespace ZenmeMex.Common
{
    /// <summary>
    /// The controller's way back into the UI: a command and its data, answered synchronously.
    /// </summary>
    public delegate object TExecuteInUI(object aCommand, object aMessage);
}
