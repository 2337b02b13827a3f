using System;
#if Contracts
using System.Diagnostics.Contracts;
#endif

namespace ZenmeMex.SQLSvr.SQLLab
{
	/// <summary>
	/// Enum to define the list of Controller actions used in SQL Lab
	/// </summary>
	public enum TLabControllerActions
	{
		/// <summary>
		/// no Controller action
		/// </summary>
		None = 0,
		/// <summary>
		/// raise by front-end to trigger Controller's close call
		/// </summary>
		LabCloseAll_Request,
		/// <summary>
		/// Backend waiting to finish GetScenarioPlan
		/// </summary>
		LabGetScenarioPlan_Wait,
		/// <summary>
		/// invalid state of the GetScenarioPlan
		/// </summary>
		LabGetScenarioPlan_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetScenarioPlan_Content,
		/// <summary>
		/// GetScenarioPlan finished
		/// </summary>
		LabGetScenarioPlan_Complete,
		/// <summary>
		/// GetScenarioPlan terminated on error
		/// </summary>
		LabGetScenarioPlan_Error,
		/// <summary>
		/// Backend waiting to finish GetScenarioVirtualPlan
		/// </summary>
		LabGetScenarioVirtualPlan_Wait,
		/// <summary>
		/// invalid state of the GetScenarioVirtualPlan
		/// </summary>
		LabGetScenarioVirtualPlan_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetScenarioVirtualPlan_Content,
		/// <summary>
		/// GetScenarioVirtualPlan finished
		/// </summary>
		LabGetScenarioVirtualPlan_Complete,
		/// <summary>
		/// GetScenarioVirtualPlan terminated on error
		/// </summary>
		LabGetScenarioVirtualPlan_Error,
		/// <summary>
		/// Backend waiting to finish RefreshAllPlan
		/// </summary>
		LabRefreshAllPlan_Wait,
		/// <summary>
		/// invalid state of the RefreshAllPlan
		/// </summary>
		LabRefreshAllPlan_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabRefreshAllPlan_Content,
		/// <summary>
		/// RefreshAllPlan finished
		/// </summary>
		LabRefreshAllPlan_Complete,
		/// <summary>
		/// RefreshAllPlan terminated on error
		/// </summary>
		LabRefreshAllPlan_Error,
		/// <summary>
		/// Backend waiting to finish FillMissingPlan
		/// </summary>
		LabFillMissingPlan_Wait,
		/// <summary>
		/// invalid state of the FillMissingPlan
		/// </summary>
		LabFillMissingPlan_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabFillMissingPlan_Content,
		/// <summary>
		/// FillMissingPlan finished
		/// </summary>
		LabFillMissingPlan_Complete,
		/// <summary>
		/// FillMissingPlan terminated on error
		/// </summary>
		LabFillMissingPlan_Error,
		/// <summary>
		/// Backend waiting to finish Optimize
		/// </summary>
		LabOptimize_Wait,
		/// <summary>
		/// invalid state of the Optimize
		/// </summary>
		LabOptimize_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabOptimize_Content,
		/// <summary>
		/// Optimize finished
		/// </summary>
		LabOptimize_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabOptimize_Abort,
		/// <summary>
		/// Optimize terminated on error name
		/// </summary>
		LabOptimize_Error,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenRewrite
		/// </summary>
		LabGetBindVarListAndThenRewrite_Wait,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenRewrite
		/// </summary>
		LabGetBindVarListAndThenRewrite_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenRewrite_Content,
		/// <summary>
		/// GetBindVarListAndThenRewrite finished
		/// </summary>
		LabGetBindVarListAndThenRewrite_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenRewrite_Abort,
		/// <summary>
		/// GetBindVarListAndThenRewrite terminated on error name
		/// </summary>
		LabGetBindVarListAndThenRewrite_Error,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenCreateUserAlt
		/// </summary>
		LabGetBindVarListAndThenCreateUserAlt_Wait,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenCreateUserAlt
		/// </summary>
		LabGetBindVarListAndThenCreateUserAlt_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenCreateUserAlt_Content,
		/// <summary>
		/// GetBindVarListAndThenCreateUserAlt finished
		/// </summary>
		LabGetBindVarListAndThenCreateUserAlt_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenCreateUserAlt_Abort,
		/// <summary>
		/// GetBindVarListAndThenCreateUserAlt terminated on error name
		/// </summary>
		LabGetBindVarListAndThenCreateUserAlt_Error,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenExecuteFirstRecord
		/// </summary>
		LabGetBindVarListAndThenExecuteFirstRecord_Wait,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenExecuteFirstRecord
		/// </summary>
		LabGetBindVarListAndThenExecuteFirstRecord_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenExecuteFirstRecord_Content,
		/// <summary>
		/// GetBindVarListAndThenExecuteFirstRecord finished
		/// </summary>
		LabGetBindVarListAndThenExecuteFirstRecord_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenExecuteFirstRecord_Abort,
		/// <summary>
		/// GetBindVarListAndThenExecuteFirstRecord terminated on error name
		/// </summary>
		LabGetBindVarListAndThenExecuteFirstRecord_Error,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenExecuteAllRecords
		/// </summary>
		LabGetBindVarListAndThenExecuteAllRecords_Wait,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenExecuteAllRecords
		/// </summary>
		LabGetBindVarListAndThenExecuteAllRecords_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenExecuteAllRecords_Content,
		/// <summary>
		/// GetBindVarListAndThenExecuteAllRecords finished
		/// </summary>
		LabGetBindVarListAndThenExecuteAllRecords_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenExecuteAllRecords_Abort,
		/// <summary>
		/// GetBindVarListAndThenExecuteAllRecords terminated on error name
		/// </summary>
		LabGetBindVarListAndThenExecuteAllRecords_Error,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenGetPlan
		/// </summary>
		LabGetBindVarListAndThenGetPlan_Wait,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenGetPlan
		/// </summary>
		LabGetBindVarListAndThenGetPlan_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenGetPlan_Content,
		/// <summary>
		/// GetBindVarListAndThenGetPlan finished
		/// </summary>
		LabGetBindVarListAndThenGetPlan_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenGetPlan_Abort,
		/// <summary>
		/// GetBindVarListAndThenGetPlan terminated on error name
		/// </summary>
		LabGetBindVarListAndThenGetPlan_Error,
		/// <summary>
		/// Backend waiting to finish GenPlanGuide
		/// </summary>
		LabGenPlanGuide_Wait,
		/// <summary>
		/// invalid state of the GenPlanGuide
		/// </summary>
		LabGenPlanGuide_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGenPlanGuide_Content,
		/// <summary>
		/// GenPlanGuide finished
		/// </summary>
		LabGenPlanGuide_Complete,
		/// <summary>
		/// GenPlanGuide terminated on error name
		/// </summary>
		LabGenPlanGuide_Error,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGenPlanGuide_Abort,
		/// <summary>
		/// Backend waiting to finish AutoPlanGuideAllRecords
		/// </summary>
		LabAutoPlanGuideAllRecords_Wait,
		/// <summary>
		/// invalid state of the AutoPlanGuideAllRecords
		/// </summary>
		LabAutoPlanGuideAllRecords_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabAutoPlanGuideAllRecords_Content,
		/// <summary>
		/// AutoPlanGuideAllRecords finished
		/// </summary>
		LabAutoPlanGuideAllRecords_Complete,
		/// <summary>
		/// AutoPlanGuideAllRecords terminated on error name
		/// </summary>
		LabAutoPlanGuideAllRecords_Error,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabAutoPlanGuideAllRecords_Abort,
		/// <summary>
		/// Backend waiting to finish AutoPlanGuideFirstRecord
		/// </summary>
		LabAutoPlanGuideFirstRecord_Wait,
		/// <summary>
		/// invalid state of the AutoPlanGuideFirstRecord
		/// </summary>
		LabAutoPlanGuideFirstRecord_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabAutoPlanGuideFirstRecord_Content,
		/// <summary>
		/// AutoPlanGuideFirstRecord finished
		/// </summary>
		LabAutoPlanGuideFirstRecord_Complete,
		/// <summary>
		/// AutoPlanGuideFirstRecord terminated on error name
		/// </summary>
		LabAutoPlanGuideFirstRecord_Error,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabAutoPlanGuideFirstRecord_Abort,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenGenPlanGuide
		/// </summary>
		LabGetBindVarListAndThenGenPlanGuide_Wait,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenGenPlanGuide
		/// </summary>
		LabGetBindVarListAndThenGenPlanGuide_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenGenPlanGuide_Content,
		/// <summary>
		/// GetBindVarListAndThenGenPlanGuide finished
		/// </summary>
		LabGetBindVarListAndThenGenPlanGuide_Complete,
		/// <summary>
		/// GetBindVarListAndThenGenPlanGuide terminated on error name
		/// </summary>
		LabGetBindVarListAndThenGenPlanGuide_Error,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenGenPlanGuide_Abort,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenAutoPlanGuideAllRecords
		/// </summary>
		LabGetBindVarListAndThenAutoPlanGuideAllRecords_Wait,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenAutoPlanGuideAllRecords
		/// </summary>
		LabGetBindVarListAndThenAutoPlanGuideAllRecords_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenAutoPlanGuideAllRecords_Content,
		/// <summary>
		/// GetBindVarListAndThenAutoPlanGuideAllRecords finished
		/// </summary>
		LabGetBindVarListAndThenAutoPlanGuideAllRecords_Complete,
		/// <summary>
		/// GetBindVarListAndThenAutoPlanGuideAllRecords terminated on error name
		/// </summary>
		LabGetBindVarListAndThenAutoPlanGuideAllRecords_Error,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenAutoPlanGuideAllRecords_Abort,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenAutoPlanGuideFirstRecord
		/// </summary>
		LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Wait,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenAutoPlanGuideFirstRecord
		/// </summary>
		LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Content,
		/// <summary>
		/// GetBindVarListAndThenAutoPlanGuideFirstRecord finished
		/// </summary>
		LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Complete,
		/// <summary>
		/// GetBindVarListAndThenAutoPlanGuideFirstRecord terminated on error name
		/// </summary>
		LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Error,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Abort,
		/// <summary>
		/// Backend waiting to finish PlanGuideDeleteScenarios
		/// </summary>
		LabPlanGuideDeleteScenarios_Wait,
		/// <summary>
		/// invalid state of the PlanGuideDeleteScenarios
		/// </summary>
		LabPlanGuideDeleteScenarios_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabPlanGuideDeleteScenarios_Content,
		/// <summary>
		/// PlanGuideDeleteScenarios finished
		/// </summary>
		LabPlanGuideDeleteScenarios_Complete,
		/// <summary>
		/// PlanGuideDeleteScenarios terminated on error name
		/// </summary>
		LabPlanGuideDeleteScenarios_Error,
		/// <summary>
		/// Backend waiting to finish AutoPlanGuideDeleteScenariosAllRecords
		/// </summary>
		LabAutoPlanGuideDeleteScenariosAllRecords_Wait,
		/// <summary>
		/// invalid state of the AutoPlanGuideDeleteScenariosAllRecords
		/// </summary>
		LabAutoPlanGuideDeleteScenariosAllRecords_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabAutoPlanGuideDeleteScenariosAllRecords_Content,
		/// <summary>
		/// AutoPlanGuideDeleteScenariosAllRecords finished
		/// </summary>
		LabAutoPlanGuideDeleteScenariosAllRecords_Complete,
		/// <summary>
		/// AutoPlanGuideDeleteScenariosAllRecords terminated on error name
		/// </summary>
		LabAutoPlanGuideDeleteScenariosAllRecords_Error,
		/// <summary>
		/// Backend waiting to finish AutoPlanGuideDeleteScenariosFirstRecord
		/// </summary>
		LabAutoPlanGuideDeleteScenariosFirstRecord_Wait,
		/// <summary>
		/// invalid state of the AutoPlanGuideDeleteScenariosFirstRecord
		/// </summary>
		LabAutoPlanGuideDeleteScenariosFirstRecord_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabAutoPlanGuideDeleteScenariosFirstRecord_Content,
		/// <summary>
		/// AutoPlanGuideDeleteScenariosFirstRecord finished
		/// </summary>
		LabAutoPlanGuideDeleteScenariosFirstRecord_Complete,
		/// <summary>
		/// AutoPlanGuideDeleteScenariosFirstRecord terminated on error name
		/// </summary>
		LabAutoPlanGuideDeleteScenariosFirstRecord_Error,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenGetVirtualPlan
		/// </summary>
		LabGetBindVarListAndThenGetVirtualPlan_Wait,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenGetVirtualPlan
		/// </summary>
		LabGetBindVarListAndThenGetVirtualPlan_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenGetVirtualPlan_Content,
		/// <summary>
		/// GetBindVarListAndThenGetVirtualPlan finished
		/// </summary>
		LabGetBindVarListAndThenGetVirtualPlan_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenGetVirtualPlan_Abort,
		/// <summary>
		/// GetBindVarListAndThenGetVirtualPlan terminated on error name
		/// </summary>
		LabGetBindVarListAndThenGetVirtualPlan_Error,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenFillMissingPlan_Abort,
		/// <summary>
		/// GetBindVarListAndThenFillMissingPlan finished
		/// </summary>
		LabGetBindVarListAndThenFillMissingPlan_Complete,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenFillMissingPlan_Content,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenFillMissingPlan
		/// </summary>
		LabGetBindVarListAndThenFillMissingPlan_Invalid,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenFillMissingPlan
		/// </summary>
		LabGetBindVarListAndThenFillMissingPlan_Wait,
		/// <summary>
		/// GetBindVarListAndThenFillMissingPlan terminated on error name
		/// </summary>
		LabGetBindVarListAndThenFillMissingPlan_Error,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenRefreshAllPlan_Abort,
		/// <summary>
		/// GetBindVarListAndThenRefreshAllPlan finished
		/// </summary>
		LabGetBindVarListAndThenRefreshAllPlan_Complete,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenRefreshAllPlan_Content,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenRefreshAllPlan
		/// </summary>
		LabGetBindVarListAndThenRefreshAllPlan_Invalid,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenRefreshAllPlan
		/// </summary>
		LabGetBindVarListAndThenRefreshAllPlan_Wait,
		/// <summary>
		/// GetBindVarListAndThenRefreshAllPlan terminated on error name
		/// </summary>
		LabGetBindVarListAndThenRefreshAllPlan_Error,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenRunResult
		/// </summary>
		LabGetBindVarListAndThenRunResult_Wait,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenRunResult
		/// </summary>
		LabGetBindVarListAndThenRunResult_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenRunResult_Content,
		/// <summary>
		/// GetBindVarListAndThenRunResult finished
		/// </summary>
		LabGetBindVarListAndThenRunResult_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenRunResult_Abort,
		/// <summary>
		/// GetBindVarListAndThenRunResult terminated on error name
		/// </summary>
		LabGetBindVarListAndThenRunResult_Error,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndTestForScalability
		/// </summary>
		LabGetBindVarListAndTestForScalability_Wait,
		/// <summary>
		/// invalid state of the GetBindVarListAndTestForScalability
		/// </summary>
		LabGetBindVarListAndTestForScalability_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndTestForScalability_Content,
		/// <summary>
		/// GetBindVarListAndTestForScalability finished
		/// </summary>
		LabGetBindVarListAndTestForScalability_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndTestForScalability_Abort,
		/// <summary>
		/// GetBindVarListAndTestForScalability terminated on error name
		/// </summary>
		LabGetBindVarListAndTestForScalability_Error,
		/// <summary>
		/// Backend waiting to finish GetRunSQLTextThenRunResult
		/// </summary>
		LabGetRunSQLTextThenRunResult_Wait,
		/// <summary>
		/// invalid state of the GetRunSQLTextThenRunResult
		/// </summary>
		LabGetRunSQLTextThenRunResult_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetRunSQLTextThenRunResult_Content,
		/// <summary>
		/// GetRunSQLTextThenRunResult finished
		/// </summary>
		LabGetRunSQLTextThenRunResult_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetRunSQLTextThenRunResult_Abort,
		/// <summary>
		/// GetRunSQLTextThenRunResult terminated on error name
		/// </summary>
		LabGetRunSQLTextThenRunResult_Error,
		/// <summary>
		/// Backend waiting to finish GetRunSQLTextThenTestForScalability
		/// </summary>
		LabGetRunSQLTextThenTestForScalability_Wait,
		/// <summary>
		/// invalid state of the GetRunSQLTextThenTestForScalability
		/// </summary>
		LabGetRunSQLTextThenTestForScalability_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetRunSQLTextThenTestForScalability_Content,
		/// <summary>
		/// GetRunSQLTextThenTestForScalability finished
		/// </summary>
		LabGetRunSQLTextThenTestForScalability_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetRunSQLTextThenTestForScalability_Abort,
		/// <summary>
		/// GetRunSQLTextThenTestForScalability terminated on error name
		/// </summary>
		LabGetRunSQLTextThenTestForScalability_Error,
		/// <summary>
		/// Backend waiting to finish ExecuteScenarioFirstRecord
		/// </summary>
		LabExecuteScenarioFirstRecord_Wait,
		/// <summary>
		/// invalid state of the ExecuteScenarioFirstRecord
		/// </summary>
		LabExecuteScenarioFirstRecord_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabExecuteScenarioFirstRecord_Content,
		/// <summary>
		/// ExecuteScenarioFirstRecord finished
		/// </summary>
		LabExecuteScenarioFirstRecord_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabExecuteScenarioFirstRecord_Abort,
		/// <summary>
		/// ExecuteScenarioFirstRecord terminated on error name
		/// </summary>
		LabExecuteScenarioFirstRecord_Error,
		/// <summary>
		/// Backend waiting to finish ExecuteScenarioAllRecords
		/// </summary>
		LabExecuteScenarioAllRecords_Wait,
		/// <summary>
		/// invalid state of the ExecuteScenarioAllRecords
		/// </summary>
		LabExecuteScenarioAllRecords_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabExecuteScenarioAllRecords_Content,
		/// <summary>
		/// ExecuteScenarioAllRecords finished
		/// </summary>
		LabExecuteScenarioAllRecords_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabExecuteScenarioAllRecords_Abort,
		/// <summary>
		/// ExecuteScenarioAllRecords terminated on error name
		/// </summary>
		LabExecuteScenarioAllRecords_Error,
		/// <summary>
		/// Backend waiting to finish GetListOfLab
		/// </summary>
		LabGetListOfLab_Wait,
		/// <summary>
		/// invalid state of the GetListOfLab
		/// </summary>
		LabGetListOfLab_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetListOfLab_Content,
		/// <summary>
		/// GetListOfLab finished
		/// </summary>
		LabGetListOfLab_Complete,
		/// <summary>
		/// GetListOfLab terminated on error name
		/// </summary>
		LabGetListOfLab_Error,
		/// <summary>
		/// Backend waiting to finish GaussianExeOrderFirstRecord
		/// </summary>
		LabGaussianExeOrderFirstRecord_Wait,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGaussianExeOrderFirstRecord_Abort,
		/// <summary>
		/// invalid state of the GaussianExeOrderFirstRecord
		/// </summary>
		LabGaussianExeOrderFirstRecord_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGaussianExeOrderFirstRecord_Content,
		/// <summary>
		/// GaussianExeOrderFirstRecord finished
		/// </summary>
		LabGaussianExeOrderFirstRecord_Complete,
		/// <summary>
		/// GaussianExeOrderFirstRecord terminated on error name
		/// </summary>
		LabGaussianExeOrderFirstRecord_Error,
		/// <summary>
		/// Backend waiting to finish GaussianExeOrderAllRecords
		/// </summary>
		LabGaussianExeOrderAllRecords_Wait,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGaussianExeOrderAllRecords_Abort,
		/// <summary>
		/// invalid state of the GaussianExeOrderAllRecords
		/// </summary>
		LabGaussianExeOrderAllRecords_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGaussianExeOrderAllRecords_Content,
		/// <summary>
		/// GaussianExeOrderAllRecords finished
		/// </summary>
		LabGaussianExeOrderAllRecords_Complete,
		/// <summary>
		/// GaussianExeOrderAllRecords terminated on error name
		/// </summary>
		LabGaussianExeOrderAllRecords_Error,
		/// <summary>
		/// Backend waiting to finish DeleteScenario
		/// </summary>
		LabDeleteScenario_Wait,
		/// <summary>
		/// invalid state of the DeleteScenario
		/// </summary>
		LabDeleteScenario_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabDeleteScenario_Content,
		/// <summary>
		/// DeleteScenario finished
		/// </summary>
		LabDeleteScenario_Complete,
		/// <summary>
		/// DeleteScenario terminated on error name
		/// </summary>
		LabDeleteScenario_Error,
		/// <summary>
		/// Backend waiting to finish IndexDeleteScenario
		/// </summary>
		LabIndexDeleteScenarios_Wait,
		/// <summary>
		/// invalid state of the IndexDeleteScenario
		/// </summary>
		LabIndexDeleteScenarios_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabIndexDeleteScenarios_Content,
		/// <summary>
		/// IndexDeleteScenario finished
		/// </summary>
		LabIndexDeleteScenarios_Complete,
		/// <summary>
		/// IndexDeleteScenario terminated on error name
		/// </summary>
		LabIndexDeleteScenarios_Error,
		/// <summary>
		/// Backend waiting to finish OptimizeDeleteScenarios
		/// </summary>
		LabOptimizeDeleteScenarios_Wait,
		/// <summary>
		/// invalid state of the OptimizeDeleteScenarios
		/// </summary>
		LabOptimizeDeleteScenarios_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabOptimizeDeleteScenarios_Content,
		/// <summary>
		/// OptimizeDeleteScenarios finished
		/// </summary>
		LabOptimizeDeleteScenarios_Complete,
		/// <summary>
		/// OptimizeDeleteScenarios terminated on error name
		/// </summary>
		LabOptimizeDeleteScenarios_Error,
		/// <summary>
		/// Backend waiting to finish AutoOptimizeDeleteScenariosFirstRecord
		/// </summary>
		LabAutoOptimizeDeleteScenariosFirstRecord_Wait,
		/// <summary>
		/// invalid state of the AutoOptimizeDeleteScenariosFirstRecord
		/// </summary>
		LabAutoOptimizeDeleteScenariosFirstRecord_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabAutoOptimizeDeleteScenariosFirstRecord_Content,
		/// <summary>
		/// AutoOptimizeDeleteScenariosFirstRecord finished
		/// </summary>
		LabAutoOptimizeDeleteScenariosFirstRecord_Complete,
		/// <summary>
		/// AutoOptimizeDeleteScenariosFirstRecord terminated on error name
		/// </summary>
		LabAutoOptimizeDeleteScenariosFirstRecord_Error,
		/// <summary>
		/// Backend waiting to finish AutoOptimizeDeleteScenariosAllRecords
		/// </summary>
		LabAutoOptimizeDeleteScenariosAllRecords_Wait,
		/// <summary>
		/// invalid state of the AutoOptimizeDeleteScenariosAllRecords
		/// </summary>
		LabAutoOptimizeDeleteScenariosAllRecords_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabAutoOptimizeDeleteScenariosAllRecords_Content,
		/// <summary>
		/// AutoOptimizeDeleteScenariosAllRecords finished
		/// </summary>
		LabAutoOptimizeDeleteScenariosAllRecords_Complete,
		/// <summary>
		/// AutoOptimizeDeleteScenariosAllRecords terminated on error name
		/// </summary>
		LabAutoOptimizeDeleteScenariosAllRecords_Error,
		/// <summary>
		/// Backend waiting to finish OptimizeAndIndexDeleteScenarios
		/// </summary>
		LabOptimizeAndIndexDeleteScenarios_Wait,
		/// <summary>
		/// invalid state of the OptimizeAndIndexDeleteScenarios
		/// </summary>
		LabOptimizeAndIndexDeleteScenarios_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabOptimizeAndIndexDeleteScenarios_Content,
		/// <summary>
		/// OptimizeAndIndexDeleteScenarios finished
		/// </summary>
		LabOptimizeAndIndexDeleteScenarios_Complete,
		/// <summary>
		/// OptimizeAndIndexDeleteScenarios terminated on error name
		/// </summary>
		LabOptimizeAndIndexDeleteScenarios_Error,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenBatchRunAutoFirstRecord
		/// </summary>
		LabGetBindVarListAndThenBatchRunAutoFirstRecord_Wait,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenBatchRunAutoFirstRecord
		/// </summary>
		LabGetBindVarListAndThenBatchRunAutoFirstRecord_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenBatchRunAutoFirstRecord_Content,
		/// <summary>
		/// GetBindVarListAndThenBatchRunAutoFirstRecord finished
		/// </summary>
		LabGetBindVarListAndThenBatchRunAutoFirstRecord_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenBatchRunAutoFirstRecord_Abort,
		/// <summary>
		/// GetBindVarListAndThenBatchRunAutoFirstRecord terminated on error name
		/// </summary>
		LabGetBindVarListAndThenBatchRunAutoFirstRecord_Error,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenBatchRunAutoAllRecords
		/// </summary>
		LabGetBindVarListAndThenBatchRunAutoAllRecords_Wait,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenBatchRunAutoAllRecords
		/// </summary>
		LabGetBindVarListAndThenBatchRunAutoAllRecords_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenBatchRunAutoAllRecords_Content,
		/// <summary>
		/// GetBindVarListAndThenBatchRunAutoAllRecords finished
		/// </summary>
		LabGetBindVarListAndThenBatchRunAutoAllRecords_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenBatchRunAutoAllRecords_Abort,
		/// <summary>
		/// GetBindVarListAndThenBatchRunAutoAllRecords terminated on error name
		/// </summary>
		LabGetBindVarListAndThenBatchRunAutoAllRecords_Error,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenAutoOptimizeFirstRecord
		/// </summary>
		LabGetBindVarListAndThenAutoOptimizeFirstRecord_Wait,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenAutoOptimizeFirstRecord
		/// </summary>
		LabGetBindVarListAndThenAutoOptimizeFirstRecord_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenAutoOptimizeFirstRecord_Content,
		/// <summary>
		/// GetBindVarListAndThenAutoOptimizeFirstRecord finished
		/// </summary>
		LabGetBindVarListAndThenAutoOptimizeFirstRecord_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenAutoOptimizeFirstRecord_Abort,
		/// <summary>
		/// GetBindVarListAndThenAutoOptimizeFirstRecord terminated on error name
		/// </summary>
		LabGetBindVarListAndThenAutoOptimizeFirstRecord_Error,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenAutoOptimizeAllRecords
		/// </summary>
		LabGetBindVarListAndThenAutoOptimizeAllRecords_Wait,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenAutoOptimizeAllRecords
		/// </summary>
		LabGetBindVarListAndThenAutoOptimizeAllRecords_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenAutoOptimizeAllRecords_Content,
		/// <summary>
		/// GetBindVarListAndThenAutoOptimizeAllRecords finished
		/// </summary>
		LabGetBindVarListAndThenAutoOptimizeAllRecords_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenAutoOptimizeAllRecords_Abort,
		/// <summary>
		/// GetBindVarListAndThenAutoOptimizeAllRecords terminated on error name
		/// </summary>
		LabGetBindVarListAndThenAutoOptimizeAllRecords_Error,
		/// <summary>
		/// Backend waiting to finish AutoOptimizeFirstRecord
		/// </summary>
		LabAutoOptimizeFirstRecord_Wait,
		/// <summary>
		/// invalid state of the AutoOptimizeFirstRecord
		/// </summary>
		LabAutoOptimizeFirstRecord_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabAutoOptimizeFirstRecord_Content,
		/// <summary>
		/// AutoOptimizeFirstRecord finished
		/// </summary>
		LabAutoOptimizeFirstRecord_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabAutoOptimizeFirstRecord_Abort,
		/// <summary>
		/// AutoOptimizeFirstRecord terminated on error name
		/// </summary>
		LabAutoOptimizeFirstRecord_Error,
		/// <summary>
		/// Backend waiting to finish AutoOptimizeAllRecords
		/// </summary>
		LabAutoOptimizeAllRecords_Wait,
		/// <summary>
		/// invalid state of the AutoOptimizeAllRecords
		/// </summary>
		LabAutoOptimizeAllRecords_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabAutoOptimizeAllRecords_Content,
		/// <summary>
		/// AutoOptimizeAllRecords finished
		/// </summary>
		LabAutoOptimizeAllRecords_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabAutoOptimizeAllRecords_Abort,
		/// <summary>
		/// AutoOptimizeAllRecords terminated on error name
		/// </summary>
		LabAutoOptimizeAllRecords_Error,
		/// <summary>
		/// Backend waiting to finish BatchExecuteScenarioFirstRecord
		/// </summary>
		LabBatchExecuteScenarioFirstRecord_Wait,
		/// <summary>
		/// invalid state of the BatchExecuteScenarioFirstRecord
		/// </summary>
		LabBatchExecuteScenarioFirstRecord_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabBatchExecuteScenarioFirstRecord_Content,
		/// <summary>
		/// BatchExecuteScenarioFirstRecord finished
		/// </summary>
		LabBatchExecuteScenarioFirstRecord_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabBatchExecuteScenarioFirstRecord_Abort,
		/// <summary>
		/// BatchExecuteScenarioFirstRecord terminated on error name
		/// </summary>
		LabBatchExecuteSceanrioFirstRecord_Error,
		/// <summary>
		/// Backend waiting to finish BatchExecuteScenarioAllRecords
		/// </summary>
		LabBatchExecuteScenarioAllRecords_Wait,
		/// <summary>
		/// invalid state of the BatchExecuteScenarioAllRecords
		/// </summary>
		LabBatchExecuteScenarioAllRecords_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabBatchExecuteScenarioAllRecords_Content,
		/// <summary>
		/// BatchExecuteScenarioAllRecords finished
		/// </summary>
		LabBatchExecuteScenarioAllRecords_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabBatchExecuteScenarioAllRecords_Abort,
		/// <summary>
		/// BatchExecuteScenarioAllRecords terminated on error name
		/// </summary>
		LabBatchExecuteScenarioAllRecords_Error,
		/// <summary>
		/// Backend waiting to finish IndexAdvice
		/// </summary>
		LabIndexAdvice_Wait,
		/// <summary>
		/// invalid state of the IndexAdvice
		/// </summary>
		LabIndexAdvice_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabIndexAdvice_Content,
		/// <summary>
		/// IndexAdvice finished
		/// </summary>
		LabIndexAdvice_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabIndexAdvice_Abort,
		/// <summary>
		/// IndexAdvice terminated on error name
		/// </summary>
		LabIndexAdvice_Error,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenGenerateVirtualIndex
		/// </summary>
		LabGetBindVarListAndThenGenerateVirtualIndex_Wait,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenGenerateVirtualIndex
		/// </summary>
		LabGetBindVarListAndThenGenerateVirtualIndex_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenGenerateVirtualIndex_Content,
		/// <summary>
		/// GetBindVarListAndThenGenerateVirtualIndex finished
		/// </summary>
		LabGetBindVarListAndThenGenerateVirtualIndex_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenGenerateVirtualIndex_Abort,
		/// <summary>
		/// GetBindVarListAndThenGenerateVirtualIndex terminated on error name
		/// </summary>
		LabGetBindVarListAndThenGenerateVirtualIndex_Error,
		/// <summary>
		/// Backend waiting to finish LoadLab
		/// </summary>
		LabLoadLab_Wait,
		/// <summary>
		/// invalid state of the LoadLab
		/// </summary>
		LabLoadLab_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabLoadLab_Content,
		/// <summary>
		/// LoadLab finished
		/// </summary>
		LabLoadLab_Complete,
		/// <summary>
		/// LoadLab terminated on error name
		/// </summary>
		LabLoadLab_Error,
		/// <summary>
		/// Backend waiting to finish Format
		/// </summary>
		LabFormat_Wait,
		/// <summary>
		/// invalid state of the Format
		/// </summary>
		LabFormat_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabFormat_Content,
		/// <summary>
		/// Format finished
		/// </summary>
		LabFormat_Complete,
		/// <summary>
		/// Format terminated on error name
		/// </summary>
		LabFormat_Error,
		/// <summary>
		/// Backend waiting to finish GetListOfScenarios
		/// </summary>
		LabGetListOfScenarios_Wait,
		/// <summary>
		/// invalid state of the GetListOfScenarios
		/// </summary>
		LabGetListOfScenarios_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetListOfScenarios_Content,
		/// <summary>
		/// GetListOfScenarios finished
		/// </summary>
		LabGetListOfScenarios_Complete,
		/// <summary>
		/// GetListOfScenarios terminated on error name
		/// </summary>
		LabGetListOfScenarios_Error,
		/// <summary>
		/// Backend waiting to finish OptimizeAndIndexOptimizeStage
		/// </summary>
		LabOptimizeAndIndexOptimizeStage_Wait,
		/// <summary>
		/// invalid state of the OptimizeAndIndexOptimizeStage
		/// </summary>
		LabOptimizeAndIndexOptimizeStage_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabOptimizeAndIndexOptimizeStage_Content,
		/// <summary>
		/// OptimizeAndIndexOptimizeStage finished
		/// </summary>
		LabOptimizeAndIndexOptimizeStage_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabOptimizeAndIndexOptimizeStage_Abort,
		/// <summary>
		/// OptimizeAndIndexOptimizeStage terminated on error name
		/// </summary>
		LabOptimizeAndIndexOptimizeStage_Error,
		/// <summary>
		/// Backend waiting to finish OptimizeAndIndexIndexStage
		/// </summary>
		LabOptimizeAndIndexIndexStage_Wait,
		/// <summary>
		/// invalid state of the OptimizeAndIndexIndexStage
		/// </summary>
		LabOptimizeAndIndexIndexStage_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabOptimizeAndIndexIndexStage_Content,
		/// <summary>
		/// OptimizeAndIndexIndexStage finished
		/// </summary>
		LabOptimizeAndIndexIndexStage_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabOptimizeAndIndexIndexStage_Abort,
		/// <summary>
		/// OptimizeAndIndexIndexStage terminated on error name
		/// </summary>
		LabOptimizeAndIndexIndexStage_Error,
		/// <summary>
		/// Backend waiting to finish GetBindVarListAndThenOptimizeAndIndexOptimizeStage
		/// </summary>
		LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Wait,
		/// <summary>
		/// invalid state of the GetBindVarListAndThenOptimizeAndIndexOptimizeStage
		/// </summary>
		LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Content,
		/// <summary>
		/// GetBindVarListAndThenOptimizeAndIndexOptimizeStage finished
		/// </summary>
		LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Abort,
		/// <summary>
		/// GetBindVarListAndThenOptimizeAndIndexOptimizeStage terminated on error name
		/// </summary>
		LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Error,
		/// <summary>
		/// Backend waiting to finish RequestFileGroupAndThenExecuteFirstRecord
		/// </summary>
		LabRequestFileGroupAndThenExecuteFirstRecord_Wait,
		/// <summary>
		/// invalid state of the RequestFileGroupAndThenExecuteFirstRecord
		/// </summary>
		LabRequestFileGroupAndThenExecuteFirstRecord_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabRequestFileGroupAndThenExecuteFirstRecord_Content,
		/// <summary>
		/// RequestFileGroupAndThenExecuteFirstRecord finished
		/// </summary>
		LabRequestFileGroupAndThenExecuteFirstRecord_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabRequestFileGroupAndThenExecuteFirstRecord_Abort,
		/// <summary>
		/// RequestFileGroupAndThenExecuteFirstRecord terminated on error name
		/// </summary>
		LabRequestFileGroupAndThenExecuteFirstRecord_Error,
		/// <summary>
		/// Backend waiting to finish RequestFileGroupAndThenExecuteAllRecords
		/// </summary>
		LabRequestFileGroupAndThenExecuteAllRecords_Wait,
		/// <summary>
		/// invalid state of the RequestFileGroupAndThenExecuteAllRecords
		/// </summary>
		LabRequestFileGroupAndThenExecuteAllRecords_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabRequestFileGroupAndThenExecuteAllRecords_Content,
		/// <summary>
		/// RequestFileGroupAndThenExecuteAllRecords finished
		/// </summary>
		LabRequestFileGroupAndThenExecuteAllRecords_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabRequestFileGroupAndThenExecuteAllRecords_Abort,
		/// <summary>
		/// RequestFileGroupAndThenExecuteAllRecords terminated on error name
		/// </summary>
		LabRequestFileGroupAndThenExecuteAllRecords_Error,
		/// <summary>
		/// Backend waiting to finish RequestFileGroupAndThenRefreshAllPlan
		/// </summary>
		LabRequestFileGroupAndThenRefreshAllPlan_Wait,
		/// <summary>
		/// invalid state of the RequestFileGroupAndThenRefreshAllPlan
		/// </summary>
		LabRequestFileGroupAndThenRefreshAllPlan_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabRequestFileGroupAndThenRefreshAllPlan_Content,
		/// <summary>
		/// RequestFileGroupAndThenRefreshAllPlan finished
		/// </summary>
		LabRequestFileGroupAndThenRefreshAllPlan_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabRequestFileGroupAndThenRefreshAllPlan_Abort,
		/// <summary>
		/// RequestFileGroupAndThenRefreshAllPlan terminated on error name
		/// </summary>
		LabRequestFileGroupAndThenRefreshAllPlan_Error,
		/// <summary>
		/// Backend waiting to finish RequestFileGroupAndThenFillMissingPlan
		/// </summary>
		LabRequestFileGroupAndThenFillMissingPlan_Wait,
		/// <summary>
		/// invalid state of the RequestFileGroupAndThenFillMissingPlan
		/// </summary>
		LabRequestFileGroupAndThenFillMissingPlan_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabRequestFileGroupAndThenFillMissingPlan_Content,
		/// <summary>
		/// RequestFileGroupAndThenFillMissingPlan finished
		/// </summary>
		LabRequestFileGroupAndThenFillMissingPlan_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabRequestFileGroupAndThenFillMissingPlan_Abort,
		/// <summary>
		/// RequestFileGroupAndThenFillMissingPlan terminated on error name
		/// </summary>
		LabRequestFileGroupAndThenFillMissingPlan_Error,
		/// <summary>
		/// Backend waiting to finish RequestFileGroupAndThenBatchRunFirstRecord
		/// </summary>
		LabRequestFileGroupAndThenBatchRunFirstRecord_Wait,
		/// <summary>
		/// invalid state of the RequestFileGroupAndThenBatchRunFirstRecord
		/// </summary>
		LabRequestFileGroupAndThenBatchRunFirstRecord_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabRequestFileGroupAndThenBatchRunFirstRecord_Content,
		/// <summary>
		/// RequestFileGroupAndThenBatchRunFirstRecord finished
		/// </summary>
		LabRequestFileGroupAndThenBatchRunFirstRecord_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabRequestFileGroupAndThenBatchRunFirstRecord_Abort,
		/// <summary>
		/// RequestFileGroupAndThenBatchRunFirstRecord terminated on error name
		/// </summary>
		LabRequestFileGroupAndThenBatchRunFirstRecord_Error,
		/// <summary>
		/// Backend waiting to finish RequestFileGroupAndThenBatchRunAllRecords
		/// </summary>
		LabRequestFileGroupAndThenBatchRunAllRecords_Wait,
		/// <summary>
		/// invalid state of the RequestFileGroupAndThenBatchRunAllRecords
		/// </summary>
		LabRequestFileGroupAndThenBatchRunAllRecords_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabRequestFileGroupAndThenBatchRunAllRecords_Content,
		/// <summary>
		/// RequestFileGroupAndThenBatchRunAllRecords finished
		/// </summary>
		LabRequestFileGroupAndThenBatchRunAllRecords_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabRequestFileGroupAndThenBatchRunAllRecords_Abort,
		/// <summary>
		/// RequestFileGroupAndThenBatchRunAllRecords terminated on error name
		/// </summary>
		LabRequestFileGroupAndThenBatchRunAllRecords_Error,
		/// <summary>
		/// Backend waiting to finish RequestFileGroupAndThenGetPlan
		/// </summary>
		LabRequestFileGroupAndThenGetPlan_Wait,
		/// <summary>
		/// invalid state of the RequestFileGroupAndThenGetPlan
		/// </summary>
		LabRequestFileGroupAndThenGetPlan_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabRequestFileGroupAndThenGetPlan_Content,
		/// <summary>
		/// RequestFileGroupAndThenGetPlan finished
		/// </summary>
		LabRequestFileGroupAndThenGetPlan_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabRequestFileGroupAndThenGetPlan_Abort,
		/// <summary>
		/// RequestFileGroupAndThenGetPlan terminated on error name
		/// </summary>
		LabRequestFileGroupAndThenGetPlan_Error,
		/// <summary>
		/// Backend waiting to finish RequestFileGroupAndThenGetVirtualPlan
		/// </summary>
		LabRequestFileGroupAndThenGetVirtualPlan_Wait,
		/// <summary>
		/// invalid state of the RequestFileGroupAndThenGetVirtualPlan
		/// </summary>
		LabRequestFileGroupAndThenGetVirtualPlan_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabRequestFileGroupAndThenGetVirtualPlan_Content,
		/// <summary>
		/// RequestFileGroupAndThenGetVirtualPlan finished
		/// </summary>
		LabRequestFileGroupAndThenGetVirtualPlan_Complete,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		LabRequestFileGroupAndThenGetVirtualPlan_Abort,
		/// <summary>
		/// RequestFileGroupAndThenGetVirtualPlan terminated on error name
		/// </summary>
		LabRequestFileGroupAndThenGetVirtualPlan_Error,
		/// <summary>
		/// Error name 
		/// </summary>
		LabModifyBindVarList_Error,
		LabModifyTablespace_Error,
		LabCreateNewLab_Error,
		LabSetConnection_Error,
		LabSaveLab_Error,
		LabDeleteLab_Error,
		LabCloseLab_Error,
		LabModifyLab_Error,
		LabAutoOptimizeAbortOneOfTheExecution_Error,
		LabCreateUserDefinedAlternative_Error,
		LabRestartLabKeepOriginal_Error,
		LabRestartLabClearOriginal_Error,
		LabGetSessionParameter_Error,
		LabSetSessionParameter_Error,
		LabInitDeployOutline_Error,
		LabGetScenarioIDWithoutActualPlan_Error,
		LabRebarDataIntegration_Error,
		LabCheckValidScenario_Error,
		LabIsUserDontWantToQuitYet,
		/// <summary>
		/// invoked by subsequent actions to update the Scenario Status
		/// </summary>
		LabUpdateScenarioStatus,
		/// <summary>
		/// Scenario is tested against the First Record Set
		/// </summary>
		LabUpdateScenarioFirstRecordTested,
		/// <summary>
		/// Scenario is tested against All Record Sets
		/// </summary>
		LabUpdateScenarioAllRecordsTested,
		/// <summary>
		/// invoked by subsequent actions to update the Session Status
		/// </summary>
		LabUpdateSessionStatus,
		/// <summary>
		/// invoked by subsequent actions to update the Plan
		/// </summary>
		LabUpdatePlan,
		/// <summary>
		/// Stop the Operation
		/// </summary>
		Abort_Completed,
		LabClearScenarioWithXML,
		LabClearScenarioWithXML_AllRec,
		LabClearScenarioWithXML_FirstRec,
		LabFocusLabSession,
		LabSetBestAltForOptQ_Content,
		LabWorkflowCreateNewLab,
		LabWorkflowCreatePlanControl,
		LabWorkflowCreateNewLabAndThenGetPlan,
		LabWorkflowCreateNewLabAndThenIndex,
		LabWorkflowCreateNewLabAndThenRewrite,
		LabWorkflowCreateNewLabAndThenAutoOptimize,
		LabWorkflowCreateNewLabAndThenRewriteAndIndex,
		LabWorkflowCreateNewLabAndThenGenPlanGuide,
		LabWorkflowCreateNewLabAndThenAutoGenPlanGuide,
		PlanControlWorkflowCreateNewPlanControlAndThenGetPlan,
		LabModuleClose,
		/// <summary>
		/// Backend waiting to finish TempTableBindVarReq
		/// </summary>
		LabTempTableBindVarReq_Wait,
		/// <summary>
		/// invalid state of the TempTableBindVarReq
		/// </summary>
		LabTempTableBindVarReq_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabTempTableBindVarReq_Content,
		/// <summary>
		/// TempTableBindVarReq finished
		/// </summary>
		LabTempTableBindVarReq_Complete,
		/// <summary>
		/// TempTableBindVarReq terminated on error name
		/// </summary>
		LabTempTableBindVarReq_Error,
		/// <summary>
		/// Backend waiting to finish GetScenarioPlanThenCreateUserAlt
		/// </summary>
		LabGetScenarioPlanThenCreateUserAlt_Wait,
		/// <summary>
		/// invalid state of the GetScenarioPlanThenCreateUserAlt
		/// </summary>
		LabGetScenarioPlanThenCreateUserAlt_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetScenarioPlanThenCreateUserAlt_Content,
		/// <summary>
		/// GetScenarioPlanThenCreateUserAlt finished
		/// </summary>
		LabGetScenarioPlanThenCreateUserAlt_Complete,
		/// <summary>
		/// GetScenarioPlanThenCreateUserAlt terminated on error name
		/// </summary>
		LabGetScenarioPlanThenCreateUserAlt_Error,
		/// <summary>
		/// Backend waiting to finish GetScenarioPlanThenGetRunSQLTextThenRunResult
		/// </summary>
		LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Wait,
		/// <summary>
		/// invalid state of the GetScenarioPlanThenGetRunSQLTextThenRunResult
		/// </summary>
		LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Content,
		/// <summary>
		/// GetScenarioPlanThenGetRunSQLTextThenRunResult finished
		/// </summary>
		LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Complete,
		/// <summary>
		/// GetScenarioPlanThenGetRunSQLTextThenRunResult terminated on error name
		/// </summary>
		LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Error,
		/// <summary>
		/// Backend waiting to finish GetScenarioPlanThenGetRunSQLTextThenTestForScalability
		/// </summary>
		LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability_Wait,
		/// <summary>
		/// invalid state of the GetScenarioPlanThenGetRunSQLTextThenTestForScalability
		/// </summary>
		LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability_Content,
		/// <summary>
		/// GetScenarioPlanThenGetRunSQLTextThenTestForScalability finished
		/// </summary>
		LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability_Complete,
		/// <summary>
		/// GetScenarioPlanThenGetRunSQLTextThenTestForScalability terminated on error name
		/// </summary>
		LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability_Error,
		/// <summary>
		/// Backend waiting to finish Scan
		/// </summary>
		LabScan_Wait,
		/// <summary>
		/// invalid state of the Scan
		/// </summary>
		LabScan_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabScan_Content,
		/// <summary>
		/// Scan finished
		/// </summary>
		LabScan_Complete,
		/// <summary>
		/// Scan terminated on error name
		/// </summary>
		LabScan_Error,
		/// <summary>
		/// Backend waiting to finish ReqDummyBindVar
		/// </summary>
		LabReqDummyBindVar_Wait,
		/// <summary>
		/// invalid state of the ReqDummyBindVar
		/// </summary>
		LabReqDummyBindVar_Invalid,
		/// <summary>
		/// has content
		/// </summary>
		LabReqDummyBindVar_Content,
		/// <summary>
		/// ReqDummyBindVar finished
		/// </summary>
		LabReqDummyBindVar_Complete,
		/// <summary>
		/// ReqDummyBindVar terminated on error name
		/// </summary>
		LabReqDummyBindVar_Error,
	}
}
