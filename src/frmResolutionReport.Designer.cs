namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class frmResolutionReport : ZenmeMex.Common.DevExpressCtrls.DevExpressXtraReport
    {
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSQLLabReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblForOracle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDateValue = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.picSQLOptimizer = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblSQLOptimizer = new DevExpress.XtraReports.UI.XRLabel();
            this.lblQuest = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblGroupInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.ghReslutionSummary = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.tblGroupInfo = new DevExpress.XtraReports.UI.XRTable();
            this.xrGroupNameTableRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTuneNameRow = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTuneNameValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrGroupStatusTableRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrConnectionRow = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrConnectionValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrDatabaseValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrSubmittedByTableRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrSchemaRow = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrSchemaValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrCriteriaRow = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrCriteriaValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrDateTimeRow = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrDateTimeValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.DetailMain = new DevExpress.XtraReports.UI.DetailBand();
            this.lblTuningInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.ghSummary = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.DetailTuningInfoMain = new DevExpress.XtraReports.UI.DetailBand();
            this.detSummary = new DevExpress.XtraReports.UI.DetailReportBand();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrOptLevelValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrOptSQLStatemntValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrOptProduceValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrOptIPlanValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow13 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrOptStartValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow14 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrOptFinishValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow15 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrOptTotalValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow16 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrOptAvgValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.DetailOptimizeDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.detOptimizeDetail = new DevExpress.XtraReports.UI.DetailReportBand();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow18 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrIndexLevelValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow19 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrIndexSQLStatemntValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow20 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrIndexDPlanValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow21 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrIndexIPlanValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow22 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrIndexUserValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow23 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrIndexStartValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow24 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell33 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrIndexFinishValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow25 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell35 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrIndexTotalValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow26 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell37 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrIndexAvgValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.DetailIndexDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.detIndexDetail = new DevExpress.XtraReports.UI.DetailReportBand();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable8 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow64 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell59 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPlanGuideIntLevel = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow65 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell76 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPlanGuideSQLStatementValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow66 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell78 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPlanGuideProduceValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow67 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell81 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPlanGuideEliminatedValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow68 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell83 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPlanGuideStartTimeValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow69 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell85 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPlanGuideEndTimeValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow70 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell88 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPlanGuideTotalTimeValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow71 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell90 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPlanGuideAverageTimeValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.DetailPlanGuide = new DevExpress.XtraReports.UI.DetailBand();
            this.detPlanGuideDetail = new DevExpress.XtraReports.UI.DetailReportBand();
            this.chtLogicalReads = new DevExpress.XtraReports.UI.XRChart();
            this.ghCompareGraph = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblImprovementTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableImpTitle = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow17 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow50 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow51 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell41 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow52 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell53 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow58 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell70 = new DevExpress.XtraReports.UI.XRTableCell();
            this.pbImpOrgTotalElapsedTime = new ZenmeMex.Common.DevExpressCtrls.DevExpressReportProgressBar();
            this.pbImpBestTotalElapsedTime = new ZenmeMex.Common.DevExpressCtrls.DevExpressReportProgressBar();
            this.xrTableImpTotalElapsedTime = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrCellTotalElapsedTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRowTotalElapsedTimeOri = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTotalElapsedTimeOriValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTotalElapsedTimeOriProgressValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRowTotalElapsedTimeBest = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTotalElapsedTimeBestValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTotalElapsedTimeBestProgressValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow37 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrImpElapsedTimeSavedValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrImpCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow49 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrImpElapsedTimeOfImprovementValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrImpCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.pbImpOrgExecutionElapsedTime = new ZenmeMex.Common.DevExpressCtrls.DevExpressReportProgressBar();
            this.pbImpBestExecutionElapsedTime = new ZenmeMex.Common.DevExpressCtrls.DevExpressReportProgressBar();
            this.xrTableImpExecutionElapsedTime = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow59 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrCellExeElapsedTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRowExecutionElapsedTimeOri = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrExecutionElapsedTimeOriValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrExecutionElapsedTimeOriProgressValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRowExecutionElapsedTimeBest = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrExecutionElapsedTimeBestValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrExecutionElapsedTimeBestProgressValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRowSavedInFirstRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrImpFirstRowElapsedTimeSavedValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrImpCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRowImpInFirstRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrImpFirstRowElapsedTimeOfImprovementValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrImpCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.pbImpOrgExecutionCPUTime = new ZenmeMex.Common.DevExpressCtrls.DevExpressReportProgressBar();
            this.pbImpBestExecutionCPUTime = new ZenmeMex.Common.DevExpressCtrls.DevExpressReportProgressBar();
            this.xrTableImpExecutionCPUTime = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow60 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrCellExecutionCPUTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRowExecutionCPUTimeOri = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrExecutionCPUTimeOriValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrExecutionCPUTimeOriProgressValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRowExecutionCPUTimeBest = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrExecutionCPUTimeBestValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrExecutionCPUTimeBestProgressValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRowSavedInTotalCPU = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrImpTotalCPUSavedValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrImpCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRowImpInTotalRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrImpTotalCPUOfImprovementvalue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrImpCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.pbOriBestCriterion = new ZenmeMex.Common.DevExpressCtrls.DevExpressReportProgressBar();
            this.pbBestBestCriterion = new ZenmeMex.Common.DevExpressCtrls.DevExpressReportProgressBar();
            this.xrTableImpBestCriterion = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow53 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrBestCriterionDisplay = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRowBestCriterionOri = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrBestCriterionOriValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrBestCriterionOriProgressValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRowBestCriterionBest = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrBestCriterionBestValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrBestCriterionBestProgressValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow56 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrBestCriterionSaved = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell79 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow57 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrBestCriterionImp = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell86 = new DevExpress.XtraReports.UI.XRTableCell();
            this.chtImprovement = new ZenmeMex.Common.DevExpressCtrls.DevExpressReportChart();
            this.lblOriginalBest = new DevExpress.XtraReports.UI.XRRichText();
            this.panImprovementOverall = new DevExpress.XtraReports.UI.XRPanel();
            this.DetailCompareGraph = new DevExpress.XtraReports.UI.DetailBand();
            this.detCompareGraph = new DevExpress.XtraReports.UI.DetailReportBand();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.chtTotalTime_All = new DevExpress.XtraReports.UI.XRChart();
            this.chtExecTimeElapsed_All = new DevExpress.XtraReports.UI.XRChart();
            this.chtLogicalReads_All = new DevExpress.XtraReports.UI.XRChart();
            this.chtPhysicalReads_All = new DevExpress.XtraReports.UI.XRChart();
            this.chtAheadReads_All = new DevExpress.XtraReports.UI.XRChart();
            this.chtScans_All = new DevExpress.XtraReports.UI.XRChart();
            this.DetailCompareGraph_AllRecord = new DevExpress.XtraReports.UI.DetailBand();
            this.drtCompareGraph_AllRecord = new DevExpress.XtraReports.UI.DetailReportBand();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.chtTotalTime_First = new DevExpress.XtraReports.UI.XRChart();
            this.chtExecTimeElapsed_First = new DevExpress.XtraReports.UI.XRChart();
            this.chtLogicalReads_First = new DevExpress.XtraReports.UI.XRChart();
            this.chtPhysicalReads_First = new DevExpress.XtraReports.UI.XRChart();
            this.chtAheadReads_First = new DevExpress.XtraReports.UI.XRChart();
            this.chtScans_First = new DevExpress.XtraReports.UI.XRChart();
            this.DetailCompareGraph_FirstRecord = new DevExpress.XtraReports.UI.DetailBand();
            this.drtCompareGraph_FirstRecord = new DevExpress.XtraReports.UI.DetailReportBand();
            this.lbOriginalScenarioValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTuningLab = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSQLTextValue = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.subreportPlan = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrScanCount_All = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrScanCount_First = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell38 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLogicalReads_All = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLogicalReads_First = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow31 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell42 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPhysicalReads_All = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPhysicalReads_First = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow32 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell45 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrAheadReads_All = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrAheadReads_First = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable5 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow33 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell48 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell49 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell50 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow34 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell51 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrElapsedTime_All = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrElapsedTime_First = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow35 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell55 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrExecElapsedTime_All = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrExecElapsedTime_First = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow36 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell58 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrExecCPUTime_All = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrExecCPUTime_First = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow38 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell61 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRowCount = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow43 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell39 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrIndexRowSampled = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable6 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow39 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell63 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell66 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell68 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow40 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell71 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrComplieElapsedTime_All = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrComplieElapsedTime_First = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow41 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell74 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrComplieCPUTime_All = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrComplieCPUTime_First = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPanOrgandBestStatistic = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTabVarsOrgAndBest = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow54 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell40 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell44 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell46 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell47 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow55 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell52 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell54 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell56 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell57 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPanVarOrgAndBest = new DevExpress.XtraReports.UI.XRPanel();
            this.xrRichCursorAndBest = new DevExpress.XtraReports.UI.XRRichText();
            this.DetailOrgAndBest = new DevExpress.XtraReports.UI.DetailBand();
            this.detOrgAndBest = new DevExpress.XtraReports.UI.DetailReportBand();
            this.lblTempTableHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.reportHeadertempTableList = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblTempTable = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable7 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow61 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblTempTableName = new DevExpress.XtraReports.UI.XRTableCell();
            this.tempTableNameValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.ricTexTempTableScript = new DevExpress.XtraReports.UI.XRRichText();
            this.lblDependency = new DevExpress.XtraReports.UI.XRLabel();
            this.ricTextDependency = new DevExpress.XtraReports.UI.XRRichText();
            this.pnlDependency = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            this.tabTempTableVars = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow62 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell62 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell72 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell73 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell75 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow63 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tblCellTempTableVarName = new DevExpress.XtraReports.UI.XRTableCell();
            this.tblCellTempTableVarType = new DevExpress.XtraReports.UI.XRTableCell();
            this.tblCellTempTableVarISNull = new DevExpress.XtraReports.UI.XRTableCell();
            this.tblCellTempTableVarValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.panTempTableVars = new DevExpress.XtraReports.UI.XRPanel();
            this.detailtempTable = new DevExpress.XtraReports.UI.DetailBand();
            this.tempTableListReports = new DevExpress.XtraReports.UI.DetailReportBand();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.ghScenarioListHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrTable4 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow27 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblScenarioName = new DevExpress.XtraReports.UI.XRTableCell();
            this.DeailScenarioList = new DevExpress.XtraReports.UI.DetailBand();
            this.lblSQLTextCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblScenarioSQL = new DevExpress.XtraReports.UI.XRLabel();
            this.pnlSQLText = new DevExpress.XtraReports.UI.XRPanel();
            this.SQLTextDetailReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.SQLTextDetail = new DevExpress.XtraReports.UI.DetailReportBand();
            this.lblIdxScriptCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblIdxScriptContent = new DevExpress.XtraReports.UI.XRLabel();
            this.pnlIdxScript = new DevExpress.XtraReports.UI.XRPanel();
            this.IndexScriptDetailReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.Detail1 = new DevExpress.XtraReports.UI.DetailBand();
            this.IndexScriptDetail = new DevExpress.XtraReports.UI.DetailReportBand();
            this.subreportScenarioPlan = new DevExpress.XtraReports.UI.XRSubreport();
            this.ExplainPlanDetailReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.Detail2 = new DevExpress.XtraReports.UI.DetailBand();
            this.ExplainPlanDetail = new DevExpress.XtraReports.UI.DetailReportBand();
            this.lblExeSta = new DevExpress.XtraReports.UI.XRLabel();
            this.tbRuntimeSta = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow45 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell64 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTotalElapsedTime_AllRecords = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTotalElapsedTime_FirstRecord = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow48 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell69 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrExecutionElapsedTime_AllRecords = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrExecutionElapsedTime_FirstRecord = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow46 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell65 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrExecutionCPUTime_AllRecords = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrExecutionCPUTime_FirstRecord = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow47 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell67 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRowCount_AllRecords = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbSessionSta = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow28 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow29 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrComplieElapsedTime_AllRecords = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrCompileElapsedTime_FirstRecord = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow30 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell34 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrComplieCPUTime_AllRecords = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrCompileCPUTime_FirstRecord = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbTraceSta = new DevExpress.XtraReports.UI.XRTable();
            this.xrJobTableTitle = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrSortOrderTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrScanCount_AllRecords = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrScanCount_FirstRecord = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xtLogicalReads_StatTilte = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLogicalReads_AllRecords = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLogicalReads_FirstRecord = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrPhysicalReads_StatTilte = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPhysicalReads_AllRecords = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPhysicalReads_FirstRecord = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrAheadValue_StatTilte = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrAheadValue_AllRecords = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrAheadValue_FirstRecord = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPanScenarioStatistic = new DevExpress.XtraReports.UI.XRPanel();
            this.ExecutionStatisticsDetailReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.Detail3 = new DevExpress.XtraReports.UI.DetailBand();
            this.ExecutionStatisticsDetail = new DevExpress.XtraReports.UI.DetailReportBand();
            this.xrRichCursor = new DevExpress.XtraReports.UI.XRRichText();
            this.CursorDetailReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.Detail4 = new DevExpress.XtraReports.UI.DetailBand();
            this.CursorDetail = new DevExpress.XtraReports.UI.DetailReportBand();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTabBindVars = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow42 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell32 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell36 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell43 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tabCellVarValueTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow44 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tabCellVarName = new DevExpress.XtraReports.UI.XRTableCell();
            this.tabCellVarType = new DevExpress.XtraReports.UI.XRTableCell();
            this.tabCellNullValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.tabCellVarValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPanBindVars = new DevExpress.XtraReports.UI.XRPanel();
            this.VariablesDetailReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.Detail5 = new DevExpress.XtraReports.UI.DetailBand();
            this.VariablesDetail = new DevExpress.XtraReports.UI.DetailReportBand();
            this.detScenarioList = new DevExpress.XtraReports.UI.DetailReportBand();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            // 
            // lblSQLLabReportTitle
            // 
            this.lblSQLLabReportTitle.Location = new System.Drawing.Point(40, 0);
            this.lblSQLLabReportTitle.Name = "lblSQLLabReportTitle";
            this.lblSQLLabReportTitle.Size = new System.Drawing.Size(500, 30);
            this.lblSQLLabReportTitle.Text = "SQL Optimization Resolution Report";
            this.lblSQLLabReportTitle.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            // 
            // lblForOracle
            // 
            this.lblForOracle.Location = new System.Drawing.Point(40, 30);
            this.lblForOracle.Name = "lblForOracle";
            this.lblForOracle.Size = new System.Drawing.Size(300, 20);
            this.lblForOracle.Text = "for SQL Server";
            // 
            // lblDateValue
            // 
            this.lblDateValue.Location = new System.Drawing.Point(40, 50);
            this.lblDateValue.Name = "lblDateValue";
            this.lblDateValue.Size = new System.Drawing.Size(300, 20);
            this.lblDateValue.Text = "Created: {0}";
            this.lblDateValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblDateValue_BeforePrint);
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.Location = new System.Drawing.Point(0, 0);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.Size = new System.Drawing.Size(32, 32);
            // 
            // picSQLOptimizer
            // 
            this.picSQLOptimizer.Location = new System.Drawing.Point(560, 0);
            this.picSQLOptimizer.Name = "picSQLOptimizer";
            this.picSQLOptimizer.Size = new System.Drawing.Size(32, 32);
            // 
            // lblSQLOptimizer
            // 
            this.lblSQLOptimizer.Location = new System.Drawing.Point(560, 35);
            this.lblSQLOptimizer.Name = "lblSQLOptimizer";
            this.lblSQLOptimizer.Size = new System.Drawing.Size(90, 15);
            this.lblSQLOptimizer.Text = "SQL Optimizer";
            // 
            // lblQuest
            // 
            this.lblQuest.Location = new System.Drawing.Point(0, 70);
            this.lblQuest.Name = "lblQuest";
            this.lblQuest.Size = new System.Drawing.Size(650, 15);
            this.lblQuest.Text = "";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.Add(this.lblSQLLabReportTitle);
            this.ReportHeader.Controls.Add(this.lblForOracle);
            this.ReportHeader.Controls.Add(this.lblDateValue);
            this.ReportHeader.Controls.Add(this.xrPictureBox1);
            this.ReportHeader.Controls.Add(this.picSQLOptimizer);
            this.ReportHeader.Controls.Add(this.lblSQLOptimizer);
            this.ReportHeader.Controls.Add(this.lblQuest);
            this.ReportHeader.Height = 90;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // lblGroupInfo
            // 
            this.lblGroupInfo.Location = new System.Drawing.Point(0, 0);
            this.lblGroupInfo.Name = "lblGroupInfo";
            this.lblGroupInfo.Size = new System.Drawing.Size(650, 25);
            this.lblGroupInfo.Text = "Summary";
            this.lblGroupInfo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            // 
            // ghReslutionSummary
            // 
            this.ghReslutionSummary.Controls.Add(this.lblGroupInfo);
            this.ghReslutionSummary.Height = 30;
            this.ghReslutionSummary.Name = "ghReslutionSummary";
            // 
            // tblGroupInfo
            // 
            this.tblGroupInfo.Location = new System.Drawing.Point(0, 0);
            this.tblGroupInfo.Name = "tblGroupInfo";
            this.tblGroupInfo.Rows.Add(this.xrGroupNameTableRow);
            this.tblGroupInfo.Rows.Add(this.xrGroupStatusTableRow);
            this.tblGroupInfo.Rows.Add(this.xrTableRow10);
            this.tblGroupInfo.Rows.Add(this.xrSubmittedByTableRow);
            this.tblGroupInfo.Rows.Add(this.xrTableRow4);
            this.tblGroupInfo.Rows.Add(this.xrTableRow3);
            this.tblGroupInfo.Size = new System.Drawing.Size(650, 120);
            // 
            // xrGroupNameTableRow
            // 
            this.xrGroupNameTableRow.Cells.Add(this.xrTuneNameRow);
            this.xrGroupNameTableRow.Cells.Add(this.xrTuneNameValue);
            this.xrGroupNameTableRow.Name = "xrGroupNameTableRow";
            this.xrGroupNameTableRow.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTuneNameRow
            // 
            this.xrTuneNameRow.Name = "xrTuneNameRow";
            this.xrTuneNameRow.Size = new System.Drawing.Size(180, 20);
            this.xrTuneNameRow.Text = "Session name:";
            // 
            // xrTuneNameValue
            // 
            this.xrTuneNameValue.Name = "xrTuneNameValue";
            this.xrTuneNameValue.Size = new System.Drawing.Size(470, 20);
            this.xrTuneNameValue.Text = "";
            // 
            // xrGroupStatusTableRow
            // 
            this.xrGroupStatusTableRow.Cells.Add(this.xrConnectionRow);
            this.xrGroupStatusTableRow.Cells.Add(this.xrConnectionValue);
            this.xrGroupStatusTableRow.Name = "xrGroupStatusTableRow";
            this.xrGroupStatusTableRow.Size = new System.Drawing.Size(650, 20);
            // 
            // xrConnectionRow
            // 
            this.xrConnectionRow.Name = "xrConnectionRow";
            this.xrConnectionRow.Size = new System.Drawing.Size(180, 20);
            this.xrConnectionRow.Text = "Connection:";
            // 
            // xrConnectionValue
            // 
            this.xrConnectionValue.Name = "xrConnectionValue";
            this.xrConnectionValue.Size = new System.Drawing.Size(470, 20);
            this.xrConnectionValue.Text = "";
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.Add(this.xrTableCell7);
            this.xrTableRow10.Cells.Add(this.xrDatabaseValue);
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Size = new System.Drawing.Size(180, 20);
            this.xrTableCell7.Text = "Database:";
            // 
            // xrDatabaseValue
            // 
            this.xrDatabaseValue.Name = "xrDatabaseValue";
            this.xrDatabaseValue.Size = new System.Drawing.Size(470, 20);
            this.xrDatabaseValue.Text = "";
            // 
            // xrSubmittedByTableRow
            // 
            this.xrSubmittedByTableRow.Cells.Add(this.xrSchemaRow);
            this.xrSubmittedByTableRow.Cells.Add(this.xrSchemaValue);
            this.xrSubmittedByTableRow.Name = "xrSubmittedByTableRow";
            this.xrSubmittedByTableRow.Size = new System.Drawing.Size(650, 20);
            // 
            // xrSchemaRow
            // 
            this.xrSchemaRow.Name = "xrSchemaRow";
            this.xrSchemaRow.Size = new System.Drawing.Size(180, 20);
            this.xrSchemaRow.Text = "Schema:";
            // 
            // xrSchemaValue
            // 
            this.xrSchemaValue.Name = "xrSchemaValue";
            this.xrSchemaValue.Size = new System.Drawing.Size(470, 20);
            this.xrSchemaValue.Text = "";
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.Add(this.xrCriteriaRow);
            this.xrTableRow4.Cells.Add(this.xrCriteriaValue);
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Size = new System.Drawing.Size(650, 20);
            // 
            // xrCriteriaRow
            // 
            this.xrCriteriaRow.Name = "xrCriteriaRow";
            this.xrCriteriaRow.Size = new System.Drawing.Size(180, 20);
            this.xrCriteriaRow.Text = "Best SQL criterion:";
            // 
            // xrCriteriaValue
            // 
            this.xrCriteriaValue.Name = "xrCriteriaValue";
            this.xrCriteriaValue.Size = new System.Drawing.Size(470, 20);
            this.xrCriteriaValue.Text = "";
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.Add(this.xrDateTimeRow);
            this.xrTableRow3.Cells.Add(this.xrDateTimeValue);
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Size = new System.Drawing.Size(650, 20);
            // 
            // xrDateTimeRow
            // 
            this.xrDateTimeRow.Name = "xrDateTimeRow";
            this.xrDateTimeRow.Size = new System.Drawing.Size(180, 20);
            this.xrDateTimeRow.Text = "Date/time:";
            // 
            // xrDateTimeValue
            // 
            this.xrDateTimeValue.Name = "xrDateTimeValue";
            this.xrDateTimeValue.Size = new System.Drawing.Size(470, 20);
            this.xrDateTimeValue.Text = "";
            // 
            // DetailMain
            // 
            this.DetailMain.Controls.Add(this.tblGroupInfo);
            this.DetailMain.Height = 125;
            this.DetailMain.Name = "DetailMain";
            // 
            // lblTuningInfo
            // 
            this.lblTuningInfo.Location = new System.Drawing.Point(0, 0);
            this.lblTuningInfo.Name = "lblTuningInfo";
            this.lblTuningInfo.Size = new System.Drawing.Size(650, 25);
            this.lblTuningInfo.Text = "Tuning Information";
            this.lblTuningInfo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            // 
            // ghSummary
            // 
            this.ghSummary.Controls.Add(this.lblTuningInfo);
            this.ghSummary.Height = 30;
            this.ghSummary.Name = "ghSummary";
            // 
            // xrLabel6
            // 
            this.xrLabel6.Location = new System.Drawing.Point(0, 0);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Size = new System.Drawing.Size(650, 10);
            this.xrLabel6.Text = "";
            // 
            // DetailTuningInfoMain
            // 
            this.DetailTuningInfoMain.Controls.Add(this.xrLabel6);
            this.DetailTuningInfoMain.Height = 15;
            this.DetailTuningInfoMain.Name = "DetailTuningInfoMain";
            // 
            // detSummary
            // 
            this.detSummary.Bands.Add(this.ghSummary);
            this.detSummary.Bands.Add(this.DetailTuningInfoMain);
            this.detSummary.Name = "detSummary";
            // 
            // xrLabel7
            // 
            this.xrLabel7.Location = new System.Drawing.Point(0, 0);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Size = new System.Drawing.Size(650, 20);
            this.xrLabel7.Text = "SQL Rewrite";
            this.xrLabel7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            // 
            // xrTable1
            // 
            this.xrTable1.Location = new System.Drawing.Point(0, 22);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.Add(this.xrTableRow9);
            this.xrTable1.Rows.Add(this.xrTableRow2);
            this.xrTable1.Rows.Add(this.xrTableRow11);
            this.xrTable1.Rows.Add(this.xrTableRow12);
            this.xrTable1.Rows.Add(this.xrTableRow13);
            this.xrTable1.Rows.Add(this.xrTableRow14);
            this.xrTable1.Rows.Add(this.xrTableRow15);
            this.xrTable1.Rows.Add(this.xrTableRow16);
            this.xrTable1.Size = new System.Drawing.Size(650, 160);
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Cells.Add(this.xrTableCell6);
            this.xrTableRow9.Cells.Add(this.xrOptLevelValue);
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell6.Text = "Intelligence level:";
            // 
            // xrOptLevelValue
            // 
            this.xrOptLevelValue.Name = "xrOptLevelValue";
            this.xrOptLevelValue.Size = new System.Drawing.Size(400, 20);
            this.xrOptLevelValue.Text = "";
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.Add(this.xrTableCell8);
            this.xrTableRow2.Cells.Add(this.xrOptSQLStatemntValue);
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell8.Text = "SQL statements:";
            // 
            // xrOptSQLStatemntValue
            // 
            this.xrOptSQLStatemntValue.Name = "xrOptSQLStatemntValue";
            this.xrOptSQLStatemntValue.Size = new System.Drawing.Size(400, 20);
            this.xrOptSQLStatemntValue.Text = "";
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Cells.Add(this.xrTableCell9);
            this.xrTableRow11.Cells.Add(this.xrOptProduceValue);
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell9.Text = "Alternatives produced:";
            // 
            // xrOptProduceValue
            // 
            this.xrOptProduceValue.Name = "xrOptProduceValue";
            this.xrOptProduceValue.Size = new System.Drawing.Size(400, 20);
            this.xrOptProduceValue.Text = "";
            // 
            // xrTableRow12
            // 
            this.xrTableRow12.Cells.Add(this.xrTableCell11);
            this.xrTableRow12.Cells.Add(this.xrOptIPlanValue);
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell11.Text = "Alternatives eliminated:";
            // 
            // xrOptIPlanValue
            // 
            this.xrOptIPlanValue.Name = "xrOptIPlanValue";
            this.xrOptIPlanValue.Size = new System.Drawing.Size(400, 20);
            this.xrOptIPlanValue.Text = "";
            // 
            // xrTableRow13
            // 
            this.xrTableRow13.Cells.Add(this.xrTableCell13);
            this.xrTableRow13.Cells.Add(this.xrOptStartValue);
            this.xrTableRow13.Name = "xrTableRow13";
            this.xrTableRow13.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell13
            // 
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell13.Text = "Start time:";
            // 
            // xrOptStartValue
            // 
            this.xrOptStartValue.Name = "xrOptStartValue";
            this.xrOptStartValue.Size = new System.Drawing.Size(400, 20);
            this.xrOptStartValue.Text = "";
            // 
            // xrTableRow14
            // 
            this.xrTableRow14.Cells.Add(this.xrTableCell15);
            this.xrTableRow14.Cells.Add(this.xrOptFinishValue);
            this.xrTableRow14.Name = "xrTableRow14";
            this.xrTableRow14.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell15.Text = "Finish time:";
            // 
            // xrOptFinishValue
            // 
            this.xrOptFinishValue.Name = "xrOptFinishValue";
            this.xrOptFinishValue.Size = new System.Drawing.Size(400, 20);
            this.xrOptFinishValue.Text = "";
            // 
            // xrTableRow15
            // 
            this.xrTableRow15.Cells.Add(this.xrTableCell17);
            this.xrTableRow15.Cells.Add(this.xrOptTotalValue);
            this.xrTableRow15.Name = "xrTableRow15";
            this.xrTableRow15.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell17
            // 
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell17.Text = "Total time:";
            // 
            // xrOptTotalValue
            // 
            this.xrOptTotalValue.Name = "xrOptTotalValue";
            this.xrOptTotalValue.Size = new System.Drawing.Size(400, 20);
            this.xrOptTotalValue.Text = "";
            // 
            // xrTableRow16
            // 
            this.xrTableRow16.Cells.Add(this.xrTableCell19);
            this.xrTableRow16.Cells.Add(this.xrOptAvgValue);
            this.xrTableRow16.Name = "xrTableRow16";
            this.xrTableRow16.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell19
            // 
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell19.Text = "Average time:";
            // 
            // xrOptAvgValue
            // 
            this.xrOptAvgValue.Name = "xrOptAvgValue";
            this.xrOptAvgValue.Size = new System.Drawing.Size(400, 20);
            this.xrOptAvgValue.Text = "";
            // 
            // DetailOptimizeDetail
            // 
            this.DetailOptimizeDetail.Controls.Add(this.xrLabel7);
            this.DetailOptimizeDetail.Controls.Add(this.xrTable1);
            this.DetailOptimizeDetail.Height = 187;
            this.DetailOptimizeDetail.Name = "DetailOptimizeDetail";
            // 
            // detOptimizeDetail
            // 
            this.detOptimizeDetail.Bands.Add(this.DetailOptimizeDetail);
            this.detOptimizeDetail.Name = "detOptimizeDetail";
            // 
            // xrLabel8
            // 
            this.xrLabel8.Location = new System.Drawing.Point(0, 0);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Size = new System.Drawing.Size(650, 20);
            this.xrLabel8.Text = "Index Generation";
            this.xrLabel8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            // 
            // xrTable3
            // 
            this.xrTable3.Location = new System.Drawing.Point(0, 22);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Rows.Add(this.xrTableRow18);
            this.xrTable3.Rows.Add(this.xrTableRow19);
            this.xrTable3.Rows.Add(this.xrTableRow20);
            this.xrTable3.Rows.Add(this.xrTableRow21);
            this.xrTable3.Rows.Add(this.xrTableRow22);
            this.xrTable3.Rows.Add(this.xrTableRow23);
            this.xrTable3.Rows.Add(this.xrTableRow24);
            this.xrTable3.Rows.Add(this.xrTableRow25);
            this.xrTable3.Rows.Add(this.xrTableRow26);
            this.xrTable3.Size = new System.Drawing.Size(650, 180);
            // 
            // xrTableRow18
            // 
            this.xrTableRow18.Cells.Add(this.xrTableCell10);
            this.xrTableRow18.Cells.Add(this.xrIndexLevelValue);
            this.xrTableRow18.Name = "xrTableRow18";
            this.xrTableRow18.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell10.Text = "Intelligence level:";
            // 
            // xrIndexLevelValue
            // 
            this.xrIndexLevelValue.Name = "xrIndexLevelValue";
            this.xrIndexLevelValue.Size = new System.Drawing.Size(400, 20);
            this.xrIndexLevelValue.Text = "";
            // 
            // xrTableRow19
            // 
            this.xrTableRow19.Cells.Add(this.xrTableCell23);
            this.xrTableRow19.Cells.Add(this.xrIndexSQLStatemntValue);
            this.xrTableRow19.Name = "xrTableRow19";
            this.xrTableRow19.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell23
            // 
            this.xrTableCell23.Name = "xrTableCell23";
            this.xrTableCell23.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell23.Text = "SQL statements:";
            // 
            // xrIndexSQLStatemntValue
            // 
            this.xrIndexSQLStatemntValue.Name = "xrIndexSQLStatemntValue";
            this.xrIndexSQLStatemntValue.Size = new System.Drawing.Size(400, 20);
            this.xrIndexSQLStatemntValue.Text = "";
            // 
            // xrTableRow20
            // 
            this.xrTableRow20.Cells.Add(this.xrTableCell25);
            this.xrTableRow20.Cells.Add(this.xrIndexDPlanValue);
            this.xrTableRow20.Name = "xrTableRow20";
            this.xrTableRow20.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell25
            // 
            this.xrTableCell25.Name = "xrTableCell25";
            this.xrTableCell25.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell25.Text = "Alternatives with different plans:";
            // 
            // xrIndexDPlanValue
            // 
            this.xrIndexDPlanValue.Name = "xrIndexDPlanValue";
            this.xrIndexDPlanValue.Size = new System.Drawing.Size(400, 20);
            this.xrIndexDPlanValue.Text = "";
            // 
            // xrTableRow21
            // 
            this.xrTableRow21.Cells.Add(this.xrTableCell27);
            this.xrTableRow21.Cells.Add(this.xrIndexIPlanValue);
            this.xrTableRow21.Name = "xrTableRow21";
            this.xrTableRow21.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell27
            // 
            this.xrTableCell27.Name = "xrTableCell27";
            this.xrTableCell27.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell27.Text = "Alternatives with improved plans:";
            // 
            // xrIndexIPlanValue
            // 
            this.xrIndexIPlanValue.Name = "xrIndexIPlanValue";
            this.xrIndexIPlanValue.Size = new System.Drawing.Size(400, 20);
            this.xrIndexIPlanValue.Text = "";
            // 
            // xrTableRow22
            // 
            this.xrTableRow22.Cells.Add(this.xrTableCell29);
            this.xrTableRow22.Cells.Add(this.xrIndexUserValue);
            this.xrTableRow22.Name = "xrTableRow22";
            this.xrTableRow22.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell29
            // 
            this.xrTableCell29.Name = "xrTableCell29";
            this.xrTableCell29.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell29.Text = "User defined indexes:";
            // 
            // xrIndexUserValue
            // 
            this.xrIndexUserValue.Name = "xrIndexUserValue";
            this.xrIndexUserValue.Size = new System.Drawing.Size(400, 20);
            this.xrIndexUserValue.Text = "";
            // 
            // xrTableRow23
            // 
            this.xrTableRow23.Cells.Add(this.xrTableCell31);
            this.xrTableRow23.Cells.Add(this.xrIndexStartValue);
            this.xrTableRow23.Name = "xrTableRow23";
            this.xrTableRow23.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell31
            // 
            this.xrTableCell31.Name = "xrTableCell31";
            this.xrTableCell31.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell31.Text = "Start time:";
            // 
            // xrIndexStartValue
            // 
            this.xrIndexStartValue.Name = "xrIndexStartValue";
            this.xrIndexStartValue.Size = new System.Drawing.Size(400, 20);
            this.xrIndexStartValue.Text = "";
            // 
            // xrTableRow24
            // 
            this.xrTableRow24.Cells.Add(this.xrTableCell33);
            this.xrTableRow24.Cells.Add(this.xrIndexFinishValue);
            this.xrTableRow24.Name = "xrTableRow24";
            this.xrTableRow24.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell33
            // 
            this.xrTableCell33.Name = "xrTableCell33";
            this.xrTableCell33.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell33.Text = "Finish time:";
            // 
            // xrIndexFinishValue
            // 
            this.xrIndexFinishValue.Name = "xrIndexFinishValue";
            this.xrIndexFinishValue.Size = new System.Drawing.Size(400, 20);
            this.xrIndexFinishValue.Text = "";
            // 
            // xrTableRow25
            // 
            this.xrTableRow25.Cells.Add(this.xrTableCell35);
            this.xrTableRow25.Cells.Add(this.xrIndexTotalValue);
            this.xrTableRow25.Name = "xrTableRow25";
            this.xrTableRow25.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell35
            // 
            this.xrTableCell35.Name = "xrTableCell35";
            this.xrTableCell35.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell35.Text = "Total time:";
            // 
            // xrIndexTotalValue
            // 
            this.xrIndexTotalValue.Name = "xrIndexTotalValue";
            this.xrIndexTotalValue.Size = new System.Drawing.Size(400, 20);
            this.xrIndexTotalValue.Text = "";
            // 
            // xrTableRow26
            // 
            this.xrTableRow26.Cells.Add(this.xrTableCell37);
            this.xrTableRow26.Cells.Add(this.xrIndexAvgValue);
            this.xrTableRow26.Name = "xrTableRow26";
            this.xrTableRow26.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell37
            // 
            this.xrTableCell37.Name = "xrTableCell37";
            this.xrTableCell37.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell37.Text = "Average time:";
            // 
            // xrIndexAvgValue
            // 
            this.xrIndexAvgValue.Name = "xrIndexAvgValue";
            this.xrIndexAvgValue.Size = new System.Drawing.Size(400, 20);
            this.xrIndexAvgValue.Text = "";
            // 
            // DetailIndexDetail
            // 
            this.DetailIndexDetail.Controls.Add(this.xrLabel8);
            this.DetailIndexDetail.Controls.Add(this.xrTable3);
            this.DetailIndexDetail.Height = 207;
            this.DetailIndexDetail.Name = "DetailIndexDetail";
            // 
            // detIndexDetail
            // 
            this.detIndexDetail.Bands.Add(this.DetailIndexDetail);
            this.detIndexDetail.Name = "detIndexDetail";
            // 
            // xrLabel10
            // 
            this.xrLabel10.Location = new System.Drawing.Point(0, 0);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Size = new System.Drawing.Size(650, 20);
            this.xrLabel10.Text = "Plan Control";
            this.xrLabel10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            // 
            // xrTable8
            // 
            this.xrTable8.Location = new System.Drawing.Point(0, 22);
            this.xrTable8.Name = "xrTable8";
            this.xrTable8.Rows.Add(this.xrTableRow64);
            this.xrTable8.Rows.Add(this.xrTableRow65);
            this.xrTable8.Rows.Add(this.xrTableRow66);
            this.xrTable8.Rows.Add(this.xrTableRow67);
            this.xrTable8.Rows.Add(this.xrTableRow68);
            this.xrTable8.Rows.Add(this.xrTableRow69);
            this.xrTable8.Rows.Add(this.xrTableRow70);
            this.xrTable8.Rows.Add(this.xrTableRow71);
            this.xrTable8.Size = new System.Drawing.Size(650, 160);
            // 
            // xrTableRow64
            // 
            this.xrTableRow64.Cells.Add(this.xrTableCell59);
            this.xrTableRow64.Cells.Add(this.xrPlanGuideIntLevel);
            this.xrTableRow64.Name = "xrTableRow64";
            this.xrTableRow64.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell59
            // 
            this.xrTableCell59.Name = "xrTableCell59";
            this.xrTableCell59.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell59.Text = "Intelligence level:";
            // 
            // xrPlanGuideIntLevel
            // 
            this.xrPlanGuideIntLevel.Name = "xrPlanGuideIntLevel";
            this.xrPlanGuideIntLevel.Size = new System.Drawing.Size(400, 20);
            this.xrPlanGuideIntLevel.Text = "";
            // 
            // xrTableRow65
            // 
            this.xrTableRow65.Cells.Add(this.xrTableCell76);
            this.xrTableRow65.Cells.Add(this.xrPlanGuideSQLStatementValue);
            this.xrTableRow65.Name = "xrTableRow65";
            this.xrTableRow65.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell76
            // 
            this.xrTableCell76.Name = "xrTableCell76";
            this.xrTableCell76.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell76.Text = "SQL statements:";
            // 
            // xrPlanGuideSQLStatementValue
            // 
            this.xrPlanGuideSQLStatementValue.Name = "xrPlanGuideSQLStatementValue";
            this.xrPlanGuideSQLStatementValue.Size = new System.Drawing.Size(400, 20);
            this.xrPlanGuideSQLStatementValue.Text = "";
            // 
            // xrTableRow66
            // 
            this.xrTableRow66.Cells.Add(this.xrTableCell78);
            this.xrTableRow66.Cells.Add(this.xrPlanGuideProduceValue);
            this.xrTableRow66.Name = "xrTableRow66";
            this.xrTableRow66.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell78
            // 
            this.xrTableCell78.Name = "xrTableCell78";
            this.xrTableCell78.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell78.Text = "Plans produced:";
            // 
            // xrPlanGuideProduceValue
            // 
            this.xrPlanGuideProduceValue.Name = "xrPlanGuideProduceValue";
            this.xrPlanGuideProduceValue.Size = new System.Drawing.Size(400, 20);
            this.xrPlanGuideProduceValue.Text = "";
            // 
            // xrTableRow67
            // 
            this.xrTableRow67.Cells.Add(this.xrTableCell81);
            this.xrTableRow67.Cells.Add(this.xrPlanGuideEliminatedValue);
            this.xrTableRow67.Name = "xrTableRow67";
            this.xrTableRow67.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell81
            // 
            this.xrTableCell81.Name = "xrTableCell81";
            this.xrTableCell81.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell81.Text = "Plans eliminated:";
            // 
            // xrPlanGuideEliminatedValue
            // 
            this.xrPlanGuideEliminatedValue.Name = "xrPlanGuideEliminatedValue";
            this.xrPlanGuideEliminatedValue.Size = new System.Drawing.Size(400, 20);
            this.xrPlanGuideEliminatedValue.Text = "";
            // 
            // xrTableRow68
            // 
            this.xrTableRow68.Cells.Add(this.xrTableCell83);
            this.xrTableRow68.Cells.Add(this.xrPlanGuideStartTimeValue);
            this.xrTableRow68.Name = "xrTableRow68";
            this.xrTableRow68.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell83
            // 
            this.xrTableCell83.Name = "xrTableCell83";
            this.xrTableCell83.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell83.Text = "Start time:";
            // 
            // xrPlanGuideStartTimeValue
            // 
            this.xrPlanGuideStartTimeValue.Name = "xrPlanGuideStartTimeValue";
            this.xrPlanGuideStartTimeValue.Size = new System.Drawing.Size(400, 20);
            this.xrPlanGuideStartTimeValue.Text = "";
            // 
            // xrTableRow69
            // 
            this.xrTableRow69.Cells.Add(this.xrTableCell85);
            this.xrTableRow69.Cells.Add(this.xrPlanGuideEndTimeValue);
            this.xrTableRow69.Name = "xrTableRow69";
            this.xrTableRow69.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell85
            // 
            this.xrTableCell85.Name = "xrTableCell85";
            this.xrTableCell85.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell85.Text = "Finish time:";
            // 
            // xrPlanGuideEndTimeValue
            // 
            this.xrPlanGuideEndTimeValue.Name = "xrPlanGuideEndTimeValue";
            this.xrPlanGuideEndTimeValue.Size = new System.Drawing.Size(400, 20);
            this.xrPlanGuideEndTimeValue.Text = "";
            // 
            // xrTableRow70
            // 
            this.xrTableRow70.Cells.Add(this.xrTableCell88);
            this.xrTableRow70.Cells.Add(this.xrPlanGuideTotalTimeValue);
            this.xrTableRow70.Name = "xrTableRow70";
            this.xrTableRow70.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell88
            // 
            this.xrTableCell88.Name = "xrTableCell88";
            this.xrTableCell88.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell88.Text = "Total time:";
            // 
            // xrPlanGuideTotalTimeValue
            // 
            this.xrPlanGuideTotalTimeValue.Name = "xrPlanGuideTotalTimeValue";
            this.xrPlanGuideTotalTimeValue.Size = new System.Drawing.Size(400, 20);
            this.xrPlanGuideTotalTimeValue.Text = "";
            // 
            // xrTableRow71
            // 
            this.xrTableRow71.Cells.Add(this.xrTableCell90);
            this.xrTableRow71.Cells.Add(this.xrPlanGuideAverageTimeValue);
            this.xrTableRow71.Name = "xrTableRow71";
            this.xrTableRow71.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell90
            // 
            this.xrTableCell90.Name = "xrTableCell90";
            this.xrTableCell90.Size = new System.Drawing.Size(250, 20);
            this.xrTableCell90.Text = "Average time:";
            // 
            // xrPlanGuideAverageTimeValue
            // 
            this.xrPlanGuideAverageTimeValue.Name = "xrPlanGuideAverageTimeValue";
            this.xrPlanGuideAverageTimeValue.Size = new System.Drawing.Size(400, 20);
            this.xrPlanGuideAverageTimeValue.Text = "";
            // 
            // DetailPlanGuide
            // 
            this.DetailPlanGuide.Controls.Add(this.xrLabel10);
            this.DetailPlanGuide.Controls.Add(this.xrTable8);
            this.DetailPlanGuide.Height = 187;
            this.DetailPlanGuide.Name = "DetailPlanGuide";
            // 
            // detPlanGuideDetail
            // 
            this.detPlanGuideDetail.Bands.Add(this.DetailPlanGuide);
            this.detPlanGuideDetail.Name = "detPlanGuideDetail";
            // 
            // chtLogicalReads
            // 
            DevExpress.XtraCharts.XYDiagram chtLogicalReadsDiagram = new DevExpress.XtraCharts.XYDiagram();
            this.chtLogicalReads.Diagram = chtLogicalReadsDiagram;
            DevExpress.XtraCharts.Series chtLogicalReadsSeries1 = new DevExpress.XtraCharts.Series();
            chtLogicalReadsSeries1.Name = "Series 1";
            this.chtLogicalReads.Series.Add(chtLogicalReadsSeries1);
            this.chtLogicalReads.Location = new System.Drawing.Point(0, 0);
            this.chtLogicalReads.Name = "chtLogicalReads";
            this.chtLogicalReads.Size = new System.Drawing.Size(320, 180);
            this.chtLogicalReads.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtLogicalReads_All_CustomDrawSeriesPoint);
            this.chtLogicalReads.Visible = false;
            // 
            // ghCompareGraph
            // 
            this.ghCompareGraph.Controls.Add(this.chtLogicalReads);
            this.ghCompareGraph.Height = 10;
            this.ghCompareGraph.Name = "ghCompareGraph";
            // 
            // lblImprovementTitle
            // 
            this.lblImprovementTitle.Location = new System.Drawing.Point(0, 0);
            this.lblImprovementTitle.Name = "lblImprovementTitle";
            this.lblImprovementTitle.Size = new System.Drawing.Size(650, 25);
            this.lblImprovementTitle.Text = "Improvement";
            this.lblImprovementTitle.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            // 
            // xrTableImpTitle
            // 
            this.xrTableImpTitle.Location = new System.Drawing.Point(0, 30);
            this.xrTableImpTitle.Name = "xrTableImpTitle";
            this.xrTableImpTitle.Rows.Add(this.xrTableRow17);
            this.xrTableImpTitle.Rows.Add(this.xrTableRow50);
            this.xrTableImpTitle.Rows.Add(this.xrTableRow51);
            this.xrTableImpTitle.Rows.Add(this.xrTableRow52);
            this.xrTableImpTitle.Rows.Add(this.xrTableRow58);
            this.xrTableImpTitle.Size = new System.Drawing.Size(120, 100);
            // 
            // xrTableRow17
            // 
            this.xrTableRow17.Cells.Add(this.xrTableCell2);
            this.xrTableRow17.Name = "xrTableRow17";
            this.xrTableRow17.Size = new System.Drawing.Size(120, 20);
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Size = new System.Drawing.Size(120, 20);
            this.xrTableCell2.Text = "";
            // 
            // xrTableRow50
            // 
            this.xrTableRow50.Cells.Add(this.xrTableCell16);
            this.xrTableRow50.Name = "xrTableRow50";
            this.xrTableRow50.Size = new System.Drawing.Size(120, 20);
            // 
            // xrTableCell16
            // 
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.Size = new System.Drawing.Size(120, 20);
            this.xrTableCell16.Text = "Original";
            // 
            // xrTableRow51
            // 
            this.xrTableRow51.Cells.Add(this.xrTableCell41);
            this.xrTableRow51.Name = "xrTableRow51";
            this.xrTableRow51.Size = new System.Drawing.Size(120, 20);
            // 
            // xrTableCell41
            // 
            this.xrTableCell41.Name = "xrTableCell41";
            this.xrTableCell41.Size = new System.Drawing.Size(120, 20);
            this.xrTableCell41.Text = "Best alternative";
            // 
            // xrTableRow52
            // 
            this.xrTableRow52.Cells.Add(this.xrTableCell53);
            this.xrTableRow52.Name = "xrTableRow52";
            this.xrTableRow52.Size = new System.Drawing.Size(120, 20);
            // 
            // xrTableCell53
            // 
            this.xrTableCell53.Name = "xrTableCell53";
            this.xrTableCell53.Size = new System.Drawing.Size(120, 20);
            this.xrTableCell53.Text = "Saved";
            // 
            // xrTableRow58
            // 
            this.xrTableRow58.Cells.Add(this.xrTableCell70);
            this.xrTableRow58.Name = "xrTableRow58";
            this.xrTableRow58.Size = new System.Drawing.Size(120, 20);
            // 
            // xrTableCell70
            // 
            this.xrTableCell70.Name = "xrTableCell70";
            this.xrTableCell70.Size = new System.Drawing.Size(120, 20);
            this.xrTableCell70.Text = "Improvement";
            // 
            // pbImpOrgTotalElapsedTime
            // 
            this.pbImpOrgTotalElapsedTime.Location = new System.Drawing.Point(2, 2);
            this.pbImpOrgTotalElapsedTime.Name = "pbImpOrgTotalElapsedTime";
            this.pbImpOrgTotalElapsedTime.Size = new System.Drawing.Size(157, 16);
            this.pbImpOrgTotalElapsedTime.Visible = false;
            // 
            // pbImpBestTotalElapsedTime
            // 
            this.pbImpBestTotalElapsedTime.Location = new System.Drawing.Point(2, 2);
            this.pbImpBestTotalElapsedTime.Name = "pbImpBestTotalElapsedTime";
            this.pbImpBestTotalElapsedTime.Size = new System.Drawing.Size(157, 16);
            this.pbImpBestTotalElapsedTime.Visible = false;
            // 
            // xrTableImpTotalElapsedTime
            // 
            this.xrTableImpTotalElapsedTime.Location = new System.Drawing.Point(120, 30);
            this.xrTableImpTotalElapsedTime.Name = "xrTableImpTotalElapsedTime";
            this.xrTableImpTotalElapsedTime.Rows.Add(this.xrTableRow5);
            this.xrTableImpTotalElapsedTime.Rows.Add(this.xrRowTotalElapsedTimeOri);
            this.xrTableImpTotalElapsedTime.Rows.Add(this.xrRowTotalElapsedTimeBest);
            this.xrTableImpTotalElapsedTime.Rows.Add(this.xrTableRow37);
            this.xrTableImpTotalElapsedTime.Rows.Add(this.xrTableRow49);
            this.xrTableImpTotalElapsedTime.Size = new System.Drawing.Size(320, 100);
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.Add(this.xrCellTotalElapsedTime);
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Size = new System.Drawing.Size(320, 20);
            // 
            // xrCellTotalElapsedTime
            // 
            this.xrCellTotalElapsedTime.Name = "xrCellTotalElapsedTime";
            this.xrCellTotalElapsedTime.Size = new System.Drawing.Size(320, 20);
            this.xrCellTotalElapsedTime.Text = "Total Elapsed Time";
            // 
            // xrRowTotalElapsedTimeOri
            // 
            this.xrRowTotalElapsedTimeOri.Cells.Add(this.xrTotalElapsedTimeOriValue);
            this.xrRowTotalElapsedTimeOri.Cells.Add(this.xrTotalElapsedTimeOriProgressValue);
            this.xrRowTotalElapsedTimeOri.Name = "xrRowTotalElapsedTimeOri";
            this.xrRowTotalElapsedTimeOri.Size = new System.Drawing.Size(320, 20);
            // 
            // xrTotalElapsedTimeOriValue
            // 
            this.xrTotalElapsedTimeOriValue.Name = "xrTotalElapsedTimeOriValue";
            this.xrTotalElapsedTimeOriValue.Size = new System.Drawing.Size(160, 20);
            this.xrTotalElapsedTimeOriValue.Text = "";
            // 
            // xrTotalElapsedTimeOriProgressValue
            // 
            this.xrTotalElapsedTimeOriProgressValue.Name = "xrTotalElapsedTimeOriProgressValue";
            this.xrTotalElapsedTimeOriProgressValue.Size = new System.Drawing.Size(160, 20);
            this.xrTotalElapsedTimeOriProgressValue.Text = "";
            this.xrTotalElapsedTimeOriProgressValue.Controls.Add(this.pbImpOrgTotalElapsedTime);
            this.xrTotalElapsedTimeOriProgressValue.SizeChanged += new DevExpress.XtraReports.UI.ChangeEventHandler(this.ProgressCell_SizeChanged);
            // 
            // xrRowTotalElapsedTimeBest
            // 
            this.xrRowTotalElapsedTimeBest.Cells.Add(this.xrTotalElapsedTimeBestValue);
            this.xrRowTotalElapsedTimeBest.Cells.Add(this.xrTotalElapsedTimeBestProgressValue);
            this.xrRowTotalElapsedTimeBest.Name = "xrRowTotalElapsedTimeBest";
            this.xrRowTotalElapsedTimeBest.Size = new System.Drawing.Size(320, 20);
            // 
            // xrTotalElapsedTimeBestValue
            // 
            this.xrTotalElapsedTimeBestValue.Name = "xrTotalElapsedTimeBestValue";
            this.xrTotalElapsedTimeBestValue.Size = new System.Drawing.Size(160, 20);
            this.xrTotalElapsedTimeBestValue.Text = "";
            // 
            // xrTotalElapsedTimeBestProgressValue
            // 
            this.xrTotalElapsedTimeBestProgressValue.Name = "xrTotalElapsedTimeBestProgressValue";
            this.xrTotalElapsedTimeBestProgressValue.Size = new System.Drawing.Size(160, 20);
            this.xrTotalElapsedTimeBestProgressValue.Text = "";
            this.xrTotalElapsedTimeBestProgressValue.Controls.Add(this.pbImpBestTotalElapsedTime);
            this.xrTotalElapsedTimeBestProgressValue.SizeChanged += new DevExpress.XtraReports.UI.ChangeEventHandler(this.ProgressCell_SizeChanged);
            // 
            // xrTableRow37
            // 
            this.xrTableRow37.Cells.Add(this.xrImpElapsedTimeSavedValue);
            this.xrTableRow37.Cells.Add(this.xrImpCell1);
            this.xrTableRow37.Name = "xrTableRow37";
            this.xrTableRow37.Size = new System.Drawing.Size(320, 20);
            // 
            // xrImpElapsedTimeSavedValue
            // 
            this.xrImpElapsedTimeSavedValue.Name = "xrImpElapsedTimeSavedValue";
            this.xrImpElapsedTimeSavedValue.Size = new System.Drawing.Size(160, 20);
            this.xrImpElapsedTimeSavedValue.Text = "";
            // 
            // xrImpCell1
            // 
            this.xrImpCell1.Name = "xrImpCell1";
            this.xrImpCell1.Size = new System.Drawing.Size(160, 20);
            this.xrImpCell1.Text = "";
            // 
            // xrTableRow49
            // 
            this.xrTableRow49.Cells.Add(this.xrImpElapsedTimeOfImprovementValue);
            this.xrTableRow49.Cells.Add(this.xrImpCell2);
            this.xrTableRow49.Name = "xrTableRow49";
            this.xrTableRow49.Size = new System.Drawing.Size(320, 20);
            // 
            // xrImpElapsedTimeOfImprovementValue
            // 
            this.xrImpElapsedTimeOfImprovementValue.Name = "xrImpElapsedTimeOfImprovementValue";
            this.xrImpElapsedTimeOfImprovementValue.Size = new System.Drawing.Size(160, 20);
            this.xrImpElapsedTimeOfImprovementValue.Text = "";
            // 
            // xrImpCell2
            // 
            this.xrImpCell2.Name = "xrImpCell2";
            this.xrImpCell2.Size = new System.Drawing.Size(160, 20);
            this.xrImpCell2.Text = "";
            // 
            // pbImpOrgExecutionElapsedTime
            // 
            this.pbImpOrgExecutionElapsedTime.Location = new System.Drawing.Point(2, 2);
            this.pbImpOrgExecutionElapsedTime.Name = "pbImpOrgExecutionElapsedTime";
            this.pbImpOrgExecutionElapsedTime.Size = new System.Drawing.Size(157, 16);
            this.pbImpOrgExecutionElapsedTime.Visible = false;
            // 
            // pbImpBestExecutionElapsedTime
            // 
            this.pbImpBestExecutionElapsedTime.Location = new System.Drawing.Point(2, 2);
            this.pbImpBestExecutionElapsedTime.Name = "pbImpBestExecutionElapsedTime";
            this.pbImpBestExecutionElapsedTime.Size = new System.Drawing.Size(157, 16);
            this.pbImpBestExecutionElapsedTime.Visible = false;
            // 
            // xrTableImpExecutionElapsedTime
            // 
            this.xrTableImpExecutionElapsedTime.Location = new System.Drawing.Point(120, 135);
            this.xrTableImpExecutionElapsedTime.Name = "xrTableImpExecutionElapsedTime";
            this.xrTableImpExecutionElapsedTime.Rows.Add(this.xrTableRow59);
            this.xrTableImpExecutionElapsedTime.Rows.Add(this.xrRowExecutionElapsedTimeOri);
            this.xrTableImpExecutionElapsedTime.Rows.Add(this.xrRowExecutionElapsedTimeBest);
            this.xrTableImpExecutionElapsedTime.Rows.Add(this.xrRowSavedInFirstRow);
            this.xrTableImpExecutionElapsedTime.Rows.Add(this.xrRowImpInFirstRow);
            this.xrTableImpExecutionElapsedTime.Size = new System.Drawing.Size(320, 100);
            // 
            // xrTableRow59
            // 
            this.xrTableRow59.Cells.Add(this.xrCellExeElapsedTime);
            this.xrTableRow59.Name = "xrTableRow59";
            this.xrTableRow59.Size = new System.Drawing.Size(320, 20);
            // 
            // xrCellExeElapsedTime
            // 
            this.xrCellExeElapsedTime.Name = "xrCellExeElapsedTime";
            this.xrCellExeElapsedTime.Size = new System.Drawing.Size(320, 20);
            this.xrCellExeElapsedTime.Text = "Execution Elapsed Time";
            // 
            // xrRowExecutionElapsedTimeOri
            // 
            this.xrRowExecutionElapsedTimeOri.Cells.Add(this.xrExecutionElapsedTimeOriValue);
            this.xrRowExecutionElapsedTimeOri.Cells.Add(this.xrExecutionElapsedTimeOriProgressValue);
            this.xrRowExecutionElapsedTimeOri.Name = "xrRowExecutionElapsedTimeOri";
            this.xrRowExecutionElapsedTimeOri.Size = new System.Drawing.Size(320, 20);
            // 
            // xrExecutionElapsedTimeOriValue
            // 
            this.xrExecutionElapsedTimeOriValue.Name = "xrExecutionElapsedTimeOriValue";
            this.xrExecutionElapsedTimeOriValue.Size = new System.Drawing.Size(160, 20);
            this.xrExecutionElapsedTimeOriValue.Text = "";
            // 
            // xrExecutionElapsedTimeOriProgressValue
            // 
            this.xrExecutionElapsedTimeOriProgressValue.Name = "xrExecutionElapsedTimeOriProgressValue";
            this.xrExecutionElapsedTimeOriProgressValue.Size = new System.Drawing.Size(160, 20);
            this.xrExecutionElapsedTimeOriProgressValue.Text = "";
            this.xrExecutionElapsedTimeOriProgressValue.Controls.Add(this.pbImpOrgExecutionElapsedTime);
            this.xrExecutionElapsedTimeOriProgressValue.SizeChanged += new DevExpress.XtraReports.UI.ChangeEventHandler(this.ProgressCell_SizeChanged);
            // 
            // xrRowExecutionElapsedTimeBest
            // 
            this.xrRowExecutionElapsedTimeBest.Cells.Add(this.xrExecutionElapsedTimeBestValue);
            this.xrRowExecutionElapsedTimeBest.Cells.Add(this.xrExecutionElapsedTimeBestProgressValue);
            this.xrRowExecutionElapsedTimeBest.Name = "xrRowExecutionElapsedTimeBest";
            this.xrRowExecutionElapsedTimeBest.Size = new System.Drawing.Size(320, 20);
            // 
            // xrExecutionElapsedTimeBestValue
            // 
            this.xrExecutionElapsedTimeBestValue.Name = "xrExecutionElapsedTimeBestValue";
            this.xrExecutionElapsedTimeBestValue.Size = new System.Drawing.Size(160, 20);
            this.xrExecutionElapsedTimeBestValue.Text = "";
            // 
            // xrExecutionElapsedTimeBestProgressValue
            // 
            this.xrExecutionElapsedTimeBestProgressValue.Name = "xrExecutionElapsedTimeBestProgressValue";
            this.xrExecutionElapsedTimeBestProgressValue.Size = new System.Drawing.Size(160, 20);
            this.xrExecutionElapsedTimeBestProgressValue.Text = "";
            this.xrExecutionElapsedTimeBestProgressValue.Controls.Add(this.pbImpBestExecutionElapsedTime);
            this.xrExecutionElapsedTimeBestProgressValue.SizeChanged += new DevExpress.XtraReports.UI.ChangeEventHandler(this.ProgressCell_SizeChanged);
            // 
            // xrRowSavedInFirstRow
            // 
            this.xrRowSavedInFirstRow.Cells.Add(this.xrImpFirstRowElapsedTimeSavedValue);
            this.xrRowSavedInFirstRow.Cells.Add(this.xrImpCell3);
            this.xrRowSavedInFirstRow.Name = "xrRowSavedInFirstRow";
            this.xrRowSavedInFirstRow.Size = new System.Drawing.Size(320, 20);
            // 
            // xrImpFirstRowElapsedTimeSavedValue
            // 
            this.xrImpFirstRowElapsedTimeSavedValue.Name = "xrImpFirstRowElapsedTimeSavedValue";
            this.xrImpFirstRowElapsedTimeSavedValue.Size = new System.Drawing.Size(160, 20);
            this.xrImpFirstRowElapsedTimeSavedValue.Text = "";
            // 
            // xrImpCell3
            // 
            this.xrImpCell3.Name = "xrImpCell3";
            this.xrImpCell3.Size = new System.Drawing.Size(160, 20);
            this.xrImpCell3.Text = "";
            // 
            // xrRowImpInFirstRow
            // 
            this.xrRowImpInFirstRow.Cells.Add(this.xrImpFirstRowElapsedTimeOfImprovementValue);
            this.xrRowImpInFirstRow.Cells.Add(this.xrImpCell4);
            this.xrRowImpInFirstRow.Name = "xrRowImpInFirstRow";
            this.xrRowImpInFirstRow.Size = new System.Drawing.Size(320, 20);
            // 
            // xrImpFirstRowElapsedTimeOfImprovementValue
            // 
            this.xrImpFirstRowElapsedTimeOfImprovementValue.Name = "xrImpFirstRowElapsedTimeOfImprovementValue";
            this.xrImpFirstRowElapsedTimeOfImprovementValue.Size = new System.Drawing.Size(160, 20);
            this.xrImpFirstRowElapsedTimeOfImprovementValue.Text = "";
            // 
            // xrImpCell4
            // 
            this.xrImpCell4.Name = "xrImpCell4";
            this.xrImpCell4.Size = new System.Drawing.Size(160, 20);
            this.xrImpCell4.Text = "";
            // 
            // pbImpOrgExecutionCPUTime
            // 
            this.pbImpOrgExecutionCPUTime.Location = new System.Drawing.Point(2, 2);
            this.pbImpOrgExecutionCPUTime.Name = "pbImpOrgExecutionCPUTime";
            this.pbImpOrgExecutionCPUTime.Size = new System.Drawing.Size(157, 16);
            this.pbImpOrgExecutionCPUTime.Visible = false;
            // 
            // pbImpBestExecutionCPUTime
            // 
            this.pbImpBestExecutionCPUTime.Location = new System.Drawing.Point(2, 2);
            this.pbImpBestExecutionCPUTime.Name = "pbImpBestExecutionCPUTime";
            this.pbImpBestExecutionCPUTime.Size = new System.Drawing.Size(157, 16);
            this.pbImpBestExecutionCPUTime.Visible = false;
            // 
            // xrTableImpExecutionCPUTime
            // 
            this.xrTableImpExecutionCPUTime.Location = new System.Drawing.Point(120, 240);
            this.xrTableImpExecutionCPUTime.Name = "xrTableImpExecutionCPUTime";
            this.xrTableImpExecutionCPUTime.Rows.Add(this.xrTableRow60);
            this.xrTableImpExecutionCPUTime.Rows.Add(this.xrRowExecutionCPUTimeOri);
            this.xrTableImpExecutionCPUTime.Rows.Add(this.xrRowExecutionCPUTimeBest);
            this.xrTableImpExecutionCPUTime.Rows.Add(this.xrRowSavedInTotalCPU);
            this.xrTableImpExecutionCPUTime.Rows.Add(this.xrRowImpInTotalRow);
            this.xrTableImpExecutionCPUTime.Size = new System.Drawing.Size(320, 100);
            // 
            // xrTableRow60
            // 
            this.xrTableRow60.Cells.Add(this.xrCellExecutionCPUTime);
            this.xrTableRow60.Name = "xrTableRow60";
            this.xrTableRow60.Size = new System.Drawing.Size(320, 20);
            // 
            // xrCellExecutionCPUTime
            // 
            this.xrCellExecutionCPUTime.Name = "xrCellExecutionCPUTime";
            this.xrCellExecutionCPUTime.Size = new System.Drawing.Size(320, 20);
            this.xrCellExecutionCPUTime.Text = "Execution CPU Time";
            // 
            // xrRowExecutionCPUTimeOri
            // 
            this.xrRowExecutionCPUTimeOri.Cells.Add(this.xrExecutionCPUTimeOriValue);
            this.xrRowExecutionCPUTimeOri.Cells.Add(this.xrExecutionCPUTimeOriProgressValue);
            this.xrRowExecutionCPUTimeOri.Name = "xrRowExecutionCPUTimeOri";
            this.xrRowExecutionCPUTimeOri.Size = new System.Drawing.Size(320, 20);
            // 
            // xrExecutionCPUTimeOriValue
            // 
            this.xrExecutionCPUTimeOriValue.Name = "xrExecutionCPUTimeOriValue";
            this.xrExecutionCPUTimeOriValue.Size = new System.Drawing.Size(160, 20);
            this.xrExecutionCPUTimeOriValue.Text = "";
            // 
            // xrExecutionCPUTimeOriProgressValue
            // 
            this.xrExecutionCPUTimeOriProgressValue.Name = "xrExecutionCPUTimeOriProgressValue";
            this.xrExecutionCPUTimeOriProgressValue.Size = new System.Drawing.Size(160, 20);
            this.xrExecutionCPUTimeOriProgressValue.Text = "";
            this.xrExecutionCPUTimeOriProgressValue.Controls.Add(this.pbImpOrgExecutionCPUTime);
            this.xrExecutionCPUTimeOriProgressValue.SizeChanged += new DevExpress.XtraReports.UI.ChangeEventHandler(this.ProgressCell_SizeChanged);
            // 
            // xrRowExecutionCPUTimeBest
            // 
            this.xrRowExecutionCPUTimeBest.Cells.Add(this.xrExecutionCPUTimeBestValue);
            this.xrRowExecutionCPUTimeBest.Cells.Add(this.xrExecutionCPUTimeBestProgressValue);
            this.xrRowExecutionCPUTimeBest.Name = "xrRowExecutionCPUTimeBest";
            this.xrRowExecutionCPUTimeBest.Size = new System.Drawing.Size(320, 20);
            // 
            // xrExecutionCPUTimeBestValue
            // 
            this.xrExecutionCPUTimeBestValue.Name = "xrExecutionCPUTimeBestValue";
            this.xrExecutionCPUTimeBestValue.Size = new System.Drawing.Size(160, 20);
            this.xrExecutionCPUTimeBestValue.Text = "";
            // 
            // xrExecutionCPUTimeBestProgressValue
            // 
            this.xrExecutionCPUTimeBestProgressValue.Name = "xrExecutionCPUTimeBestProgressValue";
            this.xrExecutionCPUTimeBestProgressValue.Size = new System.Drawing.Size(160, 20);
            this.xrExecutionCPUTimeBestProgressValue.Text = "";
            this.xrExecutionCPUTimeBestProgressValue.Controls.Add(this.pbImpBestExecutionCPUTime);
            this.xrExecutionCPUTimeBestProgressValue.SizeChanged += new DevExpress.XtraReports.UI.ChangeEventHandler(this.ProgressCell_SizeChanged);
            // 
            // xrRowSavedInTotalCPU
            // 
            this.xrRowSavedInTotalCPU.Cells.Add(this.xrImpTotalCPUSavedValue);
            this.xrRowSavedInTotalCPU.Cells.Add(this.xrImpCell5);
            this.xrRowSavedInTotalCPU.Name = "xrRowSavedInTotalCPU";
            this.xrRowSavedInTotalCPU.Size = new System.Drawing.Size(320, 20);
            // 
            // xrImpTotalCPUSavedValue
            // 
            this.xrImpTotalCPUSavedValue.Name = "xrImpTotalCPUSavedValue";
            this.xrImpTotalCPUSavedValue.Size = new System.Drawing.Size(160, 20);
            this.xrImpTotalCPUSavedValue.Text = "";
            // 
            // xrImpCell5
            // 
            this.xrImpCell5.Name = "xrImpCell5";
            this.xrImpCell5.Size = new System.Drawing.Size(160, 20);
            this.xrImpCell5.Text = "";
            // 
            // xrRowImpInTotalRow
            // 
            this.xrRowImpInTotalRow.Cells.Add(this.xrImpTotalCPUOfImprovementvalue);
            this.xrRowImpInTotalRow.Cells.Add(this.xrImpCell6);
            this.xrRowImpInTotalRow.Name = "xrRowImpInTotalRow";
            this.xrRowImpInTotalRow.Size = new System.Drawing.Size(320, 20);
            // 
            // xrImpTotalCPUOfImprovementvalue
            // 
            this.xrImpTotalCPUOfImprovementvalue.Name = "xrImpTotalCPUOfImprovementvalue";
            this.xrImpTotalCPUOfImprovementvalue.Size = new System.Drawing.Size(160, 20);
            this.xrImpTotalCPUOfImprovementvalue.Text = "";
            // 
            // xrImpCell6
            // 
            this.xrImpCell6.Name = "xrImpCell6";
            this.xrImpCell6.Size = new System.Drawing.Size(160, 20);
            this.xrImpCell6.Text = "";
            // 
            // pbOriBestCriterion
            // 
            this.pbOriBestCriterion.Location = new System.Drawing.Point(2, 2);
            this.pbOriBestCriterion.Name = "pbOriBestCriterion";
            this.pbOriBestCriterion.Size = new System.Drawing.Size(157, 16);
            this.pbOriBestCriterion.Visible = false;
            // 
            // pbBestBestCriterion
            // 
            this.pbBestBestCriterion.Location = new System.Drawing.Point(2, 2);
            this.pbBestBestCriterion.Name = "pbBestBestCriterion";
            this.pbBestBestCriterion.Size = new System.Drawing.Size(157, 16);
            this.pbBestBestCriterion.Visible = false;
            // 
            // xrTableImpBestCriterion
            // 
            this.xrTableImpBestCriterion.Location = new System.Drawing.Point(120, 345);
            this.xrTableImpBestCriterion.Name = "xrTableImpBestCriterion";
            this.xrTableImpBestCriterion.Rows.Add(this.xrTableRow53);
            this.xrTableImpBestCriterion.Rows.Add(this.xrRowBestCriterionOri);
            this.xrTableImpBestCriterion.Rows.Add(this.xrRowBestCriterionBest);
            this.xrTableImpBestCriterion.Rows.Add(this.xrTableRow56);
            this.xrTableImpBestCriterion.Rows.Add(this.xrTableRow57);
            this.xrTableImpBestCriterion.Size = new System.Drawing.Size(320, 100);
            // 
            // xrTableRow53
            // 
            this.xrTableRow53.Cells.Add(this.xrBestCriterionDisplay);
            this.xrTableRow53.Name = "xrTableRow53";
            this.xrTableRow53.Size = new System.Drawing.Size(320, 20);
            // 
            // xrBestCriterionDisplay
            // 
            this.xrBestCriterionDisplay.Name = "xrBestCriterionDisplay";
            this.xrBestCriterionDisplay.Size = new System.Drawing.Size(320, 20);
            this.xrBestCriterionDisplay.Text = "Best SQL Criterion";
            // 
            // xrRowBestCriterionOri
            // 
            this.xrRowBestCriterionOri.Cells.Add(this.xrBestCriterionOriValue);
            this.xrRowBestCriterionOri.Cells.Add(this.xrBestCriterionOriProgressValue);
            this.xrRowBestCriterionOri.Name = "xrRowBestCriterionOri";
            this.xrRowBestCriterionOri.Size = new System.Drawing.Size(320, 20);
            // 
            // xrBestCriterionOriValue
            // 
            this.xrBestCriterionOriValue.Name = "xrBestCriterionOriValue";
            this.xrBestCriterionOriValue.Size = new System.Drawing.Size(160, 20);
            this.xrBestCriterionOriValue.Text = "";
            // 
            // xrBestCriterionOriProgressValue
            // 
            this.xrBestCriterionOriProgressValue.Name = "xrBestCriterionOriProgressValue";
            this.xrBestCriterionOriProgressValue.Size = new System.Drawing.Size(160, 20);
            this.xrBestCriterionOriProgressValue.Text = "";
            this.xrBestCriterionOriProgressValue.Controls.Add(this.pbOriBestCriterion);
            this.xrBestCriterionOriProgressValue.SizeChanged += new DevExpress.XtraReports.UI.ChangeEventHandler(this.ProgressCell_SizeChanged);
            // 
            // xrRowBestCriterionBest
            // 
            this.xrRowBestCriterionBest.Cells.Add(this.xrBestCriterionBestValue);
            this.xrRowBestCriterionBest.Cells.Add(this.xrBestCriterionBestProgressValue);
            this.xrRowBestCriterionBest.Name = "xrRowBestCriterionBest";
            this.xrRowBestCriterionBest.Size = new System.Drawing.Size(320, 20);
            // 
            // xrBestCriterionBestValue
            // 
            this.xrBestCriterionBestValue.Name = "xrBestCriterionBestValue";
            this.xrBestCriterionBestValue.Size = new System.Drawing.Size(160, 20);
            this.xrBestCriterionBestValue.Text = "";
            // 
            // xrBestCriterionBestProgressValue
            // 
            this.xrBestCriterionBestProgressValue.Name = "xrBestCriterionBestProgressValue";
            this.xrBestCriterionBestProgressValue.Size = new System.Drawing.Size(160, 20);
            this.xrBestCriterionBestProgressValue.Text = "";
            this.xrBestCriterionBestProgressValue.Controls.Add(this.pbBestBestCriterion);
            this.xrBestCriterionBestProgressValue.SizeChanged += new DevExpress.XtraReports.UI.ChangeEventHandler(this.ProgressCell_SizeChanged);
            // 
            // xrTableRow56
            // 
            this.xrTableRow56.Cells.Add(this.xrBestCriterionSaved);
            this.xrTableRow56.Cells.Add(this.xrTableCell79);
            this.xrTableRow56.Name = "xrTableRow56";
            this.xrTableRow56.Size = new System.Drawing.Size(320, 20);
            // 
            // xrBestCriterionSaved
            // 
            this.xrBestCriterionSaved.Name = "xrBestCriterionSaved";
            this.xrBestCriterionSaved.Size = new System.Drawing.Size(160, 20);
            this.xrBestCriterionSaved.Text = "";
            // 
            // xrTableCell79
            // 
            this.xrTableCell79.Name = "xrTableCell79";
            this.xrTableCell79.Size = new System.Drawing.Size(160, 20);
            this.xrTableCell79.Text = "";
            // 
            // xrTableRow57
            // 
            this.xrTableRow57.Cells.Add(this.xrBestCriterionImp);
            this.xrTableRow57.Cells.Add(this.xrTableCell86);
            this.xrTableRow57.Name = "xrTableRow57";
            this.xrTableRow57.Size = new System.Drawing.Size(320, 20);
            // 
            // xrBestCriterionImp
            // 
            this.xrBestCriterionImp.Name = "xrBestCriterionImp";
            this.xrBestCriterionImp.Size = new System.Drawing.Size(160, 20);
            this.xrBestCriterionImp.Text = "";
            // 
            // xrTableCell86
            // 
            this.xrTableCell86.Name = "xrTableCell86";
            this.xrTableCell86.Size = new System.Drawing.Size(160, 20);
            this.xrTableCell86.Text = "";
            // 
            // chtImprovement
            // 
            DevExpress.XtraCharts.XYDiagram chtImprovementDiagram = new DevExpress.XtraCharts.XYDiagram();
            this.chtImprovement.Diagram = chtImprovementDiagram;
            DevExpress.XtraCharts.Series chtImprovementSeries1 = new DevExpress.XtraCharts.Series();
            chtImprovementSeries1.Name = "Series 1";
            this.chtImprovement.Series.Add(chtImprovementSeries1);
            DevExpress.XtraCharts.Series chtImprovementSeries2 = new DevExpress.XtraCharts.Series();
            chtImprovementSeries2.Name = "Series 2";
            this.chtImprovement.Series.Add(chtImprovementSeries2);
            DevExpress.XtraCharts.Series chtImprovementSeries3 = new DevExpress.XtraCharts.Series();
            chtImprovementSeries3.Name = "Series 3";
            this.chtImprovement.Series.Add(chtImprovementSeries3);
            this.chtImprovement.Location = new System.Drawing.Point(0, 450);
            this.chtImprovement.Name = "chtImprovement";
            this.chtImprovement.Size = new System.Drawing.Size(650, 200);
            this.chtImprovement.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtImprovement_CustomDrawSeriesPoint);
            // 
            // lblOriginalBest
            // 
            this.lblOriginalBest.Location = new System.Drawing.Point(0, 655);
            this.lblOriginalBest.Name = "lblOriginalBest";
            this.lblOriginalBest.Size = new System.Drawing.Size(650, 30);
            // 
            // panImprovementOverall
            // 
            this.panImprovementOverall.Controls.Add(this.lblImprovementTitle);
            this.panImprovementOverall.Controls.Add(this.xrTableImpTitle);
            this.panImprovementOverall.Controls.Add(this.xrTableImpTotalElapsedTime);
            this.panImprovementOverall.Controls.Add(this.xrTableImpExecutionElapsedTime);
            this.panImprovementOverall.Controls.Add(this.xrTableImpExecutionCPUTime);
            this.panImprovementOverall.Controls.Add(this.xrTableImpBestCriterion);
            this.panImprovementOverall.Controls.Add(this.chtImprovement);
            this.panImprovementOverall.Controls.Add(this.lblOriginalBest);
            this.panImprovementOverall.Location = new System.Drawing.Point(0, 0);
            this.panImprovementOverall.Name = "panImprovementOverall";
            this.panImprovementOverall.Size = new System.Drawing.Size(650, 685);
            // 
            // DetailCompareGraph
            // 
            this.DetailCompareGraph.Controls.Add(this.panImprovementOverall);
            this.DetailCompareGraph.Height = 690;
            this.DetailCompareGraph.Name = "DetailCompareGraph";
            this.DetailCompareGraph.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.detElapTime_BeforePrint);
            // 
            // detCompareGraph
            // 
            this.detCompareGraph.Bands.Add(this.ghCompareGraph);
            this.detCompareGraph.Bands.Add(this.DetailCompareGraph);
            this.detCompareGraph.Name = "detCompareGraph";
            // 
            // xrLabel2
            // 
            this.xrLabel2.Location = new System.Drawing.Point(0, 0);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Size = new System.Drawing.Size(650, 22);
            this.xrLabel2.Text = "Comparison Graphs (All Records)";
            this.xrLabel2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            // 
            // chtTotalTime_All
            // 
            DevExpress.XtraCharts.XYDiagram chtTotalTime_AllDiagram = new DevExpress.XtraCharts.XYDiagram();
            this.chtTotalTime_All.Diagram = chtTotalTime_AllDiagram;
            DevExpress.XtraCharts.Series chtTotalTime_AllSeries1 = new DevExpress.XtraCharts.Series();
            chtTotalTime_AllSeries1.Name = "Series 1";
            this.chtTotalTime_All.Series.Add(chtTotalTime_AllSeries1);
            this.chtTotalTime_All.Location = new System.Drawing.Point(0, 25);
            this.chtTotalTime_All.Name = "chtTotalTime_All";
            this.chtTotalTime_All.Size = new System.Drawing.Size(320, 180);
            this.chtTotalTime_All.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtTotalTime_All_CustomDrawSeriesPoint);
            // 
            // chtExecTimeElapsed_All
            // 
            DevExpress.XtraCharts.XYDiagram chtExecTimeElapsed_AllDiagram = new DevExpress.XtraCharts.XYDiagram();
            this.chtExecTimeElapsed_All.Diagram = chtExecTimeElapsed_AllDiagram;
            DevExpress.XtraCharts.Series chtExecTimeElapsed_AllSeries1 = new DevExpress.XtraCharts.Series();
            chtExecTimeElapsed_AllSeries1.Name = "Series 1";
            this.chtExecTimeElapsed_All.Series.Add(chtExecTimeElapsed_AllSeries1);
            this.chtExecTimeElapsed_All.Location = new System.Drawing.Point(330, 25);
            this.chtExecTimeElapsed_All.Name = "chtExecTimeElapsed_All";
            this.chtExecTimeElapsed_All.Size = new System.Drawing.Size(320, 180);
            this.chtExecTimeElapsed_All.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtExecTimeElapsed_All_CustomDrawSeriesPoint);
            // 
            // chtLogicalReads_All
            // 
            DevExpress.XtraCharts.XYDiagram chtLogicalReads_AllDiagram = new DevExpress.XtraCharts.XYDiagram();
            this.chtLogicalReads_All.Diagram = chtLogicalReads_AllDiagram;
            DevExpress.XtraCharts.Series chtLogicalReads_AllSeries1 = new DevExpress.XtraCharts.Series();
            chtLogicalReads_AllSeries1.Name = "Series 1";
            this.chtLogicalReads_All.Series.Add(chtLogicalReads_AllSeries1);
            this.chtLogicalReads_All.Location = new System.Drawing.Point(0, 210);
            this.chtLogicalReads_All.Name = "chtLogicalReads_All";
            this.chtLogicalReads_All.Size = new System.Drawing.Size(320, 180);
            this.chtLogicalReads_All.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtLogicalReads_All_CustomDrawSeriesPoint);
            // 
            // chtPhysicalReads_All
            // 
            DevExpress.XtraCharts.XYDiagram chtPhysicalReads_AllDiagram = new DevExpress.XtraCharts.XYDiagram();
            this.chtPhysicalReads_All.Diagram = chtPhysicalReads_AllDiagram;
            DevExpress.XtraCharts.Series chtPhysicalReads_AllSeries1 = new DevExpress.XtraCharts.Series();
            chtPhysicalReads_AllSeries1.Name = "Series 1";
            this.chtPhysicalReads_All.Series.Add(chtPhysicalReads_AllSeries1);
            this.chtPhysicalReads_All.Location = new System.Drawing.Point(330, 210);
            this.chtPhysicalReads_All.Name = "chtPhysicalReads_All";
            this.chtPhysicalReads_All.Size = new System.Drawing.Size(320, 180);
            this.chtPhysicalReads_All.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtPhysicalReads_All_CustomDrawSeriesPoint);
            // 
            // chtAheadReads_All
            // 
            DevExpress.XtraCharts.XYDiagram chtAheadReads_AllDiagram = new DevExpress.XtraCharts.XYDiagram();
            this.chtAheadReads_All.Diagram = chtAheadReads_AllDiagram;
            DevExpress.XtraCharts.Series chtAheadReads_AllSeries1 = new DevExpress.XtraCharts.Series();
            chtAheadReads_AllSeries1.Name = "Series 1";
            this.chtAheadReads_All.Series.Add(chtAheadReads_AllSeries1);
            this.chtAheadReads_All.Location = new System.Drawing.Point(0, 395);
            this.chtAheadReads_All.Name = "chtAheadReads_All";
            this.chtAheadReads_All.Size = new System.Drawing.Size(320, 180);
            this.chtAheadReads_All.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtAheadReads_All_CustomDrawSeriesPoint);
            // 
            // chtScans_All
            // 
            DevExpress.XtraCharts.XYDiagram chtScans_AllDiagram = new DevExpress.XtraCharts.XYDiagram();
            this.chtScans_All.Diagram = chtScans_AllDiagram;
            DevExpress.XtraCharts.Series chtScans_AllSeries1 = new DevExpress.XtraCharts.Series();
            chtScans_AllSeries1.Name = "Series 1";
            this.chtScans_All.Series.Add(chtScans_AllSeries1);
            this.chtScans_All.Location = new System.Drawing.Point(330, 395);
            this.chtScans_All.Name = "chtScans_All";
            this.chtScans_All.Size = new System.Drawing.Size(320, 180);
            this.chtScans_All.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtScans_All_CustomDrawSeriesPoint);
            // 
            // DetailCompareGraph_AllRecord
            // 
            this.DetailCompareGraph_AllRecord.Controls.Add(this.xrLabel2);
            this.DetailCompareGraph_AllRecord.Controls.Add(this.chtTotalTime_All);
            this.DetailCompareGraph_AllRecord.Controls.Add(this.chtExecTimeElapsed_All);
            this.DetailCompareGraph_AllRecord.Controls.Add(this.chtLogicalReads_All);
            this.DetailCompareGraph_AllRecord.Controls.Add(this.chtPhysicalReads_All);
            this.DetailCompareGraph_AllRecord.Controls.Add(this.chtAheadReads_All);
            this.DetailCompareGraph_AllRecord.Controls.Add(this.chtScans_All);
            this.DetailCompareGraph_AllRecord.Height = 580;
            this.DetailCompareGraph_AllRecord.Name = "DetailCompareGraph_AllRecord";
            this.DetailCompareGraph_AllRecord.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.DetailCompareGraph_AllRecord_BeforePrint);
            // 
            // drtCompareGraph_AllRecord
            // 
            this.drtCompareGraph_AllRecord.Bands.Add(this.DetailCompareGraph_AllRecord);
            this.drtCompareGraph_AllRecord.Name = "drtCompareGraph_AllRecord";
            // 
            // xrLabel3
            // 
            this.xrLabel3.Location = new System.Drawing.Point(0, 0);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Size = new System.Drawing.Size(650, 22);
            this.xrLabel3.Text = "Comparison Graphs (First Record)";
            this.xrLabel3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            // 
            // chtTotalTime_First
            // 
            DevExpress.XtraCharts.XYDiagram chtTotalTime_FirstDiagram = new DevExpress.XtraCharts.XYDiagram();
            this.chtTotalTime_First.Diagram = chtTotalTime_FirstDiagram;
            DevExpress.XtraCharts.Series chtTotalTime_FirstSeries1 = new DevExpress.XtraCharts.Series();
            chtTotalTime_FirstSeries1.Name = "Series 1";
            this.chtTotalTime_First.Series.Add(chtTotalTime_FirstSeries1);
            this.chtTotalTime_First.Location = new System.Drawing.Point(0, 25);
            this.chtTotalTime_First.Name = "chtTotalTime_First";
            this.chtTotalTime_First.Size = new System.Drawing.Size(320, 180);
            this.chtTotalTime_First.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtTotalTime_First_CustomDrawSeriesPoint);
            // 
            // chtExecTimeElapsed_First
            // 
            DevExpress.XtraCharts.XYDiagram chtExecTimeElapsed_FirstDiagram = new DevExpress.XtraCharts.XYDiagram();
            this.chtExecTimeElapsed_First.Diagram = chtExecTimeElapsed_FirstDiagram;
            DevExpress.XtraCharts.Series chtExecTimeElapsed_FirstSeries1 = new DevExpress.XtraCharts.Series();
            chtExecTimeElapsed_FirstSeries1.Name = "Series 1";
            this.chtExecTimeElapsed_First.Series.Add(chtExecTimeElapsed_FirstSeries1);
            this.chtExecTimeElapsed_First.Location = new System.Drawing.Point(330, 25);
            this.chtExecTimeElapsed_First.Name = "chtExecTimeElapsed_First";
            this.chtExecTimeElapsed_First.Size = new System.Drawing.Size(320, 180);
            this.chtExecTimeElapsed_First.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtExecTimeElapsed_First_CustomDrawSeriesPoint);
            // 
            // chtLogicalReads_First
            // 
            DevExpress.XtraCharts.XYDiagram chtLogicalReads_FirstDiagram = new DevExpress.XtraCharts.XYDiagram();
            this.chtLogicalReads_First.Diagram = chtLogicalReads_FirstDiagram;
            DevExpress.XtraCharts.Series chtLogicalReads_FirstSeries1 = new DevExpress.XtraCharts.Series();
            chtLogicalReads_FirstSeries1.Name = "Series 1";
            this.chtLogicalReads_First.Series.Add(chtLogicalReads_FirstSeries1);
            this.chtLogicalReads_First.Location = new System.Drawing.Point(0, 210);
            this.chtLogicalReads_First.Name = "chtLogicalReads_First";
            this.chtLogicalReads_First.Size = new System.Drawing.Size(320, 180);
            this.chtLogicalReads_First.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtLogicalReads_First_CustomDrawSeriesPoint);
            // 
            // chtPhysicalReads_First
            // 
            DevExpress.XtraCharts.XYDiagram chtPhysicalReads_FirstDiagram = new DevExpress.XtraCharts.XYDiagram();
            this.chtPhysicalReads_First.Diagram = chtPhysicalReads_FirstDiagram;
            DevExpress.XtraCharts.Series chtPhysicalReads_FirstSeries1 = new DevExpress.XtraCharts.Series();
            chtPhysicalReads_FirstSeries1.Name = "Series 1";
            this.chtPhysicalReads_First.Series.Add(chtPhysicalReads_FirstSeries1);
            this.chtPhysicalReads_First.Location = new System.Drawing.Point(330, 210);
            this.chtPhysicalReads_First.Name = "chtPhysicalReads_First";
            this.chtPhysicalReads_First.Size = new System.Drawing.Size(320, 180);
            this.chtPhysicalReads_First.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtPhysicalReads_First_CustomDrawSeriesPoint);
            // 
            // chtAheadReads_First
            // 
            DevExpress.XtraCharts.XYDiagram chtAheadReads_FirstDiagram = new DevExpress.XtraCharts.XYDiagram();
            this.chtAheadReads_First.Diagram = chtAheadReads_FirstDiagram;
            DevExpress.XtraCharts.Series chtAheadReads_FirstSeries1 = new DevExpress.XtraCharts.Series();
            chtAheadReads_FirstSeries1.Name = "Series 1";
            this.chtAheadReads_First.Series.Add(chtAheadReads_FirstSeries1);
            this.chtAheadReads_First.Location = new System.Drawing.Point(0, 395);
            this.chtAheadReads_First.Name = "chtAheadReads_First";
            this.chtAheadReads_First.Size = new System.Drawing.Size(320, 180);
            this.chtAheadReads_First.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtAheadReads_First_CustomDrawSeriesPoint);
            // 
            // chtScans_First
            // 
            DevExpress.XtraCharts.XYDiagram chtScans_FirstDiagram = new DevExpress.XtraCharts.XYDiagram();
            this.chtScans_First.Diagram = chtScans_FirstDiagram;
            DevExpress.XtraCharts.Series chtScans_FirstSeries1 = new DevExpress.XtraCharts.Series();
            chtScans_FirstSeries1.Name = "Series 1";
            this.chtScans_First.Series.Add(chtScans_FirstSeries1);
            this.chtScans_First.Location = new System.Drawing.Point(330, 395);
            this.chtScans_First.Name = "chtScans_First";
            this.chtScans_First.Size = new System.Drawing.Size(320, 180);
            this.chtScans_First.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtScans_First_CustomDrawSeriesPoint);
            // 
            // DetailCompareGraph_FirstRecord
            // 
            this.DetailCompareGraph_FirstRecord.Controls.Add(this.xrLabel3);
            this.DetailCompareGraph_FirstRecord.Controls.Add(this.chtTotalTime_First);
            this.DetailCompareGraph_FirstRecord.Controls.Add(this.chtExecTimeElapsed_First);
            this.DetailCompareGraph_FirstRecord.Controls.Add(this.chtLogicalReads_First);
            this.DetailCompareGraph_FirstRecord.Controls.Add(this.chtPhysicalReads_First);
            this.DetailCompareGraph_FirstRecord.Controls.Add(this.chtAheadReads_First);
            this.DetailCompareGraph_FirstRecord.Controls.Add(this.chtScans_First);
            this.DetailCompareGraph_FirstRecord.Height = 580;
            this.DetailCompareGraph_FirstRecord.Name = "DetailCompareGraph_FirstRecord";
            this.DetailCompareGraph_FirstRecord.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.DetailCompareGraph_FirstRecord_BeforePrint);
            // 
            // drtCompareGraph_FirstRecord
            // 
            this.drtCompareGraph_FirstRecord.Bands.Add(this.DetailCompareGraph_FirstRecord);
            this.drtCompareGraph_FirstRecord.Name = "drtCompareGraph_FirstRecord";
            // 
            // lbOriginalScenarioValue
            // 
            this.lbOriginalScenarioValue.Location = new System.Drawing.Point(0, 0);
            this.lbOriginalScenarioValue.Name = "lbOriginalScenarioValue";
            this.lbOriginalScenarioValue.Size = new System.Drawing.Size(650, 25);
            this.lbOriginalScenarioValue.Text = "Original";
            this.lbOriginalScenarioValue.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            // 
            // lblTuningLab
            // 
            this.lblTuningLab.Location = new System.Drawing.Point(0, 25);
            this.lblTuningLab.Name = "lblTuningLab";
            this.lblTuningLab.Size = new System.Drawing.Size(650, 20);
            this.lblTuningLab.Text = "";
            // 
            // xrLabel1
            // 
            this.xrLabel1.Location = new System.Drawing.Point(0, 45);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Size = new System.Drawing.Size(650, 20);
            this.xrLabel1.Text = "SQL Text";
            this.xrLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            // 
            // lblSQLTextValue
            // 
            this.lblSQLTextValue.Location = new System.Drawing.Point(0, 65);
            this.lblSQLTextValue.Name = "lblSQLTextValue";
            this.lblSQLTextValue.Size = new System.Drawing.Size(650, 40);
            this.lblSQLTextValue.Text = "";
            // 
            // xrLabel4
            // 
            this.xrLabel4.Location = new System.Drawing.Point(0, 110);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Size = new System.Drawing.Size(650, 20);
            this.xrLabel4.Text = "Execution Plan";
            this.xrLabel4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            // 
            // subreportPlan
            // 
            this.subreportPlan.Location = new System.Drawing.Point(0, 130);
            this.subreportPlan.Name = "subreportPlan";
            this.subreportPlan.Size = new System.Drawing.Size(650, 200);
            // 
            // xrLabel5
            // 
            this.xrLabel5.Location = new System.Drawing.Point(0, 0);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Size = new System.Drawing.Size(650, 20);
            this.xrLabel5.Text = "Execution Statistics";
            this.xrLabel5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            // 
            // xrTable2
            // 
            this.xrTable2.Location = new System.Drawing.Point(0, 22);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.Add(this.xrTableRow6);
            this.xrTable2.Rows.Add(this.xrTableRow7);
            this.xrTable2.Rows.Add(this.xrTableRow8);
            this.xrTable2.Rows.Add(this.xrTableRow31);
            this.xrTable2.Rows.Add(this.xrTableRow32);
            this.xrTable2.Size = new System.Drawing.Size(650, 100);
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.Add(this.xrTableCell1);
            this.xrTableRow6.Cells.Add(this.xrTableCell22);
            this.xrTableRow6.Cells.Add(this.xrTableCell24);
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell1.Text = "";
            // 
            // xrTableCell22
            // 
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell22.Text = "All Records";
            // 
            // xrTableCell24
            // 
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell24.Text = "First Record";
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.Add(this.xrScanCount_All);
            this.xrTableRow7.Cells.Add(this.xrScanCount_First);
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Size = new System.Drawing.Size(650, 20);
            // 
            // xrScanCount_All
            // 
            this.xrScanCount_All.Name = "xrScanCount_All";
            this.xrScanCount_All.Size = new System.Drawing.Size(325, 20);
            this.xrScanCount_All.Text = "";
            // 
            // xrScanCount_First
            // 
            this.xrScanCount_First.Name = "xrScanCount_First";
            this.xrScanCount_First.Size = new System.Drawing.Size(325, 20);
            this.xrScanCount_First.Text = "";
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.Add(this.xrTableCell38);
            this.xrTableRow8.Cells.Add(this.xrLogicalReads_All);
            this.xrTableRow8.Cells.Add(this.xrLogicalReads_First);
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell38
            // 
            this.xrTableCell38.Name = "xrTableCell38";
            this.xrTableCell38.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell38.Text = "Logical reads";
            // 
            // xrLogicalReads_All
            // 
            this.xrLogicalReads_All.Name = "xrLogicalReads_All";
            this.xrLogicalReads_All.Size = new System.Drawing.Size(216, 20);
            this.xrLogicalReads_All.Text = "";
            // 
            // xrLogicalReads_First
            // 
            this.xrLogicalReads_First.Name = "xrLogicalReads_First";
            this.xrLogicalReads_First.Size = new System.Drawing.Size(216, 20);
            this.xrLogicalReads_First.Text = "";
            // 
            // xrTableRow31
            // 
            this.xrTableRow31.Cells.Add(this.xrTableCell42);
            this.xrTableRow31.Cells.Add(this.xrPhysicalReads_All);
            this.xrTableRow31.Cells.Add(this.xrPhysicalReads_First);
            this.xrTableRow31.Name = "xrTableRow31";
            this.xrTableRow31.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell42
            // 
            this.xrTableCell42.Name = "xrTableCell42";
            this.xrTableCell42.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell42.Text = "Physical reads";
            // 
            // xrPhysicalReads_All
            // 
            this.xrPhysicalReads_All.Name = "xrPhysicalReads_All";
            this.xrPhysicalReads_All.Size = new System.Drawing.Size(216, 20);
            this.xrPhysicalReads_All.Text = "";
            // 
            // xrPhysicalReads_First
            // 
            this.xrPhysicalReads_First.Name = "xrPhysicalReads_First";
            this.xrPhysicalReads_First.Size = new System.Drawing.Size(216, 20);
            this.xrPhysicalReads_First.Text = "";
            // 
            // xrTableRow32
            // 
            this.xrTableRow32.Cells.Add(this.xrTableCell45);
            this.xrTableRow32.Cells.Add(this.xrAheadReads_All);
            this.xrTableRow32.Cells.Add(this.xrAheadReads_First);
            this.xrTableRow32.Name = "xrTableRow32";
            this.xrTableRow32.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell45
            // 
            this.xrTableCell45.Name = "xrTableCell45";
            this.xrTableCell45.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell45.Text = "Read-ahead reads";
            // 
            // xrAheadReads_All
            // 
            this.xrAheadReads_All.Name = "xrAheadReads_All";
            this.xrAheadReads_All.Size = new System.Drawing.Size(216, 20);
            this.xrAheadReads_All.Text = "";
            // 
            // xrAheadReads_First
            // 
            this.xrAheadReads_First.Name = "xrAheadReads_First";
            this.xrAheadReads_First.Size = new System.Drawing.Size(216, 20);
            this.xrAheadReads_First.Text = "";
            // 
            // xrTable5
            // 
            this.xrTable5.Location = new System.Drawing.Point(0, 127);
            this.xrTable5.Name = "xrTable5";
            this.xrTable5.Rows.Add(this.xrTableRow33);
            this.xrTable5.Rows.Add(this.xrTableRow34);
            this.xrTable5.Rows.Add(this.xrTableRow35);
            this.xrTable5.Rows.Add(this.xrTableRow36);
            this.xrTable5.Rows.Add(this.xrTableRow38);
            this.xrTable5.Rows.Add(this.xrTableRow43);
            this.xrTable5.Size = new System.Drawing.Size(650, 120);
            // 
            // xrTableRow33
            // 
            this.xrTableRow33.Cells.Add(this.xrTableCell48);
            this.xrTableRow33.Cells.Add(this.xrTableCell49);
            this.xrTableRow33.Cells.Add(this.xrTableCell50);
            this.xrTableRow33.Name = "xrTableRow33";
            this.xrTableRow33.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell48
            // 
            this.xrTableCell48.Name = "xrTableCell48";
            this.xrTableCell48.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell48.Text = "";
            // 
            // xrTableCell49
            // 
            this.xrTableCell49.Name = "xrTableCell49";
            this.xrTableCell49.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell49.Text = "All Records";
            // 
            // xrTableCell50
            // 
            this.xrTableCell50.Name = "xrTableCell50";
            this.xrTableCell50.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell50.Text = "First Record";
            // 
            // xrTableRow34
            // 
            this.xrTableRow34.Cells.Add(this.xrTableCell51);
            this.xrTableRow34.Cells.Add(this.xrElapsedTime_All);
            this.xrTableRow34.Cells.Add(this.xrElapsedTime_First);
            this.xrTableRow34.Name = "xrTableRow34";
            this.xrTableRow34.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell51
            // 
            this.xrTableCell51.Name = "xrTableCell51";
            this.xrTableCell51.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell51.Text = "Total elapsed time";
            // 
            // xrElapsedTime_All
            // 
            this.xrElapsedTime_All.Name = "xrElapsedTime_All";
            this.xrElapsedTime_All.Size = new System.Drawing.Size(216, 20);
            this.xrElapsedTime_All.Text = "";
            // 
            // xrElapsedTime_First
            // 
            this.xrElapsedTime_First.Name = "xrElapsedTime_First";
            this.xrElapsedTime_First.Size = new System.Drawing.Size(216, 20);
            this.xrElapsedTime_First.Text = "";
            // 
            // xrTableRow35
            // 
            this.xrTableRow35.Cells.Add(this.xrTableCell55);
            this.xrTableRow35.Cells.Add(this.xrExecElapsedTime_All);
            this.xrTableRow35.Cells.Add(this.xrExecElapsedTime_First);
            this.xrTableRow35.Name = "xrTableRow35";
            this.xrTableRow35.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell55
            // 
            this.xrTableCell55.Name = "xrTableCell55";
            this.xrTableCell55.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell55.Text = "Execution elapsed time";
            // 
            // xrExecElapsedTime_All
            // 
            this.xrExecElapsedTime_All.Name = "xrExecElapsedTime_All";
            this.xrExecElapsedTime_All.Size = new System.Drawing.Size(216, 20);
            this.xrExecElapsedTime_All.Text = "";
            // 
            // xrExecElapsedTime_First
            // 
            this.xrExecElapsedTime_First.Name = "xrExecElapsedTime_First";
            this.xrExecElapsedTime_First.Size = new System.Drawing.Size(216, 20);
            this.xrExecElapsedTime_First.Text = "";
            // 
            // xrTableRow36
            // 
            this.xrTableRow36.Cells.Add(this.xrTableCell58);
            this.xrTableRow36.Cells.Add(this.xrExecCPUTime_All);
            this.xrTableRow36.Cells.Add(this.xrExecCPUTime_First);
            this.xrTableRow36.Name = "xrTableRow36";
            this.xrTableRow36.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell58
            // 
            this.xrTableCell58.Name = "xrTableCell58";
            this.xrTableCell58.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell58.Text = "Execution CPU time";
            // 
            // xrExecCPUTime_All
            // 
            this.xrExecCPUTime_All.Name = "xrExecCPUTime_All";
            this.xrExecCPUTime_All.Size = new System.Drawing.Size(216, 20);
            this.xrExecCPUTime_All.Text = "";
            // 
            // xrExecCPUTime_First
            // 
            this.xrExecCPUTime_First.Name = "xrExecCPUTime_First";
            this.xrExecCPUTime_First.Size = new System.Drawing.Size(216, 20);
            this.xrExecCPUTime_First.Text = "";
            // 
            // xrTableRow38
            // 
            this.xrTableRow38.Cells.Add(this.xrTableCell61);
            this.xrTableRow38.Cells.Add(this.xrRowCount);
            this.xrTableRow38.Name = "xrTableRow38";
            this.xrTableRow38.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell61
            // 
            this.xrTableCell61.Name = "xrTableCell61";
            this.xrTableCell61.Size = new System.Drawing.Size(325, 20);
            this.xrTableCell61.Text = "Number of records";
            // 
            // xrRowCount
            // 
            this.xrRowCount.Name = "xrRowCount";
            this.xrRowCount.Size = new System.Drawing.Size(325, 20);
            this.xrRowCount.Text = "";
            // 
            // xrTableRow43
            // 
            this.xrTableRow43.Cells.Add(this.xrTableCell39);
            this.xrTableRow43.Cells.Add(this.xrIndexRowSampled);
            this.xrTableRow43.Name = "xrTableRow43";
            this.xrTableRow43.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell39
            // 
            this.xrTableCell39.Name = "xrTableCell39";
            this.xrTableCell39.Size = new System.Drawing.Size(325, 20);
            this.xrTableCell39.Text = "Rows sampled for index";
            // 
            // xrIndexRowSampled
            // 
            this.xrIndexRowSampled.Name = "xrIndexRowSampled";
            this.xrIndexRowSampled.Size = new System.Drawing.Size(325, 20);
            this.xrIndexRowSampled.Text = "";
            // 
            // xrTable6
            // 
            this.xrTable6.Location = new System.Drawing.Point(0, 252);
            this.xrTable6.Name = "xrTable6";
            this.xrTable6.Rows.Add(this.xrTableRow39);
            this.xrTable6.Rows.Add(this.xrTableRow40);
            this.xrTable6.Rows.Add(this.xrTableRow41);
            this.xrTable6.Size = new System.Drawing.Size(650, 60);
            // 
            // xrTableRow39
            // 
            this.xrTableRow39.Cells.Add(this.xrTableCell63);
            this.xrTableRow39.Cells.Add(this.xrTableCell66);
            this.xrTableRow39.Cells.Add(this.xrTableCell68);
            this.xrTableRow39.Name = "xrTableRow39";
            this.xrTableRow39.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell63
            // 
            this.xrTableCell63.Name = "xrTableCell63";
            this.xrTableCell63.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell63.Text = "";
            // 
            // xrTableCell66
            // 
            this.xrTableCell66.Name = "xrTableCell66";
            this.xrTableCell66.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell66.Text = "All Records";
            // 
            // xrTableCell68
            // 
            this.xrTableCell68.Name = "xrTableCell68";
            this.xrTableCell68.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell68.Text = "First Record";
            // 
            // xrTableRow40
            // 
            this.xrTableRow40.Cells.Add(this.xrTableCell71);
            this.xrTableRow40.Cells.Add(this.xrComplieElapsedTime_All);
            this.xrTableRow40.Cells.Add(this.xrComplieElapsedTime_First);
            this.xrTableRow40.Name = "xrTableRow40";
            this.xrTableRow40.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell71
            // 
            this.xrTableCell71.Name = "xrTableCell71";
            this.xrTableCell71.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell71.Text = "Compile elapsed time";
            // 
            // xrComplieElapsedTime_All
            // 
            this.xrComplieElapsedTime_All.Name = "xrComplieElapsedTime_All";
            this.xrComplieElapsedTime_All.Size = new System.Drawing.Size(216, 20);
            this.xrComplieElapsedTime_All.Text = "";
            // 
            // xrComplieElapsedTime_First
            // 
            this.xrComplieElapsedTime_First.Name = "xrComplieElapsedTime_First";
            this.xrComplieElapsedTime_First.Size = new System.Drawing.Size(216, 20);
            this.xrComplieElapsedTime_First.Text = "";
            // 
            // xrTableRow41
            // 
            this.xrTableRow41.Cells.Add(this.xrTableCell74);
            this.xrTableRow41.Cells.Add(this.xrComplieCPUTime_All);
            this.xrTableRow41.Cells.Add(this.xrComplieCPUTime_First);
            this.xrTableRow41.Name = "xrTableRow41";
            this.xrTableRow41.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell74
            // 
            this.xrTableCell74.Name = "xrTableCell74";
            this.xrTableCell74.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell74.Text = "Compile CPU time";
            // 
            // xrComplieCPUTime_All
            // 
            this.xrComplieCPUTime_All.Name = "xrComplieCPUTime_All";
            this.xrComplieCPUTime_All.Size = new System.Drawing.Size(216, 20);
            this.xrComplieCPUTime_All.Text = "";
            // 
            // xrComplieCPUTime_First
            // 
            this.xrComplieCPUTime_First.Name = "xrComplieCPUTime_First";
            this.xrComplieCPUTime_First.Size = new System.Drawing.Size(216, 20);
            this.xrComplieCPUTime_First.Text = "";
            // 
            // xrPanOrgandBestStatistic
            // 
            this.xrPanOrgandBestStatistic.Controls.Add(this.xrLabel5);
            this.xrPanOrgandBestStatistic.Controls.Add(this.xrTable2);
            this.xrPanOrgandBestStatistic.Controls.Add(this.xrTable5);
            this.xrPanOrgandBestStatistic.Controls.Add(this.xrTable6);
            this.xrPanOrgandBestStatistic.Location = new System.Drawing.Point(0, 335);
            this.xrPanOrgandBestStatistic.Name = "xrPanOrgandBestStatistic";
            this.xrPanOrgandBestStatistic.Size = new System.Drawing.Size(650, 312);
            // 
            // xrLabel12
            // 
            this.xrLabel12.Location = new System.Drawing.Point(0, 0);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Size = new System.Drawing.Size(650, 20);
            this.xrLabel12.Text = "Bind Variables";
            this.xrLabel12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            // 
            // xrTabVarsOrgAndBest
            // 
            this.xrTabVarsOrgAndBest.Location = new System.Drawing.Point(0, 22);
            this.xrTabVarsOrgAndBest.Name = "xrTabVarsOrgAndBest";
            this.xrTabVarsOrgAndBest.Rows.Add(this.xrTableRow54);
            this.xrTabVarsOrgAndBest.Rows.Add(this.xrTableRow55);
            this.xrTabVarsOrgAndBest.Size = new System.Drawing.Size(650, 40);
            // 
            // xrTableRow54
            // 
            this.xrTableRow54.Cells.Add(this.xrTableCell40);
            this.xrTableRow54.Cells.Add(this.xrTableCell44);
            this.xrTableRow54.Cells.Add(this.xrTableCell46);
            this.xrTableRow54.Cells.Add(this.xrTableCell47);
            this.xrTableRow54.Name = "xrTableRow54";
            this.xrTableRow54.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell40
            // 
            this.xrTableCell40.Name = "xrTableCell40";
            this.xrTableCell40.Size = new System.Drawing.Size(162, 20);
            this.xrTableCell40.Text = "Name";
            // 
            // xrTableCell44
            // 
            this.xrTableCell44.Name = "xrTableCell44";
            this.xrTableCell44.Size = new System.Drawing.Size(162, 20);
            this.xrTableCell44.Text = "Type";
            // 
            // xrTableCell46
            // 
            this.xrTableCell46.Name = "xrTableCell46";
            this.xrTableCell46.Size = new System.Drawing.Size(162, 20);
            this.xrTableCell46.Text = "Null";
            // 
            // xrTableCell47
            // 
            this.xrTableCell47.Name = "xrTableCell47";
            this.xrTableCell47.Size = new System.Drawing.Size(162, 20);
            this.xrTableCell47.Text = "Value";
            // 
            // xrTableRow55
            // 
            this.xrTableRow55.Cells.Add(this.xrTableCell52);
            this.xrTableRow55.Cells.Add(this.xrTableCell54);
            this.xrTableRow55.Cells.Add(this.xrTableCell56);
            this.xrTableRow55.Cells.Add(this.xrTableCell57);
            this.xrTableRow55.Name = "xrTableRow55";
            this.xrTableRow55.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell52
            // 
            this.xrTableCell52.Name = "xrTableCell52";
            this.xrTableCell52.Size = new System.Drawing.Size(162, 20);
            this.xrTableCell52.Text = "";
            // 
            // xrTableCell54
            // 
            this.xrTableCell54.Name = "xrTableCell54";
            this.xrTableCell54.Size = new System.Drawing.Size(162, 20);
            this.xrTableCell54.Text = "";
            // 
            // xrTableCell56
            // 
            this.xrTableCell56.Name = "xrTableCell56";
            this.xrTableCell56.Size = new System.Drawing.Size(162, 20);
            this.xrTableCell56.Text = "";
            // 
            // xrTableCell57
            // 
            this.xrTableCell57.Name = "xrTableCell57";
            this.xrTableCell57.Size = new System.Drawing.Size(162, 20);
            this.xrTableCell57.Text = "";
            // 
            // xrPanVarOrgAndBest
            // 
            this.xrPanVarOrgAndBest.Controls.Add(this.xrLabel12);
            this.xrPanVarOrgAndBest.Controls.Add(this.xrTabVarsOrgAndBest);
            this.xrPanVarOrgAndBest.Location = new System.Drawing.Point(0, 652);
            this.xrPanVarOrgAndBest.Name = "xrPanVarOrgAndBest";
            this.xrPanVarOrgAndBest.Size = new System.Drawing.Size(650, 62);
            // 
            // xrRichCursorAndBest
            // 
            this.xrRichCursorAndBest.Location = new System.Drawing.Point(0, 719);
            this.xrRichCursorAndBest.Name = "xrRichCursorAndBest";
            this.xrRichCursorAndBest.Size = new System.Drawing.Size(650, 30);
            // 
            // DetailOrgAndBest
            // 
            this.DetailOrgAndBest.Controls.Add(this.lbOriginalScenarioValue);
            this.DetailOrgAndBest.Controls.Add(this.lblTuningLab);
            this.DetailOrgAndBest.Controls.Add(this.xrLabel1);
            this.DetailOrgAndBest.Controls.Add(this.lblSQLTextValue);
            this.DetailOrgAndBest.Controls.Add(this.xrLabel4);
            this.DetailOrgAndBest.Controls.Add(this.subreportPlan);
            this.DetailOrgAndBest.Controls.Add(this.xrPanOrgandBestStatistic);
            this.DetailOrgAndBest.Controls.Add(this.xrPanVarOrgAndBest);
            this.DetailOrgAndBest.Controls.Add(this.xrRichCursorAndBest);
            this.DetailOrgAndBest.Height = 754;
            this.DetailOrgAndBest.Name = "DetailOrgAndBest";
            this.DetailOrgAndBest.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.DetailOrgAndBest_BeforePrint);
            // 
            // detOrgAndBest
            // 
            this.detOrgAndBest.Bands.Add(this.DetailOrgAndBest);
            this.detOrgAndBest.Name = "detOrgAndBest";
            // 
            // lblTempTableHeader
            // 
            this.lblTempTableHeader.Location = new System.Drawing.Point(0, 0);
            this.lblTempTableHeader.Name = "lblTempTableHeader";
            this.lblTempTableHeader.Size = new System.Drawing.Size(650, 25);
            this.lblTempTableHeader.Text = "Temp Tables";
            this.lblTempTableHeader.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            // 
            // reportHeadertempTableList
            // 
            this.reportHeadertempTableList.Controls.Add(this.lblTempTableHeader);
            this.reportHeadertempTableList.Height = 30;
            this.reportHeadertempTableList.Name = "reportHeadertempTableList";
            // 
            // lblTempTable
            // 
            this.lblTempTable.Location = new System.Drawing.Point(0, 0);
            this.lblTempTable.Name = "lblTempTable";
            this.lblTempTable.Size = new System.Drawing.Size(650, 20);
            this.lblTempTable.Text = "Temp table";
            this.lblTempTable.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            // 
            // xrTable7
            // 
            this.xrTable7.Location = new System.Drawing.Point(0, 20);
            this.xrTable7.Name = "xrTable7";
            this.xrTable7.Rows.Add(this.xrTableRow61);
            this.xrTable7.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableRow61
            // 
            this.xrTableRow61.Cells.Add(this.lblTempTableName);
            this.xrTableRow61.Cells.Add(this.tempTableNameValue);
            this.xrTableRow61.Name = "xrTableRow61";
            this.xrTableRow61.Size = new System.Drawing.Size(650, 20);
            // 
            // lblTempTableName
            // 
            this.lblTempTableName.Name = "lblTempTableName";
            this.lblTempTableName.Size = new System.Drawing.Size(150, 20);
            this.lblTempTableName.Text = "Name:";
            // 
            // tempTableNameValue
            // 
            this.tempTableNameValue.Name = "tempTableNameValue";
            this.tempTableNameValue.Size = new System.Drawing.Size(500, 20);
            this.tempTableNameValue.Text = "";
            // 
            // ricTexTempTableScript
            // 
            this.ricTexTempTableScript.Location = new System.Drawing.Point(0, 45);
            this.ricTexTempTableScript.Name = "ricTexTempTableScript";
            this.ricTexTempTableScript.Size = new System.Drawing.Size(650, 40);
            // 
            // lblDependency
            // 
            this.lblDependency.Location = new System.Drawing.Point(0, 0);
            this.lblDependency.Name = "lblDependency";
            this.lblDependency.Size = new System.Drawing.Size(650, 20);
            this.lblDependency.Text = "Dependency";
            this.lblDependency.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            // 
            // ricTextDependency
            // 
            this.ricTextDependency.Location = new System.Drawing.Point(0, 20);
            this.ricTextDependency.Name = "ricTextDependency";
            this.ricTextDependency.Size = new System.Drawing.Size(650, 40);
            // 
            // pnlDependency
            // 
            this.pnlDependency.Controls.Add(this.lblDependency);
            this.pnlDependency.Controls.Add(this.ricTextDependency);
            this.pnlDependency.Location = new System.Drawing.Point(0, 90);
            this.pnlDependency.Name = "pnlDependency";
            this.pnlDependency.Size = new System.Drawing.Size(650, 60);
            // 
            // xrLabel15
            // 
            this.xrLabel15.Location = new System.Drawing.Point(0, 0);
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Size = new System.Drawing.Size(650, 20);
            this.xrLabel15.Text = "Bind Variables";
            this.xrLabel15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            // 
            // tabTempTableVars
            // 
            this.tabTempTableVars.Location = new System.Drawing.Point(0, 22);
            this.tabTempTableVars.Name = "tabTempTableVars";
            this.tabTempTableVars.Rows.Add(this.xrTableRow62);
            this.tabTempTableVars.Rows.Add(this.xrTableRow63);
            this.tabTempTableVars.Size = new System.Drawing.Size(650, 40);
            // 
            // xrTableRow62
            // 
            this.xrTableRow62.Cells.Add(this.xrTableCell62);
            this.xrTableRow62.Cells.Add(this.xrTableCell72);
            this.xrTableRow62.Cells.Add(this.xrTableCell73);
            this.xrTableRow62.Cells.Add(this.xrTableCell75);
            this.xrTableRow62.Name = "xrTableRow62";
            this.xrTableRow62.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell62
            // 
            this.xrTableCell62.Name = "xrTableCell62";
            this.xrTableCell62.Size = new System.Drawing.Size(162, 20);
            this.xrTableCell62.Text = "Name";
            // 
            // xrTableCell72
            // 
            this.xrTableCell72.Name = "xrTableCell72";
            this.xrTableCell72.Size = new System.Drawing.Size(162, 20);
            this.xrTableCell72.Text = "Type";
            // 
            // xrTableCell73
            // 
            this.xrTableCell73.Name = "xrTableCell73";
            this.xrTableCell73.Size = new System.Drawing.Size(162, 20);
            this.xrTableCell73.Text = "Null";
            // 
            // xrTableCell75
            // 
            this.xrTableCell75.Name = "xrTableCell75";
            this.xrTableCell75.Size = new System.Drawing.Size(162, 20);
            this.xrTableCell75.Text = "Value";
            // 
            // xrTableRow63
            // 
            this.xrTableRow63.Cells.Add(this.tblCellTempTableVarName);
            this.xrTableRow63.Cells.Add(this.tblCellTempTableVarType);
            this.xrTableRow63.Cells.Add(this.tblCellTempTableVarISNull);
            this.xrTableRow63.Cells.Add(this.tblCellTempTableVarValue);
            this.xrTableRow63.Name = "xrTableRow63";
            this.xrTableRow63.Size = new System.Drawing.Size(650, 20);
            // 
            // tblCellTempTableVarName
            // 
            this.tblCellTempTableVarName.Name = "tblCellTempTableVarName";
            this.tblCellTempTableVarName.Size = new System.Drawing.Size(162, 20);
            this.tblCellTempTableVarName.Text = "";
            // 
            // tblCellTempTableVarType
            // 
            this.tblCellTempTableVarType.Name = "tblCellTempTableVarType";
            this.tblCellTempTableVarType.Size = new System.Drawing.Size(162, 20);
            this.tblCellTempTableVarType.Text = "";
            // 
            // tblCellTempTableVarISNull
            // 
            this.tblCellTempTableVarISNull.Name = "tblCellTempTableVarISNull";
            this.tblCellTempTableVarISNull.Size = new System.Drawing.Size(162, 20);
            this.tblCellTempTableVarISNull.Text = "";
            // 
            // tblCellTempTableVarValue
            // 
            this.tblCellTempTableVarValue.Name = "tblCellTempTableVarValue";
            this.tblCellTempTableVarValue.Size = new System.Drawing.Size(162, 20);
            this.tblCellTempTableVarValue.Text = "";
            // 
            // panTempTableVars
            // 
            this.panTempTableVars.Controls.Add(this.xrLabel15);
            this.panTempTableVars.Controls.Add(this.tabTempTableVars);
            this.panTempTableVars.Location = new System.Drawing.Point(0, 155);
            this.panTempTableVars.Name = "panTempTableVars";
            this.panTempTableVars.Size = new System.Drawing.Size(650, 62);
            // 
            // detailtempTable
            // 
            this.detailtempTable.Controls.Add(this.lblTempTable);
            this.detailtempTable.Controls.Add(this.xrTable7);
            this.detailtempTable.Controls.Add(this.ricTexTempTableScript);
            this.detailtempTable.Controls.Add(this.pnlDependency);
            this.detailtempTable.Controls.Add(this.panTempTableVars);
            this.detailtempTable.Height = 222;
            this.detailtempTable.Name = "detailtempTable";
            this.detailtempTable.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.tempTableListDetail_BeforePrint);
            // 
            // tempTableListReports
            // 
            this.tempTableListReports.Bands.Add(this.reportHeadertempTableList);
            this.tempTableListReports.Bands.Add(this.detailtempTable);
            this.tempTableListReports.Name = "tempTableListReports";
            // 
            // xrLabel9
            // 
            this.xrLabel9.Location = new System.Drawing.Point(0, 0);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Size = new System.Drawing.Size(650, 25);
            this.xrLabel9.Text = "Alternatives";
            this.xrLabel9.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            // 
            // ghScenarioListHeader
            // 
            this.ghScenarioListHeader.Controls.Add(this.xrLabel9);
            this.ghScenarioListHeader.Height = 30;
            this.ghScenarioListHeader.Name = "ghScenarioListHeader";
            // 
            // xrTable4
            // 
            this.xrTable4.Location = new System.Drawing.Point(0, 0);
            this.xrTable4.Name = "xrTable4";
            this.xrTable4.Rows.Add(this.xrTableRow27);
            this.xrTable4.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableRow27
            // 
            this.xrTableRow27.Cells.Add(this.xrTableCell12);
            this.xrTableRow27.Cells.Add(this.lblScenarioName);
            this.xrTableRow27.Name = "xrTableRow27";
            this.xrTableRow27.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.Size = new System.Drawing.Size(150, 20);
            this.xrTableCell12.Text = "Scenario:";
            // 
            // lblScenarioName
            // 
            this.lblScenarioName.Name = "lblScenarioName";
            this.lblScenarioName.Size = new System.Drawing.Size(500, 20);
            this.lblScenarioName.Text = "";
            // 
            // DeailScenarioList
            // 
            this.DeailScenarioList.Controls.Add(this.xrTable4);
            this.DeailScenarioList.Height = 25;
            this.DeailScenarioList.Name = "DeailScenarioList";
            this.DeailScenarioList.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.DeailScenarioList_BeforePrint);
            // 
            // lblSQLTextCaption
            // 
            this.lblSQLTextCaption.Location = new System.Drawing.Point(0, 0);
            this.lblSQLTextCaption.Name = "lblSQLTextCaption";
            this.lblSQLTextCaption.Size = new System.Drawing.Size(650, 20);
            this.lblSQLTextCaption.Text = "SQL Text";
            this.lblSQLTextCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            // 
            // lblScenarioSQL
            // 
            this.lblScenarioSQL.Location = new System.Drawing.Point(0, 20);
            this.lblScenarioSQL.Name = "lblScenarioSQL";
            this.lblScenarioSQL.Size = new System.Drawing.Size(650, 40);
            this.lblScenarioSQL.Text = "";
            // 
            // pnlSQLText
            // 
            this.pnlSQLText.Controls.Add(this.lblSQLTextCaption);
            this.pnlSQLText.Controls.Add(this.lblScenarioSQL);
            this.pnlSQLText.Location = new System.Drawing.Point(0, 0);
            this.pnlSQLText.Name = "pnlSQLText";
            this.pnlSQLText.Size = new System.Drawing.Size(650, 60);
            // 
            // SQLTextDetailReportHeader
            // 
            this.SQLTextDetailReportHeader.Height = 0;
            this.SQLTextDetailReportHeader.Name = "SQLTextDetailReportHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.Add(this.pnlSQLText);
            this.Detail.Height = 65;
            this.Detail.Name = "Detail";
            // 
            // SQLTextDetail
            // 
            this.SQLTextDetail.Bands.Add(this.SQLTextDetailReportHeader);
            this.SQLTextDetail.Bands.Add(this.Detail);
            this.SQLTextDetail.Name = "SQLTextDetail";
            // 
            // lblIdxScriptCaption
            // 
            this.lblIdxScriptCaption.Location = new System.Drawing.Point(0, 0);
            this.lblIdxScriptCaption.Name = "lblIdxScriptCaption";
            this.lblIdxScriptCaption.Size = new System.Drawing.Size(650, 20);
            this.lblIdxScriptCaption.Text = "Index Script";
            this.lblIdxScriptCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            // 
            // lblIdxScriptContent
            // 
            this.lblIdxScriptContent.Location = new System.Drawing.Point(0, 20);
            this.lblIdxScriptContent.Name = "lblIdxScriptContent";
            this.lblIdxScriptContent.Size = new System.Drawing.Size(650, 40);
            this.lblIdxScriptContent.Text = "";
            // 
            // pnlIdxScript
            // 
            this.pnlIdxScript.Controls.Add(this.lblIdxScriptCaption);
            this.pnlIdxScript.Controls.Add(this.lblIdxScriptContent);
            this.pnlIdxScript.Location = new System.Drawing.Point(0, 0);
            this.pnlIdxScript.Name = "pnlIdxScript";
            this.pnlIdxScript.Size = new System.Drawing.Size(650, 60);
            // 
            // IndexScriptDetailReportHeader
            // 
            this.IndexScriptDetailReportHeader.Height = 0;
            this.IndexScriptDetailReportHeader.Name = "IndexScriptDetailReportHeader";
            // 
            // Detail1
            // 
            this.Detail1.Controls.Add(this.pnlIdxScript);
            this.Detail1.Height = 65;
            this.Detail1.Name = "Detail1";
            // 
            // IndexScriptDetail
            // 
            this.IndexScriptDetail.Bands.Add(this.IndexScriptDetailReportHeader);
            this.IndexScriptDetail.Bands.Add(this.Detail1);
            this.IndexScriptDetail.Name = "IndexScriptDetail";
            // 
            // subreportScenarioPlan
            // 
            this.subreportScenarioPlan.Location = new System.Drawing.Point(0, 0);
            this.subreportScenarioPlan.Name = "subreportScenarioPlan";
            this.subreportScenarioPlan.Size = new System.Drawing.Size(650, 200);
            // 
            // ExplainPlanDetailReportHeader
            // 
            this.ExplainPlanDetailReportHeader.Height = 0;
            this.ExplainPlanDetailReportHeader.Name = "ExplainPlanDetailReportHeader";
            // 
            // Detail2
            // 
            this.Detail2.Controls.Add(this.subreportScenarioPlan);
            this.Detail2.Height = 205;
            this.Detail2.Name = "Detail2";
            // 
            // ExplainPlanDetail
            // 
            this.ExplainPlanDetail.Bands.Add(this.ExplainPlanDetailReportHeader);
            this.ExplainPlanDetail.Bands.Add(this.Detail2);
            this.ExplainPlanDetail.Name = "ExplainPlanDetail";
            // 
            // lblExeSta
            // 
            this.lblExeSta.Location = new System.Drawing.Point(0, 0);
            this.lblExeSta.Name = "lblExeSta";
            this.lblExeSta.Size = new System.Drawing.Size(650, 20);
            this.lblExeSta.Text = "Execution Statistics";
            this.lblExeSta.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            // 
            // tbRuntimeSta
            // 
            this.tbRuntimeSta.Location = new System.Drawing.Point(0, 22);
            this.tbRuntimeSta.Name = "tbRuntimeSta";
            this.tbRuntimeSta.Rows.Add(this.xrTableRow45);
            this.tbRuntimeSta.Rows.Add(this.xrTableRow1);
            this.tbRuntimeSta.Rows.Add(this.xrTableRow48);
            this.tbRuntimeSta.Rows.Add(this.xrTableRow46);
            this.tbRuntimeSta.Rows.Add(this.xrTableRow47);
            this.tbRuntimeSta.Size = new System.Drawing.Size(650, 100);
            // 
            // xrTableRow45
            // 
            this.xrTableRow45.Cells.Add(this.xrTableCell14);
            this.xrTableRow45.Cells.Add(this.xrTableCell18);
            this.xrTableRow45.Cells.Add(this.xrTableCell64);
            this.xrTableRow45.Name = "xrTableRow45";
            this.xrTableRow45.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell14.Text = "";
            // 
            // xrTableCell18
            // 
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell18.Text = "All Records";
            // 
            // xrTableCell64
            // 
            this.xrTableCell64.Name = "xrTableCell64";
            this.xrTableCell64.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell64.Text = "First Record";
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.Add(this.xrTableCell3);
            this.xrTableRow1.Cells.Add(this.xrTotalElapsedTime_AllRecords);
            this.xrTableRow1.Cells.Add(this.xrTotalElapsedTime_FirstRecord);
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell3.Text = "Total elapsed time";
            // 
            // xrTotalElapsedTime_AllRecords
            // 
            this.xrTotalElapsedTime_AllRecords.Name = "xrTotalElapsedTime_AllRecords";
            this.xrTotalElapsedTime_AllRecords.Size = new System.Drawing.Size(216, 20);
            this.xrTotalElapsedTime_AllRecords.Text = "";
            // 
            // xrTotalElapsedTime_FirstRecord
            // 
            this.xrTotalElapsedTime_FirstRecord.Name = "xrTotalElapsedTime_FirstRecord";
            this.xrTotalElapsedTime_FirstRecord.Size = new System.Drawing.Size(216, 20);
            this.xrTotalElapsedTime_FirstRecord.Text = "";
            // 
            // xrTableRow48
            // 
            this.xrTableRow48.Cells.Add(this.xrTableCell69);
            this.xrTableRow48.Cells.Add(this.xrExecutionElapsedTime_AllRecords);
            this.xrTableRow48.Cells.Add(this.xrExecutionElapsedTime_FirstRecord);
            this.xrTableRow48.Name = "xrTableRow48";
            this.xrTableRow48.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell69
            // 
            this.xrTableCell69.Name = "xrTableCell69";
            this.xrTableCell69.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell69.Text = "Execution elapsed time";
            // 
            // xrExecutionElapsedTime_AllRecords
            // 
            this.xrExecutionElapsedTime_AllRecords.Name = "xrExecutionElapsedTime_AllRecords";
            this.xrExecutionElapsedTime_AllRecords.Size = new System.Drawing.Size(216, 20);
            this.xrExecutionElapsedTime_AllRecords.Text = "";
            // 
            // xrExecutionElapsedTime_FirstRecord
            // 
            this.xrExecutionElapsedTime_FirstRecord.Name = "xrExecutionElapsedTime_FirstRecord";
            this.xrExecutionElapsedTime_FirstRecord.Size = new System.Drawing.Size(216, 20);
            this.xrExecutionElapsedTime_FirstRecord.Text = "";
            // 
            // xrTableRow46
            // 
            this.xrTableRow46.Cells.Add(this.xrTableCell65);
            this.xrTableRow46.Cells.Add(this.xrExecutionCPUTime_AllRecords);
            this.xrTableRow46.Cells.Add(this.xrExecutionCPUTime_FirstRecord);
            this.xrTableRow46.Name = "xrTableRow46";
            this.xrTableRow46.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell65
            // 
            this.xrTableCell65.Name = "xrTableCell65";
            this.xrTableCell65.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell65.Text = "Execution CPU time";
            // 
            // xrExecutionCPUTime_AllRecords
            // 
            this.xrExecutionCPUTime_AllRecords.Name = "xrExecutionCPUTime_AllRecords";
            this.xrExecutionCPUTime_AllRecords.Size = new System.Drawing.Size(216, 20);
            this.xrExecutionCPUTime_AllRecords.Text = "";
            // 
            // xrExecutionCPUTime_FirstRecord
            // 
            this.xrExecutionCPUTime_FirstRecord.Name = "xrExecutionCPUTime_FirstRecord";
            this.xrExecutionCPUTime_FirstRecord.Size = new System.Drawing.Size(216, 20);
            this.xrExecutionCPUTime_FirstRecord.Text = "";
            // 
            // xrTableRow47
            // 
            this.xrTableRow47.Cells.Add(this.xrTableCell67);
            this.xrTableRow47.Cells.Add(this.xrRowCount_AllRecords);
            this.xrTableRow47.Name = "xrTableRow47";
            this.xrTableRow47.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell67
            // 
            this.xrTableCell67.Name = "xrTableCell67";
            this.xrTableCell67.Size = new System.Drawing.Size(325, 20);
            this.xrTableCell67.Text = "Number of records";
            // 
            // xrRowCount_AllRecords
            // 
            this.xrRowCount_AllRecords.Name = "xrRowCount_AllRecords";
            this.xrRowCount_AllRecords.Size = new System.Drawing.Size(325, 20);
            this.xrRowCount_AllRecords.Text = "";
            // 
            // tbSessionSta
            // 
            this.tbSessionSta.Location = new System.Drawing.Point(0, 127);
            this.tbSessionSta.Name = "tbSessionSta";
            this.tbSessionSta.Rows.Add(this.xrTableRow28);
            this.tbSessionSta.Rows.Add(this.xrTableRow29);
            this.tbSessionSta.Rows.Add(this.xrTableRow30);
            this.tbSessionSta.Size = new System.Drawing.Size(650, 60);
            // 
            // xrTableRow28
            // 
            this.xrTableRow28.Cells.Add(this.xrTableCell20);
            this.xrTableRow28.Cells.Add(this.xrTableCell21);
            this.xrTableRow28.Cells.Add(this.xrTableCell28);
            this.xrTableRow28.Name = "xrTableRow28";
            this.xrTableRow28.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell20
            // 
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell20.Text = "";
            // 
            // xrTableCell21
            // 
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell21.Text = "All Records";
            // 
            // xrTableCell28
            // 
            this.xrTableCell28.Name = "xrTableCell28";
            this.xrTableCell28.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell28.Text = "First Record";
            // 
            // xrTableRow29
            // 
            this.xrTableRow29.Cells.Add(this.xrTableCell30);
            this.xrTableRow29.Cells.Add(this.xrComplieElapsedTime_AllRecords);
            this.xrTableRow29.Cells.Add(this.xrCompileElapsedTime_FirstRecord);
            this.xrTableRow29.Name = "xrTableRow29";
            this.xrTableRow29.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell30
            // 
            this.xrTableCell30.Name = "xrTableCell30";
            this.xrTableCell30.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell30.Text = "Compile elapsed time";
            // 
            // xrComplieElapsedTime_AllRecords
            // 
            this.xrComplieElapsedTime_AllRecords.Name = "xrComplieElapsedTime_AllRecords";
            this.xrComplieElapsedTime_AllRecords.Size = new System.Drawing.Size(216, 20);
            this.xrComplieElapsedTime_AllRecords.Text = "";
            // 
            // xrCompileElapsedTime_FirstRecord
            // 
            this.xrCompileElapsedTime_FirstRecord.Name = "xrCompileElapsedTime_FirstRecord";
            this.xrCompileElapsedTime_FirstRecord.Size = new System.Drawing.Size(216, 20);
            this.xrCompileElapsedTime_FirstRecord.Text = "";
            // 
            // xrTableRow30
            // 
            this.xrTableRow30.Cells.Add(this.xrTableCell34);
            this.xrTableRow30.Cells.Add(this.xrComplieCPUTime_AllRecords);
            this.xrTableRow30.Cells.Add(this.xrCompileCPUTime_FirstRecord);
            this.xrTableRow30.Name = "xrTableRow30";
            this.xrTableRow30.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell34
            // 
            this.xrTableCell34.Name = "xrTableCell34";
            this.xrTableCell34.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell34.Text = "Compile CPU time";
            // 
            // xrComplieCPUTime_AllRecords
            // 
            this.xrComplieCPUTime_AllRecords.Name = "xrComplieCPUTime_AllRecords";
            this.xrComplieCPUTime_AllRecords.Size = new System.Drawing.Size(216, 20);
            this.xrComplieCPUTime_AllRecords.Text = "";
            // 
            // xrCompileCPUTime_FirstRecord
            // 
            this.xrCompileCPUTime_FirstRecord.Name = "xrCompileCPUTime_FirstRecord";
            this.xrCompileCPUTime_FirstRecord.Size = new System.Drawing.Size(216, 20);
            this.xrCompileCPUTime_FirstRecord.Text = "";
            // 
            // tbTraceSta
            // 
            this.tbTraceSta.Location = new System.Drawing.Point(0, 192);
            this.tbTraceSta.Name = "tbTraceSta";
            this.tbTraceSta.Rows.Add(this.xrJobTableTitle);
            this.tbTraceSta.Rows.Add(this.xrJobTableRow1);
            this.tbTraceSta.Rows.Add(this.xrJobTableRow2);
            this.tbTraceSta.Rows.Add(this.xrJobTableRow3);
            this.tbTraceSta.Rows.Add(this.xrJobTableRow4);
            this.tbTraceSta.Size = new System.Drawing.Size(650, 100);
            // 
            // xrJobTableTitle
            // 
            this.xrJobTableTitle.Cells.Add(this.xrTableCell4);
            this.xrJobTableTitle.Cells.Add(this.xrTableCell5);
            this.xrJobTableTitle.Cells.Add(this.xrSortOrderTitle);
            this.xrJobTableTitle.Name = "xrJobTableTitle";
            this.xrJobTableTitle.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell4.Text = "";
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Size = new System.Drawing.Size(216, 20);
            this.xrTableCell5.Text = "All Records";
            // 
            // xrSortOrderTitle
            // 
            this.xrSortOrderTitle.Name = "xrSortOrderTitle";
            this.xrSortOrderTitle.Size = new System.Drawing.Size(216, 20);
            this.xrSortOrderTitle.Text = "First Record";
            // 
            // xrJobTableRow1
            // 
            this.xrJobTableRow1.Cells.Add(this.xrScanCount_AllRecords);
            this.xrJobTableRow1.Cells.Add(this.xrScanCount_FirstRecord);
            this.xrJobTableRow1.Name = "xrJobTableRow1";
            this.xrJobTableRow1.Size = new System.Drawing.Size(650, 20);
            // 
            // xrScanCount_AllRecords
            // 
            this.xrScanCount_AllRecords.Name = "xrScanCount_AllRecords";
            this.xrScanCount_AllRecords.Size = new System.Drawing.Size(325, 20);
            this.xrScanCount_AllRecords.Text = "";
            // 
            // xrScanCount_FirstRecord
            // 
            this.xrScanCount_FirstRecord.Name = "xrScanCount_FirstRecord";
            this.xrScanCount_FirstRecord.Size = new System.Drawing.Size(325, 20);
            this.xrScanCount_FirstRecord.Text = "";
            // 
            // xrJobTableRow2
            // 
            this.xrJobTableRow2.Cells.Add(this.xtLogicalReads_StatTilte);
            this.xrJobTableRow2.Cells.Add(this.xrLogicalReads_AllRecords);
            this.xrJobTableRow2.Cells.Add(this.xrLogicalReads_FirstRecord);
            this.xrJobTableRow2.Name = "xrJobTableRow2";
            this.xrJobTableRow2.Size = new System.Drawing.Size(650, 20);
            // 
            // xtLogicalReads_StatTilte
            // 
            this.xtLogicalReads_StatTilte.Name = "xtLogicalReads_StatTilte";
            this.xtLogicalReads_StatTilte.Size = new System.Drawing.Size(216, 20);
            this.xtLogicalReads_StatTilte.Text = "Logical reads";
            // 
            // xrLogicalReads_AllRecords
            // 
            this.xrLogicalReads_AllRecords.Name = "xrLogicalReads_AllRecords";
            this.xrLogicalReads_AllRecords.Size = new System.Drawing.Size(216, 20);
            this.xrLogicalReads_AllRecords.Text = "";
            // 
            // xrLogicalReads_FirstRecord
            // 
            this.xrLogicalReads_FirstRecord.Name = "xrLogicalReads_FirstRecord";
            this.xrLogicalReads_FirstRecord.Size = new System.Drawing.Size(216, 20);
            this.xrLogicalReads_FirstRecord.Text = "";
            // 
            // xrJobTableRow3
            // 
            this.xrJobTableRow3.Cells.Add(this.xrPhysicalReads_StatTilte);
            this.xrJobTableRow3.Cells.Add(this.xrPhysicalReads_AllRecords);
            this.xrJobTableRow3.Cells.Add(this.xrPhysicalReads_FirstRecord);
            this.xrJobTableRow3.Name = "xrJobTableRow3";
            this.xrJobTableRow3.Size = new System.Drawing.Size(650, 20);
            // 
            // xrPhysicalReads_StatTilte
            // 
            this.xrPhysicalReads_StatTilte.Name = "xrPhysicalReads_StatTilte";
            this.xrPhysicalReads_StatTilte.Size = new System.Drawing.Size(216, 20);
            this.xrPhysicalReads_StatTilte.Text = "Physical reads";
            // 
            // xrPhysicalReads_AllRecords
            // 
            this.xrPhysicalReads_AllRecords.Name = "xrPhysicalReads_AllRecords";
            this.xrPhysicalReads_AllRecords.Size = new System.Drawing.Size(216, 20);
            this.xrPhysicalReads_AllRecords.Text = "";
            // 
            // xrPhysicalReads_FirstRecord
            // 
            this.xrPhysicalReads_FirstRecord.Name = "xrPhysicalReads_FirstRecord";
            this.xrPhysicalReads_FirstRecord.Size = new System.Drawing.Size(216, 20);
            this.xrPhysicalReads_FirstRecord.Text = "";
            // 
            // xrJobTableRow4
            // 
            this.xrJobTableRow4.Cells.Add(this.xrAheadValue_StatTilte);
            this.xrJobTableRow4.Cells.Add(this.xrAheadValue_AllRecords);
            this.xrJobTableRow4.Cells.Add(this.xrAheadValue_FirstRecord);
            this.xrJobTableRow4.Name = "xrJobTableRow4";
            this.xrJobTableRow4.Size = new System.Drawing.Size(650, 20);
            // 
            // xrAheadValue_StatTilte
            // 
            this.xrAheadValue_StatTilte.Name = "xrAheadValue_StatTilte";
            this.xrAheadValue_StatTilte.Size = new System.Drawing.Size(216, 20);
            this.xrAheadValue_StatTilte.Text = "Read-ahead reads";
            // 
            // xrAheadValue_AllRecords
            // 
            this.xrAheadValue_AllRecords.Name = "xrAheadValue_AllRecords";
            this.xrAheadValue_AllRecords.Size = new System.Drawing.Size(216, 20);
            this.xrAheadValue_AllRecords.Text = "";
            // 
            // xrAheadValue_FirstRecord
            // 
            this.xrAheadValue_FirstRecord.Name = "xrAheadValue_FirstRecord";
            this.xrAheadValue_FirstRecord.Size = new System.Drawing.Size(216, 20);
            this.xrAheadValue_FirstRecord.Text = "";
            // 
            // xrPanScenarioStatistic
            // 
            this.xrPanScenarioStatistic.Controls.Add(this.lblExeSta);
            this.xrPanScenarioStatistic.Controls.Add(this.tbRuntimeSta);
            this.xrPanScenarioStatistic.Controls.Add(this.tbSessionSta);
            this.xrPanScenarioStatistic.Controls.Add(this.tbTraceSta);
            this.xrPanScenarioStatistic.Location = new System.Drawing.Point(0, 0);
            this.xrPanScenarioStatistic.Name = "xrPanScenarioStatistic";
            this.xrPanScenarioStatistic.Size = new System.Drawing.Size(650, 292);
            // 
            // ExecutionStatisticsDetailReportHeader
            // 
            this.ExecutionStatisticsDetailReportHeader.Height = 0;
            this.ExecutionStatisticsDetailReportHeader.Name = "ExecutionStatisticsDetailReportHeader";
            // 
            // Detail3
            // 
            this.Detail3.Controls.Add(this.xrPanScenarioStatistic);
            this.Detail3.Height = 297;
            this.Detail3.Name = "Detail3";
            // 
            // ExecutionStatisticsDetail
            // 
            this.ExecutionStatisticsDetail.Bands.Add(this.ExecutionStatisticsDetailReportHeader);
            this.ExecutionStatisticsDetail.Bands.Add(this.Detail3);
            this.ExecutionStatisticsDetail.Name = "ExecutionStatisticsDetail";
            // 
            // xrRichCursor
            // 
            this.xrRichCursor.Location = new System.Drawing.Point(0, 0);
            this.xrRichCursor.Name = "xrRichCursor";
            this.xrRichCursor.Size = new System.Drawing.Size(650, 30);
            // 
            // CursorDetailReportHeader
            // 
            this.CursorDetailReportHeader.Height = 0;
            this.CursorDetailReportHeader.Name = "CursorDetailReportHeader";
            // 
            // Detail4
            // 
            this.Detail4.Controls.Add(this.xrRichCursor);
            this.Detail4.Height = 35;
            this.Detail4.Name = "Detail4";
            // 
            // CursorDetail
            // 
            this.CursorDetail.Bands.Add(this.CursorDetailReportHeader);
            this.CursorDetail.Bands.Add(this.Detail4);
            this.CursorDetail.Name = "CursorDetail";
            // 
            // xrLabel11
            // 
            this.xrLabel11.Location = new System.Drawing.Point(0, 0);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Size = new System.Drawing.Size(650, 20);
            this.xrLabel11.Text = "Bind Variables";
            this.xrLabel11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            // 
            // xrTabBindVars
            // 
            this.xrTabBindVars.Location = new System.Drawing.Point(0, 22);
            this.xrTabBindVars.Name = "xrTabBindVars";
            this.xrTabBindVars.Rows.Add(this.xrTableRow42);
            this.xrTabBindVars.Rows.Add(this.xrTableRow44);
            this.xrTabBindVars.Size = new System.Drawing.Size(650, 40);
            // 
            // xrTableRow42
            // 
            this.xrTableRow42.Cells.Add(this.xrTableCell32);
            this.xrTableRow42.Cells.Add(this.xrTableCell36);
            this.xrTableRow42.Cells.Add(this.xrTableCell43);
            this.xrTableRow42.Cells.Add(this.tabCellVarValueTitle);
            this.xrTableRow42.Name = "xrTableRow42";
            this.xrTableRow42.Size = new System.Drawing.Size(650, 20);
            // 
            // xrTableCell32
            // 
            this.xrTableCell32.Name = "xrTableCell32";
            this.xrTableCell32.Size = new System.Drawing.Size(162, 20);
            this.xrTableCell32.Text = "Name";
            // 
            // xrTableCell36
            // 
            this.xrTableCell36.Name = "xrTableCell36";
            this.xrTableCell36.Size = new System.Drawing.Size(162, 20);
            this.xrTableCell36.Text = "Type";
            // 
            // xrTableCell43
            // 
            this.xrTableCell43.Name = "xrTableCell43";
            this.xrTableCell43.Size = new System.Drawing.Size(162, 20);
            this.xrTableCell43.Text = "Null";
            // 
            // tabCellVarValueTitle
            // 
            this.tabCellVarValueTitle.Name = "tabCellVarValueTitle";
            this.tabCellVarValueTitle.Size = new System.Drawing.Size(162, 20);
            this.tabCellVarValueTitle.Text = "Value";
            // 
            // xrTableRow44
            // 
            this.xrTableRow44.Cells.Add(this.tabCellVarName);
            this.xrTableRow44.Cells.Add(this.tabCellVarType);
            this.xrTableRow44.Cells.Add(this.tabCellNullValue);
            this.xrTableRow44.Cells.Add(this.tabCellVarValue);
            this.xrTableRow44.Name = "xrTableRow44";
            this.xrTableRow44.Size = new System.Drawing.Size(650, 20);
            // 
            // tabCellVarName
            // 
            this.tabCellVarName.Name = "tabCellVarName";
            this.tabCellVarName.Size = new System.Drawing.Size(162, 20);
            this.tabCellVarName.Text = "";
            // 
            // tabCellVarType
            // 
            this.tabCellVarType.Name = "tabCellVarType";
            this.tabCellVarType.Size = new System.Drawing.Size(162, 20);
            this.tabCellVarType.Text = "";
            // 
            // tabCellNullValue
            // 
            this.tabCellNullValue.Name = "tabCellNullValue";
            this.tabCellNullValue.Size = new System.Drawing.Size(162, 20);
            this.tabCellNullValue.Text = "";
            // 
            // tabCellVarValue
            // 
            this.tabCellVarValue.Name = "tabCellVarValue";
            this.tabCellVarValue.Size = new System.Drawing.Size(162, 20);
            this.tabCellVarValue.Text = "";
            // 
            // xrPanBindVars
            // 
            this.xrPanBindVars.Controls.Add(this.xrLabel11);
            this.xrPanBindVars.Controls.Add(this.xrTabBindVars);
            this.xrPanBindVars.Location = new System.Drawing.Point(0, 0);
            this.xrPanBindVars.Name = "xrPanBindVars";
            this.xrPanBindVars.Size = new System.Drawing.Size(650, 62);
            // 
            // VariablesDetailReportHeader
            // 
            this.VariablesDetailReportHeader.Height = 0;
            this.VariablesDetailReportHeader.Name = "VariablesDetailReportHeader";
            // 
            // Detail5
            // 
            this.Detail5.Controls.Add(this.xrPanBindVars);
            this.Detail5.Height = 67;
            this.Detail5.Name = "Detail5";
            // 
            // VariablesDetail
            // 
            this.VariablesDetail.Bands.Add(this.VariablesDetailReportHeader);
            this.VariablesDetail.Bands.Add(this.Detail5);
            this.VariablesDetail.Name = "VariablesDetail";
            // 
            // detScenarioList
            // 
            this.detScenarioList.Bands.Add(this.ghScenarioListHeader);
            this.detScenarioList.Bands.Add(this.DeailScenarioList);
            this.detScenarioList.Bands.Add(this.SQLTextDetail);
            this.detScenarioList.Bands.Add(this.IndexScriptDetail);
            this.detScenarioList.Bands.Add(this.ExplainPlanDetail);
            this.detScenarioList.Bands.Add(this.ExecutionStatisticsDetail);
            this.detScenarioList.Bands.Add(this.CursorDetail);
            this.detScenarioList.Bands.Add(this.VariablesDetail);
            this.detScenarioList.Name = "detScenarioList";
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.Height = 100;
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.Height = 100;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // frmResolutionReport
            // 
            this.Bands.Add(this.topMarginBand1);
            this.Bands.Add(this.ReportHeader);
            this.Bands.Add(this.ghReslutionSummary);
            this.Bands.Add(this.DetailMain);
            this.Bands.Add(this.detSummary);
            this.Bands.Add(this.detOptimizeDetail);
            this.Bands.Add(this.detIndexDetail);
            this.Bands.Add(this.detPlanGuideDetail);
            this.Bands.Add(this.detCompareGraph);
            this.Bands.Add(this.drtCompareGraph_AllRecord);
            this.Bands.Add(this.drtCompareGraph_FirstRecord);
            this.Bands.Add(this.detOrgAndBest);
            this.Bands.Add(this.tempTableListReports);
            this.Bands.Add(this.detScenarioList);
            this.Bands.Add(this.bottomMarginBand1);
            this.Margins = new System.Drawing.Printing.Margins(100, 100, 100, 100);

        }

        #endregion
    }
}
