/*
 * Declares the shared vocabulary of a SQL tuning lab: enumerations for progress, scenario status,
 * tuning stages and UI or controller actions, one small mutable struct, and a set of delegate
 * signatures that pass sessions, scenarios, lists and flags between components. Nothing here
 * executes; the types only fix names, numeric values and call shapes. Most enums use implicit
 * numbering, so a member's integer value comes from its position, while several pin explicit
 * numbers with gaps or a -1 sentinel. One [Flags] enum is combined bitwise, and one delegate sits
 * in a separate Plan_Guide namespace.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Base;
using ZenmeMex.SQLSvr.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Implicit values, so None is 0 and is also what an unassigned field of this type reads as.
    /// </summary>
    public enum TProgressType { None, AutoOptimize };

    #region UIBehavior

    /// <summary>
    /// Because this is a struct with public mutable fields, assignment copies it. Setting Name on
    /// an element read through a List&lt;TSqlAlt&gt; indexer changes only that copy, so the changed
    /// value must be written back to the list.
    /// </summary>
    public struct TSqlAlt
    {
        // Since we get incomplete concept, the name and text should not be readonly.
        public string Name;
        public string Text;
    }

    /// <summary>
    /// None is 0 and is the default, so a window style field that was never set reads as None
    /// rather than Maximize or Restore.
    /// </summary>
    public enum TToolWindowStyle { None, Maximize, Restore };

    #endregion UIBehavior

    #region Database related

    /// <summary>
    /// The explicit numbers make NotAssigned equal to default(TParameterizationType), so a freshly
    /// created field reads as NotAssigned until it is set to Simple (1) or Forced (2).
    /// </summary>
    public enum TParameterizationType { NotAssigned = 0, Simple = 1, Forced = 2 };

    #endregion Database related

    #region Tuning Lab

    /// <summary>
    /// Null is the first member and so has value 0, the default for any unassigned field of this
    /// type.
    /// </summary>
    public enum TPlanGuideDeployType { Null, Hints, UsePlan };

    /// <summary>
    /// Three states let an unchecked guide (None, 0) be told apart from one known to be invalid
    /// (False, 2); a plain bool could not hold that difference.
    /// </summary>
    public enum TPlanGuideValidType { None, True, False };

    /// <summary>
    /// None is -1, so default(TTuningProcessing) is 0, which no member names; code testing for "no
    /// processing" must compare with None, not rely on zero. The numbers jump from 21 to 30, and
    /// Detail, having no initializer, takes the previous value plus one: 30 + 1 = 31.
    /// </summary>
    public enum TTuningProcessing
    {
        None = -1,
        Detail_DeletingSession = 1,
        Detail_SaveSession = 2,
        Detail_GettingSession = 3,
        Detail_LoadingScenarios = 4,
        Detail_Optimize = 5,
        Detail_GenerateIndex = 6,
        Detail_OptimizeAndIndex = 7,
        Detail_ChangeDatabase = 8,
        Detail_ChangeUser = 9,
        Detail_SetCursor = 10,
        Detail_UserDefinedScenario = 11,
        Detail_TestForScalability = 12,
        Detail_Execute = 13,
        Detail_Aborting = 14,
        Detail_SetOptimizeIntelligenceLevel = 15,
        Detail_SetIndexIntelligenceLevel = 16,
        Detail_GettingPlan = 17,
        Detail_DeletingScenario = 18,
        Detail_CreateSession = 19,
        Detail_BrowsingDetails = 20,
        Detail_CheckProgressBar = 21,
        Detail_CreateTempTable = 30,

        /// <summary>
        /// Implicitly 31, one more than Detail_CreateTempTable; adding a member after
        /// Detail_CreateTempTable would shift this value.
        /// </summary>
        Detail
    };

    /// <summary>
    /// None is -1, so an unassigned field of this type reads as 0, which is AutotuneStatus, not
    /// None.
    /// </summary>
    public enum TTuneStatusType { None = -1, AutotuneStatus = 0, GenIdxStatus = 1 };
    /// <summary>
    /// The values are contiguous: 0 to 10 carry the TTP prefix and 11 to 19 the TIX prefix, so the
    /// two groups can be told apart by a numeric range. Inserting a member in the first group would
    /// push every TIX value up by one.
    /// </summary>
    public enum TTuneStatusSubType
    {
        None = -1,
        TTPDefault = 0,
        TTPAnalyzingSQL = 1,
        TTPParsingSQL = 2,
        TTPReformingSQL = 3,
        TTPApplyingRecursionRules = 4,
        TTPRearrangingJoinPath = 5,
        TTPRetrievingExecutionPlans = 6,
        TTPApplyingHints = 7,
        TTPCompleted = 8,
        TTPReformInlineViewSplitJoinPath = 9,
        TTPUnknown = 10,
        TIXDefault = 11,
        TIXReformingSQL = 12,
        TIXRearrangingPredicates = 13,
        TIXCheckingSelectivity = 14,
        TIXAnalyzingPredicateList = 15,
        TIXRearrangingIndexSets = 16,
        TIXRetrievingDTASummary = 17,
        TIXCompleted = 18,
        TIXUnknown = 19
    };

    /// <summary>
    /// Top is 0 and so the default mode when nothing is assigned.
    /// </summary>
    public enum TReportSecnarioListMode
    {
        Top,
        All
    };

    /// <summary>
    /// Implicit values 0, 1 and 2 follow declaration order, so reordering the members changes which
    /// number each name carries.
    /// </summary>
    public enum TStatusBarID
    {
        First,
        Second,
        Third
    };

    /// <summary>
    /// Six members numbered 0 to 5 in declaration order; Text is the default.
    /// </summary>
    public enum TStatisticDisplayStyle
    {
        Text,
        Graphs,
        TextBeforeGraphs,
        TextInGraphs,
        TextAfterGraphs,
        OnlyBestSQLCriterial
    };

    /// <summary>
    /// None is 0, so an unset page field reads as None rather than SQL.
    /// </summary>
    public enum TMSQLPage { None, SQL, TempTable, BindVariable };

    /// <summary>
    /// Values run from 4 to 14 with no gaps, plus -1 for NotBestImageIndex; 0 to 3 have no name,
    /// and default(TScenarioImage) is 0, which is not any member.
    /// </summary>
    public enum TScenarioImage {
        NotBestImageIndex = -1,
        OrgImageIndex = 4,
        BestImageIndex = 5,
        AltImageIndex = 6,
        UsrImageIndex = 7,
        IdxImageIndex = 8,
        SimpleIndex = 9,
        ComplexIndex = 10,
        InvalidIndex = 11,
        ProblematicIndex = 12,
        BestImageTrophy = 13,
        Parameterized = 14
    };

    /// <summary>
    /// taNil is 0 and therefore the default for an unassigned alias part.
    /// </summary>
    public enum TableAliasType { taNil, taDatabase, taSchema, taName, taAlias }

    /// <summary>
    /// All 77 members are numbered implicitly from None = 0 up to CreatTempTableError = 76. Any
    /// ordering or range test on these values depends on declaration position, and inserting a
    /// member in the middle shifts every later value. The AutoOpt blocks do not list their members
    /// in the same order as the plain Exec blocks, so equal offsets within blocks do not mean
    /// matching names.
    /// </summary>
    public enum TLabScenarioStatus
    {
        None,
        WaitingForGetPlan,
        GettingPlan,
        GetPlanDone,
        GetPlanError,
        GetVirtualPlanError,
        DetectingBindVars,
        DetectingBindVarsError,
        DetectingBindVarsAbort,
        DetectingBindVarsDone,
        DetectingBindVarsTempTableUndefined,
        DetectingBindVarsNoTSQL,
        ExecWaitingToStart_AllRecords,
        ExecStartRunSQL_AllRecords,
        ExecProgress_AllRecords,
        ExecEndRunSQL_AllRecords,
        ExecPreProcess_CheckStat_AllRecords,
        ExecPostProcess_GetStat_AllRecords,
        ExecPostProcess_Rollback_AllRecords,
        ExecEnd_AllRecords,
        ExeError_AllRecords,
        ExecAborting_AllRecords,
        ExecAborted_AllRecords,
        ExecutingAbortingBeforeStarted_AllRecords,
        ExecutingAbortedBeforeStarted_AllRecords,
        ExecutionAbortingExceedBenchmark_AllRecords,
        ExecutionAbortedExceedBenchmark_AllRecords,
        ExecutionResultMisMatch_AllRecords,
        ExecWaitingToStart_FirstRecord,
        ExecStartRunSQL_FirstRecord,
        ExecProgress_FirstRecord,
        ExecEndRunSQL_FirstRecord,
        ExecPreProcess_CheckStat_FirstRecord,
        ExecPostProcess_GetStat_FirstRecord,
        ExecPostProcess_Rollback_FirstRecord,
        ExecEnd_FirstRecord,
        ExeError_FirstRecord,
        ExecAborting_FirstRecord,
        ExecAborted_FirstRecord,
        ExecutingAbortingBeforeStarted_FirstRecord,
        ExecutingAbortedBeforeStarted_FirstRecord,
        ExecutionAbortingExceedBenchmark_FirstRecord,
        ExecutionAbortedExceedBenchmark_FirstRecord,
        ExecutionResultMisMatch_FirstRecord,
        /// <summary>
        /// This begins the AutoOpt block; its first member is a result-mismatch status, whereas the
        /// plain Exec blocks above begin with a waiting-to-start status.
        /// </summary>
        AutoOptExecutionResultMisMatch_AllRecords,
        AutoOptExecWaitingToStart_AllRecords,
        AutoOptExecStartRunSQL_AllRecords,
        AutoOptExecProgress_AllRecords,
        AutoOptExecEndRunSQL_AllRecords,
        AutoOptExecPreProcess_CheckStat_AllRecords,
        AutoOptExecPostProcess_GetStat_AllRecords,
        AutoOptExecPostProcess_Rollback_AllRecords,
        AutoOptExecEnd_AllRecords,
        AutoOptExeError_AllRecords,
        AutoOptExecAborting_AllRecords,
        AutoOptExecAborted_AllRecords,
        AutoOptExecutingAbortingBeforeStarted_AllRecords,
        AutoOptExecutingAbortedBeforeStarted_AllRecords,
        AutoOptExecutionAbortingExceedBenchmark_AllRecords,
        AutoOptExecutionAbortedExceedBenchmark_AllRecords,
        AutoOptExecutionResultMisMatch_FirstRecord,
        AutoOptExecWaitingToStart_FirstRecord,
        AutoOptExecStartRunSQL_FirstRecord,
        AutoOptExecProgress_FirstRecord,
        AutoOptExecEndRunSQL_FirstRecord,
        AutoOptExecPreProcess_CheckStat_FirstRecord,
        AutoOptExecPostProcess_GetStat_FirstRecord,
        AutoOptExecPostProcess_Rollback_FirstRecord,
        AutoOptExecEnd_FirstRecord,
        AutoOptExeError_FirstRecord,
        AutoOptExecAborting_FirstRecord,
        AutoOptExecAborted_FirstRecord,
        /// <summary>
        /// In this block the Aborted member comes before the Aborting one, the reverse of the order
        /// used in the blocks above.
        /// </summary>
        AutoOptExecutionAbortedExceedBenchmark_FirstRecord,
        AutoOptExecutionAbortingExceedBenchmark_FirstRecord,
        AutoOptExecutingAbortingBeforeStarted_FirstRecord,
        AutoOptExecutingAbortedBeforeStarted_FirstRecord,
        CreatTempTableError
    };

    /// <summary>
    /// Five coarse categories, with None as the zero default; no mapping from TLabScenarioStatus to
    /// these categories is declared here.
    /// </summary>
    public enum TLabScenarioStatusCategory { None, Complete, Process, Error, Aborted };

    /// <summary>
    /// Implicit values 0 to 4 in declaration order, with SQLLabBaseUI as the default.
    /// </summary>
    public enum TSQLLabMidUIs { SQLLabBaseUI, Description, LabSessionList, SQLLabMain, SQLLabSessionTab };

    /// <summary>
    /// Implicitly numbered from Lab_BeforebeSessionChanged = 0. Some names also appear in
    /// TSQLLabUIActions with different numbers: LabLoadScenarioDetail is 108 here, and
    /// ShowOptionWindow is 117. Casting one enum to the other through int therefore does not keep
    /// the name.
    /// </summary>
    public enum TSQLLabMidUIActions
    {
        Lab_BeforebeSessionChanged,
        Lab_FocusedSessionChanged,
        Lab_SetConnectionAndSchema,
        Lab_SchemaChanged,
        Lab_GetFocusScenario,
        Lab_GetScenarioList,
        Lab_GetTableIndexList,
        Lab_GetScenarioListSQLAndPlan,
        Lab_GetScenario,
        Lab_Rewrite,
        Lab_PreOptimize,
        Lab_GenerateVirtualIndex,
        Lab_PreGenerateVirtualIndex,
        Lab_RewriteAndIndex,
        Lab_PreRewriteAndIndex,
        Lab_CreateUserDefined,
        Lab_GetPlan,
        Lab_GetVirtualPlan,
        Lab_PreGetPlan,
        Lab_PreGetVirtualPlan,
        Lab_RefreshAllPlan,
        Lab_FillMissingPlan,
        Lab_PrePlanGuide,
        Lab_PreAutoPlanGuide_AllRecords,
        Lab_PreAutoPlanGuide_FirstRecord,
        Lab_PreModifyUserPlanGuide,
        Lab_PreExecute_FirstRecord,
        Lab_PreBatchRun_FirstRecord,
        Lab_PreAutoOptimize_FirstRecord,
        Lab_PreExecute_AllRecords,
        Lab_PreExecute_AllRecords_FromComparer,
        Lab_PreExecute_FirstRecords_FromComparer,
        Lab_PreBatchRun_AllRecords,
        Lab_PreAutoOptimize_AllRecords,
        Lab_PreRunResult,
        Lab_PreTestForScalability,
        Lab_PreRefreshAllPlan,
        Lab_PreFillMissingPlan,
        Lab_GetBindVarListAndThenBatchRunAuto,
        Lab_GetBindVarListAndThenAutoOptimize,
        Lab_GetBindVarListAndTestForScalability,
        Lab_GetBindVarListAndThenExecute,
        Lab_GetBindVarListAndThenRunResult,
        Lab_ReqDummyBindVar,
        Lab_ModifyBindVarList,
        Lab_AbortOneOfTheExecuteOfAutoOptimizeRequest,
        Lab_AbortRequest,
        Lab_FormatSQL,
        Lab_UpdateLabConnectionSchema,
        Lab_ScanSQL,
        Lab_ResetOriginalScenario,
        Lab_UpdatechedtUseCursorSetting,
        Lab_GetBindVarList,
        Lab_DeleteScenario,
        Lab_AddLoadedLab,
        Lab_DeleteLabSession,
        Lab_RemoveLabSession,
        Lab_SaveLabSession,
        Lab_OpenLabSession,
        Lab_RenameLabSession,
        Lab_TabLabSessionChanged,
        Lab_UpdateSession,
        Lab_GetModifiedSessionID,
        Lab_RestartLabKeepOriginal,
        Lab_RestartLabClearOriginal,
        Lab_CloseSession,
        Lab_RefreshTab,
        Lab_FocusSession,
        Lab_NewTabNewSession,
        Lab_AfterCreateSession,
        Lab_SelectSQLDetalPage,
        UpdateTuningLab,
        Lab_OptimizationGoalChanged,
        Lab_ModifyLab,
        Lab_ModifyScenario,
        BringMidUIToFront,
        BaseUILoaded,
        RestoreLayouts,
        LoadLayouts,
        SaveLayouts,
        ActiveProgess,
        DeactiveProgress,
        DatabaseUserChanged,
        UpdateCursorSetting,
        GetCursorSetting,
        Lab_WorkflowSetWorkflowData,
        Lab_WorkflowReloadLab,
        Lab_CanRecycleLab,
        Lab_WorkflowCreateTempTable,
        Lab_LoadTempTables,
        Lab_PreModifyTempTables,
        Lab_ModifyTempTables,
        Lab_TempTableBindVarReq,
        Lab_DuringIgnoreOutdatedFlagProcess,
        Lab_GetVirtualPlan_FromComparer,
        Lab_GetPlan_FromComparer,
        Lab_ModifyIndex,
        Lab_ModifyIndexStatus,
        Lab_NewIndex,
        Lab_AddIndex,
        Lab_DeleteIndex,
        Lab_UnlinkIndex,
        Lab_RefreshDescDetail,
        Lab_InitDescPageValues,
        Lab_ComparerUnlinkIndex,
        Comparer_UnLinkUpdateLab,
        Lab_SendPGNameToManagePlan,
        Lab_ConnectionConnected,
        LabLoadScenarioDetail,
        Lab_DeployPlanGuide,
        Lab_LabLoadDeployResult,
        Lab_SendSQLTextToManage,
        Lab_IsDeployPageShown,
        Lab_SendToDeployTab,
        Lab_GenDeployPlanGuideScript,
        Lab_GetObjectDLLScript,
        Lab_LoadDeployPlanGuideInfo,
        ShowOptionWindow,
        Lab_GetBatchRunCriteria,
        Lab_GetDefaultBatchRunCriteria,
        Lab_ModifyBatchRunCriteria
    };

    /// <summary>
    /// Default is 0 and is what an unset action reads as. LabLoadScenarioDetail is 3 and
    /// ShowOptionWindow is 13 here, unlike their values in TSQLLabMidUIActions, so translating
    /// between the two enums must go by name, not by number.
    /// </summary>
    public enum TSQLLabUIActions
    {
        Default,
        LabCreateNewLab,
        LabSetConnection,
        LabLoadScenarioDetail,
        LabLoadScenarioDetailOnlySQLText,
        LabLoadScenarioDetailOnlyPlan,
        LabLoadScenarioDetailOnlySQLText_Plan,
        LabLoadScenarioDetailOnlySQLText_Plan_PlanGuide,
        LabChangeScenarioStatus,
        LabSaveScenarios,
        LabDeleteLab,
        LabCloseLab,
        LabModifyLab,
        ShowOptionWindow,
        LabModifyScenario,
        LabCreateUserDefinedAlternative,
        LabReuseLab,
        LabGetListOfObjects,
        LabGetListOfScenarios,
        LabAbortOptimizeExecution,
        LabGetScenarioPlan,
        LabGetScenarioVirtualPlan,
        LabRefreshAllPlan,
        LabFillMissingPlan,
        LabOptimizing,
        LabSetDefaultBindVar,
        LabGenPlanGuide,
        LabAutoPlanGuideAllRecords,
        LabAutoPlanGuideFirstRecord,
        LabGetScenarioPlanThenCreateUserAlt,
        LabGetScenarioPlanThenGetRunSQLTextThenRunResult,
        LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability,
        LabScan,
        LabReqDummyBindVar,
        LabResetOriginalScenario,
        LabExecuteScenarioFirstRecord,
        LabExecuteScenarioAllRecords,
        LabGetListOfLab,
        LabGaussianExeOrderFirstRecord,
        LabGaussianExeOrderAllRecords,
        LabDeleteScenario,
        LabAutoOptimizeFirstRecord,
        LabAutoOptimizeAllRecords,
        LabOptimizeAndIndexOptimizeStage,
        LabOptimizeAndIndexIndexStage,
        LabOptimizeAndIndexDeleteScenarios,
        LabAutoOptimizeDeleteScenariosFirstRecord,
        LabAutoOptimizeDeleteScenariosAllRecords,
        LabOptimizeDeleteScenarios,
        LabIndexDeleteScenarios,
        LabBatchExeScenarioFirstRecord,
        LabBatchExeScenarioAllRecords,
        LabIndexAdvice,
        LabRequestTableSpace,
        LabModifyTableSpace,
        LabLoadLab,
        LabFormat,
        LabActuveTuningLab,
        LabBatchMultipleExeScenarioFirstRecord,
        LabBatchMultipleExeScenarioAllRecords,
        LabRestartLabKeepOriginal,
        LabRestartLabClearOriginal,
        LabSaveLab,
        LabAbortRequest,
        LabPlanGuideDeleteScenarios,
        LabAutoPlanGuideDeleteScenariosFirstRecord,
        LabAutoPlanGuideDeleteScenariosAllRecords,
        LabGetBindVarListAndThenAutoOptimizeFirstRecord,
        LabGetBindVarListAndThenAutoOptimizeAllRecords,
        LabGetBindVarListAndThenRunResult,
        LabGetBindVarListAndThenBatchRunAutoFirstRecord,
        LabGetBindVarListAndThenBatchRunAutoAllRecords,
        LabGetBindVarListAndTestForScalability,
        LabGetBindVarListAndThenGetPlan,
        LabGetBindVarListAndThenGetVirtualPlan,
        LabGetBindVarListAndThenFillMissingPlan,
        LabGetBindVarListAndThenRefreshAllPlan,
        LabGetBindVarListAndThenExecuteFirstRecord,
        LabGetBindVarListAndThenExecuteAllRecords,
        LabGetBindVarListAndThenRewrite,
        LabGetBindVarListAndThenGenerateVirtualIndex,
        LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage,
        LabGetBindVarListAndThenGenPlanGuide,
        LabGetBindVarListAndThenAutoPlanGuideAllRecords,
        LabGetBindVarListAndThenAutoPlanGuideFirstRecord,
        LabGetBindVarListAndThenCreateUserAlt,
        LabModifyBindVarList,
        LabAutoOptimizeAbortOneOfTheExecution,
        CheckConnections,
        LabOpenOptimizeILOption,
        LabOpenOptimizePlanControlILOption,
        LabOpenIndexILOption,
        Lab_CloseSession_SendBackToQueue,
        LabRequestFileGroupAndThenExecuteFirstRecord,
        LabRequestFileGroupAndThenExecuteAllRecords,
        LabRequestFileGroupAndThenRefreshAllPlan,
        LabRequestFileGroupAndThenFillMissingPlan,
        LabRequestFileGroupAndThenBatchRunFirstRecord,
        LabRequestFileGroupAndThenBatchRunAllRecords,
        LabRequestFileGroupAndThenGetPlan,
        LabRequestFileGroupAndThenGetVirtualPlan,
        LabRequestFileGroup,
        LabModifyFileGroup,
        LabGetIDOfScenariosWithoutActualPlan,
        LabLoadTempTables,
        LabModifyTempTables,
        LabTempTableBindVarReq,
        LabDropAllTempTables,
        LabRebarDataIntegration,
        LabGetRunSQLTestThenRunResult,
        LabGetRunSQLTestThenTestForScalability,
        LabCheckValidScenario,
        LabModifyIndex,
        LabModifyIndexStatus,
        LabNewIndex,
        LabAddIndex,
        LabDeleteIndex,
        LabUnlinkIndex,
        LabRefreshDescDetail,
        LabGenerateIndexScripts,
        LabOpenPGInMgrPGs,
        LabGetConnectionHandle,
        LabDeployPlanGuide,
        LabLoadDeployPlanGuideResult,
        LabGenDeployPlanGuideScripts,
        LabGetTableIndexs,
        LabGetObjDLLScript,
        LabLoadDeployPlanGuideInfo,
        LabGetBatchRunCriteria,
        LabGetDefaultBatchRunCriteria,
        LabModifyBatchRunCriteria
    };

    #endregion Tuning Lab

    #region Lab Session

    /// <summary>
    /// Summary is 0 and so is the default schema view type.
    /// </summary>
    public enum TSchemaType { Summary, Table, View };

    /// <summary>
    /// Default is 0; New, Saved and Modified follow as 1, 2 and 3.
    /// </summary>
    public enum TLabSessionStatus { Default, New, Saved, Modified };

    /// <summary>
    /// This has the same shape as System.EventHandler but is a distinct type, so an existing
    /// EventHandler instance cannot be assigned to it directly; a matching method group works for
    /// either.
    /// </summary>
    public delegate void delegate_ButtonAction(object sender, EventArgs e);
    /// <summary>
    /// Same sender-first shape as the delegate above, but the second argument is a Scenario instead
    /// of an EventArgs.
    /// </summary>
    public delegate void delegate_ButtonAction_WithScenario(object sender, Scenario e);
    public delegate void delegate_SelectedScenarioChange(int aSelectedScenario);
    public delegate void delegate_GridShowLayout(bool aAllRecords, bool aFirstRecord);
    public delegate void delegate_RefreshHintWithObjPara(Object aObject, bool aShowVersion);
    /// <summary>
    /// Pairs a controller action with the session it applies to, so one handler can branch on the
    /// action for any session.
    /// </summary>
    public delegate void delegate_LoadOutdatedFlag(TLabControllerActions action, TuningSession session);
    public delegate void delegateEnDisableOKbutton(bool aEnable);
    public delegate void delegate_UpdateCompareGraph(Scenario aOriginal, Scenario aAlt);

    /// <summary>
    /// The delegates from here to delegate_GeneralProcWithPara are internal. A public member cannot
    /// expose them in its signature without a compile error, so any public event or parameter that
    /// needs one must use a public delegate instead.
    /// </summary>
    internal delegate void delegate_AddItem(TuningSession aItem);
    internal delegate void delegate_UpdateItem(TuningSession aItem);
    internal delegate void delegate_GeneralProc();
    internal delegate void delegate_GeneralProcWithPara(object aObject);
    public delegate void delegate_GeneralProcBatchRemove(IList<Scenario> listOfScenario);
    public delegate void delegate_GeneralProcSendBindingList(BindingList<Scenario> listOfScenario);
    public delegate void delegate_GeneralProcSendBool(bool aBool);
    public delegate void delegate_GeneralProcSendList(List<TIndexObject> aIndexObject);
    public delegate void delegate_GeneralProcSendScenList(List<Scenario> listOfScenario);
    /// <summary>
    /// Carries a next-action value with the string, so the receiver knows which step to run after
    /// handling the text.
    /// </summary>
    public delegate void delegate_GeneralProcSendString(string aStr, TLabNextAction aNextAction);
    public delegate void delegate_GeneralProcSendTune(TuningSession aTune);
    public delegate void delegate_GeneralProcSendTuneWithBool_NoRtn(TuningSession aTune, bool aBool);
    public delegate void delegate_GeneralProcSendTuneWithOptimizeFor(TuningSession aTune, TActionOptimizeFor aOptimzeFor);
    /// <summary>
    /// Returns object, so each caller must cast the result to the type the handler actually
    /// produces.
    /// </summary>
    public delegate object delegate_GeneralProcSendTune_RtnObj(TuningSession aTune);
    public delegate void delegate_GeneralProcUpdateGoal(TExeOptimizationGoal aGoal);
    public delegate void delegate_GeneralProcWithControllerActionPara(TuningSession aTune, TLabControllerActions aControllerAction);
    public delegate void delegate_GeneralProcWithLabMode(ZenmeMex.SQLSvr.Business.Common.LabMode aObject);
    public delegate void delegate_GeneralProcWithObjEvent(object aObject, CustomColumnSortEventArgs aEvent);
    public delegate void delegate_GeneralProcWithObjPara(object aObject);
    /// <summary>
    /// Also returns object; the caller casts the result and must handle a null or unexpected type
    /// itself.
    /// </summary>
    public delegate object delegate_GeneralProcWithPara_RtnObj(object aObject);
    /// <summary>
    /// The argument is passed by ref, so a handler may replace the caller's reference, not just
    /// change the object it points to.
    /// </summary>
    public delegate void delegate_GeneralProcWithRefObjPara(ref object aObject);
    public delegate void delegate_ReturnSQL(object aItem);
    public delegate void delegate_ReturnSQL_ControlUI(object aItem, bool aReload);
    public delegate void delegate_UpdateTuningLabList(TuningSession aTun, bool aSetCurrentLab);
    /// <summary>
    /// Parameter type is a type nested inside ucScenarioExplorerGrid, so this delegate is tied to
    /// that control's declaration.
    /// </summary>
    public delegate void delegate_voidCustomShowAlternative(ucScenarioExplorerGrid.CustomShowAlternative aShowMode);

    /// <summary>
    /// Each member is a distinct bit in a uint, so values combine with |. For example, ConnModified
    /// | SQLModified = 2 | 4 = 6, and all ten bits together make 1023. NoModified is bit 1, a set
    /// flag, not the absence of flags; only None is 0. Because None is zero, HasFlag(None) returns
    /// true for every value.
    /// </summary>
    [Flags]
    public enum TPlanOutdateIndicator : uint
    {
        None            = 0,
        NoModified      = 1 << 0,
        /// <summary>
        /// Six members, ConnModified through Deployed, carry Description labels. A combined value
        /// has no single Description attribute, so reading labels needs each set bit handled on its
        /// own.
        /// </summary>
        [System.ComponentModel.Description("Connection")]
        ConnModified    = 1 << 1,
        [System.ComponentModel.Description("SQL Text")]
        SQLModified     = 1 << 2,
        [System.ComponentModel.Description("Index")]
        IndexModified   = 1 << 3,
        [System.ComponentModel.Description("Cursor")]
        CursorModified  = 1 << 4,
        [System.ComponentModel.Description("Temp Table")]
        TempTableModified = 1 << 5,
        [System.ComponentModel.Description("Deploy")]
        Deployed        = 1 << 6,
        /// <summary>
        /// The three Diff bits, like None and NoModified, carry no Description attribute, so label
        /// lookups by reflection find none for them.
        /// </summary>
        DiffExplain     = 1 << 7,
        DiffActual      = 1 << 8,
        DiffVirtual     = 1 << 9
    };
    #endregion Lab Session

}

namespace ZenmeMex.SQLSvr.SQLLab.Plan_Guide
{
    /// <summary>
    /// Declared in the Plan_Guide sub-namespace, so code in ZenmeMex.SQLSvr.SQLLab must qualify the
    /// name or import that namespace to use it.
    /// </summary>
    public delegate void delegate_RefreshTableIndexes(String aTableName);
}
