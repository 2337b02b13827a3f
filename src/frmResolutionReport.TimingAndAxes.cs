/*
 * Fills the resolution report's comparison of an original scenario against the best alternative,
 * as text, progress bars and chart points. The timing band's before-print handler works through
 * three time measures, plus an optional goal-based row, in one pattern: it writes both values,
 * draws the original as the full reference bar and the best relative to it, and computes saved and
 * improvement figures. It then writes percent-of-original values into fixed points of the
 * improvement chart. The detail graph handler rebuilds the per-record bar charts on every print.
 * For its two time charts, one display unit is chosen from the original value, and both the axis
 * suffix and the point values use it.
 */
using System;

using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;

using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.Common;
using ZenmeMex.Common.DevExpressCtrls;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.SQLWorkload;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class frmResolutionReport : DevExpressXtraReport
    {
        #region | Private Methods |

        /// <summary>
        /// Runs before the timing band prints and fills it from the report's session and timing
        /// fields. It needs both an original scenario and a best alternative. Without them it
        /// blanks the time labels, empties the improvement chart and hides the time bars.
        /// </summary>
        private void detElapTime_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The full comparison runs only when all three conditions hold. Otherwise the else
            // branch below resets the band so that values from an earlier print are not shown.
            if (FCurrentSession != null && FCurrentSession.OriginalScenario != null && FHasBestScenario)
            {
                TimeSpan orgTotalElapsedTimeTimeSpan, orgExecutionElapsedTimeTimeSpan, orgExecutionCPUTimeTimeSpan;
                TimeSpan bestTotalElapsedTimeTimeSpan, bestExecutionElapsedTimeTimeSpan, bestExecutionCPUTimeTimeSpan;

                String aSaved = string.Empty;

                // The six fields are converted once here. The TimeSpans drive the formatted text,
                // the zero checks and the chart ratios below, while the improvement tests compare
                // the raw fields directly.
                orgTotalElapsedTimeTimeSpan = TSqlsvrCommon.ConvertToTimeSpan(Convert.ToInt64(this.FOriginalTotalElapsedTime));
                orgExecutionElapsedTimeTimeSpan = TSqlsvrCommon.ConvertToTimeSpan(Convert.ToInt64(this.FOriginalExecutionElapsedTime));
                orgExecutionCPUTimeTimeSpan = TSqlsvrCommon.ConvertToTimeSpan(Convert.ToInt64(this.FOriginalExecutionCPUTime));

                bestTotalElapsedTimeTimeSpan = TSqlsvrCommon.ConvertToTimeSpan(Convert.ToInt64(this.FBestAltTotalElapsedTime));
                bestExecutionElapsedTimeTimeSpan = TSqlsvrCommon.ConvertToTimeSpan(Convert.ToInt64(this.FBestAltExecutionElapsedTime));
                bestExecutionCPUTimeTimeSpan = TSqlsvrCommon.ConvertToTimeSpan(Convert.ToInt64(this.FBestAltExecutionCPUTime));

                // Makes all eight bars visible, the two best-criterion bars included. The else
                // branch hides only the six time bars.
                this.pbImpOrgTotalElapsedTime.Visible = this.pbImpOrgExecutionElapsedTime.Visible = this.pbImpOrgExecutionCPUTime.Visible =
                    this.pbImpBestTotalElapsedTime.Visible = this.pbImpBestExecutionElapsedTime.Visible = this.pbImpBestExecutionCPUTime.Visible =
                    this.pbOriBestCriterion.Visible = this.pbBestBestCriterion.Visible = true;

                this.xrTotalElapsedTimeOriValue.Text = TSqlsvrCommon.ConvertToFormateDateTimeStr(orgTotalElapsedTimeTimeSpan);
                this.xrTotalElapsedTimeBestValue.Text = TSqlsvrCommon.ConvertToFormateDateTimeStr(bestTotalElapsedTimeTimeSpan);
                // The original bar is the reference: full at MaxValue when there is any time, and
                // empty when the original time is zero seconds.
                this.pbImpOrgTotalElapsedTime.Position = (orgTotalElapsedTimeTimeSpan.TotalSeconds == 0) ? 0 : pbImpOrgTotalElapsedTime.MaxValue;
                // The best bar's length is the best time as a percentage of the original, taken
                // from GetPercent and passed through ConvertToPecent to give a bar position.
                this.pbImpBestTotalElapsedTime.Position = ConvertToPecent(TSqlsvrCommon.GetPercent(new Decimal(this.FBestAltTotalElapsedTime), new Decimal(this.FOriginalTotalElapsedTime)));
                //Calculate Improvement
                if (this.FBestAltTotalElapsedTime < this.FOriginalTotalElapsedTime)
                {
                    // A best time of zero or less skips the ratio call below. The saved label
                    // takes GetPercent's text for 1 against 1, the improvement label shows
                    // C_NoImprovement, and the bar colour is left unchanged.
                    if (this.FBestAltTotalElapsedTime <= 0)
                    {
                        TSqlsvrCommon.GetPercent(new Decimal(1), new Decimal(1), ref aSaved);
                        this.xrImpElapsedTimeSavedValue.Text = aSaved;
                        this.xrImpElapsedTimeOfImprovementValue.Text = C_NoImprovement;
                    }
                    else
                    {
                        // The saved text is the absolute difference taken against the original.
                        // GetPercent hands its formatted text back through aSaved.
                        TSqlsvrCommon.GetPercent(new Decimal(Math.Abs(this.FBestAltTotalElapsedTime - this.FOriginalTotalElapsedTime)),
                                                                    new Decimal(this.FOriginalTotalElapsedTime), ref aSaved);
                        this.xrImpElapsedTimeSavedValue.Text = aSaved;
                        // The improvement figure is GetPercent of original against best, rounded
                        // to two decimals with midpoints away from zero, so 2.345 becomes 2.35.
                        // This call also overwrites aSaved, which is why the saved label is
                        // assigned on the line before it.
                        this.xrImpElapsedTimeOfImprovementValue.Text = Decimal.Round(TSqlsvrCommon.GetPercent(new Decimal(this.FOriginalTotalElapsedTime), new Decimal(this.FBestAltTotalElapsedTime), ref aSaved), 2,
                            MidpointRounding.AwayFromZero).ToString();
                        // The best bar takes the best-alternative colour only when the alternative
                        // is strictly faster and its time is above zero.
                        this.pbImpBestTotalElapsedTime.ForeColor = TCommon.Color_BestAlternative;
                    }
                }
                else
                {
                    // When the best time is equal to or slower than the original, both labels show
                    // the not-applicable text and the bar takes the slower colour.
                    this.xrImpElapsedTimeSavedValue.Text = this.xrImpElapsedTimeOfImprovementValue.Text = rcString.ResolutionReport_NA;
                    this.pbImpBestTotalElapsedTime.ForeColor = TCommon.Color_SlowerAlternative;
                }



                // The execution elapsed time row repeats the total elapsed time pattern. Its saved
                // and improvement labels are the FirstRow ones.
                this.xrExecutionElapsedTimeOriValue.Text = TSqlsvrCommon.ConvertToFormateDateTimeStr(orgExecutionElapsedTimeTimeSpan);
                this.xrExecutionElapsedTimeBestValue.Text = TSqlsvrCommon.ConvertToFormateDateTimeStr(bestExecutionElapsedTimeTimeSpan);
                this.pbImpOrgExecutionElapsedTime.Position = (orgExecutionElapsedTimeTimeSpan.TotalSeconds == 0) ? 0 : pbImpOrgExecutionElapsedTime.MaxValue;
                this.pbImpBestExecutionElapsedTime.Position = ConvertToPecent(TSqlsvrCommon.GetPercent(new Decimal(this.FBestAltExecutionElapsedTime), new Decimal(this.FOriginalExecutionElapsedTime)));

                if (this.FBestAltExecutionElapsedTime < this.FOriginalExecutionElapsedTime)
                {
                    if (this.FBestAltExecutionElapsedTime <= 0)
                    {
                        TSqlsvrCommon.GetPercent(new Decimal(1), new Decimal(1), ref aSaved);
                        this.xrImpFirstRowElapsedTimeSavedValue.Text = aSaved;
                        this.xrImpFirstRowElapsedTimeOfImprovementValue.Text = C_NoImprovement;
                    }
                    else
                    {
                        TSqlsvrCommon.GetPercent(new Decimal(Math.Abs(this.FBestAltExecutionElapsedTime - this.FOriginalExecutionElapsedTime)),
                                                                    new Decimal(this.FOriginalExecutionElapsedTime), ref aSaved);
                        this.xrImpFirstRowElapsedTimeSavedValue.Text = aSaved;
                        this.xrImpFirstRowElapsedTimeOfImprovementValue.Text = Decimal.Round(TSqlsvrCommon.GetPercent(new Decimal(this.FOriginalExecutionElapsedTime), new Decimal(this.FBestAltExecutionElapsedTime), ref aSaved), 2,
                            MidpointRounding.AwayFromZero).ToString();
                        this.pbImpBestExecutionElapsedTime.ForeColor = TCommon.Color_BestAlternative;
                    }
                }
                else
                {
                    this.xrImpFirstRowElapsedTimeSavedValue.Text = this.xrImpFirstRowElapsedTimeOfImprovementValue.Text = rcString.ResolutionReport_NA;
                    this.pbImpBestExecutionElapsedTime.ForeColor = TCommon.Color_SlowerAlternative;
                }

                // The execution CPU time row follows the same pattern again, writing to the
                // TotalCPU labels.
                this.xrExecutionCPUTimeOriValue.Text = TSqlsvrCommon.ConvertToFormateDateTimeStr(orgExecutionCPUTimeTimeSpan);
                this.xrExecutionCPUTimeBestValue.Text = TSqlsvrCommon.ConvertToFormateDateTimeStr(bestExecutionCPUTimeTimeSpan);
                this.pbImpOrgExecutionCPUTime.Position = (orgExecutionCPUTimeTimeSpan.TotalSeconds == 0) ? 0 : pbImpOrgExecutionCPUTime.MaxValue;
                this.pbImpBestExecutionCPUTime.Position = ConvertToPecent(TSqlsvrCommon.GetPercent(new Decimal(this.FBestAltExecutionCPUTime), new Decimal(this.FOriginalExecutionCPUTime)));

                if (this.FBestAltExecutionCPUTime < this.FOriginalExecutionCPUTime)
                {
                    if (this.FBestAltExecutionCPUTime <= 0)
                    {
                        TSqlsvrCommon.GetPercent(new Decimal(1), new Decimal(1), ref aSaved);
                        this.xrImpTotalCPUSavedValue.Text = aSaved;
                        this.xrImpTotalCPUOfImprovementvalue.Text = C_NoImprovement;
                    }
                    else
                    {
                        TSqlsvrCommon.GetPercent(new Decimal(Math.Abs(this.FBestAltExecutionCPUTime - this.FOriginalExecutionCPUTime)),
                                                                    new Decimal(this.FOriginalExecutionCPUTime), ref aSaved);
                        this.xrImpTotalCPUSavedValue.Text = aSaved;
                        this.xrImpTotalCPUOfImprovementvalue.Text = Decimal.Round(TSqlsvrCommon.GetPercent(new Decimal(this.FOriginalExecutionCPUTime), new Decimal(this.FBestAltExecutionCPUTime), ref aSaved), 2,
                            MidpointRounding.AwayFromZero).ToString();
                        this.pbImpBestExecutionCPUTime.ForeColor = TCommon.Color_BestAlternative;
                    }
                }
                else
                {
                    this.xrImpTotalCPUSavedValue.Text = this.xrImpTotalCPUOfImprovementvalue.Text = rcString.ResolutionReport_NA;
                    this.pbImpBestExecutionCPUTime.ForeColor = TCommon.Color_SlowerAlternative;
                }

                // Points are written at fixed indexes held in the FChart_Imp_Point fields, so
                // those points must already exist in both series. Series 0 holds the reference
                // value: 100, or 0 when the original time is zero.
                this.chtImprovement.Series[0].Points[this.FChart_Imp_Point_TotalElapsedTime].Values[0] = (orgTotalElapsedTimeTimeSpan.TotalSeconds == 0) ? 0 : 100;
                if (orgTotalElapsedTimeTimeSpan.TotalSeconds == 0)
                {
                    // When the original time is zero there is no ratio to take. The best point
                    // becomes 0, or the best seconds times 100, so 0.5 s plots as 50 and 3 s plots
                    // as 300, which can exceed the reference.
                    if (bestTotalElapsedTimeTimeSpan.TotalSeconds == 0)
                        this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_TotalElapsedTime].Values[0] = 0;
                    else
                        this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_TotalElapsedTime].Values[0] = bestTotalElapsedTimeTimeSpan.TotalSeconds * 100;
                }
                else
                {
                    // With a nonzero original, a faster best plots as a percentage of it: 8 s
                    // against 2 s gives 2 / 8 * 100 = 25. An equal or slower best is clamped to
                    // 100, so it never plots above the reference.
                    if (orgTotalElapsedTimeTimeSpan.TotalSeconds > bestTotalElapsedTimeTimeSpan.TotalSeconds)
                        this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_TotalElapsedTime].Values[0] = bestTotalElapsedTimeTimeSpan.TotalSeconds / orgTotalElapsedTimeTimeSpan.TotalSeconds * 100;
                    else
                        this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_TotalElapsedTime].Values[0] = 100;
                }

                // The execution elapsed time chart point uses the same reference-and-ratio rules
                // on its own index.
                this.chtImprovement.Series[0].Points[this.FChart_Imp_Point_ExecuteElapsedTime].Values[0] = (orgExecutionElapsedTimeTimeSpan.TotalSeconds == 0) ? 0 : 100;
                if (orgExecutionElapsedTimeTimeSpan.TotalSeconds == 0)
                {
                    if (bestExecutionElapsedTimeTimeSpan.TotalSeconds == 0)
                        this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_ExecuteElapsedTime].Values[0] = 0;
                    else
                        this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_ExecuteElapsedTime].Values[0] = bestExecutionElapsedTimeTimeSpan.TotalSeconds * 100;
                }
                else
                {
                    if (orgExecutionElapsedTimeTimeSpan.TotalSeconds > bestExecutionElapsedTimeTimeSpan.TotalSeconds)
                        this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_ExecuteElapsedTime].Values[0] = bestExecutionElapsedTimeTimeSpan.TotalSeconds / orgExecutionElapsedTimeTimeSpan.TotalSeconds * 100;
                    else
                        this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_ExecuteElapsedTime].Values[0] = 100;
                }

                // The execution CPU time chart point uses the same rules on its own index.
                this.chtImprovement.Series[0].Points[this.FChart_Imp_Point_ExecutionCPUTime].Values[0] = (orgExecutionCPUTimeTimeSpan.TotalSeconds == 0) ? 0 : 100;
                if (orgExecutionCPUTimeTimeSpan.TotalSeconds == 0)
                {
                    if (bestExecutionCPUTimeTimeSpan.TotalSeconds == 0)
                        this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_ExecutionCPUTime].Values[0] = 0;
                    else
                        this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_ExecutionCPUTime].Values[0] = bestExecutionCPUTimeTimeSpan.TotalSeconds * 100;
                }
                else
                {
                    if (orgExecutionCPUTimeTimeSpan.TotalSeconds > bestExecutionCPUTimeTimeSpan.TotalSeconds)
                        this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_ExecutionCPUTime].Values[0] = bestExecutionCPUTimeTimeSpan.TotalSeconds / orgExecutionCPUTimeTimeSpan.TotalSeconds * 100;
                    else
                        this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_ExecutionCPUTime].Values[0] = 100;
                }


                //Best Criterion
                if (this.ShowBestCriterionRow)
                {
                    double oriBestCriterionValue, bestBestCriterionValue;

                    // Reads the value for the session's optimization goal from each scenario. This
                    // row can compare a measure other than the three time rows above.
                    oriBestCriterionValue = this.FCurrentSession.GetValueByGoal(this.FCurrentSession.OptimizationGoal, this.FCurrentSession.OriginalScenario);
                    bestBestCriterionValue = this.FCurrentSession.GetValueByGoal(this.FCurrentSession.OptimizationGoal, this.FCurrentSession.BestScenario);

                    // Goals measured in time are shown as formatted durations. Every other goal
                    // goes through DataToString.
                    switch (FCurrentSession.OptimizationGoal)
                    {
                        case TExeOptimizationGoal.TotalElapsedTime:
                        case TExeOptimizationGoal.ExecutionCPUTime:
                        case TExeOptimizationGoal.ExecutionElapsedTime:
                        case TExeOptimizationGoal.CompileCPUTime:
                        case TExeOptimizationGoal.CompileElapsedTime:
                        case TExeOptimizationGoal.TotalElapsedTime_First:
                        case TExeOptimizationGoal.ExecutionCPUTime_First:
                        case TExeOptimizationGoal.ExecutionElapsedTime_First:
                        case TExeOptimizationGoal.CompileCPUTime_First:
                        case TExeOptimizationGoal.CompileElapsedTime_First:
                            this.xrBestCriterionOriValue.Text = TSqlsvrCommon.ConvertToFormateDateTimeStr(Convert.ToInt64(oriBestCriterionValue));
                            this.xrBestCriterionBestValue.Text = TSqlsvrCommon.ConvertToFormateDateTimeStr(Convert.ToInt64(bestBestCriterionValue));
                            break;
                        default:
                            this.xrBestCriterionOriValue.Text = DataToString(Convert.ToInt64(oriBestCriterionValue));
                            this.xrBestCriterionBestValue.Text = DataToString(Convert.ToInt64(bestBestCriterionValue));
                            break;
                    }

                    // Applies the same improvement rules as the time rows, on the goal values
                    // converted from double to decimal. A zero or negative best shows
                    // C_NoImprovement, and an equal or higher best shows the not-applicable text.
                    if (bestBestCriterionValue < oriBestCriterionValue)
                    {
                        if (bestBestCriterionValue <= 0)
                        {
                            TSqlsvrCommon.GetPercent(new Decimal(1), new Decimal(1), ref aSaved);
                            this.xrBestCriterionSaved.Text = aSaved;
                            this.xrBestCriterionImp.Text = C_NoImprovement;
                        }
                        else
                        {
                            TSqlsvrCommon.GetPercent(new Decimal(Math.Abs(bestBestCriterionValue - oriBestCriterionValue)),
                                                                        new Decimal(oriBestCriterionValue), ref aSaved);
                            this.xrBestCriterionSaved.Text = aSaved;
                            this.xrBestCriterionImp.Text = Decimal.Round(TSqlsvrCommon.GetPercent(new Decimal(oriBestCriterionValue), new Decimal(bestBestCriterionValue), ref aSaved), 2,
                                        MidpointRounding.AwayFromZero).ToString();
                            this.pbBestBestCriterion.ForeColor = TCommon.Color_BestAlternative;
                        }
                    }
                    else
                    {
                        this.xrBestCriterionSaved.Text = this.xrBestCriterionImp.Text = rcString.ResolutionReport_NA;
                        this.pbBestBestCriterion.ForeColor = TCommon.Color_SlowerAlternative;
                    }

                    // The original criterion bar is full, or empty when the goal value is exactly
                    // zero.
                    this.pbOriBestCriterion.Position = oriBestCriterionValue == 0.0 ? 0 : pbOriBestCriterion.MaxValue;
                    this.pbBestBestCriterion.Position = ConvertToPecent(TSqlsvrCommon.GetPercent(new Decimal(bestBestCriterionValue), new Decimal(oriBestCriterionValue)));

                    // Uses the chart rules of the time rows, but on the raw goal values instead of
                    // seconds. With an original of 200 and a best of 50, the best point is 25.
                    this.chtImprovement.Series[0].Points[this.FChart_Imp_Point_BestCriterion].Values[0] = (oriBestCriterionValue == 0.0) ? 0 : 100;
                    if (oriBestCriterionValue == 0)
                    {
                        if (bestBestCriterionValue == 0)
                            this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_BestCriterion].Values[0] = 0;
                        else
                            this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_BestCriterion].Values[0] = bestBestCriterionValue * 100;
                    }
                    else
                    {
                        if (oriBestCriterionValue > bestBestCriterionValue)
                            this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_BestCriterion].Values[0] = bestBestCriterionValue / oriBestCriterionValue * 100;
                        else
                            this.chtImprovement.Series[1].Points[this.FChart_Imp_Point_BestCriterion].Values[0] = 100;
                    }
                }
            }
            else
            {
                // Removes every point from both improvement series. It then blanks the six time
                // value and improvement labels and hides the six time bars. The best-criterion
                // labels and bars are not touched here.
                this.chtImprovement.Series[0].Points.Clear();
                this.chtImprovement.Series[1].Points.Clear();

                xrTotalElapsedTimeBestValue.Text = String.Empty;
                xrExecutionElapsedTimeBestValue.Text = String.Empty;
                xrExecutionCPUTimeBestValue.Text = String.Empty;
                xrTotalElapsedTimeOriValue.Text = String.Empty;
                xrExecutionElapsedTimeOriValue.Text = String.Empty;
                xrExecutionCPUTimeOriValue.Text = String.Empty;
                this.xrImpElapsedTimeSavedValue.Text = String.Empty;
                this.xrImpFirstRowElapsedTimeSavedValue.Text = String.Empty;
                this.xrImpTotalCPUSavedValue.Text = String.Empty;
                this.xrImpElapsedTimeOfImprovementValue.Text = String.Empty;
                this.xrImpFirstRowElapsedTimeOfImprovementValue.Text = String.Empty;
                this.xrImpTotalCPUOfImprovementvalue.Text = String.Empty;

                this.pbImpOrgTotalElapsedTime.Visible = this.pbImpOrgExecutionElapsedTime.Visible = this.pbImpOrgExecutionCPUTime.Visible =
                    this.pbImpBestTotalElapsedTime.Visible = this.pbImpBestExecutionElapsedTime.Visible = this.pbImpBestExecutionCPUTime.Visible = false;
            }
        }

        /// <summary>
        /// Chooses a display unit so the plotted numbers stay readable. Under 3 minutes gives
        /// milliseconds, under 1 hour gives seconds, under 3 hours gives minutes, and anything
        /// longer gives hours. For example, 90 s gives milliseconds, 10 min gives seconds, 2 h
        /// gives minutes and 5 h gives hours.
        /// </summary>
        private DateTimeUnit GetAxisYDispalyUnit(double aValue)
        {
            // DataToTimeSpan turns the raw value into a TimeSpan so the thresholds can be tested
            // in whole-duration terms.
            var aTimeSpan = DataToTimeSpan(aValue);

            if (aTimeSpan.TotalMinutes < 3)
            {
                return DateTimeUnit.millisecond;
            }
            else if (aTimeSpan.TotalHours < 1)
            {
                return DateTimeUnit.Second;
            }
            else if (aTimeSpan.TotalHours < 3)
            {
                return DateTimeUnit.Minute;
            }
            else
            {
                return DateTimeUnit.Hour;
            }
        }

        /// <summary>
        /// Sets the chart's Y axis to plain numbers with a unit suffix. The unit is chosen by
        /// GetAxisYDispalyUnit from the value passed in.
        /// </summary>
        private void SetChartAxisYDisplayFormart(XRChart aChart, double aValue)
        {
            var aDiagram = aChart.Diagram as XYDiagram;

            var aUnit = GetAxisYDispalyUnit(aValue);
            // The axis is numerical with general formatting, so it shows plain numbers; the unit
            // appears only through the label's EndText suffix set below.
            aChart.Series[0].ValueScaleType = ScaleType.Numerical;
            aDiagram.AxisY.NumericOptions.Format = NumericFormat.General;
            switch (aUnit)
            {
                case DateTimeUnit.millisecond:
                    aDiagram.AxisY.Label.EndText = " ms";// Culture string, does NOT need localization
                    break;
                case DateTimeUnit.Second:
                    aDiagram.AxisY.Label.EndText = " s"; // Culture string, does NOT need localization
                    break;
                case DateTimeUnit.Minute:
                    aDiagram.AxisY.Label.EndText = " min"; // Culture string, does NOT need localization
                    break;
                case DateTimeUnit.Hour:
                    aDiagram.AxisY.Label.EndText = " hr"; // Culture string, does NOT need localization
                    break;
            }
        }

        /// <summary>
        /// Adds two points to series 0, the original scenario followed by the best alternative,
        /// each labelled with its scenario name.
        /// </summary>
        private void SetSeriesPointValueByDateTimeUnit(XRChart aChart, double aSourceValue, double aCompareValue)
        {
            // The unit comes from the source value only, so both points share one unit even when
            // the compare value is much larger. An original of 2 min and a best of 10 min are both
            // plotted in milliseconds, as 120000 and 600000.
            DateTimeUnit aDisplayUnit = GetAxisYDispalyUnit(aSourceValue);
            var aScTimeSpan = DataToTimeSpan(aSourceValue);
            var aBestTimeSpan = DataToTimeSpan(aCompareValue);
            switch (aDisplayUnit)
            {
                case DateTimeUnit.millisecond:
                    // Each converted value passes through ConvertToValidData before it is stored
                    // in a point.
                    aChart.Series[0].Points.Add(new SeriesPoint(this.FOriginalScenarioName, new double[] { ConvertToValidData(aScTimeSpan.TotalMilliseconds) }));
                    aChart.Series[0].Points.Add(new SeriesPoint(this.FBestAltScenarioName, new double[] { ConvertToValidData(aBestTimeSpan.TotalMilliseconds) }));
                    break;
                case DateTimeUnit.Second:
                    aChart.Series[0].Points.Add(new SeriesPoint(this.FOriginalScenarioName, new double[] { ConvertToValidData(aScTimeSpan.TotalSeconds) }));
                    aChart.Series[0].Points.Add(new SeriesPoint(this.FBestAltScenarioName, new double[] { ConvertToValidData(aBestTimeSpan.TotalSeconds) }));
                    break;
                case DateTimeUnit.Minute:
                    aChart.Series[0].Points.Add(new SeriesPoint(this.FOriginalScenarioName, new double[] { ConvertToValidData(aScTimeSpan.TotalMinutes) }));
                    aChart.Series[0].Points.Add(new SeriesPoint(this.FBestAltScenarioName, new double[] { ConvertToValidData(aBestTimeSpan.TotalMinutes) }));
                    break;
                case DateTimeUnit.Hour:
                    aChart.Series[0].Points.Add(new SeriesPoint(this.FOriginalScenarioName, new double[] { ConvertToValidData(aScTimeSpan.TotalHours) }));
                    aChart.Series[0].Points.Add(new SeriesPoint(this.FBestAltScenarioName, new double[] { ConvertToValidData(aBestTimeSpan.TotalHours) }));
                    break;
            }

        }

        /// <summary>
        /// Runs before the detail comparison graphs print and rebuilds their points from the
        /// current session.
        /// </summary>
        private void DetailCompareGraph_AllRecord_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Clears all seven charts first, so repeated prints of this band do not pile up
            // points. The charts then stay empty when the conditions below fail.
            this.chtLogicalReads.Series[0].Points.Clear();
            this.chtLogicalReads_All.Series[0].Points.Clear();
            this.chtPhysicalReads_All.Series[0].Points.Clear();
            this.chtAheadReads_All.Series[0].Points.Clear();
            this.chtScans_All.Series[0].Points.Clear();
            this.chtTotalTime_All.Series[0].Points.Clear();
            this.chtExecTimeElapsed_All.Series[0].Points.Clear();

            // Points are added only when both the original and the best scenario have been tested
            // for the session's goal.
            if (this.FCurrentSession != null &&
                this.FCurrentSession.OriginalScenario != null && this.FHasBestScenario &&
                this.FCurrentSession.GetTestedByGoal(this.FCurrentSession.OriginalScenario) && this.FCurrentSession.GetTestedByGoal(this.FCurrentSession.BestScenario))
            {
                // Each read-count chart gets an original point and a best point.
                this.chtLogicalReads_All.Series[0].Points.Add(new SeriesPoint(this.FOriginalScenarioName, new double[] { ConvertToValidData(this.FCurrentSession.OriginalScenario.LogicalReads) }));
                this.chtLogicalReads_All.Series[0].Points.Add(new SeriesPoint(this.FBestAltScenarioName, new double[] { ConvertToValidData(this.FCurrentSession.BestScenario.LogicalReads) }));
                this.chtPhysicalReads_All.Series[0].Points.Add(new SeriesPoint(this.FOriginalScenarioName, new double[] { ConvertToValidData(this.FCurrentSession.OriginalScenario.PhysicalReads) }));
                this.chtPhysicalReads_All.Series[0].Points.Add(new SeriesPoint(this.FBestAltScenarioName, new double[] { ConvertToValidData(this.FCurrentSession.BestScenario.PhysicalReads) }));
                this.chtAheadReads_All.Series[0].Points.Add(new SeriesPoint(this.FOriginalScenarioName, new double[] { ConvertToValidData(this.FCurrentSession.OriginalScenario.AheadReads) }));
                this.chtAheadReads_All.Series[0].Points.Add(new SeriesPoint(this.FBestAltScenarioName, new double[] { ConvertToValidData(this.FCurrentSession.BestScenario.AheadReads) }));
                this.chtScans_All.Series[0].Points.Add(new SeriesPoint(this.FOriginalScenarioName, new double[] { ConvertToValidData(this.FCurrentSession.OriginalScenario.ScanCount) }));
                this.chtScans_All.Series[0].Points.Add(new SeriesPoint(this.FBestAltScenarioName, new double[] { ConvertToValidData(this.FCurrentSession.BestScenario.ScanCount) }));

                // The axis format and the point values are each derived from the original
                // scenario's value. Keeping these two calls on the same value keeps the axis
                // suffix matching the unit of the plotted numbers.
                SetChartAxisYDisplayFormart(this.chtTotalTime_All, this.FCurrentSession.OriginalScenario.TotalElapsedTime);
                SetSeriesPointValueByDateTimeUnit(this.chtTotalTime_All,
                    this.FCurrentSession.OriginalScenario.TotalElapsedTime,
                    this.FCurrentSession.BestScenario.TotalElapsedTime);
                // The execution elapsed time chart follows the same pairing, with its unit taken
                // from the original scenario's execution elapsed time.
                SetChartAxisYDisplayFormart(this.chtExecTimeElapsed_All, this.FCurrentSession.OriginalScenario.ExecutionElapsedTime);
                SetSeriesPointValueByDateTimeUnit(this.chtExecTimeElapsed_All,
                    this.FCurrentSession.OriginalScenario.ExecutionElapsedTime,
                    this.FCurrentSession.BestScenario.ExecutionElapsedTime);
            }
        }
        #endregion

        /// <summary>
        /// The display units returned by GetAxisYDispalyUnit. The axis suffix switch and the
        /// point-value switch each map them one to one.
        /// </summary>
        enum DateTimeUnit
        {
            /// <summary>
            /// Chosen for durations under three minutes.
            /// </summary>
            millisecond,
            Second,
            Minute,
            Hour
        }
    }
}
