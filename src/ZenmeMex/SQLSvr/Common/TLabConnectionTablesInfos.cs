using System;
using System.Collections.Generic;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Which connections the index and table views may read from, and the database helper of the
    /// current session used to read table lists (cached per profile, database and schema).
    /// </summary>
    public class TLabConnectionTablesInfos
    {
        private readonly HashSet<string> FConnectable = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, List<string>> FTables = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        private TuningLabDBAccessHelper FDBHelper;

        /// <summary>
        /// The database helper of the current session.
        /// </summary>
        public TuningLabDBAccessHelper DBHelper
        {
            get { return FDBHelper; }
            set { FDBHelper = value; }
        }

        /// <summary>
        /// Marks a profile as connected for these views; answers whether the profile is usable.
        /// The cached table lists of the profile are dropped, so they are read again.
        /// </summary>
        public bool CanConnect(string aProfile)
        {
            if (!TConnectionManager.CheckConnProfile(aProfile))
            {
                return false;
            }
            FConnectable.Add(aProfile);
            List<string> lKeys = new List<string>(FTables.Keys);
            foreach (string lKey in lKeys)
            {
                if (lKey.StartsWith(aProfile + "|", StringComparison.OrdinalIgnoreCase))
                {
                    FTables.Remove(lKey);
                }
            }
            return true;
        }

        public bool IsConnected(string aProfile)
        {
            if (string.IsNullOrEmpty(aProfile))
            {
                return false;
            }
            return FConnectable.Contains(aProfile) || TConnectionManager.IsConnected(aProfile);
        }

        /// <summary>
        /// The tables of a database and schema through DBHelper (read once, then cached); empty
        /// when there is no helper for aProfile.
        /// </summary>
        public List<string> GetTables(string aProfile, string aDatabase, string aSchema)
        {
            string lKey = aProfile + "|" + aDatabase + "|" + aSchema;
            List<string> lTables;
            if (FTables.TryGetValue(lKey, out lTables))
            {
                return lTables;
            }
            lTables = new List<string>();
            if (FDBHelper != null && string.Equals(FDBHelper.ProfileString, aProfile, StringComparison.OrdinalIgnoreCase))
            {
                lTables = FDBHelper.GetTables(aDatabase, aSchema);
                FTables[lKey] = lTables;
            }
            return lTables;
        }
    }
}
