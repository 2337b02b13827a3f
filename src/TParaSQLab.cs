/*
 * Holds the tuning lab's user settings as one shared object. It loads each setting from the
 * connection manager's parameter store when that object is built and writes settings back through
 * TConnectionManager.SetParameterValue. Three plain settings (freeze rows, show session
 * description, default session mode) persist at once when their setter sees a change. The rest
 * live in TParaBase wrapper objects whose setters only swap the reference, so nothing reaches the
 * store until the matching Save…ToReg method runs. Enum choices round-trip as the member's name,
 * booleans written here as "T" or "F", numbers as ToString text, and unmatched stored text falls
 * back to a fixed default per setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenmeMex.Preferences;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Sealed with a private constructor, so Instance is the only object. The constructor fills
    /// every setting field except the two memory-threshold wrappers, which start null and must be
    /// assigned through their properties.
    /// </summary>
    internal sealed class TParaSQLab
    {
        /// <summary>
        /// Built by the static field initializer, so the constructor and every parameter-store read
        /// it makes run once. Values changed in the store afterwards are not seen by this object,
        /// except ShowTableStatisticInScheamInfo, which reads the store on each access.
        /// </summary>
        public static readonly TParaSQLab Instance = new TParaSQLab();

        #region general constants
        /// <summary>
        /// Label text. The constructor passes these labels as the first argument to the TParaBase
        /// wrappers it builds; the store key for each setting comes from SSParameterKey, not from
        /// these strings, so editing a label does not move where a value is saved.
        /// </summary>
        private const string COMMON = "General";

        /// <summary>
        /// Labels for the comparison settings; each one the constructor uses becomes the first
        /// argument of the RadProp_Generic wrapper for that setting.
        /// </summary>
        private const string cTunLab = "Tuning Lab";
        private const string cScenarioComparison = "Scenario Comparison View Style";
        private const string cScenarioComparison_PlanGuide = "Scenario Comparison View Style For Plan Guide";
        private const string cScenarioComparisonShowGraph = "Scenario Comparison Show Graph";
        private const string cScenarioComparisonFreezeRows = "Scenario Comparison Freeze Rows";
        private const string cScenarioSQLDetailShowGraph = "Scenario SQL Detail Show Graph";

        /// <summary>
        /// Labels handed to the two ChkProp wrappers built in the Statistic region of the
        /// constructor.
        /// </summary>
        private const string cShowAllRecordsStatistic = "Show All Records";
        private const string cShowFirstRecordStatistic = "Show First Record";

        /// <summary>
        /// Label for the LabMode wrapper behind DefaultCreateTuningSessionMode.
        /// </summary>
        private const string cDefaultCreateTuningSessionMode = "Default Create Session Mode";
        private const string cShowCreateSessionDesc = "Show Create Session Description";

        /// <summary>
        /// Labels for the execution, batch-run and termination wrappers. The values those wrappers
        /// hold ("TwiceWithUDTime", "CancelBytheFast" and so on) are separate literals in the
        /// constructor and save methods, not these labels.
        /// </summary>
        private const string cExecution = "Execution";
        private const string cLimitRowsRetrievedforExecution = "Limit rows retrieved for Execution";
        private const string cLimitRowsRetrievedValueforExecution = "Limit rows retrieved to for Execution:";
        private const string cBatchRun = "BatchRun";
        private const string cBatchRunSettingsforBatchRun = "Batch Run Settings";
        private const string cLimitRowsRetrievedforBatchRun = "Limit rows retrieved  for Batch Run";
        private const string cLimitRowsRetrievedValue = "Limit rows retrieved to for Batch Run:";
        private const string cScenarioExecution = "Scenario Execution";
        /// <summary>
        /// Label for FExeTwiceTime, whose number is stored under ExecuteTwiceIfExecTimeLessThan.
        /// </summary>
        private const string cExeTwiceTime = "Execute twice if original SQL greater than";
        private const string cIncludeTrace = "Include Trace statistics";
        private const string cExecutionOrder = "Execution Order";
        private const string cCompletionExecution = "Complete Execution";
        private const string cCancelWhenExceedValue = "Cancel scenarios that exceed:";
        private const string cCancelWhenExceedTime = "Cancel scenarios that exceed User Defined Time";
        private const string cExecutionExceedSecondValue = "Do not cancel unless exceed (Seconds)";

        /// <summary>
        /// Label for the optimization-goal wrapper, whose value is split over two store keys by
        /// SaveGoalExeclValuesToReg.
        /// </summary>
        private const string cOptimizationGoal = "Optimization Goal";
        private const string cOptSelection = "Rewrites Selection";
        private const string cOptPreSelectOnly = "Pre-select only rewrites where cost is less than";
        private const string cIndexSelection = "Index Selection";
        private const string cIndexPreSelectOnly = "Pre-select only index sets where cost is less than";
        private const string cExecuteAll = "Execute all selected rewrites";
        private const string cCreateAll = "Create all selected Index Sets";
        private const string cMemory = "MemoryThresholds";
        private const string cStopOptimization = "Stop optimization if memory exceeds";
        private const string cStopAll = "Sotp all processing if memory exceeds";

        /// <summary>
        /// Labels for the resolution-report wrappers; each is paired in the constructor with a
        /// ResolutionReport_* parameter key.
        /// </summary>
        private const string cResolutionReportSummary = "Resolution Report - Summary";
        private const string cResolutionReportComparisonGraph = "Resolution Report - Comparison Graph";
        private const string cResolutionReportOriSQL = "Resolution Report - Original SQL";
        private const string cResolutionReportBestSQL = "Resolution Report - Best Alternative";
        private const string cResolutionReportSessionInfo = "Resolution Report - Session Info";
        private const string cResolutionReportScenarioList = "Resolution Report - Scenario List";
        private const string cResolutionReportImageMode = "Resolution Report - Image Mode";
        private const string cResolutionReportScenariosMode = "Resolution Report - Scenarios List Mode";
        private const string cResolutionReportTopScenariosNumber = "Resolution Report - Top Scenarios Number";
        private const string cResolutionReportImageModeSelectedValue = "Resolution Report - Image Mode Selected Value";

        private const string cGaussianPeakValue = "Number of SQL alternatives to select as the representatives";
        private const string cGaussianWidth = "Width of SQL representatives";
        private const string cGaussianLoopQuota = "Looping Quota of SQL representatives";
        #endregion

        #region general properties
        // Comparison SQL view Style
        private TParaBase.RadProp_Generic<TComparisonSytle> FScenarioComparisonViewStyle;
        /// <summary>
        /// Kept apart from FScenarioComparisonViewStyle: read from and saved to
        /// ComparisonViewStyle_PlanGuide, and loading only recognises the *_PlanGuide members of
        /// TComparisonSytle.
        /// </summary>
        private TParaBase.RadProp_Generic<TComparisonSytle> FScenarioComparisonViewStyle_PlanGuide;
        /// <summary>
        /// Display style for comparison statistics, loaded from ComparisonShowGraphStyle with
        /// TextBeforeGraphs as the fallback.
        /// </summary>
        private TParaBase.RadProp_Generic<TStatisticDisplayStyle> FComparisonShowGraph;

        /// <summary>
        /// Plain bool rather than a wrapper. It starts true in the constructor and is persisted
        /// directly by the ComparisonFreezeRows setter.
        /// </summary>
        private bool FComparisonFreezeRows;

        /// <summary>
        /// Display style for scenario SQL detail, loaded from SQLDetailShowGraphStyle with Text as
        /// the fallback.
        /// </summary>
        private TParaBase.RadProp_Generic<TStatisticDisplayStyle> FSQLDetailShowGraph;

        /// <summary>
        /// Checkbox wrappers persisted through their own SaveValueToReg rather than through
        /// TConnectionManager calls made in this class.
        /// </summary>
        private TParaBase.ChkProp FShowAllRecordsStatistic;
        private TParaBase.ChkProp FShowFirstRecordStatistic;

        /// <summary>
        /// Filled once in the constructor from the three GaussianKernel_* integer keys. They are
        /// held as plain ints with no range applied here.
        /// </summary>
        private int FGaussianPeakValue;
        private int FGaussianWidth;
        private int FGaussianLoopQuota;

        /// <summary>
        /// Not cached: every get calls GetBolParameterValue, so it reflects the store's current
        /// ShowTableStatInSchemaInfo value. There is no setter.
        /// </summary>
        public bool ShowTableStatisticInScheamInfo
        {
            get
            {
                return TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.ShowTableStatInSchemaInfo);
            }
        }
        // default LabMode
        private TParaBase.RadProp_Generic<LabMode> FDefaultCreateTuningSessionMode;
        /// <summary>
        /// Persists as soon as it changes. The setter writes the enum name to SessionMode, and the
        /// constructor matches that same name on the next load, so the setting round-trips through
        /// its name.
        /// </summary>
        public LabMode DefaultCreateTuningSessionMode
        {
            get
            {
                return FDefaultCreateTuningSessionMode.Value;
            }
            set
            {
                // Skips the store write when the mode is unchanged; assigning Tuning while already
                // Tuning makes no call.
                if (FDefaultCreateTuningSessionMode.Value != value)
                {
                    FDefaultCreateTuningSessionMode.Value = value;
                    // value.ToString() gives the member name, for example ScenarioTemplate, which
                    // is the exact text the constructor compares first.
                    TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.SessionMode, value.ToString());
                }
            }
        }

        // comparison
        public bool ComparisonFreezeRows
        {
            get
            {
                return FComparisonFreezeRows;
            }
            // Writes "T" or "F" to ScenarioComparisonFreezeRows only on a change. The field starts
            // true regardless of the stored value, so a first assignment of true writes nothing,
            // while false writes "F".
            set
            {
                if (FComparisonFreezeRows != value)
                {
                    FComparisonFreezeRows = value;
                    if (FComparisonFreezeRows)
                    {
                        TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ScenarioComparisonFreezeRows, "T");
                    }
                    else
                    {
                        TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ScenarioComparisonFreezeRows, "F");
                    }
                }
            }
        }
        private bool FShowCreateSessionDesc;
        /// <summary>
        /// Same write-on-change pattern as ComparisonFreezeRows, using the ShowCreatingDescription
        /// key. Here the starting value is loaded from that key at the end of the constructor, so
        /// the first comparison is against the stored state.
        /// </summary>
        public bool ShowCreateSessionDesc
        {
            get
            {
                return FShowCreateSessionDesc;
            }
            set
            {
                if (FShowCreateSessionDesc != value)
                {
                    FShowCreateSessionDesc = value;
                    if (FShowCreateSessionDesc)
                    {
                        TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ShowCreatingDescription, "T");
                    }
                    else
                    {
                        TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ShowCreatingDescription, "F");
                    }
                }
            }
        }

        #region Goal Execution
        /// <summary>
        /// Holds the chosen goal. Replacing it through OptimizationGoal stores nothing;
        /// SaveGoalExeclValuesToReg must run for the choice to reach the store.
        /// </summary>
        private TParaBase.RadProp_Generic<TExeOptimizationGoal> FOptimizationGoal;

        public TParaBase.RadProp_Generic<TExeOptimizationGoal> OptimizationGoal
        {
            get
            {
                return FOptimizationGoal;
            }
            set
            {
                // Only the reference is swapped; no store write happens in this setter or in any
                // of the similar wrapper setters below.
                if (this.FOptimizationGoal != value)
                {
                    this.FOptimizationGoal = value;
                }
            }
        }

        /// <summary>
        /// Splits the goal across two keys: TotalElapsedTime goes to OptimizationGoal_SaveValue and
        /// every other goal to OptimizationGoal_Second_SaveValue, leaving the other key as it was.
        /// The constructor checks the first key for "TotalElapsedTime" before reading the second
        /// key. Example: goal LogicalReads_First writes "LogicalReads_First" to the second key. On
        /// reload, the first key does not hold "TotalElapsedTime", so the chain reaches the
        /// LogicalReads_First test on the second key and restores it.
        /// </summary>
        public void SaveGoalExeclValuesToReg()
        {
            // Each branch writes the enum member's own name, which is the literal the constructor
            // compares against when reloading.
            if (FOptimizationGoal.Value == TExeOptimizationGoal.TotalElapsedTime)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptimizationGoal_SaveValue, TExeOptimizationGoal.TotalElapsedTime.ToString());
            }
            else if (FOptimizationGoal.Value == TExeOptimizationGoal.ExecutionElapsedTime)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue, TExeOptimizationGoal.ExecutionElapsedTime.ToString());
            }
            else if (FOptimizationGoal.Value == TExeOptimizationGoal.ExecutionCPUTime)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue, TExeOptimizationGoal.ExecutionCPUTime.ToString());
            }
            else if (FOptimizationGoal.Value == TExeOptimizationGoal.PhysicalReads)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue, TExeOptimizationGoal.PhysicalReads.ToString());
            }
            else if (FOptimizationGoal.Value == TExeOptimizationGoal.LogicalReads)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue, TExeOptimizationGoal.LogicalReads.ToString());
            }
            else if (FOptimizationGoal.Value == TExeOptimizationGoal.TotalElapsedTime_First)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue, TExeOptimizationGoal.TotalElapsedTime_First.ToString());
            }
            else if (FOptimizationGoal.Value == TExeOptimizationGoal.ExecutionElapsedTime_First)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue, TExeOptimizationGoal.ExecutionElapsedTime_First.ToString());
            }
            else if (FOptimizationGoal.Value == TExeOptimizationGoal.ExecutionCPUTime_First)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue, TExeOptimizationGoal.ExecutionCPUTime_First.ToString());
            }
            else if (FOptimizationGoal.Value == TExeOptimizationGoal.PhysicalReads_First)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue, TExeOptimizationGoal.PhysicalReads_First.ToString());
            }
            else if (FOptimizationGoal.Value == TExeOptimizationGoal.LogicalReads_First)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue, TExeOptimizationGoal.LogicalReads_First.ToString());
            }
            else
            {
                // A goal outside the ten listed ones is stored as ExecutionElapsedTime, the same
                // value the constructor falls back to for unmatched text.
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue, TExeOptimizationGoal.ExecutionElapsedTime.ToString());
            }

        }
        #endregion

        #region Batch run
        /// <summary>
        /// Batch-run choice as a raw string copied from BathRunSettings; no check against allowed
        /// values is made here.
        /// </summary>
        private TParaBase.RadProp FBatchRunSettings;

        public TParaBase.RadProp BatchRunSettings
        {
            get
            {
                return FBatchRunSettings;
            }
            set
            {
                if (this.FBatchRunSettings != value)
                {
                    this.FBatchRunSettings = value;
                }
            }
        }

        /// <summary>
        /// Writes the wrapper's Value unchanged to BathRunSettings. Whatever text was loaded or
        /// assigned goes back verbatim.
        /// </summary>
        public void SaveBatchRunValuesToReg()
        {
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.BathRunSettings, FBatchRunSettings.Value);
        }
        #endregion

        #region Resolution Report
        /// <summary>
        /// The resolution-report checkbox wrappers are get-only. Callers work through the returned
        /// object, and SaveResolutionReportToReg reads each Value to persist it.
        /// </summary>
        private TParaBase.ChkProp FResolutionReportSummary;

        public TParaBase.ChkProp ResolutionReportSummary
        {
            get
            {
                return FResolutionReportSummary;
            }
        }

        private TParaBase.ChkProp FResolutionReportComparisonGraph;

        public TParaBase.ChkProp ResolutionReportComparisonGraph
        {
            get
            {
                return FResolutionReportComparisonGraph;
            }
        }

        private TParaBase.ChkProp FResolutionReportOriSQL;

        public TParaBase.ChkProp ResolutionReportOriSQL
        {
            get
            {
                return FResolutionReportOriSQL;
            }
        }

        private TParaBase.ChkProp FResolutionReportBestSQL;

        public TParaBase.ChkProp ResolutionReportBestSQL
        {
            get
            {
                return FResolutionReportBestSQL;
            }
        }

        private TParaBase.ChkProp FResolutionReportSessionInfo;

        public TParaBase.ChkProp ResolutionReportSessionInfo
        {
            get
            {
                return FResolutionReportSessionInfo;
            }
        }

        private TParaBase.ChkProp FResolutionReportScenarioList;

        public TParaBase.ChkProp ResolutionReportScenarioList
        {
            get
            {
                return FResolutionReportScenarioList;
            }
        }

        private TParaBase.ChkProp FResolutionReportImageMode;

        public TParaBase.ChkProp ResolutionReportImageMode
        {
            get
            {
                return FResolutionReportImageMode;
            }
        }

        /// <summary>
        /// Top or All. Stored text that matches neither loads as Top. Unlike the checkboxes above,
        /// this wrapper has a setter that replaces it.
        /// </summary>
        private TParaBase.RadProp_Generic<TReportSecnarioListMode> FResolutionReportScenariosMode;

        public TParaBase.RadProp_Generic<TReportSecnarioListMode> ResolutionReportScenariosMode
        {
            get
            {
                return FResolutionReportScenariosMode;
            }
            set
            {
                if (this.FResolutionReportScenariosMode != value)
                {
                    this.FResolutionReportScenariosMode = value;
                }
            }
        }

        /// <summary>
        /// Number of top scenarios the report lists, loaded with GetIntParameterValue and saved as
        /// its ToString text.
        /// </summary>
        private TParaBase.SpeProp FResolutionReportTopScenariosNumber;

        public TParaBase.SpeProp ResolutionReportTopScenariosNumber
        {
            get
            {
                return FResolutionReportTopScenariosNumber;
            }
        }

        /// <summary>
        /// Plan image mode for the report, persisted by enum name, with ImageOnly as the fallback
        /// on load.
        /// </summary>
        private TParaBase.RadProp_Generic<TPlanImageMode> FResolutionReportImageModeSelectedValue;

        public TParaBase.RadProp_Generic<TPlanImageMode> ResolutionReportImageModeSelectedValue
        {
            get
            {
                return FResolutionReportImageModeSelectedValue;
            }
        }

        /// <summary>
        /// Rewrites every report key in one pass, whether or not it changed: first the seven
        /// checkboxes as "T"/"F", then the scenario-list mode, the top-scenario count and the image
        /// mode as text.
        /// </summary>
        public void SaveResolutionReportToReg()
        {
            // True becomes "T" and false "F"; the six blocks that follow have the same shape, each
            // for its own key.
            if (FResolutionReportSummary.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ResolutionReport_Summary, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ResolutionReport_Summary, "F");
            }

            if (FResolutionReportComparisonGraph.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ResolutionReport_ComparisonGraph, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ResolutionReport_ComparisonGraph, "F");
            }

            if (FResolutionReportOriSQL.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ResolutionReport_OriSQL, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ResolutionReport_OriSQL, "F");
            }

            if (FResolutionReportBestSQL.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ResolutionReport_BestSQL, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ResolutionReport_BestSQL, "F");
            }

            if (FResolutionReportSessionInfo.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ResolutionReport_SessionInfo, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ResolutionReport_SessionInfo, "F");
            }

            if (FResolutionReportScenarioList.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ResolutionReport_ScenarioList, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ResolutionReport_ScenarioList, "F");
            }

            if (FResolutionReportImageMode.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ResolutionReport_ImageMode, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ResolutionReport_ImageMode, "F");
            }

            // The enum name written here is what the constructor compares with
            // TReportSecnarioListMode.Top and All. Renaming a member therefore stops saved values
            // from reloading and makes them fall back to Top.
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ResolutionReport_ScenariosListMode, FResolutionReportScenariosMode.Value.ToString());

            // Saved as the number's text and read back with GetIntParameterValue in the
            // constructor.
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ResolutionReport_TopSecnariosNumber, FResolutionReportTopScenariosNumber.Value.ToString());

            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ResolutionReport_ImageModeSelectedValue, FResolutionReportImageModeSelectedValue.Value.ToString());

        }
        #endregion

        #region Comparison View Style
        /// <summary>
        /// Setter swaps the wrapper only; SaveComparisonViewStyleToReg persists this style and the
        /// plan-guide style together.
        /// </summary>
        public TParaBase.RadProp_Generic<TComparisonSytle> ScenarioComparisonViewStyle
        {
            get
            {
                return FScenarioComparisonViewStyle;
            }
            set
            {
                if (this.FScenarioComparisonViewStyle != value)
                {
                    this.FScenarioComparisonViewStyle = value;
                }
            }
        }

        public TParaBase.RadProp_Generic<TComparisonSytle> ScenarioComparisonViewStyle_PlanGuide
        {
            get
            {
                return FScenarioComparisonViewStyle_PlanGuide;
            }
            set
            {
                if (this.FScenarioComparisonViewStyle_PlanGuide != value)
                {
                    this.FScenarioComparisonViewStyle_PlanGuide = value;
                }
            }
        }

        /// <summary>
        /// Writes both the normal and the plan-guide view style by enum name, so saving either one
        /// also rewrites the other with its current value.
        /// </summary>
        public void SaveComparisonViewStyleToReg()
        {
            TConnectionManager.SetParameterValue(
                TParaBase.SSParameterKey.ComparisonViewStyle, FScenarioComparisonViewStyle.Value.ToString());

            TConnectionManager.SetParameterValue(
                TParaBase.SSParameterKey.ComparisonViewStyle_PlanGuide, FScenarioComparisonViewStyle_PlanGuide.Value.ToString());
        }
        #endregion

        #region Comparison Show Information
        /// <summary>
        /// Reference swap only; SaveComparisonShowGraphToReg writes the value.
        /// </summary>
        public TParaBase.RadProp_Generic<TStatisticDisplayStyle> ComparisonShowGraph
        {
            get
            {
                return FComparisonShowGraph;
            }
            set
            {
                if (this.FComparisonShowGraph != value)
                {
                    this.FComparisonShowGraph = value;
                }
            }
        }

        /// <summary>
        /// Persists the comparison display style by enum name to ComparisonShowGraphStyle, the key
        /// the constructor reads.
        /// </summary>
        public void SaveComparisonShowGraphToReg()
        {
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ComparisonShowGraphStyle, FComparisonShowGraph.Value.ToString());
        }
        #endregion

        #region Scenario SQL Detail Show Graph
        /// <summary>
        /// Reference swap only; SaveSQLDetailShowGraphToReg writes the value.
        /// </summary>
        public TParaBase.RadProp_Generic<TStatisticDisplayStyle> SQLDetailShowGraph
        {
            get
            {
                return FSQLDetailShowGraph;
            }
            set
            {
                if (this.FSQLDetailShowGraph != value)
                {
                    this.FSQLDetailShowGraph = value;
                }
            }
        }

        /// <summary>
        /// Persists the SQL-detail display style by enum name to SQLDetailShowGraphStyle.
        /// </summary>
        public void SaveSQLDetailShowGraphToReg()
        {
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.SQLDetailShowGraphStyle, FSQLDetailShowGraph.Value.ToString());
        }
        #endregion

        /// <summary>
        /// Setter replaces the wrapper; the value reaches the store only through
        /// SaveShowFirstRecordToRge.
        /// </summary>
        public TParaBase.ChkProp ShowFirstRecordStatistic
        {
            get
            {
                return FShowFirstRecordStatistic;
            }
            set
            {
                if (this.FShowFirstRecordStatistic != value)
                {
                    this.FShowFirstRecordStatistic = value;
                }
            }
        }

        /// <summary>
        /// Delegates to ChkProp.SaveValueToReg, so the wrapper, not this class, decides which key
        /// is written. The constructor reads the value from ShowFirstRecordStatistics.
        /// </summary>
        public void SaveShowFirstRecordToRge()
        {
            FShowFirstRecordStatistic.SaveValueToReg();
        }

        /// <summary>
        /// Setter replaces the wrapper; persistence happens in SaveShowAllRecordsToReg.
        /// </summary>
        public TParaBase.ChkProp ShowAllRecordsStatistic
        {
            get
            {
                return FShowAllRecordsStatistic;
            }
            set
            {
                if (this.FShowAllRecordsStatistic != value)
                {
                    this.FShowAllRecordsStatistic = value;
                }
            }
        }

        /// <summary>
        /// Delegates to the wrapper's SaveValueToReg; on load the constructor reads
        /// ShowAllRecordsStatistics.
        /// </summary>
        public void SaveShowAllRecordsToReg()
        {
            FShowAllRecordsStatistic.SaveValueToReg();
        }



        /// <summary>
        /// Execution method held as one of "TwiceWithUDTime", "AllSQLTwice", "Original",
        /// "AllSQLOnce" or "FlushBuffer". SaveExecutionMethodToReg spreads it across five
        /// ExecutionMethod* keys.
        /// </summary>
        private TParaBase.RadProp FScenarioExectuion;

        public TParaBase.RadProp ScnearioExecution
        {
            get
            {
                return FScenarioExectuion;
            }
            set
            {
                if (this.FScenarioExectuion != value)
                {
                    this.FScenarioExectuion = value;
                }
            }
        }

        /// <summary>
        /// Saved as "T"/"F" to LimitRowsRetrieved by SaveExecutionMethodToReg, together with the
        /// execution method.
        /// </summary>
        private TParaBase.ChkProp FLimitRowsRetrievedforBatchRun;

        public TParaBase.ChkProp LimitRowsRetrievedforBatchRun
        {
            get
            {
                return FLimitRowsRetrievedforBatchRun;
            }
            set
            {
                if (this.FLimitRowsRetrievedforBatchRun != value)
                {
                    this.FLimitRowsRetrievedforBatchRun = value;
                }
            }
        }

        /// <summary>
        /// Row-limit number, loaded from LimitRowsRetrievedValue and saved as its ToString text by
        /// SaveExecutionMethodToReg.
        /// </summary>
        private TParaBase.SpeProp FLimitRowsRetrievedValue;

        public TParaBase.SpeProp LimitRowsRetrievedValue
        {
            get
            {
                return FLimitRowsRetrievedValue;
            }
            set
            {
                if (this.FLimitRowsRetrievedValue != value)
                {
                    this.FLimitRowsRetrievedValue = value;
                }
            }
        }

        /// <summary>
        /// Threshold number stored under ExecuteTwiceIfExecTimeLessThan, also persisted by
        /// SaveExecutionMethodToReg.
        /// </summary>
        private TParaBase.SpeProp FExeTwiceTime;

        public TParaBase.SpeProp ExeTwiceTime
        {
            get
            {
                return FExeTwiceTime;
            }
            set
            {
                if (this.FExeTwiceTime != value)
                {
                    this.FExeTwiceTime = value;
                }
            }
        }

        /// <summary>
        /// Writes the method to five keys, then the row-limit flag, row-limit number and
        /// execute-twice threshold, so this one call persists all four execution wrappers. The
        /// constructor restores the method by testing one key per candidate in order:
        /// ExecutionMethod for TwiceWithUDTime, ExecutionMethod_PlanGuideOn for AllSQLTwice,
        /// ExecutionMethod_WithIndexSet for Original, ExecutionMethod_WithIndexSet_PlanGuideOn for
        /// AllSQLOnce, and ExecutionMethod_WithIndexSet_FlushPool for FlushBuffer. Each branch here
        /// must therefore put its name in the key tested for it.
        /// </summary>
        public void SaveExecutionMethodToReg()
        {
            // A value other than the five names reaches the final else and is saved as
            // TwiceWithUDTime.
            if (FScenarioExectuion.Value == "TwiceWithUDTime")
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod, "TwiceWithUDTime");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_PlanGuideOn, "TwiceWithUDTime");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet, "TwiceWithUDTime");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet_PlanGuideOn, "TwiceWithUDTime");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet_FlushPool, "TwiceWithUDTime");
            }
            else if (FScenarioExectuion.Value == "AllSQLTwice")
            {
                // Example: after this branch ExecutionMethod holds AllSQLTwice, not
                // TwiceWithUDTime, so the constructor's first test fails and its second, on
                // ExecutionMethod_PlanGuideOn, restores AllSQLTwice.
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod, "AllSQLTwice");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_PlanGuideOn, "AllSQLTwice");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet, "AllSQLTwice");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet_PlanGuideOn, "AllSQLTwice");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet_FlushPool, "AllSQLTwice");

            }
            else if (FScenarioExectuion.Value == "Original")
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod, "Original");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_PlanGuideOn, "Original");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet, "Original");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet_PlanGuideOn, "Original");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet_FlushPool, "AllSQLTwice");

            }
            else if (FScenarioExectuion.Value == "AllSQLOnce")
            {
                // Example: after this branch ExecutionMethod is not TwiceWithUDTime, PlanGuideOn
                // is not AllSQLTwice and WithIndexSet is not Original. The constructor's fourth
                // test, on WithIndexSet_PlanGuideOn, is then the first to match and restores
                // AllSQLOnce.
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod, "AllSQLOnce");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_PlanGuideOn, "AllSQLOnce");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet, "AllSQLOnce");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet_PlanGuideOn, "AllSQLOnce");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet_FlushPool, "AllSQLTwice");

            }
            else if (FScenarioExectuion.Value == "FlushBuffer")
            {
                // FlushBuffer is written to all five keys. On reload the first four tests fail and
                // the last one, on WithIndexSet_FlushPool, restores FlushBuffer.
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod, "FlushBuffer");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_PlanGuideOn, "FlushBuffer");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet, "FlushBuffer");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet_PlanGuideOn, "FlushBuffer");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet_FlushPool, "FlushBuffer");
            }
            else
            {
                // Fallback matches the constructor's own default, so an unrecognised method both
                // saves and loads as TwiceWithUDTime.
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod, "TwiceWithUDTime");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_PlanGuideOn, "TwiceWithUDTime");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet, "TwiceWithUDTime");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet_PlanGuideOn, "TwiceWithUDTime");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet_FlushPool, "TwiceWithUDTime");
            }

            // Boolean stored as "T"/"F", the same convention as the other boolean keys this class
            // writes itself.
            if (FLimitRowsRetrievedforBatchRun.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.LimitRowsRetrieved, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.LimitRowsRetrieved, "F");
            }

            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.LimitRowsRetrievedValue, FLimitRowsRetrievedValue.Value.ToString());

            // Threshold saved as text and read back as an integer by the constructor.
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecuteTwiceIfExecTimeLessThan, FExeTwiceTime.Value.ToString());
        }

        /// <summary>
        /// Execution order kept as raw text from the ExecutionOrder key. It is not validated and is
        /// saved back verbatim by SaveOrderTerminationValuesToReg.
        /// </summary>
        private TParaBase.RadProp FExecutionOrder;

        #region Execution Order
        public TParaBase.RadProp ExecutionOrder
        {
            get
            {
                return FExecutionOrder;
            }
            set
            {
                if (this.FExecutionOrder != value)
                {
                    this.FExecutionOrder = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Termination choice: "CancelBytheFast", "CompleteAll", "CancelWhenExceed" or
        /// "CancelByUserDefinedTime". On save it is written to four TerminationCriteria_* keys.
        /// </summary>
        private TParaBase.RadProp FCompleteExecution;

        public TParaBase.RadProp CompleteExecution
        {
            get
            {
                return FCompleteExecution;
            }
            set
            {
                if (this.FCompleteExecution != value)
                {
                    this.FCompleteExecution = value;
                }
            }
        }

        /// <summary>
        /// Numeric limit paired with the CancelWhenExceed choice, stored under
        /// TerminationCriteria_CancelWhenExceedValue.
        /// </summary>
        private TParaBase.SpeProp FCancelWhenExceedValue;

        public TParaBase.SpeProp CancelWhenExceedValue
        {
            get
            {
                return FCancelWhenExceedValue;
            }
            set
            {
                if (this.FCancelWhenExceedValue != value)
                {
                    this.FCancelWhenExceedValue = value;
                }
            }
        }

        /// <summary>
        /// Plain string, not a wrapper. The user-defined seconds text is loaded and saved as is,
        /// with no parsing or range check in this class.
        /// </summary>
        private string FCancelWhenExceedTime;

        public string CancelWhenExceedTime
        {
            get
            {
                return FCancelWhenExceedTime;
            }
            set
            {
                if (this.FCancelWhenExceedTime != value)
                {
                    this.FCancelWhenExceedTime = value;
                }
            }
        }

        /// <summary>
        /// Seconds threshold saved to TerminationCriteria_ExecutionExceedSecond.
        /// </summary>
        private TParaBase.SpeProp FExecutionExceedSecondValue;

        public TParaBase.SpeProp ExecutionExceedSecondValue
        {
            get
            {
                return FExecutionExceedSecondValue;
            }
            set
            {
                if (this.FExecutionExceedSecondValue != value)
                {
                    this.FExecutionExceedSecondValue = value;
                }
            }
        }

        /// <summary>
        /// Persists the execution order, the termination choice and the three termination values
        /// together. The choice goes to four keys with the same text. The constructor restores it
        /// by testing THF for CancelBytheFast, PG for CompleteAll, PG_Plus_IndexSet for
        /// CancelWhenExceed and PG_Plus_IndexSet_FlusPool for CancelByUserDefinedTime, in that
        /// order. Example: saving CancelByUserDefinedTime makes the first three tests fail and the
        /// fourth succeed.
        /// </summary>
        public void SaveOrderTerminationValuesToReg()
        {
            // Raw string written as is; no check that it names a known order.
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.ExecutionOrder, FExecutionOrder.Value);

            if (FCompleteExecution.Value == "CancelBytheFast")
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_THF, "CancelBytheFast");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG, "CancelBytheFast");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG_Plus_IndexSet, "CancelBytheFast");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG_Plus_IndexSet_FlusPool, "CancelBytheFast");

            }
            else if (FCompleteExecution.Value == "CompleteAll")
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_THF, "CompleteAll");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG, "CompleteAll");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG_Plus_IndexSet, "CompleteAll");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG_Plus_IndexSet_FlusPool, "CompleteAll");
            }
            else if (FCompleteExecution.Value == "CancelWhenExceed")
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_THF, "CancelWhenExceed");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG, "CancelWhenExceed");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG_Plus_IndexSet, "CancelWhenExceed");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG_Plus_IndexSet_FlusPool, "CancelWhenExceed");
            }
            else if (FCompleteExecution.Value == "CancelByUserDefinedTime")
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_THF, "CancelByUserDefinedTime");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG, "CancelByUserDefinedTime");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG_Plus_IndexSet, "CancelByUserDefinedTime");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG_Plus_IndexSet_FlusPool, "CancelByUserDefinedTime");
            }
            else
            {
                // Any other text is saved as CancelBytheFast, which is also the constructor's
                // fallback.
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_THF, "CancelBytheFast");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG, "CancelBytheFast");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG_Plus_IndexSet, "CancelBytheFast");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG_Plus_IndexSet_FlusPool, "CancelBytheFast");
            }

            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_CancelWhenExceedValue, FCancelWhenExceedValue.Value.ToString());
            // Passes the raw string, so whatever text the constructor read for this key is written
            // back unchanged.
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_CancelWhenExceed_UserDefinedSeconds, FCancelWhenExceedTime);
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.TerminationCriteria_ExecutionExceedSecond, FExecutionExceedSecondValue.Value.ToString());

        }
        #endregion

        #region Memory threshold
        /// <summary>
        /// Not built by the constructor, so this stays null until assigned through
        /// StopOptimization.
        /// </summary>
        private TParaBase.SpeProp FStopOptimization;

        public TParaBase.SpeProp StopOptimization
        {
            get
            {
                return FStopOptimization;
            }
            set
            {
                if (this.FStopOptimization != value)
                {
                    this.FStopOptimization = value;
                }
            }
        }

        /// <summary>
        /// Likewise left null by the constructor until assigned through StopAll.
        /// </summary>
        private TParaBase.SpeProp FStopAll;

        public TParaBase.SpeProp StopAll
        {
            get
            {
                return FStopAll;
            }
            set
            {
                if (this.FStopAll != value)
                {
                    this.FStopAll = value;
                }
            }
        }

        /// <summary>
        /// Delegates to each wrapper's own SaveValueToReg. StopAll and StopOptimization must both
        /// have been assigned first, because the constructor leaves them null.
        /// </summary>
        public void SaveMemoryThresholdToReg()
        {
            this.FStopAll.SaveValueToReg();
            this.FStopOptimization.SaveValueToReg();
        }
        #endregion

        /// <summary>
        /// Reads every setting from the store region by region. Each multi-way choice compares the
        /// stored text with enum names or fixed literals and builds a new wrapper. A final else
        /// gives a fixed default when nothing matches, so none of these choice fields is left
        /// unset.
        /// </summary>
        private TParaSQLab()
        {
            #region Goal Execution
            // TotalElapsedTime is looked up on OptimizationGoal_SaveValue, where the save method
            // writes it; every later branch reads OptimizationGoal_Second_SaveValue. The store is
            // queried again for each test rather than once.
            if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptimizationGoal_SaveValue) == "TotalElapsedTime")
            {
                this.FOptimizationGoal = new TParaBase.RadProp_Generic<TExeOptimizationGoal>(
                cOptimizationGoal,
                TExeOptimizationGoal.TotalElapsedTime);
            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue) == "ExecutionElapsedTime")
            {
                this.FOptimizationGoal = new TParaBase.RadProp_Generic<TExeOptimizationGoal>(
                cOptimizationGoal,
                TExeOptimizationGoal.ExecutionElapsedTime);

            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue) == "ExecutionCPUTime")
            {
                this.FOptimizationGoal = new TParaBase.RadProp_Generic<TExeOptimizationGoal>(
                cOptimizationGoal,
                TExeOptimizationGoal.ExecutionCPUTime);

            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue) == "PhysicalReads")
            {
                this.FOptimizationGoal = new TParaBase.RadProp_Generic<TExeOptimizationGoal>(
                cOptimizationGoal,
                TExeOptimizationGoal.PhysicalReads);

            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue) == "LogicalReads")
            {
                this.FOptimizationGoal = new TParaBase.RadProp_Generic<TExeOptimizationGoal>(
                cOptimizationGoal,
                TExeOptimizationGoal.LogicalReads);

            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue) == "TotalElapsedTime_First")
            {
                this.FOptimizationGoal = new TParaBase.RadProp_Generic<TExeOptimizationGoal>(
                cOptimizationGoal,
                TExeOptimizationGoal.TotalElapsedTime_First);

            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue) == "ExecutionElapsedTime_First")
            {
                this.FOptimizationGoal = new TParaBase.RadProp_Generic<TExeOptimizationGoal>(
                cOptimizationGoal,
                TExeOptimizationGoal.ExecutionElapsedTime_First);

            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue) == "ExecutionCPUTime_First")
            {
                this.FOptimizationGoal = new TParaBase.RadProp_Generic<TExeOptimizationGoal>(
                cOptimizationGoal,
                TExeOptimizationGoal.ExecutionCPUTime_First);

            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue) == "PhysicalReads_First")
            {
                this.FOptimizationGoal = new TParaBase.RadProp_Generic<TExeOptimizationGoal>(
                cOptimizationGoal,
                TExeOptimizationGoal.PhysicalReads_First);

            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptimizationGoal_Second_SaveValue) == "LogicalReads_First")
            {
                this.FOptimizationGoal = new TParaBase.RadProp_Generic<TExeOptimizationGoal>(
                cOptimizationGoal,
                TExeOptimizationGoal.LogicalReads_First);

            }
            else
            {
                // Text matching none of the goal names in either key gives ExecutionElapsedTime,
                // the same default the save method writes.
                this.FOptimizationGoal = new TParaBase.RadProp_Generic<TExeOptimizationGoal>(
                cOptimizationGoal,
                TExeOptimizationGoal.ExecutionElapsedTime);

            }
            #endregion

            #region ScenarioComparisonViewStyle
            // lvStyle is reused for each enum-name lookup below and reassigned from a different
            // key before each use.
            string lvStyle = TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.ComparisonViewStyle);
            // Stored text is compared with TComparisonSytle member names; unmatched text gives
            // SQLAndPlanTopToBottom.
            if (lvStyle == TComparisonSytle.SQLOnlyTopToBottom.ToString())
            {
                this.FScenarioComparisonViewStyle = new TParaBase.RadProp_Generic<TComparisonSytle>(cScenarioComparison,
                    TComparisonSytle.SQLAndPlanTopToBottom);
            }
            else if (lvStyle == TComparisonSytle.PlanOnlyLeftToRight.ToString())
            {
                this.FScenarioComparisonViewStyle = new TParaBase.RadProp_Generic<TComparisonSytle>(cScenarioComparison,
                    TComparisonSytle.SQLAndPlanTopToBottom);
            }
            else if (lvStyle == TComparisonSytle.PlanOnlyTopToBottom.ToString())
            {
                this.FScenarioComparisonViewStyle = new TParaBase.RadProp_Generic<TComparisonSytle>(cScenarioComparison,
                    TComparisonSytle.PlanOnlyTopToBottom);
            }
            else if (lvStyle == TComparisonSytle.SQLAndPlanLeftToRight.ToString())
            {
                this.FScenarioComparisonViewStyle = new TParaBase.RadProp_Generic<TComparisonSytle>(cScenarioComparison,
                    TComparisonSytle.SQLAndPlanLeftToRight);
            }
            else if (lvStyle == TComparisonSytle.SQLAndPlanTopToBottom.ToString())
            {
                this.FScenarioComparisonViewStyle = new TParaBase.RadProp_Generic<TComparisonSytle>(cScenarioComparison,
                    TComparisonSytle.SQLAndPlanTopToBottom);
            }
            else if (lvStyle == TComparisonSytle.SQLOnlyLeftToRight.ToString())
            {
                this.FScenarioComparisonViewStyle = new TParaBase.RadProp_Generic<TComparisonSytle>(cScenarioComparison,
                    TComparisonSytle.SQLOnlyLeftToRight);
            }
            else
            {
                this.FScenarioComparisonViewStyle = new TParaBase.RadProp_Generic<TComparisonSytle>(cScenarioComparison,
                    TComparisonSytle.SQLAndPlanTopToBottom);
            }
            #endregion

            #region ScenarioComparison_PlanGuideViewStyle
            lvStyle = TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.ComparisonViewStyle_PlanGuide);
            // Only *_PlanGuide members are recognised. Three are matched by name, and anything
            // else loads as SQLAndPlanLeftToRight_PlanGuide.
            if (lvStyle == TComparisonSytle.PlanOnlyTopToBottom_PlanGuide.ToString())
            {
                this.FScenarioComparisonViewStyle_PlanGuide = new TParaBase.RadProp_Generic<TComparisonSytle>(cScenarioComparison_PlanGuide,
                    TComparisonSytle.PlanOnlyTopToBottom_PlanGuide);
            }
            else if (lvStyle == TComparisonSytle.PlanOnlyLeftToRight_PlanGuide.ToString())
            {
                this.FScenarioComparisonViewStyle_PlanGuide = new TParaBase.RadProp_Generic<TComparisonSytle>(cScenarioComparison_PlanGuide,
                    TComparisonSytle.PlanOnlyLeftToRight_PlanGuide);
            }
            else if (lvStyle == TComparisonSytle.SQLAndPlanTopToBottom_PlanGuide.ToString())
            {
                this.FScenarioComparisonViewStyle_PlanGuide = new TParaBase.RadProp_Generic<TComparisonSytle>(cScenarioComparison_PlanGuide,
                    TComparisonSytle.SQLAndPlanTopToBottom_PlanGuide);
            }
            else
            {
                this.FScenarioComparisonViewStyle_PlanGuide = new TParaBase.RadProp_Generic<TComparisonSytle>(cScenarioComparison_PlanGuide,
                    TComparisonSytle.SQLAndPlanLeftToRight_PlanGuide);
            }
            #endregion

            #region SQLDetailShowGraph
            // All six TStatisticDisplayStyle names used in this class are matched here; unmatched
            // text gives Text.
            lvStyle = TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.SQLDetailShowGraphStyle);
            if (lvStyle == TStatisticDisplayStyle.Graphs.ToString())
            {
                this.FSQLDetailShowGraph = new TParaBase.RadProp_Generic<TStatisticDisplayStyle>(cScenarioSQLDetailShowGraph,
                    TStatisticDisplayStyle.Graphs);
            }
            else if (lvStyle == TStatisticDisplayStyle.OnlyBestSQLCriterial.ToString())
            {
                this.FSQLDetailShowGraph = new TParaBase.RadProp_Generic<TStatisticDisplayStyle>(cScenarioSQLDetailShowGraph,
                    TStatisticDisplayStyle.OnlyBestSQLCriterial);
            }
            else if (lvStyle == TStatisticDisplayStyle.Text.ToString())
            {
                this.FSQLDetailShowGraph = new TParaBase.RadProp_Generic<TStatisticDisplayStyle>(cScenarioSQLDetailShowGraph,
                    TStatisticDisplayStyle.Text);
            }
            else if (lvStyle == TStatisticDisplayStyle.TextAfterGraphs.ToString())
            {
                this.FSQLDetailShowGraph = new TParaBase.RadProp_Generic<TStatisticDisplayStyle>(cScenarioSQLDetailShowGraph,
                    TStatisticDisplayStyle.TextAfterGraphs);
            }
            else if (lvStyle == TStatisticDisplayStyle.TextBeforeGraphs.ToString())
            {
                this.FSQLDetailShowGraph = new TParaBase.RadProp_Generic<TStatisticDisplayStyle>(cScenarioSQLDetailShowGraph,
                    TStatisticDisplayStyle.TextBeforeGraphs);
            }
            else if (lvStyle == TStatisticDisplayStyle.TextInGraphs.ToString())
            {
                this.FSQLDetailShowGraph = new TParaBase.RadProp_Generic<TStatisticDisplayStyle>(cScenarioSQLDetailShowGraph,
                    TStatisticDisplayStyle.TextInGraphs);
            }
            else
            {
                this.FSQLDetailShowGraph = new TParaBase.RadProp_Generic<TStatisticDisplayStyle>(cScenarioSQLDetailShowGraph,
                    TStatisticDisplayStyle.Text);
            }
            #endregion

            #region Comparison Show Graph
            // Five names are matched. OnlyBestSQLCriterial has no branch, so, like any unmatched
            // text, it loads as TextBeforeGraphs.
            lvStyle = TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.ComparisonShowGraphStyle);
            if (lvStyle == TStatisticDisplayStyle.TextBeforeGraphs.ToString())
            {
                this.FComparisonShowGraph = new TParaBase.RadProp_Generic<TStatisticDisplayStyle>(cScenarioComparisonShowGraph,
                    TStatisticDisplayStyle.TextBeforeGraphs);
            }
            else if (lvStyle == TStatisticDisplayStyle.Graphs.ToString())
            {
                this.FComparisonShowGraph = new TParaBase.RadProp_Generic<TStatisticDisplayStyle>(cScenarioComparisonShowGraph,
                    TStatisticDisplayStyle.Graphs);
            }
            else if (lvStyle == TStatisticDisplayStyle.Text.ToString())
            {
                this.FComparisonShowGraph = new TParaBase.RadProp_Generic<TStatisticDisplayStyle>(cScenarioComparisonShowGraph,
                    TStatisticDisplayStyle.Text);
            }
            else if (lvStyle == TStatisticDisplayStyle.TextAfterGraphs.ToString())
            {
                this.FComparisonShowGraph = new TParaBase.RadProp_Generic<TStatisticDisplayStyle>(cScenarioComparisonShowGraph,
                    TStatisticDisplayStyle.TextAfterGraphs);
            }
            else if (lvStyle == TStatisticDisplayStyle.TextInGraphs.ToString())
            {
                this.FComparisonShowGraph = new TParaBase.RadProp_Generic<TStatisticDisplayStyle>(cScenarioComparisonShowGraph,
                    TStatisticDisplayStyle.TextInGraphs);
            }
            else
            {
                this.FComparisonShowGraph = new TParaBase.RadProp_Generic<TStatisticDisplayStyle>(cScenarioComparisonShowGraph,
                    TStatisticDisplayStyle.TextBeforeGraphs);
            }
            #endregion

            #region Statistic
            // Checkbox values come straight from GetBolParameterValue; how stored text becomes a
            // bool is decided by TConnectionManager.
            this.FShowAllRecordsStatistic = new TParaBase.ChkProp(cShowAllRecordsStatistic,
                TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.ShowAllRecordsStatistics));

            this.FShowFirstRecordStatistic = new TParaBase.ChkProp(cShowFirstRecordStatistic,
                TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.ShowFirstRecordStatistics));
            #endregion

            // Fixed start value: ScenarioComparisonFreezeRows is written by the setter but not
            // read when loading.
            this.FComparisonFreezeRows = true;


            #region Batch run
            // Raw string from BathRunSettings, kept in the wrapper without validation.
            this.FBatchRunSettings = new TParaBase.RadProp(cBatchRunSettingsforBatchRun, TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.BathRunSettings));
            #endregion


            #region Scenario Execution
            // Example: a saved "Original" puts Original in ExecutionMethod, PlanGuideOn and
            // WithIndexSet, so the first two tests fail and the third matches.
            if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.ExecutionMethod) == "TwiceWithUDTime")
            {
                FScenarioExectuion = new TParaBase.RadProp(cScenarioExecution, "TwiceWithUDTime");
            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.ExecutionMethod_PlanGuideOn) == "AllSQLTwice")
            {
                FScenarioExectuion = new TParaBase.RadProp(cScenarioExecution, "AllSQLTwice");
            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet) == "Original")
            {
                FScenarioExectuion = new TParaBase.RadProp(cScenarioExecution, "Original");
            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet_PlanGuideOn) == "AllSQLOnce")
            {
                FScenarioExectuion = new TParaBase.RadProp(cScenarioExecution, "AllSQLOnce");
            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.ExecutionMethod_WithIndexSet_FlushPool) == "FlushBuffer")
            {
                FScenarioExectuion = new TParaBase.RadProp(cScenarioExecution, "FlushBuffer");
            }
            else
            {
                // No key matched, so the method starts as TwiceWithUDTime, the same fallback the
                // save method writes.
                FScenarioExectuion = new TParaBase.RadProp(cScenarioExecution, "TwiceWithUDTime");
            }

            // Loaded from LimitRowsRetrieved, the key SaveExecutionMethodToReg fills with "T"/"F".
            FLimitRowsRetrievedforBatchRun = new TParaBase.ChkProp(cLimitRowsRetrievedforBatchRun,
                TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.LimitRowsRetrieved));
            // The stored integer is passed along with 100, 32767 and 100. This class does no
            // clamping of its own, so any range handling belongs to SpeProp.
            FLimitRowsRetrievedValue = new TParaBase.SpeProp(cLimitRowsRetrievedValue,
                TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.LimitRowsRetrievedValue), 100, 32767, 100);
            // Built the same way, with 1, 32767 and 10 as the extra arguments.
            FExeTwiceTime = new TParaBase.SpeProp(cExeTwiceTime,
                TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.ExecuteTwiceIfExecTimeLessThan), 1, 32767, 10);
            #endregion

            #region ExecutionOrder
            // Raw ExecutionOrder text, stored without checking it against known orders.
            this.FExecutionOrder = new TParaBase.RadProp(cExecutionOrder, TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.ExecutionOrder));
            #endregion

            #region Termination Criteria
            // Each termination choice is tested on its own key. This works because
            // SaveOrderTerminationValuesToReg writes the same text to all four keys.
            if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.TerminationCriteria_THF) == "CancelBytheFast")
            {
                this.FCompleteExecution = new TParaBase.RadProp(cCompletionExecution, "CancelBytheFast");
            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG) == "CompleteAll")
            {
                this.FCompleteExecution = new TParaBase.RadProp(cCompletionExecution, "CompleteAll");
            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG_Plus_IndexSet) == "CancelWhenExceed")
            {
                this.FCompleteExecution = new TParaBase.RadProp(cCompletionExecution, "CancelWhenExceed");
            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.TerminationCriteria_PG_Plus_IndexSet_FlusPool) == "CancelByUserDefinedTime")
            {
                this.FCompleteExecution = new TParaBase.RadProp(cCompletionExecution, "CancelByUserDefinedTime");
            }
            else
            {
                // No key matched, so the choice starts as CancelBytheFast, matching the save
                // method's fallback.
                this.FCompleteExecution = new TParaBase.RadProp(cCompletionExecution, "CancelBytheFast");
            }

            // Extra arguments 1, 9999 and 1 go to SpeProp unchanged; the stored limit is not
            // checked here.
            this.FCancelWhenExceedValue = new TParaBase.SpeProp(cCancelWhenExceedValue,
      TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.TerminationCriteria_CancelWhenExceedValue), 1, 9999, 1);

            // Kept as text with no conversion, and saved back the same way.
            this.FCancelWhenExceedTime = TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.TerminationCriteria_CancelWhenExceed_UserDefinedSeconds);

            // Extra arguments 1, 999 and 1 are passed to SpeProp with the stored seconds value.
            this.FExecutionExceedSecondValue = new TParaBase.SpeProp(cExecutionExceedSecondValue,
      TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.TerminationCriteria_ExecutionExceedSecond), 1, 999, 1);
            #endregion

            #region Resoultion Report
            // The seven report checkboxes are read as booleans from the keys
            // SaveResolutionReportToReg fills with "T"/"F".
            this.FResolutionReportSummary = new TParaBase.ChkProp(cResolutionReportSummary,
                TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.ResolutionReport_Summary));

            this.FResolutionReportComparisonGraph = new TParaBase.ChkProp(cResolutionReportComparisonGraph,
                TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.ResolutionReport_ComparisonGraph));

            this.FResolutionReportOriSQL = new TParaBase.ChkProp(cResolutionReportOriSQL,
                TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.ResolutionReport_OriSQL));

            this.FResolutionReportBestSQL = new TParaBase.ChkProp(cResolutionReportBestSQL,
                TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.ResolutionReport_BestSQL));

            this.FResolutionReportSessionInfo = new TParaBase.ChkProp(cResolutionReportSessionInfo,
                TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.ResolutionReport_SessionInfo));

            this.FResolutionReportScenarioList = new TParaBase.ChkProp(cResolutionReportScenarioList,
                TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.ResolutionReport_ScenarioList));

            this.FResolutionReportImageMode = new TParaBase.ChkProp(cResolutionReportImageMode,
                TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.ResolutionReport_ImageMode));

            // Only Top and All are recognised; anything else falls back to Top.
            lvStyle = TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.ResolutionReport_ScenariosListMode);
            if (lvStyle == TReportSecnarioListMode.Top.ToString())
            {
                this.FResolutionReportScenariosMode = new TParaBase.RadProp_Generic<TReportSecnarioListMode>(cResolutionReportScenariosMode,
                    TReportSecnarioListMode.Top);
            }
            else if (lvStyle == TReportSecnarioListMode.All.ToString())
            {
                this.FResolutionReportScenariosMode = new TParaBase.RadProp_Generic<TReportSecnarioListMode>(cResolutionReportScenariosMode,
                    TReportSecnarioListMode.All);
            }
            else
            {
                this.FResolutionReportScenariosMode = new TParaBase.RadProp_Generic<TReportSecnarioListMode>(cResolutionReportScenariosMode,
                    TReportSecnarioListMode.Top);
            }

            // Top-scenario count, built with extra arguments 1, 32767 and 1.
            this.FResolutionReportTopScenariosNumber = new TParaBase.SpeProp(cResolutionReportTopScenariosNumber,
                TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.ResolutionReport_TopSecnariosNumber), 1, 32767, 1);

            // ImageOnly, TextOnly and ImageAndText match by name; anything else gives ImageOnly.
            lvStyle = TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.ResolutionReport_ImageModeSelectedValue);
            if (lvStyle == TPlanImageMode.ImageOnly.ToString())
            {
                this.FResolutionReportImageModeSelectedValue = new TParaBase.RadProp_Generic<TPlanImageMode>(cResolutionReportImageModeSelectedValue,
                    TPlanImageMode.ImageOnly);
            }
            else if (lvStyle == TPlanImageMode.TextOnly.ToString())
            {
                this.FResolutionReportImageModeSelectedValue = new TParaBase.RadProp_Generic<TPlanImageMode>(cResolutionReportImageModeSelectedValue,
                    TPlanImageMode.TextOnly);
            }
            else if (lvStyle == TPlanImageMode.ImageAndText.ToString())
            {
                this.FResolutionReportImageModeSelectedValue = new TParaBase.RadProp_Generic<TPlanImageMode>(cResolutionReportImageModeSelectedValue,
                    TPlanImageMode.ImageAndText);
            }
            else
            {
                this.FResolutionReportImageModeSelectedValue = new TParaBase.RadProp_Generic<TPlanImageMode>(cResolutionReportImageModeSelectedValue,
                    TPlanImageMode.ImageOnly);
            }

            #endregion

            #region Gaussian Kernel
            // Read once here; nothing in this class writes these three keys back.
            this.FGaussianPeakValue = TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.GaussianKernel_ReservedScenarioNumber);
            this.FGaussianWidth = TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.GaussianKernel_ReservedScenarioWidth);
            this.FGaussianLoopQuota = TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.GaussianKernel_LoopingQuota);
            #endregion

            #region Default mode for Create Tuning Session
            // The stored text "Baseline" is accepted as Tuning, alongside the current Tuning name.
            // When neither branch matches, the mode loads as Tuning.
            lvStyle = TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.SessionMode);
            // Matches the enum name the DefaultCreateTuningSessionMode setter stores, so a saved
            // ScenarioTemplate is restored exactly.
            if (lvStyle == LabMode.ScenarioTemplate.ToString())
            {
                this.FDefaultCreateTuningSessionMode = new TParaBase.RadProp_Generic<LabMode>(cDefaultCreateTuningSessionMode,
                    LabMode.ScenarioTemplate);
            }
            else if (lvStyle == LabMode.Tuning.ToString() ||
                lvStyle == "Baseline")
            {
                this.FDefaultCreateTuningSessionMode = new TParaBase.RadProp_Generic<LabMode>(cDefaultCreateTuningSessionMode,
                    LabMode.Tuning);
            }
            else
            {
                this.FDefaultCreateTuningSessionMode = new TParaBase.RadProp_Generic<LabMode>(cDefaultCreateTuningSessionMode,
                    LabMode.Tuning);
            }
            #endregion
            // Loaded last, from the key the ShowCreateSessionDesc setter writes "T"/"F" to, so
            // that setter compares against the stored state from its first call.
            this.FShowCreateSessionDesc = TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.ShowCreatingDescription);
        }
    }
}
