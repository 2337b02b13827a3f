/*
 * Models one index of a lab and moves it between three forms: the IndexObj XML element, an
 * in-memory definition, and a CREATE INDEX script. LoadFromXML fills every field from an element,
 * first replacing the table and options and clearing the lists. ToXML writes the fields back in
 * the same layout, with texts HTML-encoded inside CDATA. IndexScripts prefers the script the
 * engine sent and otherwise builds one from the table, key columns, included columns and
 * TIndexOption settings. Assign and Clone make deep copies, so edits to a copy do not reach the
 * original's lists, table or options.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Xml;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// An index of a lab (virtual, suggested or existing) and the scenarios that use it.
    /// In the lab XML it is (texts in CDATA, HTML-encoded)
    /// &lt;IndexObj id="n" type="NONCLUSTERED" status="0" UIaction="Add"&gt;&lt;Name/&gt;
    ///   &lt;TableObj Schema=".." Database=".."&gt;table&lt;/TableObj&gt;
    ///   &lt;Columns&gt;&lt;Column Order="ASC|DESC"&gt;name&lt;/Column&gt;&lt;/Columns&gt;
    ///   &lt;IncludeColumns&gt;&lt;Column&gt;name&lt;/Column&gt;&lt;/IncludeColumns&gt;
    ///   &lt;Options .../&gt; (TIndexOption)
    ///   &lt;ReferenceByScenarios&gt;&lt;Scenario id="n"/&gt;&lt;/ReferenceByScenarios&gt;
    ///   &lt;Scripts/&gt; (the CREATE INDEX script)
    /// &lt;/IndexObj&gt;.
    /// </summary>
    public class TIndexObject
    {
        #region Fields
        /// <summary>
        /// The id stays -1 until it is loaded or set, and LoadFromXML also falls back to -1 when
        /// the id attribute is missing or not a number.
        /// </summary>
        private int FID = -1;
        private string FName = string.Empty;
        private TIndexType FIndexType = TIndexType.NonClustered;
        private TIndexStatus FStatus = TIndexStatus.OK;
        private TLabSessionAndScenarioUIAction FUIAction = TLabSessionAndScenarioUIAction.None;
        private TTableObject FTableObject = new TTableObject();
        private List<string> FIncludedColumns = new List<string>();
        private TIndexOption FOptions = new TIndexOption();
        /// <summary>
        /// Holds scenario ids; LoadFromXML skips repeats, so each id appears at most once after a
        /// load.
        /// </summary>
        private List<int> FReferenceByScenarios = new List<int>();
        /// <summary>
        /// Empty means the engine sent no script; IndexScripts then builds one, and ToXML writes no
        /// Scripts element.
        /// </summary>
        private string FIndexScripts = string.Empty;
        #endregion

        #region Constructors
        public TIndexObject()
        {
        }

        /// <summary>
        /// Reads one IndexObj element (the reader is on it, or before it).
        /// </summary>
        public TIndexObject(XmlReader aReader)
            : this()
        {
            // Load consumes the reader into a standalone document, so that LoadFromXML can look up
            // child elements by name; DocumentElement is then the IndexObj.
            XmlDocument lDoc = new XmlDocument();
            lDoc.Load(aReader);
            LoadFromXML(lDoc.DocumentElement);
        }
        #endregion

        #region Properties
        public int ID
        {
            get { return FID; }
            set { FID = value; }
        }

        public string Name
        {
            get { return FName; }
            set { FName = value ?? string.Empty; }
        }

        public TIndexType IndexType
        {
            get { return FIndexType; }
            set { FIndexType = value; }
        }

        public TIndexStatus Status
        {
            get { return FStatus; }
            set { FStatus = value; }
        }

        /// <summary>
        /// What the engine asks the UI to do with this index (Add, Modify, Delete...).
        /// </summary>
        public TLabSessionAndScenarioUIAction UIAction
        {
            get { return FUIAction; }
            set { FUIAction = value; }
        }

        /// <summary>
        /// The table and the key columns.
        /// </summary>
        public TTableObject TableObject
        {
            get { return FTableObject; }
            set { FTableObject = value; }
        }

        public List<string> IncludedColumns
        {
            get { return FIncludedColumns; }
            set { FIncludedColumns = value ?? new List<string>(); }
        }

        public TIndexOption Options
        {
            get { return FOptions; }
            set { FOptions = value ?? new TIndexOption(); }
        }

        /// <summary>
        /// Ids of the scenarios that use this index.
        /// </summary>
        public List<int> ReferenceByScenarios
        {
            get { return FReferenceByScenarios; }
            set { FReferenceByScenarios = value ?? new List<int>(); }
        }

        /// <summary>
        /// The CREATE INDEX script; the engine's when it sent one, else one built from the
        /// definition.
        /// </summary>
        public string IndexScripts
        {
            // While the stored script is empty, a fresh script is built on each read, so it
            // follows later changes to the definition. A stored script hides such changes.
            get { return string.IsNullOrEmpty(FIndexScripts) ? BuildScript() : FIndexScripts; }
            set { FIndexScripts = value ?? string.Empty; }
        }
        #endregion

        #region Methods
        public bool HasReference(int aScenarioID)
        {
            return FReferenceByScenarios.Contains(aScenarioID);
        }

        public TIndexReference ToIndexReference()
        {
            // The reference carries only the id and the file group; the table, columns and other
            // options are not part of it.
            return new TIndexReference(FID, FOptions.FileGroup);
        }

        public TIndexObject Clone()
        {
            TIndexObject lCopy = new TIndexObject();
            lCopy.Assign(this);
            return lCopy;
        }

        /// <summary>
        /// Copies every value of aSource into this index (lists are copied, not shared).
        /// </summary>
        public void Assign(TIndexObject aSource)
        {
            // A null source leaves this index unchanged, and assigning an index to itself returns
            // at once.
            if (aSource == null || object.ReferenceEquals(aSource, this))
            {
                return;
            }
            FID = aSource.FID;
            FName = aSource.FName;
            FIndexType = aSource.FIndexType;
            FStatus = aSource.FStatus;
            FUIAction = aSource.FUIAction;
            // The table setter accepts null, so the table is cloned only when present. The two
            // lists are rebuilt, so the copy owns them.
            FTableObject = aSource.FTableObject == null ? null : aSource.FTableObject.Clone();
            FIncludedColumns = new List<string>(aSource.FIncludedColumns);
            // The source's options are never null, because the field starts with an instance and
            // the setter replaces null with a new one.
            FOptions = aSource.FOptions.Clone();
            FReferenceByScenarios = new List<int>(aSource.FReferenceByScenarios);
            FIndexScripts = aSource.FIndexScripts;
        }

        /// <summary>
        /// The same included columns, in any order, without case.
        /// </summary>
        public static bool HasSameIncludeColumns(TIndexObject aA, TIndexObject aB)
        {
            if (aA == null || aB == null)
            {
                // Two nulls count as the same; a single null is different.
                return aA == aB;
            }
            // The counts must match, and then every column of aA must occur in aB ignoring case.
            // For example, [Id, Name] and [name, ID] are the same.
            if (aA.FIncludedColumns.Count != aB.FIncludedColumns.Count)
            {
                return false;
            }
            foreach (string c in aA.FIncludedColumns)
            {
                if (!aB.FIncludedColumns.Exists(x => string.Equals(x, c, StringComparison.OrdinalIgnoreCase)))
                {
                    return false;
                }
            }
            return true;
        }

        private static string Bracket(string aName)
        {
            // A name already wrapped in brackets is kept as it is; otherwise any ] is doubled, so
            // a]b becomes [a]]b].
            if (aName.StartsWith("[") && aName.EndsWith("]"))
            {
                return aName;
            }
            return "[" + aName.Replace("]", "]]") + "]";
        }

        private string BuildScript()
        {
            // Without a table name or at least one key column no statement can be formed, so the
            // script is empty.
            if (FTableObject == null || string.IsNullOrEmpty(FTableObject.Name) || FTableObject.Columns.Count == 0)
            {
                return string.Empty;
            }
            StringBuilder lSB = new StringBuilder("CREATE ");
            // Unique types add UNIQUE. Clustered and UniqueClustered give CLUSTERED, and every
            // other type gives NONCLUSTERED. For example, a UniqueNonClustered index IX on column
            // Id descending gives "CREATE UNIQUE NONCLUSTERED INDEX [IX] ON " followed by the
            // table's FullName and "([Id] DESC)".
            if (FIndexType == TIndexType.UniqueClustered || FIndexType == TIndexType.UniqueNonClustered)
            {
                lSB.Append("UNIQUE ");
            }
            lSB.Append(FIndexType == TIndexType.Clustered || FIndexType == TIndexType.UniqueClustered ? "CLUSTERED" : "NONCLUSTERED");
            lSB.Append(" INDEX ").Append(Bracket(FName)).Append(" ON ").Append(FTableObject.FullName).Append(" (");
            for (int i = 0; i < FTableObject.Columns.Count; i++)
            {
                if (i > 0) lSB.Append(", ");
                lSB.Append(Bracket(FTableObject.Columns[i].Name));
                // NotAssigned and Asc both write ASC; only Desc writes DESC.
                lSB.Append(FTableObject.Columns[i].Order == TColumnOrder.Desc ? " DESC" : " ASC");
            }
            lSB.Append(")");
            if (FIncludedColumns.Count > 0)
            {
                List<string> lIncluded = new List<string>();
                foreach (string c in FIncludedColumns)
                {
                    lIncluded.Add(Bracket(c));
                }
                lSB.Append(" INCLUDE (").Append(string.Join(", ", lIncluded.ToArray())).Append(")");
            }
            // The WHERE clause is added only when filtering is switched on and a condition text
            // exists. The text is appended exactly as given.
            if (FOptions.FilterCondition == EnumIdxAdvOptionState.True && !string.IsNullOrEmpty(FOptions.FilterConditionString))
            {
                lSB.Append(" WHERE ").Append(FOptions.FilterConditionString);
            }
            // The WITH list is empty when no option is set, and then no WITH clause is written.
            string lWith = FOptions.ToWithClause();
            if (lWith.Length > 0)
            {
                lSB.Append(" WITH (").Append(lWith).Append(")");
            }
            // An empty file group means the default, so no ON clause is added for it.
            if (!string.IsNullOrEmpty(FOptions.FileGroup))
            {
                lSB.Append(" ON ").Append(Bracket(FOptions.FileGroup));
            }
            return lSB.ToString();
        }

        public override string ToString()
        {
            return FName;
        }
        #endregion

        #region XML
        /// <summary>
        /// The IndexObj element (see the class summary) as text.
        /// </summary>
        public string ToXML()
        {
            StringBuilder lSB = new StringBuilder();
            XmlWriterSettings lSettings = new XmlWriterSettings();
            lSettings.OmitXmlDeclaration = true;
            using (XmlWriter lWriter = XmlWriter.Create(lSB, lSettings))
            {
                ToXML(lWriter);
            }
            return lSB.ToString();
        }

        public void ToXML(XmlWriter aWriter)
        {
            // The order of elements and attributes mirrors what LoadFromXML reads. Status is
            // written as its number, and type as one of the uppercase words that TextToIndexType
            // accepts.
            aWriter.WriteStartElement("IndexObj");
            aWriter.WriteAttributeString("id", FID.ToString());
            aWriter.WriteAttributeString("type", IndexTypeToText(FIndexType));
            aWriter.WriteAttributeString("status", ((int)FStatus).ToString());
            // None is written as the word None and other actions by their enum name, which
            // ParseUIAction reads back ignoring case.
            aWriter.WriteAttributeString("UIaction", FUIAction == TLabSessionAndScenarioUIAction.None ? "None" : FUIAction.ToString());
            WriteText(aWriter, "Name", FName);
            // A null table is written as an empty TableObj with no columns.
            TTableObject lTable = FTableObject ?? new TTableObject();
            aWriter.WriteStartElement("TableObj");
            aWriter.WriteAttributeString("Schema", lTable.Schema);
            aWriter.WriteAttributeString("Database", lTable.Database);
            // The name is HTML-encoded and then placed in CDATA, so characters such as < or & stay
            // text; ReadText decodes them again on load.
            aWriter.WriteCData(WebUtility.HtmlEncode(lTable.Name));
            aWriter.WriteEndElement();
            aWriter.WriteStartElement("Columns");
            foreach (TTableObject.TColumn c in lTable.Columns)
            {
                aWriter.WriteStartElement("Column");
                // Only Desc is written as DESC, so NotAssigned comes back as Asc after a round
                // trip.
                aWriter.WriteAttributeString("Order", c.Order == TColumnOrder.Desc ? "DESC" : "ASC");
                aWriter.WriteCData(WebUtility.HtmlEncode(c.Name));
                aWriter.WriteEndElement();
            }
            aWriter.WriteEndElement();
            aWriter.WriteStartElement("IncludeColumns");
            foreach (string c in FIncludedColumns)
            {
                WriteText(aWriter, "Column", c);
            }
            aWriter.WriteEndElement();
            FOptions.ToXML(aWriter);
            aWriter.WriteStartElement("ReferenceByScenarios");
            foreach (int id in FReferenceByScenarios)
            {
                aWriter.WriteStartElement("Scenario");
                aWriter.WriteAttributeString("id", id.ToString());
                aWriter.WriteEndElement();
            }
            aWriter.WriteEndElement();
            // Only a script the engine sent is stored and written. A built script is not saved and
            // is rebuilt after load.
            if (!string.IsNullOrEmpty(FIndexScripts))
            {
                WriteText(aWriter, "Scripts", FIndexScripts);
            }
            aWriter.WriteEndElement();
        }

        private static void WriteText(XmlWriter aWriter, string aTag, string aText)
        {
            aWriter.WriteStartElement(aTag);
            aWriter.WriteCData(WebUtility.HtmlEncode(aText ?? string.Empty));
            aWriter.WriteEndElement();
        }

        private static string ReadText(XmlElement aElement)
        {
            // Returns null only for a missing element, which lets callers fall back with ??. A
            // present but empty element gives an empty string.
            return aElement == null ? null : WebUtility.HtmlDecode(aElement.InnerText);
        }

        /// <summary>
        /// Reads an IndexObj element (see the class summary). The status attribute is a number (the
        /// TIndexStatus flags); a word such as New or Existing reads as OK.
        /// </summary>
        public void LoadFromXML(XmlElement aIndex)
        {
            if (aIndex == null)
            {
                return;
            }
            int lInt;
            FID = int.TryParse(aIndex.GetAttribute("id"), out lInt) ? lInt : -1;
            // The Name element wins. Without it the name attribute is used, which is an empty
            // string when that is also absent.
            FName = ReadText(aIndex["Name"]) ?? aIndex.GetAttribute("name");
            FIndexType = TextToIndexType(aIndex.GetAttribute("type"));
            // Any number is cast to TIndexStatus, even one that matches no named value. A word
            // fails the parse and becomes OK.
            FStatus = int.TryParse(aIndex.GetAttribute("status"), out lInt) ? (TIndexStatus)lInt : TIndexStatus.OK;
            FUIAction = ParseUIAction(aIndex.GetAttribute("UIaction"));
            XmlElement lTable = aIndex["TableObj"];
            // A new table object is made on every load, so columns from an earlier load are not
            // kept. Without a TableObj element the table stays empty and BuildScript returns an
            // empty string.
            FTableObject = new TTableObject();
            if (lTable != null)
            {
                FTableObject.Schema = lTable.GetAttribute("Schema");
                FTableObject.Database = lTable.GetAttribute("Database");
                // ReadText cannot return null here because the element exists; whitespace around
                // the CDATA text is trimmed.
                FTableObject.Name = ReadText(lTable).Trim();
            }
            XmlElement lColumns = aIndex["Columns"];
            if (lColumns != null)
            {
                foreach (XmlNode n in lColumns.ChildNodes)
                {
                    XmlElement e = n as XmlElement;
                    // Only Column children count. An Order of DESC, in any case, gives Desc; any
                    // other value or none gives Asc.
                    if (e != null && e.Name == "Column")
                    {
                        FTableObject.Columns.Add(new TTableObject.TColumn(ReadText(e).Trim(),
                            string.Equals(e.GetAttribute("Order"), "DESC", StringComparison.OrdinalIgnoreCase) ? TColumnOrder.Desc : TColumnOrder.Asc));
                    }
                }
            }
            // The list is cleared rather than replaced, so a list handed in through the setter is
            // refilled in place.
            FIncludedColumns.Clear();
            XmlElement lInclude = aIndex["IncludeColumns"];
            if (lInclude != null)
            {
                foreach (XmlNode n in lInclude.ChildNodes)
                {
                    XmlElement e = n as XmlElement;
                    if (e != null && e.Name == "Column")
                        FIncludedColumns.Add(ReadText(e).Trim());
                }
            }
            // A fresh options object is made before loading, so a missing Options element resets
            // every option to its default instead of keeping old values.
            FOptions = new TIndexOption();
            FOptions.LoadFromXML(aIndex["Options"]);
            FReferenceByScenarios.Clear();
            XmlElement lRefs = aIndex["ReferenceByScenarios"];
            if (lRefs != null)
            {
                foreach (XmlNode n in lRefs.ChildNodes)
                {
                    XmlElement e = n as XmlElement;
                    // Children with a missing or non-numeric id are skipped, and so are repeated
                    // ids.
                    if (e != null && int.TryParse(e.GetAttribute("id"), out lInt) && !FReferenceByScenarios.Contains(lInt))
                        FReferenceByScenarios.Add(lInt);
                }
            }
            // A missing Scripts element gives an empty string, so IndexScripts will build the
            // script.
            FIndexScripts = ReadText(aIndex["Scripts"]) ?? string.Empty;
        }

        private static string IndexTypeToText(TIndexType aType)
        {
            switch (aType)
            {
                case TIndexType.Clustered: return "CLUSTERED";
                case TIndexType.UniqueClustered: return "UNIQUECLUSTERED";
                case TIndexType.UniqueNonClustered: return "UNIQUENONCLUSTERED";
                default: return "NONCLUSTERED";
            }
        }

        private static TIndexType TextToIndexType(string aText)
        {
            // Matching ignores case; NONCLUSTERED and any unknown or empty text give NonClustered.
            switch ((aText ?? string.Empty).ToUpperInvariant())
            {
                case "CLUSTERED": return TIndexType.Clustered;
                case "UNIQUECLUSTERED": return TIndexType.UniqueClustered;
                case "UNIQUENONCLUSTERED": return TIndexType.UniqueNonClustered;
                default: return TIndexType.NonClustered;
            }
        }

        private static TLabSessionAndScenarioUIAction ParseUIAction(string aText)
        {
            TLabSessionAndScenarioUIAction lAction;
            // Enum.TryParse also accepts numeric strings and returns that value. Empty or unknown
            // text gives None.
            if (!string.IsNullOrEmpty(aText) && Enum.TryParse<TLabSessionAndScenarioUIAction>(aText, true, out lAction))
            {
                return lAction;
            }
            return TLabSessionAndScenarioUIAction.None;
        }
        #endregion
    }
}
