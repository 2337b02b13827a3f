using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Win32;

namespace ZenmeMex.Preferences
{
    /// <summary>
    /// The preference store and the property wrappers the preference pages edit. Every value lives
    /// as a string under HKEY_CURRENT_USER\Software\ZenmeMex\SQLLab (regHKCUParameter); under Mono
    /// that registry is kept in files in the user's profile, so values survive a restart. Booleans
    /// are stored as "T" / "F". A parameter that was never written reads back as its default from
    /// the table below.
    /// </summary>
    public static class TParaBase
    {
        #region Keys
        /// <summary>
        /// Every stored parameter. The registry value name is the key's name, except where the
        /// key table below gives the name a property wrapper saves under.
        /// </summary>
        public enum SSParameterKey
        {
            BathRunSettings,
            CancelWhenExceed,
            ComparisonShowGraphStyle,
            ComparisonViewStyle,
            ComparisonViewStyle_PlanGuide,
            EnginePermanentParameterCategory1IndexIntelligence,
            EnginePermanentParameterCategory1IndexIntelligenceLevel,
            EnginePermanentParameterCategory2ThresholdMaxNumCompositeIndex,
            EnginePermanentParameterCategory2ThresholdMaxRows,
            EnginePermanentParameterCategory2ThresholdMinRows,
            EnginePermanentParameterCategory2ThresholdTopPercentage,
            EnginePermanentParameterCategory3EvaluateColumn,
            EnginePermanentParameterCategory3ThresholdMaxNumIndexes,
            EnginePermanentParameterCategory4IndexGenQuota,
            EnginePermanentParameterCategory4IndexSetGenQuota,
            ExecuteTwiceIfExecTimeLessThan,
            ExecutionExceedSecond,
            ExecutionMethod,
            ExecutionMethod_PlanGuideOn,
            ExecutionMethod_WithIndexSet,
            ExecutionMethod_WithIndexSet_FlushPool,
            ExecutionMethod_WithIndexSet_PlanGuideOn,
            ExecutionOrder,
            GaussianKernel_LoopingQuota,
            GaussianKernel_ReservedScenarioNumber,
            GaussianKernel_ReservedScenarioWidth,
            LimitRowsRetrieved,
            LimitRowsRetrievedValue,
            OptAnsiSQL,
            OptAnsiSQLLevel,
            OptAnsiSQLType,
            OptBackUp,
            OptConcatUnion,
            OptExpandViews,
            OptFast,
            OptFastNumber,
            OptForceOrder,
            OptForceScan,
            OptForceSeek,
            OptGenerateSQLwRevT,
            OptGenerateSQLwRevTJ,
            OptGenerateSQLwTJ,
            OptGenerateSQLwoT,
            OptHashGroup,
            OptHashJoin,
            OptHashUnion,
            OptHintsQuotaRatio,
            OptIgnoreNonclusteredIndex,
            OptIndex,
            OptInt,
            OptIntLevel,
            OptLoopJoin,
            OptMaxDOPQuota,
            OptMaxdop,
            OptMergeJoin,
            OptMergeUnion,
            OptNoExpand,
            OptOptimizeFor,
            OptOrderGroup,
            OptRobustPlan,
            OptSelectedHints,
            OptSelectedHintsToTable,
            OptTableJoinPermQuota,
            OptTempTableGen,
            OptTransformLevel,
            OptTransformQuery,
            OptTransformView,
            OptTransformationQuota,
            OptimizationGoal_SaveValue,
            OptimizationGoal_Second_SaveValue,
            PlanGuideEnableAutoParam,
            PlanGuideHints,
            PlanGuideInt,
            PlanGuideIntLevel,
            PlanGuideIntLevelName,
            PlanGuideLevels,
            PlanGuideNamePrefix,
            PlanGuideSelectedLvsForSet,
            PlanGuideTemplatePrefix,
            PlanGuideTotalQuota,
            ResolutionReport_BestSQL,
            ResolutionReport_ComparisonGraph,
            ResolutionReport_ImageMode,
            ResolutionReport_ImageModeSelectedValue,
            ResolutionReport_OriSQL,
            ResolutionReport_ScenarioList,
            ResolutionReport_ScenariosListMode,
            ResolutionReport_SessionInfo,
            ResolutionReport_Summary,
            ResolutionReport_TopSecnariosNumber,
            SQLDetailShowGraphStyle,
            SQLLabIndexNamePrefix,
            SQLLabIndexRowsSampled,
            ScenarioComparisonFreezeRows,
            SelectedPlanGuideSet,
            SessionMode,
            ShowAllRecordsStatistics,
            ShowCreatingDescription,
            ShowFirstRecordStatistics,
            ShowTableStatInSchemaInfo,
            TerminationCriteria_CancelWhenExceedValue,
            TerminationCriteria_CancelWhenExceed_UserDefinedSeconds,
            TerminationCriteria_ExecutionExceedSecond,
            TerminationCriteria_PG,
            TerminationCriteria_PG_Plus_IndexSet,
            TerminationCriteria_PG_Plus_IndexSet_FlusPool,
            TerminationCriteria_THF,
            UserDefinedTime
        }
        #endregion

