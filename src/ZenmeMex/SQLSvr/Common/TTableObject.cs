/*
 * Holds a table's identity (database, schema, name) and, for an index, its ordered key columns.
 * All three name parts and each column name are kept as "" instead of null, and the column list is
 * never null, so FullName and HasSameColumnOrder can read them without null checks. FullName
 * builds a bracketed dotted name. HasSameColumnOrder compares two objects without regard to case.
 * Clone gives an independent copy, key columns included.
 */
using System;
using System.Collections.Generic;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// A table (database, schema, name) and, for an index, its key columns in key order.
    /// </summary>
    public class TTableObject
    {
        /// <summary>
        /// A key column and its sort order.
        /// </summary>
        public class TColumn
        {
            private string FName;
            private TColumnOrder FOrder;

            public TColumn()
            {
                // A new column has an empty name and sorts ascending.
                FName = string.Empty;
                FOrder = TColumnOrder.Asc;
            }

            public TColumn(string aName, TColumnOrder aOrder)
            {
                FName = aName ?? string.Empty;
                FOrder = aOrder;
            }

            public string Name
            {
                get { return FName; }
                // A null name is stored as "", so ToString and the comparisons never see null.
                set { FName = value ?? string.Empty; }
            }

            public TColumnOrder Order
            {
                get { return FOrder; }
                set { FOrder = value; }
            }

            public TColumn Clone()
            {
                return new TColumn(FName, FOrder);
            }

            public override string ToString()
            {
                return FName;
            }
        }

        #region Fields
        private string FDatabase = string.Empty;
        private string FSchema = string.Empty;
        private string FName = string.Empty;
        /// <summary>
        /// The list's order is the key order; HasSameColumnOrder compares it position by position.
        /// </summary>
        private List<TColumn> FColumns = new List<TColumn>();
        #endregion

        #region Constructors
        public TTableObject()
        {
        }

        public TTableObject(string aName, string aDatabase, string aSchema)
        {
            FName = aName ?? string.Empty;
            FDatabase = aDatabase ?? string.Empty;
            FSchema = aSchema ?? string.Empty;
        }
        #endregion

        #region Properties
        public string Database
        {
            get { return FDatabase; }
            set { FDatabase = value ?? string.Empty; }
        }

        public string Schema
        {
            get { return FSchema; }
            set { FSchema = value ?? string.Empty; }
        }

        public string Name
        {
            get { return FName; }
            set { FName = value ?? string.Empty; }
        }

        public List<TColumn> Columns
        {
            get { return FColumns; }
            // Assigning null gives an empty list, so FColumns.Count is always safe to read.
            set { FColumns = value ?? new List<TColumn>(); }
        }

        /// <summary>
        /// [database].[schema].[name], leaving out empty parts.
        /// </summary>
        public string FullName
        {
            get
            {
                List<string> lParts = new List<string>();
                if (FDatabase.Length > 0) lParts.Add(Bracket(FDatabase));
                // The schema part stays whenever a database is present, even if empty: database
                // "Sales", schema "", name "T" gives "[Sales].[].[T]".
                if (FSchema.Length > 0 || FDatabase.Length > 0) lParts.Add(Bracket(FSchema));
                lParts.Add(Bracket(FName));
                return string.Join(".", lParts.ToArray());
            }
        }
        #endregion

        #region Methods
        private static string Bracket(string aName)
        {
            // A name that already starts with "[" and ends with "]" is taken as quoted and kept as
            // it is.
            if (aName.StartsWith("[") && aName.EndsWith("]"))
            {
                return aName;
            }
            // Closing brackets are doubled for T-SQL quoting: "a]b" becomes "[a]]b]".
            return "[" + aName.Replace("]", "]]") + "]";
        }

        public TTableObject Clone()
        {
            TTableObject lCopy = new TTableObject(FName, FDatabase, FSchema);
            foreach (TColumn c in FColumns)
            {
                // Each column is cloned, so changing a column of the copy leaves the source
                // unchanged.
                lCopy.FColumns.Add(c.Clone());
            }
            return lCopy;
        }

        /// <summary>
        /// Same table and the same key columns with the same sort orders in the same order; names
        /// compare without case.
        /// </summary>
        public static bool HasSameColumnOrder(TTableObject aA, TTableObject aB)
        {
            if (aA == null || aB == null)
            {
                // Two nulls count as equal; a null and an object do not.
                return aA == aB;
            }
            // The column counts are compared first, so the loop below can index both lists by the
            // same position.
            if (!string.Equals(aA.FName, aB.FName, StringComparison.OrdinalIgnoreCase)
                || !string.Equals(aA.FSchema, aB.FSchema, StringComparison.OrdinalIgnoreCase)
                || !string.Equals(aA.FDatabase, aB.FDatabase, StringComparison.OrdinalIgnoreCase)
                || aA.FColumns.Count != aB.FColumns.Count)
            {
                return false;
            }
            for (int i = 0; i < aA.FColumns.Count; i++)
            {
                if (!string.Equals(aA.FColumns[i].Name, aB.FColumns[i].Name, StringComparison.OrdinalIgnoreCase)
                    || NormalOrder(aA.FColumns[i].Order) != NormalOrder(aB.FColumns[i].Order))
                {
                    return false;
                }
            }
            return true;
        }

        private static TColumnOrder NormalOrder(TColumnOrder aOrder)
        {
            // Any order value other than Desc counts as Asc, so only Desc against a non-Desc value
            // makes two columns differ.
            return aOrder == TColumnOrder.Desc ? TColumnOrder.Desc : TColumnOrder.Asc;
        }

        public override string ToString()
        {
            return FullName;
        }
        #endregion
    }
}
