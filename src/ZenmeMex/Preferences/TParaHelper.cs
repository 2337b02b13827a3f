using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;

namespace ZenmeMex.Preferences
{
    /// <summary>
    /// Reading helpers for the preference XML.
    ///
    /// Intelligence sets (rcIntelligenceSettings.PlanGuideIntelligence):
    ///   &lt;IntelligenceSets&gt;
    ///     &lt;IntelligenceSet Name="Use default intelligence levels" Desc="..." DefaultLevel="3"&gt;
    ///       &lt;Level Name="1" TotalQuota="200"/&gt; ... &lt;Level Name="5" TotalQuota="3000"/&gt;
    ///     &lt;/IntelligenceSet&gt;
    ///   &lt;/IntelligenceSets&gt;
    /// Per-set chosen levels (GetSelectedLvForSetXml):
    ///   &lt;SelectedLevels&gt;&lt;SelectedSet Name="..." Level="3"/&gt;&lt;/SelectedLevels&gt;
    /// Option groups (ReadToNode / ReadNextOption):
    ///   &lt;Group&gt;&lt;Option Name="Execution order for SQL" Value="ByPlanCost"/&gt;...&lt;/Group&gt;
    /// </summary>
    public static class TParaHelper
    {
        public const string C_IntelligenceSet = "IntelligenceSet";
        public const string C_Level = "Level";
        public const string C_Name = "Name";
        public const string C_Desc = "Desc";
        public const string C_DefaultLevel = "DefaultLevel";
        public const string C_TotalQuota = "TotalQuota";
        public const string C_SelectedLevels = "SelectedLevels";
        public const string C_SelectedSet = "SelectedSet";
        public const string C_Option = "Option";
        public const string C_Value = "Value";

        #region Intelligence sets
        /// <summary>
        /// Every set in the reader, from its current node on, with its level names; a set's
        /// selected level starts as its DefaultLevel, else its middle level.
        /// </summary>
        public static List<IntSet> GetSetNames(XmlReader aReader)
        {
            List<IntSet> lResult = new List<IntSet>();
            IntSet lCurrent = new IntSet();
            bool lInSet = false;
            string lDefault = null;
            ForEachElement(aReader, delegate(XmlReader r)
            {
                if (r.NodeType == XmlNodeType.Element && r.Name == C_IntelligenceSet)
                {
                    if (lInSet)
                    {
                        lResult.Add(FinishSet(lCurrent, lDefault));
                    }
                    lCurrent = new IntSet(r.GetAttribute(C_Name) ?? string.Empty, r.GetAttribute(C_Desc) ?? string.Empty, null);
                    lDefault = r.GetAttribute(C_DefaultLevel);
                    lInSet = true;
                }
                else if (r.NodeType == XmlNodeType.Element && r.Name == C_Level && lInSet)
                {
                    lCurrent.LevelNames.Add(r.GetAttribute(C_Name) ?? string.Empty);
                }
            });
            if (lInSet)
            {
                lResult.Add(FinishSet(lCurrent, lDefault));
            }
            return lResult;
        }

        private static IntSet FinishSet(IntSet aSet, string aDefault)
        {
            if (!string.IsNullOrEmpty(aDefault) && aSet.LevelNames.Contains(aDefault))
            {
                aSet.SelectedLevelName = aDefault;
            }
            else if (aSet.LevelNames.Count > 0)
            {
                aSet.SelectedLevelName = aSet.LevelNames[(aSet.LevelNames.Count - 1) / 2];
            }
            else
            {
                aSet.SelectedLevelName = string.Empty;
            }
            return aSet;
        }

        /// <summary>
        /// The levels of the named set, in document order; empty when there is no such set.
        /// </summary>
        public static List<IntLevel> GetLevels(XmlReader aReader, string aSetName)
        {
            List<IntLevel> lResult = new List<IntLevel>();
            bool lInSet = false;
            ForEachElement(aReader, delegate(XmlReader r)
            {
                if (r.NodeType == XmlNodeType.Element && r.Name == C_IntelligenceSet)
                {
                    lInSet = (r.GetAttribute(C_Name) == aSetName);
                }
                else if (r.NodeType == XmlNodeType.Element && r.Name == C_Level && lInSet)
                {
                    double lQuota;
                    if (!double.TryParse(r.GetAttribute(C_TotalQuota), NumberStyles.Float, CultureInfo.InvariantCulture, out lQuota))
                    {
                        lQuota = 0;
                    }
                    lResult.Add(new IntLevel(r.GetAttribute(C_Name) ?? string.Empty, lQuota));
                }
            });
            return lResult;
        }

