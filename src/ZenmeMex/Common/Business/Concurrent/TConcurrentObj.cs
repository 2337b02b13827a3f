using System.Collections.Generic;

namespace ZenmeMex.Common.Business.Concurrent
{
    /// <summary>
    /// One piece of work as the concurrency registry sees it: the keys it works on (e.g. lab id,
    /// then scenario id), the actions it performs and an optional status. A single action is held
    /// as a one-item list; a null action gives an empty list, which counting reads as "any".
    /// </summary>
    public class TConcurrentObj
    {
        private readonly List<string> FKeys;
        private readonly List<object> FAction;
        private readonly object FStatus;

        public TConcurrentObj(List<string> aKeys, object aAction, object aStatus)
        {
            FKeys = aKeys ?? new List<string>();
            List<object> lActions = aAction as List<object>;
            if (lActions != null)
            {
                FAction = new List<object>(lActions);
            }
            else
            {
                FAction = new List<object>();
                if (aAction != null)
                {
                    FAction.Add(aAction);
                }
            }
            FStatus = aStatus;
        }

        public TConcurrentObj(List<string> aKeys, object aAction)
            : this(aKeys, aAction, null)
        {
        }

        public List<string> Keys
        {
            get { return FKeys; }
        }

        public List<object> Action
        {
            get { return FAction; }
        }

        public object Status
        {
            get { return FStatus; }
        }

        public override string ToString()
        {
            return string.Join(".", FKeys) + ":" + string.Join(",", FAction);
        }
    }
}
