namespace ZenmeMex.Common
{
    /// <summary>
    /// How a hyperlink editor shows its text: Full shows the whole text, Short cuts it to the
    /// editor's width with an ellipsis.
    /// </summary>
    public enum TDisplayMode
    {
        Full,
        Short
    }
}
