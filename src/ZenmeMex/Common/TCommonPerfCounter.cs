namespace ZenmeMex.Common
{
    /// <summary>
    /// Shared performance counters. Only a using alias names it (ucSQLLabSQLDetails.LayoutAndToolbar.cs); no
    /// member is called, so it has none.
    /// </summary>
    public static class TCommonPerfCounter
    {
    }
}
