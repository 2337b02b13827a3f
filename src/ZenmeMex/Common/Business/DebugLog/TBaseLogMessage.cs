using System;
using System.IO;
using System.Threading;

namespace ZenmeMex.Common.Business.DebugLog
{
    /// <summary>
    /// The program's debug log: one line per message, appended to SQLLab.log in the SQLLab folder
    /// of the user's local application data (the temp folder when that cannot be written). The
    /// environment variable SQLLAB_LOG_FILE names another file. Logging never throws.
    /// </summary>
    public static class TBaseLogMessage
    {
        #region Fields

        private const string C_LogFolder = "SQLLab";
        private const string C_LogFile = "SQLLab.log";
        private const string C_LogFileVariable = "SQLLAB_LOG_FILE";

        private static readonly object FLock = new object();
        private static string FLogFilePath;

        #endregion

        #region Public

        public static void SendLog(LogCategory aCategory, string aMessage)
        {
            Write(aCategory, "LOG", aMessage);
        }

        public static void SendError(LogCategory aCategory, string aMessage)
        {
            Write(aCategory, "ERROR", aMessage);
        }

        /// <summary>
        /// Writes the exception's type, message and stack trace, and those of its inner exceptions.
        /// </summary>
        public static void SendException(LogCategory aCategory, Exception aException)
        {
            Write(aCategory, "EXCEPTION", aException == null ? "(null)" : aException.ToString());
        }

        /// <summary>
        /// The file the log is written to.
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                lock (FLock)
                {
                    if (FLogFilePath == null)
                    {
                        FLogFilePath = ChooseLogFilePath();
                    }
                    return FLogFilePath;
                }
            }
        }

        #endregion

        #region Private

        private static string ChooseLogFilePath()
        {
            string lPath = Environment.GetEnvironmentVariable(C_LogFileVariable);
            if (!string.IsNullOrEmpty(lPath))
            {
                return lPath;
            }
            try
            {
                string lFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), C_LogFolder);
                Directory.CreateDirectory(lFolder);
                return Path.Combine(lFolder, C_LogFile);
            }
            catch (Exception)
            {
                return Path.Combine(Path.GetTempPath(), C_LogFile);
            }
        }

        private static void Write(LogCategory aCategory, string aKind, string aMessage)
        {
            string lLine = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2} {3}: {4}{5}",
                DateTime.Now, Thread.CurrentThread.ManagedThreadId, aKind, aCategory, aMessage, Environment.NewLine);
            try
            {
                string lPath = LogFilePath;
                lock (FLock)
                {
                    File.AppendAllText(lPath, lLine);
                }
            }
            catch (Exception)
            {
                // A log that cannot be written must not stop the program.
            }
        }

        #endregion
    }
}
