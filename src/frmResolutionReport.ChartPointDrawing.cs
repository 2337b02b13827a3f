/*
 * Helpers and chart event handlers for a report that compares an original query scenario with the
 * best alternative one. The CustomDrawSeriesPoint handlers rewrite point labels. Count charts show
 * their first value with digit grouping. Time charts with a DateTime value scale find the scenario
 * from the point's argument and format the session's stored value, read as milliseconds, as a
 * duration string. The improvement chart handler turns some bars of its second series grey,
 * depending on how the original and best alternative values compare. The formatting helpers return
 * an empty string for negative input, and the handlers read session and name fields that must be
 * set before the charts draw.
 */
namespace ZenmeMex.SQLSvr.SQLLab
{
    using DevExpress.XtraCharts;
    using DevExpress.XtraReports.UI;
    using ZenmeMex.Common.DevExpressCtrls;
    using System;
    using System.Drawing;
    using System.Drawing.Printing;

    public partial class frmResolutionReport : DevExpressXtraReport
    {
        /// <summary>
        /// Only resets the lblOriginalBest caption to FOriginalStr; no chart series or other labels
        /// are touched here.
        /// </summary>
        public void ClearResolutionChart()
        {
            this.lblOriginalBest.Text = FOriginalStr;
        }

        /// <summary>
        /// Widens an int to double, which is exact for every int value.
        /// </summary>
        private double ConvertToDouble(int obj)
        {
            return Convert.ToDouble(obj);
        }

        /// <summary>
        /// Keeps only strictly positive values: -3.5 and 0.0 both give 0.0, and NaN also gives 0.0
        /// because the comparison is false.
        /// </summary>
        private double ConvertToValidData(double aValue)
        {
            var num = 0.0;
            if (aValue > 0.0)
            {
                num = aValue;
            }
            return num;
        }

        /// <summary>
        /// Returns the original value minus the compared one for the chosen goal, as text in the
        /// current culture, so a positive result means compareSce is lower. For example,
        /// LogicalReads of 1200 and 900 give "300". A goal with no matching case leaves the empty
        /// string.
        /// </summary>
        private string CalculateTimeImprovement(TExeOptimizationGoal agoal, Scenario orgSce, Scenario compareSce)
        {
            var str = string.Empty;
            switch (agoal)
            {
                case TExeOptimizationGoal.LogicalReads:
                    str = Convert.ToString((orgSce.LogicalReads - compareSce.LogicalReads));
                    break;

                case TExeOptimizationGoal.PhysicalReads:
                    str = Convert.ToString((orgSce.PhysicalReads - compareSce.PhysicalReads));
                    break;

                case TExeOptimizationGoal.ReadAheadReads:
                    str = Convert.ToString((orgSce.AheadReads - compareSce.AheadReads));
                    break;

                case TExeOptimizationGoal.TotalElapsedTime:
                    str = Convert.ToString((orgSce.TotalElapsedTime - compareSce.TotalElapsedTime));
                    break;

                case TExeOptimizationGoal.ExecutionElapsedTime:
                    str = Convert.ToString((orgSce.ExecutionElapsedTime - compareSce.ExecutionElapsedTime));
                    break;

                case TExeOptimizationGoal.ExecutionCPUTime:
                    str = Convert.ToString((orgSce.ExecutionCPUTime - compareSce.ExecutionCPUTime));
                    break;

                case TExeOptimizationGoal.CompileCPUTime:
                    str = Convert.ToString((orgSce.CompileCPUTime - compareSce.CompileCPUTime));
                    break;

                case TExeOptimizationGoal.CompileElapsedTime:
                    str = Convert.ToString((orgSce.CompileElapsedTime - compareSce.CompileElapsedTime));
                    break;

                case TExeOptimizationGoal.Scans:
                    str = Convert.ToString((orgSce.ScanCount - compareSce.ScanCount));
                    break;

                case TExeOptimizationGoal.LogicalReads_First:
                    str = Convert.ToString((orgSce.LogicalReads_FirstRecord - compareSce.LogicalReads_FirstRecord));
                    break;

                case TExeOptimizationGoal.PhysicalReads_First:
                    str = Convert.ToString((orgSce.PhysicalReads_FirstRecord - compareSce.PhysicalReads_FirstRecord));
                    break;

                case TExeOptimizationGoal.ReadAheadReads_First:
                    str = Convert.ToString((orgSce.AheadReads_FirstRecord - compareSce.AheadReads_FirstRecord));
                    break;

                case TExeOptimizationGoal.TotalElapsedTime_First:
                    str = Convert.ToString((orgSce.TotalElapsedTime_FirstRecord - compareSce.TotalElapsedTime_FirstRecord));
                    break;

                case TExeOptimizationGoal.ExecutionElapsedTime_First:
                    str = Convert.ToString((orgSce.ExecutionElapsedTime_FirstRecord - compareSce.ExecutionElapsedTime_FirstRecord));
                    break;

                case TExeOptimizationGoal.ExecutionCPUTime_First:
                    str = Convert.ToString((orgSce.ExecutionCPUTime_FirstRecord - compareSce.ExecutionCPUTime_FirstRecord));
                    break;

                case TExeOptimizationGoal.CompileCPUTime_First:
                    str = Convert.ToString((orgSce.CompileCPUTime_FirstRecord - compareSce.CompileCPUTime_FirstRecord));
                    break;

                case TExeOptimizationGoal.CompileElapsedTime_First:
                    str = Convert.ToString((orgSce.CompileElapsedTime_FirstRecord - compareSce.CompileElapsedTime_FirstRecord));
                    break;

                case TExeOptimizationGoal.Scans_First:
                    str = Convert.ToString((orgSce.ScanCount_FirstRecord - compareSce.ScanCount_FirstRecord));
                    break;
            }
            return str;
        }

