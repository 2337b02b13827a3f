namespace ZenmeMex.SQLSvr.ConnectionPoolWrapper
{
    /// <summary>
    /// SQL Server editions a connection can report.
    /// </summary>
    public enum DBEditions
    {
        Unknown,
        Express,
        EXP,
        Standard,
        Enterprise,
        Developer,
        AzureDB
    }
}
