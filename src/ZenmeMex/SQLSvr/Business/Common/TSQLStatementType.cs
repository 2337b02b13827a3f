namespace ZenmeMex.SQLSvr.Business.Common
{
    /// <summary>
    /// Kind of statement that makes a temp table.
    /// </summary>
    public enum TSQLStatementType
    {
        Unknown,
        CreateTable,
        SELECT,
        DropTable
    }
}
