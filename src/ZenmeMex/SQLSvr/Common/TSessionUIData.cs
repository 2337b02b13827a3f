using System.Collections.Generic;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// UI state kept per lab session while it is open (not saved with the lab): the controls that
    /// show a session store named values here, so switching sessions restores them.
    /// </summary>
    public class TSessionUIData
    {
        private readonly Dictionary<string, object> FValues = new Dictionary<string, object>();

        public object this[string aName]
        {
            get
            {
                object lValue;
                return FValues.TryGetValue(aName, out lValue) ? lValue : null;
            }
            set { FValues[aName] = value; }
        }

        public bool Contains(string aName)
        {
            return FValues.ContainsKey(aName);
        }

        public void Clear()
        {
            FValues.Clear();
        }
    }
}
