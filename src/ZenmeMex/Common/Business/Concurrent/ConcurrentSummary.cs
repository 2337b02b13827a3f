using System.Collections.Generic;

namespace ZenmeMex.Common.Business.Concurrent
{
    /// <summary>
    /// Result of counting running work: one OneActionCount per running action.
    /// </summary>
    public class ConcurrentSummary
    {
        private readonly Dictionary<object, OneActionCount> FActionCount = new Dictionary<object, OneActionCount>();

        /// <summary>
        /// Counts keyed by the running action.
        /// </summary>
        public Dictionary<object, OneActionCount> ActionCount
        {
            get { return FActionCount; }
        }

        /// <summary>
        /// Adds one running entry to the count of its action.
        /// </summary>
        internal void Add(object aAction, object aStatus)
        {
            OneActionCount lCount;
            if (!FActionCount.TryGetValue(aAction, out lCount))
            {
                lCount = new OneActionCount(new KeyValuePair<object, object>(aStatus, aAction));
                FActionCount.Add(aAction, lCount);
            }
            lCount.Count++;
        }

        /// <summary>
        /// How many running entries one action has. Command is a KeyValuePair&lt;object, object&gt;
        /// of (status, action).
        /// </summary>
        public class OneActionCount
        {
            private readonly object FCommand;
            private int FCount;

            public OneActionCount(object aCommand)
            {
                FCommand = aCommand;
            }

            public object Command
            {
                get { return FCommand; }
            }

            public int Count
            {
                get { return FCount; }
                internal set { FCount = value; }
            }
        }
    }
}
