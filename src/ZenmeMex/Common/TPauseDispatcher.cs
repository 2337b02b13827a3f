namespace ZenmeMex.Common
{
    /// <summary>
    /// Record of a paused job. This program issues no pause requests (ProcessPauseRequest has
    /// nothing to do), so the dispatcher holds none; the type is what the search for one returns.
    /// </summary>
    public class TPauseDispatcher : ADispatcher
    {
        public TPauseDispatcher(object aCommand, object aContext, string aRequestID)
            : base(aCommand, aContext, aRequestID)
        {
        }
    }
}
