/*
 * Holds the shared vocabulary of the lab's XML format: element, attribute and value names as
 * string constants, sentinel defaults, and static helpers that turn values into XML text and XML
 * text back into enums. Writers go through ToStringConversion, which picks an enum-specific text
 * converter before falling back to ToString, and most write helpers gate their output through
 * Exist. Most readers are switch statements that map an exact, case-sensitive spelling to an enum
 * member and send anything else, null included, to a None, NotAssigned or Default member;
 * ParseTIndexType and the two indicator parsers throw instead. Each text method and its parser
 * share the same constants or literals, so a spelling changed on one side must change on the other
 * or saved documents stop reading back.
 */
namespace ZenmeMex.SQLSvr.SQLLab
{
    using ZenmeMex.Common;
    using ZenmeMex.SQLSvr.Business.Common;
    using ZenmeMex.SQLSvr.Common;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Xml;

    /// <summary>
    /// Every member is static and reached through the class name. The string switches below compare
    /// ordinally and case-sensitively, so text in a document must match these constants exactly.
    /// For example, "clustered" or "asc" falls to the default branch or to an exception, never to
    /// the member whose upper-case spelling it resembles.
    /// </summary>
    public sealed class LabXML
    {
        //Constant tags/values
        // ...starts with "C_XMLTAG_" did not refer to object
        // ...starts with "C_XMB_" will refers to a object/class 
        // ...starts with "C_XMLCUS_" for cursor unsupported
        public static DateTime DefaultDateTime = new DateTime();
        /// <summary>
        /// The constructor arguments give minus one millisecond, a value no real duration can take.
        /// GetFormateDateTimeStr returns an empty string for any negative TimeSpan, so this default
        /// shows as blank. DefaultDateTime above is new DateTime(), which is DateTime.MinValue, the
        /// same value the two date readers below return for empty or unparsable text. Both are
        /// static fields rather than constants, so every caller in the process reads the same
        /// instance.
        /// </summary>
        public static TimeSpan DefaultTimeSpan = new TimeSpan(0, 0, 0, 0, -1);
        public const int DefaultInt = -1;
        public const int DefaultClearInt = -2;
        public const double DefaultDouble = -1.0;
        /// <summary>
        /// The tag names below are plain XML names that carry no behaviour of their own. Several
        /// constants share one spelling, for instance "Name" for C_XMLTAG_Name and
        /// C_XMLTAG_ParameterName, and "id" for C_XMLTAG_id, C_XMLTAG_idx_id and C_XMLTAG_JobID.
        /// Code that reads these tags can tell such elements apart only by the element that
        /// encloses them, not by the name alone.
        /// </summary>
        public const string C_XMLTAG_Groups = "Groups";
        public const string C_XMLTAG_ScenarioListOption = "ScenarioListOption";
        public const string C_XMLTAG_Group = "Group";
        public const string C_XMLTAG_OptimizeFor = "OptimizeFor";
        /// <summary>
        /// The value is the lower-case "name", which XML treats as a different name from "Name" in
        /// C_XMLTAG_Name. It is the same spelling as C_XMLTAB_OptGoalName further down.
        /// </summary>
        public const string C_XMLTAG_GroupId = "name";
        public const string C_XMLTAG_Name = "Name";
        public const string C_XMLTAG_DeployBrowserObjectScript = "DeployBrowserObjectScript";

        public const string C_XMLTAG_status = "status";
        public const string C_XMLTAG_modified = "modified";
        public const string C_XMLTAG_SessionName = "SessionName";
        public const string C_XMLTAG_RowSample = "RowSample";
        public const string C_XMLTAG_FileGroup = "FileGroup";
        public const string C_XMLTAG_FileGroups = "FileGroups";
        public const string C_XMLTAG_SortInTempDB = "SortInTempDB";
        public const string C_XMLTAG_OptGoal = "OptGoal";
        public const string C_XMLTAG_BatchRunCriteria = "BatchRunCriteria";
        public const string C_XMLTAG_LastModifiedDate = "LastModifiedDate";
        public const string C_XMLTAG_Messages = "Messages";
        public const string C_XMLTAG_Scenarios = "Scenarios";
        public const string C_XMLTAG_ConnectionProfile = "ConnectionProfile";
        public const string C_XMLTAG_ParsingUser = "ParsingUser";
        public const string C_XMLTAG_ParsingDatabase = "ParsingDatabase";
        public const string C_XMLTAG_Layout = "Layout";
        public const string C_XMLTAG_UserDefinedBestAlt = "UserDefinedBestAlt";
        public const string C_XMLTAG_id = "id";
        /// <summary>
        /// "Section" here is the same spelling as C_XMLTAG_Section further down, and "null" in
        /// C_XMLTAG_null matches C_XML_Bind_null, so the two constants of each pair are
        /// interchangeable in the output.
        /// </summary>
        public const string C_XMLTAG_section = "Section";
        public const string C_XMLTAG_null = "null";
        public const string C_XMLTAG_value = "value";
        public const string C_XMLTAG_Scenario = "Scenario";
        public const string C_XMLTAG_selected = "selected";
        /// <summary>
        /// The lower-case "type" is a different XML name from "Type" in C_XMLTAG_Type and
        /// C_XMLTAG_PlanGuide_Type, so reading code must use the constant that matches the element
        /// it is handling.
        /// </summary>
        public const string C_XMLTAG_type = "type";
        /// <summary>
        /// This holds the same value as C_XMLTAG_TableName further down, so either constant matches
        /// the same element or attribute.
        /// </summary>
        public const string C_XMLTAG_tableName = "TableName";
        public const string C_XMLTAG_dbversion = "dbversion";
        public const string C_XMLTAG_ref_count = "ref_count";
        public const string C_XMLTAG_PlanCost = "PlanCost";
        public const string C_XMLTAG_RunTime = "RunTime";
        public const string C_XMLTAG_RunTimes = "RunTimes";
        public const string C_XMLTAG_TraceStat = "TraceStat";
        public const string C_XMLTAG_SessionStat = "SessionStat";
        public const string C_XMLTAG_ErrorMessage = "ErrorMessage";
        public const string C_XMLTAG_NotSetup = "NotSetup";
        public const string C_XMLTAG_Error = "Error";
        public const string C_XMLTAG_OK = "OK";

        //SQL text & data
        public const string C_XMLTAG_SQL_Disp = "SQL_Disp";
        /// <summary>
        /// The value ends in "SQL_DispWithHint" without the final "s" of the constant name, so a
        /// document search should go by the value, not by the identifier.
        /// </summary>
        public const string C_XMLTAG_SQL_DispWithHints = "SQL_DispWithHint";
        public const string C_XMLTAG_SQL_Run = "SQL_Run";
        public const string C_XMLTAG_OutlineSQLText = "OutlineSQLText";
        public const string C_XMLTAG_Idx_Disp = "Idx_Disp";
        public const string C_XMLTAG_AvaiableIdxList_Disp = "AvaiableIdxList_Disp";
        public const string C_XMLTAG_TableSpaceForIdx = "TableSpaceForIdx";
        public const string C_XMLTAG_UserComments = "UserComments";
        public const string C_XMLTAG_ObjectName = "ObjectName";
        /// <summary>
        /// "Hints" is also the value of C_XMLTAG_Hints in the plan guide group, and
        /// "LastModifyVars" on the next line is also the value of C_XML_Bind_LastModify.
        /// </summary>
        public const string C_XMLTAG_PGHints = "Hints";
        public const string C_XMLTAG_LastModifyVars = "LastModifyVars";
        public const string C_XMLTAG_BatchScript = "BatchScript";
        public const string C_XMLTAG_DescDetail = "DescDetail";

        /// <summary>
        /// ActualPlan, VirtualPlan and ExecutionPlan are tag names; the refreshPlan values further
        /// down with the Diff prefix are separate text tokens read by ParsePlanOutdateIndicator,
        /// not these tags.
        /// </summary>
        public const string C_XMLTAG_ActualPlan = "ActualPlan";
        public const string C_XMLTAG_VirtualPlan = "VirtualPlan";
        public const string C_XMLTAG_ExecutionPlan = "ExecutionPlan";
        public const string C_XMLTAG_refreshPlan = "refreshPlan";
        public const string C_XMLTAG_lastPlanTime = "lastPlanTime";
        /// <summary>
        /// "PhysicalReads" and "LogicalReads" are also the texts TExeOptimizationGoalToText writes
        /// for the non-first-record goals, and the values of C_XMLTAG_PhyRead and C_XMLTAG_LogRead,
        /// so a change here alone leaves those unchanged.
        /// </summary>
        public const string C_XMLTAG_PhysicalReads = "PhysicalReads";
        public const string C_XMLTAG_LogicalReads = "LogicalReads";
        public const string C_XMLTAG_CPUTotal = "CPUTotal";
        public const string C_XMLTAG_ParseCPU = "ParseCPU";
        public const string C_XMLTAG_ParseElapsed = "ParseElapsed";
        public const string C_XMLTAG_Sorts = "Sorts";
        public const string C_XMLTAG_TempSeg = "TempSeg";
        public const string C_XMLTAG_SortRows = "SortRows";
        public const string C_XMLTAG_RowIDGets = "RowIDGets";
        public const string C_XMLTAG_ScanGets = "ScanGets";
        public const string C_XMLTAG_ChainedGets = "ChainedGets";
        public const string C_XMLTAG_ScanRows = "ScanRows";
        public const string C_XMLTAG_ScanShort = "ScanShort";
        public const string C_XMLTAG_ScanLong = "ScanLong";
        public const string C_XMLTAG_ConsistentChanges = "ConsistentChanges";
        public const string C_XMLTAG_ConsistentGets = "ConsistentGets";
        public const string C_XMLTAG_Memory = "Memory";
        public const string C_XMLTAG_ParseExeFetchTot = "ParseExeFetchTot";
        public const string C_XMLTAG_TraceCPU = "TraceCPU";
        public const string C_XMLTAG_TraceOther = "TraceOther";
        public const string C_XMLTAG_Network = "Network";
        public const string C_XMLTAG_I_O = "I_O";
        public const string C_XMLTAG_Buffer = "Buffer";
        public const string C_XMLTAG_Lock = "Lock";
        public const string C_XMLTAG_WaitsTotal = "WaitsTotal";
        public const string C_XMLTAG_WaitOther = "WaitOther";
        public const string C_XMLTAG_TotRowsProcessed = "TotRowsProcessed";
        public const string C_XMLTAG_TracePhyReads = "TracePhyReads";
        public const string C_XMLTAG_TraceLogReads = "TraceLogReads";
        public const string C_XMLTAG_Optimizer = "Optimizer";
        public const string C_XMLTAG_CursorMisses = "CursorMisses";
        public const string C_XMLTAG_ElapsedTime = "ElapsedTime";
        public const string C_XMLTAG_ResponseTime = "ResponseTime";
        public const string C_XMLTAG_RowCount = "RowCount";
        public const string C_XMLTAG_Remark = "Remark";
        public const string C_XMLTAG_SessionPara = "SessionPara";
        public const string C_XMLTAG_Progress = "Progress";
        /// <summary>
        /// "Message" is also the value of C_XMLTAB_Message and C_XMLTAG_PlanGuideMessage, so the
        /// same element name appears in several contexts.
        /// </summary>
        public const string C_XMLTAG_Message = "Message";
        public const string C_XMLTAG_time = "time";
        /// <summary>
        /// This capitalised "Type" matches C_XMLTAG_PlanGuide_Type and differs from the lower-case
        /// C_XMLTAG_type, since XML names are case-sensitive.
        /// </summary>
        public const string C_XMLTAG_Type = "Type";
        public const string C_XMLTAG_Percentage = "Percentage";
        public const string C_XMLTAG_Alerts = "Alerts";
        public const string C_XMLTAG_Alert = "Alert";
        public const string C_XMLTAG_SQLClassification = "SQLClassification";
        public const string C_XMLTAG_OptimizationDetail = "OptimizationDetail";
        public const string C_XMLTAG_IndexRecomDetail = "IndexRecomDetail";
        public const string C_XMLTAG_Start = "Start";
        public const string C_XMLTAG_End = "End";
        public const string C_XMLTAG_SQLGenerated = "SQLGenerated";
        public const string C_XMLTAG_SplitRuleSQLGenerated = "SplitRuleSQLGenerated";
        public const string C_XMLTAG_SQLRemained = "SQLRemained";
        public const string C_XMLTAG_RuleQuotaReached = "RuleQuotaReached";
        public const string C_XMLTAG_RuleQuota = "RuleQuota";
        public const string C_XMLTAG_HintQuotaReached = "HintQuotaReached";
        public const string C_XMLTAG_HintQuota = "HintQuota";
        public const string C_XMLTAG_OptIntelligenceLv = "OptIntelligenceLv";
        public const string C_XMLTAG_JoinPathQuotaReached = "JoinPathQuotaReached";
        public const string C_XMLTAG_JoinPathQuota = "JoinPathQuota";
        public const string C_XMLTAG_ParallelQuotaReached = "ParallelQuotaReached";
        public const string C_XMLTAG_ParallelQuota = "ParallelQuota";
        public const string C_XMLTAG_ExeCriteria = "ExeCriteria";
        public const string C_XMLTAG_TerminationMode = "TerminationMode";
        public const string C_XMLTAG_NumOfRunTime = "NumOfRunTime";
        public const string C_XMLTAG_BufferRead = "BufferRead";
        public const string C_XMLTAG_NumOfRowLimited = "NumOfRowLimited";
        public const string C_XMLTAG_RunOnClient = "RunOnClient";
        public const string C_XMLTAG_UIaction = "UIaction";
        public const string C_XMLTAB_AutoGenerated = "AutoGenerated";
        public const string C_XMLTAG_DataType = "DataType";
        /// <summary>
        /// "Owner" is also the value of C_XMLTAB_Owner, so the two constants name the same element
        /// or attribute.
        /// </summary>
        public const string C_XMLTAG_Owner = "Owner";
        /// <summary>
        /// The stored name is "OptimizationGoal", not the constant's identifier, and it should not
        /// be confused with the goal texts such as "TotalElapsedTime" that
        /// TExeOptimizationGoalToText produces.
        /// </summary>
        public const string C_XMLTAG_BestAlt = "OptimizationGoal";
        public const string C_XMLTAG_tablelist_indicator = "tablelist_indicator";
        public const string C_XMLTAG_DefaultBindVars = "DefaultBindVars";
        public const string C_XMLTAG_Ansi92Compatibility = "ANSI92Compatibility";
        public const string C_XMLTAG_Ansi92Level = "Level";
        public const string C_XMLTAG_Ansi92Compatible = "Compatible";
        /// <summary>
        /// The value is spelled "Improvment" and must be matched exactly as written, because
        /// readers compare it character for character.
        /// </summary>
        public const string C_XMLTAG_Improvment = "Improvment";
        public const string C_XMLTAG_optgoalFig = "fig_value";

