using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace ZenmeMex.Common.Business
{
    /// <summary>
    /// Engine wrapper that loads the engine library named by FPathedEngine at the first call and
    /// talks to its QOptEngineLib.TQOptEngine object by reflection. A relative path is taken from
    /// the folder of the running program; backslashes are accepted on every platform.
    /// </summary>
    public class TWinSQLTuningBaseCOMWrapper : TSQLTuningBaseCOMWrapper
    {
        #region Constants

        private const string C_EngineTypeName = "QOptEngineLib.TQOptEngine";
        private const string C_ProcessRequest = "ProcessRequest";
        private const string C_AbortRequest = "AbortRequest";

        #endregion

        #region Fields

        /// <summary>
        /// Path of the engine library, set by the subclass.
        /// </summary>
        protected string FPathedEngine;

        private readonly object FLoadLock = new object();
        private object FEngine;
        private Type FEngineType;

        #endregion

        protected TWinSQLTuningBaseCOMWrapper()
        {
        }

        #region Engine calls

        public override void ExecuteRequest(string aXML, Action<string> aOnReply)
        {
            Invoke(C_ProcessRequest, new object[] { aXML, aOnReply });
        }

        public override void AbortRequest(string aID)
        {
            Invoke(C_AbortRequest, new object[] { aID });
        }

        public override object CallEngine(string aMethod, params object[] aArgs)
        {
            return Invoke(aMethod, aArgs ?? new object[0]);
        }

        #endregion

        #region Loading

        /// <summary>
        /// The full path of the engine library: FPathedEngine with backslashes turned into the
        /// platform's separator, relative paths taken from the program's folder.
        /// </summary>
        protected string EngineFullPath
        {
            get
            {
                if (string.IsNullOrEmpty(FPathedEngine))
                {
                    throw new InvalidOperationException("No engine library is set.");
                }
                string lPath = FPathedEngine.Replace('\\', Path.DirectorySeparatorChar);
                if (!Path.IsPathRooted(lPath))
                {
                    lPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, lPath);
                }
                return Path.GetFullPath(lPath);
            }
        }

        /// <summary>
        /// Loads the library and creates the engine object once; later calls reuse it.
        /// </summary>
        private object GetEngine()
        {
            lock (FLoadLock)
            {
                if (FEngine == null)
                {
                    string lPath = EngineFullPath;
                    if (!File.Exists(lPath))
                    {
                        throw new FileNotFoundException("The tuning engine library was not found.", lPath);
                    }
                    Assembly lAssembly = Assembly.LoadFrom(lPath);
                    Type lType = lAssembly.GetType(C_EngineTypeName, true);
                    FEngine = Activator.CreateInstance(lType);
                    FEngineType = lType;
                }
                return FEngine;
            }
        }

        /// <summary>
        /// Calls a public instance method of the engine, picked by name and argument count. The
        /// engine's own exception is rethrown, not the reflection wrapper around it.
        /// </summary>
        private object Invoke(string aMethod, object[] aArgs)
        {
            object lEngine = GetEngine();
            MethodInfo lMethod = null;
            foreach (MethodInfo lCandidate in FEngineType.GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                if (lCandidate.Name == aMethod && lCandidate.GetParameters().Length == aArgs.Length)
                {
                    lMethod = lCandidate;
                    break;
                }
            }
            if (lMethod == null)
            {
                throw new MissingMethodException(C_EngineTypeName, aMethod);
            }
            try
            {
                return lMethod.Invoke(lEngine, aArgs);
            }
            catch (TargetInvocationException e)
            {
                if (e.InnerException != null)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                throw;
            }
        }

        #endregion
    }
}
