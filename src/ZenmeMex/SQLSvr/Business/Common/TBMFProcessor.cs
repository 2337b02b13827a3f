using System;
using System.IO;

namespace ZenmeMex.SQLSvr.Business.Common
{
    /// <summary>
    /// The scalability test runs in a separate component that sits beside the program when it is
    /// installed.
    /// </summary>
    public static class TBMFProcessor
    {
        private const string C_ComponentFile = "BMFProcessor.dll";

        public static bool BMFInstalled()
        {
            return File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, C_ComponentFile));
        }
    }
}
