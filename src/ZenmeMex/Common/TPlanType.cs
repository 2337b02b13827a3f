namespace ZenmeMex.Common
{
    /// <summary>
    /// Which plan of a scenario a plan view shows. ActualPlan is the plan the server gave for the scenario
    /// (Scenario ActualPlan), ExecutionPlan the plan of a run, VirtualPlan the plan with virtual indexes.
    /// </summary>
    public enum TPlanType
    {
        CurrentPlan = 0,
        ActualPlan = 1,
        Actual = ActualPlan,
        Estimated = ActualPlan,
        EstimatedExecPlan = ActualPlan,
        ExecutionPlan = 2,
        ActExePlan = ExecutionPlan,
        ActualExecPlan = ExecutionPlan,
        ActualExecutionPlan = ExecutionPlan,
        VirtualPlan = 3,
        Virtual = VirtualPlan,
        VPlan = VirtualPlan
    }
}
