/*
 * Tracks which cursor settings apply to each scenario of a statement and stores them as XML.
 * TCursorInfo is a set of flags for one cursor declaration and renders them as SQL-92 or
 * Transact-SQL argument text. TCursorType pairs one TCursorInfo with the scenario IDs that use it,
 * split into an enabled list and a disabled list. TCursorList holds the TCursorType entries; its
 * AddOrUpdateCursor first takes a scenario ID off the entry holding it and then finds or creates
 * the entry with matching flags. TCursorList.ToXML nests each entry's XML inside a Cursors
 * element, and the XML constructors rebuild the same structure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;

using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// bolSQL92 and bolTransact select the syntax family, and the other flags select arguments
    /// within it. bolCursor decides whether TCursorType and TCursorList put a scenario in the
    /// enable list or the disable list, but it is not part of Equals.
    /// </summary>
    public class TCursorInfo
    {
        //SQL Server Cursor Arguments instruction
        public const string C_FAST_FROWARD = "FAST FORWARD";
        public const string C_FROWARD_ONLY = "FORWARD ONLY";
        public const string C_SCROLL = "SCROLL";
        public const string C_STATIC = "STATIC";
        public const string C_KEYSET = "KEYSET";
        public const string C_DYNMIC = "DYNMIC";
        public const string C_READONLY = "READ ONLY";
        public const string C_SCROLL_LOCKS = "SCROLL LOCKS";
        public const string C_OPTIMISTIC = "OPTIMISTIC";

        //SQL-92 Cursor Arguments 
        public const string C_INSENSITIVE = "INSENSITIVE";

        //SQL Cursor chart type
        public const string C_SQL92 = "SQL-92";
        public const string C_TRANSACT = "Transact-SQL Extended";
        /// <summary>
        /// Separator placed after every Transact-SQL argument; ToArgumentsString trims its
        /// characters from both ends at the end.
        /// </summary>
        public const string C_SPLITCHART = ", ";

        //statements
        public bool bolCursor;     //Statement has cursor or not

        //Cursor Type
        public bool bolSQL92;
        public bool bolInsensitive;
        public bool bolScroll92;

        //Transact
        public bool bolTransact;
        public bool bolFastForward;
        public bool bolForwardOnly;
        public bool bolScroll;
        public bool bolStatic;
        public bool bolKeyset;
        public bool bolDynamic;
        public bool bolReadOnly;
        public bool bolScrollLocks;
        public bool bolOptimiztic;

        /// <summary>
        /// With these defaults ToArgumentsString returns "" and ToTypeString returns "SQL-92".
        /// </summary>
        public TCursorInfo()
        {
            bolCursor = true;
            //for cursor type
            bolSQL92 = true;
            bolInsensitive = false;
            bolScroll92 = false;
            bolTransact = false;

            //Transact
            bolFastForward = false;
            bolForwardOnly = false;
            bolScroll = false;
            bolStatic = false;
            bolKeyset = false;
            bolDynamic = false;
            bolReadOnly = false;
            bolScrollLocks = false;
            bolOptimiztic = false;
        }

        /// <summary>
        /// When bolTransact is set the SQL-92 flags are ignored. Each set Transact flag appends its
        /// keyword and ", " in a fixed order, e.g. bolStatic and bolReadOnly give "STATIC, READ
        /// ONLY, ", which the final Trim reduces to "STATIC, READ ONLY".
        /// </summary>
        public string ToArgumentsString()
        {
            StringBuilder sb = new StringBuilder();
            if (bolTransact)
            {
                if (bolFastForward) { sb.Append(C_FAST_FROWARD + C_SPLITCHART); }
                if (bolForwardOnly) { sb.Append(C_FROWARD_ONLY + C_SPLITCHART); }
                if (bolScroll) { sb.Append(C_SCROLL + C_SPLITCHART); }
                if (bolStatic) { sb.Append(C_STATIC + C_SPLITCHART); }
                if (bolKeyset) { sb.Append(C_KEYSET + C_SPLITCHART); }
                if (bolDynamic) { sb.Append(C_DYNMIC + C_SPLITCHART); }
                if (bolReadOnly) { sb.Append(C_READONLY + C_SPLITCHART); }
                if (bolScrollLocks) { sb.Append(C_SCROLL_LOCKS + C_SPLITCHART); }
                if (bolOptimiztic) { sb.Append(C_OPTIMISTIC + C_SPLITCHART); }
                
            }
            else if (bolSQL92)
            {
                // Only one SQL-92 argument is written: SCROLL wins over INSENSITIVE when both
                // flags are set.
                if (bolScroll92) { sb.Append(C_SCROLL); }
                else if (bolInsensitive) { sb.Append(C_INSENSITIVE); }
            }

            // Trim treats ',' and ' ' as a set of characters, so it strips any run of them at
            // either end, not only one ", " suffix.
            return sb.ToString().Trim(C_SPLITCHART.ToCharArray());
        }

        /// <summary>
        /// Checks bolSQL92 first, so with both family flags set this returns SQL-92 while
        /// ToArgumentsString lists Transact-SQL arguments. With neither flag set it returns "".
        /// </summary>
        public string ToTypeString()
        {
            if (bolSQL92) return C_SQL92;
            else if (bolTransact) return C_TRANSACT;
            else return string.Empty;
        }

        /// <summary>
        /// Compares every flag except bolCursor, so an enabled and a disabled use of the same
        /// settings match the same entry in TCursorList.IndexOf.
        /// </summary>
        public override bool Equals(object obj)
        {
            TCursorInfo cInfo = (TCursorInfo)obj;
            return (this.bolDynamic == cInfo.bolDynamic &&
                    this.bolFastForward == cInfo.bolFastForward &&
                    this.bolForwardOnly == cInfo.bolForwardOnly &&
                    this.bolInsensitive == cInfo.bolInsensitive &&
                    this.bolKeyset == cInfo.bolKeyset &&
                    this.bolOptimiztic == cInfo.bolOptimiztic &&
                    this.bolReadOnly == cInfo.bolReadOnly &&
                    this.bolScroll == cInfo.bolScroll &&
                    this.bolScroll92 == cInfo.bolScroll92 &&
                    this.bolScrollLocks == cInfo.bolScrollLocks &&
                    this.bolSQL92 == cInfo.bolSQL92 &&
                    this.bolStatic == cInfo.bolStatic &&
                    this.bolTransact == cInfo.bolTransact);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// One distinct cursor setting and the scenario IDs that use it. IDs in EnableScenarioList were
    /// added with bolCursor true, and those in DisableScenarioList with bolCursor false.
    /// </summary>
    public class TCursorType
    {       
        private TCursorInfo FCursorInfo;
        private List<int> FEnableScenarioList;
        private List<int> FDisableScenarioList;

        public TCursorInfo CursorInfo
        {
            set { this.FCursorInfo = value; }
            get { return this.FCursorInfo; }
        }

        public List<int> EnableScenarioList
        {
            set { this.FEnableScenarioList = value; }
            get { return this.FEnableScenarioList; }
        }

        public List<int> DisableScenarioList
        {
            set { this.FDisableScenarioList = value; }
            get { return this.FDisableScenarioList; }
        }

        public TCursorType()
        {
            FCursorInfo = new TCursorInfo();
            FEnableScenarioList = new List<int>();
            FDisableScenarioList = new List<int>();
        }

        /// <summary>
        /// Parses the XML of one Cursor element in the shape that ToXML writes.
        /// </summary>
        public TCursorType(string aXML)
            : this()
        {
            FillfromXML(aXML);
        }

        /// <summary>
        /// An entry with no scenario IDs serializes to "", so TCursorList.ToXML leaves out entries
        /// emptied by RemoveScenarioID. bolCursor itself is not written; it is recovered for each
        /// scenario from the list that holds the ID.
        /// </summary>
        public string ToXML()
        {
            if (FDisableScenarioList.Count == 0 && FEnableScenarioList.Count == 0)
                return string.Empty;

            StringBuilder sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                writer.WriteStartDocument();

                //one cursor type
                writer.WriteStartElement("Cursor");
                LabXML.WriteAttributeStringIfExist(writer, "sql92", this.FCursorInfo.bolSQL92);
                LabXML.WriteAttributeStringIfExist(writer, "insensitive", this.FCursorInfo.bolInsensitive);
                LabXML.WriteAttributeStringIfExist(writer, "scroll92", this.FCursorInfo.bolScroll92);
                LabXML.WriteAttributeStringIfExist(writer, "transact", this.FCursorInfo.bolTransact);

                LabXML.WriteAttributeStringIfExist(writer, "fastForward", this.FCursorInfo.bolFastForward);
                LabXML.WriteAttributeStringIfExist(writer, "forwardOnly", this.FCursorInfo.bolForwardOnly);
                LabXML.WriteAttributeStringIfExist(writer, "scroll", this.FCursorInfo.bolScroll);
                LabXML.WriteAttributeStringIfExist(writer, "static", this.FCursorInfo.bolStatic);
                LabXML.WriteAttributeStringIfExist(writer, "keyset", this.FCursorInfo.bolKeyset);
                LabXML.WriteAttributeStringIfExist(writer, "dynamic", this.FCursorInfo.bolDynamic);
                LabXML.WriteAttributeStringIfExist(writer, "readOnly", this.FCursorInfo.bolReadOnly);
                LabXML.WriteAttributeStringIfExist(writer, "scrollLocks", this.FCursorInfo.bolScrollLocks);
                LabXML.WriteAttributeStringIfExist(writer, "optimistic", this.FCursorInfo.bolOptimiztic);

                // Each list becomes a wrapper element with one ScenarioIDs child holding the IDs
                // joined by '|', e.g. [2, 5] gives "2|5".
                if (this.FEnableScenarioList.Count > 0)
                {
                    writer.WriteStartElement("EnableScenarioList");
                    string[] tmpScenarios = new string[this.FEnableScenarioList.Count];
                    for (int index = 0; index < this.FEnableScenarioList.Count; index++)
                    {
                        tmpScenarios[index] = this.FEnableScenarioList[index].ToString();
                    }
                    LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "ScenarioIDs", String.Join("|", tmpScenarios));
                    writer.WriteEndElement(); //enable list
                }
                if (this.FDisableScenarioList.Count > 0)
                {
                    writer.WriteStartElement("DisableScenarioList");
                    string[] tmpScenarios = new string[this.FDisableScenarioList.Count];
                    for (int index = 0; index < this.FDisableScenarioList.Count; index++)
                    {
                        tmpScenarios[index] = this.FDisableScenarioList[index].ToString();
                    }
                    LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "ScenarioIDs", String.Join("|", tmpScenarios));
                    writer.WriteEndElement(); //diable list
                }
                //one cursor type
                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Close();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Reads the Cursor attributes into FCursorInfo and the two list elements into the ID
        /// lists. Absent attributes keep the constructor defaults, and bolCursor stays true. Each
        /// attribute that is present must be "True" or "False" in any letter case, or
        /// Convert.ToBoolean throws FormatException.
        /// </summary>
        private void FillfromXML(string aXML)
        {
            string tmp;

            using (StringReader sr = new StringReader(aXML))
            {
                using (XmlReader reader = XmlReader.Create(sr))
                {
                    while (reader.Read())
                    {
                        if (reader.Name.Equals("Cursor"))
                        {
                            while (reader.MoveToNextAttribute())
                            {
                                if (reader.Name.Equals("sql92"))
                                {
                                    tmp = reader.Value;
                                    FCursorInfo.bolSQL92 = Convert.ToBoolean(tmp);
                                }
                                else if (reader.Name.Equals("insensitive"))
                                {
                                    tmp = reader.Value;
                                    FCursorInfo.bolInsensitive = Convert.ToBoolean(tmp);
                                }
                                else if (reader.Name.Equals("scroll92"))
                                {
                                    tmp = reader.Value;
                                    FCursorInfo.bolScroll92 = Convert.ToBoolean(tmp);
                                }
                                else if (reader.Name.Equals("transact"))
                                {
                                    tmp = reader.Value;
                                    FCursorInfo.bolTransact = Convert.ToBoolean(tmp);
                                }
                                else if (reader.Name.Equals("fastForward"))
                                {
                                    tmp = reader.Value;
                                    FCursorInfo.bolFastForward = Convert.ToBoolean(tmp);
                                }
                                else if (reader.Name.Equals("forwardOnly"))
                                {
                                    tmp = reader.Value;
                                    FCursorInfo.bolForwardOnly = Convert.ToBoolean(tmp);
                                }
                                else if (reader.Name.Equals("scroll"))
                                {
                                    tmp = reader.Value;
                                    FCursorInfo.bolScroll = Convert.ToBoolean(tmp);
                                }
                                else if (reader.Name.Equals("static"))
                                {
                                    tmp = reader.Value;
                                    FCursorInfo.bolStatic = Convert.ToBoolean(tmp);
                                }
                                else if (reader.Name.Equals("keyset"))
                                {
                                    tmp = reader.Value;
                                    FCursorInfo.bolKeyset = Convert.ToBoolean(tmp);
                                }
                                else if (reader.Name.Equals("dynamic"))
                                {
                                    tmp = reader.Value;
                                    FCursorInfo.bolDynamic = Convert.ToBoolean(tmp);
                                }
                                else if (reader.Name.Equals("readOnly"))
                                {
                                    tmp = reader.Value;
                                    FCursorInfo.bolReadOnly = Convert.ToBoolean(tmp);
                                }
                                else if (reader.Name.Equals("scrollLocks"))
                                {
                                    tmp = reader.Value;
                                    FCursorInfo.bolScrollLocks = Convert.ToBoolean(tmp);
                                }
                                else if (reader.Name.Equals("optimistic"))
                                {
                                    tmp = reader.Value;
                                    FCursorInfo.bolOptimiztic = Convert.ToBoolean(tmp);
                                }
                            }
                        }
                        else if (reader.Name.Equals("DisableScenarioList"))
                        {
                            // The string from TXMLOperator.readNodeTreeString is parsed again by
                            // ReadScenarioIDList with its own reader.
                            ReadScenarioIDList(TXMLOperator.readNodeTreeString(reader), ref FDisableScenarioList);
                        }
                        else if (reader.Name.Equals("EnableScenarioList"))
                        {
                            ReadScenarioIDList(TXMLOperator.readNodeTreeString(reader), ref FEnableScenarioList);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes the first ScenarioIDs element and converts each '|'-separated piece with
        /// Convert.ToInt32, so "2|5" appends 2 and 5. Empty pieces are not skipped. A missing
        /// ScenarioIDs element leaves "", whose single empty piece makes Convert.ToInt32 throw
        /// FormatException, and a doubled '|' does the same.
        /// </summary>
        private void ReadScenarioIDList(string aXML, ref List<int> aIDList)
        {
            string tmpScenarios = string.Empty;
            XmlReader reader = XmlReader.Create(new StringReader(aXML));
            while (reader.Read())
            {
                if (reader.Name.Equals("ScenarioIDs"))
                {
                    tmpScenarios = TXMLOperator.readNodeValue(reader);
                    break;
                }
            }
            string[] tmp = tmpScenarios.Split(new string[] { "|" }, StringSplitOptions.None);
            foreach (string item in tmp)
            {
                aIDList.Add(Convert.ToInt32(item));
            }
        }

        /// <summary>
        /// The || short-circuits: once the ID is removed from the enable list, the disable list is
        /// not touched. List.Remove takes only the first occurrence, and the result is true if
        /// either list held the ID.
        /// </summary>
        public bool RemoveScenario(int aScenarioID)
        {
            return (this.FEnableScenarioList.Remove(aScenarioID) || this.FDisableScenarioList.Remove(aScenarioID));

        }

        public void RemoveScenario(List<int> aScenarioIDList)
        {
            foreach (int id in aScenarioIDList)
            {
                RemoveScenario(id);
            }
        }

        /// <summary>
        /// The target list follows CursorInfo.bolCursor, so CursorInfo must be set before adding.
        /// </summary>
        public void AddScenario(int aScenarioID)
        {
            if (this.CursorInfo.bolCursor)
                FEnableScenarioList.Add(aScenarioID);
            else
                FDisableScenarioList.Add(aScenarioID);
        }

        /// <summary>
        /// The disable list is checked first. aEnable is false both for a disabled ID and for an ID
        /// in neither list, so only the return value tells those two cases apart.
        /// </summary>
        public bool ContainScenarioID(int aScenarioID, out bool aEnable)
        {
            if (FDisableScenarioList.Contains(aScenarioID))
            {
                aEnable = false;
                return true;
            }
            if (FEnableScenarioList.Contains(aScenarioID))
            {
                aEnable = true;
                return true;
            }
            aEnable = false;
            return false;
        }
    }

    /// <summary>
    /// Keeps the entries in order, and every lookup scans them from the first.
    /// </summary>
    public class TCursorList
    {
        private List<TCursorType> FCursorList;

        //for remember which cursor is updated last time for checking against the command type
        private int FLastUpdatedScenario;

        public List<TCursorType> CursorList
        {
            set { this.FCursorList = value; }
            get { return this.FCursorList; }
        }

        public int Count
        {
            get { return this.FCursorList.Count; }
        }

        public TCursorList()
        {
            this.FCursorList = new List<TCursorType>();
            // FLastUpdatedScenario stays -1 until the first AddOrUpdateCursor. ToXML writes it as
            // the LastUpdatedScenario attribute, but FillfromXML reads only Cursor elements, so a
            // loaded list starts again at -1.
            this.FLastUpdatedScenario = -1;
        }

        public TCursorList(string aXML)
            : this()
        {
            FillfromXML(aXML);
        }

        /// <summary>
        /// Applies the single-ID overload to each ID in order, so FLastUpdatedScenario ends as the
        /// last ID given; an empty list changes nothing.
        /// </summary>
        public void AddOrUpdateCursor(TCursorInfo aCursor, List<int> aScenarioIDList)
        {
            foreach (int id in aScenarioIDList)
            {
                AddOrUpdateCursor(aCursor, id);
            }
        }

        /// <summary>
        /// RemoveScenarioID first takes aScenarioID off the entry that held it, and IndexOf then
        /// finds an entry with equal flags or a new entry is appended. Example: scenario 4 on a
        /// STATIC entry, re-added with KEYSET flags, leaves the STATIC entry in the list, possibly
        /// with empty lists, and appends a KEYSET entry holding 4.
        /// </summary>
        public void AddOrUpdateCursor(TCursorInfo aCursor, int aScenarioID)
        {
            this.FLastUpdatedScenario = aScenarioID;
            RemoveScenarioID(aScenarioID);
            int index = IndexOf(aCursor);
            if (index != -1)
            {
                // For an existing entry, aCursor.bolCursor chooses the list, not the bolCursor of
                // the stored CursorInfo.
                if (aCursor.bolCursor)
                    FCursorList[index].EnableScenarioList.Add(aScenarioID);
                else
                    FCursorList[index].DisableScenarioList.Add(aScenarioID);
            }
            else
            {
                // A new entry stores aCursor itself, not a copy, so later changes to that object
                // also change the entry and its later Equals matches.
                TCursorType tmpCursor = new TCursorType();
                tmpCursor.CursorInfo = aCursor;
                tmpCursor.AddScenario(aScenarioID);
                FCursorList.Add(tmpCursor);
            }
        }

        /// <summary>
        /// Stops at the first entry that held the ID, relying on each ID being in at most one
        /// entry.
        /// </summary>
        public bool RemoveScenarioID(int aScenarioID)
        {
            for (int i = 0; i < FCursorList.Count; i++)
            {
                if (FCursorList[i].RemoveScenario(aScenarioID))
                {
                    return true; //one ID can only be used to one cursor
                }
            }
            return false;
        }

        /// <summary>
        /// Adds aNewID to the same entry and list as aSourceID, checking the disable list first as
        /// ContainScenarioID does, and returns false when no entry holds aSourceID. Unlike
        /// AddOrUpdateCursor, it does not remove aNewID from other entries beforehand.
        /// </summary>
        public bool CloneCursor(int aSourceID, int aNewID)
        {
            bool cloned = false;
            bool refenable;
            foreach (TCursorType cursor in FCursorList)
            {
                if (cursor.ContainScenarioID(aSourceID, out refenable))
                {
                    if (refenable)
                        cursor.EnableScenarioList.Add(aNewID);
                    else
                        cursor.DisableScenarioList.Add(aNewID);
                    cloned = true;
                    break;
                }
            }
            return cloned;
        }

        /// <summary>
        /// Returns the stored TCursorInfo object itself, with bolCursor set from the list that
        /// holds the ID. The change is therefore visible through the entry and through any clone
        /// that shares the object. Returns null when no entry holds the ID.
        /// </summary>
        public TCursorInfo GetCursorByScenarioID(int aScenarioID)
        {
            bool refenable;
            foreach(TCursorType cursor in FCursorList)
            {
                if (cursor.ContainScenarioID(aScenarioID, out refenable))
                {
                    TCursorInfo info = cursor.CursorInfo;
                    info.bolCursor = refenable;
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches by TCursorInfo.Equals, which ignores bolCursor, and returns the first match or
        /// -1.
        /// </summary>
        public int IndexOf(TCursorInfo aCursorInfo)
        {
            for (int i = 0; i < this.FCursorList.Count; i++)
            {
                if (this.FCursorList[i].CursorInfo.Equals(aCursorInfo))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Each entry's XML is inserted with WriteRaw, without escaping; entries with no IDs add
        /// nothing.
        /// </summary>
        public string ToXML()
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("Cursors");
                LabXML.WriteAttributeStringIfExist(writer, "LastUpdatedScenario", this.FLastUpdatedScenario);

                //write all the type and scearios of this statement
                foreach (TCursorType cursor in FCursorList)
                {
                    writer.WriteRaw(cursor.ToXML());
                }

                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Appends a new TCursorType for each Cursor element to the entries already held.
        /// </summary>
        public void FillfromXML(string aXML)
        {
            XmlReader reader = XmlReader.Create(new StringReader(aXML));
            while (reader.Read())
            {
                if (reader.Name.Equals("Cursor"))
                {
                    // TXMLOperator.readNodeTreeString supplies the markup that the TCursorType
                    // constructor parses for this Cursor element.
                    FCursorList.Add(new TCursorType(TXMLOperator.readNodeTreeString(reader)));
                }
            }
        }

        /// <summary>
        /// The list and its TCursorType objects are new; the TCursorInfo objects are shared with
        /// the original.
        /// </summary>
        public TCursorList Clone()
        {
            // FLastUpdatedScenario is copied, and the ID lists are copied element by element, so
            // adding or removing IDs on the clone leaves the source alone.
            TCursorList clone = new TCursorList();
            clone.FLastUpdatedScenario = this.FLastUpdatedScenario;
            foreach (TCursorType cursor in this.FCursorList)
            {
                TCursorType copy = new TCursorType();
                copy.CursorInfo = cursor.CursorInfo;
                copy.EnableScenarioList.AddRange(cursor.EnableScenarioList);
                copy.DisableScenarioList.AddRange(cursor.DisableScenarioList);
                clone.CursorList.Add(copy);
            }
            return clone;
        }
    }
}
