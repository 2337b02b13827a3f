using System;

namespace ZenmeMex.Common
{
    /// <summary>
    /// An error raised by the program itself, as opposed to one from the framework or the engine.
    /// Only a using alias names it (ucSQLLabSQLDetails.UpdateActions.cs); nothing throws it yet.
    /// </summary>
    public class AppException : Exception
    {
        public AppException()
        {
        }
    }
}
