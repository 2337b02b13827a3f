/*
 * Models one statement of the SQL environment that makes or drops a temp table. The XML
 * constructor reads a TempTable element, and ToXML writes the same shape back, so a round trip
 * keeps every field. Both SQL texts are HTML-encoded inside CDATA when written and decoded when
 * read. GetSQL turns the statement into a runnable batch, putting a DECLARE and SET before it for
 * each named bind variable. Missing or unparsable attributes fall back to id -1, StepOrder 0 and
 * StatementType Unknown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// A statement of the SQL environment that makes (or drops) a temp table the lab's SQL uses.
    /// In the lab XML it is
    /// &lt;TempTable id="n" name="#t" StepOrder="n" StatementType="CreateTable|SELECT|DropTable|Unknown"&gt;
    ///   &lt;SQL&gt;CDATA, HTML-encoded&lt;/SQL&gt;&lt;FormattedSQL&gt;CDATA, HTML-encoded&lt;/FormattedSQL&gt;
    ///   &lt;Dependency&gt;#other&lt;/Dependency&gt;...&lt;/TempTable&gt;.
    /// </summary>
    public class TTempTable
    {
        #region Fields
        private int FID;
        private string FName;
        private int FStepOrder;
        private TSQLStatementType FStatementType = TSQLStatementType.Unknown;
        private string FSQLScript;
        /// <summary>
        /// "" means the engine has not formatted the statement; GetSQL then falls back to
        /// FSQLScript, and ToXML leaves out the FormattedSQL element.
        /// </summary>
        private string FFormartedSQL = string.Empty;
        private List<string> FDependencyList = new List<string>();
        #endregion

        #region Constructors
        public TTempTable(int aID, string aName, string aSQLScript)
        {
            FID = aID;
            FName = aName ?? string.Empty;
            FSQLScript = aSQLScript ?? string.Empty;
        }

        /// <summary>
        /// Reads one TempTable element (see the class summary).
        /// </summary>
        public TTempTable(string aXML)
            : this(-1, string.Empty, string.Empty)
        {
            // The chained constructor has already set every string field to "", so any part
            // missing from the XML stays non-null; malformed XML makes LoadXml throw, and that
            // exception is not caught here.
            XmlDocument lDoc = new XmlDocument();
            lDoc.LoadXml(aXML);
            XmlElement lRoot = lDoc.DocumentElement;
            int lInt;
            FID = int.TryParse(lRoot.GetAttribute("id"), out lInt) ? lInt : -1;
            // GetAttribute returns "" for a missing attribute, so the name is never null.
            FName = lRoot.GetAttribute("name");
            FStepOrder = int.TryParse(lRoot.GetAttribute("StepOrder"), out lInt) ? lInt : 0;
            TSQLStatementType lType;
            // The match ignores case, so "droptable" reads as DropTable; an unknown text gives
            // Unknown.
            FStatementType = Enum.TryParse<TSQLStatementType>(lRoot.GetAttribute("StatementType"), true, out lType) ? lType : TSQLStatementType.Unknown;
            XmlElement lSQL = lRoot["SQL"];
            // The indexer finds the first child element named SQL. Its InnerText is the raw CDATA
            // text, and HtmlDecode undoes the encoding that ToXML applied.
            FSQLScript = lSQL == null ? string.Empty : WebUtility.HtmlDecode(lSQL.InnerText);
            XmlElement lFormatted = lRoot["FormattedSQL"];
            FFormartedSQL = lFormatted == null ? string.Empty : WebUtility.HtmlDecode(lFormatted.InnerText);
            foreach (XmlNode n in lRoot.ChildNodes)
            {
                // Only direct child elements are read. A Dependency with blank text is skipped,
                // and the others are stored trimmed.
                if (n.NodeType == XmlNodeType.Element && n.Name == "Dependency" && n.InnerText.Trim().Length > 0)
                {
                    FDependencyList.Add(n.InnerText.Trim());
                }
            }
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

        /// <summary>
        /// Position of the statement in the SQL environment; statements run in this order.
        /// </summary>
        public int StepOrder
        {
            get { return FStepOrder; }
            set { FStepOrder = value; }
        }

        public TSQLStatementType StatementType
        {
            get { return FStatementType; }
            set { FStatementType = value; }
        }

        /// <summary>
        /// The statement as the user gave it.
        /// </summary>
        public string SQLScript
        {
            get { return FSQLScript; }
            set { FSQLScript = value ?? string.Empty; }
        }

        /// <summary>
        /// The statement as the engine formatted it; "" when not formatted.
        /// </summary>
        public string FormartedSQL
        {
            get { return FFormartedSQL; }
            set { FFormartedSQL = value ?? string.Empty; }
        }

        /// <summary>
        /// Names of the temp tables this statement reads.
        /// </summary>
        public List<string> DependencyList
        {
            get { return FDependencyList; }
            set { FDependencyList = value ?? new List<string>(); }
        }
        #endregion

        #region Methods
        public static TTempTable Clone(TTempTable aSource)
        {
            if (aSource == null)
            {
                return null;
            }
            TTempTable lCopy = new TTempTable(aSource.FID, aSource.FName, aSource.FSQLScript);
            lCopy.FStepOrder = aSource.FStepOrder;
            lCopy.FStatementType = aSource.FStatementType;
            lCopy.FFormartedSQL = aSource.FFormartedSQL;
            // The dependency names go into the copy's own list, so the two objects do not share
            // one list.
            lCopy.FDependencyList.AddRange(aSource.FDependencyList);
            return lCopy;
        }

        /// <summary>
        /// The statement, preceded by a DECLARE and SET for each bind variable it uses so that it
        /// runs on its own.
        /// </summary>
        public string GetSQL(List<BindVariables> aBindVariables)
        {
            StringBuilder lSB = new StringBuilder();
            if (aBindVariables != null)
            {
                foreach (BindVariables lVar in aBindVariables)
                {
                    // Bind variables with no name are skipped, since no DECLARE can be written for
                    // them.
                    if (string.IsNullOrEmpty(lVar.Name))
                    {
                        continue;
                    }
                    // A variable with no data type is declared as sql_variant; for example, name
                    // @id with type int gives "DECLARE @id int;" and then "SET @id = " followed by
                    // its literal.
                    lSB.Append("DECLARE ").Append(lVar.Name).Append(' ').Append(string.IsNullOrEmpty(lVar.DataType) ? "sql_variant" : lVar.DataType).AppendLine(";");
                    lSB.Append("SET ").Append(lVar.Name).Append(" = ").Append(lVar.ToSQLLiteral()).AppendLine(";");
                }
            }
            // The formatted text is used when there is one; otherwise the text the user gave is
            // used.
            lSB.Append(string.IsNullOrEmpty(FFormartedSQL) ? FSQLScript : FFormartedSQL);
            return lSB.ToString();
        }

        public string ToXML()
        {
            StringBuilder lSB = new StringBuilder();
            XmlWriterSettings lSettings = new XmlWriterSettings();
            // The XML declaration is left out so that the element can be embedded in the lab XML.
            lSettings.OmitXmlDeclaration = true;
            using (XmlWriter lWriter = XmlWriter.Create(lSB, lSettings))
            {
                lWriter.WriteStartElement("TempTable");
                // Numbers are written with the invariant culture, so they give culture-independent
                // digits that int.TryParse reads back.
                lWriter.WriteAttributeString("id", FID.ToString(CultureInfo.InvariantCulture));
                lWriter.WriteAttributeString("name", FName);
                lWriter.WriteAttributeString("StepOrder", FStepOrder.ToString(CultureInfo.InvariantCulture));
                lWriter.WriteAttributeString("StatementType", FStatementType.ToString());
                lWriter.WriteStartElement("SQL");
                // The SQL element is always written, even when the script is empty. The text is
                // HTML-encoded before it goes into CDATA, which the constructor decodes.
                lWriter.WriteCData(WebUtility.HtmlEncode(FSQLScript));
                lWriter.WriteEndElement();
                // The FormattedSQL element is written only when there is formatted text, which
                // matches the reader's "" default.
                if (!string.IsNullOrEmpty(FFormartedSQL))
                {
                    lWriter.WriteStartElement("FormattedSQL");
                    lWriter.WriteCData(WebUtility.HtmlEncode(FFormartedSQL));
                    lWriter.WriteEndElement();
                }
                foreach (string lDependency in FDependencyList)
                {
                    // WriteElementString escapes the name itself, and the reader trims it and
                    // drops blank entries.
                    lWriter.WriteElementString("Dependency", lDependency);
                }
                lWriter.WriteEndElement();
            }
            return lSB.ToString();
        }

        public override string ToString()
        {
            return FName;
        }
        #endregion
    }
}