        #region Store
        public const string C_RegistryPath = @"Software\ZenmeMex\SQLLab";
        public const string C_True = "T";
        public const string C_False = "F";

        /// <summary>
        /// The key every parameter and property wrapper is stored under. Sub keys (for example the
        /// plan control hints) are created below it.
        /// </summary>
        public static readonly RegistryKey regHKCUParameter = Registry.CurrentUser.CreateSubKey(C_RegistryPath);

        private static readonly object FLock = new object();

        /// <summary>
        /// Value name and default of each key. Defaults are the level 3 presets of the
        /// intelligence pages, so a fresh profile starts at the middle level.
        /// </summary>
        private static readonly Dictionary<SSParameterKey, string[]> FKeyTable = BuildKeyTable();

        private static Dictionary<SSParameterKey, string[]> BuildKeyTable()
        {
            Dictionary<SSParameterKey, string[]> t = new Dictionary<SSParameterKey, string[]>();
            Action<SSParameterKey, string> d = (k, v) => t[k] = new string[] { k.ToString(), v };

            d(SSParameterKey.BathRunSettings, "Custom");
            d(SSParameterKey.CancelWhenExceed, "150");
            d(SSParameterKey.UserDefinedTime, "30");
            d(SSParameterKey.ExecutionExceedSecond, "5");
            d(SSParameterKey.ComparisonShowGraphStyle, "TextBeforeGraphs");
            d(SSParameterKey.ComparisonViewStyle, "SQLAndPlanTopToBottom");
            d(SSParameterKey.ComparisonViewStyle_PlanGuide, "SQLAndPlanLeftToRight_PlanGuide");
            d(SSParameterKey.EnginePermanentParameterCategory1IndexIntelligence, "Predefined");
            d(SSParameterKey.EnginePermanentParameterCategory1IndexIntelligenceLevel, "3");
            d(SSParameterKey.EnginePermanentParameterCategory2ThresholdMaxNumCompositeIndex, "5");
            d(SSParameterKey.EnginePermanentParameterCategory2ThresholdMaxRows, "1600");
            d(SSParameterKey.EnginePermanentParameterCategory2ThresholdMinRows, "800");
            d(SSParameterKey.EnginePermanentParameterCategory2ThresholdTopPercentage, "15");
            d(SSParameterKey.EnginePermanentParameterCategory3EvaluateColumn, C_True);
            d(SSParameterKey.EnginePermanentParameterCategory3ThresholdMaxNumIndexes, "5");
            d(SSParameterKey.EnginePermanentParameterCategory4IndexGenQuota, "80");
            d(SSParameterKey.EnginePermanentParameterCategory4IndexSetGenQuota, "160");
            d(SSParameterKey.ExecuteTwiceIfExecTimeLessThan, "10");
            d(SSParameterKey.ExecutionMethod, "TwiceWithUDTime");
            d(SSParameterKey.ExecutionMethod_PlanGuideOn, "TwiceWithUDTime");
            d(SSParameterKey.ExecutionMethod_WithIndexSet, "TwiceWithUDTime");
            d(SSParameterKey.ExecutionMethod_WithIndexSet_FlushPool, "TwiceWithUDTime");
            d(SSParameterKey.ExecutionMethod_WithIndexSet_PlanGuideOn, "TwiceWithUDTime");
            d(SSParameterKey.ExecutionOrder, "IntelligenceOrder");
            d(SSParameterKey.GaussianKernel_LoopingQuota, "100");
            d(SSParameterKey.GaussianKernel_ReservedScenarioNumber, "10");
            d(SSParameterKey.GaussianKernel_ReservedScenarioWidth, "5");
            d(SSParameterKey.LimitRowsRetrieved, C_False);
            d(SSParameterKey.LimitRowsRetrievedValue, "1000");
            d(SSParameterKey.OptAnsiSQL, C_False);
            d(SSParameterKey.OptAnsiSQLLevel, "Entry");
            d(SSParameterKey.OptAnsiSQLType, "Check");
            d(SSParameterKey.OptBackUp, "Check");
            d(SSParameterKey.OptConcatUnion, C_False);
            d(SSParameterKey.OptExpandViews, C_True);
            d(SSParameterKey.OptFast, C_False);
            d(SSParameterKey.OptFastNumber, "20");
            d(SSParameterKey.OptForceOrder, C_True);
            d(SSParameterKey.OptForceScan, C_True);
            d(SSParameterKey.OptForceSeek, C_True);
            d(SSParameterKey.OptGenerateSQLwRevT, "");
            d(SSParameterKey.OptGenerateSQLwRevTJ, "");
            d(SSParameterKey.OptGenerateSQLwTJ, "");
            d(SSParameterKey.OptGenerateSQLwoT, "");
            d(SSParameterKey.OptHashGroup, C_True);
            d(SSParameterKey.OptHashJoin, C_True);
            d(SSParameterKey.OptHashUnion, C_False);
            d(SSParameterKey.OptHintsQuotaRatio, "200");
            d(SSParameterKey.OptIgnoreNonclusteredIndex, C_False);
            d(SSParameterKey.OptIndex, C_True);
            d(SSParameterKey.OptInt, "Predefined");
            d(SSParameterKey.OptIntLevel, "3");
            d(SSParameterKey.OptLoopJoin, C_True);
            d(SSParameterKey.OptMaxDOPQuota, "5");
            d(SSParameterKey.OptMaxdop, C_True);
            d(SSParameterKey.OptMergeJoin, C_True);
            d(SSParameterKey.OptMergeUnion, C_False);
            d(SSParameterKey.OptNoExpand, C_True);
            d(SSParameterKey.OptOptimizeFor, C_True);
            d(SSParameterKey.OptOrderGroup, C_True);
            d(SSParameterKey.OptRobustPlan, C_False);
            d(SSParameterKey.OptSelectedHints, "12");
            d(SSParameterKey.OptSelectedHintsToTable, C_False);
            d(SSParameterKey.OptTableJoinPermQuota, "100");
            d(SSParameterKey.OptTempTableGen, C_True);
            d(SSParameterKey.OptTransformLevel, "2");
            d(SSParameterKey.OptTransformQuery, C_True);
            d(SSParameterKey.OptTransformView, C_True);
            d(SSParameterKey.OptTransformationQuota, "200");
            d(SSParameterKey.OptimizationGoal_SaveValue, "");
            d(SSParameterKey.OptimizationGoal_Second_SaveValue, "ExecutionElapsedTime");
            d(SSParameterKey.PlanGuideEnableAutoParam, C_False);
            d(SSParameterKey.PlanGuideHints, "");
            d(SSParameterKey.PlanGuideInt, "Predefined");
            d(SSParameterKey.PlanGuideIntLevel, "3");
            d(SSParameterKey.PlanGuideIntLevelName, "3");
            d(SSParameterKey.PlanGuideLevels, "1,2,3,4,5");
            d(SSParameterKey.PlanGuideNamePrefix, "SQLLab_PG_");
            d(SSParameterKey.PlanGuideSelectedLvsForSet, "");
            d(SSParameterKey.PlanGuideTemplatePrefix, "SQLLab_TPG_");
            d(SSParameterKey.PlanGuideTotalQuota, "1000");
            d(SSParameterKey.ResolutionReport_BestSQL, C_True);
            d(SSParameterKey.ResolutionReport_ComparisonGraph, C_True);
            d(SSParameterKey.ResolutionReport_ImageMode, C_True);
            d(SSParameterKey.ResolutionReport_ImageModeSelectedValue, "ImageOnly");
            d(SSParameterKey.ResolutionReport_OriSQL, C_True);
            d(SSParameterKey.ResolutionReport_ScenarioList, C_True);
            d(SSParameterKey.ResolutionReport_ScenariosListMode, "Top");
            d(SSParameterKey.ResolutionReport_SessionInfo, C_True);
            d(SSParameterKey.ResolutionReport_Summary, C_True);
            d(SSParameterKey.ResolutionReport_TopSecnariosNumber, "5");
            d(SSParameterKey.SQLDetailShowGraphStyle, "Text");
            d(SSParameterKey.SQLLabIndexNamePrefix, "IDX_");
            d(SSParameterKey.SQLLabIndexRowsSampled, "10");
            d(SSParameterKey.ScenarioComparisonFreezeRows, C_True);
            d(SSParameterKey.SelectedPlanGuideSet, "Use default intelligence levels");
            d(SSParameterKey.SessionMode, ZenmeMex.SQLSvr.Business.Common.LabMode.ScenarioTemplate.ToString());
            d(SSParameterKey.ShowCreatingDescription, C_True);
            d(SSParameterKey.ShowTableStatInSchemaInfo, C_True);
            d(SSParameterKey.TerminationCriteria_CancelWhenExceedValue, "150");
            d(SSParameterKey.TerminationCriteria_CancelWhenExceed_UserDefinedSeconds, "30");
            d(SSParameterKey.TerminationCriteria_ExecutionExceedSecond, "5");
            d(SSParameterKey.TerminationCriteria_PG, "CancelBytheFast");
            d(SSParameterKey.TerminationCriteria_PG_Plus_IndexSet, "CancelBytheFast");
            d(SSParameterKey.TerminationCriteria_PG_Plus_IndexSet_FlusPool, "CancelBytheFast");
            d(SSParameterKey.TerminationCriteria_THF, "CancelBytheFast");
            // These two are also saved by their ChkProp wrappers (TParaSQLab), which write under
            // the wrapper's name; the key reads the same value name so the setting round-trips.
            t[SSParameterKey.ShowAllRecordsStatistics] = new string[] { "Show All Records", C_True };
            t[SSParameterKey.ShowFirstRecordStatistics] = new string[] { "Show First Record", C_True };

            foreach (SSParameterKey k in Enum.GetValues(typeof(SSParameterKey)))
            {
                if (!t.ContainsKey(k))
                {
                    d(k, "");
                }
            }
            return t;
        }

