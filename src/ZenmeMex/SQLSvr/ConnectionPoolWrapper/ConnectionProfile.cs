using System;
using System.Collections.Generic;
using System.Text;

namespace ZenmeMex.SQLSvr.ConnectionPoolWrapper
{
    /// <summary>
    /// One connection to a SQL Server database. Its profile string is
    /// "Data Source=server;Initial Catalog=database;User ID=user", or
    /// "Data Source=server;Initial Catalog=database;Integrated Security=True" when no user is given.
    /// The password is never part of the profile string.
    /// </summary>
    public class ConnectionProfile
    {
        #region Constants
        public const string C_DataSource = "Data Source";
        public const string C_InitialCatalog = "Initial Catalog";
        public const string C_UserID = "User ID";
        public const string C_IntegratedSecurity = "Integrated Security";
        #endregion

        #region Fields
        private string FServer = string.Empty;
        private string FDatabase = string.Empty;
        private string FUser = string.Empty;
        private string FPassword = string.Empty;
        private string FCurrentDatabase = string.Empty;
        private string FCurrentSchema = string.Empty;
        private DBVersions FDBVersion = DBVersions.Unknown;
        private DBEditions FDBEdition = DBEditions.Unknown;
        #endregion

        #region Constructors
        public ConnectionProfile()
        {
        }

        public ConnectionProfile(string aServer, string aDatabase, string aUser)
        {
            FServer = aServer ?? string.Empty;
            FDatabase = aDatabase ?? string.Empty;
            FUser = aUser ?? string.Empty;
        }

        /// <summary>
        /// Reads a profile string. Unknown parts are ignored.
        /// </summary>
        public static ConnectionProfile Parse(string aProfileString)
        {
            ConnectionProfile lProfile = new ConnectionProfile();
            if (string.IsNullOrEmpty(aProfileString))
            {
                return lProfile;
            }
            foreach (string lPart in aProfileString.Split(';'))
            {
                int lEq = lPart.IndexOf('=');
                if (lEq <= 0)
                {
                    continue;
                }
                string lKey = lPart.Substring(0, lEq).Trim();
                string lValue = lPart.Substring(lEq + 1).Trim();
                if (lKey.Equals(C_DataSource, StringComparison.OrdinalIgnoreCase) || lKey.Equals("Server", StringComparison.OrdinalIgnoreCase))
                {
                    lProfile.FServer = lValue;
                }
                else if (lKey.Equals(C_InitialCatalog, StringComparison.OrdinalIgnoreCase) || lKey.Equals("Database", StringComparison.OrdinalIgnoreCase))
                {
                    lProfile.FDatabase = lValue;
                }
                else if (lKey.Equals(C_UserID, StringComparison.OrdinalIgnoreCase) || lKey.Equals("UID", StringComparison.OrdinalIgnoreCase))
                {
                    lProfile.FUser = lValue;
                }
            }
            return lProfile;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The server (Data Source).
        /// </summary>
        public string Server
        {
            get { return FServer; }
            set { FServer = value ?? string.Empty; }
        }

        /// <summary>
        /// The database the connection opens (Initial Catalog).
        /// </summary>
        public string Database
        {
            get { return FDatabase; }
            set { FDatabase = value ?? string.Empty; }
        }

        /// <summary>
        /// The SQL Server login; empty for Windows authentication.
        /// </summary>
        public string User
        {
            get { return FUser; }
            set { FUser = value ?? string.Empty; }
        }

        /// <summary>
        /// Kept in memory only; never written to the profile string or to the profile file.
        /// </summary>
        public string Password
        {
            get { return FPassword; }
            set { FPassword = value ?? string.Empty; }
        }

        public SQLSvrAuthMode AuthMode
        {
            get { return string.IsNullOrEmpty(FUser) ? SQLSvrAuthMode.WindowsAuthentication : SQLSvrAuthMode.SQLServerAuthentication; }
        }

        /// <summary>
        /// The database the user works in; the opened database when not set.
        /// </summary>
        public string CurrentDatabase
        {
            get { return string.IsNullOrEmpty(FCurrentDatabase) ? FDatabase : FCurrentDatabase; }
            set { FCurrentDatabase = value ?? string.Empty; }
        }

        /// <summary>
        /// The schema the user works in; "dbo" when not set.
        /// </summary>
        public string CurrentSchema
        {
            get { return string.IsNullOrEmpty(FCurrentSchema) ? "dbo" : FCurrentSchema; }
            set { FCurrentSchema = value ?? string.Empty; }
        }

        public DBVersions DBVersion
        {
            get { return FDBVersion; }
            set { FDBVersion = value; }
        }

        public DBEditions DBEdition
        {
            get { return FDBEdition; }
            set { FDBEdition = value; }
        }

        /// <summary>
        /// The profile string (see the class summary).
        /// </summary>
        public string ProfileString
        {
            get
            {
                StringBuilder lSB = new StringBuilder();
                lSB.Append(C_DataSource).Append('=').Append(FServer).Append(';');
                lSB.Append(C_InitialCatalog).Append('=').Append(FDatabase).Append(';');
                if (string.IsNullOrEmpty(FUser))
                {
                    lSB.Append(C_IntegratedSecurity).Append("=True");
                }
                else
                {
                    lSB.Append(C_UserID).Append('=').Append(FUser);
                }
                return lSB.ToString();
            }
        }

        /// <summary>
        /// A profile names a server and a database.
        /// </summary>
        public bool IsValid
        {
            get { return !string.IsNullOrEmpty(FServer) && !string.IsNullOrEmpty(FDatabase); }
        }

        /// <summary>
        /// "server (user)" or "server (Windows Authentication)", as shown to the user.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return FServer + " (" + (string.IsNullOrEmpty(FUser) ? "Windows Authentication" : FUser) + ")";
            }
        }
        #endregion