        public const string C_XMLTAG_Column = "Column";
        public const string C_XMLTAG_Order = "Order";
        public const string C_XMLTAG_TableObj = "TableObj";
        public const string C_XMLTAG_Schema = "Schema";
        public const string C_XMLTAG_Columns = "Columns";
        public const string C_XMLTAG_IncludeColumns = "IncludeColumns";
        public const string C_XMLTAG_IncludeColumn = "IncludeColumn";
        public const string C_XMLTAG_IndexObj = "IndexObj";
        /// <summary>
        /// The lower-case "error" is a different XML name from "Error" in C_XMLTAG_Error, so the
        /// two do not match each other.
        /// </summary>
        public const string C_XMLTAG_error = "error";
        public const string C_XMLTAG_renamed = "renamed";

        //Options
        public const string C_XMLTAG_Options = "Options";
        public const string C_XMLTAG_IndexAdvising = "IndexAdvising";
        public const string C_XMLTAG_PARALLEL = "PARALLEL";
        public const string C_XMLTAG_degree = "degree";
        public const string C_XMLTAG_COMPRESS = "COMPRESS";

        //Tablespace
        public const string C_XMLTAG_Tablespace = "Tablespace";
        public const string C_XMLTAG_Tablespaces = "Tablespaces";

        //optimization goal
        public const string C_XMLTAG_AltChecked = "AltChecked";
        /// <summary>
        /// UniquePlan, SamePlan and the two tested flags are tag names only; none of the parsers in
        /// this class reads them.
        /// </summary>
        public const string C_XMLTAG_UniquePlan = "UniquePlan";
        public const string C_XMLTAG_SamePlan = "SamePlan";
        public const string C_XMLTAG_testedAllRecords = "testedAllRecords";
        public const string C_XMLTAG_testedFirstRecord = "testedFirstRecord";

        public const string C_XMLTAG_TemplateType = "TemplateType";
        public const string C_XMLTAG_IsAnsi92SQL = "IsAnsi92SQL";

        //for global statistics information
        public const string C_XMLTAG_GenIdxResult = "GenIdxResult";
        /// <summary>
        /// These global statistics tags hold counts and quotas; they are names only and no helper
        /// here converts their contents.
        /// </summary>
        public const string C_XMLTAG_IdxIntelligenceLv = "IdxIntelligenceLv";
        public const string C_XMLTAG_NoofIdxInvestigate = "NoofIdxInvestigate";
        public const string C_XMLTAG_NoofIdxSetwithAltPlan = "NoofIdxSetwithAltPlan";
        public const string C_XMLTAG_NoofIdxSetUniquePlan = "NoofIdxSetUniquePlan";
        public const string C_XMLTAG_NoofIdxUsedforAltPlan = "NoofIdxUsedforAltPlan";
        public const string C_XMLTAG_IdxInvestageQuota = "IdxInvestageQuota";
        public const string C_XMLTAG_TotalIdxInvestageQuota = "TotalIdxInvestageQuota";
        public const string C_XMLTAG_IdxSetInvestageQuota = "IdxSetInvestageQuota";
        public const string C_XMLTAG_TotalIdxSetInvestageQuota = "TotalIdxSetInvestageQuota";

        // Only needed for Lite Mode
        public const string C_XMLTAG_Stage = "Stage";
        /// <summary>
        /// These tags are only names; no helper in this class reads or writes their contents.
        /// </summary>
        public const string C_XMLTAG_DeleteOriginal = "DeleteOriginal";
        public const string C_XMLTAG_DBLink = "DBLink";
        public const string C_XMLTAG_DBObject = "DBObject";

        public const string C_XMLTAG_Objects = "Objects";
        public const string C_XMLTAG_Object = "Object";
        public const string C_XMLTAG_Advice = "Advice";
        public const string C_XMLTAG_Advices = "Advices";

        //Session Parameters, original session value and new session value is comma separated
        public const string C_XMLTAG_SessionParameters = "SessionParameters";
        /// <summary>
        /// The session parameter element is "Parameter", with child names "Name" and "Value";
        /// "Name" collides with C_XMLTAG_Name, so context decides which one is meant.
        /// </summary>
        public const string C_XMLTAG_SessionParameter = "Parameter";
        public const string C_XMLTAG_ParameterName = "Name";
        public const string C_XMLTAG_ParameterValue = "Value";

        //Plan Guide
        public const string C_XMLTAG_ErrorDetails = "ErrorDetails";
        /// <summary>
        /// "ErrorDetails", "AbortedAt" and the other run-tracking names in this group are plain
        /// tags with no parser in this class.
        /// </summary>
        public const string C_XMLTAG_AbortedAt = "AbortedAt";
        public const string C_XMLTAG_StartedAt = "StartedAt";
        public const string C_XMLTAG_ExceedTime = "ExceedTime";
        public const string C_XMLTAG_RunNumber = "RunNumber";
        public const string C_XMLTAG_TotalToRun = "TotalToRun";
        public const string C_XMLTAG_StatementType = "StatementType";
        public const string C_XMLTAG_ExecutionTimes = "ExecutionTimes";
        public const string C_XMLTAG_criteria = "criteria";
        public const string C_XMLTAG_NumberOfRun = "NumberOfRun";

        public const string C_XMLTAG_BestPracticesSQL = "BestPracticesSQL";
        public const string C_XMLTAG_UserData = "UserData";///Deserted tag!!!

        //tag in plan information block
        public const string C_XMLTAG_ScenarioModeLayout = "ScenarioModeLayout";
        public const string C_XMLTAG_ScenarioGridBarLayout = "ScenarioGridBarLayout";
        public const string C_XMLTAG_CompareScenarioGridBarLayout = "CompareScenarioGridBarLayout";

        /// <summary>
        /// Outline, batch run and related-object names follow; C_XMLTAG_Database here is also the
        /// value of C_XMLTAG_PlanGuideDatabase.
        /// </summary>
        public const string C_XMLTAG_DeployOutlineCategory = "DeployOutlineCategory";
        public const string C_XMLTAG_DeployOutlineName = "DeployOutlineName";
        public const string C_XMLTAG_OutlineCategory = "OutlineCategory";
        public const string C_XMLTAG_BatchRunMultipleOption = "BatchRunMultipleOption";
        public const string C_XMLTAG_IncludeTrace = "IncludeTrace";
        public const string C_XMLTAG_User = "User";
        public const string C_XMLTAG_Database = "Database";
        public const string C_XMLTAG_SQLRelatedDbObjects = "SQLRelatedDBObjs";
        public const string C_XMLTAG_SQLRelatedDbObject = "SQLRelatedDBObj";
        /// <summary>
        /// "Owner" duplicates C_XMLTAG_Owner, and C_XMLTAG_TableName on the next line duplicates
        /// C_XMLTAG_tableName.
        /// </summary>
        public const string C_XMLTAB_Owner = "Owner";
        public const string C_XMLTAG_TableName = "TableName";
        public const string C_XMLTAG_RecIOStatus = "RecIOStatus";
        public const string C_XMLTAG_RecIO = "RecIO";
        /// <summary>
        /// "AllRecords" and "FirstRecord" are the two spellings ToTOptimizeFor accepts; any other
        /// text becomes NotAssigned there.
        /// </summary>
        public const string C_XMLTAG_AllRecords = "AllRecords";
        public const string C_XMLTAG_FirstRecord = "FirstRecord";
        public const string C_XMLTAG_PlanGuideNotUsed = "PlanGuideNotUsed";
        public const string C_XMLTAG_FillFactor = "FillFactor";
        public const string C_XMLTAG_PadIndex = "PadIndex";
        /// <summary>
        /// For several index option constants the stored value differs from the identifier:
        /// IgnoreDupKey is written "IgnoreDuplicate", StatisticsNorecompute "Recompute",
        /// AllowRowLocks "RowLocks", AllowPageLocks "PageLocks", MaxDop "ParallelDegree" and
        /// FilterConditionString "FilterConditionValue". Search documents by these values.
        /// </summary>
        public const string C_XMLTAG_IgnoreDupKey = "IgnoreDuplicate";
        public const string C_XMLTAG_StatisticsNorecompute = "Recompute";
        public const string C_XMLTAG_Online = "Online";
        public const string C_XMLTAG_AllowRowLocks = "RowLocks";
        public const string C_XMLTAG_AllowPageLocks = "PageLocks";
        public const string C_XMLTAG_MaxDop = "ParallelDegree";
        public const string C_XMLTAG_FilterConditionString = "FilterConditionValue";
        public const string C_XMLTAG_FilterCondition = "FilterCondition";
        public const string C_XMLTAG_RefId = "RefId";
        /// <summary>
        /// Index elements use the same "id" attribute name as C_XMLTAG_id and C_XMLTAG_JobID.
        /// </summary>
        public const string C_XMLTAG_idx_id = "id";
        public const string C_XMLTAG_mode = "mode";
        /// <summary>
        /// "FormatAction" names the element whose text StringToFormatAction reads, and whose values
        /// are the C_XMLTAB_ format texts further down.
        /// </summary>
        public const string C_XMLTAG_FormatAction = "FormatAction";
        public const string C_XMLTAG_OrgIsFromDBObjOrInBatch = "OrgIsFromDBObjOrInBatch";
        public const string C_XMLTAG_SendBatchObjectScript = "SendBatchObjectScript";
        public const string C_XMLTAG_SendSchema = "SendSchema";
        public const string C_XMLTAG_SendObject = "SendObject";
        public const string C_XMLTAG_SendTriggerSQLText = "TriggerSQLText";
        public const string C_XMLTAG_SendSQLFromType = "SendSQLFromType";

