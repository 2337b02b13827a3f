namespace ZenmeMex.Common
{
    /// <summary>A call that passes one string, e.g. a message marshalled to the UI thread with Invoke.</summary>
    public delegate void delegate_PassString(string aString);
}
