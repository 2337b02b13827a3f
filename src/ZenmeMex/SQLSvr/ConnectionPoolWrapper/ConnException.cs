using System;

namespace ZenmeMex.SQLSvr.ConnectionPoolWrapper
{
    /// <summary>
    /// A connection could not be used: it is not connected, its profile is not valid, or the
    /// database look-up through it failed.
    /// </summary>
    public class ConnException : Exception
    {
        public ConnException(string aMessage)
            : base(aMessage)
        {
        }

        public ConnException(string aMessage, Exception aInner)
            : base(aMessage, aInner)
        {
        }
    }
}
