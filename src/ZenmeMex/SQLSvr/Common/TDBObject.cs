/*
 * Names a database object by database, schema and name, keeping all three as non-null strings so
 * that comparison and hashing need no null checks. User and Schema read and write the same field.
 * Equality and the hash both ignore case ordinally, so objects that differ only in case compare
 * equal and hash alike, for example as dictionary keys. The object type takes part in neither.
 */
using System;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// A database object by database, schema (user) and name. Two objects are equal when all three
    /// match without case.
    /// </summary>
    public class TDBObject
    {
        private string FDatabase;
        private string FUser;
        private string FName;
        private TObjectType FObjectType = TObjectType.Unknown;

        public TDBObject(string aDatabase, string aUser, string aName)
        {
            FDatabase = aDatabase ?? string.Empty;
            FUser = aUser ?? string.Empty;
            FName = aName ?? string.Empty;
        }

        /// <summary>
        /// Chains to the three-argument constructor first, so the null-to-empty rules apply before
        /// the type is set.
        /// </summary>
        public TDBObject(string aDatabase, string aUser, string aName, TObjectType aObjectType)
            : this(aDatabase, aUser, aName)
        {
            FObjectType = aObjectType;
        }

        public string Database
        {
            get { return FDatabase; }
            set { FDatabase = value ?? string.Empty; }
        }

        /// <summary>
        /// The schema (owner).
        /// </summary>
        public string User
        {
            get { return FUser; }
            set { FUser = value ?? string.Empty; }
        }

        /// <summary>
        /// The schema; the same value as User.
        /// </summary>
        public string Schema
        {
            get { return FUser; }
            set { FUser = value ?? string.Empty; }
        }

        public string Name
        {
            get { return FName; }
            set { FName = value ?? string.Empty; }
        }

        public TObjectType ObjectType
        {
            get { return FObjectType; }
            set { FObjectType = value; }
        }

        public override bool Equals(object obj)
        {
            TDBObject lOther = obj as TDBObject;
            return lOther != null
                && string.Equals(FDatabase, lOther.FDatabase, StringComparison.OrdinalIgnoreCase)
                && string.Equals(FUser, lOther.FUser, StringComparison.OrdinalIgnoreCase)
                && string.Equals(FName, lOther.FName, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            // Hashes each part with the same case-insensitive comparer that Equals uses, so
            // "dbo"/"Orders" and "DBO"/"orders" in the same database give the same hash.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(FDatabase)
                ^ StringComparer.OrdinalIgnoreCase.GetHashCode(FUser)
                ^ StringComparer.OrdinalIgnoreCase.GetHashCode(FName);
        }

        public override string ToString()
        {
            // The database is left out: schema "dbo" and name "Orders" give "dbo.Orders", and an
            // empty schema gives just "Orders".
            return string.IsNullOrEmpty(FUser) ? FName : FUser + "." + FName;
        }
    }
}
