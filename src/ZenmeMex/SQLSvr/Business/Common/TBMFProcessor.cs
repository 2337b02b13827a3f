using System;
using System.IO;
using System.Reflection;

namespace ZenmeMex.SQLSvr.Business.Common
{
    /// <summary>
    /// The scalability test runs in a separate component that sits beside the program when it is
    /// installed. It is loaded at run time and given the command (TBMFContext.ToXML) to test.
    /// </summary>
    public static class TBMFProcessor
    {
        private const string C_ComponentFile = "BMFProcessor.dll";
        private const string C_ComponentType = "BMFProcessor.TBMFProcessor";
        private const string C_ProcessCommand = "ProcessCommand";

        private static string ComponentPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, C_ComponentFile); }
        }

        public static bool BMFInstalled()
        {
            return File.Exists(ComponentPath);
        }

        /// <summary>
        /// Components newer than 5.7 take the SQLScalability command layout, older ones the
        /// CapacityTest layout (TBMFContext.ToXML).
        /// </summary>
        public static bool NewerThan57()
        {
            Version lVersion = AssemblyName.GetAssemblyName(ComponentPath).Version;
            return lVersion.Major > 5 || (lVersion.Major == 5 && lVersion.Minor > 7);
        }

        /// <summary>
        /// Hands the command to the component.
        /// </summary>
        public static void ProcessCommand(string aCommandXML)
        {
            Type lType = Assembly.LoadFrom(ComponentPath).GetType(C_ComponentType, true);
            lType.GetMethod(C_ProcessCommand).Invoke(Activator.CreateInstance(lType), new object[] { aCommandXML });
        }
    }
}
