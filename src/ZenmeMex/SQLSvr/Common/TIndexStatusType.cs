namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Severity of a TIndexStatus (SQLLabCommon.IndexStatusType).
    /// </summary>
    public enum TIndexStatusType
    {
        StatusTypeOK,
        StatusTypeInfo,
        StatusTypeWarn,
        StatusTypeError
    }
}
