namespace ZenmeMex.Common
{
    /// <summary>
    /// Shared trace output. Only a using alias names it (ucSQLLabSQLDetails.LayoutAndToolbar.cs); no member is
    /// called, so it has none. Tracing goes through ZenmeMex.Common.Business.DebugLog.TBaseLogMessage.
    /// </summary>
    public static class TCommonTrace
    {
    }
}
