namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// What the owner ID of a bind variable or SQL related object is. The scenario names are one kind,
    /// the temp table names another.
    /// </summary>
    public enum BindVarOwnerIDType
    {
        Scenario = 0,
        Scanario = Scenario,
        ScenarioID = Scenario,
        BelongScenario = Scenario,
        /// <summary>The IDs of the scenarios a job runs: scenario IDs.</summary>
        ScenariosAndJobs = Scenario,
        TempTable = 1,
        TempTableID = TempTable,
        TempTableName = TempTable,
        QueryOptimizer = 3,
        SQLEnv = 4,
        modQuery = 5
    }
}
