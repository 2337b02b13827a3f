/*
 * Builds a printable DevExpress report that compares the original scenario of one SQL tuning
 * session with the best scenario found. The constructor runs a fixed sequence. It sets up the plan
 * subreports and colours, then shows or hides bands from the TParaSQLab report settings. Next it
 * copies the original and best metrics into fields, choosing all-records or first-record values by
 * the session's goal type. Last it fills the header text, the detail groups, the data sources and
 * the improvement chart. FCurrentSession and FHasBestScenario are shared state read later by
 * InitData, ShowBestCriterionRow and UpdateImprovementChart, and ClearAll resets the text, metric
 * fields and chart points to blank.
 */
using System;
using System.ComponentModel;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;

using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.Common;


namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class frmResolutionReport : ZenmeMex.Common.DevExpressCtrls.DevExpressXtraReport 
    {
        /// <summary>
        /// The order of calls matters. VisibleControl must run before SetReportTuningInfo, which
        /// reads and overrides band visibility. FCurrentSession and FHasBestScenario must be set
        /// before InitData and SetReportTuningInfo, because both methods, and the chart code they
        /// reach, read those fields.
        /// </summary>
        public frmResolutionReport(ZenmeMex.SQLSvr.SQLLab.TuningSession aTune, BindingListWithOnRemove<Scenario> aTopAndAllScenarioList)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Empties the third improvement series once at construction. UpdateImprovementChart
            // and ClearAll only refill or clear the first two series.
            chtImprovement.Series[2].Points.Clear();

            InitControl();

            // Applies the user's report section settings first. SetReportTuningInfo may later hide
            // some of the same bands when there is no data for them.
            VisibleControl();

            FCurrentSession = aTune;
            // Is true only when the session has a best scenario. This flag decides whether any
            // best-scenario metric, label, SQL row or comparison graph is produced.
            FHasBestScenario =(aTune.BestScenario == null) ? false:true;

            InitData(aTune);

            // Fills the header, the detail groups and the data sources, and ends by building the
            // improvement chart. It needs FOptimizationGoalDisplayText, which it sets itself
            // before the chart is built.
            SetReportTuningInfo(aTune, aTopAndAllScenarioList);

            this.Name = "Optimize SQL Resolution Report";

            // Registers the report for later font changes of the work-area SQL textbox type, then
            // applies the current font of that type right away.
            ZenmeMex.Common.CustomFontUtil.Subscribe(CustomFontUserType.WorkAreaSQLTextbox, this);
            this.UseCustomFont(CustomFontUserType.WorkAreaSQLTextbox, ZenmeMex.Common.CustomFontUtil.GetFont(CustomFontUserType.WorkAreaSQLTextbox));

            // Only the two SQL text labels take the general SQL font, and only when one is
            // configured. When it returns null, those labels keep the font they already have.
            System.Drawing.Font reportSQLFont = ZenmeMex.Common.CustomFontUtil.GetFont(CustomFontUserType.GeneralSQLTextbox);
            if (reportSQLFont != null)
            {
                lblSQLTextValue.Font = reportSQLFont;
                lblScenarioSQL.Font = reportSQLFont;
            }
        }

        //Clear all data/controls to blank.
        public void ClearAll()
        {
            xrConnectionValue.Text = string.Empty;
            xrDatabaseValue.Text = string.Empty;
            xrSchemaValue.Text = string.Empty;
            xrCriteriaValue.Text = string.Empty;
            xrDateTimeValue.Text = string.Empty;

            // Zeroing the original and best metric fields means a later fill starts from blank
            // values and not from stale ones.
            FOriginalTotalElapsedTime = 0;
            FOriginalExecutionElapsedTime = 0;
            FOriginalExecutionCPUTime = 0;

            FOriginalScenarioName = string.Empty;
            FOrgLogicalReads = 0;
            FOrgPhysicalReads = 0;
            FOrgAheadReads = 0;
            FOrgScanRows = 0;

            FBestAltTotalElapsedTime = 0;
            FBestAltExecutionElapsedTime = 0;
            FBestAltExecutionCPUTime = 0;
            FBestAltScenarioName = string.Empty;
            FBestAltLogicalReads = 0;
            FBestAltPhysicalReads = 0;
            FBestAltAheadReads = 0;
            FBestAltScanRows = 0;

            // Puts back the default best-alternative title, so a previous session's title does not
            // carry over.
            lblTuningLab.Text = rcString.lblTitleforBestAlt;

            lblSQLTextValue.Text = string.Empty;

            subreportPlan.Controls.Clear();
            
            // Clears the single series of each per-metric comparison chart. For the improvement
            // chart, only the first two series are cleared, matching the points
            // UpdateImprovementChart adds.
            chtLogicalReads.Series[0].Points.Clear();
            chtPhysicalReads_All.Series[0].Points.Clear();
            chtAheadReads_All.Series[0].Points.Clear();
            chtScans_All.Series[0].Points.Clear();
            chtTotalTime_All.Series[0].Points.Clear();
            chtExecTimeElapsed_All.Series[0].Points.Clear();
            
            chtImprovement.Series[0].Points.Clear();
            chtImprovement.Series[1].Points.Clear();

            xrTotalElapsedTimeBestValue.Text = string.Empty;
            xrExecutionElapsedTimeBestValue.Text = string.Empty;
            xrExecutionCPUTimeBestValue.Text = string.Empty;
            xrTotalElapsedTimeOriValue.Text = string.Empty;
            xrExecutionElapsedTimeOriValue.Text = string.Empty;
            xrExecutionCPUTimeOriValue.Text = string.Empty;
            xrImpElapsedTimeSavedValue.Text = string.Empty;
            xrImpFirstRowElapsedTimeSavedValue.Text = string.Empty;
            xrImpTotalCPUSavedValue.Text = string.Empty;
            xrImpElapsedTimeOfImprovementValue.Text = string.Empty;
            xrImpFirstRowElapsedTimeOfImprovementValue.Text = string.Empty;
            xrImpTotalCPUOfImprovementvalue.Text = string.Empty;
        }

        /// <summary>
        /// Scenario names and the goal display text default to empty. They stay empty when the
        /// session has no original or best scenario.
        /// </summary>
        private string FOriginalScenarioName = string.Empty;              
        private string FBestAltScenarioName = string.Empty;               
        private string FOptimizationGoalDisplayText = string.Empty; 

        /// <summary>
        /// These are the starting point indexes for the improvement chart. UpdateImprovementChart
        /// reassigns them so that each one always matches the position of its measure among the
        /// chart's points.
        /// </summary>
        private int FChart_Imp_Point_ExecuteElapsedTime = 1;
        private int FChart_Imp_Point_ExecutionCPUTime = 2;

        /// <summary>
        /// Field initializers run before the constructor body, so the plan image mode is read from
        /// the settings once, when the report is created.
        /// </summary>
        private ZenmeMex.Common.TPlanImageMode ImgMode = TParaSQLab.Instance.ResolutionReportImageModeSelectedValue.Value;

        /// <summary>
        /// Is true only when there is a session and a best scenario, and the goal is none of the
        /// six elapsed-time or CPU goals (all-records or first-record). For example, goal
        /// ExecutionCPUTime gives false, while any other goal with a best scenario gives true and
        /// adds a separate best-criterion row to the chart.
        /// </summary>
        private bool ShowBestCriterionRow
        {
            get {  
                bool returnValue = false;
                returnValue = FCurrentSession != null && FHasBestScenario &&((FCurrentSession.OptimizationGoal != TExeOptimizationGoal.TotalElapsedTime)&&
                                                                            (FCurrentSession.OptimizationGoal != TExeOptimizationGoal.ExecutionElapsedTime)&&
                                                                            (FCurrentSession.OptimizationGoal != TExeOptimizationGoal.TotalElapsedTime_First)&&
                                                                            (FCurrentSession.OptimizationGoal != TExeOptimizationGoal.ExecutionElapsedTime_First)&&
                                                                            (FCurrentSession.OptimizationGoal != TExeOptimizationGoal.ExecutionCPUTime)&&
                                                                            (FCurrentSession.OptimizationGoal != TExeOptimizationGoal.ExecutionCPUTime_First))&& FCurrentSession != null && FHasBestScenario;
                return returnValue;
            }                                
        }

        private void InitControl()
        {
            // The original-scenario progress bars, including the best-criterion one, all share the
            // common original colour, so they stand apart from the best-scenario bars.
            pbImpOrgTotalElapsedTime.ForeColor = pbImpOrgExecutionElapsedTime.ForeColor = pbImpOrgExecutionCPUTime.ForeColor = pbOriBestCriterion.ForeColor =ZenmeMex.Common.TCommon.Color_Original;

            //SQL main plan
            this.subreportPlan.ReportSource = new ZenmeMex.SQLSvr.Common.rpExecutionPlan();          
            //Scenario plan
            subreportScenarioPlan.ReportSource = new ZenmeMex.SQLSvr.Common.rpExecutionPlan();            
        }

        private void VisibleControl()
        {            
            // The summary detail and its group header share one setting, so they are always shown
            // or hidden together.
            DetailMain.Visible = ghReslutionSummary.Visible =  TParaSQLab.Instance.ResolutionReportSummary.Value;
            DetailCompareGraph.Visible =  TParaSQLab.Instance.ResolutionReportComparisonGraph.Value;
            // The original/best SQL band is kept if either of its two settings is on.
            // SetReportTuningInfo later hides it when neither scenario qualifies.
            detOrgAndBest.Visible = TParaSQLab.Instance.ResolutionReportOriSQL.Value || TParaSQLab.Instance.ResolutionReportBestSQL.Value;
            detSummary.Visible = TParaSQLab.Instance.ResolutionReportSessionInfo.Value;
            detScenarioList.Visible = TParaSQLab.Instance.ResolutionReportScenarioList.Value;
        }

        /// <summary>
        /// Copies metrics from the original scenario, and from the best scenario when there is one,
        /// into the fields used by the report. Scan count and read-ahead reads are copied as they
        /// are. The elapsed times, CPU time, logical reads and physical reads come from the
        /// all-records or the first-record properties, depending on OptimizationGoalType.
        /// </summary>
        private void InitData(TuningSession aTune)
        {
            //original sql results
            if (aTune != null && aTune.OriginalScenario != null)
            {
                FOriginalScenarioName = aTune.OriginalScenario.ScenarioName;
                FOrgScanRows = aTune.OriginalScenario.ScanCount;
                FOrgAheadReads = aTune.OriginalScenario.AheadReads;

                // Any goal type other than AllRecords uses first-record values. For example, a
                // first-record goal sets FOriginalTotalElapsedTime from
                // TotalElapsedTime_FirstRecord.
                if (aTune.OptimizationGoalType == TExeOptimizationGoalType.AllRecords)
                {
                    FOriginalTotalElapsedTime = aTune.OriginalScenario.TotalElapsedTime;
                    FOriginalExecutionElapsedTime = aTune.OriginalScenario.ExecutionElapsedTime;
                    FOriginalExecutionCPUTime = aTune.OriginalScenario.ExecutionCPUTime;
                    FOrgLogicalReads = aTune.OriginalScenario.LogicalReads;
                    FOrgPhysicalReads = aTune.OriginalScenario.PhysicalReads;
                }
                else
                {
                    FOriginalTotalElapsedTime = aTune.OriginalScenario.TotalElapsedTime_FirstRecord;
                    FOriginalExecutionElapsedTime = aTune.OriginalScenario.ExecutionElapsedTime_FirstRecord;
                    FOriginalExecutionCPUTime = aTune.OriginalScenario.ExecutionCPUTime_FirstRecord;
                    FOrgLogicalReads = aTune.OriginalScenario.LogicalReads_FirstRecord;
                    FOrgPhysicalReads = aTune.OriginalScenario.PhysicalReads_FirstRecord;
                }
            }

            //Best found results, may or (may not be the same as the original).
            if (FHasBestScenario)
            {
                // This reads the same properties as the original branch, so the two metric sets
                // are directly comparable under one goal type.
                FBestAltScenarioName = aTune.BestScenario.ScenarioName;
                FBestAltScanRows = aTune.BestScenario.ScanCount;
                FBestAltAheadReads = aTune.BestScenario.AheadReads;

                if (aTune.OptimizationGoalType == TExeOptimizationGoalType.AllRecords)
                {
                    FBestAltTotalElapsedTime = aTune.BestScenario.TotalElapsedTime;
                    FBestAltExecutionElapsedTime = aTune.BestScenario.ExecutionElapsedTime;
                    FBestAltExecutionCPUTime = aTune.BestScenario.ExecutionCPUTime;
                    FBestAltLogicalReads = aTune.BestScenario.LogicalReads;
                    FBestAltPhysicalReads = aTune.BestScenario.PhysicalReads;
                }
                else
                {
                    FBestAltTotalElapsedTime = aTune.BestScenario.TotalElapsedTime_FirstRecord;
                    FBestAltExecutionElapsedTime = aTune.BestScenario.ExecutionElapsedTime_FirstRecord;
                    FBestAltExecutionCPUTime = aTune.BestScenario.ExecutionCPUTime_FirstRecord;
                    FBestAltLogicalReads = aTune.BestScenario.LogicalReads_FirstRecord;
                    FBestAltPhysicalReads = aTune.BestScenario.PhysicalReads_FirstRecord;
                }
            }           
        }

        /// <summary>
        /// Fills the report from the session and does nothing when the session is null. It ends by
        /// calling UpdateImprovementChart, which depends on FOptimizationGoalDisplayText being set
        /// here.
        /// </summary>
        private void SetReportTuningInfo(TuningSession aTune, BindingListWithOnRemove<Scenario> aTopAndAllScenarioList)
        {
            if(aTune == null)
            {
                return;
            }
            // The bind-variable table is expected to keep its header as the first row and its data
            // template as the last row.
            xrHeaderRow = xrTabBindVars.Rows.FirstRow;
            xrDataRow = xrTabBindVars.Rows.LastRow;

            string server ="";
            string db = aTune.ParsingDatabase;
            string schema = aTune.ParsingSchema;
            ZenmeMex.SQLSvr.ConnectionPoolWrapper.SQLSvrAuthMode authMode= new ZenmeMex.SQLSvr.ConnectionPoolWrapper.SQLSvrAuthMode();
            string pwd = string.Empty;

            // Fills server, authentication mode and password by reference, parsed from the
            // session's connection profile.
            ZenmeMex.SQLSvr.ConnectionPoolWrapper.TConnectionManager.ReverseConnectionString(aTune.ConnectionProfile, ref pwd, ref server, ref authMode);

            xrTuneNameValue.Text = aTune.Name;
            // The authentication mode is shown only as a fallback. A non-empty server name
            // replaces it.
            xrConnectionValue.Text =  authMode.ToString();
            if(!string.IsNullOrEmpty(server))
            {
                xrConnectionValue.Text =  server;
            }

            // An empty database or schema falls back to the default text from the resources, so
            // these cells never print blank.
            if(!string.IsNullOrEmpty(db))
            {
                xrDatabaseValue.Text = db;
            }
            else
            {
                xrDatabaseValue.Text = rcString.DefaultDatabase;
            }

            if(!string.IsNullOrEmpty(schema))
            {
                xrSchemaValue.Text = schema;
            }
            else
            {
                xrSchemaValue.Text = rcString.DefaultScheam;
            }

            // Stays "Custom" unless an optimization detail supplies its intelligence level below.
            xrOptLevelValue.Text = "Custom";
            FOptimizationGoalDisplayText = aTune.OptimizationGoalString;
            xrCriteriaValue.Text = FOptimizationGoalDisplayText;
            xrDateTimeValue.Text = aTune.ModifyDT.ToString();
            //Optimization groupbox
            detOptimizeDetail.Visible = aTune.OptimizationDetail != null;
            // Each detail group (optimization, index, plan guide) is shown only when its detail
            // object exists, and its fields are filled only in that case.
            if (aTune.OptimizationDetail != null)
            {
                xrOptLevelValue.Text = aTune.OptimizationDetail.OptIntelligenceLvString;
                xrOptSQLStatemntValue.Text = aTune.OptimizationDetail.TotalSQLGenerated.ToString();
                xrOptProduceValue.Text = aTune.OptimizationDetail.TotalSQLRemain.ToString();
                xrOptIPlanValue.Text = aTune.OptimizationDetail.TotalSQLDifferentPlan.ToString();
                xrOptStartValue.Text = aTune.OptimizationDetail.StartOptimize.ToString();
                xrOptFinishValue.Text = aTune.OptimizationDetail.EndOptimize.ToString();
                // Durations use the "HH:mm:ss.ff" format, which gives hours, minutes, seconds and
                // two fractional-second digits, such as 00:01:23.45.
                xrOptTotalValue.Text = aTune.OptimizationDetail.TotalOptimizationTime.ToString("HH:mm:ss.ff");
                xrOptAvgValue.Text = aTune.OptimizationDetail.AverageOptimizationTime.ToString("HH:mm:ss.ff");
            }

            //Index groupbox
            detIndexDetail.Visible = aTune.IndexRecomDetail != null;
            if (aTune.IndexRecomDetail != null)
            {
                xrIndexLevelValue.Text = aTune.IndexRecomDetail.IdxIntelligenceLvString;
                xrIndexSQLStatemntValue.Text = aTune.IndexRecomDetail.NoofIdxInvestigate.ToString();
                xrIndexDPlanValue.Text = aTune.IndexRecomDetail.NoofIdxSetUniquePlan.ToString();
                xrIndexIPlanValue.Text = aTune.IndexRecomDetail.CorrectNoofIdxSetwithAltPlan.ToString();
                xrIndexUserValue.Text = aTune.IndexRecomDetail.NoofIdxUsedforAltPlan.ToString();
                xrIndexStartValue.Text = aTune.IndexRecomDetail.StartIndexing.ToString();
                xrIndexFinishValue.Text = aTune.IndexRecomDetail.EndIndexing.ToString();
                xrIndexTotalValue.Text = aTune.IndexRecomDetail.TotalIndexTime.ToString("HH:mm:ss.ff");
                xrIndexAvgValue.Text = aTune.IndexRecomDetail.AverageIndexTime.ToString("HH:mm:ss.ff");
                xrIndexRowSampled.Text = aTune.IndexRecomDetail.RowSample.ToString();
            }

            //plan guide group box
            detPlanGuideDetail.Visible = aTune.PlanGuideDetail != null;
            if (aTune.PlanGuideDetail != null)
            {
                xrPlanGuideIntLevel.Text = aTune.PlanGuideDetail.OptIntelligenceLvString;
                xrPlanGuideSQLStatementValue.Text = aTune.PlanGuideDetail.TotalSQLGenerated.ToString();
                xrPlanGuideProduceValue.Text = aTune.PlanGuideDetail.TotalSQLRemain.ToString();
                xrPlanGuideEliminatedValue.Text = aTune.PlanGuideDetail.TotalSQLDifferentPlan.ToString();
                xrPlanGuideStartTimeValue.Text = aTune.PlanGuideDetail.StartPlanGuide.ToString();
                xrPlanGuideEndTimeValue.Text = aTune.PlanGuideDetail.EndPlanGuide.ToString();
                xrPlanGuideTotalTimeValue.Text = aTune.PlanGuideDetail.TotalPlanGuideTime.ToString("HH:mm:ss.ff");
                xrPlanGuideAverageTimeValue.Text = aTune.PlanGuideDetail.AveragePlanGuideTime.ToString("HH:mm:ss.ff");
            }
            // There are three outcomes. If the original scenario was not tested by the goal, a
            // no-best message is shown and the improvement panel is hidden. Otherwise the best
            // scenario is named when one exists, and the original scenario is named when none
            // does.
            if (!(aTune.GetTestedByGoal(aTune.OriginalScenario)))
            {
                lblOriginalBest.Rtf = rcString.ResolutionReport_NoBestRtf;
                panImprovementOverall.Visible = false;
            }
            else if (FHasBestScenario)
            {
                lblOriginalBest.Rtf = DevExpressRichTextEdit.RtfFormat(rcString.ResolutionReport_BestRtf, FOptimizationGoalDisplayText, aTune.BestScenario.ScenarioName);
                panImprovementOverall.Visible = true;
            }
            else
            {
                lblOriginalBest.Rtf = DevExpressRichTextEdit.RtfFormat(rcString.ResolutionReport_BestRtf, FOptimizationGoalDisplayText, aTune.OriginalScenario.ScenarioName);
                panImprovementOverall.Visible = true;
            }

            // show original sql/statement and best sql/statement.
            if (detOrgAndBest.Visible)
            {
                // Holds at most two rows, the original and the best scenario. For example, with
                // both settings on and a best scenario present, but empty original SQL text, only
                // the best scenario is listed.
                BindingList<Scenario> lstScenarios = new BindingList<Scenario>();
                if (aTune.OriginalScenario != null && aTune.OriginalScenario.SQL != null)
                {
                    if ((!string.IsNullOrEmpty(aTune.OriginalScenario.SQL.OriginalSQL.SQLText)) && TParaSQLab.Instance.ResolutionReportOriSQL.Value)
                        lstScenarios.Add(aTune.OriginalScenario);
                }
                if (FHasBestScenario && TParaSQLab.Instance.ResolutionReportBestSQL.Value)
                    lstScenarios.Add(aTune.BestScenario);
               
                // An empty list hides the band instead of binding it, so no empty SQL section is
                // printed.
                if(lstScenarios.Count > 0)
                    detOrgAndBest.DataSource = lstScenarios;
                else
                    detOrgAndBest.Visible = false;
            }

            //Comparison graph
            drtCompareGraph_AllRecord.Visible = drtCompareGraph_FirstRecord.Visible = false; //Default not show.
            // The comparison graphs need an original scenario, a best scenario and the setting
            // turned on. In every other case both compare bands are hidden.
            if ((aTune != null) && (aTune.OriginalScenario != null) && FHasBestScenario && TParaSQLab.Instance.ResolutionReportComparisonGraph.Value)
            {
                detCompareGraph.Visible = true;
                DetailCompareGraph.Visible = true;

                // Each graph (all-records or first-record) is shown only when both scenarios ran
                // successfully in that mode, so a failed run never appears as a bar.
                if (aTune.OriginalScenario.ExecuteSuccess_AllRecords && aTune.BestScenario.ExecuteSuccess_AllRecords)
                    drtCompareGraph_AllRecord.Visible = true;

                if (aTune.OriginalScenario.ExecuteSuccess_FirstRecord && aTune.BestScenario.ExecuteSuccess_FirstRecord)
                    drtCompareGraph_FirstRecord.Visible = true;
            }
            else
            {
                detCompareGraph.Visible = false;
                DetailCompareGraph.Visible = false;
            }
            
            //Temporary table create statements.
            if(aTune.TempTableList != null && aTune.TempTableList.Count > 0)
            {
                // The temporary-table and scenario-list bands are bound only when their lists have
                // items. A null or empty list hides the band.
                tempTableListReports.DataSource = aTune.TempTableList;
            }
            else
            {
                tempTableListReports.Visible = false;
            }
            
            //Two scenario comparison list.
            if (aTopAndAllScenarioList != null && aTopAndAllScenarioList.Count > 0)
            {
                detScenarioList.DataSource = aTopAndAllScenarioList;
            }
            else
            {
                detScenarioList.Visible = false;
            }
            //Set up the improvement chart.
            UpdateImprovementChart();            
        }

        #region improvement chart
        /// <summary>
        /// Rebuilds the improvement chart's first two series with one zero-valued point per measure
        /// and records each measure's point index. The measure named by the optimization goal is
        /// placed first. Table rows are moved up into the place of the best-criterion row when that
        /// row is hidden.
        /// </summary>
        private void UpdateImprovementChart()
        {
            string copyOptimizationGoalDisplayText = string.Empty;

            chtImprovement.Series[0].Points.Clear();
            chtImprovement.Series[1].Points.Clear();

            string websitePoint = TOTALELAPSEDTIME;
            string desktopPoint = EXECUTIONELAPSEDTIME;
            string devicePoint = EXECUTIONCPUTIME;

            // For a goal that is not a time or CPU goal, a best-criterion point is added at index
            // 0. The three timing measures then follow at indexes 1 to 3 in their default order.
            if (ShowBestCriterionRow)
            {
                // The all-records wording is removed from the goal text before it is inserted into
                // the best-criteria template.
                copyOptimizationGoalDisplayText = string.Format(rcString.ResolutionReport_BestCriteria, FOptimizationGoalDisplayText.Replace(rcString.ResolutionReport_AllRecords, ""));
                xrBestCriterionDisplay.Text = copyOptimizationGoalDisplayText;

                chtImprovement.Series[0].Points.Add(new SeriesPoint(copyOptimizationGoalDisplayText, 0));
                chtImprovement.Series[1].Points.Add(new SeriesPoint(copyOptimizationGoalDisplayText, 0));

                FChart_Imp_Point_BestCriterion = 0;
                FChart_Imp_Point_TotalElapsedTime = 1;
                FChart_Imp_Point_ExecuteElapsedTime = 2;
                FChart_Imp_Point_ExecutionCPUTime = 3;

                websitePoint = TOTALELAPSEDTIME;
                desktopPoint = EXECUTIONELAPSEDTIME;
                devicePoint = EXECUTIONCPUTIME;
            }
            else
            {
                // Without a criterion row, its table is hidden. The goal's own measure is labelled
                // as the criterion and moved to point 0.
                xrTableImpBestCriterion.Visible = false;
                if ((FCurrentSession.OptimizationGoal == TExeOptimizationGoal.TotalElapsedTime )|| ( FCurrentSession.OptimizationGoal == TExeOptimizationGoal.TotalElapsedTime_First))
                {
                    copyOptimizationGoalDisplayText = string.Format(rcString.ResolutionReport_BestCriteria, xrCellTotalElapsedTime.Text);
                    xrCellTotalElapsedTime.Text = copyOptimizationGoalDisplayText;
                    FChart_Imp_Point_TotalElapsedTime = 0;
                    FChart_Imp_Point_ExecuteElapsedTime = 1;
                    FChart_Imp_Point_ExecutionCPUTime = 2;
                    websitePoint = TOTALELAPSEDTIME;
                    desktopPoint = EXECUTIONELAPSEDTIME;
                    devicePoint = EXECUTIONCPUTIME;
                    // Each row moves up one slot into the space freed by the hidden row. The
                    // assignments run bottom row first, so each one copies a location before it is
                    // overwritten. Reversing the order would give several rows the same location.
                    xrTableImpExecutionCPUTime.Location = xrTableImpExecutionElapsedTime.Location;
                    xrTableImpExecutionElapsedTime.Location = xrTableImpTotalElapsedTime.Location;
                    xrTableImpTotalElapsedTime.Location = xrTableImpBestCriterion.Location;
                }
                else if ((FCurrentSession.OptimizationGoal == TExeOptimizationGoal.ExecutionElapsedTime ) || (FCurrentSession.OptimizationGoal == TExeOptimizationGoal.ExecutionElapsedTime_First))
                {
                    copyOptimizationGoalDisplayText = string.Format(rcString.ResolutionReport_BestCriteria, xrCellExeElapsedTime.Text);
                    xrCellExeElapsedTime.Text = copyOptimizationGoalDisplayText ;
                    FChart_Imp_Point_ExecuteElapsedTime = 0;
                    FChart_Imp_Point_TotalElapsedTime = 1;                   
                    FChart_Imp_Point_ExecutionCPUTime = 2;
                    // For an execution-elapsed-time goal the points are ordered as execution
                    // elapsed (0), total elapsed (1) and CPU (2), which matches the index fields
                    // set above.
                    websitePoint = EXECUTIONELAPSEDTIME;
                    desktopPoint = TOTALELAPSEDTIME;
                    devicePoint = EXECUTIONCPUTIME;
                    // Total elapsed time keeps its row. CPU moves into the execution row's slot,
                    // and execution moves into the freed criterion slot.
                    xrTableImpExecutionCPUTime.Location = xrTableImpExecutionElapsedTime.Location;
                    xrTableImpExecutionElapsedTime.Location = xrTableImpBestCriterion.Location;
                }
                else if ((FCurrentSession.OptimizationGoal == TExeOptimizationGoal.ExecutionCPUTime) || (FCurrentSession.OptimizationGoal == TExeOptimizationGoal.ExecutionCPUTime_First))
                {
                    copyOptimizationGoalDisplayText = string.Format(rcString.ResolutionReport_BestCriteria, xrCellExecutionCPUTime.Text);
                    xrCellExecutionCPUTime.Text = copyOptimizationGoalDisplayText;
                    FChart_Imp_Point_ExecutionCPUTime = 0;
                    FChart_Imp_Point_TotalElapsedTime = 1;                    
                    FChart_Imp_Point_ExecuteElapsedTime = 2;
                    websitePoint = EXECUTIONCPUTIME;
                    desktopPoint = TOTALELAPSEDTIME;
                    devicePoint = EXECUTIONELAPSEDTIME;
                    // With a CPU goal, only the CPU row moves, straight into the criterion slot.
                    // The other two rows keep their places.
                    xrTableImpExecutionCPUTime.Location = xrTableImpBestCriterion.Location;
                }
                else
                {                    
                    // Any other case, where there is no criterion row and no time or CPU goal,
                    // shifts all three rows up by one slot. The point order and the index fields
                    // stay as they are.
                    xrTableImpExecutionCPUTime.Location = xrTableImpExecutionElapsedTime.Location;
                    xrTableImpExecutionElapsedTime.Location = xrTableImpTotalElapsedTime.Location;
                    xrTableImpTotalElapsedTime.Location = xrTableImpBestCriterion.Location;

                    websitePoint = TOTALELAPSEDTIME;
                    desktopPoint = EXECUTIONELAPSEDTIME;
                    devicePoint = EXECUTIONCPUTIME;
                }
            }



            // All points start at 0. The order of addition fixes the point indexes, so it must
            // match the FChart_Imp_Point values chosen above.
            chtImprovement.Series[0].Points.Add(new SeriesPoint(websitePoint, 0));
            chtImprovement.Series[0].Points.Add(new SeriesPoint(desktopPoint, 0));
            chtImprovement.Series[0].Points.Add(new SeriesPoint(devicePoint, 0));

            chtImprovement.Series[1].Points.Add(new SeriesPoint(websitePoint, 0));
            chtImprovement.Series[1].Points.Add(new SeriesPoint(desktopPoint, 0));
            chtImprovement.Series[1].Points.Add(new SeriesPoint(devicePoint, 0));            
        }
        #endregion
    }
}
