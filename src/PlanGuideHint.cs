/*
 * Holds one plan guide hint (ID, type, group, description, enabled flag and four quota figures)
 * and turns it to and from a small XML fragment. Both FillDataFromXML overloads find the Hint
 * element, take its attributes, then scan forward for the quota child elements by name, so child
 * order does not matter. toXML writes the same names back, using invariant culture for numbers.
 * Static helpers map the two hint groups to and from their display strings. Init gives every
 * instance its starting values before any loading.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public class PlanGuideHint
    {
        /// <summary>
        /// Members share numeric values: NOEXPAND, INDEX and FORCESEEK are 1 and every other name
        /// is 0. Comparing two values therefore only tells these two sets apart, not single hints.
        /// </summary>
        public enum BaselineHintsName
        {
            HASH_GROUP = 0, ORDER_GROUP = 0, FAST_1 = 0, FAST_N = 0,
            CONCAT_UNION = 0, HASH_UNION = 0, MERGE_UNION = 0,
            LOOP_JOIN = 0, MERGE_JOIN = 0, HASH_JOIN = 0, FORCE_ORDER = 0, OPTIMIZE_FOR_UNKNOWN = 0,
            OPTIMIZE_FOR_VAR = 0, EXPAND_VIEWS = 0, ROBUST_PLAN = 0,
            PARAMETERIZATION_SIMPLE = 0, PARAMETERIZATION_FORCED = 0,
            NOEXPAND = 1, INDEX = 1, FORCESEEK = 1
        }

        /// <summary>
        /// Display strings for these members come from GetPlanGuideHintGroupName and are read back
        /// by GetPlanGuideHintGroupEnum.
        /// </summary>
        public enum PlanGuideHintsGroup
        {
            QueryHints,
            TableHints
        };

        /// <summary>
        /// XML names shared by toXML and both FillDataFromXML overloads; renaming one changes the
        /// format on both sides.
        /// </summary>
        private const string C_Hint = "Hint";
        private const string C_HintID = "HintID";
        private const string C_Type = "Type";
        private const string C_Group = "Group";
        private const string C_Description = "Description";
        private const string C_Enabled = "Enabled";
        private const string C_Quota = "Quota";
        private const string C_QuotaInRule = "QuotaInRule";
        private const string C_QuotaPercentage = "QuotaPercentage";
        private const string C_QuotaInRulePercentage = "QuotaInRulePercentage";
        /// <summary>
        /// Exact, case-sensitive text for the Enabled attribute; GetEnabledBoolFromString treats
        /// any other text as false.
        /// </summary>
        private const string C_True = "True";
        private const string C_False = "False";

        private string FHintID;
        private string FType;
        private string FGroup;
        private string FDescription;
        private bool FEnabled;
        /// <summary>
        /// Quota and QuotaInRule start at -1 from Init and keep it when the XML has no matching
        /// element.
        /// </summary>
        private int FQuota;
        private int FQuotaInRule;
        private decimal FQuotaInRulePercentage;
        private decimal FQuotaPercentage;
        /// <summary>
        /// Set only by the XmlReader overload of FillDataFromXML; it stays -1 for objects built any
        /// other way.
        /// </summary>
        private int FLevel;
        /// <summary>
        /// Not set by Init; the PlanGuideHintDefault getter creates it on first read.
        /// </summary>
        private Dictionary<string, PlanGuideHints> FPlanGuideHintDefault;

        public PlanGuideHint()
        {
            Init();
        }

        /// <summary>
        /// Init runs first so that fields absent from the XML keep their starting values rather
        /// than the type defaults.
        /// </summary>
        public PlanGuideHint(XmlReader aXMLReader, int aLevel)
        {
            Init();
            FillDataFromXML(aXMLReader, aLevel);
        }

        private string GetEnabledStringFromBool(bool aEnabled)
        {
            string aResult = string.Empty;

            if (aEnabled)
            {
                aResult = C_True;
            }
            else
            {
                aResult = C_False;
            }

            return aResult;
        }

        private void InitPlanGuideHint()
        {
            FPlanGuideHintDefault = new Dictionary<string, PlanGuideHints>();
        }

        /// <summary>
        /// A null attribute, which is what GetAttribute returns when Enabled is missing, falls to
        /// the default case and gives false, as does "true" in lower case.
        /// </summary>
        private bool GetEnabledBoolFromString(string aEnabled)
        {
            bool aResult = false;

            switch (aEnabled)
            {
                case C_True:
                    aResult = true;
                    break;
                case C_False:
                    aResult = false;
                    break;
                default:
                    aResult = false;
                    break;
            }

            return aResult;
        }

        /// <summary>
        /// Writes a full document with an XML declaration, attributes first and then four child
        /// elements. Numbers use invariant culture, so a QuotaPercentage of 12.5 is written as
        /// "12.5" even where the current culture uses a decimal comma.
        /// </summary>
        public string toXML()
        {
            StringBuilder rs = new StringBuilder();
            XmlWriterSettings interSettings;
            interSettings = TXMLOperator.InterWriteSettings;
            using (XmlWriter PlanGuideHintWriter = XmlWriter.Create(rs, interSettings))
            {
                PlanGuideHintWriter.WriteStartDocument();
                PlanGuideHintWriter.WriteStartElement(C_Hint);
                PlanGuideHintWriter.WriteAttributeString(C_HintID, FHintID);
                PlanGuideHintWriter.WriteAttributeString(C_Type, FType);
                PlanGuideHintWriter.WriteAttributeString(C_Enabled, GetEnabledStringFromBool(FEnabled));
                PlanGuideHintWriter.WriteAttributeString(C_Group, FGroup);
                PlanGuideHintWriter.WriteAttributeString(C_Description, FDescription);
                PlanGuideHintWriter.WriteElementString(C_QuotaPercentage, FQuotaPercentage.ToString(CultureInfo.InvariantCulture.NumberFormat));
                PlanGuideHintWriter.WriteElementString(C_QuotaInRulePercentage, FQuotaInRulePercentage.ToString(CultureInfo.InvariantCulture.NumberFormat));
                PlanGuideHintWriter.WriteElementString(C_Quota, FQuota.ToString(CultureInfo.InvariantCulture.NumberFormat));
                PlanGuideHintWriter.WriteElementString(C_QuotaInRule, FQuotaInRule.ToString(CultureInfo.InvariantCulture.NumberFormat));
                PlanGuideHintWriter.WriteEndElement();
                PlanGuideHintWriter.WriteEndDocument();
                // The using block would also close the writer; the builder is read only after the
                // writer is done with it.
                PlanGuideHintWriter.Close();
            }

            return rs.ToString();
        }

        /// <summary>
        /// Builds its own reader over the string, so the whole string is parsed. Level is not set
        /// here and keeps its value.
        /// </summary>
        public void FillDataFromXML(string aXMLreturn)
        {
            using (StringReader strreader = new StringReader(aXMLreturn))
            {
                using (XmlReader xmlreader = XmlReader.Create(strreader))
                {
                    // gotoNode leaves the reader on the Hint element when it returns true.
                    // GetAttribute returns null for each attribute that is missing, replacing the
                    // empty strings set by Init. If no Hint is found, the attributes keep their
                    // old values and the scan below still runs.
                    if (TXMLOperator.gotoNode(xmlreader, C_Hint))
                    {
                        FHintID = xmlreader.GetAttribute(C_HintID);
                        FType = xmlreader.GetAttribute(C_Type);
                        FEnabled = GetEnabledBoolFromString(xmlreader.GetAttribute(C_Enabled));
                        FGroup = xmlreader.GetAttribute(C_Group);
                        FDescription = xmlreader.GetAttribute(C_Description);
                    }
                    // A do-while so the node the reader is on is checked before the first Read.
                    // The loop runs until Read returns false, so any matching element later in the
                    // input is parsed too and the last one wins.
                    do
                    {
                        if (xmlreader.NodeType == XmlNodeType.Element)
                        {
                            if (xmlreader.Name.Equals(C_Quota))
                            {
                                // int.Parse and decimal.Parse throw on empty or non-numeric text,
                                // and the exception leaves this method with only some fields
                                // loaded.
                                FQuota = int.Parse(TXMLOperator.readNodeValue(xmlreader), CultureInfo.InvariantCulture.NumberFormat);
                            }
                            else if (xmlreader.Name.Equals(C_QuotaInRule))
                            {
                                FQuotaInRule = int.Parse(TXMLOperator.readNodeValue(xmlreader), CultureInfo.InvariantCulture.NumberFormat);
                            }
                            else if (xmlreader.Name.Equals(C_QuotaInRulePercentage))
                            {
                                FQuotaInRulePercentage = decimal.Parse(TXMLOperator.readNodeValue(xmlreader), CultureInfo.InvariantCulture.NumberFormat);
                            }
                            else if (xmlreader.Name.Equals(C_QuotaPercentage))
                            {
                                FQuotaPercentage = decimal.Parse(TXMLOperator.readNodeValue(xmlreader), CultureInfo.InvariantCulture.NumberFormat);
                            }

                        }
                    } while (xmlreader.Read());
                }
            }
        }

        /// <summary>
        /// Returns an empty string for any value outside the two defined members, for example a
        /// cast integer.
        /// </summary>
        public static string GetPlanGuideHintGroupName(PlanGuideHintsGroup aGroup)
        {
            string aResult = string.Empty;

            switch (aGroup)
            {
                case PlanGuideHintsGroup.QueryHints:
                    aResult = "Query Hints";
                    break;
                case PlanGuideHintsGroup.TableHints:
                    aResult = "Table Hints";
                    break;
            }

            return aResult;
        }

        /// <summary>
        /// Text that is neither display string, including null and the member names such as
        /// "TableHints", gives QueryHints.
        /// </summary>
        public static PlanGuideHintsGroup GetPlanGuideHintGroupEnum(string aGroupDisplayString)
        {
            PlanGuideHintsGroup aResult = PlanGuideHintsGroup.QueryHints;

            switch (aGroupDisplayString)
            {
                case "Query Hints":
                    aResult = PlanGuideHintsGroup.QueryHints;
                    break;
                case "Table Hints":
                    aResult = PlanGuideHintsGroup.TableHints;
                    break;
            }

            return aResult;
        }

        /// <summary>
        /// Matches the display strings, not the member names: "Query Hints" comes back unchanged,
        /// while "QueryHints" or any other text gives an empty string.
        /// </summary>
        public static string GetPlanGuideHintGroupName(string aGroupEnumString)
        {
            string aResult = string.Empty;

            switch (aGroupEnumString)
            {
                case "Query Hints":
                    aResult = "Query Hints";
                    break;
                case "Table Hints":
                    aResult = "Table Hints";
                    break;
            }

            return aResult;
        }

        /// <summary>
        /// Reads from the caller's reader and does not dispose it, but the loop advances it until
        /// Read returns false. After this call the reader is at the end of its input, so a caller
        /// cannot go on to read sibling elements from it. The level is stored only when a Hint
        /// element is found.
        /// </summary>
        public void FillDataFromXML(XmlReader aXmlReader, int aLevel)
        {
            XmlReader aReader = aXmlReader;
            if (TXMLOperator.gotoNode(aReader, C_Hint))
            {
                FHintID = aReader.GetAttribute(C_HintID);
                FType = aReader.GetAttribute(C_Type);
                FEnabled = GetEnabledBoolFromString(aReader.GetAttribute(C_Enabled));
                FDescription = aReader.GetAttribute(C_Description);
                FGroup = aReader.GetAttribute(C_Group);
                FLevel = aLevel;
            }
            do
            {
                if (aReader.NodeType == XmlNodeType.Element)
                {
                    if (aReader.Name.Equals(C_Quota))
                    {
                        FQuota = int.Parse(TXMLOperator.readNodeValue(aReader), CultureInfo.InvariantCulture.NumberFormat);
                    }
                    else if (aReader.Name.Equals(C_QuotaInRule))
                    {
                        FQuotaInRule = int.Parse(TXMLOperator.readNodeValue(aReader), CultureInfo.InvariantCulture.NumberFormat);
                    }
                    else if (aReader.Name.Equals(C_QuotaPercentage))
                    {
                        // The text goes through the same invariant-culture parse that toXML uses
                        // when writing, so "12.5" is read back as 12.5 under any current culture.
                        string aTempString = TXMLOperator.readNodeValue(aReader);
                        FQuotaPercentage = decimal.Parse(aTempString, CultureInfo.InvariantCulture.NumberFormat);
                    }
                    else if (aReader.Name.Equals(C_QuotaInRulePercentage))
                    {
                        string aTempString = TXMLOperator.readNodeValue(aReader);
                        FQuotaInRulePercentage = decimal.Parse(aTempString, CultureInfo.InvariantCulture.NumberFormat);
                    }
                }
            } while (aReader.Read());
        }

        /// <summary>
        /// Lazily creates an empty dictionary on first access; the class itself never adds to it,
        /// so callers fill and share the returned instance.
        /// </summary>
        public Dictionary<string, PlanGuideHints> PlanGuideHintDefault
        {
            get
            {
                if (FPlanGuideHintDefault == null)
                {
                    InitPlanGuideHint();
                }
                return FPlanGuideHintDefault;
            }
        }

        /// <summary>
        /// Read-only: the only way to set it is through the XmlReader load path.
        /// </summary>
        public int Level
        {
            get
            {
                return FLevel;
            }
        }

        public string Description
        {
            get
            {
                return FDescription;
            }
            set
            {
                FDescription = value;
            }
        }

        public string Group
        {
            get
            {
                return FGroup;
            }
            set
            {
                FGroup = value;
            }
        }

        /// <summary>
        /// The setters below store values without checks; toXML writes them as they are.
        /// </summary>
        public string HintID
        {
            get
            {
                return FHintID;
            }
            set
            {
                FHintID = value;
            }
        }

        public string Type
        {
            get
            {
                return FType;
            }
            set
            {
                FType = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return FEnabled;
            }
            set
            {
                FEnabled = value;
            }
        }

        /// <summary>
        /// Any int is accepted; -1 is the starting value from Init.
        /// </summary>
        public int Quota
        {
            get
            {
                return FQuota;
            }
            set
            {
                FQuota = value;
            }
        }

        public int QuotaInRule
        {
            get
            {
                return FQuotaInRule;
            }
            set
            {
                FQuotaInRule = value;
            }
        }

        /// <summary>
        /// Written and read with invariant culture, so a value keeps its decimal places through
        /// toXML and FillDataFromXML.
        /// </summary>
        public decimal QuotaPercentage
        {
            get
            {
                return FQuotaPercentage;
            }
            set
            {
                FQuotaPercentage = value;
            }
        }

        public decimal QuotaInRulePercentage
        {
            get
            {
                return FQuotaInRulePercentage;
            }
            set
            {
                FQuotaInRulePercentage = value;
            }
        }

        /// <summary>
        /// Called by both constructors before any loading. Strings start empty rather than null,
        /// Enabled starts false, and the quotas and level start at -1. The decimal percentages and
        /// the dictionary are left at their defaults of 0 and null.
        /// </summary>
        private void Init()
        {
            FHintID = string.Empty;
            FType = string.Empty;
            FEnabled = false;
            FQuota = -1;
            FQuotaInRule = -1;
            FGroup = string.Empty;
            FDescription = string.Empty;
            FLevel = -1;
        }
    }
}
