/*
 * Serializes a reference scenario id and the chosen user-defined plan action as attributes of a
 * Scenario element nested in a Scenarios element, on a writer supplied by the caller.
 */
using System;
using System.Xml;
using ZenmeMex.Common;
using System.Data.SqlClient;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public class TLabCreateUserDefinedArgument
    {
        private int FReferenceScenarioID = -1;
        private TActionUserDefinedPlan FUserDefinedPlanAction;
        public TActionUserDefinedPlan UserDefinedPlanAction { get { return FUserDefinedPlanAction; } set { FUserDefinedPlanAction = value; } }
        public int ReferenceScenarioID { get { return FReferenceScenarioID; } set { FReferenceScenarioID = value; } }

        public void ToXML(XmlWriter aWriter)
        {
            // Two elements are opened here and closed by the two WriteEndElement calls at the end,
            // so the writer returns to the depth it had on entry.
            aWriter.WriteStartElement("Scenarios");
            aWriter.WriteStartElement("Scenario");

            LabXML.WriteAttributeStringIfExist(aWriter, "id", this.FReferenceScenarioID);
            // The type attribute is left out for NotAssigned and Index, so a reader must treat a missing
            // type as one of those two.
            if (this.UserDefinedPlanAction != TActionUserDefinedPlan.NotAssigned &&
                this.UserDefinedPlanAction != TActionUserDefinedPlan.Index)
            {
                // The attribute text is the enum member's name, so renaming a member changes the
                // XML that is written.
                LabXML.WriteAttributeStringIfExist(aWriter, "type", this.UserDefinedPlanAction.ToString());
            }

            aWriter.WriteEndElement();
            aWriter.WriteEndElement();
        }

    }
}
