/*
 * Holds one bind variable and turns it into a T-SQL literal or into one Bind XML element, and back
 * again. ToXMLNode and FillfromXMLLastModifyVars are a pair: each text is HTML-encoded inside
 * CDATA on write and decoded on read, and a null bind travels in the null attribute rather than in
 * the value. After a round trip the value is a string, or DBNull, whatever its type was before, so
 * ToSQLLiteral then quotes it as N'...'. Clone gives a copy whose fields can be changed without
 * touching the source.
 */
using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml;

namespace ZenmeMex.SQLSvr.Business.Common
{
    /// <summary>
    /// One bind variable: id, name (e.g. @p1), SQL data type, value (DBNull when IsNull) and its
    /// owners ("|"-joined scenario or temp table ids). In the lab XML a bare bind (LastModifyVars)
    /// is &lt;Bind null="True|False" type="int"&gt;&lt;BindID/&gt;&lt;BindName/&gt;&lt;BindValue/&gt;&lt;/Bind&gt;,
    /// each text in CDATA, HTML-encoded.
    /// </summary>
    public class BindVariables
    {
        #region Fields
        private string FId;
        private string FName;
        private string FDataType;
        private bool FIsNull;
        private object FValue;
        private string FOwner = string.Empty;
        #endregion

        #region Properties
        public string Id
        {
            get { return FId; }
            set { FId = value; }
        }

        public string Name
        {
            get { return FName; }
            set { FName = value; }
        }

        public string DataType
        {
            get { return FDataType; }
            set { FDataType = value; }
        }

        public bool IsNull
        {
            get { return FIsNull; }
            set { FIsNull = value; }
        }

        public object Value
        {
            get { return FValue; }
            set { FValue = value; }
        }

        /// <summary>
        /// The ids of the owners, joined with "|".
        /// </summary>
        public string Owner
        {
            get { return FOwner; }
            // Null is stored as empty, so Owner never returns null.
            set { FOwner = value ?? string.Empty; }
        }
        #endregion

        #region Methods
        public BindVariables Clone()
        {
            // MemberwiseClone copies the fields only, so a reference-type Value object is shared
            // with the copy.
            return (BindVariables)MemberwiseClone();
        }

        public static BindVariables Clone(BindVariables aSource)
        {
            return aSource == null ? null : aSource.Clone();
        }

        /// <summary>
        /// The value as a T-SQL literal: NULL, a number as is, anything else as N'text'.
        /// </summary>
        public string ToSQLLiteral()
        {
            if (FIsNull || FValue == null || FValue is DBNull)
            {
                return "NULL";
            }
            if (FValue is DateTime)
            {
                return "'" + ((DateTime)FValue).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            }
            string lText = Convert.ToString(FValue, CultureInfo.InvariantCulture);
            decimal lNumber;
            // A non-string value whose invariant text parses as a decimal goes out bare: int 42
            // gives 42 and double 1E+20 gives 1E+20. A string "42" still becomes N'42', and a bool
            // becomes N'True'.
            if (!(FValue is string) && decimal.TryParse(lText, NumberStyles.Float, CultureInfo.InvariantCulture, out lNumber))
            {
                return lText;
            }
            // Single quotes are doubled, so O'Brien gives N'O''Brien'.
            return "N'" + lText.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Reads a bare Bind element (see the class summary).
        /// </summary>
        public void FillfromXMLLastModifyVars(string aXML)
        {
            XmlDocument lDoc = new XmlDocument();
            lDoc.LoadXml(aXML);
            XmlElement lRoot = lDoc.DocumentElement;
            bool lNull;
            // bool.TryParse ignores case; a missing or unparsable attribute counts as not null.
            FIsNull = bool.TryParse(lRoot.GetAttribute("null"), out lNull) && lNull;
            // Without a type attribute the DataType already held is kept.
            if (lRoot.HasAttribute("type"))
            {
                FDataType = lRoot.GetAttribute("type");
            }
            XmlElement lNode = lRoot["BindID"];
            // A missing child element leaves its field as it was.
            if (lNode != null) FId = WebUtility.HtmlDecode(lNode.InnerText);
            lNode = lRoot["BindName"];
            if (lNode != null) FName = WebUtility.HtmlDecode(lNode.InnerText);
            lNode = lRoot["BindValue"];
            if (FIsNull)
            {
                FValue = DBNull.Value;
            }
            else if (lNode != null)
            {
                // The value is stored as decoded text; its earlier type is not restored.
                FValue = WebUtility.HtmlDecode(lNode.InnerText);
            }
        }

        /// <summary>
        /// Writes the bare Bind element (see the class summary).
        /// </summary>
        public string ToXMLNode()
        {
            StringBuilder lSB = new StringBuilder();
            XmlWriterSettings lSettings = new XmlWriterSettings();
            lSettings.OmitXmlDeclaration = true;
            // The writer is disposed, and so flushed, before the builder is read, which is why
            // ToString comes after the using block.
            using (XmlWriter lWriter = XmlWriter.Create(lSB, lSettings))
            {
                lWriter.WriteStartElement("Bind");
                lWriter.WriteAttributeString("null", FIsNull ? "True" : "False");
                if (FDataType != null)
                {
                    lWriter.WriteAttributeString("type", FDataType);
                }
                WriteCData(lWriter, "BindID", FId);
                WriteCData(lWriter, "BindName", FName);
                // DateTime uses the same format as ToSQLLiteral. A null bind writes an empty
                // BindValue, and the reader turns it into DBNull through the null attribute.
                string lValue = FIsNull || FValue == null || FValue is DBNull ? string.Empty
                    : (FValue is DateTime ? ((DateTime)FValue).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)
                    : Convert.ToString(FValue, CultureInfo.InvariantCulture));
                WriteCData(lWriter, "BindValue", lValue);
                lWriter.WriteEndElement();
            }
            return lSB.ToString();
        }

        private static void WriteCData(XmlWriter aWriter, string aTag, string aText)
        {
            aWriter.WriteStartElement(aTag);
            // HTML-encoding turns > into &gt;, so the text can never hold the CDATA end marker
            // ]]>. A null text is written as empty and reads back as an empty string, not null.
            aWriter.WriteCData(WebUtility.HtmlEncode(aText ?? string.Empty));
            aWriter.WriteEndElement();
        }

        public override string ToString()
        {
            return FName ?? string.Empty;
        }
        #endregion
    }
}
