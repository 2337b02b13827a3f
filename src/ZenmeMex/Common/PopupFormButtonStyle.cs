namespace ZenmeMex.Common
{
    /// <summary>
    /// The buttons of a popup container's form: none, OK and Cancel (the edit is committed on OK
    /// only), or none with the edit committed whenever the popup closes. OK_Cancel and Ok_Cancel
    /// are one value.
    /// </summary>
    public enum PopupFormButtonStyle
    {
        None,
        OK_Cancel,
        Ok_Cancel = OK_Cancel,
        CommitOnClose
    }
}
