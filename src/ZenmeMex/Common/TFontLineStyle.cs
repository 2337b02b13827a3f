namespace ZenmeMex.Common
{
    /// <summary>
    /// The line a hyperlink editor draws under its text: none, always, or only while the mouse is
    /// over it.
    /// </summary>
    public enum TFontLineStyle
    {
        None,
        Underline,
        UnderlineOnHover
    }
}
