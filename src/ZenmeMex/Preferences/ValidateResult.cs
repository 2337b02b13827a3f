namespace ZenmeMex.Preferences
{
    /// <summary>
    /// Outcome of ucPrefBase.ValidateInput. Valid and Success let the page be saved; Warning lets
    /// it be saved after the message is shown; Invalid keeps the dialog open on that page.
    /// </summary>
    public enum ValidateResult
    {
        Valid,
        Success,
        Warning,
        Invalid
    }
}