        /// <summary>
        /// The registry value name a key is stored under.
        /// </summary>
        public static string GetValueName(SSParameterKey aKey)
        {
            return FKeyTable[aKey][0];
        }

        public static string GetDefaultValue(SSParameterKey aKey)
        {
            return FKeyTable[aKey][1];
        }

        /// <summary>
        /// The stored text of a parameter, or its default when it was never written.
        /// </summary>
        public static string GetParameterValue(SSParameterKey aKey)
        {
            return GetKeyStringValue(regHKCUParameter, GetValueName(aKey), GetDefaultValue(aKey));
        }

        public static void SetParameterValue(SSParameterKey aKey, string aValue)
        {
            SetKeyValue(regHKCUParameter, GetValueName(aKey), aValue);
        }

        /// <summary>
        /// The parameter as a whole number; text that is not a number gives the default's
        /// number, and failing that 0.
        /// </summary>
        public static int GetIntParameterValue(SSParameterKey aKey)
        {
            int lResult;
            if (int.TryParse(GetParameterValue(aKey), NumberStyles.Integer, CultureInfo.InvariantCulture, out lResult))
            {
                return lResult;
            }
            decimal lDec;
            if (decimal.TryParse(GetParameterValue(aKey), NumberStyles.Number, CultureInfo.InvariantCulture, out lDec))
            {
                return (int)lDec;
            }
            if (int.TryParse(GetDefaultValue(aKey), NumberStyles.Integer, CultureInfo.InvariantCulture, out lResult))
            {
                return lResult;
            }
            return 0;
        }

