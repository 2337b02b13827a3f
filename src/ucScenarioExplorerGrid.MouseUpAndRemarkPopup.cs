/*
 * Handles mouse releases on the scenario explorer grid and the query of the remark popup, and
 * fills the shared rich-text box rtbExplain with RTF that describes a scenario's state. A left
 * release on a comparison column header, at the same point recorded at mouse down in
 * FGridMouseDownHitInfo, opens the comparison list popup. Any other left release on the Status
 * column reads the focused row's Scenario and, for error, mismatch, aborted and over-benchmark
 * statuses, builds RTF from rcString header and end pieces and shows ppcStatus. The remark popup
 * query builds a similar summary of all-records and first-record start and abort times. Both
 * handlers write rtbExplain, so its content is whatever the latest of them wrote. Dates equal to
 * LabXML.DefaultDateTime count as unset, and their lines are left empty.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.SQLWorkload;


namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// User control that consist of scenario explorer grid
    /// </summary>
    public partial class ucScenarioExplorerGrid : BaseXtraUserControl
    {
        #region Events

        /// <summary>
        /// Routes a left-button release either to the comparison column chooser or to the status
        /// explanation popup. Right and middle releases do nothing.
        /// </summary>
        private void grdViewScenarioExplorer_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Scenario vsScenario;
            int iRowHandle;
            // The hit test uses the release coordinates, so both branches below judge where the
            // mouse was let go, not where it was pressed.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = this.grdViewScenarioExplorer.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // A header click counts only when the release falls in the column panel at exactly
                // the pixel stored at mouse down. For example, a press at (120,8) and a release at
                // (121,8) fail this test. When any part fails, including a null
                // FGridMouseDownHitInfo, control moves to the else branch and its Status column
                // check.
                if (hi.InColumn == true && hi.InColumnPanel == true && FGridMouseDownHitInfo != null && hi.HitPoint == FGridMouseDownHitInfo.HitPoint)
                {
                    // Only the three comparison columns open the chooser; clicks on other headers
                    // are ignored here.
                    if (hi.Column == this.grdColComparisonBar || hi.Column == this.grdColComparisonColumn || hi.Column == this.grdColComparisonBar2)
                    {
                        // The clicked column's AbsoluteIndex travels with the list in its Tag, and
                        // the list is preselected on the column's current FieldName.
                        this.lbcComparisonList.Tag = hi.Column.AbsoluteIndex;
                        this.lbcComparisonList.SelectedValue = hi.Column.FieldName;
                        // The flag is true only for the span of the Show call, so code that runs
                        // during that call can tell the popup is being opened from this handler.
                        // No finally block resets it if Show throws.
                        FShowingComparisonPopup = true;
                        this.pccComparisonList.Show(this.grdViewScenarioExplorer, hi.Column);
                        FShowingComparisonPopup = false;
                    }
                }
                else
                {
                    // Status explanations use the focused row, not the row under the cursor, and
                    // only data rows qualify; group rows and other non-data handles are skipped.
                    if (hi.Column == this.grdColStatus)
                    {
                        if (this.grdViewScenarioExplorer.IsDataRow(this.grdViewScenarioExplorer.FocusedRowHandle))
                        {
                            iRowHandle = this.grdViewScenarioExplorer.FocusedRowHandle;
                            int iCol = this.grdViewScenarioExplorer.FocusedRowHandle;
                            vsScenario = (Scenario)this.grdViewScenarioExplorer.GetRow(iRowHandle);
                            string sStatusDisplayText = vsScenario.StatusDisplayText;
                            // Both values are unboxed from the row's cells, so a null Status or
                            // ScenarioID cell throws here before any popup logic runs.
                            TLabScenarioStatus vStatus = (TLabScenarioStatus)this.grdViewScenarioExplorer.GetRowCellValue(iRowHandle, "Status");
                            int iScenarioId = (int)this.grdViewScenarioExplorer.GetRowCellValue(iRowHandle, "ScenarioID");

                            // Statuses are grouped by the kind of text they need. Any status not
                            // listed, such as a normal or running state, leaves rtbExplain and
                            // ppcStatus untouched.
                            switch (vStatus)
                            {
                                case TLabScenarioStatus.GetPlanError:
                                case TLabScenarioStatus.GetVirtualPlanError:
                                case TLabScenarioStatus.DetectingBindVarsError:
                                case TLabScenarioStatus.ExeError_AllRecords:
                                case TLabScenarioStatus.ExeError_FirstRecord:
                                case TLabScenarioStatus.AutoOptExeError_AllRecords:
                                case TLabScenarioStatus.AutoOptExeError_FirstRecord:
                                case TLabScenarioStatus.CreatTempTableError:
                                    if (vsScenario != null)
                                    {
                                        // An empty ErrorDetails shows no popup at all, so the user
                                        // sees nothing rather than a header with no body.
                                        if (vsScenario.ErrorDetails != string.Empty)
                                        {
                                            // The header is built from the RTFErrorHeader template
                                            // with the status display text filled in, and
                                            // RTFErrorEnd closes the document the header opened.
                                            string sHeader = ZenmeMex.Common.DevExpressRichTextEdit.RtfFormat(rcString.RTFErrorHeader, sStatusDisplayText);
                                            String sEnd = rcString.RTFErrorEnd;

                                            // Returns in the stored error text are turned into RTF
                                            // breaks before escaping. PLAIN_TEXT_RETURN is
                                            // replaced first, so if it contains
                                            // SINGLE_PLAIN_TEXT_RETURN, only lone leftovers reach
                                            // the second Replace. Only the body goes through
                                            // EscapeUnicodeInRtf; the header and end are already
                                            // RTF.
                                            rtbExplain.Rtf = sHeader + ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(vsScenario.ErrorDetails.Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN).Replace(SINGLE_PLAIN_TEXT_RETURN, SINGLE_PLAIN_TEXT_RETURN_SPACE)) + sEnd;

                                            // The popup opens only after rtbExplain holds the
                                            // finished RTF.
                                            ppcStatus.Show(ScenarioExplorerGridView, iCol, hi.Column);
                                        }
                                    }
                                    break;

                                case TLabScenarioStatus.ExecutionResultMisMatch_AllRecords:
                                case TLabScenarioStatus.ExecutionResultMisMatch_FirstRecord:
                                case TLabScenarioStatus.AutoOptExecutionResultMisMatch_AllRecords:
                                case TLabScenarioStatus.AutoOptExecutionResultMisMatch_FirstRecord:
                                    // Mismatch statuses carry no details of their own, so a fixed
                                    // English sentence is used as the body between the mismatch
                                    // header and the error end.
                                    if (vsScenario != null)
                                    {
                                        string sHeader = ZenmeMex.Common.DevExpressRichTextEdit.RtfFormat(rcString.RTFMisMatchHeader, sStatusDisplayText);
                                        String sEnd = rcString.RTFErrorEnd;

                                        this.rtbExplain.Rtf = sHeader + "Number of records in this SQL is different from that of the original SQL." + sEnd;
                                        ppcStatus.Show(ScenarioExplorerGridView, iCol, hi.Column);
                                    }
                                    break;

                                // Aborted before start has only an abort time. The AllRecords and
                                // AutoOpt variants differ only in which time field they read; the
                                // text built is the same.
                                case TLabScenarioStatus.ExecutingAbortedBeforeStarted_AllRecords:
                                    if (vsScenario != null)
                                    {
                                        DateTime t = vsScenario.AbortedAt_AllRecords;
                                        string sHeader = ZenmeMex.Common.DevExpressRichTextEdit.RtfFormat(rcString.RTFStatusHeader, sStatusDisplayText);
                                        String sEnd = rcString.RTFStatusEnd;

                                        string sExecutionAborted = rcString.ScenarioInfo_ExecutingAbortedBeforeStarted;
                                        string sAbortedAt = string.Empty;

                                        // An abort time still at LabXML.DefaultDateTime leaves
                                        // sAbortedAt empty, so the popup shows only the header,
                                        // the Scenario_Aborted text and two empty paragraphs.
                                        if (vsScenario.AbortedAt_AllRecords != LabXML.DefaultDateTime)
                                        {
                                            // DateTime.ToString uses the current culture's format,
                                            // and any returns in the result are converted to RTF
                                            // breaks.
                                            sAbortedAt = sExecutionAborted + vsScenario.AbortedAt_AllRecords.ToString().Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);
                                        }

                                        // Layout is the header, the Scenario_Aborted text, a blank
                                        // paragraph, the optional abort line, then the status end.
                                        rtbExplain.Rtf = sHeader + rcString.Scenario_Aborted + "\\par \\par " + ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sAbortedAt) + sEnd;
                                        ppcStatus.Show(ScenarioExplorerGridView, iCol, hi.Column);
                                    }
                                    break;

                                // Same text as the all-records case above, reached for the AutoOpt
                                // status.
                                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_AllRecords:
                                    if (vsScenario != null)
                                    {
                                        DateTime t = vsScenario.AbortedAt_AllRecords;
                                        string sHeader = ZenmeMex.Common.DevExpressRichTextEdit.RtfFormat(rcString.RTFStatusHeader, sStatusDisplayText);
                                        String sEnd = rcString.RTFStatusEnd;

                                        string sExecutionAborted = rcString.ScenarioInfo_ExecutingAbortedBeforeStarted;
                                        string sAbortedAt = string.Empty;

                                        if (vsScenario.AbortedAt_AllRecords != LabXML.DefaultDateTime)
                                        {
                                            sAbortedAt = sExecutionAborted + vsScenario.AbortedAt_AllRecords.ToString().Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);
                                        }

                                        rtbExplain.Rtf = sHeader + rcString.Scenario_Aborted + "\\par \\par " + ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sAbortedAt) + sEnd;
                                        ppcStatus.Show(ScenarioExplorerGridView, iCol, hi.Column);
                                    }
                                    break;

                                // First-record variant: the abort time comes from
                                // AbortedAt_FirstRecord instead of the all-records field.
                                case TLabScenarioStatus.ExecutingAbortedBeforeStarted_FirstRecord:
                                    if (vsScenario != null)
                                    {
                                        DateTime t = vsScenario.AbortedAt_FirstRecord;

                                        string sHeader = ZenmeMex.Common.DevExpressRichTextEdit.RtfFormat(rcString.RTFStatusHeader, sStatusDisplayText);
                                        String sEnd = rcString.RTFStatusEnd;

                                        string sExecutionAborted = rcString.ScenarioInfo_ExecutingAbortedBeforeStarted;
                                        string sAbortedAt = string.Empty;

                                        if (vsScenario.AbortedAt_FirstRecord != LabXML.DefaultDateTime)
                                        {
                                            sAbortedAt = sExecutionAborted + vsScenario.AbortedAt_FirstRecord.ToString().Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);
                                        }

                                        rtbExplain.Rtf = sHeader + rcString.Scenario_Aborted + "\\par \\par " + ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sAbortedAt) + sEnd;
                                        ppcStatus.Show(ScenarioExplorerGridView, iCol, hi.Column);
                                    }
                                    break;

                                // AutoOpt first-record variant; it reads AbortedAt_FirstRecord as
                                // the case above does.
                                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_FirstRecord:
                                    if (vsScenario != null)
                                    {
                                        DateTime t = vsScenario.AbortedAt_FirstRecord;

                                        string sHeader = ZenmeMex.Common.DevExpressRichTextEdit.RtfFormat(rcString.RTFStatusHeader, sStatusDisplayText);
                                        String sEnd = rcString.RTFStatusEnd;

                                        string sExecutionAborted = rcString.ScenarioInfo_ExecutingAbortedBeforeStarted;
                                        string sAbortedAt = string.Empty;

                                        if (vsScenario.AbortedAt_FirstRecord != LabXML.DefaultDateTime)
                                        {
                                            sAbortedAt = sExecutionAborted + vsScenario.AbortedAt_FirstRecord.ToString().Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);
                                        }

                                        rtbExplain.Rtf = sHeader + rcString.Scenario_Aborted + "\\par \\par " + ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sAbortedAt) + sEnd;
                                        ppcStatus.Show(ScenarioExplorerGridView, iCol, hi.Column);
                                    }
                                    break;

                                // An abort during execution reports both a start and an abort time
                                // for the all-records run.
                                case TLabScenarioStatus.ExecAborted_AllRecords:
                                    if (vsScenario != null)
                                    {
                                        DateTime t1 = vsScenario.StartedAt_AllRecords;
                                        DateTime t2 = vsScenario.AbortedAt_AllRecords;

                                        string sHeader = ZenmeMex.Common.DevExpressRichTextEdit.RtfFormat(rcString.RTFStatusHeader, sStatusDisplayText);

                                        String sEnd = rcString.RTFStatusEnd;
                                        string sExecutionAborted_Start = rcString.ScenarioInfo_ExecutionAborted_Start;
                                        string sExecutionAborted_End = rcString.ScenarioInfo_ExecutionAborted_End;

                                        string sStartedAt = string.Empty;
                                        string sAbortedAt = string.Empty;

                                        // Both lines are filled only when both times are set. If
                                        // either is LabXML.DefaultDateTime, both stay empty; for
                                        // example, a start time with no abort time prints neither
                                        // line.
                                        if (vsScenario.StartedAt_AllRecords != LabXML.DefaultDateTime && vsScenario.AbortedAt_AllRecords != LabXML.DefaultDateTime)
                                        {
                                            sStartedAt = sExecutionAborted_Start + vsScenario.StartedAt_AllRecords.ToString().Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);
                                            sAbortedAt = sExecutionAborted_End + vsScenario.AbortedAt_AllRecords.ToString().Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);
                                        }

                                        // Layout is the header, Scenario_AbortedRuning, a blank
                                        // paragraph, the start line, a paragraph break and the
                                        // abort line. The two breaks are emitted even when the
                                        // lines are empty.
                                        rtbExplain.Rtf = sHeader + rcString.Scenario_AbortedRuning + "\\par \\par " +
                                            ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sStartedAt) + "\\par " +
                                            ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sAbortedAt) + sEnd;

                                        ppcStatus.Show(ScenarioExplorerGridView, iCol, hi.Column);
                                    }
                                    break;

                                // AutoOpt all-records abort; it builds the same text from the same
                                // all-records times.
                                case TLabScenarioStatus.AutoOptExecAborted_AllRecords:
                                    if (vsScenario != null)
                                    {
                                        DateTime t1 = vsScenario.StartedAt_AllRecords;
                                        DateTime t2 = vsScenario.AbortedAt_AllRecords;

                                        string sHeader = ZenmeMex.Common.DevExpressRichTextEdit.RtfFormat(rcString.RTFStatusHeader, sStatusDisplayText);

                                        String sEnd = rcString.RTFStatusEnd;
                                        string sExecutionAborted_Start = rcString.ScenarioInfo_ExecutionAborted_Start;
                                        string sExecutionAborted_End = rcString.ScenarioInfo_ExecutionAborted_End;

                                        string sStartedAt = string.Empty;
                                        string sAbortedAt = string.Empty;

                                        if (vsScenario.StartedAt_AllRecords != LabXML.DefaultDateTime && vsScenario.AbortedAt_AllRecords != LabXML.DefaultDateTime)
                                        {
                                            sStartedAt = sExecutionAborted_Start + vsScenario.StartedAt_AllRecords.ToString().Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);
                                            sAbortedAt = sExecutionAborted_End + vsScenario.AbortedAt_AllRecords.ToString().Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);
                                        }

                                        rtbExplain.Rtf = sHeader + rcString.Scenario_AbortedRuning + "\\par \\par " +
                                            ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sStartedAt) + "\\par " +
                                            ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sAbortedAt) + sEnd;

                                        ppcStatus.Show(ScenarioExplorerGridView, iCol, hi.Column);
                                    }
                                    break;

                                // First-record run abort; it uses StartedAt_FirstRecord and
                                // AbortedAt_FirstRecord with the same both-or-neither rule.
                                case TLabScenarioStatus.ExecAborted_FirstRecord:
                                    if (vsScenario != null)
                                    {
                                        DateTime t1 = vsScenario.StartedAt_FirstRecord;
                                        DateTime t2 = vsScenario.AbortedAt_FirstRecord;

                                        string sHeader = ZenmeMex.Common.DevExpressRichTextEdit.RtfFormat(rcString.RTFStatusHeader, sStatusDisplayText);

                                        String sEnd = rcString.RTFStatusEnd;
                                        string sExecutionAborted_Start = rcString.ScenarioInfo_ExecutionAborted_Start;
                                        string sExecutionAborted_End = rcString.ScenarioInfo_ExecutionAborted_End;

                                        string sStartedAt = string.Empty;
                                        string sAbortedAt = string.Empty;

                                        if (vsScenario.StartedAt_FirstRecord != LabXML.DefaultDateTime && vsScenario.AbortedAt_FirstRecord != LabXML.DefaultDateTime)
                                        {
                                            sStartedAt = sExecutionAborted_Start + vsScenario.StartedAt_FirstRecord.ToString().Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);
                                            sAbortedAt = sExecutionAborted_End + vsScenario.AbortedAt_FirstRecord.ToString().Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);
                                        }

                                        rtbExplain.Rtf = sHeader + rcString.Scenario_AbortedRuning + "\\par \\par " +
                                            ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sStartedAt) + "\\par " +
                                            ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sAbortedAt) + sEnd;

                                        ppcStatus.Show(ScenarioExplorerGridView, iCol, hi.Column);
                                    }
                                    break;

                                // AutoOpt first-record abort; it follows the same rules as the
                                // case above.
                                case TLabScenarioStatus.AutoOptExecAborted_FirstRecord:
                                    if (vsScenario != null)
                                    {
                                        DateTime t1 = vsScenario.StartedAt_FirstRecord;
                                        DateTime t2 = vsScenario.AbortedAt_FirstRecord;

                                        string sHeader = ZenmeMex.Common.DevExpressRichTextEdit.RtfFormat(rcString.RTFStatusHeader, sStatusDisplayText);

                                        String sEnd = rcString.RTFStatusEnd;
                                        string sExecutionAborted_Start = rcString.ScenarioInfo_ExecutionAborted_Start;
                                        string sExecutionAborted_End = rcString.ScenarioInfo_ExecutionAborted_End;

                                        string sStartedAt = string.Empty;
                                        string sAbortedAt = string.Empty;

                                        if (vsScenario.StartedAt_FirstRecord != LabXML.DefaultDateTime && vsScenario.AbortedAt_FirstRecord != LabXML.DefaultDateTime)
                                        {
                                            sStartedAt = sExecutionAborted_Start + vsScenario.StartedAt_FirstRecord.ToString().Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);
                                            sAbortedAt = sExecutionAborted_End + vsScenario.AbortedAt_FirstRecord.ToString().Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);
                                        }

                                        rtbExplain.Rtf = sHeader + rcString.Scenario_AbortedRuning + "\\par \\par " +
                                            ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sStartedAt) + "\\par " +
                                            ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sAbortedAt) + sEnd;

                                        ppcStatus.Show(ScenarioExplorerGridView, iCol, hi.Column);
                                    }
                                    break;

                                // A run stopped for exceeding a benchmark shows which benchmark
                                // was used and when it was exceeded. The popup is skipped when no
                                // criterion is set.
                                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_AllRecords:
                                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_AllRecords:
                                    if (vsScenario != null && vsScenario.ExceedTimeCriteria != TExceedTimeCriteria.None)
                                    {
                                        DateTime t1 = vsScenario.ExceedTime_AllRecords;

                                        string sHeader = ZenmeMex.Common.DevExpressRichTextEdit.RtfFormat(rcString.RTFStatusHeader, sStatusDisplayText);
                                        String sEnd = rcString.RTFStatusEnd;
                                        string sExceedBenchmark_Criteria = rcString.ScenarioInfo_ExecutionAbortedExceedBenchmark_Criteria;
                                        string sExceedBenchmark_Time = rcString.ScenarioInfo_ExecutionAbortedExceedBenchmark_Time;
                                        string sExceedTime_AllRecords = string.Empty;

                                        // The exceed time is formatted through
                                        // LabXML.GetFormateDateTimeStr from the field's raw value
                                        // fetched by name, not through DateTime.ToString as in the
                                        // other cases.
                                        if (vsScenario.ExceedTime_AllRecords != LabXML.DefaultDateTime)
                                        {
                                            sExceedTime_AllRecords = sExceedBenchmark_Time + PLAIN_TEXT_RETURN + LabXML.GetFormateDateTimeStr(vsScenario.GetValueByFieldName("ExceedTime_AllRecords"));
                                        }

                                        string sExceedTimeCriteria = string.Empty;

                                        // None cannot reach this switch because of the guard
                                        // above; any other value not listed leaves the criterion
                                        // text empty.
                                        switch (vsScenario.ExceedTimeCriteria)
                                        {
                                            case TExceedTimeCriteria.Fastest:
                                                sExceedTimeCriteria = "Run time of fastest SQL.";
                                                break;

                                            case TExceedTimeCriteria.Original:
                                                sExceedTimeCriteria = "Original SQL run time.";
                                                break;

                                            case TExceedTimeCriteria.UserDefinedTime:
                                                sExceedTimeCriteria = "User defined time.";
                                                break;
                                        }
                                        // Only the exceed-time string is passed through
                                        // EscapeUnicodeInRtf. The criteria label and the criterion
                                        // sentence are inserted as they are, joined by a
                                        // PLAIN_TEXT_RETURN that is converted in the next step.
                                        rtbExplain.Rtf = sHeader + rcString.Scenario_Terminated + "\\par \\par " + sExceedBenchmark_Criteria + PLAIN_TEXT_RETURN + sExceedTimeCriteria + "\r\n\r\n\r\n\r\n" /*Skip four P*/ +"\\par " +
                                             ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sExceedTime_AllRecords) + sEnd;

                                        // This second assignment reads the control's Rtf back and
                                        // swaps every PLAIN_TEXT_RETURN in it for RICH_TEXT_RETURN
                                        // before the popup is shown.
                                        rtbExplain.Rtf = rtbExplain.Rtf.Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);

                                        ppcStatus.Show(ScenarioExplorerGridView, iCol, hi.Column);
                                    }
                                    break;

                                // First-record version of the benchmark case; it reads
                                // ExceedTime_FirstRecord and follows the same steps as the
                                // all-records case.
                                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_FirstRecord:
                                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_FirstRecord:
                                    if (vsScenario != null && vsScenario.ExceedTimeCriteria != TExceedTimeCriteria.None)
                                    {
                                        DateTime t1 = vsScenario.ExceedTime_FirstRecord;

                                        string sHeader = ZenmeMex.Common.DevExpressRichTextEdit.RtfFormat(rcString.RTFStatusHeader, sStatusDisplayText);
                                        String sEnd = rcString.RTFStatusEnd;
                                        string sExceedBenchmark_Criteria = rcString.ScenarioInfo_ExecutionAbortedExceedBenchmark_Criteria;
                                        string sExceedBenchmark_Time = rcString.ScenarioInfo_ExecutionAbortedExceedBenchmark_Time;
                                        string sExceedTime_FirstRecord = string.Empty;

                                        // An exceed time still at LabXML.DefaultDateTime leaves
                                        // the time section empty, but the criterion text is still
                                        // shown.
                                        if (vsScenario.ExceedTime_FirstRecord != LabXML.DefaultDateTime)
                                        {
                                            sExceedTime_FirstRecord = sExceedBenchmark_Time + PLAIN_TEXT_RETURN + LabXML.GetFormateDateTimeStr(vsScenario.GetValueByFieldName("ExceedTime_FirstRecord"));
                                        }
                                        string sExceedTimeCriteria = string.Empty;

                                        // The criterion text is chosen the same way as in the
                                        // all-records case; an unlisted value gives an empty
                                        // sentence.
                                        switch (vsScenario.ExceedTimeCriteria)
                                        {
                                            case TExceedTimeCriteria.Fastest:
                                                sExceedTimeCriteria = "Run time of fastest SQL.";
                                                break;

                                            case TExceedTimeCriteria.Original:
                                                sExceedTimeCriteria = "Original SQL run time.";
                                                break;

                                            case TExceedTimeCriteria.UserDefinedTime:
                                                sExceedTimeCriteria = "User defined time.";
                                                break;
                                        }
                                        // The layout matches the all-records case, with the
                                        // first-record time in place of the all-records one.
                                        rtbExplain.Rtf = sHeader + rcString.Scenario_Terminated + "\\par \\par " + sExceedBenchmark_Criteria + PLAIN_TEXT_RETURN + sExceedTimeCriteria + "\r\n\r\n\r\n\r\n" /*Skip four P*/ + "\\par " +
                                            ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sExceedTime_FirstRecord) + sEnd;

                                        // The read-back conversion runs here too, so the
                                        // PLAIN_TEXT_RETURN markers become RICH_TEXT_RETURN before
                                        // the popup opens.
                                        rtbExplain.Rtf = rtbExplain.Rtf.Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);

                                        ppcStatus.Show(ScenarioExplorerGridView, iCol, hi.Column);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills rtbExplain for the remark popup from the focused row's scenario. It never sets
        /// e.Cancel, so the popup opens even when the box is left empty.
        /// </summary>
        private void repPopupRemark_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Scenario vsScenario;

            // The box is cleared first, so a focused row with no scenario leaves the box empty
            // rather than showing the previous explanation.
            rtbExplain.Rtf = string.Empty;

            // The cast yields null when the focused handle has no row object; that null case is
            // why the checks below are needed.
            vsScenario = (Scenario)this.grdViewScenarioExplorer.GetRow(this.grdViewScenarioExplorer.FocusedRowHandle);
            String sEnd = rcString.RTFStatusEnd;
            string sHeader = string.Empty;

            StringBuilder sSB = new StringBuilder();

            if (vsScenario != null)
            {
                DateTime t1 = vsScenario.StartedAt_AllRecords;

                string sStartedAt_AllRecords = string.Empty;
                string sAbortedAt_AllRecords = string.Empty;
                string sStartedAt_FirstRecord = string.Empty;
                string sAbortedAt_FirstRecord = string.Empty;

                // The header label lists which runs have any recorded time. For example, with only
                // all-records times set it reads C_All; with both kinds it reads C_All, then " and
                // ", then C_First; with neither it is empty, and the header text starts with a
                // space.
                if (vsScenario.StartedAt_AllRecords != LabXML.DefaultDateTime || vsScenario.AbortedAt_AllRecords != LabXML.DefaultDateTime)
                {
                    sSB.Append(C_All);
                }

                if (vsScenario.StartedAt_FirstRecord != LabXML.DefaultDateTime || vsScenario.AbortedAt_FirstRecord != LabXML.DefaultDateTime)
                {
                    // " and " is added only when C_All was already appended, so a
                    // first-record-only label has no leading joiner.
                    if (!string.IsNullOrEmpty(sSB.ToString()))
                    {
                        sSB.Append(" and ");
                    }
                    sSB.Append(C_First);
                }

                // Concatenating the StringBuilder calls its ToString, and the label is followed by
                // a space and the AutoOpt abort status text.
                sHeader = ZenmeMex.Common.DevExpressRichTextEdit.RtfFormat(rcString.RTFStatusHeader, sSB + " " + rcString.TLabStatus_AutoOptExecAborted);

                // A start line needs both the start and the abort time set, while an abort line
                // needs only the abort time. A start time with no abort time therefore adds the
                // C_All label to the header but prints no all-records section.
                if (vsScenario.StartedAt_AllRecords != LabXML.DefaultDateTime && vsScenario.AbortedAt_AllRecords != LabXML.DefaultDateTime)
                {
                    sStartedAt_AllRecords = rcString.ScenarioInfo_ExecutionAborted_Start + vsScenario.StartedAt_AllRecords.ToString().Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);
                }

                if (vsScenario.AbortedAt_AllRecords != LabXML.DefaultDateTime)
                {
                    sAbortedAt_AllRecords = rcString.ScenarioInfo_ExecutionAborted_End + vsScenario.AbortedAt_AllRecords.ToString().Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);
                }

                // The same rule is applied to the first-record times: a start line needs both
                // times, an abort line needs only the abort time.
                if (vsScenario.StartedAt_FirstRecord != LabXML.DefaultDateTime && vsScenario.AbortedAt_FirstRecord != LabXML.DefaultDateTime)
                {
                    sStartedAt_FirstRecord = rcString.ScenarioInfo_ExecutionAborted_Start + vsScenario.StartedAt_FirstRecord.ToString().Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);
                }

                if (vsScenario.AbortedAt_FirstRecord != LabXML.DefaultDateTime)
                {
                    sAbortedAt_FirstRecord = rcString.ScenarioInfo_ExecutionAborted_End + vsScenario.AbortedAt_FirstRecord.ToString().Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);
                }

                // The body always begins with Scenario_AbortedRuning and a blank paragraph,
                // whatever times exist.
                string sTmp = sHeader + rcString.Scenario_AbortedRuning + "\\par \\par ";

                // The all-records block is emitted when either line is non-empty. It ends with a
                // blank paragraph so that a following first-record block is set apart.
                if (!string.IsNullOrEmpty(sStartedAt_AllRecords) || !string.IsNullOrEmpty(sAbortedAt_AllRecords))
                {
                    sTmp += C_All + "\\par " +
                        ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sStartedAt_AllRecords) + "\\par " +
                        ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sAbortedAt_AllRecords) + "\\par \\par ";
                }

                // The first-record block comes last and has no trailing breaks, because the status
                // end follows directly.
                if (!string.IsNullOrEmpty(sStartedAt_FirstRecord) || !string.IsNullOrEmpty(sAbortedAt_FirstRecord))
                {
                    sTmp += C_First + "\\par " +
                        ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sStartedAt_FirstRecord) + "\\par " +
                        ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sAbortedAt_FirstRecord);
                }

                // The end piece closes the RTF opened by the header, and the whole string is
                // assigned once.
                sTmp = sTmp + sEnd;
                this.rtbExplain.Rtf = sTmp;
                // Any non-null scenario ends the handler here, once the abort summary is in place.
                return;
            }
            if (vsScenario != null && vsScenario.ExceedTimeCriteria != TExceedTimeCriteria.None)
            {
                DateTime t1 = vsScenario.ExceedTime_AllRecords;
                if (vsScenario.StartedAt_AllRecords != LabXML.DefaultDateTime && vsScenario.AbortedAt_AllRecords != LabXML.DefaultDateTime)
                {
                    sSB.Append(C_All);
                }
                if (vsScenario.StartedAt_FirstRecord != LabXML.DefaultDateTime && vsScenario.AbortedAt_FirstRecord != LabXML.DefaultDateTime)
                {
                    if (!string.IsNullOrEmpty(sSB.ToString()))
                    {
                        sSB.Append(" and ");
                    }
                    sSB.Append(C_First);
                }

                sHeader = ZenmeMex.Common.DevExpressRichTextEdit.RtfFormat(rcString.RTFStatusHeader, sSB + " " + rcString.TLabStatus_AutoOptExecutionAbortedExceedBenchmark);
                string sExceedTime_AllRecords = string.Empty;
                string sExceedTime_FirstRecord = string.Empty;

                if (vsScenario.ExceedTime_AllRecords != LabXML.DefaultDateTime)
                {
                    sExceedTime_AllRecords = rcString.ScenarioInfo_ExecutionAbortedExceedBenchmark_Time + PLAIN_TEXT_RETURN + DrawFormateDateTimeStr(vsScenario, "ExceedTime_AllRecords");
                }

                if (vsScenario.ExceedTime_FirstRecord != LabXML.DefaultDateTime)
                {
                    sExceedTime_FirstRecord = rcString.ScenarioInfo_ExecutionAbortedExceedBenchmark_Time + PLAIN_TEXT_RETURN + DrawFormateDateTimeStr(vsScenario, "ExceedTime_FirstRecord");
                }

                String sExceedTimeCriteria = string.Empty;
                switch (vsScenario.ExceedTimeCriteria)
                {
                    case TExceedTimeCriteria.Fastest:
                        sExceedTimeCriteria = "Run time of fastest SQL.";
                        break;

                    case TExceedTimeCriteria.Original:
                        sExceedTimeCriteria = "Original SQL run time.";
                        break;

                    case TExceedTimeCriteria.UserDefinedTime:
                        sExceedTimeCriteria = "User defined time.";
                        break;
                }

                String sTmp = sHeader + rcString.Scenario_Terminated + "\\par \\par ";

                if (!string.IsNullOrEmpty(sExceedTime_AllRecords))
                {
                    sTmp += C_All + "\\par " + rcString.ScenarioInfo_ExecutionAbortedExceedBenchmark_Criteria + PLAIN_TEXT_RETURN + sExceedTimeCriteria + "\r\n\r\n\r\n\r\n" /*Skip four P*/+ "\\par " +
                        ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sExceedTime_AllRecords) + "\\par \\par \\par ";
                }

                if (!string.IsNullOrEmpty(sExceedTime_FirstRecord))
                {
                    sTmp += "First Record "  + "\\par " + rcString.ScenarioInfo_ExecutionAbortedExceedBenchmark_Criteria + PLAIN_TEXT_RETURN + sExceedTimeCriteria + "\r\n\r\n\r\n\r\n" /*Skip four P*/+ "\\par " +
                        ZenmeMex.Common.DevExpressRichTextEdit.EscapeUnicodeInRtf(sExceedTime_FirstRecord);
                }


                sTmp = sTmp + sEnd;
                rtbExplain.Rtf = rtbExplain.Rtf.Replace(PLAIN_TEXT_RETURN, RICH_TEXT_RETURN);
            }
        }

        #endregion
    }
}
