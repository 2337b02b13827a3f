/*
 * Holds one bind variable together with two lists of owner IDs, one for compile scenarios and one
 * for temp-table scenarios, and round-trips them through a single Bind XML element. FillfromXML,
 * which the string constructor uses, reads the variable's attributes, value and both ID lists from
 * that element. ToXML writes the same shape back, joining each list with '|'. AddID, RemoveID and
 * ContainOwnerID send every ID to one of the two lists according to BindVarOwnerIDType. Clone
 * copies the variable and both lists, while Equals compares only the wrapped BindVariables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data;
using System.Xml;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    [System.Diagnostics.DebuggerDisplay("BindVariableType: BindVariable:{BindVariable} ID count:{ScenarioIDList.Count}")]
    public class BindVariableType
    {
        #region Variable declartion
        private const string FEncodingName = "UTF-8";

        /// <summary>
        /// The wrapped variable; the BindVariables constructor stores the caller's object here by
        /// reference, so changes made through either reference are seen by both.
        /// </summary>
        BindVariables FBindVariable;      
        List<string> FScenarioIDList;       // compile scenarios
        List<string> FTempTableIDList;      // temptabe scenarios
        #endregion

        #region Properties
        public BindVariables BindVariable
        {
            set { this.FBindVariable = value; }
            get { return this.FBindVariable; }
        }
        public List<string> ScenarioIDList
        {
            set { this.FScenarioIDList = value; }
            get { return this.FScenarioIDList; }
        }
        public List<string> TempTableIDList
        {
            set { this.FTempTableIDList = value; }
            get { return this.FTempTableIDList; }
        }
        #endregion
        private System.ComponentModel.ByteConverter byteCon = new System.ComponentModel.ByteConverter();
        #region Constructo
        public BindVariableType()
        {
            FBindVariable = new BindVariables();
            FScenarioIDList = new List<string>();
            FTempTableIDList = new List<string>();
        }

        /// <summary>
        /// this() first creates the two empty ID lists; the default BindVariables it also creates
        /// is then replaced by aBindVariables, which is kept as given, not copied.
        /// </summary>
        public BindVariableType(BindVariables aBindVariables)
            : this()
        {
            FBindVariable = aBindVariables;
        }

        /// <summary>
        /// The lists start empty from this(), so after FillfromXML they hold exactly the IDs read
        /// from aXML.
        /// </summary>
        public BindVariableType(string aXML) :
            this()
        {
            FillfromXML(aXML);
        }
        #endregion

        /// <summary>
        /// Walks every node of aXML and acts on element names alone. The Bind attributes set IsNull
        /// and DataType, BindID and BindName set Id and Name, and the two ID elements append to the
        /// lists. IDs are appended rather than replacing what the lists already hold, so calling
        /// this on a filled object adds to its IDs.
        /// </summary>
        public void FillfromXML(string aXML)
        {
            XmlReader reader = XmlReader.Create(new StringReader(aXML));
            using (reader)
            {
                while (reader.Read())
                {
                    // The closing Bind tag also has this name, but an end element has no
                    // attributes, so the inner loop does nothing there.
                    if (reader.Name.Equals("Bind"))
                    {
                        while (reader.MoveToNextAttribute())
                        {
                            if (reader.Name.Equals("null"))
                            {
                                // Convert.ToBoolean accepts only "True" or "False" in any letter
                                // case, with surrounding spaces allowed, and throws
                                // FormatException for anything else, such as "1".
                                FBindVariable.IsNull = Convert.ToBoolean(reader.Value);
                            }
                            else if (reader.Name.Equals("type"))
                            {
                                FBindVariable.DataType = reader.Value;
                            }
                        }
                    }
                    else if (reader.Name.Equals("BindID"))
                    {
                        FBindVariable.Id = TXMLOperator.readNodeValue(reader);
                    }
                    else if (reader.Name.Equals("BindName"))
                    {
                        FBindVariable.Name = TXMLOperator.readNodeValue(reader);
                    }
                    else if (reader.Name.Equals("BindValue"))
                    {
                        // IsNull comes from the attribute on the Bind element, which the reader
                        // meets before BindValue. A null bind gets DBNull.Value and its content is
                        // not read.
                        if (FBindVariable.IsNull)
                        {
                            FBindVariable.Value = DBNull.Value;
                        }
                        else if (!reader.IsEmptyElement)
                        {
                            // Starts on the BindValue element itself and reads forward to its
                            // closing tag. ReadContentAsObject moves the reader past the content,
                            // which is why the EndElement test follows in the same pass.
                            do
                            {
                                if (reader.NodeType == XmlNodeType.Text)
                                {
                                    // Plain text content is stored as read, without HTML decoding.
                                    FBindVariable.Value = reader.ReadContentAsObject();
                                }
                                // CDATA content goes through TXMLOperator.HtmlDecode, the
                                // counterpart of the TXMLOperator.HtmlEncode call in ToXML.
                                if (reader.NodeType == XmlNodeType.CDATA)
                                {
                                   try
                                    {
                                        FBindVariable.Value = TXMLOperator.HtmlDecode(reader.ReadContentAsObject() + "");
                                    }
                                    catch
                                    {
                                        FBindVariable.Value = TXMLOperator.HtmlDecode(reader.ReadContentAsObject() + "");
                                    }
                                }

                                if (reader.NodeType == XmlNodeType.EndElement)
                                    break;
                            }
                            while (reader.Read());
                        }
                    }
                    else if (reader.Name.Equals("ScenarioIDs"))
                    {
                        string tmpScenarios = TXMLOperator.readNodeValue(reader);
                        // Splits on '|' and skips empty pieces, so "3||7|" yields "3" and "7";
                        // duplicates in the text are kept.
                        string[] tmp = tmpScenarios.Split(new string[] { "|" }, StringSplitOptions.None);
                        foreach (string item in tmp)
                        {
                            if (!String.IsNullOrEmpty(item))
                                FScenarioIDList.Add(item);
                        }
                    }
                    else if (reader.Name.Equals("TempTableIDs"))
                    {
                        string tmpTempTables = TXMLOperator.readNodeValue(reader);
                        string[] tmp = tmpTempTables.Split(new string[] { "|" }, StringSplitOptions.None);
                        foreach (string item in tmp)
                        {
                            if (!String.IsNullOrEmpty(item))
                                FTempTableIDList.Add(item);
                        }
                    }
                }
            }
        }

        public string ToXML()
        {
            // Throws when neither list holds an ID; one non-empty list is enough to serialize.
            if (FScenarioIDList.Count == 0 && FTempTableIDList.Count == 0)
            {
                throw new Exception("Invalid data for toXML. Scenario IDs count is 0.");
            }
            StringBuilder sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("Bind");
                LabXML.WriteAttributeStringIfExist(writer, "null", BindVariable.IsNull);
                LabXML.WriteAttributeStringIfExist(writer, "type", this.BindVariable.DataType);
                LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "BindID", this.BindVariable.Id);
                LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "BindName", this.BindVariable.Name);
                // Value + "" turns null into "", so a null value or one with empty text skips to
                // the general BindValue writer in the else branch.
                if (!String.IsNullOrEmpty(BindVariable.Value + ""))
                {
                    // A DateTime value is written as its ToString text, which follows the current
                    // culture, HTML-encoded into CDATA inside BindValue.
                    if (BindVariable.Value is DateTime)
                    {
                        writer.WriteStartElement("BindValue");
                        if (!String.IsNullOrEmpty(BindVariable.Value + ""))
                            writer.WriteCData(TXMLOperator.HtmlEncode(BindVariable.Value + ""));
                        writer.WriteEndElement();
                    }
                    else
                        LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "BindValue", BindVariable.Value);
                }
                else
                    LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "BindValue", BindVariable.Value);
                // Each list becomes '|'-joined text, e.g. ["3","7"] becomes "3|7", which
                // FillfromXML splits back.
                LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "ScenarioIDs", JoinSpeparateOwnerIDs("|", this.FScenarioIDList));
                LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "TempTableIDs", JoinSpeparateOwnerIDs("|", this.FTempTableIDList));
                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Close();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Encoding.GetEncoding throws ArgumentException for an encoding name it does not know.
        /// </summary>
        public static string ConvertBytesToString(byte[] aBytes, string aEncodingName)
        {
            return Encoding.GetEncoding(aEncodingName).GetString(aBytes);
        }

        /// <summary>
        /// Any aIDType other than ScenarioID removes from the temp-table list. List.Remove drops
        /// only the first match and returns false when the ID is absent.
        /// </summary>
        public bool RemoveID(string aID, BindVarOwnerIDType aIDType)
        {
            if (aIDType == BindVarOwnerIDType.ScenarioID)
                return FScenarioIDList.Remove(aID);
            return FTempTableIDList.Remove(aID);
        }

        /// <summary>
        /// Removes each ID in turn; IDs missing from the list are passed over without error and the
        /// individual results are discarded.
        /// </summary>
        public void RemoveID(List<string> aIDList, BindVarOwnerIDType aIDType)
        {
            foreach (string item in aIDList)
            {
                RemoveID(item, aIDType);
            }

        }

        /// <summary>
        /// can not add same ID
        /// </summary>
        /// <param name="aID"></param>
        /// <param name="aIDType"></param>
        /// <returns></returns>
        public bool AddID(string aID, BindVarOwnerIDType aIDType)
        {
            bool refBool = false;

            // Duplicates are checked only within the list that aIDType selects, so the same ID can
            // sit in both lists.
            if (ContainOwnerID(aID, aIDType))
            {
                refBool = false; // can not duplicate
            }
            else
            {
                // As in RemoveID, any type other than ScenarioID lands in the temp-table list. For
                // a type that is neither ScenarioID nor TempTableID, ContainOwnerID returns false,
                // so the ID is appended without a duplicate check.
                if (aIDType == BindVarOwnerIDType.ScenarioID)
                {
                    FScenarioIDList.Add(aID);
                }
                else
                {
                    FTempTableIDList.Add(aID);
                }
                refBool = true;
            }
            return refBool;
        }

        public bool ContainOwnerID(string aOwnerID, BindVarOwnerIDType aOwnerIDType)
        {
            if (aOwnerIDType == BindVarOwnerIDType.ScenarioID)
            {
                return FScenarioIDList.Contains(aOwnerID);
            }
            else if (aOwnerIDType == BindVarOwnerIDType.TempTableID)
            {
                return FTempTableIDList.Contains(aOwnerID);
            }
            return false;
        }

        /// <summary>
        /// Copies the variable with BindVariables.Clone and builds new lists holding the same ID
        /// strings, so adding or removing IDs on the clone leaves the source untouched.
        /// </summary>
        public BindVariableType Clone()
        {
            BindVariableType tmp = new BindVariableType();
            tmp.BindVariable = BindVariables.Clone(this.FBindVariable);
            tmp.FScenarioIDList.AddRange(this.FScenarioIDList);
            tmp.FTempTableIDList.AddRange(this.FTempTableIDList);
            return tmp;
        }

        /// <summary>
        /// Equality rests only on the wrapped BindVariables, so two objects with different ID lists
        /// compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            BindVariableType var = (BindVariableType)obj;
            return (this.FBindVariable.Equals(var.FBindVariable));
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #region Static methods
        /// <summary>
        /// Always splits on "|" and drops empty pieces, e.g. "a|b||" gives ["a","b"].
        /// </summary>
        public static List<string> SplitSpeparteOwnerIDs(string aSpeparate, string aScenarioIDList)
        {
            List<string> idList = new List<string>();
            string[] tmp = aScenarioIDList.Split(new string[] { "|" }, StringSplitOptions.None);
            foreach (string item in tmp)
            {
                if (!String.IsNullOrEmpty(item))
                    idList.Add(item);
            }
            return idList;
        }

        /// <summary>
        /// A null or empty list gives "". Otherwise items are joined with aSpeparate, e.g.
        /// ["3","7"] with "|" gives "3|7". The first-item test checks whether rt is still empty, so
        /// leading empty items add no separator: ["","5"] gives "5".
        /// </summary>
        public static string JoinSpeparateOwnerIDs(string aSpeparate, List<string> aScenarioIDList)
        {
            if (aScenarioIDList == null || aScenarioIDList.Count == 0)
                return "";

            string rt = "";
            foreach (string item in aScenarioIDList)
            {
                if (String.IsNullOrEmpty(rt))
                    rt = item;
                else
                    rt += aSpeparate + item;
            }

            return rt;
        }
        #endregion
    }
}
