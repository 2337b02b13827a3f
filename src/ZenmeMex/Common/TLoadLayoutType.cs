namespace ZenmeMex.Common
{
    /// <summary>
    /// Where a popup takes its size from when it opens: its designer size (LoadFromDefault) or the
    /// size the user last gave it, kept in its layout file (LoadFromManualSave).
    /// </summary>
    public enum TLoadLayoutType
    {
        LoadFromDefault,
        LoadFromManualSave
    }
}
