namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// A three-state index option: not set, on, or off.
    /// </summary>
    public enum EnumIdxAdvOptionState
    {
        Unset,
        True,
        False
    }
}
