namespace ZenmeMex.SQLSvr.ConnectionPoolWrapper
{
    /// <summary>
    /// How a connection logs in.
    /// </summary>
    public enum SQLSvrAuthMode
    {
        WindowsAuthentication,
        SQLServerAuthentication
    }
}
