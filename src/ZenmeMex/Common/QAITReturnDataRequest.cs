using System;

namespace ZenmeMex.Common
{
    /// <summary>
    /// Data the SQL Lab sends back to the tool that called it (see TCmdLineProcessor.ReturnSQL).
    /// </summary>
    public class QAITReturnDataRequest
    {
        #region Properties
        public TMessageLocation FromModule { get; set; }
        public QAITReturnType RetType { get; set; }
        public string ModuleID { get; set; }
        /// <summary>The reply XML (TQPIProcessor.ConstructReturnSQLTextXML).</summary>
        public string ReturnData { get; set; }
        #endregion
    }
}