        /// <summary>
        /// "T", "True", "Y", "Yes" and "1" (any case) read as true.
        /// </summary>
        public static bool GetBolParameterValue(SSParameterKey aKey)
        {
            return ToBool(GetParameterValue(aKey));
        }

        public static bool ToBool(string aValue)
        {
            if (aValue == null)
            {
                return false;
            }
            switch (aValue.Trim().ToUpperInvariant())
            {
                case "T":
                case "TRUE":
                case "Y":
                case "YES":
                case "1":
                    return true;
                default:
                    return false;
            }
        }

        public static string FromBool(bool aValue)
        {
            return aValue ? C_True : C_False;
        }

        /// <summary>
        /// Writes one string value and flushes the key so it is on disk at once.
        /// </summary>
        public static void SetKeyValue(RegistryKey aKey, string aName, string aValue)
        {
            if (aKey == null)
            {
                aKey = regHKCUParameter;
            }
            lock (FLock)
            {
                aKey.SetValue(aName, aValue ?? string.Empty, RegistryValueKind.String);
                aKey.Flush();
            }
        }

        /// <summary>
        /// The value as text, or aDefault when the value does not exist.
        /// </summary>
        public static string GetKeyStringValue(RegistryKey aKey, string aName, string aDefault)
        {
            if (aKey == null)
            {
                aKey = regHKCUParameter;
            }
            lock (FLock)
            {
                object lValue = aKey.GetValue(aName, null);
                return lValue == null ? aDefault : lValue.ToString();
            }
        }
        #endregion

