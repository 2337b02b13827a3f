namespace ZenmeMex.Common.Business.Concurrent
{
    /// <summary>
    /// How counting compares actions: IsDeriveOrBaseOf takes an entry when the given action is
    /// null, equal, or of a type derived from or base of the entry action's type.
    /// </summary>
    public enum TObjectMatchStyle
    {
        IsDeriveOrBaseOf
    }
}
