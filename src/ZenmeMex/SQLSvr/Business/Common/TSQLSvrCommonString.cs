using System;

namespace ZenmeMex.SQLSvr.Business.Common
{
    /// <summary>
    /// Text forms of SQL Server values written to the lab XML.
    /// </summary>
    public static class TSQLSvrCommonString
    {
        /// <summary>
        /// The member name (CreateTable, SELECT, DropTable, Unknown).
        /// </summary>
        public static string SQLStatementTypeToString(TSQLStatementType aType)
        {
            return aType.ToString();
        }

        /// <summary>
        /// Reads a member name in any case; anything else is Unknown.
        /// </summary>
        public static TSQLStatementType StringToSQLStatementType(string aText)
        {
            TSQLStatementType lType;
            if (!string.IsNullOrEmpty(aText) && Enum.TryParse<TSQLStatementType>(aText.Trim(), true, out lType))
            {
                return lType;
            }
            return TSQLStatementType.Unknown;
        }
    }
}
