namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// The icon of a plan's warning panel message (written by name in the warning panel XML).
    /// </summary>
    public enum QExplainWarningMessageIcon
    {
        None,
        Information,
        Warning,
        Error
    }
}
