namespace ZenmeMex.Common
{
    /// <summary>
    /// A call with no argument and no result.
    /// </summary>
    public delegate void delegate_General();
}