        #region Property wrappers
        /// <summary>
        /// A named setting held in memory while a page edits it. The optional comma list holds one
        /// preset per position (the intelligence pages pass twice the level, so entries 2, 4, 6, 8
        /// and 10 are the presets of levels 1 to 5). SaveValueToReg writes the value under the
        /// setting's name.
        /// </summary>
        public abstract class TProp
        {
            protected string FName;
            protected RegistryKey FRegKey;
            protected string[] FPresets;

            protected TProp(string aName, string aPresets)
            {
                FName = aName;
                FRegKey = regHKCUParameter;
                FPresets = string.IsNullOrEmpty(aPresets) ? new string[0] : aPresets.Split(',');
            }

            public string Name
            {
                get { return FName; }
            }

            public string[] Presets
            {
                get { return FPresets; }
            }

            /// <summary>
            /// The preset at a position, or null when the list has none there.
            /// </summary>
            public string GetPreset(int aPosition)
            {
                if (aPosition < 0 || aPosition >= FPresets.Length)
                {
                    return null;
                }
                return FPresets[aPosition].Trim();
            }

            /// <summary>
            /// The value as it is stored.
            /// </summary>
            public abstract string ValueText { get; }

            public void SaveValueToReg()
            {
                SetKeyValue(FRegKey, FName, ValueText);
            }
        }

        /// <summary>
        /// A radio group choice, held as the value of the chosen item.
        /// </summary>
        public class RadProp : TProp
        {
            private string FValue;

            public RadProp(string aName, string aValue) : this(aName, aValue, null)
            {
            }

            public RadProp(string aName, string aValue, string aPresets) : base(aName, aPresets)
            {
                FValue = aValue ?? string.Empty;
            }

            public string Value
            {
                get { return FValue; }
                set { FValue = value ?? string.Empty; }
            }

            public override string ValueText
            {
                get { return FValue; }
            }
        }

        /// <summary>
        /// A radio group choice held as an enum (or other) value; stored as its name.
        /// </summary>
        public class RadProp_Generic<T> : TProp
        {
            private T FValue;

            public RadProp_Generic(string aName, T aValue) : base(aName, null)
            {
                FValue = aValue;
            }

