namespace ZenmeMex.SQLSvr.ConnectionPoolWrapper
{
    /// <summary>
    /// Groups of DBVersions (ConnectionProfile.MatchVersionCategory).
    /// </summary>
    public enum DBVersionCategories
    {
        V75,
        SQL2000,
        V2005,
        SQLAzure
    }
}
