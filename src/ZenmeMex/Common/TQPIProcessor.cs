using System;
using System.IO;
using System.Text;
using System.Xml;

namespace ZenmeMex.Common
{
    /// <summary>
    /// Builds the XML that carries data back to a calling tool.
    /// </summary>
    public static class TQPIProcessor
    {
        private const string C_Return = "Return";
        private const string C_SQLText = "SQLText";

        /// <summary>
        /// &lt;Return&gt;&lt;SQLText&gt;aSQLText&lt;/SQLText&gt;&lt;/Return&gt;, the text escaped.
        /// </summary>
        public static string ConstructReturnSQLTextXML(string aSQLText)
        {
            StringBuilder lSB = new StringBuilder();
            XmlWriterSettings lSettings = new XmlWriterSettings();
            lSettings.OmitXmlDeclaration = true;
            using (XmlWriter w = XmlWriter.Create(lSB, lSettings))
            {
                w.WriteStartElement(C_Return);
                w.WriteElementString(C_SQLText, aSQLText ?? string.Empty);
                w.WriteEndElement();
            }
            return lSB.ToString();
        }
    }
}
