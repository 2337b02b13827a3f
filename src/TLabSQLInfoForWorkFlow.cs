/*
 * Carries one SQL statement and the context needed to run it through a workflow as public fields
 * with no logic of their own. That context covers the connection and database target, where the
 * SQL came from, bind variables (as XML and as a list), helper scripts and hints, and the next lab
 * action to take.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public class TLabSQLInfoForWorkFlow
    {
        public string ConnectionProfile;
        public string Database;
        public string Schema;
        public string SQLText;
        public string OriginalSQLText;
        public string SQLFromType;
        public string ModuleID;
        public bool WithReturnHandle;
        public bool WithCursorSetting;
        public ZenmeMex.Common.Business.TBaseCommon.ProductModule FromProductModule;
        public string BindVarsXML;
        public TLabNextAction NextAction;
        public string TempTableScript;
        public string ObjectName;
        public string ScopeBathScript;
        public string PGHints;
        public string DatabaseSchemaName;
        public string DatabaseObjectName;
        public List<BindVariables> BindVarsList;
        /// <summary>
        /// Leaves every field at its default, so BindVarsList and NextAction stay null or default
        /// until a caller assigns them.
        /// </summary>
        public TLabSQLInfoForWorkFlow()
        {
        }
    }
}
