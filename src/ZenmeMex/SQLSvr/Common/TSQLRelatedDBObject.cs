using System;
using System.ComponentModel;
using System.Data;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// A database object (table, view, temp table...) a SQL statement uses, with the information
    /// the schema view has read about it from the server (help info, statistics, indexes, view
    /// text, dependences) and flags saying what has been read.
    /// </summary>
    public class TSQLRelatedDBObject
    {
        #region Fields
        private string FName;
        private string FObjectType;
        private string FDatabase;
        private string FUser;
        private TSQLRelatedDBObjectList FDependence = new TSQLRelatedDBObjectList();
        #endregion

        #region Constructors
        public TSQLRelatedDBObject()
            : this(string.Empty, string.Empty, string.Empty, string.Empty)
        {
        }

        public TSQLRelatedDBObject(string aName, string aObjectType, string aDatabase, string aUser)
        {
            FName = aName ?? string.Empty;
            FObjectType = aObjectType ?? string.Empty;
            FDatabase = aDatabase ?? string.Empty;
            FUser = aUser ?? string.Empty;
            ErrorMsg = string.Empty;
            Script = string.Empty;
        }
        #endregion

        #region Identity
        public string Name
        {
            get { return FName; }
            set { FName = value ?? string.Empty; }
        }

        /// <summary>
        /// TABLE, VIEW, TEMPTABLE, USER_TABLE...
        /// </summary>
        public string Object_Type
        {
            get { return FObjectType; }
            set { FObjectType = value ?? string.Empty; }
        }

        public string Database
        {
            get { return FDatabase; }
            set { FDatabase = value ?? string.Empty; }
        }

        /// <summary>
        /// The schema (owner) of the object.
        /// </summary>
        public string User
        {
            get { return FUser; }
            set { FUser = value ?? string.Empty; }
        }

        /// <summary>
        /// The objects this one (a view) depends on.
        /// </summary>
        public TSQLRelatedDBObjectList Dependence
        {
            get { return FDependence; }
            set { FDependence = value ?? new TSQLRelatedDBObjectList(); }
        }
        #endregion

        #region Server information
        /// <summary>sp_help-like result: table 0 the object, table 1 its columns.</summary>
        public DataSet TableHelpInfo { get; set; }

        public DataTable TabColumns { get; set; }

        public DataTable TabIndexes { get; set; }

        public DataTable TabTableStatistic { get; set; }

        public DataTable TableStats { get; set; }

        /// <summary>The view text, or the error message when NoTextForViewObjError is set.</summary>
        public string Script { get; set; }

        public string ErrorMsg { get; set; }

        public bool NoTextForViewObjError { get; set; }

        public bool IsUpdateTableHelpInfo { get; set; }

        public bool IsUpdateTableStatisticInfo { get; set; }

        public bool IsUpdatedColumns { get; set; }

        public bool IsUpdatedIndexes { get; set; }

        public bool IsRefreshStats { get; set; }

        public bool IsUpdateDependence { get; set; }

        /// <summary>
        /// Keeps a copy of the table statistics and marks them read.
        /// </summary>
        public void UpdateTableStatistic(DataTable aTable)
        {
            TabTableStatistic = aTable == null ? null : aTable.Copy();
            IsUpdateTableStatisticInfo = true;
        }

        /// <summary>
        /// Keeps a copy of the index list and marks it read.
        /// </summary>
        public void UpdateIndexesStatistic(DataTable aTable)
        {
            TabIndexes = aTable == null ? null : aTable.Copy();
            IsUpdatedIndexes = true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// A copy of the identity and the dependences; the server information is not copied.
        /// </summary>
        public TSQLRelatedDBObject Clone()
        {
            TSQLRelatedDBObject lCopy = new TSQLRelatedDBObject(FName, FObjectType, FDatabase, FUser);
            foreach (TSQLRelatedDBObject d in FDependence)
            {
                lCopy.FDependence.Add(d.Clone());
            }
            return lCopy;
        }

        /// <summary>
        /// The same database, schema and name (without case).
        /// </summary>
        public bool IsSameObject(TSQLRelatedDBObject aOther)
        {
            return aOther != null
                && string.Equals(FName, aOther.FName, StringComparison.OrdinalIgnoreCase)
                && string.Equals(FUser, aOther.FUser, StringComparison.OrdinalIgnoreCase)
                && string.Equals(FDatabase, aOther.FDatabase, StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(FUser) ? FName : FUser + "." + FName;
        }
        #endregion
    }
}
