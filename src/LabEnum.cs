using System;
#if Contracts
using System.Diagnostics.Contracts;
#endif

namespace ZenmeMex.SQLSvr.SQLLab {
	/// <summary>
	/// Enum is defined for the action to invoke once an Ordering is completed
	/// </summary>
	public enum TLabNextAction {
		/// <summary>
		/// no next action required
		/// </summary>
		None = 0,
		/// <summary>
		/// next action is getting the execution plan
		/// </summary>
		GetPlan,
		/// <summary>
		/// next action is setting a new cursor
		/// </summary>
		SetCursor,
		/// <summary>
		/// next action is generating index recommendations
		/// </summary>
		GenerateIndex,
		/// <summary>
		/// next action is executing the rewrite
		/// </summary>
		Rewrite,
		/// <summary>
		/// next action is executing AutoOptimize
		/// </summary>
		AutoOptimize,
		/// <summary>
		/// next action is executing GenerateIndex and Rewrite
		/// </summary>
		RewriteAndIndex,
		/// <summary>
		/// next action is executing SessionAutoGenPlanGuide
		/// </summary>
		GenPlanGuide,
		/// <summary>
		/// next action is executing SessionAutoPlanGuide
		/// </summary>
		AutoGenPlanGuide,
		/// <summary>
		/// next action is executing GetPlan
		/// </summary>
		CreaTempTableThenGetPlan,
		/// <summary>
		/// next action is executing Index
		/// </summary>
		CreaTempTableThenGenerateIndex,
		/// <summary>
		/// next action is executing Rewrite
		/// </summary>
		CreaTempTableThenRewrite,
		/// <summary>
		/// next action is executing AutoOptimize
		/// </summary>
		CreaTempTableThenAutoOptimize,
		/// <summary>
		/// next action is executing Index and Rewrite
		/// </summary>
		CreaTempTableThenRewriteAndIndex,
		/// <summary>
		/// next action is executing Optimized Rebuild Plan Guide Script
		/// </summary>
		RebuildPlanGuideScript,
	}

