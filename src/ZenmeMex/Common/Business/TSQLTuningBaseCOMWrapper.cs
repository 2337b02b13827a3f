using System;
using System.Collections.Generic;

namespace ZenmeMex.Common.Business
{
    /// <summary>
    /// One tuning engine as the controllers see it: requests go in as XML, replies come back as
    /// XML strings, one per reply.
    /// </summary>
    public abstract class TSQLTuningBaseCOMWrapper
    {
        /// <summary>
        /// Sends the request and collects every reply, in order.
        /// </summary>
        public List<string> ExecuteRequest(string aXML)
        {
            List<string> lReplies = new List<string>();
            ExecuteRequest(aXML, delegate(string aReply) { lReplies.Add(aReply); });
            return lReplies;
        }

        /// <summary>
        /// Sends the request and calls aOnReply once for each reply, in order; returns when the
        /// request is done.
        /// </summary>
        public abstract void ExecuteRequest(string aXML, Action<string> aOnReply);

        /// <summary>
        /// Asks the running request with that id to stop.
        /// </summary>
        public abstract void AbortRequest(string aID);

        /// <summary>
        /// Calls another engine method by name (schema look-ups and the like).
        /// </summary>
        public abstract object CallEngine(string aMethod, params object[] aArgs);
    }
}
