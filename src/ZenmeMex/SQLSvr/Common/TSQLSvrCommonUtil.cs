using System;
using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Small helpers shared by the SQL Server controllers.
    /// </summary>
    public static class TSQLSvrCommonUtil
    {
        /// <summary>
        /// The action of a controller command: a TCommandWithCallerID's ActionCommand, or the
        /// command itself; default(T) when it is neither a T nor wraps one.
        /// </summary>
        public static T ExtractCommand<T>(object aCommand) where T : struct
        {
            TCommandWithCallerID lWrapped = aCommand as TCommandWithCallerID;
            object lAction = lWrapped != null ? lWrapped.ActionCommand : aCommand;
            return lAction is T ? (T)lAction : default(T);
        }
    }
}