        /// <summary>
        /// The chosen level of every set, as the XML IntSet.SetSelectedLvName reads.
        /// </summary>
        public static string GetSelectedLvForSetXml(List<IntSet> aSets)
        {
            StringBuilder lText = new StringBuilder();
            XmlWriterSettings lSettings = new XmlWriterSettings();
            lSettings.OmitXmlDeclaration = true;
            using (XmlWriter lWriter = XmlWriter.Create(lText, lSettings))
            {
                lWriter.WriteStartElement(C_SelectedLevels);
                if (aSets != null)
                {
                    foreach (IntSet lSet in aSets)
                    {
                        lWriter.WriteStartElement(C_SelectedSet);
                        lWriter.WriteAttributeString(C_Name, lSet.Name ?? string.Empty);
                        lWriter.WriteAttributeString(C_Level, lSet.SelectedLevelName ?? string.Empty);
                        lWriter.WriteEndElement();
                    }
                }
                lWriter.WriteEndElement();
            }
            return lText.ToString();
        }
        #endregion

        #region Option groups
        /// <summary>
        /// Moves the reader to the next node of the kind and name (the current node counts).
        /// False when the document ends first.
        /// </summary>
        public static bool ReadToNode(XmlReader aReader, TParaNodeType aType, string aName)
        {
            if (aReader.ReadState == ReadState.Initial)
            {
                aReader.Read();
            }
            while (!aReader.EOF)
            {
                if (Matches(aReader, aType) && (string.IsNullOrEmpty(aName) || aReader.Name == aName))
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
        /// Reads the next Option element of the group the reader is in and gives its Name and
        /// Value attributes. False at the end of the group or of the document.
        /// </summary>
        public static bool ReadNextOption(XmlReader aReader, out string aName, out string aValue)
        {
            aName = string.Empty;
            aValue = string.Empty;
            bool lStartIsGroup = aReader.NodeType == XmlNodeType.Element && aReader.Name != C_Option;
            if (lStartIsGroup && aReader.IsEmptyElement)
            {
                return false;
            }
            while (aReader.Read())
            {
                if (aReader.NodeType == XmlNodeType.EndElement)
                {
                    if (aReader.Name == C_Option)
                    {
                        continue;
                    }
                    return false;
                }
                if (aReader.NodeType == XmlNodeType.Element && aReader.Name == C_Option)
                {
                    aName = aReader.GetAttribute(C_Name) ?? string.Empty;
                    aValue = aReader.GetAttribute(C_Value);
                    if (aValue == null)
                    {
                        aValue = aReader.IsEmptyElement ? string.Empty : aReader.ReadString();
                    }
                    return true;
                }
            }
            return false;
        }

        private static bool Matches(XmlReader aReader, TParaNodeType aType)
        {
            switch (aType)
            {
                case TParaNodeType.Element:
                    return aReader.NodeType == XmlNodeType.Element;
                case TParaNodeType.EndElement:
                    return aReader.NodeType == XmlNodeType.EndElement;
                case TParaNodeType.Text:
                    return aReader.NodeType == XmlNodeType.Text;
                default:
                    return true;
            }
        }
        #endregion

        /// <summary>
        /// Calls aAction for the reader's current node and every node after it.
        /// </summary>
        private static void ForEachElement(XmlReader aReader, Action<XmlReader> aAction)
        {
            if (aReader == null)
            {
                return;
            }
            if (aReader.ReadState == ReadState.Initial && !aReader.Read())
            {
                return;
            }
            while (!aReader.EOF)
            {
                aAction(aReader);
                if (!aReader.Read())
                {
                    break;
                }
            }
        }
    }
}
