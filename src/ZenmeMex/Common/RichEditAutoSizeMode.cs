namespace ZenmeMex.Common
{
    /// <summary>
    /// How a rich text editor sizes itself to its text: not at all, its height only, or both
    /// ways (grow and shrink).
    /// </summary>
    public enum RichEditAutoSizeMode
    {
        None,
        Vertical,
        GrowAndShrink
    }
}
