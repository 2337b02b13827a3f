using System;
using System.Collections.Generic;

namespace ZenmeMex.SQLSvr.Common.CommonCtrls
{
    /// <summary>
    /// Raised by the plan view when the user asks for a user-defined index scenario built from
    /// the indexes the plan reports as missing.
    /// </summary>
    public class UserDefineIndexEventArgs : EventArgs
    {
        private readonly List<TIndexObject> FIndexes;

        public UserDefineIndexEventArgs(List<TIndexObject> aIndexes)
        {
            FIndexes = aIndexes ?? new List<TIndexObject>();
        }

        public List<TIndexObject> Indexes
        {
            get { return FIndexes; }
        }
    }
}
