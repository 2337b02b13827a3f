using System.Collections.Generic;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Workflow message: SQL that another module sends to the lab to be optimized.
    /// </summary>
    public struct WFSSQLToLab
    {
        public string SQLText;
        public string ConnectionProfile;
        public string SetDatabase;
        public string SetSchema;
        public string TempTableScript;
        public List<BindVariables> BindVarsList;
        /// <summary>True when the SQL came with a cursor setting that was converted.</summary>
        public bool HasCursorConvestion;
    }
}
