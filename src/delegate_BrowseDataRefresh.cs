namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Asks for table data: aSelectSQL is a SELECT with {0} where the table name goes.
    /// </summary>
    public delegate void delegate_BrowseDataRefresh(string aSelectSQL);
}
