using System;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.Common
{
    /// <summary>
    /// SQL handed to the SQL Lab by a calling tool, with the connection it was written for and
    /// what should be done with it.
    /// </summary>
    public class QAITRequest
    {
        #region Properties
        public QAITAction Action { get; set; }
        public TBaseCommon.ProductModule CallFrom { get; set; }
        /// <summary>True when the caller waits for the SQL to be sent back.</summary>
        public bool WithReturnHandle { get; set; }
        /// <summary>The SQL text; read through ToString.</summary>
        public object RequestData { get; set; }
        public ConnectionProfile ConnProfile { get; set; }
        public string LabModuleID { get; set; }
        public string BindVarsXML { get; set; }
        #endregion
    }
}
