// Plain stand-in for the tuning engine and its SQL Server: the database it stands in for, read from
// SampleDatabase.xml beside the dll (or the copy embedded in the dll), and the catalog look-ups
// (GetCatalog) that the program's database helper makes on it.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace QOptEngineLib
{
    /// <summary>
    /// Builds one shared catalog lazily on first access to Instance, under a lock, by reading
    /// SampleDatabase.xml beside the assembly or, failing that, the embedded resource; if neither
    /// exists, Databases stays empty and the defaults stay as set. FindTable and FindView strip
    /// brackets, match names without regard to case, and switch to another database only when a
    /// three-part name's first part names a known one. GetCatalog answers each question with a
    /// DataTable from NewTable, whose ":long", ":int" and ":bool" suffixes set column types, and
    /// throws ArgumentException on an unknown question. Many answers are fixed: Created and
    /// LastUpdated are one constant timestamp, RowsSampled equals Rows, every index column is
    /// "ASC", and every dependence is "USER_TABLE". Object ids come from positions, not a server:
    /// (database index + 1) × 100000 + (object index + 1) × 1000, plus 7 for a table or 509 for a
    /// view, so the second table of the first database gets 102007.
    /// </summary>
    public class TSampleDatabase
    {
        #region Nested types
        public class TColumn
        {
            public string Name;
            public string Type;
            public bool Nullable;
            public long Distinct;
        }

        public class TIndex
        {
            public string Name;
            public string Type;
            public bool Unique;
            public List<string> Columns = new List<string>();
            public bool Hypothetical;
        }

        public class TTable
        {
            public string Database;
            public string Schema;
            public string Name;
            public long Rows;
            public List<TColumn> Columns = new List<TColumn>();
            public List<TIndex> Indexes = new List<TIndex>();
            public string FullName { get { return "[" + Schema + "].[" + Name + "]"; } }

            public TColumn FindColumn(string aName)
            {
                return Columns.FirstOrDefault(c => string.Equals(c.Name, aName, StringComparison.OrdinalIgnoreCase));
            }

            public bool HasClustered { get { return Indexes.Any(i => i.Type == "CLUSTERED"); } }
        }

        public class TView
        {
            public string Schema;
            public string Name;
            public string Text;
            public string[] DependsOn;
        }

        public class TDatabase
        {
            public string Name;
            public bool AnsiNulls;
            public bool AnsiPadding;
            public List<string> FileGroups = new List<string>();
            public List<KeyValuePair<string, string>> Schemas = new List<KeyValuePair<string, string>>();
            public List<KeyValuePair<string, string>> Users = new List<KeyValuePair<string, string>>();
            public List<TTable> Tables = new List<TTable>();
            public List<TView> Views = new List<TView>();
        }
        #endregion

        #region Fields
        private static TSampleDatabase FInstance;
        private static readonly object FLock = new object();
        public List<TDatabase> Databases = new List<TDatabase>();
        public string Version = "13.0";
        public string Edition = "";
        public string DefaultSchema = "dbo";
        public string DefaultUser = "dbo";
        #endregion

        public static TSampleDatabase Instance
        {
            get
            {
                lock (FLock)
                {
                    if (FInstance == null)
                    {
                        FInstance = new TSampleDatabase();
                        FInstance.Load();
                    }
                    return FInstance;
                }
            }
        }

        #region Loading
        private void Load()
        {
            XDocument lDoc = null;
            string lDir = Path.GetDirectoryName(typeof(TSampleDatabase).Assembly.Location);
            string lFile = string.IsNullOrEmpty(lDir) ? null : Path.Combine(lDir, "SampleDatabase.xml");
            if (lFile != null && File.Exists(lFile))
            {
                lDoc = XDocument.Load(lFile);
            }
            else
            {
                using (Stream lStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QOptEngineLib.SampleDatabase.xml"))
                {
                    if (lStream != null)
                    {
                        lDoc = XDocument.Load(lStream);
                    }
                }
            }
            if (lDoc == null)
            {
                return;
            }
            XElement lRoot = lDoc.Root;
            Version = (string)lRoot.Attribute("Version") ?? Version;
            Edition = (string)lRoot.Attribute("Edition") ?? "";
            DefaultSchema = (string)lRoot.Attribute("DefaultSchema") ?? "dbo";
            DefaultUser = (string)lRoot.Attribute("DefaultUser") ?? "dbo";
            foreach (XElement lDbEl in lRoot.Elements("Database"))
            {
                TDatabase lDb = new TDatabase();
                lDb.Name = (string)lDbEl.Attribute("Name");
                lDb.AnsiNulls = (string)lDbEl.Attribute("AnsiNulls") == "true";
                lDb.AnsiPadding = (string)lDbEl.Attribute("AnsiPadding") == "true";
                lDb.FileGroups = lDbEl.Elements("FileGroup").Select(e => (string)e.Attribute("Name")).ToList();
                lDb.Schemas = lDbEl.Elements("Schema").Select(e => new KeyValuePair<string, string>((string)e.Attribute("Name"), (string)e.Attribute("Owner"))).ToList();
                lDb.Users = lDbEl.Elements("User").Select(e => new KeyValuePair<string, string>((string)e.Attribute("Name"), (string)e.Attribute("Schema"))).ToList();
                foreach (XElement lTabEl in lDbEl.Elements("Table"))
                {
                    TTable lTab = new TTable { Database = lDb.Name, Schema = (string)lTabEl.Attribute("Schema"), Name = (string)lTabEl.Attribute("Name"), Rows = (long)lTabEl.Attribute("Rows") };
                    foreach (XElement lColEl in lTabEl.Elements("Column"))
                    {
                        lTab.Columns.Add(new TColumn { Name = (string)lColEl.Attribute("Name"), Type = (string)lColEl.Attribute("Type"), Nullable = (string)lColEl.Attribute("Nullable") == "true", Distinct = (long?)lColEl.Attribute("Distinct") ?? lTab.Rows });
                    }
                    foreach (XElement lIdxEl in lTabEl.Elements("Index"))
                    {
                        TIndex lIdx = new TIndex { Name = (string)lIdxEl.Attribute("Name"), Type = (string)lIdxEl.Attribute("Type"), Unique = (string)lIdxEl.Attribute("Unique") == "true" };
                        lIdx.Columns = ((string)lIdxEl.Attribute("Columns")).Split(',').Select(s => s.Trim()).ToList();
                        lTab.Indexes.Add(lIdx);
                    }
                    lDb.Tables.Add(lTab);
                }
                foreach (XElement lViewEl in lDbEl.Elements("View"))
                {
                    lDb.Views.Add(new TView { Schema = (string)lViewEl.Attribute("Schema"), Name = (string)lViewEl.Attribute("Name"), Text = lViewEl.Value, DependsOn = ((string)lViewEl.Attribute("DependsOn") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries) });
                }
                Databases.Add(lDb);
            }
        }
        #endregion

        #region Look-ups
        public TDatabase FindDatabase(string aName)
        {
            return Databases.FirstOrDefault(d => string.Equals(d.Name, aName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Finds a table by a one-, two- or three-part name (brackets allowed) in the given database.
        /// </summary>
        public TTable FindTable(TDatabase aDb, string aName)
        {
            return FindObject(aDb, aName, d => d.Tables, t => t.Schema, t => t.Name);
        }

        /// <summary>
        /// Finds a view by a one-, two- or three-part name (brackets allowed) in the given database.
        /// </summary>
        public TView FindView(TDatabase aDb, string aName)
        {
            return FindObject(aDb, aName, d => d.Views, v => v.Schema, v => v.Name);
        }

        private T FindObject<T>(TDatabase aDb, string aName, Func<TDatabase, List<T>> aObjects, Func<T, string> aSchemaOf, Func<T, string> aNameOf)
        {
            if (aDb == null || string.IsNullOrEmpty(aName))
            {
                return default(T);
            }
            string[] lParts = aName.Replace("[", "").Replace("]", "").Split('.');
            string lName = lParts[lParts.Length - 1];
            string lSchema = lParts.Length >= 2 ? lParts[lParts.Length - 2] : null;
            TDatabase lDb = aDb;
            if (lParts.Length >= 3 && FindDatabase(lParts[lParts.Length - 3]) != null)
            {
                lDb = FindDatabase(lParts[lParts.Length - 3]);
            }
            return aObjects(lDb).FirstOrDefault(o => string.Equals(aNameOf(o), lName, StringComparison.OrdinalIgnoreCase) &&
                (string.IsNullOrEmpty(lSchema) || string.Equals(aSchemaOf(o), lSchema, StringComparison.OrdinalIgnoreCase)));
        }
        #endregion

        #region Catalog
        private static DataTable NewTable(string aName, params string[] aColumns)
        {
            DataTable lTable = new DataTable(aName);
            foreach (string lCol in aColumns)
            {
                string[] lPair = lCol.Split(':');
                Type lType = lPair.Length > 1 && lPair[1] == "long" ? typeof(long) : lPair.Length > 1 && lPair[1] == "int" ? typeof(int) : lPair.Length > 1 && lPair[1] == "bool" ? typeof(bool) : typeof(string);
                lTable.Columns.Add(lPair[0], lType);
            }
            return lTable;
        }

        private static string Arg(string[] aArgs, int aIndex)
        {
            return aArgs != null && aArgs.Length > aIndex ? aArgs[aIndex] : null;
        }

        private static bool Match(string aFilter, string aValue)
        {
            return string.IsNullOrEmpty(aFilter) || string.Equals(aFilter.Replace("[", "").Replace("]", ""), aValue, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Answers a catalog question on the database aDb (the one the connection handle points at).
        /// aArgs are filters, in order: for Tables/Views [schema]; for Columns, Indexes, IndexColumns,
        /// Statistics [schema, table] or [schema.table]; for ViewText/Dependences/ObjectID [schema, name]
        /// or [schema.name]; for Schemas, Users, AnsiSettings, FileGroups [database]. Each answer is a
        /// DataTable (PlanGuides is answered by the engine, which keeps them).
        /// </summary>
        public DataTable GetCatalog(TDatabase aDb, string aUser, string aWhat, string[] aArgs)
        {
            if ((aWhat == "Schemas" || aWhat == "Users" || aWhat == "AnsiSettings" || aWhat == "FileGroups") && FindDatabase(Arg(aArgs, 0)) != null)
            {
                aDb = FindDatabase(Arg(aArgs, 0));
            }
            string lSchema = Arg(aArgs, 0);
            string lName = Arg(aArgs, 1);
            if (lName == null && lSchema != null && lSchema.Contains("."))
            {
                string[] lParts = lSchema.Replace("[", "").Replace("]", "").Split('.');
                lSchema = lParts[lParts.Length - 2];
                lName = lParts[lParts.Length - 1];
            }
            DataTable lResult;
            switch (aWhat)
            {
                case "Databases":
                    lResult = NewTable(aWhat, "Name");
                    Databases.ForEach(d => lResult.Rows.Add(d.Name));
                    return lResult;
                case "Schemas":
                    lResult = NewTable(aWhat, "Name", "Owner");
                    aDb.Schemas.ForEach(s => lResult.Rows.Add(s.Key, s.Value));
                    return lResult;
                case "Users":
                    lResult = NewTable(aWhat, "Name", "DefaultSchema");
                    aDb.Users.ForEach(u => lResult.Rows.Add(u.Key, u.Value));
                    return lResult;
                case "Tables":
                    lResult = NewTable(aWhat, "Schema", "Name", "Rows:long", "ObjectID:int", "Created");
                    foreach (TTable lTab in aDb.Tables.Where(t => Match(lSchema, t.Schema)))
                    {
                        lResult.Rows.Add(lTab.Schema, lTab.Name, lTab.Rows, ObjectID(aDb, lTab.Schema, lTab.Name), "2020-01-01 00:00:00");
                    }
                    return lResult;
                case "Columns":
                    lResult = NewTable(aWhat, "Schema", "Table", "Name", "Type", "Nullable:bool", "Ordinal:int", "Distinct:long");
                    foreach (TTable lTab in aDb.Tables.Where(t => Match(lSchema, t.Schema) && Match(lName, t.Name)))
                    {
                        for (int i = 0; i < lTab.Columns.Count; i++)
                        {
                            TColumn lCol = lTab.Columns[i];
                            lResult.Rows.Add(lTab.Schema, lTab.Name, lCol.Name, lCol.Type, lCol.Nullable, i + 1, lCol.Distinct);
                        }
                    }
                    foreach (TView lView in aDb.Views.Where(v => Match(lSchema, v.Schema) && Match(lName, v.Name)))
                    {
                        List<TColumn> lCols = new TSqlAnalyzer(lView.Text, aDb).SelectColumns();
                        for (int i = 0; i < lCols.Count; i++)
                        {
                            lResult.Rows.Add(lView.Schema, lView.Name, lCols[i].Name, lCols[i].Type, lCols[i].Nullable, i + 1, lCols[i].Distinct);
                        }
                    }
                    return lResult;
                case "Indexes":
                case "IndexColumns":
                case "Statistics":
                    lResult = aWhat == "IndexColumns"
                        ? NewTable(aWhat, "Schema", "Table", "Index", "Column", "Ordinal:int", "Order")
                        : NewTable(aWhat, "Schema", "Table", "Name", "Type", "Unique:bool", "Columns", "Rows:long", "RowsSampled:long", "Steps:int", "Density", "LastUpdated");
                    foreach (TTable lTab in aDb.Tables.Where(t => Match(lSchema, t.Schema) && Match(lName, t.Name)))
                    {
                        foreach (TIndex lIdx in lTab.Indexes)
                        {
                            if (aWhat == "IndexColumns")
                            {
                                for (int i = 0; i < lIdx.Columns.Count; i++)
                                {
                                    lResult.Rows.Add(lTab.Schema, lTab.Name, lIdx.Name, lIdx.Columns[i], i + 1, "ASC");
                                }
                                continue;
                            }
                            TColumn lLead = lTab.FindColumn(lIdx.Columns[0]);
                            double lDensity = lLead == null || lLead.Distinct <= 0 ? 1 : 1.0 / lLead.Distinct;
                            lResult.Rows.Add(lTab.Schema, lTab.Name, lIdx.Name, lIdx.Type, lIdx.Unique, string.Join(",", lIdx.Columns), lTab.Rows, lTab.Rows,
                                (int)Math.Min(200, lLead == null ? 1 : lLead.Distinct), lDensity.ToString("0.########", System.Globalization.CultureInfo.InvariantCulture), "2020-01-01 00:00:00");
                        }
                    }
                    return lResult;
                case "Views":
                    lResult = NewTable(aWhat, "Schema", "Name", "ObjectID:int", "Created");
                    aDb.Views.Where(v => Match(lSchema, v.Schema)).ToList().ForEach(v => lResult.Rows.Add(v.Schema, v.Name, ObjectID(aDb, v.Schema, v.Name), "2020-01-01 00:00:00"));
                    return lResult;
                case "ViewText":
                    lResult = NewTable(aWhat, "Text");
                    aDb.Views.Where(v => Match(lSchema, v.Schema) && Match(lName, v.Name)).ToList().ForEach(v => lResult.Rows.Add(v.Text));
                    return lResult;
                case "Dependences":
                    lResult = NewTable(aWhat, "Schema", "Name", "Type");
                    foreach (TView lView in aDb.Views.Where(v => Match(lSchema, v.Schema) && Match(lName, v.Name)))
                    {
                        foreach (string lDep in lView.DependsOn)
                        {
                            string[] lParts = lDep.Split('.');
                            lResult.Rows.Add(lParts[0], lParts[1], "USER_TABLE");
                        }
                    }
                    return lResult;
                case "ObjectID":
                    lResult = NewTable(aWhat, "ObjectID:int");
                    int lId = ObjectID(aDb, lSchema, lName);
                    if (lId > 0)
                    {
                        lResult.Rows.Add(lId);
                    }
                    return lResult;
                case "ServerVersion":
                    lResult = NewTable(aWhat, "Version", "MajorVersion:int", "Edition");
                    int lMajor;
                    int.TryParse(Version.Split('.')[0], out lMajor);
                    lResult.Rows.Add(Version, lMajor, Edition);
                    return lResult;
                case "CurrentDatabase":
                    lResult = NewTable(aWhat, "Name");
                    lResult.Rows.Add(aDb.Name);
                    return lResult;
                case "CurrentSchema":
                    lResult = NewTable(aWhat, "Name");
                    KeyValuePair<string, string> lUser = aDb.Users.FirstOrDefault(u => string.Equals(u.Key, aUser, StringComparison.OrdinalIgnoreCase));
                    lResult.Rows.Add(lUser.Value ?? DefaultSchema);
                    return lResult;
                case "CurrentUser":
                    lResult = NewTable(aWhat, "Name");
                    lResult.Rows.Add(string.IsNullOrEmpty(aUser) ? DefaultUser : aUser);
                    return lResult;
                case "AnsiSettings":
                    lResult = NewTable(aWhat, "AnsiNulls:bool", "AnsiPadding:bool");
                    lResult.Rows.Add(aDb.AnsiNulls, aDb.AnsiPadding);
                    return lResult;
                case "FileGroups":
                    lResult = NewTable(aWhat, "Name");
                    aDb.FileGroups.ForEach(f => lResult.Rows.Add(f));
                    return lResult;
                default:
                    throw new ArgumentException("GetCatalog: unknown catalog question '" + aWhat + "'.");
            }
        }

        /// <summary>
        /// A stable object id: position of the database, then of the object within it.
        /// </summary>
        public int ObjectID(TDatabase aDb, string aSchema, string aName)
        {
            int lTab = aDb.Tables.FindIndex(t => Match(aSchema, t.Schema) && Match(aName, t.Name));
            if (lTab >= 0)
            {
                return (Databases.IndexOf(aDb) + 1) * 100000 + (lTab + 1) * 1000 + 7;
            }
            int lView = aDb.Views.FindIndex(v => Match(aSchema, v.Schema) && Match(aName, v.Name));
            return lView >= 0 ? (Databases.IndexOf(aDb) + 1) * 100000 + (lView + 1) * 1000 + 509 : 0;
        }
        #endregion
    }
}
