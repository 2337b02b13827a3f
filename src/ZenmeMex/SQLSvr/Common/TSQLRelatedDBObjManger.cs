/*
 * Keeps the database objects that a lab's SQL uses, each with two owner lists: scenario ids and
 * temp table ids. Add merges objects that have the same database, schema and name, so repeated
 * objects gather their owners in one entry. FillfromXML parses the lab XML into Add calls, and
 * ToXML writes back the same shape. The query methods read the owner lists, and an entry with no
 * owners counts as used by every scenario. RemoveID drops owners and then drops any entry it has
 * left with none.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Xml;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// The database objects the SQL of a lab uses, each with the scenarios and temp tables that use
    /// it. In the lab XML it is (texts in CDATA, HTML-encoded)
    /// &lt;SQLRelatedDBObjs&gt;&lt;SQLRelatedDBObj type="TABLE"&gt;&lt;Database/&gt;&lt;Owner/&gt;&lt;TableName/&gt;
    ///   &lt;ScenarioIDs&gt;1|2&lt;/ScenarioIDs&gt;&lt;TempTableIDs&gt;#t&lt;/TempTableIDs&gt;&lt;/SQLRelatedDBObj&gt;...&lt;/SQLRelatedDBObjs&gt;.
    /// Owner id kinds TempTable and SQLEnv are temp table ids; the other kinds are scenario ids.
    /// An object sent without any owner ids belongs to every scenario.
    /// </summary>
    public class TSQLRelatedDBObjManger
    {
        /// <summary>
        /// One object and its owners.
        /// </summary>
        private class TEntry
        {
            /// <summary>
            /// This holds the instance from the first Add of this object. Later Adds of a matching
            /// object keep this instance and discard theirs.
            /// </summary>
            public TSQLRelatedDBObject DBObject;
            /// <summary>
            /// Add keeps both lists free of duplicates and empty ids.
            /// </summary>
            public List<string> ScenarioIDs = new List<string>();
            public List<string> TempTableIDs = new List<string>();

            /// <summary>
            /// TSQLRelatedDBObject.Clone copies only the identity and dependences, so the copy has
            /// no server information.
            /// </summary>
            public TEntry Clone()
            {
                TEntry lCopy = new TEntry();
                lCopy.DBObject = DBObject.Clone();
                lCopy.ScenarioIDs.AddRange(ScenarioIDs);
                lCopy.TempTableIDs.AddRange(TempTableIDs);
                return lCopy;
            }
        }

        private List<TEntry> FEntries = new List<TEntry>();

        #region Owners
        /// <summary>
        /// TempTable and SQLEnv ids go to the temp table list. Every other kind, including
        /// Scenario, goes to the scenario list.
        /// </summary>
        private static bool IsTempTableKind(BindVarOwnerIDType aIDType)
        {
            return aIDType == BindVarOwnerIDType.TempTable || aIDType == BindVarOwnerIDType.SQLEnv;
        }

        private static List<string> Owners(TEntry aEntry, BindVarOwnerIDType aIDType)
        {
            return IsTempTableKind(aIDType) ? aEntry.TempTableIDs : aEntry.ScenarioIDs;
        }
        #endregion

        #region List
        public int Count
        {
            get { return FEntries.Count; }
        }

        public void Clear()
        {
            FEntries.Clear();
        }

        public TSQLRelatedDBObjManger Clone()
        {
            TSQLRelatedDBObjManger lCopy = new TSQLRelatedDBObjManger();
            foreach (TEntry e in FEntries)
            {
                lCopy.FEntries.Add(e.Clone());
            }
            return lCopy;
        }

        /// <summary>
        /// Records that owner aID uses aObject.
        /// </summary>
        public void Add(TSQLRelatedDBObject aObject, string aID, BindVarOwnerIDType aIDType)
        {
            // The match ignores case and Object_Type. A VIEW and a TABLE with the same database,
            // schema and name therefore share one entry, which keeps the first one's type.
            TEntry lEntry = FEntries.Find(e => e.DBObject.IsSameObject(aObject));
            if (lEntry == null)
            {
                lEntry = new TEntry();
                lEntry.DBObject = aObject;
                FEntries.Add(lEntry);
            }
            List<string> lOwners = Owners(lEntry, aIDType);
            // A null or empty id still creates the entry but adds no owner, which leaves the
            // object belonging to every scenario.
            if (!string.IsNullOrEmpty(aID) && !lOwners.Contains(aID))
            {
                lOwners.Add(aID);
            }
        }

        /// <summary>
        /// The objects scenario aID uses.
        /// </summary>
        public TSQLRelatedDBObjectList GetSQLRelatedObjectsByScenarioID(string aID)
        {
            return GetSQLRelatedObjectsByScenarioID(aID, BindVarOwnerIDType.Scenario);
        }

        /// <summary>
        /// The objects owner aID (of kind aIDType) uses, in the order they were added.
        /// </summary>
        public TSQLRelatedDBObjectList GetSQLRelatedObjectsByScenarioID(string aID, BindVarOwnerIDType aIDType)
        {
            TSQLRelatedDBObjectList lList = new TSQLRelatedDBObjectList();
            foreach (TEntry e in FEntries)
            {
                // For example, an entry with no owners is returned for scenario "3" but not for
                // temp table "#t".
                bool lForAll = !IsTempTableKind(aIDType) && e.ScenarioIDs.Count == 0 && e.TempTableIDs.Count == 0;
                if (lForAll || Owners(e, aIDType).Contains(aID))
                {
                    lList.Add(e.DBObject);
                }
            }
            return lList;
        }

        /// <summary>
        /// Removes owner aID; objects left without owners are dropped.
        /// </summary>
        public void RemoveID(string aID, BindVarOwnerIDType aIDType)
        {
            foreach (TEntry e in FEntries)
            {
                // Remove returns true only when the id was present. An entry that never had owners
                // is therefore never dropped here and stays until Clear.
                if (Owners(e, aIDType).Remove(aID) && e.ScenarioIDs.Count == 0 && e.TempTableIDs.Count == 0)
                {
                    e.DBObject = null;
                }
            }
            // Emptied entries are marked with null during the loop and removed afterwards, because
            // FEntries cannot be changed while foreach walks it.
            FEntries.RemoveAll(e => e.DBObject == null);
        }

        public void RemoveID(List<string> aIDs, BindVarOwnerIDType aIDType)
        {
            if (aIDs == null)
            {
                return;
            }
            foreach (string lID in aIDs)
            {
                RemoveID(lID, aIDType);
            }
        }
        #endregion

        #region XML
        /// <summary>
        /// Adds the objects of a SQLRelatedDBObjs element (see the class summary) to the list.
        /// </summary>
        public void FillfromXML(string aXML)
        {
            if (string.IsNullOrEmpty(aXML))
            {
                return;
            }
            XmlDocument lDoc = new XmlDocument();
            lDoc.LoadXml(aXML);
            // GetElementsByTagName finds the elements at any depth. Each element builds a new
            // object, and Add merges it with any earlier match.
            foreach (XmlElement lNode in lDoc.GetElementsByTagName("SQLRelatedDBObj"))
            {
                // The type is upper-cased, so "table" and "TABLE" read alike.
                TSQLRelatedDBObject lObject = new TSQLRelatedDBObject(
                    ReadValue(lNode, "TableName", "name"), ReadValue(lNode, "Type", "type").ToUpperInvariant(),
                    ReadValue(lNode, "Database", "database"), ReadValue(lNode, "Owner", "user"));
                bool lAdded = false;
                foreach (string lID in SplitIDs(lNode["ScenarioIDs"]))
                {
                    Add(lObject, lID, BindVarOwnerIDType.Scenario);
                    lAdded = true;
                }
                foreach (string lID in SplitIDs(lNode["TempTableIDs"]))
                {
                    Add(lObject, lID, BindVarOwnerIDType.TempTable);
                    lAdded = true;
                }
                // An element with neither id list becomes an ownerless entry, and so belongs to
                // every scenario.
                if (!lAdded)
                {
                    Add(lObject, null, BindVarOwnerIDType.Scenario);
                }
            }
        }

        /// <summary>
        /// The text of child element aElement, else attribute aAttribute, else "".
        /// </summary>
        private static string ReadValue(XmlElement aNode, string aElement, string aAttribute)
        {
            // Child text is HTML-decoded and trimmed. An attribute value is returned as it is, and
            // a missing attribute gives "".
            XmlElement lChild = aNode[aElement];
            if (lChild != null)
            {
                return WebUtility.HtmlDecode(lChild.InnerText).Trim();
            }
            return aNode.GetAttribute(aAttribute);
        }

        private static IEnumerable<string> SplitIDs(XmlElement aNode)
        {
            if (aNode == null)
            {
                yield break;
            }
            // For example, "1| 2||3" yields "1", "2" and "3", because blank pieces are skipped and
            // the others are trimmed.
            foreach (string lID in WebUtility.HtmlDecode(aNode.InnerText).Split('|'))
            {
                if (lID.Trim().Length > 0)
                {
                    yield return lID.Trim();
                }
            }
        }

        private static void WriteText(XmlWriter aWriter, string aTag, string aText)
        {
            aWriter.WriteStartElement(aTag);
            // The text is HTML-encoded inside CDATA, which matches the decode in ReadValue. For
            // example, "a&b" is stored as "a&amp;b" and read back as "a&b".
            aWriter.WriteCData(WebUtility.HtmlEncode(aText ?? string.Empty));
            aWriter.WriteEndElement();
        }

        public string ToXML()
        {
            StringBuilder lSB = new StringBuilder();
            XmlWriterSettings lSettings = new XmlWriterSettings();
            lSettings.OmitXmlDeclaration = true;
            // Fragment conformance allows the result to be embedded in a larger lab document.
            lSettings.ConformanceLevel = ConformanceLevel.Fragment;
            using (XmlWriter lWriter = XmlWriter.Create(lSB, lSettings))
            {
                lWriter.WriteStartElement("SQLRelatedDBObjs");
                foreach (TEntry e in FEntries)
                {
                    lWriter.WriteStartElement("SQLRelatedDBObj");
                    // The type is written as an attribute. ReadValue falls back to the "type"
                    // attribute when no Type child exists, so it reads it back.
                    lWriter.WriteAttributeString("type", e.DBObject.Object_Type);
                    WriteText(lWriter, "Database", e.DBObject.Database);
                    WriteText(lWriter, "Owner", e.DBObject.User);
                    WriteText(lWriter, "TableName", e.DBObject.Name);
                    // An empty list writes an empty element, which SplitIDs reads as no ids. An
                    // ownerless entry therefore stays ownerless after a round trip.
                    WriteText(lWriter, "ScenarioIDs", string.Join("|", e.ScenarioIDs.ToArray()));
                    WriteText(lWriter, "TempTableIDs", string.Join("|", e.TempTableIDs.ToArray()));
                    lWriter.WriteEndElement();
                }
                lWriter.WriteEndElement();
            }
            return lSB.ToString();
        }
        #endregion
    }
}
