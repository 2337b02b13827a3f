/*
 * Writes a reference scenario id and an optional table name as attributes of a Scenario element
 * inside a Scenarios element, on a writer supplied by the caller.
 */
using System.Xml;
using System.Data.SqlClient;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public class TLabUserDefinedArgumentIndex
    {
        private int FReferenceScenarioID = -1;
        public int ReferenceScenarioID { get { return FReferenceScenarioID; } set { FReferenceScenarioID = value; } }

        private string FTableName = string.Empty;
        public string TableName { get { return FTableName; } set { FTableName = value; } }

        public void ToXML(XmlWriter aWriter)
        {
            aWriter.WriteStartElement("Scenarios");
            aWriter.WriteStartElement("Scenario");

            LabXML.WriteAttributeStringIfExist(aWriter, "id", this.FReferenceScenarioID);

            // TableName starts empty, so this attribute is left out unless a non-empty name is
            // set; null is also left out.
            if (!string.IsNullOrEmpty(this.FTableName))
            {
                LabXML.WriteAttributeStringIfExist(aWriter, "TableName", this.FTableName);
            }

            aWriter.WriteEndElement();
            aWriter.WriteEndElement();


        }
    }
}
