/*
 * Declares the shared vocabulary of the SQLLab namespace: delegate signatures for callbacks,
 * static classes of string constants grouped as XML tag names, enumerations of run states,
 * actions, hint kinds and options, one hint factory interface and one options record. None of
 * these types holds logic or mutable state; each is a signature, a constant, an enum or a value
 * type. Many enums use implicit numbering, so the order of their members fixes their integer
 * values, and reordering changes any value already stored or cast as a number.
 */
using System;
using System.Collections.Generic;

using ZenmeMex.Common;
using ZenmeMex.Common.Business.Concurrent;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
	#region Delegates
	internal delegate void AsynChronizeUIAndOptionsChange();
	public delegate object Delegate_CurrrentSessionTab();
	public delegate TScenarioType Delegate_GetScenarioGeneratedType(string aSessionID, int aScenarioID);
	public delegate void IntelligenceLevelChangedEventHandler(string aDisplayLevelString, string aType, int aLevel);
	public delegate object PlanGuideChangedHandler(object sender, PlanGuideChangedArgument e);
	/// <summary>
	/// The list is passed by ref, so the target can replace the caller's list object and not only
	/// edit its items; the caller must read its variable again after the call instead of keeping an
	/// earlier reference.
	/// </summary>
	public delegate ConcurrentSearchingRtn TConcurrentManipulation(ref List<TConcurrentSearchingObj> aListOfConcurrentSearchObjs);
	/// <summary>
	/// Both action and data are typed object, so any value can be passed, and the handler must cast
	/// them itself; a wrong cast fails only at run time.
	/// </summary>
	public delegate object TGeneralProcInUI(object aAction, object aData);
	#endregion Delegates

	#region XML tags
	/// <summary>
	/// The value of each constant, not its field name, is the text that gets matched, so renaming a
	/// field is harmless, but changing a value stops it matching text written under the old one.
	/// </summary>
	internal static class C_Alter
	{
		internal const string C_TagAlerts = "Alerts";
		internal const string C_TagAlert = "Alert";
		internal const string C_TagANSI92 = "ANSI92";
		internal const string C_NoteList = "NoteList";
		internal const string C_Note = "Note";
		internal const string C_Desc = "Desc";
	}

	/// <summary>
	/// String matching is exact and case sensitive: IndexDetails starts with a capital while its
	/// sibling keys start lower case, and each must stay spelled as it is.
	/// </summary>
	internal static class C_IndexRecomDetail
	{
		internal const string C_IndexDetails = "IndexDetails";
		internal const string C_IntelligenceLevel = "intelligenceLevel";
		internal const string C_StartIndex = "startIndex";
		internal const string C_EndIndex = "endIndex";
		internal const string C_TotalIndexTime = "totalIndexTime";
		internal const string C_AverageIndexTime = "averageIndexTime";
		internal const string C_NoofIdxInvestigate = "noofIdxInvestigate";
		internal const string C_NoofIdxSetwithAltPlan = "noofIdxSetwithAltPlan";
		internal const string C_NoofIdxSetUniquePlan = "noofIdxSetUniquePlan";
		internal const string C_NoofIdxUsedforAltPlan = "noofIdxUsedforAltPlan";
		internal const string C_ShowWarning = "showWarning";
		internal const string C_IdxInvestageQuota = "idxInvestageQuota";
		internal const string C_TotalIdxInvestageQuota = "totalIdxInvestageQuota";
		internal const string C_IdxSetInvestageQuota = "idxSetInvestageQuota";
		internal const string C_TotalIdxSetInvestageQuota = "totalIdxSetInvestageQuota";
		internal const string C_RowsSampled = "rowsSampled";
	}

	/// <summary>
	/// intelligenceLevel and showWarning have the same values in the index, optimization and plan
	/// guide classes, but they are separate constants, so editing one class does not change the
	/// others.
	/// </summary>
	internal static class C_OptimizationDetail
	{
		internal const string C_OptimizationDetails = "OptimizationDetails";
		internal const string C_IntelligenceLevel = "intelligenceLevel";
		internal const string C_StartOptimize = "startOptimize";
		internal const string C_EndOptimize = "endOptimize";
		internal const string C_TotalOptimizationTime = "totalOptimizationTime";
		internal const string C_AverageOptimizationTime = "averageOptimizationTime";
		internal const string C_TotalSQLGenerated = "totalSQLGenerated";
		internal const string C_TotalSQLRemain = "totalSQLRemain";
		internal const string C_TotalSQLDifferentPlan = "totalSQLDifferentPlan";
		internal const string C_ShowWarning = "showWarning";
		/// <summary>
		/// Unlike its siblings this key begins with capitals, and the stored name must match it
		/// exactly.
		/// </summary>
		internal const string C_SQLRulesQuota = "SQLRulesQuota";
		internal const string C_TotalSQLRulesQuota = "totalSQLRulesQuota";
		internal const string C_HintsQuota = "hintsQuota";
		internal const string C_TotalHintsQuota = "totalHintsQuota";
		internal const string C_JoinPathQuota = "joinPathQuota";
		internal const string C_TotalJoinPathQuota = "totalJoinPathQuota";
		internal const string C_ParallelQuota = "parallelQuota";
		internal const string C_TotalParallelQuota = "totalParallelQuota";
	}

	internal static class C_PlanGuideDetail
	{
		internal const string C_PlanGuideDetails = "PlanGuideDetails";
		internal const string C_IntelligenceLevel = "intelligenceLevel";
		internal const string C_StartPlanGuide = "startPlanGuide";
		internal const string C_EndPlanGuide = "endPlanGuide";
		internal const string C_TotalPlanGuideTime = "totalPlanGuideTime";
		internal const string C_AveragePlanGuideTime = "averagePlanGuideTime";
		internal const string C_TotalSQLGenerated = "totalSQLGenerated";
		internal const string C_TotalSQLRemain = "totalSQLRemain";
		internal const string C_TotalSQLDifferentPlan = "totalSQLDifferentPlan";
		internal const string C_ShowWarning = "showWarning";
		internal const string C_HintsQuota = "hintsQuota";
		internal const string C_TotalHintsQuota = "totalHintsQuota";
	}
	#endregion XML tags

	#region Enumerations
	/// <summary>
	/// The enum is internal, so outside this assembly its values can travel only as object, for
	/// instance through the action argument of TGeneralProcInUI.
	/// </summary>
	internal enum ChildrenAction
	{
		UIStore_GetKey,
		UIStore_GetValue,
		UIStore_Merge,
		UIStore_ExistKey,
		UIStore_RemoveKey
	}

	/// <summary>
	/// None is 0, so a field of this type that is never assigned reads as None rather than OK.
	/// </summary>
	public enum DeployPlanGuideStatus
	{
		None,
		OK,
		Warning_NotAccepted,
		Warning_AlterPlanGuideFailed,
		Error_SQLServer,
		Error_PlanNotFound
	}

	/// <summary>
	/// Default is 0 and is what an unassigned field holds; the later states are numbered 1 to 8 by
	/// position.
	/// </summary>
	public enum EDeployState
	{
		Default,
		NoPlan,
		PlanError,
		NoSQLHandle,
		NeverDeployed,
		DeployedError,
		DeployedNotExist,
		DeployedSomeExist,
		DeployedStillExist
	}

	public enum ExecuteRuntimeOptions
	{
		TwiceWithUDTime,
		Original,
		AllSQLTwice,
		AllSQLOnce,
		FlushBuffer
	}

	public enum FormatAction
	{
		None,
		GetUnFormattedSQL,
		GetFormattedSQL,
		DoFormat
	}

	public enum HintsEditType
	{
		None,
		HyperLink,
		ComboBoxEdit,
		TextEdit,
		SpinEdit
	}

	public enum HintsType
	{
		TableHints,
		QueryHints
	}

	public enum PlanGuideSQLFrom
	{
		SingleSQL,
		TransactSQL,
		DataBaseObject
	}

	public enum PlanGuideType
	{
		SQL,
		Template,
		Object
	}

	public enum ProgrssBarType
	{
		ProgressBar,
		MarqueeProgressBar,
		MarqueeProgressBar_Red
	}

	/// <summary>
	/// Each member is a distinct power of two, so states can be combined with bitwise OR and tested
	/// with AND; for example Started | StartedFirstRecord is 2 + 512 = 514, and (514 &amp; 512) !=
	/// 0. No member is 0, so a zero value names no state. There is no Flags attribute, so ToString
	/// of a combined value prints the number.
	/// </summary>
	public enum SEAutoOptimizeState
	{
		NotStarted = 1,
		Started = 2,
		JustComplete = 4,
		CompleteBefore = 8,
		Aborting = 16,
		JustAborted = 32,
		AbortedBefore = 64,
		JustError = 128,
		ErrorBefore = 256,
		StartedFirstRecord = 512
	}

	/// <summary>
	/// Every member has the same value as in SEAutoOptimizeState, so a cast between the two keeps
	/// each name.
	/// </summary>
	public enum SEBatchRunState
	{
		NotStarted = 1,
		Started = 2,
		JustComplete = 4,
		CompleteBefore = 8,
		Aborting = 16,
		JustAborted = 32,
		AbortedBefore = 64,
		JustError = 128,
		ErrorBefore = 256,
		StartedFirstRecord = 512
	}

	public enum SEExecuteState
	{
		NotStarted = 1,
		Started = 2,
		JustComplete = 4,
		CompleteBefore = 8,
		Aborting = 16,
		JustAborted = 32,
		AbortedBefore = 64,
		JustError = 128,
		ErrorBefore = 256,
		StartedFirstRecord = 512
	}

	/// <summary>
	/// This enum and SEOptimizeState stop at ErrorBefore (256) and have no StartedFirstRecord, so
	/// casting 512 from the other state enums gives an unnamed value.
	/// </summary>
	public enum SEIndexState
	{
		NotStarted = 1,
		Started = 2,
		JustComplete = 4,
		CompleteBefore = 8,
		Aborting = 16,
		JustAborted = 32,
		AbortedBefore = 64,
		JustError = 128,
		ErrorBefore = 256
	}

	public enum SEOptimizeState
	{
		NotStarted = 1,
		Started = 2,
		JustComplete = 4,
		CompleteBefore = 8,
		Aborting = 16,
		JustAborted = 32,
		AbortedBefore = 64,
		JustError = 128,
		ErrorBefore = 256
	}

	public enum SEOriginalSQLState
	{
		Blank,
		NotBlank,
		HasWork
	}

	/// <summary>
	/// Shared names do not share numbers with ScenarioExplorerActionIcon: RewriteAndIndex is 2 here
	/// and 7 there, so converting between the two must go by name, not by integer cast.
	/// </summary>
	public enum ScenarioExplorerAction
	{
		PasteSQL,
		GetSQLFromFile,
		RewriteAndIndex,
		AutoOptimize_AllRecords,
		AutoOptimize_FirstRecord,
		Optimize,
		DepthOptimze,
		DepthIndex,
		ShowOriginal,
		DeployPlanGuide,
		Index,
		UserDefined,
		BatchRun_AllRecords,
		BatchRun_FirstRecord,
		Abort,
		AbortCurrentExecute
	}

	public enum ScenarioExplorerActionIcon
	{
		PasteSQL,
		GetSQLFromFile,
		AutoOptimize_AllRecords,
		AutoOptimize_FirstRecord,
		AutoOptimizePlanControl_AllRecords,
		AutoOptimizePlanContol_FirstRecord,
		DeployPlanGuide,
		RewriteAndIndex,
		Optimize,
		Index,
		DepthOptimze,
		DepthIndex,
		BatchRun_AllRecords_All,
		BatchRun_AllRecords_MutiAll,
		BatchRun_AllRecords_Selected,
		BatchRun_AllRecords_MutiSelected,
		BatchRun_FirstRecord_All,
		BatchRun_FirstRecord_MutiAll,
		BatchRun_FirstRecord_Selected,
		BatchRun_FirstRecord_MutiSelected,
		Execute_FirstRecord,
		Execute_AllRecords,
		UserDefined,
		AbortAutoOptimize_AllRecords,
		AbortAutoOptimize_FirstRecord,
		AbortOptimize,
		AbortIndex,
		AbortBatchRun_AllRecords_All,
		AbortBatchRun_AllRecords_MutiAll,
		AbortBatchRun_AllRecords_Selected,
		AbortBatchRun_AllRecords_MutiSelected,
		AbortBatchRun_FirstRecord_All,
		AbortBatchRun_FirstRecord_MutiAll,
		AbortBatchRun_FirstRecord_Selected,
		AbortBatchRun_FirstRecord_MutiSelected,
		AbortExecute_FirstRecord,
		AbortExecute_AllRecords,
		AbortCurrentExecute
	}

	public enum ScenarioExplorerMode
	{
		GetSQL,
		OptimizerSQL,
		Grid
	}

	public enum SendSQLFrom
	{
		TransactBatch,
		DatabaseObject,
		SingleSQL,
		TriggerSQL,
		None
	}

	public enum TActionOptimizeFor
	{
		NotAssigned,
		FirstRecord,
		AllRecords
	}

	public enum TActionUserDefinedPlan
	{
		NotAssigned,
		Index,
		Original,
		Parameterized
	}

	public enum TCommonMessage
	{
		None,
		ClickToViewDetails
	}

	public enum TComparisonSytle
	{
		None,
		SQLAndPlanTopToBottom,
		SQLAndPlanLeftToRight,
		SQLOnlyTopToBottom,
		SQLOnlyLeftToRight,
		PlanOnlyTopToBottom,
		PlanOnlyLeftToRight,
		SQLAndPlanTopToBottom_PlanGuide,
		SQLAndPlanLeftToRight_PlanGuide,
		PlanOnlyLeftToRight_PlanGuide,
		PlanOnlyTopToBottom_PlanGuide
	}

	/// <summary>
	/// Stored as a short and starting at 1: ctSQLServer is 2 and ctSybase is 3, and the default
	/// value 0 matches no member.
	/// </summary>
	public enum TConnectionType : short
	{
		ctOracle = 1,
		ctSQLServer,
		ctSybase
	}

	public enum TExceedTimeCriteria
	{
		None,
		Fastest,
		Original,
		UserDefinedTime
	}

	/// <summary>
	/// None is -1, so an unassigned field holds TotalElapsedTime (0), not None. Each _First member
	/// sits 9 above its all-records counterpart, for example LogicalReads is 4 and
	/// LogicalReads_First is 13, and inserting a member in either half shifts that offset.
	/// </summary>
	public enum TExeOptimizationGoal
	{
		None = -1,
		TotalElapsedTime = 0,
		ExecutionCPUTime,
		ExecutionElapsedTime,
		PhysicalReads,
		LogicalReads,
		CompileCPUTime,
		CompileElapsedTime,
		Scans,
		ReadAheadReads,
		TotalElapsedTime_First,
		ExecutionCPUTime_First,
		ExecutionElapsedTime_First,
		PhysicalReads_First,
		LogicalReads_First,
		CompileCPUTime_First,
		CompileElapsedTime_First,
		Scans_First,
		ReadAheadReads_First
	}

	public enum TExeOptimizationGoalType
	{
		AllRecords,
		FirstRecord
	}

	/// <summary>
	/// TRCUnknown is 0, the value of an unassigned field; the rest follow by position up to
	/// TRCCurrentCostHigher at 9.
	/// </summary>
	public enum TExecSQLResultCompare
	{
		TRCUnknown,
		TRCNotComparible,
		TRCOrgScenario,
		TRCIdentical,
		TRCMatchOutOfOrder,
		TRCDifferentData,
		TRCDifferentRowCount,
		TRCDeployedOutline,
		TRCCurrentCostLess,
		TRCCurrentCostHigher
	}

	public enum TExecSQLTimes
	{
		NoAssign,
		AllSQLTwice,
		SQLOriginalTwice,
		AllSQLOnce
	}

	/// <summary>
	/// TSC_EXE_NOT is 0, so a status that is never set reads as not executed.
	/// </summary>
	public enum TExecuteSQLStatus
	{
		TSC_EXE_NOT,
		TSC_EXE_ERROR,
		TSC_EXE_SUCCESS,
		TSC_CANCELED_BY_USER,
		TSC_CANCEL_EXCEED_BENCHMARK
	}

	public enum THintIndexType
	{
		None,
		indexVar,
		indexZero,
		indexOne
	}

	/// <summary>
	/// Values follow position from htNull at 0, and CreateHint takes this type, so adding a member
	/// anywhere but the end renumbers every member after it.
	/// </summary>
	public enum THintType
	{
		htNull,
		htHashGroup,
		htOrderGroup,
		htConcatUnion,
		htHashUnion,
		htMergeUnion,
		htLoopJoin,
		htMergeJoin,
		htHashJoin,
		htFastNumRow,
		htForceOrder,
		htMAXDOP,
		htOptimizeFor,
		htOptimizeForUnKnown,
		htReCompile,
		htRobustPlan,
		htKeepPlan,
		htKeepFixedPlan,
		htExpandViews,
		htMaxRecursion,
		htNoExpand,
		htIndex,
		htFastFirstRow,
		htForceSeek,
		htHoldLock,
		htNoLock,
		htNoWait,
		htPagLock,
		htReadCommitted,
		htReadCommittedLock,
		htReadPast,
		htReadUnCommitted,
		htRepeatableRead,
		htRowLock,
		htSerializable,
		htTabLock,
		htTableLokX,
		htUpdLock,
		htXLock,
		htKeepIdentity,
		htKeppDefaults,
		htIgnoreConstraints,
		htIgnoreTriggers,
		htForceScan,
		htSpatialWindowMaxCells,
		htIgnoreNonclusteredCloumnStoreIndex
	}

	public enum TIndexSortInTempDB
	{
		None,
		ON,
		OFF
	}
	#endregion Enumerations

	#region Hints
	/// <summary>
	/// The overloads each return a Hints, taking successively more of type, position mark, key and
	/// value; HintType reports whether the creator makes table or query hints.
	/// </summary>
	public interface IHintCreator
	{
		Hints CreateDefaultHint();
		Hints CreateHint(string aHintName);
		Hints CreateHint(THintType aHintType);
		Hints CreateHint(THintType aHintType, string aHintValue);
		Hints CreateHint(THintType aHintType, string aHintKey, string aHintValue);
		Hints CreateHint(THintType aHintType, int aHintPosMark, string aHintKey, string aHintValue);
		HintsType HintType { get; }
	}
	#endregion Hints

	#region Records
	/// <summary>
	/// A value type: assigning or passing it copies every field, so changes made to a copy do not
	/// reach the original. Default construction leaves bools false, ints 0 and strings null.
	/// </summary>
	public struct TBMFOptionRec
	{
		public bool AllFastElapsedSQLIncluded;
		public bool AllFastResponseSQLIncluded;
		public bool OriginalSQLIncluded;
		public bool UserDefindSQLIncluded;
		public bool BestElapsedTimeSQLIncluded;
		public bool BestResponseTimeSQLIncluded;
		public int NumberOfBestElapsedTimeSQL;
		public int NumberOfBestResponseTimeSQL;
		public bool BMFSendBackWithQAIT;
		public string ConnSever;
		public string ConnUser;
		public string ConnPwd;
		public string ConnOption;
		public string MinUserloadValue;
		public string MaxUserloadValue;
		public string StepUserloadValue;
		public string TimingMode;
		public string TimingValue;
		public string LatencyModel;
		public string LatencyValue;
	}
	#endregion Records
}
