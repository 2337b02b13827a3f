using System;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// The UIStore actions take their data as an object array; this lets a caller list the items
    /// after the action, and the handler receives them as one object[].
    /// </summary>
    public static class TGeneralProcInUIExtension
    {
        public static object Invoke(this TGeneralProcInUI aProc, object aAction, params object[] aData)
        {
            return aProc(aAction, aData);
        }
    }
}