	/// <summary>
	/// These codes are defined as MessageType for the status bar information
	/// </summary>
	public enum TLabProcessing {
		/// <summary>
		/// default, no Ordering is currently executing
		/// </summary>
		Default = 0,
		/// <summary>
		/// backend is extracting plan from database server
		/// </summary>
		GetPlan = 1,
		/// <summary>
		/// backend is refreshing the existing analysis
		/// </summary>
		RefreshAllPlan = 2,
		/// <summary>
		/// backend is filling the missing analysis
		/// </summary>
		FillMissingPlan = 3,
		/// <summary>
		/// backend is modifying the content of the Scenario
		/// </summary>
		EditScenario = 4,
		/// <summary>
		/// backend is creating a new Lab
		/// </summary>
		CreateLab = 5,
		/// <summary>
		/// backend is restarting an existing Lab
		/// </summary>
		RestartLab = 6,
		/// <summary>
		/// backend is loading an existing Lab
		/// </summary>
		LoadLab = 7,
		/// <summary>
		/// backend is closing a Lab
		/// </summary>
		CloseLab = 8,
		/// <summary>
		/// backend is saving the Lab
		/// </summary>
		SaveLab = 9,
		/// <summary>
		/// backend is adjusting the settings or depending configurations of an existing Lab
		/// </summary>
		EditLab = 10,
		/// <summary>
		/// backend is discarding the view of a Lab or an opened scenario
		/// </summary>
		LeaveLab = 11,
		/// <summary>
		/// backend is inspecting the ordering of scenarios in a SessionBatchRun
		/// </summary>
		BatchRunOrdering = 12,
		/// <summary>
		/// backend is checking the progress bar target
		/// </summary>
		CheckProgressBar = 13,
		/// <summary>
		/// backend is running one scenario
		/// </summary>
		Optimize = 14,
		/// <summary>
		/// backend is executing N test case
		/// </summary>
		Execute = 15,
		/// <summary>
		/// backend is extract the result from database
		/// </summary>
		RunResult = 16,
		/// <summary>
		/// backend is deleting a scenario
		/// </summary>
		DeleteScenario = 17,
		/// <summary>
		/// backend is processing SessionBatchRunOrdering
		/// </summary>
		SessionBatchRunOrdering = 18,
		/// <summary>
		/// backend is processing SessionBatchRunExecuting
		/// </summary>
		SessionBatchRunExecuting = 19,
		/// <summary>
		/// backend is aborting Operation of EngineController
		/// </summary>
		Aborting = 20,
		/// <summary>
		/// backend is invoking Lab_AutoOptimize
		/// </summary>
		AutoOptimize = 21,
		/// <summary>
		/// backend is invoking Lab_SessionAutoOptimize_Ordering
		/// </summary>
		SessionAutoOptimize = 22,
		/// <summary>
		/// backend is invoking Lab_BatchRun_Executing
		/// </summary>
		BatchRunExecuting = 23,
		/// <summary>
		/// backend is invoking Lab_Scenario_CheckScenarioAbortable
		/// </summary>
		CheckScenarioAbortable,
		/// <summary>
		/// backend is invoking Lab_SessionBatchRun_CheckSessionBatchExecuting
		/// </summary>
		CheckSessionBatchExecuting,
		/// <summary>
		/// backend is invoking Lab_SessionBatchRun_CheckSessionBatchOrdering
		/// </summary>
		CheckSessionBatchOrdering,
		/// <summary>
		/// backend is invoking Lab_SessionAutoOpt_CheckSessionAutoOpting
		/// </summary>
		CheckSessionAutoOpting,
		AutoOptimizeExecute,
		IndexGenerate,
		/// <summary>
		/// backend is invoking Lab_BatchRun_Executing
		/// </summary>
		CheckBatchRunExecuting,
		/// <summary>
		/// backend is invoking Lab_BatchRun_CheckBatchRunOrdering
		/// </summary>
		CheckBatchRunOrdering,
		/// <summary>
		/// backend is invoking Abort_CheckAlreadyAborting
		/// </summary>
		CheckAlreadyAborting,
		/// <summary>
		/// Lab is detecting suitable Optimization Area
		/// </summary>
		Detecting,
		/// <summary>
		/// Lab is formatting the content of SQL
		/// </summary>
		FormatSQL,
		/// <summary>
		/// Lab is executing step to optimize the query
		/// </summary>
		OptimizeAndIndex,
		GetScenarioListSQLAndPlan,
		/// <summary>
		/// Lab is preparing user defined scenario
		/// </summary>
		EditUserDefinedScenario,
		CheckRewriting,
		CheckIndexing,
		CheckRewritingAndIndexing,
		/// <summary>
		/// Lab is food forwarding temporary tables
		/// </summary>
		LoadTempTables,
		/// <summary>
		/// Lab is dealing with (add, modify, delete,..) temp tables
		/// </summary>
		ModifyTempTables,
		/// <summary>
		/// Lab is check connection availability
		/// </summary>
		setConnection,
		/// <summary>
		/// Lab is just getting schema information
		/// </summary>
		GetSchemaDetail,
		/// <summary>
		/// Lab is just administrating the tablespaces
		/// </summary>
		RequestTableSpace,
		/// <summary>
		/// Lab is just creating user defined rows
		/// </summary>
		CreateUserDefined,
		/// <summary>
		/// Lab is running the plan guide process
		/// </summary>
		GenPlanGuide,
		/// <summary>
		/// Lab is running the auto plan guide process
		/// </summary>
		AutoPlanGuide,
		/// <summary>
		/// Lab is invoking lab_AutoPlanGuide_Executing
		/// </summary>
		AutoPlanGuideExecute,
		/// <summary>
		/// Lab is inovking Lab_SessionAutoPlanGuide
		/// </summary>
		SessionAutoPlanGuide,
		/// <summary>
		/// Lab is checking plan guide generationck
		/// </summary>
		CheckGenPlanGuide,
		/// <summary>
		/// Lab is checking session auto plan guide generation
		/// </summary>
		CheckSessionAutoPlanGuide,
		/// <summary>
		/// Lab is preparing to deploy plan guide
		/// </summary>
		DeployPlanGuide,
		/// <summary>
		/// Lab is just scanning if the ScenarioID is applicable
		/// </summary>
		ScanSQL,
		ReqDummyBindVar
	};

	/// <summary>
	/// Enum to define the Progress Stage which is used on the status bar information
	/// </summary>
	public enum TLabProgressStage {
		/// <summary>
		/// default, none
		/// </summary>
		None = 0,
		/// <summary>
		/// backend is getting ready
		/// </summary>
		WaitingToStart,
		/// <summary>
		/// backend is parsing the query
		/// </summary>
		Parsing,
		/// <summary>
		/// backend is optimizing the query
		/// </summary>
		Optimizing,
		/// <summary>
		/// optimization process is completed
		/// </summary>
		Done,
		/// <summary>
		/// backend is generating rewrite alternatives
		/// </summary>
		GeneratingRewrite,
		/// <summary>
		/// backend is generating index alternatives
		/// </summary>
		GeneratingIndex,
		/// <summary>
		/// backend is batch running alternatives
		/// </summary>
		BatchRunning
	};
        /// <summary>
        /// Enum to define the Save/Load Workspace Layout option
        /// </summary>
        public enum TLabSaveLoadLayoutScope
        {
            /// <summary>
            /// default, Save/Load All Workspace Layout
            /// </summary>
            All = 0,

            /// <summary>
            /// Save/Load only tool window/document displayed on Lab Module/Mode
            /// </summary>
            LabModeRelatedOnly
        };
}
