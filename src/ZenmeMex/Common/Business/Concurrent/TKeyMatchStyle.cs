namespace ZenmeMex.Common.Business.Concurrent
{
    /// <summary>
    /// How counting compares keys: Contain_Exactly takes entries whose keys equal the given keys;
    /// Contain takes entries whose keys start with the given keys (the given level and below).
    /// </summary>
    public enum TKeyMatchStyle
    {
        Contain_Exactly,
        Contain
    }
}
