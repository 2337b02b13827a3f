namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// The database kind a plan view shows plans of (ucExplainPlan.Init).
    /// </summary>
    public enum TDatabaseType
    {
        SQLServer = 0,
        SQLSERVER = SQLServer
    }
}