        /*To create Index DataTable we needed two indexScript Name space one is used to reflect execution 
         * and one is used to reflect Advising */
        public const string C_XMLTAB_IndexScripts = "Scripts";
        public const string C_XMLTAB_IndexScripts_Exec = "Scripts_Exec";

        //DataTableName
        public const string C_XMLTAB_Message = "Message";

        //Criteria
        public const string C_CRITERIOTYPE_Original = "Original";
        public const string C_CRITERIOTYPE_UserDefinedTime = "UserDefinedTime";
        public const string C_CRITERIOTYPE_Fastest = "Fastest";
        /// <summary>
        /// "None" has no case of its own in ParseTExceedTimeCriteria; it reaches
        /// TExceedTimeCriteria.None through the default branch, like any unknown text.
        /// </summary>
        public const string C_CRITERIOTYPE_None = "None";

        //DBVersion
        public const string C_DBVERSION_BEFORE2000 = "Before2000";
        public const string C_DBVERSION_2000 = "2000";
        public const string C_DBVERSION_2005 = "2005";
        public const string C_DBVERSION_2008 = "2008";
        public const string C_DBVERSION_2008R2 = "2008R2";
        public const string C_DBVERSION_SQLAZURE = "SQLAzure";
        public const string C_DBVERSION_NONE = "None";
        public const string C_DBVERSION_2008R2SP1 = "2008R2SP1";
        public const string C_DBVERSION_2012RCO = "2012RCO";

        //Cursors
        public const string C_XMLCUS_CURSORS = "Cursors";
        public const string C_XMLCUS_CursorLastUpdatedScenario = "LastUpdatedScenario";
        public const string C_XMLCUS_CURSOR = "Cursor";
        public const string C_XMLCUS_sql92 = "sql92";
        public const string C_XMLCUS_insensitive = "insensitive";
        public const string C_XMLCUS_scroll92 = "scroll92";
        public const string C_XMLCUS_transact = "transact";
        public const string C_XMLCUS_fastForward = "fastForward";
        public const string C_XMLCUS_forwardOnly = "forwardOnly";
        public const string C_XMLCUS_scroll = "scroll";
        public const string C_XMLCUS_static = "static";
        public const string C_XMLCUS_keyset = "keyset";
        public const string C_XMLCUS_dynamic = "dynamic";
        public const string C_XMLCUS_readOnly = "readOnly";
        public const string C_XMLCUS_scrollLocks = "scrollLocks";
        /// <summary>
        /// The value is "optimistic", spelled differently from the constant's identifier.
        /// </summary>
        public const string C_XMLCUS_optimiztic = "optimistic";

        public const string C_XMLCUS_EnableScenarioList = "EnableScenarioList";
        public const string C_XMLCUS_DisableScenarioList = "DisableScenarioList";
        /// <summary>
        /// "ScenarioIDs" is also the value of C_XML_Bind_ScenarioIDs, so both name the same
        /// element.
        /// </summary>
        public const string C_XMLCUS_ScenarioIDs = "ScenarioIDs";

        /// <summary>
        /// Both separators are a single "|", the same character ParseTablelistIndicator and
        /// ParsePlanOutdateIndicator split on, although those methods use the literal rather than
        /// these constants.
        /// </summary>
        public const string C_XML_IDs_SEPARATE = "|";
        public const string C_XML_ListDelimiter = "|";

        //Bind Variables
        public const string C_XML_Bind_Binds = "Binds";
        public const string C_XML_Bind_LastModify = "LastModifyVars";
        public const string C_XML_ScenarioIDs_Detected = "ScenarioIDs_Detected";
        public const string C_XML_Bind_Bind = "Bind";
        public const string C_XML_Bind_null = "null";
        public const string C_XML_Bind_type = "type";
        public const string C_XML_Bind_BindID = "BindID";
        public const string C_XML_Bind_BindName = "BindName";
        public const string C_XML_Bind_BindValue = "BindValue";
        public const string C_XML_Bind_ScenarioIDs = "ScenarioIDs";
        public const string C_XML_Bind_TempTableIDs = "TempTableIDs";

        //Temp Table List
        public const string C_XMLTAG_TempTableList = "TempTableList";
        public const string C_XMLTAG_TempTable = "TempTable";

        //CursorPara
        public const string C_XMLTAG_CONN_HANDLE = "ConnHandle";
        public const string C_XMLTAG_CONN_INDEX = "ConnIdx";
        public const string C_XMLTAG_PARAMTYPE = "ParamType";
        public const string C_XMLTAG_PARAMETERIZABLE = "Parameterizable";
        public const string C_XMLTAG_PLANGUIDEDEPLOYCONNCHANGED = "PlanGuideDeployConnChanged";

        public const string C_XMLTAG_ScannedSQLs = "ScannedSQLs";
        public const string C_XMLTAG_ScannedSQL = "ScannedSQL";

        /// <summary>
        /// These are the tokens of the "|"-separated indicator lists. ParsePlanOutdateIndicator
        /// accepts all ten, while ParseTablelistIndicator accepts only ConnModified, SQLModified
        /// and NoModified and throws on the rest.
        /// </summary>
        public const string C_XMLTAG_refreshPlan_value_ConnModified = "ConnModified";
        public const string C_XMLTAG_refreshPlan_value_IndexModified = "IndexModified";
        public const string C_XMLTAG_refreshPlan_value_SQLModified = "SQLModified";
        public const string C_XMLTAG_refreshPlan_value_CursorModified = "CursorModified";
        public const string C_XMLTAG_refreshPlan_value_TempTableModified = "TempTableModified";
        /// <summary>
        /// "Deployed" is also the value of C_XMLTAG_PlanGuideDeployed, but there it is a tag name,
        /// not an indicator token.
        /// </summary>
        public const string C_XMLTAG_refreshPlan_value_Deployed = "Deployed";
        public const string C_XMLTAG_refreshPlan_value_NoModified = "NoModified";
        public const string C_XMLTAG_refreshPlan_value_DiffExplain = "DiffExplain";
        public const string C_XMLTAG_refreshPlan_value_DiffActual = "DiffActual";
        public const string C_XMLTAG_refreshPlan_value_DiffVirtual = "DiffVirtual";
        //Deployed plan guides
        public const string C_XMLTAG_DeployPlanGuideID = "ID";
        public const string C_XMLTAG_PlanGuideCreateTime = "CreateTime";
        public const string C_XMLTAG_PlanGuideEnable = "Enabled";
        public const string C_XMLTAG_DeployPlanGuides = "DeployPlanGuides";
        public const string C_XMLTAG_PlanGuideDeployDetails = "PlanGuideDeployDetails";
        /// <summary>
        /// "PlanGuide" serves both as an element name and as the text ToLabMode and LabModeToText
        /// use for LabMode.PlanGuide, so renaming it changes both.
        /// </summary>
        public const string C_XMLTAG_PlanGuide = "PlanGuide";
        public const string C_XMLTAG_QueryText = "QueryText";
        public const string C_XMLTAG_PlanGuide_Type = "Type";
        public const string C_XMLTAG_ModuleOrBatch = "ModuleOrBatch";
        public const string C_XMLTAG_Params = "Params";
        public const string C_XMLTAG_Param = "Param";
        public const string C_XMLTAG_Hints = "Hints";
        public const string C_XMLTAG_PlanGuideMessage = "Message";
        public const string C_XMLTAG_PlanGuideProfile = "Profile";
        public const string C_XMLTAG_PlanGuideDatabase = "Database";
        public const string C_XMLTAG_PlanGuideErrorMessage = "ErrorMessage";
        public const string C_XMLTAG_PlanGuideDetail = "PlanGuideDetail";
        public const string C_XMLTAG_PlanGuideScript = "Script";
        public const string C_XMLTAG_PlanGuideDeployed = "Deployed";

        //Template
        public const string C_XMLTAG_HintAltObject = "HintAltObject";
        public const string C_XMLTAG_DeployTemplate = "DeployTemplate";

        public const string C_XMLTAG_Section = "Section";
        /// <summary>
        /// Unlike most constants here, this is a separator character inside a value, not an element
        /// or attribute name.
        /// </summary>
        public const string C_XMLTAG_Section_Delimiter = ",";
        public const string C_XMLTAG_SectionID = "ID";

        //Task/Job
        public const string C_XMLTAG_Task = "Task";
        public const string C_XMLTAG_Job = "Job";
        public const string C_XMLTAG_JobID = "id";

        //add for auto-optimize
        public const string C_XMLTAB_OptGoalName = "name";
        /// <summary>
        /// These are the goal texts written by TExeOptimizationGoalToText and read by
        /// ToTOptimizationGoal. C_XMLTAG_PhyRead and C_XMLTAG_LogRead equal the "PhysicalReads" and
        /// "LogicalReads" literals those methods use, so the goal texts stay in step with them.
        /// </summary>
        public const string C_XMLTAG_TotalElaps = "TotalElapsedTime";
        public const string C_XMLTAG_ExeElaps = "ExecutionElapsedTime";
        public const string C_XMLTAG_PhyRead = "PhysicalReads";
        public const string C_XMLTAG_LogRead = "LogicalReads";
        public const string C_XMLTAG_CPUTime = "ExecutionCPUTime";
        public const string C_XMLTAG_TotalElaps_First = "TotalElapsedTime_First";
        public const string C_XMLTAG_ExeElaps_First = "ExecutionElapsedTime_First";
        public const string C_XMLTAG_PhyRead_First = "PhysicalReads_First";
        public const string C_XMLTAG_LogRead_First = "LogicalReads_First";
        public const string C_XMLTAG_CPUTime_First = "ExecutionCPUTime_First";
        /// <summary>
        /// "UserDefined" is also the text TScenarioTypeToText writes for TScenarioType.UserDefined
        /// and ToTScenarioType reads back, so it is shared by two formats.
        /// </summary>
        public const string C_XMLTAG_UserDefined_First = "UserDefined";

        //TempObject
        public const string C_XMLTAB_TABLE = "TABLE";
        /// <summary>
        /// "USER TABLE" contains a space, so it cannot be an XML element name; these object kinds
        /// are used as values, not as tags.
        /// </summary>
        public const string C_XMLTAB_USERTABLE = "USER TABLE";
        public const string C_XMLTAB_VIEW = "VIEW";
        public const string C_XMLTAB_TEMPTABLE = "TEMPTABLE";

        //Handled object
        public const string C_XMLTAB_GETFORMATTEDSQL = "GetFormattedSQL";
        public const string C_XMLTAB_GETUNFORMATTEDSQL = "GetUnFormattedSQL";
        public const string C_XMLTAB_DOFORMAT = "DoFormat";

        //Send SQL Type
        public const string C_SendSQLTYPE_Batch = "TransactBatch";
        public const string C_SendSQLTYPE_DataBase = "DatabaseObject";
        public const string C_SendSQLTYPE_SingleSQL = "SingleSQL";
        public const string C_SendSQLTYPE_TriggerSQL = "TriggerSQL";
        public const string C_SendSQLTYPE_None = "None";

