namespace ZenmeMex.Common.Business.DebugLog
{
    /// <summary>
    /// The area a log line belongs to; written at the start of each line.
    /// </summary>
    public enum LogCategory
    {
        Debug,
        Information,
        Trace,
        Error,
        Exception,
        COMMON,
        SQLLab,
        AutomationProcMsgQueue,
        DispatcherEvent
    }
}
