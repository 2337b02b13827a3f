/*
 * Serializes one file path as an XML fragment: toXML returns an empty string when no path is set,
 * and otherwise a document with a single RebarFileLoc element whose CDATA holds the HTML-encoded
 * path.
 */
using System;
using System.Text;
using System.Xml;

using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public class LabRebarData
    {
        private string FSTSFilePath = String.Empty;

        public String STSFilePath
        {
            set { FSTSFilePath = value; }
            get { return FSTSFilePath; }
        }

        public string toXML()
        {
            // An empty string, not an empty element, marks the unset path, so callers must read ""
            // as no data.
            if (String.IsNullOrEmpty(FSTSFilePath))
                return String.Empty;

            StringBuilder sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("RebarFileLoc");
                writer.WriteCData(TXMLOperator.HtmlEncode(LabXML.ToStringConversion(this.FSTSFilePath)));
                writer.WriteEndElement();

                writer.Close();
            }
            return sb.ToString();
        }
    }
}
