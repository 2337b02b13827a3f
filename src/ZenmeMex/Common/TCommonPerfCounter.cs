namespace ZenmeMex.Common
{
    /// <summary>
    /// Shared performance counters. Only a using alias names it (ucSQLLabSQLDetails.12.cs); no
    /// member is called, so it has none.
    /// </summary>
    public static class TCommonPerfCounter
    {
    }
}
