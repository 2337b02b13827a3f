using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.SQLSvr.Business.Common
{
    /// <summary>
    /// Reads a SQL Server database's catalog for the screens: databases, schemas, users, tables,
    /// columns, indexes and statistics, view text and dependences, ansi settings, plan guides and
    /// the server version, each shaped the way the screens show it (the DataTable columns are named
    /// on each method). The answers come from the tuning engine through the connection handle that
    /// TConnectionManager knows for the profile (TSQLabEng.CallEngine("GetCatalog", handle, what,
    /// args) and CallEngine("DropPlanGuide", handle, name)). Text helpers are static.
    /// </summary>
    public class TDBAccessHelper
    {
        #region Fields
        private string FProfileString;
        private string FCurrentDatabase;
        private string FCurrentSchema;
        private string FCurrentUser;
        private string FServerVersionText;
        private string FServerEdition;
        private int FServerMajorVersion = -1;
        #endregion

        #region Constructors
        public TDBAccessHelper(string aProfileString)
        {
            FProfileString = aProfileString ?? string.Empty;
        }
        #endregion

        #region Engine access
        /// <summary>
        /// The engine's connection handle for the profile; -1 when not connected.
        /// </summary>
        protected virtual int CurrentHandle
        {
            get { return TConnectionManager.GetConnHandle(FProfileString); }
        }

        /// <summary>
        /// The handle catalog questions go through (-1 when not connected).
        /// </summary>
        public int ConnHandleForCatalog
        {
            get { return CurrentHandle; }
        }

        /// <summary>
        /// Whether the catalog can be asked now.
        /// </summary>
        public virtual bool IsConnected
        {
            get { return CurrentHandle >= 0; }
        }

        /// <summary>
        /// One catalog question (the engine's GetCatalog); throws ConnException when not
        /// connected or when the engine fails.
        /// </summary>
        protected virtual DataTable QueryCatalog(string aWhat, params string[] aArgs)
        {
            int lHandle = CurrentHandle;
            if (lHandle < 0)
            {
                throw new ConnException("Not connected to " + TConnectionManager.ReverseConnectionString(FProfileString) + ".");
            }
            return Catalog(lHandle, aWhat, aArgs);
        }

        /// <summary>
        /// Drops a plan guide through the engine; true when it existed and was dropped.
        /// </summary>
        protected virtual bool ExecuteDropPlanGuide(string aName)
        {
            object lResult = CallEngine("DropPlanGuide", CurrentHandle, aName);
            return lResult != null && Convert.ToInt32(lResult, CultureInfo.InvariantCulture) > 0;
        }

        private static object CallEngine(string aMethod, params object[] aArgs)
        {
            try
            {
                return ZenmeMex.SQLSvr.SQLLab.TSQLabEng.getSQLLabEng().CallEngine(aMethod, aArgs);
            }
            catch (ConnException)
            {
                throw;
            }
            catch (Exception e)
            {
                // The engine's own error (e.g. an unknown catalog question or a lost handle), or an
                // engine that cannot be loaded: the look-up cannot be answered.
                Exception lInner = e is System.Reflection.TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                throw new ConnException(lInner.Message, lInner);
            }
        }

        /// <summary>
        /// One GetCatalog answer of the engine for a connection handle.
        /// </summary>
        public static DataTable Catalog(int aConnHandle, string aWhat, string[] aArgs)
        {
            return CallEngine("GetCatalog", aConnHandle, aWhat, aArgs ?? new string[0]) as DataTable;
        }

        /// <summary>
        /// The first value of a GetCatalog answer as text, or null when it has no row.
        /// </summary>
        public static string GetScalar(int aConnHandle, string aWhat, string[] aArgs)
        {
            DataTable lTable = Catalog(aConnHandle, aWhat, aArgs);
            return lTable != null && lTable.Rows.Count > 0 ? Convert.ToString(lTable.Rows[0][0], CultureInfo.InvariantCulture) : null;
        }
        #endregion

        #region Connection
        /// <summary>
        /// The connection profile string (Data Source=..;Initial Catalog=..;User ID=..).
        /// </summary>
        public string ProfileString
        {
            get { return FProfileString; }
            set
            {
                if (!string.Equals(FProfileString, value ?? string.Empty))
                {
                    FProfileString = value ?? string.Empty;
                    ClearCache();
                }
            }
        }

        /// <summary>
        /// True when the catalog answers.
        /// </summary>
        public bool CheckConnection()
        {
            if (!IsConnected)
            {
                return false;
            }
            try
            {
                QueryCatalog("CurrentDatabase");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Takes the profile and the values read so far from another helper.
        /// </summary>
        public virtual void CopyData(TDBAccessHelper aSource)
        {
            if (aSource == null || object.ReferenceEquals(aSource, this))
            {
                return;
            }
            FProfileString = aSource.FProfileString;
            FCurrentDatabase = aSource.FCurrentDatabase;
            FCurrentSchema = aSource.FCurrentSchema;
            FCurrentUser = aSource.FCurrentUser;
            FServerVersionText = aSource.FServerVersionText;
            FServerEdition = aSource.FServerEdition;
            FServerMajorVersion = aSource.FServerMajorVersion;
        }

        /// <summary>
        /// Forgets the values read from the server, so they are read again.
        /// </summary>
        protected void ClearCache()
        {
            FCurrentDatabase = null;
            FCurrentSchema = null;
            FCurrentUser = null;
            FServerVersionText = null;
            FServerEdition = null;
            FServerMajorVersion = -1;
        }

        private string ReadName(string aWhat)
        {
            if (!IsConnected)
            {
                return null;
            }
            try
            {
                DataTable lTable = QueryCatalog(aWhat);
                return lTable != null && lTable.Rows.Count > 0 ? Convert.ToString(lTable.Rows[0][0], CultureInfo.InvariantCulture) : null;
            }
            catch (ConnException)
            {
                return null;
            }
        }

        /// <summary>
        /// The database the connection works in; the profile's database until the server says.
        /// </summary>
        public string CurrentDatabase
        {
            get
            {
                if (string.IsNullOrEmpty(FCurrentDatabase))
                {
                    FCurrentDatabase = ReadName("CurrentDatabase");
                }
                return string.IsNullOrEmpty(FCurrentDatabase) ? ConnectionProfile.Parse(FProfileString).Database : FCurrentDatabase;
            }
            set { FCurrentDatabase = value; }
        }

        /// <summary>
        /// The default schema of the login; "dbo" until the server says.
        /// </summary>
        public string CurrentSchema
        {
            get
            {
                if (string.IsNullOrEmpty(FCurrentSchema))
                {
                    FCurrentSchema = ReadName("CurrentSchema");
                }
                return string.IsNullOrEmpty(FCurrentSchema) ? "dbo" : FCurrentSchema;
            }
            set { FCurrentSchema = value; }
        }

        /// <summary>
        /// The database user of the login; setting "" makes it read again.
        /// </summary>
        public string CurrentUser
        {
            get
            {
                if (string.IsNullOrEmpty(FCurrentUser))
                {
                    FCurrentUser = ReadName("CurrentUser");
                }
                return FCurrentUser ?? string.Empty;
            }
            set { FCurrentUser = value; }
        }
        #endregion

        #region Server version
        private bool ReadServerVersion()
        {
            if (FServerVersionText != null)
            {
                return true;
            }
            if (!IsConnected)
            {
                return false;
            }
            try
            {
                DataTable lTable = QueryCatalog("ServerVersion");
                if (lTable == null || lTable.Rows.Count == 0)
                {
                    return false;
                }
                DataRow lRow = lTable.Rows[0];
                FServerVersionText = Convert.ToString(lRow["Version"], CultureInfo.InvariantCulture);
                FServerEdition = lTable.Columns.Contains("Edition") ? Convert.ToString(lRow["Edition"], CultureInfo.InvariantCulture) : string.Empty;
                int lMajor;
                FServerMajorVersion = lTable.Columns.Contains("MajorVersion") && int.TryParse(Convert.ToString(lRow["MajorVersion"], CultureInfo.InvariantCulture), out lMajor)
                    ? lMajor : -1;
                return true;
            }
            catch (ConnException)
            {
                return false;
            }
        }

        /// <summary>
        /// The server's version; Unknown when not connected.
        /// </summary>
        public DBVersions SQLSvrVersion
        {
            get
            {
                if (!ReadServerVersion())
                {
                    return DBVersions.Unknown;
                }
                if ((FServerEdition ?? string.Empty).IndexOf("Azure", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return FServerMajorVersion >= 12 ? DBVersions.SQLAZURE12 : DBVersions.SQLAzure;
                }
                return ConnectionProfile.ParseVersion(FServerVersionText);
            }
        }

        /// <summary>
        /// The server's edition; Unknown when not connected.
        /// </summary>
        public DBEditions SQLSvrEditions
        {
            get
            {
                if (!ReadServerVersion())
                {
                    return DBEditions.Unknown;
                }
                string lEdition = FServerEdition ?? string.Empty;
                if (lEdition.IndexOf("Azure", StringComparison.OrdinalIgnoreCase) >= 0) return DBEditions.AzureDB;
                if (lEdition.IndexOf("Express", StringComparison.OrdinalIgnoreCase) >= 0) return DBEditions.Express;
                if (lEdition.IndexOf("Enterprise", StringComparison.OrdinalIgnoreCase) >= 0) return DBEditions.Enterprise;
                if (lEdition.IndexOf("Developer", StringComparison.OrdinalIgnoreCase) >= 0) return DBEditions.Developer;
                if (lEdition.IndexOf("Standard", StringComparison.OrdinalIgnoreCase) >= 0) return DBEditions.Standard;
                return DBEditions.Unknown;
            }
        }

        /// <summary>
        /// The version as shown to the user, e.g. "10.0.2531.0 (Developer Edition)"; throws
        /// ConnException when not connected.
        /// </summary>
        public string SQLSvrMajorVersionforDisplay
        {
            get
            {
                if (!ReadServerVersion())
                {
                    throw new ConnException("Not connected to " + TConnectionManager.ReverseConnectionString(FProfileString) + ".");
                }
                return string.IsNullOrEmpty(FServerEdition) ? FServerVersionText : FServerVersionText + " (" + FServerEdition + ")";
            }
        }
        #endregion

        #region Lists
        private DataTable TryQuery(string aWhat, params string[] aArgs)
        {
            if (!IsConnected)
            {
                return null;
            }
            try
            {
                return QueryCatalog(aWhat, aArgs);
            }
            catch (ConnException)
            {
                return null;
            }
        }

        private static List<string> Column(DataTable aTable, string aColumn)
        {
            List<string> lList = new List<string>();
            if (aTable != null && aTable.Columns.Contains(aColumn))
            {
                foreach (DataRow lRow in aTable.Rows)
                {
                    string lValue = Convert.ToString(lRow[aColumn], CultureInfo.InvariantCulture);
                    if (!string.IsNullOrEmpty(lValue) && !lList.Contains(lValue))
                    {
                        lList.Add(lValue);
                    }
                }
            }
            return lList;
        }

        /// <summary>
        /// The server's databases; empty when not connected.
        /// </summary>
        public List<string> GetDatabases()
        {
            return Column(TryQuery("Databases"), "Name");
        }

        public List<string> GetSchemas(string aDatabase)
        {
            return Column(TryQuery("Schemas", aDatabase), "Name");
        }

        public List<string> GetUsers(string aDatabase)
        {
            return Column(TryQuery("Users", aDatabase), "Name");
        }

        /// <summary>
        /// The tables of a schema (all schemas when aSchema is empty).
        /// </summary>
        public List<string> GetTables(string aDatabase, string aSchema)
        {
            return Column(TryQuery("Tables", UnBracketString(aSchema ?? string.Empty)), "Name");
        }

        /// <summary>
        /// The objects of one kind in a schema. Tables and views come from the catalog; the server
        /// stand-in keeps no procedures, functions or triggers, so those lists are empty.
        /// </summary>
        public List<TDBObject> GetObjectsByType(string aDatabase, string aSchema, TObjectType aType)
        {
            List<TDBObject> lList = new List<TDBObject>();
            string lWhat = aType == TObjectType.Table ? "Tables" : aType == TObjectType.View ? "Views" : null;
            if (lWhat == null)
            {
                return lList;
            }
            DataTable lTable = TryQuery(lWhat, UnBracketString(aSchema ?? string.Empty));
            if (lTable != null)
            {
                foreach (DataRow lRow in lTable.Rows)
                {
                    lList.Add(new TDBObject(aDatabase, Convert.ToString(lRow["Schema"]), Convert.ToString(lRow["Name"]), aType));
                }
            }
            return lList;
        }

        /// <summary>
        /// The object id as text; "" when there is no such object.
        /// </summary>
        public string GetObjectID(string aDatabase, string aSchema, string aName)
        {
            DataTable lTable = TryQuery("ObjectID", UnBracketString(aSchema ?? string.Empty), UnBracketString(aName ?? string.Empty));
            return lTable != null && lTable.Rows.Count > 0 ? Convert.ToString(lTable.Rows[0][0], CultureInfo.InvariantCulture) : string.Empty;
        }
        #endregion

        #region Table information
        /// <summary>
        /// Columns: COLUMN_NAME, TYPE_NAME, NULLABLE, ORDINAL_POSITION.
        /// </summary>
        public DataTable GetColumnsInfoByTableName(string aDatabase, string aSchema, string aTable)
        {
            DataTable lResult = new DataTable("Columns");
            lResult.Columns.Add("COLUMN_NAME");
            lResult.Columns.Add("TYPE_NAME");
            lResult.Columns.Add("NULLABLE", typeof(bool));
            lResult.Columns.Add("ORDINAL_POSITION", typeof(int));
            DataTable lTable = TryQuery("Columns", UnBracketString(aSchema ?? string.Empty), UnBracketString(aTable ?? string.Empty));
            if (lTable != null)
            {
                foreach (DataRow lRow in lTable.Rows)
                {
                    lResult.Rows.Add(lRow["Name"], lRow["Type"], lRow["Nullable"], lRow["Ordinal"]);
                }
            }
            return lResult;
        }

        /// <summary>
        /// GetColumnsInfoByTableName for a browse condition.
        /// </summary>
        public DataTable GetColumnsInfoByTableName(DataCondition aCondition)
        {
            return GetColumnsInfoByTableName(aCondition.Database, aCondition.Schema, aCondition.Table);
        }

        /// <summary>
        /// As sp_help: table 0 the object (Name, Owner, Type, Created_datetime), table 1 its
        /// columns (Column_name, Type, Nullable). Null, with aErrorMsg set, when no table or view has
        /// the name or the catalog cannot be read.
        /// </summary>
        public DataSet GetTableHelpInfo(string aDatabase, string aSchema, string aName, ref string aErrorMsg)
        {
            string lSchema = UnBracketString(aSchema ?? string.Empty);
            string lName = UnBracketString(aName ?? string.Empty);
            DataTable lTables = TryQuery("Tables", lSchema);
            DataTable lViews = TryQuery("Views", lSchema);
            DataRow lTableRow = null;
            if (lTables != null && lViews != null)
            {
                foreach (DataRow lRow in lTables.Rows.Cast<DataRow>().Concat(lViews.Rows.Cast<DataRow>()))
                {
                    if (string.Equals(Convert.ToString(lRow["Name"]), lName, StringComparison.OrdinalIgnoreCase))
                    {
                        lTableRow = lRow;
                        break;
                    }
                }
            }
            if (lTableRow == null)
            {
                aErrorMsg = IsConnected ? "The object '" + lSchema + "." + lName + "' does not exist in database '" + aDatabase + "'."
                                        : "Not connected.";
                return null;
            }
            DataSet lSet = new DataSet("TableHelpInfo");
            DataTable lObject = lSet.Tables.Add("Object");
            lObject.Columns.Add("Name");
            lObject.Columns.Add("Owner");
            lObject.Columns.Add("Type");
            lObject.Columns.Add("Created_datetime");
            lObject.Rows.Add(lTableRow["Name"], lTableRow["Schema"], lTableRow.Table == lViews ? "view" : "user table", lTableRow["Created"]);
            DataTable lColumns = lSet.Tables.Add("Columns");
            lColumns.Columns.Add("Column_name");
            lColumns.Columns.Add("Type");
            lColumns.Columns.Add("Nullable");
            DataTable lCols = TryQuery("Columns", lSchema, lName);
            if (lCols != null)
            {
                foreach (DataRow lRow in lCols.Rows)
                {
                    lColumns.Rows.Add(lRow["Name"], lRow["Type"], Convert.ToBoolean(lRow["Nullable"]) ? "yes" : "no");
                }
            }
            return lSet;
        }

        /// <summary>
        /// One row: TABLE_QUALIFIER, TABLE_OWNER, TABLE_NAME, Type, Created_datetime, Rows,
        /// CARDINALITY. No row when the table is not found.
        /// </summary>
        public DataTable GetTableStatistic(string aDatabase, string aSchema, string aName)
        {
            DataTable lResult = new DataTable("TableStatistic");
            lResult.Columns.Add("TABLE_QUALIFIER");
            lResult.Columns.Add("TABLE_OWNER");
            lResult.Columns.Add("TABLE_NAME");
            lResult.Columns.Add("Type");
            lResult.Columns.Add("Created_datetime");
            lResult.Columns.Add("Rows", typeof(long));
            lResult.Columns.Add("CARDINALITY", typeof(long));
            string lName = UnBracketString(aName ?? string.Empty);
            DataTable lTables = TryQuery("Tables", UnBracketString(aSchema ?? string.Empty));
            if (lTables != null)
            {
                foreach (DataRow lRow in lTables.Rows)
                {
                    if (string.Equals(Convert.ToString(lRow["Name"]), lName, StringComparison.OrdinalIgnoreCase))
                    {
                        lResult.Rows.Add(aDatabase, lRow["Schema"], lRow["Name"], "USER TABLE", lRow["Created"], lRow["Rows"], lRow["Rows"]);
                        break;
                    }
                }
            }
            return lResult;
        }

        /// <summary>
        /// As sp_helpindex: INDEX_NAME, INDEX_DESCRIPTION, INDEX_KEYS.
        /// </summary>
        public DataTable GetIndexStatistic(string aDatabase, string aSchema, string aName)
        {
            DataTable lResult = new DataTable("Indexes");
            lResult.Columns.Add("INDEX_NAME");
            lResult.Columns.Add("INDEX_DESCRIPTION");
            lResult.Columns.Add("INDEX_KEYS");
            DataTable lIndexes = TryQuery("Indexes", UnBracketString(aSchema ?? string.Empty), UnBracketString(aName ?? string.Empty));
            if (lIndexes != null)
            {
                foreach (DataRow lRow in lIndexes.Rows)
                {
                    string lDesc = Convert.ToString(lRow["Type"]).ToLowerInvariant() + (Convert.ToBoolean(lRow["Unique"]) ? ", unique" : string.Empty);
                    lResult.Rows.Add(lRow["Name"], lDesc, Convert.ToString(lRow["Columns"]).Replace(",", ", "));
                }
            }
            return lResult;
        }

        /// <summary>
        /// The statistics of a table: statistics_name, statistics_keys, rows, rows_sampled, steps,
        /// density, last_updated.
        /// </summary>
        public DataTable GetAllStatistic(string aDatabase, string aSchema, string aName)
        {
            DataTable lResult = new DataTable("Statistics");
            lResult.Columns.Add("statistics_name");
            lResult.Columns.Add("statistics_keys");
            lResult.Columns.Add("rows", typeof(long));
            lResult.Columns.Add("rows_sampled", typeof(long));
            lResult.Columns.Add("steps", typeof(int));
            lResult.Columns.Add("density");
            lResult.Columns.Add("last_updated");
            DataTable lStats = TryQuery("Statistics", UnBracketString(aSchema ?? string.Empty), UnBracketString(aName ?? string.Empty));
            if (lStats != null)
            {
                foreach (DataRow lRow in lStats.Rows)
                {
                    lResult.Rows.Add(lRow["Name"], Convert.ToString(lRow["Columns"]).Replace(",", ", "), lRow["Rows"], lRow["RowsSampled"], lRow["Steps"], lRow["Density"], lRow["LastUpdated"]);
                }
            }
            return lResult;
        }

        /// <summary>
        /// As DBCC SHOW_STATISTICS for one index or statistic: table 0 the header (Name, Updated,
        /// Rows, Rows Sampled, Steps, Density, Average key length), table 1 the density vector
        /// (All density, Average Length, Columns), table 2 the histogram (empty: the server
        /// stand-in keeps no histogram).
        /// </summary>
        public DataSet GetIndexDetailsStatistic(string aDatabase, string aSchema, string aName, string aStatisticName)
        {
            DataSet lSet = new DataSet("StatisticDetails");
            DataTable lHeader = lSet.Tables.Add("Header");
            foreach (string c in new string[] { "Name", "Updated", "Rows", "Rows Sampled", "Steps", "Density", "Average key length" })
            {
                lHeader.Columns.Add(c);
            }
            DataTable lDensity = lSet.Tables.Add("DensityVector");
            foreach (string c in new string[] { "All density", "Average Length", "Columns" })
            {
                lDensity.Columns.Add(c);
            }
            DataTable lHistogram = lSet.Tables.Add("Histogram");
            foreach (string c in new string[] { "RANGE_HI_KEY", "RANGE_ROWS", "EQ_ROWS", "DISTINCT_RANGE_ROWS", "AVG_RANGE_ROWS" })
            {
                lHistogram.Columns.Add(c);
            }
            DataTable lStats = TryQuery("Statistics", UnBracketString(aSchema ?? string.Empty), UnBracketString(aName ?? string.Empty));
            if (lStats != null)
            {
                foreach (DataRow lRow in lStats.Rows)
                {
                    if (string.Equals(Convert.ToString(lRow["Name"]), aStatisticName, StringComparison.OrdinalIgnoreCase))
                    {
                        lHeader.Rows.Add(lRow["Name"], lRow["LastUpdated"], lRow["Rows"], lRow["RowsSampled"], lRow["Steps"], lRow["Density"], string.Empty);
                        lDensity.Rows.Add(lRow["Density"], string.Empty, Convert.ToString(lRow["Columns"]).Replace(",", ", "));
                        break;
                    }
                }
            }
            return lSet;
        }
        #endregion

        #region Views
        /// <summary>
        /// The text of a view; throws when the view has no text (or is not found).
        /// </summary>
        public string GetViewText(string aDatabase, string aSchema, string aName)
        {
            if (!IsConnected)
            {
                throw new ConnException("Not connected.");
            }
            DataTable lTable = QueryCatalog("ViewText", UnBracketString(aSchema ?? string.Empty), UnBracketString(aName ?? string.Empty));
            if (lTable == null || lTable.Rows.Count == 0 || string.IsNullOrEmpty(Convert.ToString(lTable.Rows[0][0])))
            {
                throw new Exception("There is no text for object '" + aSchema + "." + aName + "'.");
            }
            return Convert.ToString(lTable.Rows[0][0]);
        }

        /// <summary>
        /// The objects a view uses: name ("schema.name"), type ("USER TABLE", "VIEW"...),
        /// dataBaseName.
        /// </summary>
        public DataTable GetViewDependences(string aDatabase, string aSchema, string aName)
        {
            DataTable lResult = new DataTable("Dependences");
            lResult.Columns.Add("name");
            lResult.Columns.Add("type");
            lResult.Columns.Add("dataBaseName");
            DataTable lDeps = TryQuery("Dependences", UnBracketString(aSchema ?? string.Empty), UnBracketString(aName ?? string.Empty));
            if (lDeps != null)
            {
                foreach (DataRow lRow in lDeps.Rows)
                {
                    lResult.Rows.Add(lRow["Schema"] + "." + lRow["Name"], Convert.ToString(lRow["Type"]).Replace('_', ' '), aDatabase);
                }
            }
            return lResult;
        }
        #endregion

        #region Database settings
        private DataRow AnsiSettings(string aDatabase)
        {
            DataTable lTable = TryQuery("AnsiSettings", aDatabase);
            return lTable != null && lTable.Rows.Count > 0 ? lTable.Rows[0] : null;
        }

        /// <summary>
        /// Whether ANSI_NULLS is on for the database (true when it cannot be read).
        /// </summary>
        public bool IsAnsiNulls(string aDatabase)
        {
            DataRow lRow = AnsiSettings(aDatabase);
            return lRow == null || Convert.ToBoolean(lRow["AnsiNulls"]);
        }

        /// <summary>
        /// Whether ANSI_PADDING is on for the database (true when it cannot be read).
        /// </summary>
        public bool IsAnsiPandding(string aDatabase)
        {
            DataRow lRow = AnsiSettings(aDatabase);
            return lRow == null || Convert.ToBoolean(lRow["AnsiPadding"]);
        }

        /// <summary>
        /// The database's file groups.
        /// </summary>
        public List<string> GetFileGroups(string aDatabase)
        {
            return Column(TryQuery("FileGroups", aDatabase), "Name");
        }
        #endregion

        #region Plan guides
        private static string Normalize(string aText)
        {
            StringBuilder lSB = new StringBuilder();
            bool lSpace = false;
            foreach (char c in (aText ?? string.Empty).Trim())
            {
                if (char.IsWhiteSpace(c))
                {
                    lSpace = true;
                    continue;
                }
                if (lSpace && lSB.Length > 0)
                {
                    lSB.Append(' ');
                }
                lSpace = false;
                lSB.Append(c);
            }
            return lSB.ToString();
        }

        private static string Field(DataRow aRow, string aColumn)
        {
            return aRow.Table.Columns.Contains(aColumn) ? Convert.ToString(aRow[aColumn], CultureInfo.InvariantCulture) : string.Empty;
        }

        /// <summary>
        /// The name of a plan guide on the same statement (texts compared with single quotes
        /// undoubled and white space folded) in the given scope ("SQL" or "OBJECT"), or null.
        /// Uses the PlanGuides catalog columns Name, QueryText, Scope, ScopeBatch, ScopeObject,
        /// IsDisabled when the engine gives them.
        /// </summary>
        private string FindPlanGuide(string aScope, string aQuotedQuery, string aQuotedBatch, string aObject, out bool aEnabled)
        {
            aEnabled = false;
            DataTable lGuides = TryQuery("PlanGuides");
            if (lGuides == null || !lGuides.Columns.Contains("QueryText"))
            {
                return null;
            }
            string lQuery = Normalize(unQuotationString(aQuotedQuery));
            string lBatch = aQuotedBatch == null ? null : Normalize(unQuotationString(aQuotedBatch));
            foreach (DataRow lRow in lGuides.Rows)
            {
                if (!string.Equals(Normalize(Field(lRow, "QueryText")), lQuery, StringComparison.Ordinal))
                {
                    continue;
                }
                string lScope = Field(lRow, "Scope");
                if (lScope.Length > 0 && !string.Equals(lScope, aScope, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                if (lBatch != null && lBatch.Length > 0 && !string.Equals(Normalize(Field(lRow, "ScopeBatch")), lBatch, StringComparison.Ordinal))
                {
                    continue;
                }
                if (aObject != null && !string.Equals(UnBracketString(Field(lRow, "ScopeObject")), UnBracketString(aObject), StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                string lDisabled = Field(lRow, "IsDisabled");
                aEnabled = !(lDisabled == "1" || string.Equals(lDisabled, "True", StringComparison.OrdinalIgnoreCase));
                return Field(lRow, "Name");
            }
            return null;
        }

        /// <summary>
        /// A plan guide on a single statement (aQuery with its quotes doubled), or null.
        /// </summary>
        public string GetSinglePlanGuideName(string aQuery, out bool aEnabled)
        {
            return FindPlanGuide("SQL", aQuery, null, null, out aEnabled);
        }

        /// <summary>
        /// A plan guide on a statement within a batch (both with quotes doubled), or null.
        /// </summary>
        public string GetBatchPlanGuideName(string aQuery, string aBatch, out bool aEnabled)
        {
            return FindPlanGuide("SQL", aQuery, aBatch, null, out aEnabled);
        }

        /// <summary>
        /// A plan guide on a statement within a module ([schema].[object]), or null.
        /// </summary>
        public string GetObjectPlanGuideName(string aObjectName, string aQuery, out bool aEnabled)
        {
            return FindPlanGuide("OBJECT", aQuery, null, aObjectName, out aEnabled);
        }

        /// <summary>
        /// Drops a plan guide; on failure aMessage says why.
        /// </summary>
        public bool DropPlanGuide(string aName, out string aMessage)
        {
            aMessage = null;
            if (!IsConnected)
            {
                aMessage = "Not connected.";
                return false;
            }
            try
            {
                if (ExecuteDropPlanGuide(aName))
                {
                    return true;
                }
                aMessage = "Cannot find the plan guide '" + aName + "'.";
                return false;
            }
            catch (Exception e)
            {
                aMessage = e.Message;
                return false;
            }
        }
        #endregion

        #region Text helpers
        /// <summary>
        /// [name], with "]" doubled; a name already in brackets is kept.
        /// </summary>
        public static string BracketString(string aName)
        {
            if (aName == null)
            {
                return null;
            }
            if (aName.Length >= 2 && aName.StartsWith("[") && aName.EndsWith("]"))
            {
                return aName;
            }
            return "[" + aName.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// The name without its brackets, "]]" undoubled; other names are kept.
        /// </summary>
        public static string UnBracketString(string aName)
        {
            if (aName == null)
            {
                return null;
            }
            string lName = aName.Trim();
            if (lName.Length >= 2 && lName.StartsWith("[") && lName.EndsWith("]"))
            {
                return lName.Substring(1, lName.Length - 2).Replace("]]", "]");
            }
            return lName;
        }

        /// <summary>
        /// The text with single quotes doubled, for use inside a T-SQL string literal.
        /// </summary>
        public static string QuotationString(string aText)
        {
            return aText == null ? null : aText.Replace("'", "''");
        }

        /// <summary>
        /// Undoes QuotationString.
        /// </summary>
        public static string unQuotationString(string aText)
        {
            return aText == null ? null : aText.Replace("''", "'");
        }
        #endregion
    }
}
