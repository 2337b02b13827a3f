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
        TempTable = 1,
        TempTableID = TempTable,
        TempTableName = TempTable,
        ScenariosAndJobs = 2,
        QueryOptimizer = 3,
        SQLEnv = 4,
        modQuery = 5
    }
}
