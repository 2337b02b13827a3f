namespace ZenmeMex.Common
{
    /// <summary>
    /// Checks a connection profile before a job that names it is queued.
    /// </summary>
    public delegate bool TDispatcherOraProfileCheckDelegate(string aProfile);
}
