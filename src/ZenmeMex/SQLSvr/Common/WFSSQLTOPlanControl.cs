using System.Collections.Generic;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Workflow message: SQL (with its recommended plan data) that another module sends to the lab
    /// to open a plan-control session.
    /// </summary>
    public struct WFSSQLTOPlanControl
    {
        public string SQLText;
        public string OriginalSQLText;
        public string SQLFromType;
        public string ConnectionProfile;
        public string SetDatabase;
        public string SetSchema;
        public string TempTableScript;
        public string ObjectName;
        public string BatchScript;
        public string PGHints;
        public string DatabaseSchemaName;
        public string DatabaseObjectName;
        public List<BindVariables> BindVarsList;
    }
}
