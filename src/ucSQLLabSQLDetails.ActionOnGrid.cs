/*
 * Handles one grid action for the SQL lab details control. It checks the action against running
 * work, prepares a job-free copy of the tuning session and sends one command to the SQLLabMain
 * mid-UI through FExecuteInUIToUserControl. Control runs from an empty-SQL check, through
 * IsActionAllowed on the keys from GetKeysToCheck, an optional confirmation to delete earlier
 * generated scenarios, and a GetConnectionAndSchema check, to saving the session, refreshing the
 * copy per key and dispatching. Several failure paths call Concurrent with DeleteKeyOnSuccess to
 * release the keys reserved for the action. It shares FCurrentSession, FCurrentAction,
 * FCurrentScope, DuringExecuteInUI and ucScenarioMode state with the rest of the control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;

using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.Common.Business.Concurrent;
using DebugLog = ZenmeMex.Common.Business.DebugLog;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.SQLWorkload;
using ZenmeMex.MessageBox;

namespace ZenmeMex.SQLSvr.SQLLab
{
  public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
  {
    /// <summary>
    /// Returns the object produced by the dispatched command, cast to TuningSession for many
    /// actions, or true for CreateUserDefined. It returns null when the action is rejected,
    /// cancelled or fails a check, or when the command result is not kept. aArg carries the
    /// per-action payload: a TActionOptimizeFor, a TuningSession for FormatSQL and the temp-table
    /// actions, a table name for GetTableIndexList, or index objects for the index actions.
    /// </summary>
    object Action_OnGrid(TAction aAction, TSqlsvrCommon.TActionScope aScope, object aArg)
    {
      // Cleared at the start of each call. After each dispatch below this flag is checked, and if
      // it is true by then, the ucScenarioMode state updates for that action are skipped.
      ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid = false;
      // Any aArg that is not a TActionOptimizeFor, null included, resets OptimizeFor to
      // NotAssigned, so a choice made for an earlier action does not carry over to this one.
      if (aArg != null && aArg is TActionOptimizeFor) //Optimize for recommendations
      { 
        FCurrentSession.OptimizeFor = (TActionOptimizeFor)aArg; 
      }
      else
      {
        FCurrentSession.OptimizeFor = TActionOptimizeFor.NotAssigned;
      }

      // lSessionCopy is a copy of the session without jobs. Most commands are sent with this copy,
      // so FCurrentSession is not changed by the dispatch.
      TuningSession lSessionCopy = (TuningSession)FCurrentSession.CloneWithoutJobs();
      // The log entry is written before any check, so actions that are later rejected or cancelled
      // are logged as well.
      DebugLog.TBaseLogMessage.SendLog(DebugLog.LogCategory.DispatcherEvent, "Action_OnGrid: Action(" + aAction.ToString() +
 "), Scope(" + aScope.ToString() + "), aArg(" + aArg + ")");

      // _ret is the value returned at the end. Actions that dispatch without assigning it, such as
      // GetPlan, ScanSQL or ModifyTempTablesBindVars, return null.
      object _ret = null;
      // Defaults to Allow, so actions left out of the IsActionAllowed list below skip the
      // concurrency search and go on. Examples are GetScenarioList, GetScenario, GetTableIndexList
      // and the three TestForBMF actions.
      ConcurrentSearchingRtn _searchRtn = ConcurrentSearchingRtn.Allow;
      List<TConcurrentSearchingObj> _concurrentList = new List<TConcurrentSearchingObj>();
      // Each key is a list of strings naming one object the action touches. The refresh step
      // further down reads the key's second element as a scenario id.
      List<List<string>> _keysToBeChecked = GetKeysToCheck(aAction, aScope, aArg);

      switch (aAction)
      {
        case TAction.GetPlan:
        case TAction.GetVirtualPlan:
        case TAction.GetVirtualPlan_FromComparer:
          // The empty-SQL check applies only while a scenario is selected. It returns before any
          // key is checked or reserved, so nothing has to be released on this path.
          if (SQLTextScenario.SelectedScenario != null && string.IsNullOrEmpty(SQLTextScenario.SQLText))
          {
            ShowMessage.Error(SQLLabCommon.GetErrorNoSQLTextContent(FCurrentSession.Mode),
              rcString.Error_NoSQLText_Head);
            return null;
          }
          break;
      }
      switch (aAction)
      {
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
        case TAction.CreateUserDefined:
        case TAction.ModifyIndex:
        case TAction.ModifyIndexStatus:
        case TAction.NewIndex:
        case TAction.AddIndex:
        case TAction.DeleteIndex:
        case TAction.UnlinkIndex:
        case TAction.RefreshDescDetail:
        case TAction.DeleteScenario:
        case TAction.AutoPlanGuide_AllRecords:
        case TAction.AutoPlanGuide_FirstRecord:
        case TAction.GenPlanGuide:
        case TAction.ModifyUserPlanGuide:
        case TAction.RunResult:
        case TAction.RestartLabKeepOriginal:
        case TAction.RestartLabClearOriginal:
        case TAction.FormatSQL:
        case TAction.ScanSQL:
        case TAction.ReqDummyBindVar:
        case TAction.AbortBatchRunAuto:
        case TAction.AbortAutoOptimize:
        case TAction.AbortRequest:
        case TAction.AbortRewrite:
        case TAction.AbortIndex:
        case TAction.AbortRewriteAndIndex:
        case TAction.LoadTempTables:
        case TAction.ModifyTempTables:
        case TAction.DropAllTempTables:
        case TAction.ModifyTempTablesBindVars:
        case TAction.SendToDeployTab:

          // IsActionAllowed yields Allow, Ask or Reject for the whole key list. Through the ref
          // parameter it also fills _concurrentList with the matched searching objects, and the
          // Ask branch reads the per-key HitConcurrentRuleRtn values from those objects.
          _searchRtn = IsActionAllowed(aAction, _keysToBeChecked, ref _concurrentList);
          break;
      }

      // Reject ends the call with no command sent. Ask continues with only the keys not marked
      // AllowSkip. Allow continues unchanged.
      switch (_searchRtn)
      {
        // UpdateActions is marshalled to the UI thread only when a window handle exists, because
        // Control.Invoke throws InvalidOperationException without one. The same guard appears
        // before each later Invoke.
        case ConcurrentSearchingRtn.Reject:
          //cant proceed
          if (this.IsHandleCreated)
            this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
          return null;
        case ConcurrentSearchingRtn.Ask:
          //udpate keyToBeCheck
          foreach (TConcurrentSearchingObj item in _concurrentList)
          {
            // Keys that a searching result marks AllowSkip are dropped, and the action continues
            // on the rest. For example, with keys for scenarios 3 and 5 where 5 is marked
            // AllowSkip, only scenario 3 stays in _keysToBeChecked.
            if (item.HitConcurrentRuleRtn == ConcurrentSearchingRtn.AllowSkip)
            {
              _keysToBeChecked.Remove(item.ConcurrentObj.Keys);
            }
          }
          break;
      }

      // An empty key list ends the call, except for GetScenarioList and the generating actions
      // Rewrite, GenPlanGuide, GenerateVirtualIndex and RewriteAndIndex. For example, an
      // Execute_FirstRecord whose only key was dropped as AllowSkip returns null here.
      if (_keysToBeChecked.Count <= 0 && aAction != TAction.GetScenarioList && aAction != TAction.Rewrite && aAction != TAction.GenPlanGuide
        && aAction != TAction.GenerateVirtualIndex && aAction != TAction.RewriteAndIndex)
      {
        //cant proceed
        if (this.IsHandleCreated)
          this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
        return null;
      }

      // Collects the keys of earlier generated scenarios that a new generation run would replace.
      // It stays empty for other actions, and the connection branches below read it again to
      // release those keys.
      List<List<string>> _additionalKeyToBeChecked = new List<List<string>>(0);

      // Abort actions leave FCurrentAction and FCurrentScope as they are, so the action being
      // aborted stays recorded while the abort request goes out.
      if (aAction != TAction.AbortAutoOptimize && aAction != TAction.AbortBatchRunAuto && aAction != TAction.AbortRequest)
      {
        ucScenarioMode.UpdateActionAndScope(aAction, aScope);
        FCurrentAction = aAction;
        FCurrentScope = aScope;
      }

      // Generating actions may replace earlier generated scenarios, and batch-run actions register
      // a session-level key. All other actions pass this switch untouched.
      switch (aAction)
      {
        case TAction.Rewrite:
        case TAction.AutoOptimize_AllRecords:
        case TAction.AutoOptimize_FirstRecord:
        case TAction.RewriteAndIndex:
        case TAction.GenerateVirtualIndex:
        case TAction.AutoPlanGuide_AllRecords:
        case TAction.AutoPlanGuide_FirstRecord:
        case TAction.GenPlanGuide:

          // The delete confirmation runs only on a plain Allow. For these actions, an Ask result
          // ends the call in the branch further down instead.
          if (_searchRtn == ConcurrentSearchingRtn.Allow)
          {
            // _getType picks which generated scenarios get replaced: User for the rewrite and
            // plan-guide actions, and UserVirtualIndex for GenerateVirtualIndex. It stays 0 only
            // for RewriteAndIndex, which takes the else branch and gathers both types by name.
            TScenarioType _getType = 0;
            if (aAction == TAction.Rewrite || aAction == TAction.AutoOptimize_AllRecords
              || aAction == TAction.AutoOptimize_FirstRecord || aAction == TAction.AutoPlanGuide_AllRecords
              || aAction == TAction.AutoPlanGuide_FirstRecord || aAction == TAction.GenPlanGuide)
              _getType = TScenarioType.User;
            else if (aAction == TAction.GenerateVirtualIndex)
              _getType = TScenarioType.UserVirtualIndex;

            if (aAction != TAction.RewriteAndIndex)
            {
              // Each existing scenario of the chosen type is turned into a key with
              // SQLLabCommon.ToKey, so it can be checked and then deleted as a DeleteScenario
              // unit.
              foreach (Scenario _s in FCurrentSession.YieldScenarioByType(_getType))
              {
                _additionalKeyToBeChecked.Add(SQLLabCommon.ToKey(FCurrentSession, _s));
              }

            }
            else
            {
              // RewriteAndIndex replaces both user-rewritten and virtual-index scenarios, so keys
              // for both kinds are gathered into the same list.
              foreach (Scenario _s in FCurrentSession.YieldScenarioByType(TScenarioType.User))
              {
                _additionalKeyToBeChecked.Add(SQLLabCommon.ToKey(FCurrentSession, _s));
              }
              foreach (Scenario _s in FCurrentSession.YieldScenarioByType(TScenarioType.UserVirtualIndex))
              {
                _additionalKeyToBeChecked.Add(SQLLabCommon.ToKey(FCurrentSession, _s));
              }
            }

            // When earlier generated scenarios exist, the user must confirm their deletion before
            // a new run. Any answer but Yes releases the action's keys under its matching
            // TLabProcessing kind, refreshes the action buttons and returns with no command sent.
            if (_additionalKeyToBeChecked.Count > 0)
            {
              if (DialogResult.Yes != ShowMessage.Warning(rcString.csDeleteScenarioWarnMsg, MessageBoxButtons.YesNo))
              {
                //initial search confirmed allows
                switch (aAction)
                {
                  case TAction.Rewrite:
                    Concurrent(_keysToBeChecked, TLabProcessing.Optimize, null, ConcurrentAction.DeleteKeyOnSuccess);
                    break;
                  case TAction.AutoOptimize_AllRecords:
                  case TAction.AutoOptimize_FirstRecord:
                    Concurrent(_keysToBeChecked, TLabProcessing.AutoOptimize, null, ConcurrentAction.DeleteKeyOnSuccess);
                    break;
                  case TAction.RewriteAndIndex:
                    Concurrent(_keysToBeChecked, TLabProcessing.OptimizeAndIndex, null, ConcurrentAction.DeleteKeyOnSuccess);
                    break;
                  case TAction.GenerateVirtualIndex:
                    Concurrent(_keysToBeChecked, TLabProcessing.IndexGenerate, null, ConcurrentAction.DeleteKeyOnSuccess);
                    break;
                  case TAction.GenPlanGuide:
                    Concurrent(_keysToBeChecked, TLabProcessing.GenPlanGuide, null, ConcurrentAction.DeleteKeyOnSuccess);
                    break;
                  case TAction.AutoPlanGuide_AllRecords:
                  case TAction.AutoPlanGuide_FirstRecord:
                    Concurrent(_keysToBeChecked, TLabProcessing.AutoPlanGuide, null, ConcurrentAction.DeleteKeyOnSuccess);
                    break;
                }

                if (this.IsHandleCreated)
                  this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);

                return null;
              }

              // The scenarios to delete are then checked as a DeleteScenario action, reusing
              // _searchRtn and _concurrentList. Any result other than Allow releases both the
              // deletion keys and the action keys and ends the call. On Allow, both sets stay
              // reserved for the connection branch below.
              _searchRtn = IsActionAllowed(TAction.DeleteScenario, _additionalKeyToBeChecked, ref _concurrentList);

              if (_searchRtn != ConcurrentSearchingRtn.Allow)
              {
                Concurrent(_additionalKeyToBeChecked, TLabProcessing.DeleteScenario, null, ConcurrentAction.DeleteKeyOnSuccess);
                switch (aAction)
                {
                  case TAction.Rewrite:
                    Concurrent(_keysToBeChecked, TLabProcessing.Optimize, null, ConcurrentAction.DeleteKeyOnSuccess);
                    break;
                  case TAction.AutoOptimize_AllRecords:
                  case TAction.AutoOptimize_FirstRecord:
                    Concurrent(_keysToBeChecked, TLabProcessing.AutoOptimize, null, ConcurrentAction.DeleteKeyOnSuccess);
                    break;
                  case TAction.RewriteAndIndex:
                    Concurrent(_keysToBeChecked, TLabProcessing.OptimizeAndIndex, null, ConcurrentAction.DeleteKeyOnSuccess);
                    break;
                  case TAction.GenerateVirtualIndex:
                    Concurrent(_keysToBeChecked, TLabProcessing.IndexGenerate, null, ConcurrentAction.DeleteKeyOnSuccess);
                    break;
                  case TAction.GenPlanGuide:
                    Concurrent(_keysToBeChecked, TLabProcessing.GenPlanGuide, null, ConcurrentAction.DeleteKeyOnSuccess);
                    break;
                  case TAction.AutoPlanGuide_AllRecords:
                  case TAction.AutoPlanGuide_FirstRecord:
                    Concurrent(_keysToBeChecked, TLabProcessing.AutoPlanGuide, null, ConcurrentAction.DeleteKeyOnSuccess);
                    break;
                }
                if (this.IsHandleCreated)
                  this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);

                return null;
              }
            }
          }
          else if (_searchRtn == ConcurrentSearchingRtn.Ask)
          {
            if (this.IsHandleCreated)
              this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);

            return null;
          }

          // Once allowed, auto-optimize and auto-plan-guide also register a session-level key from
          // SQLLabCommon.ToKey(FCurrentSession) with NoDeletionNeeded. The failure paths below
          // release that same key with DeleteKeyOnSuccess.
          if (aAction == TAction.AutoOptimize_FirstRecord || aAction == TAction.AutoOptimize_AllRecords)
          { Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.SessionAutoOptimize, null, ConcurrentAction.NoDeletionNeeded); }

          if (aAction == TAction.AutoPlanGuide_FirstRecord || aAction == TAction.AutoPlanGuide_AllRecords)
          { Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.SessionAutoPlanGuide, null, ConcurrentAction.NoDeletionNeeded); }

          // initial search, no Y/N check needed
          break;
        // Batch-run actions register the session-level SessionBatchRunOrdering key without any
        // confirmation. The connection, criteria and option-dialog exits below release it together
        // with the per-record keys.
        case TAction.BatchRun_AllRecords:
        case TAction.BatchRunMultiple_AllRecords:
        case TAction.BatchRun_FirstRecord:
        case TAction.BatchRunMultiple_FirstRecord:
          Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.SessionBatchRunOrdering, null, ConcurrentAction.NoDeletionNeeded);
          break;
      }
      // Each branch below goes on to dispatch only when GetConnectionAndSchema returns true. Every
      // branch first copies the possibly replaced FCurrentSession into lSessionCopy.
      bool _isMergeFailed = false;

      if (aAction == TAction.RewriteAndIndex)
      {
        // GetConnectionAndSchema may replace FCurrentSession through the ref parameter. The clone
        // lSessionCopy is then updated from it, so the command sent later carries the current
        // connection. A false result releases every key this action reserved and ends the call with
        // no command sent.
        _isMergeFailed = SQLLabMainMidUIRef.GetConnectionAndSchema(ref FCurrentSession, true);
        lSessionCopy.UpdateTunSession(FCurrentSession);
        if (!_isMergeFailed)
        {
          // Deletion keys exist only after the user confirmed replacing earlier generated
          // scenarios, so they are released only when some were gathered.
          if (_additionalKeyToBeChecked.Count > 0)
          {
            Concurrent(_additionalKeyToBeChecked, TLabProcessing.DeleteScenario, null, ConcurrentAction.DeleteKeyOnSuccess);
          }
          Concurrent(_keysToBeChecked, TLabProcessing.OptimizeAndIndex, null, ConcurrentAction.DeleteKeyOnSuccess);
          ucSchema.IsValidConnecton = false;
          if (this.IsHandleCreated)
            this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
          return null;
        }
      }
      else if (aAction == TAction.FormatSQL)
      {
        // FormatSQL gathers no deletion keys, so a failed connection check releases only its own
        // keys as a FormatSQL unit.
        _isMergeFailed = SQLLabMainMidUIRef.GetConnectionAndSchema(ref FCurrentSession, true);
        lSessionCopy.UpdateTunSession(FCurrentSession);
        if (!_isMergeFailed)
        {
          Concurrent(_keysToBeChecked, TLabProcessing.FormatSQL, null, ConcurrentAction.DeleteKeyOnSuccess);
          ucSchema.IsValidConnecton = false;
          if (this.IsHandleCreated)
            this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
          return null;
        }
      }
      else if (aAction == TAction.GenerateVirtualIndex)
      {
        _isMergeFailed = SQLLabMainMidUIRef.GetConnectionAndSchema(ref FCurrentSession, true);
        lSessionCopy.UpdateTunSession(FCurrentSession);
        if (!_isMergeFailed)
        {
          if (_additionalKeyToBeChecked.Count > 0)
          {
            Concurrent(_additionalKeyToBeChecked, TLabProcessing.DeleteScenario, null, ConcurrentAction.DeleteKeyOnSuccess);
          }
          Concurrent(_keysToBeChecked, TLabProcessing.IndexGenerate, null, ConcurrentAction.DeleteKeyOnSuccess);
          ucSchema.IsValidConnecton = false;
          if (this.IsHandleCreated)
            this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
          return null;
        }
      }
      else if (aAction == TAction.GetPlan || aAction == TAction.GetVirtualPlan || aAction == TAction.GetVirtualPlan_FromComparer)
      {
        // The three plan actions share one connection branch and release their keys together as a
        // GetPlan unit on failure.
        _isMergeFailed = SQLLabMainMidUIRef.GetConnectionAndSchema(ref FCurrentSession, true);
        lSessionCopy.UpdateTunSession(FCurrentSession);
        if (!_isMergeFailed)
        {
          Concurrent(_keysToBeChecked, TLabProcessing.GetPlan, null, ConcurrentAction.DeleteKeyOnSuccess);
          ucSchema.IsValidConnecton = false;
          if (this.IsHandleCreated)
            this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
          return null;
        }
      }
      else if (aAction == TAction.RefreshAllPlan)
      {
        _isMergeFailed = SQLLabMainMidUIRef.GetConnectionAndSchema(ref FCurrentSession, true);
        lSessionCopy.UpdateTunSession(FCurrentSession);
        if (!_isMergeFailed)
        {
          Concurrent(_keysToBeChecked, TLabProcessing.RefreshAllPlan, null, ConcurrentAction.DeleteKeyOnSuccess);
          ucSchema.IsValidConnecton = false;
          if (this.IsHandleCreated)
            this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
          return null;
        }
      }
      else if (aAction == TAction.FillMissingPlan)
      {
        _isMergeFailed = SQLLabMainMidUIRef.GetConnectionAndSchema(ref FCurrentSession, true);
        lSessionCopy.UpdateTunSession(FCurrentSession);
        if (!_isMergeFailed)
        {
          Concurrent(_keysToBeChecked, TLabProcessing.FillMissingPlan, null, ConcurrentAction.DeleteKeyOnSuccess);
          ucSchema.IsValidConnecton = false;
          if (this.IsHandleCreated)
            this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
          return null;
        }
      }
      else if (aAction == TAction.Rewrite || aAction == TAction.AutoOptimize_AllRecords
        || aAction == TAction.AutoOptimize_FirstRecord || aAction == TAction.AutoPlanGuide_AllRecords
        || aAction == TAction.AutoPlanGuide_FirstRecord || aAction == TAction.GenPlanGuide)
      {
        // For auto-optimize and auto-plan-guide, a failure releases the session-level key
        // registered earlier together with the action keys. Rewrite and GenPlanGuide release only
        // the action keys.
        _isMergeFailed = SQLLabMainMidUIRef.GetConnectionAndSchema(ref FCurrentSession, true);
        lSessionCopy.UpdateTunSession(FCurrentSession);
        if (!_isMergeFailed)
        {
          if (_additionalKeyToBeChecked.Count > 0)
          {
            Concurrent(_additionalKeyToBeChecked, TLabProcessing.DeleteScenario, null, ConcurrentAction.DeleteKeyOnSuccess);
          }
          switch (aAction)
          {
            case TAction.Rewrite:
              Concurrent(_keysToBeChecked, TLabProcessing.Optimize, null, ConcurrentAction.DeleteKeyOnSuccess);
              break;
            case TAction.AutoOptimize_AllRecords:
            case TAction.AutoOptimize_FirstRecord:
              Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.SessionAutoOptimize, null, ConcurrentAction.DeleteKeyOnSuccess);
              Concurrent(_keysToBeChecked, TLabProcessing.AutoOptimize, null, ConcurrentAction.DeleteKeyOnSuccess);
              break;
            case TAction.GenPlanGuide:
              Concurrent(_keysToBeChecked, TLabProcessing.GenPlanGuide, null, ConcurrentAction.DeleteKeyOnSuccess);
              break;
            case TAction.AutoPlanGuide_AllRecords:
            case TAction.AutoPlanGuide_FirstRecord:
              Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.SessionAutoPlanGuide, null, ConcurrentAction.DeleteKeyOnSuccess);
              Concurrent(_keysToBeChecked, TLabProcessing.AutoPlanGuide, null, ConcurrentAction.DeleteKeyOnSuccess);
              break;
          }

          ucSchema.IsValidConnecton = false;
          if (this.IsHandleCreated)
            this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
          return null;
        }
      }
      else if (aAction == TAction.Execute_AllRecords || aAction == TAction.Execute_AllRecords_FromComparer
        || aAction == TAction.Execute_FirstRecord || aAction == TAction.Execute_FirstRecords_FromComparer)
      {
        // All four execute variants release their keys as a single Execute unit when the
        // connection check fails.
        _isMergeFailed = SQLLabMainMidUIRef.GetConnectionAndSchema(ref FCurrentSession, true);
        lSessionCopy.UpdateTunSession(FCurrentSession);
        if (!_isMergeFailed)
        {
          Concurrent(_keysToBeChecked, TLabProcessing.Execute, null, ConcurrentAction.DeleteKeyOnSuccess);
          ucSchema.IsValidConnecton = false;
          if (this.IsHandleCreated)
            this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
          return null;
        }
      }
      else if (aAction == TAction.RunResult)
      {
        _isMergeFailed = SQLLabMainMidUIRef.GetConnectionAndSchema(ref FCurrentSession, true);
        lSessionCopy.UpdateTunSession(FCurrentSession);
        if (!_isMergeFailed)
        {
          Concurrent(_keysToBeChecked, TLabProcessing.RunResult, null, ConcurrentAction.DeleteKeyOnSuccess);
          ucSchema.IsValidConnecton = false;
          if (this.IsHandleCreated)
            this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
          return null;
        }
      }
      else if (aAction == TAction.BatchRun_AllRecords || aAction == TAction.BatchRunMultiple_AllRecords
        || aAction == TAction.BatchRun_FirstRecord || aAction == TAction.BatchRunMultiple_FirstRecord)
      {
        // A failed check releases both the session-level ordering key and the per-record
        // BatchRunOrdering keys.
        _isMergeFailed = SQLLabMainMidUIRef.GetConnectionAndSchema(ref FCurrentSession, true);
        lSessionCopy.UpdateTunSession(FCurrentSession);
        if (!_isMergeFailed)
        {
          Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.SessionBatchRunOrdering, null, ConcurrentAction.DeleteKeyOnSuccess);
          Concurrent(_keysToBeChecked, TLabProcessing.BatchRunOrdering, null, ConcurrentAction.DeleteKeyOnSuccess);
          ucSchema.IsValidConnecton = false;
          if (this.IsHandleCreated)
            this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
          return null;
        }
      }
      else if (aAction == TAction.TestForBMF || aAction == TAction.TestSelectedForBMF || aAction == TAction.TestAllForBMF)
      {
        // The TestForBMF actions reserve no keys here. A failed check only invalidates the schema
        // connection, refreshes the buttons and returns.
        _isMergeFailed = SQLLabMainMidUIRef.GetConnectionAndSchema(ref FCurrentSession, true);
        lSessionCopy.UpdateTunSession(FCurrentSession);
        if (!_isMergeFailed)
        {
          ucSchema.IsValidConnecton = false;
          if (this.IsHandleCreated)
            this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
          return null;
        }
      }
      else if (aAction == TAction.ModifyTempTables)
      {
        _isMergeFailed = SQLLabMainMidUIRef.GetConnectionAndSchema(ref FCurrentSession, true);
        lSessionCopy.UpdateTunSession(FCurrentSession);
        if (!_isMergeFailed)
        {
          Concurrent(_keysToBeChecked, TLabProcessing.ModifyTempTables, null, ConcurrentAction.DeleteKeyOnSuccess);
          // For ModifyTempTables, a failed check releases its keys and then throws ConnException
          // instead of returning null, so the caller receives the cancellation as an exception.
          throw new ConnException("Cancelled checking connection profile");
        }
      }
      else if (aAction == TAction.CreateUserDefined || aAction == TAction.ModifyIndex 
        || aAction == TAction.ModifyIndexStatus || aAction == TAction.NewIndex
        || aAction == TAction.AddIndex || aAction == TAction.DeleteIndex
        || aAction == TAction.UnlinkIndex || aAction == TAction.RefreshDescDetail
        || aAction == TAction.SendToDeployTab)
      {
        // Index and user-defined actions release no keys when this check fails. They only
        // invalidate the schema connection, refresh the buttons and return null.
        _isMergeFailed = SQLLabMainMidUIRef.GetConnectionAndSchema(ref FCurrentSession, true);
        lSessionCopy.UpdateTunSession(FCurrentSession);
        if (!_isMergeFailed)
        {
          ucSchema.IsValidConnecton = false;
          if (this.IsHandleCreated)
            this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
          return null;
        }

        // After a passing check, the profile is verified with TConnectionManager.CheckConnProfile,
        // except for CreateUserDefined when the session holds more than one scenario. For example,
        // CreateUserDefined with ScenarioList.Count 3 skips it, while with 1 it runs. A failed
        // profile check returns null with no key release.
        if (aAction != TAction.CreateUserDefined 
          || (aAction == TAction.CreateUserDefined && FCurrentSession.ScenarioList.Count <= 1))
        {
          if (! TConnectionManager.CheckConnProfile(FCurrentSession.ConnectionProfile, new string[0] { }))
          {
            return null;
          }
        }
      }

      // Reached by actions whose checks passed and by actions with no connection branch, such as
      // DeleteScenario, GetScenario or the abort actions. The grid bar is updated before the
      // session is saved and the command is sent.
      UpdateScenarioGridBar(aAction);

      switch (aAction)
      {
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
        case TAction.CreateUserDefined:
        case TAction.AutoPlanGuide_AllRecords:
        case TAction.AutoPlanGuide_FirstRecord:
        case TAction.GenPlanGuide:
        case TAction.RunResult:
        case TAction.FormatSQL:
        case TAction.ModifyTempTables:
        case TAction.SendToDeployTab:
          SQLLabMainMidUIRef.SaveCurrentLabSession(true, true); //hack, if user change sql/param without saving it
          break;
        case TAction.TestForBMF:
        case TAction.TestSelectedForBMF:
        case TAction.TestAllForBMF:
          // The TestForBMF actions pass false as the second argument of SaveCurrentLabSession,
          // where the other listed actions pass true.
          SQLLabMainMidUIRef.SaveCurrentLabSession(true, false);
          break;
      }

      switch (aAction)
      {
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
        case TAction.CreateUserDefined:
        case TAction.ModifyIndex:
        case TAction.ModifyIndexStatus:
        case TAction.NewIndex:
        case TAction.AddIndex:
        case TAction.DeleteIndex:
        case TAction.UnlinkIndex:
        case TAction.RefreshDescDetail:
        case TAction.TestForBMF:
        case TAction.TestSelectedForBMF:
        case TAction.TestAllForBMF:
        case TAction.DeleteScenario:
        case TAction.AutoPlanGuide_AllRecords:
        case TAction.AutoPlanGuide_FirstRecord:
        case TAction.GenPlanGuide:
        case TAction.GetScenario:
        case TAction.RunResult:
        case TAction.FormatSQL:
        case TAction.ScanSQL:
        case TAction.ReqDummyBindVar:
        case TAction.AbortBatchRunAuto:
        case TAction.AbortAutoOptimize:
        case TAction.AbortRequest:
        case TAction.AbortRewrite:
        case TAction.AbortIndex:
        case TAction.AbortRewriteAndIndex:
        case TAction.LoadTempTables:
        case TAction.SendToDeployTab:
          // lSessionCopy is cloned again here, and then each scenario named by a key is copied in
          // from FCurrentSession. This makes every concurrent key's scenario reflect the current
          // state, including spid info. A key is a list whose second element is a scenario id, for
          // example ["<session>", "12"] refreshes scenario 12. Keys with fewer than two elements
          // carry no scenario and are skipped.
          lSessionCopy = (TuningSession)lSessionCopy.CloneWithoutJobs();

          // -need to clone again so each concurrent keys spid info is updated correctly

          foreach (List<string> item in _keysToBeChecked)
          {
            // Convert.ToInt32 throws FormatException if the second key element is not numeric.
            if (item.Count >= 2)
            {
              // The scenario object is fetched from FCurrentSession by id, so the outgoing copy
              // carries the live state of each keyed scenario.
              lSessionCopy.UpdateScenario(FCurrentSession.GetScenarioById(Convert.ToInt32(item[1])));
            }
          }
          break;
      }

      // Each case sends one TCommandWithCallerID to SQLLabMain through FExecuteInUIToUserControl.
      // Many pass lSessionCopy. ModifyUserPlanGuide, ModifyTempTables, DropAllTempTables and
      // ReqDummyBindVar pass aArg unchanged. A TuningSession cast on a non-null result of another
      // type throws InvalidCastException.
      switch (aAction)
      {
        case TAction.FormatSQL:
          // FormatSQL reads its format choice from aArg, which must be a TuningSession. The choice
          // is copied onto lSessionCopy, and that copy is what gets sent.
          TuningSession _ts2 = (TuningSession)aArg;
          lSessionCopy.UIFormatAction = _ts2.UIFormatAction;
          _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_FormatSQL, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          break;
        case TAction.GetScenarioList:
          _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetScenarioList, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          break;
        case TAction.GetScenario:
          _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetScenario, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          break;
        case TAction.ModifyUserPlanGuide:
          _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreModifyUserPlanGuide, TSQLLabMidUIs.SQLLabMain), aArg);
          break;
        case TAction.GetPlan:
          // DuringExecuteInUI is true only while the command runs. HasWork is set afterwards
          // unless ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid became true during the
          // call.
          DuringExecuteInUI = true;
          FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreGetPlan, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          DuringExecuteInUI = false;
          if (!ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid)
            ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
          break;
        case TAction.GetVirtualPlan:
          DuringExecuteInUI = true;
          // Unlike GetPlan, the virtual-plan actions hand the command result back to the caller,
          // and they do so without a cast.
          _ret = FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreGetVirtualPlan, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          DuringExecuteInUI = false;
          if (!ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid)
            ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
          break;
        case TAction.GetVirtualPlan_FromComparer:
          _ret = FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreGetVirtualPlan, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          DuringExecuteInUI = false;
          if (!ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid)
            ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
          break;
        case TAction.Rewrite:
          DuringExecuteInUI = true;
          // Rewrite clears earlier ucScenarioMode states and marks optimization Started. The abort
          // handling below checks for OptimizeState Started.
          _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreOptimize, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          DuringExecuteInUI = false;
          if (!ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid)
          {
            ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
            ucScenarioMode.ClearState();
            ucScenarioMode.OptimizeState = SEOptimizeState.Started;
          }
          break;
        case TAction.GenPlanGuide:
          DuringExecuteInUI = true;
          // The alternative display mode is reset before the plan-guide command is sent. The
          // auto-plan-guide actions further down do the same.
          ucScenarioMode.ResetShowAlternativeMode();
          _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PrePlanGuide, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          DuringExecuteInUI = false;
          if (!ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid)
          {
            ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
            ucScenarioMode.ClearState();
            ucScenarioMode.OptimizeState = SEOptimizeState.Started;
          }
          break;
        case TAction.RefreshAllPlan:
        case TAction.FillMissingPlan:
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
        case TAction.TestForBMF:
        case TAction.TestSelectedForBMF:
        case TAction.TestAllForBMF:
        case TAction.AutoPlanGuide_AllRecords:
        case TAction.AutoPlanGuide_FirstRecord:
        case TAction.RunResult:
          // These actions send a fresh job-free copy of the live session that holds only the
          // scenarios in lSessionCopy. Under OnAll, the scenario XML is left out of the payload.
          TuningSession _ts = (TuningSession)FCurrentSession.CloneWithoutJobs();
          _ts.AddScenario(lSessionCopy.ScenarioList);

          if (aScope == TSqlsvrCommon.TActionScope.OnAll)
            _ts.OmitScenarioInXML = true;

          DuringExecuteInUI = true;

          switch (aAction)
          {
            case TAction.BatchRun_AllRecords:
            case TAction.BatchRun_FirstRecord:

              #region execution order prompt
              // The batch-run criteria prompt must return true to continue. Otherwise both the
              // session ordering key and the per-record keys are released and the call returns
              // null.
              bool _parallel = false, _hasOrder = false;
              if (PromptBatchRunCriteria(_ts.SessionID, out _parallel, out _hasOrder, _ts.ConnectionProfile) != true)
              {
                Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.SessionBatchRunOrdering, null, ConcurrentAction.DeleteKeyOnSuccess);
                Concurrent(_keysToBeChecked, TLabProcessing.BatchRunOrdering, null, ConcurrentAction.DeleteKeyOnSuccess);
                return null;
              }
              #endregion

              break;
            case TAction.AutoOptimize_FirstRecord:
            case TAction.AutoOptimize_AllRecords:
            case TAction.AutoPlanGuide_AllRecords:
            case TAction.AutoPlanGuide_FirstRecord:

              #region check flushbuffer permission
              // When the run-time retrieval option is FlushBuffer, the auto actions need a login
              // able to clear the data cache. If CheckFlushBufferCache fails, an error is shown
              // and the session-level and action keys of the matching kind are released before
              // returning null.
              if (TParaSQLab.Instance.ScnearioExecution.Value == ExecuteRuntimeOptions.FlushBuffer.ToString()
                 && !TSqlsvrCommon.CheckFlushBufferCache(FCurrentSession.ConnectionProfile))
              {
                ShowMessage.Error("To clear data cache, your login must be in the " +
                  "sysadmin fixed server role.\n\n" +
                  "Select a different Run Time Retrieval Method in Options to " +
                  "continue Auto Optimize on this connection.", MessageBoxButtons.OK);
                if (aAction == TAction.AutoOptimize_AllRecords || aAction == TAction.AutoOptimize_FirstRecord)
                {
                  Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.SessionAutoOptimize, null, ConcurrentAction.DeleteKeyOnSuccess);
                  Concurrent(_keysToBeChecked, TLabProcessing.AutoOptimize, null, ConcurrentAction.DeleteKeyOnSuccess);
                }
                else//(TAction.AutoPlanGuide_AllRecords, TAction.AutoPlanGuide_FirstRecord)
                {
                  Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.SessionAutoPlanGuide, null, ConcurrentAction.DeleteKeyOnSuccess);
                  Concurrent(_keysToBeChecked, TLabProcessing.AutoPlanGuide, null, ConcurrentAction.DeleteKeyOnSuccess);
                }
                return null;
              }
              #endregion

              break;
          }

          switch (aAction)
          {
            case TAction.Execute_FirstRecord:
              _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreExecute_FirstRecord, TSQLLabMidUIs.SQLLabMain),
                _ts);
              break;
            case TAction.Execute_AllRecords:
              _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreExecute_AllRecords, TSQLLabMidUIs.SQLLabMain),
                _ts);
              break;
            case TAction.Execute_AllRecords_FromComparer:
              _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreExecute_AllRecords, TSQLLabMidUIs.SQLLabMain),
                _ts);
              break;
            case TAction.Execute_FirstRecords_FromComparer:
              _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreExecute_FirstRecord, TSQLLabMidUIs.SQLLabMain),
                _ts);
              break;
            case TAction.RunResult:
              _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreRunResult, TSQLLabMidUIs.SQLLabMain),
                _ts);
              break;
            case TAction.RefreshAllPlan:
              _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreRefreshAllPlan, TSQLLabMidUIs.SQLLabMain), _ts);
              break;
            case TAction.FillMissingPlan:
              _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreFillMissingPlan, TSQLLabMidUIs.SQLLabMain), _ts);
              break;
            case TAction.BatchRun_FirstRecord:
              // A single batch run clears any multiple-run option on _ts before sending, so an
              // option left in the session is not carried along.
              _ts.SetBatchRunMultipleOption((TBatchRunMultipleOption)null);
              _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreBatchRun_FirstRecord, TSQLLabMidUIs.SQLLabMain),
                _ts);
              break;
            case TAction.BatchRun_AllRecords:
              _ts.SetBatchRunMultipleOption((TBatchRunMultipleOption)null);
              _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreBatchRun_AllRecords, TSQLLabMidUIs.SQLLabMain),
                _ts);
              break;
            case TAction.BatchRunMultiple_FirstRecord:
              // The multiple-run dialog is filled with any option already found in the session. OK
              // applies the edited option to _ts and sends it. Any other result releases the
              // batch-run keys, refreshes the buttons, invalidates the schema connection and
              // returns null.
              BatchRunMultipleOptionForm.BatchRunMultipleOption = _ts.LookForAnyBatchRunMultipleOption();
              BatchRunMultipleOptionForm.Text = rcString.TBatchRunMultipleOptionCaption_ExecutionFirstRecord;
              DialogResult _multiResult = BatchRunMultipleOptionForm.ShowDialog();
              if (_multiResult == DialogResult.OK)
              {
                _ts.SetBatchRunMultipleOption(BatchRunMultipleOptionForm.BatchRunMultipleOption);
                _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreBatchRun_FirstRecord, TSQLLabMidUIs.SQLLabMain),
                  _ts);
              }
              else
              {
                Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.SessionBatchRunOrdering, null, ConcurrentAction.DeleteKeyOnSuccess);
                Concurrent(_keysToBeChecked, TLabProcessing.BatchRunOrdering, null, ConcurrentAction.DeleteKeyOnSuccess);
                if (this.IsHandleCreated)
                  this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
                ucSchema.IsValidConnecton = false;
                return null;
              }
              break;
            case TAction.BatchRunMultiple_AllRecords:
              // Same flow as the first-record case, using the all-records caption and the
              // all-records command.
              BatchRunMultipleOptionForm.BatchRunMultipleOption = _ts.LookForAnyBatchRunMultipleOption();
              BatchRunMultipleOptionForm.Text = rcString.TBatchRunMultipleOptionCaption_ExecutionAllRecords;
              DialogResult _multiResultAll = BatchRunMultipleOptionForm.ShowDialog();
              if (_multiResultAll == DialogResult.OK)
              {
                _ts.SetBatchRunMultipleOption(BatchRunMultipleOptionForm.BatchRunMultipleOption);
                _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreBatchRun_AllRecords, TSQLLabMidUIs.SQLLabMain),
                  _ts);
              }
              else
              {
                Concurrent(SQLLabCommon.ToKey(FCurrentSession), TLabProcessing.SessionBatchRunOrdering, null, ConcurrentAction.DeleteKeyOnSuccess);
                Concurrent(_keysToBeChecked, TLabProcessing.BatchRunOrdering, null, ConcurrentAction.DeleteKeyOnSuccess);
                if (this.IsHandleCreated)
                  this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
                ucSchema.IsValidConnecton = false;
                return null;
              }
              break;

            case TAction.AutoOptimize_FirstRecord:
              // Auto-optimize and auto-plan-guide send lSessionCopy, not _ts. This means they carry
              // the refreshed clone instead of the trimmed copy.
              _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreAutoOptimize_FirstRecord, TSQLLabMidUIs.SQLLabMain), lSessionCopy);

              break;
            case TAction.AutoOptimize_AllRecords:
              _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreAutoOptimize_AllRecords, TSQLLabMidUIs.SQLLabMain), lSessionCopy);

              break;
            case TAction.AutoPlanGuide_AllRecords:
              ucScenarioMode.ResetShowAlternativeMode();
              _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreAutoPlanGuide_AllRecords, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
              break;
            case TAction.AutoPlanGuide_FirstRecord:
              ucScenarioMode.ResetShowAlternativeMode();
              _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreAutoPlanGuide_FirstRecord, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
              break;
            case TAction.TestForBMF:
            case TAction.TestSelectedForBMF:
            case TAction.TestAllForBMF:
              // All three TestForBMF actions send the same scalability command with _ts, which
              // carries whichever scenarios the keys selected.
              _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreTestForScalability, TSQLLabMidUIs.SQLLabMain), _ts);
              break;
          }

          // Batch runs mark BatchRunState Started and auto actions mark AutoOptimizeState Started;
          // the abort handling below looks for both. Execute, test and run-result actions only
          // clear earlier states.
          DuringExecuteInUI = false;
          if (!ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid)
          {
            ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;

            switch (aAction)
            {
              case TAction.RewriteAndIndex:
              case TAction.GenerateVirtualIndex:
              case TAction.CreateUserDefined:
              case TAction.ModifyIndex:
              case TAction.ModifyIndexStatus:
              case TAction.NewIndex:
              case TAction.AddIndex:
              case TAction.DeleteIndex:
              case TAction.UnlinkIndex:
              case TAction.RefreshDescDetail:
              case TAction.DeleteScenario:
                break;
              case TAction.BatchRun_AllRecords:
              case TAction.BatchRunMultiple_AllRecords:
              case TAction.BatchRun_FirstRecord:
              case TAction.BatchRunMultiple_FirstRecord:
                ucScenarioMode.ClearState();
                ucScenarioMode.BatchRunState = SEBatchRunState.Started;
                break;
              case TAction.AutoOptimize_AllRecords:
              case TAction.AutoOptimize_FirstRecord:
              case TAction.AutoPlanGuide_AllRecords:
              case TAction.AutoPlanGuide_FirstRecord:
                ucScenarioMode.ClearState();
                ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.Started;
                break;
              case TAction.Execute_AllRecords:
              case TAction.Execute_AllRecords_FromComparer:
              case TAction.Execute_FirstRecord:
              case TAction.Execute_FirstRecords_FromComparer:
              case TAction.TestForBMF:
              case TAction.TestSelectedForBMF:
              case TAction.TestAllForBMF:
              case TAction.RunResult:
                ucScenarioMode.ClearState();
                break;
            }
          }
          break;
        case TAction.GenerateVirtualIndex:
          DuringExecuteInUI = true;
          // The command result is discarded. On success IndexState becomes Started, which the
          // abort handling checks.
          FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreGenerateVirtualIndex, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          DuringExecuteInUI = false;

          if (!ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid)
          {
            ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
            ucScenarioMode.ClearState();
            ucScenarioMode.IndexState = SEIndexState.Started;
          }

          break;
        case TAction.DeleteScenario:
          // DeleteCount is set to the number of scenarios in the copy before the delete command is
          // sent.
          ucSQLTextScenario.DeleteCount = lSessionCopy.ScenarioList.Count;
          _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_DeleteScenario, TSQLLabMidUIs.SQLLabMain), lSessionCopy);

          break;
        case TAction.AbortBatchRunAuto:
        case TAction.AbortAutoOptimize:
        case TAction.AbortRequest:
        case TAction.AbortRewrite:
        case TAction.AbortIndex:
        case TAction.AbortRewriteAndIndex:

          switch (aAction)
          {
            case TAction.AbortRequest:
            case TAction.AbortRewrite:
            case TAction.AbortIndex:
            case TAction.AbortRewriteAndIndex:
              // Scope OnOne changes no state here. For other scopes the first match wins, in the
              // order optimize, index, auto-optimize, batch run (each needing OnAll), then execute
              // for any non-OnOne scope. For example, OnAll with both OptimizeState and IndexState
              // Started moves only OptimizeState to Aborting.
              if (aScope != TSqlsvrCommon.TActionScope.OnOne)
              {
                if (ucScenarioMode.OptimizeState == SEOptimizeState.Started && aScope == TSqlsvrCommon.TActionScope.OnAll)
                  ucScenarioMode.OptimizeState = SEOptimizeState.Aborting;
                else if (ucScenarioMode.IndexState == SEIndexState.Started && aScope == TSqlsvrCommon.TActionScope.OnAll)
                  ucScenarioMode.IndexState = SEIndexState.Aborting;
                else if (ucScenarioMode.AutoOptimizeState == SEAutoOptimizeState.Started && aScope == TSqlsvrCommon.TActionScope.OnAll)
                  ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.Aborting;
                else if (ucScenarioMode.BatchRunState == SEBatchRunState.Started && aScope == TSqlsvrCommon.TActionScope.OnAll)
                  ucScenarioMode.BatchRunState = SEBatchRunState.Aborting;
                else if (ucScenarioMode.ExecuteState == SEExecuteState.Started)
                  ucScenarioMode.ExecuteState = SEExecuteState.Aborting;
              }
              break;
            case TAction.AbortBatchRunAuto:
              // AbortBatchRunAuto and AbortAutoOptimize set their state to Aborting without
              // checking the scope or the current state.
              ucScenarioMode.BatchRunState = SEBatchRunState.Aborting;
              break;
            case TAction.AbortAutoOptimize:
              ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.Aborting;
              break;
          }

          // Every abort action sends the same Lab_AbortRequest command. The kind of abort shows
          // only in the ucScenarioMode state set above.
          _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_AbortRequest, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          break;

        case TAction.CreateUserDefined:
          // A new argument object is attached each time, so no reference id or plan action carries
          // over from an earlier call.
          lSessionCopy.CreateUserDefinedArgument = new TLabCreateUserDefinedArgument();
          // In this mode the reference is the selected scenario only when it is UserDefined.
          // Otherwise the original scenario is used. lSessionCopy.ScenarioList must not be empty
          // here.
          if (FCurrentSession.Mode == LabMode.Explainvotest)
          {
            if (lSessionCopy.ScenarioList[0].GeneratedType == TScenarioType.UserDefined)
            {
              lSessionCopy.CreateUserDefinedArgument.ReferenceScenarioID = lSessionCopy.ScenarioList[0].ScenarioID;
            }
            else
            {
              lSessionCopy.CreateUserDefinedArgument.ReferenceScenarioID = FCurrentSession.OriginalScenario.ScenarioID;
            }
          }
          else
          {
            lSessionCopy.CreateUserDefinedArgument.ReferenceScenarioID = lSessionCopy.ScenarioList[0].ScenarioID;
          }

          TActionUserDefinedPlan _act = TActionUserDefinedPlan.NotAssigned;

          // An aArg that is not a TActionUserDefinedPlan leaves the plan action as NotAssigned.
          if (aArg is TActionUserDefinedPlan)
          {
            _act = (TActionUserDefinedPlan)aArg; 
          }

          lSessionCopy.CreateUserDefinedArgument.UserDefinedPlanAction = _act;

          FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_CreateUserDefined, TSQLLabMidUIs.SQLLabMain), lSessionCopy);

          // CreateUserDefined returns true instead of the command result. It sets HasWork without
          // checking the early-dispatcher flag.
          _ret = true;

          ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;

          break;
        case TAction.GetTableIndexList:
          lSessionCopy.UserDefinedArgumentIndex = new TLabUserDefinedArgumentIndex();
          // The reference scenario comes from the selection in ucSQLTextScenario, not from the
          // keys. The table name comes from aArg.ToString(), so a null aArg throws
          // NullReferenceException.
          lSessionCopy.UserDefinedArgumentIndex.ReferenceScenarioID = ucSQLTextScenario.SelectedScenarioID;
          lSessionCopy.UserDefinedArgumentIndex.TableName = aArg.ToString();

          _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetTableIndexList, TSQLLabMidUIs.SQLLabMain), lSessionCopy);

          // The scenario control's index list is updated only when the command returns a session.
          if (_ret != null)
          {
            ucSQLTextScenario.ReturnIndexsUpdate((TuningSession)_ret);
          }
          break;
        case TAction.NewIndex:
          _ret = FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_NewIndex, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          break;
        case TAction.AddIndex:
          // Each scenario in the copy has its index references replaced by the single reference in
          // aArg. An aArg of another type adds a null entry because of the as cast.
          foreach (Scenario s in lSessionCopy.ScenarioList)
          {
            s.IndexReferences.Clear();
            s.IndexReferences.Add(aArg as TIndexReference);
          }
          _ret = FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_AddIndex, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          break;
        case TAction.DeleteIndex:
          // DeleteIndex expects aArg to be a List<TIndexReference>. Any other value becomes null
          // through the as cast, and AddRange then throws ArgumentNullException.
          foreach (Scenario s in lSessionCopy.ScenarioList)
          {
            s.IndexReferences.Clear();
            s.IndexReferences.AddRange(aArg as List<TIndexReference>);
          }
          _ret = FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_DeleteIndex, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          break;
        case TAction.ModifyIndex:
          // ModifyIndex sends one index object in AvailableIndex, while ModifyIndexStatus below
          // sends a whole list.
          lSessionCopy.AvailableIndex.Clear();
          lSessionCopy.AvailableIndex.Add(aArg as TIndexObject);
          _ret = FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ModifyIndex, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          break;
        case TAction.ModifyIndexStatus:
          lSessionCopy.AvailableIndex.Clear();
          lSessionCopy.AvailableIndex.AddRange(aArg as List<TIndexObject>);
          _ret = FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ModifyIndexStatus, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          break;
        case TAction.UnlinkIndex:
          // UnlinkIndex builds the same single-reference shape as AddIndex, but sends the unlink
          // command.
          foreach (Scenario s in lSessionCopy.ScenarioList)
          {
            s.IndexReferences.Clear();
            s.IndexReferences.Add(aArg as TIndexReference);
          }
          _ret = FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_UnlinkIndex, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          break;
        case TAction.RefreshDescDetail:
          _ret = FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_RefreshDescDetail, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          break;
        case TAction.RestartLabClearOriginal:
          _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_RestartLabClearOriginal, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          // After the restart command, ucScenarioMode restarts its optimize state, passing false
          // here for clear-original and true below for keep-original.
          ucScenarioMode.RestartOptimize(false);
          break;
        case TAction.RestartLabKeepOriginal:
          _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_RestartLabKeepOriginal, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          ucScenarioMode.RestartOptimize(true);
          break;
        case TAction.RewriteAndIndex:
          // RewriteAndIndex marks IndexState Started rather than OptimizeState, so an index abort
          // is what matches it below.
          DuringExecuteInUI = true;
          _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreRewriteAndIndex, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          DuringExecuteInUI = false;

          if (!ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid)
          {
            ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
            ucScenarioMode.ClearState();
            ucScenarioMode.IndexState = SEIndexState.Started;
          }
          break;
        case TAction.LoadTempTables:
          _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_LoadTempTables, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          break;
        case TAction.ModifyTempTables:
          // ModifyTempTables and DropAllTempTables pass aArg straight through, with the pre-modify
          // and modify commands respectively. lSessionCopy is not used for them.
          _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreModifyTempTables, TSQLLabMidUIs.SQLLabMain), aArg);
          break;
        case TAction.DropAllTempTables:
          _ret = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ModifyTempTables, TSQLLabMidUIs.SQLLabMain), aArg);
          break;
        case TAction.ModifyTempTablesBindVars:
          FfrmTempTableManager.SaveTempTableSuccess = true; //reset to default.
          // This action sends no command from here. It calls ModifyBindVarAndTempTable with aArg
          // cast to TuningSession and leaves _ret null.
          ModifyBindVarAndTempTable((TuningSession)aArg);
          break;
        case TAction.SendToDeployTab:
          _ret = FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_SendToDeployTab, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          break;

        case TAction.ScanSQL:
          // ScanSQL and ReqDummyBindVar discard the command result, so they return null.
          FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ScanSQL, TSQLLabMidUIs.SQLLabMain), lSessionCopy);
          break;
        case TAction.ReqDummyBindVar:
          FExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ReqDummyBindVar, TSQLLabMidUIs.SQLLabMain), aArg);
          break;
      }

      // The buttons are refreshed after the dispatch switch completes, including for actions that
      // matched no case in it.
      if (this.IsHandleCreated)
          this.Invoke(new delegate_GeneralProcSendTune(UpdateActions), FCurrentSession);
      return _ret;
    }
  }
}
