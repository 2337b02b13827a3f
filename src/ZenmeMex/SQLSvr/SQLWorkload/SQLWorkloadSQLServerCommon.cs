using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.SQLLab;

namespace ZenmeMex.SQLSvr.SQLWorkload
{
    /// <summary>
    /// Reading of the workload XML the engine sends back. A scanned statement is
    ///   &lt;ScannedSQL ID="0" Offset="0" Length="25" CorrectOffset="0" Valid="T" SQLType="SELECT"&gt;
    ///     &lt;SQLText&gt;select ...&lt;/SQLText&gt;
    ///     &lt;Message&gt;why it cannot be tuned (only when Valid="F")&lt;/Message&gt;
    ///     &lt;TempTableList&gt;&lt;TempTable .../&gt;...&lt;/TempTableList&gt;   (optional, TTempTable XML)
    ///     &lt;Binds&gt;&lt;Bind .../&gt;...&lt;/Binds&gt;                        (optional, BindVariableList XML,
    ///                                                         owners are the statement's ID)
    ///   &lt;/ScannedSQL&gt;
    /// CorrectOffset defaults to Offset.
    /// </summary>
    public static class SQLWorkloadSQLServerCommon
    {
        public const string C_ScannedSQL = "ScannedSQL";

        /// <summary>
        /// Reads the ScannedSQL element the reader is on. The reader is left on that element's
        /// end (or on the element itself when it is empty), so the caller's next Read moves past
        /// it.
        /// </summary>
        public static void Read(XmlReader aReader, out ScannedSQL aScannedSQL)
        {
            aScannedSQL = new ScannedSQL();
            if (aReader.NodeType != XmlNodeType.Element)
            {
                aReader.MoveToContent();
            }
            aScannedSQL.ID = aReader.GetAttribute("ID") ?? string.Empty;
            aScannedSQL.Offset = ReadInt(aReader.GetAttribute("Offset"), 0);
            aScannedSQL.Length = ReadInt(aReader.GetAttribute("Length"), 0);
            aScannedSQL.CorrectOffset = ReadInt(aReader.GetAttribute("CorrectOffset"), aScannedSQL.Offset);
            string lValid = aReader.GetAttribute("Valid");
            aScannedSQL.IsValid = lValid == null || ZenmeMex.Preferences.TParaBase.ToBool(lValid);
            aScannedSQL.SQLType = aReader.GetAttribute("SQLType") ?? string.Empty;
            if (aReader.IsEmptyElement)
            {
                return;
            }

            using (XmlReader lSub = aReader.ReadSubtree())
            {
                lSub.Read();
                lSub.Read();
                while (!lSub.EOF)
                {
                    if (lSub.NodeType != XmlNodeType.Element || lSub.Depth != 1)
                    {
                        lSub.Read();
                        continue;
                    }
                    // Each branch leaves the reader on the node after the element it read.
                    switch (lSub.Name)
                    {
                        case "SQLText":
                            aScannedSQL.SQLText = lSub.ReadElementContentAsString();
                            break;
                        case "Message":
                            aScannedSQL.Message = lSub.ReadElementContentAsString();
                            break;
                        case "TempTableList":
                            aScannedSQL.TempTableList = ReadTempTables(lSub.ReadOuterXml());
                            break;
                        case "Binds":
                            aScannedSQL.BindVarList = ReadBinds(lSub.ReadOuterXml(), aScannedSQL.ID);
                            break;
                        default:
                            lSub.Skip();
                            break;
                    }
                }
            }
        }

        private static List<TTempTable> ReadTempTables(string aXml)
        {
            List<TTempTable> lResult = new List<TTempTable>();
            XmlDocument lDoc = new XmlDocument();
            lDoc.LoadXml(aXml);
            foreach (XmlNode lNode in lDoc.DocumentElement.ChildNodes)
            {
                if (lNode.NodeType == XmlNodeType.Element && lNode.Name == "TempTable")
                {
                    lResult.Add(new TTempTable(lNode.OuterXml));
                }
            }
            return lResult;
        }

        private static List<BindVariables> ReadBinds(string aXml, string aID)
        {
            BindVariableList lList = new BindVariableList(aXml);
            return lList.GetBindVariablesByID(aID, BindVarOwnerIDType.ScenarioID);
        }

        private static int ReadInt(string aText, int aDefault)
        {
            int lResult;
            return int.TryParse(aText, NumberStyles.Integer, CultureInfo.InvariantCulture, out lResult) ? lResult : aDefault;
        }
    }
}
