namespace ZenmeMex.MessageBox
{
    /// <summary>
    /// Which axis of the scale factor DPI.Scale applies to a single length: Width for horizontal
    /// lengths, Height for vertical ones, Normal for lengths that follow both (the mean of the two).
    /// </summary>
    public enum BoundsScale
    {
        Normal,
        Width,
        Height
    }
}
