namespace ZenmeMex.Common
{
    /// <summary>
    /// How a report shows execution plans: as colour or greyscale images, as text, or as image
    /// and text; None when not chosen.
    /// </summary>
    public enum TPlanImageMode
    {
        None,
        ImageOnly,
        TextOnly,
        ImageAndText,
        Color,
        Greyscale
    }
}
