namespace ZenmeMex.Common
{
    /// <summary>
    /// What the dispatcher is asked to do with a job.
    /// </summary>
    public enum TActionInDispatcher
    {
        /// <summary>Run the job normally.</summary>
        ActionNone,
        /// <summary>Stop the job: withdrawn when still queued, aborted in the engine when running.</summary>
        ActionRequestToStop
    }
}
