/*
 * Declares a DevExpress XtraReports report class that compares an original SQL statement with a
 * best alternative. Its constants hold captions, messages and composite format strings. Paired
 * double fields hold metrics for the original and the best alternative. A TuningSession reference,
 * a flag and two int fields make up the rest of its non-control state. The remaining fields
 * reference the layout's bands, tables, cells, charts, progress bars, subreports and rich-text
 * controls. The code shown here is declarations only, so no call order is imposed by it.
 */
using System.Windows.Forms;

using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;
using ZenmeMex.Common;
using ZenmeMex.Common.DevExpressCtrls;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.SQLWorkload;

using ZenmeMex.Preferences;

using ZenmeMex.SQLSvr.Domain;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class frmResolutionReport : DevExpressXtraReport
    {
        /// <summary>
        /// Caption texts for the two plan kinds. They are fixed literals, so changing them changes
        /// the captions wherever these constants are used, with no other effect.
        /// </summary>
        const string C_AcutalPlan = "Actual Plan";
        const string C_VirtualPlan = "Virtual Explain Plan";
        /// <summary>
        /// Composite format string with two placeholders. For example,
        /// string.Format(FOriginalBestStr, TOTALELAPSEDTIME, "Alternative 3") yields "The best SQL
        /// for Total Elapsed Time is Alternative 3." Supplying fewer than two arguments to
        /// string.Format throws a FormatException.
        /// </summary>
        const string FOriginalBestStr = "The best SQL for {0} is {1}.";
        /// <summary>
        /// Fixed message with no placeholders, so it can be shown as is without formatting.
        /// </summary>
        const string FOriginalStr = "No resolution can be determined until the Original SQL statement is executed.";
        /// <summary>
        /// Two separate no-improvement texts: a plain phrase here and the literal "&gt; 99999999"
        /// below. Keep both in mind when changing how a missing improvement is displayed.
        /// </summary>
        const string FNoImprovementStr = "No Improvement";
        /// <summary>
        /// Section titles; the best-alternative title ends in a colon, unlike the original-SQL
        /// title.
        /// </summary>
        const string C_Original_Title = "Original SQL";
        const string C_BestAlternative_Title = "Best Alternative:";
        const string C_NoImprovement = "> 99999999";
        /// <summary>
        /// One-placeholder format that appends a millisecond suffix. For example,
        /// string.Format(C_TimeUnit, 125.5) gives "125.5 ms" under a culture that uses a period as
        /// the decimal separator, since the number is formatted with the current culture.
        /// </summary>
        const string C_TimeUnit = "{0} ms";

        /// <summary>
        /// Public constants naming the three time measures that the paired time fields below track.
        /// Because they are const, their values are copied into any assembly that references them,
        /// so changing a text requires recompiling those callers as well.
        /// </summary>
        public const string TOTALELAPSEDTIME = "Total Elapsed Time";
        public const string EXECUTIONELAPSEDTIME = "Execution Elapsed Time";
        public const string EXECUTIONCPUTIME = "Execution CPU Time";

        /// <summary>
        /// Three distinct consecutive integers, 0, 1 and 2, named for the original, best and
        /// no-improvement entries of the improvement chart. Anything that indexes with them depends
        /// on these exact values staying distinct.
        /// </summary>
        const int C_Chart_Imp_Series_Ori  = 0;
        const int C_Chart_Imp_Series_Best = 1;
        const int C_Chart_Imp_Series_NoImp = 2;


        /// <summary>
        /// Integer spacing constant of 10, named for separating regions.
        /// </summary>
        const int C_RegionSpaceSeparate = 10;

        /// <summary>
        /// Pairs of original and best-alternative values for the three time measures named by the
        /// public constants above. As double fields they start at 0.0 until assigned. A ratio or
        /// percentage computed with a zero divisor yields Infinity or NaN rather than throwing.
        /// </summary>
        private double FOriginalTotalElapsedTime;
        private double FBestAltTotalElapsedTime;
        private double FOriginalExecutionElapsedTime;
        private double FBestAltExecutionElapsedTime;
        private double FOriginalExecutionCPUTime;
        private double FBestAltExecutionCPUTime;

        /// <summary>
        /// Read and scan figures for the original statement, held as doubles even though they are
        /// counts. Each starts at 0.0 until assigned.
        /// </summary>
        private double FOrgLogicalReads;
        private double FOrgPhysicalReads;
        private double FOrgAheadReads;
        private double FOrgScanRows;

        /// <summary>
        /// Best-alternative counterparts of the four original read and scan fields above, declared
        /// in the same order: logical, physical, read-ahead, scan rows.
        /// </summary>
        private double FBestAltLogicalReads;
        private double FBestAltPhysicalReads;
        private double FBestAltAheadReads;
        private double FBestAltScanRows;

        /// <summary>
        /// Two int fields named for points on the improvement chart, one for the best criterion and
        /// one for total elapsed time. Both are 0 until assigned.
        /// </summary>
        private int FChart_Imp_Point_BestCriterion;
        private int FChart_Imp_Point_TotalElapsedTime;

        /// <summary>
        /// Starts as false until assigned; named for whether a best scenario exists.
        /// </summary>
        private bool FHasBestScenario;

        /// <summary>
        /// Tuning session reference; it is null until assigned, so any dereference before then
        /// throws a NullReferenceException.
        /// </summary>
        private TuningSession FCurrentSession;

        #region Design Time Code

        /// <summary>
        /// The region directive only groups these declarations for the editor and has no effect on
        /// compilation.
        /// </summary>
        private XRTableRow xrHeaderRow;
        private XRTableRow xrDataRow;
        private DevExpress.XtraReports.UI.DetailBand DetailMain;
        #endregion


        /// <summary>
        /// From here on, each field references a report control, band or component: labels, tables
        /// and cells, charts, panels, subreports and rich-text boxes.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel lblSQLLabReportTitle;
        private DevExpress.XtraReports.UI.DetailBand DetailOrgAndBest;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel lblForOracle;
        private DevExpress.XtraReports.UI.XRLabel lblDateValue;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRPictureBox picSQLOptimizer;
        private DevExpress.XtraReports.UI.XRLabel lblSQLOptimizer;
        private DevExpress.XtraReports.UI.XRLabel lblQuest;
        private DevExpress.XtraReports.UI.DetailReportBand detCompareGraph;
        private DevExpress.XtraReports.UI.DetailBand DetailCompareGraph;
        private DevExpress.XtraReports.UI.GroupHeaderBand ghReslutionSummary;
        private DevExpress.XtraReports.UI.XRLabel lblGroupInfo;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel lblSQLTextValue;
        private DevExpress.XtraReports.UI.XRLabel lbOriginalScenarioValue;
        private DevExpress.XtraReports.UI.DetailReportBand detSummary;
        private DevExpress.XtraReports.UI.DetailBand DetailTuningInfoMain;
        private DevExpress.XtraReports.UI.GroupHeaderBand ghSummary;
        private XRLabel lblTuningLab;
        private XRLabel xrLabel6;
        private XRLabel xrLabel4;
        /// <summary>
        /// Subreport control for a plan; a second one, subreportScenarioPlan, appears further down.
        /// </summary>
        private XRSubreport subreportPlan;
        private XRTable tblGroupInfo;
        private XRTableRow xrGroupNameTableRow;
        private XRTableCell xrTuneNameRow;
        private XRTableCell xrTuneNameValue;
        private XRTableRow xrGroupStatusTableRow;
        private XRTableCell xrConnectionRow;
        private XRTableCell xrConnectionValue;
        private XRTableRow xrTableRow10;
        private XRTableCell xrTableCell7;
        private XRTableCell xrDatabaseValue;
        private XRTableRow xrSubmittedByTableRow;
        private XRTableCell xrSchemaRow;
        private XRTableCell xrSchemaValue;
        private XRTableRow xrTableRow4;
        private XRTableCell xrCriteriaRow;
        private XRTableCell xrCriteriaValue;
        private XRTableRow xrTableRow3;
        private XRTableCell xrDateTimeRow;
        private XRTableCell xrDateTimeValue;
        /// <summary>
        /// Standard designer container field; components added to it can be disposed together with
        /// the report.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Detail report bands for optimization details and for index details. Each is paired with
        /// its own detail band.
        /// </summary>
        private DetailReportBand detOptimizeDetail;
        private DetailBand DetailOptimizeDetail;
        private DetailReportBand detIndexDetail;
        private DetailBand DetailIndexDetail;
        private XRLabel lblTuningInfo;
        /// <summary>
        /// Two-column label/value table for optimization details. Its rows carry level, SQL
        /// statement, produced, plan, start, finish, total and average values.
        /// </summary>
        private XRTable xrTable1;
        private XRTableRow xrTableRow9;
        private XRTableCell xrTableCell6;
        private XRTableCell xrOptLevelValue;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell8;
        private XRTableCell xrOptSQLStatemntValue;
        private XRTableRow xrTableRow11;
        private XRTableCell xrTableCell9;
        private XRTableCell xrOptProduceValue;
        private XRTableRow xrTableRow12;
        private XRTableCell xrTableCell11;
        private XRTableCell xrOptIPlanValue;
        private XRTableRow xrTableRow13;
        private XRTableCell xrTableCell13;
        private XRTableCell xrOptStartValue;
        private XRTableRow xrTableRow14;
        private XRTableCell xrTableCell15;
        private XRTableCell xrOptFinishValue;
        private XRTableRow xrTableRow15;
        private XRTableCell xrTableCell17;
        private XRTableCell xrOptTotalValue;
        private XRTableRow xrTableRow16;
        private XRTableCell xrTableCell19;
        private XRTableCell xrOptAvgValue;
        private XRLabel xrLabel7;
        /// <summary>
        /// Label/value table for index details. It has the same shape as xrTable1, plus extra rows
        /// for a second plan value and a user value.
        /// </summary>
        private XRTable xrTable3;
        private XRTableRow xrTableRow18;
        private XRTableCell xrTableCell10;
        private XRTableCell xrIndexLevelValue;
        private XRTableRow xrTableRow19;
        private XRTableCell xrTableCell23;
        private XRTableCell xrIndexSQLStatemntValue;
        private XRTableRow xrTableRow20;
        private XRTableCell xrTableCell25;
        private XRTableCell xrIndexDPlanValue;
        private XRTableRow xrTableRow21;
        private XRTableCell xrTableCell27;
        private XRTableCell xrIndexIPlanValue;
        private XRTableRow xrTableRow22;
        private XRTableCell xrTableCell29;
        private XRTableCell xrIndexUserValue;
        private XRTableRow xrTableRow23;
        private XRTableCell xrTableCell31;
        private XRTableCell xrIndexStartValue;
        private XRTableRow xrTableRow24;
        private XRTableCell xrTableCell33;
        private XRTableCell xrIndexFinishValue;
        private XRTableRow xrTableRow25;
        private XRTableCell xrTableCell35;
        private XRTableCell xrIndexTotalValue;
        private XRTableRow xrTableRow26;
        private XRTableCell xrTableCell37;
        private XRTableCell xrIndexAvgValue;
        private XRLabel xrLabel8;
        /// <summary>
        /// Scenario list band: a one-row table whose second cell holds the scenario name, under its
        /// own report header band.
        /// </summary>
        private DetailReportBand detScenarioList;
        private DetailBand DeailScenarioList;
        private XRTable xrTable4;
        private XRTableRow xrTableRow27;
        private XRTableCell xrTableCell12;
        private XRTableCell lblScenarioName;
        private ReportHeaderBand ghScenarioListHeader;
        private XRLabel xrLabel9;
        private DetailReportBand detOrgAndBest;
        private ReportHeaderBand ghCompareGraph;
        /// <summary>
        /// Stand-alone logical-reads chart, separate from the _First and _All chart sets declared
        /// later.
        /// </summary>
        private XRChart chtLogicalReads;
        /// <summary>
        /// Improvement panel holding four tables with the same structure. Each has a title row, an
        /// original row and a best row, then two result rows: saved and improvement. In the
        /// original and best rows, one cell holds a value and the other holds a
        /// DevExpressReportProgressBar.
        /// </summary>
        private XRPanel panImprovementOverall;
        private XRLabel lblImprovementTitle;
        /// <summary>
        /// Improvement table for execution CPU time.
        /// </summary>
        private XRTable xrTableImpExecutionCPUTime;
        private XRTableRow xrTableRow60;
        private XRTableCell xrCellExecutionCPUTime;
        private XRTableRow xrRowExecutionCPUTimeOri;
        private XRTableCell xrExecutionCPUTimeOriValue;
        private XRTableCell xrExecutionCPUTimeOriProgressValue;
        private DevExpressReportProgressBar pbImpOrgExecutionCPUTime;
        private XRTableRow xrRowExecutionCPUTimeBest;
        private XRTableCell xrExecutionCPUTimeBestValue;
        private XRTableCell xrExecutionCPUTimeBestProgressValue;
        private DevExpressReportProgressBar pbImpBestExecutionCPUTime;
        private XRTableRow xrRowSavedInTotalCPU;
        private XRTableCell xrImpTotalCPUSavedValue;
        private XRTableCell xrImpCell5;
        private XRTableRow xrRowImpInTotalRow;
        private XRTableCell xrImpTotalCPUOfImprovementvalue;
        private XRTableCell xrImpCell6;
        /// <summary>
        /// Improvement table for execution elapsed time; its saved and improvement cells are named
        /// for the first row rather than for elapsed time overall.
        /// </summary>
        private XRTable xrTableImpExecutionElapsedTime;
        private XRTableRow xrTableRow59;
        private XRTableCell xrCellExeElapsedTime;
        private XRTableRow xrRowExecutionElapsedTimeOri;
        private XRTableCell xrExecutionElapsedTimeOriValue;
        private XRTableCell xrExecutionElapsedTimeOriProgressValue;
        private DevExpressReportProgressBar pbImpOrgExecutionElapsedTime;
        private XRTableRow xrRowExecutionElapsedTimeBest;
        private XRTableCell xrExecutionElapsedTimeBestValue;
        private XRTableCell xrExecutionElapsedTimeBestProgressValue;
        private DevExpressReportProgressBar pbImpBestExecutionElapsedTime;
        private XRTableRow xrRowSavedInFirstRow;
        private XRTableCell xrImpFirstRowElapsedTimeSavedValue;
        private XRTableCell xrImpCell3;
        private XRTableRow xrRowImpInFirstRow;
        private XRTableCell xrImpFirstRowElapsedTimeOfImprovementValue;
        private XRTableCell xrImpCell4;
        /// <summary>
        /// Improvement table for total elapsed time.
        /// </summary>
        private XRTable xrTableImpTotalElapsedTime;
        private XRTableRow xrTableRow5;
        private XRTableCell xrCellTotalElapsedTime;
        private XRTableRow xrRowTotalElapsedTimeOri;
        private XRTableCell xrTotalElapsedTimeOriValue;
        private XRTableCell xrTotalElapsedTimeOriProgressValue;
        private DevExpressReportProgressBar pbImpOrgTotalElapsedTime;
        private XRTableRow xrRowTotalElapsedTimeBest;
        private XRTableCell xrTotalElapsedTimeBestValue;
        private XRTableCell xrTotalElapsedTimeBestProgressValue;
        private DevExpressReportProgressBar pbImpBestTotalElapsedTime;
        private XRTableRow xrTableRow37;
        private XRTableCell xrImpElapsedTimeSavedValue;
        private XRTableCell xrImpCell1;
        private XRTableRow xrTableRow49;
        private XRTableCell xrImpElapsedTimeOfImprovementValue;
        private XRTableCell xrImpCell2;
        /// <summary>
        /// Improvement table for the best criterion. Unlike the other three, its header cell is
        /// named for display, and its saved and improvement values sit in cells without a "Value"
        /// suffix.
        /// </summary>
        private XRTable xrTableImpBestCriterion;
        private XRTableRow xrTableRow53;
        private XRTableCell xrBestCriterionDisplay;
        private XRTableRow xrRowBestCriterionOri;
        private XRTableCell xrBestCriterionOriValue;
        private XRTableCell xrBestCriterionOriProgressValue;
        private DevExpressReportProgressBar pbOriBestCriterion;
        private XRTableRow xrRowBestCriterionBest;
        private XRTableCell xrBestCriterionBestValue;
        private XRTableCell xrBestCriterionBestProgressValue;
        private DevExpressReportProgressBar pbBestBestCriterion;
        private XRTableRow xrTableRow56;
        private XRTableCell xrBestCriterionSaved;
        private XRTableCell xrTableCell79;
        private XRTableRow xrTableRow57;
        private XRTableCell xrBestCriterionImp;
        private XRTableCell xrTableCell86;
        /// <summary>
        /// Title table with five single-cell rows.
        /// </summary>
        private XRTable xrTableImpTitle;
        private XRTableRow xrTableRow17;
        private XRTableCell xrTableCell2;
        private XRTableRow xrTableRow50;
        private XRTableCell xrTableCell16;
        private XRTableRow xrTableRow51;
        private XRTableCell xrTableCell41;
        private XRTableRow xrTableRow52;
        private XRTableCell xrTableCell53;
        private XRTableRow xrTableRow58;
        private XRTableCell xrTableCell70;
        /// <summary>
        /// Improvement chart, declared with the DevExpressReportChart type rather than XRChart.
        /// </summary>
        private DevExpressReportChart chtImprovement;
        /// <summary>
        /// Rich-text control named for the original-versus-best sentence that FOriginalBestStr can
        /// produce.
        /// </summary>
        private XRRichText lblOriginalBest;
        /// <summary>
        /// Chart set for the first record: six charts covering physical reads, scans, execution
        /// elapsed time, read-ahead reads, total time and logical reads.
        /// </summary>
        private DetailReportBand drtCompareGraph_FirstRecord;
        private DetailBand DetailCompareGraph_FirstRecord;
        private XRChart chtPhysicalReads_First;
        private XRChart chtScans_First;
        private XRLabel xrLabel3;
        private XRChart chtExecTimeElapsed_First;
        private XRChart chtAheadReads_First;
        private XRChart chtTotalTime_First;
        private XRChart chtLogicalReads_First;
        /// <summary>
        /// Chart set for all records, with the same six measures as the first-record set, declared
        /// in a different order.
        /// </summary>
        private DetailReportBand drtCompareGraph_AllRecord;
        private DetailBand DetailCompareGraph_AllRecord;
        private XRChart chtScans_All;
        private XRChart chtPhysicalReads_All;
        private XRChart chtAheadReads_All;
        private XRChart chtTotalTime_All;
        private XRChart chtExecTimeElapsed_All;
        private XRChart chtLogicalReads_All;
        private XRLabel xrLabel2;
        /// <summary>
        /// Statistics panel comparing all records with the first record, in three tables.
        /// </summary>
        private XRPanel xrPanOrgandBestStatistic;
        /// <summary>
        /// I/O table with a three-cell header, then rows for scan count, logical reads, physical
        /// reads and read-ahead reads. Each row has an _All cell and a _First cell, but the
        /// scan-count row has no caption cell.
        /// </summary>
        private XRTable xrTable2;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell22;
        private XRTableCell xrTableCell24;
        private XRTableRow xrTableRow7;
        private XRTableCell xrScanCount_All;
        private XRTableCell xrScanCount_First;
        private XRTableRow xrTableRow8;
        private XRTableCell xrTableCell38;
        private XRTableCell xrLogicalReads_All;
        private XRTableCell xrLogicalReads_First;
        private XRTableRow xrTableRow31;
        private XRTableCell xrTableCell42;
        private XRTableCell xrPhysicalReads_All;
        private XRTableCell xrPhysicalReads_First;
        private XRTableRow xrTableRow32;
        private XRTableCell xrTableCell45;
        private XRTableCell xrAheadReads_All;
        private XRTableCell xrAheadReads_First;
        private XRLabel xrLabel5;
        /// <summary>
        /// Compile-time table: elapsed and CPU compile times, each split into _All and _First
        /// cells.
        /// </summary>
        private XRTable xrTable6;
        private XRTableRow xrTableRow39;
        private XRTableCell xrTableCell63;
        private XRTableCell xrTableCell66;
        private XRTableCell xrTableCell68;
        private XRTableRow xrTableRow40;
        private XRTableCell xrTableCell71;
        private XRTableCell xrComplieElapsedTime_All;
        private XRTableCell xrComplieElapsedTime_First;
        private XRTableRow xrTableRow41;
        private XRTableCell xrTableCell74;
        private XRTableCell xrComplieCPUTime_All;
        private XRTableCell xrComplieCPUTime_First;
        /// <summary>
        /// Runtime table: total, execution elapsed and execution CPU times split into _All and
        /// _First, followed by single-value rows for row count and sampled index rows.
        /// </summary>
        private XRTable xrTable5;
        private XRTableRow xrTableRow33;
        private XRTableCell xrTableCell48;
        private XRTableCell xrTableCell49;
        private XRTableCell xrTableCell50;
        private XRTableRow xrTableRow34;
        private XRTableCell xrTableCell51;
        private XRTableCell xrElapsedTime_All;
        private XRTableCell xrElapsedTime_First;
        private XRTableRow xrTableRow35;
        private XRTableCell xrTableCell55;
        private XRTableCell xrExecElapsedTime_All;
        private XRTableCell xrExecElapsedTime_First;
        private XRTableRow xrTableRow36;
        private XRTableCell xrTableCell58;
        private XRTableCell xrExecCPUTime_All;
        private XRTableCell xrExecCPUTime_First;
        private XRTableRow xrTableRow38;
        private XRTableCell xrTableCell61;
        private XRTableCell xrRowCount;
        private XRTableRow xrTableRow43;
        private XRTableCell xrTableCell39;
        private XRTableCell xrIndexRowSampled;
        /// <summary>
        /// Variables panel for the original-versus-best comparison. Its four-column table has a
        /// header row and one data row.
        /// </summary>
        private XRPanel xrPanVarOrgAndBest;
        private XRLabel xrLabel12;
        private XRTable xrTabVarsOrgAndBest;
        private XRTableRow xrTableRow54;
        private XRTableCell xrTableCell40;
        private XRTableCell xrTableCell44;
        private XRTableCell xrTableCell46;
        private XRTableCell xrTableCell47;
        private XRTableRow xrTableRow55;
        private XRTableCell xrTableCell52;
        private XRTableCell xrTableCell54;
        private XRTableCell xrTableCell56;
        private XRTableCell xrTableCell57;
        /// <summary>
        /// Rich-text control named for cursor text alongside the best alternative; a separate
        /// xrRichCursor appears in the cursor band below.
        /// </summary>
        private XRRichText xrRichCursorAndBest;
        /// <summary>
        /// Temp-table variable panel: a four-cell header row, then a data row whose cells hold the
        /// variable's name, type, is-null flag and value.
        /// </summary>
        private XRPanel panTempTableVars;
        private XRLabel xrLabel15;
        private XRTable tabTempTableVars;
        private XRTableRow xrTableRow62;
        private XRTableCell xrTableCell62;
        private XRTableCell xrTableCell72;
        private XRTableCell xrTableCell73;
        private XRTableCell xrTableCell75;
        private XRTableRow xrTableRow63;
        private XRTableCell tblCellTempTableVarName;
        private XRTableCell tblCellTempTableVarType;
        private XRTableCell tblCellTempTableVarISNull;
        private XRTableCell tblCellTempTableVarValue;
        /// <summary>
        /// Controls for a temp table: a script rich-text box, a name/value table, and a dependency
        /// rich-text box with its label.
        /// </summary>
        private XRRichText ricTexTempTableScript;
        private XRLabel lblTempTable;
        private XRTable xrTable7;
        private XRTableRow xrTableRow61;
        private XRTableCell lblTempTableName;
        private XRTableCell tempTableNameValue;
        private XRLabel lblTempTableHeader;
        private XRRichText ricTextDependency;
        private XRLabel lblDependency;
        /// <summary>
        /// Detail report band for the temp-table list, with its own detail band and report header
        /// band.
        /// </summary>
        private DetailReportBand tempTableListReports;
        private DetailBand detailtempTable;
        private ReportHeaderBand reportHeadertempTableList;
        /// <summary>
        /// Page top and bottom margin bands.
        /// </summary>
        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;
        private XRPanel pnlDependency;
        /// <summary>
        /// Each section from here to the cursor and variables sections follows one pattern. A
        /// DetailReportBand contains a DetailBand and a ReportHeaderBand: here for SQL text, then
        /// for the index script, the explain plan and execution statistics.
        /// </summary>
        private DetailReportBand SQLTextDetail;
        private DetailBand Detail;
        private ReportHeaderBand SQLTextDetailReportHeader;
        private XRPanel pnlSQLText;
        private XRLabel lblSQLTextCaption;
        private XRLabel lblScenarioSQL;
        private DetailReportBand IndexScriptDetail;
        private DetailBand Detail1;
        private ReportHeaderBand IndexScriptDetailReportHeader;
        private XRPanel pnlIdxScript;
        private XRLabel lblIdxScriptCaption;
        private XRLabel lblIdxScriptContent;
        private DetailReportBand ExplainPlanDetail;
        private DetailBand Detail2;
        private ReportHeaderBand ExplainPlanDetailReportHeader;
        /// <summary>
        /// Subreport for a scenario's plan, held inside the explain-plan section.
        /// </summary>
        private XRSubreport subreportScenarioPlan;
        private DetailReportBand ExecutionStatisticsDetail;
        private DetailBand Detail3;
        private ReportHeaderBand ExecutionStatisticsDetailReportHeader;
        private XRPanel xrPanScenarioStatistic;
        /// <summary>
        /// Scenario runtime table laid out like xrTable5, with _AllRecords and _FirstRecord cells
        /// in place of _All and _First.
        /// </summary>
        private XRTable tbRuntimeSta;
        private XRTableRow xrTableRow45;
        private XRTableCell xrTableCell14;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell64;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTotalElapsedTime_AllRecords;
        private XRTableCell xrTotalElapsedTime_FirstRecord;
        private XRTableRow xrTableRow48;
        private XRTableCell xrTableCell69;
        private XRTableCell xrExecutionElapsedTime_AllRecords;
        private XRTableCell xrExecutionElapsedTime_FirstRecord;
        private XRTableRow xrTableRow46;
        private XRTableCell xrTableCell65;
        private XRTableCell xrExecutionCPUTime_AllRecords;
        private XRTableCell xrExecutionCPUTime_FirstRecord;
        private XRTableRow xrTableRow47;
        private XRTableCell xrTableCell67;
        private XRTableCell xrRowCount_AllRecords;
        /// <summary>
        /// Scenario compile-time table laid out like xrTable6, using the _AllRecords and
        /// _FirstRecord suffixes.
        /// </summary>
        private XRTable tbSessionSta;
        private XRTableRow xrTableRow28;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTableCell21;
        private XRTableCell xrTableCell28;
        private XRTableRow xrTableRow29;
        private XRTableCell xrTableCell30;
        private XRTableCell xrComplieElapsedTime_AllRecords;
        private XRTableCell xrCompileElapsedTime_FirstRecord;
        private XRTableRow xrTableRow30;
        private XRTableCell xrTableCell34;
        private XRTableCell xrComplieCPUTime_AllRecords;
        private XRTableCell xrCompileCPUTime_FirstRecord;
        private XRLabel lblExeSta;
        /// <summary>
        /// Scenario I/O table laid out like xrTable2. Its scan-count row has no caption cell, while
        /// each read row has a caption cell ending in _StatTilte.
        /// </summary>
        private XRTable tbTraceSta;
        private XRTableRow xrJobTableTitle;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell5;
        private XRTableCell xrSortOrderTitle;
        private XRTableRow xrJobTableRow1;
        private XRTableCell xrScanCount_AllRecords;
        private XRTableCell xrScanCount_FirstRecord;
        private XRTableRow xrJobTableRow2;
        private XRTableCell xtLogicalReads_StatTilte;
        private XRTableCell xrLogicalReads_AllRecords;
        private XRTableCell xrLogicalReads_FirstRecord;
        private XRTableRow xrJobTableRow3;
        private XRTableCell xrPhysicalReads_StatTilte;
        private XRTableCell xrPhysicalReads_AllRecords;
        private XRTableCell xrPhysicalReads_FirstRecord;
        private XRTableRow xrJobTableRow4;
        private XRTableCell xrAheadValue_StatTilte;
        private XRTableCell xrAheadValue_AllRecords;
        private XRTableCell xrAheadValue_FirstRecord;
        /// <summary>
        /// Cursor section: a rich-text box inside its own detail report band and report header
        /// band.
        /// </summary>
        private DetailReportBand CursorDetail;
        private DetailBand Detail4;
        private ReportHeaderBand CursorDetailReportHeader;
        private XRRichText xrRichCursor;
        /// <summary>
        /// Bind-variables section: a panel holding a four-column table of name, type, null flag and
        /// value, with a header row above the data row.
        /// </summary>
        private DetailReportBand VariablesDetail;
        private DetailBand Detail5;
        private ReportHeaderBand VariablesDetailReportHeader;
        private XRPanel xrPanBindVars;
        private XRLabel xrLabel11;
        private XRTable xrTabBindVars;
        private XRTableRow xrTableRow42;
        private XRTableCell xrTableCell32;
        private XRTableCell xrTableCell36;
        private XRTableCell xrTableCell43;
        private XRTableCell tabCellVarValueTitle;
        private XRTableRow xrTableRow44;
        private XRTableCell tabCellVarName;
        private XRTableCell tabCellVarType;
        private XRTableCell tabCellNullValue;
        private XRTableCell tabCellVarValue;
        /// <summary>
        /// Plan-guide detail band with a label/value table. Its rows are level, SQL statement,
        /// produced, eliminated, start time, end time, total time and average time, in the same
        /// two-column style as the optimization and index tables.
        /// </summary>
        private DetailReportBand detPlanGuideDetail;
        private DetailBand DetailPlanGuide;
        private XRTable xrTable8;
        private XRTableRow xrTableRow64;
        private XRTableCell xrTableCell59;
        private XRTableCell xrPlanGuideIntLevel;
        private XRTableRow xrTableRow65;
        private XRTableCell xrTableCell76;
        private XRTableCell xrPlanGuideSQLStatementValue;
        private XRTableRow xrTableRow66;
        private XRTableCell xrTableCell78;
        private XRTableCell xrPlanGuideProduceValue;
        private XRTableRow xrTableRow67;
        private XRTableCell xrTableCell81;
        private XRTableCell xrPlanGuideEliminatedValue;
        private XRTableRow xrTableRow68;
        private XRTableCell xrTableCell83;
        private XRTableCell xrPlanGuideStartTimeValue;
        private XRTableRow xrTableRow69;
        private XRTableCell xrTableCell85;
        private XRTableCell xrPlanGuideEndTimeValue;
        private XRTableRow xrTableRow70;
        private XRTableCell xrTableCell88;
        private XRTableCell xrPlanGuideTotalTimeValue;
        private XRTableRow xrTableRow71;
        private XRTableCell xrTableCell90;
        private XRTableCell xrPlanGuideAverageTimeValue;
        private XRLabel xrLabel10;


    }
}
