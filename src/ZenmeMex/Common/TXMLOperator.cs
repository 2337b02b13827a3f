using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace ZenmeMex.Common
{
    /// <summary>
    /// XML helpers shared by the readers and writers of the program, usable as plain statics or as
    /// extension methods on XmlReader.
    /// The reader helpers that read one element leave the reader on that element's end tag (or on
    /// the element itself when it is empty), so a following reader.Read() moves to the next node
    /// and no sibling is skipped.
    /// </summary>
    public static class TXMLOperator
    {
        #region Constants

        private const string C_MessageType = "MessageType";

        #endregion

        #region Reply envelope

        /// <summary>
        /// The kind of an engine reply: the MessageType attribute of the root element. A root with
        /// no such attribute is Content; empty text, malformed XML or an unknown name is Invalid.
        /// </summary>
        public static TMessageType getMessageType(string aXML)
        {
            if (string.IsNullOrEmpty(aXML))
            {
                return TMessageType.Invalid;
            }
            try
            {
                using (StringReader lStringReader = new StringReader(aXML))
                using (XmlReader lReader = XmlReader.Create(lStringReader))
                {
                    lReader.MoveToContent();
                    if (lReader.NodeType != XmlNodeType.Element)
                    {
                        return TMessageType.Invalid;
                    }
                    string lType = lReader.GetAttribute(C_MessageType);
                    if (string.IsNullOrEmpty(lType))
                    {
                        return TMessageType.Content;
                    }
                    TMessageType lResult;
                    if (Enum.TryParse<TMessageType>(lType.Trim(), true, out lResult) && Enum.IsDefined(typeof(TMessageType), lResult))
                    {
                        return lResult;
                    }
                    return TMessageType.Invalid;
                }
            }
            catch (XmlException)
            {
                return TMessageType.Invalid;
            }
        }

        #endregion

        #region Writing

        /// <summary>
        /// Settings for XML built inside the program and pasted into other XML: no XML
        /// declaration, no indentation. A new object each time, so a caller may change it.
        /// </summary>
        public static XmlWriterSettings InterWriteSettings
        {
            get
            {
                XmlWriterSettings lSettings = new XmlWriterSettings();
                lSettings.OmitXmlDeclaration = true;
                lSettings.Indent = false;
                lSettings.Encoding = new UTF8Encoding(false);
                return lSettings;
            }
        }

        /// <summary>
        /// Writes &lt;aName&gt;aValue&lt;/aName&gt;. With aHTMLEncodeInCData the value is
        /// HTML-encoded and written as CDATA, which readNodeValue decodes again. Null is written
        /// as empty.
        /// </summary>
        public static void WriteNode(XmlWriter aWriter, string aName, string aValue, bool aHTMLEncodeInCData)
        {
            aWriter.WriteStartElement(aName);
            if (aHTMLEncodeInCData)
            {
                aWriter.WriteCData(HtmlEncode(aValue ?? ""));
            }
            else
            {
                aWriter.WriteString(aValue ?? "");
            }
            aWriter.WriteEndElement();
        }

        public static string HtmlEncode(string aText)
        {
            return aText == null ? "" : WebUtility.HtmlEncode(aText);
        }

        public static string HtmlDecode(string aText)
        {
            return aText == null ? "" : WebUtility.HtmlDecode(aText);
        }

        #endregion

        #region Reading

        /// <summary>
        /// Reads forward to the next element named aName, the current node included. True when
        /// found (the reader is on it); false at the end of the document.
        /// </summary>
        public static bool gotoNode(this XmlReader aReader, string aName)
        {
            if (aReader.NodeType == XmlNodeType.Attribute)
            {
                aReader.MoveToElement();
            }
            if (aReader.ReadState == ReadState.Initial)
            {
                aReader.Read();
            }
            while (!aReader.EOF)
            {
                if (aReader.NodeType == XmlNodeType.Element && aReader.Name == aName)
                {
                    return true;
                }
                if (!aReader.Read())
                {
                    break;
                }
            }
            return false;
        }

        /// <summary>
        /// The text of the current element (all its text and CDATA, HTML-decoded, since text
        /// values are written HTML-encoded). Called on an attribute, it reads the attribute's
        /// element.
        /// </summary>
        public static string readNodeValue(this XmlReader aReader)
        {
            if (aReader.NodeType == XmlNodeType.Attribute)
            {
                aReader.MoveToElement();
            }
            if (aReader.NodeType != XmlNodeType.Element)
            {
                return HtmlDecode(aReader.Value);
            }
            if (aReader.IsEmptyElement)
            {
                return "";
            }
            StringBuilder lText = new StringBuilder();
            using (XmlReader lSubTree = aReader.ReadSubtree())
            {
                while (lSubTree.Read())
                {
                    switch (lSubTree.NodeType)
                    {
                        case XmlNodeType.Text:
                        case XmlNodeType.CDATA:
                        case XmlNodeType.SignificantWhitespace:
                        case XmlNodeType.Whitespace:
                            lText.Append(lSubTree.Value);
                            break;
                    }
                }
            }
            return HtmlDecode(lText.ToString());
        }

        /// <summary>
        /// The current element with everything inside it, as XML text.
        /// </summary>
        public static string readNodeTreeString(this XmlReader aReader)
        {
            if (aReader.NodeType == XmlNodeType.Attribute)
            {
                aReader.MoveToElement();
            }
            if (aReader.NodeType != XmlNodeType.Element)
            {
                return "";
            }
            using (XmlReader lSubTree = aReader.ReadSubtree())
            {
                lSubTree.MoveToContent();
                return lSubTree.ReadOuterXml();
            }
        }

        /// <summary>
        /// The current element's text as a date; an empty or unreadable value gives
        /// DateTime.MinValue.
        /// </summary>
        public static DateTime readNodeValueToDateTime(this XmlReader aReader)
        {
            return ToDateTime(readNodeValue(aReader));
        }

        /// <summary>
        /// The named attribute of the current element as a date; a missing, empty or unreadable
        /// value gives DateTime.MinValue. The reader does not move.
        /// </summary>
        public static DateTime readAttributeToDateTime(this XmlReader aReader, string aAttributeName)
        {
            return ToDateTime(aReader.GetAttribute(aAttributeName));
        }

        /// <summary>
        /// Reads a date written in the invariant or ISO form, then in the user's form.
        /// </summary>
        private static DateTime ToDateTime(string aValue)
        {
            DateTime lResult;
            if (string.IsNullOrEmpty(aValue))
            {
                return DateTime.MinValue;
            }
            if (DateTime.TryParse(aValue, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out lResult))
            {
                return lResult;
            }
            if (DateTime.TryParse(aValue, CultureInfo.CurrentCulture, DateTimeStyles.None, out lResult))
            {
                return lResult;
            }
            return DateTime.MinValue;
        }

        #endregion
    }
}
