namespace ZenmeMex.SQLSvr.ConnectionPoolWrapper
{
    /// <summary>
    /// SQL Server versions a connection can report.
    /// </summary>
    public enum DBVersions
    {
        Unknown,
        None,
        All,
        SQL2000,
        SQL2005,
        SQL2005SP2,
        SQL2005SP3,
        SQL2005SP4,
        SQL2008,
        SQL2008SP1,
        SQL2008SP2,
        SQLAzure,
        SQLAZURE12,
        Other
    }
}
