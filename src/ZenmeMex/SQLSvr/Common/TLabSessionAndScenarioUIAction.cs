namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// What the engine asks the UI to do with a session, scenario or index it sends back (the UIaction
    /// attribute; LabXML.ToTLabSessionAndScenarioUIAction reads Add, Clear, Delete, Modify, ClearAllRecords,
    /// ClearFirstRecord and None). Names that callers use for those same actions share their value.
    /// </summary>
    public enum TLabSessionAndScenarioUIAction
    {
        None = 0,
        Add = 1,
        Create = Add,
        Clear = 2,
        ClearScenarioWithXML = Clear,
        Delete = 3,
        DeleteScenario = Delete,
        Remove = Delete,
        CreatedNoIndex = Delete,
        Modify = 4,
        Modified = Modify,
        ClearAllRecords = 5,
        ClearScenarioWithXML_AllRec = ClearAllRecords,
        ClearFirstRecord = 6,
        ClearScenarioWithXML_FirstRec = ClearFirstRecord,
        IndexReference = 7,
        AutoOpForFirstRec = 10,
        AutoOpForAllRecords,
        AutoGPFirstRecord,
        GetPlan,
        LabReGetStatistics
    }
}