        /// <summary>
        /// Writes one attribute whose text comes from ToStringConversion. XmlWriter accepts an
        /// attribute only while a start tag is still open, after WriteStartElement and before any
        /// content, so the caller must call this at that point. A null converts to an empty string
        /// and gives an attribute with empty text.
        /// </summary>
        public static void WriteAttributeStringIfExist(System.Xml.XmlWriter writer, string tag, object aObject)
        {
            if (Exist(aObject))
            {
                writer.WriteAttributeString(tag, ToStringConversion(aObject));
            }
            else
            {
                // Unlike the other IfExist writers, which silently skip, this one throws when
                // Exist rejects the value.
                throw new Exception("LabXML-->WriteAttributeStringIfExist aObject does not exist");
            }
        }

        /// <summary>
        /// Always writes the element, even for null, which converts to an empty string and gives an
        /// empty CDATA section. The text passes through TXMLOperator.HtmlEncode before it goes into
        /// the CDATA section, so a reader must apply the matching decode to get the original text
        /// back.
        /// </summary>
        public static void WriteAsCDataWithHTMLEncodeInElement(System.Xml.XmlWriter writer, string tag, object aObject)
        {
            writer.WriteStartElement(tag);
            writer.WriteCData(TXMLOperator.HtmlEncode(ToStringConversion(aObject)));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Same output as WriteAsCDataWithHTMLEncodeInElement, but when Exist rejects the value no
        /// element is written at all, so readers must handle the element being absent.
        /// </summary>
        public static void WriteAsCDataWithHTMLEncodeInElementIfExist(System.Xml.XmlWriter writer, string tag, object aObject)
        {
            if (Exist(aObject))
            {
                writer.WriteStartElement(tag);
                writer.WriteCData(TXMLOperator.HtmlEncode(ToStringConversion(aObject)));
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes only the CDATA section into whatever element the caller already has open; the
        /// caller owns the start and end tags around it.
        /// </summary>
        public static void WriteAsCDataWithHTMLEncodeIfExist(System.Xml.XmlWriter writer, object aObject)
        {
            if (Exist(aObject))
            {
                writer.WriteCData(TXMLOperator.HtmlEncode(ToStringConversion(aObject)));
            }
        }

        // Need to call this for the XML export to work with special characters...
        public static void WriteAsRawInElementIfExist(System.Xml.XmlWriter writer, string tag, object aObject)
        {
            // WriteRaw copies the converted text into the output with no escaping, so the text
            // must already be well-formed XML markup or properly escaped; a bare "<" or "&" in it
            // makes the written document invalid.
            if (Exist(aObject))
            {
                writer.WriteStartElement(tag);
                writer.WriteRaw(ToStringConversion(aObject));
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Raw text goes into the element the caller already has open, under the same no-escaping
        /// rule as WriteAsRawInElementIfExist above.
        /// </summary>
        public static void WriteAsRawIfExist(System.Xml.XmlWriter writer, object aObject)
        {
            if (Exist(aObject))
            {
                writer.WriteRaw(ToStringConversion(aObject));
            }
        }

        /// <summary>
        /// Maps the three criteria texts to their members. Every other input, including "None", an
        /// empty string, a lower-case "fastest" and null, reaches the default branch, because a C#
        /// string switch sends a null argument to the default label, so the result is
        /// TExceedTimeCriteria.None.
        /// </summary>
        internal static TExceedTimeCriteria ParseTExceedTimeCriteria(string s)
        {
            switch (s)
            {
                case LabXML.C_CRITERIOTYPE_Original:
                    {
                        return TExceedTimeCriteria.Original;
                    }
                case LabXML.C_CRITERIOTYPE_UserDefinedTime:
                    {
                        return TExceedTimeCriteria.UserDefinedTime;
                    }
                case LabXML.C_CRITERIOTYPE_Fastest:
                    {
                        return TExceedTimeCriteria.Fastest;
                    }
                default:
                    {
                        return TExceedTimeCriteria.None;
                    }
            }
        }

        public static string ToStringConversion(object aObject)
        {
            // A null value becomes an empty string here, so every writer above emits empty text
            // for null instead of throwing.
            if (aObject == null)
            {
                return "";
            }
            else
            {
                // The three lab enums are tested first so that they get their XML texts from the
                // converters below rather than their member names from ToString. Any other enum,
                // such as TIndexType, falls through to ToString, so callers must convert it with
                // its own method, for example TIndexTypeToText, before passing it in.
                if (aObject is TLabScenarioStatus)
                {
                    return LabXML.TLabScenarioStatusToText((TLabScenarioStatus)aObject);
                }
                if (aObject is TExeOptimizationGoal)
                {
                    return LabXML.TExeOptimizationGoalToText((TExeOptimizationGoal)aObject);
                }
                if (aObject is TScenarioType)
                {
                    return LabXML.TScenarioTypeToText((TScenarioType)aObject);
                }
                // The DateTime text format is decided by TCommon.DateTimeToStrWithConversion, not
                // by the culture of the current thread.
                if (aObject is DateTime)
                {

                    return TCommon.DateTimeToStrWithConversion((DateTime)aObject);
                }
                // Boolean.ToString gives "True" or "False", and lowering it gives "true" or
                // "false", both of which VagueParseBool accepts when the value is read back.
                if (aObject is bool)
                {
                    return ((bool)aObject).ToString().ToLower();
                }
                if (aObject is string)
                {

                    return ((string)aObject);
                }

                // Any other value uses its own ToString; for numbers such as double that text
                // follows the current thread culture, so 1.5 may be written with a comma on some
                // machines.
                return aObject.ToString();
            }
        }

        //Returning result is if the object exist or not
        public static bool Exist(object aObject)
        {
            return true;
        }

        //Returns the default value when there is no date time, to prevent null pointer error.
        internal static DateTime readDateLessNodeValueToDateTime(System.Xml.XmlReader aReader)
        {
            // A fixed culture is built on every call, with its FullDateTimePattern replaced, and
            // TryParse uses that culture's format information instead of the current thread
            // culture. The reader's position after reading is decided by
            // TXMLOperator.readNodeValue.
            CultureInfo ci = new CultureInfo(1033);
            ci.DateTimeFormat.FullDateTimePattern = "h:mm:ss:fff";

            // The starting value is new DateTime(), that is DateTime.MinValue and equal to
            // DefaultDateTime, so empty text returns the same sentinel as an unset value.
            DateTime theDateTime = new DateTime();

            string theStr = TXMLOperator.readNodeValue(aReader);
            if (theStr == "")
                return theDateTime;

            // The TryParse result is ignored. On failure TryParse sets the out value to
            // DateTime.MinValue, so unparsable text also returns the default. NoCurrentDateDefault
            // gives time-only text the date 0001-01-01 instead of today: "15:15:20" becomes
            // 0001-01-01 15:15:20, whose Ticks, 549,200,000,000, equal the time of day, which
            // GetFormateDateTimeStr then formats as a duration.
            DateTime.TryParse(theStr, ci.DateTimeFormat, DateTimeStyles.NoCurrentDateDefault, out theDateTime);
            return theDateTime;
        }

        /// <summary>
        /// Same parsing as readDateLessNodeValueToDateTime, but the text is XmlReader.Value of the
        /// node the reader is already on, such as an attribute, and the reader is not moved. On an
        /// element node Value is an empty string, so the result is DateTime.MinValue.
        /// </summary>
        internal static DateTime readDateLessValueToDateTime(System.Xml.XmlReader aReader)
        {
            CultureInfo ci = new CultureInfo(1033);
            ci.DateTimeFormat.FullDateTimePattern = "h:mm:ss:fff";

            DateTime theDateTime = new DateTime();

            string theStr = aReader.Value;
            if (theStr == "")
                return theDateTime;

            // As in the node version, a failed parse leaves DateTime.MinValue, and time-only text
            // gets the year-one date rather than today.
            DateTime.TryParse(theStr, ci.DateTimeFormat, DateTimeStyles.NoCurrentDateDefault, out theDateTime);
            return theDateTime;
        }

        /// <summary>
        /// Seven exact spellings map to stages; anything else, including null and different casing
        /// such as "done", gives TLabProgressStage.None.
        /// </summary>
        public static TLabProgressStage ParseTLabProgressStage(string s)
        {
            //incase of null in the xml file
            switch (s)
            {
                case "WaitingToStart":
                    {
                        return TLabProgressStage.WaitingToStart;
                    }
                case "Parsing":
                    {
                        return TLabProgressStage.Parsing;
                    }
                case "Optimizing":
                    {
                        return TLabProgressStage.Optimizing;
                    }
                case "Done":
                    {
                        return TLabProgressStage.Done;
                    }
                case "GeneratingRewrite":
                    {
                        return TLabProgressStage.GeneratingRewrite;
                    }
                case "GeneratingIndex":
                    {
                        return TLabProgressStage.GeneratingIndex;
                    }
                case "BatchRunning":
                    {
                        return TLabProgressStage.BatchRunning;
                    }
                default:
                    {
                        return TLabProgressStage.None;
                    }
            }
        }

        /// <summary>
        /// Only the exact text "AutoOptimize" gives a real member; every other input, null
        /// included, gives TProgressType.None.
        /// </summary>
        public static TProgressType ParseProgressType(string s)
        {
            switch (s)
            {
                case "AutoOptimize":
                    {
                        return TProgressType.AutoOptimize;
                    }
                default:
                    {
                        return TProgressType.None;
                    }
            }
        }

        /// <summary>
        /// The four upper-case spellings are the texts TIndexTypeToText writes. Any other input,
        /// such as "Clustered" or null, matches no case and reaches the throw, whose message ends
        /// with the bad text (empty for null). A document with an unknown index type therefore
        /// stops the read instead of falling back to a default.
        /// </summary>
        public static TIndexType ParseTIndexType(string s)
        {
            switch (s)
            {
                case "CLUSTERED":
                    {
                        return TIndexType.Clustered;
                    }
                case "NONCLUSTERED":
                    {
                        return TIndexType.NonClustered;
                    }
                case "UNIQUENONCLUSTERED":
                    {
                        return TIndexType.UniqueNonClustered;
                    }
                case "UNIQUECLUSTERED":
                    {
                        return TIndexType.UniqueClustered;
                    }
            }
            throw new Exception("Error in LabXML.ParseTIndexType function. Invalid Index Type: " + s);
        }

        /// <summary>
        /// Any member without a case falls to "NONCLUSTERED", so this method only returns text that
        /// ParseTIndexType accepts.
        /// </summary>
        public static string TIndexTypeToText(TIndexType type)
        {
            switch (type)
            {
                case TIndexType.Clustered:
                    {
                        return "CLUSTERED";
                    }
                case TIndexType.NonClustered:
                    {
                        return "NONCLUSTERED";
                    }
                case TIndexType.UniqueClustered:
                    {
                        return "UNIQUECLUSTERED";
                    }
                case TIndexType.UniqueNonClustered:
                    {
                        return "UNIQUENONCLUSTERED";
                    }
            }
            return "NONCLUSTERED";
        }

        public static string GetFormateDateTimeStr(object aValue)
        {
            // Concatenating with "" turns null into "", so null, and any value whose ToString is
            // empty, returns an empty string before the type tests below.
            if (String.IsNullOrEmpty(aValue + ""))
            {
                return String.Empty;
            }

            string result = String.Empty;

            // Negative spans, such as DefaultTimeSpan (minus one millisecond), return an empty
            // string; zero and positive spans are formatted by
            // TSqlsvrCommon.ConvertToFormateDateTimeStr.
            if (aValue is System.TimeSpan)
            {
                TimeSpan fValue = (TimeSpan)aValue;
                if (fValue < new TimeSpan(0, 0, 0, 0, 0))
                {
                    result = String.Empty;
                }
                else
                {
                    result = TSqlsvrCommon.ConvertToFormateDateTimeStr(fValue);
                }
            }
            else if (aValue is System.DateTime)
            {
                // A DateTime's Ticks count from 0001-01-01, so a time-only value from the date
                // readers, for example 0001-01-01 15:15:20, becomes the TimeSpan 15:15:20 and is
                // formatted as a duration. A value with a real date gives a duration of many
                // centuries.
                DateTime fValue = (DateTime)aValue;

                if (fValue.Ticks >= 0)
                {
                    result = TSqlsvrCommon.ConvertToFormateDateTimeStr(new TimeSpan(fValue.Ticks));
                }
            }
            else if (aValue is System.Double)
            {
                // Convert.ToInt64 rounds to the nearest whole number, with halves going to the
                // even neighbour (2.5 gives 2, 3.5 gives 4), and throws OverflowException for NaN
                // or values outside the long range. The unit of the whole number is set by
                // TSqlsvrCommon.ConvertToTimeSpan.
                TimeSpan fValue = TSqlsvrCommon.ConvertToTimeSpan(Convert.ToInt64(aValue));
                if (fValue < new TimeSpan(0, 0, 0, 0, 0))
                {
                    result = String.Empty;
                }
                else
                {
                    result = TSqlsvrCommon.ConvertToFormateDateTimeStr(fValue);
                }
            }
            // Any other type, for example an int 5 or a string "5", passes the empty check but
            // matches no branch, so the result stays empty.
            return result;
        }

        /// <summary>
        /// "ON" and "OFF" must be upper case; everything else, including the "None" that
        /// TIndexSortInTempDBToString writes, gives TIndexSortInTempDB.None, so the two methods
        /// round-trip.
        /// </summary>
        public static TIndexSortInTempDB ParseTIndexSortInTempDB(string s)
        {
            switch (s)
            {
                case "ON":
                    {
                        return TIndexSortInTempDB.ON;
                    }
                case "OFF":
                    {
                        return TIndexSortInTempDB.OFF;
                    }
                default:
                    {
                        return TIndexSortInTempDB.None;
                    }
            }
        }

        /// <summary>
        /// Only the exact "ASC" and "DESC" give an order; lower-case text, an empty string or null
        /// give TColumnOrder.NotAssigned.
        /// </summary>
        public static TColumnOrder ParseTColumnOrder(string s)
        {
            TColumnOrder result;
            switch (s)
            {
                case "ASC":
                    {
                        result = TColumnOrder.Asc;
                        break;
                    }
                case "DESC":
                    {
                        result = TColumnOrder.Desc;
                        break;
                    }
                default:
                    {
                        result = TColumnOrder.NotAssigned;
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// NotAssigned and any other member without a case produce an empty string, which
        /// ParseTColumnOrder reads back as NotAssigned, so the pair round-trips.
        /// </summary>
        public static string TColumnOrderToText(TColumnOrder co)
        {
            string result = "";
            switch (co)
            {
                case (TColumnOrder.Asc):
                    {
                        result = "ASC";
                        break;
                    }
                case (TColumnOrder.Desc):
                    {
                        result = "DESC";
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// "Rewrite" is a literal while the plan guide text comes from C_XMLTAG_PlanGuide
        /// ("PlanGuide"), which LabModeToText also uses. Anything else, null included, gives
        /// LabMode.None.
        /// </summary>
        public static LabMode ToLabMode(string value)
        {
            switch (value)
            {
                case "Rewrite":
                    {
                        return LabMode.Rewrite;
                    }
                case LabXML.C_XMLTAG_PlanGuide:
                    {
                        return LabMode.PlanGuide;
                    }
                default:
                    {
                        return LabMode.None;
                    }
            }
        }

        /// <summary>
        /// LabMode.None, and any member without a case, give an empty string, which ToLabMode maps
        /// back to LabMode.None.
        /// </summary>
        public static string LabModeToText(LabMode mode)
        {
            switch (mode)
            {
                case (LabMode.Rewrite):
                    {
                        return "Rewrite";
                    }
                case (LabMode.PlanGuide):
                    {
                        return LabXML.C_XMLTAG_PlanGuide;
                    }
                case (LabMode.None):
                    {
                        return "";
                    }
            }
            return "";
        }

        /// <summary>
        /// The reader must be positioned on an element, since XmlReader.ReadSubtree throws
        /// InvalidOperationException on other node types. The subtree reader starts before its
        /// first node; MoveToContent moves it onto the element, and ReadOuterXml returns that
        /// element with its attributes and descendants as one string. Because both readers walk the
        /// same input, reading the subtree also moves the parent reader forward.
        /// </summary>
        public static string ReadOuterNodeAsXML(System.Xml.XmlReader reader)
        {
            XmlReader wSubTree = reader.ReadSubtree();
            wSubTree.MoveToContent();
            return wSubTree.ReadOuterXml();
        }

        /// <summary>
        /// Ten spellings are accepted: three casings each of "true" and "false", plus "T", "t", "F"
        /// and "f". Mixed case such as "tRUE", digits, "yes", an empty string and null all get
        /// AsDefault. Example: ("t", out b, false) gives true, and ("Y", out b, true) gives true
        /// from the default. The return value always equals outResult, so callers may use either.
        /// </summary>
        internal static bool VagueParseBool(string aValue, out bool outResult, bool AsDefault)
        {

            switch (aValue)
            {
                case "TRUE":
                    outResult = true;
                    break;
                case "True":
                    outResult = true;
                    break;
                case "true":
                    outResult = true;
                    break;
                case "T":
                    outResult = true;
                    break;
                case "t":
                    outResult = true;
                    break;
                case "FALSE":
                    outResult = false;
                    break;
                case "False":
                    outResult = false;
                    break;
                case "false":
                    outResult = false;
                    break;
                case "F":
                    outResult = false;
                    break;
                case "f":
                    outResult = false;
                    break;
                default:
                    outResult = AsDefault;
                    break;
            }

            return outResult;
        }

        /// <summary>
        /// TIndexSortInTempDB.None and any other member without a case write "None", which
        /// ParseTIndexSortInTempDB sends to None through its default branch.
        /// </summary>
        public static string TIndexSortInTempDBToString(TIndexSortInTempDB aSortInDB)
        {
            switch (aSortInDB)
            {
                case TIndexSortInTempDB.ON:
                    {
                        return "ON";
                    }
                case TIndexSortInTempDB.OFF:
                    {
                        return "OFF";
                    }
                default:
                    {
                        return "None";
                    }
            }
        }

        /// <summary>
        /// PlanGuideGen has the value of SQLRewrite, so it is written as "SQLRewrite" and read back as the same type.
        /// </summary>
        public static string TScenarioTypeToText(TScenarioType aTScenarioType)
        {
            // Original shares its text with C_CRITERIOTYPE_Original and UserDefined with
            // C_XMLTAG_UserDefined_First. TScenarioType.None, and any member without a case, write
            // "NotAssigned", which ToTScenarioType sends to TScenarioType.None through its final
            // else branch.
            switch (aTScenarioType)
            {
                case TScenarioType.Original:
                    {
                        return LabXML.C_CRITERIOTYPE_Original;
                    }

                case TScenarioType.SQLRewrite:
                    {
                        return "SQLRewrite";
                    }
                case TScenarioType.IndexGen:
                    {
                        return "IndexGen";
                    }
                case TScenarioType.UserDefined:
                    {
                        return LabXML.C_XMLTAG_UserDefined_First;
                    }
                case TScenarioType.None:
                    {
                        return "NotAssigned";
                    }
            }
            return "NotAssigned"; //default
        }

        /// <summary>
        /// The five all-records goals and their five _First counterparts map to the texts in the
        /// auto-optimize constant group. Any other goal gives an empty string, which
        /// ToTOptimizationGoal reads back as TExeOptimizationGoal.None. Example: LogicalReads_First
        /// writes "LogicalReads_First" and reads back as the same member.
        /// </summary>
        public static string TExeOptimizationGoalToText(TExeOptimizationGoal aog)
        {
            switch (aog)
            {
                case TExeOptimizationGoal.ExecutionCPUTime:
                    {
                        return LabXML.C_XMLTAG_CPUTime;
                    }
                case TExeOptimizationGoal.ExecutionElapsedTime:
                    {
                        return LabXML.C_XMLTAG_ExeElaps;
                    }
                case TExeOptimizationGoal.LogicalReads:
                    {
                        return "LogicalReads";
                    }
                case TExeOptimizationGoal.PhysicalReads:
                    {
                        return "PhysicalReads";
                    }
                case TExeOptimizationGoal.TotalElapsedTime:
                    {
                        return LabXML.C_XMLTAG_TotalElaps;
                    }
                //First records
                case TExeOptimizationGoal.ExecutionCPUTime_First:
                    {
                        return LabXML.C_XMLTAG_CPUTime_First;
                    }
                case TExeOptimizationGoal.ExecutionElapsedTime_First:
                    {
                        return LabXML.C_XMLTAG_ExeElaps_First;
                    }
                case TExeOptimizationGoal.LogicalReads_First:
                    {
                        return LabXML.C_XMLTAG_LogRead_First;
                    }
                case TExeOptimizationGoal.PhysicalReads_First:
                    {
                        return LabXML.C_XMLTAG_PhyRead_First;
                    }
                case TExeOptimizationGoal.TotalElapsedTime_First:
                    {
                        return LabXML.C_XMLTAG_TotalElaps_First;
                    }
                default:
                    {
                        return ""; //could be none, all goals, customized goal etc.
                    }
            }
        }

        /// <summary>
        /// Only the exact texts of C_XMLTAG_AllRecords and C_XMLTAG_FirstRecord map to members;
        /// anything else, null included, gives TActionOptimizeFor.NotAssigned.
        /// </summary>
        public static TActionOptimizeFor ToTOptimizeFor(string aOptimizeFor)
        {
            switch (aOptimizeFor)
            {
                case LabXML.C_XMLTAG_AllRecords:
                    {
                        return TActionOptimizeFor.AllRecords;
                    }
                case LabXML.C_XMLTAG_FirstRecord:
                    {
                        return TActionOptimizeFor.FirstRecord;
                    }
                default:
                    {
                        return TActionOptimizeFor.NotAssigned;
                    }
            }
        }

        /// <summary>
        /// This is the inverse of TExeOptimizationGoalToText and uses the same constants and
        /// literals. An empty string, null, or an unknown text such as "CPUTime" gives
        /// TExeOptimizationGoal.None.
        /// </summary>
        public static TExeOptimizationGoal ToTOptimizationGoal(string aS)
        {
            switch (aS)
            {
                case LabXML.C_XMLTAG_TotalElaps:
                    {
                        return TExeOptimizationGoal.TotalElapsedTime;
                    }
                case LabXML.C_XMLTAG_ExeElaps:
                    {
                        return TExeOptimizationGoal.ExecutionElapsedTime;
                    }
                case "PhysicalReads":
                    {
                        return TExeOptimizationGoal.PhysicalReads;
                    }
                case "LogicalReads":
                    {
                        return TExeOptimizationGoal.LogicalReads;
                    }
                case LabXML.C_XMLTAG_CPUTime:
                    {
                        return TExeOptimizationGoal.ExecutionCPUTime;
                    }
                case LabXML.C_XMLTAG_TotalElaps_First:
                    {
                        return TExeOptimizationGoal.TotalElapsedTime_First;
                    }
                case LabXML.C_XMLTAG_ExeElaps_First:
                    {
                        return TExeOptimizationGoal.ExecutionElapsedTime_First;
                    }
                case LabXML.C_XMLTAG_PhyRead_First:
                    {
                        return TExeOptimizationGoal.PhysicalReads_First;
                    }
                case LabXML.C_XMLTAG_LogRead_First:
                    {
                        return TExeOptimizationGoal.LogicalReads_First;
                    }
                case LabXML.C_XMLTAG_CPUTime_First:
                    {
                        return TExeOptimizationGoal.ExecutionCPUTime_First;
                    }
                default:
                    {
                        return TExeOptimizationGoal.None;
                    }
            }
        }

        /// <summary>
        /// Each of the four send-type texts maps to its member; "None", null and any other text
        /// give SendSQLFrom.None.
        /// </summary>
        public static SendSQLFrom StingToSendSQLFrom(string aFormatAction)
        {
            switch (aFormatAction)
            {
                case LabXML.C_SendSQLTYPE_Batch:
                    {
                        return SendSQLFrom.TransactBatch;
                    }
                case LabXML.C_SendSQLTYPE_DataBase:
                    {
                        return SendSQLFrom.DatabaseObject;
                    }
                case LabXML.C_SendSQLTYPE_SingleSQL:
                    {
                        return SendSQLFrom.SingleSQL;
                    }
                case LabXML.C_SendSQLTYPE_TriggerSQL:
                    {
                        return SendSQLFrom.TriggerSQL;
                    }
                default:
                    {
                        return SendSQLFrom.None;
                    }
            }
        }

        /// <summary>
        /// Reads the three format texts. Anything else, including the empty string
        /// FormatActionToString writes for None, gives FormatAction.None, so the pair round-trips.
        /// </summary>
        public static FormatAction StringToFormatAction(string aFormatAction)
        {
            switch (aFormatAction)
            {
                case LabXML.C_XMLTAB_GETFORMATTEDSQL:
                    {
                        return FormatAction.GetFormattedSQL;
                    }
                case LabXML.C_XMLTAB_GETUNFORMATTEDSQL:
                    {
                        return FormatAction.GetUnFormattedSQL;
                    }
                case LabXML.C_XMLTAB_DOFORMAT:
                    {
                        return FormatAction.DoFormat;
                    }
                default:
                    {
                        return FormatAction.None;
                    }
            }
        }

        /// <summary>
        /// Starting from String.Empty means a member with no case here also produces an empty
        /// string, which StringToFormatAction reads as None.
        /// </summary>
        public static string FormatActionToString(FormatAction aAction)
        {
            string result = String.Empty;
            switch (aAction)
            {
                case FormatAction.None:
                    result = String.Empty;
                    break;
                case FormatAction.GetUnFormattedSQL:
                    result = LabXML.C_XMLTAB_GETUNFORMATTEDSQL;
                    break;
                case FormatAction.GetFormattedSQL:
                    result = LabXML.C_XMLTAB_GETFORMATTEDSQL;
                    break;
                case FormatAction.DoFormat:
                    result = LabXML.C_XMLTAB_DOFORMAT;
                    break;
            }
            return result;
        }

        /// <summary>
        /// ToStringConversion sends this type here so that the written text is what
        /// ToTLabScenarioStatus expects. Several texts differ from the member names:
        /// CreatTempTableError writes "CreateTempTableError", ExecutingAborting... and
        /// ExecutingAborted... members write "ExecAborting..." and "ExecAborted...", and
        /// ExecutionAborting/AbortedExceedBenchmark members write
        /// "ExecAborting/AbortedExceedBenchmark". Statuses with no case, None among them, give an
        /// empty string, which ToTLabScenarioStatus maps to None.
        /// </summary>
        public static string TLabScenarioStatusToText(TLabScenarioStatus aStatus)
        {
            switch (aStatus)
            {
                case TLabScenarioStatus.DetectingBindVars:
                    {
                        return "DetectingBindVars";
                    }
                case TLabScenarioStatus.GettingPlan:
                    {
                        return "GettingPlan";
                    }
                case TLabScenarioStatus.WaitingForGetPlan:
                    {
                        return "WaitingForGetPlan";
                    }
                case TLabScenarioStatus.GetPlanDone:
                    {
                        return "GetPlanDone";
                    }
                case TLabScenarioStatus.GetPlanError:
                    {
                        return "GetPlanError";
                    }
                case TLabScenarioStatus.GetVirtualPlanError:
                    {
                        return "GetVirtualPlanError";
                    }
                case TLabScenarioStatus.DetectingBindVarsError:
                    {
                        return "DetectingBindVarsError";
                    }
                case TLabScenarioStatus.DetectingBindVarsDone:
                    {
                        return "DetectingBindVarsDone";
                    }
                case TLabScenarioStatus.DetectingBindVarsAbort:
                    {
                        return "DetectingBindVarsAbort";
                    }
                case TLabScenarioStatus.CreatTempTableError:
                    {
                        return "CreateTempTableError";
                    }
                // The all-records execution statuses follow the same pattern, and the FirstRecord
                // block below mirrors it with the _FirstRecord suffix in place of _AllRecords.
                case TLabScenarioStatus.ExecAborting_AllRecords:
                    {
                        return "ExecAborting_AllRecords";
                    }
                case TLabScenarioStatus.ExecAborted_AllRecords:
                    {
                        return "ExecAborted_AllRecords";
                    }
                case TLabScenarioStatus.ExeError_AllRecords:
                    {
                        return "ExeError_AllRecords";
                    }
                case TLabScenarioStatus.ExecEndRunSQL_AllRecords:
                    {
                        return "ExecEndRunSQL_AllRecords";
                    }
                case TLabScenarioStatus.ExecWaitingToStart_AllRecords:
                    {
                        return "ExecWaitingToStart_AllRecords";
                    }
                case TLabScenarioStatus.ExecStartRunSQL_AllRecords:
                    {
                        return "ExecStartRunSQL_AllRecords";
                    }
                case TLabScenarioStatus.ExecEnd_AllRecords:
                    {
                        return "ExecEnd_AllRecords";
                    }
                case TLabScenarioStatus.ExecProgress_AllRecords:
                    {
                        return "ExecProgress_AllRecords";
                    }
                case TLabScenarioStatus.ExecutingAbortingBeforeStarted_AllRecords:
                    {
                        return "ExecAbortingBeforeStarted_AllRecords";
                    }
                case TLabScenarioStatus.ExecutingAbortedBeforeStarted_AllRecords:
                    {
                        return "ExecAbortedBeforeStarted_AllRecords";
                    }
                case TLabScenarioStatus.ExecutionAbortingExceedBenchmark_AllRecords:
                    {
                        return "ExecAbortingExceedBenchmark_AllRecords";
                    }
                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_AllRecords:
                    {
                        return "ExecAbortedExceedBenchmark_AllRecords";
                    }
                case TLabScenarioStatus.ExecPostProcess_GetStat_AllRecords:
                    {
                        return "ExecPostProcess_GetStat_AllRecords";
                    }
                case TLabScenarioStatus.ExecPostProcess_Rollback_AllRecords:
                    {
                        return "ExecPostProcess_Rollback_AllRecords";
                    }
                case TLabScenarioStatus.ExecPreProcess_CheckStat_AllRecords:
                    {
                        return "ExecPreProcess_CheckStat_AllRecords";
                    }
                case TLabScenarioStatus.ExecutionResultMisMatch_AllRecords:
                    {
                        return "ExecutionResultMisMatch_AllRecords";
                    }

                //Auto Optimize
                case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_AllRecords:
                    {
                        // The auto-optimize texts shorten "BeforeStarted" to "BeforeStart", while
                        // the plain execution texts above keep "BeforeStarted"; the parser matches
                        // each form exactly.
                        return "AutoOptExecAbortingBeforeStart_AllRecords";
                    }
                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_AllRecords:
                    {
                        return "AutoOptExecAbortedBeforeStart_AllRecords";
                    }
                case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_AllRecords:
                    {
                        return "AutoOptExecAbortingExceedBenchmark_AllRecords";
                    }
                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_AllRecords:
                    {
                        return "AutoOptExecAbortedExceedBenchmark_AllRecords";
                    }
                case TLabScenarioStatus.AutoOptExecutionResultMisMatch_AllRecords:
                    {
                        return "AutoOptExecutionResultMisMatch_AllRecords";
                    }
                case TLabScenarioStatus.AutoOptExecAborting_AllRecords:
                    {
                        return "AutoOptExecAborting_AllRecords";
                    }
                case TLabScenarioStatus.AutoOptExecAborted_AllRecords:
                    {
                        return "AutoOptExecAborted_AllRecords";
                    }
                case TLabScenarioStatus.AutoOptExecEndRunSQL_AllRecords:
                    {
                        return "AutoOptExecEndRunSQL_AllRecords";
                    }
                case TLabScenarioStatus.AutoOptExecWaitingToStart_AllRecords:
                    {
                        return "AutoOptExecWaitingToStart_AllRecords";
                    }
                case TLabScenarioStatus.AutoOptExecStartRunSQL_AllRecords:
                    {
                        return "AutoOptExecStartRunSQL_AllRecords";
                    }
                case TLabScenarioStatus.AutoOptExecEnd_AllRecords:
                    {
                        return "AutoOptExecEnd_AllRecords";
                    }
                case TLabScenarioStatus.AutoOptExecProgress_AllRecords:
                    {
                        return "AutoOptExecProgress_AllRecords";
                    }
                case TLabScenarioStatus.AutoOptExeError_AllRecords:
                    {
                        return "AutoOptExeError_AllRecords";
                    }
                case TLabScenarioStatus.AutoOptExecPostProcess_GetStat_AllRecords:
                    {
                        return "AutoOptExecPostProcess_GetStat_AllRecords";
                    }
                case TLabScenarioStatus.AutoOptExecPostProcess_Rollback_AllRecords:
                    {
                        return "AutoOptExecPostProcess_Rollback_AllRecords";
                    }
                case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat_AllRecords:
                    {
                        return "AutoOptExecPreProcess_CheckStat_AllRecords";
                    }

                //First Record
                case TLabScenarioStatus.ExecAborting_FirstRecord:
                    {
                        return "ExecAborting_FirstRecord";
                    }
                case TLabScenarioStatus.ExecAborted_FirstRecord:
                    {
                        return "ExecAborted_FirstRecord";
                    }
                case TLabScenarioStatus.ExeError_FirstRecord:
                    {
                        return "ExeError_FirstRecord";
                    }
                case TLabScenarioStatus.ExecEndRunSQL_FirstRecord:
                    {
                        return "ExecEndRunSQL_FirstRecord";
                    }
                case TLabScenarioStatus.ExecWaitingToStart_FirstRecord:
                    {
                        return "ExecWaitingToStart_FirstRecord";
                    }
                case TLabScenarioStatus.ExecStartRunSQL_FirstRecord:
                    {
                        return "ExecStartRunSQL_FirstRecord";
                    }
                case TLabScenarioStatus.ExecEnd_FirstRecord:
                    {
                        return "ExecEnd_FirstRecord";
                    }
                case TLabScenarioStatus.ExecProgress_FirstRecord:
                    {
                        return "ExecProgress_FirstRecord";
                    }
                case TLabScenarioStatus.ExecutingAbortingBeforeStarted_FirstRecord:
                    {
                        return "ExecAbortingBeforeStarted_FirstRecord";
                    }
                case TLabScenarioStatus.ExecutingAbortedBeforeStarted_FirstRecord:
                    {
                        return "ExecAbortedBeforeStarted_FirstRecord";
                    }
                case TLabScenarioStatus.ExecutionAbortingExceedBenchmark_FirstRecord:
                    {
                        return "ExecAbortingExceedBenchmark_FirstRecord";
                    }
                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_FirstRecord:
                    {
                        return "ExecAbortedExceedBenchmark_FirstRecord";
                    }
                case TLabScenarioStatus.ExecPostProcess_GetStat_FirstRecord:
                    {
                        return "ExecPostProcess_GetStat_FirstRecord";
                    }
                case TLabScenarioStatus.ExecPostProcess_Rollback_FirstRecord:
                    {
                        return "ExecPostProcess_Rollback_FirstRecord";
                    }
                case TLabScenarioStatus.ExecPreProcess_CheckStat_FirstRecord:
                    {
                        return "ExecPreProcess_CheckStat_FirstRecord";
                    }
                case TLabScenarioStatus.ExecutionResultMisMatch_FirstRecord:
                    {
                        return "ExecutionResultMisMatch_FirstRecord";
                    }

                //Auto Optimize
                case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_FirstRecord:
                    {
                        // Here too the auto-optimize first-record texts use "BeforeStart",
                        // matching the cases in ToTLabScenarioStatus.
                        return "AutoOptExecAbortingBeforeStart_FirstRecord";
                    }
                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_FirstRecord:
                    {
                        return "AutoOptExecAbortedBeforeStart_FirstRecord";
                    }
                case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_FirstRecord:
                    {
                        return "AutoOptExecAbortingExceedBenchmark_FirstRecord";
                    }
                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_FirstRecord:
                    {
                        return "AutoOptExecAbortedExceedBenchmark_FirstRecord";
                    }
                case TLabScenarioStatus.AutoOptExecutionResultMisMatch_FirstRecord:
                    {
                        return "AutoOptExecutionResultMisMatch_FirstRecord";
                    }
                case TLabScenarioStatus.AutoOptExecAborting_FirstRecord:
                    {
                        return "AutoOptExecAborting_FirstRecord";
                    }
                case TLabScenarioStatus.AutoOptExecAborted_FirstRecord:
                    {
                        return "AutoOptExecAborted_FirstRecord";
                    }
                case TLabScenarioStatus.AutoOptExecEndRunSQL_FirstRecord:
                    {
                        return "AutoOptExecEndRunSQL_FirstRecord";
                    }
                case TLabScenarioStatus.AutoOptExecWaitingToStart_FirstRecord:
                    {
                        return "AutoOptExecWaitingToStart_FirstRecord";
                    }
                case TLabScenarioStatus.AutoOptExecStartRunSQL_FirstRecord:
                    {
                        return "AutoOptExecStartRunSQL_FirstRecord";
                    }
                case TLabScenarioStatus.AutoOptExecEnd_FirstRecord:
                    {
                        return "AutoOptExecEnd_FirstRecord";
                    }
                case TLabScenarioStatus.AutoOptExecProgress_FirstRecord:
                    {
                        return "AutoOptExecProgress_FirstRecord";
                    }
                case TLabScenarioStatus.AutoOptExeError_FirstRecord:
                    {
                        return "AutoOptExeError_FirstRecord";
                    }
                case TLabScenarioStatus.AutoOptExecPostProcess_GetStat_FirstRecord:
                    {
                        return "AutoOptExecPostProcess_GetStat_FirstRecord";
                    }
                case TLabScenarioStatus.AutoOptExecPostProcess_Rollback_FirstRecord:
                    {
                        return "AutoOptExecPostProcess_Rollback_FirstRecord";
                    }
                case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat_FirstRecord:
                    {
                        return "AutoOptExecPreProcess_CheckStat_FirstRecord";
                    }

                default:
                    {
                        return "";
                    }
            }
        }

        /// <summary>
        /// Comparison with == is safe for null, so null, an empty string or an unknown text such as
        /// "saved" give TLabSessionStatus.Default; only the exact "New", "Modified" and "Saved"
        /// give other members.
        /// </summary>
        public static TLabSessionStatus ToTLabSessionStatus(string aS)
        {
            if (aS == "New")
            {
                return TLabSessionStatus.New;
            }
            else if (aS == "Modified")
            {
                return TLabSessionStatus.Modified;
            }
            else if (aS == "Saved")
            {
                return TLabSessionStatus.Saved;
            }
            else
            {
                return TLabSessionStatus.Default;
            }
        }

        /// <summary>
        /// Each test calls Equals on aStr, so a null argument throws NullReferenceException and
        /// callers must pass a non-null string. "PlanGuideGen" reads as TScenarioType.PlanGuideGen,
        /// "NotAssigned" and any unknown text give None, and "Original" is taken from
        /// C_CRITERIOTYPE_Original, so it stays in step with TScenarioTypeToText.
        /// </summary>
        public static TScenarioType ToTScenarioType(string aStr)
        {
            if (aStr.Equals(LabXML.C_CRITERIOTYPE_Original) ||
                aStr.Equals("PlanGuideOriginal"))//for backward compatible
            {
                return TScenarioType.Original;
            }
            else if (aStr.Equals("PlanGuideGen"))
            {
                return TScenarioType.PlanGuideGen;
            }
            else if (aStr.Equals("SQLRewrite"))
            {
                return TScenarioType.SQLRewrite;
            }
            else if (aStr.Equals("IndexGen"))
            {
                return TScenarioType.IndexGen;
            }
            else if (aStr.Equals(LabXML.C_XMLTAG_UserDefined_First))
            {
                return TScenarioType.UserDefined;
            }
            else
            {
                return TScenarioType.None;
            }
        }

        /// <summary>
        /// As in ToTScenarioType, Equals is called on the argument, so null throws
        /// NullReferenceException. "None" and any unrecognised text both give
        /// TLabSessionAndScenarioUIAction.None.
        /// </summary>
        public static TLabSessionAndScenarioUIAction ToTLabSessionAndScenarioUIAction(string aStr)
        {
            if (aStr.Equals("Add"))
            {
                return TLabSessionAndScenarioUIAction.Add;
            }
            else if (aStr.Equals("Clear"))
            {
                return TLabSessionAndScenarioUIAction.Clear;
            }
            else if (aStr.Equals("Delete"))
            {
                return TLabSessionAndScenarioUIAction.Delete;
            }
            else if (aStr.Equals("Modify"))
            {
                return TLabSessionAndScenarioUIAction.Modify;
            }
            else if (aStr.Equals("ClearAllRecords"))
            {
                return TLabSessionAndScenarioUIAction.ClearAllRecords;
            }
            else if (aStr.Equals("ClearFirstRecord"))
            {
                return TLabSessionAndScenarioUIAction.ClearFirstRecord;
            }
            else if (aStr.Equals("None"))
            {
                return TLabSessionAndScenarioUIAction.None;
            }
            else
            {
                return TLabSessionAndScenarioUIAction.None;
            }
        }

        /// <summary>
        /// This is the inverse of TLabScenarioStatusToText and matches its texts, not the member
        /// names; for example "CreateTempTableError" gives CreatTempTableError. Matching is exact
        /// and case-sensitive.
        /// </summary>
        public static TLabScenarioStatus ToTLabScenarioStatus(string astr)
        {
            switch (astr)
            {
                case "WaitingForGetPlan":
                    {
                        return TLabScenarioStatus.WaitingForGetPlan;
                    }
                case "GettingPlan":
                    {
                        return TLabScenarioStatus.GettingPlan;
                    }
                case "GetPlanError":
                    {
                        return TLabScenarioStatus.GetPlanError;
                    }
                case "GetVirtualPlanError":
                    {
                        return TLabScenarioStatus.GetVirtualPlanError;
                    }
                case "GetPlanDone":
                    {
                        return TLabScenarioStatus.GetPlanDone;
                    }
                case "CreateTempTableError":
                    {
                        return TLabScenarioStatus.CreatTempTableError;
                    }
                case "DetectingBindVars":
                    {
                        return TLabScenarioStatus.DetectingBindVars;
                    }
                case "DetectingBindVarsError":
                    {
                        return TLabScenarioStatus.DetectingBindVarsError;
                    }
                case "DetectingBindVarsDone":
                    {
                        return TLabScenarioStatus.DetectingBindVarsDone;
                    }
                // Two spellings read as DetectingBindVarsAbort, while TLabScenarioStatusToText
                // writes only "DetectingBindVarsAbort".
                case "DetectingBindVarsAborted":
                case "DetectingBindVarsAbort":
                    {
                        return TLabScenarioStatus.DetectingBindVarsAbort;
                    }
                case "DetectingBindVarsTempTableUndefined":
                    {
                        return TLabScenarioStatus.DetectingBindVarsTempTableUndefined;
                    }
                // The text uses "TSql" while the member is DetectingBindVarsNoTSQL; XML that
                // carries this status must use the exact casing of the case label.
                case "DetectingBindVarsNoTSql":
                    {
                        return TLabScenarioStatus.DetectingBindVarsNoTSQL;
                    }

                case "ExecWaitingToStart_AllRecords":
                    {
                        return TLabScenarioStatus.ExecWaitingToStart_AllRecords;
                    }
                case "ExecStartRunSQL_AllRecords":
                    {
                        return TLabScenarioStatus.ExecStartRunSQL_AllRecords;
                    }
                case "ExecProgress_AllRecords":
                    {
                        return TLabScenarioStatus.ExecProgress_AllRecords;
                    }
                case "ExecEndRunSQL_AllRecords":
                    {
                        return TLabScenarioStatus.ExecEndRunSQL_AllRecords;
                    }
                case "ExecPreProcess_CheckStat_AllRecords":
                    {
                        return TLabScenarioStatus.ExecPreProcess_CheckStat_AllRecords;
                    }
                case "ExecPostProcess_Rollback_AllRecords":
                    {
                        return TLabScenarioStatus.ExecPostProcess_Rollback_AllRecords;
                    }
                case "ExecPostProcess_GetStat_AllRecords":
                    {
                        return TLabScenarioStatus.ExecPostProcess_GetStat_AllRecords;
                    }
                case "ExecEnd_AllRecords":
                    {
                        return TLabScenarioStatus.ExecEnd_AllRecords;
                    }
                case "ExeError_AllRecords":
                    {
                        return TLabScenarioStatus.ExeError_AllRecords;
                    }
                case "ExecAborting_AllRecords":
                    {
                        return TLabScenarioStatus.ExecAborting_AllRecords;
                    }
                case "ExecAborted_AllRecords":
                    {
                        return TLabScenarioStatus.ExecAborted_AllRecords;
                    }
                // The plain execution statuses are read from the "ExecAborting..." and
                // "ExecAborted..." forms and map to Executing... and Execution... members,
                // mirroring the renamings in the writer.
                case "ExecAbortingBeforeStarted_AllRecords":
                    {
                        return TLabScenarioStatus.ExecutingAbortingBeforeStarted_AllRecords;
                    }
                case "ExecAbortedBeforeStarted_AllRecords":
                    {
                        return TLabScenarioStatus.ExecutingAbortedBeforeStarted_AllRecords;
                    }
                case "ExecAbortingExceedBenchmark_AllRecords":
                    {
                        return TLabScenarioStatus.ExecutionAbortingExceedBenchmark_AllRecords;
                    }
                case "ExecAbortedExceedBenchmark_AllRecords":
                    {
                        return TLabScenarioStatus.ExecutionAbortedExceedBenchmark_AllRecords;
                    }
                case "ExecutionResultMisMatch_AllRecords":
                    {
                        return TLabScenarioStatus.ExecutionResultMisMatch_AllRecords;
                    }

                case "AutoOptExecWaitingToStart_AllRecords":
                    {
                        return TLabScenarioStatus.AutoOptExecWaitingToStart_AllRecords;
                    }
                case "AutoOptExecStartRunSQL_AllRecords":
                    {
                        return TLabScenarioStatus.AutoOptExecStartRunSQL_AllRecords;
                    }
                case "AutoOptExecProgress_AllRecords":
                    {
                        return TLabScenarioStatus.AutoOptExecProgress_AllRecords;
                    }
                case "AutoOptExecEndRunSQL_AllRecords":
                    {
                        return TLabScenarioStatus.AutoOptExecEndRunSQL_AllRecords;
                    }
                case "AutoOptExecPostProcess_GetStat_AllRecords":
                    {
                        return TLabScenarioStatus.AutoOptExecPostProcess_GetStat_AllRecords;
                    }
                case "AutoOptExecPostProcess_Rollback_AllRecords":
                    {
                        return TLabScenarioStatus.AutoOptExecPostProcess_Rollback_AllRecords;
                    }
                case "AutoOptExecPreProcess_CheckStat_AllRecords":
                    {
                        return TLabScenarioStatus.AutoOptExecPreProcess_CheckStat_AllRecords;
                    }
                case "AutoOptExecEnd_AllRecords":
                    {
                        return TLabScenarioStatus.AutoOptExecEnd_AllRecords;
                    }
                case "AutoOptExeError_AllRecords":
                    {
                        return TLabScenarioStatus.AutoOptExeError_AllRecords;
                    }
                case "AutoOptExecAborting_AllRecords":
                    {
                        return TLabScenarioStatus.AutoOptExecAborting_AllRecords;
                    }
                case "AutoOptExecAborted_AllRecords":
                    {
                        return TLabScenarioStatus.AutoOptExecAborted_AllRecords;
                    }
                // Auto-optimize texts use "BeforeStart", matching what TLabScenarioStatusToText
                // writes for these members.
                case "AutoOptExecAbortingBeforeStart_AllRecords":
                    {
                        return TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_AllRecords;
                    }
                case "AutoOptExecAbortedBeforeStart_AllRecords":
                    {
                        return TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_AllRecords;
                    }
                case "AutoOptExecAbortingExceedBenchmark_AllRecords":
                    {
                        return TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_AllRecords;
                    }
                case "AutoOptExecAbortedExceedBenchmark_AllRecords":
                    {
                        return TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_AllRecords;
                    }
                case "AutoOptExecutionResultMisMatch_AllRecords":
                    {
                        return TLabScenarioStatus.AutoOptExecutionResultMisMatch_AllRecords;
                    }
                //First Records
                case "ExecWaitingToStart_FirstRecord":
                    {
                        return TLabScenarioStatus.ExecWaitingToStart_FirstRecord;
                    }
                case "ExecStartRunSQL_FirstRecord":
                    {
                        return TLabScenarioStatus.ExecStartRunSQL_FirstRecord;
                    }
                case "ExecProgress_FirstRecord":
                    {
                        return TLabScenarioStatus.ExecProgress_FirstRecord;
                    }
                case "ExecEndRunSQL_FirstRecord":
                    {
                        return TLabScenarioStatus.ExecEndRunSQL_FirstRecord;
                    }
                case "ExecPreProcess_CheckStat_FirstRecord":
                    {
                        return TLabScenarioStatus.ExecPreProcess_CheckStat_FirstRecord;
                    }
                case "ExecPostProcess_Rollback_FirstRecord":
                    {
                        return TLabScenarioStatus.ExecPostProcess_Rollback_FirstRecord;
                    }
                case "ExecPostProcess_GetStat_FirstRecord":
                    {
                        return TLabScenarioStatus.ExecPostProcess_GetStat_FirstRecord;
                    }
                case "ExecEnd_FirstRecord":
                    {
                        return TLabScenarioStatus.ExecEnd_FirstRecord;
                    }
                case "ExeError_FirstRecord":
                    {
                        return TLabScenarioStatus.ExeError_FirstRecord;
                    }
                case "ExecAborting_FirstRecord":
                    {
                        return TLabScenarioStatus.ExecAborting_FirstRecord;
                    }
                case "ExecAborted_FirstRecord":
                    {
                        return TLabScenarioStatus.ExecAborted_FirstRecord;
                    }
                // The first-record execution block mirrors the all-records block with the same
                // renamings; only the suffix differs.
                case "ExecAbortingBeforeStarted_FirstRecord":
                    {
                        return TLabScenarioStatus.ExecutingAbortingBeforeStarted_FirstRecord;
                    }
                case "ExecAbortedBeforeStarted_FirstRecord":
                    {
                        return TLabScenarioStatus.ExecutingAbortedBeforeStarted_FirstRecord;
                    }
                case "ExecAbortingExceedBenchmark_FirstRecord":
                    {
                        return TLabScenarioStatus.ExecutionAbortingExceedBenchmark_FirstRecord;
                    }
                case "ExecAbortedExceedBenchmark_FirstRecord":
                    {
                        return TLabScenarioStatus.ExecutionAbortedExceedBenchmark_FirstRecord;
                    }
                case "ExecutionResultMisMatch_FirstRecord":
                    {
                        return TLabScenarioStatus.ExecutionResultMisMatch_FirstRecord;
                    }
                case "AutoOptExecWaitingToStart_FirstRecord":
                    {
                        return TLabScenarioStatus.AutoOptExecWaitingToStart_FirstRecord;
                    }
                case "AutoOptExecStartRunSQL_FirstRecord":
                    {
                        return TLabScenarioStatus.AutoOptExecStartRunSQL_FirstRecord;
                    }
                case "AutoOptExecProgress_FirstRecord":
                    {
                        return TLabScenarioStatus.AutoOptExecProgress_FirstRecord;
                    }
                case "AutoOptExecEndRunSQL_FirstRecord":
                    {
                        return TLabScenarioStatus.AutoOptExecEndRunSQL_FirstRecord;
                    }
                case "AutoOptExecPostProcess_GetStat_FirstRecord":
                    {
                        return TLabScenarioStatus.AutoOptExecPostProcess_GetStat_FirstRecord;
                    }
                case "AutoOptExecPostProcess_Rollback_FirstRecord":
                    {
                        return TLabScenarioStatus.AutoOptExecPostProcess_Rollback_FirstRecord;
                    }
                case "AutoOptExecPreProcess_CheckStat_FirstRecord":
                    {
                        return TLabScenarioStatus.AutoOptExecPreProcess_CheckStat_FirstRecord;
                    }
                case "AutoOptExecEnd_FirstRecord":
                    {
                        return TLabScenarioStatus.AutoOptExecEnd_FirstRecord;
                    }
                case "AutoOptExeError_FirstRecord":
                    {
                        return TLabScenarioStatus.AutoOptExeError_FirstRecord;
                    }
                case "AutoOptExecAborting_FirstRecord":
                    {
                        return TLabScenarioStatus.AutoOptExecAborting_FirstRecord;
                    }
                case "AutoOptExecAborted_FirstRecord":
                    {
                        return TLabScenarioStatus.AutoOptExecAborted_FirstRecord;
                    }
                case "AutoOptExecAbortingBeforeStart_FirstRecord":
                    {
                        return TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_FirstRecord;
                    }
                case "AutoOptExecAbortedBeforeStart_FirstRecord":
                    {
                        return TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_FirstRecord;
                    }
                case "AutoOptExecAbortingExceedBenchmark_FirstRecord":
                    {
                        return TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_FirstRecord;
                    }
                case "AutoOptExecAbortedExceedBenchmark_FirstRecord":
                    {
                        return TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_FirstRecord;
                    }
                case "AutoOptExecutionResultMisMatch_FirstRecord":
                    {
                        return TLabScenarioStatus.AutoOptExecutionResultMisMatch_FirstRecord;
                    }

                // Null, an empty string, and any unknown or differently cased text, such as
                // "ExecEnd_allrecords", give TLabScenarioStatus.None.
                default:
                    {
                        return TLabScenarioStatus.None;
                    }
            }
        }

        /// <summary>
        /// Reads a "|"-separated list of modification tokens into one flag value by combining each
        /// token's member with bitwise OR.
        /// </summary>
        public static TTablelistIndicator ParseTablelistIndicator(string aIndicatorString)
        {
            // RemoveEmptyEntries drops empty pieces, so "", "|" and "SQLModified||NoModified"
            // yield no empty tokens. Pieces are not trimmed, so in "ConnModified| SQLModified" the
            // second token is " SQLModified", which matches no case and throws. A null argument
            // throws NullReferenceException from Split.
            string[] wItems = aIndicatorString.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            // default(TTablelistIndicator) is the zero value, so an empty list or one made only of
            // separators returns it unchanged.
            TTablelistIndicator returnIndicator = default(TTablelistIndicator);
            foreach (string s in wItems)
            {
                // OR-ing makes the order of tokens irrelevant and repeats harmless:
                // "ConnModified|SQLModified" and "SQLModified|ConnModified|SQLModified" give the
                // same ConnModified | SQLModified value.
                switch (s)
                {
                    case LabXML.C_XMLTAG_refreshPlan_value_ConnModified:
                        returnIndicator |= TTablelistIndicator.ConnModified;
                        break;
                    case LabXML.C_XMLTAG_refreshPlan_value_SQLModified:
                        returnIndicator |= TTablelistIndicator.SQLModified;
                        break;
                    case LabXML.C_XMLTAG_refreshPlan_value_NoModified:
                        returnIndicator |= TTablelistIndicator.NoModified;
                        break;
                    // Any other token, including IndexModified or Deployed that
                    // ParsePlanOutdateIndicator accepts, stops the parse with an exception; tokens
                    // that came before it are not returned.
                    default:
                        throw new Exception("Unhandle indicator string at ParsePlanOutdateIndicator.");
                }
            }
            return returnIndicator;
        }

        /// <summary>
        /// Same splitting and OR-ing as ParseTablelistIndicator, but all ten refreshPlan tokens are
        /// accepted. Example: "SQLModified|DiffActual" gives SQLModified | DiffActual.
        /// </summary>
        public static TPlanOutdateIndicator ParsePlanOutdateIndicator(string aIndicatorString)
        {
            string[] wItems = aIndicatorString.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            // The result starts at TPlanOutdateIndicator.None, so an empty string or a string of
            // only "|" characters returns None.
            TPlanOutdateIndicator returnIndicator = TPlanOutdateIndicator.None;
            foreach (string s in wItems)
            {
                switch (s)
                {
                    case LabXML.C_XMLTAG_refreshPlan_value_ConnModified:
                        returnIndicator |= TPlanOutdateIndicator.ConnModified;
                        break;
                    case LabXML.C_XMLTAG_refreshPlan_value_IndexModified:
                        returnIndicator |= TPlanOutdateIndicator.IndexModified;
                        break;
                    case LabXML.C_XMLTAG_refreshPlan_value_SQLModified:
                        returnIndicator |= TPlanOutdateIndicator.SQLModified;
                        break;
                    case LabXML.C_XMLTAG_refreshPlan_value_CursorModified:
                        returnIndicator |= TPlanOutdateIndicator.CursorModified;
                        break;
                    case LabXML.C_XMLTAG_refreshPlan_value_TempTableModified:
                        returnIndicator |= TPlanOutdateIndicator.TempTableModified;
                        break;
                    case LabXML.C_XMLTAG_refreshPlan_value_Deployed:
                        returnIndicator |= TPlanOutdateIndicator.Deployed;
                        break;
                    case LabXML.C_XMLTAG_refreshPlan_value_DiffExplain:
                        returnIndicator |= TPlanOutdateIndicator.DiffExplain;
                        break;
                    case LabXML.C_XMLTAG_refreshPlan_value_DiffActual:
                        returnIndicator |= TPlanOutdateIndicator.DiffActual;
                        break;
                    case LabXML.C_XMLTAG_refreshPlan_value_DiffVirtual:
                        returnIndicator |= TPlanOutdateIndicator.DiffVirtual;
                        break;
                    case LabXML.C_XMLTAG_refreshPlan_value_NoModified:
                        returnIndicator |= TPlanOutdateIndicator.NoModified;
                        break;
                    // Unknown or differently cased tokens, such as "sqlmodified", throw, so one
                    // bad token makes the whole list fail to read.
                    default:
                        throw new Exception("Unhandle indicator string at ParsePlanOutdateIndicator.");
                }
            }
            return returnIndicator;
        }
    }
}
