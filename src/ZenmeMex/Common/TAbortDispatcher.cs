using System.Collections.Generic;

namespace ZenmeMex.Common
{
    /// <summary>
    /// Record of a job that an abort stopped, kept so the job can be found again by its XML: the
    /// request sent to the engine (for a running job) or the message sent when it was withdrawn.
    /// </summary>
    public class TAbortDispatcher : ADispatcher
    {
        private readonly List<string> FMessages = new List<string>();

        public TAbortDispatcher(ADispatcher aStoppedJob, IEnumerable<string> aMessages)
            : base(aStoppedJob.Command, aStoppedJob.Context, aStoppedJob.RequestID)
        {
            Action = TActionInDispatcher.ActionRequestToStop;
            foreach (string lMessage in aMessages)
            {
                if (!string.IsNullOrEmpty(lMessage))
                {
                    FMessages.Add(lMessage);
                }
            }
        }

        /// <summary>
        /// True when aXML is one of the messages of the stopped job.
        /// </summary>
        public bool HasMessage(string aXML)
        {
            return FMessages.Contains(aXML);
        }
    }
}