            public T Value
            {
                get { return FValue; }
                set { FValue = value; }
            }

            public override string ValueText
            {
                get { return FValue == null ? string.Empty : FValue.ToString(); }
            }
        }

        /// <summary>
        /// A check box; presets are "T" / "F".
        /// </summary>
        public class ChkProp : TProp
        {
            private bool FValue;

            public ChkProp(string aName, bool aValue) : this(aName, aValue, null)
            {
            }

            public ChkProp(string aName, bool aValue, string aPresets) : base(aName, aPresets)
            {
                FValue = aValue;
            }

            public bool Value
            {
                get { return FValue; }
                set { FValue = value; }
            }

            /// <summary>
            /// The preset at a position as a boolean, or the current value when there is none.
            /// </summary>
            public bool GetPresetValue(int aPosition)
            {
                string lPreset = GetPreset(aPosition);
                return lPreset == null ? FValue : ToBool(lPreset);
            }

            public override string ValueText
            {
                get { return FromBool(FValue); }
            }
        }

        /// <summary>
        /// A spin edit: a number with its bounds and step.
        /// </summary>
        public class SpeProp : TProp
        {
            private decimal FValue;
            private decimal FMinValue;
            private decimal FMaxValue;
            private decimal FIncrement;

            public SpeProp(string aName, decimal aValue, decimal aMin, decimal aMax, decimal aIncrement)
                : this(aName, aValue, aMin, aMax, aIncrement, null)
            {
            }

            public SpeProp(string aName, decimal aValue, decimal aMin, decimal aMax, decimal aIncrement, string aPresets)
                : base(aName, aPresets)
            {
                FMinValue = aMin;
                FMaxValue = aMax;
                FIncrement = aIncrement;
                FValue = aValue;
            }

            public decimal Value
            {
                get { return FValue; }
                set { FValue = value; }
            }

            public decimal MinValue
            {
                get { return FMinValue; }
            }

            public decimal MaxValue
            {
                get { return FMaxValue; }
            }

            public decimal Increment
            {
                get { return FIncrement; }
            }

            /// <summary>
            /// The preset at a position, or the current value when there is none.
            /// </summary>
            public decimal GetPresetValue(int aPosition)
            {
                decimal lResult;
                string lPreset = GetPreset(aPosition);
                if (lPreset != null && decimal.TryParse(lPreset, NumberStyles.Number, CultureInfo.InvariantCulture, out lResult))
                {
                    return lResult;
                }
                return FValue;
            }

            public override string ValueText
            {
                get { return FValue.ToString(CultureInfo.InvariantCulture); }
            }
        }

        /// <summary>
        /// A combo box choice, held as the chosen text; kept and saved as a radio group choice is.
        /// </summary>
        public class ComboBoxProp : RadProp
        {
            public ComboBoxProp(string aName, string aValue) : base(aName, aValue, null)
            {
            }

            public ComboBoxProp(string aName, string aValue, string aPresets) : base(aName, aValue, aPresets)
            {
            }
        }

        /// <summary>
        /// A text value kept under its own registry key. Building one stores aValue when the key
        /// has no value of that name yet (a value already there is kept); SaveValueToReg writes
        /// Value over it. StoredValue reads what the key holds.
        /// </summary>
        public class StrProp : TProp
        {
            private string FValue;

            public StrProp(RegistryKey aRegKey, string aName, string aValue) : base(aName, null)
            {
                FRegKey = aRegKey ?? regHKCUParameter;
                FValue = aValue ?? string.Empty;
                if (GetKeyStringValue(FRegKey, aName, null) == null)
                {
                    SetKeyValue(FRegKey, aName, FValue);
                }
            }

            public StrProp(string aName, string aValue) : this(regHKCUParameter, aName, aValue)
            {
            }

            public string Value
            {
                get { return FValue; }
                set { FValue = value ?? string.Empty; }
            }

            public string StoredValue
            {
                get { return GetKeyStringValue(FRegKey, FName, FValue); }
            }

            public override string ValueText
            {
                get { return FValue; }
            }
        }
        #endregion
    }
}