        #region Version categories
        /// <summary>
        /// Whether aVersion falls in any of the categories: V75 is SQL Server 7.0 and older
        /// (reported as Other), SQL2000 is SQL Server 2000, V2005 is SQL Server 2005 and older,
        /// SQLAzure is any Azure SQL Database.
        /// </summary>
        public static bool MatchVersionCategory(DBVersions aVersion, params DBVersionCategories[] aCategories)
        {
            if (aCategories == null)
            {
                return false;
            }
            foreach (DBVersionCategories lCategory in aCategories)
            {
                switch (lCategory)
                {
                    case DBVersionCategories.V75:
                        if (aVersion == DBVersions.Other)
                            return true;
                        break;
                    case DBVersionCategories.SQL2000:
                        if (aVersion == DBVersions.SQL2000)
                            return true;
                        break;
                    case DBVersionCategories.V2005:
                        if (aVersion == DBVersions.Other || aVersion == DBVersions.SQL2000 || aVersion == DBVersions.SQL2005
                            || aVersion == DBVersions.SQL2005SP2 || aVersion == DBVersions.SQL2005SP3 || aVersion == DBVersions.SQL2005SP4)
                            return true;
                        break;
                    case DBVersionCategories.SQLAzure:
                        if (aVersion == DBVersions.SQLAzure || aVersion == DBVersions.SQLAZURE12)
                            return true;
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps a server version text ("Microsoft SQL Server 2008 ... 10.0.2531.0 ...", or just
        /// "10.0.2531.0") to DBVersions.
        /// </summary>
        public static DBVersions ParseVersion(string aVersionText)
        {
            if (string.IsNullOrEmpty(aVersionText))
            {
                return DBVersions.Unknown;
            }
            if (aVersionText.IndexOf("Azure", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return aVersionText.IndexOf("12.", StringComparison.Ordinal) >= 0 ? DBVersions.SQLAZURE12 : DBVersions.SQLAzure;
            }
            Version lVersion = null;
            foreach (string lWord in aVersionText.Split(' ', '\t', '\r', '\n', '-', '('))
            {
                Version lTry;
                if (lWord.IndexOf('.') > 0 && Version.TryParse(lWord.Trim(), out lTry))
                {
                    lVersion = lTry;
                    break;
                }
            }
            if (lVersion == null)
            {
                return DBVersions.Unknown;
            }
            switch (lVersion.Major)
            {
                case 8:
                    return DBVersions.SQL2000;
                case 9:
                    if (lVersion.Build >= 5000) return DBVersions.SQL2005SP4;
                    if (lVersion.Build >= 4035) return DBVersions.SQL2005SP3;
                    if (lVersion.Build >= 3042) return DBVersions.SQL2005SP2;
                    return DBVersions.SQL2005;
                case 10:
                    if (lVersion.Minor == 0 && lVersion.Build >= 4000) return DBVersions.SQL2008SP2;
                    if (lVersion.Minor == 0 && lVersion.Build >= 2531) return DBVersions.SQL2008SP1;
                    return DBVersions.SQL2008;
                default:
                    return lVersion.Major < 8 ? DBVersions.Other : DBVersions.SQL2008SP2;
            }
        }
        #endregion

        public override string ToString()
        {
            return ProfileString;
        }
    }
}
