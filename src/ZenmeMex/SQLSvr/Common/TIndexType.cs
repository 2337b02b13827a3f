namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Kind of an index; written as CLUSTERED, NONCLUSTERED, UNIQUECLUSTERED or UNIQUENONCLUSTERED (LabXML).
    /// </summary>
    public enum TIndexType
    {
        NonClustered,
        Clustered,
        UniqueNonClustered,
        UniqueClustered
    }
}
