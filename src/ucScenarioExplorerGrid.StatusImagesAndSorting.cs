/*
 * Supplies the scenario grid with status images, tooltips and a custom sort order, and handles row
 * selection, values saved in the UI store and the optimization goal. Status enums are mapped to
 * image indexes, image bytes and a separate sort rank. CustomSortGrid, the grid's custom sort
 * handler, scores both rows with CalculateSortScore and breaks ties by scenario ID, status rank or
 * the raw cell values. Sorting on a metric column goes through GetOptimizationGoalbyFieldName,
 * which throws on an unknown field name, and SetOptimizationGoalbyFieldName uses the same mapping
 * before it raises OnOptimizationGoalChanged. CustomSortGrid, CheckIsScenarioSeleted,
 * GetScenarioSelectedFromUIStore and SetOptimizationGoalbyFieldName check the shared FCurrentLab
 * field for null before using it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Xml;
using ZenmeMex.SQLSvr.Common;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucScenarioExplorerGrid : ZenmeMex.Common.BaseXtraUserControl
    {
        /// <summary>
        /// Maps a scenario status to an index into the status images. GetStatusImageByteArray casts
        /// this index to TJobStatus_Image.StatusImageIdx, so these numbers have to match that enum.
        /// Waiting, in-progress and pre- or post-process statuses of planning and execution share
        /// index 0, finished planning gets 1, planning and execution errors get 2, aborting gets 5
        /// and aborted gets 6. Any status not listed, such as DetectingBindVarsDone, gives -1,
        /// which callers treat as having no image.
        /// </summary>
        private int GetStatusImageIndex(TLabScenarioStatus aStatus)
        {
            switch (aStatus)
            {
                case TLabScenarioStatus.WaitingForGetPlan:
                case TLabScenarioStatus.GettingPlan:
                case TLabScenarioStatus.DetectingBindVars:
                    return 0;
                case TLabScenarioStatus.GetPlanDone:
                    return 1;
                case TLabScenarioStatus.GetPlanError:
                case TLabScenarioStatus.GetVirtualPlanError:
                case TLabScenarioStatus.DetectingBindVarsError:
                case TLabScenarioStatus.CreatTempTableError:
                    return 2;

                case TLabScenarioStatus.ExecWaitingToStart_AllRecords:
                case TLabScenarioStatus.ExecStartRunSQL_AllRecords:
                case TLabScenarioStatus.ExecProgress_AllRecords:
                case TLabScenarioStatus.ExecEndRunSQL_AllRecords:
                case TLabScenarioStatus.ExecPreProcess_CheckStat_AllRecords:
                case TLabScenarioStatus.ExecPostProcess_GetStat_AllRecords:
                case TLabScenarioStatus.ExecPostProcess_Rollback_AllRecords:
                case TLabScenarioStatus.AutoOptExecWaitingToStart_AllRecords:
                case TLabScenarioStatus.AutoOptExecStartRunSQL_AllRecords:
                case TLabScenarioStatus.AutoOptExecProgress_AllRecords:
                case TLabScenarioStatus.AutoOptExecEndRunSQL_AllRecords:
                case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat_AllRecords:
                case TLabScenarioStatus.AutoOptExecPostProcess_GetStat_AllRecords:
                case TLabScenarioStatus.AutoOptExecPostProcess_Rollback_AllRecords:
                    return 0;
                case TLabScenarioStatus.ExecWaitingToStart_FirstRecord:
                case TLabScenarioStatus.ExecStartRunSQL_FirstRecord:
                case TLabScenarioStatus.ExecProgress_FirstRecord:
                case TLabScenarioStatus.ExecEndRunSQL_FirstRecord:
                case TLabScenarioStatus.ExecPreProcess_CheckStat_FirstRecord:
                case TLabScenarioStatus.ExecPostProcess_GetStat_FirstRecord:
                case TLabScenarioStatus.ExecPostProcess_Rollback_FirstRecord:
                case TLabScenarioStatus.AutoOptExecWaitingToStart_FirstRecord:
                case TLabScenarioStatus.AutoOptExecStartRunSQL_FirstRecord:
                case TLabScenarioStatus.AutoOptExecProgress_FirstRecord:
                case TLabScenarioStatus.AutoOptExecEndRunSQL_FirstRecord:
                case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat_FirstRecord:
                case TLabScenarioStatus.AutoOptExecPostProcess_GetStat_FirstRecord:
                case TLabScenarioStatus.AutoOptExecPostProcess_Rollback_FirstRecord:
                    return 0;


                // Finished execution is the only group where the two run kinds get different
                // images: the first-record run gets 14 and the all-records run gets 9.
                case TLabScenarioStatus.ExecEnd_FirstRecord:
                case TLabScenarioStatus.AutoOptExecEnd_FirstRecord:
                    return 14;
                case TLabScenarioStatus.ExecEnd_AllRecords:
                case TLabScenarioStatus.AutoOptExecEnd_AllRecords:
                    return 9;

                case TLabScenarioStatus.ExecAborted_FirstRecord:
                case TLabScenarioStatus.ExecutingAbortedBeforeStarted_FirstRecord:
                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_FirstRecord:
                case TLabScenarioStatus.AutoOptExecAborted_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_FirstRecord:
                    return 6;
                case TLabScenarioStatus.ExecAborted_AllRecords:
                case TLabScenarioStatus.ExecutingAbortedBeforeStarted_AllRecords:
                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_AllRecords:
                case TLabScenarioStatus.AutoOptExecAborted_AllRecords:
                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_AllRecords:
                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_AllRecords:
                    return 6;

                case TLabScenarioStatus.ExecAborting_FirstRecord:
                case TLabScenarioStatus.ExecutingAbortingBeforeStarted_FirstRecord:
                case TLabScenarioStatus.ExecutionAbortingExceedBenchmark_FirstRecord:
                case TLabScenarioStatus.AutoOptExecAborting_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_FirstRecord:
                    return 5;
                case TLabScenarioStatus.ExecAborting_AllRecords:
                case TLabScenarioStatus.ExecutingAbortingBeforeStarted_AllRecords:
                case TLabScenarioStatus.ExecutionAbortingExceedBenchmark_AllRecords:
                case TLabScenarioStatus.AutoOptExecAborting_AllRecords:
                case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_AllRecords:
                case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_AllRecords:
                    return 5;

                case TLabScenarioStatus.ExeError_FirstRecord:
                case TLabScenarioStatus.ExecutionResultMisMatch_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutionResultMisMatch_FirstRecord:
                case TLabScenarioStatus.AutoOptExeError_FirstRecord:
                    return 2;
                case TLabScenarioStatus.ExeError_AllRecords:
                case TLabScenarioStatus.ExecutionResultMisMatch_AllRecords:
                case TLabScenarioStatus.AutoOptExecutionResultMisMatch_AllRecords:
                case TLabScenarioStatus.AutoOptExeError_AllRecords:
                    return 2;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Ranks statuses for the status icon column when CalculateSortScore ties, on a scale
        /// separate from the image indexes. Finished planning or execution ranks 1, errors 2,
        /// waiting or in progress 3, aborting 4, aborted 5, and any unlisted status 6.
        /// CustomSortGrid compares these ranks in ascending order, so GetPlanDone (1) against
        /// GettingPlan (3) gives a negative result and the finished row comes first.
        /// </summary>
        private int GetStatusImageIndexForSort(TLabScenarioStatus aStatus)
        {
            switch (aStatus)
            {
                case TLabScenarioStatus.GetPlanDone:
                    return 1;
                case TLabScenarioStatus.ExecEnd_AllRecords:
                case TLabScenarioStatus.AutoOptExecEnd_AllRecords:
                    return 1;
                case TLabScenarioStatus.ExecEnd_FirstRecord:
                case TLabScenarioStatus.AutoOptExecEnd_FirstRecord:
                    return 1;

                case TLabScenarioStatus.ExecAborted_AllRecords:
                case TLabScenarioStatus.ExecutingAbortedBeforeStarted_AllRecords:
                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_AllRecords:
                case TLabScenarioStatus.AutoOptExecAborted_AllRecords:
                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_AllRecords:
                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_AllRecords:
                    return 5;
                case TLabScenarioStatus.ExecAborted_FirstRecord:
                case TLabScenarioStatus.ExecutingAbortedBeforeStarted_FirstRecord:
                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_FirstRecord:
                case TLabScenarioStatus.AutoOptExecAborted_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_FirstRecord:
                    return 5;

                case TLabScenarioStatus.GetPlanError:
                case TLabScenarioStatus.GetVirtualPlanError:
                case TLabScenarioStatus.DetectingBindVarsError:
                case TLabScenarioStatus.CreatTempTableError:
                    return 2;

                case TLabScenarioStatus.ExeError_AllRecords:
                case TLabScenarioStatus.ExecutionResultMisMatch_AllRecords:
                case TLabScenarioStatus.AutoOptExecutionResultMisMatch_AllRecords:
                case TLabScenarioStatus.AutoOptExeError_AllRecords:
                    return 2;
                case TLabScenarioStatus.ExeError_FirstRecord:
                case TLabScenarioStatus.ExecutionResultMisMatch_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutionResultMisMatch_FirstRecord:
                case TLabScenarioStatus.AutoOptExeError_FirstRecord:
                    return 2;

                case TLabScenarioStatus.WaitingForGetPlan:
                case TLabScenarioStatus.GettingPlan:
                case TLabScenarioStatus.DetectingBindVars:
                    return 3;

                case TLabScenarioStatus.ExecWaitingToStart_AllRecords:
                case TLabScenarioStatus.ExecStartRunSQL_AllRecords:
                case TLabScenarioStatus.ExecProgress_AllRecords:
                case TLabScenarioStatus.ExecEndRunSQL_AllRecords:
                case TLabScenarioStatus.ExecPreProcess_CheckStat_AllRecords:
                case TLabScenarioStatus.ExecPostProcess_GetStat_AllRecords:
                case TLabScenarioStatus.ExecPostProcess_Rollback_AllRecords:
                case TLabScenarioStatus.AutoOptExecWaitingToStart_AllRecords:
                case TLabScenarioStatus.AutoOptExecStartRunSQL_AllRecords:
                case TLabScenarioStatus.AutoOptExecProgress_AllRecords:
                case TLabScenarioStatus.AutoOptExecEndRunSQL_AllRecords:
                case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat_AllRecords:
                case TLabScenarioStatus.AutoOptExecPostProcess_GetStat_AllRecords:
                case TLabScenarioStatus.AutoOptExecPostProcess_Rollback_AllRecords:
                    return 3;

                case TLabScenarioStatus.ExecWaitingToStart_FirstRecord:
                case TLabScenarioStatus.ExecStartRunSQL_FirstRecord:
                case TLabScenarioStatus.ExecProgress_FirstRecord:
                case TLabScenarioStatus.ExecEndRunSQL_FirstRecord:
                case TLabScenarioStatus.ExecPreProcess_CheckStat_FirstRecord:
                case TLabScenarioStatus.ExecPostProcess_GetStat_FirstRecord:
                case TLabScenarioStatus.ExecPostProcess_Rollback_FirstRecord:
                case TLabScenarioStatus.AutoOptExecWaitingToStart_FirstRecord:
                case TLabScenarioStatus.AutoOptExecStartRunSQL_FirstRecord:
                case TLabScenarioStatus.AutoOptExecProgress_FirstRecord:
                case TLabScenarioStatus.AutoOptExecEndRunSQL_FirstRecord:
                case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat_FirstRecord:
                case TLabScenarioStatus.AutoOptExecPostProcess_GetStat_FirstRecord:
                case TLabScenarioStatus.AutoOptExecPostProcess_Rollback_FirstRecord:
                    return 3;

                case TLabScenarioStatus.ExecAborting_AllRecords:
                case TLabScenarioStatus.ExecutingAbortingBeforeStarted_AllRecords:
                case TLabScenarioStatus.ExecutionAbortingExceedBenchmark_AllRecords:
                case TLabScenarioStatus.AutoOptExecAborting_AllRecords:
                case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_AllRecords:
                case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_AllRecords:
                    return 4;
                case TLabScenarioStatus.ExecAborting_FirstRecord:
                case TLabScenarioStatus.ExecutingAbortingBeforeStarted_FirstRecord:
                case TLabScenarioStatus.ExecutionAbortingExceedBenchmark_FirstRecord:
                case TLabScenarioStatus.AutoOptExecAborting_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_FirstRecord:
                    return 4;

                default:
                    return 6;
            }
        }



        /// <summary>
        /// Builds the tooltip for the status icon. For finished statuses the text depends on the
        /// ExecuteSuccess_AllRecords and ExecuteSuccess_FirstRecord flags; every other status is
        /// passed to GetStatusImageString.
        /// </summary>
        private string GetStatusImageToolTip(Scenario aScen)
        {
            switch (aScen.Status)
            {
                case TLabScenarioStatus.GetPlanDone:
                case TLabScenarioStatus.DetectingBindVarsDone:
                    // A finished plan or bind-variable check gets the completion text when at
                    // least one execution flag is true. Any other combination, such as both flags
                    // false, gives an empty tooltip.
                    if (aScen.ExecuteSuccess_AllRecords == true && aScen.ExecuteSuccess_FirstRecord == false)
                    {
                        return rcString.Alternative_ActionComplete;
                    }
                    else if (aScen.ExecuteSuccess_AllRecords == false && aScen.ExecuteSuccess_FirstRecord == true)
                    {
                        return rcString.Alternative_ActionComplete;
                    }
                    else if (aScen.ExecuteSuccess_AllRecords == true && aScen.ExecuteSuccess_FirstRecord == true)
                    {
                        if (grdColComparisonBar.ImageIndex == OptGoalAll)
                        {
                            return rcString.Alternative_ActionComplete;
                        }
                        else
                        {
                            return rcString.Alternative_ActionComplete;
                        }
                    }
                    else
                    {
                        return String.Empty;
                    } 
                case TLabScenarioStatus.ExecEnd_FirstRecord:
                case TLabScenarioStatus.AutoOptExecEnd_FirstRecord:
                    // Once an execution has ended, either flag being true is enough for the
                    // completion text; with neither true the tooltip is empty.
                    if (aScen.ExecuteSuccess_AllRecords == true || aScen.ExecuteSuccess_FirstRecord == true)
                    {
                        return rcString.Alternative_ActionComplete;
                    }
                    else
                    {
                        return String.Empty;
                    }
                case TLabScenarioStatus.ExecEnd_AllRecords:
                case TLabScenarioStatus.AutoOptExecEnd_AllRecords:
                    if (aScen.ExecuteSuccess_AllRecords == true || aScen.ExecuteSuccess_FirstRecord == true)
                    {
                        return rcString.Alternative_ActionComplete;
                    }
                    else
                    {
                        return String.Empty;
                    }                
                default:
                    // Other statuses take their tooltip from GetStatusImageString by status alone,
                    // without looking at the success flags.
                    return GetStatusImageString(aScen.Status);
            }
        }

        /// <summary>
        /// Returns the image bytes for the status cell. For finished statuses it chooses between
        /// the all-records and first-record finished images from the scenario's success flags;
        /// otherwise it falls back to the index from GetStatusImageIndex. It returns null itself
        /// only in that fallback, when the index is -1; the other branches return whatever
        /// TJobStatus_Image.GetStatusImageByteArray gives.
        /// </summary>
        private byte[] GetStatusImageByteArray(Scenario aScen)
        {
            switch (aScen.Status)
            {
                case TLabScenarioStatus.GetPlanDone:
                case TLabScenarioStatus.DetectingBindVarsDone:
                    // When exactly one run succeeded, the image names that run. For example,
                    // AllRecords true and FirstRecord false gives ExeAllRecordsFinished.
                    if (aScen.ExecuteSuccess_AllRecords == true && aScen.ExecuteSuccess_FirstRecord == false)
                    {
                        return TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.ExeAllRecordsFinished);
                    }
                    else if (aScen.ExecuteSuccess_AllRecords == false && aScen.ExecuteSuccess_FirstRecord == true)
                    {
                        return TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.ExeFirstRecordFinished);
                    }
                    else if (aScen.ExecuteSuccess_AllRecords == true && aScen.ExecuteSuccess_FirstRecord == true)
                    {
                        // When both runs succeeded, the comparison bar column's ImageIndex
                        // decides: a value equal to OptGoalAll shows the all-records image, and
                        // any other value shows the first-record image.
                        if (grdColComparisonBar.ImageIndex == OptGoalAll)
                        {
                            return TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.ExeAllRecordsFinished);
                        }
                        else
                        {
                            return TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.ExeFirstRecordFinished);
                        }
                    }
                    else
                    {
                        // With neither flag true, -1 is cast to the image enum and passed to
                        // TJobStatus_Image, rather than returning null as the default branch does.
                        return TJobStatus_Image.GetStatusImageByteArray((TJobStatus_Image.StatusImageIdx)(-1));
                    }
                case TLabScenarioStatus.ExecEnd_FirstRecord:
                case TLabScenarioStatus.AutoOptExecEnd_FirstRecord:
                    // For an ended first-record run, either flag being true shows
                    // ExeFirstRecordFinished, even when only the all-records flag is set.
                    if (aScen.ExecuteSuccess_AllRecords == true || aScen.ExecuteSuccess_FirstRecord == true)
                    {
                        return TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.ExeFirstRecordFinished);
                    }
                    else
                    {
                        return TJobStatus_Image.GetStatusImageByteArray((TJobStatus_Image.StatusImageIdx)(-1));
                    }
                case TLabScenarioStatus.ExecEnd_AllRecords:
                case TLabScenarioStatus.AutoOptExecEnd_AllRecords:
                    // For an ended all-records run, either flag being true shows
                    // ExeAllRecordsFinished, even when only the first-record flag is set.
                    if (aScen.ExecuteSuccess_AllRecords == true || aScen.ExecuteSuccess_FirstRecord == true)
                    {
                        return TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.ExeAllRecordsFinished);
                    }
                    else
                    {
                        return TJobStatus_Image.GetStatusImageByteArray((TJobStatus_Image.StatusImageIdx)(-1));
                    }                
                default:
                    int idx = -1;
                    // Statuses without a special case use GetStatusImageIndex directly, and its
                    // int result is cast to StatusImageIdx. For example, ExecAborted_AllRecords
                    // gives 6.
                    idx = GetStatusImageIndex(aScen.Status);
                    if (idx > -1)
                    {
                        return TJobStatus_Image.GetStatusImageByteArray((TJobStatus_Image.StatusImageIdx)GetStatusImageIndex(aScen.Status));
                    }
                    else
                    {
                        // Index -1 means the status has no image, so null is returned and no bytes
                        // are requested.
                        return null;
                    }
            }
        }

        /// <summary>
        /// 获取Type相应的排序值。Type越小，排序值越大/高。
        /// </summary>
        /// <param name="aType"></param>
        /// <returns></returns>
        private int GetScenarioTypeValue(TScenarioType aType)
        {
            int result = -1;
            // Unlisted TScenarioType values keep the initial -1, so they rank below GotPlan (0);
            // Original gets the highest value, 4.
            switch (aType)
            {
                case ZenmeMex.SQLSvr.Common.TScenarioType.Original:
                    result = 4;
                    break;
                case ZenmeMex.SQLSvr.Common.TScenarioType.Manual:
                    result = 3;
                    break;
                case ZenmeMex.SQLSvr.Common.TScenarioType.System:
                    result = 2;
                    break;
                case ZenmeMex.SQLSvr.Common.TScenarioType.Virtual:
                    result = 1;
                    break;
                case ZenmeMex.SQLSvr.Common.TScenarioType.GotPlan:
                    result = 0;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Gives a scenario a score for the column being sorted. CustomSortGrid puts the higher
        /// score first in ascending order and applies its own tie-breakers when the scores are
        /// equal. For descending order the score is negated at the end, so 4 becomes -4.
        /// </summary>
        private int CalculateSortScore(Scenario aScenario, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            int result = 0;
            TScenarioType aType = aScenario.GeneratedType;
            // On the name column the score is the scenario type rank. This is the same scale as
            // GetScenarioTypeValue, except that an unlisted type scores 0 here instead of -1.
            if (e.Column == grdColScenarioName)
            {
                switch (aType)
                {
                    case ZenmeMex.SQLSvr.Common.TScenarioType.Original:
                        result = 4;
                        break;
                    case ZenmeMex.SQLSvr.Common.TScenarioType.Manual:
                        result = 3;
                        break;
                    case ZenmeMex.SQLSvr.Common.TScenarioType.System:
                        result = 2;
                        break;
                    case ZenmeMex.SQLSvr.Common.TScenarioType.Virtual:
                        result = 1;
                        break;
                    case ZenmeMex.SQLSvr.Common.TScenarioType.GotPlan:
                        result = 0;
                        break;
                }
            }
            else if (e.Column == grdColStatusIcon || e.Column == grdColStatus || e.Column == grdColRecordCount || e.Column == grdColRemark || e.Column == grdColUserComments)
            {
                result = 0;
            }
            else if (e.Column == grdColPlanCost)
            {
                // Plan cost only splits scenarios into negative cost (score 0) and zero or above
                // (score 1). Within each group, CustomSortGrid compares the raw cell values.
                if (aScenario.PlanCost < 0)
                {
                    result = 0;
                }
                else
                {
                    result = 1;
                }
            }
            else if (FCurrentLab.BestAlternativeID == aScenario.ScenarioID)
            {
                result = 4;
            }
            else if (FCurrentLab.CheckScenarioExecuteSuccess(aScenario.ScenarioID, GetOptimizationGoalbyFieldName(e.Column.FieldName)))
            {
                result = 3;
            }
            else if (aScenario.StatusCategory == TLabScenarioStatusCategory.Aborted)
            {
                result = 2;
            }
            else if (aScenario.StatusCategory == TLabScenarioStatusCategory.Error)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }


            // This negation works together with the way CustomSortGrid picks -1 or 1 from
            // SortOrder. For example, descending with scores 4 and 2 gives -4 and -2, and the
            // handler then sets Result to -1.
            if (e.SortOrder == ColumnSortOrder.Descending)
                result = result * -1;
            return result;
        }

        /// <summary>
        /// Custom column sort handler for the scenario grid. Whenever a guard fails it returns
        /// without setting e.Handled, so the grid uses its own comparison for that pair.
        /// </summary>
        private void CustomSortGrid(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            if (FCurrentLab == null)
            {
                return;
            }

            // A missing or empty ScenarioList also leaves the pair to the grid's default
            // comparison.
            if (FCurrentLab == null || FCurrentLab.ScenarioList == null || FCurrentLab.ScenarioList.Count <= 0)
            {
                return;
            }
            int rowindex1 = e.ListSourceRowIndex1;
            int rowindex2 = e.ListSourceRowIndex2;
            // Both list source indexes must lie within ScenarioList; with 5 scenarios, only 0 to 4
            // pass. A negative or larger index skips custom sorting for the pair.
            if (Math.Min(rowindex1, rowindex2) < 0 || Math.Max(rowindex1, rowindex2) >= FCurrentLab.ScenarioList.Count)
            {
                return;
            }

            // The row objects are cast directly, so a non-null row that is not a Scenario throws
            // InvalidCastException here.
            Scenario scen1 = (Scenario)e.RowObject1;
            Scenario scen2 = (Scenario)e.RowObject2;
            int scen1_score = CalculateSortScore(scen1, e);
            int scen2_score = CalculateSortScore(scen2, e);
            // In ascending order the higher score goes first (Result -1), and in descending order
            // the signs are swapped. For example, ascending with scores 4 and 3 gives -1.
            if (scen1_score > scen2_score)
            {
                e.Handled = true;
                if (e.SortOrder == ColumnSortOrder.Ascending)
                    e.Result = -1;
                else if (e.SortOrder == ColumnSortOrder.Descending)
                    e.Result = 1;
            }
            else if (scen1_score < scen2_score)
            {
                e.Handled = true;
                if (e.SortOrder == ColumnSortOrder.Ascending)
                    e.Result = 1;
                else if (e.SortOrder == ColumnSortOrder.Descending)
                    e.Result = -1;
            }
            else
            {
                // Equal scores on the name column fall back to ascending ScenarioID order whatever
                // the sort direction; IDs 3 and 5 give -1.
                if (scen1_score == scen2_score && e.Column == grdColScenarioName)
                {
                    e.Handled = true;
                    e.Result = Comparer<int>.Default.Compare(scen1.ScenarioID, scen2.ScenarioID);
                }
                else if (scen1_score == scen2_score && e.Column == grdColStatusIcon)
                {
                    e.Handled = true;                    
                    // Equal scores on the status icon column are ordered by the rank from
                    // GetStatusImageIndexForSort, not by the image index that is shown.
                    e.Result = Comparer<int>.Default.Compare(GetStatusImageIndexForSort(scen1.Status), GetStatusImageIndexForSort(scen2.Status));                    
                }
                else if (scen1_score == scen2_score)
                {
                    e.Handled = true;
                    // Any other tie compares the raw cell values with the non-generic
                    // Comparer.Default. Null sorts before any value, and a pair where neither
                    // value implements IComparable throws ArgumentException.
                    e.Result = Comparer.Default.Compare(e.Value1, e.Value2);
                }
            }
        }

        /// <summary>
        /// Decides whether a scenario counts as selected from the original scenario's plan cost,
        /// which is read through its string form and parsed back to a double. The original scenario
        /// is always selected. Any other scenario is selected while that cost is negative, which
        /// includes the case with no lab or no original scenario, where the cost stays -1.
        /// </summary>
        private bool CheckIsScenarioSeleted(Scenario aScenario)
        {
            //判断Scenario是否被选中，是根据Original Scenario Profiler的Cost是否为-1来判断的
            bool result = false;
            double originalCost = -1;
            if (FCurrentLab != null && FCurrentLab.OriginalScenario != null)
            {
                string originalCostStr = FCurrentLab.OriginalScenario.PlanCost.ToString();
                if (!String.IsNullOrEmpty(originalCostStr))
                {
                    originalCost = Convert.ToDouble(originalCostStr);
                }
            }

            if (aScenario.GeneratedType == TScenarioType.Original)
            {
                result = true;
            }
            else if (aScenario.GeneratedType != TScenarioType.Original && originalCost < 0)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }


        /// <summary>
        /// 选中某一个Grid中的某一行，然后清空Grids中其他行的选中状态
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="rowIndex"></param>
        private void GridView_SelectRow(GridView gv, int rowIndex)
        {
            gv.FocusedRowHandle = rowIndex; //这主要是为了鼠标右键的时候

            if (!gv.IsRowSelected(rowIndex))
            {
                gv.SelectRow(rowIndex);
            }

            // When several rows end up selected and neither Shift nor Ctrl is held (read from
            // Control.ModifierKeys), every selected row other than rowIndex is unselected, leaving
            // one selection. With either key held, the existing selection is kept.
            int[] selectedRowIndexes = gv.GetSelectedRows();
            if (selectedRowIndexes.Length > 1)
            {
                for (int i = 0; i < selectedRowIndexes.Length; i++)
                {
                    if ((ModifierKeys & Keys.Shift) != Keys.Shift && (ModifierKeys & Keys.Control) != Keys.Control && selectedRowIndexes[i] != rowIndex)
                    {
                        gv.UnselectRow(selectedRowIndexes[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a grid column FieldName to the optimization goal it measures. Names with the
        /// _FirstRecord suffix map to the _First goals, AheadReads maps to ReadAheadReads, and
        /// ScanCount maps to Scans. Any other name, including null or empty, throws, so every
        /// metric column scored by CalculateSortScore needs a case here.
        /// </summary>
        TExeOptimizationGoal GetOptimizationGoalbyFieldName(string aFieldName)
        {
            TExeOptimizationGoal result = TExeOptimizationGoal.None;
            switch (aFieldName)
            {
                case "ExecutionCPUTime": result = TExeOptimizationGoal.ExecutionCPUTime; break;
                case "ExecutionElapsedTime": result = TExeOptimizationGoal.ExecutionElapsedTime; break;
                case "LogicalReads": result = TExeOptimizationGoal.LogicalReads; break;
                case "PhysicalReads": result = TExeOptimizationGoal.PhysicalReads; break;
                case "TotalElapsedTime": result = TExeOptimizationGoal.TotalElapsedTime; break;
                case "CompileCPUTime": result = TExeOptimizationGoal.CompileCPUTime; break;
                case "CompileElapsedTime": result = TExeOptimizationGoal.CompileElapsedTime; break;
                case "AheadReads": result = TExeOptimizationGoal.ReadAheadReads; break;
                case "ScanCount": result = TExeOptimizationGoal.Scans; break;

                case "ExecutionCPUTime_FirstRecord": result = TExeOptimizationGoal.ExecutionCPUTime_First; break;
                case "ExecutionElapsedTime_FirstRecord": result = TExeOptimizationGoal.ExecutionElapsedTime_First; break;
                case "LogicalReads_FirstRecord": result = TExeOptimizationGoal.LogicalReads_First; break;
                case "PhysicalReads_FirstRecord": result = TExeOptimizationGoal.PhysicalReads_First; break;
                case "TotalElapsedTime_FirstRecord": result = TExeOptimizationGoal.TotalElapsedTime_First; break;
                case "CompileCPUTime_FirstRecord": result = TExeOptimizationGoal.CompileCPUTime_First; break;
                case "CompileElapsedTime_FirstRecord": result = TExeOptimizationGoal.CompileElapsedTime_First; break;
                case "AheadReads_FirstRecord": result = TExeOptimizationGoal.ReadAheadReads_First; break;
                case "ScanCount_FirstRecord": result = TExeOptimizationGoal.Scans_First; break;
                default:
                    throw new Exception("Error in function ucScenarioExplorerGrid.GetOptimizationGoalbyFieldName. Unhandle FieldName value => " + aFieldName);
            }
            return result;
        }

        /// <summary>
        /// Finds a node under aParentNode with an XPath built from C_XML_FormatStr_GetNode,
        /// C_XML_ScenarioGridStatisticBar and aNodeName. It returns the node's inner text, or
        /// String.Empty when nothing matches. A null aParentNode throws NullReferenceException.
        /// </summary>
        string GetNodeValue(XmlNode aParentNode, string aNodeName)
        {
            string result = String.Empty;
            XmlNode node = aParentNode.SelectSingleNode(String.Format(C_XML_FormatStr_GetNode, C_XML_ScenarioGridStatisticBar, aNodeName));
            if (node != null)
            {
                result = node.InnerText;
            }
            return result;
        }

        /// <summary>
        /// This returns null when FGeneralProcInUI or FCurrentLab is null. Otherwise it returns whatever is
        /// stored for this scenario in this session.
        /// </summary>
        object GetScenarioSelectedFromUIStore(int aScenarioID)
        {
            object result = null;
            if (FGeneralProcInUI != null && FCurrentLab != null)
            {
                // The store key comes from the UIStore_GetKey action. It is built from the
                // scenario's id "SessionID.ScenarioID" (session 7 and scenario 12 give "7.12"),
                // plus "ScenarioExplorer" and the ScenarioSelected member name. The value is then
                // read with that key. If UIStore_GetKey yields null, the ToString call throws.
                string key = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, FCurrentLab.SessionID.ToString() + "." + aScenarioID.ToString(), "ScenarioExplorer", UIMember.ScenarioSelected.ToString()).ToString();
                result = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetValue, new object[] { key });
            }
            return result;
        }

        /// <summary>
        /// 获取到InclusiveLimitRowIndex的几合Scenario列表
        /// </summary>
        /// <param name="InclusiveLimitRowIndex">要包含在结果集合中的Row的最大行号</param>
        /// <returns></returns>
        IEnumerable<Scenario> GetVisibleScenarioInGrid(int InclusiveLimitRowIndex)
        {
            // Group rows have negative handles in this grid view. A group row limit is turned into
            // the row just before the group's first data row, so that group's data rows are left
            // out.
            if (grdViewScenarioExplorer.IsGroupRow(InclusiveLimitRowIndex))
            {
                InclusiveLimitRowIndex = grdViewScenarioExplorer.GetDataRowHandleByGroupRowHandle(InclusiveLimitRowIndex) - 1;
            }
            int nextIndex = 0;
            // Walks row handles lazily from 0 up to the limit and yields only the rows whose
            // object is a Scenario. Limit 2 visits handles 0, 1 and 2, and a negative limit yields
            // nothing. The rows are read when the sequence is enumerated, not when the method is
            // called.
            while (nextIndex >= 0 && nextIndex <= InclusiveLimitRowIndex)
            {
                Scenario scenario = grdViewScenarioExplorer.GetRow(nextIndex) as Scenario;
                if (scenario != null)
                {
                    yield return scenario;
                }
                nextIndex++;
            }            
        }

        /// <summary>
        /// Unselects every selected row of ScenarioExplorerGridView unless TSqlsvrCommon reports
        /// that Ctrl or Shift is held; with either key held, nothing changes.
        /// </summary>
        private void ClearGridAllSelected()
        {
            if (TSqlsvrCommon.IsCtrl() == false && TSqlsvrCommon.IsShift() == false)
            {
                int[] selectedRowIndexes = ScenarioExplorerGridView.GetSelectedRows();
                for (int i = 0; i < selectedRowIndexes.Length; i++)
                {
                    ScenarioExplorerGridView.UnselectRow(selectedRowIndexes[i]);
                }
            }
        }

        /// <summary>
        /// Freeze and unfreeze buttons appear only in the double grid style, and then only one at a
        /// time: the shared ComparisonFreezeRows setting shows Unfreeze when true and Freeze when
        /// false. In any other style both stay hidden.
        /// </summary>
        private void RefreshFreeRowButton()
        {
            if (FGridStyle == TGridStyle.Double)
            {
                if (TParaSQLab.Instance.ComparisonFreezeRows == true)
                {
                    barBtnFreeze.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barBtnUnfreeze.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    barBtnFreeze.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    barBtnUnfreeze.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
            else
            {
                barBtnFreeze.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barBtnUnfreeze.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Counts the scenarios by enumerating the sequence once. Given a lazy sequence such as the
        /// one from GetVisibleScenarioInGrid, this counting is what actually walks the grid rows.
        /// </summary>
        private int RowSelection(IEnumerable<Scenario> aScenarios)
        {
            int count = 0;
            foreach (Scenario scenario in aScenarios)
            {
                count++;
            }
            return count;
        }

        /// <summary>
        /// The goal is set on the object returned by CloneWithoutJobs, not on FCurrentLab, and that
        /// object is passed to OnOptimizationGoalChanged. Nothing is raised when the lab is null or
        /// no handler is attached.
        /// </summary>
        void SetOptimizationGoalbyFieldName(string aFieldName)
        {
            if (FCurrentLab != null)
            {
                TuningSession session = (TuningSession)FCurrentLab.CloneWithoutJobs();
                // An unknown field name throws here, before OnOptimizationGoalChanged is reached.
                session.OptimizationGoal = GetOptimizationGoalbyFieldName(aFieldName);
                if (OnOptimizationGoalChanged != null)
                {
                    OnOptimizationGoalChanged(session);
                }
            }
        }
    }
}
