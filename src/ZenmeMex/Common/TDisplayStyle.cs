namespace ZenmeMex.Common
{
    /// <summary>
    /// How a ucPopupTreeEdit shows itself: as a link that drops the tree down (Popup), or only as
    /// the tree in a small form that Show opens (Form).
    /// </summary>
    public enum TDisplayStyle
    {
        Popup,
        Form
    }
}
