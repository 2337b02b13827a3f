/*
 * Keeps the scenario explorer state in step with lab controller actions, prepares the selected
 * scenario's edited SQL for saving into a tuning session, and subscribes this control to events
 * raised by its child controls. GetSessionInfoToSave reads the selection and editor text from
 * ucSQLTextScenario and scenarios from FCurrentSession, and writes cloned, adjusted scenarios into
 * the session it is given. UpdateScenarioExplorerState wraps all its changes in
 * BeginScenarioModeXMLUpdate and EndScenarioModeXMLUpdate. Between them, it maps each completed,
 * failed, invalid or aborted action onto one per-operation state property of ucScenarioMode. While
 * DuringExecuteInUI is true, invalid actions also raise a flag that other code can read.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Common.CommonCtrls;
using ZenmeMex.SQLSvr.SQLLab;
using ZenmeMex.SQLSvr.SQLLab.Plan_Guide;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region event functions

        /// <summary>
        /// Only members of aLabGroup are changed; the ref parameter itself is never reassigned, so
        /// the caller keeps the same object. If the session has no scenarios or nothing is
        /// selected, aLabGroup is left untouched.
        /// </summary>
        public void GetSessionInfoToSave(ref TuningSession aLabGroup)
        {
            // An empty ScenarioList means there is nothing to save, so the whole method does
            // nothing.
            if (FCurrentSession.ScenarioList.Count > 0)
            {
                // SelectedScenario is read again in the branch below, so this null check also
                // protects the GeneratedType access.
                if (ucSQLTextScenario.SelectedScenario != null)
                {
                    // An OriginalSQL scenario goes down both paths: it is stored as
                    // OriginalScenario here and also passed to UpdateScenarioWithDetail below.
                    if (ucSQLTextScenario.SelectedScenario.GeneratedType == TScenarioType.OriginalSQL)
                    {
                        // The editor's current SQLText, not the text held by the selected
                        // scenario, becomes the saved SQL, so edits that are not yet applied are
                        // still captured.
                        aLabGroup.OriginalScenario = ucSQLTextScenario.SelectedScenario.Clone();
                        aLabGroup.OriginalScenario.SetSQLText(ucSQLTextScenario.SQLText);
                        // In this branch the hint alt object is discarded after the SQL text is
                        // set; the branch below does the same two steps in the opposite order.
                        aLabGroup.OriginalScenario.DiscardHintAltObject();
                    }

                    // The scenario is looked up by SelectedScenarioID in FCurrentSession instead
                    // of using the SelectedScenario object directly; if no scenario has that id,
                    // the result is null and nothing more is saved.
                    Scenario lScenario = FCurrentSession.GetScenarioById(ucSQLTextScenario.SelectedScenarioID);
                    if (lScenario != null)
                    {
                        // The discard and the text change are applied to the Clone result, not to
                        // the scenario object returned from FCurrentSession.
                        Scenario lScenarioClone = lScenario.Clone();
                        lScenarioClone.DiscardHintAltObject();
                        lScenarioClone.SetSQLText(ucSQLTextScenario.SQLText);
                        // The session decides how to merge this scenario with the ones it already
                        // holds; this method only supplies the prepared clone.
                        aLabGroup.UpdateScenarioWithDetail(lScenarioClone);
                    }
                }
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Each call adds the handlers again, and a C# event invokes every subscription, so calling
        /// this twice would make every handler run twice per event.
        /// </summary>
        private void RegEvent()
        {
            ucSQLTextScenario.OnCreateTempTable += ucSQLTextScenario_OnCreateTempTable;
            ucSQLTextScenario.OnCursorSettingClick += ucSQLTextScenario_OnCursorSettingClick;
            ucSQLTextScenario.OnchedtUseCursorEditValueChanged += ucSQLTextScenario_OnchedtUseCursorEditValueChanged;
            ucSQLTextScenario.OnTableIndexs += ucSQLTextScenario_OnTableIndexs;
            // This subscribes to an event on the SQLLabIndex object inside ucSQLTextScenario, so
            // that object must already exist when RegEvent runs.
            ucSQLTextScenario.SQLLabIndex.OnCurrentSessionTab += SQLLabIndex_OnCurrentSessionTab;
            ucSQLTextScenario.OnOpenOptionWindow += ucSQLTextScenario_OnOpenOptionWindow;
            ucPlan.OnIsFocusGroupRow += ucPlan_OnIsFocusGroupRow;
        }

        /// <summary>
        /// Changes are bracketed by BeginScenarioModeXMLUpdate and EndScenarioModeXMLUpdate with no
        /// early return, so the End call is reached for every action value unless an exception is
        /// thrown.
        /// </summary>
        public void UpdateScenarioExplorerState(TuningSession aTune, TLabControllerActions aAction)
        {
            BeginScenarioModeXMLUpdate(aTune);
            // Each case sets one state property (in the Wait case, two properties plus a
            // ClearState call); actions not listed, such as any _Wait other than the one below,
            // leave the explorer state unchanged.
            switch (aAction)
            {
                // Rewrite, plan guide generation and the optimize stage of optimize-and-index all
                // report through OptimizeState; for example, LabGenPlanGuide_Complete sets
                // OptimizeState to JustComplete.
                case TLabControllerActions.LabOptimize_Complete:
                case TLabControllerActions.LabGenPlanGuide_Complete:
                case TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Complete:
                    ucScenarioMode.OptimizeState = SEOptimizeState.JustComplete;
                    break;

                // Auto plan guide actions are grouped with auto optimize, so both set
                // AutoOptimizeState rather than OptimizeState.
                case TLabControllerActions.LabAutoPlanGuideAllRecords_Complete:
                case TLabControllerActions.LabAutoPlanGuideFirstRecord_Complete:
                case TLabControllerActions.LabAutoOptimizeFirstRecord_Complete:
                case TLabControllerActions.LabAutoOptimizeAllRecords_Complete:
                    ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.JustComplete;
                    break;

                // The index stage of optimize-and-index reports through IndexState, while its
                // optimize stage (handled above) reports through OptimizeState.
                case TLabControllerActions.LabIndexAdvice_Complete:
                case TLabControllerActions.LabOptimizeAndIndexIndexStage_Complete:
                    ucScenarioMode.IndexState = SEIndexState.JustComplete;
                    break;

                case TLabControllerActions.LabBatchExecuteScenarioFirstRecord_Complete:
                case TLabControllerActions.LabBatchExecuteScenarioAllRecords_Complete:
                    ucScenarioMode.BatchRunState = SEBatchRunState.JustComplete;
                    break;

                case TLabControllerActions.LabExecuteScenarioFirstRecord_Complete:
                case TLabControllerActions.LabExecuteScenarioAllRecords_Complete:
                    ucScenarioMode.ExecuteState = SEExecuteState.JustComplete;
                    break;

                // Invalid and Error are treated the same, and each GetBindVarListAndThen variant
                // maps to the same state as the action it leads into; all of them set
                // AutoOptimizeState to JustError.
                case TLabControllerActions.LabAutoPlanGuideAllRecords_Invalid:
                case TLabControllerActions.LabAutoPlanGuideAllRecords_Error:
                case TLabControllerActions.LabAutoPlanGuideFirstRecord_Invalid:
                case TLabControllerActions.LabAutoPlanGuideFirstRecord_Error:
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Error:
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Error:
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord_Error:
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeAllRecords_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeAllRecords_Error:
                case TLabControllerActions.LabAutoOptimizeFirstRecord_Invalid:
                case TLabControllerActions.LabAutoOptimizeFirstRecord_Error:
                case TLabControllerActions.LabAutoOptimizeAllRecords_Invalid:
                case TLabControllerActions.LabAutoOptimizeAllRecords_Error:
                    ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.JustError;
                    break;

                // Failures of rewrite and plan guide generation, with or without the bind variable
                // step, set OptimizeState to JustError.
                case TLabControllerActions.LabOptimize_Invalid:
                case TLabControllerActions.LabOptimize_Error:
                case TLabControllerActions.LabGetBindVarListAndThenRewrite_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenRewrite_Error:
                case TLabControllerActions.LabGenPlanGuide_Invalid:
                case TLabControllerActions.LabGenPlanGuide_Error:
                case TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Error:
                case TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Invalid:
                case TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Error:
                    ucScenarioMode.OptimizeState = SEOptimizeState.JustError;
                    break;

                // LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Invalid and _Error are
                // listed here, so they set IndexState, while
                // LabOptimizeAndIndexOptimizeStage_Invalid and _Error are listed above and set
                // OptimizeState.
                case TLabControllerActions.LabIndexAdvice_Invalid:
                case TLabControllerActions.LabIndexAdvice_Error:
                case TLabControllerActions.LabGetBindVarListAndThenGenerateVirtualIndex_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenGenerateVirtualIndex_Error:
                case TLabControllerActions.LabOptimizeAndIndexIndexStage_Invalid:
                case TLabControllerActions.LabOptimizeAndIndexIndexStage_Error:
                case TLabControllerActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Error:
                    ucScenarioMode.IndexState = SEIndexState.JustError;
                    break;

                // Gaussian execution order, batch run auto, batch execute and
                // file-group-then-batch-run failures all set BatchRunState to JustError; the case
                // labels must match the enum member names exactly as declared.
                case TLabControllerActions.LabGaussianExeOrderFirstRecord_Invalid:
                case TLabControllerActions.LabGaussianExeOrderFirstRecord_Error:
                case TLabControllerActions.LabGaussianExeOrderAllRecords_Invalid:
                case TLabControllerActions.LabGaussianExeOrderAllRecords_Error:
                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord_Error:
                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoAllRecords_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoAllRecords_Error:
                case TLabControllerActions.LabBatchExecuteScenarioFirstRecord_Invalid:
                case TLabControllerActions.LabBatchExecuteSceanrioFirstRecord_Error:
                case TLabControllerActions.LabBatchExecuteScenarioAllRecords_Invalid:
                case TLabControllerActions.LabBatchExecuteScenarioAllRecords_Error:
                case TLabControllerActions.LabRequestFileGroupAndThenBatchRunFirstRecord_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenBatchRunFirstRecord_Error:
                case TLabControllerActions.LabRequestFileGroupAndThenBatchRunAllRecords_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenBatchRunAllRecords_Error:
                    ucScenarioMode.BatchRunState = SEBatchRunState.JustError;
                    break;

                // Direct execute failures and those that come after the bind variable or file
                // group step all set ExecuteState to JustError.
                case TLabControllerActions.LabGetBindVarListAndThenExecuteFirstRecord_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenExecuteFirstRecord_Error:
                case TLabControllerActions.LabGetBindVarListAndThenExecuteAllRecords_Invalid:
                case TLabControllerActions.LabGetBindVarListAndThenExecuteAllRecords_Error:
                case TLabControllerActions.LabExecuteScenarioFirstRecord_Invalid:
                case TLabControllerActions.LabExecuteScenarioFirstRecord_Error:
                case TLabControllerActions.LabExecuteScenarioAllRecords_Invalid:
                case TLabControllerActions.LabExecuteScenarioAllRecords_Error:
                case TLabControllerActions.LabRequestFileGroupAndThenExecuteFirstRecord_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenExecuteFirstRecord_Error:
                case TLabControllerActions.LabRequestFileGroupAndThenExecuteAllRecords_Invalid:
                case TLabControllerActions.LabRequestFileGroupAndThenExecuteAllRecords_Error:
                    ucScenarioMode.ExecuteState = SEExecuteState.JustError;
                    break;

                // Only GetBindVarListAndThen actions have _Abort cases, so aborting at the bind
                // variable step is the only abort this switch reports for each operation.
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Abort:
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Abort:
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeAllRecords_Abort:
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord_Abort:
                    ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.JustAborted;
                    break;

                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoAllRecords_Abort:
                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord_Abort:
                    ucScenarioMode.BatchRunState = SEBatchRunState.JustAborted;
                    break;

                case TLabControllerActions.LabGetBindVarListAndThenExecuteFirstRecord_Abort:
                case TLabControllerActions.LabGetBindVarListAndThenExecuteAllRecords_Abort:
                    ucScenarioMode.ExecuteState = SEExecuteState.JustAborted;
                    break;

                case TLabControllerActions.LabGetBindVarListAndThenGenerateVirtualIndex_Abort:
                case TLabControllerActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Abort:
                    ucScenarioMode.IndexState = SEIndexState.JustAborted;
                    break;

                case TLabControllerActions.LabGetBindVarListAndThenRewrite_Abort:
                case TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Abort:
                    ucScenarioMode.OptimizeState = SEOptimizeState.JustAborted;
                    break;

                // OriginalSQLState is set before ClearState runs, and OptimizeState is assigned
                // last, so OptimizeState ends as Started whatever ClearState resets.
                case TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Wait:
                    ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                    ucScenarioMode.ClearState();
                    ucScenarioMode.OptimizeState = SEOptimizeState.Started;
                    break;
            }

            // This second switch runs on its own and does not depend on which case of the first
            // switch matched; both can act on the same _Invalid action.
            if (DuringExecuteInUI == true)
            {
                switch (aAction)
                {
                    // Some actions appear only in this list and not in the first switch, for
                    // example LabGetBindVarListAndThenCreateUserAlt_Invalid or
                    // LabRequestFileGroupAndThenGetPlan_Invalid; for those, the flag below is the
                    // only change this method makes.
                    case TLabControllerActions.LabOptimize_Invalid:
                    case TLabControllerActions.LabGetBindVarListAndThenRewrite_Invalid:
                    case TLabControllerActions.LabGetBindVarListAndThenCreateUserAlt_Invalid:
                    case TLabControllerActions.LabGetBindVarListAndThenExecuteFirstRecord_Invalid:
                    case TLabControllerActions.LabGetBindVarListAndThenExecuteAllRecords_Invalid:
                    case TLabControllerActions.LabGenPlanGuide_Invalid:
                    case TLabControllerActions.LabAutoPlanGuideAllRecords_Invalid:
                    case TLabControllerActions.LabAutoPlanGuideFirstRecord_Invalid:
                    case TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Invalid:
                    case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Invalid:
                    case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Invalid:
                    case TLabControllerActions.LabExecuteScenarioFirstRecord_Invalid:
                    case TLabControllerActions.LabExecuteScenarioAllRecords_Invalid:
                    case TLabControllerActions.LabGaussianExeOrderFirstRecord_Invalid:
                    case TLabControllerActions.LabGaussianExeOrderAllRecords_Invalid:
                    case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord_Invalid:
                    case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoAllRecords_Invalid:
                    case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord_Invalid:
                    case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeAllRecords_Invalid:
                    case TLabControllerActions.LabAutoOptimizeFirstRecord_Invalid:
                    case TLabControllerActions.LabAutoOptimizeAllRecords_Invalid:
                    case TLabControllerActions.LabBatchExecuteScenarioFirstRecord_Invalid:
                    case TLabControllerActions.LabBatchExecuteScenarioAllRecords_Invalid:
                    case TLabControllerActions.LabIndexAdvice_Invalid:
                    case TLabControllerActions.LabGetBindVarListAndThenGenerateVirtualIndex_Invalid:
                    case TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Invalid:
                    case TLabControllerActions.LabOptimizeAndIndexIndexStage_Invalid:
                    case TLabControllerActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Invalid:
                    case TLabControllerActions.LabRequestFileGroupAndThenExecuteFirstRecord_Invalid:
                    case TLabControllerActions.LabRequestFileGroupAndThenExecuteAllRecords_Invalid:
                    case TLabControllerActions.LabRequestFileGroupAndThenRefreshAllPlan_Invalid:
                    case TLabControllerActions.LabRequestFileGroupAndThenFillMissingPlan_Invalid:
                    case TLabControllerActions.LabRequestFileGroupAndThenBatchRunFirstRecord_Invalid:
                    case TLabControllerActions.LabRequestFileGroupAndThenBatchRunAllRecords_Invalid:
                    case TLabControllerActions.LabRequestFileGroupAndThenGetPlan_Invalid:
                    case TLabControllerActions.LabRequestFileGroupAndThenGetVirtualPlan_Invalid:
                        // The flag is only ever set to true here; this method never resets it, so
                        // clearing it is left to whatever code reads it.
                        ExplorerStateAlreadySetBecozOfEarlyDispatcherInvalid = true;
                        break;
                }
            }

            // This closes the update started at the top of the method and runs after both
            // switches, so it sees every state change made in this call.
            EndScenarioModeXMLUpdate(aTune);
        }

        #endregion

    }
}
