/*
 * Holds the optional settings of one index and renders them in two ways: as the comma-separated
 * WITH list of a CREATE INDEX statement, and as the attributes of an Options element. Three-state
 * options use Unset for "not given", and numeric options use a sentinel: -1 for fill factor and 0
 * for max degree of parallelism. Any option left unset is omitted from the WITH list. LoadFromXML
 * reads back what ToXML writes, with ParseState and ParseInt turning missing or unreadable
 * attributes into the same defaults the fields start with.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// The WITH options, filter and file group of an index. In the lab XML it is the
    /// &lt;Options&gt; element of an IndexObj, one attribute per option; three-state options are
    /// written as Unset, True or False.
    /// </summary>
    public class TIndexOption
    {
        #region Fields
        private EnumIdxAdvOptionState FPadIndex = EnumIdxAdvOptionState.Unset;
        private int FFillFactor = -1;
        private EnumIdxAdvOptionState FSortInTempDB = EnumIdxAdvOptionState.Unset;
        private EnumIdxAdvOptionState FIgnoreDupKey = EnumIdxAdvOptionState.Unset;
        private EnumIdxAdvOptionState FStatisticsNorecompute = EnumIdxAdvOptionState.Unset;
        private EnumIdxAdvOptionState FOnline = EnumIdxAdvOptionState.Unset;
        private EnumIdxAdvOptionState FAllowRowLocks = EnumIdxAdvOptionState.Unset;
        private EnumIdxAdvOptionState FAllowPageLocks = EnumIdxAdvOptionState.Unset;
        private int FMaxDop = 0;
        private string FFileGroup = string.Empty;
        private EnumIdxAdvOptionState FFilterCondition = EnumIdxAdvOptionState.Unset;
        /// <summary>
        /// Null by default, unlike FileGroup. Null means there is no FilterConditionString
        /// attribute, which ToXML omits and LoadFromXML restores as null.
        /// </summary>
        private string FFilterConditionString;
        #endregion

        #region Properties
        public EnumIdxAdvOptionState PadIndex { get { return FPadIndex; } set { FPadIndex = value; } }

        /// <summary>-1 means not set.</summary>
        public int FillFactor { get { return FFillFactor; } set { FFillFactor = value; } }

        public EnumIdxAdvOptionState SortInTempDB { get { return FSortInTempDB; } set { FSortInTempDB = value; } }

        public EnumIdxAdvOptionState IgnoreDupKey { get { return FIgnoreDupKey; } set { FIgnoreDupKey = value; } }

        public EnumIdxAdvOptionState StatisticsNorecompute { get { return FStatisticsNorecompute; } set { FStatisticsNorecompute = value; } }

        public EnumIdxAdvOptionState Online { get { return FOnline; } set { FOnline = value; } }

        public EnumIdxAdvOptionState AllowRowLocks { get { return FAllowRowLocks; } set { FAllowRowLocks = value; } }

        public EnumIdxAdvOptionState AllowPageLocks { get { return FAllowPageLocks; } set { FAllowPageLocks = value; } }

        /// <summary>0 means not set.</summary>
        public int MaxDop { get { return FMaxDop; } set { FMaxDop = value; } }

        /// <summary>Empty means the default file group.</summary>
        public string FileGroup { get { return FFileGroup; } set { FFileGroup = value ?? string.Empty; } }

        /// <summary>True when the index is filtered by FilterConditionString.</summary>
        public EnumIdxAdvOptionState FilterCondition { get { return FFilterCondition; } set { FFilterCondition = value; } }

        public string FilterConditionString { get { return FFilterConditionString; } set { FFilterConditionString = value; } }
        #endregion

        #region Methods
        public TIndexOption Clone()
        {
            // A memberwise copy is complete, because every field is an enum, an int or a string.
            return (TIndexOption)MemberwiseClone();
        }

        /// <summary>
        /// A null source leaves every value as it was. Unlike Clone, this copies into an existing
        /// instance, which callers keep holding.
        /// </summary>
        public void Assign(TIndexOption aSource)
        {
            if (aSource == null)
            {
                return;
            }
            FPadIndex = aSource.FPadIndex;
            FFillFactor = aSource.FFillFactor;
            FSortInTempDB = aSource.FSortInTempDB;
            FIgnoreDupKey = aSource.FIgnoreDupKey;
            FStatisticsNorecompute = aSource.FStatisticsNorecompute;
            FOnline = aSource.FOnline;
            FAllowRowLocks = aSource.FAllowRowLocks;
            FAllowPageLocks = aSource.FAllowPageLocks;
            FMaxDop = aSource.FMaxDop;
            FFileGroup = aSource.FFileGroup;
            FFilterCondition = aSource.FFilterCondition;
            FFilterConditionString = aSource.FFilterConditionString;
        }

        /// <summary>
        /// The WITH list of CREATE INDEX, e.g. "PAD_INDEX = ON, FILLFACTOR = 80"; "" when no option
        /// is set.
        /// </summary>
        public string ToWithClause()
        {
            List<string> lParts = new List<string>();
            AddState(lParts, "PAD_INDEX", FPadIndex);
            // Only positive values are written, so the -1 default and 0 are left out; a fill
            // factor of 80 gives "FILLFACTOR = 80".
            if (FFillFactor > 0)
            {
                lParts.Add("FILLFACTOR = " + FFillFactor);
            }
            AddState(lParts, "SORT_IN_TEMPDB", FSortInTempDB);
            AddState(lParts, "IGNORE_DUP_KEY", FIgnoreDupKey);
            AddState(lParts, "STATISTICS_NORECOMPUTE", FStatisticsNorecompute);
            AddState(lParts, "ONLINE", FOnline);
            AddState(lParts, "ALLOW_ROW_LOCKS", FAllowRowLocks);
            AddState(lParts, "ALLOW_PAGE_LOCKS", FAllowPageLocks);
            // Zero and negative values are omitted. The filter and the file group are not part of
            // this list.
            if (FMaxDop > 0)
            {
                lParts.Add("MAXDOP = " + FMaxDop);
            }
            // With PadIndex True, FillFactor 80 and the rest unset, the result is "PAD_INDEX = ON,
            // FILLFACTOR = 80". The parts keep the fixed order above.
            return string.Join(", ", lParts.ToArray());
        }

        private static void AddState(List<string> aParts, string aName, EnumIdxAdvOptionState aState)
        {
            if (aState != EnumIdxAdvOptionState.Unset)
            {
                // True gives ON and False gives OFF.
                aParts.Add(aName + (aState == EnumIdxAdvOptionState.True ? " = ON" : " = OFF"));
            }
        }
        #endregion

        #region XML
        public void ToXML(XmlWriter aWriter)
        {
            aWriter.WriteStartElement("Options");
            // States are written by enum name, which ParseState reads back. Every attribute is
            // written even when unset, so a round trip keeps the defaults.
            aWriter.WriteAttributeString("PadIndex", FPadIndex.ToString());
            aWriter.WriteAttributeString("FillFactor", FFillFactor.ToString());
            aWriter.WriteAttributeString("SortInTempDB", FSortInTempDB.ToString());
            aWriter.WriteAttributeString("IgnoreDupKey", FIgnoreDupKey.ToString());
            aWriter.WriteAttributeString("StatisticsNorecompute", FStatisticsNorecompute.ToString());
            aWriter.WriteAttributeString("Online", FOnline.ToString());
            aWriter.WriteAttributeString("AllowRowLocks", FAllowRowLocks.ToString());
            aWriter.WriteAttributeString("AllowPageLocks", FAllowPageLocks.ToString());
            aWriter.WriteAttributeString("MaxDop", FMaxDop.ToString());
            // FileGroup is never null, so this attribute is always present and is empty for the
            // default group.
            aWriter.WriteAttributeString("FileGroup", FFileGroup);
            aWriter.WriteAttributeString("FilterCondition", FFilterCondition.ToString());
            if (FFilterConditionString != null)
            {
                aWriter.WriteAttributeString("FilterConditionString", FFilterConditionString);
            }
            aWriter.WriteEndElement();
        }

        public void LoadFromXML(XmlElement aOptions)
        {
            if (aOptions == null)
            {
                return;
            }
            FPadIndex = ParseState(aOptions.GetAttribute("PadIndex"));
            // A missing or non-numeric attribute gives -1, the not-set value; MaxDop below falls
            // back to 0 in the same way.
            FFillFactor = ParseInt(aOptions.GetAttribute("FillFactor"), -1);
            FSortInTempDB = ParseState(aOptions.GetAttribute("SortInTempDB"));
            FIgnoreDupKey = ParseState(aOptions.GetAttribute("IgnoreDupKey"));
            FStatisticsNorecompute = ParseState(aOptions.GetAttribute("StatisticsNorecompute"));
            FOnline = ParseState(aOptions.GetAttribute("Online"));
            FAllowRowLocks = ParseState(aOptions.GetAttribute("AllowRowLocks"));
            FAllowPageLocks = ParseState(aOptions.GetAttribute("AllowPageLocks"));
            FMaxDop = ParseInt(aOptions.GetAttribute("MaxDop"), 0);
            // GetAttribute returns an empty string for a missing attribute, so FileGroup stays
            // non-null.
            FFileGroup = aOptions.GetAttribute("FileGroup");
            FFilterCondition = ParseState(aOptions.GetAttribute("FilterCondition"));
            // HasAttribute keeps an absent condition as null and a present but empty one as an
            // empty string.
            FFilterConditionString = aOptions.HasAttribute("FilterConditionString") ? aOptions.GetAttribute("FilterConditionString") : null;
        }

        /// <summary>
        /// True/ON gives True, False/OFF gives False, anything else Unset.
        /// </summary>
        public static EnumIdxAdvOptionState ParseState(string aText)
        {
            // Null or empty text matches neither pair and gives Unset, and so does the word Unset
            // itself.
            if (string.Equals(aText, "True", StringComparison.OrdinalIgnoreCase) || string.Equals(aText, "ON", StringComparison.OrdinalIgnoreCase))
            {
                return EnumIdxAdvOptionState.True;
            }
            if (string.Equals(aText, "False", StringComparison.OrdinalIgnoreCase) || string.Equals(aText, "OFF", StringComparison.OrdinalIgnoreCase))
            {
                return EnumIdxAdvOptionState.False;
            }
            return EnumIdxAdvOptionState.Unset;
        }

        private static int ParseInt(string aText, int aDefault)
        {
            int lValue;
            return int.TryParse(aText, out lValue) ? lValue : aDefault;
        }
        #endregion
    }
}
