/*
 * Decides whether a requested lab action may start, given the keys it would touch. IsActionAllowed
 * maps each TAction onto a TLabProcessing kind and a concurrency mode, then hands the keys to
 * Concurrent, which also receives the caller's searching-object list by reference. WriteDepend is
 * used for most actions, Skip for temp-table loading, user-defined creation and sending to the
 * deploy tab, and Read for SQL scanning and dummy bind-variable requests. A WAIT result shows a
 * warning, and so does an OK result for any action outside the second switch's list.
 * GetKeysToCheck is a two-argument overload that forwards with a null third argument.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Domain.Common;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTab;
using System.Runtime.CompilerServices;
using ZenmeMex.Common;
using ConcurrentTypes = ZenmeMex.Common.Business.Concurrent;

namespace ZenmeMex.SQLSvr.SQLLab
{
  public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
  {
    /// <summary>
    /// Returns the outcome of the concurrency check for aActionWantToPerform over Keys; warnings
    /// shown along the way never change the value returned.
    /// </summary>
    private ConcurrentTypes.ConcurrentSearchingRtn IsActionAllowed(TAction aActionWantToPerform, List<List<string>> Keys, ref List<ConcurrentTypes.TConcurrentSearchingObj> aSearchingObjList)
    {
      // The caller's list is always replaced with a new empty one first, so when Keys is empty, or
      // the action reaches no Concurrent call, the caller gets back an empty list rather than a
      // stale one.
      aSearchingObjList = new List<ConcurrentTypes.TConcurrentSearchingObj>();
      // ACTION_GO is the fallback for actions that make no Concurrent call. Since it is neither
      // ACTION_WAIT nor ACTION_OK, neither warning block below fires for it.
      ConcurrentTypes.ConcurrentSearchingRtn lRtn = ConcurrentTypes.ConcurrentSearchingRtn.ACTION_GO;
      // With no keys there is nothing to conflict with, so ACTION_OK is returned at once, skipping
      // both the warning and the second switch.
      if (Keys.Count <= 0)
      {
        lRtn = ConcurrentTypes.ConcurrentSearchingRtn.ACTION_OK;
        return lRtn;
      }
      else
      {
        // Several actions share one processing kind. For example, all four Execute variants map to
        // TLabProcessing.Execute, so the check does not tell all-records runs from first-record
        // runs.
        switch (aActionWantToPerform)
        {
          case TAction.GetPlan:
          case TAction.GetVirtualPlan:
          case TAction.GetVirtualPlan_FromComparer:
            lRtn = Concurrent(Keys, TLabProcessing.GetPlan, null, ConcurrentTypes.ConcurrentAction.WriteDepend, ref aSearchingObjList);
            break;
          case TAction.RefreshAllPlan:
            lRtn = Concurrent(Keys, TLabProcessing.RefreshAllPlan, null, ConcurrentTypes.ConcurrentAction.WriteDepend, ref aSearchingObjList);
            break;
          case TAction.FillMissingPlan:
            lRtn = Concurrent(Keys, TLabProcessing.FillMissingPlan, null, ConcurrentTypes.ConcurrentAction.WriteDepend, ref aSearchingObjList);
            break;
          case TAction.Rewrite:
            lRtn = Concurrent(Keys, TLabProcessing.Optimize, null, ConcurrentTypes.ConcurrentAction.WriteDepend, ref aSearchingObjList);
            break;
          case TAction.DeleteScenario:
            lRtn = Concurrent(Keys, TLabProcessing.DeleteScenario, null, ConcurrentTypes.ConcurrentAction.WriteDepend, ref aSearchingObjList);
            break;
          case TAction.Execute_AllRecords:
          case TAction.Execute_AllRecords_FromComparer:
          case TAction.Execute_FirstRecord:
          case TAction.Execute_FirstRecords_FromComparer:
            lRtn = Concurrent(Keys, TLabProcessing.Execute, null, ConcurrentTypes.ConcurrentAction.WriteDepend, ref aSearchingObjList);
            break;
          case TAction.BatchRun_AllRecords:
          case TAction.BatchRunMultiple_AllRecords:
          case TAction.BatchRun_FirstRecord:
          case TAction.BatchRunMultiple_FirstRecord:
            lRtn = Concurrent(Keys, TLabProcessing.BatchRunOrdering, null, ConcurrentTypes.ConcurrentAction.WriteDepend, ref aSearchingObjList);
            break;
          // All six abort actions are checked as the single Aborting kind, regardless of what is
          // being aborted.
          case TAction.AbortBatchRunAuto:
          case TAction.AbortAutoOptimize:
          case TAction.AbortRequest:
          case TAction.AbortRewrite:
          case TAction.AbortIndex:
          case TAction.AbortRewriteAndIndex:
            lRtn = Concurrent(Keys, TLabProcessing.Aborting, null, ConcurrentTypes.ConcurrentAction.WriteDepend, ref aSearchingObjList);
            break;
          case TAction.AutoOptimize_AllRecords:
          case TAction.AutoOptimize_FirstRecord:
            lRtn = Concurrent(Keys, TLabProcessing.AutoOptimize, null, ConcurrentTypes.ConcurrentAction.WriteDepend, ref aSearchingObjList);
            break;
          case TAction.GenerateVirtualIndex:
            lRtn = Concurrent(Keys, TLabProcessing.IndexGenerate, null, ConcurrentTypes.ConcurrentAction.WriteDepend, ref aSearchingObjList);
            break;
          case TAction.RestartLabKeepOriginal:
          case TAction.RestartLabClearOriginal:
            lRtn = Concurrent(Keys, TLabProcessing.RestartLab, null, ConcurrentTypes.ConcurrentAction.WriteDepend, ref aSearchingObjList);
            break;
          case TAction.FormatSQL:
            lRtn = Concurrent(Keys, TLabProcessing.FormatSQL, null, ConcurrentTypes.ConcurrentAction.WriteDepend, ref aSearchingObjList);
            break;
          case TAction.RewriteAndIndex:
            lRtn = Concurrent(Keys, TLabProcessing.OptimizeAndIndex, null, ConcurrentTypes.ConcurrentAction.WriteDepend, ref aSearchingObjList);
            break;
          case TAction.LoadTempTables:
            lRtn = Concurrent(Keys, TLabProcessing.LoadTempTables, null, ConcurrentTypes.ConcurrentAction.Skip, ref aSearchingObjList);
            break;
          case TAction.ModifyTempTables:
          case TAction.DropAllTempTables:
          case TAction.ModifyTempTablesBindVars:
            // While FFormSQLActionWizard is set, no check is made and lRtn stays ACTION_GO, so
            // these three temp-table actions return without any message.
            if (FFormSQLActionWizard == null)
            {
              lRtn = Concurrent(Keys, TLabProcessing.ModifyTempTables, null, ConcurrentTypes.ConcurrentAction.WriteDepend, ref aSearchingObjList);
            }
            break;
          case TAction.RunResult:
            lRtn = Concurrent(Keys, TLabProcessing.RunResult, null, ConcurrentTypes.ConcurrentAction.WriteDepend, ref aSearchingObjList);
            break;
          case TAction.CreateUserDefined:
            lRtn = Concurrent(Keys, TLabProcessing.CreateUserDefined, null, ConcurrentTypes.ConcurrentAction.Skip, ref aSearchingObjList);
            break;
          case TAction.GenPlanGuide:
            lRtn = Concurrent(Keys, TLabProcessing.GenPlanGuide, null, ConcurrentTypes.ConcurrentAction.WriteDepend, ref aSearchingObjList);
            break;
          case TAction.AutoPlanGuide_AllRecords:
          case TAction.AutoPlanGuide_FirstRecord:
            lRtn = Concurrent(Keys, TLabProcessing.AutoPlanGuide, null, ConcurrentTypes.ConcurrentAction.WriteDepend, ref aSearchingObjList);
            break;
          case TAction.SendToDeployTab:
            lRtn = Concurrent(Keys, TLabProcessing.DeployPlanGuide, null, ConcurrentTypes.ConcurrentAction.Skip, ref aSearchingObjList);
            break;
          case TAction.ScanSQL:
            lRtn = Concurrent(Keys, TLabProcessing.ScanSQL, null, ConcurrentTypes.ConcurrentAction.Read, ref aSearchingObjList);
            break;
          case TAction.ReqDummyBindVar:
            lRtn = Concurrent(Keys, TLabProcessing.ReqDummyBindVar, null, ConcurrentTypes.ConcurrentAction.Read, ref aSearchingObjList);
            break;
          // Any action not listed above keeps ACTION_GO and causes no Concurrent call.
          default:
            break;
        }

        // ACTION_WAIT means Concurrent reported a conflict. The user is warned here, and for
        // ModifyTempTables the current session's temp-table bind-variable status is first set to
        // the invalid state.
        if (lRtn == ConcurrentTypes.ConcurrentSearchingRtn.ACTION_WAIT)
        {
          if (aActionWantToPerform == TAction.ModifyTempTables && aActionWantToPerform == TAction.ModifyTempTables)
          {
            UpdateTempTableStatus(FCurrentSession, TLabControllerActions.LabTempTableBindVarReq_Invalid);
          }
          MessageBox.ShowMessage.Warning(rcString.CheckConcurrentError_Content, rcString.CheckConcurrentError_Head, MessageBoxButtons.OK);
        }
      }

      // This second pass only ever sees an ACTION_OK that came from Concurrent, because the
      // empty-keys ACTION_OK has already returned.
      if (lRtn == ConcurrentTypes.ConcurrentSearchingRtn.ACTION_OK)
      {
        switch (aActionWantToPerform)
        {
          // Actions listed here proceed silently when the check passes.
          case TAction.GetPlan:
          case TAction.GetVirtualPlan:
          case TAction.GetVirtualPlan_FromComparer:
          case TAction.RefreshAllPlan:
          case TAction.FillMissingPlan:
          case TAction.Rewrite:
          case TAction.AutoOptimize_AllRecords:
          case TAction.Execute_AllRecords:
          case TAction.Execute_AllRecords_FromComparer:
          case TAction.BatchRun_AllRecords:
          case TAction.BatchRunMultiple_AllRecords:
          case TAction.AutoOptimize_FirstRecord:
          case TAction.Execute_FirstRecord:
          case TAction.Execute_FirstRecords_FromComparer:
          case TAction.BatchRun_FirstRecord:
          case TAction.BatchRunMultiple_FirstRecord:
          case TAction.RewriteAndIndex:
          case TAction.GenerateVirtualIndex:
          case TAction.DeleteScenario:
          case TAction.AutoPlanGuide_AllRecords:
          case TAction.AutoPlanGuide_FirstRecord:
          case TAction.GenPlanGuide:
          case TAction.FormatSQL:
          case TAction.AbortBatchRunAuto:
          case TAction.AbortAutoOptimize:
          case TAction.AbortRequest:
          case TAction.LoadTempTables:
          case TAction.ModifyTempTables:
          case TAction.DropAllTempTables:
          case TAction.ModifyTempTablesBindVars:
            break;
          // Any other action gets the concurrency warning even though the check passed. For
          // example, RestartLabKeepOriginal or ScanSQL with an ACTION_OK result shows the warning
          // and still returns ACTION_OK.
          default:
            {
              MessageBox.ShowMessage.Warning(rcString.CheckConcurrentError_Content, rcString.CheckConcurrentError_Head, MessageBoxButtons.OK);
              break;
            }
        }
      }

      // The caller decides from this value alone. ACTION_OK and ACTION_GO come back from paths
      // that show no warning, apart from the OK case in the default branch above.
      return lRtn;
    }

    /// <summary>
    /// Delegates to the three-argument overload with null as its third argument, so both overloads
    /// build keys from the same action and scope.
    /// </summary>
    private List<List<string>> GetKeysToCheck(TAction aAction, TSqlsvrCommon.TActionScope aScope)
    {
      return GetKeysToCheck(aAction, aScope, null);
    }
  }
}