        /// <summary>
        /// N0 rounds to a whole number and adds the culture's group separators, so 12345.6 shows as
        /// "12,346" under en-US. Only the first value of the point is used.
        /// </summary>
        private void chtAheadReads_All_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            e.LabelText = e.SeriesPoint.Values[0].ToString("N0");
        }

        private void chtAheadReads_First_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            e.LabelText = e.SeriesPoint.Values[0].ToString("N0");
        }

        /// <summary>
        /// Labels are replaced only on a DateTime value scale; otherwise the chart's default label
        /// stays. The argument is tested against the original name first, then the best
        /// alternative's, and a point matching neither keeps its default label.
        /// </summary>
        private void chtExecTimeElapsed_All_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            if (e.Series.ValueScaleType == DevExpress.XtraCharts.ScaleType.DateTime)
            {
                if (this.FOriginalScenarioName.Equals(e.SeriesPoint.Argument))
                {
                    e.LabelText = this.DataToDateFormartString(this.FCurrentSession.OriginalScenario.ExecutionElapsedTime);
                }
                else if (this.FBestAltScenarioName.Equals(e.SeriesPoint.Argument))
                {
                    e.LabelText = this.DataToDateFormartString(this.FCurrentSession.BestScenario.ExecutionElapsedTime);
                }
            }
        }

        /// <summary>
        /// Same matching as the all-records handler, but it reads the first-record elapsed times
        /// from the session's scenarios.
        /// </summary>
        private void chtExecTimeElapsed_First_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            if (e.Series.ValueScaleType == DevExpress.XtraCharts.ScaleType.DateTime)
            {
                if (this.FOriginalScenarioName.Equals(e.SeriesPoint.Argument))
                {
                    e.LabelText = this.DataToDateFormartString(this.FCurrentSession.OriginalScenario.ExecutionElapsedTime_FirstRecord);
                }
                else if (this.FBestAltScenarioName.Equals(e.SeriesPoint.Argument))
                {
                    e.LabelText = this.DataToDateFormartString(this.FCurrentSession.BestScenario.ExecutionElapsedTime_FirstRecord);
                }
            }
        }

        /// <summary>
        /// Only points of the series at index 1 can be recolored, and each FChart_Imp_Point_* field
        /// must be a valid point index in that series. Each of the three checks runs on its own,
        /// and a matching one paints the bar RGB(164,164,164) grey through the chart's
        /// ChangeBarPointColor.
        /// </summary>
        private void chtImprovement_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            if (e.Series == this.chtImprovement.Series[1])
            {
                // Greys the total-elapsed-time bar when the original time is not greater than the
                // best alternative's, for example 800 against 950.
                if ((this.FOriginalTotalElapsedTime <= this.FBestAltTotalElapsedTime) && (e.SeriesPoint == this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_TotalElapsedTime]))
                {
                    this.chtImprovement.ChangeBarPointColor(e.SeriesDrawOptions as DevExpress.XtraCharts.BarDrawOptions, Color.FromArgb(0xa4, 0xa4, 0xa4));
                }
                if ((this.FOriginalTotalElapsedTime <= this.FBestAltExecutionElapsedTime) && (e.SeriesPoint == this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_ExecuteElapsedTime]))
                {
                    this.chtImprovement.ChangeBarPointColor(e.SeriesDrawOptions as DevExpress.XtraCharts.BarDrawOptions, Color.FromArgb(0xa4, 0xa4, 0xa4));
                }
                // Same greying for the execution CPU time bar, using the CPU time fields of both
                // scenarios.
                if ((this.FOriginalExecutionCPUTime <= this.FBestAltExecutionCPUTime) && (e.SeriesPoint == this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_ExecutionCPUTime]))
                {
                    this.chtImprovement.ChangeBarPointColor(e.SeriesDrawOptions as DevExpress.XtraCharts.BarDrawOptions, Color.FromArgb(0xa4, 0xa4, 0xa4));
                }
            }
        }

        private void chtLogicalReads_All_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            e.LabelText = e.SeriesPoint.Values[0].ToString("N0");
        }

        private void chtLogicalReads_First_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            e.LabelText = e.SeriesPoint.Values[0].ToString("N0");
        }

        private void chtPhysicalReads_All_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            e.LabelText = e.SeriesPoint.Values[0].ToString("N0");
        }

        private void chtPhysicalReads_First_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            e.LabelText = e.SeriesPoint.Values[0].ToString("N0");
        }

        private void chtScans_All_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            e.LabelText = e.SeriesPoint.Values[0].ToString("N0");
        }

        private void chtScans_First_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            e.LabelText = e.SeriesPoint.Values[0].ToString("N0");
        }

        /// <summary>
        /// Uses the same name matching as the execution-time handlers, but labels points with total
        /// elapsed time over all records.
        /// </summary>
        private void chtTotalTime_All_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            if (e.Series.ValueScaleType == DevExpress.XtraCharts.ScaleType.DateTime)
            {
                if (this.FOriginalScenarioName.Equals(e.SeriesPoint.Argument))
                {
                    e.LabelText = this.DataToDateFormartString(this.FCurrentSession.OriginalScenario.TotalElapsedTime);
                }
                else if (this.FBestAltScenarioName.Equals(e.SeriesPoint.Argument))
                {
                    e.LabelText = this.DataToDateFormartString(this.FCurrentSession.BestScenario.TotalElapsedTime);
                }
            }
        }

        /// <summary>
        /// First-record variant of the total time labels, read from the *_FirstRecord fields.
        /// </summary>
        private void chtTotalTime_First_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            if (e.Series.ValueScaleType == DevExpress.XtraCharts.ScaleType.DateTime)
            {
                if (this.FOriginalScenarioName.Equals(e.SeriesPoint.Argument))
                {
                    e.LabelText = this.DataToDateFormartString(this.FCurrentSession.OriginalScenario.TotalElapsedTime_FirstRecord);
                }
                else if (this.FBestAltScenarioName.Equals(e.SeriesPoint.Argument))
                {
                    e.LabelText = this.DataToDateFormartString(this.FCurrentSession.BestScenario.TotalElapsedTime_FirstRecord);
                }
            }
        }

        /// <summary>
        /// Turns a fraction into a percentage clamped to [0, 100]: 0.256m gives 25.6, 1.3m gives
        /// 100 and -0.1m gives 0.
        /// </summary>
        private float ConvertToPecent(decimal aValue)
        {
            // The decimal becomes a float before scaling, so very precise fractions lose digits
            // beyond float precision.
            var single = decimal.ToSingle(aValue) * 100f;
            single = (single > 100f) ? 100f : single;
            single = (single < 0f) ? 0f : single;
            return single;
        }

        /// <summary>
        /// Chains the millisecond-to-TimeSpan conversion with the TimeSpan formatter. For example,
        /// 1500 becomes 15,000,000 ticks (1.5 s) before formatting, and a negative input ends as an
        /// empty string.
        /// </summary>
        private string DataToDateFormartString(double aValue)
        {
            return this.DataToString(this.DataToTimeSpan(aValue));
        }

        /// <summary>
        /// Two decimal places: 3.14159 gives "3.14", and any negative value gives an empty string.
        /// </summary>
        private string DataToString(double aValue)
        {
            var str = string.Empty;
            if (aValue >= 0.0)
            {
                str = aValue.ToString("F2");
            }
            return str;
        }

        /// <summary>
        /// Digit-grouped whole number; negative input gives an empty string instead of a number.
        /// </summary>
        private string DataToString(int aValue)
        {
            var str = string.Empty;
            if (aValue >= 0)
            {
                str = aValue.ToString("N0");
            }
            return str;
        }

        private string DataToString(TimeSpan aValue)
        {
            var str = string.Empty;
            // Negative durations give an empty string; zero and above go to the shared
            // TSqlsvrCommon formatter.
            if (aValue.Ticks >= 0)
            {
                str = ZenmeMex.SQLSvr.Common.TSqlsvrCommon.ConvertToFormateDateTimeStr(aValue);
            }
            return str;
        }

        /// <summary>
        /// One millisecond is 10,000 ticks. The cast to long drops the fraction before multiplying,
        /// so 12.9 becomes 12 ms, which is 120,000 ticks.
        /// </summary>
        private TimeSpan DataToTimeSpan(double aValue)
        {
            return new TimeSpan(10000L * (long)aValue);
        }

        /// <summary>
        /// Uses the label's current Text as a composite format string and puts the long date form
        /// of the current local date into its {0} placeholder. Because Text is overwritten, a later
        /// print finds the date already in place rather than the placeholder. Braces in the text
        /// that are not a valid placeholder make string.Format throw.
        /// </summary>
        private void lblDateValue_BeforePrint(object sender, PrintEventArgs e)
        {
            this.lblDateValue.Text = string.Format(this.lblDateValue.Text, DateTime.Now.ToLongDateString());
        }
    }
}
